/*
 * Holds one user-defined variable as an index, a subindex and a list of bytes, and converts
 * between those values and text. Index and subindex are kept as decimal strings. Their setters
 * accept decimal or 0x-prefixed hex input and store the parsed number in decimal, and the getters
 * convert them back to Int32 or to 0x-prefixed hex. SetData fills the bytes from
 * whitespace-separated decimal or hex tokens, and GetDataFormatted or GetData print them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace IODD_PARSER_V2
{
    [System.Serializable]
    public class CustomVariableModel_t
    {
        /// <summary>
        /// Stored as a decimal string; GetIndex and GetIndexHex run Convert.ToInt32 on it at every
        /// call.
        /// </summary>
        private string _index;
        private string _subindex;
        private List<byte> _data;
        private bool _ignoreAnimation;

        public bool IgnoreAnimation
        {
            get { return _ignoreAnimation; }
            set { _ignoreAnimation = value; }
        }

        public string GetName()
        {
            return "Variable";
        }

        public List<byte> Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public string Subindex
        {
            get { return _subindex; }
            set { _subindex = value; }
        }
        /// <summary>
        /// Accepts decimal, or hex with a 0x or 0X prefix, and stores the decimal form, e.g. "0x1F"
        /// becomes "31"; when parsing fails it returns false and leaves _subindex unchanged.
        /// </summary>
        public bool SetSubindex(string svalue)
        {
            Int32 value = 0;
            bool setSuccessful = false;

            if (svalue.Contains("0x") || svalue.Contains("0X"))
            {
                // The prefix is removed because Int32.TryParse with NumberStyles.HexNumber does
                // not accept a 0x prefix.
                svalue = svalue.Replace("0x", string.Empty);
                svalue = svalue.Replace("0X", string.Empty);
                if (Int32.TryParse(svalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                {
                    _subindex = value.ToString();
                    setSuccessful = true;
                }
            }
            else if (Int32.TryParse(svalue, out value))
            {
                _subindex = value.ToString();
                setSuccessful = true;
            }
            return setSuccessful;
        }

        /// <summary>
        /// The hex branch stores the decimal form, e.g. "0x10" becomes "16", while the decimal
        /// branch stores the input string as given; input that fails to parse is ignored without
        /// any signal.
        /// </summary>
        public string Index
        {
            set
            {
                Int32 tvalue = 0;
                if (value.Contains("0x") || value.Contains("0X"))
                {
                    value = value.Replace("0x", string.Empty);
                    value = value.Replace("0X", string.Empty);
                    if (Int32.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tvalue))
                    {
                        _index = tvalue.ToString();
                        return;
                    }
                }
                else if (Int32.TryParse(value, out tvalue))
                {
                    _index = value;
                }
            }
            get { return _index; }
        }

        /// <summary>
        /// Parses the same way as SetSubindex and reports success through the return value, unlike
        /// the Index setter.
        /// </summary>
        public bool SetIndex(string svalue)
        {
            Int32 value = 0;
            bool setSuccessful = false;

            if (svalue.Contains("0x") || svalue.Contains("0X"))
            {
                svalue = svalue.Replace("0x", string.Empty);
                svalue = svalue.Replace("0X", string.Empty);
                if (Int32.TryParse(svalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                {
                    _index = value.ToString();
                    setSuccessful = true;
                }
            }
            else if (Int32.TryParse(svalue, out value))
            {
                _index = value.ToString();
                setSuccessful = true;
            }

            return setSuccessful;
        }

        /// <summary>
        /// Every byte is followed by a space, so [1, 255] in hexadecimal gives "0x01 0xFF " and an
        /// empty list gives an empty string.
        /// </summary>
        public string GetDataFormatted(E_NUMBER_FORMAT_t e_numberFormat)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < _data.Count; i++)
            {
                if (e_numberFormat == E_NUMBER_FORMAT_t.Hexadecimal)
                {
                    b.Append("0x" + _data[i].ToString("X2"));
                }
                else b.Append(_data[i].ToString());

                b.Append(" ");
            }
            return b.ToString();
        }

        /// <summary>
        /// Always decimal, with the same trailing-space layout as GetDataFormatted.
        /// </summary>
        public string GetData()
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < _data.Count; i++)
            {
                b.Append(_data[i].ToString());
                b.Append(" ");
            }
            return b.ToString();
        }

        public bool SetData(string data)
        {
            byte valueToSet = 0;
            int valuesRead = 0;
            bool parseSuccessfull = true;

            // The list is replaced before any check, so an empty input leaves no data and a
            // failing token leaves only the bytes parsed before it.
            _data = new List<byte>();

            if (data != null && data.Length == 0) return false;

            // Only one trailing whitespace character is dropped; with two, the split yields an
            // empty last token that fails to parse.
            if (data != null && Char.IsWhiteSpace(data, data.Length - 1)) data = data.Remove(data.Length - 1);

            // Split(null) splits on any whitespace, and adjacent separators produce empty tokens,
            // which make the parse fail.
            string[] tokens = data.Split(null);

            while (valuesRead < tokens.Length && parseSuccessfull != false)
            {
                if (tokens[valuesRead].Contains("0x") || tokens[valuesRead].Contains("0X"))
                {
                    tokens[valuesRead] = tokens[valuesRead].Replace("0x", String.Empty).Replace("0X", String.Empty);
                    // Each token must fit a byte, e.g. "0x1A" gives 26 while "0x100" fails.
                    parseSuccessfull = byte.TryParse(tokens[valuesRead], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out valueToSet);
                }
                else
                {
                    parseSuccessfull = Byte.TryParse(tokens[valuesRead], out valueToSet);
                }


                if (parseSuccessfull)
                {
                    _data.Add(valueToSet);
                    // The counter advances only on success, so a failed token ends the loop with
                    // valuesRead below tokens.Length and the method returns false.
                    ++valuesRead;
                }
            }
            return (parseSuccessfull && valuesRead == tokens.Length);
        }

        public string GetIndexHex()
        {
            // X2 pads to at least two digits: 5 gives "0x05" and 300 gives "0x12C".
            return String.Format("0x{0}", Convert.ToInt32(_index).ToString("X2"));
        }
        public string GetSubindexHex()
        {
            return String.Format("0x{0}", Convert.ToInt32(_subindex).ToString("X2"));
        }

        public Int32 GetIndex()
        {
            return Convert.ToInt32(_index);
        }

        public Int32 GetSubindex()
        {
            return Convert.ToInt32(_subindex);
        }
        /// <summary>
        /// Defaults are index and subindex 0 and the six bytes 0 through 5.
        /// </summary>
        public CustomVariableModel_t()
        {
            _data = new List<byte>() { 0x0, 0x1, 0x2, 0x3, 0x4, 0x5 };
            _index = "0";
            _subindex = "0";
            _ignoreAnimation = false;
        }
    }
}

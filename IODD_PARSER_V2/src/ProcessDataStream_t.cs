/*
 * Holds a raw process data byte array with flags for liveness and validity, and converts it to and
 * from text. SetStream parses whitespace-separated decimal or 0x-prefixed hex bytes. It replaces
 * the array only when every token parses and otherwise returns a fixed message. GetStringStream
 * prints the array in decimal or hexadecimal, or a dash when it is empty or unset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace IODD_PARSER_V2
{
    [System.Serializable]
    public class ProcessDataStream_t
    {
        private E_PD_STREAM_t _e_stream_type;
        /// <summary>
        /// Null until assigned through Stream or SetStream.
        /// </summary>
        private byte[] _stream;
        private bool _live;
        private bool _valid;

        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        }

        public bool IsLive
        {
            get { return _live; }
            set { _live = value; }
        }

        public byte[] Stream
        {
            get { return _stream; }
            set { _stream = value; }
        }

        public string GetName()
        {
            return "Raw data";
        }

        public bool SetStream(string data, out string errorMessage)
        {
            byte valueToSet = 0;
            int valuesRead = 0;
            bool parseSuccessfull = true;
            errorMessage = String.Empty;

            // Bytes are collected here and copied to _stream only on full success, so a failed
            // call keeps the previous stream.
            List<byte> processDataContainer = new List<byte>();

            // Only one trailing whitespace character is removed; e.g. "1 0x02 " parses as [1, 2],
            // while an empty string still yields a single empty token and fails.
            if (!String.IsNullOrEmpty(data) && Char.IsWhiteSpace(data, data.Length - 1)) data = data.Remove(data.Length - 1);

            string[] tokens = data.Split(null);

            while (valuesRead < tokens.Length && parseSuccessfull != false)
            {
                if (tokens[valuesRead].Contains("0x") || tokens[valuesRead].Contains("0X"))
                {
                    tokens[valuesRead] = tokens[valuesRead].Replace("0x", String.Empty).Replace("0X", String.Empty);
                    parseSuccessfull = byte.TryParse(tokens[valuesRead], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out valueToSet);
                }
                else
                {
                    parseSuccessfull = Byte.TryParse(tokens[valuesRead], out valueToSet);
                }


                if (parseSuccessfull)
                {
                    processDataContainer.Add(valueToSet);
                    // Advances only on success; a failed token stops the loop with valuesRead
                    // short of tokens.Length.
                    valuesRead++;
                }
            }

            if (parseSuccessfull && valuesRead == tokens.Length)
            {
                _stream = processDataContainer.ToArray();
                return true;
            }

            errorMessage = "This fields accepts a byte array (for hexadecimal input use 0x prefix) separated with white spaces.";
            return false;
        }

        public string GetStringStream(E_NUMBER_FORMAT_t e_numberformat)
        {
            StringBuilder s = new StringBuilder();

            if (_stream != null && _stream.Length > 0)
            {
                for (int z = 0; z < _stream.Length; z++)
                {
                    if (e_numberformat == E_NUMBER_FORMAT_t.Hexadecimal)
                    {
                        // X2 pads each byte to two digits and every value ends in a space, e.g.
                        // [10, 255] gives "0x0A 0xFF ".
                        s.AppendFormat("0x{0} ", _stream[z].ToString("X2"));
                    }
                    else
                    {
                        s.AppendFormat("{0} ", _stream[z].ToString());
                    }
                }
            }
            else
            {
                s.Append("-");
            }

            return s.ToString();
        }

        public ProcessDataStream_t(E_PD_STREAM_t e_stream_type)
        {
            _e_stream_type = e_stream_type;
        }
    }
}

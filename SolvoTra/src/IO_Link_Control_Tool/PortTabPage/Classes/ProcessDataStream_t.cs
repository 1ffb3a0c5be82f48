#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;


using SolvoTra.IOLink.IODD.Models;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;

#endregion

namespace IO_Link_Control_Tool.PortTabPage.Classes
{
    [Serializable()]
    public class ProcessDataStream_t
    {
        #region Variables

        private StreamType                              _streamType;
        private byte[]                                  _stream;
        #endregion

        #region Properties
        public StreamType StreamType
        {
            get { return _streamType; }
        }

        public byte[] Stream
        {
            get { return _stream; }
            set { _stream = value; }
        } 

        #endregion

        public string GetName()
        {
            return "Raw data";
        }

        /// <summary>
        /// Sets the value of the process data to the input: string accepted as input is hexadecimal (with 0x prefix)
        /// else if is a byte or another byte array {for better readability of each process data byte is recommended for
        /// an application to use white spaces among properties, eg.: "0x00 0x50 0xAF" or "0x00 80 32 57"} etc.
        /// </summary>
        /// <param name="data">The input byte array.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns>Returns true if everything is OK, else returns false</returns>
        public bool SetStream(string data, out string errorMessage)
        {
            // Accepts tokens split on any white space; each token is a decimal byte or, with 0x or
            // 0X, hexadecimal.
            byte _tempStream;
            int i = 0;
            bool result = true;
            errorMessage = String.Empty;

            List<byte> inputValues = new List<byte>();
            // Drops one trailing white-space character so Split yields no empty final token. A
            // second trailing space still produces an empty token, and that token fails parsing.
            if (!String.IsNullOrEmpty(data) && Char.IsWhiteSpace(data, data.Length - 1)) // If last character is white space remove it before split of the data
            {
                data = data.Remove(data.Length - 1);
            }
            // A null string is not guarded and throws here.
            string[] values = data.Split();
            // Stops at the first token that fails; i then stays at that token, so the check below
            // rejects the input.
            while (i < values.Length & result)
            {
                //If data is hexadecimal remove the 0x prefix first
                if (values[i].Contains("0x") || values[i].Contains("0X"))
                {
                    // Removes the prefix anywhere in the token, not just at the start.
                    values[i] = values[i].Replace("0x", String.Empty).Replace("0X", String.Empty);
                    result = byte.TryParse(values[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _tempStream);
                }
                else
                {
                    // Decimal parsing uses the current culture; values outside 0 to 255 fail.
                    result = byte.TryParse(values[i], out _tempStream);
                }

                if (result)
                {
                    inputValues.Add(_tempStream);
                    i++;
                }
            }

            // The stream keeps its old value on failure.
            if (result && i == values.Length)
            {
                _stream = inputValues.ToArray();
                return true;
            }

            errorMessage = "This fields accepts a byte array (for hexadecimal input use 0x prefix) separated with white spaces."; 
            return false;
        }

        /// <summary>
        /// Resets the ProcessDataStream.
        /// </summary>
        public void ResetStream()
        {
            // Keeps the length but zeroes every byte; with no stream yet it becomes empty.
            if (Stream != null)
                Stream = new byte[Stream.Length];
            else
                Stream = new byte[0];
        }

        /// <summary>
        /// Returns the process data values as string separated with a white space.
        /// </summary>
        /// <returns></returns>
        public string GetStringStream(NumberFormat numberFormat)
        {
            StringBuilder sb = new StringBuilder();
            if (_stream == null || _stream.Length == 0)
            {
                // The placeholder for no data is a single "-".
                sb.Append("-");
            }
            else
            {
                for (int i = 0; i < _stream.Length; i++)
                {
                    if (numberFormat == NumberFormat.Hexadecimal)
                        sb.AppendFormat("0x{0} ", _stream[i].ToString("X2"));
                    else
                        sb.AppendFormat("{0} ", _stream[i].ToString());
                }
            }

            return sb.ToString();
        }

        #region Constructors

        public ProcessDataStream_t(StreamType streamType)
        {
            _streamType = streamType;
        }

        #endregion

    } // ProcessDataStream_t class
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// A simple datatype of the description (BooleanT, UIntegerT, IntegerT, Float32T, StringT,
    /// OctetStringT, TimeT, TimeSpanT). The member of its kind holds the type details; currentValue
    /// holds the value last set or read, currentDSValue the value from the data storage.
    /// </summary>
    [Serializable]
    public class SimpleDatatypeT_t
    {
        public E_SIMPLEDATA_TYPE_t simpledatatype;
        public BooleanT_t booleant;
        public IntegerT_t integert;
        public UIntegerT_t uintegert;
        public Float32T_t float32t;
        public StringT_t stringt;
        public OctetStringT_t octetstringt;
        public TimeT_t timet;
        public TimeSpanT_t timespant;

        public object currentValue;
        public object currentDSValue;

        /// <summary>
        /// The current value as text; an empty string while no value is known.
        /// </summary>
        public string GetStringCurrentValue()
        {
            return (currentValue == null) ? string.Empty : currentValue.ToString();
        }

        /// <summary>
        /// Bits the type takes on the wire: 1 for a boolean, 32 for a float, 64 for time and time
        /// span, the fixed length in octets times 8 for strings.
        /// </summary>
        public int GetBitLength()
        {
            switch (simpledatatype)
            {
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    return 1;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    return uintegert.bitlength;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    return integert.bitlength;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    return 32;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    return stringt.fixedlength * 8;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    return octetstringt.fixedlength * 8;
                default:
                    return 64;
            }
        }

        /// <summary>
        /// Encodes a value big-endian in the octets of the type. Inside a record or array
        /// (fixedLength) strings are padded to their fixed length and a boolean is one bit; alone a
        /// boolean is the octet 0x00 or 0xFF and a string has only its own octets. An unknown
        /// value gives zeros.
        /// </summary>
        internal byte[] ToRaw(object value, bool fixedLength)
        {
            byte[] raw = new byte[(GetBitLength() + 7) / 8];
            if (value == null || value.ToString() == string.Empty)
            {
                return fixedLength ? raw : new byte[0];
            }
            switch (simpledatatype)
            {
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    string text = value.ToString();
                    bool on = text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
                    raw[0] = on ? (fixedLength ? (byte)0x01 : (byte)0xFF) : (byte)0x00;
                    return raw;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    return ToBigEndian(Convert.ToUInt64(value), raw.Length);
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    return ToBigEndian((ulong)Convert.ToInt64(value), raw.Length);
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    return ToBigEndian(BitConverter.ToUInt32(BitConverter.GetBytes(Convert.ToSingle(value)), 0), 4);
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    return Pad(GetEncoding().GetBytes(value.ToString()), raw.Length, fixedLength);
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    return Pad(ParseOctets(value.ToString()), raw.Length, fixedLength);
                default:
                    long ticks;
                    return long.TryParse(value.ToString(), out ticks) ? ToBigEndian((ulong)ticks, 8) : raw;
            }
        }

        /// <summary>
        /// Decodes the octets of a value (right-aligned, as GetBits gives them) into the text
        /// shown for it: "0"/"1" for a boolean, decimal numbers, the string, octets as "0x.."
        /// separated by spaces.
        /// </summary>
        internal string RawToString(byte[] raw)
        {
            ulong number = 0;
            foreach (byte b in raw)
            {
                number = (number << 8) | b;
            }
            switch (simpledatatype)
            {
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    return (number != 0) ? "1" : "0";
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    return number.ToString();
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    int bits = integert.bitlength;
                    long signedNumber = (bits < 64 && (number & (1UL << (bits - 1))) != 0) ? (long)(number | (ulong.MaxValue << bits)) : (long)number;
                    return signedNumber.ToString();
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    return BitConverter.ToSingle(BitConverter.GetBytes((uint)number), 0).ToString();
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    return GetEncoding().GetString(raw).TrimEnd('\0');
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    List<string> octets = new List<string>();
                    foreach (byte b in raw)
                    {
                        octets.Add("0x" + b.ToString("X2"));
                    }
                    return string.Join(" ", octets);
                default:
                    return ((long)number).ToString();
            }
        }

        /// <summary>
        /// Writes the lowest bitLength bits of value (big-endian octets) into buffer at bitOffset;
        /// bit offset 0 is the lowest bit of the last octet, as the description counts offsets.
        /// </summary>
        internal static void PutBits(byte[] buffer, int bitOffset, int bitLength, byte[] value)
        {
            for (int k = 0; k < bitLength; k++)
            {
                int valueOctet = value.Length - 1 - k / 8;
                bool bit = valueOctet >= 0 && (value[valueOctet] & (1 << (k % 8))) != 0;
                int target = bitOffset + k;
                int bufferOctet = buffer.Length - 1 - target / 8;
                if (bufferOctet < 0)
                {
                    return;
                }
                if (bit)
                {
                    buffer[bufferOctet] |= (byte)(1 << (target % 8));
                }
                else
                {
                    buffer[bufferOctet] &= (byte)~(1 << (target % 8));
                }
            }
        }

        /// <summary>
        /// Reads bitLength bits at bitOffset out of buffer into right-aligned big-endian octets;
        /// bits past the buffer read as 0.
        /// </summary>
        internal static byte[] GetBits(byte[] buffer, int bitOffset, int bitLength)
        {
            byte[] value = new byte[(bitLength + 7) / 8];
            for (int k = 0; k < bitLength; k++)
            {
                int source = bitOffset + k;
                int bufferOctet = buffer.Length - 1 - source / 8;
                if (bufferOctet >= 0 && (buffer[bufferOctet] & (1 << (source % 8))) != 0)
                {
                    value[value.Length - 1 - k / 8] |= (byte)(1 << (k % 8));
                }
            }
            return value;
        }

        private Encoding GetEncoding()
        {
            return (stringt != null && stringt.encoding == "US-ASCII") ? Encoding.ASCII : Encoding.UTF8;
        }

        private static byte[] ToBigEndian(ulong number, int length)
        {
            byte[] raw = new byte[length];
            for (int i = 0; i < length; i++)
            {
                raw[length - 1 - i] = (byte)(number >> (8 * i));
            }
            return raw;
        }

        private static byte[] Pad(byte[] octets, int length, bool fixedLength)
        {
            if (!fixedLength)
            {
                return octets;
            }
            byte[] raw = new byte[length];
            Array.Copy(octets, raw, Math.Min(octets.Length, length));
            return raw;
        }

        /// <summary>
        /// Octets as the grid shows them: separated by white space, "0x" for hexadecimal.
        /// </summary>
        private static byte[] ParseOctets(string text)
        {
            List<byte> octets = new List<byte>();
            foreach (string token in text.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (token.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    octets.Add(byte.Parse(token.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                }
                else
                {
                    octets.Add(byte.Parse(token, CultureInfo.InvariantCulture));
                }
            }
            return octets.ToArray();
        }
    }
}

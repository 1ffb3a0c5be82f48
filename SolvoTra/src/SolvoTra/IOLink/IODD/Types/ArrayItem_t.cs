/*
 * One element of an array variable: a subindex paired with the simple datatype that holds its
 * value. Value, raw-byte and bit-length calls are passed to that datatype. The value and raw-data
 * accessors return a placeholder, null or an empty array when no datatype is set.
 */
using System;
using SolvoTra.IOLink.IODD.Datatypes;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class ArrayItem_t
    {
        private byte _subindex;
        private SimpleDatatype_t _simpleDatatype;

        public byte Subindex { get { return _subindex; } set { _subindex = value; } }
        public SimpleDatatype_t SimpleDatatype { get { return _simpleDatatype; } set { _simpleDatatype = value; } }

        /// <summary>
        /// No null check here, unlike the value accessors below.
        /// </summary>
        public int GetBitLength()
        {
            return SimpleDatatype.GetBitLength();
        }

        /// <summary>
        /// Subindices start at 1 and elements are packed back to back, with GetLength taken as
        /// bytes. Subindex 3 of a 2-byte type gives (3-1)*16 = 32 bits.
        /// </summary>
        public int GetBitOffset()
        {
            int simpleTypeLength = SimpleDatatype.GetLength();
            return (Subindex - 1) * (simpleTypeLength * 8);
        }

        public byte[] GetActualRawValue()
        {
            if (SimpleDatatype != null)
                return SimpleDatatype.GetActualRawValue();
            else
                return null;
        }

        /// <summary>
        /// errorMessage stays empty without a datatype; otherwise it is whatever TrySetValue
        /// reports.
        /// </summary>
        public void SetValue(string svalue, out string errorMessage)
        {
            errorMessage = String.Empty;
            if (SimpleDatatype != null)
                SimpleDatatype.TrySetValue(svalue, out errorMessage);
        }

        /// <summary>
        /// Falls back to SimpleDatatype_t.UnkownValue both when there is no datatype and when the
        /// datatype returns null.
        /// </summary>
        public string GetValue()
        {
            if (SimpleDatatype != null)
            {
				string data = SimpleDatatype.GetValue();
                return (data!=null?data:SimpleDatatype_t.UnkownValue);
            }
            else
                return SimpleDatatype_t.UnkownValue;
        }

        public void SetRawData(byte[] data, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
        {
            if (SimpleDatatype != null)
                SimpleDatatype.SetRawValue(data, ReceivedValueType);
        }

        /// <summary>
        /// Returns an empty array instead of null when no datatype is set, unlike
        /// GetActualRawValue.
        /// </summary>
        public byte[] GetRawData()
        {
            if (SimpleDatatype != null)
                return SimpleDatatype.GetRawValue();
            else
                return new byte[0];
        }

        /// <summary>
        /// Returns the same bytes as GetRawData.
        /// </summary>
        public byte[] GetRandomData()
        {
            if (SimpleDatatype != null)
                return SimpleDatatype.GetRawValue();
            else
                return new byte[0];
        }

        public ArrayItem_t(byte subindex, SimpleDatatype_t simpleDatatype)
        {
            _subindex = subindex;
            _simpleDatatype = simpleDatatype;
        }
    }
}

using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SolvoTra.IOLink.IODD.Helper
{
    /// <summary>
    /// Byte, bit and object helpers of the IODD layer.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// A deep copy (all IODD types are serializable).
        /// </summary>
        public static T Clone<T>(this T source)
        {
            if (source == null)
            {
                return default(T);
            }
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        public static int ConvertBitlengthToByte(int bitLength)
        {
            return (bitLength + 7) / 8;
        }

        public static string CreateUniqueId()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// A reversed copy of the array.
        /// </summary>
        public static byte[] ReverseArray(byte[] array)
        {
            byte[] reversed = (byte[])array.Clone();
            Array.Reverse(reversed);
            return reversed;
        }

        /// <summary>
        /// Rotates the buffer (most significant byte first) right by one bit, in place; the lowest
        /// bit comes back as the highest.
        /// </summary>
        public static void RotateRight(byte[] data)
        {
            if (data.Length == 0)
            {
                return;
            }
            int carry = data[data.Length - 1] & 0x01;
            for (int i = 0; i < data.Length; i++)
            {
                int next = data[i] & 0x01;
                data[i] = (byte)((data[i] >> 1) | (carry << 7));
                carry = next;
            }
        }

        public static decimal TruncateDecimal(decimal value, int digits)
        {
            decimal factor = (decimal)Math.Pow(10, digits);
            return Math.Truncate(value * factor) / factor;
        }
    }
}

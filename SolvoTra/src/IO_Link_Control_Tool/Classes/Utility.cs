/*
 * Static helpers used by the forms: binary saving and loading of any object to a file, decoding of
 * IO-Link bytes (process data length, cycle time, revision, ISDU error codes) into numbers or
 * texts, and formatting of byte arrays, serial numbers and combo box drop-down widths. None of
 * them keeps state, so each result depends only on the arguments and, for the file and combo box
 * helpers, on the file or control that is passed in.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using SolvoTra.IOLink.IODD.Types;

namespace IO_Link_Control_Tool.Classes
{
    /// <summary>
    /// Helpers of the main window and the port forms: files, IO-Link codes and display texts.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Writes obj with BinaryFormatter. FileMode.Create replaces any existing file at path, and
        /// Serialize throws when the object's type is not serializable.
        /// </summary>
        public static void BinarySerialize<T>(T obj, string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, obj);
            }
        }

        /// <summary>
        /// Reads back a file written by BinarySerialize. FileMode.Open throws when the file is
        /// missing, and the cast throws when the stored object is not a T.
        /// </summary>
        public static T BinaryDeserialize<T>(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>
        /// The IO-Link revision ID as text: 0x11 gives "V1.1".
        /// </summary>
        public static string GetRevisionString(byte revisionID)
        {
            // The high nibble is the major number and the low nibble the minor number, both
            // printed in decimal: 0x1A gives "V1.10".
            return string.Format("V{0}.{1}", revisionID >> 4, revisionID & 0x0F);
        }

        /// <summary>
        /// The serial number for the port configuration: the "-" placeholder gives none, and at most
        /// 16 characters are kept.
        /// </summary>
        public static string CorrectSerialNumber(string serialNumber)
        {
            // null is handled like the placeholder and also gives an empty string; a 20-character
            // serial keeps only its first 16 characters.
            if (serialNumber == null || serialNumber == "-")
            {
                return string.Empty;
            }
            return (serialNumber.Length > 16) ? serialNumber.Substring(0, 16) : serialNumber;
        }

        /// <summary>
        /// The bytes separated by blanks, hexadecimal (0x0A) or decimal; "-" for none.
        /// </summary>
        public static string ValueArrayString(byte[] data, NumberFormat numberFormat)
        {
            if (data == null || data.Length == 0)
            {
                return "-";
            }
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
            {
                // Each byte is followed by a blank, and TrimEnd removes the last one: {10, 255}
                // gives "0x0A 0xFF" in hexadecimal or "10 255" in decimal.
                sb.Append((numberFormat == NumberFormat.Hexadecimal) ? "0x" + b.ToString("X2") + " " : b + " ");
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Decodes a process data length byte into a byte count. Bit 7 chooses bit or octet length,
        /// bits 0-4 hold the size, and bits 5-6 are not read. A bit length is rounded up to whole
        /// bytes, so 0x0A (10 bits) gives 2. An octet length stores the count minus one, so 0x81
        /// gives 2.
        /// </summary>
        public static ushort CalculateProcessDataLength(byte pd)
        {
            ushort pdLength = 0;
            byte type = (byte)(pd >> 7);
            byte pdsize = (byte)(pd & 0x1F);
            if (type == 0)
            {
                //Bit
                pdLength = (byte)((pdsize + 7) / 8);
            }
            else
            {
                //Octet
                pdLength = (byte)(pdsize + 1);
            }
            return pdLength;
        }

        /// <summary>
        /// Decodes an IO-Link cycle time byte into microseconds. Bits 6-7 choose the time base and
        /// bits 0-5 the multiplier. Base 0 counts 100 µs steps, base 1 adds 400 µs steps to 6400,
        /// and bases 2 and 3 both add 1600 µs steps to 32000. Example: 0x45 has base 1 and value 5,
        /// which gives 6400 + 5 * 400 = 8400.
        /// </summary>
        public static uint CalculateCycleTime(byte ct)
        {
            uint res = ct;
            if (res != 0)
            {
                uint multiplier = res >> 6;
                uint value = res & 0x3F;
                if (multiplier == 0)
                {
                    res = value * 100;
                }
                else if (multiplier == 1)
                {
                    res = 6400 + value * 400;
                }
                else
                {
                    res = 32000 + value * 1600;
                }
            }
            else
            {
                res = 0;
            }
            return res;
        }

        /// <summary>
        /// Turns the two bytes of an ISDU error into text. Error code 0x80 is looked up by its
        /// additional code, 0x81 needs no additional code, and the master codes 0x10, 0x11, 0x56
        /// and 0x57 are named only when the additional code is 0x00. Every other combination keeps
        /// "Undefined error", for example 0x80 with 0x50, or 0x00 with 0x00.
        /// </summary>
        public static string GetErrorDescription(byte errorcode, byte additionalerror)
        {
            string errordescription = "Undefined error";

            if (errorcode == 0x80)
            {
                switch (additionalerror)
                {
                    case 0x00: errordescription = "Device application error - no details"; break;
                    case 0x11: errordescription = "Index not available"; break;
                    case 0x12: errordescription = "Subindex not available"; break;
                    case 0x20: errordescription = "Service temporarily not available"; break;
                    case 0x21: errordescription = "Service temporarily not available - local control"; break;
                    case 0x22: errordescription = "Service temporarily not available - device control"; break;
                    case 0x23: errordescription = "Access denied"; break;
                    case 0x30: errordescription = "Parameter value out of range"; break;
                    case 0x31: errordescription = "Parameter value above limit"; break;
                    case 0x32: errordescription = "Parameter value below limit"; break;
                    case 0x33: errordescription = "Parameter length overrun"; break;
                    case 0x34: errordescription = "Parameter length underrun"; break;
                    case 0x35: errordescription = "Function not available"; break;
                    case 0x36: errordescription = "Function temporarily unavailable"; break;
                    case 0x40: errordescription = "Invalid parameter set"; break;
                    case 0x41: errordescription = "Inconsistent parameter set"; break;
                    case 0x82: errordescription = "Application not ready"; break;
                }
            }
            else if (errorcode == 0x81)
            {
                errordescription = "Vendor specific";
            }
            else if (errorcode == 0x10)
            {
                if (additionalerror == 0x00)
                {
                    errordescription = "Master - Communication error";
                }
            }
            else if (errorcode == 0x11)
            {
                if (additionalerror == 0x00)
                {
                    errordescription = "Master - ISDU timeout";
                }
            }
            else if (errorcode == 0x56)
            {
                if (additionalerror == 0x00)
                {
                    errordescription = "Master - ISDU checksum error";
                }
            }
            else if (errorcode == 0x57)
            {
                if (additionalerror == 0x00)
                {
                    errordescription = "Master - ISDU illegal service primitive";
                }
            }
            return errordescription;
        }

        /// <summary>
        /// Set the drop-down width for the combobox depending on the items
        /// </summary>
        public static void DropDownWidth(ComboBox cb)
        {
            int maxwidth = 0;
            int temp = 0;
            // Measures each item's ToString text in the combo box's own font and keeps the widest,
            // so the drop-down becomes as wide as the widest item text.
            foreach (object obj in cb.Items)
            {
                temp = TextRenderer.MeasureText(obj.ToString(), cb.Font).Width;
                if (temp > maxwidth)
                {
                    maxwidth = temp;
                }
            }
            cb.DropDownWidth = maxwidth;
        }
    }
}

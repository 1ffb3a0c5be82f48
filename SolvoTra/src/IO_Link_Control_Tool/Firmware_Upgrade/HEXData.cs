/*
 * Holds one Intel HEX record, either parsed from a text line or built from an address and data
 * bytes. Parsing turns the hex digits after the colon into bytes and reads the count, 16-bit
 * address, type, payload and checksum by position. The static StartAddress carries the upper
 * address half from a type 04 record into every record parsed after it, so lines must be parsed in
 * file order.
 */
using System;
using System.Linq;
using System.Text;

namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    public sealed class HEXData
    {
        private byte numberOfBytes;
        private byte typeOfRecord;
        private byte checkSUM;
        private int startDataAddress;
        private byte[] data;

        /// <summary>
        /// Shared by all instances: it is set by a type 04 record and added to the address of each
        /// later record.
        /// </summary>
        public static int StartAddress;


        public byte NumberOfBytes
        {
            get { return numberOfBytes; }
        }
        public byte TypeOfRecord
        {
            get { return typeOfRecord; }
        }
        public byte CheckSUM
        {
            get { return checkSUM; }
        }
        public int StartDataAddress
        {
            get { return startDataAddress; }
        }
        public byte[] Data
        {
            get { return data; }
        }

        public HEXData(int address, byte[] dataBytes)
        {
            this.typeOfRecord = 0;
            this.startDataAddress = address;
            this.data = dataBytes;
            // The (byte) cast keeps only the low 8 bits, so a 300-byte array records 44.
            this.numberOfBytes = (byte)dataBytes.Length;
        }

        public HEXData(String record)
        {
            //first character must be ':'.
            char[] record1 = record.ToCharArray(0,1);
            char[] temp;
            try{
                if (record1[0] != ':') throw new Exception();

                temp = record.ToCharArray(1, record.Length - 1);               
                byte[] hexData = StringToByteArray(new String(temp));   //Byte array of the hex packet.

                numberOfBytes = hexData[0];
                // Bytes 1 and 2 form a big-endian offset: 0x12 and 0x34 give 0x1234, which is then
                // added to StartAddress.
                startDataAddress = StartAddress + Convert.ToUInt16((hexData[1] << 8) + hexData[2]);
                typeOfRecord = hexData[3];

                if (typeOfRecord == 0x00) //Data Packet Format.
                {
                    data = new byte[numberOfBytes];
                    for (int i = 0; i < numberOfBytes; i++)
                    {
                        data[i] = hexData[i + 4];
                    }
                }
                else if (typeOfRecord == 0x04) // Use of 32bit data-record addressing.
                {
                    byte[] offsetAddress = new byte[numberOfBytes];
                    for (int i = 0; i < numberOfBytes; i++)
                    {
                        offsetAddress[i] = hexData[i + 4];
                    }
                    // A payload of 0x08, 0x00 sets StartAddress to 0x08000000 for the records that
                    // follow.
                    StartAddress = (offsetAddress[0] << 24) | (offsetAddress[1] << 16);
                    data = new byte[0];
                }
                else 
                {
                    data = new byte[0];
                }

                // A line shorter than its count byte claims throws on an index here or above; the
                // catch logs it and rethrows.
                checkSUM = hexData[4 + numberOfBytes];
            }
            catch (Exception ex) 
            {
                Console.WriteLine("The selected firmware is damaged or it's Intel HEX file is incorrect. " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Pairs hex digits into bytes, so "0A1B" gives {0x0A, 0x1B}; an odd-length string throws
        /// on its last digit.
        /// </summary>
        public static byte[] StringToByteArray(String hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        public override string ToString()
        {
            // Data records print as "0x00001000:" followed by tab-separated "AA" and "0B" for
            // address 0x1000 and bytes 0xAA, 0x0B; other record types give an empty string.
            if(typeOfRecord != 0x00)
                return "";
            
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("0x{0}:", this.startDataAddress.ToString("X8"));
            for (int i = 0; i < this.data.Length; i++)
            {
                sb.AppendFormat("\t{0}", this.data[i].ToString("X2"));
            }

            return sb.ToString();
        }
    }
}

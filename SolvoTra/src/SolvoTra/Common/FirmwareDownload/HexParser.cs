/*
 * Parses Intel HEX text into a list of addressed data rows, checking each line's format and
 * checksum. Unless checking is skipped, it then finds a parameter block in the image and checks a
 * whole-image XOR word before reading the firmware metadata from that block. ParseHexFile drives
 * it all: the line helpers cut fields out of one line at fixed character offsets. The image
 * helpers read the shared _dataRows list and PARAMETER_ADDRESSES, so they only give meaningful
 * results after the marker search has set that address. Results stay in instance fields, and a
 * second parse on the same instance hits the EOF check on its first line, so use one instance per
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SolvoTra.Common.FirmwareDownload
{
    public class HexParser
    {
        /// <summary>
        /// Values are the numeric record-type field of a HEX line. A parsed type outside this set
        /// is still cast and simply matches no branch in ParseHexFile.
        /// </summary>
        private enum E_RECORDTYPE_t
        {
            DR = 0,
            EOFR = 1,
            ESAR = 2,
            SSAR = 3,
            ELAR = 4,
            SLAR = 5
        }

        public enum E_FIRMWARETYPE_t
        {
            E_NOTVALID = 0,
            E_DEVICETESTER = 1,
            E_IOL1PMASTER = 2,
            E_IOL4PMASTER = 3,
            E_SONDEV1PMASTER = 4,
            E_MAXREFDES79 = 5,
            E_EMCTESTER = 6,
            E_FREESCALE4PMASTER = 7,
            E_TEC4PMASTERMODULE_LTPHY = 8,
            E_MAXREFDES145P1 = 9,
            E_IOLINKBONE = 10,
            E_TEC1PMASTERMODULE = 11,
            E_XNUCLEOMASTER = 12,
            E_DIAGTOOL = 13,
            E_4PMLTCMICA = 14,
            E_ARROWCHIP = 15,
            E_UNKNOWN = 16
        }

        /// <summary>
        /// One data record: its absolute address (upper linear address plus the 16-bit offset), the
        /// byte count from the line, and exactly that many decoded bytes.
        /// </summary>
        public class DataRow_t
        {
            private uint _address;
            public uint Address
            {
                get { return _address; }
                set { _address = value; }
            }
            private ushort _length;
            public ushort Length
            {
                get { return _length; }
                set { _length = value; }
            }
            private byte[] _databytes;
            public byte[] Databytes
            {
                get { return _databytes; }
                set { _databytes = value; }
            }
            public DataRow_t(uint address, ushort length, byte[] databytes)
            {
                _address = address;
                _length = length;
                _databytes = databytes;
            }
        }

        public List<DataRow_t> DataRows
        {
            get { return _dataRows; }
        }
        public uint ExecutionAddress
        {
            get { return _executionaddress; }
        }
        public ushort FirmwareRevision
        {
            get { return _firmwarerevision; }
        }
        private string _firmwareMasterrevision = "";
        public string FirmwareMasterRevision
        {
            get { return _firmwareMasterrevision; }
        }
        public E_FIRMWARETYPE_t FirmwareType
        {
            get { return _firmwaretype; }
            set { _firmwaretype = value; }
        }
        public uint Size
        {
            get { return _size; }
        }
        public byte Crc
        {
            get { return _crc; }
        }
        /// <summary>
        /// True only after an EOF record, a start-linear-address record and a passing firmware
        /// check have all been seen.
        /// </summary>
        public bool Valid
        {
            get { return _eofvalid && _executionaddressvalid && _firmwarevalid; }
        }
        
        private List<DataRow_t> _dataRows;
        private uint _executionaddress;
        private uint _size;
        private byte _crc;
        private bool _eofvalid;
        private bool _executionaddressvalid;
        private bool _firmwarevalid;
        private ushort _firmwarerevision;
        private E_FIRMWARETYPE_t _firmwaretype;
        /// <summary>
        /// Address of the row that holds the parameter block, set by the marker search in
        /// ParseHexFile. Every firmware metadata helper matches rows against it, and it stays 0
        /// until the search succeeds.
        /// </summary>
        private uint PARAMETER_ADDRESSES;

        public HexParser()
        {
            _dataRows = new List<DataRow_t>();
        }

        /// <summary>
        /// Reads the stream line by line, validating and decoding each record, then runs either the
        /// full image check or, with withoutchecking, only the size and CRC. Any failure throws
        /// ArgumentException.
        /// </summary>
        public void ParseHexFile(StreamReader shex, bool withoutchecking)
        {
            int lineNum = 0;
            uint higherAddress = 0;
            string hexline;
            //Data is read from file until end of file
            while ((hexline = shex.ReadLine()) != null)
            {
                //check if Data and EOF valid is read
                if (_eofvalid)
                {
                    // Any line after the EOF record is rejected. lineNum already counts the EOF
                    // line here.
                    _eofvalid = false;
                    throw new System.ArgumentException("EOF row. Line [" + lineNum + "]");
                }

                //check if colon ':' is at the beginning of a line
                if (hexline[0] != ':')
                {
                    throw new System.ArgumentException("Row format error. Line [" + (lineNum + 1) + "]");
                }

                // Count of hex characters after the colon. It must be 2 per data byte plus 10 for
                // the count, address, type and checksum fields. For example, ":00000001FF" has
                // count 0, so 10 characters are expected.
                int hexLength = hexline.Length - 1;
                //check if line format valid
                if (hexLength !=  (Convert.ToUInt32(hexline.Substring(1, 2), 16) * 2) + 10)
                {
                    throw new System.ArgumentException("Row format error. Line [" + (lineNum + 1) + "]");
                }

                //make a crc comparison between the two values
                int sum = 0;
                int i;
                // Adds every byte except the trailing checksum byte.
                for (i = 0; i < ((hexLength/2) - 1); i++)
                {
                    sum += Convert.ToInt32(hexline.Substring(1 + (2 * i), 2), 16);
                }
                sum &= 0xFF;
                // Two's complement of the low byte. The second mask turns 256 into 0 when the sum
                // is already 0 mod 256. For ":00000001FF", the bytes sum to 1, 256-1 = 255 = FF,
                // which matches.
                sum = 256 - (sum % 256);
                sum &= 0xFF;
                int check = Convert.ToInt32(hexline.Substring(hexline.Length - 2, 2), 16);

                if (sum != check)
                {
                    throw new System.ArgumentException("CRC error. Line [" + (lineNum + 1) + "]");
                }

                //row-analyse
                if (GetRecordType(hexline) == E_RECORDTYPE_t.ELAR)
                {
                    // The extended linear address sets bits 16–31 for all following data rows
                    // until the next such record.
                    higherAddress = GetHigherAddress(hexline);
                }
                else if (GetRecordType(hexline) == E_RECORDTYPE_t.DR)
                {
                    // Data rows are stored in file order. Later size, CRC and search steps treat
                    // neighbouring list entries as neighbouring memory.
                    uint address = higherAddress;
                    address += GetAddress(hexline);
                    ushort length = GetLength(hexline);
                    byte[] data = GetData(hexline, length);
                    _dataRows.Add(new DataRow_t(address, length, data));
                }
                else if (GetRecordType(hexline) == E_RECORDTYPE_t.SLAR)
                {
                    // Records of types 2 and 3 reach no branch and are skipped without error.
                    _executionaddress = GetExecutionAddress(hexline);
                    _executionaddressvalid = true;
                }
                else if (GetRecordType(hexline) == E_RECORDTYPE_t.EOFR)
                {
                    _eofvalid = true;
                }

                lineNum++;

            }

            if (!withoutchecking)
            {
                // The image is taken to start at the first row's address.
                uint startAddress = _dataRows[0].Address;
                // Address of the last 4-byte word of the image. For example, a last row at 0x8000
                // with 16 bytes gives 0x800C.
                uint endAddress = _dataRows[_dataRows.Count - 1].Address + _dataRows[_dataRows.Count - 1].Length - 4;

                Boolean found = false;
                for (int i = 0; i < _dataRows.Count; i++)
                {
                    // Only 64-byte aligned rows are searched. The marker sits in bytes 8–11, and i
                    // + 3 <= Count guarantees that rows i+1 and i+2 exist.
                    if ((_dataRows[i].Address % 64) == 0)
                    {
                        if (
                            i + 3 <= _dataRows.Count
                            && _dataRows[i].Databytes[8] == 0xEF
                            && _dataRows[i].Databytes[9] == 0xBE
                            && _dataRows[i].Databytes[10] == 0xAD
                            && _dataRows[i].Databytes[11] == 0xDE)
                        {

                            // The following row stores the image's start address (bytes 0–3) and
                            // end address (bytes 4–7), little-endian. Both must match the bounds
                            // computed above for the block to be accepted.
                            int addressHex = (_dataRows[i + 1].Databytes[0] + (_dataRows[i + 1].Databytes[1] << 8) + (_dataRows[i + 1].Databytes[2] << 16) + (_dataRows[i + 1].Databytes[3] << 24));
                            uint endAdressHex = (uint)(_dataRows[i + 1].Databytes[4] + (_dataRows[i + 1].Databytes[5] << 8) + (_dataRows[i + 1].Databytes[6] << 16) + (_dataRows[i + 1].Databytes[7] << 24));

                            if (addressHex == (int)startAddress
                                && endAdressHex == endAddress)
                            {
                                PARAMETER_ADDRESSES = _dataRows[i].Address;

                                found = true;
                                break;
                            }
                        }
                    }
                }

                if (found)
                {
                    uint IBL_CRC;

                    IBL_CRC = 0;

                    // XORs every full little-endian 32-bit word in the first 16 bytes of each row.
                    // A trailing partial word is skipped.
                    for (int i = 0; i < _dataRows.Count; i++)
                    {
                        for (int u = 0; u < 4; u++)
                        {
                            if (_dataRows[i].Databytes.Length > (u * 4) + 3)
                            {
                                uint wert = 0;

                                wert |= _dataRows[i].Databytes[(u * 4) + 3];
                                wert <<= 8;
                                wert |= _dataRows[i].Databytes[(u * 4) + 2];
                                wert <<= 8;
                                wert |= _dataRows[i].Databytes[(u * 4) + 1];
                                wert <<= 8;
                                wert |= _dataRows[i].Databytes[u * 4];

                                // The fourth word of the row 16 bytes past the parameter block is
                                // left out, so that word is what brings the total to 0xFFFFFFFF.
                                if (_dataRows[i].Address == PARAMETER_ADDRESSES + 16)
                                {
                                    if (u <= 2)
                                    {
                                        IBL_CRC ^= (wert);
                                    }
                                }
                                else
                                {
                                    IBL_CRC ^= (wert);
                                }
                            }
                        }
                    }

                    // The XOR of all included words must be all ones, otherwise the image is
                    // rejected.
                    if (IBL_CRC != 0xFFFFFFFF)
                    {
                        throw new System.ArgumentException("HEX CRC error.");
                    }

                    // These helpers all read the parameter-block row found above.
                    _firmwarevalid = CheckFirmwareValid();
                    _firmwarerevision = GetFirmwareRevision();
                    _firmwaretype = GetFirmwareType();
                    _size = GetSize();
                    _crc = GetCrc();
                }
                else
                {
                    throw new System.ArgumentException("HEX is not a valid IO-Link Master FW.");
                }
            }
            else
            {
                // Without checking, no parameter block is known, so the type is E_UNKNOWN. That
                // type is not in the list below, so no master revision is read.
                _firmwarevalid = true;
                _firmwarerevision = 0;
                _firmwaretype = E_FIRMWARETYPE_t.E_UNKNOWN;
                _size = GetSize();
                _crc = GetCrc();
            }

            // Only these firmware types carry a master revision string at 32 bytes past the
            // parameter block.
            if (_firmwaretype == E_FIRMWARETYPE_t.E_IOL1PMASTER ||
                _firmwaretype == E_FIRMWARETYPE_t.E_IOL4PMASTER ||
                _firmwaretype == E_FIRMWARETYPE_t.E_TEC4PMASTERMODULE_LTPHY ||
                _firmwaretype == E_FIRMWARETYPE_t.E_MAXREFDES145P1 ||
                _firmwaretype == E_FIRMWARETYPE_t.E_DIAGTOOL ||
                _firmwaretype == E_FIRMWARETYPE_t.E_XNUCLEOMASTER ||
                _firmwaretype == E_FIRMWARETYPE_t.E_IOLINKBONE||
                _firmwaretype == E_FIRMWARETYPE_t.E_4PMLTCMICA ||
                FirmwareType == E_FIRMWARETYPE_t.E_TEC1PMASTERMODULE)
            {
                _firmwareMasterrevision = GetFirmwareMasterRevision();
            }
        }

        /// <summary>
        /// Total span from the first row to the end of the last, counting gaps between rows as
        /// bytes. For example, rows at 0x100 and 0x120, each 16 bytes long, give 16 + 16 gap + 16 =
        /// 48.
        /// </summary>
        uint GetSize()
        {
            uint size = 0;
            for (int i = 0; i < _dataRows.Count; i++)
            {
                // A gap exists only when the next row starts beyond the end of the previous one.
                if (i != 0 && (_dataRows[i].Address - _dataRows[i - 1].Address) > _dataRows[i - 1].Length)
                {
                    size += _dataRows[i].Address - (_dataRows[i - 1].Address + _dataRows[i - 1].Length);
                }
                size += (uint)_dataRows[i].Length;
            }
            return size;
        }

        /// <summary>
        /// XOR of all data bytes, with gaps treated as filled with 0xFF. An even-length gap cancels
        /// out and an odd-length gap adds one 0xFF.
        /// </summary>
        byte GetCrc()
        {
            byte crc = 0;
            for (int i = 0; i < _dataRows.Count; i++)
            {
                if (i != 0 && (_dataRows[i].Address - _dataRows[i - 1].Address) > _dataRows[i - 1].Length)
                {
                    if ((_dataRows[i].Address - (_dataRows[i - 1].Address + _dataRows[i - 1].Length)) % 2 != 0)
                        crc ^= 0xFF;
                }
                for (int j = 0; j < _dataRows[i].Databytes.Length; j++)
                {
                    crc ^= _dataRows[i].Databytes[j];
                }
            }
            return crc;
        }

        /// <summary>
        /// Byte 4 of the parameter row is the type code. The value is added, so it is the code
        /// itself when exactly one row has that address.
        /// </summary>
        E_FIRMWARETYPE_t GetFirmwareType()
        {
            byte firmwaretype = 0;
            for (int i = 0; i < _dataRows.Count; i++)
            {
                if (_dataRows[i].Address == PARAMETER_ADDRESSES)
                {
                    int firmwaretypeBytePosition = 4;
                    firmwaretype += _dataRows[i].Databytes[firmwaretypeBytePosition];
                }
            }

            return (E_FIRMWARETYPE_t)firmwaretype;
        }

        /// <summary>
        /// Bytes 0–2 of the parameter row are ASCII digits. For example, '1','2','3' becomes 1*100
        /// + 2*10 + 3 = 123.
        /// </summary>
        ushort GetFirmwareRevision()
        {
            ushort revision = 0;
            for (int i = 0; i < _dataRows.Count; i++)
            {
                if (_dataRows[i].Address == PARAMETER_ADDRESSES)
                {
                    int revisionBytePosition = 0;
                    revision = 0;
                    revision += (ushort)((_dataRows[i].Databytes[revisionBytePosition] - 0x30) * 100);
                    revision += (ushort)((_dataRows[i].Databytes[revisionBytePosition + 1] - 0x30) * 10);
                    revision += (ushort)(_dataRows[i].Databytes[revisionBytePosition + 2] - 0x30);
                }
            }

            return revision;
        }

        /// <summary>
        /// Joins 16 bytes from the row 32 bytes past the parameter block with 16 bytes from the
        /// next list entry, then decodes them up to the first zero byte.
        /// </summary>
        string GetFirmwareMasterRevision()
        {
            string mastername = "";
            for (int i = 0; i < _dataRows.Count; i++)
            {
                if (_dataRows[i].Address == PARAMETER_ADDRESSES + 32)
                {
                    byte[] arr = new byte[32];
                    int j;
                    for (j = 0; j < 16; j++)
                    {
                        arr[j] = _dataRows[i].Databytes[j];
                    }
                    for (j = 0; j < 16; j++)
                    {
                        arr[j + 16] = _dataRows[i + 1].Databytes[j];
                    }

                    // laenge stops one past the first zero byte, and the decrement drops it. For
                    // example, 'A','B',0 stops at 3 and leaves 2.
                    int laenge = 0;
                    while (arr[laenge++] != 0 && laenge < 32) ;
                    laenge--;

                    byte[] newarr = new byte[laenge];

                    for (j = 0; j < laenge; j++)
                    {
                        newarr[j] = arr[j];
                    }
                    // Decodes with the platform's default encoding.
                    mastername = Encoding.Default.GetString(newarr);
                }
            }

            return mastername;
        }

        /// <summary>
        /// Checks the same four marker bytes that the search required, at bytes 8–11 of the
        /// parameter row.
        /// </summary>
        bool CheckFirmwareValid()
        {
            bool valid = false;
            for (int i = 0; i < _dataRows.Count; i++)
            {
                if (_dataRows[i].Address == PARAMETER_ADDRESSES)
                {
                    int validBytePosition = 8;
                    if (_dataRows[i].Databytes[validBytePosition] == 0xEF &&
                        _dataRows[i].Databytes[validBytePosition + 1] == 0xBE &&
                        _dataRows[i].Databytes[validBytePosition + 2] == 0xAD &&
                        _dataRows[i].Databytes[validBytePosition + 3] == 0xDE)
                    {
                        valid = true;
                    }
                }
            }

            return valid;
        }

        E_RECORDTYPE_t GetRecordType(string line)
        {
            // Characters 7–8 hold the type: ':' is at 0, the count at 1–2 and the 16-bit address
            // at 3–6.
            return (E_RECORDTYPE_t)Convert.ToInt32(line.Substring(7, 2), 16);
        }

        uint GetHigherAddress(string line)
        {
            // Its two data bytes become address bits 24–31 and 16–23. For example, "0800" gives
            // 0x08000000.
            return ((Convert.ToUInt32(line.Substring(9, 2), 16) << 24) | (Convert.ToUInt32(line.Substring(11, 2), 16) << 16));
        }

        uint GetAddress(string line)
        {
            // Big-endian 16-bit offset, added to the current upper address by the caller.
            return ((Convert.ToUInt32(line.Substring(3, 2), 16) << 8) | (Convert.ToUInt32(line.Substring(5, 2), 16)));
        }

        ushort GetLength(string line)
        {
            return Convert.ToUInt16(line.Substring(1, 2), 16);
        }

        byte[] GetData(string line, ushort datalength)
        {
            byte[] data = new byte[datalength];
            for (int i = 0; i < datalength; i++)
            {
                // Data begins at character 9, two hex characters per byte.
                data[i] = Convert.ToByte(line.Substring(9 + (2 * i), 2), 16);
            }

            return data;
        }

        uint GetExecutionAddress(string line)
        {
            uint add = 0x00000000;
            // The four data bytes form a big-endian 32-bit address.
            add = (Convert.ToUInt32(line.Substring(9, 2), 16) << 24)
                | (Convert.ToUInt32(line.Substring(11, 2), 16) << 16)
                | (Convert.ToUInt32(line.Substring(13, 2), 16) << 8)
                | (Convert.ToUInt32(line.Substring(15, 2), 16));

            return add;
        }
    }
}

/*
 * Parses Intel HEX text into address-tagged data rows, throwing ArgumentException on malformed
 * lines, bad checksums, any line after the end record, and data outside a fixed flash window. All
 * the work happens in the constructor. It reads every line, then derives size, byte XOR, revision,
 * type and marker validity from the rows at the parameter address. Last, it requires the XOR of
 * little-endian words across the rows to equal 0xFFFFFFFF. Each small Get helper reads one fixed
 * field of a line by character position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace HEXParser
{
    class HexParser
    {
        /// <summary>
        /// One decoded data record: its full 32-bit address, its byte count and the decoded bytes,
        /// with databytes.Length equal to length.
        /// </summary>
        public class DataRow_t
        {
            public UInt32 address;
            public UInt16 length;
            public Byte[] databytes;

            public DataRow_t(UInt32 a, UInt16 l, Byte[] db)
            {
                address = a;
                length = l;
                databytes = db;
            }
        }

        /// <summary>
        /// Members take the values 0 to 5 in declaration order, so GetRecordType casts the
        /// two-digit type field straight onto them. Codes above 5 match no branch and are ignored.
        /// </summary>
        enum E_RECORDTYPE_t
        {
            DR, //Data Record
            EOFR, //End-of-file
            ESAR, //Extended Segment Address Record
            SSAR, //Start Segment Address Record
            ELAR, //Extended Linear Address Record
            SLAR //Start Linear Address Record
        }

        /// <summary>
        /// GetFirmwareType casts one image byte to this enum, so the values 0 to 3 select these
        /// members in order.
        /// </summary>
        public enum E_FIRMWARETYPE_t
        {
            E_NOTVALID,
            E_DEVICETESTER,
            E_IOL1PMASTER,
            E_IOL4PMASTER
        }

        /// <summary>
        /// Filled only by the constructor, in file order; every derived value below is computed
        /// from this list.
        /// </summary>
        private List<DataRow_t> _dataRows = null;

        private UInt32 _executionaddress = 0;

        public List<DataRow_t> DataRows
        {
            get { return _dataRows; }
        }

        public UInt32 ExecutionAddress
        {
            get { return _executionaddress; }
        }

        private UInt32 _size = 0;
        private Byte _crc = 0;
        /// <summary>
        /// Set by the end-of-file record; any following line makes the loop throw, so after
        /// construction this is true only if that record was the last line.
        /// </summary>
        private Boolean _eofvalid = false;
        /// <summary>
        /// Set only by a start linear address record; construction succeeds without one, but Valid
        /// then stays false.
        /// </summary>
        private Boolean _executionaddressvalid = false;
        private Boolean _firmwarevalid = false;
        
        private UInt16 _firmwarerevision = 0;

        public UInt16 FirmwareRevision
        {
            get { return _firmwarerevision; }
        }

        private String _firmwareMasterrevision = "";
        public String FirmwareMasterRevision
        {
            get { return _firmwareMasterrevision; }
        }

        private E_FIRMWARETYPE_t _firmwaretype = E_FIRMWARETYPE_t.E_NOTVALID;

        public E_FIRMWARETYPE_t FirmwareType
        {
            get { return _firmwaretype; }
        }

        public UInt32 Size
        {
            get { return _size; }
        }

        public Byte Crc
        {
            get { return _crc; }
        }

        /// <summary>
        /// Start of the parameter block: revision digits at offsets 0 to 2, type byte at 4, marker
        /// bytes at 8 to 11, and master revision text from 0x20 bytes further on.
        /// </summary>
        private const UInt32 PARAMETER_ADDRESSES = 0x08016000;  //Flash address


        /// <summary>
        /// Consumes the whole reader; every failure surfaces as an exception from here, so no
        /// half-built object is returned.
        /// </summary>
        public HexParser(StreamReader shex)
        {
            _dataRows = new List<DataRow_t>();

            String line;
            Int32 numberLine = 0;
            UInt32 higherAddress = 0;
            while ((line = shex.ReadLine()) != null)
            {
                if (_eofvalid == true)
                {
                    _eofvalid = false;
                    throw new ArgumentException("EOF row. Line [" + numberLine + 0 + "]");
                    //error EOF row invalid
                }

                // An empty line makes this index throw IndexOutOfRangeException rather than
                // ArgumentException.
                if(line[0] != ':')
                {
                    throw new ArgumentException("Row format error. Line [" + numberLine + 1 + "]");
                    //error format row
                }

                // len counts the characters after the colon: 2 for the count, 4 for the address, 2
                // for the type, 2 per data byte and 2 for the checksum. A 16-byte record therefore
                // needs len = 2*16 + 10 = 42.
                Int32 len = line.Length - 1;
                if(len != 2 * Convert.ToUInt32(line.Substring(1, 2),16) + 10)
                {
                    throw new ArgumentException("Row format error. Line [" + numberLine + 1 + "]");
                    //error format row
                }

                Int32 sum = 0;
                Int32 read_sum;
                // Sums len/2 - 1 bytes, which is every byte except the trailing checksum: count,
                // both address bytes, type and data.
                for (Int32 i=0; i<((len/2)-1); i++)
                {
                    sum += Convert.ToInt32(line.Substring(1 + 2 * i, 2),16);
                }
                
                // Two's complement of the low byte. For ":0300300002337A1E", the bytes
                // 03+00+30+00+02+33+7A sum to 0xE2, and 0x100 - 0xE2 = 0x1E matches the final
                // pair. The second mask turns 0x100 back into 0.
                sum &= 0xff;
                sum = 0x100 - sum;
                sum&=0xff;
                read_sum = Convert.ToInt32(line.Substring(line.Length - 2, 2),16);



                if(sum != read_sum)
                {
                    throw new ArgumentException("CRC error. Line [" + numberLine + 1 + "]");
                    // CRC error
                }

                // Segment address records pass the checksum but otherwise change nothing.
                if(GetRecordType(line) == E_RECORDTYPE_t.ELAR)
                {
                    higherAddress = GetHigherAddress(line);
                }
                else if(GetRecordType(line) == E_RECORDTYPE_t.DR)
                {
                    UInt32 address = higherAddress;
                    // An extended record with data 0801 gives 0x08010000, so a data record with
                    // offset 2000 lands at 0x08012000.
                    address += GetAddress(line);
                    UInt16 length;
                    length = GetLength(line);
                    // Only a record's start address is checked against [0x08004000, 0x08020000);
                    // its bytes may run past the upper bound.
                    if ((address >= 0x08020000) || (address < 0x08004000))
                    {
                        throw new ArgumentException("Invalid address [" + numberLine + 1 + "]");
                    }
                    Byte[] dataBytes = GetData(line, length);

                    _dataRows.Add(new DataRow_t(address, length, dataBytes));

                    
                }
                else if(GetRecordType(line) == E_RECORDTYPE_t.SLAR)
                {
                    _executionaddress = GetExecutionAddress(line);
                    _executionaddressvalid = true;
                }
                else if(GetRecordType(line) == E_RECORDTYPE_t.EOFR)
                {
                    _eofvalid = true;
                }

                
                numberLine++;
            }

            // These run only after all lines are read, because each scans the full row list.
            _firmwarevalid = CheckFirmwareValid();
            _firmwarerevision = GetFirmwareRevision();
            _firmwaretype = GetFirmwareType();
            _size = GetSize();
            _crc = GetCrc();
            if (_firmwaretype == E_FIRMWARETYPE_t.E_IOL1PMASTER || _firmwaretype == E_FIRMWARETYPE_t.E_IOL4PMASTER)
            {
                _firmwareMasterrevision = GetFirmwareMasterRevision();
            }
            //Calcolo CRC
            UInt32 _calccrc = 0;
            UInt32 _datacrc;
            // Treats the first 16 bytes of each row as four little-endian words and XORs them all
            // together; bytes 01 02 03 04 form 0x04030201. A row shorter than 16 bytes makes the
            // indexing throw, and bytes past 16 are left out.
            for (int r=0; r<_dataRows.Count; r++)
            {
                for (int i = 0; i < 4; i++)
                {
                    _datacrc = 0;
                    _datacrc |= _dataRows[r].databytes[i * 4 + 3];
                    _datacrc = _datacrc << 8;
                    _datacrc |= _dataRows[r].databytes[i * 4 + 2];
                    _datacrc = _datacrc << 8;
                    _datacrc |= _dataRows[r].databytes[i * 4 + 1];
                    _datacrc = _datacrc << 8;
                    _datacrc |= _dataRows[r].databytes[i * 4 + 0];
                    _calccrc = _calccrc ^ _datacrc;
                }
            }

            if (_calccrc != 0xffffffff)
            {
                throw new ArgumentException("HEX CRC error.");
            }
        }

        /// <summary>
        /// Counts only bytes present in data records; gaps between rows add nothing.
        /// </summary>
        private UInt32 GetSize()
        {
            UInt32 s = 0;
            
            for (int r = 0; r < _dataRows.Count; r++)
            {
                s += _dataRows[r].length;
            }
            return s;
        }

        /// <summary>
        /// XORs every byte of every row, whereas the constructor's word check covers only the first
        /// 16 bytes per row.
        /// </summary>
        private Byte GetCrc()
        {
            Byte s = 0;
            for (int r = 0; r < _dataRows.Count; r++)
            {
                for (int i = 0; i < _dataRows[r].databytes.Length; i++)
                {
                    s ^= _dataRows[r].databytes[i];
                }
            }
            return s;
        }

        /// <summary>
        /// Adds byte 4 of each row at the parameter address. With one such row this is that byte;
        /// with several, the Byte sum wraps past 255.
        /// </summary>
        private E_FIRMWARETYPE_t GetFirmwareType()
        {
            Byte innerFirmwaretype = 0;
            for (int r = 0; r < _dataRows.Count; r++)
            {
                if (_dataRows[r].address == PARAMETER_ADDRESSES)
                {
                    Int32 i = 4;
                    innerFirmwaretype += _dataRows[r].databytes[i];
                }
            }

            return (E_FIRMWARETYPE_t)innerFirmwaretype;
        }

        /// <summary>
        /// Reads three ASCII digits and subtracts 0x30 from each, so bytes 31 32 33 give 1*100 +
        /// 2*10 + 3 = 123. With several matching rows the last one wins; with none, the result is
        /// 0.
        /// </summary>
        private UInt16 GetFirmwareRevision()
        {
            UInt16 _innerfirmwarerevision = 0;
            for (int r = 0; r < _dataRows.Count; r++)
            {
                if (_dataRows[r].address == PARAMETER_ADDRESSES)
                {
                    Int32 i = 0;
                    _innerfirmwarerevision = 0;
                    _innerfirmwarerevision += (UInt16)((_dataRows[r].databytes[i] - 0x30) * 100);
                    _innerfirmwarerevision += (UInt16)((_dataRows[r].databytes[i + 1] - 0x30) * 10);
                    _innerfirmwarerevision += (UInt16)(_dataRows[r].databytes[i + 2] - 0x30);
                }
            }
            return _innerfirmwarerevision;
        }

        /// <summary>
        /// Joins 16 bytes from the row at the parameter address + 0x20 with 16 bytes from the next
        /// row in list order, whatever that row's address. It decodes up to the first zero byte
        /// with Encoding.Default.
        /// </summary>
        private String GetFirmwareMasterRevision()
        {
            String _innerString = "";
            for (int r = 0; r < _dataRows.Count; r++)
            {
                if (_dataRows[r].address == PARAMETER_ADDRESSES + 0x20)
                {
                    Byte[] arrayBytes = new Byte[32];
                    Int32 i = 0;
                    for (i = 0; i < 16; i++) arrayBytes[i] = _dataRows[r].databytes[i];
                    for (i = 0; i < 16; i++) arrayBytes[i + 16] = _dataRows[r + 1].databytes[i];

                    i = 0;
                    while ((arrayBytes[i++] != 0) && (i < 32)) ;
                    i--;
                    Byte[] arrayCleanedBytes = new Byte[i];
                    for (Int32 w = 0; w < i; w++) arrayCleanedBytes[w] = arrayBytes[w];

                    _innerString = Encoding.Default.GetString(arrayCleanedBytes);
                }
            }
            
            return _innerString;
        }

        /// <summary>
        /// True when bytes 8 to 11 of a row at the parameter address equal the four fixed marker
        /// bytes; that row must hold at least 12 bytes.
        /// </summary>
        private Boolean CheckFirmwareValid()
        {
            Boolean innerFirmwarevalid = false;
            for (int r = 0; r < _dataRows.Count; r++)
            {
                if (_dataRows[r].address == PARAMETER_ADDRESSES)
                {
                    Int32 i = 8;
                    if ((_dataRows[r].databytes[i] == 0xef) &&
                        (_dataRows[r].databytes[i + 1] == 0xbe) &&
                        (_dataRows[r].databytes[i + 2] == 0xad) &&
                        (_dataRows[r].databytes[i + 3] == 0xde))
                        innerFirmwarevalid = true;
                }
            }

            return innerFirmwarevalid;
        }

        public Boolean Valid
        {
            get { return (_eofvalid && _executionaddressvalid && _firmwarevalid); }
        }

        private E_RECORDTYPE_t GetRecordType(String line)
        {
            return (E_RECORDTYPE_t)Convert.ToInt32(line.Substring(7, 2),16);
        }

        /// <summary>
        /// The two data bytes become the upper 16 bits, so 08 01 gives 0x08010000.
        /// </summary>
        private UInt32 GetHigherAddress(String line)
        {
            UInt32 address = 0;
            address = Convert.ToUInt32(line.Substring(9, 2), 16) << 24;
            address +=Convert.ToUInt32(line.Substring(11, 2), 16) << 16;

            return address;
        }

        private UInt32 GetAddress(String line)
        {
            UInt32 address = 0;
            address = Convert.ToUInt32(line.Substring(3, 2), 16) << 8;
            address += Convert.ToUInt32(line.Substring(5, 2), 16);

            return address;
        }

        private UInt16 GetLength(String line)
        {
            UInt16 length = 0;
            length = Convert.ToUInt16(line.Substring(1, 2), 16);

            return length;
        }

        private Byte[] GetData(String line, UInt16 datalength)
        {
            Byte[] data = new Byte[datalength];
            for (int i = 0; i < datalength; i++)
            {
                data[i] = Convert.ToByte(line.Substring(9 + 2 * i, 2), 16);
            }

            return data;
        }

        /// <summary>
        /// Reads four data bytes big-endian, so 08 00 41 2D gives 0x0800412D.
        /// </summary>
        private UInt32 GetExecutionAddress(String line)
        {
            UInt32 execution_address = 0;
            execution_address |= Convert.ToUInt32(line.Substring(9, 2), 16) << 24;
            execution_address |= Convert.ToUInt32(line.Substring(11, 2), 16) << 16;
            execution_address |= Convert.ToUInt32(line.Substring(13, 2), 16) << 8;
            execution_address |= Convert.ToUInt32(line.Substring(15, 2), 16);

            return execution_address;
        }
    }
}

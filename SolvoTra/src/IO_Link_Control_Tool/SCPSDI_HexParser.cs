/*
 * Reads Intel HEX records into address-tagged rows with a static parser, then lays the rows out in
 * 128-byte flash pages. LoadFirmware drives both steps. It calls LoadHex, walks the rows in order
 * while tracking the next expected address from 0, fills gaps with zero bytes and splits data at
 * page boundaries. The parser's rows and flags are static fields that each LoadHex call resets, so
 * every instance shares the most recent parse. Results are read back through NumberOfFlashPages
 * and GetFlashPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IO_Link_Control_Tool
{
    class SCPSDI_HexParser
    {
        /// <summary>
        /// Any rejected line makes LoadHex return false instead of throwing, and addresses are not
        /// range-checked.
        /// </summary>
        public class SCPSDI_Parser
        {
            /// <summary>
            /// Values 0 to 5 in declaration order, so GetRecordType casts the hex type field
            /// directly.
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
            /// Characters 7 and 8 hold the type field, after the colon, the count (1 and 2) and the
            /// address (3 to 6).
            /// </summary>
            static private E_RECORDTYPE_t GetRecordType(String line)
            {
                return (E_RECORDTYPE_t)Convert.ToInt32(line.Substring(7, 2), 16);
            }

            /// <summary>
            /// The two data bytes become the upper 16 bits that later data records add to their
            /// offsets.
            /// </summary>
            static private UInt32 GetHigherAddress(String line)
            {
                UInt32 address = 0;
                address = Convert.ToUInt32(line.Substring(9, 2), 16) << 24;
                address += Convert.ToUInt32(line.Substring(11, 2), 16) << 16;

                return address;
            }

            static private UInt32 GetAddress(String line)
            {
                UInt32 address = 0;
                address = Convert.ToUInt32(line.Substring(3, 2), 16) << 8;
                address += Convert.ToUInt32(line.Substring(5, 2), 16);

                return address;
            }

            static private UInt16 GetLength(String line)
            {
                UInt16 length = 0;
                length = Convert.ToUInt16(line.Substring(1, 2), 16);

                return length;
            }

            /// <summary>
            /// Data bytes start at character 9, two hex digits each; the caller has already checked
            /// the line length against datalength.
            /// </summary>
            static private Byte[] GetData(String line, UInt16 datalength)
            {
                Byte[] data = new Byte[datalength];
                for (int i = 0; i < datalength; i++)
                {
                    data[i] = Convert.ToByte(line.Substring(9 + 2 * i, 2), 16);
                }

                return data;
            }

            /// <summary>
            /// Reads the four data bytes big-endian into one 32-bit address.
            /// </summary>
            static private UInt32 GetExecutionAddress(String line)
            {
                UInt32 execution_address = 0;
                execution_address |= Convert.ToUInt32(line.Substring(9, 2), 16) << 24;
                execution_address |= Convert.ToUInt32(line.Substring(11, 2), 16) << 16;
                execution_address |= Convert.ToUInt32(line.Substring(13, 2), 16) << 8;
                execution_address |= Convert.ToUInt32(line.Substring(15, 2), 16);

                return execution_address;
            }

            /// <summary>
            /// Resets the shared rows and flags first, so a failed call leaves only the rows
            /// decoded before the bad line.
            /// </summary>
            static public bool LoadHex(System.IO.StreamReader shex)
            {
                _dataRows = new List<DataRow_t>();

                _eofvalid = false;
                _executionaddress = 0;

                String line;
                Int32 numberLine = 0;
                UInt32 higherAddress = 0;
                // Returning true requires an EOF record to have been seen as the last row.
                while ((line = shex.ReadLine()) != null)
                {
                    if (_eofvalid == true)
                    {
                        _eofvalid = false;
                        //error EOF row invalid
                        return false;
                    }

                    if (line[0] != ':')
                    {
                        //error format row
                        return false;
                    }

                    Int32 len = line.Length - 1;
                    // The line must be exactly 2 * count + 10 characters after the colon.
                    if (len != 2 * Convert.ToUInt32(line.Substring(1, 2), 16) + 10)
                    {
                        //error format row
                        return false;
                    }

                    Int32 sum = 0;
                    Int32 read_sum;
                    for (Int32 i = 0; i < ((len / 2) - 1); i++)
                    {
                        sum += Convert.ToInt32(line.Substring(1 + 2 * i, 2), 16);
                    }

                    // The expected checksum is the two's complement of the low byte of all bytes
                    // before it.
                    sum &= 0xff;
                    sum = 0x100 - sum;
                    sum &= 0xff;
                    read_sum = Convert.ToInt32(line.Substring(line.Length - 2, 2), 16);



                    if (sum != read_sum)
                    {
                        // CRC error
                        return false;
                    }

                    if (GetRecordType(line) == E_RECORDTYPE_t.ELAR)
                    {
                        higherAddress = GetHigherAddress(line);
                    }
                    else if (GetRecordType(line) == E_RECORDTYPE_t.DR)
                    {
                        UInt32 address = higherAddress;
                        address += GetAddress(line);
                        UInt16 length;
                        length = GetLength(line);
                        Byte[] dataBytes = GetData(line, length);

                        _dataRows.Add(new DataRow_t(address, length, dataBytes));


                    }
                    else if (GetRecordType(line) == E_RECORDTYPE_t.SLAR)
                    {
                        _executionaddress = GetExecutionAddress(line);
                    }
                    else if (GetRecordType(line) == E_RECORDTYPE_t.EOFR)
                    {
                        _eofvalid = true;
                    }


                    numberLine++;
                }
                return _eofvalid;
            }


            /// <summary>
            /// Static, so it is shared by all instances and replaced by every LoadHex call.
            /// </summary>
            static private List<DataRow_t> _dataRows = null;
            static public List<DataRow_t> DataRows
            {
                get { return _dataRows; }
            }

            static private Boolean _eofvalid = false;
            static private UInt32 _executionaddress = 0;
        }



        /// <summary>
        /// Page size in bytes, used both for Flash_page_t buffers and for the padding chunks.
        /// </summary>
        const UInt16 PAGESIZE = 128;


        /// <summary>
        /// Fixed buffer in which _counter is both the fill level and the index of the next free
        /// byte.
        /// </summary>
        public class Flash_page_t
        {
            byte[] _data;
            UInt16 _counter;

            public Flash_page_t()
            {
                _data = new Byte[PAGESIZE];
                _counter = 0;
            }

            public void Clear()
            {
                for (int i = 0; i < PAGESIZE; i++)
                {
                    _data[i] = 0;
                }
                _counter = 0;
            }

            /// <summary>
            /// Copies from the start of data until dataLength bytes are taken or the page is full,
            /// and returns the number copied. With 120 bytes already stored, Put of 16 takes 8 and
            /// returns 8; callers use a short return to start a new page.
            /// </summary>
            public UInt16 Put(Byte[] data, UInt16 dataLength)
            {
                UInt16 counter = 0;
                for (int i = 0; i < dataLength; i++)
                {
                    if (_counter < PAGESIZE)
                    {
                        _data[_counter] = data[i];
                        _counter++;
                        counter++;
                    }
                    else break;
                }
                return counter;
            }

            /// <summary>
            /// Copies the filled bytes into the caller's array, which must hold at least NumOfBytes
            /// bytes, and returns that count.
            /// </summary>
            public UInt16 Get(ref Byte[] data)
            {
                for (int i = 0; i < _counter; i++)
                {
                    data[i] = _data[i];
                }
                return _counter;
            }

            public UInt16 NumOfBytes
            {
                get { return _counter; }
            }
        }

        /// <summary>
        /// Pages are kept in the order AddPage was called, and that position is the page number.
        /// </summary>
        public class Firmware_t
        {
            List<Flash_page_t> _flashPages;
            public Firmware_t()
            {
                _flashPages = new List<Flash_page_t>();
            }

            public void Clear()
            {
                _flashPages = new List<Flash_page_t>();
            }

            public void AddPage(Flash_page_t flashPage)
            {
                _flashPages.Add(flashPage);
            }

            public UInt16 GetNumberOfPages()
            {
                return (UInt16)_flashPages.Count;
            }

            /// <summary>
            /// Returns null for an index past the end instead of throwing.
            /// </summary>
            public Flash_page_t GetPage(UInt16 number)
            {
                if (number < _flashPages.Count)
                {
                    return _flashPages[number];
                }
                else
                {
                    return null;
                }
            }

        }



        /// <summary>
        /// Returns false if the file can't be opened, LoadHex rejects it, or any exception occurs.
        /// _firmware is replaced first, so a failed load leaves it empty or holding only the pages
        /// added before the error. Rows must be ascending and non-overlapping, since a lower
        /// address makes the unsigned gap wrap to a huge count.
        /// </summary>
        public bool LoadFirmware(String filename)
        {
            _firmware = new Firmware_t();
            try
            {
                System.IO.StreamReader file = new System.IO.StreamReader(filename);

                if (SCPSDI_Parser.LoadHex(file))
                {
                    // Starts at address 0, so zero padding covers every address below the first
                    // row.
                    UInt32 actualAddress = 0;
                    Flash_page_t fp = new Flash_page_t(); ;
                    for (int i = 0; i < SCPSDI_Parser.DataRows.Count; i++)
                    {
                        UInt32 readAddress = SCPSDI_Parser.DataRows[i].address;
                        if (readAddress != actualAddress)
                        {
                            // Add padding bytes to ignored bytes
                            UInt32 numOfPaddingBytes = readAddress - actualAddress;
                            Byte[] paddingByte = new Byte[PAGESIZE];
                            UInt16 putValue = 0;
                            UInt32 remainByte = 0;
                            // Pads in chunks that fit the current page. On an empty page, a
                            // 200-byte gap stores 128, closes the page and puts 72 on a new one.
                            // With 100 bytes already stored, a 50-byte gap takes 28, closes the
                            // page and puts 22 on the next.
                            do
                            {
                                putValue = fp.Put(paddingByte, (UInt16)Math.Min(numOfPaddingBytes, PAGESIZE));
                                actualAddress += putValue;
                                remainByte = numOfPaddingBytes - putValue;
                                if (remainByte > 0)
                                {
                                    _firmware.AddPage(fp);
                                    fp = new Flash_page_t();
                                    numOfPaddingBytes -= putValue;
                                }
                            } while (remainByte > 0);
                        }


                        UInt16 putSuccess;
                        putSuccess = fp.Put(SCPSDI_Parser.DataRows[i].databytes, SCPSDI_Parser.DataRows[i].length);
                        actualAddress += putSuccess;
                        // A short put means the page filled partway through the row, so the page
                        // is closed and the rest of the row starts a new one. A page filled
                        // exactly is closed later, when the next put returns 0.
                        if (putSuccess != SCPSDI_Parser.DataRows[i].length)
                        {
                            _firmware.AddPage(fp);
                            fp = new Flash_page_t();
                            UInt16 ignoredByteNumber;
                            ignoredByteNumber = (UInt16)(SCPSDI_Parser.DataRows[i].length - putSuccess);
                            Byte[] ignoredByte = new Byte[ignoredByteNumber];
                            for (int r = 0; r < ignoredByteNumber; r++)
                            {
                                ignoredByte[r] = SCPSDI_Parser.DataRows[i].databytes[putSuccess + r];
                            }
                            fp.Put(ignoredByte, ignoredByteNumber);
                            actualAddress += ignoredByteNumber;
                        }

                    }
                    // Adds the last, partly filled page; otherwise a page is added only when a put
                    // overflows it.
                    if (fp.NumOfBytes > 0)
                    {
                        _firmware.AddPage(fp);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Replaced on each LoadFirmware call; before any load, the constructor's empty instance
        /// makes NumberOfFlashPages 0.
        /// </summary>
        Firmware_t _firmware;

        public UInt16 NumberOfFlashPages
        {
            get { return _firmware.GetNumberOfPages(); }
        }

        public Flash_page_t GetFlashPage(UInt16 pageNum)
        {
            return _firmware.GetPage(pageNum);
        }


        public SCPSDI_HexParser()
        {
            _firmware = new Firmware_t();
        }

    }
}

/*
 * Turns a record item's bit position into a list of subindices for reading or writing, and tracks
 * one queued item at a time until its transfer completes. WriteTo and ReadFrom each build the
 * subindex list and append a DpoObject_t to ObjectQueue. The caller then reports each transferred
 * subindex through ReceiveReadSubindex or ReceiveWriteSubindex. These set Finished once the count
 * reaches the head item's Length. GetData extracts the value for the head item, and Acknowledge
 * removes it and resets the byte buffer, counter and flag for the next queued item.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using SolvoTra.IOLink.IODD.Models;
using SolvoTra.IOLink.IODD.Helper;

using SolvoTra.IOLink.IODD.Datatypes;

#endregion

namespace IO_Link_Control_Tool.PortTabPage.Classes
{
    [Serializable()]
    public sealed class DirectParameterOverlayHandler
    {
        private bool _finished;
        private List<byte> _receivedData;
        private IO_Link_Control_Tool.PortTabPage.PortTabPage _portTabPage;
        /// <summary>
        /// Counts confirmed writes for the head queue item, and is reset only by Acknowledge.
        /// </summary>
        private int _counter;

        /// <summary>
        /// Is processed first-in first-out, so only index 0 is ever completed or removed.
        /// </summary>
        public List<DpoObject_t> ObjectQueue = new List<DpoObject_t>();
        

        #region Properties

        public int Counter
        {
            get { return _counter; }
            set { _counter = value; }
        }

        public bool Finished
        {
            get { return _finished; }
            set { _finished = value; }
        }

        public List<byte> ReceivedData
        {
            get { return _receivedData; }
            set { _receivedData = value; }
        }

        public IO_Link_Control_Tool.PortTabPage.PortTabPage PortTab
        {
            get { return _portTabPage; }
            set { _portTabPage = value; }
        }

        #endregion

        #region Class ctor

        public DirectParameterOverlayHandler(IO_Link_Control_Tool.PortTabPage.PortTabPage portPage)
        {
            _portTabPage = portPage;
            ReceivedData = new List<byte>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns one tuple per touched byte, holding 0x01, the subindex and the value byte.
        /// Subindices count down from 16 minus the whole-byte offset.
        /// </summary>
        public List<Tuple<UInt16, UInt16, byte>> WriteTo(RecordItemModel_t recordItemModel)
        {
            List<Tuple<UInt16, UInt16, byte>> result = new List<Tuple<ushort, ushort, byte>>();

            int bitLength = recordItemModel.RecordItemRef.RecordItem.SimpleDatatype.GetBitLength();
            int offset = recordItemModel.RecordItemRef.RecordItem.BitOffset / 8;
            int endJ = 16 - offset;
            byte[] data = recordItemModel.GetRawVariableValue();

            // Counts the bytes spanned by the bit range. For example, BitOffset 10 and 12 bits
            // give offset 1, endJ 15 and length (2+12+7)/8 = 2, which is subindices 15 and 14.
            int length = (recordItemModel.RecordItemRef.RecordItem.BitOffset % 8 + bitLength + 7) / 8;
            for (int i = 0; i < length; i++)
            {
                // Subindex endJ - i takes raw byte endJ - 1 - i, so the raw value must hold at
                // least endJ bytes.
                byte dataByte = data[endJ - 1 - i];
                result.Add(new Tuple<UInt16, UInt16, byte>((UInt16)0x01, (UInt16)(endJ - i), dataByte));
            }

            ObjectQueue.Add(new DpoObject_t(recordItemModel, length));

            return result;
        }

        /// <summary>
        /// Follows the same subindex arithmetic as WriteTo but carries no data bytes.
        /// </summary>
        public List<Tuple<UInt16, UInt16>> ReadFrom(RecordItemModel_t recordItemModel)
        {
            List<Tuple<UInt16, UInt16>> result = new List<Tuple<ushort, ushort>>();

            int bitLength = recordItemModel.RecordItemRef.RecordItem.SimpleDatatype.GetBitLength();
            int offset = recordItemModel.RecordItemRef.RecordItem.BitOffset / 8;
            int endJ = 16 - offset;

            int length = (recordItemModel.RecordItemRef.RecordItem.BitOffset % 8 + bitLength + 7) / 8;
            for (int i = 0; i < length; i++)
            {
                result.Add(new Tuple<UInt16, UInt16>((UInt16)0x01, (UInt16)(endJ - i)));
            }

            ObjectQueue.Add(new DpoObject_t(recordItemModel, length));

            return result;
        }

        public void ReceiveReadSubindex(byte data)
        {
            ReceivedData.Add(data);
            // Requires a queued item, and uses equality, so bytes beyond Length never set Finished
            // again.
            if (ReceivedData.Count == ObjectQueue[0].Length)
                Finished = true;
        }

        public void ReceiveWriteSubindex()
        {
            Counter++;
            if (Counter == ObjectQueue[0].Length)
            {
                Finished = true;
            }
        }

        /// <summary>
        /// Returns null when no byte has arrived, and returns the bytes unmasked when the queue is
        /// empty.
        /// </summary>
        public byte[] GetData()
        {
            if (ReceivedData.Count > 0)
            {
                if (ObjectQueue.Count > 0)
                {
                    // Reverses the buffer in place, so a second call before Acknowledge sees the
                    // original order again.
                    ReceivedData.Reverse();
                    return GetRecordFromComplexRaw(ObjectQueue[0].RecordItemModel.RecordItemRef.RecordItem.SimpleDatatype, ReceivedData.ToArray(), (UInt16)(ObjectQueue[0].RecordItemModel.RecordItemRef.RecordItem.BitOffset % 8));
                }
                else
                {
                    return ReceivedData.ToArray(); 
                }
            }
            return null;
        }

        public void Acknowledge()
        {
            Finished = false;
            // Throws if the queue is empty, so call it only after an item was queued.
            ObjectQueue.RemoveAt(0);
            ReceivedData.Clear();
            _counter = 0;
        }

        /// <summary>
        /// Shifts out the sub-byte offset, masks bits above the datatype's length, and returns
        /// (bits+7)/8 bytes. Any exception yields null.
        /// </summary>
        private static byte[] GetRecordFromComplexRaw(SimpleDatatype_t simpledatatypet, byte[] recData, UInt16 offset)
        {
            byte[] recordValue;
            byte[] orgBuf = new byte[recData.Length];
            Array.Copy(recData, orgBuf, recData.Length);
            recordValue = null;
            byte numBits = (byte)simpledatatypet.GetBitLength();
            // Apply offset
            try
            {
                // Applies RotateRight once per offset bit.
                for (int i = 0; i < offset; i++)
                {
                    Utility.RotateRight(orgBuf);
                }

                Array.Reverse(orgBuf);
                byte num3 = (byte)(numBits / 8);
                byte num4 = (byte)(numBits % 8);
                // Builds a mask of the low num4 bits. For 12 bits, num3 is 1 and (0xff<<4) has
                // 0xf0 as its low byte, so the mask is 0x0f. This keeps the four valid bits of
                // byte 1.
                byte num5 = (byte)~BitConverter.GetBytes((uint)(0xff << num4))[0];
                if (num3 < orgBuf.Length)
                {
                    orgBuf[num3] = (byte)(orgBuf[num3] & num5);
                }
                recordValue = new byte[(numBits + 7) / 8];
                for (int i = 0; i < ((numBits + 7) / 8); i++)
                {
                    recordValue[i] = orgBuf[i];
                }

                // Restores the byte order used before the first Array.Reverse.
                Array.Reverse(recordValue);
            }
            catch { }
            return recordValue;
        }
        #endregion
    }// End of DirectParameterOverlayHandler class
}

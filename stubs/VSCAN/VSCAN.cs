// Stand-in for the VSCom USB-CAN Plus driver wrapper (VSCom.CanApi), which is not available here.
// It reports that no adapter is present: Open throws, nothing is ever read or written.
using System;

namespace VSCom.CanApi
{
    public struct VSCAN_CODE_MASK
    {
        public uint Code;
        public uint Mask;
    }

    public struct VSCAN_MSG
    {
        public uint Id;
        public byte Size;
        public byte[] Data;
        public byte Flags;
    }

    public class VSCAN
    {
        public void SetDebug(int level) { }

        public void SetDebugMode(int mode) { }

        public void Open(string serialNumber, int mode)
        {
            throw new InvalidOperationException("No VSCAN adapter present.");
        }

        public void SetSpeed(int speed) { }

        public void SetACCCodeMask(VSCAN_CODE_MASK codeMask) { }

        public void SetFilterMode(int mode) { }

        public void SetBlockingRead(int mode) { }

        public void Read(ref VSCAN_MSG[] messages, uint count, ref uint read)
        {
            read = 0;
        }

        public void Write(VSCAN_MSG[] messages, uint count, ref uint written)
        {
            written = 0;
        }

        public void Flush() { }

        public void Close() { }
    }
}

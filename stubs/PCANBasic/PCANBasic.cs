// Stand-in for the PEAK PCAN-Basic API (Peak.Can.Basic), which is not available here.
// It reports that no adapter is present: every channel fails to initialize, nothing is read or written.
namespace Peak.Can.Basic
{
    public enum TPCANStatus : uint
    {
        PCAN_ERROR_OK = 0,
        PCAN_ERROR_NO_ADAPTER = 1
    }

    public enum TPCANBaudrate : ushort
    {
        PCAN_BAUD_500K
    }

    public enum TPCANType : byte
    {
        PCAN_TYPE_ISA
    }

    public enum TPCANMode : byte
    {
        PCAN_MODE_STANDARD
    }

    public enum TPCANMessageType : byte
    {
        PCAN_MESSAGE_STANDARD
    }

    public struct TPCANMsg
    {
        public uint ID;
        public TPCANMessageType MSGTYPE;
        public byte LEN;
        public byte[] DATA;
    }

    public static class PCANBasic
    {
        /// <summary>
        /// The real PCAN-Basic gives PCAN_USBBUS1 the value 0x51, not 1.
        /// </summary>
        public const ushort PCAN_USBBUS1 = 1;

        public static TPCANStatus Initialize(ushort channel, TPCANBaudrate baudrate, TPCANType hardwareType, uint ioPort, ushort interrupt)
        {
            return TPCANStatus.PCAN_ERROR_NO_ADAPTER;
        }

        public static TPCANStatus FilterMessages(ushort channel, uint fromId, uint toId, TPCANMode mode)
        {
            return TPCANStatus.PCAN_ERROR_NO_ADAPTER;
        }

        public static TPCANStatus Uninitialize(ushort channel)
        {
            return TPCANStatus.PCAN_ERROR_NO_ADAPTER;
        }

        public static TPCANStatus Write(ushort channel, ref TPCANMsg message)
        {
            return TPCANStatus.PCAN_ERROR_NO_ADAPTER;
        }

        public static TPCANStatus Read(ushort channel, out TPCANMsg message)
        {
            // DATA stays null here; the real Read fills the message from the receive queue.
            message = new TPCANMsg();
            return TPCANStatus.PCAN_ERROR_NO_ADAPTER;
        }
    }
}

// Stand-in for the USB2PMB FTDI USB-SPI adapter driver wrapper (USB2PMB_NET.USB2PMB), which is not available here.
// It reports that no adapter is present: the device list is empty, opening fails, nothing is read or written.
// Its assembly is not named USB2PMB_NET, so SolvoTra's reflection loader still finds no driver.
namespace USB2PMB_NET
{
    public class USB2PMB
    {
        public enum PMB_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3
        }

        public struct USB2PMB_DEVICE_INFO_NODE
        {
            public string Description;
            public string SerialNumber;
        }

        public USB2PMB_DEVICE_INFO_NODE[] USB2PMB_GetDeviceList_ALL(ref uint numberOfDevices)
        {
            numberOfDevices = 0;
            return new USB2PMB_DEVICE_INFO_NODE[0];
        }

        public PMB_STATUS OpenByDescription(string description)
        {
            return PMB_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public bool SPI_Initial()
        {
            return false;
        }

        public void SPI_set_clock(ushort clock) { }

        public void SPI_CS0Enable() { }

        public void SPI_CS0Disable() { }

        public void SPI_W_transaction_8(byte data) { }

        public void SPI_R_transaction_8() { }

        public PMB_STATUS PMB_Write()
        {
            return PMB_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public PMB_STATUS PMB_Read(byte[] buffer, ref uint length)
        {
            length = 0;
            return PMB_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public void Close() { }
    }
}

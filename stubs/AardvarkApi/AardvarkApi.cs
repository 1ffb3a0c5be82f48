// Stand-in for the Total Phase Aardvark adapter API (TotalPhase.AardvarkApi), which is not available here.
// It reports that no adapter is present: nothing is found, every open and call fails with a negative code.
// Its assembly is not named aardvark_net, so SolvoTra's reflection loader still finds no driver.
namespace TotalPhase
{
    public enum AardvarkConfig
    {
        AA_CONFIG_SPI_I2C = 3
    }

    public enum AardvarkSpiPolarity
    {
        AA_SPI_POL_RISING_FALLING = 0
    }

    public enum AardvarkSpiPhase
    {
        AA_SPI_PHASE_SETUP_SAMPLE = 1
    }

    public enum AardvarkSpiBitorder
    {
        AA_SPI_BITORDER_MSB = 0
    }

    public static class AardvarkApi
    {
        /// <summary>Set in a port number that another program holds.</summary>
        public const ushort AA_PORT_NOT_FREE = 0x8000;

        private const int NoAdapter = -1;

        public static int aa_find_devices_ext(int numberOfDevices, ushort[] devices, int numberOfIds, uint[] uniqueIds)
        {
            return 0;
        }

        public static int aa_open(int portNumber)
        {
            return NoAdapter;
        }

        public static int aa_close(int handle)
        {
            return NoAdapter;
        }

        public static int aa_configure(int handle, AardvarkConfig config)
        {
            return NoAdapter;
        }

        public static int aa_spi_configure(int handle, AardvarkSpiPolarity polarity, AardvarkSpiPhase phase, AardvarkSpiBitorder bitorder)
        {
            return NoAdapter;
        }

        public static int aa_spi_bitrate(int handle, int bitrateKhz)
        {
            return NoAdapter;
        }

        public static int aa_spi_write(int handle, ushort outLength, byte[] dataOut, ushort inLength, byte[] dataIn)
        {
            return NoAdapter;
        }
    }
}

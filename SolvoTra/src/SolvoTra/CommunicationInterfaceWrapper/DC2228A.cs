using SolvoTra.SerialInterface;

namespace SolvoTra.CommunicationInterfaceWrapper
{
    /// <summary>
    /// Services of the LTC DC2228A master: its PHY events and its network address.
    /// </summary>
    public static class DC2228A
    {
        /// <summary>
        /// The next PHY event of the master: the asic and its event bits. False when none is
        /// waiting; MainWindow polls it every GUI cycle.
        /// </summary>
        public static bool PHY_events_get(out byte asic, out ushort events)
        {
            return SI.MasterPHYEvent_Get(out asic, out events);
        }

        /// <summary>
        /// Fixed IP or DHCP (address all zero); ip holds four octets.
        /// </summary>
        public static bool IP_configuration_set(bool fixIp, byte[] ip)
        {
            return SI.IPSettings_Set(fixIp, ip);
        }
    }
}

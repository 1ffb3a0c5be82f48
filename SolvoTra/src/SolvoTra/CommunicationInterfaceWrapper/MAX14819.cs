using SolvoTra.SerialInterface;

namespace SolvoTra.CommunicationInterfaceWrapper
{
    /// <summary>
    /// Masters with the MAX14819 PHY: the sensor types of a port in SIO mode.
    /// </summary>
    public static class MAX14819
    {
        public enum E_SIO_DI_SENSORTYPE : int
        {
            PNP_TYPE1 = 0,
            PNP_TYPE3 = 1,
            NPN = 2
        }

        public enum E_SIO_DO_SENSORTYPE : int
        {
            PNP = 0,
            NPN = 1
        }

        /// <summary>
        /// Queued for the cyclic exchange, ahead of a following operating mode change.
        /// </summary>
        public static bool Set_sensor_type_SIO(ushort port, E_SIO_DI_SENSORTYPE e_sio_di_sensortype, E_SIO_DO_SENSORTYPE e_sio_do_sensortype)
        {
            return SI.SensorTypeSIO_Set(port, (byte)e_sio_di_sensortype, (byte)e_sio_do_sensortype);
        }
    }
}

using SolvoTra.SerialInterface;

namespace SolvoTra.CommunicationInterfaceWrapper
{
    /// <summary>
    /// EMC tester mode of the master.
    /// </summary>
    public static class EMC_mode
    {
        /// <summary>
        /// Switches the master into the EMC tester mode; the cyclic exchange ends, so the caller
        /// disconnects afterwards.
        /// </summary>
        public static bool Set()
        {
            return SI.EMCMode_Set();
        }
    }
}

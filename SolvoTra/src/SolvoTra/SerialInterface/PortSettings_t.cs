/*
 * Holds one port's configuration: operating mode, cycle, inspection level, data-storage options,
 * expected device identity and process-data lengths.
 */
namespace SolvoTra.SerialInterface
{
    public class PortSettings_t
    {
        public E_OPERATINGMODE_t e_operatingmode;
        public E_PORTCYCLE_t e_portcycle;
        public E_INSPECTIONLEVEL_t e_inspectionlevel;
        public E_DSACTIVATIONSTATE_t e_dsactivationstate;
        public E_DSENABLE_t e_dsdownload;
        public E_DSENABLE_t e_dsupload;
        public uint cycletime;
        public byte revisionID;
        public ushort vendorID;
        public uint deviceID;
        public string serialnumber;
        public byte pd_in_length;
        public byte pd_out_length;
        public E_IQBEHAVIOR_t iqBehavior;
        
        /// <summary>
        /// Starts a port inactive and free-running, without identity checks and with data storage
        /// off. revisionID is not set here and keeps its default of zero, and serialnumber starts
        /// empty rather than null.
        /// </summary>
        public PortSettings_t()
        {
            e_operatingmode = E_OPERATINGMODE_t.INACTIVE;
            e_portcycle = E_PORTCYCLE_t.FREERUNNING;
            e_inspectionlevel = E_INSPECTIONLEVEL_t.NOCHECK;
            e_dsactivationstate = E_DSACTIVATIONSTATE_t.DSDISABLED;
            e_dsdownload = E_DSENABLE_t.DISABLE;
            e_dsupload = E_DSENABLE_t.DISABLE;
            cycletime = 0;
            vendorID = 0;
            deviceID = 0;
            serialnumber = "";
            pd_in_length = 0;
            pd_out_length = 0;
            iqBehavior = E_IQBEHAVIOR_t.NOTSUPPORTED;
        }

    }
}

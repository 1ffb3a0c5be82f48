/*
 * Gathers what is known about the connected master: identity, port count and types, descriptive
 * strings, mismatch flags and supported features.
 */
using System.Collections.Generic;

namespace SolvoTra.SerialInterface
{
    #region MASTER INFO

    /// <summary>
    /// Class including infos of IO-Link Master.
    /// </summary>
    public class MasterInfo_t
    {
        /// <summary>
        /// These nullable identity fields stay null until a value is set, which keeps "not
        /// reported" apart from a real zero.
        /// </summary>
        public ushort? VendorId = null;
        public uint? MasterId = null;
        public ushort? STIRevision = null;
        public ushort numOfPorts = 0;
        public ushort requestedNumOfPorts = 0;
        public E_MASTER_TYPE_t? MasterType = null;
        public E_PORT_TYPE_t[] PortTypes = null;
        public string vendor = "-";
        public string productName = "-";
        public string productID = "-";
        public string serialNumber = "-";
        public string SWRev = "-";
        public string HWRev = "-";
        public string Description = "-";
        public bool wrongmaster = false;
        public bool mastermismatch = false;
        public bool interleave = false;
        /// <summary>
        /// Internal, so only code in this assembly sees the function list; it is null until
        /// assigned.
        /// </summary>
        internal List<E_FNCID_t> SupportedFunctions = null;
        public ushort PDSlicesLength = 6;
        public ushort InterleavedBlockLength = 4;
        public bool FWUpgradeFeature = false;
    }

    #endregion
}

/*
 * Holds the identity and timing data read from one attached device as public fields. The strings
 * start as "-" and the numbers start at zero. The copy constructor gives callers a separate
 * object, so later writes to one object do not show in the other.
 */
using System;

namespace SolvoTra.SerialInterface
{
    #region DEVICE INFO

    /// <summary>
    /// Device infos.
    /// </summary>
    public class CompleteDeviceInfo_t
    {
        public ushort vendorID = 0;

        public uint deviceID = 0;

        public string productID = "-";

        public string serialNumber = "-";

        public string vendorName = "-";

        public string productName = "-";

        public byte cycleTime = 0;

        public byte minCycleTime = 0;

        public byte msequenceCapability = 0;

        public byte revisionID = 0;

        public byte processDataIn = 0;

        public byte processDataOut = 0;

        public ushort functionID = 0;


        public CompleteDeviceInfo_t() { }

        /// <summary>
        /// Copies all thirteen fields one by one. The string fields share the same instances, which
        /// is harmless because .NET strings cannot be changed. A null source throws before any
        /// field is touched.
        /// </summary>
        public CompleteDeviceInfo_t(CompleteDeviceInfo_t devInfo)
        {
            if (devInfo == null)
            {
                throw new ArgumentNullException(nameof(devInfo));
            }

            vendorID = devInfo.vendorID;
            deviceID = devInfo.deviceID;
            productID = devInfo.productID;
            serialNumber = devInfo.serialNumber;
            vendorName = devInfo.vendorName;
            productName = devInfo.productName;
            cycleTime = devInfo.cycleTime;
            minCycleTime = devInfo.minCycleTime;
            msequenceCapability = devInfo.msequenceCapability;
            revisionID = devInfo.revisionID;
            processDataIn = devInfo.processDataIn;
            processDataOut = devInfo.processDataOut;
            functionID = devInfo.functionID;
        }
    }

    #endregion
}

/*
 * Holds identity, timing and process data length values of a device; strings start as "-" and
 * numbers as 0 until they are filled in.
 */
using System;

namespace SolvoTra.SerialInterfaceWrapper
{
	public class Complete_device_info
	{
		public UInt16 vendorID = 0;
		public UInt32 deviceID = 0;
		public String productID = "-";
		public String serialNumber = "-";
		public String vendorName = "-";
		public String productName = "-";
		public Byte cycleTime = 0;
		public Byte minCycleTime = 0;
		public Byte msequenceCapability = 0;
		public Byte revisionID = 0;
		public Byte processDataIn = 0;
		public Byte processDataOut = 0;
		public UInt16 functionID = 0;
	}
}

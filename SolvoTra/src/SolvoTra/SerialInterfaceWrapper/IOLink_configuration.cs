/*
 * Plain data record grouping target mode, backup level, cycle time, expected device identity,
 * process data lengths and IQ behaviour, with no checks.
 */
using System;

namespace SolvoTra.SerialInterfaceWrapper
{
	public class IOLink_configuration
	{
		public IOL_enumerations.E_TARGET_MODE e_target_mode;
		public IOL_enumerations.E_BACKUP_LEVEL e_backup_level;
		public UInt32 cycle_time;
		public UInt16 vendor_id;
		public UInt32 device_id;
		public String serial_number;
		public Byte revision_id;
		public Byte pd_in_length;
		public Byte pd_out_length;
		public SerialInterface.E_IQBEHAVIOR_t iq_behavior;
	}
}

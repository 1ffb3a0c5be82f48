/*
 * Describes a master with a port count, text identity fields, nullable numeric identity and type
 * values that can be left unset, and an array of port types.
 */
using System;

namespace SolvoTra.SerialInterfaceWrapper
{
	public class Master_info
	{
		public UInt16 num_of_ports;
		public String vendor_name;
		public String product_name;
		public String product_id;
		public String serial_number;
		public String sw_revision;
		public String hw_revision;
		public String description;
		public UInt16? VendorId;
		public UInt32? MasterId;
		public UInt16? STIRevision;
		public SerialInterface.E_MASTER_TYPE_t? MasterType;
		public SerialInterface.E_PORT_TYPE_t[] PortTypes;
	}
}

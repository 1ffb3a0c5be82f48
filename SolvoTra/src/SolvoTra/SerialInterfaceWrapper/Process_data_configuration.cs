/*
 * Holds a process data stream layout: a mode, total in and out stream lengths, and per-entry
 * length and offset arrays that start out null.
 */
using System;

namespace SolvoTra.SerialInterfaceWrapper
{
	public class Process_data_configuration
	{
		public IOL_enumerations.E_PDSTREAMCONFIG_MODE e_pd_stream_config;
		public UInt16 pd_in_stream_length;
		public UInt16 pd_out_stream_length;
		public Byte[] pd_in_length;
		public Byte[] pd_out_length;
		public UInt16[] pd_in_offset;
		public UInt16[] pd_out_offset;
	}
}

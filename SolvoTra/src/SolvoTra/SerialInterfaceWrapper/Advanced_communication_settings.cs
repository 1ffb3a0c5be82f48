/*
 * Plain data record for advanced communication settings; it has no behaviour, and every field
 * starts at its type's default value.
 */
using System;

namespace SolvoTra.SerialInterfaceWrapper
{
	public class Advanced_communication_settings
	{
		public UInt16 number_of_ports_on_the_master;
		public UInt16 initialization_timeout_ms;
		public Boolean b_short_isdu_answer_telegram;
		public Boolean b_interleaved_communication;
		public UInt16 on_request_block_length;
		public UInt16 pd_slices_length;
	}
}

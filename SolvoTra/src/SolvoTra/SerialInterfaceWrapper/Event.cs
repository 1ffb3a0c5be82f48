/*
 * Carries one event as its instance, mode, type and origin enums plus a 16-bit event code.
 */
using System;

namespace SolvoTra.SerialInterfaceWrapper
{
	public class Event
	{
		public IOL_enumerations.E_EVENT_INSTANCE e_instance;
		public IOL_enumerations.E_EVENT_MODE e_mode;
		public IOL_enumerations.E_EVENT_TYPE e_type;
		public IOL_enumerations.E_EVENT_ORIGIN e_origin;
		public UInt16 event_code;
	}
}

/*
 * Routes each public call to one of two backends chosen by connection type: TIW for
 * MASTER_TESTER_DLL, and SIW for SERIAL, TCPIP, SPI, AARDVARK, USB_CAN_PLUS, FTDI_USB_SPI and
 * PEAK_PCAN_USB. Any other type gets COMMUNICATION_INTERFACE_NOT_SUPPORTED. Communication_start
 * stores the requested type in the static field _e_ciw_connection_type. Every later call reads
 * that field to pick its backend, except the two Master_Tester_DLL helpers and the two discovery
 * methods, so Communication_start must run first. Each backend's return enum is translated by
 * _tiw_ret_2_ciw_ret or _siw_ret_2_ciw_ret, and codes without a case become GENERAL_ERROR. Objects
 * the backends fill are wrapped into this layer's types only when the result is OK, so on failure
 * the caller's ref arguments keep their incoming value.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using SolvoTra.SerialInterfaceWrapper_CS_to_C;
using SolvoTra.SerialInterfaceWrapper;

namespace SolvoTra.CommunicationInterfaceWrapper
{
    public static class CIW
    {
        /// <summary>
        /// Members are implicit ordinals starting at SERIAL = 0, so SERIAL is also the value
        /// _e_ciw_connection_type holds before Communication_start has ever run. Inserting a member
        /// ahead of SERIAL would change which backend an unstarted class routes to.
        /// </summary>
        public enum E_CIW_CONNECTION_TYPE
        {
            SERIAL,
            TCPIP,
            SPI,
            AARDVARK,
            USB_CAN_PLUS,
            FTDI_USB_SPI,
            MASTER_TESTER_DLL,
            PEAK_PCAN_USB,
            /// <summary>
            /// Accepted by the enum but routed nowhere. Communication_start sends it straight to
            /// COMMUNICATION_INTERFACE_NOT_SUPPORTED, every dispatcher reaches that value through
            /// default, and GetInterfaces returns an empty list for it.
            /// </summary>
            C_SERIAL_INTERFACE_WRAPPER,
            /// <summary>
            /// Handled exactly like C_SERIAL_INTERFACE_WRAPPER: no dispatcher has a case for it, so
            /// every operation answers COMMUNICATION_INTERFACE_NOT_SUPPORTED and GetInterfaces
            /// yields an empty list.
            /// </summary>
            JSON,
        }

        /// <summary>
        /// Union of the codes both backends can report. Going by the two translation methods below,
        /// CONNECTION_STRING_ERROR can only come from TIW and FUNCTION_NOT_SUPPORTED only from SIW.
        /// COMMUNICATION_INTERFACE_NOT_SUPPORTED is also produced by this class itself whenever the
        /// active type has no backend for the requested operation.
        /// </summary>
        public enum E_CIW_RET
        {
            OK, MASTER_NOT_CONNECTED, DEVICE_NOT_IN_IOLINK, INVALID_PORT,
            COMMUNICATION_INTERFACE_NOT_SUPPORTED, GENERAL_ERROR, TIMEOUT_ERROR,
            IOL_FAULT, SERVICE_NOT_SUPPORTED, CONNECTION_STRING_ERROR, FUNCTION_NOT_SUPPORTED
        };

        /// <summary>
        /// The active connection type shared by every dispatcher. Communication_start writes it
        /// before any backend is tried, and Communication_stop never resets it. It therefore keeps
        /// pointing at the last requested type after a failed start or a stop. Until the first
        /// start it holds the default SERIAL.
        /// </summary>
        private static E_CIW_CONNECTION_TYPE _e_ciw_connection_type;

        /// <summary>
        /// Translates TIW codes name for name into E_CIW_RET. Any TIW value without a case here
        /// lands in default and is reported as GENERAL_ERROR. Adding a TIW code therefore needs a
        /// matching case, or callers cannot tell it apart from a generic failure.
        /// </summary>
        private static E_CIW_RET _tiw_ret_2_ciw_ret(TIW.E_TIW_RET e_tiw_ret)
        {
            E_CIW_RET e_ciw_ret;
            switch (e_tiw_ret)
            {
                case TIW.E_TIW_RET.eOK:
                    e_ciw_ret = E_CIW_RET.OK;
                    break;
                case TIW.E_TIW_RET.eMASTER_NOT_CONNECTED:
                    e_ciw_ret = E_CIW_RET.MASTER_NOT_CONNECTED;
                    break;
                case TIW.E_TIW_RET.eDEVICE_NOT_IN_IOLINK:
                    e_ciw_ret = E_CIW_RET.DEVICE_NOT_IN_IOLINK;
                    break;
                case TIW.E_TIW_RET.eINVALID_PORT:
                    e_ciw_ret = E_CIW_RET.INVALID_PORT;
                    break;
                case TIW.E_TIW_RET.eCOMMUNICATION_INTERFACE_NOT_SUPPORTED:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
                case TIW.E_TIW_RET.eGENERAL_ERROR:
                    e_ciw_ret = E_CIW_RET.GENERAL_ERROR;
                    break;
                case TIW.E_TIW_RET.eTIMEOUT_ERROR:
                    e_ciw_ret = E_CIW_RET.TIMEOUT_ERROR;
                    break;
                case TIW.E_TIW_RET.eIOL_FAULT:
                    e_ciw_ret = E_CIW_RET.IOL_FAULT;
                    break;
                case TIW.E_TIW_RET.eSERVICE_NOT_SUPPORTED:
                    e_ciw_ret = E_CIW_RET.SERVICE_NOT_SUPPORTED;
                    break;
                case TIW.E_TIW_RET.eCONNECTION_STRING_ERROR:
                    e_ciw_ret = E_CIW_RET.CONNECTION_STRING_ERROR;
                    break;
                // Catches every TIW value not listed above, so the method always returns a defined
                // E_CIW_RET and never throws for an unexpected code.
                default:
                    e_ciw_ret = E_CIW_RET.GENERAL_ERROR;
                    break;
            }

            return e_ciw_ret;
        }

        /// <summary>
        /// Only MASTER_TESTER_DLL has a TIW counterpart, and every other type maps to eUNKNOWN.
        /// Communication_start calls this only from its MASTER_TESTER_DLL branch, so in practice
        /// TIW always receives eMASTER_TESTER_DLL.
        /// </summary>
        private static TIW.E_TIW_CONNECTION_TYPE _ciw_connection_type_2_tiw_connection_type(E_CIW_CONNECTION_TYPE e_ciw_connection_type)
        {
            TIW.E_TIW_CONNECTION_TYPE e_tiw_connection_type;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_tiw_connection_type = TIW.E_TIW_CONNECTION_TYPE.eMASTER_TESTER_DLL;
                    break;
                default:
                    e_tiw_connection_type = TIW.E_TIW_CONNECTION_TYPE.eUNKNOWN;
                    break;
            }

            return e_tiw_connection_type;
        }

        /// <summary>
        /// The same name-for-name translation for SIW codes. No SIW value maps to
        /// CONNECTION_STRING_ERROR. FUNCTION_NOT_SUPPORTED has a case here but none in the TIW
        /// mapping. Unmatched SIW values become GENERAL_ERROR through default.
        /// </summary>
        private static E_CIW_RET _siw_ret_2_ciw_ret(SIW.E_SIW_RET e_siw_ret)
        {
            E_CIW_RET e_ciw_ret;
            switch (e_siw_ret)
            {
                case SIW.E_SIW_RET.OK:
                    e_ciw_ret = E_CIW_RET.OK;
                    break;
                case SIW.E_SIW_RET.MASTER_NOT_CONNECTED:
                    e_ciw_ret = E_CIW_RET.MASTER_NOT_CONNECTED;
                    break;
                case SIW.E_SIW_RET.DEVICE_NOT_IN_IOLINK:
                    e_ciw_ret = E_CIW_RET.DEVICE_NOT_IN_IOLINK;
                    break;
                case SIW.E_SIW_RET.INVALID_PORT:
                    e_ciw_ret = E_CIW_RET.INVALID_PORT;
                    break;
                case SIW.E_SIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
                case SIW.E_SIW_RET.GENERAL_ERROR:
                    e_ciw_ret = E_CIW_RET.GENERAL_ERROR;
                    break;
                case SIW.E_SIW_RET.TIMEOUT_ERROR:
                    e_ciw_ret = E_CIW_RET.TIMEOUT_ERROR;
                    break;
                case SIW.E_SIW_RET.IOL_FAULT:
                    e_ciw_ret = E_CIW_RET.IOL_FAULT;
                    break;
                case SIW.E_SIW_RET.FUNCTION_NOT_SUPPORTED:
                    e_ciw_ret = E_CIW_RET.FUNCTION_NOT_SUPPORTED;
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.GENERAL_ERROR;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Maps to SIW's own connection enum. MASTER_TESTER_DLL is mapped explicitly to UNKNOWN,
        /// and C_SERIAL_INTERFACE_WRAPPER and JSON reach UNKNOWN through default.
        /// Communication_start calls this only for the seven SIW-routed types, so UNKNOWN is not
        /// sent to SIW from there.
        /// </summary>
        private static SIW.E_SIW_CONNECTION_TYPE _ciw_connection_type_2_siw_connection_type(E_CIW_CONNECTION_TYPE e_ciw_connection_type)
        {
            SIW.E_SIW_CONNECTION_TYPE e_siw_connection_type;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.SERIAL:
                    e_siw_connection_type = SIW.E_SIW_CONNECTION_TYPE.SERIAL;
                    break;
                case E_CIW_CONNECTION_TYPE.TCPIP:
                    e_siw_connection_type = SIW.E_SIW_CONNECTION_TYPE.TCPIP;
                    break;
                case E_CIW_CONNECTION_TYPE.SPI:
                    e_siw_connection_type = SIW.E_SIW_CONNECTION_TYPE.SPI;
                    break;
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                    e_siw_connection_type = SIW.E_SIW_CONNECTION_TYPE.AARDVARK;
                    break;
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                    e_siw_connection_type = SIW.E_SIW_CONNECTION_TYPE.USB_CAN_PLUS;
                    break;
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                    e_siw_connection_type = SIW.E_SIW_CONNECTION_TYPE.FTDI_USB_SPI;
                    break;
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_siw_connection_type = SIW.E_SIW_CONNECTION_TYPE.UNKNOWN;
                    break;
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_siw_connection_type = SIW.E_SIW_CONNECTION_TYPE.PEAK_PCAN_USB;
                    break;
                default:
                    e_siw_connection_type = SIW.E_SIW_CONNECTION_TYPE.UNKNOWN;
                    break;
            }

            return e_siw_connection_type;
        }

        private static  SIW_CS_to_C.E_SIW_CONNECTION_TYPE_t _ciw_connection_type_2_siw_cs_to_c_connection_type(E_CIW_CONNECTION_TYPE e_ciw_connection_type)
        {
            return SIW_CS_to_C.E_SIW_CONNECTION_TYPE_t.E_SIW_CONNECTION_TYPE_SERIAL;
        }

        /// <summary>
        /// A lazy iterator: no code runs until the caller enumerates, and each new enumeration runs
        /// both hardware probes again. SERIAL, TCPIP, USB_CAN_PLUS and PEAK_PCAN_USB are always
        /// listed. AARDVARK and FTDI_USB_SPI appear only when their init call returns true. SPI,
        /// MASTER_TESTER_DLL, C_SERIAL_INTERFACE_WRAPPER and JSON are never yielded, although
        /// Communication_start accepts SPI and MASTER_TESTER_DLL.
        /// </summary>
        public static IEnumerable<E_CIW_CONNECTION_TYPE> GetSupportedInterfaces()
        {
            yield return E_CIW_CONNECTION_TYPE.SERIAL;
            yield return E_CIW_CONNECTION_TYPE.TCPIP;
            yield return E_CIW_CONNECTION_TYPE.USB_CAN_PLUS;
            yield return E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB;
            // Runs only if the caller enumerates past the fourth item. Stopping early, for example
            // with First(), skips both probes. If AardvarkInit throws, the exception surfaces from
            // MoveNext and the FTDI probe never runs.
            if (SolvoTra.SerialInterface.SI.AardvarkInit())
            {
                yield return E_CIW_CONNECTION_TYPE.AARDVARK;
            }
            // Evaluated after the Aardvark probe within the same enumeration. Its result decides
            // only whether FTDI_USB_SPI is added at the end of the sequence.
            if (SolvoTra.SerialInterface.SI.USB2PMBInit())
            {
                yield return E_CIW_CONNECTION_TYPE.FTDI_USB_SPI;
            }

        }

        /// <summary>
        /// Translates the connection type into SerialInterface's E_COMINTERFACE_t and asks that
        /// library for the matching interface instances. It ignores _e_ciw_connection_type, so it
        /// can be used before Communication_start to fill a selection list. Types without a
        /// SerialInterface counterpart get a new empty list rather than null, so callers can
        /// enumerate the result without a null check.
        /// </summary>
        public static IEnumerable<SerialInterface.Classes.AbstractCommunicationInterface> GetInterfaces(E_CIW_CONNECTION_TYPE e_connection_type)
        {
            // Every branch that falls through to the final call assigns its own value, and the
            // branches that return early never read it. The SERIALPORT start value only satisfies
            // definite assignment.
            SerialInterface.E_COMINTERFACE_t type = SerialInterface.E_COMINTERFACE_t.SERIALPORT;
            switch (e_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.SERIAL:
                    type = SerialInterface.E_COMINTERFACE_t.SERIALPORT;
                    break;
                case E_CIW_CONNECTION_TYPE.TCPIP:
                    type = SerialInterface.E_COMINTERFACE_t.TCPIP;
                    break;
                // SPI and FTDI_USB_SPI both map to USB_FTDI_USB_SPI, so asking for either returns
                // the same set of interfaces.
                case E_CIW_CONNECTION_TYPE.SPI:
                    type = SerialInterface.E_COMINTERFACE_t.USB_FTDI_USB_SPI;
                    break;
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                    type = SerialInterface.E_COMINTERFACE_t.AARDVARK;
                    break;
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                    type = SerialInterface.E_COMINTERFACE_t.USB_CAN_PLUS;
                    break;
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                    type = SerialInterface.E_COMINTERFACE_t.USB_FTDI_USB_SPI;
                    break;
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    type = SerialInterface.E_COMINTERFACE_t.PEAK_PCAN_USB;
                    break;
                // These three have no SerialInterface enum value, so they return an empty list
                // instead of querying the library.
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                case E_CIW_CONNECTION_TYPE.C_SERIAL_INTERFACE_WRAPPER:
                case E_CIW_CONNECTION_TYPE.JSON:
                    return new List<SerialInterface.Classes.AbstractCommunicationInterface>();
                default:
                    return new List<SerialInterface.Classes.AbstractCommunicationInterface>();
            }

            return SerialInterface.SI.GetCommunicationInterfaces(type);
        }

        /// <summary>
        /// Records the requested type, then opens the link through the matching backend, forwarding
        /// connection_string, cycle_time and the optional advanced_communication_settings
        /// unchanged. master_info is replaced with a new wrapper only when the backend returns OK.
        /// On any error the caller's object is left as passed in. C_SERIAL_INTERFACE_WRAPPER, JSON
        /// and unlisted values return COMMUNICATION_INTERFACE_NOT_SUPPORTED without contacting any
        /// backend.
        /// </summary>
        public static E_CIW_RET Communication_start(E_CIW_CONNECTION_TYPE e_connection_type, string connection_string, ushort cycle_time, ref Master_info master_info, Advanced_communication_settings advanced_communication_settings = null)
        {
            // Stored before the switch, so even an unsupported or failed start changes where every
            // later call is routed. For example, a failed TCPIP start still routes later calls to
            // SIW, and a JSON start makes them all return COMMUNICATION_INTERFACE_NOT_SUPPORTED.
            _e_ciw_connection_type = e_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    // A fresh local receives TIW's result, so the caller's master_info is not
                    // touched unless the call succeeds.
                    Master_info tiw_master_info = new Master_info();
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Communication_start(_ciw_connection_type_2_tiw_connection_type(e_connection_type), connection_string, cycle_time, ref tiw_master_info, advanced_communication_settings));
                    if (e_ciw_ret == E_CIW_RET.OK)
                    {
                        // The TIW result is cast to SerialInterfaceWrapper.Master_info and passed
                        // to the same constructor the SIW branch uses, so both backends build the
                        // returned wrapper the same way.
                        master_info = new Master_info((SerialInterfaceWrapper.Master_info)tiw_master_info);
                    }
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    // SIW fills its own SerialInterfaceWrapper.Master_info type. This local is
                    // wrapped into this layer's type only after an OK result.
                    SerialInterfaceWrapper.Master_info siw_master_info = new SerialInterfaceWrapper.Master_info();
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Communication_start(_ciw_connection_type_2_siw_connection_type(e_connection_type), connection_string, cycle_time, ref siw_master_info, advanced_communication_settings));
                    if (e_ciw_ret == E_CIW_RET.OK)
                    {
                        master_info = new Master_info(siw_master_info);
                    }
                    break;
                case E_CIW_CONNECTION_TYPE.C_SERIAL_INTERFACE_WRAPPER:
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Stops whichever backend _e_ciw_connection_type selects. The field is not cleared, so
        /// calls made after the stop still dispatch to the same backend. Called before any start,
        /// the default SERIAL value sends the stop to SIW.
        /// </summary>
        public static E_CIW_RET Communication_stop()
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Communication_stop());
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Communication_stop());
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// b_is_communication_disconnected goes straight to the backend by ref, so after the call
        /// it holds whatever that backend left in it. The default branch does not write it, so for
        /// unsupported types it keeps the caller's value.
        /// </summary>
        public static E_CIW_RET Communication_status(ref bool b_is_communication_disconnected)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Communication_status(ref b_is_communication_disconnected));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Communication_status(ref b_is_communication_disconnected));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Registers the five notification delegates with SIW only. For MASTER_TESTER_DLL the
        /// delegates are not passed anywhere, yet OK is returned, so on that backend these
        /// callbacks are never invoked through this method. Because the backend comes from
        /// _e_ciw_connection_type, registering before Communication_start targets SIW through the
        /// default SERIAL value.
        /// </summary>
        public static E_CIW_RET Callback_config(Action<ushort> event_occured_callback, Action<ushort> data_storage_changed_callback, Action<ushort, SerialInterfaceWrapper.IOL_enumerations.E_PORTFAULT> port_fault_callback,
            Action connection_lost_with_the_master_callback, Action<ushort, bool, byte[]> pd_in_changed_callback)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                // OK is reported although nothing is registered for TIW. Callers cannot tell from
                // the return value that the callbacks are inactive.
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = E_CIW_RET.OK;
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Callback_config(event_occured_callback, data_storage_changed_callback, port_fault_callback, connection_lost_with_the_master_callback, pd_in_changed_callback));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }

            return e_ciw_ret;
        }

        /// <summary>
        /// Reads the status of one port. The event counter, data-storage flag, port fault, ready
        /// flag and operating flag are all ref arguments handed directly to the backend, so they
        /// hold the backend's values afterwards. Under the default branch none of them is written,
        /// and they keep their incoming values.
        /// </summary>
        public static E_CIW_RET Status_get(ushort port, ref byte appeared_event_counter, ref bool b_data_storage_changed,
            ref SerialInterfaceWrapper.IOL_enumerations.E_PORTFAULT e_portfault, ref bool b_ready_to_operate, ref bool b_operating)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Status_get(port, ref appeared_event_counter, ref b_data_storage_changed, ref e_portfault, ref b_ready_to_operate, ref b_operating));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Status_get(port, ref appeared_event_counter, ref b_data_storage_changed, ref e_portfault, ref b_ready_to_operate, ref b_operating));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// No port validation happens in this layer: the number goes to the active backend
        /// unchanged. An INVALID_PORT result from either backend comes back as
        /// E_CIW_RET.INVALID_PORT through the translation methods.
        /// </summary>
        public static E_CIW_RET LPvoltage_on(ushort port)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.LPvoltage_on(port));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.LPvoltage_on(port));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Same routing as LPvoltage_on, calling the backend's off counterpart. Unsupported types
        /// return COMMUNICATION_INTERFACE_NOT_SUPPORTED without touching any port.
        /// </summary>
        public static E_CIW_RET LPvoltage_off(ushort port)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.LPvoltage_off(port));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.LPvoltage_off(port));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Sets one port's operating mode. b_set_pd_lengths_automatically defaults to false and is
        /// forwarded unchanged to whichever backend handles the call, so both backends receive the
        /// same three arguments.
        /// </summary>
        public static E_CIW_RET Operatingmode_set(ushort port, SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE e_operating_mode, bool b_set_pd_lengths_automatically = false)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Operatingmode_set(port, e_operating_mode, b_set_pd_lengths_automatically));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Operatingmode_set(port, e_operating_mode, b_set_pd_lengths_automatically));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// e_operating_mode is a ref pass-through. It holds the backend's value after a handled
        /// call and keeps the caller's value when the type falls to default.
        /// </summary>
        public static E_CIW_RET Operatingmode_get(ushort port, ref SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE e_operating_mode)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Operatingmode_get(port, ref e_operating_mode));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Operatingmode_get(port, ref e_operating_mode));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// The caller's IOLink_configuration goes to either backend as is. Unlike the getter, no
        /// wrapping or conversion to a SIW type happens in this direction.
        /// </summary>
        public static E_CIW_RET IOL_configuration_set(ushort port, IOLink_configuration iolink_configuration)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.IOL_configuration_set(port, iolink_configuration));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.IOL_configuration_set(port, iolink_configuration));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Each backend reads into its own fresh local, and the result is wrapped into a new
        /// IOLink_configuration only on OK. On failure, or for unsupported types, the caller's
        /// iolink_configuration keeps the object it was passed with.
        /// </summary>
        public static E_CIW_RET IOL_configuration_get(ushort port, ref IOLink_configuration iolink_configuration)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    IOLink_configuration tiw_iolink_config = new IOLink_configuration();
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.IOL_configuration_get(port, ref tiw_iolink_config));
                    if (e_ciw_ret == E_CIW_RET.OK)
                    {
                        // Casts the TIW result to the SIW type so the same wrapping constructor
                        // serves both backends.
                        iolink_configuration = new IOLink_configuration((SerialInterfaceWrapper.IOLink_configuration)tiw_iolink_config);
                    }
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    SerialInterfaceWrapper.IOLink_configuration siw_iolink_config = new SerialInterfaceWrapper.IOLink_configuration();
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.IOL_configuration_get(port, ref siw_iolink_config));
                    if (e_ciw_ret == E_CIW_RET.OK)
                    {
                        iolink_configuration = new IOLink_configuration(siw_iolink_config);
                    }
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }


        /// <summary>
        /// Follows the same read-into-local-then-wrap pattern as IOL_configuration_get.
        /// complete_device_info is replaced only after an OK result, so a failed query leaves the
        /// caller's previous device information in place.
        /// </summary>
        public static E_CIW_RET Connecteddevice_getinfo(ushort port, ref Complete_device_info complete_device_info)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    Complete_device_info tiw_complete_device_info = new Complete_device_info();
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Connecteddevice_getinfo(port, ref tiw_complete_device_info));
                    if (e_ciw_ret == E_CIW_RET.OK)
                    {
                        // As in Communication_start, the TIW result goes through a cast to the SIW
                        // type before it is wrapped.
                        complete_device_info = new Complete_device_info((SerialInterfaceWrapper.Complete_device_info)tiw_complete_device_info);
                    }
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    SerialInterfaceWrapper.Complete_device_info siw_complete_device_info = new SerialInterfaceWrapper.Complete_device_info();
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Connecteddevice_getinfo(port, ref siw_complete_device_info));
                    if (e_ciw_ret == E_CIW_RET.OK)
                    {
                        complete_device_info = new Complete_device_info(siw_complete_device_info);
                    }
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// index and sub_index are forwarded untouched. data, e_param_request_state and error_code
        /// are all ref pass-throughs, so the backend may replace the caller's array with one of a
        /// different length. Callers should read the returned array's Length rather than assume the
        /// size they passed in.
        /// </summary>
        public static E_CIW_RET Parameter_read(ushort port, ushort index, byte sub_index, ref byte[] data, ref SerialInterfaceWrapper.IOL_enumerations.E_PARAM_REQUEST_STATE e_param_request_state,
            ref ushort error_code)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Parameter_read(port, index, sub_index, ref data, ref e_param_request_state, ref error_code));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Parameter_read(port, index, sub_index, ref data, ref e_param_request_state, ref error_code));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// The data array reference is forwarded by value, while e_param_request_state and
        /// error_code come back by ref from the backend. No length check on data is made at this
        /// layer.
        /// </summary>
        public static E_CIW_RET Parameter_write(ushort port, ushort index, byte sub_index, byte[] data, ref SerialInterfaceWrapper.IOL_enumerations.E_PARAM_REQUEST_STATE e_param_request_state,
             ref ushort error_code)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Parameter_write(port, index, sub_index, data, ref e_param_request_state, ref error_code));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Parameter_write(port, index, sub_index, data, ref e_param_request_state, ref error_code));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Takes no port argument: a single Process_data_configuration is handed to the active
        /// backend unchanged.
        /// </summary>
        public static E_CIW_RET PD_configuration_set(Process_data_configuration process_data_configuration)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.PD_configuration_set(process_data_configuration));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.PD_configuration_set(process_data_configuration));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Reads into a fresh local per backend and wraps the result into a new
        /// Process_data_configuration only on OK. The caller's object stays untouched on error.
        /// </summary>
        public static E_CIW_RET PD_configuration_get(ref Process_data_configuration process_data_configuration)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    Process_data_configuration tiw_process_data_configuration = new Process_data_configuration();
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.PD_configuration_get(ref tiw_process_data_configuration));
                    if (e_ciw_ret == E_CIW_RET.OK)
                    {
                        // The TIW result is cast to
                        // SerialInterfaceWrapper.Process_data_configuration so both branches share
                        // one wrapping constructor.
                        process_data_configuration = new Process_data_configuration((SerialInterfaceWrapper.Process_data_configuration)tiw_process_data_configuration);
                    }
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    SerialInterfaceWrapper.Process_data_configuration siw_process_data_configuration = new SerialInterfaceWrapper.Process_data_configuration();
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.PD_configuration_get(ref siw_process_data_configuration));
                    if (e_ciw_ret == E_CIW_RET.OK)
                    {
                        process_data_configuration = new Process_data_configuration(siw_process_data_configuration);
                    }
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// b_pd_in_validity and pd_in pass by ref to the backend. Both the validity flag and the
        /// byte array the caller ends up with come straight from it, and for unsupported types they
        /// keep their incoming values.
        /// </summary>
        public static E_CIW_RET PD_in_get(ushort port, ref bool b_pd_in_validity, ref byte[] pd_in)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.PD_in_get(port, ref b_pd_in_validity, ref pd_in));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.PD_in_get(port, ref b_pd_in_validity, ref pd_in));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Supported only on SIW-routed types. MASTER_TESTER_DLL returns
        /// COMMUNICATION_INTERFACE_NOT_SUPPORTED without calling TIW. iqLength is a local because
        /// SIW's signature takes a length by ref, and it starts at 0 for that call.
        /// </summary>
        public static E_CIW_RET IQ_in_get(ushort port, ref byte[] iqData)
        {
            ushort iqLength = 0;
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.IQ_in_get(port, ref iqData, ref iqLength));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// b_pd_out_validity and pd_out are forwarded unchanged. This layer does not compare
        /// pd_out's length with any configured process-data length.
        /// </summary>
        public static E_CIW_RET PD_out_set(ushort port, bool b_pd_out_validity, byte[] pd_out)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.PD_out_set(port, b_pd_out_validity, pd_out));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.PD_out_set(port, b_pd_out_validity, pd_out));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }

            return e_ciw_ret;
        }

        /// <summary>
        /// SIW-only, like IQ_in_get. For MASTER_TESTER_DLL and unsupported types, iqData is never
        /// sent anywhere.
        /// </summary>
        public static E_CIW_RET IQ_out_set(ushort port, byte[] iqData)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.IQ_out_set(port, iqData));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Each backend fills a null-initialised local array. When the result is OK and the array
        /// is non-null, a new array of the same length is built, with each element wrapped into
        /// this layer's Event; for example, three SIW events give a three-element array. If the
        /// backend fails, or returns OK with null, iol_event keeps its incoming value, which may
        /// itself be null.
        /// </summary>
        public static E_CIW_RET Events_get(ushort port, ref Event[] iol_event)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    Event[] tiw_iol_event = null;
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Events_get(port, ref tiw_iol_event));
                    if ((e_ciw_ret == E_CIW_RET.OK) && (tiw_iol_event != null))
                    {
                        // Sized from the backend array, so an empty but non-null result yields a
                        // new zero-length array rather than leaving iol_event unchanged.
                        iol_event = new Event[tiw_iol_event.Length];
                        for (int i = 0; i < tiw_iol_event.Length; i++)
                        {
                            // Each TIW element is cast to SerialInterfaceWrapper.Event before
                            // wrapping, matching the constructor the SIW loop uses.
                            iol_event[i] = new Event((SerialInterfaceWrapper.Event)tiw_iol_event[i]);
                        }
                    }
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    SerialInterfaceWrapper.Event[] siw_iol_event = null;
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Events_get(port, ref siw_iol_event));
                    if ((e_ciw_ret == E_CIW_RET.OK) && (siw_iol_event != null))
                    {
                        iol_event = new Event[siw_iol_event.Length];
                        for (int i = 0; i < siw_iol_event.Length; i++)
                        {
                            iol_event[i] = new Event(siw_iol_event[i]);
                        }
                    }
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }

            return e_ciw_ret;
        }

        /// <summary>
        /// Forwards the port to the active backend's acknowledge call. No event state is kept in
        /// this class, so nothing here changes what a later Events_get returns.
        /// </summary>
        public static E_CIW_RET Events_acknowledge(ushort port)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Events_acknowledge(port));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Events_acknowledge(port));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// datastorage_buffer, datastorage_length and b_validity are all ref pass-throughs. The
        /// length comes back separately from the array, and this layer does not check that the two
        /// agree.
        /// </summary>
        public static E_CIW_RET Datastorage_get(ushort port, ref byte[] datastorage_buffer, ref ushort datastorage_length, ref bool b_validity)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Datastorage_get(port, ref datastorage_buffer, ref datastorage_length, ref b_validity));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Datastorage_get(port, ref datastorage_buffer, ref datastorage_length, ref b_validity));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }

            return e_ciw_ret;
        }

        /// <summary>
        /// The buffer and its length are forwarded as separate arguments without being compared, so
        /// the length the backend acts on is whatever the caller passed.
        /// </summary>
        public static E_CIW_RET Datastorage_set(ushort port, byte[] datastorage_buffer, ushort datastorage_length)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Datastorage_set(port, datastorage_buffer, datastorage_length));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Datastorage_set(port, datastorage_buffer, datastorage_length));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }

            return e_ciw_ret;
        }

        /// <summary>
        /// Forwards the port to the active backend's clear call. There is no local copy of data
        /// storage here to reset.
        /// </summary>
        public static E_CIW_RET Datastorage_clear(ushort port)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = _tiw_ret_2_ciw_ret(TIW.Datastorage_clear(port));
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Datastorage_clear(port));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// SIW-only. MASTER_TESTER_DLL returns COMMUNICATION_INTERFACE_NOT_SUPPORTED, and the
        /// E_IQBEHAVIOR_t value goes to SIW unchanged.
        /// </summary>
        public static E_CIW_RET IqBehavior_set(ushort port, SerialInterface.E_IQBEHAVIOR_t iqBehavior)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.IqBehavior_set(port, iqBehavior));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// SIW-only counterpart of IqBehavior_set. iqBehavior is written by SIW through ref and
        /// keeps the caller's value on the TIW and default paths.
        /// </summary>
        public static E_CIW_RET IqBehavior_get(ushort port, ref SerialInterface.E_IQBEHAVIOR_t iqBehavior)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.IqBehavior_get(port, ref iqBehavior));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// SIW-only. iolfw_file_path and the optional password, which is null by default, go to SIW
        /// unchanged. The returned value is the translated SIW code.
        /// </summary>
        public static E_CIW_RET Device_Firmware_upgrade(ushort port, string iolfw_file_path, string password = null)
        {
            E_CIW_CONNECTION_TYPE e_ciw_connection_type = _e_ciw_connection_type;
            E_CIW_RET e_ciw_ret;
            switch (e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    // These locals exist because SIW takes both codes by ref, and C# requires a
                    // ref argument to be assigned first. Both start at OK.
                    DFU.E_DFU_RET e_dfu_ret = DFU.E_DFU_RET.OK;
                    BLOB.E_BLOB_RET e_blob_ret = BLOB.E_BLOB_RET.OK;
                    e_ciw_ret = _siw_ret_2_ciw_ret(SIW.Device_Firmware_upgrade(port, iolfw_file_path, ref e_dfu_ret, ref e_blob_ret, password));
                    break;
                default:
                    e_ciw_ret = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
                    break;
            }
            return e_ciw_ret;
        }

        /// <summary>
        /// Calls TIW directly without consulting _e_ciw_connection_type, so it works before
        /// Communication_start and regardless of the active type. dll_name is forwarded unchanged.
        /// </summary>
        public static E_CIW_RET Master_Tester_DLL_DLL_Selected(string dll_name)
        {
            return _tiw_ret_2_ciw_ret(TIW.DLL_Selected(dll_name));
        }

        /// <summary>
        /// Also bypasses the stored type and always talks to TIW. settings goes in unchanged, and
        /// new_settings is a ref pass-through that TIW may replace.
        /// </summary>
        public static E_CIW_RET Master_Tester_DLL_Config(string settings, ref string new_settings)
        {
            return _tiw_ret_2_ciw_ret(TIW.Config_DLL(settings, ref new_settings));
        }


        /// <summary>
        /// SIW-only. The call lands in SIW's PD_LoopbackMode_Set with the port and mode unchanged,
        /// while MASTER_TESTER_DLL and unsupported types both return
        /// COMMUNICATION_INTERFACE_NOT_SUPPORTED.
        /// </summary>
        public static E_CIW_RET PD_Loopback_Mode_Set(ushort port, SerialInterfaceWrapper.IOL_enumerations.E_PDLOOPBACK_MODE e_pdloopbackmode)
        {

            // Every branch below reassigns this, so the OK start value never reaches the caller.
            E_CIW_RET _retVal = E_CIW_RET.OK;

            switch (_e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL:

                    _retVal = CIW.E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

                    break;
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:

                    _retVal = _siw_ret_2_ciw_ret(SIW.PD_LoopbackMode_Set(port, e_pdloopbackmode));

                    break;
                default:

                    _retVal = CIW.E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

                    break;
            }

            return _retVal;

        }

        /// <summary>
        /// Has no MASTER_TESTER_DLL case: that type falls to default with the other unsupported
        /// ones. The CQ and IQ configurations go to SIW together, and SIW reports one status for
        /// each through the two out parameters.
        /// </summary>
        public static E_CIW_RET SIOConfiguration_Set(ushort port, SerialInterfaceWrapper.PortSIOConfiguration_t portCQSIOConfiguration, SerialInterfaceWrapper.PortSIOConfiguration_t portIQSIOConfiguration, out SerialInterface.E_SIO_CONFIGURATION_STATUS_t cqSioConfigurationStatus, 
            out SerialInterface.E_SIO_CONFIGURATION_STATUS_t iqSioConfigurationStatus)
        {
            E_CIW_RET _retVal = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

            // C# requires out parameters to be assigned on every path, and the default branch
            // never writes them. Presetting NONE lets unsupported types return cleanly, while on
            // SIW paths SIW's own out assignments replace these values.
            cqSioConfigurationStatus = SerialInterface.E_SIO_CONFIGURATION_STATUS_t.NONE;
            iqSioConfigurationStatus = SerialInterface.E_SIO_CONFIGURATION_STATUS_t.NONE;

            switch (_e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:

                    _retVal = _siw_ret_2_ciw_ret(SIW.SIOConfiguration_set(port, portCQSIOConfiguration, portIQSIOConfiguration, out cqSioConfigurationStatus, out iqSioConfigurationStatus));

                    break;
                default:

                    _retVal = CIW.E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

                    break;
            }

            return _retVal;
        }

        /// <summary>
        /// SIW-only, with MASTER_TESTER_DLL falling to default. Both configuration structs are ref
        /// pass-throughs and keep the caller's values when SIW is not called.
        /// </summary>
        public static E_CIW_RET SIOConfiguration_Get(ushort port, ref SerialInterfaceWrapper.PortSIOConfiguration_t portCQSIOConfiguration, ref SerialInterfaceWrapper.PortSIOConfiguration_t portIQSIOConfiguration)
        {
            // The start value equals what default assigns, so an unsupported type gets the same
            // result either way.
            E_CIW_RET _retVal = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

            switch (_e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:

                    _retVal = _siw_ret_2_ciw_ret(SIW.SIOConfiguration_get(port, ref portCQSIOConfiguration, ref portIQSIOConfiguration));

                    break;
                default:

                    _retVal = CIW.E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

                    break;
            }

            return _retVal;
        }

        /// <summary>
        /// Queries which CQ and IQ options SIW supports for the port. Both option structs are ref
        /// pass-throughs, left unchanged for MASTER_TESTER_DLL and other unsupported types.
        /// </summary>
        public static E_CIW_RET SupportedSIOConfigurations_Get(ushort port, ref SerialInterfaceWrapper.SupportedSIOOptions_t supportedCQSIOOptions, ref SerialInterfaceWrapper.SupportedSIOOptions_t supportedIQSIOOptions)
        {
            E_CIW_RET _retVal = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

            switch (_e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    _retVal = _siw_ret_2_ciw_ret(SIW.SupportedSIOConfigurations_get(port, ref supportedCQSIOOptions, ref supportedIQSIOOptions));

                    break;
                default:

                    _retVal = CIW.E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

                    break;
            }

            return _retVal;
        }

        /// <summary>
        /// SIW-only port status query. portStatus is written by SIW through ref, and for
        /// MASTER_TESTER_DLL or any unsupported type it keeps the caller's value alongside
        /// COMMUNICATION_INTERFACE_NOT_SUPPORTED.
        /// </summary>
        public static E_CIW_RET PortStatus_get(ushort port, ref SerialInterfaceWrapper.PortStatus_t portStatus)
        {
            E_CIW_RET _retVal = E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

            switch (_e_ciw_connection_type)
            {
                case E_CIW_CONNECTION_TYPE.SERIAL:
                case E_CIW_CONNECTION_TYPE.TCPIP:
                case E_CIW_CONNECTION_TYPE.SPI:
                case E_CIW_CONNECTION_TYPE.AARDVARK:
                case E_CIW_CONNECTION_TYPE.USB_CAN_PLUS:
                case E_CIW_CONNECTION_TYPE.FTDI_USB_SPI:
                case E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB:
                    _retVal = _siw_ret_2_ciw_ret(SIW.PortStatus_get(port, ref portStatus));

                    break;
                default:

                    _retVal = CIW.E_CIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;

                    break;
            }

            return _retVal;
        }
    }
}

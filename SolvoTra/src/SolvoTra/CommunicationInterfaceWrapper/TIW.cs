/*
 * Routes each tester call by reflection to a type from a user-chosen assembly. Each wrapper packs
 * its arguments into an object array and calls _forward, which invokes the static method of the
 * same name. DLL_Selected must succeed first; until then, and after a failed selection, each
 * wrapper gets eCOMMUNICATION_INTERFACE_NOT_SUPPORTED from _forward. For ref parameters the
 * wrapper puts the caller's value in the array and reads the slot back afterwards, because Invoke
 * writes ref results into that array.
 */
using System;
using System.Reflection;
using SolvoTra.SerialInterfaceWrapper;

namespace SolvoTra.CommunicationInterfaceWrapper
{
    /// <summary>
    /// Master tester interface: forwards each call to the static method of the same name in the
    /// DUT_IF_*.dll the user selected. Without a loaded library every call answers that the
    /// interface is not supported.
    /// </summary>
    public static class TIW
    {
        /// <summary>
        /// _forward casts the library's integer result straight to this enum, so values map by
        /// position: 0 is eOK, 1 eMASTER_NOT_CONNECTED, up to 9 for eCONNECTION_STRING_ERROR.
        /// Reordering or inserting members changes how every library result is read, and an integer
        /// outside 0 to 9 still casts, to an unnamed value.
        /// </summary>
        public enum E_TIW_RET
        {
            eOK, eMASTER_NOT_CONNECTED, eDEVICE_NOT_IN_IOLINK, eINVALID_PORT,
            eCOMMUNICATION_INTERFACE_NOT_SUPPORTED, eGENERAL_ERROR, eTIMEOUT_ERROR,
            eIOL_FAULT, eSERVICE_NOT_SUPPORTED, eCONNECTION_STRING_ERROR
        }

        public enum E_TIW_CONNECTION_TYPE { eUNKNOWN, eMASTER_TESTER_DLL }

        /// <summary>
        /// The type found by DLL_Selected and shared by all wrappers; null means no library is
        /// usable.
        /// </summary>
        private static Type _testerInterface;

        /// <summary>
        /// Returns eOK only when a type was found. A file that fails to load, or any exception
        /// during the search, is swallowed and gives eCOMMUNICATION_INTERFACE_NOT_SUPPORTED.
        /// </summary>
        public static E_TIW_RET DLL_Selected(string dll_name)
        {
            // Cleared first so that a failed selection also drops the library selected before.
            _testerInterface = null;
            try
            {
                foreach (Type type in Assembly.LoadFrom(dll_name).GetExportedTypes())
                {
                    // GetMethod by name matches public methods only, and the search stops at the
                    // first qualifying type in GetExportedTypes order. An overloaded
                    // Communication_start makes GetMethod throw AmbiguousMatchException, which the
                    // empty catch turns into "not supported".
                    if (type.GetMethod("Communication_start") != null)
                    {
                        _testerInterface = type;
                        break;
                    }
                }
            }
            catch { }
            return (_testerInterface != null) ? E_TIW_RET.eOK : E_TIW_RET.eCOMMUNICATION_INTERFACE_NOT_SUPPORTED;
        }

        /// <summary>
        /// Calls the library; ref arguments come back in args.
        /// </summary>
        private static E_TIW_RET _forward(string name, object[] args)
        {
            if (_testerInterface == null)
            {
                return E_TIW_RET.eCOMMUNICATION_INTERFACE_NOT_SUPPORTED;
            }
            // A library that lacks one method only fails calls to that method, with
            // eSERVICE_NOT_SUPPORTED; its other methods still work.
            MethodInfo method = _testerInterface.GetMethod(name);
            if (method == null)
            {
                return E_TIW_RET.eSERVICE_NOT_SUPPORTED;
            }
            try
            {
                // The target is null, so the library method must be static. A null result, as from
                // a void method, converts to 0 and reads as eOK. Exceptions inside the library,
                // argument mismatches and results that don't convert to int all end as
                // eGENERAL_ERROR.
                return (E_TIW_RET)Convert.ToInt32(method.Invoke(null, args));
            }
            catch
            {
                return E_TIW_RET.eGENERAL_ERROR;
            }
        }

        public static E_TIW_RET Config_DLL(string settings, ref string new_settings)
        {
            // The ref pattern used by all the wrappers below. If _forward returns before invoking,
            // args still holds the input, so new_settings comes back unchanged.
            object[] args = { settings, new_settings };
            E_TIW_RET ret = _forward("Config_DLL", args);
            new_settings = (string)args[1];
            return ret;
        }

        public static E_TIW_RET Communication_start(E_TIW_CONNECTION_TYPE e_connection_type, string connection_string, ushort cycle_time, ref Master_info master_info, SerialInterfaceWrapper.Advanced_communication_settings advanced_communication_settings)
        {
            // Only master_info at index 3 is read back; advanced_communication_settings is typed
            // as the serial base class and is only passed in.
            object[] args = { e_connection_type, connection_string, cycle_time, master_info, advanced_communication_settings };
            E_TIW_RET ret = _forward("Communication_start", args);
            master_info = (Master_info)args[3];
            return ret;
        }

        public static E_TIW_RET Communication_stop()
        {
            // With an empty argument array only a parameterless library method can run; any other
            // fails and gives eGENERAL_ERROR.
            return _forward("Communication_stop", new object[0]);
        }

        public static E_TIW_RET Communication_status(ref bool b_is_communication_disconnected)
        {
            object[] args = { b_is_communication_disconnected };
            E_TIW_RET ret = _forward("Communication_status", args);
            b_is_communication_disconnected = (bool)args[0];
            return ret;
        }

        public static E_TIW_RET Status_get(ushort port, ref byte appeared_event_counter, ref bool b_data_storage_changed, ref IOL_enumerations.E_PORTFAULT e_portfault, ref bool b_ready_to_operate, ref bool b_operating)
        {
            // The five values after port are read back from args[1] to args[5], in the order they
            // were packed, so that order must match the library's parameter list.
            object[] args = { port, appeared_event_counter, b_data_storage_changed, e_portfault, b_ready_to_operate, b_operating };
            E_TIW_RET ret = _forward("Status_get", args);
            appeared_event_counter = (byte)args[1];
            b_data_storage_changed = (bool)args[2];
            e_portfault = (IOL_enumerations.E_PORTFAULT)args[3];
            b_ready_to_operate = (bool)args[4];
            b_operating = (bool)args[5];
            return ret;
        }

        public static E_TIW_RET LPvoltage_on(ushort port)
        {
            return _forward("LPvoltage_on", new object[] { port });
        }

        public static E_TIW_RET LPvoltage_off(ushort port)
        {
            return _forward("LPvoltage_off", new object[] { port });
        }

        public static E_TIW_RET Operatingmode_set(ushort port, IOL_enumerations.E_OPERATING_MODE e_operating_mode, bool b_set_pd_lengths_automatically)
        {
            return _forward("Operatingmode_set", new object[] { port, e_operating_mode, b_set_pd_lengths_automatically });
        }

        public static E_TIW_RET Operatingmode_get(ushort port, ref IOL_enumerations.E_OPERATING_MODE e_operating_mode)
        {
            object[] args = { port, e_operating_mode };
            E_TIW_RET ret = _forward("Operatingmode_get", args);
            e_operating_mode = (IOL_enumerations.E_OPERATING_MODE)args[1];
            return ret;
        }

        public static E_TIW_RET IOL_configuration_set(ushort port, IOLink_configuration iolink_configuration)
        {
            return _forward("IOL_configuration_set", new object[] { port, iolink_configuration });
        }

        public static E_TIW_RET IOL_configuration_get(ushort port, ref IOLink_configuration iolink_configuration)
        {
            object[] args = { port, iolink_configuration };
            E_TIW_RET ret = _forward("IOL_configuration_get", args);
            iolink_configuration = (IOLink_configuration)args[1];
            return ret;
        }

        public static E_TIW_RET Connecteddevice_getinfo(ushort port, ref Complete_device_info complete_device_info)
        {
            object[] args = { port, complete_device_info };
            E_TIW_RET ret = _forward("Connecteddevice_getinfo", args);
            complete_device_info = (Complete_device_info)args[1];
            return ret;
        }

        public static E_TIW_RET Parameter_read(ushort port, ushort index, byte sub_index, ref byte[] data, ref IOL_enumerations.E_PARAM_REQUEST_STATE e_param_request_state, ref ushort error_code)
        {
            // data is both passed in and read back, so the library may return a new array in its
            // place.
            object[] args = { port, index, sub_index, data, e_param_request_state, error_code };
            E_TIW_RET ret = _forward("Parameter_read", args);
            data = (byte[])args[3];
            e_param_request_state = (IOL_enumerations.E_PARAM_REQUEST_STATE)args[4];
            error_code = (ushort)args[5];
            return ret;
        }

        public static E_TIW_RET Parameter_write(ushort port, ushort index, byte sub_index, byte[] data, ref IOL_enumerations.E_PARAM_REQUEST_STATE e_param_request_state, ref ushort error_code)
        {
            // Same layout as Parameter_read, but data is only sent and never read back.
            object[] args = { port, index, sub_index, data, e_param_request_state, error_code };
            E_TIW_RET ret = _forward("Parameter_write", args);
            e_param_request_state = (IOL_enumerations.E_PARAM_REQUEST_STATE)args[4];
            error_code = (ushort)args[5];
            return ret;
        }

        public static E_TIW_RET PD_configuration_set(Process_data_configuration process_data_configuration)
        {
            return _forward("PD_configuration_set", new object[] { process_data_configuration });
        }

        public static E_TIW_RET PD_configuration_get(ref Process_data_configuration process_data_configuration)
        {
            // There is no port argument, so the configuration sits at index 0.
            object[] args = { process_data_configuration };
            E_TIW_RET ret = _forward("PD_configuration_get", args);
            process_data_configuration = (Process_data_configuration)args[0];
            return ret;
        }

        public static E_TIW_RET PD_in_get(ushort port, ref bool b_pd_in_validity, ref byte[] pd_in)
        {
            object[] args = { port, b_pd_in_validity, pd_in };
            E_TIW_RET ret = _forward("PD_in_get", args);
            b_pd_in_validity = (bool)args[1];
            pd_in = (byte[])args[2];
            return ret;
        }

        public static E_TIW_RET PD_out_set(ushort port, bool b_pd_out_validity, byte[] pd_out)
        {
            return _forward("PD_out_set", new object[] { port, b_pd_out_validity, pd_out });
        }

        public static E_TIW_RET Events_get(ushort port, ref Event[] iol_event)
        {
            // The array is taken from args[1] afterwards, so the library can replace the one the
            // caller passed.
            object[] args = { port, iol_event };
            E_TIW_RET ret = _forward("Events_get", args);
            iol_event = (Event[])args[1];
            return ret;
        }

        public static E_TIW_RET Events_acknowledge(ushort port)
        {
            return _forward("Events_acknowledge", new object[] { port });
        }

        public static E_TIW_RET Datastorage_get(ushort port, ref byte[] datastorage_buffer, ref ushort datastorage_length, ref bool b_validity)
        {
            object[] args = { port, datastorage_buffer, datastorage_length, b_validity };
            E_TIW_RET ret = _forward("Datastorage_get", args);
            datastorage_buffer = (byte[])args[1];
            datastorage_length = (ushort)args[2];
            b_validity = (bool)args[3];
            return ret;
        }

        public static E_TIW_RET Datastorage_set(ushort port, byte[] datastorage_buffer, ushort datastorage_length)
        {
            return _forward("Datastorage_set", new object[] { port, datastorage_buffer, datastorage_length });
        }

        public static E_TIW_RET Datastorage_clear(ushort port)
        {
            return _forward("Datastorage_clear", new object[] { port });
        }
    }
}

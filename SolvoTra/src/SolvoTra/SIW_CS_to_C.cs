/*
 * Declares P/Invoke bindings for a native serial interface wrapper library that talks to an
 * IO-Link master: enums and structs mirror the C types, and static extern methods call into the
 * library with the Cdecl calling convention. Most extern methods return an E_SIW_RET_t code and
 * hand their results back through ref parameters or caller-supplied arrays. Calls go through
 * siw_communication_start, which fills a master info struct, then per-port calls, and finally
 * siw_communication_stop. Instantiating the class registers five managed delegates as native
 * callbacks and keeps references to them in instance fields for as long as the object lives.
 */
using System;
using System.Runtime.InteropServices;

namespace SolvoTra
{
    namespace SerialInterfaceWrapper_CS_to_C
    {
        /// <summary>
        /// Holds the native entry points as static members; the only instance state is the set of
        /// callback delegates registered by the constructor.
        /// </summary>
        public class SIW_CS_to_C
        {
            /// <summary>
            /// The loader resolves this file name when the first extern method is called, not when
            /// the class is created, so a missing library shows up as DllNotFoundException on that
            /// first call.
            /// </summary>
            private const string SIW_DLL_PATH = "libct_serial_interface_wrapper.dll";
            /// <summary>
            /// Shared by every DllImport and every UnmanagedFunctionPointer below, so the native
            /// side must use cdecl for both its exports and the callbacks it invokes; a mismatch
            /// corrupts the stack rather than failing cleanly.
            /// </summary>
            private const CallingConvention SIW_CALLING_CONVENTION = CallingConvention.Cdecl;
            /// <summary>
            /// Sets the length of the four per-port arrays in s_siw_process_data_configuration_t
            /// and the loop bound of its ToString, so the arrays, the marshaled size and the
            /// printout stay in step.
            /// </summary>
            private const byte SIW_MAX_NUMBER_OF_PORTS = 8;
            /// <summary>
            /// Used as SizeConst on the byte buffers of the parameter and process data extern
            /// methods.
            /// </summary>
            private const byte SIW_PARAMETER_DATA_MAX_LENGTH = 232;
            /// <summary>
            /// Used as SizeConst on the event array of siw_events_get.
            /// </summary>
            private const byte SIW_EVENT_LIST_LENGTH_PER_PORT = 32;
            /// <summary>
            /// Each string length is a visible character count plus one, leaving room for the
            /// terminating null: a 65-character inline buffer holds at most 64 characters of text.
            /// </summary>
            private const byte SIW_MASTER_PRODUCT_ID_MAX_LENGTH = 64 + 1;
            private const byte SIW_DEVICE_PRODUCT_ID_MAX_LENGTH = 64 + 1;
            private const byte SIW_MASTER_SERIAL_NUMBER_MAX_LENGTH = 16 + 1;
            private const byte SIW_DEVICE_SERIAL_NUMBER_MAX_LENGTH = 16 + 1;
            private const byte SIW_MASTER_VENDOR_NAME_MAX_LENGTH = 64 + 1;
            private const byte SIW_DEVICE_VENDOR_NAME_MAX_LENGTH = 64 + 1;
            private const byte SIW_MASTER_PRODUCT_NAME_MAX_LENGTH = 64 + 1;
            private const byte SIW_DEVICE_PRODUCT_NAME_MAX_LENGTH = 64 + 1;
            private const byte SIW_MASTER_SOFTWARE_REV_MAX_LENGTH = 64 + 1;
            private const byte SIW_MASTER_HARDWARE_REV_MAX_LENGTH = 64 + 1;
            private const byte SIW_MASTER_DESCRIPTION_MAX_LENGTH = 64 + 1;
            private const byte SIW_PROCESS_DATA_MAX_LENGTH = 32;

            /// <summary>
            /// Backed by int so each value crosses the boundary as a 4-byte C enum; the numbers
            /// must match the native definitions exactly.
            /// </summary>
            public enum E_SIW_CONNECTION_TYPE_t : int
            {
                /* Serial (RS232) connection */
                E_SIW_CONNECTION_TYPE_SERIAL = 0,
                /* TCP/IP connection */
                E_SIW_CONNECTION_TYPE_TCP_IP = 1,
                /* SPIDEV connection */
                E_SIW_CONNECTION_TYPE_SPI = 2,
                /* AARDVARK connection */
                E_SIW_CONNECTION_TYPE_AARDVARK = 3,
                /* USBCAN_Plus connection */
                E_SIW_CONNECTION_TYPE_USB_CAN_PLUS = 4,
                /* FTDI connection */
                E_SIW_CONNECTION_TYPE_FTDI_USB_SPI = 5
            }

	/// <summary>
	/// Only E_SIW_RET_OK (0) means success; every other value is a distinct failure kind.
	/// </summary>
	public enum E_SIW_RET_t : int
            {
                /* Function executed with success */
                E_SIW_RET_OK = 0,
                /* Master is not connected, Call siw_communication_start() first */
                E_SIW_RET_MASTER_NOT_CONNECTED = 1,
                /* The port is not in IO-Link mode */
                E_SIW_RET_PORT_NOT_IN_IOLINK_MODE = 2,
                /* The port is not in Inactive mode */
                E_SIW_RET_PORT_NOT_IN_INACTIVE_MODE = 3,
                /* Port number is invalid for the master */
                E_SIW_RET_INVALID_PORT = 4,
                /* The chosen connection type is not supported by the wrapper or by the Operating System */
                E_SIW_RET_CONNECTION_TYPE_NOT_SUPPORTED = 5,
                /* There was an inner timeout during execution of the method */
                E_SIW_RET_TIMEOUT = 6,
                /* There was an error during the execution of the method */
                E_SIW_RET_GENERAL_ERROR = 7
            }

	/// <summary>
	/// An int-backed enum passes exactly 0 or 1 as a 4-byte value, independent of how the marshaler
	/// would convert a C# bool.
	/// </summary>
	public enum E_SIW_BOOL_t : int
            {
                E_SIW_BOOL_FALSE = 0,
                E_SIW_BOOL_TRUE = 1
            }

	/// <summary>
	/// Filled by siw_communication_start through its ref argument; with default sequential layout,
	/// field order and sizes here must match the native struct byte for byte.
	/// </summary>
	public struct s_siw_master_info_t
            {
                /// <summary>
                /// A single byte followed by inline character buffers, so no padding is needed
                /// between them.
                /// </summary>
                byte num_of_ports;
                /// <summary>
                /// ByValTStr embeds a fixed-size character array inside the struct instead of a
                /// pointer; longer strings are cut to fit, including the terminator.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_MASTER_VENDOR_NAME_MAX_LENGTH)]
                string vendor_name;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_MASTER_VENDOR_NAME_MAX_LENGTH)]
                string product_name;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_MASTER_PRODUCT_NAME_MAX_LENGTH)]
                string product_id;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_MASTER_SERIAL_NUMBER_MAX_LENGTH)]
                string serial_number;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_MASTER_SOFTWARE_REV_MAX_LENGTH)]
                string sw_revision;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_MASTER_HARDWARE_REV_MAX_LENGTH)]
                string hw_revision;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_MASTER_DESCRIPTION_MAX_LENGTH)]
                string description;

                /// <summary>
                /// The byte argument is ignored; calling this constructor instead of using default
                /// gives "-" placeholders for the strings where default leaves them null.
                /// </summary>
                public s_siw_master_info_t(byte unused_parameter)
                {
                    num_of_ports = 0;
                    vendor_name = "-";
                    product_name = "-";
                    product_id = "-";
                    serial_number = "-";
                    sw_revision = "-";
                    hw_revision = "-";
                    description = "-";
                }

                /// <summary>
                /// Concatenates one labelled line per field, so num_of_ports = 4 yields the line
                /// "\tnum_of_ports:  4" followed by a newline.
                /// </summary>
                public override string ToString()
                {
                    string string_buffer = "";
                    string_buffer += "Master info:\n";
                    string_buffer += "\tnum_of_ports:  " + num_of_ports + "\n";
                    string_buffer += "\tvendor_name:   " + vendor_name + "\n";
                    string_buffer += "\tproduct_name:  " + product_name + "\n";
                    string_buffer += "\tproduct_id:    " + product_id + "\n";
                    string_buffer += "\tserial_number: " + serial_number + "\n";
                    string_buffer += "\tsw_revision:   " + sw_revision + "\n";
                    string_buffer += "\thw_revision:   " + hw_revision + "\n";
                    string_buffer += "\tdescription:   " + description + "\n";
                    return string_buffer;
                }
            }

	/// <summary>
	/// Mode requested with siw_operatingmode_set and read back with siw_operatingmode_get; some
	/// per-port calls report E_SIW_RET_PORT_NOT_IN_IOLINK_MODE unless the port is in
	/// E_SIW_OPERATING_MODE_IO_LINK.
	/// </summary>
	public enum E_SIW_OPERATING_MODE_t : int
            {
                /* Inactive mode (Disabled) */
                E_SIW_OPERATING_MODE_INACTIVE = 0,
                /* Digital Input (normally “Output to IO-Link disabled”) */
                E_SIW_OPERATING_MODE_DI = 1,
                /* Digital Output (normally “Output to IO-Link disabled”) */
                E_SIW_OPERATING_MODE_DO = 2,
                /* IO-Link communication mode (normally “Output to IO-Link enabled”) */
                E_SIW_OPERATING_MODE_IO_LINK = 3
            }

	/// <summary>
	/// The numbers passed across the boundary are 0, 1 and 2; the notes give a different encoding
	/// used inside the master frame, so the two sets of values must not be mixed.
	/// </summary>
	public enum E_SIW_TARGET_MODE_t : int
            {
                /* Targeting any IO-Link device which is IOL v1.1 compatible */
                E_SIW_TARGET_MODE_SCAN = 0, /** \note represented as 0x13 in the master frame */
                /* Targeting an IO-Link device with given Vendor ID matching, given Device ID compatibility and given Serial Number, with compatibility check on REVID and serial number */
                E_SIW_TARGET_MODE_FIXED_TYPE_COMP = 1, /** \note represented as 0x11 in the master frame */
                /* Targeting an IO-Link device with given Vendor ID matching, given exact Device ID matching and given Serial Number, with compatibility check on REVID and serial number */
                E_SIW_TARGET_MODE_FIXED_IDENTICAL = 2 /** \note represented as 0x12 in the master frame */
            }

	/// <summary>
	/// As with the target mode, the enum value is what crosses the boundary, not the frame encoding
	/// in the notes.
	/// </summary>
	public enum E_SIW_BACKUP_LEVEL_t : int
            {
                /* No data storage activated by master */
                E_SIW_BACKUP_LEVEL_DISABLE = 0,
                /* Data storage triggered by device or master */
                E_SIW_BACKUP_LEVEL_ENABLE = 1, /** \note represented as 0x20 in the master frame */
                /* Data storage triggered by master on physical port plugging to an IO-Link device */
                E_SIW_BACKUP_LEVEL_FREEZE = 2, /** \note represented as 0xa0 in the master frame */
                /* Data storage triggered by master if the Vendor Id, the Device Id and the Serial Number of a newly plugged-in IO-Link device are matching with the ones already stored in the master */
                E_SIW_BACKUP_LEVEL_FOLLOW_UP = 3 /** \note represented as A2h in the master frame */
            }

	/// <summary>
	/// Passed by ref to both siw_iol_configuration_set and siw_iol_configuration_get, so the same
	/// layout serves as input and as output.
	/// </summary>
	public struct s_siw_io_link_configuration_t
            {
                /// <summary>
                /// Two 4-byte enums, then two UInt16, a UInt32, an inline string and three bytes;
                /// native alignment rules decide any padding, so the C struct must declare the same
                /// types in the same order.
                /// </summary>
                E_SIW_TARGET_MODE_t e_target_mode;
                E_SIW_BACKUP_LEVEL_t e_backup_level;
                UInt16 cycle_time;
                UInt16 vendor_id;
                UInt32 device_id;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_DEVICE_SERIAL_NUMBER_MAX_LENGTH)]
                string c_serial_number;
                byte revision_id;
                byte pd_in_length;
                byte pd_out_length;

                /// <summary>
                /// The argument is ignored; the constructor sets scan target mode with backup
                /// disabled and a placeholder serial number, values that default would not give.
                /// </summary>
                public s_siw_io_link_configuration_t(byte unused_parameter)
                {
                    e_target_mode = E_SIW_TARGET_MODE_t.E_SIW_TARGET_MODE_SCAN;
                    e_backup_level = E_SIW_BACKUP_LEVEL_t.E_SIW_BACKUP_LEVEL_DISABLE;
                    cycle_time = 400;
                    vendor_id = 0;
                    device_id = 0;
                    c_serial_number = "-";
                    revision_id = 0x11;
                    pd_in_length = 0;
                    pd_out_length = 0;
                }

                /// <summary>
                /// Enum fields print by name, so e_target_mode appears as E_SIW_TARGET_MODE_SCAN
                /// rather than 0.
                /// </summary>
                public override string ToString()
                {
                    string string_buffer = "";
                    string_buffer += "IO-Link configuration:\n";
                    string_buffer += "\te_target_mode:   " + e_target_mode + "\n";
                    string_buffer += "\te_backup_level:  " + e_backup_level + "\n";
                    string_buffer += "\tcycle_time:      " + cycle_time + "\n";
                    string_buffer += "\tvendor_id:       " + vendor_id + "\n";
                    string_buffer += "\tdevice_id:       " + device_id + "\n";
                    string_buffer += "\tc_serial_number: " + c_serial_number + "\n";
                    string_buffer += "\trevision_id:     " + revision_id + "\n";
                    string_buffer += "\tpd_in_length:    " + pd_in_length + "\n";
                    string_buffer += "\tpd_out_length:   " + pd_out_length + "\n";

                    return string_buffer;
                }
            }

	/// <summary>
	/// Filled by siw_connecteddevice_getinfo; all fields are private, so within this code the
	/// values are readable only through ToString.
	/// </summary>
	public struct s_siw_device_info_t
            {
                UInt16 vendor_id;
                UInt32 device_id;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_DEVICE_PRODUCT_ID_MAX_LENGTH)]
                string product_id;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_DEVICE_SERIAL_NUMBER_MAX_LENGTH)]
                string serial_number;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_DEVICE_VENDOR_NAME_MAX_LENGTH)]
                string vendor_name;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = SIW_DEVICE_PRODUCT_NAME_MAX_LENGTH)]
                string product_name;
                /// <summary>
                /// cycle_time is a byte here but a UInt16 in s_siw_io_link_configuration_t, so a
                /// value cannot be copied between the two without checking that it fits.
                /// </summary>
                byte cycle_time;
                byte min_cycle_time;
                byte m_sequence_capability;
                byte revision_id;
                byte process_data_in_parameter;
                byte process_data_out_parameter;
                UInt16 function_id;

                /// <summary>
                /// Ignores its argument and zeroes every numeric field, using "-" for the strings.
                /// </summary>
                public s_siw_device_info_t(byte unused_parameter)
                {
                    vendor_id = 0;
                    device_id = 0;
                    product_id = "-";
                    serial_number = "-";
                    vendor_name = "-";
                    product_name = "-";
                    cycle_time = 0;
                    min_cycle_time = 0;
                    m_sequence_capability = 0;
                    revision_id = 0;
                    process_data_in_parameter = 0;
                    process_data_out_parameter = 0;
                    function_id = 0;
                }

                /// <summary>
                /// Same one-line-per-field format as the other ToString methods, with labels padded
                /// so the values line up.
                /// </summary>
                public override string ToString()
                {
                    string string_buffer = "";
                    string_buffer += "Device info:\n";
                    string_buffer += "\tvendor_id:                  " + vendor_id + "\n";
                    string_buffer += "\tdevice_id:                  " + device_id + "\n";
                    string_buffer += "\tproduct_id:                 " + product_id + "\n";
                    string_buffer += "\tserial_number:              " + serial_number + "\n";
                    string_buffer += "\tvendor_name:                " + vendor_name + "\n";
                    string_buffer += "\tproduct_name:               " + product_name + "\n";
                    string_buffer += "\tcycle_time:                 " + cycle_time + "\n";
                    string_buffer += "\tmin_cycle_time:             " + min_cycle_time + "\n";
                    string_buffer += "\tm_sequence_capability:      " + m_sequence_capability + "\n";
                    string_buffer += "\trevision_id:                " + revision_id + "\n";
                    string_buffer += "\tprocess_data_in_parameter:  " + process_data_in_parameter + "\n";
                    string_buffer += "\tprocess_data_out_parameter: " + process_data_out_parameter + "\n";
                    string_buffer += "\tfunction_id:                " + function_id + "\n";
                    return string_buffer;
                }
            }

	/// <summary>
	/// Only two named values; if native code writes any other number, the field keeps it and
	/// ToString prints the bare number, because Enum.ToString falls back to digits for undefined
	/// values.
	/// </summary>
	public enum E_SIW_EVENT_INSTANCE_t : int
            {
                E_SIW_EVENT_INSTANCE_UNKNOWN = 0,
                E_SIW_EVENT_INSTANCE_APPLICATION = 4
            }

	/// <summary>
	/// Starts at 1, so a zeroed struct holds a value with no name here; the constructor of
	/// s_siw_event_t sets SINGLE_SHOT explicitly.
	/// </summary>
	public enum E_SIW_EVENT_MODE_t : int
            {
                E_SIW_EVENT_MODE_SINGLE_SHOT = 1,
                E_SIW_EVENT_MODE_DISAPPEARS = 2,
                E_SIW_EVENT_MODE_APPEARS = 3
            }

	/// <summary>
	/// Also starts at 1; zero has no name.
	/// </summary>
	public enum E_SIW_EVENT_TYPE_t : int
            {
                /* Notification */
                E_SIW_EVENT_TYPE_NOTIFICATION = 1,
                /* Warning */
                E_SIW_EVENT_TYPE_WARNING = 2,
                /* Error */
                E_SIW_EVENT_TYPE_ERROR = 3
            }

	/// <summary>
	/// Zero is DEVICE, so a zeroed event reports its origin as the device.
	/// </summary>
	public enum E_SIW_EVENT_ORIGIN_t : int
            {
                E_SIW_EVENT_ORIGIN_DEVICE = 0,
                E_SIW_EVENT_ORIGIN_MASTER = 1
            }

	/// <summary>
	/// Element type of the array filled by siw_events_get; the marshaler copies each element using
	/// this layout, so a size mismatch with the native struct shifts every later event.
	/// </summary>
	public struct s_siw_event_t
            {
                /// <summary>
                /// A byte followed by 4-byte enums and a trailing ushort; alignment padding decided
                /// by the native compiler must match what sequential layout produces here.
                /// </summary>
                byte port;
                E_SIW_EVENT_INSTANCE_t e_instance;
                E_SIW_EVENT_MODE_t e_mode;
                E_SIW_EVENT_TYPE_t e_type;
                E_SIW_EVENT_ORIGIN_t e_origin;
                ushort event_code;

                /// <summary>
                /// Ignores its argument and sets named defaults for each enum, which default would
                /// not do for e_mode and e_type.
                /// </summary>
                public s_siw_event_t(byte unused_parameter)
                {
                    port = 0;
                    e_instance = E_SIW_EVENT_INSTANCE_t.E_SIW_EVENT_INSTANCE_UNKNOWN;
                    e_mode = E_SIW_EVENT_MODE_t.E_SIW_EVENT_MODE_SINGLE_SHOT;
                    e_type = E_SIW_EVENT_TYPE_t.E_SIW_EVENT_TYPE_NOTIFICATION;
                    e_origin = E_SIW_EVENT_ORIGIN_t.E_SIW_EVENT_ORIGIN_DEVICE;
                    event_code = 0;
                }

                public override string ToString()
                {
                    string string_buffer = "";
                    string_buffer += "Event info:\n";
                    string_buffer += "\tport:       " + port + "\n";
                    string_buffer += "\te_instance: " + e_instance + "\n";
                    string_buffer += "\te_mode:     " + e_mode + "\n";
                    string_buffer += "\te_type:     " + e_type + "\n";
                    string_buffer += "\te_origin:   " + e_origin + "\n";
                    string_buffer += "\tevent_code: " + event_code + "\n";
                    return string_buffer;
                }
            }

	/// <summary>
	/// Written through a ref argument by siw_parameter_read and siw_parameter_write, beside their
	/// E_SIW_RET_t return value and an error code, so the outcome of a parameter request is spread
	/// over three outputs.
	/// </summary>
	public enum E_SIW_PARAM_REQUEST_STATE_t : int
            {
                E_SIW_PARAM_REQUEST_STATE_FINISHED_SUCCESS = 0,
                E_SIW_PARAM_REQUEST_STATE_FINISHED_ERROR = 1,
                E_SIW_PARAM_REQUEST_STATE_TIMEOUT = 2
            }

	/// <summary>
	/// Reported per port by siw_status_get and passed to siw_port_fault_occured_callback_t.
	/// </summary>
	public enum E_SIW_PORT_FAULT_t : int
            {
                /* No error */
                E_SIW_PORT_FAULT_NOFAULT = 0,
                /* COM lost during data exchange phase */
                E_SIW_PORT_FAULT_COMLOST = 1,
                /* Version error data storage (revision) */
                E_SIW_PORT_FAULT_REVISION = 2,
                /* VID/DID error data storage (compatibility) */
                E_SIW_PORT_FAULT_COMPATIBILITY = 3,
                /* Serial number error data storage */
                E_SIW_PORT_FAULT_SERIAL_NUMBER = 4,
                /* The last data storage request has not been successfully transferred */
                E_SIW_PORT_FAULT_DATA_STORAGE_ERROR = 5
            }

	/// <summary>
	/// Passed by ref to siw_communication_start; the constructor supplies the starting values.
	/// </summary>
	public struct s_siw_advanced_communication_settings_t
            {
                byte number_of_ports_on_the_master;
                /// <summary>
                /// The constructor sets 1000, and a ushort caps the value at 65535.
                /// </summary>
                ushort initialization_timeout_ms;
                E_SIW_BOOL_t b_short_isdu_answer_telegram; /** set to E_SIW_BOOL_TRUE if the optional intelligent short ISDU answering of the used master is available/activated */
                E_SIW_BOOL_t b_interleaved_communication; /** set to E_SIW_BOOL_TRUE if the optional interleaved IO-Link communication of the used master is available/activated */
                ushort on_request_block_length; /** defines distribution of the on-request data handler slots (valid range 1..30), Set to 0 if the on-request data handler slots should be distributed automatically */
                ushort pd_slices_length; /** defines distribution of the process data handler slots (valid range 1..30), Set to 0 if the process data handler slots should be distributed automatically */

                /// <summary>
                /// Ignores its argument; it turns short ISDU answering on, interleaved
                /// communication off, and leaves both slot distributions at 0.
                /// </summary>
                public s_siw_advanced_communication_settings_t(byte unused_parameter)
                {
                    number_of_ports_on_the_master = 0;
                    initialization_timeout_ms = 1000;
                    b_short_isdu_answer_telegram = E_SIW_BOOL_t.E_SIW_BOOL_TRUE;
                    b_interleaved_communication = E_SIW_BOOL_t.E_SIW_BOOL_FALSE;
                    on_request_block_length = 0;
                    pd_slices_length = 0;
                }

                public override string ToString()
                {
                    string string_buffer = "";
                    string_buffer += "Advanced communication settings:\n";
                    string_buffer += "\tnumber_of_ports_on_the_master: " + number_of_ports_on_the_master + "\n";
                    string_buffer += "\tinitialization_timeout_ms:     " + initialization_timeout_ms + "\n";
                    string_buffer += "\tb_short_isdu_answer_telegram:  " + b_short_isdu_answer_telegram + "\n";
                    string_buffer += "\tb_interleaved_communication:   " + b_interleaved_communication + "\n";
                    string_buffer += "\ton_request_block_length:       " + on_request_block_length + "\n";
                    string_buffer += "\tpd_slices_length:              " + pd_slices_length + "\n";
                    return string_buffer;
                }
            }

	/// <summary>
	/// Selects how siw_pd_configuration_set treats the lengths and positions in
	/// s_siw_process_data_configuration_t.
	/// </summary>
	public enum E_SIW_PD_STREAM_CONFIG_MODE_t : int
            {
                E_SIW_PD_STREAM_CONFIG_MODE_AUTOMATIC = 0,
                E_SIW_PD_STREAM_CONFIG_MODE_READ_FROM_THE_MASTER = 1,
                E_SIW_PD_STREAM_CONFIG_MODE_MANUAL = 2
            }

	/// <summary>
	/// Passed by ref to siw_pd_configuration_set and siw_pd_configuration_get; its four arrays are
	/// marshaled inline as fixed-length C arrays.
	/// </summary>
	public struct s_siw_process_data_configuration_t
            {
                E_SIW_PD_STREAM_CONFIG_MODE_t e_pd_stream_config_mode;
                ushort pd_in_stream_length;
                ushort pd_out_stream_length;
                /// <summary>
                /// ByValArray with SizeConst 8 makes each array an inline block of exactly 8
                /// elements; an array of another length does not match that size.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = SIW_MAX_NUMBER_OF_PORTS)]
                byte[] pd_in_lengths; /** distribution in bytes */
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = SIW_MAX_NUMBER_OF_PORTS)]
                byte[] pd_out_lengths;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = SIW_MAX_NUMBER_OF_PORTS)]
                ushort[] pd_in_positions;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = SIW_MAX_NUMBER_OF_PORTS)]
                ushort[] pd_out_positions;

                /// <summary>
                /// Allocates each array with exactly SIW_MAX_NUMBER_OF_PORTS zeroed elements; a
                /// default instance has null arrays instead.
                /// </summary>
                public s_siw_process_data_configuration_t(byte unused_parameter)
                {
                    e_pd_stream_config_mode = E_SIW_PD_STREAM_CONFIG_MODE_t.E_SIW_PD_STREAM_CONFIG_MODE_AUTOMATIC;
                    pd_in_stream_length = 0;
                    pd_out_stream_length = 0;
                    pd_in_lengths = new byte[SIW_MAX_NUMBER_OF_PORTS];
                    pd_out_lengths = new byte[SIW_MAX_NUMBER_OF_PORTS];
                    pd_in_positions = new ushort[SIW_MAX_NUMBER_OF_PORTS];
                    pd_out_positions = new ushort[SIW_MAX_NUMBER_OF_PORTS];
                }

                /// <summary>
                /// Prints each array as space-separated values on one line, for example "0 0 0 0 0
                /// 0 0 0 " for a fresh instance.
                /// </summary>
                public override string ToString()
                {
                    string string_buffer = "";
                    string_buffer += "Process Data Stream configuration:\n";
                    string_buffer += "\te_pd_stream_config_mode: " + e_pd_stream_config_mode + "\n";
                    string_buffer += "\tpd_in_stream_length:     " + pd_in_stream_length + "\n";
                    string_buffer += "\tpd_out_stream_length:    " + pd_out_stream_length + "\n";
                    string_buffer += "\tpd_in_lengths:           ";
                    // Indexes positions 0 through 7 directly, so it throws on a
                    // default-constructed struct whose arrays are still null.
                    for (byte port = 0; port < SIW_MAX_NUMBER_OF_PORTS; port++) { string_buffer += pd_in_lengths[port] + " "; } string_buffer += "\n";
                    string_buffer += "\tpd_out_lengths:          ";
                    for (byte port = 0; port < SIW_MAX_NUMBER_OF_PORTS; port++) { string_buffer += pd_out_lengths[port] + " "; } string_buffer += "\n";
                    string_buffer += "\tpd_in_positions:         ";
                    for (byte port = 0; port < SIW_MAX_NUMBER_OF_PORTS; port++) { string_buffer += pd_in_positions[port] + " "; } string_buffer += "\n";
                    string_buffer += "\tpd_out_positions:        ";
                    for (byte port = 0; port < SIW_MAX_NUMBER_OF_PORTS; port++) { string_buffer += pd_out_positions[port] + " "; } string_buffer += "\n";
                    return string_buffer;
                }
            }

	/// <summary>
	/// Opens the connection described by the connection type and connection string, using the given
	/// cycle time and advanced settings, and writes the master's identity into p_s_master_info; the
	/// string is marshaled as a null-terminated narrow string.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_communication_start(E_SIW_CONNECTION_TYPE_t e_connection_type, string p_connection_string, UInt16 cycle_time_ms, ref s_siw_advanced_communication_settings_t p_s_advanced_communication_settings, ref s_siw_master_info_t p_s_master_info);

	/// <summary>
	/// Takes no arguments, so it acts on the single connection kept by the library.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_communication_stop();

	/// <summary>
	/// The result is the flag written into the ref argument; the return code only says whether the
	/// query itself succeeded.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_communication_status(ref E_SIW_BOOL_t p_b_is_connection_disconnected);

	/// <summary>
	/// Each delegate type matches a native function pointer signature with the shared calling
	/// convention; instances are handed to siw_callback_config.
	/// </summary>
	[UnmanagedFunctionPointer(SIW_CALLING_CONVENTION)]
            public delegate void siw_event_occured_callback_t(byte iol_port);

	[UnmanagedFunctionPointer(SIW_CALLING_CONVENTION)]
            public delegate void siw_data_storage_changed_callback_t();

	[UnmanagedFunctionPointer(SIW_CALLING_CONVENTION)]
            public delegate void siw_port_fault_occured_callback_t(byte iol_port, E_SIW_PORT_FAULT_t e_port_fault);

	[UnmanagedFunctionPointer(SIW_CALLING_CONVENTION)]
            public delegate void siw_communication_lost_callback_t();

	/// <summary>
	/// SizeParamIndex = 2 tells the marshaler to size pd_in from pd_in_length, so when native code
	/// passes 4 the handler receives a 4-byte managed array copied from native memory.
	/// </summary>
	[UnmanagedFunctionPointer(SIW_CALLING_CONVENTION)]
            public delegate void siw_pd_in_changed_callback_t(byte iol_port, E_SIW_BOOL_t b_pd_in_validity, byte pd_in_length, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2), In] byte[] pd_in);

	/// <summary>
	/// Registers all five handlers in one call; native code keeps only function pointers, which do
	/// not keep the delegates alive.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_callback_config(siw_event_occured_callback_t fp_event_occured_callback, siw_data_storage_changed_callback_t fp_data_storage_changed_callback, siw_port_fault_occured_callback_t fp_port_fault_occured_callback, siw_communication_lost_callback_t fp_communication_lost_callback, siw_pd_in_changed_callback_t fp_pd_in_changed_callback);

	/// <summary>
	/// One call reads the whole status of a port: event counter, data storage flag, fault kind and
	/// three state flags, each written into its ref argument.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_status_get(byte iol_port, ref byte p_appeared_event_counter, ref E_SIW_BOOL_t b_data_storage_changed, ref E_SIW_PORT_FAULT_t p_e_port_fault, ref E_SIW_BOOL_t p_b_ready_to_operate, ref E_SIW_BOOL_t p_b_operating, ref E_SIW_BOOL_t p_b_communication_lost);

	/// <summary>
	/// Switches on the supply voltage of the given port; siw_lpvoltage_off reverses it.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_lpvoltage_on(byte iol_port);

	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_lpvoltage_off(byte iol_port);

	/// <summary>
	/// The last argument chooses whether process data lengths are set automatically while the mode
	/// is changed.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_operatingmode_set(byte iol_port, E_SIW_OPERATING_MODE_t e_operating_mode, E_SIW_BOOL_t b_set_pd_lengths_automatically);

	/// <summary>
	/// The current mode of the port is written into the ref argument.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_operatingmode_get(byte iol_port, ref E_SIW_OPERATING_MODE_t p_e_operating_mode);

	/// <summary>
	/// Sends a configuration built from the struct's current field values, so a struct created with
	/// its byte constructor carries those defaults unless it was filled by
	/// siw_iol_configuration_get first.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_iol_configuration_set(byte iol_port, ref s_siw_io_link_configuration_t p_s_io_link_configuration);

	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_iol_configuration_get(byte iol_port, ref s_siw_io_link_configuration_t p_s_io_link_configuration);

	/// <summary>
	/// Fills the device info struct for whatever device is connected to the port.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_connecteddevice_getinfo(byte iol_port, ref s_siw_device_info_t p_s_device_info);

	/// <summary>
	/// Reads the parameter at index and subindex into the caller's p_data array; the byte count
	/// comes back in p_data_length, and the request outcome in the state and error code arguments.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_parameter_read(byte iol_port, UInt16 index, byte subindex, ref byte p_data_length, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = SIW_PARAMETER_DATA_MAX_LENGTH)] byte[] p_data, ref E_SIW_PARAM_REQUEST_STATE_t p_e_param_request_state, ref UInt16 p_error_code);

	/// <summary>
	/// Sends data_length bytes from p_data to the parameter at index and subindex; the outcome
	/// comes back like siw_parameter_read.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_parameter_write(byte iol_port, UInt16 index, byte subindex, byte data_length, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = SIW_PARAMETER_DATA_MAX_LENGTH)] byte[] p_data, ref E_SIW_PARAM_REQUEST_STATE_t p_e_param_request_state, ref UInt16 p_error_code);

	/// <summary>
	/// Polls the input process data that siw_pd_in_changed_callback_t otherwise delivers; validity
	/// and length come back through the ref arguments.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_pd_in_get(byte iol_port, ref E_SIW_BOOL_t p_b_pd_in_validitiy, ref byte p_pd_in_length, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = SIW_PARAMETER_DATA_MAX_LENGTH)] byte[] p_pd_in);

	/// <summary>
	/// Sends pd_out_length bytes of output process data together with a validity flag.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_pd_out_set(byte iol_port, E_SIW_BOOL_t b_pd_out_validitiy, byte pd_out_length, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = SIW_PARAMETER_DATA_MAX_LENGTH)] byte[] p_pd_out);

	/// <summary>
	/// Copies pending events for the port into the caller's array and writes how many arrived into
	/// p_number_of_events; only that many leading elements hold events.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_events_get(byte iol_port, ref byte p_number_of_events, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = SIW_EVENT_LIST_LENGTH_PER_PORT)] s_siw_event_t[] p_s_event_buffer);

	/// <summary>
	/// Acknowledges the port's events in the library, which is separate from reading them with
	/// siw_events_get.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_events_acknowledge(byte iol_port);

	/// <summary>
	/// Applies the stream layout in the struct; siw_pd_configuration_get fills the same struct type
	/// from the library.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_pd_configuration_set(ref s_siw_process_data_configuration_t p_s_pd_stream_config);

	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_pd_configuration_get(ref s_siw_process_data_configuration_t p_s_pd_stream_config);

	/// <summary>
	/// The three data storage calls take no port or buffer, so they act only on state kept inside
	/// the library.
	/// </summary>
	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_datastorage_get();

	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_datastorage_set();

	[DllImport(SIW_DLL_PATH, CallingConvention = SIW_CALLING_CONVENTION)]
            public static extern E_SIW_RET_t siw_datastorage_clear();

            /// <summary>
            /// The five fields keep the registered delegates reachable while this instance lives;
            /// if they were collected, native code would call into freed thunks.
            /// </summary>
            siw_event_occured_callback_t m_event_occured_callback;

            siw_data_storage_changed_callback_t m_data_storage_changed_callback;

            siw_port_fault_occured_callback_t m_port_fault_occured_callback;

            siw_communication_lost_callback_t m_communication_lost_callback;

            siw_pd_in_changed_callback_t m_pd_in_changed_callback;

            /// <summary>
            /// Stores the handlers first, then registers them with the library; the order matters
            /// because the stored fields are what keep the delegates reachable after registration,
            /// and any handler passed here replaces the ones registered before.
            /// </summary>
            public SIW_CS_to_C(siw_event_occured_callback_t event_occured_callback,
                                siw_data_storage_changed_callback_t data_storage_changed_callback,
                                siw_port_fault_occured_callback_t port_fault_occured_callback,
                                siw_communication_lost_callback_t communication_lost_callback,
                                siw_pd_in_changed_callback_t pd_in_changed_callback)
            {
                m_event_occured_callback = event_occured_callback;
                m_data_storage_changed_callback = data_storage_changed_callback;
                m_port_fault_occured_callback = port_fault_occured_callback;
                m_communication_lost_callback = communication_lost_callback;
                m_pd_in_changed_callback = pd_in_changed_callback;
                siw_callback_config(m_event_occured_callback,
                                    m_data_storage_changed_callback,
                                    m_port_fault_occured_callback,
                                    m_communication_lost_callback,
                                    m_pd_in_changed_callback);
            }
        }

    }

}

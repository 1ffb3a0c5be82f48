/*
 * Static facade that turns host calls into calls on the SI telegram engine and reports every
 * outcome as an E_SIW_RET. Communication_start maps the connection type, registers three internal
 * handlers with SI, connects, sizes the per-port status cache and starts the cycle. Cyclic status
 * then flows through _onStatus, which compares each port's bytes with the cached ones and calls
 * the host callbacks stored by Callback_config only on a rising bit or a fault change. Blocking
 * services (going operate, ISDU parameters, events, data storage) poll status bytes or SI answer
 * queues, sleeping one cycle time per step until a deadline. ISDU and event reads are serialised
 * by separate locks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SolvoTra.SerialInterface;

namespace SolvoTra.SerialInterfaceWrapper
{
	/// <summary>
	/// The master services on top of the telegram engine SI: connection, port control, ISDU
	/// parameters, process data, events, data storage and SIO settings. Every port number is
	/// checked against the connected master first.
	/// </summary>
	public static class SIW
	{
		public enum E_SIW_RET
		{
			OK,
			MASTER_NOT_CONNECTED,
			DEVICE_NOT_IN_IOLINK,
			INVALID_PORT,
			COMMUNICATION_INTERFACE_NOT_SUPPORTED,
			GENERAL_ERROR,
			TIMEOUT_ERROR,
			IOL_FAULT,
			FUNCTION_NOT_SUPPORTED,
			/// <summary>
			/// SIW_OK has the same value as OK, so callers may compare against either.
			/// </summary>
			SIW_OK = OK
		}

		public enum E_SIW_CONNECTION_TYPE
		{
			SERIAL,
			TCPIP,
			SPI,
			AARDVARK,
			USB_CAN_PLUS,
			FTDI_USB_SPI,
			PEAK_PCAN_USB,
			/// <summary>
			/// UNKNOWN, and any value the switch in Communication_start does not list, makes
			/// Communication_start return COMMUNICATION_INTERFACE_NOT_SUPPORTED.
			/// </summary>
			UNKNOWN
		}

		/// <summary>
		/// Status byte 0: operate, event pending, PD invalid, ready to operate, DS changed.
		/// Status byte 1: port fault (high nibble) and ISDU state (low nibble).
		/// </summary>
		private const byte STATUS_OPERATE = 0x40;
		private const byte STATUS_EVENT = 0x20;
		private const byte STATUS_PD_INVALID = 0x10;
		private const byte STATUS_READY_TO_OPERATE = 0x08;
		private const byte STATUS_DS_CHANGED = 0x01;
		/// <summary>
		/// Values of the ISDU state nibble. _isduRequest treats any state of 2 or more as an answer
		/// being ready and 4 as service not available; for example, status[1] = 0x32 means port
		/// fault 3 and ISDU state 2.
		/// </summary>
		private const byte ISDU_STATE_OK = 2;
		private const byte ISDU_STATE_SERVICE_NOT_AVAILABLE = 4;

		/// <summary>
		/// Deadlines in milliseconds. _waitForStatus counts whole cycle steps, so it can overrun by
		/// up to one cycle: with a 3 ms cycle and 5000 ms, it gives up when waited reaches 5001.
		/// </summary>
		private const int ISDU_TIMEOUT_MS = 5000;
		private const int OPERATE_TIMEOUT_MS = 5000;
		private const int EVENT_TIMEOUT_MS = 2000;
		private const int DATA_STORAGE_TIMEOUT_MS = 10000;

		/// <summary>
		/// Poll interval for every wait loop; a value of 0 is raised to 1 ms through Math.Max
		/// wherever it is used.
		/// </summary>
		private static ushort _cycleTime;
		/// <summary>
		/// Previous two status bytes per port, indexed by port number, used for edge detection in
		/// _onStatus; Communication_start allocates it with the master's port count once the
		/// connection succeeds.
		/// </summary>
		private static byte[][] _lastStatus;
		/// <summary>
		/// _isduLock keeps ISDU requests from sharing the single ISDU answer queue, and _eventLock
		/// does the same for event reads.
		/// </summary>
		private static readonly object _isduLock = new object();
		private static readonly object _eventLock = new object();

		/// <summary>
		/// Host callbacks; a null entry means no notification, since every handler checks for null
		/// before invoking.
		/// </summary>
		private static Action<ushort> _eventOccuredCallback;
		private static Action<ushort> _dataStorageChangedCallback;
		private static Action<ushort, IOL_enumerations.E_PORTFAULT> _portFaultCallback;
		private static Action _connectionLostCallback;
		private static Action<ushort, bool, byte[]> _pdInChangedCallback;

		#region Connection

		public static E_SIW_RET Communication_start(E_SIW_CONNECTION_TYPE e_connection_type, string connection_string, ushort cycle_time, ref Master_info master_info, Advanced_communication_settings advanced_communication_settings = null)
		{
			// SPI and FTDI_USB_SPI both select the same SI interface.
			E_COMINTERFACE_t comInterface;
			switch (e_connection_type)
			{
				case E_SIW_CONNECTION_TYPE.SERIAL: comInterface = E_COMINTERFACE_t.SERIALPORT; break;
				case E_SIW_CONNECTION_TYPE.TCPIP: comInterface = E_COMINTERFACE_t.TCPIP; break;
				case E_SIW_CONNECTION_TYPE.SPI:
				case E_SIW_CONNECTION_TYPE.FTDI_USB_SPI: comInterface = E_COMINTERFACE_t.USB_FTDI_USB_SPI; break;
				case E_SIW_CONNECTION_TYPE.AARDVARK: comInterface = E_COMINTERFACE_t.AARDVARK; break;
				case E_SIW_CONNECTION_TYPE.USB_CAN_PLUS: comInterface = E_COMINTERFACE_t.USB_CAN_PLUS; break;
				case E_SIW_CONNECTION_TYPE.PEAK_PCAN_USB: comInterface = E_COMINTERFACE_t.PEAK_PCAN_USB; break;
				default: return E_SIW_RET.COMMUNICATION_INTERFACE_NOT_SUPPORTED;
			}

			// With no settings given, the initialisation timeout is 1000 ms, the on-request block
			// length 4 and the PD slice length 6; every other field keeps its default.
			Advanced_communication_settings settings = advanced_communication_settings ?? new Advanced_communication_settings { initialization_timeout_ms = 1000, on_request_block_length = 4, pd_slices_length = 6 };

			// The registered handlers read the callback fields at call time, so Callback_config
			// works whether it runs before or after this call.
			SI.Init(null, _onConnectionLost, _onStatus, _onPdIn, null, null, null);
			if (!SI.Init_Comport(comInterface, connection_string))
			{
				return E_SIW_RET.MASTER_NOT_CONNECTED;
			}
			// A failed Connect closes the interface with Disconnect before reporting; a failed
			// Init_Comport returns without that step.
			if (!SI.Connect(settings.number_of_ports_on_the_master, settings.initialization_timeout_ms, settings.b_interleaved_communication, settings.on_request_block_length, settings.pd_slices_length))
			{
				SI.Disconnect();
				return E_SIW_RET.MASTER_NOT_CONNECTED;
			}

			// The cycle time and status cache are set before SI.Start, so the cache exists when
			// cyclic status begins to arrive.
			_cycleTime = cycle_time;
			_lastStatus = new byte[SI.MasterInfo.numOfPorts][];
			for (int i = 0; i < _lastStatus.Length; i++)
			{
				// The cache starts at zero, so a bit already set in the first status counts as a
				// rising edge and a nonzero fault nibble counts as a change.
				_lastStatus[i] = new byte[2];
			}
			SI.Start(cycle_time, settings.b_short_isdu_answer_telegram);

			MasterInfo_t info = SI.MasterInfo;
			master_info = new Master_info
			{
				num_of_ports = info.numOfPorts,
				vendor_name = info.vendor,
				product_name = info.productName,
				product_id = info.productID,
				serial_number = info.serialNumber,
				sw_revision = info.SWRev,
				hw_revision = info.HWRev,
				description = info.Description,
				VendorId = info.VendorId,
				MasterId = info.MasterId,
				STIRevision = info.STIRevision,
				MasterType = info.MasterType,
				PortTypes = info.PortTypes
			};
			return E_SIW_RET.OK;
		}

		public static E_SIW_RET Communication_stop()
		{
			// The cycle is stopped before the link is closed; the result is OK whatever SI
			// reports.
			SI.Stop();
			SI.Disconnect();
			return E_SIW_RET.OK;
		}

		public static E_SIW_RET Communication_status(ref bool b_is_communication_disconnected)
		{
			// The connection counts as lost if SI is not connected or SI reports that the
			// connection dropped.
			b_is_communication_disconnected = !SI.IsConnected || SI.Is_ConnectionDisconnected();
			return E_SIW_RET.OK;
		}

		public static E_SIW_RET Callback_config(Action<ushort> event_occured_callback, Action<ushort> data_storage_changed_callback, Action<ushort, IOL_enumerations.E_PORTFAULT> port_fault_callback,
			Action connection_lost_with_the_master_callback, Action<ushort, bool, byte[]> pd_in_changed_callback)
		{
			// Every call replaces all five callbacks; passing null for one turns that notification
			// off.
			_eventOccuredCallback = event_occured_callback;
			_dataStorageChangedCallback = data_storage_changed_callback;
			_portFaultCallback = port_fault_callback;
			_connectionLostCallback = connection_lost_with_the_master_callback;
			_pdInChangedCallback = pd_in_changed_callback;
			return E_SIW_RET.OK;
		}

		/// <summary>
		/// Raised by SI for every port on every cycle; the callbacks get the changes only.
		/// </summary>
		private static void _onStatus(ushort port, byte[] status)
		{
			// Example: last[0] = 0x40 and status[0] = 0x60 means the event bit rose, so the event
			// callback runs once; the next 0x60 raises nothing. A change in byte 1 from 0x00 to
			// 0x30 reports port fault 3.
			byte[] last = _lastStatus[port];
			if ((status[0] & STATUS_EVENT) != 0 && (last[0] & STATUS_EVENT) == 0 && _eventOccuredCallback != null)
			{
				_eventOccuredCallback(port);
			}
			if ((status[0] & STATUS_DS_CHANGED) != 0 && (last[0] & STATUS_DS_CHANGED) == 0 && _dataStorageChangedCallback != null)
			{
				_dataStorageChangedCallback(port);
			}
			if ((status[1] >> 4) != (last[1] >> 4) && _portFaultCallback != null)
			{
				_portFaultCallback(port, (IOL_enumerations.E_PORTFAULT)(status[1] >> 4));
			}
			// The received array becomes the baseline for the next comparison of this port.
			_lastStatus[port] = status;
		}

		private static void _onPdIn(ushort port, bool valid, byte[] pdIn)
		{
			// Process data input is forwarded every time SI raises it, with no change filtering
			// here.
			if (_pdInChangedCallback != null)
			{
				_pdInChangedCallback(port, valid, pdIn);
			}
		}

		private static void _onConnectionLost()
		{
			if (_connectionLostCallback != null)
			{
				_connectionLostCallback();
			}
		}

		/// <summary>
		/// OK when the master is connected and the port exists.
		/// </summary>
		private static E_SIW_RET _checkPort(ushort port)
		{
			if (!SI.IsConnected)
			{
				return E_SIW_RET.MASTER_NOT_CONNECTED;
			}
			// Valid ports run from 0 to numOfPorts − 1; on a 4-port master, port 4 gives
			// INVALID_PORT.
			return (port < SI.MasterInfo.numOfPorts) ? E_SIW_RET.OK : E_SIW_RET.INVALID_PORT;
		}

		private static byte[] _status(ushort port)
		{
			// The isNew flag is discarded, so the latest status bytes come back whether or not
			// they changed.
			byte[] status = new byte[2];
			bool isNew = false;
			SI.StatusBytes_Get(port, ref status, ref isNew);
			return status;
		}

		/// <summary>
		/// Polls the port's status once per cycle until the condition holds or the time is up.
		/// </summary>
		private static bool _waitForStatus(ushort port, Func<byte[], bool> condition, int timeout_ms)
		{
			int waited = 0;
			// The condition is checked before the first sleep, so a status that already matches
			// returns at once. A timeout of 0 or less gives exactly one check before returning
			// false, and a lost connection also ends the wait with false.
			while (!condition(_status(port)))
			{
				if (waited >= timeout_ms || !SI.IsConnected)
				{
					return false;
				}
				Thread.Sleep(Math.Max((int)_cycleTime, 1));
				waited += Math.Max((int)_cycleTime, 1);
			}
			return true;
		}

		#endregion

		#region Port control

		public static E_SIW_RET Status_get(ushort port, ref byte appeared_event_counter, ref bool b_data_storage_changed, ref IOL_enumerations.E_PORTFAULT e_portfault, ref bool b_ready_to_operate, ref bool b_operating)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				byte[] status = _status(port);
				// The counter is only 0 or 1, taken from the event bit; it is not a count of
				// events.
				appeared_event_counter = (byte)(((status[0] & STATUS_EVENT) != 0) ? 1 : 0);
				b_data_storage_changed = (status[0] & STATUS_DS_CHANGED) != 0;
				e_portfault = (IOL_enumerations.E_PORTFAULT)(status[1] >> 4);
				b_ready_to_operate = (status[0] & STATUS_READY_TO_OPERATE) != 0;
				b_operating = (status[0] & STATUS_OPERATE) != 0;
			}
			return ret;
		}

		public static E_SIW_RET LPvoltage_on(ushort port)
		{
			E_SIW_RET ret = _checkPort(port);
			// A false result from SI is reported as TIMEOUT_ERROR.
			if (ret == E_SIW_RET.OK && !SI.Switch_ON_Port(port))
			{
				ret = E_SIW_RET.TIMEOUT_ERROR;
			}
			return ret;
		}

		public static E_SIW_RET LPvoltage_off(ushort port)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK && !SI.Switch_OFF_Port(port))
			{
				ret = E_SIW_RET.TIMEOUT_ERROR;
			}
			return ret;
		}

		/// <summary>
		/// IOLINK starts the port in the mode its IO-Link configuration selects (scan or fixed)
		/// and waits until the device is operating.
		/// </summary>
		public static E_SIW_RET Operatingmode_set(ushort port, IOL_enumerations.E_OPERATING_MODE e_operating_mode, bool b_set_pd_lengths_automatically = false)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret != E_SIW_RET.OK)
			{
				return ret;
			}
			if (b_set_pd_lengths_automatically)
			{
				// The automatic process data stream mode is set before the operating mode changes.
				SI.PDStream_ConfigMode_Set(E_PDSTREAMCONFIG_MODE_t.AUTOMATIC);
			}

			switch (e_operating_mode)
			{
				case IOL_enumerations.E_OPERATING_MODE.INACTIVE:
					SI.OperatingMode_Set(port, E_OPERATINGMODE_t.INACTIVE);
					break;
				case IOL_enumerations.E_OPERATING_MODE.DI:
					SI.OperatingMode_Set(port, E_OPERATINGMODE_t.DI);
					break;
				case IOL_enumerations.E_OPERATING_MODE.DO:
					SI.OperatingMode_Set(port, E_OPERATINGMODE_t.DO);
					break;
				case IOL_enumerations.E_OPERATING_MODE.IOLINK:
					// The IOLINK case alone waits for the operate bit; the INACTIVE, DI and DO
					// cases return OK without waiting.
					bool scan = SI.GetConfigurations[port].e_inspectionlevel == E_INSPECTIONLEVEL_t.NOCHECK;
					SI.OperatingMode_Set(port, scan ? E_OPERATINGMODE_t.SCANMODE : E_OPERATINGMODE_t.FIXEDMODE);
					if (!_waitForStatus(port, s => (s[0] & STATUS_OPERATE) != 0, OPERATE_TIMEOUT_MS))
					{
						ret = E_SIW_RET.TIMEOUT_ERROR;
					}
					break;
				default:
					ret = E_SIW_RET.FUNCTION_NOT_SUPPORTED;
					break;
			}
			return ret;
		}

		public static E_SIW_RET Operatingmode_get(ushort port, ref IOL_enumerations.E_OPERATING_MODE e_operating_mode)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				E_OPERATINGMODE_t mode = E_OPERATINGMODE_t.INACTIVE;
				SI.OperatingMode_Get(port, ref mode);
				switch (mode)
				{
					case E_OPERATINGMODE_t.DI: e_operating_mode = IOL_enumerations.E_OPERATING_MODE.DI; break;
					case E_OPERATINGMODE_t.DO: e_operating_mode = IOL_enumerations.E_OPERATING_MODE.DO; break;
					case E_OPERATINGMODE_t.FIXEDMODE:
					case E_OPERATINGMODE_t.SCANMODE:
						// FIXEDMODE and SCANMODE both report IOLINK only while the operate bit is
						// set in the current status, and IOLINK_NOTOPERATE otherwise.
						e_operating_mode = ((_status(port)[0] & STATUS_OPERATE) != 0) ? IOL_enumerations.E_OPERATING_MODE.IOLINK : IOL_enumerations.E_OPERATING_MODE.IOLINK_NOTOPERATE;
						break;
					default: e_operating_mode = IOL_enumerations.E_OPERATING_MODE.INACTIVE; break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Sends the configuration to the master (SETCNFPAR); the port keeps its operating mode.
		/// </summary>
		public static E_SIW_RET IOL_configuration_set(ushort port, IOLink_configuration iolink_configuration)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret != E_SIW_RET.OK)
			{
				return ret;
			}

			E_INSPECTIONLEVEL_t inspection = E_INSPECTIONLEVEL_t.NOCHECK;
			if (iolink_configuration.e_target_mode == IOL_enumerations.E_TARGET_MODE.FIXED_TYPE_COMP)
			{
				inspection = E_INSPECTIONLEVEL_t.TYPECOMP;
			}
			else if (iolink_configuration.e_target_mode == IOL_enumerations.E_TARGET_MODE.FIXED_IDENTICAL)
			{
				inspection = E_INSPECTIONLEVEL_t.IDENTICAL;
			}

			// Backup level mapping: DISABLE turns data storage off with download and upload
			// disabled; BACKUP_RESTORE enables it with both directions on; any other level enables
			// it with download only.
			E_DSACTIVATIONSTATE_t dsActivation = (iolink_configuration.e_backup_level == IOL_enumerations.E_BACKUP_LEVEL.DISABLE) ? E_DSACTIVATIONSTATE_t.DSDISABLED : E_DSACTIVATIONSTATE_t.DSENABLED;
			E_DSENABLE_t dsDownload = (iolink_configuration.e_backup_level == IOL_enumerations.E_BACKUP_LEVEL.DISABLE) ? E_DSENABLE_t.DISABLE : E_DSENABLE_t.ENABLE;
			E_DSENABLE_t dsUpload = (iolink_configuration.e_backup_level == IOL_enumerations.E_BACKUP_LEVEL.BACKUP_RESTORE) ? E_DSENABLE_t.ENABLE : E_DSENABLE_t.DISABLE;

			E_OPERATINGMODE_t mode = E_OPERATINGMODE_t.INACTIVE;
			// The port's current operating mode is read and sent back unchanged, and the port
			// cycle is always FREERUNNING.
			SI.OperatingMode_Get(port, ref mode);
			SI.CnfPar_Set(port, mode, E_PORTCYCLE_t.FREERUNNING, inspection, dsActivation, dsDownload, dsUpload, iolink_configuration.cycle_time,
				iolink_configuration.vendor_id, iolink_configuration.device_id, iolink_configuration.serial_number, iolink_configuration.pd_in_length,
				iolink_configuration.pd_out_length, iolink_configuration.revision_id, iolink_configuration.iq_behavior);
			return ret;
		}

		public static E_SIW_RET IOL_configuration_get(ushort port, ref IOLink_configuration iolink_configuration)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				PortSettings_t s = SI.GetConfigurations[port];
				// This is the reverse of the mapping in IOL_configuration_set; NOCHECK, or any
				// other level, reads back as SCAN.
				iolink_configuration.e_target_mode = (s.e_inspectionlevel == E_INSPECTIONLEVEL_t.TYPECOMP) ? IOL_enumerations.E_TARGET_MODE.FIXED_TYPE_COMP
					: (s.e_inspectionlevel == E_INSPECTIONLEVEL_t.IDENTICAL) ? IOL_enumerations.E_TARGET_MODE.FIXED_IDENTICAL : IOL_enumerations.E_TARGET_MODE.SCAN;
				iolink_configuration.e_backup_level = (s.e_dsactivationstate != E_DSACTIVATIONSTATE_t.DSENABLED) ? IOL_enumerations.E_BACKUP_LEVEL.DISABLE
					: (s.e_dsupload == E_DSENABLE_t.ENABLE) ? IOL_enumerations.E_BACKUP_LEVEL.BACKUP_RESTORE : IOL_enumerations.E_BACKUP_LEVEL.RESTORE;
				iolink_configuration.cycle_time = s.cycletime;
				iolink_configuration.vendor_id = s.vendorID;
				iolink_configuration.device_id = s.deviceID;
				iolink_configuration.serial_number = s.serialnumber;
				iolink_configuration.revision_id = s.revisionID;
				iolink_configuration.pd_in_length = s.pd_in_length;
				iolink_configuration.pd_out_length = s.pd_out_length;
				iolink_configuration.iq_behavior = s.iqBehavior;
			}
			return ret;
		}

		public static E_SIW_RET Connecteddevice_getinfo(ushort port, ref Complete_device_info complete_device_info)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret != E_SIW_RET.OK)
			{
				return ret;
			}
			CompleteDeviceInfo_t info = new CompleteDeviceInfo_t();
			// A failed device information request is reported as DEVICE_NOT_IN_IOLINK.
			if (!SI.CompleteDeviceInfo_Get(port, ref info))
			{
				return E_SIW_RET.DEVICE_NOT_IN_IOLINK;
			}
			complete_device_info.vendorID = info.vendorID;
			complete_device_info.deviceID = info.deviceID;
			complete_device_info.productID = info.productID;
			complete_device_info.serialNumber = info.serialNumber;
			complete_device_info.vendorName = info.vendorName;
			complete_device_info.productName = info.productName;
			complete_device_info.cycleTime = info.cycleTime;
			complete_device_info.minCycleTime = info.minCycleTime;
			complete_device_info.msequenceCapability = info.msequenceCapability;
			complete_device_info.revisionID = info.revisionID;
			complete_device_info.processDataIn = info.processDataIn;
			complete_device_info.processDataOut = info.processDataOut;
			complete_device_info.functionID = info.functionID;
			return ret;
		}

		public static E_SIW_RET PortStatus_get(ushort port, ref PortStatus_t portStatus)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK && !SI.PortStatus_Get(port, ref portStatus))
			{
				ret = E_SIW_RET.GENERAL_ERROR;
			}
			return ret;
		}

		#endregion

		#region ISDU parameters

		/// <summary>
		/// One ISDU request at a time: the request goes out, the port's ISDU state (status byte 1,
		/// low nibble) tells when the answer is there, and the answer is fetched (ISDURDA).
		/// </summary>
		private static E_SIW_RET _isduRequest(ushort port, E_ISDUDIRECTION_t direction, ushort index, byte sub_index, byte[] request, out byte[] data, out IOL_enumerations.E_PARAM_REQUEST_STATE e_param_request_state, out ushort error_code)
		{
			// The outputs are preset so that every early return reports null data, FINISHED_ERROR
			// and error code 0.
			data = null;
			e_param_request_state = IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_ERROR;
			error_code = 0;

			E_SIW_RET ret = _checkPort(port);
			if (ret != E_SIW_RET.OK)
			{
				return ret;
			}
			// A request is sent only while the port's operate bit is set.
			if ((_status(port)[0] & STATUS_OPERATE) == 0)
			{
				return E_SIW_RET.DEVICE_NOT_IN_IOLINK;
			}

			lock (_isduLock)
			{
				ISDU_answer_t answer = null;
				// Drains answers left over from earlier requests so the loop below cannot pick up
				// a stale one.
				while (SI.ISDU_Get_Answer(ref answer)) { }

				SI.ISDU_Request(port, direction, index, sub_index, request);
				// One deadline covers all the waits; each pass hands _waitForStatus only the time
				// that remains.
				DateTime deadline = DateTime.Now.AddMilliseconds(ISDU_TIMEOUT_MS);
				do
				{
					if (!_waitForStatus(port, s => (s[1] & 0x0F) >= ISDU_STATE_OK, (int)(deadline - DateTime.Now).TotalMilliseconds))
					{
						e_param_request_state = IOL_enumerations.E_PARAM_REQUEST_STATE.TIMEOUT;
						return E_SIW_RET.TIMEOUT_ERROR;
					}
					// A state of 4 returns FUNCTION_NOT_SUPPORTED with the request state left at
					// FINISHED_ERROR.
					if ((_status(port)[1] & 0x0F) == ISDU_STATE_SERVICE_NOT_AVAILABLE)
					{
						return E_SIW_RET.FUNCTION_NOT_SUPPORTED;
					}

					// Asks SI to fetch the answer, then polls the answer queue once per cycle
					// until an answer arrives or the deadline passes.
					SI.ISDU_Read_Answer(port);
					while (!SI.ISDU_Get_Answer(ref answer) && DateTime.Now < deadline)
					{
						Thread.Sleep(Math.Max((int)_cycleTime, 1));
					}
				} while ((answer == null || answer.e_isduanswer == E_ISDUANSWER_t.NOREQUEST) && DateTime.Now < deadline);

				if (answer == null || answer.e_isduanswer == E_ISDUANSWER_t.NOREQUEST)
				{
					e_param_request_state = IOL_enumerations.E_PARAM_REQUEST_STATE.TIMEOUT;
					return E_SIW_RET.TIMEOUT_ERROR;
				}
				if (answer.e_isduanswer == E_ISDUANSWER_t.READPOSITIVE || answer.e_isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
				{
					data = answer.data;
					e_param_request_state = IOL_enumerations.E_PARAM_REQUEST_STATE.FINISHED_SUCCESS;
				}
				else
				{
					// The error code goes in the high byte and the additional code in the low
					// byte; for example, 0x80 and 0x11 give 0x8011.
					error_code = (ushort)((answer.errorcode << 8) | answer.additionalcode);
				}
			}
			// A negative answer still returns OK, with FINISHED_ERROR and error_code filled in.
			return ret;
		}

		public static E_SIW_RET Parameter_read(ushort port, ushort index, byte sub_index, ref byte[] data, ref IOL_enumerations.E_PARAM_REQUEST_STATE e_param_request_state, ref ushort error_code)
		{
			return _isduRequest(port, E_ISDUDIRECTION_t.READ, index, sub_index, null, out data, out e_param_request_state, out error_code);
		}

		public static E_SIW_RET Parameter_read(ushort port, ushort index, int sub_index, out byte[] data, out IOL_enumerations.E_PARAM_REQUEST_STATE e_param_request_state, out ushort error_code)
		{
			// This overload takes an int sub-index and keeps only its low byte, so 256 becomes 0.
			return _isduRequest(port, E_ISDUDIRECTION_t.READ, index, (byte)sub_index, null, out data, out e_param_request_state, out error_code);
		}

		public static E_SIW_RET Parameter_write(ushort port, ushort index, byte sub_index, byte[] data, ref IOL_enumerations.E_PARAM_REQUEST_STATE e_param_request_state, ref ushort error_code)
		{
			byte[] answer;
			// Any data that comes back with a write answer is discarded.
			return _isduRequest(port, E_ISDUDIRECTION_t.WRITE, index, sub_index, data, out answer, out e_param_request_state, out error_code);
		}

		public static E_SIW_RET Parameter_write(ushort port, ushort index, int sub_index, byte[] data, out IOL_enumerations.E_PARAM_REQUEST_STATE e_param_request_state, out ushort error_code)
		{
			byte[] answer;
			return _isduRequest(port, E_ISDUDIRECTION_t.WRITE, index, (byte)sub_index, data, out answer, out e_param_request_state, out error_code);
		}

		#endregion

		#region Process data

		public static E_SIW_RET PD_configuration_set(Process_data_configuration process_data_configuration)
		{
			if (!SI.IsConnected)
			{
				return E_SIW_RET.MASTER_NOT_CONNECTED;
			}
			// The mode is cast by number, and the length and offset arrays are passed on as given.
			SI.PDStream_ConfigMode_Set((E_PDSTREAMCONFIG_MODE_t)process_data_configuration.e_pd_stream_config, process_data_configuration.pd_in_stream_length, process_data_configuration.pd_out_stream_length,
				process_data_configuration.pd_in_length, process_data_configuration.pd_out_length, process_data_configuration.pd_in_offset, process_data_configuration.pd_out_offset);
			return E_SIW_RET.OK;
		}

		public static E_SIW_RET PD_configuration_get(ref Process_data_configuration process_data_configuration)
		{
			if (!SI.IsConnected)
			{
				return E_SIW_RET.MASTER_NOT_CONNECTED;
			}
			ushort ports = SI.MasterInfo.numOfPorts;
			E_PDSTREAMCONFIG_MODE_t mode = E_PDSTREAMCONFIG_MODE_t.AUTOMATIC;
			// One slot per port is allocated before SI fills the arrays.
			process_data_configuration.pd_in_length = new byte[ports];
			process_data_configuration.pd_out_length = new byte[ports];
			process_data_configuration.pd_in_offset = new ushort[ports];
			process_data_configuration.pd_out_offset = new ushort[ports];
			SI.PDStream_ConfigMode_Get(ref mode, ref process_data_configuration.pd_in_stream_length, ref process_data_configuration.pd_out_stream_length, ref process_data_configuration.pd_in_length,
				ref process_data_configuration.pd_out_length, ref process_data_configuration.pd_in_offset, ref process_data_configuration.pd_out_offset);
			process_data_configuration.e_pd_stream_config = (IOL_enumerations.E_PDSTREAMCONFIG_MODE)mode;
			return E_SIW_RET.OK;
		}

		public static E_SIW_RET PD_in_get(ushort port, ref bool b_pd_in_validity, ref byte[] pd_in)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				ushort length = 0;
				SI.PD_In_Get(port, ref pd_in, ref length);
				// Validity comes from the PD invalid bit of the status read after the data, and
				// the returned length is discarded.
				b_pd_in_validity = (_status(port)[0] & STATUS_PD_INVALID) == 0;
			}
			return ret;
		}

		public static E_SIW_RET IQ_in_get(ushort port, ref byte[] iqData, ref ushort iqLength)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				SI.IQ_In_Get(port, ref iqData, ref iqLength);
			}
			return ret;
		}

		public static E_SIW_RET PD_out_set(ushort port, bool b_pd_out_validity, byte[] pd_out)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				// The data is set before its validity flag is set.
				SI.PD_Out_Set(port, pd_out);
				if (b_pd_out_validity)
				{
					SI.PD_Out_Valid(port);
				}
				else
				{
					SI.PD_Out_Invalid(port);
				}
			}
			return ret;
		}

		public static E_SIW_RET IQ_out_set(ushort port, byte[] iqData)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				SI.IQ_Out_Set(port, iqData);
			}
			return ret;
		}

		public static E_SIW_RET IqBehavior_set(ushort port, E_IQBEHAVIOR_t iqBehavior)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				// Resends the port's stored settings with only the IQ behaviour replaced.
				PortSettings_t s = SI.GetConfigurations[port];
				SI.CnfPar_Set(port, s.e_operatingmode, s.e_portcycle, s.e_inspectionlevel, s.e_dsactivationstate, s.e_dsdownload, s.e_dsupload, s.cycletime, s.vendorID, s.deviceID, s.serialnumber, s.pd_in_length, s.pd_out_length, s.revisionID, iqBehavior);
			}
			return ret;
		}

		public static E_SIW_RET IqBehavior_get(ushort port, ref E_IQBEHAVIOR_t iqBehavior)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				iqBehavior = SI.GetConfigurations[port].iqBehavior;
			}
			return ret;
		}

		public static E_SIW_RET PD_LoopbackMode_Set(ushort port, IOL_enumerations.E_PDLOOPBACK_MODE e_pdloopback_mode)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				SI.PD_LoopbackMode_Set(port, (E_PDLOOPBACK_MODE)e_pdloopback_mode);
			}
			return ret;
		}

		#endregion

		#region Events

		/// <summary>
		/// Reads the pending events of the port one by one until the master reports none left.
		/// </summary>
		public static E_SIW_RET Events_get(ushort port, ref Event[] iol_event)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret != E_SIW_RET.OK)
			{
				return ret;
			}

			List<Event> events = new List<Event>();
			lock (_eventLock)
			{
				Event_t ev = null;
				do
				{
					SI.Event_Read(port);
					// Each event read gets its own 2000 ms deadline; on a timeout, the events
					// collected so far are still returned.
					DateTime deadline = DateTime.Now.AddMilliseconds(EVENT_TIMEOUT_MS);
					while (!SI.Event_Get(ref ev))
					{
						if (DateTime.Now > deadline)
						{
							iol_event = events.ToArray();
							return E_SIW_RET.TIMEOUT_ERROR;
						}
						Thread.Sleep(Math.Max((int)_cycleTime, 1));
					}
					// Entries not marked as new are skipped, but reading continues while the
					// master reports events left.
					if (ev.newevent)
					{
						events.Add(new Event
						{
							e_instance = (IOL_enumerations.E_EVENT_INSTANCE)ev.instance,
							e_mode = (IOL_enumerations.E_EVENT_MODE)ev.mode,
							e_type = (IOL_enumerations.E_EVENT_TYPE)ev.type,
							e_origin = (IOL_enumerations.E_EVENT_ORIGIN)ev.origin,
							event_code = ev.eventcode
						});
					}
				} while (ev.eventsleft > 0);
			}
			iol_event = events.ToArray();
			return ret;
		}

		public static E_SIW_RET Events_acknowledge(ushort port)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				SI.Event_Acknowledge(port);
			}
			return ret;
		}

		#endregion

		#region Data storage

		/// <summary>
		/// Uploads the data storage of the port from the master, unless a fresh copy is there.
		/// </summary>
		public static E_SIW_RET Datastorage_get(ushort port, ref byte[] datastorage_buffer, ref ushort datastorage_length, ref bool b_validity)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret != E_SIW_RET.OK)
			{
				return ret;
			}

			DataStorage_t ds = SI.DataStorage[port];
			// The short telegram is preferred and sent with GETVALIDITY, the full download is the
			// fallback, and a master supporting neither gives FUNCTION_NOT_SUPPORTED.
			if (!ds.IsRefreshed)
			{
				if (SI.SIProperties.data_storage_short_telegram_supported)
				{
					SI.DS_Download_Short(port, E_DS_DOWNLOAD_COMMAND_t.GETVALIDITY);
				}
				else if (SI.SIProperties.data_storage_telegram_supported)
				{
					SI.DS_Download(port);
				}
				else
				{
					return E_SIW_RET.FUNCTION_NOT_SUPPORTED;
				}

				int waited = 0;
				// Polls in 10 ms steps; once waited passes 10000 (at 10010), or the connection
				// drops, the download is stopped and TIMEOUT_ERROR returned.
				while (!ds.IsRefreshed)
				{
					if (waited > DATA_STORAGE_TIMEOUT_MS || !SI.IsConnected)
					{
						SI.DS_Download_Stop(port);
						return E_SIW_RET.TIMEOUT_ERROR;
					}
					Thread.Sleep(10);
					waited += 10;
				}
			}
			// Copies the length, data and validity held by the port's data storage object.
			ds.GetDS(ref datastorage_length, ref datastorage_buffer, ref b_validity);
			return ret;
		}

		/// <summary>
		/// The master takes no data storage image from the host.
		/// </summary>
		public static E_SIW_RET Datastorage_set(ushort port, byte[] datastorage_buffer, ushort datastorage_length)
		{
			E_SIW_RET ret = _checkPort(port);
			// A valid port always gives FUNCTION_NOT_SUPPORTED; otherwise the port-check error is
			// returned.
			return (ret == E_SIW_RET.OK) ? E_SIW_RET.FUNCTION_NOT_SUPPORTED : ret;
		}

		public static E_SIW_RET Datastorage_clear(ushort port)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				SI.DS_Clear(port);
			}
			return ret;
		}

		#endregion

		#region SIO

		public static E_SIW_RET SIOConfiguration_set(ushort port, PortSIOConfiguration_t portCQSIOConfiguration, PortSIOConfiguration_t portIQSIOConfiguration, out E_SIO_CONFIGURATION_STATUS_t cqSioConfigurationStatus, out E_SIO_CONFIGURATION_STATUS_t iqSioConfigurationStatus)
		{
			cqSioConfigurationStatus = E_SIO_CONFIGURATION_STATUS_t.NONE;
			iqSioConfigurationStatus = E_SIO_CONFIGURATION_STATUS_t.NONE;
			E_SIW_RET ret = _checkPort(port);
			// A false result from SI becomes GENERAL_ERROR, and the status values SI set are
			// passed to the caller.
			if (ret == E_SIW_RET.OK && !SI.SIOConfiguration_Set(port, portCQSIOConfiguration, portIQSIOConfiguration, out cqSioConfigurationStatus, out iqSioConfigurationStatus))
			{
				ret = E_SIW_RET.GENERAL_ERROR;
			}
			return ret;
		}

		public static E_SIW_RET SIOConfiguration_get(ushort port, ref PortSIOConfiguration_t portCQSIOConfiguration, ref PortSIOConfiguration_t portIQSIOConfiguration)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK && !SI.SIOConfiguration_Get(port, ref portCQSIOConfiguration, ref portIQSIOConfiguration))
			{
				ret = E_SIW_RET.GENERAL_ERROR;
			}
			return ret;
		}

		public static E_SIW_RET SupportedSIOConfigurations_get(ushort port, ref SupportedSIOOptions_t supportedCQSIOOptions, ref SupportedSIOOptions_t supportedIQSIOOptions)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK && !SI.SupportedSIOConfigurations_Get(port, ref supportedCQSIOOptions, ref supportedIQSIOOptions))
			{
				ret = E_SIW_RET.GENERAL_ERROR;
			}
			return ret;
		}

		#endregion

		public static E_SIW_RET Device_Firmware_upgrade(ushort port, string iolfw_file_path, ref DFU.E_DFU_RET e_dfu_ret, ref BLOB.E_BLOB_RET e_blob_ret, string password = null)
		{
			E_SIW_RET ret = _checkPort(port);
			if (ret == E_SIW_RET.OK)
			{
				// The firmware upgrade result goes into e_dfu_ret and the file-level result into
				// e_blob_ret; any result other than OK is also reported as GENERAL_ERROR.
				e_dfu_ret = DFU.Device_Firmware_upgrade(port, iolfw_file_path, ref e_blob_ret, password);
				if (e_dfu_ret != DFU.E_DFU_RET.OK)
				{
					ret = E_SIW_RET.GENERAL_ERROR;
				}
			}
			return ret;
		}
	}
}

/*
 * Connects to an IO-Link master over the chosen transport, sets up per-port state, runs the cyclic
 * telegram thread, and sends single commands to it. Connect runs a fixed sequence: it queries the
 * port count and checks it against the requested count, reads the identity strings, detects which
 * features are supported, allocates all per-port arrays, and then queries every port's status.
 * Start and Stop control the background sending thread. The flag setters (StartToOperate, PD_,
 * OD_, DU_) only mark per-port requests in _controlFlags. The SIO methods pause the thread,
 * exchange one telegram synchronously, read _commBuffer, and resume it. Switch_ON_Port and
 * Switch_OFF_Port queue a request and block until it finishes.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Net.Sockets;
using SolvoTra.SerialInterface.Modules;
using System.Collections.Generic;
using SolvoTra.SerialInterfaceWrapper;
using Peak.Can.Basic;
using VSCom.CanApi;

namespace SolvoTra.SerialInterface
{
    public partial class SI
    {
        #region Interface methods
	
	/// <summary>
        /// Connects IO-Link master
        /// </summary>
        /// <returns>Connection Result</returns>
        internal static bool Connect(ushort number_of_ports, ushort initTimeout = 1000, bool interleave = false, ushort num_of_interleaved_bytes = 4, ushort pd_slices_length = 6)
        {
            // Every goto finish before the end of the method returns this initial false; it
            // becomes true only after all ports have answered.
            bool b_result = false;

            // Filled by _sendGetPortNumber with the port count the master reports, and compared
            // below with the requested count.
            ushort a_uint16_getPortNumberAnswer = 0;
            string a_string_info = "";

            // Stream length and start address come back in the same port-number reply. They are
            // applied to _pdstreams near the end, unless PD stream configuration is in manual
            // mode.
            ushort length_of_pd_stream = 0;
            ushort start_addr_of_pd_stream = 0;

            // A requested count of 0 means "accept whatever the master reports". numOfPorts starts
            // as the requested value and is overwritten once the reply is checked.
            _masterInfo.requestedNumOfPorts = Convert.ToUInt16(number_of_ports);
            _masterInfo.interleave = interleave;
            _masterInfo.PDSlicesLength = pd_slices_length;
            _masterInfo.InterleavedBlockLength = num_of_interleaved_bytes;
            _masterInfo.numOfPorts = _masterInfo.requestedNumOfPorts;
            // The initialization timeout is kept in shared state rather than passed along, so it
            // must be set before the first exchange below.
            _InitializationTimeout_ms = initTimeout;

            // If the port-number query itself fails, Connect returns false and leaves wrongmaster
            // unchanged; the _masterInfo fields set above stay set.
            if (!_sendGetPortNumber(ref a_uint16_getPortNumberAnswer, ref length_of_pd_stream, ref start_addr_of_pd_stream))
                goto finish;

            // Requested count nonzero and the master either reports a different count or reports
            // 0: the master is flagged wrong and Connect fails. Example: requested 4, reported 8
            // gives false. Requested 4, reported 4 falls through to the final else.
            if ((_masterInfo.requestedNumOfPorts != 0) && ((_masterInfo.requestedNumOfPorts != a_uint16_getPortNumberAnswer) || (a_uint16_getPortNumberAnswer == 0)))
            {
                _masterInfo.wrongmaster = true;
                b_result = false;
                goto finish;
            }
            else if ((_masterInfo.requestedNumOfPorts == 0) && (a_uint16_getPortNumberAnswer == 0))
            {
                // Auto-detect was requested but the master reports no ports, so there is nothing
                // to connect to.
                _masterInfo.wrongmaster = true;
                b_result = false;
                goto finish;
            }
            else
            {
                // Only two cases reach here: requested 0 with a nonzero reply, or an exact match
                // of a nonzero count.
                if (a_uint16_getPortNumberAnswer != _masterInfo.requestedNumOfPorts)
                {
                    // Auto-detect case: the reported count is adopted, e.g. requested 0 and
                    // reported 8 gives numOfPorts 8. Connection continues, although wrongmaster is
                    // still set true.
                    if (_masterInfo.requestedNumOfPorts == 0)
                    {
                        _masterInfo.wrongmaster = true;
                        _masterInfo.numOfPorts = a_uint16_getPortNumberAnswer;
                    }
                    else
                    {
                        _masterInfo.wrongmaster = true;
                        _masterInfo.mastermismatch = true;
                        b_result = false;
                        goto finish;
                    }
                }
                else
                {
                    // Exact match: wrongmaster is cleared and the reported count is used.
                    _masterInfo.wrongmaster = false;
                    _masterInfo.numOfPorts = a_uint16_getPortNumberAnswer;
                }
            }

            // One buffer is shared by every _sendGetInfo call below, so each later call may
            // replace what an earlier one left in it.
            byte[] attached_data = null;

            // Each identity string is mandatory; a failed query aborts Connect with false before
            // any per-port state is allocated.
            if (!_sendGetInfo(E_INFO_t.E_INFO_VENDOR, ref a_string_info, ref attached_data))
            {
                b_result = false;
                goto finish;
            }
            // Strips a single trailing NUL character from the reply, e.g. "ABC\0" becomes "ABC". A
            // reply without one is copied whole, and an empty reply stays empty.
            if (a_string_info.Length > 0 && a_string_info[a_string_info.Length - 1] == 0)
                _masterInfo.vendor = a_string_info.Substring(0, a_string_info.Length - 1);
            else
                _masterInfo.vendor = a_string_info.Substring(0, a_string_info.Length);

            if (!_sendGetInfo(E_INFO_t.E_INFO_PRDNAME, ref a_string_info, ref attached_data))
            {
                b_result = false;
                goto finish;
            }
            if (a_string_info.Length > 0 && a_string_info[a_string_info.Length - 1] == 0)
                _masterInfo.productName = a_string_info.Substring(0, a_string_info.Length - 1);
            else
                _masterInfo.productName = a_string_info.Substring(0, a_string_info.Length);

            if (!_sendGetInfo(E_INFO_t.E_INFO_PRDID, ref a_string_info, ref attached_data))
            {
                b_result = false;
                goto finish;
            }
            if (a_string_info.Length > 0 && a_string_info[a_string_info.Length - 1] == 0)
                _masterInfo.productID = a_string_info.Substring(0, a_string_info.Length - 1);
            else
                _masterInfo.productID = a_string_info.Substring(0, a_string_info.Length);

            if (!_sendGetInfo(E_INFO_t.E_INFO_SRNNUMB, ref a_string_info, ref attached_data))
            {
                b_result = false;
                goto finish;
            }
            if (a_string_info.Length > 0 && a_string_info[a_string_info.Length - 1] == 0)
                _masterInfo.serialNumber = a_string_info.Substring(0, a_string_info.Length - 1);
            else
                _masterInfo.serialNumber = a_string_info.Substring(0, a_string_info.Length);

            if (!_sendGetInfo(E_INFO_t.E_INFO_HWREV, ref a_string_info, ref attached_data))
            {
                b_result = false;
                goto finish;
            }
            if (a_string_info.Length > 0 && a_string_info[a_string_info.Length - 1] == 0)
                _masterInfo.HWRev = a_string_info.Substring(0, a_string_info.Length - 1);
            else
                _masterInfo.HWRev = a_string_info.Substring(0, a_string_info.Length);

            if (!_sendGetInfo(E_INFO_t.E_INFO_SWREV, ref a_string_info, ref attached_data))
            {
                b_result = false;
                goto finish;
            }
            if (a_string_info.Length > 0 && a_string_info[a_string_info.Length - 1] == 0)
                _masterInfo.SWRev = a_string_info.Substring(0, a_string_info.Length - 1);
            else
                _masterInfo.SWRev = a_string_info.Substring(0, a_string_info.Length);

            if (!_sendGetInfo(E_INFO_t.E_INFO_DESC, ref a_string_info, ref attached_data))
            {
                b_result = false;
                goto finish;
            }
            if (a_string_info.Length > 0 && a_string_info[a_string_info.Length - 1] == 0)
                _masterInfo.Description = a_string_info.Substring(0, a_string_info.Length - 1);
            else
                _masterInfo.Description = a_string_info.Substring(0, a_string_info.Length);

            // Whatever attached data the preceding info queries left is used here, and only its
            // first byte counts (nonzero means true). The value is provisional: both branches of
            // the supported-function check below overwrite FWUpgradeFeature.
            if (attached_data != null)
                _masterInfo.FWUpgradeFeature = attached_data[0] == 0 ? false : true;
            else
                _masterInfo.FWUpgradeFeature = false;

            // This and the next three queries are optional. On failure the matching _masterInfo
            // field keeps its previous value and Connect goes on. VendorId is read big-endian from
            // two bytes, e.g. 0x01, 0x2A gives 0x012A.
            if (_sendGetInfo(E_INFO_t.E_INFO_VENDORID, ref a_string_info, ref attached_data))
            {
                _masterInfo.VendorId = (UInt16)((attached_data[0] << 8) | attached_data[1]);
            }

            if (_sendGetInfo(E_INFO_t.E_INFO_MASTERID, ref a_string_info, ref attached_data))
            {
                // Three bytes are combined big-endian into a 24-bit value, e.g. 0x00, 0x01, 0x02
                // gives 0x000102 (258).
                _masterInfo.MasterId = ((UInt32)attached_data[0] << 16) | ((UInt32)attached_data[1] << 8) | attached_data[2];
            }

            if (_sendGetInfo(E_INFO_t.E_INFO_MASTERTYPE, ref a_string_info, ref attached_data))
            {
                _masterInfo.MasterType = (E_MASTER_TYPE_t)attached_data[0];
            }

            if (_sendGetInfo(E_INFO_t.E_INFO_PORTTYPES, ref a_string_info, ref attached_data))
            {
                // One entry per attached byte. The array length follows the reply, not numOfPorts,
                // so the two can differ.
                _masterInfo.PortTypes = new E_PORT_TYPE_t[attached_data.Length];

                for (int i = 0; i < attached_data.Length; i++)
                {
                    _masterInfo.PortTypes[i] = (E_PORT_TYPE_t)attached_data[i];
                }
            }

            List<E_FNCID_t> supfunc = null;
            // If the master can list its supported functions, every feature flag is derived from
            // that list. Otherwise each feature is probed by sending its telegram and taking the
            // call's success as support.
            if (GetSupportedFncid_Get(ref supfunc))
            {
                _masterInfo.SupportedFunctions = supfunc;
                _si_properties.data_storage_header_telegram_supported = _masterInfo.SupportedFunctions.Contains(E_FNCID_t.DataStorageHeaderDownloadUpload);
                _si_properties.data_storage_telegram_supported = _masterInfo.SupportedFunctions.Contains(E_FNCID_t.E_FNCID_DWNDS);
                _si_properties.data_storage_short_telegram_supported = _masterInfo.SupportedFunctions.Contains(E_FNCID_t.DataStorageShortDownloadUpload);
                _masterInfo.FWUpgradeFeature = _masterInfo.SupportedFunctions.Contains(E_FNCID_t.FirmwareDownloadUpload);

                // STI revision is queried only when listed as supported; if that query fails,
                // STIRevision keeps its previous value.
                if (_masterInfo.SupportedFunctions.Contains(E_FNCID_t.GetSTIRev))
                {
                    ushort stiRev = 0;
                    if (GetSTIRev_Get(ref stiRev))
                        _masterInfo.STIRevision = stiRev;
                }
            }
            else
            {
                // Probing path: each call really sends a telegram, so this branch costs four
                // exchanges with the master.
                _si_properties.data_storage_header_telegram_supported = _sendGetDataStorageHeader(0);
                _si_properties.data_storage_telegram_supported = _sendDownloadDataStorage(0);
                _si_properties.data_storage_short_telegram_supported = _sendDownloadDataStorageShort(0);
                _masterInfo.FWUpgradeFeature = _sendFirmwareUpgradeMode(0xFF);
            }

            // All per-port state is reallocated here, discarding any state from a previous
            // connection. These arrays are indexed by port number without bounds checks elsewhere,
            // so every port argument must be below numOfPorts.
            _controlFlags = new ControlFlags_t(_masterInfo.numOfPorts);
            _switchPort = new bool[_masterInfo.numOfPorts];
            _portSetting = new PortSettings_t[_masterInfo.numOfPorts];
            _dataStorage = new DataStorage_t[_masterInfo.numOfPorts];
            _processDataIn = new byte[_masterInfo.numOfPorts][];
            _statusBytes = new byte[_masterInfo.numOfPorts][];
            _completeDeviceInfo = new CompleteDeviceInfo_t[_masterInfo.numOfPorts];
            _b_new_statusBytes = new bool[_masterInfo.numOfPorts];

            for (ushort port = 0; port < _masterInfo.numOfPorts; port++)
            {
                _switchPort[port] = false;

                _portSetting[port] = new PortSettings_t();
                _dataStorage[port] = new DataStorage_t(port);
                // Each port gets a 36-byte process-data input buffer and 2 status bytes;
                // StatusBytes_Get copies exactly these 2 bytes.
                _processDataIn[port] = new byte[36];
                _statusBytes[port] = new byte[2];
                // Device info stays null until something fills it, so readers must handle null per
                // port.
                _completeDeviceInfo[port] = null;
                _b_new_statusBytes[port] = false;
            }

            // The stream table is rebuilt for the new port count before any length is applied to
            // it.
            _pdstreams = new PDStreams_t(_masterInfo.numOfPorts);

            // In MANUAL mode the stream layout is left for separate configuration; otherwise the
            // length and start address from the port-number reply are used.
            if (_epdstreamconfigmode != E_PDSTREAMCONFIG_MODE_t.MANUAL)
                _pdstreams.SetPDStreamLength(length_of_pd_stream, start_addr_of_pd_stream);

            // Every port's status must be read successfully. One failure aborts with false,
            // leaving _connectedToTheMaster unset even though the arrays above are already
            // reallocated.
            for (UInt16 i = 0; i < _masterInfo.numOfPorts; i++)
            {
                // Get port status
                if (!_sendGetPortStatus(i))
                {
                    b_result = false;
                    goto finish;
                }
            }

            // Set only after every step has succeeded; no earlier exit reaches this line.
            _connectedToTheMaster = true;

            b_result = true;

        finish:

            return b_result;
        }
	
	/// <summary>
        /// Disconnects IO-Link master
        /// </summary>
        public static bool Disconnect()
        {
            // Cleared before closing, so the flag is false even if closing the transport throws.
            _connectedToTheMaster = false;

            // Any exception from closing the transport is swallowed and reported as false.
            // Disconnect does not touch the sending thread or _isOperating.
            try
            {
                switch (_comInterface)
                {
                    case E_COMINTERFACE_t.TCPIP:
                        _Socket.Close();
                        break;
                    case E_COMINTERFACE_t.AARDVARK:
                        AardvarkApi.aa_close(_aardvarkHandle);
                        break;
                    case E_COMINTERFACE_t.USB_CAN_PLUS:
                        _canDevice.Close();
                        break;
                    // The virtual port has no handle to close, so it simply reports success.
                    case E_COMINTERFACE_t.DT_VIRTUAL_PORT:
                        break;
                    case E_COMINTERFACE_t.USB_FTDI_USB_SPI:
                        _RV18_port.Close();
                        break;
                    case E_COMINTERFACE_t.SERIALPORT:
                        _serialPort.Close();
                        break;
                    case E_COMINTERFACE_t.PEAK_PCAN_USB:
                        PCANBasic.Uninitialize(m_PcanHandle);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
	
	/// <summary>
        /// Starts cyclic telegram sending
        /// </summary>
        /// <param name="cycleTime">Cycle time in millisec</param>
        /// <returns>Start result</returns>
        internal static bool Start(ushort cycleTime, bool shortISDUGetTelegram = false)
        {
            // Guards against a second sending thread: a call while already operating returns false
            // and changes nothing.
            if (!_isOperating)
            {
                _isOperating = true;
                // Clears per-port requests left from an earlier run, so they are not acted on once
                // the new thread starts. Requires _controlFlags, which Connect allocates.
                _controlFlags.Clear();
                _telegramSending = true;
                _cycleTime = cycleTime;

                // Chooses 5 or 6 additional bytes for ISDU-get telegrams, kept in shared state for
                // the rest of the class.
                if (shortISDUGetTelegram)
                    _ISDUGetTelegramAdditionalBytes = 5;
                else
                    _ISDUGetTelegramAdditionalBytes = 6;

                // The interleave buffer uses the block length stored by Connect, so a new Connect
                // followed by Start picks up changed settings.
                _interleaveRequestBuffer = new InterleaveRequestBuffer_t(_masterInfo.InterleavedBlockLength);

                //Start Sending-Thread
                _backgroundWorkerTelegramSending = new Thread(_telegramSendingThread);
                // The thread is started only after all shared fields above are set, so it never
                // sees a half-prepared state.
                _backgroundWorkerTelegramSending.Start();
                return true;
            }

            return false;
        }
	
	/// <summary>
        /// Stops cyclic telegram sending
        /// </summary>
        internal static void Stop()
        {
            // Clearing both flags lets the sending thread's loop end; Stop does not force it.
            _isOperating = false;
            _telegramSending = false;

            try
            {
                // Waits at most 2000 ms and then returns even if the thread is still running.
                // Exceptions are ignored, e.g. a null thread field when Start was never called.
                _backgroundWorkerTelegramSending.Join(2000);
            }
            catch { }
        }
	
	/// <summary>
        /// Tells, if the connection has been disconnected
        /// </summary>
        /// <returns>True: disconnected</returns>
        internal static bool Is_ConnectionDisconnected()
        {
            // Strictly more than 6: a count of 6 still reads as connected, 7 reads as
            // disconnected.
            if (_missedTelegrams > 6)
                return true;

            return false;
        }
	
	/// <summary>
        /// Switches port on
        /// </summary>
        internal static bool Switch_ON_Port(ushort port)
        {
            // Four-byte telegram: command code, total length and port in bytes 0–2, then the
            // checksum added over the whole length.
            ushort length = 4;

            byte[] telegram = new byte[length];
            telegram[0] = 14;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;

            // Set checksum byte
            _addChecksumByte(telegram, length);

            // Add to command-buffer
            _bufferMutex.WaitOne();
            // The request is queued under _bufferMutex and not sent here. The third argument is
            // ten cycle times, e.g. 100 for a 10 ms cycle. The method blocks in request.Wait() and
            // returns its result.
            Request_t request = new Request_t(telegram, true, _cycleTime * 10);
            _commBuffer.commandBuffer.Add(request);
            _bufferMutex.ReleaseMutex();

            return request.Wait();
        }
	
	/// <summary>
        /// Switches port off
        /// </summary>
        /// <param name="port">port number</param>
        internal static bool Switch_OFF_Port(ushort port)
        {
            ushort length = 4;

            byte[] telegram = new byte[length];
            // Same layout and queuing as Switch_ON_Port; only the command code differs.
            telegram[0] = 13;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;

            // Set checksum byte
            _addChecksumByte(telegram, length);

            // Add to command-buffer
            _bufferMutex.WaitOne();
            // Queued for the sending thread like the switch-on request, with the same ten-cycle
            // value and the same blocking Wait().
            Request_t request = new Request_t(telegram, true, _cycleTime * 10);
            _commBuffer.commandBuffer.Add(request);
            _bufferMutex.ReleaseMutex();

            return request.Wait();
        }
	
	/// <summary>
        /// Sets the SIO configuration in CQ and IQ
        /// </summary>
        /// <param name="port">port number</param>
        /// <param name="portCQSIOConfiguration">configuration for C/Q</param>
        /// <param name="portIQSIOConfiguration">configuration for IQ (optional)</param>
        internal static bool SIOConfiguration_Set(ushort port, PortSIOConfiguration_t portCQSIOConfiguration, PortSIOConfiguration_t portIQSIOConfiguration, out E_SIO_CONFIGURATION_STATUS_t cqSioConfigurationStatus, out E_SIO_CONFIGURATION_STATUS_t iqSioConfigurationStatus)
        {
            // Both statuses start at NONE, so every return path leaves defined out values,
            // including a failed exchange.
            cqSioConfigurationStatus = E_SIO_CONFIGURATION_STATUS_t.NONE;
            iqSioConfigurationStatus = E_SIO_CONFIGURATION_STATUS_t.NONE;

            // Pausing the cyclic thread lets the synchronous exchange below use _commBuffer alone.
            // Each return path below resumes it.
            _pauseTelegramSendingThread();

            // A null CQ configuration falls back to Default, while a null IQ configuration becomes
            // NotApplicable, so the telegram always carries four configuration bytes.
            if (portCQSIOConfiguration == null)
            {
                portCQSIOConfiguration = PortSIOConfiguration_t.Default;
            }
            if (portIQSIOConfiguration == null)
            {
                portIQSIOConfiguration = PortSIOConfiguration_t.NotApplicable;
            }

            ushort length = 8;

            byte[] telegram = new byte[length];
            // Layout: code 43, length 8, port, CQ input and output, IQ input and output, then the
            // checksum.
            telegram[0] = 43;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            telegram[3] = portCQSIOConfiguration.EncodeInputConfiguration();
            telegram[4] = portCQSIOConfiguration.EncodeOutputConfiguration();
            telegram[5] = portIQSIOConfiguration.EncodeInputConfiguration();
            telegram[6] = portIQSIOConfiguration.EncodeOutputConfiguration();

            // Set checksum byte
            _addChecksumByte(telegram, length);

            // Send synchron
            bool acknSBC = _sendTelegramSynchron(telegram, length, 1000, false, false, 6);
            // Three levels must pass: the exchange itself, a zero general status in answer byte 3,
            // and then the per-channel status bytes.
            if (acknSBC)
            {
                if (_commBuffer.answerBuffer[3] == 0)
                {
                    // A reply of up to 6 bytes carries only a CQ status in byte 4, and the IQ
                    // status stays NONE. A longer reply carries CQ in byte 4 and IQ in byte 5.
                    if (_commBuffer.numOfBytes <= 6)
                    {
                        //CQ
                        if (_commBuffer.answerBuffer[4] == 0)
                        {
                            cqSioConfigurationStatus = E_SIO_CONFIGURATION_STATUS_t.SUCCESS;

                            _continueTelegramSendingThread();
                            return true;
                        }
                        else
                        {
                            cqSioConfigurationStatus = (E_SIO_CONFIGURATION_STATUS_t)_commBuffer.answerBuffer[4];

                            _continueTelegramSendingThread();
                            return false;
                        }
                    }
                    else
                    {
                        // Success needs both channel bytes to be zero. Otherwise both bytes are
                        // cast into the out values as they stand, so one channel may hold the cast
                        // of 0 while the other reports its error.
                        if ((_commBuffer.answerBuffer[4] == 0) && (_commBuffer.answerBuffer[5] == 0))
                        {
                            cqSioConfigurationStatus = E_SIO_CONFIGURATION_STATUS_t.SUCCESS;
                            iqSioConfigurationStatus = E_SIO_CONFIGURATION_STATUS_t.SUCCESS;

                            _continueTelegramSendingThread();
                            return true;
                        }
                        else
                        {
                            //CQ
                            cqSioConfigurationStatus = (E_SIO_CONFIGURATION_STATUS_t)_commBuffer.answerBuffer[4];

                            //IQ
                            iqSioConfigurationStatus = (E_SIO_CONFIGURATION_STATUS_t)_commBuffer.answerBuffer[5];


                            _continueTelegramSendingThread();
                            return false;
                        }
                    }
                }
                else
                {
                    _continueTelegramSendingThread();
                    return false;
                }
            }
            else
            {
                _continueTelegramSendingThread();
                return false;
            }
        }
	
	/// <summary>
        /// Gets the SIO configuration in CQ and IQ
        /// </summary>
        /// <param name="port">port number</param>
        internal static bool SIOConfiguration_Get(ushort port, ref PortSIOConfiguration_t portCQSIOConfiguration, ref PortSIOConfiguration_t portIQSIOConfiguration)
        {
            // The cyclic thread is paused for the synchronous exchange and resumed on every return
            // path.
            _pauseTelegramSendingThread();

            ushort length = 4;

            byte[] telegram = new byte[length];
            // Code 44 request: code, length 4, port, then the checksum.
            telegram[0] = 44;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;

            // Set checksum byte
            _addChecksumByte(telegram, length);

            // Send synchron
            bool acknSBC = _sendTelegramSynchron(telegram, length, 1000, false, false, 6);
            if (acknSBC)
            {
                // Needs a zero general status and at least 6 reply bytes; otherwise false is
                // returned and both ref arguments are left unchanged.
                if ((_commBuffer.answerBuffer[3] == 0) && !(_commBuffer.numOfBytes < 6))
                {
                    //CQ
                    portCQSIOConfiguration = new PortSIOConfiguration_t()
                    {
                        DigitalInputMode = (E_DI_MODE_t)((byte)(_commBuffer.answerBuffer[4] & 0b00000011)),
                        DigitalInputCurrentStrength = (E_DI_CURRENT_STRENGTH_t)((byte)((_commBuffer.answerBuffer[4] & 0b00110000) >> 4)),
                        DigitalInputThreshold = (E_DI_THRESHOLD_t)((byte)((_commBuffer.answerBuffer[4] & 0b11000000) >> 6)),
                        DigitalOutputMode = (E_DO_MODE_t)((byte)(_commBuffer.answerBuffer[5] & 0b00000011)),
                        DigitalOutputSlope = (E_DO_SLOPE_t)((byte)((_commBuffer.answerBuffer[5] & 0b00110000) >> 4))
                    };

                    //IQ
                    if (_commBuffer.numOfBytes == 9)
                    {
                        // A 9-byte reply carries full IQ input and output bytes at positions 6 and
                        // 7.
                        portIQSIOConfiguration = new PortSIOConfiguration_t()
                        {
                            DigitalInputMode = (E_DI_MODE_t)((byte)(_commBuffer.answerBuffer[6] & 0b00000011)),
                            DigitalInputCurrentStrength = (E_DI_CURRENT_STRENGTH_t)((byte)((_commBuffer.answerBuffer[6] & 0b00110000) >> 4)),
                            DigitalInputThreshold = (E_DI_THRESHOLD_t)((byte)((_commBuffer.answerBuffer[6] & 0b11000000) >> 6)),
                            DigitalOutputMode = (E_DO_MODE_t)((byte)(_commBuffer.answerBuffer[7] & 0b00000011)),
                            DigitalOutputSlope = (E_DO_SLOPE_t)((byte)((_commBuffer.answerBuffer[7] & 0b00110000) >> 4))
                        };
                    }
                    else if (_commBuffer.numOfBytes == 8)
                    {
                        // An 8-byte reply carries only the IQ input byte, so the output mode and
                        // slope are marked NOT_APPLICABLE.
                        portIQSIOConfiguration = new PortSIOConfiguration_t()
                        {
                            DigitalInputMode = (E_DI_MODE_t)((byte)(_commBuffer.answerBuffer[6] & 0b00000011)),
                            DigitalInputCurrentStrength = (E_DI_CURRENT_STRENGTH_t)((byte)((_commBuffer.answerBuffer[6] & 0b00110000) >> 4)),
                            DigitalInputThreshold = (E_DI_THRESHOLD_t)((byte)((_commBuffer.answerBuffer[6] & 0b11000000) >> 6)),
                            DigitalOutputMode = (E_DO_MODE_t.NOT_APPLICABLE),
                            DigitalOutputSlope = (E_DO_SLOPE_t.NOT_APPLICABLE)
                        };
                    }
                    else
                    {
                        // Any other length (6, 7, or over 9) is treated as having no IQ channel.
                        portIQSIOConfiguration = PortSIOConfiguration_t.NotApplicable;
                    }

                    _continueTelegramSendingThread();
                    return true;
                }
                else
                {
                    _continueTelegramSendingThread();
                    return false;
                }
            }
            else
            {
                _continueTelegramSendingThread();
                return false;
            }
        }
	
	/// <summary>
	/// Reads which SIO options a port supports, as bitmasks in which each set bit adds one option.
	/// Bytes 4 and 5 hold the CQ input and output masks, and bytes 6 and 7 the IQ ones. The bit
	/// positions differ from the packed fields used by SIOConfiguration_Get. On failure both ref
	/// arguments are left unchanged.
	/// </summary>
	internal static bool SupportedSIOConfigurations_Get(ushort port, ref SupportedSIOOptions_t supportedCQSIOOptions, ref SupportedSIOOptions_t supportedIQSIOOptions)
        {
            _pauseTelegramSendingThread();

            ushort length = 4;

            byte[] telegram = new byte[length];
            // Code 45 request with the same four-byte layout as the get request.
            telegram[0] = 45;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;

            // Set checksum byte
            _addChecksumByte(telegram, length);

            // Send synchron
            bool acknSBC = _sendTelegramSynchron(telegram, length, 1000, false, false, 6);
            if (acknSBC)
            {
                // Requires a zero general status and at least 9 reply bytes, because the IQ masks
                // at bytes 6 and 7 are always read.
                if ((_commBuffer.answerBuffer[3] == 0) && !(_commBuffer.numOfBytes < 9))
                {
                    //CQ
                    supportedCQSIOOptions = new SupportedSIOOptions_t();

                    //DI_MODE
                    if ((_commBuffer.answerBuffer[4] & 0b00000001) == 0b00000001)
                    {
                        supportedCQSIOOptions.DigitalInputModeOptions.Add(E_DI_MODE_t.NO_DIGITAL_INPUT);
                    }
                    // Masking and shifting then comparing with 1 tests the same single bit as the
                    // plain mask tests below.
                    if ((_commBuffer.answerBuffer[4] & 0b00000010) >> 1 == 0b00000001)
                    {
                        supportedCQSIOOptions.DigitalInputModeOptions.Add(E_DI_MODE_t.DIGITAL_INPUT);
                    }
                    if ((_commBuffer.answerBuffer[4] & 0b00000100) >> 2 == 0b00000001)
                    {
                        supportedCQSIOOptions.DigitalInputModeOptions.Add(E_DI_MODE_t.DIGITAL_INPUT_QUALIFIED);
                    }

                    //DI_CURRENT_STRENGTH
                    if ((_commBuffer.answerBuffer[4] & 0b00001000) == 0b00001000)
                    {
                        supportedCQSIOOptions.DigitalInputCurrentStrengthOptions.Add(E_DI_CURRENT_STRENGTH_t.NOT_APPLICABLE);
                    }
                    if ((_commBuffer.answerBuffer[4] & 0b00010000) == 0b00010000)
                    {
                        supportedCQSIOOptions.DigitalInputCurrentStrengthOptions.Add(E_DI_CURRENT_STRENGTH_t.HIGH);
                    }
                    if ((_commBuffer.answerBuffer[4] & 0b00100000) == 0b00100000)
                    {
                        supportedCQSIOOptions.DigitalInputCurrentStrengthOptions.Add(E_DI_CURRENT_STRENGTH_t.LOW);
                    }

                    //DI_THRESHOLD
                    if ((_commBuffer.answerBuffer[4] & 0b01000000) == 0b01000000)
                    {
                        supportedCQSIOOptions.DigitalInputThresholdOptions.Add(E_DI_THRESHOLD_t.STANDARD_THRESHOLD);
                    }
                    if ((_commBuffer.answerBuffer[4] & 0b10000000) == 0b10000000)
                    {
                        supportedCQSIOOptions.DigitalInputThresholdOptions.Add(E_DI_THRESHOLD_t.LOW_THRESHOLD);
                    }

                    //DO_MODE
                    if ((_commBuffer.answerBuffer[5] & 0b00000001) == 0b00000001)
                    {
                        supportedCQSIOOptions.DigitalOutputModeOptions.Add(E_DO_MODE_t.NO_DIGITAL_OUTPUT);
                    }
                    if ((_commBuffer.answerBuffer[5] & 0b00000010) >> 1 == 0b00000001)
                    {
                        supportedCQSIOOptions.DigitalOutputModeOptions.Add(E_DO_MODE_t.DIGITAL_OUTPUT);
                    }
                    if ((_commBuffer.answerBuffer[5] & 0b00000100) >> 2 == 0b00000001)
                    {
                        supportedCQSIOOptions.DigitalOutputModeOptions.Add(E_DO_MODE_t.DIGITAL_OUTPUT_PROTECTED);
                    }

                    //DO_SLOPE
                    if ((_commBuffer.answerBuffer[5] & 0b00001000) == 0b00001000)
                    {
                        supportedCQSIOOptions.DigitalOutputSlopeOptions.Add(E_DO_SLOPE_t.STRONG_ACTUATOR_SLOPE);
                    }
                    if ((_commBuffer.answerBuffer[5] & 0b00010000) == 0b00010000)
                    {
                        supportedCQSIOOptions.DigitalOutputSlopeOptions.Add(E_DO_SLOPE_t.WEAK_ACTUATOR_SLOPE);
                    }

                    //IQ not supported if the compete register is 0x00
                    if ((_commBuffer.answerBuffer[6] != 0x00) || (_commBuffer.answerBuffer[7] != 0x00))
                    {
                        supportedIQSIOOptions = new SupportedSIOOptions_t();

                        //DI_MODE
                        if ((_commBuffer.answerBuffer[6] & 0b00000001) == 0b00000001)
                        {
                            supportedIQSIOOptions.DigitalInputModeOptions.Add(E_DI_MODE_t.NO_DIGITAL_INPUT);
                        }
                        if ((_commBuffer.answerBuffer[6] & 0b00000010) >> 1 == 0b00000001)
                        {
                            supportedIQSIOOptions.DigitalInputModeOptions.Add(E_DI_MODE_t.DIGITAL_INPUT);
                        }
                        if ((_commBuffer.answerBuffer[6] & 0b00000100) >> 2 == 0b00000001)
                        {
                            supportedIQSIOOptions.DigitalInputModeOptions.Add(E_DI_MODE_t.DIGITAL_INPUT_QUALIFIED);
                        }

                        //DI_CURRENT_STRENGTH
                        if ((_commBuffer.answerBuffer[6] & 0b00001000) == 0b00001000)
                        {
                            supportedIQSIOOptions.DigitalInputCurrentStrengthOptions.Add(E_DI_CURRENT_STRENGTH_t.NOT_APPLICABLE);
                        }
                        if ((_commBuffer.answerBuffer[6] & 0b00010000) == 0b00010000)
                        {
                            supportedIQSIOOptions.DigitalInputCurrentStrengthOptions.Add(E_DI_CURRENT_STRENGTH_t.HIGH);
                        }
                        if ((_commBuffer.answerBuffer[6] & 0b00100000) == 0b00100000)
                        {
                            supportedIQSIOOptions.DigitalInputCurrentStrengthOptions.Add(E_DI_CURRENT_STRENGTH_t.LOW);
                        }

                        //DI_THRESHOLD
                        if ((_commBuffer.answerBuffer[6] & 0b01000000) == 0b01000000)
                        {
                            supportedIQSIOOptions.DigitalInputThresholdOptions.Add(E_DI_THRESHOLD_t.STANDARD_THRESHOLD);
                        }
                        if ((_commBuffer.answerBuffer[6] & 0b10000000) == 0b10000000)
                        {
                            supportedIQSIOOptions.DigitalInputThresholdOptions.Add(E_DI_THRESHOLD_t.LOW_THRESHOLD);
                        }

                        //DO_MODE
                        if ((_commBuffer.answerBuffer[7] & 0b00000001) == 0b00000001)
                        {
                            supportedIQSIOOptions.DigitalOutputModeOptions.Add(E_DO_MODE_t.NO_DIGITAL_OUTPUT);
                        }
                        if ((_commBuffer.answerBuffer[7] & 0b00000010) >> 1 == 0b00000001)
                        {
                            supportedIQSIOOptions.DigitalOutputModeOptions.Add(E_DO_MODE_t.DIGITAL_OUTPUT);
                        }
                        if ((_commBuffer.answerBuffer[7] & 0b00000100) >> 2 == 0b00000001)
                        {
                            supportedIQSIOOptions.DigitalOutputModeOptions.Add(E_DO_MODE_t.DIGITAL_OUTPUT_PROTECTED);
                        }

                        //DO_SLOPE
                        if ((_commBuffer.answerBuffer[7] & 0b00001000) == 0b00001000)
                        {
                            supportedIQSIOOptions.DigitalOutputSlopeOptions.Add(E_DO_SLOPE_t.STRONG_ACTUATOR_SLOPE);
                        }
                        if ((_commBuffer.answerBuffer[7] & 0b00010000) == 0b00010000)
                        {
                            supportedIQSIOOptions.DigitalOutputSlopeOptions.Add(E_DO_SLOPE_t.WEAK_ACTUATOR_SLOPE);
                        }
                    }
                    else
                    {
                        // Null rather than an empty options object marks a port with no IQ
                        // channel.
                        supportedIQSIOOptions = null;
                    }

                    _continueTelegramSendingThread();
                    return true;
                }
                else
                {
                    _continueTelegramSendingThread();
                    return false;
                }
            }
            else
            {
                _continueTelegramSendingThread();
                return false;
            }
        }
	
	/// <summary>
        /// Set StartToOperate for this port
        /// </summary>
        /// <param name="port">port number</param>
        internal static void StartToOperate(ushort port)
        {
            // Only marks a request for this port in _controlFlags under _controlBytesMutex;
            // nothing is sent here. Start clears all such flags. The port must be below
            // numOfPorts.
            _controlBytesMutex.WaitOne();
            _controlFlags.startToOperatePort[port] = true;
            _controlBytesMutex.ReleaseMutex();
        }
	
	/// <summary>
        /// Clear data storage of this port
        /// </summary>
        /// <param name="port">port number</param>
        internal static void DS_Clear(ushort port)
        {
            // Marks the port's data-storage delete request; like the other flag setters it sends
            // nothing itself.
            _controlFlags.dsDeletePort[port] = true;
        }
	
	        #region ProcessData

        /// <summary>
        /// Start cyclic request for process data of this port
        /// </summary>
        /// <param name="port">port number</param>
        internal static void PD_Start(ushort port)
        {
            // Start and stop are separate flags, so setting one does not clear the other, and both
            // can be pending at once.
            _controlBytesMutex.WaitOne();

            _controlFlags.pdStartPort[port] = true;

            _controlBytesMutex.ReleaseMutex();
        }
	
	/// <summary>
        /// Stop cyclic request for process data of this port
        /// </summary>
        /// <param name="port">port number</param>
        internal static void PD_Stop(ushort port)
        {
            // Sets the stop flag without clearing a pending start flag for the same port.
            _controlBytesMutex.WaitOne();

            _controlFlags.pdStopPort[port] = true;

            _controlBytesMutex.ReleaseMutex();
        }

        #endregion

        #region OnboardDiagnosis

        /// <summary>
        /// Start cyclic request for the onboard diagnosis service
        /// </summary>
        internal static void OD_Start(ushort port)
        {
            // Same pattern as the process-data flags, using the onboard-diagnosis start array.
            _controlBytesMutex.WaitOne();

            _controlFlags.odStartPort[port] = true;

            _controlBytesMutex.ReleaseMutex();
        }
	
	/// <summary>
        /// Stop cyclic request for the onboard diagnosis service
        /// </summary>
        internal static void OD_Stop(ushort port)
        {
            // Onboard-diagnosis stop is its own flag and does not reset odStartPort.
            _controlBytesMutex.WaitOne();

            _controlFlags.odStopPort[port] = true;

            _controlBytesMutex.ReleaseMutex();
        }

        #endregion

        #region DeviceUpload

        /// <summary>
        /// Start cyclic request for the device upload service
        /// </summary>
        internal static void DU_Start(ushort port)
        {
            // Same pattern again for the device-upload service.
            _controlBytesMutex.WaitOne();

            _controlFlags.duStartPort[port] = true;

            _controlBytesMutex.ReleaseMutex();
        }
	
	/// <summary>
        /// Stop cyclic request for the device upload service
        /// </summary>
        internal static void DU_Stop(ushort port)
        {
            // Device-upload stop is a separate flag from duStartPort.
            _controlBytesMutex.WaitOne();

            _controlFlags.duStopPort[port] = true;

            _controlBytesMutex.ReleaseMutex();
        }

        #endregion

        #region StatusBytes

        /// <summary>
        /// Get status bytes of this port
        /// </summary>
        /// <param name="port">port number</param>
        /// <param name="status">status bytes</param>
        /// <param name="b_new_statusBytes">tells wether the status has been changed</param>
        internal static void StatusBytes_Get(ushort port, ref byte[] status, ref bool b_new_statusBytes)
        {
            // Reads and resets in one step under _statusBytesMutex: the caller gets the change
            // flag and it is cleared, so a second call returns false until the flag is set again.
            // The status array must hold at least 2 bytes.
            _statusBytesMutex.WaitOne();
            Array.Copy(_statusBytes[port], status, 2);
            b_new_statusBytes = _b_new_statusBytes[port];
            _b_new_statusBytes[port] = false;
            _statusBytesMutex.ReleaseMutex();
        }

        #endregion

        #endregion
    }
}

/*
 * Sends telegrams to the master and collects its answers over the serial port, Aardvark and FTDI
 * SPI adapters and two CAN adapters. Serial and CAN receive paths pass their bytes to
 * _dataReceivedTCP, while the Aardvark paths fill _commBuffer directly and set its answer flag.
 * The connection-phase requests build [function id][length][payload][checksum] telegrams, send
 * them with _sendTelegramSynchron and then read fixed offsets of _commBuffer.answerBuffer, each
 * after checking that the answer is long enough. Port settings and process data stream layout are
 * updated from those answers, and a UDP listener, two IO-Link code decoders and a serial port
 * lister complete the file.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using Peak.Can.Basic;

namespace SolvoTra.SerialInterface
{
    public partial class SI
    {
        #region Serial port

        /// <summary>
        /// Collects the received bytes; a telegram is complete when its length byte is reached.
        /// </summary>
        private static void _dataReceivedSerial(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Reads all bytes available at this moment; the rest of a telegram may arrive in
                // later events, and the shared handler assembles them.
                int bytes = _serialPort.BytesToRead;
                byte[] RXbuffer = new byte[bytes];
                bytes = _serialPort.Read(RXbuffer, 0, bytes);
                // Serial bytes take the same assembly path as TCP data, so one handler decides
                // when a telegram is complete.
                _dataReceivedTCP(RXbuffer, bytes);
            }
            catch { }
        }

        /// <summary>
        /// Any write exception is turned into false, so callers only see success or failure.
        /// </summary>
        private static bool _serialPortWrite(byte[] telegram, int telegramLength)
        {
            try
            {
                _serialPort.Write(telegram, 0, telegramLength);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item1 is the port name, Item2 the name shown to the user. Without WMI (e.g. on Mono)
        /// both items are the plain port name.
        /// </summary>
        public static List<Tuple<string, string>> SerialPortNames_GetDetailed()
        {
            List<Tuple<string, string>> detPorts = new List<Tuple<string, string>>();
            try
            {
                // Queries WMI on the local machine for plug-and-play devices without a
                // configuration error.
                ManagementScope ms = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\CIMV2");
                ms.Connect();
                ObjectQuery objQuery = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, objQuery))
                {
                    foreach (ManagementObject obj in searcher.Get())
                    {
                        object captionObj = obj["Caption"];
                        // Only devices whose caption holds "(COM" are serial ports; the caption is
                        // shown to the user.
                        if (captionObj != null && captionObj.ToString().Contains("(COM"))
                        {
                            string portName = captionObj.ToString();
                            // The text from the last "(COM" on, without parentheses, is the port
                            // name: "USB Serial Port (COM3)" gives "COM3".
                            string comString = portName.Substring(portName.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);
                            detPorts.Add(new Tuple<string, string>(comString, portName));
                        }
                    }
                }
            }
            catch
            {
                // Any failure, including one midway, discards the partial list and falls back to
                // the plain port names.
                detPorts.Clear();
                foreach (string name in SerialPort.GetPortNames())
                {
                    detPorts.Add(new Tuple<string, string>(name, name));
                }
            }
            return detPorts;
        }

        #endregion

        #region Synchronous requests of the connection phase

        /// <summary>
        /// GETPDI: number of ports, then the PD-out and PD-in stream lengths (big-endian).
        /// </summary>
        private static bool _sendGetPortNumber(ref ushort numberOfPorts, ref ushort pdinstreamlength, ref ushort pdoutstreamlength)
        {
            byte[] telegram = new byte[3];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETPDI;
            telegram[1] = 3;
            _addChecksumByte(telegram, 3);

            // Seven octets are needed: id, length, port count and two 16-bit lengths.
            if (_sendTelegramSynchron(telegram, 3, _InitializationTimeout_ms, false, false, 6) && _commBuffer.answerBuffer.Count >= 7)
            {
                numberOfPorts = _commBuffer.answerBuffer[2];
                // The answer sends the PD-out length before the PD-in length, the reverse of the
                // parameter order.
                pdoutstreamlength = (ushort)((_commBuffer.answerBuffer[3] << 8) | _commBuffer.answerBuffer[4]);
                pdinstreamlength = (ushort)((_commBuffer.answerBuffer[5] << 8) | _commBuffer.answerBuffer[6]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// GETINFO: text answers end at the first zero byte; attached_data holds the raw answer
        /// bytes (without id and checksum).
        /// </summary>
        private static bool _sendGetInfo(E_INFO_t e_info, ref string info, ref byte[] attached_data)
        {
            byte[] telegram = new byte[4];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETINFO;
            telegram[1] = 4;
            telegram[2] = (byte)e_info;
            _addChecksumByte(telegram, 4);

            // The length and the answer offsets below need at least four octets.
            if (!_sendTelegramSynchron(telegram, 4, _InitializationTimeout_ms, false, false, 6) || _commBuffer.answerBuffer.Count < 4)
            {
                return false;
            }

            // Octet 1 is the telegram length; the payload starts at octet 3 and leaves out the
            // first three octets and the checksum, so a length of 10 gives the 6 octets at indexes
            // 3 to 8.
            byte[] answer = _commBuffer.answerBuffer.GetRange(3, Math.Max(_commBuffer.answerBuffer[1] - 4, 0)).ToArray();
            if (e_info > E_INFO_t.E_INFO_DESC)
            {
                // IDs, master type and port types are raw bytes; an empty answer means "not reported".
                attached_data = answer;
                return answer.Length > 0;
            }
            // Text ends at the first zero octet, or at the end of the payload when there is none.
            int textLength = Array.IndexOf(answer, (byte)0);
            if (textLength < 0)
            {
                textLength = answer.Length;
            }
            info = System.Text.Encoding.UTF8.GetString(answer, 0, textLength);
            // Octets after the terminating zero become attached_data, otherwise null: "ABC", 0, x,
            // y gives info "ABC" and {x, y}, while "ABC", 0 gives null.
            attached_data = (textLength + 1 < answer.Length) ? answer.Skip(textLength + 1).ToArray() : null;
            return true;
        }

        /// <summary>
        /// GETCNFPAR: stores the master's port configuration in the port settings.
        /// </summary>
        private static bool _sendGetPortStatus(ushort port)
        {
            byte[] telegram = new byte[4];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETCNFPAR;
            telegram[1] = 4;
            telegram[2] = (byte)port;
            _addChecksumByte(telegram, 4);

            // Octets 3 to 39 are read below, so shorter answers are rejected.
            if (!_sendTelegramSynchron(telegram, 4, _InitializationTimeout_ms, false, false, 6) || _commBuffer.answerBuffer.Count < 40)
            {
                return false;
            }

            List<byte> a = _commBuffer.answerBuffer;
            PortSettings_t setting = _portSetting[port];
            setting.e_operatingmode = (E_OPERATINGMODE_t)a[3];
            setting.e_portcycle = (E_PORTCYCLE_t)a[4];
            // The 16-bit value is multiplied by 100: 0x0014 gives 2000.
            setting.cycletime = (uint)((a[5] << 8) | a[6]) * 100;
            setting.pd_in_length = a[7];
            setting.pd_out_length = a[10];
            setting.vendorID = (ushort)((a[13] << 8) | a[14]);
            setting.deviceID = (uint)((a[15] << 24) | (a[16] << 16) | (a[17] << 8) | a[18]);
            // Octets 19 to 34 hold the serial number; trailing zero octets are trimmed.
            setting.serialnumber = System.Text.Encoding.ASCII.GetString(a.GetRange(19, 16).ToArray()).TrimEnd('\0');
            setting.e_inspectionlevel = (E_INSPECTIONLEVEL_t)a[35];
            setting.e_dsactivationstate = (E_DSACTIVATIONSTATE_t)a[36];
            setting.e_dsdownload = (E_DSENABLE_t)a[37];
            setting.e_dsupload = (E_DSENABLE_t)a[38];
            setting.revisionID = a[39];
            // The IQ behaviour octet is read only from answers longer than 41 octets; otherwise
            // the port keeps its earlier value.
            if (a.Count > 41)
            {
                setting.iqBehavior = (E_IQBEHAVIOR_t)a[40];
            }

            // The stream layout changes only in AUTOMATIC and READFROMTHEMASTER modes; in MANUAL
            // only the port settings above are updated.
            if (_epdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.AUTOMATIC)
            {
                // The streams follow the master's port configuration.
                _pdstreams.SetIqDigitalInputlength(port, a[9], true);
                _pdstreams.SetIqDigitalOutputlength(port, a[12], true);
                // Also recomputes the positions of all ports in both streams.
                _setPDLength(port, a[7], a[10]);
            }
            else if (_epdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.READFROMTHEMASTER)
            {
                // Lengths and positions are taken over as the master reports them, without
                // recomputing other ports.
                _pdstreams.SetPDInlength(port, a[7], false);
                _pdstreams.SetPDInPosition(port, a[8]);
                _pdstreams.SetPDOutlength(port, a[10], false);
                _pdstreams.SetPDOutPosition(port, a[11]);
            }
            return true;
        }

        /// <summary>
        /// Probes used when the master cannot list its functions: a function counts as supported
        /// when the master answers its telegram.
        /// </summary>
        private static bool _sendGetDataStorageHeader(ushort port)
        {
            // These probes return whether the master answered the telegram, not what it answered.
            return _sendProbe((byte)E_FNCID_t.DataStorageHeaderDownloadUpload, (byte)port);
        }

        private static bool _sendDownloadDataStorage(ushort port)
        {
            return _sendProbe((byte)E_FNCID_t.E_FNCID_DWNDS, (byte)port);
        }

        private static bool _sendDownloadDataStorageShort(ushort port)
        {
            return _sendProbe((byte)E_FNCID_t.DataStorageShortDownloadUpload, (byte)port, (byte)E_DS_DOWNLOAD_COMMAND_t.GETVALIDITY);
        }

        private static bool _sendFirmwareUpgradeMode(byte newfirmwaretype)
        {
            return _sendProbe((byte)E_FNCID_t.FirmwareDownloadUpload, newfirmwaretype);
        }

        private static bool _sendProbe(params byte[] payload)
        {
            // Id, length, the other payload octets and the checksum: a payload of id and port
            // gives a 4-octet telegram [id][4][port][checksum].
            ushort length = (ushort)(payload.Length + 2);
            byte[] telegram = new byte[length];
            // payload[0] is the function id and must be present; the remaining octets follow the
            // length octet.
            telegram[0] = payload[0];
            telegram[1] = (byte)length;
            Array.Copy(payload, 1, telegram, 2, payload.Length - 1);
            _addChecksumByte(telegram, length);
            return _sendTelegramSynchron(telegram, length, _InitializationTimeout_ms, false, false, 0);
        }

        /// <summary>
        /// GETIPINFO of a network master: fixed IP flag, IP address and, when sent, MAC address.
        /// </summary>
        public static bool IPSettings_Get(ref bool fixip, ref byte[] ipaddress, ref byte[] macaddress)
        {
            // The cyclic thread is paused during the exchange so its telegrams don't mix with this
            // answer, and resumed afterwards even on failure.
            bool wasOperating = _isOperating;
            if (wasOperating)
            {
                _pauseTelegramSendingThread();
            }

            byte[] telegram = new byte[3];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETIPINFO;
            telegram[1] = 3;
            _addChecksumByte(telegram, 3);

            // Eight octets cover id, length, flag and the four IP octets.
            bool success = _sendTelegramSynchron(telegram, 3, _InitializationTimeout_ms, false, false, 6) && _commBuffer.answerBuffer.Count >= 8;
            if (success)
            {
                fixip = _commBuffer.answerBuffer[2] != 0;
                // ipaddress must be allocated by the caller with at least four octets, since the
                // answer is copied into it.
                _commBuffer.answerBuffer.CopyTo(3, ipaddress, 0, 4);
                // The MAC is read only when the answer holds more than 13 octets, room for six
                // octets after the IP plus the checksum; otherwise macaddress is set to null.
                if (_commBuffer.answerBuffer.Count > 3 + 4 + 6)
                {
                    _commBuffer.answerBuffer.CopyTo(7, macaddress, 0, 6);
                }
                else
                {
                    macaddress = null;
                }
            }

            if (wasOperating)
            {
                _continueTelegramSendingThread();
            }
            return success;
        }

        #endregion

        #region Port configuration helpers

        /// <summary>
        /// AUTOMATIC: the ports lie one after another in the streams; MANUAL keeps the positions
        /// that were set.
        /// </summary>
        private static void _setPDLength(ushort port, byte pdinlength, byte pdoutlength)
        {
            // After setting a length, all positions are recomputed, so changing one port can shift
            // every later port in the stream.
            if (_epdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.AUTOMATIC)
            {
                _pdstreams.SetPDInlength(port, pdinlength, true);
                _pdstreams.SetPDOutlength(port, pdoutlength, true);
                _pdstreams.SetPDInPositions();
                _pdstreams.SetPDOutPositions();
            }
            else if (_epdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.MANUAL)
            {
                _pdstreams.SetPDInlength(port, pdinlength, false);
                _pdstreams.SetPDOutlength(port, pdoutlength, false);
            }
        }

        /// <summary>
        /// Sends the stored settings of the port again (SETCNFPAR) with the current stream
        /// lengths; the stored PD lengths stay as they are.
        /// </summary>
        private static void _cnfpar_resend(ushort port)
        {
            PortSettings_t s = _portSetting[port];
            // The stored PD lengths are saved before the call and written back after it, so the
            // settings keep them whatever CnfPar_Set stores.
            byte pdinlength = s.pd_in_length;
            byte pdoutlength = s.pd_out_length;

            // The lengths sent are those of the current stream layout, not the stored PD lengths.
            CnfPar_Set(port, s.e_operatingmode, s.e_portcycle, s.e_inspectionlevel, s.e_dsactivationstate, s.e_dsdownload, s.e_dsupload, s.cycletime, s.vendorID, s.deviceID, s.serialnumber, _pdstreams.pdInsettings[port].length, _pdstreams.pdOutsettings[port].length, s.revisionID, s.iqBehavior);

            s.pd_in_length = pdinlength;
            s.pd_out_length = pdoutlength;
        }

        /// <summary>
        /// IO-Link cycle time code: bits 7-6 time base, bits 5-0 multiplier; result in µs.
        /// </summary>
        private static UInt32 CalculateCycleTime(byte cycleTimeCode)
        {
            // Code 0x0A gives 10 × 100 = 1000 µs; code 0x42 has time base 1 and multiplier 2,
            // giving 6400 + 800 = 7200 µs.
            UInt32 multiplier = (UInt32)(cycleTimeCode & 0x3F);
            switch (cycleTimeCode >> 6)
            {
                case 0:
                    return multiplier * 100;
                case 1:
                    return 6400 + multiplier * 400;
                case 2:
                    return 32000 + multiplier * 1600;
                // Time base 3 yields 0.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// IO-Link process data descriptor: bit 7 set gives (length + 1) octets, otherwise the
        /// length is in bits; result in octets.
        /// </summary>
        private static int CalculateProcessDataLength(byte processDataDescriptor)
        {
            // Only the low five bits count: 0x85 gives 5 + 1 = 6 octets, and 0x0C gives 12 bits,
            // rounded up to (12 + 7) / 8 = 2 octets.
            int length = processDataDescriptor & 0x1F;
            if ((processDataDescriptor & 0x80) != 0)
            {
                return length + 1;
            }
            return (length + 7) / 8;
        }

        #endregion

        #region UDP listener

        /// <summary>
        /// Starts the UDP listener on listenIpAddress:listenPort. An address or port it can't bind
        /// to throws here, to the caller, and not on the listener thread.
        /// </summary>
        public static void Listening_Start()
        {
            // Binding a throwaway socket first makes a bad address or a busy port throw on the
            // caller's thread; the socket is disposed so the listener thread can bind the same
            // endpoint.
            using (System.Net.Sockets.Socket probe = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp))
            {
                probe.Bind(new System.Net.IPEndPoint(listenIpAddress, listenPort));
            }
            listenerIsActive = true;
            _listenerThread = new Thread(_startUDPlistener);
            // A background thread does not keep the process alive.
            _listenerThread.IsBackground = true;
            _listenerThread.Start();
        }

        public static void Listening_Stop()
        {
            listenerIsActive = false;
            if (_listenerSocket != null)
            {
                // Closing the socket ends a blocking receive on the listener thread so it can see
                // the cleared flag.
                _listenerSocket.Close();
            }
            // Joining the current thread would block forever, so a stop called from the listener
            // thread skips the wait; other callers wait up to two seconds.
            if (_listenerThread != null && _listenerThread != Thread.CurrentThread)
            {
                _listenerThread.Join(2000);
            }
        }

        #endregion

        #region SPI (Aardvark, FTDI USB-SPI)

        private static string[] AardvarkPortNames_Get()
        {
            // Room for up to 16 adapters; the call fills both arrays.
            ushort[] ports = new ushort[16];
            uint[] unique_ids = new uint[16];
            try
            {
                int found = AardvarkApi.aa_find_devices_ext(16, ports, 16, unique_ids);
                // A negative result gives an empty list instead of an error.
                string[] names = new string[Math.Max(found, 0)];
                for (int i = 0; i < names.Length; i++)
                {
                    string s = "Available";
                    if ((ports[i] & AardvarkApi.AA_PORT_NOT_FREE) != 0)
                    {
                        // The in-use flag is cleared so the shown port number is the plain one.
                        ports[i] &= unchecked((ushort)~AardvarkApi.AA_PORT_NOT_FREE);
                        s = "In-use";
                    }
                    // The unique id is split into two groups of digits: 2237123456 is shown as
                    // "2237-123456".
                    names[i] = ports[i] + " (" + unique_ids[i] / 1000000 + "-" + unique_ids[i] % 1000000 + ") - " + s;
                }
                return names;
            }
            catch
            {
                // Any failure, for instance a missing adapter library, gives null instead of an
                // empty array.
                return null;
            }
        }

        private static void _sendTelegramAARDVARK(byte[] telegram)
        {
            // SPI writes and reads at the same time; the octets read while sending are dropped.
            byte[] data_in = new byte[telegram.Length];
            AardvarkApi.aa_spi_write(_aardvarkHandle, (ushort)telegram.Length, telegram, (ushort)telegram.Length, data_in);
        }

        /// <summary>
        /// Clocks out the answer: two octets give the id and the length, then the rest follows.
        /// </summary>
        private static void _receiveAnswerAARDVARK()
        {
            byte[] filler = new byte[] { 0xBB, 0xBB };
            byte[] head = new byte[2];
            // Two filler octets clock in the id and the length octet of the answer.
            AardvarkApi.aa_spi_write(_aardvarkHandle, 2, filler, 2, head);
            int length = head[1];
            // An answer of two octets or less stores nothing and leaves the answer flag unset, so
            // the caller keeps waiting.
            if (length > 2)
            {
                byte[] rest = new byte[length - 2];
                byte[] restFiller = new byte[length - 2];
                for (int i = 0; i < restFiller.Length; i++) restFiller[i] = 0xBB;
                AardvarkApi.aa_spi_write(_aardvarkHandle, (ushort)rest.Length, restFiller, (ushort)rest.Length, rest);
                // Head and rest are appended together, so the buffer holds the whole telegram only
                // after both transfers.
                _commBuffer.answerBuffer.AddRange(head);
                _commBuffer.answerBuffer.AddRange(rest);
                _commBuffer.numOfBytes = length;
                _commBuffer.isAnswerReceived = true;
            }
        }

        /// <summary>
        /// In interleaved mode the request is padded to the full cycle telegram and the answer
        /// is clocked out in the same length.
        /// </summary>
        private static void _interleaveAsyncExchangeAARDVARK(byte[] telegram)
        {
            // Length of a full cycle telegram: with a block length of 10, 4 ports and 2 octets per
            // slice, 3 + 10 + 8 + 8 = 29.
            ushort length = (ushort)(3 + _masterInfo.InterleavedBlockLength + _masterInfo.numOfPorts * 2 + _masterInfo.numOfPorts * _masterInfo.PDSlicesLength);
            // A request longer than the cycle telegram keeps its own length.
            byte[] request = new byte[Math.Max(length, telegram.Length)];
            Array.Copy(telegram, request, telegram.Length);
            // The length octet and the checksum are rewritten for the padded length.
            request[1] = (byte)request.Length;
            _addChecksumByte(request, (ushort)request.Length);
            _sendTelegramAARDVARK(request);
            // The master is given one cycle time to prepare its answer before it is clocked out.
            Thread.Sleep(_cycleTime);

            byte[] filler = new byte[request.Length];
            byte[] answer = new byte[request.Length];
            for (int i = 0; i < filler.Length; i++) filler[i] = 0xBB;
            // The answer has the padded request length and is stored whole.
            AardvarkApi.aa_spi_write(_aardvarkHandle, (ushort)filler.Length, filler, (ushort)filler.Length, answer);
            _commBuffer.answerBuffer.AddRange(answer);
            _commBuffer.numOfBytes = answer.Length;
            _commBuffer.isAnswerReceived = true;
        }

        private static void _FTDIUSBSPISendTelegram(byte[] telegram)
        {
            // Chip select is enabled and flushed before the octets, then disabled and flushed
            // after them, framing the telegram as one SPI transfer.
            _RV18_port.SPI_CS0Enable();
            _RV18_port.PMB_Write();
            for (int i = 0; i < telegram.Length; i++)
            {
                _RV18_port.SPI_W_transaction_8(telegram[i]);
            }
            _RV18_port.PMB_Write();
            _RV18_port.SPI_CS0Disable();
            _RV18_port.PMB_Write();
        }

        #endregion

        #region CAN (USB-CAN Plus, PEAK PCAN-USB)

        /// <summary>
        /// The telegram goes out in frames of 8 octets.
        /// </summary>
        private static void _USBCANPlusSendTelegram(byte[] telegram)
        {
            // Rounded up: 20 octets give 3 frames of 8, 8 and 4.
            int frames = (telegram.Length + CAN_PAYLOAD_LENGTH - 1) / CAN_PAYLOAD_LENGTH;
            VSCom.CanApi.VSCAN_MSG[] messages = new VSCom.CanApi.VSCAN_MSG[frames];
            for (int i = 0; i < frames; i++)
            {
                int size = Math.Min(CAN_PAYLOAD_LENGTH, telegram.Length - i * CAN_PAYLOAD_LENGTH);
                // Each frame's id is its index in the telegram, starting at 0.
                messages[i].Id = (uint)i;
                // Every frame carries a full-size data array; Size tells how many octets are used.
                messages[i].Data = new byte[CAN_PAYLOAD_LENGTH];
                Array.Copy(telegram, i * CAN_PAYLOAD_LENGTH, messages[i].Data, 0, size);
                messages[i].Size = (byte)size;
                messages[i].Flags = 1;
            }

            uint written = 0;
            _canDevice.Write(messages, (uint)frames, ref written);
            _canDevice.Flush();
        }

        /// <summary>
        /// Reads frames until the telegram's length is reached or the timeout runs out; returns
        /// the time waited in ms.
        /// </summary>
        private static uint _USBCANPlusReceiveAnswer(uint timeout)
        {
            uint waited = 0;
            VSCom.CanApi.VSCAN_MSG[] messages = new VSCom.CanApi.VSCAN_MSG[1];
            // Stops when an answer is complete or the wait runs out.
            while (!_commBuffer.isAnswerReceived && waited < timeout)
            {
                uint read = 0;
                _canDevice.Read(ref messages, 1, ref read);
                if (read == 0)
                {
                    Thread.Sleep(2);
                    // Only the sleeps count towards the timeout, so time spent inside Read is not
                    // included and the real wait can be longer.
                    waited += 2;
                    continue;
                }
                _canAnswerFrameReceived(messages[0].Data, messages[0].Size);
            }
            return waited;
        }

        private static void _PEAKCANSendTelegram(byte[] telegram)
        {
            // Every frame uses the same request id; the last one carries only the remaining
            // octets.
            for (int offset = 0; offset < telegram.Length; offset += CAN_PAYLOAD_LENGTH)
            {
                TPCANMsg message = new TPCANMsg();
                message.ID = CAN_TELEGRAM_REQUEST_ID;
                message.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_STANDARD;
                message.LEN = (byte)Math.Min(CAN_PAYLOAD_LENGTH, telegram.Length - offset);
                message.DATA = new byte[CAN_PAYLOAD_LENGTH];
                Array.Copy(telegram, offset, message.DATA, 0, message.LEN);
                PCANBasic.Write(m_PcanHandle, ref message);
            }
        }

        private static uint _PEAKCANReceiveAnswer(uint timeout)
        {
            uint waited = 0;
            while (!_commBuffer.isAnswerReceived && waited < timeout)
            {
                TPCANMsg message;
                // Any status other than OK, including an empty receive queue, counts as no frame
                // and waits 2 ms.
                if (PCANBasic.Read(m_PcanHandle, out message) != TPCANStatus.PCAN_ERROR_OK)
                {
                    Thread.Sleep(2);
                    waited += 2;
                    continue;
                }
                // Frames with other ids are skipped.
                if (message.ID == CAN_TELEGRAM_ANSWER_ID)
                {
                    _canAnswerFrameReceived(message.DATA, message.LEN);
                }
            }
            return waited;
        }

        private static void _canAnswerFrameReceived(byte[] data, int size)
        {
            // Only the used octets of the frame are passed on, so the full-size data array's
            // padding never enters the telegram.
            byte[] frame = new byte[size];
            Array.Copy(data, frame, size);
            _dataReceivedTCP(frame, size);
        }

        #endregion
    }
}

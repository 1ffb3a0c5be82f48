#define SUPPORT_FTDI
#define SUPPORT_USBCANPLUS
using System;
using System.IO.Ports;
using System.Threading;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using SolvoTra.SerialInterface.Modules;
using Peak.Can.Basic;

namespace SolvoTra.SerialInterface
{
    public partial class SI
    {
        private static Aardvark_DLL AardvarkApi = new Aardvark_DLL();

        //RV18 programmer
        private static USB2PMB_DLL USB2PMB = new USB2PMB_DLL();

#region Private SI variables

        private static bool _isOperating = false;

        /// <summary>
        /// Defines the configuration mode of the PDIn/PDOut streams.
        /// </summary>
        private static E_PDSTREAMCONFIG_MODE_t _epdstreamconfigmode = E_PDSTREAMCONFIG_MODE_t.AUTOMATIC;

        /// <summary>
        /// TCP/IP listener state.
        /// </summary>
        public static bool listenerIsActive = false;

        /// <summary>
        /// TCP/IP listening port.
        /// </summary>
        public static int listenPort = 11000;

        /// <summary>
        /// TCP/IP listening IP address.
        /// </summary>
        public static IPAddress listenIpAddress = IPAddress.Any;

        //IP address of the TCP/IP IO-Link master.
        private static IPAddress _IPaddress = IPAddress.Parse("192.168.0.1");

        //TCP/IP port number of the TCP/IP IO-Link master.
        private static int IPport = 7;

        //Communication interface type.
        private static E_COMINTERFACE_t _comInterface = E_COMINTERFACE_t.SERIALPORT;

        /// <summary>
        /// Defines how many milliseconds to wait before resending an asynchronous telegram.
        /// </summary>
        private static ushort _WaitBeforeResendAsyncTelegram_ms = 250;

        /// <summary>
        /// Defines how many milliseconds to wait before reading a PD answer when using the Aardvark communication interface.
        /// </summary>
        private static ushort _spiWaitBeforeReadTheAnswer_ms = 5;

        /// <summary>
        /// Defines how many milliseconds to wait before reading a PD answer when using the FTDI SPI.
        /// </summary>
        private static ushort _spiTimeoutReadingTheAnswer_ms = 20;

        private static ushort _spiAnswerTimeout_EEPROMInProgress_ms = 25;
        private static ushort _AnswerTimeout_ErasingFlash_ms = 2000;
        private static ushort _AnswerTimeout_FlashWrite_ms = 100;
        private static ushort _AnswerTimeout_FlashWrite_ms_SPI = 10;
        private static ushort _AnswerTimeout_CheckFlashWrite_ms = 250;
        
        /// <summary>
        /// Some commands such as "E_REQUEST_FIND_DEVICE" can't work without the telegram sending thread. This function exits only in the case when he had sent a reply timeout or offline flag is true.
        /// </summary>
        private static uint _InitializationTimeout_ms = 2000;
        

        /// <summary>
        /// Telegram sending thread.
        /// </summary>
        private static Thread _backgroundWorkerTelegramSending = null;
        
        /// <summary>
        /// Telegram sending thread flag.
        /// </summary>
        private static bool _telegramSending = false;
        
        /// <summary>
        /// Number of the telegrams what had not been answered from the master.
        /// </summary>
        private static int _missedTelegrams = 0;

        /// <summary>
        /// Connection state to the master.
        /// </summary>
        private static bool _connectedToTheMaster = false;

        /// <summary>
        /// Size of additional bytes in the aswer of a ISDU READ telegram.
        /// </summary>
        private static ushort _ISDUGetTelegramAdditionalBytes = 6;

        /// <summary>
        /// Master IP address assignment mode when using the TCP/IP communication interface via the USB SPI module.
        /// </summary>
        private static bool _fixip = false;
        
        /// <summary>
        /// IP address of the TCP/IP master.
        /// </summary>
        private static byte[] _ipaddress = new byte[4];

        /// <summary>
        /// Aardvark handle.
        /// </summary>
        private static int _aardvarkHandle = -1;

        private static System.Threading.Mutex _bufferMutex = new System.Threading.Mutex();
        private static System.Threading.Mutex _processDataMutex = new Mutex();
        private static System.Threading.Mutex _statusBytesMutex = new Mutex();
        private static System.Threading.Mutex _masterPHYEventMutex = new Mutex();
        private static System.Threading.Mutex _eventsMutex = new Mutex();
        private static System.Threading.Mutex _isduMutex = new Mutex();
        private static System.Threading.Mutex _numberOfPhyEventsBuffer = new Mutex();
        private static System.Threading.Mutex _controlBytesMutex = new Mutex();

        private static VSCom.CanApi.VSCAN _canDevice = new VSCom.CanApi.VSCAN();

        //RV18 programmer
        private static dynamic _RV18_port = USB2PMB.baseClass();
        private static dynamic _RV18_port_status = USB2PMB.PMB_STATUS;

        private static ushort m_PcanHandle = PCANBasic.PCAN_USBBUS1;
        private static uint m_IO = 100;
        private static ushort m_Interrupt = 3;

        private static uint CAN_TELEGRAM_REQUEST_ID = 0x182;
        private static uint CAN_TELEGRAM_ANSWER_ID = 0x202;
#endregion

        public class SI_properties_t
        {
            public bool data_storage_header_telegram_supported;
            public bool data_storage_telegram_supported;
            public bool data_storage_short_telegram_supported;

            public SI_properties_t()
            {
                data_storage_header_telegram_supported = false;
                data_storage_telegram_supported = false;
                data_storage_short_telegram_supported = false;
            }
        }

#region Telegram processing
        private static void _processISDUReadAnswerTelegram(byte[] telegram)
        {
            ushort isdu_length = telegram[1];

			if (_ISDUGetTelegramAdditionalBytes <= isdu_length)
			{
				ushort index = telegram[2];
				E_ISDUANSWER_t ans = (E_ISDUANSWER_t)telegram[3];
				byte errorCode = 0;
				byte additionalCode = 0;

				if (ans == E_ISDUANSWER_t.READPOSITIVE && _ISDUGetTelegramAdditionalBytes == isdu_length) 
				{
					if (_ISDUGetTelegramAdditionalBytes > 5)//v3 format
						_ISDUGetTelegramAdditionalBytes--;
				}
				byte[] data = new byte[isdu_length - _ISDUGetTelegramAdditionalBytes];

				if (ans == E_ISDUANSWER_t.READPOSITIVE || ans == E_ISDUANSWER_t.WRTIEPOSITIVE)
				{
					Array.Copy(telegram, _ISDUGetTelegramAdditionalBytes - 1, data, 0, data.Length);
				}
				else if (ans == E_ISDUANSWER_t.READNEGATIVE || ans == E_ISDUANSWER_t.WRITENEGATIVE)
				{
					errorCode = telegram[_ISDUGetTelegramAdditionalBytes - 1];
					additionalCode = telegram[_ISDUGetTelegramAdditionalBytes];
					data = null;
				}

				if (_isduReadAnswerCallback != null)
				{
					_isduReadAnswerCallback(index, ans, errorCode, additionalCode, data);
				}
				else
				{
					_isduMutex.WaitOne();
					_ISDU_answer.Add(new ISDU_answer_t(index, ans, errorCode, additionalCode, data));
					_isduMutex.ReleaseMutex();
				}
			}
        }

        private static void _processSetCNFTelegram(ushort port)
        {
            _controlBytesMutex.WaitOne();
            if (_switchPort[port]) 
            {
                _controlFlags.operatePort[port] = true;
                _controlFlags.odStartPort[port] = true;
                _controlFlags.pdStartPort[port] = true;
                _controlFlags.duStartPort[port] = true;
                _switchPort[port] = false;
            }
            _controlBytesMutex.ReleaseMutex();
        }

        private static void _parseReceivedInterleavedAnswer()
        {
            //check for error telegram
            if ((_commBuffer.answerBuffer[0] & 0x7F) != (byte)E_FNCID_t.E_FNCID_INTERLEAVE_ANSW)
            {
                if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.SENDING)
                {
                    if (((_commBuffer.answerBuffer[2] & 0x80) == 0x00) && ((_commBuffer.answerBuffer[2] & 0x7F) == _interleaveRequestBuffer.cnt))
                    {
                        _interleaveRequestBuffer.cnt++;
                        if (_interleaveRequestBuffer.cnt >= _interleaveRequestBuffer.dataBuff.GetLength(0))
                        {
                            _interleaveRequestBuffer.e_interleave_buff_state = E_INTERLEAVE_BUFF_STATE_t.RECEIVING;
                            _interleaveRequestBuffer.cnt = 0;
                        }
                    }
                }
                else if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.RECEIVING)
                {
                    if (((_commBuffer.answerBuffer[2] & 0x80) != 0x00) && ((_commBuffer.answerBuffer[2] & 0x7F) == _interleaveRequestBuffer.cnt))
                    {
                        byte[] temp = new byte[_interleaveRequestBuffer.request_length - 1];
                        Array.Copy(_commBuffer.answerBuffer.ToArray(), 3, temp, 0, temp.Length);
                        _interleaveRequestBuffer.PutAnswer(temp);
                        _interleaveRequestBuffer.cnt++;
                        if (_interleaveRequestBuffer.cnt >= _interleaveRequestBuffer.dataBuff.GetLength(0))
                        {
                            _interleaveRequestBuffer.e_interleave_buff_state = E_INTERLEAVE_BUFF_STATE_t.ANSWER_RECEIVED;
                        }
                    }
                }
            }
        }

        private static void _processStatTelegram(bool interleaved = false)
        {
            ushort offset = 0;
            
            if (interleaved)
            {
                offset = _interleaveRequestBuffer.request_length;
            }

            for (ushort i = 0; i < _masterInfo.numOfPorts; i++)
            {
                try
                {
                    _statusBytesMutex.WaitOne();
                    try
                    {
                        _statusBytes[i][0] = _commBuffer.answerBuffer[offset + 2 + i * 2];
                        _statusBytes[i][1] = _commBuffer.answerBuffer[offset + 3 + i * 2];
                        _b_new_statusBytes[i] = true;
                    }
                    finally
                    {
                        _statusBytesMutex.ReleaseMutex();
                    }

                    if (_statusCallback != null)//for synchron
                    {
                        byte[] statusBytes = new byte[2];
                        statusBytes[0] = _commBuffer.answerBuffer[offset + 2 + i * 2];
                        statusBytes[1] = _commBuffer.answerBuffer[offset + 3 + i * 2];
                        _statusCallback(i, statusBytes);
                    }

                    if ((_pdstreams.pdInsettings[i].length != 0) || (_pdstreams.pdInsettings[i].iq_length > 0))
                    {
                        try
                        {
                            _processDataMutex.WaitOne();
                            try
                            {
                                Array.Copy(_commBuffer.answerBuffer.ToArray(), offset + 2 + _masterInfo.numOfPorts * 2 + _pdstreams.pdInsettings[i].position, _processDataIn[i], 0, _pdstreams.pdInsettings[i].length + (int)_pdstreams.pdInsettings[i].iq_length);
                            }
                            catch { }
                            _processDataMutex.ReleaseMutex();

                            if (_pdinCallback != null)
                            {
                                byte[] pdIn = new byte[_pdstreams.pdInsettings[i].length];

                                bool valid = ((_commBuffer.answerBuffer[offset + 2 + i * 2] & 0x10) == 0) ? true : false;

                                Array.Copy(_commBuffer.answerBuffer.ToArray(), offset + 2 + _masterInfo.numOfPorts * 2 + _pdstreams.pdInsettings[i].position, pdIn, 0, _pdstreams.pdInsettings[i].length);
                                _pdinCallback(i, valid, pdIn);
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }

            if (_masterInfo.productName == "LTC DC2228A")
            {
                if (_masterPhyEventNumberCallback != null)
                {
                    _masterPhyEventNumberCallback(_commBuffer.answerBuffer[_commBuffer.answerBuffer[1] - 2]);
                }
                else
                {
                    _numberOfPhyEventsBuffer.WaitOne();
                    _numberOfMasterPHYEvents = (ushort)_commBuffer.answerBuffer[_commBuffer.answerBuffer[1] - 2];
                    _numberOfPhyEventsBuffer.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Looped thread.
        /// </summary>
        private static void _telegramSendingThread()
        {
            byte[] StatSsrData = null;
            Request_t awaitedRequest = null;

            _missedTelegrams = 0;
            while (_telegramSending && _isOperating)
            {
                if (_missedTelegrams == 0)
                    awaitedRequest = null;
                
                if (_missedTelegrams > 6)
                {
                    if (_connectionLostCallback != null)
                    {
                        _connectionLostCallback();
                    }
                    _telegramSending = false;
                }
                else
                {
                    if (_missedTelegrams == 0)
                    {
                        _bufferMutex.WaitOne();

                        if (!_masterInfo.interleave)
                        {
                            if (_commBuffer.commandBuffer.Count > 0)
                            {
                                awaitedRequest = _commBuffer.commandBuffer[0];
                                StatSsrData   = _commBuffer.commandBuffer[0].Telegram;

                                _commBuffer.commandBuffer.RemoveAt(0);
                            }
                            else
                            {
                                StatSsrData = _assembleStatTelegram();
                            }
                        }
                        else  //sending interleaved cycletelegram
                        {
                            byte[] commandTelegram = new byte[0];

                            byte[] StatPortData = _assembleStatTelegram();

                            if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.IDLE)
                            {
                                if (_commBuffer.commandBuffer.Count > 0)
                                {
                                    byte[] command = _commBuffer.commandBuffer[0].Telegram;
                                    _commBuffer.commandBuffer.RemoveAt(0);

                                    if (!_interleaveRequestBuffer.NewRequest(command))
                                        throw new ApplicationException("Interleave request buffer error.");
                                }
                            }

                            if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.IDLE)
                            {
                                StatPortData[0] |= 0x80;
                                commandTelegram = new byte[_interleaveRequestBuffer.request_length];
                                for (int i = 0; i < _interleaveRequestBuffer.request_length; i++) commandTelegram[i] = 0x00;
                            }
                            else if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.SENDING)
                            {
                                commandTelegram = _interleaveRequestBuffer.GetNextTelegram();
                                StatPortData[0] = (byte)((byte)_interleaveRequestBuffer.e_fncid | 0x80);
                            }
                            else if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.RECEIVING)
                            {
                                commandTelegram = _interleaveRequestBuffer.GetNextTelegram();
                                StatPortData[0] = (byte)((byte)_interleaveRequestBuffer.e_fncid | 0x80);
                            }
                            StatSsrData = new byte[StatPortData.Length + commandTelegram.Length];
                            Array.Copy(commandTelegram, 0, StatSsrData, 2, commandTelegram.Length);
                            Array.Copy(StatPortData, 2, StatSsrData, 2 + commandTelegram.Length, StatPortData.Length - 2 - 1);
                            StatSsrData[0] = StatPortData[0];
                            StatSsrData[1] = (byte)StatSsrData.Length;
                            _addChecksumByte(StatSsrData, (ushort)StatSsrData.Length);
                        }
                        _bufferMutex.ReleaseMutex();
                    }
                    else
                    {
                        //In the USB-CAN+ case we have to wait for CAN-bus ...
                        if (_comInterface == E_COMINTERFACE_t.USB_CAN_PLUS)
                            System.Threading.Thread.Sleep(1000);
                    }

                    bool sendingSucceeded = _sendTelegramSynchron(StatSsrData, (ushort)StatSsrData.Length, _cycleTime, false, true);

                    if (sendingSucceeded)
                    {
                        _missedTelegrams = 0;
                        if ((awaitedRequest != null) && awaitedRequest.IsAwaited)
                        {
                            awaitedRequest.Set();
                        }
                        _completeTelegramReceived();
                    }
                    else
                    {
                        _missedTelegrams++;
                    }
                }
            }    

        }

        private static void _pauseTelegramSendingThread()
        {
            _isOperating = false;
            _backgroundWorkerTelegramSending.Join(5000);
        }

        private static bool _continueTelegramSendingThread()
        {
            if (_isOperating == false) 
            {
                _isOperating = true;
                _backgroundWorkerTelegramSending = new Thread(_telegramSendingThread);
                _backgroundWorkerTelegramSending.Start();
                return true;
            }
            return false;
        }        

        /// <summary>
        /// Check whether there are ongoing EEPROM operations in progress. 
        /// </summary>
        private static bool _isEEPROMoperationInProgress()
        {
            bool EEPROMoperationInProgress = false;
            for (int port = 0; port < MasterInfo.numOfPorts; port++)
            {
                if (DataStorage[port].IsDownloading)
                {
                    EEPROMoperationInProgress = true;
                }
            }
            return EEPROMoperationInProgress;
        }

        /// <summary>
        /// Creates the STAT-SDR telegram.
        /// </summary>
        private static byte[] _assembleStatTelegram()
        {
            ushort PdOutLength = (ushort)(3 + _masterInfo.numOfPorts * 2 + ((_masterInfo.interleave == false) ? 144 : (_masterInfo.numOfPorts * _masterInfo.PDSlicesLength)));

            byte[] txBuffer = new byte[PdOutLength];
            byte temp = 0;
            byte[] temp_byte = new byte[1];
            System.Collections.BitArray ba = new System.Collections.BitArray(8);

            temp = System.Convert.ToByte(E_FNCID_t.E_FNCID_STAT);
            txBuffer[0] = temp;

            temp = System.Convert.ToByte(PdOutLength);
            txBuffer[1] = temp;

            _controlBytesMutex.WaitOne();
            for (ushort i = 0; i < _masterInfo.numOfPorts; i++)
            {
                ba.Set(7, _controlFlags.operatePort[i]);
                ba.Set(6, _controlFlags.startToOperatePort[i]);
                ba.Set(5, _controlFlags.dsDeletePort[i]);
                ba.Set(4, _controlFlags.eventAckPort[i]);
                ba.Set(3, _controlFlags.pdOutValidPort[i]);
                ba.Set(2, _controlFlags.pdOutInvalidPort[i]);
                ba.Set(1, false);
                ba.Set(0, false);

                temp_byte = _bitArray2ByteArray(ba);

                txBuffer[2 + i * 2] = (byte)(temp_byte[0]);

                ba.Set(7, _controlFlags.odStartPort[i]);
                ba.Set(6, _controlFlags.odStopPort[i]);
                ba.Set(5, _controlFlags.duStartPort[i]);
                ba.Set(4, _controlFlags.duStopPort[i]);
                ba.Set(3, _controlFlags.pdStartPort[i]);
                ba.Set(2, _controlFlags.pdStopPort[i]);
                ba.Set(1, false);
                ba.Set(0, false);

                temp_byte = _bitArray2ByteArray(ba);

                txBuffer[3 + i * 2] = (byte)(temp_byte[0]);
            }
            _controlFlags.Clear();
            _controlBytesMutex.ReleaseMutex();

            for (ushort i = 0; i < _pdstreams.PDOutStreamLength; i++)
                txBuffer[2 + _masterInfo.numOfPorts * 2 + i] = _pdstreams.GetPDOutStream(i);

            _addChecksumByte(txBuffer, System.Convert.ToUInt16(PdOutLength));

            return txBuffer;
        }

        /// <summary>
        /// Conveter for the buffer bitArray to byte.
        /// </summary>
        private static byte[] _bitArray2ByteArray(System.Collections.BitArray bits)
        {
            int numBytes = bits.Count / 8;
            if (bits.Count % 8 != 0) numBytes++;

            byte[] bytes = new byte[numBytes];
            int byteIndex = 0, bitIndex = 0;

            for (int i = 0; i < bits.Count; i++)
            {
                if (bits[i])
                    bytes[byteIndex] |= (byte)(1 << (bitIndex));

                bitIndex++;
                if (bitIndex == 8)
                {
                    bitIndex = 0;
                    byteIndex++;
                }
            }

            return bytes;
        }

        /// <summary>
        /// Computes the CRC telegram.
        /// </summary>
        private static void _addChecksumByte(byte[] telegram, ushort telegramLength)
        {
            byte checksum = 0;
            foreach (byte b in telegram)
            {
                checksum ^= b;
            }
            telegram[telegramLength - 1] = checksum;
            return;
        }

        /// <summary>
        /// Sends the telegram in the synchronous mode.
        /// </summary>
        /// <param name="telegram">A current telegram.</param>
        /// <param name="telegramLength">Telegram length in bytes.</param>
        /// <param name="waitingForTheAnswerTimeout">Timeout time in milliseconds.</param>
        /// <param name="useTheTimeoutForSPI">Timeout time specified by the parameter "waitingForTheAnswerTimeout" will only be used when the SPI interface will be applied.</param>
        /// <returns>"true" if no errors occured.</returns>
        private static bool _sendTelegramSynchron(byte[] telegram, ushort telegramLength, uint waitingForTheAnswerTimeout, bool useTheTimeoutForSPI, bool cyclicCommunication, ushort max_retry = 6)
        {
            bool crcCheckResult = false;
            ushort n = 0;
            bool falseAnswer = false;
            
            //asynchron telegram resending loop
            do
            {

                if (n > 0)
                {
                    System.Threading.Thread.Sleep(_WaitBeforeResendAsyncTelegram_ms);
                }

                _bufferMutex.WaitOne();
                _commBuffer.clearIncomingBuffer();
                _bufferMutex.ReleaseMutex();


                switch (_comInterface)
                {
                    case E_COMINTERFACE_t.TCPIP:
                        try
                        {
                            _Socket.Send(telegram);
                            if (cyclicCommunication == false)
                            {
                                _waitForTheAnswer(waitingForTheAnswerTimeout);
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(_cycleTime);
                                _receiveDataFromSocket();
                            }
                        }
                        catch
                        {
                            _telegramSending = false;
                            return false;
                        }
                        break;
                    
                    case E_COMINTERFACE_t.AARDVARK:
                        if (!_masterInfo.interleave)
                        {
                            _sendTelegramAARDVARK(telegram);

                            if (cyclicCommunication == false)
                            {
                                if (useTheTimeoutForSPI == false)
                                {
                                    System.Threading.Thread.Sleep(_spiWaitBeforeReadTheAnswer_ms);
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep((int)waitingForTheAnswerTimeout);
                                }
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(_cycleTime);
                                if (_isEEPROMoperationInProgress() && (_spiAnswerTimeout_EEPROMInProgress_ms > _cycleTime))
                                {
                                    System.Threading.Thread.Sleep(_spiAnswerTimeout_EEPROMInProgress_ms - _cycleTime);
                                }
                            }
                            _receiveAnswerAARDVARK();
                        }
                        else
                        {
                            _interleaveAsyncExchangeAARDVARK(telegram);
                        }
                        break;

                    case E_COMINTERFACE_t.USB_CAN_PLUS:
                        _USBCANPlusSendTelegram(telegram);
                        uint waitPhase = 0;
                        waitPhase = _USBCANPlusReceiveAnswer(waitingForTheAnswerTimeout);
                            if (cyclicCommunication == true)
                            {
                                if (_cycleTime > waitPhase)
                                    System.Threading.Thread.Sleep(_cycleTime - (int)waitPhase);
                            }
                        break;
                    
#if SUPPORT_FTDI
                    case E_COMINTERFACE_t.USB_FTDI_USB_SPI:
                        _FTDIUSBSPISendTelegram(telegram);
                        if (cyclicCommunication == false)
                        {
                            if (useTheTimeoutForSPI == false)
                            {
                                System.Threading.Thread.Sleep(_spiWaitBeforeReadTheAnswer_ms);
                            }
                            else
                            {
                                System.Threading.Thread.Sleep((int)waitingForTheAnswerTimeout);
                            }
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(_cycleTime);
                            if (_isEEPROMoperationInProgress() && (_spiAnswerTimeout_EEPROMInProgress_ms > _cycleTime))
                            {
                                System.Threading.Thread.Sleep(_spiAnswerTimeout_EEPROMInProgress_ms - _cycleTime);
                            }
                        }
                        _FTDIUSBSPIReceiveTelegram();
                        break;
#endif
                    case E_COMINTERFACE_t.SERIALPORT:
                        //for TC0 serialport
                        try
                        {
                            if (!_serialPortWrite(telegram, telegram.Length))
                            {
                                _telegramSending = false;
                                return false;
                            }

                            if (cyclicCommunication == false)
                            {
                                _waitForTheAnswer(waitingForTheAnswerTimeout);
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(_cycleTime);
                            }
                        }
                        catch
                        {
                            _telegramSending = false;
                        }
                        break;

                    case E_COMINTERFACE_t.PEAK_PCAN_USB:
                        _PEAKCANSendTelegram(telegram);
                        uint waitPhase2 = 0;
                        waitPhase2 = _PEAKCANReceiveAnswer(waitingForTheAnswerTimeout);
                        if (cyclicCommunication == true)
                        {
                            if (_cycleTime > waitPhase2)
                                System.Threading.Thread.Sleep(_cycleTime - (int)waitPhase2);
                        }
                        break;
                }

                //Byte array starts from 0.
                //Telegram length byte is in index 1.
                //Checksum byte is in index [telegram-1].
                //SSR data are starting in index 2.
                
                if (_commBuffer.isAnswerReceived)
                {
                    if (((_masterInfo.numOfPorts == 8) || (_masterInfo.numOfPorts == 0)) && (_comInterface == E_COMINTERFACE_t.TCPIP))
                    {
                        crcCheckResult = true;
                    }
                    else
                    {
                        
                        crcCheckResult = (_commBuffer.crcCheck() && _commBuffer.fncidCheck(telegram[0]));
                        if (!crcCheckResult)
                        {//if the answer is not correct, check if the master wants only start to operate.
                            if (_commBuffer.answerBuffer.Count >= 3)
                            {
                                if ((_commBuffer.answerBuffer[0] == 126) && (_commBuffer.answerBuffer[2] == 1))
                                {
                                    falseAnswer = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    crcCheckResult = false;
                }

            } while (!cyclicCommunication && (crcCheckResult == false) && (falseAnswer == false) && (n++ < max_retry));

            return crcCheckResult;
        }

        /// <summary>
        /// Waits until the master has sent an answer. Returns when timeout is greater the "timeout" parameter.
        /// </summary>
        /// <param name="timeout">Timeout time in milliseconds.</param>
        private static void _waitForTheAnswer(uint timeout)
        {
            uint timeCount = 0;
            while ((!_commBuffer.isAnswerReceived) && (timeCount < timeout))
            {
                System.Threading.Thread.Sleep(1);
                timeCount++;

                if (_comInterface == E_COMINTERFACE_t.TCPIP)
                {
                    _receiveDataFromSocket();
                }
            }
        }

        /// <summary>
        /// XOR byte calculator.
        /// </summary>
        /// <param name="bytes">Array containing the command telegram.</param>
        /// <returns>XOR byte checksum of the command telegram.</returns>
        private static byte _calculateCheckSum(byte[] bytes)
        {
            byte checksum = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                checksum = (byte)(checksum ^ bytes[i]);
            }
            return checksum;
        }

        private static byte[] _processDataOutTelegram(byte[] rawdata, byte portNumber)
        {
            byte[] pdOutData    = new byte[rawdata.Length - 2];
            byte[] pdOutAnswer  = new byte[3];

            Array.Copy(rawdata, 1, pdOutData, 0, rawdata.Length - 2);
            _setPDOutUDP(portNumber, pdOutData, out pdOutAnswer[1]);
            
            pdOutAnswer[0] = rawdata[0];
            pdOutAnswer[2] = _calculateCheckSum(pdOutAnswer);

            return pdOutAnswer;
        }

        private static byte[] _processDataInTelegram(byte[] rawdata, byte portNumber)
        {
            byte errorByte = _createErrorByte(portNumber, false);
            byte[] pdInAnswer;

            if (errorByte == 0)
            {
                pdInAnswer = new byte[_pdstreams.pdInsettings[(int)portNumber].length + 3];
                pdInAnswer[0] = rawdata[0];
                Array.Copy(_processDataIn[(int)portNumber], 0, pdInAnswer, 1, _pdstreams.pdInsettings[(int)portNumber].length);
                pdInAnswer[_pdstreams.pdInsettings[(int)portNumber].length + 1] = errorByte;
                pdInAnswer[_pdstreams.pdInsettings[(int)portNumber].length + 2] = _calculateCheckSum(pdInAnswer);
            }
            else
            {
                pdInAnswer = new byte[3];
                pdInAnswer[0] = rawdata[0];
                pdInAnswer[1] = errorByte;
                pdInAnswer[2] = _calculateCheckSum(pdInAnswer);
            }
            return pdInAnswer;
        }

        private static byte[] _masterInfoTelegram(byte[] rawdata)
        {
            byte[] masterInfoAnswer = new byte[3];
            
            masterInfoAnswer[0] = rawdata[0];
            masterInfoAnswer[1] = _masterInfoByte();
            masterInfoAnswer[2] = _calculateCheckSum(masterInfoAnswer);
            
            return masterInfoAnswer;
        }

        private static byte _masterInfoByte()
        {
            return IsOperating ? (byte)1 : (byte)0;
        }

        private static byte _getInputCommand(byte data)
        {
            return (byte)((data & 0xE0) >> 5);
        }

        private static byte _getPortNumber(byte data)
        {
            return (byte)(((data & 0x1E) >> 1) - 1);
        }

        private static byte _createErrorByte(int port, bool pdout = false)
        {
            if (!IsOperating) return 1;//port not in operate mode
            if ((_statusBytes[port][0] & 0x40) == 0) return 2;//actual port mode is not operate 
            return 0;//no errors
        }

        /// <summary>
        /// Handles the command telegram containing PD Out data.
        /// </summary>
        /// <param name="rawdata">Array containing the command telegram. rawdata[0] should contain the command byte (telegram ID), rawdata[1 - N] should contain the PD Out data.</param>
        /// <param name="errorByte">If the telegram is handeled correctly the errorByte should contain "0x00".</param>
        private static void _setPDOutUDP(ushort port, byte[] rawdata, out byte errorByte)
        {
            errorByte = 0;
            try
            {
                PD_Out_Set(port, rawdata);
            }
            catch
            {
                errorByte = 3;
            }
        }

        private static void _startUDPlistener()
        {
            _listenerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            IPEndPoint hostEndPoint = new IPEndPoint(listenIpAddress, listenPort);
            IPEndPoint inputEndPoint;
            byte[] receiveBuffer = new byte[255];
            _listenerSocket.Bind(hostEndPoint);

            inputEndPoint = new IPEndPoint(hostEndPoint.Address, 0);
            EndPoint endpoint = (EndPoint)inputEndPoint;
            try
            {
                while (listenerIsActive)
                {
                    int count = _listenerSocket.ReceiveFrom(receiveBuffer, ref endpoint);
                    if (count < 1)
                        continue;
                    byte[] inputData = new byte[count];
                    Array.Copy(receiveBuffer, 0, inputData, 0, count);
                    byte command = _getInputCommand(inputData[0]);
                    byte port_number = _getPortNumber(inputData[0]);

                    switch (command)
                    {
                        case 0x01:
                            byte[] masterInfoAnswer = _masterInfoTelegram(inputData);
                            _listenerSocket.SendTo(masterInfoAnswer, endpoint);
                            break;

                        case 0x02:
                            if (port_number >= _masterInfo.numOfPorts)
                                break;
                            byte[] pdInAnswer = _processDataInTelegram(inputData, port_number);
                            _listenerSocket.SendTo(pdInAnswer, endpoint);
                            break;

                        case 0x03:
                            if ((count < 2) || (port_number >= _masterInfo.numOfPorts))
                                break;
                            byte[] pdOutAnswer = _processDataOutTelegram(inputData, port_number);
                            _listenerSocket.SendTo(pdOutAnswer, endpoint);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
            finally
            {
                Listening_Stop();
            }
        }
#endregion
    }
}

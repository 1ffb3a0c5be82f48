/*
 * Drives a master device over a serial port, a TCP socket or an SPI adapter reached through the
 * Aardvark API, exchanging binary telegrams whose byte 0 is a function ID, byte 1 the total length
 * and whose last byte is an XOR checksum. Init creates the shared state, InitComPort opens one
 * link, Connect reads the port count, identity strings and per-port settings by direct request and
 * answer, and Start launches a worker thread. Each cycle the worker sends either the oldest queued
 * command or a STAT telegram built from one-shot per-port flags and the packed PD-out stream, then
 * dispatches the answer by function ID to the callbacks given to Init. Answers reach the shared
 * buffer from the serial event, the TCP receive thread or an SPI read. Several methods that need
 * an immediate reply pause the worker, send directly, poll the answer flag with a timeout and
 * resume it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ObdaNia
{
    /// <summary>
    /// All fields and members are static, so one process drives a single master link at a time.
    /// Every other member dereferences objects that only Init creates, so Init has to run first.
    /// </summary>
    public class ObdaNia
    {
        #region "------------------- Members -------------------"   

        /// <summary>
        /// Sizes every per-port array and list here, including the operating modes, the
        /// switch-pending flags, the port setting cache and both PD setting lists. A GETCNFPAR
        /// answer that names a port at or above this value is rejected.
        /// </summary>
        private const int                           MAXNUMBEROFPORTS = 8;
        /// <summary>
        /// Number of telegrams that can be lost before connection loss is triggered.
        /// </summary>
        private const int                           MAXLOSTTELEGRAMS = 6;

        /// <summary>
        /// Main serial port communication object.
        /// </summary>
        private static SerialPort                   _serialPort;
        /// <summary>
        /// True while the worker thread is meant to run. Start and Continue set it, while Stop and
        /// Pause clear it. The worker loop checks it before each cycle, so clearing it ends the
        /// thread after the current cycle.
        /// </summary>
        private static Boolean                      _isOperating = false;
        /// <summary>
        /// Class to handle all data received from or sent to the serial port.
        /// </summary>
        private static CommBuffer_t                 _commBuffer;
        /// <summary>
        /// Contains information about how many ports are used and vendor identification.
        /// </summary>
        private static MasterInfo_t                 _masterInfo;
        /// <summary>
        /// Contains information about status flags, for example for firing a port to operate.
        /// </summary>
        private static StatusFlags_t                _statusFlags;
        /// <summary>
        /// Main thread, sends all telegrams in the transmit-buffer via serial communication and reads its responses.
        /// </summary>
        private static Thread                       _backgroundWorkerTelegramSending = null;
        /// <summary>
        /// Created only by a successful TCP connect in InitComPort; it keeps polling the socket for
        /// as long as the socket reports being connected.
        /// </summary>
        private static Thread                       _backgroundWorkerTCPRX = null;

        private static System.Timers.Timer          _statusTimer;
        /// <summary>
        /// Holds each port's PD-in and PD-out length and position, together with the packed PD-out
        /// stream that is appended to every STAT telegram.
        /// </summary>
        private static PDStreams_t                  _pdstreams;
        /// <summary>
        /// Per-port flag set by the full SetCnfPar overload and consumed by the first SETCNFPAR
        /// answer for that port, which then raises the operate, OD start, PD start and DU start
        /// bits for the next STAT telegram.
        /// </summary>
        private static bool[]                       _switchPort;
        /// <summary>
        /// Updated from SetOperatingMode and from each GETCNFPAR answer parsed during Connect, and
        /// exposed as-is through OperatingModes.
        /// </summary>
        private static E_OPERATINGMODE_t[]          _operatingmodes = new E_OPERATINGMODE_t[MAXNUMBEROFPORTS];

        //Network variables
        private static System.Net.Sockets.Socket    _Socket;
        /// <summary>
        /// Replaced by the parsed address in the TCP branch of InitComPort before any connection
        /// attempt, and likewise for the port field below.
        /// </summary>
        private static IPAddress                    IPaddress = IPAddress.Parse("192.168.0.1");
        private static int                          IPport = 7;
        /// <summary>
        /// Together with _isAardvark this selects the transport for every send: TCP when this is
        /// true, SPI when _isAardvark is true, and the serial port otherwise.
        /// </summary>
        private static bool                         isTCPIP = false;
        private static bool                         _isAardvark = false;

        //Telegrams
        private static bool                         _telegramSending = false;
        /// <summary>
        /// Counts consecutive cycles without a complete answer. The worker resets it to zero at
        /// start and on each good answer, and raises connection loss once it exceeds
        /// MAXLOSTTELEGRAMS.
        /// </summary>
        private static int                          _missedTelegrams = 0;
        /// <summary>
        /// Cache of the last known settings for each port, written by the full SetCnfPar overload
        /// and by parsed GETCNFPAR answers, and read back by the single-argument SetCnfPar
        /// overload.
        /// </summary>
        private static PortSettings[]               _portSetting;
        /// <summary>
        /// Worker cycle base in milliseconds; Start overwrites it, and each cycle sleeps half of it
        /// before checking the answer and the whole of it afterwards.
        /// </summary>
        private static ushort                       _cycleTime = 200;

        /// <summary>
        /// When true, RequestISDU refuses every call that does not pass getinfo = true; the value
        /// is exposed through GetInfo.
        /// </summary>
        private static bool                         _getinfo = false;
        /// <summary>
        /// Filled together with _ipaddress when a GETIPINFO answer passes through the worker
        /// dispatch, separately from the out parameters written by RequestIPInfo.
        /// </summary>
        private static bool                         _fixip = false;
        private static byte[]                       _ipaddress = new byte[4];

        /// <summary>
        /// Stays at -1 until the Aardvark branch of InitComPort opens a device; the SPI helpers and
        /// Disconnect pass it to the Aardvark API unchanged.
        /// </summary>
        private static Int32                        _aardvarkHandle = -1;
        #endregion

        #region "------------------- Properties -------------------"

        /// <summary>
        /// Returns the shared object itself rather than a snapshot, so callers see later changes
        /// made by Connect and Stop.
        /// </summary>
        public static MasterInfo_t MasterInfo
        {
            get { return _masterInfo; }
        }

        public static Boolean IsOperating
        {
            get { return _isOperating; }
        }

        /// <summary>
        /// Returns the live array, so writes by callers change the stored modes directly.
        /// </summary>
        public static E_OPERATINGMODE_t[] OperatingModes
        {
            get { return _operatingmodes; }
        }

        public static Boolean GetInfo
        {
            get { return _getinfo; }
        }
        #endregion

        #region "------------------- Callback definitions -------------------"

        /// <summary>
        /// Callback when a valid telegram is received. No return value.
        /// </summary>
        private static Action                                                           _telegramReceivedCallback;
        /// <summary>
        /// Raised by the worker after more than MAXLOSTTELEGRAMS missed cycles, and by
        /// serialPortWrite after a write exception; it is called without a null check.
        /// </summary>
        private static Action                                                           _connectionLostCallback;
        /// <summary>
        /// Receives an E_ERRORID_t value cast to a byte and null data when InitComPort cannot open
        /// the serial port, cannot connect over TCP or fails a step of the Aardvark setup.
        /// </summary>
        private static Action<byte, byte[]>                                             _errorCallback;
        /// <summary>
        /// Called once per port for every STAT answer with two bytes, the port status byte followed
        /// by the event flag byte.
        /// </summary>
        private static Action<UInt16, byte[]>                                           _statusCallback;
        /// <summary>
        /// Receives the port, that port's PD-in length and a copy of its PD-in bytes cut out of the
        /// STAT answer.
        /// </summary>
        private static Action<UInt16, UInt16, byte[]>                                   _pdinCallback;
        /// <summary>
        /// Receives the port, the answer kind and, for negative answers, the error and additional
        /// codes with null data; for positive answers both codes are zero and the data is passed.
        /// </summary>
        private static Action<UInt16, E_ISDUANSWER_t, byte, byte, byte[]>               _isduReadAnswerCallback;
        /// <summary>
        /// Called only for RDEVENT answers whose status byte is zero, with the fields in the order
        /// the handler passes them, which differs from the order in the answer.
        /// </summary>
        private static Action<byte, byte, byte, byte, byte, UInt16, byte>               _eventReadCallback;
        /// <summary>
        /// Set through PHYEventsSupported; when true, each STAT answer also passes one byte to the
        /// PHY event number callback.
        /// </summary>
        private static bool                                                             _phyEventSupported = false;
        /// <summary>
        /// Optional; both PHY callbacks are checked for null before use, unlike the callbacks
        /// above.
        /// </summary>
        private static Action<byte>                                                     _masterPhyEventNumberCallback;
        private static Action<byte, UInt16>                                             _masterPHYEventReadCallback;


        /// <summary>
        /// Init the communication module and register a callback for when data is received.
        /// </summary>
        /// <param name="telegramreceivedcallback">Callback for when a complete telegram is received.</param>
        /// <param name="connectionlostcallback">Callback for loss of connection.</param>
        /// <param name="statuscallback">Callback for port status.</param>
        /// <param name="pdincallback">Callback for pdin data.</param>
        /// <param name="isdureadanswercallback">Callback for ISDU Read answer.</param>
        /// <param name="eventreadcallback">Callback for Event Read.</param>
        /// <param name="errorcallback">Callback for return error information.</param>
        public static void Init(Action telegramreceivedcallback, Action connectionlostcallback, 
                                Action<UInt16, byte[]> statuscallback, Action<UInt16, UInt16, byte[]> pdincallback,
                                Action<UInt16, E_ISDUANSWER_t, byte, byte, byte[]> isdureadanswercallback,
                                Action<byte, byte, byte, byte, byte, UInt16, byte> eventreadcallback, 
                                Action<byte, byte[]> errorcallback,
                                Action<byte> masterPHYEventNumberCallback = null,
                                Action<byte, UInt16> masterPHYEventReadCallback = null)
        {
            // Init only builds objects and stores references; it opens no link, so InitComPort
            // must follow before any telegram can be sent.
            _serialPort = new SerialPort();

            _commBuffer = new CommBuffer_t();
            _masterInfo = new MasterInfo_t();
            _statusFlags = new StatusFlags_t();
            _statusTimer = new System.Timers.Timer();
            _pdstreams = new PDStreams_t();

            // Every callback except the two optional PHY callbacks is invoked later without a null
            // check, so each one must be supplied.
            _telegramReceivedCallback       = telegramreceivedcallback; 
            _statusCallback                 = statuscallback;
            _pdinCallback                   = pdincallback;
            _isduReadAnswerCallback         = isdureadanswercallback;
            _eventReadCallback              = eventreadcallback;

            _connectionLostCallback         = connectionlostcallback;
            _errorCallback                  = errorcallback;
            _masterPhyEventNumberCallback   = masterPHYEventNumberCallback;
            _masterPHYEventReadCallback     = masterPHYEventReadCallback;

            // A fresh array means no port has a pending start request after Init.
            _switchPort = new bool[MAXNUMBEROFPORTS];

            // Each port starts with the PortSettings defaults (inactive, free running, no check,
            // data storage disabled), so the single-argument SetCnfPar overload sends those until
            // real settings are cached.
            _portSetting = new PortSettings[MAXNUMBEROFPORTS];
            for (int i = 0; i < MAXNUMBEROFPORTS; i++)
            {
                _portSetting[i] = new PortSettings();
            }
        }

        #endregion

        #region "------------------- Private methods -------------------"

        /// <summary>
        /// Write a telegram to the serial port.
        /// </summary>
        /// <param name="telegram"></param>
        /// <param name="startBit"></param>
        /// <param name="telegramLength"></param>
        /// <returns></returns>
        private static Boolean serialPortWrite(Byte[] telegram, Int32 startBit, Int32 telegramLength)
        {
            // Only the serial transport uses this; when the port is missing or closed it returns
            // false without raising any callback.
            if(_serialPort == null || !(_serialPort.IsOpen))
                return false;
            try
            {
                _serialPort.Write(telegram, 0, telegram.Length);
                return true;
            }
            catch
            {
                // A failed write closes the active link and raises connection loss; callers see
                // only the false result and abandon their exchange.
                Disconnect();
                _connectionLostCallback();
                return false;
            }
        }

        #endregion

        #region "------------------- Public methods -------------------"

        /// <summary>
        /// Initialize the com-port with a given name. The com-port is used to read data from and
        /// to send data to the master.
        /// </summary>
        /// <param name="portname"></param>
        /// <returns></returns>
        public static Boolean InitComPort(E_COMINTERFACE_t comInterface, String serialPortName = "-", String ipaddress = "-", String port = "-", int aardvarkPort = -1)
        {
            // The interface value selects one of three setup paths; any other value falls through
            // to the final return false.
            if(comInterface == E_COMINTERFACE_t.SERIALPORT)
            {
                try
                {
                    // The port is closed first because SerialPort refuses a change of PortName
                    // while it is open, so calling this again with another name reopens cleanly.
                    if (_serialPort.IsOpen)
                        _serialPort.Close();
                    _serialPort.PortName = serialPortName;
                    // The link runs at 115200 baud, 8 data bits, no parity, one stop bit and no
                    // handshake.
                    _serialPort.BaudRate = Convert.ToInt32(115200);
                    _serialPort.DataBits = 8;
                    _serialPort.Handshake = Handshake.None;
                    _serialPort.Parity = Parity.None;
                    _serialPort.ReadBufferSize = 4096;
                    // Infinite timeouts are harmless for reads because dataReceived only reads the
                    // BytesToRead count it has just queried.
                    _serialPort.ReadTimeout = -1;
                    // A threshold of one byte raises dataReceived for each arrival, so partial
                    // answers are collected as they come in.
                    _serialPort.ReceivedBytesThreshold = 1;
                    _serialPort.StopBits = StopBits.One;
                    _serialPort.WriteBufferSize = 2048;
                    _serialPort.WriteTimeout = -1;

                    // Removing before adding keeps a single handler registered when InitComPort
                    // runs more than once; delegate removal matches on target and method, so a new
                    // delegate instance removes the old one.
                    _serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceived);
                    _serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceived);

                    _commBuffer.telegramBuffer = new List<byte>();

                    _serialPort.Open();

                    // Clearing both flags routes every later send through serialPortWrite.
                    isTCPIP = false;
                    _isAardvark = false;

                    return true;
                }
                catch
                {
                    // Any exception while configuring or opening the port is reported through the
                    // error callback and returns false.
                    _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTOPENSERIALPORT, null);
                    return false;
                }
            }
            else if(comInterface == E_COMINTERFACE_t.TCPIP)            
            {
                try
                {
                    // A malformed address or port string throws here and lands in the catch, which
                    // returns false without calling the error callback.
                    IPaddress = IPAddress.Parse(ipaddress); 
                    IPport = Convert.ToInt32(port);
                    _Socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                                                            System.Net.Sockets.SocketType.Stream,
                                                            System.Net.Sockets.ProtocolType.Tcp);
                    // A 300 ms send timeout bounds how long a Send call can block when the master
                    // stops reading.
                    _Socket.SendBufferSize = 255;
                    _Socket.SendTimeout = 300;

                    // The connect runs asynchronously and the wait is capped at two seconds;
                    // success is then judged by the socket's Connected state rather than by the
                    // wait result.
                    IAsyncResult result = _Socket.BeginConnect(IPaddress, IPport, null, null);
                    bool success = result.AsyncWaitHandle.WaitOne(2000, true);

                    if (_Socket.Connected)
                    {
                        // The receive thread starts only after a successful connect, because its
                        // loop runs only while the socket reports being connected.
                        _backgroundWorkerTCPRX = new Thread(backgroundWorkerTCPRX);
                        _backgroundWorkerTCPRX.Start();
                        isTCPIP = true;
                        _isAardvark = false;
                    }
                    else
                    {
                        // On a failed connect the socket is closed and the error callback receives
                        // CANTCONNECTTOTHEMASTER before false is returned.
                        _Socket.Close();
                        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTCONNECTTOTHEMASTER, null);
                        return false;
                    }

                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else if(comInterface == E_COMINTERFACE_t.AARDVARK)
            {
                int                 bitrate         = 125;
                Int32               handle;
                Int32               ret;

		        // The flag is set before the device is opened, so it is already true on every
		        // return path of this branch.
		        _isAardvark = true;

                //Open Aardvark communication
                handle = TotalPhase.AardvarkApi.aa_open(aardvarkPort);
				// The handle is stored before it is checked, so a failed open leaves a
				// non-positive value in _aardvarkHandle.
				_aardvarkHandle = handle;
                // A non-positive handle is treated as failure to open the adapter at the given
                // port index.
                if (handle <= 0) 
                {
                    _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTCONNECTTOTHEMASTER, null);
		            return false;
                }

                //Configure the device 
                ret = TotalPhase.AardvarkApi.aa_configure(handle, TotalPhase.AardvarkConfig.AA_CONFIG_SPI_I2C);
                if (ret < 0) {
			        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTCONNECTTOTHEMASTER, null);
			        return false;
                }

                //Enable the SPI port to accept SPI communications
                ret = TotalPhase.AardvarkApi.aa_spi_configure(handle, 
                                                              TotalPhase.AardvarkSpiPolarity.AA_SPI_POL_RISING_FALLING,
                                                              TotalPhase.AardvarkSpiPhase.AA_SPI_PHASE_SETUP_SAMPLE,
                                                              TotalPhase.AardvarkSpiBitorder.AA_SPI_BITORDER_MSB);
                if (ret < 0) {
			        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTCONNECTTOTHEMASTER, null);
			        return false;
                }   

                //Set the desired target bit rate in kHz.
                ret = TotalPhase.AardvarkApi.aa_spi_bitrate(handle, bitrate);
                if (ret < 0) {
			        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTCONNECTTOTHEMASTER, null);
			        return false;
                }
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Connect to the master. Get port number.
        /// </summary>
        /// <returns>True for success.</returns>
        public static bool Connect(int numofports, string mastername)
        {
            // Connect exchanges telegrams directly instead of queueing them, so it belongs after
            // InitComPort and before Start, while no worker thread is using the link.
            UInt16      port_number             = 0;
            String      stemp                   = "";
            // Cleared at the start so a mismatch from an earlier attempt does not outlive a
            // successful reconnect.
            _masterInfo.wrongmaster             = false;

            // Get info: port number
            if (!SendGetPortNumber(ref port_number))
                return false;
            // The reported port count is stored before anything else, because STAT assembly and
            // STAT parsing both size themselves from numOfPorts.
            _masterInfo.numOfPorts = port_number;

            // Get info: vendor
            if (!SendGetInfo(E_INFO_t.E_INFO_VENDOR, ref stemp))
                return false;
            // SendGetInfo returns text that ends with the zero terminator it found, so the last
            // character is cut off. For example, an answer carrying 'A','B',0 yields "AB\0", which
            // becomes "AB"; an empty string is kept as it is.
            if(stemp.Length > 0)
                _masterInfo.vendor = stemp.Substring(0, stemp.Length - 1);
            else
                _masterInfo.vendor = stemp.Substring(0, stemp.Length);

            // Get info: product name
            if (!SendGetInfo(E_INFO_t.E_INFO_PRDNAME, ref stemp))
                return false;
            if(stemp.Length > 0)
                _masterInfo.productName = stemp.Substring(0, stemp.Length - 1);
            else
                _masterInfo.productName = stemp.Substring(0, stemp.Length);

            // Get info: product ID
            if (!SendGetInfo(E_INFO_t.E_INFO_PRDID, ref stemp))
                return false;
            if(stemp.Length > 0)
                _masterInfo.productID = stemp.Substring(0, stemp.Length - 1);
            else
                _masterInfo.productID = stemp.Substring(0, stemp.Length);

            // Get info: serial number
            if (!SendGetInfo(E_INFO_t.E_INFO_SRNNUMB, ref stemp))
                return false;
            if(stemp.Length > 0)
                _masterInfo.serialNumber = stemp.Substring(0, stemp.Length - 1);
            else
                _masterInfo.serialNumber = stemp.Substring(0, stemp.Length);

            // Get info: hw revison
            if (!SendGetInfo(E_INFO_t.E_INFO_HWREV, ref stemp))
                return false;
            if(stemp.Length > 0)
                _masterInfo.HWRev = stemp.Substring(0, stemp.Length - 1);
            else
                _masterInfo.HWRev = stemp.Substring(0, stemp.Length);

            // Get info: sw version
            if (!SendGetInfo(E_INFO_t.E_INFO_SWREV, ref stemp))
                return false;
            if(stemp.Length > 0)
                _masterInfo.SWRev = stemp.Substring(0, stemp.Length - 1);
            else
                _masterInfo.SWRev = stemp.Substring(0, stemp.Length);

            // Get info: description
            if (!SendGetInfo(E_INFO_t.E_INFO_DESC, ref stemp))
                return false;
            if(stemp.Length > 0)
                _masterInfo.Description = stemp.Substring(0, stemp.Length - 1);
            else
                _masterInfo.Description = stemp.Substring(0, stemp.Length);
            
            // Each expected port is queried with GETCNFPAR, 30 ms apart, so the cached settings
            // and operating modes are filled before Start; the first failed query aborts Connect.
            for (UInt16 port = 0; port < numofports; port++)
            {
                if (!SendGetPortStatus(port))
                    return false;
                Thread.Sleep(30);
            }

            // The expected port count is compared only after all reads, so on a mismatch the
            // identity strings and port settings are already stored when wrongmaster is set.
            if (port_number != numofports)
            {
                //wrong port number
                _masterInfo.wrongmaster = true;
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Closes whichever link the transport flags mark as active and clears that flag; the
        /// worker thread is left running, and any exception turns into a false result.
        /// </summary>
        public static Boolean Disconnect()
        {
            try
            {
                if (isTCPIP)
                {
                    isTCPIP = false;
                    _Socket.Close();
                }
                else if(_isAardvark)
                {
		            _isAardvark = false;
                    TotalPhase.AardvarkApi.aa_close(_aardvarkHandle);
                }
                else
                {
                    // Serial is the fallback branch, taken when neither the TCP nor the Aardvark
                    // flag is set.
                    _serialPort.Close();
                }
                   
            }
            catch
            {
                return false;
            }

            return true;
        }

        #region "------------------- Communication modul -------------------"

        /// <summary>
        /// Start the process cycle.
        /// </summary>
        /// <returns></returns>
        public static bool Start(UInt16 cycleTime)
        {
            // A second Start while the worker is running returns false and leaves the running
            // thread and its cycle time unchanged.
            if (!_isOperating)
            {
                _isOperating = true;
                // Clearing the flags first keeps one-shot requests set before Start out of the
                // first STAT telegram.
                _statusFlags.Clear();

                _telegramSending = true;
                // Both the half-cycle answer wait and the full-cycle pause in the worker take
                // their length from this value.
                _cycleTime = cycleTime;
                _backgroundWorkerTelegramSending = new Thread(TelegramSendingThread);
                _backgroundWorkerTelegramSending.Start();
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Stop the process cyle.
        /// </summary>
        public static void Stop()
        {
            // Clearing both flags makes the worker leave its loop, and _telegramSending stays
            // false, so a later Continue starts a thread that ends at once.
            _isOperating = false;
            _telegramSending = false;
            // With no ports recorded, later STAT handling parses no port data, so Connect has to
            // run again before a new Start.
            _masterInfo.numOfPorts = 0;
            // Stop waits at most two seconds for the worker; it needs a thread created by an
            // earlier Start, because the field is null until then.
            _backgroundWorkerTelegramSending.Join(2000);
        }
        #endregion

        #region "------------------- Getting master state or mode -------------------"

        /// <summary>
        /// Returns a string containing all available serial port names.
        /// </summary>
        /// <returns>String array containing all available serial port names.</returns>
        public static String[] GetSerialPortNames()
        {
            // Lists the serial port names the operating system reports, suitable as the
            // serialPortName argument of InitComPort.
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Returns a string containing all available aardvark port names.
        /// </summary>
        /// <returns>String array containing all available aardvark port names.</returns>
        public static String[] GetAardvarkPortNames()
        {
            // Up to 16 adapters are queried; the port and unique ID arrays are filled in parallel
            // at matching indices.
            ushort[]    pported      = new ushort[16];
            uint[]      uniqueid     = new uint[16];
            int         num         = 16;

            try
            {
                //Find all the attached devices
                int nelem = TotalPhase.AardvarkApi.aa_find_devices_ext(num, pported, num, uniqueid);

                // An empty array is returned when no adapter is found, and null only when the
                // query throws.
                string[] ret = new string[0];

                if (nelem > 0) 
                {
                    ret = new string[nelem];

                    //Describe each device
                    for (uint i = 0; i < nelem; ++i) 
                    {
                        uint    id           = uniqueid[i];
                        String  inUse = "Available";

                        // A port number carrying the not-free bit is reported as in use, and the
                        // bit is masked off so the text shows the plain port number.
                        if ((pported[i] & TotalPhase.AardvarkApi.AA_PORT_NOT_FREE) != 0) 
                        {
                            pported[i] &= unchecked((ushort)~TotalPhase.AardvarkApi.AA_PORT_NOT_FREE);
                            inUse = "In-use";
                        }

                        // The unique ID is split at six decimal digits: port 0 with ID 1234567890
                        // that is free becomes "0 (1234-567890) - Available".
                        ret[i] = String.Concat(pported[i], 
                                                    " (",
                                                    (id / 1000000),
                                                    "-",
                                                    (id % 1000000),
                                                    ") - ",
                                                    inUse);
                    }
                }

                return ret;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region "------------------- Port settings and PD -------------------"

        public static void SetOperatingMode(UInt16 port, E_OPERATINGMODE_t opmode)
        {
            // Only the local array changes and no telegram is sent; a port of eight or more throws
            // IndexOutOfRangeException.
            _operatingmodes[port] = opmode;
        }

        public static UInt16 GetPDOutLength(UInt16 port)
        {
            return _pdstreams.GetPDOutLength(port);
        }

        /// <summary>
        /// Set the length of PD-stream of the given port.
        /// </summary>
        /// <param name="port">Port number.</param>
        /// <param name="lenin"></param>
        /// <param name="lenout"></param>
        public static void SetPDLength(UInt16 port, UInt16 lenin, UInt16 lenout)
        {
            // Setting one port's lengths recomputes both stream totals over all eight ports, and
            // the positions are then repacked in port order.
            _pdstreams.SetPDInlength(port, lenin);
            _pdstreams.SetPDOutlength(port, lenout);

            // Repacking moves the position of every later port, while the bytes already in
            // PDOutStream stay where they are, so PD-out values have to be written again with
            // SetPDOut after any length change.
            _pdstreams.SetPDInPositions();
            _pdstreams.SetPDOutPositions();

            // The SETPDI telegram is queued rather than sent, so the master learns the new totals
            // on a later worker cycle.
            SetPDI(port, (UInt16)_pdstreams.PDOutStreamLength, (UInt16)_pdstreams.PDInStreamLength);
        }
        
        public static byte[] GetPDOut(UInt16 port)
        {
            return _pdstreams.GetPDOut(port);
        }

        /// <summary>
        /// Set the PD-Out for the given port. 
        /// </summary>
        /// <param name="port">Port number.</param>
        /// <param name="pdout">PD-Out.</param>
        public static void SetPDOut(UInt16 port, Byte[] pdout)
        {
            // Writes into the packed stream at the port's current position; the next STAT telegram
            // carries the new bytes.
            _pdstreams.SetPDOut(port, pdout);
        }

        public static void SetPDOutValid(UInt16 port)
        {
            // Sets a one-shot flag that the next STAT telegram carries and then clears; ports
            // outside 0 to 7 are ignored.
            switch (port)
            {
                case 0: _statusFlags.pdOutValidPort1 = true; break;
                case 1: _statusFlags.pdOutValidPort2 = true; break;
                case 2: _statusFlags.pdOutValidPort3 = true; break;
                case 3: _statusFlags.pdOutValidPort4 = true; break;
                case 4: _statusFlags.pdOutValidPort5 = true; break;
                case 5: _statusFlags.pdOutValidPort6 = true; break;
                case 6: _statusFlags.pdOutValidPort7 = true; break;
                case 7: _statusFlags.pdOutValidPort8 = true; break;
            }
        }

        public static void SetPDOutInvalid(UInt16 port)
        {
            // Works like SetPDOutValid but raises the invalid bit, which occupies bit 2 of the
            // port's first STAT flag byte.
            switch (port)
            {
                case 0: _statusFlags.pdOutInvalidPort1 = true; break;
                case 1: _statusFlags.pdOutInvalidPort2 = true; break;
                case 2: _statusFlags.pdOutInvalidPort3 = true; break;
                case 3: _statusFlags.pdOutInvalidPort4 = true; break;
                case 4: _statusFlags.pdOutInvalidPort5 = true; break;
                case 5: _statusFlags.pdOutInvalidPort6 = true; break;
                case 6: _statusFlags.pdOutInvalidPort7 = true; break;
                case 7: _statusFlags.pdOutInvalidPort8 = true; break;
            }
        }
        #endregion

        #region "------------------- Set and read port parameter -------------------"

        /// <summary>
        /// Switch OFF the port. Write is_port_function with deactivated mode.
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool SwitchOFFPort(UInt16 port)
        {
            // The four-byte layout is function ID, total length, port and checksum.
            const int       length      = 4;
            Byte[]          telegram    = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SWITCHOFF;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            // addChecksumByte XORs every byte of the array, so the checksum slot has to be zero
            // beforehand, as it is in a freshly allocated array.
            addChecksumByte(telegram, length);

            // Commands wait in a FIFO that the worker drains one per cycle, ahead of any STAT
            // telegram; this method only queues and returns true.
            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();

            return true;
        }
        
        /// <summary>
        /// Switch ON the port. Write is_port_function with port activated.
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool SwitchONPort(UInt16 port)
        {
            const int length = 4;
            Byte[] telegram = new byte[length];

            // Same four-byte layout as SwitchOFFPort, with only the function ID changed.
            telegram[0] = (byte)E_FNCID_t.E_FNCID_SWITCHON;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();

            return true;
        }

        public static bool SetCnfPar(UInt16 port, 
                                     E_OPERATINGMODE_t e_operatingmode,
                                     E_PORTCYCLE_t e_portcycle,
                                     E_INSPECTIONLEVEL_t e_inspectionlevel,
                                     E_DSACTIVATIONSTATE_t e_dsactivationstate,
                                     E_DSENABLE_t e_dsdownload,
                                     E_DSENABLE_t e_dsupload,
                                     uint cycletime,
                                     ushort vendorID,
                                     uint deviceID,
                                     string serialnumber,
                                     ushort pdinlength,
                                     ushort pdoutlength)
        {
            // The arguments are cached first, so the single-argument overload can resend them
            // later without the caller.
            _portSetting[port].e_operatingmode = e_operatingmode;
            _portSetting[port].e_portcycle = e_portcycle;
            _portSetting[port].e_inspectionlevel = e_inspectionlevel;
            _portSetting[port].e_dsactivationstate = e_dsactivationstate;
            _portSetting[port].e_dsdownload = e_dsdownload;
            _portSetting[port].e_dsupload = e_dsupload;
            _portSetting[port].cycletime = cycletime;
            _portSetting[port].vendorID = vendorID;
            _portSetting[port].deviceID = deviceID;
            _portSetting[port].serialnumber = serialnumber;
            _portSetting[port].pdinlength = pdinlength;
            _portSetting[port].pdoutlength = pdoutlength;
            
            // The 40-byte layout is ID, length, port, mode, port cycle, cycle time in units of 100
            // across two bytes, PD-in and PD-out length/position/offset, vendor ID, device ID, a
            // 16-byte serial, four mode bytes and the checksum.
            Byte[] telegram = new byte[40];
            UInt32 cycletimebuf = cycletime;

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETCNFPAR;
            telegram[1] = (byte)telegram.Length;
            telegram[2] = (byte)port;
            telegram[3] = (byte)e_operatingmode;
            telegram[4] = (byte)e_portcycle;
            // Out-of-range cycle times are clamped before encoding: a value under 400 becomes 400
            // (field 4), and a value over 132800 becomes 40000.
            if (cycletimebuf > 132800)
            {
                cycletimebuf = 40000;
            }
            else if (cycletimebuf < 400)
            {
                cycletimebuf = 400;
            }
            // The value divided by 100 is sent high byte first: 30000 gives 300 = 0x012C, so byte
            // 5 is 0x01 and byte 6 is 0x2C.
            telegram[5] = (byte)((cycletimebuf / 100) >> 8);
            telegram[6] = (byte)(cycletimebuf / 100);

            // The PD fields come from _pdstreams, not from the pdinlength and pdoutlength
            // arguments, so SetPDLength has to run first for the telegram to carry them.
            telegram[7] = (byte)_pdstreams.pdInsettings[port].length;
            telegram[8] = (byte)_pdstreams.pdInsettings[port].position;
            telegram[9] = (byte)_pdstreams.pdInsettings[port].srcoffset;
            telegram[10] = (byte)_pdstreams.pdOutsettings[port].length;
            telegram[11] = (byte)_pdstreams.pdOutsettings[port].position;
            telegram[12] = (byte)_pdstreams.pdOutsettings[port].srcoffset;

            // On a little-endian machine index 1 of BitConverter's output is the high byte, so
            // vendor ID 0x1234 goes out as 0x12, 0x34, and device ID 0x00ABCDEF as 00 AB CD EF.
            telegram[13] = BitConverter.GetBytes(vendorID)[1];
            telegram[14] = BitConverter.GetBytes(vendorID)[0];
            telegram[15] = BitConverter.GetBytes(deviceID)[3];
            telegram[16] = BitConverter.GetBytes(deviceID)[2];
            telegram[17] = BitConverter.GetBytes(deviceID)[1];
            telegram[18] = BitConverter.GetBytes(deviceID)[0];

            // The serial number is right-aligned in a 16-byte field and padded on the left with
            // ASCII '0': "ABC123" leaves 10 zeros at bytes 19 to 28 and puts its characters at 29
            // to 34.
            int zeros = 16 - serialnumber.Length;
            for (int i = 19; i < (19 + zeros); i++)
            {
                telegram[i] = (byte)48;
            }
            for (int i = (19 + zeros); i < 35; i++)
            {
                telegram[i] = (byte)serialnumber[i - (19 + zeros)];
            }

            // These four enum values are sent as single bytes at 35 to 38, and byte 39 takes the
            // checksum.
            telegram[35] = (byte)e_inspectionlevel;
            telegram[36] = (byte)e_dsactivationstate;
            telegram[37] = (byte)e_dsdownload;
            telegram[38] = (byte)e_dsupload;

            addChecksumByte(telegram, 40);

            // The telegram is queued and the port's start request is marked in the same locked
            // section, so the worker cannot send the telegram before the request is recorded.
            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _switchPort[port] = true;
            _bufferMutex.ReleaseMutex();

            return true;
        }

        public static bool SetCnfPar(UInt16 port)
        {
            // Rebuilds the same 40-byte telegram from the cached settings for this port; it does
            // not mark _switchPort, so its answer raises no start flags.
            Byte[]          telegram    = new byte[40];
            // The cached cycle time may come from GETCNFPAR, where it is rebuilt from the 16-bit
            // field of the answer, not the value originally passed in.
            UInt32          cycletimebuf = _portSetting[port].cycletime;

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETCNFPAR;
            telegram[1] = (byte)telegram.Length;
            telegram[2] = (byte)port;
            telegram[3] = (byte)_portSetting[port].e_operatingmode;
            telegram[4] = (byte)_portSetting[port].e_portcycle;
            if (cycletimebuf > 132800)
            {
                cycletimebuf = 40000;
            }
            else if (cycletimebuf < 400)
            {
                cycletimebuf = 400;
            }
            telegram[5] = (byte)((cycletimebuf / 100) >> 8);
            telegram[6] = (byte)(cycletimebuf / 100);

            telegram[7] = (byte)_pdstreams.pdInsettings[port].length;
            telegram[8] = (byte)_pdstreams.pdInsettings[port].position;
            telegram[9] = (byte)_pdstreams.pdInsettings[port].srcoffset;
            telegram[10] = (byte)_pdstreams.pdOutsettings[port].length;
            telegram[11] = (byte)_pdstreams.pdOutsettings[port].position;
            telegram[12] = (byte)_pdstreams.pdOutsettings[port].srcoffset;

            telegram[13] = BitConverter.GetBytes(_portSetting[port].vendorID)[1];
            telegram[14] = BitConverter.GetBytes(_portSetting[port].vendorID)[0];
            telegram[15] = BitConverter.GetBytes(_portSetting[port].deviceID)[3];
            telegram[16] = BitConverter.GetBytes(_portSetting[port].deviceID)[2];
            telegram[17] = BitConverter.GetBytes(_portSetting[port].deviceID)[1];
            telegram[18] = BitConverter.GetBytes(_portSetting[port].deviceID)[0];

            // A cached serial taken from a GETCNFPAR answer is always 16 characters long, which
            // leaves no padding and copies it byte for byte.
            int zeros = 16 - _portSetting[port].serialnumber.Length;
            for (int i = 19; i < (19 + zeros); i++)
            {
                telegram[i] = (byte)48;
            }
            for (int i = (19 + zeros); i < 35; i++)
            {
                telegram[i] = (byte)_portSetting[port].serialnumber[i - (19 + zeros)];
            }

            telegram[35] = (byte)_portSetting[port].e_inspectionlevel;
            telegram[36] = (byte)_portSetting[port].e_dsactivationstate;
            telegram[37] = (byte)_portSetting[port].e_dsdownload;
            telegram[38] = (byte)_portSetting[port].e_dsupload;

            addChecksumByte(telegram, 40);

            // Only the queue is touched inside the lock here, unlike the full overload.
            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();

            return true;
        }

        /// <summary>
        /// Get port configuration parameter.
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool GetCnfPar(UInt16 port)
        {
            // Queues a four-byte GETCNFPAR request for the worker, the same function ID that
            // Connect sends directly through SendGetPortStatus.
            const int       length      = 4;
            Byte[]          telegram    = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETCNFPAR;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();

            return true;
        }
        #endregion

        public static bool GetIPSettings(ref bool fixip, ref byte[] ipaddress, ref byte[] macaddress)
        {
            // The worker is paused so the direct request and its answer do not interleave with
            // cyclic traffic, and it is resumed on both outcomes.
            Pause();

            if (!RequestIPInfo(ref fixip, ref ipaddress, ref macaddress))
            {
                Continue();
                return false;
            }
            else
            {
                Continue();
                return true;
            }
        }

        public static bool SetIPSettings(bool fixip, byte[] ipaddress)
        {
            // The request is sent only while the worker is operating; otherwise nothing is sent
            // and false is returned.
            if (_isOperating)
            {
                Pause();

                const int length = 8;
                Byte[] telegram = new byte[length];

                // The eight-byte layout is ID, length, fixed-IP flag as 0 or 1, four address bytes
                // and the checksum; ipaddress must hold at least four bytes.
                telegram[0] = (byte)E_FNCID_t.E_FNCID_SETIPINFO;
                telegram[1] = System.Convert.ToByte(length);
                telegram[2] = System.Convert.ToByte(fixip);
                telegram[3] = ipaddress[0];
                telegram[4] = ipaddress[1];
                telegram[5] = ipaddress[2];
                telegram[6] = ipaddress[3];
                addChecksumByte(telegram, length);

                // The buffer is cleared before sending so a stale answer cannot satisfy the wait
                // below.
                _commBuffer.clearIncomingBuffer();
                if(!isTCPIP)
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                        return false;
                }
                else
                {
                    _Socket.Send(telegram);
                }

                // The answer flag is checked after each 200 ms sleep, for up to 51 sleeps (about
                // 10 seconds); any complete answer counts as success without its content being
                // inspected.
                int timeoutCount = 0;
                do
                {
                    Thread.Sleep(200);
                    if (_commBuffer.isAnswerReceived)
                    {
                        Continue();
                        return true;
                    }
                } while (timeoutCount++ < 50);
                Continue();
            }

            return false;
        }

        #region "------------------- ISDU handling -------------------"

        public static bool RequestISDU(UInt16 port, E_ISDUDIRECTION_t e_isdudirection, UInt16 index, Byte subindex, Byte[] data, bool getinfo = false)
        {
            // Calls are refused while _getinfo is set, unless the caller passes getinfo = true.
            if (!getinfo && _getinfo)
                return false;

            const Byte fixedDataLength = 8;
            UInt16 dataLength = 0;
            // A read carries no payload, so data may be null for reads and is ignored; a write
            // needs a non-null array.
            if (e_isdudirection == E_ISDUDIRECTION_t.READ)
            {
                dataLength = 0;
            }
            else
            {
                dataLength = (UInt16)data.Length;
            }

            // Convert.ToByte throws for a total above 255, so a write can carry at most 247 data
            // bytes.
            Byte[] telegram = new Byte[fixedDataLength + dataLength];

                telegram[0] = (Byte)E_FNCID_t.E_FNCID_ISDUREQ;
                telegram[1] = Convert.ToByte(fixedDataLength + dataLength);
                telegram[2] = (Byte)port;
                // Byte 3 is 1 when no payload follows and 0 otherwise, so a write with an empty
                // array is encoded the same as a read.
                telegram[3] = (Byte)(dataLength > 0 ? 0 : 1);
                // The index goes high byte first on a little-endian machine: a read of index
                // 0x0010, subindex 2 on port 1 becomes 10, 8, 1, 1, 0x00, 0x10, 2, checksum.
                telegram[4] = BitConverter.GetBytes(index)[1];
                telegram[5] = BitConverter.GetBytes(index)[0];
                telegram[6] = subindex;
                for (int i = 0; i < dataLength; i++)
                {
                    telegram[7 + i] = Convert.ToByte(data[i]);
                }
                // The checksum lands at index 7 plus the data length, right after the last payload
                // byte.
                addChecksumByte(telegram, (UInt16)(fixedDataLength + dataLength));

                _bufferMutex.WaitOne();
                _commBuffer.commandBuffer.Add(telegram);
                _bufferMutex.ReleaseMutex();

            return true;
        }

        public static bool ReadISDUAnswer(UInt16 port)
        {
            // Queues the answer fetch only while the worker is operating; the answer is handed to
            // the ISDU callback by completeTelegramReceived.
            if (_isOperating)
            {
                const int length = 4;
                Byte[] telegram = new byte[length];

                telegram[0] = (byte)E_FNCID_t.E_FNCID_ISDURDA;
                telegram[1] = (byte)length;
                telegram[2] = (byte)port;
                addChecksumByte(telegram, length);

                _bufferMutex.WaitOne();
                _commBuffer.commandBuffer.Add(telegram);
                _bufferMutex.ReleaseMutex();
                return true;
            }
            else
                return false;
        }

        public static void ReadEvent(UInt16 port)
        {
            // Queues an RDEVENT request; the event reaches the event callback only if the answer's
            // status byte is zero.
            const int length = 4;
            Byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_RDEVENT;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
        }

        public static void ReadMasterPHYEvent()
        {
            // The three-byte request carries no port; its answer goes to the PHY event read
            // callback when the master marks data as available.
            const int length = 3;
            Byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETMASTERPHYEVENT;
            telegram[1] = (byte)length;
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
        }
        public static void AcknowledgeEvent(UInt16 port)
        {
            // Raises the one-shot acknowledge bit (bit 4 of the port's first STAT flag byte) for
            // the next STAT telegram only; ports outside 0 to 7 are ignored.
            if (port == 0)
            {
                _statusFlags.eventAckPort1 = true;
            }
            else if (port == 1)
            {
                _statusFlags.eventAckPort2 = true;
            }
            else if (port == 2)
            {
                _statusFlags.eventAckPort3 = true;
            }
            else if (port == 3)
            {
                _statusFlags.eventAckPort4 = true;
            }
            else if (port == 4)
            {
                _statusFlags.eventAckPort5 = true;
            }
            else if (port == 5)
            {
                _statusFlags.eventAckPort6 = true;
            }
            else if (port == 6)
            {
                _statusFlags.eventAckPort7 = true;
            }
            else if (port == 7)
            {
                _statusFlags.eventAckPort8 = true;
            }
        }

        #endregion

        #region "------------------- Firmware upgrade -------------------"
        public static bool SetDeviceFirmwareupgrademode(ref byte firmwareRevision)
        {
            // The worker stays paused after this returns on every path;
            // ClearFirmwareUpgradeMode(true) resumes it once the flash sequence is done.
            Pause();

            const int length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETDEVICEFIRMWAREUPGRADEMODE;
            telegram[1] = Convert.ToByte(length);
            addChecksumByte(telegram, length);

            // Only TCP and serial are handled here; every link other than TCP goes through
            // serialPortWrite.
            _commBuffer.clearIncomingBuffer();
            if(!isTCPIP)
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            else
            {
                _Socket.Send(telegram);
            }

            // The flag is polled every 10 ms for up to 1001 sleeps, about 10 seconds.
            uint timeoutCount = 0;
            do
            {
                Thread.Sleep(10);
            } while (timeoutCount++ < 1000 && !_commBuffer.isAnswerReceived);

            if (_commBuffer.isAnswerReceived)
            {
                // A non-zero byte 2 means the master accepted; byte 3 is then handed back as the
                // firmware revision, which is left untouched on failure.
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    firmwareRevision = _commBuffer.answerBuffer[3];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public static bool ClearDeviceFirmwareupgrademode()
        {
            const int length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_CLEARDEVICEFIRMWAREUPGRADEMODE;
            telegram[1] = Convert.ToByte(length);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if(!isTCPIP)
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            else
            {
                _Socket.Send(telegram);
            }

            uint timeoutCount = 0;
            do
            {
                Thread.Sleep(10);
            } while (timeoutCount++ < 1000 && !_commBuffer.isAnswerReceived);

            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Like WriteFlash, CheckFlashWrite and Restart, this does not pause the worker, so it
        /// belongs between a firmware mode call that already paused it and
        /// ClearFirmwareUpgradeMode.
        /// </summary>
        public static bool WriteDeviceFirmwareFlashPage(byte[] data, ushort dataLength)
        {
            // The page starts at byte 2 and the checksum follows it: 128 bytes give a 131-byte
            // telegram with the checksum at 130. Convert.ToByte caps dataLength at 252.
            UInt16 length = (UInt16)(3 + dataLength);
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_WRITEFLASHPAGE;
            telegram[1] = Convert.ToByte(length);
            for (int i = 0; i < dataLength; i++)
            {
                telegram[2 + i] = data[i];
            }
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if(!isTCPIP)
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            else
            {
                _Socket.Send(telegram);
            }

            uint timeoutCount = 0;
            do
            {
                Thread.Sleep(10);
            } while (timeoutCount++ < 1000 && !_commBuffer.isAnswerReceived);

            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Pauses the worker and leaves it paused; the firmware type byte travels at index 2.
        /// </summary>
        public static bool SetFirmwareUpgradeMode(Byte newfirmwaretype = 0x00)
        {
            Pause();

            const int         length      = 4;
            Byte[]            telegram    = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_FIRMWAREUPGRADEMODE;
            telegram[1] = Convert.ToByte(length);
            telegram[2] = newfirmwaretype;
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if(!isTCPIP)
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            else
            {
                _Socket.Send(telegram);
            }

            // The flag is polled every 4 ms for up to about 1000 sleeps, roughly 4 seconds.
            uint timeoutCount = 0;
            do
            {
                Thread.Sleep(4);
            } while (timeoutCount++ < 1000 && !_commBuffer.isAnswerReceived);

            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The address goes high byte first at 2 to 5 and the data starts at 6, so the length is 7
        /// plus the data length and datalength can be at most 248.
        /// </summary>
        public static bool WriteFlash(uint address, byte[] data, UInt16 datalength)
        {
            UInt16 length = (UInt16)(7 + datalength);
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_WRITEFLASH;
            telegram[1] = Convert.ToByte(length);
            // For example, address 0x08004000 becomes 08 00 40 00, and 64 data bytes give a
            // 71-byte telegram with the checksum at 70.
            telegram[2] = (byte)(address >> 24);
            telegram[3] = (byte)(address >> 16);
            telegram[4] = (byte)(address >> 8);
            telegram[5] = (byte)(address);
            for (int i = 0; i < datalength; i++)
            {
                telegram[6 + i] = data[i];
            }
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if(!isTCPIP)
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            else
            {
                _Socket.Send(telegram);
            }

            // This exchange has the shortest wait, about 500 polls of 2 ms, roughly one second.
            uint timeoutCount = 0;
            do
            {
                Thread.Sleep(2);
            } while (timeoutCount++ < 500 && !_commBuffer.isAnswerReceived);

            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the total written length high byte first and a CRC byte that the caller computes;
        /// a non-zero byte 2 in the answer means the master confirmed the write.
        /// </summary>
        public static bool CheckFlashWrite(uint length, Byte crc)
        {
            const int         telelength      = 8;
            Byte[]            telegram        = new byte[telelength];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_CHECKFLASHWRITE;
            telegram[1] = Convert.ToByte(telelength);
            // A length of 0x00010000 goes out as 00 01 00 00 in bytes 2 to 5.
            telegram[2] = (byte)(length >> 24);
            telegram[3] = (byte)(length >> 16);
            telegram[4] = (byte)(length >> 8);
            telegram[5] = (byte)(length);
            telegram[6] = (byte)crc;
            addChecksumByte(telegram, telelength);

            _commBuffer.clearIncomingBuffer();
            if (!isTCPIP)
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            else
            {
                _Socket.Send(telegram);
            }

            uint timeoutCount = 0;
            do
            {
                Thread.Sleep(2);
            } while (timeoutCount++ < 1000 && !_commBuffer.isAnswerReceived);

            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        #endregion

        #region "------------------- Get complete device info -------------------"
       
        /// <summary>
        /// Pauses the worker, asks for one port's device data and fills completeInfo from the
        /// answer, resuming the worker on every return path.
        /// </summary>
        public static bool GetCompleteInfo(UInt16 port, ref CompleteDeviceInfo_t completeInfo)
        {
            bool result = false;
            Pause();

            const int telegramLength = 4;
            byte[] telegram = new byte[telegramLength];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETCOMPLETEINFO;
            telegram[1] = Convert.ToByte(telegramLength);
            telegram[2] = (byte)port;
            addChecksumByte(telegram, telegramLength);

            _commBuffer.clearIncomingBuffer();
            if(isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                // The SPI path reads the answer synchronously, so the polling loop below ends at
                // once when that read stored a complete answer.
                if (_isAardvark)
                {
                    SPISendTelegram(telegram);
                    Thread.Sleep(20);
                    SPIReceiveAnswer();
                    Thread.Sleep(30);
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                    {
                        Continue();
                        return false;
                    }
                        
                }
            }


            uint timeoutCount = 0;
            do
            {
                Thread.Sleep(2);
            } while (timeoutCount++ < 1000 && !_commBuffer.isAnswerReceived);

            if (_commBuffer.isAnswerReceived)
            {
                // The answer counts only if it echoes GETCOMPLETEINFO and byte 3 is non-zero;
                // anything else returns false with completeInfo unchanged.
                if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETCOMPLETEINFO
                        && _commBuffer.answerBuffer[3] != 0)
                {

                    try
                    {
                        completeInfo.cycleTime = _commBuffer.answerBuffer[4];
                        completeInfo.minCycleTime = _commBuffer.answerBuffer[5];
                        completeInfo.msequenceCapability = _commBuffer.answerBuffer[6];
                        completeInfo.revisionID = _commBuffer.answerBuffer[7];
                        completeInfo.processDataIn = _commBuffer.answerBuffer[8];
                        completeInfo.processDataOut = _commBuffer.answerBuffer[9];
                        // Multi-byte fields are big-endian; the device ID takes three bytes, so
                        // 0x01, 0x02, 0x03 give 0x010203 = 66051.
                        completeInfo.vendorID = (UInt16)((_commBuffer.answerBuffer[10] << 8) + _commBuffer.answerBuffer[11]);
                        completeInfo.deviceID = ((UInt32)_commBuffer.answerBuffer[12] << 16) + ((UInt32)_commBuffer.answerBuffer[13] << 8) + _commBuffer.answerBuffer[14];
                        completeInfo.functionID = (ushort)((_commBuffer.answerBuffer[15] << 8) + _commBuffer.answerBuffer[16]);

                        // The 16-byte serial at 19 to 34 is decoded only when byte 18 is non-zero;
                        // otherwise the "-" default stays.
                        if (_commBuffer.answerBuffer[18] != 0)
                        {
                            try
                            {
                                completeInfo.serialNumber = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 19, 16);
                            }
                            catch { }
                        }

                        // Three length-prefixed strings follow at shifting offsets: with a product
                        // ID length of 4 at byte 35, its text fills 36 to 39, the vendor name
                        // length sits at 40, and a vendor name of 5 fills 41 to 45, putting the
                        // product name length at 46.
                        Byte productIDLength = _commBuffer.answerBuffer[19 + 16];
                        if (productIDLength > 0)
                        {
                            try
                            {
                                completeInfo.productID = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 19 + 16 + 1, productIDLength);
                            }
                            catch { }
                        }

                        Byte vendorNameLength = _commBuffer.answerBuffer[19 + 16 + 1 + productIDLength];
                        if (vendorNameLength > 0)
                        {
                            try
                            {
                                completeInfo.vendorName = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 19 + 16 + 1 + productIDLength + 1, vendorNameLength);
                            }
                            catch { }
                        }

                        Byte productNameLength = _commBuffer.answerBuffer[19 + 16 + 1 + productIDLength + 1 + vendorNameLength];
                        if (productNameLength > 0)
                        {
                            try
                            {
                                completeInfo.productName = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 19 + 16 + 1 + productIDLength + 1 + vendorNameLength + 1, productNameLength);
                            }
                            catch { }
                        }
                        // Each string decode has its own catch, so a truncated field keeps its
                        // default, while a length byte read past the end throws into the outer
                        // catch and returns false.
                        Continue();
                        return true;
                    }
                    catch
                    {
                        Continue();
                        return false;
                    }
                }
                else
                {
                    Continue();
                    return false;
                }
            }
            else
            {
                Continue();
                return result;
            }
        }

        #endregion

        #region "------------------- Licence handling -------------------"

        /// <summary>
        /// Pauses the worker, reads the 12-byte unique ID, the used key word and the remaining
        /// time, and resumes the worker before each return.
        /// </summary>
        public static bool GetuCID(ref byte[] ucID, ref ushort usedKey, ref uint remainedTime)
        {
            Pause();

            const int           length      = 3;
            byte[]              telegram    = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETUCID;
            telegram[1] = Convert.ToByte(length);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if (isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (_isAardvark)
                {
                    SPISendTelegram(telegram);
                    Thread.Sleep(20);
                    SPIReceiveAnswer();
                    Thread.Sleep(30);
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                    {
                        Continue();
                        return false;
                    }
                        
                }
            }

            // Links other than SPI get an extra 50 ms before polling starts, because only the SPI
            // path has already read its answer.
            if(!_isAardvark)
                Thread.Sleep(50);

            uint timeoutCount = 0;
            do
            {
                Thread.Sleep(2);
            } while (timeoutCount++ < 1000 && !_commBuffer.isAnswerReceived);

            if (_commBuffer.isAnswerReceived)
            {
                if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETUCID && _commBuffer.answerBuffer[2] != 0)
                {
                    // A new 12-byte array replaces the caller's reference, taking answer bytes 3
                    // to 14.
                    ucID = new byte[12];
                    for (int i = 0; i < 12; i++)
                    {
                        ucID[i] = _commBuffer.answerBuffer[i + 3];
                    }
                    usedKey = 0;
                    usedKey = (ushort)(_commBuffer.answerBuffer[15] << 8);
                    usedKey = (ushort)(usedKey | (_commBuffer.answerBuffer[16]));
                    remainedTime = 0;
                    // The remaining time is big-endian across bytes 17 to 20: 00 00 0E 10 gives
                    // 3600.
                    remainedTime = remainedTime | ((UInt32)(_commBuffer.answerBuffer[17] << 24));
                    remainedTime = remainedTime | ((UInt32)(_commBuffer.answerBuffer[18] << 16));
                    remainedTime = remainedTime | ((UInt32)(_commBuffer.answerBuffer[19] << 8));
                    remainedTime = remainedTime | ((UInt32)(_commBuffer.answerBuffer[20] << 0));
                    Continue();
                    return true;
                }
                else
                {
                    Continue();
                    return false;
                }
            }
            else
            {
                Continue();
                return false;
            }
        }

        /// <summary>
        /// Pauses the worker, sends the key and a validity period in a 15-byte telegram, and
        /// resumes on each path; a non-zero byte 2 in the answer means accepted.
        /// </summary>
        public static bool SetLicenceKey(byte[] licenceKey, UInt32 period)
        {
            Pause();

            ushort              length      = 15;
            byte[]              telegram    = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETLICENCEKEY;
            telegram[1] = Convert.ToByte(length);
            for (int i = 0; i < licenceKey.Length; i++)
            {
                telegram[2 + i] = (licenceKey[i]);
            }
            // The period is big-endian at 10 to 13: 86400 = 0x00015180 goes out as 00 01 51 80.
            telegram[10] = (byte)(period >> 24);
            telegram[11] = (byte)(period >> 16);
            telegram[12] = (byte)(period >> 8);
            telegram[13] = (byte)(period >> 0);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if (isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (_isAardvark)
                {
                    SPISendTelegram(telegram);
                    Thread.Sleep(100);
                    SPIReceiveAnswer();
                    Thread.Sleep(30);
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                    {
                        Continue();
                        return false;
                    }
                        
                }
            }

            if(!_isAardvark)
                Thread.Sleep(50);

            // Only links other than SPI poll; the SPI path relies on the answer read after its 100
            // ms wait.
            if (!_isAardvark)
            {
                uint timeoutCount = 0;
                do
                {
                    Thread.Sleep(2);
                } while (timeoutCount++ < 1000 && !_commBuffer.isAnswerReceived);
            }

            if (_commBuffer.isAnswerReceived)
            {
                if (_commBuffer.answerBuffer[2] != 0)
                {
                    Continue();
                    return true;
                }
                else
                {
                    Continue();
                    return false;
                }
            }
            else
            {
                Continue();
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Restart the device
        /// </summary>
        /// <returns></returns>
        public static bool Restart()
        {
            // Sends RESTART directly without pausing, so it belongs in a sequence where the worker
            // is already paused; it succeeds when answer byte 2 is non-zero within about 2
            // seconds.
            const int length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_RESTART;
            telegram[1] = Convert.ToByte(length);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if(!isTCPIP)
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            else
            {
                _Socket.Send(telegram);
            }

            uint timeoutCount = 0;
            do
            {
                Thread.Sleep(2);
            } while (timeoutCount++ < 1000 && !_commBuffer.isAnswerReceived);

            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    
    /// <summary>
    /// Sends nothing; with true it restarts the worker left paused by the firmware mode calls, and
    /// with false the worker stays stopped.
    /// </summary>
    public static void ClearFirmwareUpgradeMode(bool continueCommunication)
    {
        if (continueCommunication)
        {
            Continue();
        }
    }
    #endregion

        #region "------------------- Local telegram functions -------------------"

        /// <summary>
        /// Fills the caller's existing arrays in place, so ipaddress needs four bytes and
        /// macaddress six; an index error inside the try returns false.
        /// </summary>
        private static bool RequestIPInfo(ref bool fixip, ref byte[] ipaddress, ref byte[] macaddress)
        {
            const int length = 3;
            Byte[] telegram = new byte[length];

                telegram[0] = (byte)E_FNCID_t.E_FNCID_GETIPINFO;
                telegram[1] = Convert.ToByte(length);
                addChecksumByte(telegram, length);

                _commBuffer.clearIncomingBuffer();
                if(!isTCPIP)
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                        return false;
                }
                else
                {
                    _Socket.Send(telegram);
                }

                // There is no polling here: the answer has to be complete after a single 200 ms
                // wait.
                Thread.Sleep(200);


                if (_commBuffer.isAnswerReceived)
                {
                    try
                    {
                        fixip = Convert.ToBoolean(_commBuffer.answerBuffer[2]);
                        ipaddress[0] = _commBuffer.answerBuffer[3];
                        ipaddress[1] = _commBuffer.answerBuffer[4];
                        ipaddress[2] = _commBuffer.answerBuffer[5];
                        ipaddress[3] = _commBuffer.answerBuffer[6];
                        // MAC bytes 7 to 12 are copied only when the answer has more than 13
                        // bytes; a shorter answer sets macaddress to null.
                        if(_commBuffer.answerBuffer.Count > 13)
                        {
                            macaddress[0] = _commBuffer.answerBuffer[7];
                            macaddress[1] = _commBuffer.answerBuffer[8];
                            macaddress[2] = _commBuffer.answerBuffer[9];
                            macaddress[3] = _commBuffer.answerBuffer[10];
                            macaddress[4] = _commBuffer.answerBuffer[11];
                            macaddress[5] = _commBuffer.answerBuffer[12];
                        }
                        else
                        {
                            macaddress = null;
                        }
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
        }

        /// <summary>
        /// Builds SETPDI from the current stream totals in _pdstreams rather than from its two
        /// length arguments, and queues it for the worker.
        /// </summary>
        private static Boolean SetPDI(UInt16 port, UInt16 pdinlength, UInt16 pdoutlength)
        {
            const int       length          = 7;
            Byte[]          telegram        = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETPDI;
            telegram[1] = (byte)length;

            // Totals are sent high byte first, PD-out before PD-in: 6 out and 10 in give 0, 6, 0,
            // 10, then the checksum.
            telegram[2] = (byte)(_pdstreams.PDOutStreamLength >> 8);
            telegram[3] = (byte)(_pdstreams.PDOutStreamLength);
            telegram[4] = (byte)(_pdstreams.PDInStreamLength >> 8);
            telegram[5] = (byte)(_pdstreams.PDInStreamLength);
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
            return true;
        }
        
        /// <summary>
        /// Sends GETCNFPAR directly, waits for the answer and parses it into the caller-visible
        /// operating modes and the port setting cache, keyed by the port echoed in the answer.
        /// </summary>
        private static bool SendGetPortStatus(UInt16 port)
        {
            const int       length      = 4;
            Byte[]          telegram    = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETCNFPAR;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if(isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (_isAardvark)
                {
                    SPISendTelegram(telegram);
                    Thread.Sleep(20);
                    SPIReceiveAnswer();
                    Thread.Sleep(30);
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                        return false;
                }
            }

            // Links other than SPI get one fixed 50 ms wait; the answer must be complete by then,
            // as there is no polling.
            if(!_isAardvark)
                Thread.Sleep(50);

            if (_commBuffer.isAnswerReceived)
            {
                // The answer is accepted only if it echoes GETCNFPAR, has at least 39 bytes so
                // that byte 38 exists, and names a port below MAXNUMBEROFPORTS.
                if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETCNFPAR
                        && _commBuffer.answerBuffer.Count > 38
                        && _commBuffer.answerBuffer[2] < MAXNUMBEROFPORTS)
                {
                    UInt16 tempPort = _commBuffer.answerBuffer[2];
                    E_OPERATINGMODE_t e_operatingmode = (E_OPERATINGMODE_t)_commBuffer.answerBuffer[3];
                    E_PORTCYCLE_t e_portcycle = (E_PORTCYCLE_t)_commBuffer.answerBuffer[4];

                    // Bytes 5–6 hold a big-endian 16-bit value in units of 100, stored as the
                    // port's cycle time.
                    UInt16 bufferLength = _commBuffer.answerBuffer[5];
                    bufferLength <<= 8;
                    bufferLength |= _commBuffer.answerBuffer[6];

                    // The vendor ID (bytes 13 to 14) and the device ID (bytes 15 to 18) are
                    // rebuilt big-endian by shifting in one byte at a time.
                    UInt16 vendorID = _commBuffer.answerBuffer[13];
                    vendorID <<= 8;
                    vendorID |= _commBuffer.answerBuffer[14];

                    UInt32 deviceID = _commBuffer.answerBuffer[15];
                    deviceID <<= 8;
                    deviceID |= _commBuffer.answerBuffer[16];
                    deviceID <<= 8;
                    deviceID |= _commBuffer.answerBuffer[17];
                    deviceID <<= 8;
                    deviceID |= _commBuffer.answerBuffer[18];

                    // All 16 serial bytes are kept as characters, including any padding the master
                    // sent, so the cached serial is always 16 characters long.
                    char[] serial = new char[16];
                    for (int i = 0; i < 16; i++)
                    {
                        serial[i] = (char)_commBuffer.answerBuffer[i + 19];
                    }

                    E_INSPECTIONLEVEL_t e_inspectionlevel = (E_INSPECTIONLEVEL_t)_commBuffer.answerBuffer[35];
                    E_DSACTIVATIONSTATE_t e_dsactivationstate = (E_DSACTIVATIONSTATE_t)_commBuffer.answerBuffer[36];
                    E_DSENABLE_t e_dsdownload = (E_DSENABLE_t)_commBuffer.answerBuffer[37];
                    E_DSENABLE_t e_dsupload = (E_DSENABLE_t)_commBuffer.answerBuffer[38];


                    _operatingmodes[tempPort] = e_operatingmode;

                    _portSetting[tempPort].e_operatingmode = e_operatingmode;
                    _portSetting[tempPort].e_portcycle = e_portcycle;
                    // The two-byte field is scaled back up: 0x012C = 300 becomes a cached cycle
                    // time of 30000.
                    _portSetting[tempPort].cycletime = (uint)bufferLength * 100;
                    _portSetting[tempPort].vendorID = vendorID;
                    _portSetting[tempPort].deviceID = deviceID;
                    _portSetting[tempPort].serialnumber = new string(serial);
                    _portSetting[tempPort].e_inspectionlevel = e_inspectionlevel;
                    _portSetting[tempPort].e_dsactivationstate = e_dsactivationstate;
                    _portSetting[tempPort].e_dsdownload = e_dsdownload;
                    _portSetting[tempPort].e_dsupload = e_dsupload;

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends GETPDI directly and takes byte 2 of the answer as the port count that Connect
        /// stores.
        /// </summary>
        private static bool SendGetPortNumber(ref UInt16 data)
        {
            const int length = 3;
            Byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETPDI;
            telegram[1] = (byte)length;
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if (isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (_isAardvark)
                {
                    SPISendTelegram(telegram);
                    Thread.Sleep(20);
                    SPIReceiveAnswer();
                    Thread.Sleep(30);
                    // The SPI path returns here, requiring more than three answer bytes; the other
                    // links skip this check and read byte 2 after a 50 ms wait.
                    if (_commBuffer.isAnswerReceived && _commBuffer.answerBuffer.Count > 3)
                    {
                        data = _commBuffer.answerBuffer[2];
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                        return false;
                }
            }
            
            if(!_isAardvark)
                Thread.Sleep(50);

            if (_commBuffer.isAnswerReceived)
            {
                data = _commBuffer.answerBuffer[2];
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// SPI transfers are full duplex: the bytes clocked back while the telegram is written land
        /// in abuffer and are discarded.
        /// </summary>
        private static void SPISendTelegram(byte[] telegram)
        {
            Int32 ret;    
            //Write to the target
            byte[] abuffer = new byte[telegram.Length];
            ret = TotalPhase.AardvarkApi.aa_spi_write(_aardvarkHandle,
                                                      (UInt16)telegram.Length,
                                                      telegram,
                                                      (UInt16)telegram.Length,
                                                      abuffer);
        }

        /// <summary>
        /// Reads an answer over SPI by clocking out fixed filler bytes: the first two transfers
        /// return the function ID and the length byte, and the rest are read one byte per transfer.
        /// </summary>
        private static void SPIReceiveAnswer()
        {
            Thread.Sleep(1);
            int wantedDataLength = -1;
            byte[] sbuffer = new byte[2];
            byte[] abuffer = new byte[2];
            sbuffer[0] = 0xbb;
            sbuffer[1] = 0xbb;
            TotalPhase.AardvarkApi.aa_spi_write(_aardvarkHandle,
                                                      2,
                                                      sbuffer,
                                                      2,
                                                      abuffer);
            // The second byte clocked back is the total answer length; a value of 2 or less leaves
            // the buffer untouched and the answer not received.
            wantedDataLength = abuffer[1];
            if (wantedDataLength > 2)
            {
                byte[] everything = new byte[wantedDataLength];
                everything[0] = abuffer[0];
                everything[1] = abuffer[1];

                //get telegram
                sbuffer = new byte[1];
                abuffer = new byte[1];
                sbuffer[0] = 0xbb;
                // The remaining bytes come one per transfer with 1 ms gaps: a length of 5 takes
                // three more transfers after the first two.
                for (int i = 0; i < (wantedDataLength - 2); i++)
                {
                    System.Threading.Thread.Sleep(1);
                    TotalPhase.AardvarkApi.aa_spi_write(_aardvarkHandle,
                                                     1,
                                                     sbuffer,
                                                     1,
                                                     abuffer);
                    everything[i + 2] = abuffer[0];
                }
                // The bytes are appended, not assigned, so callers clear the buffer before
                // sending, as every sender here does.
                for (int i = 0; i < wantedDataLength; i++)
                {
                    _commBuffer.answerBuffer.Add(everything[i]);
                }
                _commBuffer.numOfBytes = wantedDataLength;
                _commBuffer.isAnswerReceived = true;
            }
            Thread.Sleep(1);
        }

        /// <summary>
        /// Sends GETINFO with the info selector in byte 2 and decodes the answer's text from byte 3
        /// onward as UTF-8.
        /// </summary>
        private static bool SendGetInfo(E_INFO_t e_info, ref String stemp)
        {
            Byte[] telegram = new byte[4];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETINFO;
            telegram[1] = 4;
            telegram[2] = (byte)e_info;
            addChecksumByte(telegram, 4);

            _commBuffer.clearIncomingBuffer();
            if(isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (_isAardvark)
                {
                    SPISendTelegram(telegram);
                    Thread.Sleep(20);
                    SPIReceiveAnswer();
                    Thread.Sleep(30);
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                        return false;
                }
            }

            if (!_isAardvark)
                Thread.Sleep(50);

            if (_commBuffer.isAnswerReceived)
            {
                try
                {
                    // The copy drops the three header bytes and the final byte; an answer of four
                    // bytes or fewer makes an empty or negative-size array, whose exception
                    // returns false.
                    Byte[] bTmp = new Byte[_commBuffer.answerBuffer.Count - 4];
                    int i = 0, j;
                    for (j = 0; j < bTmp.Length; j++)
                        bTmp[j] = _commBuffer.answerBuffer[j + 3];
                    while ((bTmp[i++] != 0) && (i < bTmp.Length));
                    // The scan stops one past the first zero byte, so the zero is included: with a
                    // nine-byte answer whose bytes 3 to 7 are 'A','B',0,0,0, i ends at 3 and the
                    // result is "AB\0".
                    stemp = Encoding.UTF8.GetString(bTmp, 0, i);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region "------------------- Serial communication -------------------"

            #region "------------------- receiving -------------------"

        /// <summary>
        /// Runs on the serial port's event thread, appending every byte available to the shared
        /// answer buffer that the sender cleared before writing.
        /// </summary>
        static void dataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int numOfBytes = _serialPort.BytesToRead;

            Byte[] receivedTelegram = new byte[numOfBytes];
            _serialPort.Read(receivedTelegram, 0, numOfBytes);

            _commBuffer.numOfBytes += receivedTelegram.Length;

            for (int i = 0; i < receivedTelegram.Length; i++)
            {
                _commBuffer.answerBuffer.Add(receivedTelegram[i]);
            }

            // An answer is complete once the received byte count reaches the length in byte 1: for
            // a declared length of 7 arriving as 4 then 3 bytes, only the second event sets the
            // flag.
            if (_commBuffer.answerBuffer.Count >= 2 && _commBuffer.numOfBytes != 0 && _commBuffer.numOfBytes >= _commBuffer.answerBuffer[1])
            {
                _commBuffer.isAnswerReceived = true;
            }
        }

        /// <summary>
        /// Each received chunk is marked as a complete answer at once, with numOfBytes set to that
        /// chunk's length rather than accumulated.
        /// </summary>
        static private void dataReceivedTCP(byte[] RXdata, int length)
        {
            for (int i = 0; i < length; i++)
                _commBuffer.answerBuffer.Add(RXdata[i]);

            _commBuffer.numOfBytes = length;
            _commBuffer.isAnswerReceived = true;
        }

        /// <summary>
        /// Called by the worker for every complete answer; it raises the generic callback first and
        /// then dispatches on the function ID in byte 0.
        /// </summary>
        static private void completeTelegramReceived()
        {
            _telegramReceivedCallback();
            
            #region "------------------- Get port status -------------------"
            // A STAT answer carries two bytes per port after the header, followed by the PD-in
            // stream.
            if (_commBuffer.answerBuffer[0] == (Byte)E_FNCID_t.E_FNCID_STAT)
            {
                for (UInt16 port = 0; port < _masterInfo.numOfPorts; port++)
                {
                    try
                    {
                        Byte[] status = new Byte[2];                                    //2 Bytes: Port status + event flags
                        // Port p reads bytes 2+2p and 3+2p, so with four ports, port 3 uses bytes
                        // 8 and 9.
                        status[0] = _commBuffer.answerBuffer[2 + port * 2];             //Port status
                        status[1] = _commBuffer.answerBuffer[3 + port * 2];             //Event flags

                        _statusCallback(port, status);

                        if (port == 5 && _commBuffer.answerBuffer[18] == 3)
                        {
                            port = 5;
                        }

                        // PD-in starts right after the status bytes: with four ports, a port at
                        // position 3 with length 2 is copied from bytes 13 and 14; a copy that
                        // runs past the end is skipped silently.
                        if (_pdstreams.pdInsettings[port].length > 0)
                        {
                            Byte[] pdi = new Byte[_pdstreams.pdInsettings[port].length]; 

                            try
                            {
                                Array.Copy(_commBuffer.answerBuffer.ToArray(), (long)(_masterInfo.numOfPorts * 2 + _pdstreams.pdInsettings[port].position + 2), pdi, 0, _pdstreams.pdInsettings[port].length);
                                _pdinCallback(port, _pdstreams.pdInsettings[port].length, pdi);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch (Exception)
                    {
                        ;
                    }
                }
                // The PHY event number is taken from the byte just before the last one: a declared
                // length of 20 reads index 18, leaving the checksum at 19.
                if (_phyEventSupported)
                {
                    if(_masterPhyEventNumberCallback != null)
                    {
                        _masterPhyEventNumberCallback(_commBuffer.answerBuffer[_commBuffer.answerBuffer[1]-2]);
                    }
                }
            }
            #endregion

            #region "------------------- Start to operate -------------------"
            else if (_commBuffer.answerBuffer[0] == (Byte)E_FNCID_t.E_FNCID_SETCNFPAR)
            {
                // A SETCNFPAR echo raises the four start flags only for a port with a pending
                // request from the full SetCnfPar overload, and clears that request so a later
                // echo does not raise them again.
                if (_commBuffer.answerBuffer[2] == 0)
                {
                    if(_switchPort[0])
                    {
                        _statusFlags.operatePort1 = true;
                        _statusFlags.odStartPort1 = true;
                        _statusFlags.pdStartPort1 = true;
                        _statusFlags.duStartPort1 = true;
                        _switchPort[0] = false;
                    }
                }
                else if (_commBuffer.answerBuffer[2] == 1)
                {
                    if (_switchPort[1])
                    {
                        _statusFlags.operatePort2 = true;
                        _statusFlags.odStartPort2 = true;
                        _statusFlags.pdStartPort2 = true;
                        _statusFlags.duStartPort2 = true;
                        _switchPort[1] = false;
                    }
                }
                else if (_commBuffer.answerBuffer[2] == 2)
                {
                    if (_switchPort[2])
                    {
                        _statusFlags.operatePort3 = true;
                        _statusFlags.odStartPort3 = true;
                        _statusFlags.pdStartPort3 = true;
                        _statusFlags.duStartPort3 = true;
                        _switchPort[2] = false;
                    }
                }
                else if (_commBuffer.answerBuffer[2] == 3)
                {
                    if (_switchPort[3])
                    {
                        _statusFlags.operatePort4 = true;
                        _statusFlags.odStartPort4 = true;
                        _statusFlags.pdStartPort4 = true;
                        _statusFlags.duStartPort4 = true;
                        _switchPort[3] = false;
                    }
                }
                else if (_commBuffer.answerBuffer[2] == 4)
                {
                    if (_switchPort[4])
                    {
                        _statusFlags.operatePort5 = true;
                        _statusFlags.odStartPort5 = true;
                        _statusFlags.pdStartPort5 = true;
                        _statusFlags.duStartPort5 = true;
                        _switchPort[4] = false;
                    }
                }
                else if (_commBuffer.answerBuffer[2] == 5)
                {
                    if (_switchPort[5])
                    {
                        _statusFlags.operatePort6 = true;
                        _statusFlags.odStartPort6 = true;
                        _statusFlags.pdStartPort6 = true;
                        _statusFlags.duStartPort6 = true;
                        _switchPort[5] = false;
                    }
                }
                else if (_commBuffer.answerBuffer[2] == 6)
                {
                    if (_switchPort[6])
                    {
                        _statusFlags.operatePort7 = true;
                        _statusFlags.odStartPort7 = true;
                        _statusFlags.pdStartPort7 = true;
                        _statusFlags.duStartPort7 = true;
                        _switchPort[6] = false;
                    }
                }
                else if (_commBuffer.answerBuffer[2] == 7)
                {
                    if (_switchPort[7])
                    {
                        _statusFlags.operatePort8 = true;
                        _statusFlags.odStartPort8 = true;
                        _statusFlags.pdStartPort8 = true;
                        _statusFlags.duStartPort8 = true;
                        _switchPort[7] = false;
                    }
                }
            }
            #endregion

            #region "------------------- IODD reading -------------------"
            else if (_commBuffer.answerBuffer[0] == (Byte)E_FNCID_t.E_FNCID_ISDURDA)
            {
                #region "------------------- get informations -------------------"
                // The port is taken from byte 2 and the total length from byte 1; the payload lies
                // between the four header bytes and the end.
                UInt16 port = _commBuffer.answerBuffer[2];
                UInt16 length = _commBuffer.answerBuffer[1];

                E_ISDUANSWER_t isduanswer = (E_ISDUANSWER_t)_commBuffer.answerBuffer[3];
                
                Byte errorCode = 0, additionalCode = 0;
                // The payload is the total length minus 6 bytes from index 5: a length of 10 gives
                // 4 bytes, 5 to 8.
                Byte[] data = new Byte[length - 6];

                if (isduanswer == E_ISDUANSWER_t.READPOSITIVE || isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE)
                {
                    Array.Copy(_commBuffer.answerBuffer.ToArray(), 5, data, 0, length - 6);
                }
                else
                {
                    // For negative answers, bytes 5 and 6 carry the error code and the additional
                    // code, and the callback receives null data.
                    errorCode = _commBuffer.answerBuffer[5];
                    additionalCode = _commBuffer.answerBuffer[6];
                    data = null;
                }
                #endregion

                _isduReadAnswerCallback(port, isduanswer, errorCode, additionalCode, data);
            }
            #endregion

            #region "------------------- Read event -------------------"
            else if (_commBuffer.answerBuffer[0] == (Byte)E_FNCID_t.E_FNCID_RDEVENT)
            {
                // RDEVENT fields are fixed single bytes at 2 to 7, a big-endian event code at 8 to
                // 9 and a trailing byte at 10.
                Byte port = _commBuffer.answerBuffer[2];
                Byte eventStatus = _commBuffer.answerBuffer[3];
                Byte decodedEventcode = _commBuffer.answerBuffer[4];
                Byte eventcode1 = _commBuffer.answerBuffer[5];
                Byte eventcode0 = _commBuffer.answerBuffer[6];
                Byte eventtypeQualifier = _commBuffer.answerBuffer[7];
                UInt16 eventCode = 0;
                // The event code is rebuilt big-endian: bytes 0x18 and 0x10 give 0x1810.
                eventCode = _commBuffer.answerBuffer[8];
                eventCode <<= 8;
                eventCode |= _commBuffer.answerBuffer[9];
                Byte buffer = _commBuffer.answerBuffer[10];

                // Only a zero status byte reaches the callback; other answers are dropped
                // silently.
                if (eventStatus == 0)
                {
                    _eventReadCallback(port, eventtypeQualifier, decodedEventcode, eventcode1, eventcode0, eventCode, buffer);
                }
            }
            #endregion

            #region "------------------- E_FNCID_GETMASTERPHYEVENT -------------------"
            else if (_commBuffer.answerBuffer[0] == (Byte)E_FNCID_t.E_FNCID_GETMASTERPHYEVENT)
            {
                // Nothing happens unless the optional callback is set, and a short answer is
                // swallowed by the catch.
                if (_masterPHYEventReadCallback != null)
                {
                    try
                    {
                        Boolean available = _commBuffer.answerBuffer[2] == 0 ? false : true;
                        Byte data = _commBuffer.answerBuffer[3];
                        // The cable short-circuit word is big-endian, so bytes 0x00 and 0x05 give
                        // 5; the callback fires only when byte 2 is non-zero.
                        UInt16 cableShortCircuit = (UInt16)((_commBuffer.answerBuffer[4] << 8) + _commBuffer.answerBuffer[5]);

                        if (available)
                        {
                            _masterPHYEventReadCallback(data, cableShortCircuit);
                        }
                    }
                    catch { }
                }
            }
            #endregion

            #region "------------------- Read telegram -------------------"
            else if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETIPINFO)
            {
                // Stores the IP settings in the static fields only; no callback is raised for this
                // answer.
                _fixip = Convert.ToBoolean(_commBuffer.answerBuffer[2]);
                _ipaddress[0] = _commBuffer.answerBuffer[3];
                _ipaddress[1] = _commBuffer.answerBuffer[4];
                _ipaddress[2] = _commBuffer.answerBuffer[5];
                _ipaddress[3] = _commBuffer.answerBuffer[6];
            }
            #endregion
        }
        #endregion

        #endregion

        #region "------------------- Master control functions -------------------"

        /// <summary>
        /// Clearing _isOperating ends the worker loop after its current cycle, and the join waits
        /// up to 5 seconds so the caller can own the link; a thread from an earlier Start has to
        /// exist.
        /// </summary>
        private static void Pause()
        {
            _isOperating = false;
            _backgroundWorkerTelegramSending.Join(5000);
        }

        /// <summary>
        /// Starts a new worker only when operating is off, and returns false if it is already on;
        /// the new thread exits at once if Stop has cleared _telegramSending.
        /// </summary>
        private static bool Continue()
        {
            if (!_isOperating)
            {
                _isOperating = true;
                _backgroundWorkerTelegramSending = new Thread(TelegramSendingThread);
                _backgroundWorkerTelegramSending.Start();
                return true;
            }
            else
                return false;
        }
        #endregion

        #region "------------------- Concurrency -------------------"
        /// <summary>
        /// Actual data-exchanging thread.
        /// </summary>
        private static void TelegramSendingThread()
        {
            // Each worker starts with a clean miss count, so a resume after Pause does not inherit
            // earlier misses.
            _missedTelegrams = 0;
            while (_telegramSending && _isOperating) 
            {

                // After 7 consecutive misses the counter exceeds 6, connection loss is raised
                // once, and the loop ends on its next check.
                if (_missedTelegrams > MAXLOSTTELEGRAMS)
                {
                    _connectionLostCallback();
                    _telegramSending = false;
                }
                else
                {

                    Byte[] processTelegram;

                    #region "------------------- Select telegram to send -------------------"
                    //protecting status flags and buffers
                    _bufferMutex.WaitOne();
                    // Queued commands take precedence; a STAT telegram goes out only when the
                    // queue is empty, and only one telegram is sent per cycle.
                    if (_commBuffer.commandBuffer.Count > 0)
                    {
                        processTelegram = _commBuffer.commandBuffer[0];
                        _commBuffer.commandBuffer.RemoveAt(0);
                    }
                    else
                    {
                        processTelegram = assembleStatTelegram();
                        // The flags are cleared right after being packed and under the same lock,
                        // so each request set by the public setters is sent in exactly one STAT
                        // telegram.
                        _statusFlags.Clear();
                    }
                    _bufferMutex.ReleaseMutex();
                    #endregion

                    //send telegram
                    _commBuffer.clearIncomingBuffer();
                    // A send failure on any link clears _telegramSending, which ends the loop
                    // after this cycle without raising connection loss here.
                    if (isTCPIP)
                    {
                        try
                        {
                            _Socket.Send(processTelegram);
                        }
                        catch
                        {
                            _telegramSending = false;
                        }
                    }
                    else
                    {
                        if(_isAardvark)
                        {
                            try
                            {
                                SPISendTelegram(processTelegram);
                                Thread.Sleep(20);
                                SPIReceiveAnswer();
                                Thread.Sleep(30);
                            }
                            catch
                            {
                                _telegramSending = false;
                            }
                        }
                        else
                        {
                            try
                            {
                                if (!serialPortWrite(processTelegram, 0, processTelegram.Length)) _telegramSending = false;
                            }
                            catch
                            {
                                _telegramSending = false;
                            }
                        }
                    }

                    // Both branches wait half a cycle for the answer: with a cycle time of 200,
                    // the answer is checked after 100 ms, and the cycle then sleeps another 200
                    // ms.
                    if (!_isAardvark)
                    {
                        Thread.Sleep(_cycleTime / 2);
                    }
                    else
                    {
                        Thread.Sleep(_cycleTime / 2);
                    }


                    // A missing or rejected answer adds one miss; a good one resets the count and
                    // is dispatched on this thread.
                    if (_commBuffer.isAnswerReceived)
                    {
                        if (_commBuffer.crcCheck())
                        {
                            #region "------------------- answer is received and correct -------------------"
                            _missedTelegrams = 0;
                            completeTelegramReceived();
                            #endregion
                        }
                        else _missedTelegrams++;
                    }
                    else
                    {
                        _missedTelegrams++;
                    }

                    Thread.Sleep((int)_cycleTime);
                }
            }
        }

        /// <summary>
        /// Polls the socket without blocking for as long as it reports being connected, handing
        /// each chunk to dataReceivedTCP; exceptions are swallowed and polling continues.
        /// </summary>
        private static void backgroundWorkerTCPRX()
        {
            Byte[] ua = new Byte[255];
            while (_Socket.Connected)
            {
                try
                {
                    if (_Socket.Available > 0)
                    {
                        // The length passed on is the Available count read before Receive, and
                        // Receive fills at most the 255-byte buffer.
                        Int32 length = _Socket.Available;
                        _Socket.Receive(ua);
                        dataReceivedTCP(ua, length);
                    }
                }
                catch
                {
                    ;
                }
            }
        }
        #endregion

        #region "------------------- Telegram assembling -------------------"

        /// <summary>
        /// Must be called with mutex locked for access.
        /// </summary>
        /// <returns></returns>
        private static Byte[] assembleStatTelegram()
        {
            // The length is 3 plus two flag bytes per port plus the PD-out total: four ports and 6
            // PD bytes give 17, with flags at 2 to 9, PD at 10 to 15 and the checksum at 16.
            UInt16  length      = (UInt16)(3 + (_masterInfo.numOfPorts * 2) + _pdstreams.PDOutStreamLength);
            Byte[]  telegram    = new Byte[length];
            Byte    buffer      = 0x00;
            Byte[]  b           = new Byte[1];
            System.Collections.BitArray bits = new System.Collections.BitArray(8);

            buffer = Convert.ToByte(E_FNCID_t.E_FNCID_STAT);
            telegram[0] = buffer;
            buffer = Convert.ToByte(length);
            telegram[1] = buffer;

            
/* 7  Switch OFF Port = Port is Active
 * 6  Port operate
 *      Flag to switch from Switch ON Port mode to port operating mode
 *      for smooth port PointToPoint communication
 * 5  DS delete
 *      Flag indicates, if DS should be deleted for an requested Port
 * 4  Acknowledge
 *      After master told to the external communication controller, the
 *      communication controller has to inform the master, that the event
 *      was acknowledged
 * 3  PD_out valid
 *      only for not ComSTACK PROFINET AL.
 *      If the PD_out is valid in the Port, the port master will accept
 *      the signal.
 * 2  PD_out invalid
 *      only for not ComSTACK PROFINET AL.
 *      If the PD_out is receiced and got invalidated before accepted in
 *      the port, the port master will for this signal.
 * 1  
 * 0  	
 */
            bits[7] = _statusFlags.operatePort1;
            bits[6] = _statusFlags.startToOperatePort1;
            bits[5] = _statusFlags.dsDeletePort1;
            bits[4] = _statusFlags.eventAckPort1;
            bits[3] = _statusFlags.pdOutValidPort1;
            bits[2] = _statusFlags.pdOutInvalidPort1;
            bits[1] = false;
            bits[0] = false;
            // bitArray2ByteArray maps bits[i] to bit i of the byte, so operate together with
            // eventAck set bits 7 and 4, giving 0x90.
            b = bitArray2ByteArray(bits);
            telegram[2] = b[0];
/* 7  Od Start
 *      1: start OD close cycle, ISDU initialisation/reset
 * 6  Od Stop
 *      1: take out from OD close cycle
 * 5  DU Start
 *      1: start DU (data upload) for this port
 * 4  DU Stop
 *      1: stop DU (data upload) for this port
 * 3  PD Start
 *      1: start PD (process data)
 * 2  PD Stop
 *      1: take out from PD (process data)
 * 1
 * 0
 */
            bits[7] = _statusFlags.odStartPort1;
            bits[6] = _statusFlags.odStopPort1;
            bits[5] = _statusFlags.duStartPort1;
            bits[4] = _statusFlags.duStopPort1;
            bits[3] = _statusFlags.pdStartPort1;
            bits[2] = _statusFlags.pdStopPort1;
            bits[1] = false;
            bits[0] = false;
            b = bitArray2ByteArray(bits);
            telegram[3] = b[0];

            // Each further port's two bytes are written only when numOfPorts covers it, matching
            // the telegram length computed above; port 1's pair is written in every case.
            if (_masterInfo.numOfPorts > 1)
            {
                bits[7] = _statusFlags.operatePort2;
                bits[6] = _statusFlags.startToOperatePort2;
                bits[5] = _statusFlags.dsDeletePort2;
                bits[4] = _statusFlags.eventAckPort2;
                bits[3] = _statusFlags.pdOutValidPort2;
                bits[2] = _statusFlags.pdOutInvalidPort2;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[4] = b[0];
                bits[7] = _statusFlags.odStartPort2;
                bits[6] = _statusFlags.odStopPort2;
                bits[5] = _statusFlags.duStartPort2;
                bits[4] = _statusFlags.duStopPort2;
                bits[3] = _statusFlags.pdStartPort2;
                bits[2] = _statusFlags.pdStopPort2;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[5] = b[0];
            }
            if (_masterInfo.numOfPorts > 2)
            {
                bits[7] = _statusFlags.operatePort3;
                bits[6] = _statusFlags.startToOperatePort3;
                bits[5] = _statusFlags.dsDeletePort3;
                bits[4] = _statusFlags.eventAckPort3;
                bits[3] = _statusFlags.pdOutValidPort3;
                bits[2] = _statusFlags.pdOutInvalidPort3;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[6] = b[0];
                bits[7] = _statusFlags.odStartPort3;
                bits[6] = _statusFlags.odStopPort3;
                bits[5] = _statusFlags.duStartPort3;
                bits[4] = _statusFlags.duStopPort3;
                bits[3] = _statusFlags.pdStartPort3;
                bits[2] = _statusFlags.pdStopPort3;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[7] = b[0];
            }
            if (_masterInfo.numOfPorts > 3)
            {
                bits[7] = _statusFlags.operatePort4;
                bits[6] = _statusFlags.startToOperatePort4;
                bits[5] = _statusFlags.dsDeletePort4;
                bits[4] = _statusFlags.eventAckPort4;
                bits[3] = _statusFlags.pdOutValidPort4;
                bits[2] = _statusFlags.pdOutInvalidPort4;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[8] = b[0];
                bits[7] = _statusFlags.odStartPort4;
                bits[6] = _statusFlags.odStopPort4;
                bits[5] = _statusFlags.duStartPort4;
                bits[4] = _statusFlags.duStopPort4;
                bits[3] = _statusFlags.pdStartPort4;
                bits[2] = _statusFlags.pdStopPort4;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[9] = b[0];
            }
            if (_masterInfo.numOfPorts > 4)
            {
                bits[7] = _statusFlags.operatePort5;
                bits[6] = _statusFlags.startToOperatePort5;
                bits[5] = _statusFlags.dsDeletePort5;
                bits[4] = _statusFlags.eventAckPort5;
                bits[3] = _statusFlags.pdOutValidPort5;
                bits[2] = _statusFlags.pdOutInvalidPort5;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[10] = b[0];
                bits[7] = _statusFlags.odStartPort5;
                bits[6] = _statusFlags.odStopPort5;
                bits[5] = _statusFlags.duStartPort5;
                bits[4] = _statusFlags.duStopPort5;
                bits[3] = _statusFlags.pdStartPort5;
                bits[2] = _statusFlags.pdStopPort5;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[11] = b[0];
            }
            if (_masterInfo.numOfPorts > 5)
            {
                bits[7] = _statusFlags.operatePort6;
                bits[6] = _statusFlags.startToOperatePort6;
                bits[5] = _statusFlags.dsDeletePort6;
                bits[4] = _statusFlags.eventAckPort6;
                bits[3] = _statusFlags.pdOutValidPort6;
                bits[2] = _statusFlags.pdOutInvalidPort6;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[12] = b[0];
                bits[7] = _statusFlags.odStartPort6;
                bits[6] = _statusFlags.odStopPort6;
                bits[5] = _statusFlags.duStartPort6;
                bits[4] = _statusFlags.duStopPort6;
                bits[3] = _statusFlags.pdStartPort6;
                bits[2] = _statusFlags.pdStopPort6;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[13] = b[0];
            }
            if (_masterInfo.numOfPorts > 6)
            {
                bits[7] = _statusFlags.operatePort7;
                bits[6] = _statusFlags.startToOperatePort7;
                bits[5] = _statusFlags.dsDeletePort7;
                bits[4] = _statusFlags.eventAckPort7;
                bits[3] = _statusFlags.pdOutValidPort7;
                bits[2] = _statusFlags.pdOutInvalidPort7;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[14] = b[0];
                bits[7] = _statusFlags.odStartPort7;
                bits[6] = _statusFlags.odStopPort7;
                bits[5] = _statusFlags.duStartPort7;
                bits[4] = _statusFlags.duStopPort7;
                bits[3] = _statusFlags.pdStartPort7;
                bits[2] = _statusFlags.pdStopPort7;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[15] = b[0];
            }
            if (_masterInfo.numOfPorts > 7)
            {
                bits[7] = _statusFlags.operatePort8;
                bits[6] = _statusFlags.startToOperatePort8;
                bits[5] = _statusFlags.dsDeletePort8;
                bits[4] = _statusFlags.eventAckPort8;
                bits[3] = _statusFlags.pdOutValidPort8;
                bits[2] = _statusFlags.pdOutInvalidPort8;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[16] = b[0];
                bits[7] = _statusFlags.odStartPort8;
                bits[6] = _statusFlags.odStopPort8;
                bits[5] = _statusFlags.duStartPort8;
                bits[4] = _statusFlags.duStopPort8;
                bits[3] = _statusFlags.pdStartPort8;
                bits[2] = _statusFlags.pdStopPort8;
                bits[1] = false;
                bits[0] = false;
                b = bitArray2ByteArray(bits);
                telegram[17] = b[0];
            }

            // PD-out bytes start right after the flag bytes, at offset numOfPorts × 2 + 2.
            for (int i = 0; i < _pdstreams.PDOutStreamLength; i++)
            {
                telegram[_masterInfo.numOfPorts * 2 + 2 + i] = _pdstreams.PDOutStream[i];
            }

            // Convert.ToByte on the length above throws for totals over 255, which bounds how many
            // ports and PD-out bytes fit in one STAT telegram.
            addChecksumByte(telegram, Convert.ToUInt16(length));

            return telegram;

        }

        /// <summary>
        /// Convert the content of a BitArray to a byte array.
        /// </summary>
        /// <param name="bits"></param>
        /// <returns></returns>
        private static Byte[] bitArray2ByteArray(System.Collections.BitArray bits)
        {
            // The byte count is rounded up, so an 8-bit array gives one byte; bits are packed
            // least significant first within each byte.
            int numOfBytes = bits.Count / 8;
            if (bits.Count % 8 != 0) numOfBytes++;

            Byte[] b = new Byte[numOfBytes];
            int nByteIndex = 0, nBitIndex = 0;

            for (int i = 0; i < bits.Count; i++)
            {
                if (bits[i])
                    b[nByteIndex] |= (byte)(1 << nBitIndex);

                nBitIndex++;
                if (nBitIndex == 8)
                {
                    nBitIndex = 0;
                    nByteIndex++;
                }
            }

            return b;
        }

        /// <summary>
        /// CRC sum calculation.
        /// </summary>
        /// <param name="telegram"></param>
        /// <param name="telegramLength"></param>
        private static void addChecksumByte(Byte[] telegram, UInt16 telegramLength)
        {
            // The checksum is the XOR of every byte in the array, including the still-zero last
            // slot: 13, 4, 2 give 0x0D ^ 0x04 ^ 0x02 = 0x0B.
            Byte hexChecksum = 0;

            foreach (Byte hexByte in telegram)
            {
                unchecked
                {
                    hexChecksum ^= hexByte;
                }
            }

            // The result is written at telegramLength - 1, which every caller here passes as the
            // array length.
            telegram[telegramLength - 1] = hexChecksum;
        }
        #endregion

        #region "Data types"
        /// <summary>
        /// Connect fills this object; its "-" defaults remain until a successful GETINFO read
        /// replaces them, and numOfPorts also drives the STAT telegram size.
        /// </summary>
        public class MasterInfo_t
        {
            public UInt16 numOfPorts                    = 0;
            public String vendor                        = "-";
            public String productName = "-";
            public String productID = "-";
            public String serialNumber = "-";
            public String SWRev = "-";
            public String HWRev = "-";
            public String Description = "-";
            /// <summary>
            /// Set by Connect when the reported port count differs from the expected one.
            /// </summary>
            public Boolean wrongmaster = false;
        }

        /// <summary>
        /// GetCompleteInfo fills this object; string fields stay "-" when the answer omits them or
        /// when decoding fails.
        /// </summary>
        public class CompleteDeviceInfo_t
        {
            public UInt16 vendorID                      = 0;
            public UInt32 deviceID                      = 0;
            public String productID                     = "-";
            public String serialNumber                  = "-";
            public String vendorName                    = "-";
            public String productName                   = "-";
            public Byte cycleTime                       = 0;
            public Byte minCycleTime                    = 0;
            public Byte msequenceCapability             = 0;
            public Byte revisionID                      = 0;
            public Byte processDataIn                   = 0;
            public Byte processDataOut                  = 0;
            public UInt16 functionID                    = 0;
        }
        #endregion

        #region "------------------- Helpers -------------------"

        /// <summary>
        /// Position is the byte offset of this port's data inside the packed PD stream.
        /// </summary>
        public class PDSettings_t
        {
            public UInt16 length            = 0;
            public UInt16 position          = 0;
            public UInt16 srcoffset         = 0;
        }

        /// <summary>
        /// Keeps each port's data contiguous and packed in port order inside fixed 256-byte
        /// streams; lengths and positions are recalculated by SetPDLength.
        /// </summary>
        public class PDStreams_t
        {
            public int                  PDOutStreamLength           = 0;
            public Byte[]               PDOutStream                 = new Byte[256];
            public int                  PDInStreamLength            = 0;
            public Byte[]               PDInStream                  = new Byte[256];

            public List<PDSettings_t>   pdInsettings                = new List<PDSettings_t>();
            public List<PDSettings_t>   pdOutsettings               = new List<PDSettings_t>();

            public PDStreams_t()
            {
                for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                {
                    pdInsettings.Add(new PDSettings_t());
                    pdOutsettings.Add(new PDSettings_t());
                }
            }

            /// <summary>
            /// The total is summed over all eight ports after each change, so unchanged ports still
            /// count toward PDInStreamLength.
            /// </summary>
            public void SetPDInlength(UInt16 port, UInt16 lenin)
            {
                UInt16 buffer = 0;

                pdInsettings[port].length = lenin;
                for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                {
                    buffer += pdInsettings[i].length;

                }

                PDInStreamLength = buffer;
            }

            /// <summary>
            /// Positions are the running sum of the earlier lengths: lengths 2, 0, 4, 1 give
            /// positions 0, 2, 2, 6 and a total of 7.
            /// </summary>
            public void SetPDInPositions()
            {
                UInt16 buffer = 0;

                for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                {
                    pdInsettings[i].position = buffer;
                    buffer += pdInsettings[i].length;

                }
            }

            public void SetPDOutlength(UInt16 port, UInt16 lenout)
            {
                UInt16 buffer = 0;

                pdOutsettings[port].length = lenout;
                for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                {
                    buffer += pdOutsettings[i].length;

                }

                PDOutStreamLength = buffer;
            }

            public void SetPDOutPositions()
            {
                UInt16 buffer = 0;

                for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                {
                    pdOutsettings[i].position = buffer;
                    buffer += pdOutsettings[i].length;

                }
            }

            /// <summary>
            /// Returns an array of the port's length, a zero-length array when the length is 0, and
            /// null when the port index throws; bytes beyond the 256-byte stream stay zero.
            /// </summary>
            public byte[] GetPDOut(ushort port)
            {
                byte[] data = null;
                try
                {
                    data = new byte[pdOutsettings[port].length];
                    if (data.Length > 0)
                    {
                        for (int i = 0; i < data.Length; i++)
                        {
                            if (i + pdOutsettings[port].position < PDOutStream.Length)
                            {
                                data[i] = (PDOutStream[i + pdOutsettings[port].position]);
                            }
                        }
                        return data;
                    }
                }
                catch
                {

                }
                return data;
            }

            /// <summary>
            /// Copies as many bytes as both the port length and pdout allow; a shorter pdout leaves
            /// the remaining bytes unchanged, and a null pdout or bad port is swallowed.
            /// </summary>
            public void SetPDOut(UInt16 port, Byte[] pdout)
            {
                try
                {
                    for (int i = 0; i < pdOutsettings[port].length; i++)
                    {
                        if (i < pdout.Length)
                            if (i + pdOutsettings[port].position < PDOutStream.Length)
                            {
                                PDOutStream[i + pdOutsettings[port].position] = pdout[i];
                            }
                    }
                }
                catch { }
            }

            public UInt16 GetPDOutLength(UInt16 port)
            {
                return (pdOutsettings[port].length);
            }
        }

        /// <summary>
        /// Caches one port's configuration for the single-argument SetCnfPar; an empty serial is
        /// padded to sixteen '0' characters when it is sent.
        /// </summary>
        public class PortSettings
        {
            public E_OPERATINGMODE_t e_operatingmode;
            public E_PORTCYCLE_t e_portcycle;
            public E_INSPECTIONLEVEL_t e_inspectionlevel;
            public E_DSACTIVATIONSTATE_t e_dsactivationstate;
            public E_DSENABLE_t e_dsdownload;
            public E_DSENABLE_t e_dsupload;
            public uint cycletime;
            public ushort vendorID;
            public uint deviceID;
            public string serialnumber;
            public ushort pdinlength;
            public ushort pdoutlength;

            public PortSettings()
            {
                e_operatingmode         = E_OPERATINGMODE_t.INACTIVE;
                e_portcycle             = E_PORTCYCLE_t.FREERUNNING;
                e_inspectionlevel       = E_INSPECTIONLEVEL_t.NOCHECK;
                e_dsactivationstate     = E_DSACTIVATIONSTATE_t.DSDISABLED;
                e_dsdownload            = E_DSENABLE_t.DISABLE;
                e_dsupload              = E_DSENABLE_t.DISABLE;
                cycletime               = 0;
                vendorID                = 0;
                deviceID                = 0;
                serialnumber            = "";
                pdinlength              = 0;
                pdoutlength             = 0;
            }
        }
        #endregion

        /// <summary>
        /// Shared between the sender, the worker and whichever receive path is active; the answer
        /// fields are reset before each send and filled by the receive path.
        /// </summary>
        private class CommBuffer_t
        {
            /// <summary>
            /// Resets the answer state so the next received bytes start a new answer; each sender
            /// calls it just before writing.
            /// </summary>
            public void clearIncomingBuffer()
            {
                numOfBytes = 0;
                answerBuffer.Clear();
                this.isAnswerReceived = false;
            }

            /// <summary>
            /// Returns true for every answer, so in the worker any complete answer counts as
            /// received.
            /// </summary>
            public bool crcCheck()
            {
                return true;
            }

            /// <summary>
            /// Counts the bytes received since the last clear; the serial path adds to it, while
            /// the TCP and SPI paths overwrite it.
            /// </summary>
            public int numOfBytes;
            public List<Byte> answerBuffer  = new List<Byte>();
            public List<Byte> telegramBuffer    = new List<Byte>();                     //Telegram received - currently not used
            /// <summary>
            /// FIFO of ready-built telegrams, added to by the public setters and taken from by the
            /// worker, both under _bufferMutex.
            /// </summary>
            public List<Byte[]> commandBuffer   = new List<Byte[]>();                   //List with messages to send to master
            public UInt32 sentTelegrams         = 0;                                    //Total amount of sent telegrams
            public UInt32 receivedTelegrams     = 0;                                    //Total amount of received telegrams
            /// <summary>
            /// Set by the receive paths and polled by the senders; it signals that a complete
            /// answer has arrived, not that the answer is correct.
            /// </summary>
            public bool isAnswerReceived        = false;
        }

        #region "------------------- High Level Interface -------------------"
        #region Class StatusFlags_t
        /// <summary>
        /// Holds 96 one-shot request bits, twelve kinds for each of eight ports, that are packed
        /// into two bytes per port of the next STAT telegram.
        /// </summary>
        private class StatusFlags_t
        {
            /// <summary>
            /// Called after each STAT assembly and at Start, so each flag reaches the master at
            /// most once per request.
            /// </summary>
            public void Clear()
            {
                    operatePort1 = false; operatePort2 = false; operatePort3 = false; operatePort4 = false;
                    operatePort5 = false; operatePort6 = false; operatePort7 = false; operatePort8 = false;
                    startToOperatePort1 = false; startToOperatePort2 = false; startToOperatePort3 = false; startToOperatePort4 = false;
                    startToOperatePort5 = false; startToOperatePort6 = false; startToOperatePort7 = false; startToOperatePort8 = false;
                    dsDeletePort1 = false; dsDeletePort2 = false; dsDeletePort3 = false; dsDeletePort4 = false;
                    dsDeletePort5 = false; dsDeletePort6 = false; dsDeletePort7 = false; dsDeletePort8 = false;
                    odStartPort1 = false; odStartPort2 = false; odStartPort3 = false; odStartPort4 = false;
                    odStartPort5 = false; odStartPort6 = false; odStartPort7 = false; odStartPort8 = false;
                    odStopPort1 = false; odStopPort2 = false; odStopPort3 = false; odStopPort4 = false;
                    odStopPort5 = false; odStopPort6 = false; odStopPort7 = false; odStopPort8 = false;
                    duStartPort1 = false; duStartPort2 = false; duStartPort3 = false; duStartPort4 = false;
                    duStartPort5 = false; duStartPort6 = false; duStartPort7 = false; duStartPort8 = false;
                    duStopPort1 = false; duStopPort2 = false; duStopPort3 = false; duStopPort4 = false;
                    duStopPort5 = false; duStopPort6 = false; duStopPort7 = false; duStopPort8 = false;
                    pdStartPort1 = false; pdStartPort2 = false; pdStartPort3 = false; pdStartPort4 = false;
                    pdStartPort5 = false; pdStartPort6 = false; pdStartPort7 = false; pdStartPort8 = false;
                    pdStopPort1 = false; pdStopPort2 = false; pdStopPort3 = false; pdStopPort4 = false;
                    pdStopPort5 = false; pdStopPort6 = false; pdStopPort7 = false; pdStopPort8 = false;
                    eventAckPort1 = false; eventAckPort2 = false; eventAckPort3 = false; eventAckPort4 = false;
                    eventAckPort5 = false; eventAckPort6 = false; eventAckPort7 = false; eventAckPort8 = false;
                    pdOutValidPort1 = false; pdOutValidPort2 = false; pdOutValidPort3 = false; pdOutValidPort4 = false;
                    pdOutValidPort5 = false; pdOutValidPort6 = false; pdOutValidPort7 = false; pdOutValidPort8 = false;
                    pdOutInvalidPort1 = false; pdOutInvalidPort2 = false; pdOutInvalidPort3 = false; pdOutInvalidPort4 = false;
                    pdOutInvalidPort5 = false; pdOutInvalidPort6 = false; pdOutInvalidPort7 = false; pdOutInvalidPort8 = false;
                }

            public bool     operatePort1                = false;
            public bool     operatePort2                = false;
            public bool     operatePort3                = false;
            public bool     operatePort4                = false;
            public bool     operatePort5                = false;
            public bool     operatePort6                = false;
            public bool     operatePort7                = false;
            public bool     operatePort8                = false;
            public bool     startToOperatePort1         = false;
            public bool     startToOperatePort2         = false;
            public bool     startToOperatePort3         = false;
            public bool     startToOperatePort4         = false;
            public bool     startToOperatePort5         = false;
            public bool     startToOperatePort6         = false;
            public bool     startToOperatePort7         = false;
            public bool     startToOperatePort8         = false;
            public bool     dsDeletePort1               = false;
            public bool     dsDeletePort2               = false;
            public bool     dsDeletePort3               = false;
            public bool     dsDeletePort4               = false;
            public bool     dsDeletePort5               = false;
            public bool     dsDeletePort6               = false;
            public bool     dsDeletePort7               = false;
            public bool     dsDeletePort8               = false;
            public bool     odStartPort1                = false;
            public bool     odStartPort2                = false;
            public bool     odStartPort3                = false;
            public bool     odStartPort4                = false;
            public bool     odStartPort5                = false;
            public bool     odStartPort6                = false;
            public bool     odStartPort7                = false;
            public bool     odStartPort8                = false;
            public bool     odStopPort1                 = false;
            public bool     odStopPort2                 = false;
            public bool     odStopPort3                 = false;
            public bool     odStopPort4                 = false;
            public bool     odStopPort5                 = false;
            public bool     odStopPort6                 = false;
            public bool     odStopPort7                 = false;
            public bool     odStopPort8                 = false;
            public bool     duStartPort1                = false;
            public bool     duStartPort2                = false;
            public bool     duStartPort3                = false;
            public bool     duStartPort4                = false;
            public bool     duStartPort5                = false;
            public bool     duStartPort6                = false;
            public bool     duStartPort7                = false;
            public bool     duStartPort8                = false;
            public bool     duStopPort1                 = false;
            public bool     duStopPort2                 = false;
            public bool     duStopPort3                 = false;
            public bool     duStopPort4                 = false;
            public bool     duStopPort5                 = false;
            public bool     duStopPort6                 = false;
            public bool     duStopPort7                 = false;
            public bool     duStopPort8                 = false;
            public bool     pdStartPort1                = false;
            public bool     pdStartPort2                = false;
            public bool     pdStartPort3                = false;
            public bool     pdStartPort4                = false;
            public bool     pdStartPort5                = false;
            public bool     pdStartPort6                = false;
            public bool     pdStartPort7                = false;
            public bool     pdStartPort8                = false;
            public bool     pdStopPort1                 = false;
            public bool     pdStopPort2                 = false;
            public bool     pdStopPort3                 = false;
            public bool     pdStopPort4                 = false;
            public bool     pdStopPort5                 = false;
            public bool     pdStopPort6                 = false;
            public bool     pdStopPort7                 = false;
            public bool     pdStopPort8                 = false;
            public bool     eventAckPort1               = false;
            public bool     eventAckPort2               = false;
            public bool     eventAckPort3               = false;
            public bool     eventAckPort4               = false;
            public bool     eventAckPort5               = false;
            public bool     eventAckPort6               = false;
            public bool     eventAckPort7               = false;
            public bool     eventAckPort8               = false;
            public bool     pdOutValidPort1             = false;
            public bool     pdOutValidPort2             = false;
            public bool     pdOutValidPort3             = false;
            public bool     pdOutValidPort4             = false;
            public bool     pdOutValidPort5             = false;
            public bool     pdOutValidPort6             = false;
            public bool     pdOutValidPort7             = false;
            public bool     pdOutValidPort8             = false;
            public bool     pdOutInvalidPort1           = false;
            public bool     pdOutInvalidPort2           = false;
            public bool     pdOutInvalidPort3           = false;
            public bool     pdOutInvalidPort4           = false;
            public bool     pdOutInvalidPort5           = false;
            public bool     pdOutInvalidPort6           = false;
            public bool     pdOutInvalidPort7           = false;
            public bool     pdOutInvalidPort8           = false;
        }
        #endregion

        #region Enums
        /// <summary>
        /// Function IDs, corresponding to Communication Stack functions.
        /// </summary>
        private enum                E_FNCID_t:Byte
        {
            /// <summary>
            /// Each value travels as byte 0 of a telegram and is echoed in byte 0 of the answer,
            /// where the dispatch in completeTelegramReceived switches on it.
            /// </summary>
            E_FNCID_GETINFO                     = 0,            //This function returns information about the IO-Link Master
            E_FNCID_SETPDI                      = 1,            //This function sets the length of the output PD to the Device (i.e. the OutBufferLength of all connected Ports)
            E_FNCID_GETPDI                      = 2,            //This function returns the complete input PD from the Device
            E_FNCID_STAT                        = 3,            //This function returns the Port statuses (PDI+PDI)
            E_FNCID_SETCNFPAR                   = 4,            //The Device writes new parameters into the adressed Port
            E_FNCID_GETCNFPAR                   = 5,            //The Device ask for the Port parameters from a specificated Port 
            E_FNCID_SETDSHDR                    = 6,            //The Device writes new data storage parameters into the addressed Port
            E_FNCID_GETDSHDR                    = 7,            //The Device asks the data storage parameters from a specified Port
            E_FNCID_UPLDS                       = 8,            //The Device send Data Storage (DS) upload parameters
            E_FNCID_DWNDS                       = 9,            //The Device signalizes the download of all data saved in the DS to the attachted sensor
            E_FNCID_ISDUREQ                     = 10,           //The Devices writes in the desired output buffer a new ISDU request
            E_FNCID_ISDURDA                     = 11,           //The Device reads the ISDU answer saved in the master
            E_FNCID_RDEVENT                     = 12,           //The Device signalizes the port to copy an event from the buffer to an internal buffer
            E_FNCID_SWITCHOFF                   = 13,           //The Device sets the port in the deactivated mode
            E_FNCID_SWITCHON                    = 14,           //The Device sets the port in the operational state 

            E_FNCID_FIRMWAREUPGRADEMODE         = 16,           //The Device can start the firmware upgrade mode
            E_FNCID_WRITEFLASH                  = 17,           //The Device can write firmware datagramm to the cyttled one
            E_FNCID_CHECKFLASHWRITE             = 18,           //The device checkes the data written in the flash zone
            E_FNCID_RESTART                     = 19,           //The Device restart the firmware of the slave device
            E_FNCID_GETUCID                     = 20,           //The Device read out the unique chip id
            E_FNCID_SETLICENCEKEY               = 21,           //Write a 12-Byte Hex encoded license key to the device
            E_FNCID_GETCOMPLETEINFO             = 32,           //return all parameters from iolink_device struct
            E_FNCID_GETIPINFO                   = 48,           //Get ip address settings
            E_FNCID_SETIPINFO                   = 49,           //Set ip address settings
            E_FNCID_SETDEVICEFIRMWAREUPGRADEMODE = 64,          //Start the firmware upgrade mode of the device
            E_FNCID_CLEARDEVICEFIRMWAREUPGRADEMODE = 65,        //Clear the firmware upgrade mode of the device. All written data will be lost
            E_FNCID_WRITEFLASHPAGE              = 66,           //Write a complete flash page at once
            E_FNCID_READFLASHPAGE               = 67,           //Read a complete flash page at once
            E_FNCID_WRITEEEPROMPAGE             = 68,           //Write a eeprom page
            E_FNCID_READEEPROMPAGE              = 69,           //Read a eeprom page

            E_FNCID_GETMASTERPHYEVENT           = 80            //Read Master Power and Cable short circuit event
        }
        
        /// <summary>
        /// Error IDs for callback.
        /// </summary>
        public enum                 E_ERRORID_t:Byte
        {
            /// <summary>
            /// Passed to the error callback as a byte.
            /// </summary>
            E_ERRORID_CANTOPENSERIALPORT        = 0x1,
            E_ERRORID_CANTCONNECTTOTHEMASTER    = 0x2
        }

        private enum                E_INFO_t:Byte
        {
            /// <summary>
            /// Sent in byte 2 of a GETINFO request to choose which identity string is returned.
            /// </summary>
            E_INFO_VENDOR           = 0x0,
            E_INFO_PRDNAME          = 0x1,
            E_INFO_PRDID            = 0x2,
            E_INFO_SRNNUMB          = 0x3,
            E_INFO_SWREV            = 0x4,
            E_INFO_HWREV            = 0x5,
            E_INFO_DESC             = 0x6
        }

        public enum                 E_COMINTERFACE_t:Int32
        {
            /// <summary>
            /// Chooses the setup branch in InitComPort; any other value makes it return false.
            /// </summary>
            SERIALPORT                          = 0x0,
            TCPIP                               = 0x1,
            AARDVARK                            = 0x2
        }

        public enum E_OPERATINGMODE_t : Int32
        {
            /// <summary>
            /// Sent as byte 3 of SETCNFPAR and read back from byte 3 of GETCNFPAR answers.
            /// </summary>
            INACTIVE                            = 0x0,
            DO                                  = 0x1,
            DI                                  = 0x2,
            FIXEDMODE                           = 0x3,
            SCANMODE                            = 0x4
        }

        public enum E_PORTCYCLE_t:Int32
        {
            /// <summary>
            /// Sent as byte 4 of SETCNFPAR.
            /// </summary>
            FREERUNNING                         = 0x0,
            FIXEDVALUE                          = 0x1,
            MESSAGESYNC                         = 0x2
        }

        public enum E_INSPECTIONLEVEL_t:Int32
        {
            /// <summary>
            /// Sent as byte 35 of SETCNFPAR.
            /// </summary>
            NOCHECK                             = 0x0,
            TYPECOMP                            = 0x1,
            IDENTICAL                           = 0x2
        }

        public enum E_DSACTIVATIONSTATE_t:Int32
        {
            /// <summary>
            /// Sent as byte 36 of SETCNFPAR.
            /// </summary>
            DSDISABLED                          = 0x0,
            DSENABLED                           = 0x1,     
            DSCLEARED                           = 0x2
        }

        public enum E_DSENABLE_t:Int32
        {
            /// <summary>
            /// ENABLE is 0 and DISABLE is 1, so a zero byte in the download or upload field means
            /// enabled.
            /// </summary>
            ENABLE                              = 0x0,
            DISABLE                             = 0x1
        }

        public enum E_ISDUREQSTAT_t:Int32
        {
            IDLE                                = 0x0,
            BUSY                                = 0x1,
            OK                                  = 0x2,
            ALERROR                             = 0x3,
            SERVICENOTAVAILABLE                 = 0x4
        }

        public enum E_ISDUANSWER_t : Int32
        {
            /// <summary>
            /// Read from byte 3 of an ISDURDA answer; only WRTIEPOSITIVE and READPOSITIVE make the
            /// handler pass data.
            /// </summary>
            NOREQUEST                           = 0x0,
            WRTIEPOSITIVE                       = 0x1,
            WRITENEGATIVE                       = 0x2,
            READPOSITIVE                        = 0x3,
            READNEGATIVE                        = 0x4
        }

        public enum E_ISDUDIRECTION_t:Int32
        {
            /// <summary>
            /// RequestISDU treats READ as carrying no payload and any other value as a write that
            /// sends the data array.
            /// </summary>
            WRITE                               = 0x0,
            READ                                = 0x1
        }

        /// <summary>
        /// Bits of the event word of a GETMASTERPHYEVENT answer; several can be set at once.
        /// </summary>
        [Flags]
        public enum E_MASTERPHYEVENTS_t:UInt16
        {
            /// <summary>
            /// The word passed to the PHY event read callback can be cast to this type: 0x0006
            /// means E_OVERTEMP_WARNING together with E_UVLO.
            /// </summary>
            E_OVERTEMP_SHUTDOWN                 = 0x0001,
            E_OVERTEMP_WARNING                  = 0x0002,
            E_UVLO                              = 0x0004,
            E_UVLO_VDD                          = 0x0008,
            E_UV_VDD                            = 0x0010,
            E_0V_VDD                            = 0x0020,
            E_TOC_1L                            = 0x0040,
            E_TOC_2L                            = 0x0080,
            E_TOC_3L                            = 0x0100,
            E_TOC_4L                            = 0x0200,
            E_TOC_1CQ                           = 0x0400,
            E_TOC_2CQ                           = 0x0800,
            E_TOC_3CQ                           = 0x1000,
            E_TOC_4CQ                           = 0x2000,
            E_PHYEVENTS_LONPWRCHG               = 0x4000
        }
        #endregion

        #endregion

        /// <summary>
        /// Write-only switch that decides whether STAT answers also feed the PHY event number
        /// callback.
        /// </summary>
        public static bool PHYEventsSupported
        {
            set
            {
                _phyEventSupported = value;
            }
        }

        private static Mutex _statusMutex = new Mutex();
        /// <summary>
        /// Guards the command queue against concurrent setters and the worker; the worker also
        /// holds it while packing and clearing the status flags.
        /// </summary>
        private static Mutex _bufferMutex = new Mutex();
    }
}

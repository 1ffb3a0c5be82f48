/*
 * Static driver for an IO-Link gateway that exchanges XOR-checksummed telegrams over a serial
 * port, TCP, an Aardvark SPI adapter, a USB-CAN adapter or a USB2PMB SPI adapter. InitComPort
 * opens one link. Connect synchronously reads the port count, identity strings and each port's
 * configuration. Start then launches TelegramSendingThread, which each cycle sends a queued
 * command or a status telegram and passes the answer through completeTelegramReceived into
 * per-port buffers, queues or callbacks. Public requests either enqueue a telegram for that thread
 * or pause it and exchange directly. A UDP listener can serve process data to other clients.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Text;
using VSCom;
using TotalPhase;
using System.IO;
using System.Management;
using USB2PMB_NET;

namespace CT
{
    /// <summary>
    /// Software library to communicate with the CTv2 IO-Link Gateways.
    /// </summary>
    public partial class SerialInterface
    {
        #region Structs
        /// <summary>
        /// Stores the master information of the Gateway
        /// </summary>
        public class MasterInfo_t
        {
            /// <summary>
            /// Port count that sizes status telegrams and the per-port loops. Connect first sets it
            /// to the requested count and then to the count the gateway reports.
            /// </summary>
            public UInt16 numOfPorts = 0;
            public UInt16 requestedNumOfPorts = 0;
            public string vendor = "-";
            public string productName = "-";
            public string productID = "-";
            public string serialNumber = "-";
            public string SWRev = "-";
            public string HWRev = "-";
            public string Description = "-";
            /// <summary>
            /// Connect sets wrongmaster when the reported port count differs from the requested one
            /// or both are zero. It additionally sets mastermismatch when a nonzero request was not
            /// met.
            /// </summary>
            public bool wrongmaster = false;
            public bool mastermismatch = false;
            /// <summary>
            /// Selects the interleaved frame format, in which commands travel in blocks inside
            /// status telegrams instead of as separate telegrams.
            /// </summary>
            public bool interleave = false;
            public UInt16 PDSlicesLength = 6; // length in each PD data slice (TS_PD_DATA_SLICE_LENGTH).
            /// <summary>
            /// Block size, counter byte included, that Start passes to InterleaveRequestBuffer_t;
            /// it is also part of the fixed interleaved frame length.
            /// </summary>
            public UInt16 InterleavedBlockLength = 4;
            public bool FWUpgradeFeature = false;
        }
        /// <summary>
        /// Device identity and timing read by GetCompleteInfo. The copy constructor lets results
        /// leave the shared per-port slot without sharing the instance.
        /// </summary>
        public class CompleteDeviceInfo_t
        {
            public UInt16 vendorID = 0;
            public UInt32 deviceID = 0;
            public string productID = "-";
            public string serialNumber = "-";
            public string vendorName = "-";
            public string productName = "-";
            public byte cycleTime = 0;
            public byte minCycleTime = 0;
            public byte msequenceCapability = 0;
            public byte revisionID = 0;
            public byte processDataIn = 0;
            public byte processDataOut = 0;
            public UInt16 functionID = 0;

            public CompleteDeviceInfo_t()
            {
            }
            public CompleteDeviceInfo_t (CompleteDeviceInfo_t devInfo)
            {
                this.vendorID = devInfo.vendorID;
                this.deviceID = devInfo.deviceID;
                this.productID = devInfo.productID;
                this.serialNumber = devInfo.serialNumber;
                this.vendorName = devInfo.vendorName;
                this.productName = devInfo.productName;
                this.cycleTime = devInfo.cycleTime;
                this.minCycleTime = devInfo.minCycleTime;
                this.msequenceCapability = devInfo.msequenceCapability;
                this.revisionID = devInfo.revisionID;
                this.processDataIn = devInfo.processDataIn;
                this.processDataOut = devInfo.processDataOut;
                this.functionID = devInfo.functionID;
            }

        }
        /// <summary>
        /// Length and byte offset of one port's process data within the combined input or output
        /// stream. srcoffset is copied into SetCnfPar telegrams as stored.
        /// </summary>
        public class PDSettings_t
        {
            public UInt16 length = 0;
            public UInt16 position = 0;
            public UInt16 srcoffset = 0;
        }
        /// <summary>
        /// Stores the incoming and outgoing PDout streams. Positions are fixed in the PDout stream.
        /// Position and length setters only available
        /// </summary>
        public class PDStreams_t
        {
            public UInt16 PDOutStreamLength = 0;
            /// <summary>
            /// One row per port and one column per byte. GetPDOutStream joins each port's first
            /// length bytes in port order to form the outgoing stream.
            /// </summary>
            public byte[,] PDOut = new byte[8, 32]; //32*8 with constant lenghts
            public UInt16 PDInStreamLength = 0;
            public byte[] PDInStream = new byte[256];
            public List<PDSettings_t> pdInsettings = new List<PDSettings_t>();
            public List<PDSettings_t> pdOutsettings = new List<PDSettings_t>();

            /// <summary>
            /// One settings entry per possible port, so indexes 0 to 7 are valid whatever the
            /// connected port count.
            /// </summary>
            public PDStreams_t()
            {
                for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                {
                    pdInsettings.Add(new PDSettings_t());
                    pdOutsettings.Add(new PDSettings_t());
                }
            }
            public void SetPDStreamLength(UInt16 pdinstreamlength, UInt16 pdoutstreamlength)
            {
                PDInStreamLength = pdinstreamlength;
                PDOutStreamLength = pdoutstreamlength;
            }
            public void GetPDStreamLength(ref UInt16 pdinstreamlength, ref UInt16 pdoutstreamlength)
            {
                pdinstreamlength = PDInStreamLength;
                pdoutstreamlength = PDOutStreamLength;
            }
            /// <summary>
            /// Sets input PD length for a certain port
            /// </summary>
            public void SetPDInlength(UInt16 port, UInt16 lenin, bool recalcStreamLength)
            {
                UInt16 pdinlen = 0;
                pdInsettings[port].length = lenin;
                // With recalc, the input stream length becomes the sum of all eight port lengths.
                // Without it, the stream length keeps its value for the caller to set, as manual
                // mode does.
                if (recalcStreamLength)
                {
                    for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                    {
                        pdinlen += pdInsettings[i].length;
                    }
                    PDInStreamLength = pdinlen;
                }
            }
            /// <summary>
            /// Sets positions for the incoming PD streams. Sets the position field on each port setting.
            /// </summary>
            public void SetPDInPositions()
            {
                // Packs the ports back to back in port order. Lengths 2, 0, 4 give positions 0, 2,
                // 2, and the next free byte is 6.
                UInt16 pdinpos = 0;
                for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                {
                    pdInsettings[i].position = pdinpos;
                    pdinpos += pdInsettings[i].length;
                }
            }
            public void SetPDInPosition(UInt16 port, UInt16 offset)
            {
                pdInsettings[port].position = offset;
            }
            public UInt16 GetPDInPosition(UInt16 port)
            {
                return pdInsettings[port].position;
            }
            /// <summary>
            /// Sets output PD length for a certain port
            /// </summary>
            public void SetPDOutlength(UInt16 port, UInt16 lenout, bool recalcStreamLength)
            {
                UInt16 pdoutlen = 0;
                pdOutsettings[port].length = lenout;
                if (recalcStreamLength)
                {
                    // Same rule as the input side: the output stream length becomes the sum of all
                    // eight configured output lengths.
                    for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                    {
                        pdoutlen += pdOutsettings[i].length;
                    }
                    PDOutStreamLength = pdoutlen;
                }
            }
            /// <summary>
            /// Sets positions for the outgoing PD streams. Sets the position field on each port setting.
            /// </summary>
            public void SetPDOutPositions()
            {
                UInt16 pdoutpos = 0;
                for (int i = 0; i < MAXNUMBEROFPORTS; i++)
                {
                    pdOutsettings[i].position = pdoutpos;
                    pdoutpos += pdOutsettings[i].length;
                }
            }
            public void SetPDOutPosition (UInt16 port, UInt16 offset)
            {
                pdOutsettings[port].position = offset;
            }
            public UInt16 GetPDOutPosition (UInt16 port)
            {
                return pdOutsettings[port].position;
            }
            public byte[] GetPDOut(UInt16 port)
            {
                // Returns a copy of the port's output bytes sized by its configured length. If an
                // exception occurs, such as a port above 7, the result is whatever had been
                // assigned by then, possibly null.
                byte[] ret = null;
                UInt16 i;
                try
                {
                    ret = new byte[pdOutsettings[port].length];

                    if (ret.Length > 0)
                    {
                        for (i = 0; i < ret.Length; i++)
                        {
                            ret[i] = PDOut[port, i];
                        }
                    }
                }
                catch { }
                return ret;
            }
            public void SetPDOut(UInt16 port, byte[] pdout)
            {
                try
                {
                    // Copies the port's configured length from pdout. A shorter array or a port
                    // out of range throws inside the try, and the copy stops at that point,
                    // leaving the earlier bytes written.
                    for (int i = 0; i < pdOutsettings[port].length; i++)
                    PDOut[port, i] = pdout[i];
                }
                catch { }
            }
            public UInt16 GetPDOutLength(UInt16 port)
            {
                return (pdOutsettings[port].length);
            }
            public UInt16 GetPDInLength(UInt16 port)
            {
                return (pdInsettings[port].length);
            }
            /// <summary>
            /// Walks ports 0 to 7 in order, counting each port's configured bytes, and returns the
            /// byte at stream index n. With lengths 2 and 3 on ports 0 and 1, n = 3 yields PDOut[1,
            /// 1]. Indexes past the summed lengths yield 0.
            /// </summary>
            public byte GetPDOutStream(UInt16 n)
            {
                try
                {
                    UInt16 pdcounter = 0;
                    
                    for (int j = 0; j < 8; j++)
                    {
                        UInt16 i = 0;
                        while (i < pdOutsettings[j].length)
                        {
                            if (pdcounter == n)
                            {
                                return PDOut[j, i];
                            }
                            pdcounter++;
                            i++;
                        }
                    }
                    return 0;
                }
                catch
                {
                    return 0;
                }
            }

        }
        /// <summary>
        /// Configuration last sent to or read from one port. The single-argument SetCnfPar resends
        /// it, and GetActualPortPDLengths reads its lengths.
        /// </summary>
        public class PortSettings
        {
            public SerialInterface.E_OPERATINGMODE_t e_operatingmode;
            public SerialInterface.E_PORTCYCLE_t e_portcycle;
            public SerialInterface.E_INSPECTIONLEVEL_t e_inspectionlevel;
            public SerialInterface.E_DSACTIVATIONSTATE_t e_dsactivationstate;
            public SerialInterface.E_DSENABLE_t e_dsdownload;
            public SerialInterface.E_DSENABLE_t e_dsupload;
            public UInt32 cycletime;
            public byte revisionID;
            public UInt16 vendorID;
            public UInt32 deviceID;
            public string serialnumber;
            public UInt16 pdinlength;
            public UInt16 pdinoffset;
            public UInt16 pdoutlength;
            public UInt16 pdoutoffset;
            public PortSettings()
            {
                e_operatingmode = SerialInterface.E_OPERATINGMODE_t.INACTIVE;
                e_portcycle = SerialInterface.E_PORTCYCLE_t.FREERUNNING;
                e_inspectionlevel = SerialInterface.E_INSPECTIONLEVEL_t.NOCHECK;
                e_dsactivationstate = SerialInterface.E_DSACTIVATIONSTATE_t.DSDISABLED;
                e_dsdownload = SerialInterface.E_DSENABLE_t.DISABLE;
                e_dsupload = SerialInterface.E_DSENABLE_t.DISABLE;
                cycletime = 0;
                vendorID = 0;
                deviceID = 0;
                serialnumber = "";
                pdinlength = 0;
                pdoutlength = 0;
                pdinoffset = 0;
                pdoutoffset = 0;
            }
        }
        public class ISDU_answer_t
        {
            public UInt16 port;
            public SerialInterface.E_ISDUANSWER_t e_isduanswer;
            public byte errorcode;
            public byte additionalcode;
            public byte[] data;

            /// <summary>
            /// Copies d so that the queued entry does not alias the caller's array. data stays null
            /// when d is null, as it is for negative answers.
            /// </summary>
            public ISDU_answer_t(UInt16 p, SerialInterface.E_ISDUANSWER_t answer, byte ec, byte aec, byte[] d)
            {
                port = p;
                e_isduanswer = answer;
                errorcode = ec;
                additionalcode = aec;
                if(d!=null)
                {
                    data = new byte[d.Length];
                    Array.Copy(d, data, d.Length);
                }
            }
        }
        /// <summary>
        /// Tracks a chunked data-storage download for one port. SetSize allocates the image and
        /// resets the offset, SetDS fills it and advances the offset, SetValidity marks it
        /// refreshed, and GetDS hands out a copy and resets the state to NOTCHANGED.
        /// </summary>
        public class DataStorage_t
        {
            private UInt16 port;
            private byte[] data;
            private UInt16 ds_size;
            private UInt16 ds_offset;
            private bool validity;
            private SerialInterface.E_DS_STATE_t e_ds_state;
            private SerialInterface.E_DS_DOWNLOAD_COMMAND_t e_ds_download_command;
            public bool IsRefreshed { get { return e_ds_state == E_DS_STATE_t.REFRESHED ? true : false; } }
            public bool IsDownloading { get { return e_ds_state == E_DS_STATE_t.DOWNLOADING ? true : false; } }
            public UInt16 DownloadedBytes { get { return ds_offset; } }
            /// <summary>
            /// SetDS caps ds_offset at ds_size, and SetSize and Stop reset both, so this stays
            /// non-negative.
            /// </summary>
            public UInt16 Missing_bytes { get { return (UInt16)(ds_size - ds_offset); } }
            /// <summary>
            /// Setting a command also moves the state to DOWNLOADING.
            /// _processDSDownloadShortTelegram reads the value back to decide how to parse the next
            /// answer.
            /// </summary>
            public E_DS_DOWNLOAD_COMMAND_t LastCommand { get { return e_ds_download_command; } set { e_ds_download_command = value; e_ds_state = E_DS_STATE_t.DOWNLOADING; } }

            public DataStorage_t(UInt16 p)
            {
                port = p;
                data = null;
                ds_size = 0;
                ds_offset = 0;
                validity = false;
                e_ds_state = E_DS_STATE_t.NOTCHANGED;
                e_ds_download_command = E_DS_DOWNLOAD_COMMAND_t.UNKNOWN;
            }
            public void SetSize(UInt16 s)
            {
                ds_size = s;
                data = new byte[ds_size];
                ds_offset = 0;
            }
            /// <summary>
            /// Bytes that would land beyond ds_size are dropped, and the offset advances to
            /// start_address + num_of_bytes capped at ds_size. For size 300, start 246 and 246
            /// bytes, only 54 are stored and the offset becomes 300.
            /// </summary>
            public void SetDS(UInt16 start_address, UInt16 num_of_bytes, byte[] data)
            {
                for (UInt16 i = 0; i < num_of_bytes && (start_address + i) < ds_size; i++)
                {
                    this.data[i + start_address] = data[i];
                }
                ds_offset = (UInt16)(start_address + num_of_bytes);
                if (ds_offset > ds_size) { ds_offset = ds_size; }
            }
            public void SetValidity(bool v)
            {
                validity = v;
                e_ds_state = E_DS_STATE_t.REFRESHED;
            }
            /// <summary>
            /// Reading resets the state to NOTCHANGED, so IsRefreshed reports true only until the
            /// first GetDS after a validity answer.
            /// </summary>
            public void GetDS(ref UInt16 ds_size, ref byte[] data, ref bool validity)
            {
                ds_size = this.ds_size;
                data = new byte[ds_size];
                Array.Copy(this.data, data, ds_size);
                validity = this.validity;
                e_ds_state = E_DS_STATE_t.NOTCHANGED;
            }
            /// <summary>
            /// Aborts a download by zeroing size and offset, so Missing_bytes becomes 0. The
            /// allocated image stays until the next SetSize.
            /// </summary>
            public void Stop()
            {
                ds_size = 0;
                ds_offset = 0;
                validity = false;
                e_ds_download_command = E_DS_DOWNLOAD_COMMAND_t.UNKNOWN;
                e_ds_state = E_DS_STATE_t.NOTCHANGED;
            }
        }
        public class Event_t
        {
            public UInt16 port;
            public byte instance;
            public byte mode;
            public byte type;
            public byte origin;
            public UInt16 eventcode;
            public byte eventsleft;
            public bool newevent;
            /// <summary>
            /// The event details are stored only when ne is true. _processReadEventTelegram passes
            /// true when byte 3 of the answer is 0, and otherwise instance, mode, type, origin and
            /// code stay zero.
            /// </summary>
            public Event_t(UInt16 p, byte i, byte m, byte t, byte o, UInt16 ec, byte el, bool ne)
            {
                port = p;
                eventsleft = el;
                newevent = ne;
                if (ne)
                {
                    instance = i;
                    mode = m;
                    type = t;
                    origin = o;
                    eventcode = ec;
                }
            }
        }
        public class PHY_Event_t
        {
            public byte asic;
            public UInt16 phy_event;
            /// <summary>
            /// One master PHY event: the reporting ASIC index and a 16-bit event code, taken
            /// big-endian from the answer.
            /// </summary>
            public PHY_Event_t(byte a, UInt16 pe)
            {
                asic = a;
                phy_event = pe;
            }
        }
        #endregion
        #region variables
        /// <summary>
        /// All state is static, so the class drives one gateway per process. Init creates the
        /// shared objects that most members dereference.
        /// </summary>
        private static System.IO.Ports.SerialPort _serialPort;
        private static bool _isOperating = false;
        private static IPAddress IPaddress = System.Net.IPAddress.Parse("192.168.0.1");
        private static int IPport = 7;
        /// <summary>
        /// Transport flags. The send paths test them in a fixed order (TCP, Aardvark, CAN, FTDI
        /// SPI, then serial), InitComPort sets the chosen one, and Disconnect clears the one it
        /// closes.
        /// </summary>
        private static bool _isTCPIP = false;
        private static bool _isAardvark = false;
        private static bool _isUSBCANPlus = false;
        private static bool _isFTDIUSBSPI = false;
        /// <summary>
        /// Size of every per-port array and settings list; port arguments above 7 index past them.
        /// </summary>
        private const int MAXNUMBEROFPORTS = 8;
        private const int CAN_PAYLOAD_LENGTH = 8;
        /// <summary>
        /// The sending thread declares the connection lost once more than this many consecutive
        /// cycles end without a valid answer, that is on the seventh.
        /// </summary>
        private const int MAXLOSTTELEGRAMS = 6;

        /// <summary>
        /// Waits in milliseconds between sending on the USB2PMB adapter and clocking the answer
        /// back. Longer waits apply while a data-storage download runs, after the flash-erase
        /// request, after flash writes and after the flash check.
        /// </summary>
        private static int _FTDIUSBSPI_AnswerTimeout_ms = 5;
        private static int _FTDIUSBSPI_AnswerTimeout_EEPROMInProgress_ms = 25;
        private static int _FTDIUSBSPI_AnswerTimeout_ErasingFlash_ms = 1500;
        private static int _FTDIUSBSPI_AnswerTimeout_FlashWrite_ms = 2;
        private static int _FTDIUSBSPI_AnswerTimeout_CheckFlashWrite_ms = 10;

        private static Thread _backgroundWorkerTelegramSending = null;
        private static Thread _backgroundWorkerTCPRX = null;

        /// <summary>
        /// Shared by the sending thread, the receive handlers and the synchronous request methods.
        /// The command queue inside it is guarded by _bufferMutex.
        /// </summary>
        private static CommBuffer_t _commBuffer;
        /// <summary>
        /// Settings for the UDP process-data listener that StartListening starts. Set listenPort
        /// and listenIpAddress before starting it.
        /// </summary>
        public static bool listenerIsActive = false;
        public static int listenPort = 11000;
        public static IPAddress listenIpAddress = IPAddress.Any;
        private static Thread listenerThread;
        private static Socket listenerSocket;

        private static CompleteDeviceInfo_t[] _completeDeviceInfo;
        private static SerialInterface.E_OPERATINGMODE_t[] _operatingmodes = new SerialInterface.E_OPERATINGMODE_t[MAXNUMBEROFPORTS];
        private static MasterInfo_t _masterInfo;
        
        /// <summary>
        /// Upper bound in milliseconds for the polling waits used by Connect's helpers and the
        /// direct GetCompleteInfo. Connect replaces it with its initiTimeout argument.
        /// </summary>
        private static int _initializationTimeout_ms = 2000;
        private static bool _telegramSending = false;
        /// <summary>
        /// Consecutive cycles without a valid answer. Each good answer resets it to 0, and
        /// IsConnectionDisconnected compares it with MAXLOSTTELEGRAMS.
        /// </summary>
        private static int _missedTelegrams = 0;
        /// <summary>
        /// Pause in milliseconds between sending and judging the answer in each cycle of the
        /// sending thread, set by Start. GetCompleteInfo also waits one cycle after pausing the
        /// thread.
        /// </summary>
        private static UInt16 _cycleTime = 200;
        /// <summary>
        /// Number of non-data bytes in an ISDU read answer. Start sets 5 or 6, and
        /// _processISDUReadAnswerTelegram may lower 6 to 5 for good when it sees a positive answer
        /// of exactly that length.
        /// </summary>
        private static UInt16 _ISDUGetTelegramAdditionalBytes = 6;
        

        private static int _USBCANPlusAnswerTimeout_ms = 50;
        
        /// <summary>
        /// _fixip and _ipaddress hold the last IP info answer seen by completeTelegramReceived;
        /// _getinfo is exposed through the GetInfo property.
        /// </summary>
        private static bool _getinfo = false;
        private static bool _fixip = false;
        private static byte[] _ipaddress = new byte[4];
        /// <summary>
        /// Marks ports whose full SetCnfPar was queued. When the SETCNFPAR answer for such a port
        /// arrives, _processSetCNFTelegram raises its operate and start flags and clears the mark,
        /// so this happens once per configuration.
        /// </summary>
        private static bool[] _switchPort;
        
        /// <summary>
        /// Control bits for the next status telegram. The public setters raise them under
        /// _controlBytesMutex, and the sending thread calls Clear on them right after each status
        /// telegram is assembled.
        /// </summary>
        private static StatusFlags_t _statusFlags;
        /// <summary>
        /// Handle from aa_open; a value of 0 or less means the open failed.
        /// </summary>
        private static int _aardvarkHandle = -1;
        private static Mutex _statusMutex = new Mutex();
        private static bool _phyEventSupported = false;
        private static System.Timers.Timer _statusTimer;
        /// <summary>
        /// PDoutstream of the master
        /// </summary>
        private static PDStreams_t _pdstreams;
        /// <summary>
        /// Each mutex guards one shared buffer: the command queue, process data in, status bytes,
        /// PHY events, events, ISDU answers, the PHY event count and the control flags.
        /// </summary>
        private static Mutex _bufferMutex = new Mutex();
        private static Mutex _processDataMutex = new Mutex();
        private static Mutex _statusBytesMutex = new Mutex();
        private static Mutex _masterPHYEventMutex = new Mutex();
        private static Mutex _eventsMutex = new Mutex();
        private static Mutex _isduMutex = new Mutex();
        private static Mutex _numberOfPhyEventsBuffer = new Mutex();
        private static Mutex _controlBytesMutex = new Mutex();
        /// <summary>
        /// Decides who owns the process-data layout. AUTOMATIC repacks positions and queues SETPDI
        /// on each SetPDLength. READFROMTHEMASTER takes lengths and offsets from the gateway during
        /// Connect. MANUAL keeps whatever the caller supplies.
        /// </summary>
        private static SerialInterface.E_PDSTREAMCONFIG_MODE_t _epdstreamconfigmode = SerialInterface.E_PDSTREAMCONFIG_MODE_t.AUTOMATIC; //default mode
        private static DataStorage_t[] _dataStorage;

        /// <summary>
        /// CAN adapter object, created when the class loads; InitComPort opens it for the CAN
        /// transport.
        /// </summary>
        private static VSCom.CanApi.VSCAN CanDevice = new VSCom.CanApi.VSCAN();

        /// <summary>
        /// USB2PMB adapter used by the FTDI SPI transport and created in InitComPort;
        /// RV18_port_status holds the result of opening it.
        /// </summary>
        private static USB2PMB RV18_port = null;
        private static USB2PMB.PMB_STATUS RV18_port_status = new USB2PMB.PMB_STATUS();
        private static Socket _Socket;

        /// <summary>
        /// Per-port copy of the configuration last sent with SetCnfPar or read by
        /// SendGetPortStatus.
        /// </summary>
        private static PortSettings[] _portSetting;
        #endregion
        #region callbacks
        /// <summary>
        /// Callbacks passed to Init. When the ISDU, event or PHY event callbacks are null, those
        /// answers are queued in the buffers below for polling. The other callbacks are skipped
        /// when null.
        /// </summary>
        private static Action _telegramReceivedCallback;
        private static Action _connectionLostCallback;
        private static Action<byte, byte[]> _errorCallback;
        private static Action<UInt16, byte[]> _statusCallback;
        private static Action<UInt16, UInt16, byte[]> _pdinCallback;
        private static Action<UInt16, SerialInterface.E_ISDUANSWER_t, byte, byte, byte[]> _isduReadAnswerCallback;
        private static Action<byte, byte, byte, byte, byte, UInt16, byte, bool> _eventReadCallback;
        private static Action<byte> _masterPhyEventNumberCallback;
        private static Action<byte, UInt16> _masterPHYEventReadCallback;
        #endregion
        #region buffers
        /// <summary>
        /// Latest input data per port, 32 bytes each, copied out of status answers under
        /// _processDataMutex.
        /// </summary>
        private static byte[][] _processDataIn;
        /// <summary>
        /// Two status bytes per port from the latest status answer. CreateErrorByte tests bit 0x40
        /// of byte 0, and the data-storage validity answer clears bit 0 of byte 0.
        /// </summary>
        private static byte[][] _statusBytes;
        /// <summary>
        /// Created by Start with the interleave block length. It holds the command currently being
        /// carried in interleaved status telegrams.
        /// </summary>
        private static InterleaveRequestBuffer_t _interleaveRequestBuffer;
        private static List<ISDU_answer_t> _ISDU_answer;
        private static List<SerialInterface.Event_t> _event;
        private static List<PHY_Event_t> _PHY_event;
        /// <summary>
        /// Count taken from the byte before the checksum of each status answer, when PHY events are
        /// enabled and no count callback is set.
        /// </summary>
        private static UInt16 _numberOfMasterPHYEvents;
        #endregion
        #region Enumerations
        private enum E_INFO_t : byte
        {
            E_INFO_VENDOR = 0,
            E_INFO_PRDNAME = 1,
            E_INFO_PRDID = 2,
            E_INFO_SRNNUMB = 3,
            E_INFO_SWREV = 4,
            E_INFO_HWREV = 5,
            E_INFO_DESC = 6,
            E_INFO_FWUPGRADE = 7
        }
        public enum E_ERRORID_t : byte
        {
            E_ERRORID_CANTOPENSERIALPORT = 1,
            E_ERRORID_CANTCONNECTTOTHEMASTER = 2
        }
        public enum E_OPERATINGMODE_t : int
        {
            INACTIVE = 0,
            DO = 1,
            DI = 2,
            FIXEDMODE = 3,
            SCANMODE = 4
        }
        /// <summary>
        /// Function IDs sent in byte 0 of each telegram and echoed in byte 0 of the answer. In
        /// interleaved frames bit 7 is also set, so the listed values all stay below 0x80.
        /// </summary>
        private enum E_FNCID_t : byte
        {
            E_FNCID_GETINFO = 0x00,
            E_FNCID_SETPDI = 0x01,
            E_FNCID_GETPDI = 0x02,
            E_FNCID_STAT = 0x03,
            E_FNCID_SETCNFPAR = 0x04,
            E_FNCID_GETCNFPAR = 0x05,
            E_FNCID_SETDSHDR = 0x06,
            E_FNCID_GETDSHDR = 0x07,
            E_FNCID_UPLDS = 0x08,
            E_FNCID_DWNDS = 0x09,
            E_FNCID_ISDUREQ = 0x0a,
            E_FNCID_ISDURDA = 0x0b,
            E_FNCID_RDEVENT = 0x0c,
            E_FNCID_SWITCHOFF = 0x0d,
            E_FNCID_SWITCHON = 0x0e,
            E_FNCID_FIRMWAREUPGRADEMODE = 0x10,
            E_FNCID_WRITEFLASH = 0x11,
            E_FNCID_CHECKFLASHWRITE = 0x12,
            E_FNCID_RESTART = 0x13,
            E_FNCID_GETUCID = 0x14,
            E_FNCID_SETLICENCEKEY = 0x15,
            E_FNCID_UPLDS_SHORT = 0x18,
            E_FNCID_DWNDS_SHORT = 0x19,
            E_FNCID_GETCOMPLETEINFO = 0x20,
            E_FNCID_GETIPINFO = 0x30,
            E_FNCID_SETIPINFO = 0x31,
            E_FNCID_SETDEVICEFIRMWAREUPGRADEMODE = 0x40,
            E_FNCID_CLEARDEVICEFIRMWAREUPGRADEMODE = 0x41,
            E_FNCID_WRITEFLASHPAGE = 0x42,
            E_FNCID_READFLASHPAGE = 0x43,
            E_FNCID_WRITEEEPROMPAGE = 0x44,
            E_FNCID_READEEPROMPAGE = 0x45,
            E_FNCID_GETMASTERPHYEVENT = 0x50,
            E_FNCID_SETSENDORTYPESIO = 0x51,
            E_FNCID_EMCTESTERMODE = 0x60,
            E_FNCID_CONTROLBOOTINFO = 0x67,
            E_IOLM_GWA_FNCID_CHANGETONONINTERLEAVE = 0x65
        }
        public enum E_INSPECTIONLEVEL_t : int
        {
            NOCHECK = 0,
            TYPECOMP = 1,
            IDENTICAL = 2
        }
        public enum E_DSACTIVATIONSTATE_t : int
        {
            DSDISABLED = 0,
            DSENABLED = 1,
            DSCLEARED = 2
        }
        public enum E_DSENABLE_t : int
        {
            ENABLE = 0,
            DISABLE = 1
        }
        public enum E_PORTCYCLE_t : int
        {
            FREERUNNING = 0,
            FIXEDVALUE = 1,
            MESSAGESYNC = 2,
        }
        /// <summary>
        /// E_PDSTREAMCONFIG_MODE_t
        /// </summary>
        public enum E_PDSTREAMCONFIG_MODE_t : int
        {
            /// <summary>
            /// it is set to this default mode when library is initialized
            /// </summary>
            AUTOMATIC = 0,
            /// <summary>
            /// if this mode is set, the library read the PD lengths from the master
            /// </summary>
            READFROMTHEMASTER =  1,
            /// <summary>
            /// if this mode is set, PD Lengths can be set and will be stored at the master
            /// </summary>
            MANUAL = 2
        }
        /// <summary>
        /// Indicates the status of the ISDUREQ
        /// </summary>
        public enum E_ISDUREQSTAT_t : int
        {
            IDLE = 0,
            BUSY = 1,
            OK = 2,
            ALERROR = 3,
            SERVICENOTAVAILABLE = 4
        }
        public enum E_ISDUANSWER_t : int
        {
            NOREQUEST = 0,
            WRTIEPOSITIVE = 1,
            WRITENEGATIVE = 2,
            READPOSITIVE = 3,
            READNEGATIVE = 4
        }
        public enum E_ISDUDIRECTION_t : int
        {
            WRITE = 0,
            READ = 1
        }
        public enum E_SIO_DI_SENSORTYPE_t : int
        {
            PNP_TYPE1 = 0,
            PNP_TYPE3 = 1,
            NPN = 2,
        }
        public enum E_SIO_DO_SENSORTYPE_t : int
        {
            PNP = 0,
            NPN = 1,
        }
        public enum E_COMINTERFACE_t : int
        {
            SERIALPORT = 0, //communication interface is a RS232 serial interface
            TCPIP = 1,
            AARDVARK = 2,
            USB_CAN_PLUS = 3,
            USB_FTDI_USB_SPI = 4
        }
        /// <summary>
        /// NOTCHANGED after construction, GetDS or Stop; DOWNLOADING once a download command is
        /// recorded; REFRESHED after the validity answer.
        /// </summary>
        public enum E_DS_STATE_t : int
        {
            NOTCHANGED = 0,
            DOWNLOADING = 1,
            REFRESHED = 2
        }
        public enum E_DS_DOWNLOAD_COMMAND_t : int
        {
            UNKNOWN = 0,
            GETSIZE = 1,
            DOWNLOAD = 2,
            GETVALIDITY = 3
        }
        /// <summary>
        /// IDLE, then SENDING after NewRequest, then RECEIVING and ANSWER_RECEIVED as
        /// _parseReceivedRequest advances, and back to IDLE after completeTelegramReceived
        /// dispatches the answer.
        /// </summary>
        private enum E_INTERLEAVE_BUFF_STATE_t : int
        {
            IDLE = 0,
            SENDING = 1,
            RECEIVING = 2,
            ANSWER_RECEIVED = 3,
            ERROR = 4
        }

        #endregion
        #region internal engine
        /// <summary>
        /// These return the live shared objects and arrays rather than copies, so callers see later
        /// updates and their changes affect the driver.
        /// </summary>
        public static SerialInterface.DataStorage_t[] DataStorage { get { return _dataStorage; } }
        public static MasterInfo_t MasterInfo { get { return _masterInfo; } }
        public static bool IsOperating { get { return _isOperating; } }
        public static E_OPERATINGMODE_t[] OperatingModes { get { return _operatingmodes; } }
        public static bool GetInfo { get { return _getinfo; } }
        /// <summary>
        /// When true, each status answer's byte before the checksum is treated as the master PHY
        /// event count. Start overwrites it with its own argument.
        /// </summary>
        public static bool PHYEventsSupported { set { _phyEventSupported = value; } }

        public static SerialInterface.E_PDSTREAMCONFIG_MODE_t E_PDSTREAMCONFIG_MODE
        {
            get
            {
                return _epdstreamconfigmode;
            }
        }
        /// <summary>
        /// In MANUAL mode the given stream lengths are stored as they are, and the port lengths and
        /// offsets are applied without recomputing sums, so the caller keeps them consistent.
        /// Length arrays and offset arrays are applied only in pairs, each pair driven by the
        /// length of its first array, and indexes above 7 throw. Other modes only record the mode
        /// here.
        /// </summary>
        public static void SetPDStreamConfigMode(SerialInterface.E_PDSTREAMCONFIG_MODE_t e_pdstreamconfigmode, UInt16 pdinstreamlength = 0, UInt16 pdoutstreamlength = 0, UInt16[] pdinlength = null, UInt16[] pdoutlength = null, UInt16[] pdinoffset = null, UInt16[] pdoutoffset = null)
        {
            _epdstreamconfigmode = e_pdstreamconfigmode;
            if (_epdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.MANUAL)
            {
                _pdstreams.SetPDStreamLength(pdinstreamlength, pdoutstreamlength);
                if (pdinlength != null && pdoutlength != null)
                {
                    for (UInt16 i = 0; i < pdinlength.Length; i++)
                    {
                        _pdstreams.SetPDInlength(i, pdinlength[i], false);
                        _pdstreams.SetPDOutlength(i, pdoutlength[i], false);
                    }
                }
                if (pdinoffset != null && pdoutoffset != null)
                {
                    for (UInt16 i = 0; i < pdinoffset.Length; i++)
                    {
                        _pdstreams.SetPDInPosition(i, pdinoffset[i]);
                        _pdstreams.SetPDOutPosition(i, pdoutoffset[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Fills the caller's arrays in place, up to eight entries each. Null arrays are skipped,
        /// and the arrays themselves are not replaced even though they are passed by reference.
        /// </summary>
        public static void GetPDStreamConfigMode(ref UInt16 pdinstreamlength, ref UInt16 pdoutstreamlength, ref UInt16[] pdinlength, ref UInt16[] pdoutlength, ref UInt16[] pdinoffset, ref UInt16[] pdoutoffset)
        {
            _pdstreams.GetPDStreamLength(ref pdinstreamlength, ref pdoutstreamlength);
            if (pdinlength != null)
            {
                for (UInt16 i = 0; (i < pdinlength.Length) && (i < MAXNUMBEROFPORTS); i++)
                {
                    pdinlength[i] = _pdstreams.GetPDInLength(i);
                }
            }
            if (pdoutlength != null)
            {
                for (UInt16 i = 0; (i < pdoutlength.Length) && (i < MAXNUMBEROFPORTS); i++)
                {
                    pdoutlength[i] = _pdstreams.GetPDOutLength(i);
                }
            }
            if (pdinoffset != null)
            {
                for (UInt16 i = 0; (i < pdinoffset.Length) && (i < MAXNUMBEROFPORTS); i++)
                {
                    pdinoffset[i] = _pdstreams.GetPDInPosition(i);
                }
            }
            if (pdoutoffset!=null)
            {
                for (UInt16 i = 0; (i < pdoutoffset.Length) && (i < MAXNUMBEROFPORTS); i++)
                {
                    pdoutoffset[i] = _pdstreams.GetPDOutPosition(i);
                }
            }
        }
        /// <summary>
        /// Queries WMI for working Plug and Play devices whose caption contains "(COM", and pairs
        /// the extracted port name with the full caption. For a caption like "USB Serial Port
        /// (COM5)" the first item is "COM5". Connecting to WMI can throw, and that exception is not
        /// caught here.
        /// </summary>
        public static List<Tuple<string, string>> getDetailedPorts () //Item1[COMnum] Item2[COM Name from the property window]
        {
            List<Tuple<string, string>> detPorts = new List<Tuple<string, string>>();
            ConnectionOptions co = new ConnectionOptions();
            co.Impersonation = ImpersonationLevel.Impersonate;
            co.Authentication = AuthenticationLevel.Default;
            co.EnablePrivileges = true;
            ManagementScope ms = new ManagementScope();
            ms.Path = new ManagementPath("\\\\" + Environment.MachineName + "\\root\\CIMV2");
            ms.Options = co;
            ms.Connect();
            ObjectQuery objQuery = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");
           
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, objQuery))
            {
                string portName = null;
                foreach (ManagementObject obj in searcher.Get())
                {
                    if (obj != null)
                    {
                        object captionObj = obj["Caption"];
                        if (captionObj != null)
                        {
                            portName = captionObj.ToString();
                            if (portName.Contains("(COM"))
                            {
                                string comString = portName.Substring(portName.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);
                                detPorts.Add(new Tuple<string, string>(comString, portName));
                            }
                        }
                    }
                }
            }
            return detPorts;
        }
        /// <summary>
        /// Initializes the IO-link master.
        /// Should be called before InitComPort
        /// </summary>
        /// <param name="telegramreceivedcallback">Is called when a valid telegram is received.</param>
        /// <param name="connectionlostcallback">Is called when the connection is lost</param>
        /// <param name="statuscallback">Is called when a status byte is received.</param>
        /// <param name="pdincallback">Is called when process data in is received.</param>
        /// /// <param name="isdureadanswercallback">Is called when ISDU read answer is received.</param>
        /// <param name="eventreadcallback">Is called when event is received.</param>
        /// <param name="errorcallback">Is called when any error occurs.</param>
        public static void Init(Action telegramreceivedcallback, Action connectionlostcallback, Action<UInt16, byte[]> statuscallback, Action<UInt16, UInt16, byte[]> pdincallback, Action<UInt16, SerialInterface.E_ISDUANSWER_t, byte, byte, byte[]> isdureadanswercallback, Action<byte, byte, byte, byte, byte, UInt16, byte, bool> eventreadcallback, Action<byte, byte[]> errorcallback, Action<byte> masterPHYEventNumberCallback = null, Action<byte, UInt16> masterPHYEventReadCallback = null)
        {
            // Creates fresh shared objects, so calling it again discards queued commands, port
            // settings and buffered answers. It has to come before InitComPort, because the serial
            // path there dereferences _serialPort and _commBuffer.
            _serialPort = new SerialPort();
            _commBuffer = new CommBuffer_t();
            _masterInfo = new MasterInfo_t();
            _statusFlags = new StatusFlags_t();
            _statusTimer = new System.Timers.Timer();
            _pdstreams = new PDStreams_t();
            _telegramReceivedCallback = telegramreceivedcallback;
            _statusCallback = statuscallback;
            _pdinCallback = pdincallback;
            _isduReadAnswerCallback = isdureadanswercallback;
            _eventReadCallback = eventreadcallback;
            _connectionLostCallback = connectionlostcallback;
            _errorCallback = errorcallback;
            _masterPhyEventNumberCallback = masterPHYEventNumberCallback;
            _masterPHYEventReadCallback = masterPHYEventReadCallback;
            _switchPort = new bool[MAXNUMBEROFPORTS];
            _portSetting = new PortSettings[MAXNUMBEROFPORTS];
            for (int i=0; i < MAXNUMBEROFPORTS; i++)
            {
                _portSetting[i] = new PortSettings();
            }

            // One data-storage tracker per port; each remembers its own port index.
            _dataStorage = new SerialInterface.DataStorage_t[MAXNUMBEROFPORTS];
            for (UInt16 i = 0; i < MAXNUMBEROFPORTS; i++)
            {
                _dataStorage[i] = new DataStorage_t(i);
            }
            _processDataIn = new byte[MAXNUMBEROFPORTS][];
            for (int i = 0; i < MAXNUMBEROFPORTS; i++)
            {
                _processDataIn[i] = new byte[32];
            }
            _statusBytes = new byte[MAXNUMBEROFPORTS][];
            for (int i = 0; i < MAXNUMBEROFPORTS; i++)
            {
                _statusBytes[i] = new byte[2];
            }
            // A null slot means no GETCOMPLETEINFO answer has arrived for that port yet. The
            // queued form of GetCompleteInfo clears the slot and polls for it to become non-null.
            _completeDeviceInfo = new CompleteDeviceInfo_t[MAXNUMBEROFPORTS];
            for (int i = 0; i < MAXNUMBEROFPORTS; i++)
            {
                _completeDeviceInfo[i] = null;
            }
            _ISDU_answer = new List<ISDU_answer_t>();
            _event = new List<Event_t>();
            _numberOfMasterPHYEvents = 0;
            _PHY_event = new List<PHY_Event_t>();
            return;
        }
        /// <summary>
        /// Initializes the IO-link master. Useful for UDP because there are no callbacks.
        /// Should be called before InitComPort
        /// </summary>
        public static void Init ()
        {
            // Same setup as the callback overload with every callback null. ISDU answers, events
            // and PHY events are therefore queued for polling, and status and process-data updates
            // are only stored.
            _serialPort = new SerialPort();
            _commBuffer = new CommBuffer_t();
            _masterInfo = new MasterInfo_t();
            _statusFlags = new StatusFlags_t();
            _statusTimer = new System.Timers.Timer();
            _pdstreams = new PDStreams_t();
            _telegramReceivedCallback = null;
            _statusCallback = null;
            _pdinCallback = null;
            _isduReadAnswerCallback = null;
            _eventReadCallback = null;
            _connectionLostCallback = null;
            _errorCallback = null;
            _masterPhyEventNumberCallback = null;
            _masterPHYEventReadCallback = null;
            _switchPort = new bool[MAXNUMBEROFPORTS];
            _portSetting = new PortSettings[MAXNUMBEROFPORTS];
            for (int i = 0; i < MAXNUMBEROFPORTS; i++)
            {
                _portSetting[i] = new PortSettings();
            }

            _dataStorage = new SerialInterface.DataStorage_t[MAXNUMBEROFPORTS];
            for (UInt16 i = 0; i < MAXNUMBEROFPORTS; i++)
            {
                _dataStorage[i] = new DataStorage_t(i);
            }
            _processDataIn = new byte[MAXNUMBEROFPORTS][];
            for (int i = 0; i < MAXNUMBEROFPORTS; i++)
            {
                _processDataIn[i] = new byte[32];
            }
            _statusBytes = new byte[MAXNUMBEROFPORTS][];
            for (int i = 0; i < MAXNUMBEROFPORTS; i++)
            {
                _statusBytes[i] = new byte[2];
            }
            _ISDU_answer = new List<ISDU_answer_t>();
            _event = new List<Event_t>();
            _numberOfMasterPHYEvents = 0;
            _PHY_event = new List<PHY_Event_t>();
        }
        
        /// <summary>
        /// Writes the byte buffer to the serial port
        /// </summary>
        private static bool serialPortWrite(byte[] telegram, int startBit, int telegramLength)
        {
            // The call fails quietly when no serial port is open. A write exception counts as a
            // lost link: Disconnect closes the transport and the connection-lost callback fires
            // before false is returned.
            if (_serialPort == null || !_serialPort.IsOpen) return false;
            try
            {
                _serialPort.Write(telegram, 0, telegram.Length);
                return true;
            }
            catch
            {
                Disconnect();
                if (_connectionLostCallback != null)
                {
                    _connectionLostCallback();
                }
                return false;
            }
        }

        /// <summary>
        /// Initializes the serial port.
        /// </summary>
        /// <param name="interface">Can be serialport, udp socket, aardvark</param>
        /// <param name="serialPortName">Name of the serial port. This is a Windows description.</param>
        /// <param name="udpSocket">Name of the UDP socket.</param>
        /// <returns></returns>
        public static bool InitComPort(SerialInterface.E_COMINTERFACE_t comInterface, string serialPortName = "-", string ipaddress = "-", string port = "-", int aardvarkPort = -1, int SPIPolarity = 0, int SPIPhase = 1)
        {
            // The serial link runs at 230400 baud, 8 data bits, no parity, one stop bit, no
            // handshake and no timeouts. The handler is removed before it is added, so repeated
            // calls do not register dataReceived twice.
            if (comInterface == E_COMINTERFACE_t.SERIALPORT)
            {
                try
                {
                    if (_serialPort.IsOpen) _serialPort.Close();
                    _serialPort.PortName = serialPortName;
                    _serialPort.BaudRate = 230400;
                    _serialPort.DataBits = 8;
                    _serialPort.Handshake = System.IO.Ports.Handshake.None;
                    _serialPort.Parity = System.IO.Ports.Parity.None;
                    _serialPort.ReadBufferSize = 4096;
                    _serialPort.ReadTimeout = -1;
                    _serialPort.ReceivedBytesThreshold = 1;
                    _serialPort.StopBits = System.IO.Ports.StopBits.One;
                    _serialPort.WriteBufferSize = 2048;
                    _serialPort.WriteTimeout = -1;

                    _serialPort.DataReceived -= new SerialDataReceivedEventHandler(dataReceived);
                    _serialPort.DataReceived += new SerialDataReceivedEventHandler(dataReceived);

                    _commBuffer.telegramBuffer = new List<byte>();

                    _serialPort.Open();

                    _isTCPIP = false;
                    _isAardvark = false;

                    return true;
                }
                catch
                {
                    // Any failure while configuring or opening the port is reported through the
                    // error callback with the CANTOPENSERIALPORT code.
                    if (_errorCallback != null)
                    {
                        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTOPENSERIALPORT, null);
                    }
                    return false;
                }
            }
            else if (comInterface == E_COMINTERFACE_t.TCPIP)
            {
                bool connectDone = false;
                // Address or port text that does not parse leaves IPaddress null or IPport 0. With
                // a null address BeginConnect throws, and with port 0 the connection fails. The
                // connect waits at most 2 seconds.
                System.Net.IPAddress.TryParse(ipaddress, out IPaddress);
                int.TryParse(port, out IPport);
                _Socket = new Socket (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                _Socket.SendBufferSize = 255;
                _Socket.SendTimeout = 300;

                var a = _Socket.BeginConnect(IPaddress, IPport, null, null);
                a.AsyncWaitHandle.WaitOne(2000, true);
                connectDone = _Socket.Connected;
                if (connectDone)
                {
                    // On success a receive thread starts that keeps reading the socket and feeding
                    // dataReceivedTCP while the socket is connected.
                    _backgroundWorkerTCPRX = new Thread(backgroundWorkerTCPRX);
                    _backgroundWorkerTCPRX.Start();
                }
                else
                {
                    _Socket.Close();
                    if (_errorCallback != null)
                    {
                        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTOPENSERIALPORT, null);
                    }
                    return false;
                }
                _isTCPIP = true;
                _isAardvark = false;
                return true;
            }
            else if (comInterface == E_COMINTERFACE_t.AARDVARK)
            {
                // Opens the adapter, enables SPI mode, then sets polarity, phase, MSB-first bit
                // order and a 125 kHz clock. Each step that fails reports CANTOPENSERIALPORT and
                // returns false.
                int bitrate = 125;  /* kHz */
                int ret = -1;

                _isAardvark = true;
                _aardvarkHandle = TotalPhase.AardvarkApi.aa_open(aardvarkPort);
                if (_aardvarkHandle <= 0)
                {
                    if (_errorCallback != null)
                    {
                        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTOPENSERIALPORT, null);
                    }
                    return false;
                }
                ret = TotalPhase.AardvarkApi.aa_configure(_aardvarkHandle, AardvarkConfig.AA_CONFIG_SPI_I2C);
                if (ret < 0)
                {
                    if (_errorCallback != null)
                    {
                        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTOPENSERIALPORT, null);
                    }
                    return false;
                }
                ret = TotalPhase.AardvarkApi.aa_spi_configure(_aardvarkHandle, (TotalPhase.AardvarkSpiPolarity)SPIPolarity, (TotalPhase.AardvarkSpiPhase)SPIPhase, TotalPhase.AardvarkSpiBitorder.AA_SPI_BITORDER_MSB);
                if (ret < 0)
                {
                    if (_errorCallback != null)
                    {
                        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTOPENSERIALPORT, null);
                    }
                    return false;
                }
                ret = TotalPhase.AardvarkApi.aa_spi_bitrate(_aardvarkHandle, bitrate);
                if (ret < 0)
                {
                    if (_errorCallback != null)
                    {
                        _errorCallback((byte)E_ERRORID_t.E_ERRORID_CANTOPENSERIALPORT, null);
                    }
                    return false;
                }
                return true;
            }
            else if (comInterface==E_COMINTERFACE_t.USB_CAN_PLUS)
            {
                try
                {
                    // Opens the first adapter, sets speed code 6 and an acceptance code and mask,
                    // and disables blocking reads so that USBCANPlusReceiveAnswer can poll. Any
                    // exception returns false, and no error callback is raised.
                    CanDevice.SetDebug(-1);
                    CanDevice.SetDebugMode(2);                    
                    CanDevice.Open("", 0);
                    CanDevice.SetSpeed(6);

                    VSCom.CanApi.VSCAN_CODE_MASK code_mask;
                    code_mask.Code = 0;
                    code_mask.Mask = 0xffffffff;
                    CanDevice.SetACCCodeMask(code_mask);
                    CanDevice.SetFilterMode(2);
                    CanDevice.SetBlockingRead(0);
                    _isUSBCANPlus = true;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else if (comInterface==E_COMINTERFACE_t.USB_FTDI_USB_SPI)
            {
                // Lists up to 16 USB2PMB devices and needs at least two. Which description is
                // opened depends on the second entry's serial number: if it ends in 'B', entry 0
                // is opened, otherwise entry 1. Success also needs SPI setup to pass and a first
                // PMB_Write to return 0.
                uint iNumDevs = 16;
                USB2PMB.USB2PMB_DEVICE_INFO_NODE[] usb2pmb_device_info = new USB2PMB.USB2PMB_DEVICE_INFO_NODE[iNumDevs];
                
                RV18_port = new USB2PMB();

                if (RV18_port != null)
                {
                    usb2pmb_device_info = new USB2PMB.USB2PMB_DEVICE_INFO_NODE[iNumDevs];

                    try //Try finding the port
                    {
                        usb2pmb_device_info = RV18_port.USB2PMB_GetDeviceList_ALL(ref iNumDevs);
                    }
                    catch
                    {
                        return false;
                    }

                    if (iNumDevs>=2) //if two or more ports found
                    {
                        try
                        {
                            int index = usb2pmb_device_info[1].SerialNumber[usb2pmb_device_info[1].SerialNumber.Length - 1] == 'B' ? 0 : 1;
                            RV18_port_status = RV18_port.OpenByDescription(usb2pmb_device_info[index].Description);
                        }
                        catch
                        {
                            return false;
                        }
                        if (RV18_port_status == 0 && RV18_port.SPI_Initial())
                        {
                            RV18_port.SPI_set_clock(0x01);

                            if (RV18_port.PMB_Write() == 0)
                            {
                                _isFTDIUSBSPI = true;
                                return true;
                            }
                            else
                            {
                                RV18_port.Close();
                                return false;
                            }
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
                else
                {
                    return false;
                }
            }
            // Unknown interface values fall through to false.
            return false;
        }
        /// <summary>
        /// Connects to the Gateway. Starts the telegram sending thread.
        /// </summary>
        /// <returns>Returns true if the gateway is found and connection is establislehad</returns>
        public static bool Connect(int setNumOfPorts, string mastername, UInt16 cycleTime = 125, UInt16 initiTimeout = 1000, bool interleave = false, UInt16 num_of_interleaved_bytes = 4, UInt16 pd_slices_length = 6)
        {
            // Handshake that sends directly and waits for each answer, so it runs before Start. It
            // asks for the port count and stream lengths, checks them against setNumOfPorts, reads
            // seven identity strings, and then reads every port's configuration. The first failing
            // step returns false, leaving _masterInfo partly filled.
            UInt16 data = 0;
            string stemp = "";
            UInt16 pdinstreamlength = 0;
            UInt16 pdoutstreamlength = 0;
            _masterInfo.requestedNumOfPorts = Convert.ToUInt16(setNumOfPorts);
            _masterInfo.interleave = interleave;
            _masterInfo.PDSlicesLength = pd_slices_length;
            _masterInfo.InterleavedBlockLength = num_of_interleaved_bytes;
            _masterInfo.numOfPorts = _masterInfo.requestedNumOfPorts;
            _initializationTimeout_ms = initiTimeout;
            if (!SendGetPortNumber(ref data, ref pdinstreamlength, ref pdoutstreamlength))
            {
                return false;
            }
            // Accepted here are a request of 0 with a nonzero reply, or a request equal to a
            // nonzero reply. Request 4 with reply 8 fails with wrongmaster set. Request 0 with
            // reply 8 continues with 8 ports but still marks wrongmaster below.
            if (!(_masterInfo.requestedNumOfPorts == 0 || (_masterInfo.requestedNumOfPorts == data && data != 0) ))
            {
                _masterInfo.wrongmaster = true;
                return false;
            }
            if (_masterInfo.requestedNumOfPorts == 0 && data == 0)
            {
                _masterInfo.wrongmaster = true;
                return false;
            }
            if (data != _masterInfo.requestedNumOfPorts)
            {
                if (_masterInfo.requestedNumOfPorts == 0)
                {
                    _masterInfo.wrongmaster = true;
                    _masterInfo.numOfPorts = data;
                }
                else
                {
                    _masterInfo.wrongmaster = true;
                    _masterInfo.mastermismatch = true;
                    return false;
                }
            }
            else
            {
                _masterInfo.wrongmaster = false;
                _masterInfo.numOfPorts = data;

            }

            byte[] answer = null;
            if (!SendGetInfo(E_INFO_t.E_INFO_VENDOR, ref stemp, ref answer)) return false;
            // SendGetInfo keeps the terminating zero as the last character, so one character is
            // cut off; an empty string stays empty. The same trimming applies to each identity
            // string below.
            if (stemp.Length > 0) _masterInfo.vendor = stemp.Substring(0, stemp.Length - 1);
            else _masterInfo.vendor = stemp.Substring(0, stemp.Length);
            if (!SendGetInfo(E_INFO_t.E_INFO_PRDNAME, ref stemp, ref answer)) return false;
            if (stemp.Length > 0) _masterInfo.productName = stemp.Substring(0, stemp.Length - 1);
            else _masterInfo.productName = stemp.Substring(0, stemp.Length);
            if (!SendGetInfo(E_INFO_t.E_INFO_PRDID, ref stemp, ref answer)) return false;
            if (stemp.Length > 0) _masterInfo.productID = stemp.Substring(0, stemp.Length - 1);
            else _masterInfo.productID = stemp.Substring(0, stemp.Length);
            if (!SendGetInfo(E_INFO_t.E_INFO_SRNNUMB, ref stemp, ref answer)) return false;
            if (stemp.Length > 0) _masterInfo.serialNumber = stemp.Substring(0, stemp.Length - 1);
            else _masterInfo.serialNumber = stemp.Substring(0, stemp.Length);
            if (!SendGetInfo(E_INFO_t.E_INFO_HWREV, ref stemp, ref answer)) return false;
            if (stemp.Length > 0) _masterInfo.HWRev = stemp.Substring(0, stemp.Length - 1);
            else _masterInfo.HWRev = stemp.Substring(0, stemp.Length);
            if (!SendGetInfo(E_INFO_t.E_INFO_SWREV, ref stemp, ref answer)) return false;
            if (stemp.Length > 0) _masterInfo.SWRev = stemp.Substring(0, stemp.Length - 1);
            else _masterInfo.SWRev = stemp.Substring(0, stemp.Length);
            if (!SendGetInfo(E_INFO_t.E_INFO_DESC, ref stemp, ref answer)) return false;
            if (stemp.Length > 0) _masterInfo.Description = stemp.Substring(0, stemp.Length - 1);
            else _masterInfo.Description = stemp.Substring(0, stemp.Length);
            if (answer != null) _masterInfo.FWUpgradeFeature = (answer[0] == 0 ? false : true);
            else _masterInfo.FWUpgradeFeature = false;
            _masterInfo.FWUpgradeFeature = true;

            // In READFROMTHEMASTER mode the stream lengths come from the GETPDI answer. The
            // per-port lengths and offsets follow from SendGetPortStatus below.
            if (_epdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.READFROMTHEMASTER)
            {
                _pdstreams.SetPDStreamLength(pdinstreamlength, pdoutstreamlength);
                
            }
            // Ports are queried one at a time. SendGetPortStatus writes the results into
            // _portSetting and _operatingmodes and, in READFROMTHEMASTER mode, into the
            // process-data layout.
            for (UInt16 i = 0; i < _masterInfo.numOfPorts; i++)
            {
                if (!SendGetPortStatus(i))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Stops the telegram sending thread and closes the serial port.
        /// </summary>
        /// <returns></returns>
        public static bool Disconnect()
        {
            // Closes the transport whose flag is set, testing TCP, Aardvark, CAN and FTDI SPI in
            // that order and falling back to the serial port. The sending thread is not stopped
            // here. An exception while closing returns false.
            try
            {
                if (_isTCPIP)
                {
                    _isTCPIP = false;
                    _Socket.Close();
                }
                else if (_isAardvark)
                {
                    _isAardvark = false;
                    TotalPhase.AardvarkApi.aa_close(_aardvarkHandle);
                }
                else if (_isUSBCANPlus)
                {
                    _isUSBCANPlus = false;
                    CanDevice.Close();
                }
                else if (_isFTDIUSBSPI)
                {
                    _isFTDIUSBSPI = false;
                    RV18_port.Close();
                }
                else
                {
                    _serialPort.Close();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        public static bool Start(UInt16 cycleTime, bool phyEventsSupported = false, bool shortISDUGetTelegram = false)
        {
            // Calls Clear on the control flags, fixes the ISDU answer layout at 5 or 6 extra
            // bytes, stores the cycle time, creates a fresh interleave buffer and starts
            // TelegramSendingThread. A second call while running returns false and changes
            // nothing.
            if (!_isOperating)
            {
                PHYEventsSupported = phyEventsSupported;
                _isOperating = true;
                _statusFlags.Clear();
                _telegramSending = true;
                _cycleTime = cycleTime;
                if (shortISDUGetTelegram)
                {
                    _ISDUGetTelegramAdditionalBytes = 5;    //for old firmwares
                }
                else
                {
                    _ISDUGetTelegramAdditionalBytes = 6;    //for new firmwares
                }
                // Any command half-carried in an earlier interleave buffer is dropped with it.
                _interleaveRequestBuffer = new InterleaveRequestBuffer_t(_masterInfo.InterleavedBlockLength);

                _backgroundWorkerTelegramSending = new Thread(TelegramSendingThread);
                _backgroundWorkerTelegramSending.Start();
                return true;
            }
            return false;
        }
        public static void Stop()
        {
            // Clearing both flags ends the thread's loop after its current cycle. The join waits
            // at most 2 seconds, so the thread may still be finishing when Stop returns.
            _isOperating = false;
            _telegramSending = false;
            _backgroundWorkerTelegramSending.Join(2000);
        }
        /// <summary>
        /// Gets the serial port names on the computer.
        /// </summary>
        /// <returns>An array of serial port names</returns>
        public static string[] GetSerialPortNames()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }
        public static string [] GetAardvarkPortNames()
        {
            // Each entry reads "port (id / 1000000-id % 1000000) - Available" or "- In-use". For
            // unique ID 1234567890 on port 0 that is "0 (1234-567890) - Available". The in-use bit
            // is masked off the port number before formatting. Returns an empty array when nothing
            // is found and null if the API throws.
            UInt16[] ports = new UInt16[16];
            UInt32[] unique_ids = new UInt32[16];
            int num_of_found_ports;

            int connected_devices = 16;

            try
            {
                num_of_found_ports = AardvarkApi.aa_find_devices_ext(connected_devices, ports, connected_devices, unique_ids);
                string[] temp_av;
                temp_av = new string[0];

                if (num_of_found_ports > 0)
                {
                    temp_av = new string[num_of_found_ports];
                    for (int i=0; i<num_of_found_ports;i++)
                    {
                        string s = "Available";
                        if ((ports[i] & AardvarkApi.AA_PORT_NOT_FREE)!=0)
                        {
                            ports[i] &= unchecked((ushort)~AardvarkApi.AA_PORT_NOT_FREE);
                            s = "In-use";
                        }
                        temp_av[i] = ports[i] + " (" + unique_ids[i] / 1000000 + "-" + unique_ids[i] % 1000000 + ") - " + s;
                    }
                }
                return temp_av;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Sets the operation mode at the master.
        /// </summary>
        /// <param name="port">Port number</param>
        /// <param name="opmode">Operating mode of the port</param>
        public static void SetOperatingMode(UInt16 port, SerialInterface.E_OPERATINGMODE_t opmode)
        {
            // Records the mode locally; nothing is sent to the gateway.
            _operatingmodes[port] = opmode;
        }
        /// <summary>
        /// Gets the length of the PD Output at the master.
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns></returns>
        public static UInt16 GetPDOutLength(UInt16 port)
        {
            return _pdstreams.GetPDOutLength(port);
        }
        /// <summary>
        /// Sets PDIn and PDOut length at the master when manual mode is selected.
        /// </summary>
        /// <param name="port">Port number</param>
        /// <param name="lenin">pdIn length</param>
        /// <param name="lenout">pdOut length</param>
        public static void SetPDLength(UInt16 port, UInt16 lenin, UInt16 lenout)
        {
            // Ignored in READFROMTHEMASTER mode. In AUTOMATIC mode both stream lengths are
            // recomputed as sums, all ports are repacked back to back, and a SETPDI telegram is
            // queued. In MANUAL mode only the port lengths change, and positions and stream
            // lengths stay with the caller.
            if (_epdstreamconfigmode != E_PDSTREAMCONFIG_MODE_t.READFROMTHEMASTER)
            {
                if (_epdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.AUTOMATIC)
                {
                    _pdstreams.SetPDInlength(port, lenin, true);
                    _pdstreams.SetPDOutlength(port, lenout, true);
                    _pdstreams.SetPDInPositions();
                    _pdstreams.SetPDOutPositions();
                    SetPDI();
                }
                else //manual
                {
                    _pdstreams.SetPDInlength(port, lenin, false);
                    _pdstreams.SetPDOutlength(port, lenout, false);
                }
            }
        }
        public static void SetStartODFlag(UInt16 port)
        {
            // Raises the OD start bit under the control lock. It appears as 0x80 in the port's
            // second control byte, byte 3 + 2 × port, of the next status telegram. Ports outside 0
            // to 7 change nothing.
            _controlBytesMutex.WaitOne();
            switch (port)
            {
                case 0:
                    _statusFlags.odStartPort1 = true;
                    break;
                case 1:
                    _statusFlags.odStartPort2 = true;
                    break;
                case 2:
                    _statusFlags.odStartPort3 = true;
                    break;
                case 3:
                    _statusFlags.odStartPort4 = true;
                    break;
                case 4:
                    _statusFlags.odStartPort5 = true;
                    break;
                case 5:
                    _statusFlags.odStartPort6 = true;
                    break;
                case 6:
                    _statusFlags.odStartPort7 = true;
                    break;
                case 7:
                    _statusFlags.odStartPort8 = true;
                    break;
            }
            _controlBytesMutex.ReleaseMutex();
        }
        public static void SetStopODFlag(UInt16 port)
        {
            // OD stop bit: 0x40 in the port's second control byte of the next status telegram.
            _controlBytesMutex.WaitOne();
            switch (port)
            {
                case 0:
                    _statusFlags.odStopPort1 = true;
                    break;
                case 1:
                    _statusFlags.odStopPort2 = true;
                    break;
                case 2:
                    _statusFlags.odStopPort3 = true;
                    break;
                case 3:
                    _statusFlags.odStopPort4 = true;
                    break;
                case 4:
                    _statusFlags.odStopPort5 = true;
                    break;
                case 5:
                    _statusFlags.odStopPort6 = true;
                    break;
                case 6:
                    _statusFlags.odStopPort7 = true;
                    break;
                case 7:
                    _statusFlags.odStopPort8 = true;
                    break;
            }
            _controlBytesMutex.ReleaseMutex();
        }
        public static void SetStartDUFlag (UInt16 port)
        {
            // DU start bit: 0x20 in the port's second control byte.
            _controlBytesMutex.WaitOne();
            switch (port)
            {
                case 0:
                    _statusFlags.duStartPort1 = true;
                    break;
                case 1:
                    _statusFlags.duStartPort2 = true;
                    break;
                case 2:
                    _statusFlags.duStartPort3 = true;
                    break;
                case 3:
                    _statusFlags.duStartPort4 = true;
                    break;
                case 4:
                    _statusFlags.duStartPort5 = true;
                    break;
                case 5:
                    _statusFlags.duStartPort6 = true;
                    break;
                case 6:
                    _statusFlags.duStartPort7 = true;
                    break;
                case 7:
                    _statusFlags.duStartPort8 = true;
                    break;
            }
            _controlBytesMutex.ReleaseMutex();
        }
        public static void SetStopDUFlag (UInt16 port)
        {
            // DU stop bit: 0x10 in the port's second control byte.
            _controlBytesMutex.WaitOne();
            switch (port)
            {
                case 0:
                    _statusFlags.duStopPort1 = true;
                    break;
                case 1:
                    _statusFlags.duStopPort2 = true;
                    break;
                case 2:
                    _statusFlags.duStopPort3 = true;
                    break;
                case 3:
                    _statusFlags.duStopPort4 = true;
                    break;
                case 4:
                    _statusFlags.duStopPort5 = true;
                    break;
                case 5:
                    _statusFlags.duStopPort6 = true;
                    break;
                case 6:
                    _statusFlags.duStopPort7 = true;
                    break;
                case 7:
                    _statusFlags.duStopPort8 = true;
                    break;
            }
            _controlBytesMutex.ReleaseMutex();
        }
        public static void SetStartPDFlag(UInt16 port)
        {
            // PD start bit: 0x08 in the port's second control byte.
            _controlBytesMutex.WaitOne();
            switch (port)
            {
                case 0:
                    _statusFlags.pdStartPort1 = true;
                    break;
                case 1:
                    _statusFlags.pdStartPort2 = true;
                    break;
                case 2:
                    _statusFlags.pdStartPort3 = true;
                    break;
                case 3:
                    _statusFlags.pdStartPort4 = true;
                    break;
                case 4:
                    _statusFlags.pdStartPort5 = true;
                    break;
                case 5:
                    _statusFlags.pdStartPort6 = true;
                    break;
                case 6:
                    _statusFlags.pdStartPort7 = true;
                    break;
                case 7:
                    _statusFlags.pdStartPort8 = true;
                    break;
            }
            _controlBytesMutex.ReleaseMutex();
        }
        public static void SetStopPDFlag (UInt16 port)
        {
            // PD stop bit: 0x04 in the port's second control byte.
            _controlBytesMutex.WaitOne();
            switch (port)
            {
                case 0:
                    _statusFlags.pdStopPort1 = true;
                    break;
                case 1:
                    _statusFlags.pdStopPort2 = true;
                    break;
                case 2:
                    _statusFlags.pdStopPort3 = true;
                    break;
                case 3:
                    _statusFlags.pdStopPort4 = true;
                    break;
                case 4:
                    _statusFlags.pdStopPort5 = true;
                    break;
                case 5:
                    _statusFlags.pdStopPort6 = true;
                    break;
                case 6:
                    _statusFlags.pdStopPort7 = true;
                    break;
                case 7:
                    _statusFlags.pdStopPort8 = true;
                    break;
            }
            _controlBytesMutex.ReleaseMutex();
        }
        /// <summary>
        /// Sets startToOperatePort flag on master.
        /// </summary>
        /// <param name="port"></param>
        public static void SetStartToOperateFlag (UInt16 port)
        {
            // Start-to-operate bit: 0x40 in the port's first control byte, byte 2 + 2 × port of
            // the next status telegram.
            _controlBytesMutex.WaitOne();
            switch (port)
            {
                case 0:
                    _statusFlags.startToOperatePort1 = true;
                    break;
                case 1:
                    _statusFlags.startToOperatePort2 = true;
                    break;
                case 2:
                    _statusFlags.startToOperatePort3 = true;
                    break;
                case 3:
                    _statusFlags.startToOperatePort4 = true;
                    break;
                case 4:
                    _statusFlags.startToOperatePort5 = true;
                    break;
                case 5:
                    _statusFlags.startToOperatePort6 = true;
                    break;
                case 6:
                    _statusFlags.startToOperatePort7 = true;
                    break;
                case 7:
                    _statusFlags.startToOperatePort8 = true;
                    break;
            }
            _controlBytesMutex.ReleaseMutex();
        }
        /// <summary>
        /// Gets PDOut stream of a port.
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static byte[] GetPDOut (UInt16 port)
        {
            // Returns a copy sized by the port's configured output length.
            return _pdstreams.GetPDOut(port);
        }
        /// <summary>
        /// Sets PD out data for a port.
        /// </summary>
        public static void SetPDOut(UInt16 port, byte[] pdout)
        {
            // The bytes go into the local output buffer and reach the gateway in the process-data
            // part of a later status telegram.
            _pdstreams.SetPDOut(port, pdout);
        }
        /// <summary>
        /// Sets pdOutValidPort (pd valid duration is configurable from the setup).
        /// </summary>
        public static void SetPDOutValid(UInt16 port)
        {
            // PD-out-valid bit: 0x08 in the port's first control byte of the next status telegram.
            _controlBytesMutex.WaitOne();
            switch (port)
            {
                case 0:
                    _statusFlags.pdOutValidPort1 = true;
                    break;
                case 1:
                    _statusFlags.pdOutValidPort2 = true;
                    break;
                case 2:
                    _statusFlags.pdOutValidPort3 = true;
                    break;
                case 3:
                    _statusFlags.pdOutValidPort4 = true;
                    break;
                case 4:
                    _statusFlags.pdOutValidPort5 = true;
                    break;
                case 5:
                    _statusFlags.pdOutValidPort6 = true;
                    break;
                case 6:
                    _statusFlags.pdOutValidPort7 = true;
                    break;
                case 7:
                    _statusFlags.pdOutValidPort8 = true;
                    break;
            }
            _controlBytesMutex.ReleaseMutex();
        }
        /// <summary>
        /// Sets pdOutInvalidPort.
        /// </summary>
        public static void SetPDOutInvalid (UInt16 port)
        {
            // PD-out-invalid bit: 0x04 in the port's first control byte.
            _controlBytesMutex.WaitOne();
            switch (port)
            {
                case 0:
                    _statusFlags.pdOutInvalidPort1 = true;
                    break;
                case 1:
                    _statusFlags.pdOutInvalidPort2 = true;
                    break;
                case 2:
                    _statusFlags.pdOutInvalidPort3 = true;
                    break;
                case 3:
                    _statusFlags.pdOutInvalidPort4 = true;
                    break;
                case 4:
                    _statusFlags.pdOutInvalidPort5 = true;
                    break;
                case 5:
                    _statusFlags.pdOutInvalidPort6 = true;
                    break;
                case 6:
                    _statusFlags.pdOutInvalidPort7 = true;
                    break;
                case 7:
                    _statusFlags.pdOutInvalidPort8 = true;
                    break;
            }
            _controlBytesMutex.ReleaseMutex();
        }
        /// <summary>
        /// Switches OFF power from the port.
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <returns></returns>
        public static bool SwitchOFFPort(UInt16 port)
        {
            // Queued four-byte telegram: function ID, length, port, XOR checksum. The method
            // returns true as soon as the telegram is queued, before any answer.
            UInt16 length = 4;
            byte[] telegram = new byte[length];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_SWITCHOFF;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;

            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
            return (true);
        }
        /// <summary>
        /// Switches ON power from the port.
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <returns></returns>
        public static bool SwitchONPort(UInt16 port)
        {
            // Same layout as SwitchOFFPort with the switch-on ID. The answer is handled by the
            // sending thread and not returned here.
            UInt16 length = 4;
            byte[] telegram = new byte[length];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_SWITCHON;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;

            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
            return (true);
        }
        /// <summary>
        /// Sets the sensor type port.
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <param name="e_sio_di_sensortype">Digital input type.</param>
        /// <param name="e_sio_do_sensortype">Digital output type</param>
        /// <returns></returns>
        public static bool SetSensorTypeSIO(UInt16 port, SerialInterface.E_SIO_DI_SENSORTYPE_t e_sio_di_sensortype, SerialInterface.E_SIO_DO_SENSORTYPE_t e_sio_do_sensortype)
        {
            // Six bytes: function ID, length, port, input sensor type, output sensor type and
            // checksum, queued for the sending thread.
            UInt16 length = 6;
            byte[] telegram = new byte[length];
            telegram[0] = (byte)SerialInterface.E_FNCID_t.E_FNCID_SETSENDORTYPESIO;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            telegram[3] = (byte)e_sio_di_sensortype;
            telegram[4] = (byte)e_sio_do_sensortype;
            addChecksumByte(telegram, length);
            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
            return (true);
        }
        /// <summary>
        /// Sets IO-link port configuration parameters.
        /// </summary>
        /// <param name="port">Port number</param>
        /// <param name="e_operatingmode">OP Mode</param>
        /// <param name="e_portcycle">Port cycle option</param>
        /// <param name="e_inspectionlevel">Inspectionlevel</param>
        /// <param name="e_dsactivationstate">Dsactivation state</param>
        /// <param name="e_dsdownload">Data Storage download option set/clear</param>
        /// <param name="e_dsupload">Data storage upload option set/clear</param>
        /// <param name="cycletime">Cycle time</param>
        /// <param name="vendorID">Vendor ID</param>
        /// <param name="deviceID">Device ID</param>
        /// <param name="serialnumber">Serial Number (Max 16 Bytes)</param>
        /// <param name="pdinlength">PD In Length</param>
        /// <param name="pdoutlength">PD Out Length</param>
        /// <param name="revisionID">Revision ID</param>
        /// <returns></returns>
        public static bool SetCnfPar(UInt16 port, SerialInterface.E_OPERATINGMODE_t e_operatingmode, SerialInterface.E_PORTCYCLE_t e_portcycle, SerialInterface.E_INSPECTIONLEVEL_t e_inspectionlevel, SerialInterface.E_DSACTIVATIONSTATE_t e_dsactivationstate, SerialInterface.E_DSENABLE_t e_dsdownload, SerialInterface.E_DSENABLE_t e_dsupload, UInt32 cycletime, UInt16 vendorID, UInt32 deviceID, string serialnumber, UInt16 pdinlength, UInt16 pdoutlength, byte revisionID)
        {
            //Update PORT SETTINGS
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
            // In READFROMTHEMASTER mode the stored port lengths stay as the gateway reported them.
            if (_epdstreamconfigmode != E_PDSTREAMCONFIG_MODE_t.READFROMTHEMASTER)
            {
                _portSetting[port].pdinlength = pdinlength;
                _portSetting[port].pdoutlength = pdoutlength;
            }
            _portSetting[port].revisionID = revisionID;

            // 41-byte layout: ID, length, port, mode, cycle option, cycle time in units of 100
            // (big-endian), input length, position and source offset, output length, position and
            // source offset, vendor ID, 4-byte device ID, 16-byte serial number, inspection level,
            // DS activation, DS download, DS upload, revision ID and checksum. The process-data
            // fields come from _pdstreams, not from the pdinlength and pdoutlength arguments.
            UInt16 length = 41;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETCNFPAR;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            telegram[3] = (byte)e_operatingmode;
            telegram[4] = (byte)e_portcycle;
            UInt32 cycleTimeIOLinkMaster = cycletime;
            // Cycle times above 132800 become 40000 and those below 400 become 400 before dividing
            // by 100; 2500 is sent as 25, that is 0x00 0x19.
            if (cycleTimeIOLinkMaster > 132800)
            {
                cycleTimeIOLinkMaster = 40000;
            }
            else if (cycleTimeIOLinkMaster < 400)
            {
                cycleTimeIOLinkMaster = 400;
            }
            telegram[5] = (byte)((cycleTimeIOLinkMaster / 100 >> 8)); // High Byte
            telegram[6] = (byte)(cycleTimeIOLinkMaster / 100); // Low Byte
            telegram[7] = (byte)_pdstreams.pdInsettings[port].length;
            telegram[8] = (byte)_pdstreams.pdInsettings[port].position;
            telegram[9] = (byte)_pdstreams.pdInsettings[port].srcoffset;
            telegram[10] = (byte)_pdstreams.pdOutsettings[port].length;
            telegram[11] = (byte)_pdstreams.pdOutsettings[port].position;
            telegram[12] = (byte)_pdstreams.pdOutsettings[port].srcoffset;
            // BitConverter returns the low byte first on little-endian machines, so taking index 1
            // and then 0 sends the vendor ID high byte first: 0x1234 goes out as 0x12 0x34. The
            // device ID uses the same scheme with four bytes.
            telegram[13] = BitConverter.GetBytes(vendorID)[1]; //High Byte
            telegram[14] = BitConverter.GetBytes(vendorID)[0]; //Low Byte
            telegram[15] = BitConverter.GetBytes(deviceID)[3];
            telegram[16] = BitConverter.GetBytes(deviceID)[2];
            telegram[17] = BitConverter.GetBytes(deviceID)[1];
            telegram[18] = BitConverter.GetBytes(deviceID)[0];
            int serialnumberLength = serialnumber != null ? serialnumber.Length : 0;

            for (int i = 19; i < 19 + 16; i++)
            {
                telegram[i] = 0;
            }

            // The serial number goes in one byte per character after the 16-byte field has been
            // zero-filled.
            for (int i = 19; i < 19 + serialnumberLength && serialnumber != null && (i - 19) < serialnumber.Length; i++)
            {
                telegram[i] = (byte)serialnumber[i - 19];
            }
            telegram[35] = (byte)e_inspectionlevel;
            telegram[36] = (byte)e_dsactivationstate;
            telegram[37] = (byte)e_dsdownload;
            telegram[38] = (byte)e_dsupload;
            telegram[39] = revisionID;
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            // Marks the port so that its SETCNFPAR answer raises the operate and start flags. The
            // mark is set under the same lock as the queue.
            _switchPort[port] = true;
            _bufferMutex.ReleaseMutex();
            return (true);
        }

        /// <summary>
        /// Writes the IO-Link Master configuration for the port again. Master looks for the matching device.
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <returns></returns>
        public static bool SetCnfPar(UInt16 port)
        {
            // Resends the stored configuration. Unlike the full overload it does not mark
            // _switchPort, so its answer raises no start flags. It also refreshes the stored
            // lengths from _pdstreams.
            UInt16 length = 41;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETCNFPAR;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            telegram[3] = (byte)_portSetting[port].e_operatingmode;
            telegram[4] = (byte)_portSetting[port].e_portcycle;
            UInt32 cycleTimeIOLinkMaster = _portSetting[port].cycletime;
            if (cycleTimeIOLinkMaster > 132800)
            {
                cycleTimeIOLinkMaster = 40000;
            }
            else if (cycleTimeIOLinkMaster < 400)
            {
                cycleTimeIOLinkMaster = 400;
            }
            telegram[5] = (byte)((cycleTimeIOLinkMaster / 100 >> 8)); // High Byte 
            telegram[6] = (byte)((cycleTimeIOLinkMaster / 100)); // Low Byte
            //manual mode
            telegram[7] = (byte)_pdstreams.pdInsettings[port].length;
            telegram[8] = (byte)_pdstreams.pdInsettings[port].position;
            telegram[9] = (byte)_pdstreams.pdInsettings[port].srcoffset;
            telegram[10] = (byte)_pdstreams.pdOutsettings[port].length;
            telegram[11] = (byte)_pdstreams.pdOutsettings[port].position;
            telegram[12] = (byte)_pdstreams.pdOutsettings[port].srcoffset;
            _portSetting[port].pdinlength = _pdstreams.pdInsettings[port].length;
            _portSetting[port].pdoutlength = _pdstreams.pdOutsettings[port].length;
            telegram[13] = BitConverter.GetBytes(_portSetting[port].vendorID)[1]; //Highbyte of Vendor ID
            telegram[14] = BitConverter.GetBytes(_portSetting[port].vendorID)[0]; //Lowbyte of vendor Id
            telegram[15] = BitConverter.GetBytes(_portSetting[port].deviceID)[3];
            telegram[16] = BitConverter.GetBytes(_portSetting[port].deviceID)[2];
            telegram[17] = BitConverter.GetBytes(_portSetting[port].deviceID)[1];
            telegram[18] = BitConverter.GetBytes(_portSetting[port].deviceID)[0];

            // The serial number is right-aligned in the 16-byte field and padded on the left with
            // ASCII '0'; "1234" becomes twelve '0' characters followed by "1234".
            int keyLength = 16 - _portSetting[port].serialnumber.Length;
            for (int i = 19; i < 19 + keyLength; i++)
                telegram[i] = 0x30; //ASCII 0 character

            for (int i = 19 + keyLength; i < 19 + 16; i++)
                telegram[i] = (byte)_portSetting[port].serialnumber[i - (19 + keyLength)];

            telegram[35] = (byte)_portSetting[port].e_inspectionlevel;
            telegram[36] = (byte)_portSetting[port].e_dsactivationstate;
            telegram[37] = (byte)_portSetting[port].e_dsdownload;
            telegram[38] = (byte)_portSetting[port].e_dsupload;
            telegram[39] = (byte)_portSetting[port].revisionID;

            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
            return (true);
        }
        /// <summary>
        /// Gets port configuration settings.
        /// </summary>
        /// <param name="port">Port number</param>
        /// <returns></returns>
        public static bool GetCnfPar (UInt16 port)
        {
            // Queued four-byte request for one port's configuration.
            UInt16 length = 4;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETCNFPAR;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
            return true;
        }
        /// <summary>
        /// Gets the IP settings of the Gateway.
        /// </summary>
        /// <param name="fixip">Is IP fixed or it will be obtained by the DHCP Protocol.</param>
        /// <param name="ipaddress">IP Address</param>
        /// <param name="macaddress">MAC Address</param>
        /// <returns></returns>
        public static bool GetIPSettings(ref bool fixip, ref byte[] ipaddress, ref byte[] macaddress)
        {
            // Stops the sending thread so the direct exchange in RequestIPInfo has the link to
            // itself, then starts it again. ipaddress must already hold four bytes and macaddress
            // six.
            Pause();
            bool success = RequestIPInfo(ref fixip, ref ipaddress, ref macaddress);
            Continue();
            return success;
        }
        public static bool SetEMCMode()
        {
            // Valid only while operating. Sends the EMC tester-mode telegram directly and checks
            // for an answer every 200 ms for up to 10 s. In both outcomes Stop is called, so the
            // sending thread is not resumed.
            if (_isOperating)
            {
                Pause();
                UInt16 length = 8;
                byte[] telegram = new byte[length];

                telegram[0] = (byte)E_FNCID_t.E_FNCID_EMCTESTERMODE;
                telegram[1] = System.Convert.ToByte(length);
                addChecksumByte(telegram, length);
                if (_isTCPIP)
                {
                    _Socket.Send(telegram);
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                        return false;
                }
                for (int i = 0; i < 50; i++)
                {
                    Thread.Sleep(200);
                    if (_commBuffer.isAnswerReceived)
                    {
                        Stop();
                        return true;
                    }
                }
                Stop();
                return false;
            }
            return false;
        }
        /// <summary>
        /// Sets the IP information of the Gateway. Gateway will be rebooted.
        /// To make the IP changes effective, a reboot is necessary.
        /// </summary>
        /// <param name="fixip">Is IP fixed or it will be obtained by the DHCP Protocol.</param>
        /// <param name="ipaddress">IP Address</param>
        /// <returns></returns>
        public static bool SetIPSettings(bool fixip, byte[] ipaddress)
        {
            // Eight bytes: ID, length, fixed-IP flag, four address bytes and checksum. The thread
            // is paused for the direct exchange and resumed whether or not an answer came within
            // the 10 s of polling.
            if (_isOperating)
            {
                Pause();
                UInt16 length = 8;
                byte[] telegram = new byte[length];

                telegram[0] = (byte)E_FNCID_t.E_FNCID_SETIPINFO;
                telegram[1] = System.Convert.ToByte(length);
                telegram[2] = System.Convert.ToByte(fixip);
                telegram[3] = ipaddress[0];
                telegram[4] = ipaddress[1];
                telegram[5] = ipaddress[2];
                telegram[6] = ipaddress[3];
                addChecksumByte(telegram, length);

                // Clearing first makes the polled flag reflect this telegram's answer rather than
                // one left from the last cycle. The same step precedes each direct exchange below.
                _commBuffer.clearIncomingBuffer();

                if (_isTCPIP)
                {
                    _Socket.Send(telegram);
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                        return false;
                }
                for (int i = 0; i < 50; i++)
                {
                    Thread.Sleep(200);
                    if (_commBuffer.isAnswerReceived)
                    {
                        Continue();
                        return true;
                    }
                }
                Continue();
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes or reads ISDU. The outcome is always ISDU Response (async).
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <param name="e_isdudirection">Read or writing ISDU</param>
        /// <param name="index">ISDU index</param>
        /// <param name="subindex">ISDU subindex</param>
        /// <param name="data">ISDU data. Data must be null if it is an ISDU read</param>
        /// <returns></returns>
        public static bool RequestISDU(ushort port, E_ISDUDIRECTION_t e_isdudirection, ushort index, byte subindex, byte[] data)
        {
            // The telegram is 8 bytes plus data: ID, total length, port, direction byte (1 for
            // read, 0 for write), index high and low, subindex, data and checksum. Writing 2 bytes
            // gives a 10-byte telegram. A write with null data throws, and so does a total above
            // 255, which Convert.ToByte rejects.
            UInt16 length = 8;
            UInt16 datalength = 0;
            if (e_isdudirection == E_ISDUDIRECTION_t.READ)
            {
                datalength = 0;
            }
            else
            {
                datalength = (UInt16)data.Length;
            }
            byte[] telegram = new byte[length + datalength];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_ISDUREQ;
            telegram[1] = System.Convert.ToByte(length + datalength);
            telegram[2] = (byte)port;
            if (datalength <= 0)
                telegram[3] = 1;
            else
                telegram[3] = (byte)0;
            
            telegram[4] = BitConverter.GetBytes(index)[1];
            telegram[5] = BitConverter.GetBytes(index)[0];
            telegram[6] = subindex;
            for (int i = 0; i < datalength; i++)
            {
                telegram[7 + i] = System.Convert.ToByte(data[i]);
            }
            addChecksumByte(telegram, (ushort)(length + datalength));

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
            return (true);
        }
        /// <summary>
        /// Reads ISDU Answer.
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <returns></returns>
        public static bool ReadISDUAnswer(ushort port)
        {
            // Queued only while the thread is operating. The reply goes through
            // _processISDUReadAnswerTelegram to the ISDU callback or to the ISDU queue.
            if (_isOperating)
            {
                UInt16 length = 4;
                byte[] telegram = new byte[length];

                telegram[0] = (byte)E_FNCID_t.E_FNCID_ISDURDA;
                telegram[1] = (byte)length;
                telegram[2] = (byte)port;
                addChecksumByte(telegram, length);
                _bufferMutex.WaitOne();
                _commBuffer.commandBuffer.Add(telegram);
                _bufferMutex.ReleaseMutex();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads Events. One format is not found in CTv1. But CTv2 is backward compatible.
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <returns></returns>
        public static void ReadEvent(UInt16 port)
        {
            // Queues a four-byte read-event request; the reply goes to the event callback or to
            // the event queue.
            UInt16 length = 4;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_RDEVENT;
            telegram[1] = (byte)length;
            telegram[2] = (byte)port;
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
            return;
        }
        /// <summary>
        /// Gets the Data Storage from the Device on a certain port.
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <param name="e_ds_download_command">Download command (GETSIZE, GETVALIDITY, DOWNLOAD)</param>
        public static void DownloadDS_Short (UInt16 port, E_DS_DOWNLOAD_COMMAND_t e_ds_download_command)
        {
            // Starts or continues a data-storage download driven by the answers. GETSIZE (5 bytes)
            // leads to DOWNLOAD requests (9 bytes, carrying offset and count big-endian) until
            // nothing is missing, and then GETVALIDITY. _processDSDownloadShortTelegram issues
            // each follow-up. Chunks are capped at 246 bytes, so a 600-byte image takes chunks of
            // 246, 246 and 108.
            UInt16 length = 5;
            if (e_ds_download_command == E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD)
                length += 4;

            byte[] telegram = new byte[length];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_DWNDS_SHORT;
            telegram[1] = (byte)(length);
            telegram[2] = (byte)port;
            telegram[3] = (byte)e_ds_download_command;
            // Recording the command before queuing lets the answer parser know which form to
            // expect. It also sets the state to DOWNLOADING, which lengthens the FTDI SPI answer
            // wait.
            _dataStorage[port].LastCommand = e_ds_download_command;
            if(e_ds_download_command == E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD)
            {
                UInt16 offset = _dataStorage[port].DownloadedBytes;
                UInt16 number_of_bytes_to_download = (UInt16)(_dataStorage[port].Missing_bytes > 246 ? 246 : _dataStorage[port].Missing_bytes);
                telegram[4] = (byte)(offset >> 8);
                telegram[5] = (byte)offset;
                telegram[6] = (byte)(number_of_bytes_to_download >> 8);
                telegram[7] = (byte)number_of_bytes_to_download;
            }
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
        }
        /// <summary>
        /// Stops data storage download on the Gateway.
        /// </summary>
        /// <param name="port"></param>
        public static void StopDownloadingDS (ushort port)
        {
            // Resets only local state. A later answer is parsed against LastCommand UNKNOWN, which
            // matches no branch and is ignored.
            _dataStorage[port].Stop();
        }
        /// <summary>
        /// Reads Master PHY Event when available.
        /// </summary>
        public static void ReadMasterPHYEvent()
        {
            // Three-byte request with no port field; the answer goes to the PHY event callback or
            // to the PHY event queue.
            UInt16 length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETMASTERPHYEVENT;
            telegram[1] = (byte)length;
            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
        }
        /// <summary>
        /// Sends event acknowledge to the IO-Link Master.
        /// </summary>
        /// <param name="port">Port number</param>
        public static void AcknowledgeEvent(UInt16 port)
        {
            // Raises the event-acknowledge bit, 0x10 in the port's first control byte of the next
            // status telegram. Ports outside 0 to 7 change nothing.
            _controlBytesMutex.WaitOne();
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
            _controlBytesMutex.ReleaseMutex();
        }
        /// <summary>
        /// Puts the connected device into firmware upgrade mode.
        /// </summary>
        /// <param name="firmwareRevision">Firmware revision reported by the gateway</param>
        public static bool SetDeviceFirmwareupgrademode(ref byte firmwareRevision)
        {
            // Pauses the sending thread for a direct exchange and polls every 10 ms for about 10
            // s. A nonzero byte 2 means success, and byte 3 then carries the firmware revision.
            // The thread is not resumed here.
            Pause();
            UInt16 length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETDEVICEFIRMWAREUPGRADEMODE;
            telegram[1] = System.Convert.ToByte(length);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();

            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            for (int i = 0; i < 1000; i++)
            {
                Thread.Sleep(10);
                if (_commBuffer.isAnswerReceived)
                    break;
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    firmwareRevision = _commBuffer.answerBuffer[3];
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Takes the connected device out of firmware upgrade mode.
        /// </summary>
        public static bool ClearDeviceFirmwareupgrademode()
        {
            // Sent directly, so it follows a paused thread such as after
            // SetDeviceFirmwareupgrademode. Success is a nonzero byte 2 within about 10 s.
            UInt16 length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_CLEARDEVICEFIRMWAREUPGRADEMODE;
            telegram[1] = System.Convert.ToByte(length);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();

            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            for (int i = 0; i < 1000; i++)
            {
                Thread.Sleep(10);
                if (_commBuffer.isAnswerReceived)
                    break;
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes a flash page of the device firmware.
        /// </summary>
        /// <param name="data">Page data</param>
        /// <param name="dataLength">Number of bytes to write</param>
        public static bool WriteDeviceFirmwareFlashPage(byte[] data, UInt16 dataLength)
        {
            // The telegram is ID, length, page bytes and checksum, so dataLength + 3 must stay at
            // or below 255 for Convert.ToByte. Success is a nonzero byte 2.
            UInt16 length = (UInt16)(3 + dataLength);
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_WRITEFLASHPAGE;
            telegram[1] = System.Convert.ToByte(length);
            for (int i = 0; i < dataLength; i++)
                telegram[2 + i] = data[i];
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();

            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            for (int i = 0; i < 1000; i++)
            {
                Thread.Sleep(10);
                if (_commBuffer.isAnswerReceived)
                    break;
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Puts the Gateway into firmware upgrade mode.
        /// </summary>
        /// <param name="newfirmwaretype">Type of the new firmware</param>
        public static bool SetFirmwareUpgradeMode(byte newfirmwaretype = 0)
        {
            // Pauses the thread and leaves it paused. On the FTDI SPI link it waits the fixed
            // flash-erase time before clocking the answer back, while the other links poll for up
            // to about 4 s. Success needs a valid checksum and a nonzero byte 2.
            Pause();
            UInt16 length = 4;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_FIRMWAREUPGRADEMODE;
            telegram[1] = System.Convert.ToByte(length);
            telegram[2] = newfirmwaretype;
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();

            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else if (_isFTDIUSBSPI)
            {
                FTDIUSBSPISendTelegram(telegram);
                System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_ErasingFlash_ms);
                FTDIUSBSPIReceiveTelegram();
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            if (!_isFTDIUSBSPI)
            {
                for (int i = 0; i < 1000; i++)
                {
                    Thread.Sleep(4);
                    if (_commBuffer.isAnswerReceived)
                        break;
                }
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (_commBuffer.crcCheck() && Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes a block of the new firmware into the flash of the Gateway.
        /// </summary>
        /// <param name="address">Flash address</param>
        /// <param name="data">Firmware data</param>
        /// <param name="datalength">Number of bytes to write</param>
        public static bool WriteFlash(UInt32 address, byte[] data, UInt16 datalength)
        {
            // The header is the ID plus a one-byte length, or 1 followed by a big-endian 16-bit
            // length once the total exceeds 255, which adds two bytes. Then come a big-endian
            // 32-bit address, the data and the checksum. 200 data bytes give 207; 250 give 257 + 2
            // = 259, sent as 0x01 0x01 0x03.
            UInt16 index;
            UInt16 length = (UInt16)(7 + datalength);
            if (length > 255)
            {
                length += 2;
            }
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_WRITEFLASH;
            if (length > 255)
            {
                telegram[1] = 1;
                telegram[2] = System.Convert.ToByte(length >> 8);
                telegram[3] = System.Convert.ToByte(length & 0xff);
                index = 4;
            }
            else
            {
                telegram[1] = System.Convert.ToByte(length);
                index = 2;
            }
            telegram[index++] = (byte)(address >> 24);
            telegram[index++] = (byte)(address >> 16);
            telegram[index++] = (byte)(address >> 8);
            telegram[index++] = (byte)(address);
            for (int i = 0; i < datalength; i++)
                telegram[index + i] = data[i];
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();

            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else if (_isFTDIUSBSPI)
            {
                FTDIUSBSPISendTelegram(telegram);
                System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_FlashWrite_ms);
                FTDIUSBSPIReceiveTelegram();
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            if (!_isFTDIUSBSPI)
            {
                // Polls every 2 ms for about 1 s.
                for (int i = 0; i < 500; i++)
                {
                    Thread.Sleep(2);
                    if (_commBuffer.isAnswerReceived)
                        break;
                }
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (_commBuffer.crcCheck() && Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Checks the written firmware with its length and checksum.
        /// </summary>
        /// <param name="length">Length of the written firmware</param>
        /// <param name="crc">Checksum of the written firmware</param>
        public static bool CheckFlashWrite(UInt32 length, byte crc)
        {
            // Eight bytes: ID, length, the image length as a big-endian 32-bit value, the caller's
            // checksum byte and the telegram checksum. Success needs a valid answer with a nonzero
            // byte 2.
            UInt16 telegramLength = 8;
            byte[] telegram = new byte[telegramLength];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_CHECKFLASHWRITE;
            telegram[1] = System.Convert.ToByte(telegramLength);
            telegram[2] = (byte)(length >> 24);
            telegram[3] = (byte)(length >> 16);
            telegram[4] = (byte)(length >> 8);
            telegram[5] = (byte)(length);
            telegram[6] = crc;
            addChecksumByte(telegram, telegramLength);

            _commBuffer.clearIncomingBuffer();

            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else if (_isFTDIUSBSPI)
            {
                FTDIUSBSPISendTelegram(telegram);
                System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_CheckFlashWrite_ms);
                FTDIUSBSPIReceiveTelegram();
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            if (!_isFTDIUSBSPI)
            {
                for (int i = 0; i < 1000; i++)
                {
                    Thread.Sleep(2);
                    if (_commBuffer.isAnswerReceived)
                        break;
                }
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (_commBuffer.crcCheck() && Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Gets the complete device information of a port.
        /// With async set, the communication is paused and the request is sent directly,
        /// otherwise the request is queued and the answer is awaited.
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <param name="completeInfo">Complete device information</param>
        public static bool GetCompleteInfo(UInt16 port, ref CompleteDeviceInfo_t completeInfo, bool async = true)
        {
            // Two modes. With async the thread is paused, one cycle is allowed to drain, the
            // request is exchanged directly and the answer is parsed here. Otherwise the request
            // is queued and this call polls the per-port slot that _processGetCompleteInfoTelegram
            // fills, for up to about 5 s.
            UInt16 length = 4;
            byte[] telegram;
            if (async)
            {
                Pause();
                Thread.Sleep(_cycleTime);
                telegram = new byte[length];
                telegram[0] = (byte)E_FNCID_t.E_FNCID_GETCOMPLETEINFO;
                telegram[1] = System.Convert.ToByte(length);
                telegram[2] = (byte)port;
                addChecksumByte(telegram, length);

                _commBuffer.clearIncomingBuffer();
                if (_isTCPIP)
                {
                    _Socket.Send(telegram);
                }
                else if (_isAardvark)
                {
                    if (!_masterInfo.interleave)
                    {
                        SPISendTelegram(telegram);
                        Thread.Sleep(20);
                        SPIReceiveAnswer();
                        Thread.Sleep(30);
                    }
                    else
                    {
                        SPIInterleaveAsyncExchange(telegram);
                    }
                }
                else if (_isUSBCANPlus)    //USB CAN Plus
                {
                    USBCANPlusSendTelegram(telegram);

                    USBCANPlusReceiveAnswer();
                }
                else if (_isFTDIUSBSPI)    //USB SPI Plus
                {
                    FTDIUSBSPISendTelegram(telegram);
                    System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_ms);
                    FTDIUSBSPIReceiveTelegram();
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                    {
                        Continue();
                        return false;
                    }
                }
                // Polls every 2 ms for up to _initializationTimeout_ms.
                for (UInt32 i = 0; (i < (UInt32)_initializationTimeout_ms) && (!_commBuffer.isAnswerReceived); i += 2)
                {
                    Thread.Sleep(2);
                }
                if (_commBuffer.isAnswerReceived)
                {
                    // Accepted when the checksum holds, the function ID matches, and either byte 3
                    // is nonzero or the declared length is at least 38.
                    if (_commBuffer.crcCheck() && _commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETCOMPLETEINFO && (_commBuffer.answerBuffer[3] != 0 || _commBuffer.answerBuffer[1] >= 38))
                    {
                        try
                        {
                            // Fixed fields: cycle time, minimum cycle time, M-sequence capability,
                            // revision and PD in and out sizes at bytes 4 to 9, vendor ID at 10 to
                            // 11, a 24-bit device ID at 12 to 14 and the function ID at 15 to 16,
                            // all big-endian.
                            completeInfo.cycleTime = _commBuffer.answerBuffer[4];
                            completeInfo.minCycleTime = _commBuffer.answerBuffer[5];
                            completeInfo.msequenceCapability = _commBuffer.answerBuffer[6];
                            completeInfo.revisionID = _commBuffer.answerBuffer[7];
                            completeInfo.processDataIn = _commBuffer.answerBuffer[8];
                            completeInfo.processDataOut = _commBuffer.answerBuffer[9];
                            completeInfo.vendorID = (ushort)((_commBuffer.answerBuffer[10] << 8) + _commBuffer.answerBuffer[11]);
                            completeInfo.deviceID = ((UInt32)_commBuffer.answerBuffer[12] << 16) + ((UInt32)_commBuffer.answerBuffer[13] << 8) + _commBuffer.answerBuffer[14];
                            completeInfo.functionID = (ushort)((_commBuffer.answerBuffer[15] << 8) + _commBuffer.answerBuffer[16]);
                            // The 16-byte serial number at bytes 19 to 34 is read only when byte
                            // 18 is nonzero; a decoding failure keeps the default.
                            if (_commBuffer.answerBuffer[18] != 0)
                            {
                                try
                                {
                                    completeInfo.serialNumber = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 19, 16);
                                }
                                catch
                                {
                                }
                            }
                            // Three length-prefixed strings follow back to back: product ID length
                            // at 35, vendor name length after it, then product name length. With
                            // lengths 4 and 6, the vendor name length sits at 40 and the product
                            // name length at 47.
                            byte product_id_length = _commBuffer.answerBuffer[35];
                            if (product_id_length > 0)
                            {
                                try
                                {
                                    completeInfo.productID = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 36, product_id_length);
                                }
                                catch
                                {
                                }
                            }
                            byte vendor_name_length = _commBuffer.answerBuffer[35 + product_id_length + 1];
                            if (vendor_name_length > 0)
                            {
                                try
                                {
                                    completeInfo.vendorName = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 35 + product_id_length + 2, vendor_name_length);
                                }
                                catch
                                {
                                }
                            }
                            byte product_name_length = _commBuffer.answerBuffer[35 + product_id_length + vendor_name_length + 2];
                            if (product_name_length > 0)
                            {
                                try
                                {
                                    completeInfo.productName = Encoding.Default.GetString(_commBuffer.answerBuffer.ToArray(), 35 + product_id_length + vendor_name_length + 3, product_name_length);
                                }
                                catch
                                {
                                }
                            }
                            Continue();
                            return true;
                        }
                        catch
                        {
                            Continue();
                            return false;
                        }
                    }
                }
                Continue();
                return false;
            }
            else
            {
                // The queued path needs a running sending thread. It clears the port's slot first
                // so that an older result is not mistaken for this answer.
                if (!_telegramSending)
                {
                    return false;
                }
                telegram = new byte[length];
                telegram[0] = (byte)E_FNCID_t.E_FNCID_GETCOMPLETEINFO;
                telegram[1] = System.Convert.ToByte(length);
                telegram[2] = (byte)port;
                addChecksumByte(telegram, length);

                _completeDeviceInfo[port] = null;
                _bufferMutex.WaitOne();
                _commBuffer.commandBuffer.Add(telegram);
                _bufferMutex.ReleaseMutex();

                UInt16 counter = 0;
                do
                {
                    Thread.Sleep(10);
                } while (_completeDeviceInfo[port] == null && counter++ < 500);

                if (_completeDeviceInfo[port] != null)
                {
                    // A copy is returned, so the caller's object does not share the slot's
                    // instance.
                    completeInfo = new CompleteDeviceInfo_t(_completeDeviceInfo[port]);
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Checks the license keys
        /// </summary>
        public static bool GetuCID(ref byte[] ucID, ref UInt16 usedKey, ref UInt32 remainedTime)
        {
            // Pauses the thread and exchanges directly. On a matching answer with a nonzero byte 2
            // it returns a 12-byte identifier from bytes 3 to 14, the used key as a big-endian
            // word from 15 to 16, and the remaining time as a big-endian 32-bit value from 17 to
            // 20.
            Pause();
            UInt16 length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETUCID;
            telegram[1] = System.Convert.ToByte(length);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else if (_isAardvark)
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
            if (!_isAardvark)
            {
                Thread.Sleep(50);
            }
            // The first answer decides: if it is not a positive GETUCID reply, polling stops and
            // false is returned instead of waiting for another.
            for (int i = 0; i < 1000; i++)
            {
                Thread.Sleep(2);
                if (_commBuffer.isAnswerReceived)
                {
                    if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETUCID &&
                        _commBuffer.answerBuffer[2] != 0)
                    {
                        ucID = new byte[12];
                        for (int j = 0; j < 12; j++)
                        {
                            ucID[j] = _commBuffer.answerBuffer[j + 3];
                        }
                        usedKey = 0;
                        usedKey = (UInt16)(_commBuffer.answerBuffer[15] << 8);
                        usedKey = (UInt16)(usedKey | _commBuffer.answerBuffer[16]);
                        remainedTime = 0;
                        remainedTime = remainedTime | ((UInt32)(_commBuffer.answerBuffer[17]) << 24);
                        remainedTime = remainedTime | ((UInt32)(_commBuffer.answerBuffer[18]) << 16);
                        remainedTime = remainedTime | ((UInt32)(_commBuffer.answerBuffer[19]) << 8);
                        remainedTime = remainedTime | ((UInt32)(_commBuffer.answerBuffer[20]));
                        Continue();
                        return true;
                    }
                    Continue();
                    return false;
                }
            }
            Continue();
            return false;
        }
        /// <summary>
        /// Sets the license key
        /// </summary>
        /// <param name="licenceKey">license key bytes</param>
        public static bool SetLicenceKey(byte[] licenceKey, UInt32 period)
        {
            // Fifteen bytes: ID, length, key bytes from offset 2, period big-endian at 10 to 13,
            // and checksum. Keys of up to 8 bytes fit before the period field, and longer ones are
            // overwritten by it.
            Pause();
            UInt16 length = 15;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETLICENCEKEY;
            telegram[1] = System.Convert.ToByte(length);
            for (int i = 0; i < licenceKey.Length; i++)
                telegram[2 + i] = licenceKey[i];
            telegram[10] = (byte)(period >> 24);
            telegram[11] = (byte)(period >> 16);
            telegram[12] = (byte)(period >> 8);
            telegram[13] = (byte)(period);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else if (_isAardvark)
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
            if (!_isAardvark)
            {
                Thread.Sleep(50);
                for (int i = 0; i < 1000; i++)
                {
                    Thread.Sleep(2);
                    if (_commBuffer.isAnswerReceived)
                    {
                        break;
                    }
                }
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (_commBuffer.answerBuffer[2] != 0)
                {
                    Continue();
                    return true;
                }
                Continue();
                return false;
            }
            Continue();
            return false;
        }
        /// <summary>
        /// Restarts the Gateway.
        /// </summary>
        public static bool Restart()
        {
            // Sent directly without pausing the sending thread. Success is a nonzero byte 2 within
            // about 2 s of polling.
            UInt16 length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_RESTART;
            telegram[1] = System.Convert.ToByte(length);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();

            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else if(_isFTDIUSBSPI)
            {
                FTDIUSBSPISendTelegram(telegram);
                System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_ms);
                FTDIUSBSPIReceiveTelegram();
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            if (!_isFTDIUSBSPI)
            {
                for (int i = 0; i < 1000; i++)
                {
                    Thread.Sleep(2);
                    if (_commBuffer.isAnswerReceived)
                        break;
                }
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Sets things needed after leaving firmware upgrade mode  (e.g. continuing communication)
        /// </summary>
        public static void ClearFirmwareUpgradeMode(bool continueCommunication)
        {
            // Restarts the sending thread that the upgrade calls paused; Continue does nothing if
            // it is already operating.
            if (continueCommunication)
            {
                Continue();
            }
        }
        /// <summary>
        /// Gets Process Data from the port
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <param name="pdin">Process Data Incoming</param>
        /// <param name="pdpin_length">Process Data Incoming Length</param>
        public static void GetPDIn(UInt16 port, ref byte[] pdin, ref UInt16 pdin_length)
        {
            // Copies the port's configured input length from the latest status answer under the
            // process-data lock; the caller gets a new array each time.
            _processDataMutex.WaitOne();
            pdin_length = _pdstreams.pdInsettings[port].length;
            pdin = new byte[pdin_length];
            Array.Copy(_processDataIn[port], pdin, pdin_length);
            _processDataMutex.ReleaseMutex();
        }
        /// <summary>
        /// Gets status bytes from the port
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <param name="status">Status bytes.</param>
        public static void GetStatusBytes(UInt16 port, ref byte[] status)
        {
            // status must hold at least two bytes; it is filled in place.
            _statusBytesMutex.WaitOne();
            Array.Copy(_statusBytes[port], status, 2);
            _statusBytesMutex.ReleaseMutex();
        }
        public static bool IsConnectionDisconnected()
        {
            // True once more than MAXLOSTTELEGRAMS consecutive cycles have failed; a single good
            // answer resets the count.
            if(_missedTelegrams > MAXLOSTTELEGRAMS)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Gets ISDU_answer from the queue.
        /// </summary>
        public static bool GetISDUAnswer(ref ISDU_answer_t isdu_answer)
        {
            // Removes the oldest answer and returns a copy. Answers are queued here only when Init
            // was given no ISDU callback.
            _isduMutex.WaitOne();
            if (_ISDU_answer.Count > 0)
            {
                isdu_answer = new ISDU_answer_t(_ISDU_answer[0].port, _ISDU_answer[0].e_isduanswer, _ISDU_answer[0].errorcode, _ISDU_answer[0].additionalcode, _ISDU_answer[0].data);
                _ISDU_answer.RemoveAt(0);
                _isduMutex.ReleaseMutex();
                return true;
            }
            isdu_answer = null;
            _isduMutex.ReleaseMutex();
            return false;
        }
        /// <summary>
        /// Gets Event from the queue.
        /// </summary>
        public static bool GetEvent(ref Event_t ev)
        {
            // Removes the oldest event and returns a copy; events are queued only when no event
            // callback was given.
            _eventsMutex.WaitOne();
            if (_event.Count > 0)
            {
                ev = new Event_t(_event[0].port, _event[0].instance, _event[0].mode, _event[0].type, _event[0].origin, _event[0].eventcode, _event[0].eventsleft, _event[0].newevent);
                _event.RemoveAt(0);
                _eventsMutex.ReleaseMutex();
                return true;
            }
            ev = null;
            _eventsMutex.ReleaseMutex();
            return false;
        }
        /// <summary>
        /// Gets the number of master events.
        /// </summary>
        /// <returns></returns>
        public static UInt16 GetNumberOfMasterPHYEvents()
        {
            UInt16 ret;
            // Returns the last count parsed from a status answer; reading it does not reset it.
            _numberOfPhyEventsBuffer.WaitOne();
            ret = _numberOfMasterPHYEvents;
            _numberOfPhyEventsBuffer.ReleaseMutex();
            return (ret);
        }
        /// <summary>
        /// Gets Master PHY Events from the queue.
        /// </summary>
        public static bool GetMasterPHYEvents(ref PHY_Event_t phy_event)
        {
            // Removes the oldest PHY event; the queue fills only when no PHY event callback was
            // given.
            _masterPHYEventMutex.WaitOne();
            if (_PHY_event.Count > 0)
            {
                phy_event = new PHY_Event_t(_PHY_event[0].asic, _PHY_event[0].phy_event);
                _PHY_event.RemoveAt(0);
                _masterPHYEventMutex.ReleaseMutex();
                return true;
            }
            phy_event = null;
            _masterPHYEventMutex.ReleaseMutex();
            return false;

        }



        /// <summary>
        /// Stops listening UDP port.
        /// </summary>
        public static void StopListening()
        {
            // Closing the socket makes the blocking ReceiveFrom in the listener thread throw, so
            // the thread leaves its loop and runs its own cleanup.
            listenerIsActive = false;
            listenerSocket.Close();
            listenerThread.Join(2000);
        }
        public static void StopListeningAsync()
        {
            listenerIsActive = false;
            listenerSocket.Close();
            listenerThread.Join(2000);
        }
        /// <summary>
        /// Starts listening UDP port
        /// </summary>
        public static void StartListening()
        {
            // Runs StartUDPlistener on a background thread so that it does not keep the process
            // alive.
            listenerIsActive = true;
            listenerThread = new Thread(StartUDPlistener);
            listenerThread.IsBackground = true;
            listenerThread.Start();
        }
        public static bool FenlevioDiscoveryGatewaySwitchToNonInterleaved()
        {
            // Asks the gateway to leave interleaved mode through a direct exchange while the
            // thread is paused; the thread is not resumed here. Success is a nonzero byte 2.
            Pause();
            UInt16 length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_IOLM_GWA_FNCID_CHANGETONONINTERLEAVE;
            telegram[1] = System.Convert.ToByte(length);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else if (_isAardvark)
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
            if (!_isAardvark)
            {
                Thread.Sleep(50);
                for (int i = 0; i < 1000; i++)
                {
                    Thread.Sleep(2);
                    if (_commBuffer.isAnswerReceived)
                        break;
                }
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (_commBuffer.answerBuffer[2] != 0)
                {
                    return true;
                }

                return false;
            }
            return false;
        }
        public static void GetActualPortPDLengths (ushort port, ref ushort actual_pdinlength, ref ushort actual_pdoutlength)
        {
            // Reports the stored port lengths, which follow the last configuration sent or read.
            actual_pdinlength = _portSetting[port].pdinlength;
            actual_pdoutlength = _portSetting[port].pdoutlength;
        }

        #endregion
        #region private Methods  
        /// <summary>
        /// Gets IP Information from the Gateway.
        /// </summary>
        /// <param name="fixip">Sets to true if it was fixed at the settings</param>
        /// <param name="ipaddress">IP Address of the Gateway</param>
        /// <param name="macaddress">MAC Address of the Gateway</param>
        /// <returns></returns>
        private static bool RequestIPInfo(ref bool fixip, ref byte[] ipaddress, ref byte[] macaddress)
        {
            // Expects the thread to be paused already. After a single 200 ms wait it reads the
            // fixed-IP flag from byte 2 and the address from bytes 3 to 6. It reads a MAC address
            // from bytes 7 to 12 when the answer holds more than 13 bytes, and otherwise sets
            // macaddress to null.
            UInt16 length = 3;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETIPINFO;
            telegram[1] = System.Convert.ToByte(length);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();
            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            Thread.Sleep(200);
            if (_commBuffer.isAnswerReceived)
            {
                try
                {
                    fixip = System.Convert.ToBoolean(_commBuffer.answerBuffer[2]);
                    ipaddress[0] = _commBuffer.answerBuffer[3];
                    ipaddress[1] = _commBuffer.answerBuffer[4];
                    ipaddress[2] = _commBuffer.answerBuffer[5];
                    ipaddress[3] = _commBuffer.answerBuffer[6];
                    if (_commBuffer.answerBuffer.Count > 3 + 4 + 6)
                    {
                        macaddress[0] = _commBuffer.answerBuffer[3 + 4 + 0];
                        macaddress[1] = _commBuffer.answerBuffer[3 + 4 + 1];
                        macaddress[2] = _commBuffer.answerBuffer[3 + 4 + 2];
                        macaddress[3] = _commBuffer.answerBuffer[3 + 4 + 3];
                        macaddress[4] = _commBuffer.answerBuffer[3 + 4 + 4];
                        macaddress[5] = _commBuffer.answerBuffer[3 + 4 + 5];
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
            return false;
        }
        /// <summary>
        /// Sends the setPDIn command
        /// </summary>
        private static bool SetPDI()
        {
            // Queues SETPDI with the output stream length first and then the input stream length,
            // both big-endian. For 12 output and 20 input bytes that is 0x00 0x0C 0x00 0x14.
            UInt16 length = 7;

            byte[] telegram = new byte[length];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETPDI;
            telegram[1] = (byte)length;
            telegram[2] = (byte)(_pdstreams.PDOutStreamLength >> 8);
            telegram[3] = (byte)(_pdstreams.PDOutStreamLength);   //PDOut Length
            telegram[4] = (byte)(_pdstreams.PDInStreamLength >> 8);
            telegram[5] = (byte)(_pdstreams.PDInStreamLength);    //PDIn Length

            addChecksumByte(telegram, length);

            _bufferMutex.WaitOne();
            _commBuffer.commandBuffer.Add(telegram);
            _bufferMutex.ReleaseMutex();
            return true;
        }
        /// <summary>
        /// Sends the getPortStatus and stores the status in _masterInfo
        /// </summary>
        /// <param name="port">Port Number</param>
        /// <returns></returns>
        private static bool SendGetPortStatus(UInt16 port)
        {
            // Sends GETCNFPAR directly during Connect and decodes the configuration answer into
            // _portSetting and _operatingmodes, using the port number that the answer echoes.
            try
            {
                UInt16 length = 4;
                byte[] telegram = new byte[length];
                telegram[0] = (byte)E_FNCID_t.E_FNCID_GETCNFPAR;
                telegram[1] = (byte)(length);
                telegram[2] = (byte)port;

                addChecksumByte(telegram, length);

                _commBuffer.clearIncomingBuffer();

                if (_isTCPIP)
                {
                    _Socket.Send(telegram);
                }
                else if (_isAardvark)
                {
                    // Without interleave, the Aardvark link sends the two header bytes and the
                    // rest as separate SPI writes with a short gap, then reads the answer.
                    if (!_masterInfo.interleave)
                    {
                        byte[] telegram1 = new byte[2];
                        byte[] telegram2 = new byte[telegram.Length - 2];
                        Array.Copy(telegram, telegram1, telegram1.Length);
                        Array.Copy(telegram, 2, telegram2, 0, telegram2.Length);
                        SPISendTelegram(telegram1);
                        Thread.Sleep(1);
                        SPISendTelegram(telegram2);
                        Thread.Sleep(20);

                        SPIReceiveAnswer();
                        Thread.Sleep(30);
                    }
                    else
                    {
                        SPIInterleaveAsyncExchange(telegram);
                    }
                }
                else if(_isUSBCANPlus)
                {
                    USBCANPlusSendTelegram(telegram);

                    USBCANPlusReceiveAnswer();
                }
                else if (_isFTDIUSBSPI)
                {
                    FTDIUSBSPISendTelegram(telegram);

                    System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_ms);
                    FTDIUSBSPIReceiveTelegram();
                }
                else
                {
                    if (!serialPortWrite(telegram, 0, telegram.Length))
                        return false;
                }
                // The Aardvark paths fill the answer before returning, so only the other links
                // need this polling loop in 25 ms steps.
                if (!_isAardvark)
                {
                    for (UInt32 i = 0; ((!_commBuffer.isAnswerReceived)  && (i < (UInt32)_initializationTimeout_ms)); i+=25)
                    {
                        Thread.Sleep(25);             // Ok it is blocking and 20ms (approximately) but this method is available during initialization only.
                    }
                }
                if (_commBuffer.isAnswerReceived)
                {
                    if (_commBuffer.crcCheck() && (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETCNFPAR))
                    {
                        // The answer uses the same offsets as the SETCNFPAR telegram. Cycle time
                        // is stored multiplied by 100, so a raw 25 becomes 2500.
                        UInt16 port_r = _commBuffer.answerBuffer[2];
                        E_OPERATINGMODE_t e_operatingmode = (E_OPERATINGMODE_t)_commBuffer.answerBuffer[3];
                        E_PORTCYCLE_t e_portcycle = (E_PORTCYCLE_t)_commBuffer.answerBuffer[4];
                        UInt16 cycletime = _commBuffer.answerBuffer[5];
                        cycletime <<= 8;
                        cycletime |= _commBuffer.answerBuffer[6];
                        UInt16 pdinlength = _commBuffer.answerBuffer[7];
                        UInt16 pdinoffset = _commBuffer.answerBuffer[8];
                        UInt16 pdoutlength = _commBuffer.answerBuffer[10];
                        UInt16 pdoutoffset = _commBuffer.answerBuffer[11];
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
                        char[] serialnumber = new char[16];
                        for (int i = 0; i < serialnumber.Length; i++)
                        {
                            serialnumber[i] = (char)_commBuffer.answerBuffer[19 + i];
                        }
                        E_INSPECTIONLEVEL_t e_inspectionlevel = (E_INSPECTIONLEVEL_t)_commBuffer.answerBuffer[35];
                        E_DSACTIVATIONSTATE_t e_dsactivationstate = (E_DSACTIVATIONSTATE_t)_commBuffer.answerBuffer[36];
                        E_DSENABLE_t e_dsdownload = (E_DSENABLE_t)_commBuffer.answerBuffer[37];
                        E_DSENABLE_t e_dsupload = (E_DSENABLE_t)_commBuffer.answerBuffer[38];

                        _operatingmodes[port_r] = e_operatingmode;
                        _portSetting[port_r].e_operatingmode = e_operatingmode;
                        _portSetting[port_r].e_portcycle = e_portcycle;
                        _portSetting[port_r].cycletime = (uint)cycletime * 100;
                        _portSetting[port_r].vendorID = vendorID;
                        _portSetting[port_r].deviceID = deviceID;
                        _portSetting[port_r].serialnumber = new string(serialnumber);
                        _portSetting[port_r].e_inspectionlevel = e_inspectionlevel;
                        _portSetting[port_r].e_dsactivationstate = e_dsactivationstate;
                        _portSetting[port_r].e_dsdownload = e_dsdownload;
                        _portSetting[port_r].e_dsupload = e_dsupload;
                        _portSetting[port_r].pdinlength = pdinlength;
                        _portSetting[port_r].pdinoffset = pdinoffset;
                        _portSetting[port_r].pdoutlength = pdoutlength;
                        _portSetting[port_r].pdoutoffset = pdoutoffset;

                        // In READFROMTHEMASTER mode the gateway's lengths and offsets become this
                        // port's process-data layout.
                        if (_epdstreamconfigmode == E_PDSTREAMCONFIG_MODE_t.READFROMTHEMASTER)
                        {
                            _pdstreams.SetPDInlength(port, pdinlength, false);
                            _pdstreams.SetPDOutlength(port, pdoutlength, false);
                            _pdstreams.SetPDInPosition(port, pdinoffset);
                            _pdstreams.SetPDOutPosition(port, pdoutoffset);
                        }
                        // Answers longer than 40 bytes carry the revision ID at byte 39; shorter
                        // ones default it to 0x11.
                        if(_commBuffer.answerBuffer[1] > 40)
                        {
                            _portSetting[port_r].revisionID = _commBuffer.answerBuffer[39];
                        }
                        else
                        {
                            _portSetting[port_r].revisionID = 0x11;
                        }

                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sends the getPortNumber and returns the number in the parameter field(out) (means synchronous)
        /// </summary>
        /// <param name="data">Number of masters</param>
        /// <returns>Success is true</returns>
        private static bool SendGetPortNumber(ref UInt16 data, ref UInt16 pdinstreamlength, ref UInt16 pdoutstreamlength)
        {
            // Sends GETPDI and reads the port count from byte 2, the output stream length from
            // bytes 3 to 4 and the input stream length from bytes 5 to 6, both big-endian.
            byte[] telegram = new byte[3];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETPDI;
            telegram[1] = 3;
            addChecksumByte(telegram, 3);

            _commBuffer.clearIncomingBuffer();
            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            //Aardvark
            else if (_isAardvark)
            {
                if (!_masterInfo.interleave)
                {
                    byte[] telegram1 = new byte[2];
                    byte[] telegram2 = new byte[telegram.Length - 2];
                    Array.Copy(telegram, telegram1, telegram1.Length);
                    Array.Copy(telegram, 2, telegram2, 0, telegram2.Length);
                    SPISendTelegram(telegram1);
                    Thread.Sleep(1);
                    SPISendTelegram(telegram2);
                    Thread.Sleep(20);
                    SPIReceiveAnswer();
                    Thread.Sleep(30);
                    // The non-interleaved Aardvark path returns here with the port count alone,
                    // before the checksum test and the stream lengths below.
                    if (_commBuffer.isAnswerReceived)
                    {
                        if (_commBuffer.answerBuffer.Count > 3)
                        {
                            data = _commBuffer.answerBuffer[2];
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    SPIInterleaveAsyncExchange(telegram);
                }
            }
            else if(_isUSBCANPlus)    //USB CAN Plus
            {
                USBCANPlusSendTelegram(telegram);

                USBCANPlusReceiveAnswer();
            }
            else if (_isFTDIUSBSPI)     //USB SPI Plus
            {
                FTDIUSBSPISendTelegram(telegram);
                System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_ms);
                FTDIUSBSPIReceiveTelegram();
            }
            else    //Serial mode
            {
                Thread.Sleep(25);
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            if (!_isAardvark)
            {
                for (UInt32 i = 0; ((!_commBuffer.isAnswerReceived)  && (i < (UInt32)_initializationTimeout_ms)); i+=25)
                {
                    Thread.Sleep(25);
                }
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (_commBuffer.crcCheck() && _commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETPDI)
                {
                    try
                    {
                        data = _commBuffer.answerBuffer[2];
                        pdoutstreamlength = _commBuffer.answerBuffer[3];
                        pdoutstreamlength = (UInt16)(pdoutstreamlength << 8);
                        pdoutstreamlength = (UInt16)(pdoutstreamlength | _commBuffer.answerBuffer[4]);
                        pdinstreamlength = _commBuffer.answerBuffer[5];
                        pdinstreamlength = (UInt16)(pdinstreamlength << 8);
                        pdinstreamlength = (UInt16)(pdinstreamlength | _commBuffer.answerBuffer[6]);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                return false;
            }
            return false;
        }
        private static void SPIInterleaveAsyncExchange (byte[] telegram)
        {
            // Pads the command to the fixed interleaved frame size: three header and checksum
            // bytes, the block length, two status bytes and one PD slice per port. With a block of
            // 4, 8 ports and slices of 6 that is 3 + 4 + 16 + 48 = 71 bytes. The length byte and
            // checksum are then rewritten for the padded frame.
            UInt16 requested_telegram_length = (UInt16)(3 + _masterInfo.InterleavedBlockLength + _masterInfo.numOfPorts * 2 + _masterInfo.numOfPorts * _masterInfo.PDSlicesLength);  //cmd, 4bytes requests, 2*MAXNUMBEROFPORTS status, MAXNUMBEROFPORTS*6 data, check

            byte[] new_telegram = new byte[requested_telegram_length];

            for (int i = 0; i < telegram.Length; i++) new_telegram[i] = telegram[i];

            new_telegram[1] = (byte)requested_telegram_length;

            addChecksumByte(new_telegram, requested_telegram_length);

            SPISendTelegram(new_telegram);
            Thread.Sleep(50);
            SPIReceiveAnswer();
            Thread.Sleep(50);
        }
        private static void SPISendTelegram (byte[] telegram)
        {
            //Aardvark
            int num_written;
            // Full-duplex write; the bytes clocked in at the same time are discarded.
            byte[] data_in = new byte[telegram.Length];

            num_written = AardvarkApi.aa_spi_write(_aardvarkHandle, (UInt16)telegram.Length, telegram, (UInt16)telegram.Length, data_in);
        }
        private static void SPIReceiveAnswer()
        {
            // Non-interleaved: clocks out two 0xBB bytes to read the function ID and length, then
            // reads the rest one byte per transfer. An answer with a length of 2 or less is
            // dropped and leaves isAnswerReceived false.
            if (!_masterInfo.interleave)
            {
                Thread.Sleep(1);
                int rcv_length = -1;
                byte[] data_out_ln = new byte[2];
                byte[] data_in_ln = new byte[2];
                data_out_ln[0] = 0xBB;
                data_out_ln[1] = 0xBB;
                AardvarkApi.aa_spi_write(_aardvarkHandle, 2, data_out_ln, 2, data_in_ln);
                rcv_length = data_in_ln[1];
                if (rcv_length > 2)
                {
                    Thread.Sleep(5);
                    byte[] data_in = new byte[rcv_length];
                    data_in[0] = data_in_ln[0];
                    data_in[1] = data_in_ln[1];
                    data_out_ln = new byte[1];
                    data_in_ln = new byte[1];
                    data_out_ln[0] = 0xBB;
                    for (int i = 0; i < rcv_length - 2; i++)
                    {
                        Thread.Sleep(1);
                        AardvarkApi.aa_spi_write(_aardvarkHandle, 1, data_out_ln, 1, data_in_ln);
                        data_in[i + 2] = data_in_ln[0];
                    }

                    for (int i = 0; i < rcv_length; i++)
                    {
                        _commBuffer.answerBuffer.Add(data_in[i]);
                    }
                    _commBuffer.numOfBytes = rcv_length;
                    _commBuffer.isAnswerReceived = true;
                }
                Thread.Sleep(1);
            }
            else
            {
                // Interleaved: reads a whole frame of the fixed size in one transfer and marks it
                // received without checking its content.
                UInt16 requested_telegram_length = (UInt16)(3 + _masterInfo.InterleavedBlockLength + _masterInfo.numOfPorts * 2 + _masterInfo.numOfPorts * _masterInfo.PDSlicesLength);  //cmd, 4bytes requests, 2*MAXNUMBEROFPORTS status, MAXNUMBEROFPORTS*6 data, check

                byte[] data_out = new byte[requested_telegram_length];
                byte[] data_in = new byte[data_out.Length];

                for (int i = 0; i < data_out.Length; i++)
                {
                    data_out[i] = 0xBB;
                }
                AardvarkApi.aa_spi_write(_aardvarkHandle, (UInt16)data_out.Length, data_out, (UInt16)data_out.Length, data_in);

                for (int i = 0; i < data_out.Length; i++)
                {
                    _commBuffer.answerBuffer.Add(data_in[i]);
                }
                _commBuffer.numOfBytes = data_out.Length;
                _commBuffer.isAnswerReceived = true;
            }
        }
        /// <summary>
        /// Sends a Global Information Request and returns the answer in a string type (parameter,out)
        /// </summary>
        /// <param name="e_info">Global Information Type</param>
        /// <param name="stemp">Global Information (in string format)</param>
        /// <returns>Sucess is true. fail is false</returns>
        private static bool SendGetInfo(E_INFO_t e_info, ref string stemp, ref byte[] answer, bool str=true)
        {
            // Requests one identity item. In string mode it decodes the bytes from offset 3 up to
            // and including the first zero as UTF-8, so 'A', 'B', 0 gives "AB" followed by a NUL
            // character. In byte mode it returns 1 to 3 raw bytes, or null.
            byte[] telegram = new byte[4];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_GETINFO;
            telegram[1] = 4;
            telegram[2] = (byte)e_info;
            addChecksumByte(telegram, 4);

            _commBuffer.clearIncomingBuffer();
            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else if(_isAardvark)
            {
                if (!_masterInfo.interleave)
                {
                    byte[] telegram1 = new byte[2];
                    byte[] telegram2 = new byte[telegram.Length - 2];
                    Array.Copy(telegram, telegram1, telegram1.Length);
                    Array.Copy(telegram, 2, telegram2, 0, telegram2.Length);
                    SPISendTelegram(telegram1);
                    Thread.Sleep(1);
                    SPISendTelegram(telegram2);
                    Thread.Sleep(20);
                    SPIReceiveAnswer();
                    Thread.Sleep(30);
                }
                else
                {
                    SPIInterleaveAsyncExchange(telegram);
                }

            }
            else if (_isUSBCANPlus)    //USB CAN Plus
            {
                USBCANPlusSendTelegram(telegram);

                USBCANPlusReceiveAnswer();
            }
            else if(_isFTDIUSBSPI)    //USB SPI Plus
            {
                FTDIUSBSPISendTelegram(telegram);
                System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_ms);
                FTDIUSBSPIReceiveTelegram();
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            if (!_isAardvark)
            {
                for (UInt32 i = 0; ((!_commBuffer.isAnswerReceived) && (i < (UInt32)_initializationTimeout_ms)); i += 25)
                {
                    Thread.Sleep(25);             // Ok it is blocking and 20ms (approximately) but this method is available during initialization only.
                }
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (_commBuffer.crcCheck() && _commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETINFO)
                {
                    try
                    {
                        if (str)
                        {
                            // Count minus 4 leaves out the three header bytes and the checksum.
                            byte[] answerWithoutCheck = new byte[_commBuffer.answerBuffer.Count - 4];
                            int firstZero = 0;
                            for(int i=0; i<answerWithoutCheck.Length; i++)
                            {
                                answerWithoutCheck[i] = _commBuffer.answerBuffer[i + 3];
                            }
                            do
                            {
                                if (answerWithoutCheck[firstZero++] == 0) break;
                            } while (firstZero < answerWithoutCheck.Length);
                            stemp = System.Text.Encoding.UTF8.GetString(answerWithoutCheck, 0, firstZero);
                        }
                        else
                        {
                            UInt16 length = Convert.ToUInt16(_commBuffer.answerBuffer.Count - 4);
                            if (length > 0 && length < 4)
                            {
                                answer = new byte[length];
                                for (int i = 0; i < length; i++)
                                {
                                    answer[i] = _commBuffer.answerBuffer[i + 3];
                                }
                            }
                            else
                            {
                                answer = null;
                            }
                        }
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                return false;
            }
            return false;
        }

        private static void USBCANPlusReceiveAnswer()
        {
            // Polls every 2 ms, for up to 50 ms, for the first CAN frame. It takes the total
            // telegram length from byte 1, or from bytes 2 and 3 when byte 1 is 0 or 1, then reads
            // the remaining frames within another 50 ms.
            VSCom.CanApi.VSCAN_MSG[] CANMessagesReceived = new VSCom.CanApi.VSCAN_MSG[1];
            CANMessagesReceived[0].Data = new byte[CAN_PAYLOAD_LENGTH];

            UInt32 numOfMessagesReceived = 0;

            UInt32 timePassed = 0;    //ms

            do
            {
                Thread.Sleep(2);
                timePassed += 2;
                CanDevice.Read(ref CANMessagesReceived, 1, ref numOfMessagesReceived);
                if ((numOfMessagesReceived == 0) && (timePassed < _USBCANPlusAnswerTimeout_ms)) continue;
                else break;
            } while (true);
            if (numOfMessagesReceived != 0)
            {
                for (int i = 0; i < CANMessagesReceived[0].Size; i++)
                {
                    _commBuffer.answerBuffer.Add(CANMessagesReceived[0].Data[i]);
                }

                UInt32 numOfCANMessagesExpected = 0; //one message is already received
                UInt16 telegramLength = 0;
                if (_commBuffer.answerBuffer.Count > 1)
                {
                    if (_commBuffer.answerBuffer[1] > 1)
                        telegramLength = _commBuffer.answerBuffer[1];
                    else if (_commBuffer.answerBuffer.Count > 3)
                        telegramLength = Convert.ToUInt16(_commBuffer.answerBuffer[2] * 256 + _commBuffer.answerBuffer[3]);

                    // A 20-byte telegram needs (20 + 7) / 8 = 3 frames, so two more after the
                    // first.
                    numOfCANMessagesExpected = Convert.ToUInt32((telegramLength + CAN_PAYLOAD_LENGTH - 1) / CAN_PAYLOAD_LENGTH);
                }
                if (numOfCANMessagesExpected > 1)
                {
                    CANMessagesReceived = new VSCom.CanApi.VSCAN_MSG[numOfCANMessagesExpected - 1];
                    UInt32 numOfMessagesReceivedTotal = 1;
                    timePassed = 0;
                    do
                    {
                        Thread.Sleep(2);
                        timePassed += 2;
                        CanDevice.Read(ref CANMessagesReceived, numOfCANMessagesExpected - 1, ref numOfMessagesReceived);
                        for (UInt16 j = 0; j < numOfMessagesReceived; j++)
                        {
                            for (int i = 0; i < CANMessagesReceived[j].Size; i++)
                            {
                                _commBuffer.answerBuffer.Add(CANMessagesReceived[j].Data[i]);
                            }
                        }

                        numOfMessagesReceivedTotal += numOfMessagesReceived;
                        if ((numOfMessagesReceivedTotal < numOfCANMessagesExpected) && (timePassed < _USBCANPlusAnswerTimeout_ms)) continue;
                        else break;
                    } while (true);
                }
                // isAnswerReceived stays false when fewer bytes than the declared length arrived.
                if (_commBuffer.answerBuffer.Count >= telegramLength)
                {
                    _commBuffer.isAnswerReceived = true;
                }
            }
        }
        private static void USBCANPlusSendTelegram (byte [] telegram)
        {
            // Splits the telegram into 8-byte CAN frames whose IDs are their sequence numbers 0,
            // 1, 2 and so on. A 20-byte telegram goes out as frames of 8, 8 and 4 bytes, and the
            // adapter is then flushed.
            VSCom.CanApi.VSCAN_MSG[] CANMessagesToSend = new VSCom.CanApi.VSCAN_MSG[(telegram.Length + CAN_PAYLOAD_LENGTH - 1) / CAN_PAYLOAD_LENGTH];
            for (uint i = 0; i < (telegram.Length + CAN_PAYLOAD_LENGTH - 1) / CAN_PAYLOAD_LENGTH; i++)
            {
                CANMessagesToSend[i].Id = i;
                byte payload_length = System.Convert.ToByte(((Convert.ToInt64(telegram.Length - i * CAN_PAYLOAD_LENGTH)) >= CAN_PAYLOAD_LENGTH) ? CAN_PAYLOAD_LENGTH : (telegram.Length - i * CAN_PAYLOAD_LENGTH));
                CANMessagesToSend[i].Data = new Byte[CAN_PAYLOAD_LENGTH];
                for (ushort j = 0; j < payload_length; j++)
                {
                    CANMessagesToSend[i].Data[j] = (telegram[i * CAN_PAYLOAD_LENGTH + j]);
                }
                CANMessagesToSend[i].Size = payload_length;
                CANMessagesToSend[i].Flags = 1;
            }

            UInt32 numSent = 0;
            CanDevice.Write(CANMessagesToSend, (UInt32)((telegram.Length + CAN_PAYLOAD_LENGTH - 1) / CAN_PAYLOAD_LENGTH), ref numSent);
            CanDevice.Flush();
        }
        private static bool FTDIUSBSPISendTelegram (byte[] telegram)
        {
            // Asserts chip select, queues one 8-bit SPI write per byte and releases chip select,
            // committing each stage with PMB_Write.
            RV18_port.SPI_CS0Enable();
            USB2PMB.PMB_STATUS ret = RV18_port.PMB_Write();
            for (uint i=0; i< telegram.Length; i++)
            {
                RV18_port.SPI_W_transaction_8(telegram[i]);
            }

            ret = RV18_port.PMB_Write();
            RV18_port.SPI_CS0Disable();
            ret = RV18_port.PMB_Write();
            return true;
        }
        private static bool FTDIUSBSPIReceiveTelegram ()
        {
            // Drains pending bytes, then clocks two bytes to learn the length. When that byte is 2
            // or less, two more bytes are read and the length is taken big-endian from them. The
            // remaining transfers bring the total clocked bytes up to that length, and every byte
            // read is appended to the answer buffer.
            byte[] buff_rx = new byte[255];
            uint rcv_length = 0;
            uint calculated_length = 0;
            uint dummy = 0;
            USB2PMB.PMB_STATUS ret = RV18_port.PMB_Read(buff_rx, ref rcv_length);

            RV18_port.SPI_CS0Enable();
            ret = RV18_port.PMB_Write();

            for (int j=0; j<2; j++)
            {
                RV18_port.SPI_R_transaction_8();
                dummy++;
            }
            ret = RV18_port.PMB_Write();
            ret = RV18_port.PMB_Read(buff_rx, ref rcv_length);
            for (int i = 0; i < rcv_length; i++)
            {
                _commBuffer.answerBuffer.Add(buff_rx[i]);
            }
            calculated_length = buff_rx[1];
            if (calculated_length <= 2)
            {
                for (uint i = 0; i < 2; i++)
                {
                    RV18_port.SPI_R_transaction_8();
                    dummy++;
                }
                ret = RV18_port.PMB_Write();
                ret = RV18_port.PMB_Read(buff_rx, ref rcv_length);
                for (int i = 0; i < rcv_length; i++)
                {
                    _commBuffer.answerBuffer.Add(buff_rx[i]);
                }
                calculated_length = buff_rx[0];
                calculated_length <<= 8;
                calculated_length += buff_rx[1];
            }
            for (uint i = dummy; i < calculated_length; i++)
            {
                RV18_port.SPI_R_transaction_8();
            }
            ret = RV18_port.PMB_Write();
            ret = RV18_port.PMB_Read(buff_rx, ref rcv_length);
            for (int i = 0; i < rcv_length; i++)
            {
                _commBuffer.answerBuffer.Add(buff_rx[i]);
            }
            _commBuffer.isAnswerReceived = true;
            RV18_port.SPI_CS0Disable();
            ret = RV18_port.PMB_Write();
            return true;
        }
        /// <summary>
        /// Sets the PD Stream.
        /// </summary>
        private static bool SendSetPDI()
        {
            // Direct form of SetPDI. It waits 50 ms on non-Aardvark links and reports only whether
            // any answer arrived.
            byte[] telegram = new byte[7];
            telegram[0] = (byte)E_FNCID_t.E_FNCID_SETPDI;
            telegram[1] = 7;
            telegram[2] = (byte)(_pdstreams.PDOutStreamLength >> 8);
            telegram[3] = (byte)(_pdstreams.PDOutStreamLength);
            telegram[4] = (byte)(_pdstreams.PDInStreamLength >> 8);
            telegram[5] = (byte)(_pdstreams.PDInStreamLength);
            addChecksumByte(telegram, (UInt16)telegram.Length);

            _commBuffer.clearIncomingBuffer();

            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else if (_isAardvark)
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
            if (!_isAardvark)
            {
                Thread.Sleep(50);
            }
            if (_commBuffer.isAnswerReceived)
            {
                try
                {
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Data Received from the serial port. Controls if a full telegram is in the buffer.
        /// </summary>
        private static void dataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Serial receive handler. It appends whatever bytes are available and flags the answer
            // complete once the byte count reaches the length in byte 1. A long-form answer, with
            // byte 1 between 0 and 2, is flagged after two bytes; crcCheck later fails it if the
            // full length is missing.
            int length = _serialPort.BytesToRead;
            byte[] temp = new byte[length];
            _serialPort.Read(temp, 0, length);
            _commBuffer.numOfBytes += temp.Length;
            for (int i = 0; i < temp.Length; i++)
            {
                _commBuffer.answerBuffer.Add(temp[i]);
            }
            if (_commBuffer.answerBuffer.Count >= 2 && _commBuffer.numOfBytes != 0 && _commBuffer.numOfBytes >= _commBuffer.answerBuffer[1])
            {
                _commBuffer.isAnswerReceived = true;
                return;
            }
        }
        private static void dataReceivedTCP(byte[] RXdata, int length)
        {
            // Each socket read counts as one complete answer. The bytes are appended, and
            // numOfBytes takes the size of this read.
            for (int i = 0; i < length; i++)
                _commBuffer.answerBuffer.Add(RXdata[i]);
            _commBuffer.numOfBytes = length;
            _commBuffer.isAnswerReceived = true;

        }
        /// <summary>
        /// Is called when a complete telegram is received. Controls the check sum and puts the data in the associated arrays. Callbacks are called.
        /// </summary>
        private static void completeTelegramReceived()
        {
            // Dispatches a checksum-checked answer by its function ID. Bit 7 set means an
            // interleaved frame: the status part is processed, the embedded block advances the
            // interleave buffer, and a fully rebuilt answer is dispatched by the buffer's function
            // ID before the buffer returns to IDLE. IDs not listed get only the general callback.
            if (_telegramReceivedCallback != null)
            {
                _telegramReceivedCallback();
            }

            if ((_commBuffer.answerBuffer[0] & 0x80) > 0)
            {
                _processStatTelegram(true);
                _parseReceivedRequest();
                if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.ANSWER_RECEIVED)
                {
                    byte[] data = _interleaveRequestBuffer.GetReceivedAnswerTelegram();
                    if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_SETPDI)
                    {
                        _processSetPDITelegram(data);
                    }
                    else if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_SETCNFPAR)
                    {
                        // data[2] is the port field of the rebuilt answer.
                        _processSetCNFTelegram(data[2]);
                    }
                    else if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_ISDURDA)
                    {
                        _processISDUReadAnswerTelegram(data);
                    }
                    else if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_RDEVENT)
                    {
                        _processReadEventTelegram(data);
                    }
                    else if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_GETMASTERPHYEVENT)
                    {
                        _processGetMasterPHYEventTelegram(data);
                    }
                    else if (_interleaveRequestBuffer.e_fncid == E_FNCID_t.E_FNCID_GETCOMPLETEINFO)
                    {
                        _processGetCompleteInfoTelegram(data);
                    }
                    _interleaveRequestBuffer.e_interleave_buff_state = E_INTERLEAVE_BUFF_STATE_t.IDLE;
                }
            }
            else if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETIPINFO)
            {
                _fixip = System.Convert.ToBoolean(_commBuffer.answerBuffer[2]);
                _ipaddress[0] = _commBuffer.answerBuffer[3];
                _ipaddress[1] = _commBuffer.answerBuffer[4];
                _ipaddress[2] = _commBuffer.answerBuffer[5];
                _ipaddress[3] = _commBuffer.answerBuffer[6];
            }
            else if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_STAT)
            {
                _processStatTelegram(false);
            }
            else if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_SETCNFPAR)
            {
                _processSetCNFTelegram(_commBuffer.answerBuffer[2]);
            }
            else if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_ISDURDA)
            {
                _processISDUReadAnswerTelegram(_commBuffer.answerBuffer.ToArray());
            }
            else if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_RDEVENT)
            {
                _processReadEventTelegram(_commBuffer.answerBuffer.ToArray());
            }
            else if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_DWNDS_SHORT)
            {
                _processDSDownloadShortTelegram(_commBuffer.answerBuffer.ToArray());
            }
            else if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETMASTERPHYEVENT)
            {
                _processGetMasterPHYEventTelegram(_commBuffer.answerBuffer.ToArray());
            }
            else if (_commBuffer.answerBuffer[0] == (byte)E_FNCID_t.E_FNCID_GETCOMPLETEINFO)
            {
                _processGetCompleteInfoTelegram(_commBuffer.answerBuffer.ToArray());
            }
        }

        private static void _processGetCompleteInfoTelegram(byte[] answer_telegram)
        {
            // Uses the same layout as the direct path in GetCompleteInfo. A byte 3 of zero stores
            // nothing, and a parsing exception leaves the port's slot unchanged.
            if (answer_telegram[3] != 0)
            {
                CompleteDeviceInfo_t complIn = new CompleteDeviceInfo_t();
                try
                {
                    complIn.cycleTime = answer_telegram[4];
                    complIn.minCycleTime = answer_telegram[5];
                    complIn.msequenceCapability = answer_telegram[6];
                    complIn.revisionID = answer_telegram[7];
                    complIn.processDataIn = answer_telegram[8];
                    complIn.processDataOut = answer_telegram[9];
                    complIn.vendorID = (ushort)(answer_telegram[10] << 8);
                    complIn.vendorID = (ushort)(complIn.vendorID + answer_telegram[11]);
                    complIn.deviceID = ((UInt32)answer_telegram[12] << 16);
                    complIn.deviceID = complIn.deviceID + ((UInt32)answer_telegram[13] << 8);
                    complIn.deviceID = complIn.deviceID + ((UInt32)answer_telegram[14]);
                    complIn.functionID = (ushort)(answer_telegram[15] << 8);
                    complIn.functionID = (ushort)(complIn.functionID + answer_telegram[16]);
                    if (answer_telegram[18] != 0)
                    {
                        try
                        {
                            complIn.serialNumber = Encoding.Default.GetString(answer_telegram.ToArray(), 19, 16);
                        }
                        catch
                        {
                        }
                    }
                    byte product_id_length = answer_telegram[35];
                    if (product_id_length > 0)
                    {
                        try
                        {
                            complIn.productID = Encoding.Default.GetString(answer_telegram.ToArray(), 36, product_id_length);
                        }
                        catch
                        {
                        }
                    }
                    byte vendor_name_length = answer_telegram[35 + product_id_length + 1];
                    if (vendor_name_length > 0)
                    {
                        try
                        {
                            complIn.vendorName = Encoding.Default.GetString(answer_telegram.ToArray(), 35 + product_id_length + 2, vendor_name_length);
                        }
                        catch
                        {
                        }
                    }
                    byte product_name_length = answer_telegram[35 + product_id_length + vendor_name_length + 2];
                    if (product_name_length > 0)
                    {
                        try
                        {
                            complIn.productName = Encoding.Default.GetString(answer_telegram.ToArray(), 35 + product_id_length + vendor_name_length + 3, product_name_length);
                        }
                        catch
                        {
                        }
                    }

                    UInt16 port = (ushort)answer_telegram[2];
                    // The slot is filled last, so a polling GetCompleteInfo sees it only after all
                    // fields are parsed.
                    _completeDeviceInfo[port] = new CompleteDeviceInfo_t(complIn);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The SETPDI answer needs no processing.
        /// </summary>
        private static void _processSetPDITelegram (byte[] answer_telegram)
        {
        }
        private static void _processGetMasterPHYEventTelegram (byte[] telegram)
        {
            try
            {
                // Byte 2 flags whether an event is present, byte 3 is the ASIC and bytes 4 to 5
                // are the big-endian event code. Answers without an event are dropped.
                bool phyEvent = (telegram[2] == 0 ? false : true);
                byte asic = telegram[3];
                UInt16 phy_event = (UInt16)((telegram[4] << 8) + telegram[5]);
                if (phyEvent)
                {

                    if (_masterPHYEventReadCallback != null)
                    {
                        _masterPHYEventReadCallback(asic, phy_event);
                    }
                    else
                    {
                        _masterPHYEventMutex.WaitOne();
                        _PHY_event.Add(new PHY_Event_t(asic, phy_event));
                        _masterPHYEventMutex.ReleaseMutex();
                    }
                }
            }
            catch
            {
            }
        }
        private static void _processReadEventTelegram (byte[] telegram)
        {
            // Reads the port, a no-event byte at 3, instance, mode, type, origin, a big-endian
            // event code at 8 to 9 and the remaining list size at 10. The flag passed on is true
            // when byte 3 is 0.
            byte port = telegram[2];
            byte noEvents = telegram[3];
            bool noEventsBool = noEvents == 0 ? true : false;
            byte instance = telegram[4];
            byte mode = telegram[5];
            byte type = telegram[6];
            byte origin = telegram[7];
            UInt16 eventCode = 0;
            eventCode = telegram[8];
            eventCode <<= 8;
            eventCode |= telegram[9];
            byte eventListSize = telegram[10];
            if (_eventReadCallback != null)
            {
                _eventReadCallback(port, instance, mode, type, origin, eventCode, eventListSize, noEventsBool);
            }
            else
            {
                _eventsMutex.WaitOne();
                _event.Add(new Event_t(port, instance, mode, type, origin, eventCode, eventListSize, noEventsBool));
                _eventsMutex.ReleaseMutex();
            }
        }
        private static void _processDSDownloadShortTelegram (byte[] telegram)
        {
            // Each answer drives the next request. A GETSIZE reply sizes the image and asks for
            // the first chunk. A DOWNLOAD reply stores the chunk and asks for the next one or for
            // validity. A GETVALIDITY reply records the result. A nonzero status byte after the
            // port ends the exchange.
            bool long_telegram = telegram[1] <= 1 ? true : false;
            UInt16 port;
            byte start_byte;
            bool success;
            UInt16 ds_size;
            UInt16 offset;
            UInt16 number_of_bytes;
            byte[] data;
            UInt16 telegramlength;
            // A length byte of 0 or 1 means a 16-bit length follows, which shifts the port and all
            // later fields by two.
            if (long_telegram)
            {
                telegramlength = telegram[2];
                telegramlength <<= 8;
                telegramlength += telegram[3];
                start_byte = 4;
            }
            else
            {
                telegramlength = telegram[1];
                start_byte = 2;
            }
            port = telegram[start_byte++];
            success = telegram[start_byte++] == 0 ? true : false;
            if (success)
            {
                if (_dataStorage[port].LastCommand == E_DS_DOWNLOAD_COMMAND_t.GETSIZE)
                {
                    ds_size = telegram[start_byte++];
                    ds_size <<= 8;
                    ds_size = (UInt16)(telegram[start_byte++] + ds_size);
                    _dataStorage[port].SetSize(ds_size);
                    DownloadDS_Short(port, SerialInterface.E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD);
                }
                else if (_dataStorage[port].LastCommand == E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD)
                {
                    offset = telegram[start_byte++];
                    offset <<= 8;
                    offset = (UInt16)(telegram[start_byte++] + offset);
                    number_of_bytes = telegram[start_byte++];
                    number_of_bytes <<= 8;
                    number_of_bytes = (UInt16)(telegram[start_byte++] + number_of_bytes);
                    data = new byte[number_of_bytes];
                    for (UInt16 i2 = 0; i2 < number_of_bytes; i2++)
                    {
                        // Chunk data start right after the offset and count words.
                        data[i2] = telegram[start_byte + i2];
                    }
                    _dataStorage[port].SetDS(offset, number_of_bytes, data);
                    if (_dataStorage[port].Missing_bytes > 0)
                    {
                        DownloadDS_Short(port, SerialInterface.E_DS_DOWNLOAD_COMMAND_t.DOWNLOAD);
                    }
                    else
                    {
                        DownloadDS_Short(port, SerialInterface.E_DS_DOWNLOAD_COMMAND_t.GETVALIDITY);
                    }
                }
                else if (_dataStorage[port].LastCommand == E_DS_DOWNLOAD_COMMAND_t.GETVALIDITY)
                {
                    bool valid = (telegram[start_byte] == 0 ? false : true);
                    // Clears bit 0 of the port's first status byte in the local copy, until the
                    // next status answer overwrites it.
                    _statusBytes[port][0] &= 0xFE;
                    _dataStorage[port].SetValidity(valid);
                }
            }
        }
        /// <summary>
        /// Parses the ISDU Answer Telegram.
        /// </summary>
        private static void _processISDUReadAnswerTelegram(byte[] telegram)
        {
            // Layout: ID, length, port, answer type, then data or error codes, then checksum; the
            // length byte decides how much of it is data. Data start at offset extra - 1 and span
            // length - extra bytes, so with 6 extra bytes a length of 10 gives 4 data bytes from
            // offset 5.
            UInt16 length = telegram[1];
            if (_ISDUGetTelegramAdditionalBytes > length)
                return;
            UInt16 port = telegram[2];
            SerialInterface.E_ISDUANSWER_t isduanswer = (SerialInterface.E_ISDUANSWER_t)telegram[3];
            byte errorCode = 0;
            byte addErrorCode = 0;
            // A positive answer whose length equals the extra-byte count, so with no data, lowers
            // 6 to 5, and the smaller value stays for later answers.
            if (isduanswer == E_ISDUANSWER_t.READPOSITIVE && _ISDUGetTelegramAdditionalBytes==length)
            {
                if(_ISDUGetTelegramAdditionalBytes>5)
                {
                    _ISDUGetTelegramAdditionalBytes--;    //Additional Error Code is missing at the gateway reply
                }
            }
            byte[] data = new byte[length - _ISDUGetTelegramAdditionalBytes];
            if ((isduanswer == E_ISDUANSWER_t.READPOSITIVE) || (isduanswer == E_ISDUANSWER_t.WRTIEPOSITIVE))
            {
                Array.Copy(telegram, _ISDUGetTelegramAdditionalBytes - 1, data, 0, data.Length);
            }
            else if ((isduanswer == E_ISDUANSWER_t.READNEGATIVE) || (isduanswer == E_ISDUANSWER_t.WRITENEGATIVE))
            {
                // Negative answers carry the error code at offset extra - 1 and the additional
                // code right after it; no data are passed on.
                errorCode = telegram[_ISDUGetTelegramAdditionalBytes - 1];
                addErrorCode = telegram[_ISDUGetTelegramAdditionalBytes];
                data = null;
            }
            if (_isduReadAnswerCallback != null)
            {
                _isduReadAnswerCallback(port, isduanswer, errorCode, addErrorCode, data);
            }
            else
            {
                _isduMutex.WaitOne();
                _ISDU_answer.Add(new ISDU_answer_t(port, isduanswer, errorCode, addErrorCode, data));
                _isduMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Parses the setCNF and getCNF telegram.
        /// </summary>
        private static void _processSetCNFTelegram(UInt16 port)
        {
            // Runs for each SETCNFPAR answer. Only ports marked by the full SetCnfPar get their
            // operate, OD start, PD start and DU start bits raised, once, for the next status
            // telegram.
            _controlBytesMutex.WaitOne();
            if (port == 0)
            {
                if (_switchPort[0])
                {
                    _statusFlags.operatePort1 = true;
                    _statusFlags.odStartPort1 = true;
                    _statusFlags.pdStartPort1 = true;
                    _statusFlags.duStartPort1 = true;
                    _switchPort[0] = false;
                }
            }
            else if (port == 1)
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
            else if (port == 2)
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
            else if (port == 3)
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
            else if (port == 4)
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
            else if (port == 5)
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
            else if (port == 6)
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
            else if (port == 7)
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
            _controlBytesMutex.ReleaseMutex();
        }

        private static void _parseReceivedRequest ()
        {
            // Reads the counter byte at offset 2 of an interleaved answer. While SENDING, a
            // counter without bit 7 that equals cnt confirms the block and advances cnt, switching
            // to RECEIVING after the last block. While RECEIVING, a counter with bit 7 set and
            // equal to cnt delivers request_length - 1 answer bytes from offset 3. A mismatched
            // counter is ignored, so the same block goes out again next cycle.
            if ((byte)(_commBuffer.answerBuffer[0]&0x7f) != (byte)E_FNCID_t.E_FNCID_STAT)
            {
                if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.SENDING)
                {
                    //validate the telegram header
                    if ((_commBuffer.answerBuffer[2] & 0x80) == 0 && ((_commBuffer.answerBuffer[2] & 0x7f) == _interleaveRequestBuffer.cnt))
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
                    //validate the telegram header
                    if ((_commBuffer.answerBuffer[2] & 0x80) != 0 && ((_commBuffer.answerBuffer[2] & 0x7f) == _interleaveRequestBuffer.cnt))
                    {
                        byte[] data = new byte[_interleaveRequestBuffer.request_length - 1];
                        Array.Copy(_commBuffer.answerBuffer.ToArray(), 3, data, 0, data.Length);

                        _interleaveRequestBuffer.PutAnswer(data);

                        _interleaveRequestBuffer.cnt++;

                        // The total block count comes from dataBuff, which PutAnswer resized from
                        // the answer length on the first received block.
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
            // Status bytes start at offset 2, or after the function block when interleaved, with
            // two per port. Each port's process data sit after all status bytes, at that port's
            // configured position. With 4 ports and no interleave, port 1's status is at bytes 4
            // to 5 and its data start at 10 + position.
            UInt16 interleavedShift = 0;
            if (interleaved)
            {
                interleavedShift = _interleaveRequestBuffer.request_length;
            }
            for (UInt16 port = 0; port < _masterInfo.numOfPorts; port++)
            {

                // Each port runs in its own try, so a short answer cuts off only the ports whose
                // bytes are missing.
                try
                {

                    _statusBytesMutex.WaitOne();
                    try
                    {
                        _statusBytes[port][0] = _commBuffer.answerBuffer[interleavedShift + 2 + port * 2];
                        _statusBytes[port][1] = _commBuffer.answerBuffer[interleavedShift + 3 + port * 2];
                    }
                    finally
                    {
                        _statusBytesMutex.ReleaseMutex();
                    }
                    if (_statusCallback != null)
                    {
                        byte[] status = new byte[2];
                        status[0] = _commBuffer.answerBuffer[interleavedShift + 2 + port * 2];
                        status[1] = _commBuffer.answerBuffer[interleavedShift + 3 + port * 2];
                        _statusCallback(port, status);
                    }
                    if (_pdstreams.pdInsettings[port].length != 0)
                    {
                        try
                        {
                            _processDataMutex.WaitOne();
                            try
                            {
                                // A failed copy, such as a position past the answer's end, leaves
                                // the previous input data in place.
                                Array.Copy(_commBuffer.answerBuffer.ToArray(), (Int64)interleavedShift + 2 + _masterInfo.numOfPorts * 2 + _pdstreams.pdInsettings[port].position, _processDataIn[port], 0, _pdstreams.pdInsettings[port].length);
                            }
                            catch
                            {
                            }
                            _processDataMutex.ReleaseMutex();

                            if (_pdinCallback != null)
                            {
                                byte[] data = new byte[_pdstreams.pdInsettings[port].length];
                                Array.Copy(_commBuffer.answerBuffer.ToArray(), (Int64)interleavedShift + 2 + _masterInfo.numOfPorts * 2 + _pdstreams.pdInsettings[port].position, data, 0, _pdstreams.pdInsettings[port].length);
                                _pdinCallback(port, _pdstreams.pdInsettings[port].length, data);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
            if (_phyEventSupported)
            {
                if (_masterPhyEventNumberCallback != null)
                {
                    // The PHY event count is the byte just before the checksum, at declared length
                    // - 2.
                    _masterPhyEventNumberCallback(_commBuffer.answerBuffer[_commBuffer.answerBuffer[1] - 2]);
                }
                else
                {
                    _numberOfPhyEventsBuffer.WaitOne();
                    _numberOfMasterPHYEvents = _commBuffer.answerBuffer[_commBuffer.answerBuffer[1] - 2];
                    _numberOfPhyEventsBuffer.ReleaseMutex();
                }
            }
        }

        #endregion
        #region communication thread
        private static void Pause ()
        {
            // Lets the sending thread finish its current cycle and exit, waiting up to 5 s. Direct
            // exchanges call this so that they do not compete with it for the link.
            _isOperating = false;
            _backgroundWorkerTelegramSending.Join(5000);
        }
        private static bool Continue ()
        {
            // Starts a new sending thread only if none is marked operating.
            if (!_isOperating)
            {
                _isOperating = true;
                _backgroundWorkerTelegramSending = new Thread(TelegramSendingThread);
                _backgroundWorkerTelegramSending.Start();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Thread reads status bytes and process data from the Master. Sends requests if there is any.
        /// </summary>
        static void TelegramSendingThread()
        {
            // One iteration per cycle: choose a telegram, clear the answer buffer, send, wait,
            // then check and dispatch the answer. After a missed cycle the previous telegram is
            // sent again unchanged. Once more than MAXLOSTTELEGRAMS cycles in a row fail, the
            // connection-lost callback fires and sending stops.
            bool _missedTelegram = false;
            byte[] telegram = null;
            _missedTelegrams = 0;
            while (_telegramSending && _isOperating)
            {
                if (_missedTelegrams > MAXLOSTTELEGRAMS)
                {
                    if (_connectionLostCallback != null)
                    {
                        _connectionLostCallback();
                    }
                    _telegramSending = false;
                    continue;
                }
                _missedTelegram = false;
                // A new telegram is chosen only after a good answer, so a lost command is retried
                // rather than skipped.
                if (_missedTelegrams == 0)
                {
                    _bufferMutex.WaitOne();
                    if (!_masterInfo.interleave)
                    {
                        // Non-interleaved: queued commands take priority, and a status telegram
                        // goes out when the queue is empty, with the control flags then handed to
                        // Clear.
                        if (_commBuffer.commandBuffer.Count > 0)
                        {
                            telegram = _commBuffer.commandBuffer[0];
                            _commBuffer.commandBuffer.RemoveAt(0);
                        }
                        else
                        {
                            telegram = assembleStatTelegram();
                            _statusFlags.Clear();
                        }
                    }
                    else
                    {
                        byte[] telegram_fnc = new byte[0];
                        byte[] telegram_stat = assembleStatTelegram();
                        _statusFlags.Clear();
                        // Interleaved: every frame is a status telegram. A queued command moves
                        // into the interleave buffer when it is idle, and its blocks then ride in
                        // the function field.
                        if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.IDLE)
                        {
                            if (_commBuffer.commandBuffer.Count > 0)
                            {
                                byte[] telegram_to_send_to_interleave_buffer = _commBuffer.commandBuffer[0];
                                _commBuffer.commandBuffer.RemoveAt(0);
                                if(!_interleaveRequestBuffer.NewRequest(telegram_to_send_to_interleave_buffer))
                                {
                                    // NewRequest rejects telegrams shorter than three bytes, and
                                    // the exception ends the thread.
                                    throw (new ApplicationException("Interleave request buffer error."));
                                }
                            }
                        }
                        if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.IDLE)
                        {
                            // An idle frame carries a zeroed function block, and its ID is the
                            // status ID with bit 7 set.
                            telegram_stat[0] |= 0x80;
                            telegram_fnc = new byte[_interleaveRequestBuffer.request_length];
                            for (int i = 0; i < _interleaveRequestBuffer.request_length; i++)
                            {
                                telegram_fnc[i] = 0;
                            }
                        }
                        else if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.SENDING)
                        {
                            telegram_fnc = _interleaveRequestBuffer.GetNextTelegram();
                            telegram_stat[0] = (byte)(((byte)_interleaveRequestBuffer.e_fncid) | 0x80);
                        }
                        else if (_interleaveRequestBuffer.e_interleave_buff_state == E_INTERLEAVE_BUFF_STATE_t.RECEIVING)
                        {
                            telegram_fnc = _interleaveRequestBuffer.GetNextTelegram();
                            telegram_stat[0] = (byte)(((byte)_interleaveRequestBuffer.e_fncid) | 0x80);
                        }
                        // Frame layout: ID with bit 7, total length, function block, then the
                        // status telegram's control and process-data bytes without its own header
                        // and checksum, and a new checksum.
                        telegram = new byte[telegram_stat.Length + telegram_fnc.Length];
                        Array.Copy(telegram_fnc, 0, telegram, 2, telegram_fnc.Length);
                        Array.Copy(telegram_stat, 2, telegram, 2 + telegram_fnc.Length, telegram_stat.Length - 2 - 1);
                        telegram[0] = telegram_stat[0];
                        telegram[1] = (byte)telegram.Length;
                        addChecksumByte(telegram, (UInt16)telegram.Length);
                    }
                    _bufferMutex.ReleaseMutex();
                }
                _bufferMutex.WaitOne();
                _commBuffer.clearIncomingBuffer();
                _bufferMutex.ReleaseMutex();
                if (_isTCPIP)
                {
                    try
                    {
                        _Socket.Send(telegram);
                    }
                    catch
                    {
                        _telegramSending = false;
                    }
                }
                else if (_isAardvark)
                {
                    try
                    {
                        if (!_masterInfo.interleave)
                        {
                            byte[] telegram1 = new byte[2];
                            byte[] telegram2 = new byte[telegram.Length - 2];
                            Array.Copy(telegram, telegram1, telegram1.Length);
                            Array.Copy(telegram, 2, telegram2, 0, telegram2.Length);
                            SPISendTelegram(telegram1);
                            Thread.Sleep(5);
                            SPISendTelegram(telegram2);
                            Thread.Sleep(20);
                            SPIReceiveAnswer();
                            Thread.Sleep(30);
                        }
                        else
                        {
                            SPISendTelegram(telegram);
                            // Interleaved Aardvark exchanges split the cycle time evenly around
                            // the read.
                            Thread.Sleep(_cycleTime/2);
                            SPIReceiveAnswer();
                            Thread.Sleep(_cycleTime / 2);
                        }
                    }
                    catch
                    {
                        _telegramSending = false;
                    }
                }
                else if (_isUSBCANPlus)    //USB CAN Plus
                {
                    USBCANPlusSendTelegram(telegram);

                    USBCANPlusReceiveAnswer();
                }
                else if (_isFTDIUSBSPI)    //USB FTDI SPI Plus
                {
                    FTDIUSBSPISendTelegram(telegram);
                    // A data-storage download on any port lengthens the answer wait.
                    if(!isEEPROMoperationInProgress())
                    {
                        System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_ms);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(_FTDIUSBSPI_AnswerTimeout_EEPROMInProgress_ms);
                    }
                    FTDIUSBSPIReceiveTelegram();
                }
                else
                {
                    try
                    {
                        if (!serialPortWrite(telegram, 0, telegram.Length))
                            _telegramSending = false;
                    }
                    catch
                    {
                        _telegramSending = false;
                    }
                }

                if (!_isAardvark)
                {
                    if (!_isFTDIUSBSPI)
                    {
                        Thread.Sleep((Int32)_cycleTime);
                    }
                    else
                    {
                        // On FTDI SPI the answer wait already spent counts toward the cycle.
                        if(_cycleTime>_FTDIUSBSPI_AnswerTimeout_ms)
                            Thread.Sleep(_cycleTime - _FTDIUSBSPI_AnswerTimeout_ms);
                    }
                    // Over TCP a missing answer gets an extra wait of four cycle times before the
                    // cycle is judged.
                    if (!_commBuffer.isAnswerReceived && _isTCPIP)
                    {
                        Thread.Sleep(_cycleTime*4);
                    }
                }
                if (_commBuffer.isAnswerReceived)
                {
                    // Only answers that pass crcCheck reset the miss counter and reach the
                    // dispatcher.
                    if (_commBuffer.crcCheck())
                    {
                        _missedTelegram = false;
                        _missedTelegrams = 0;
                        completeTelegramReceived();
                    }
                    else
                    {
                        _missedTelegram = true;
                        _missedTelegrams++;
                    }
                }
                else
                {
                    _missedTelegrams++;
                }
            }
        }
        private static bool isEEPROMoperationInProgress()
        {
            // True when any connected port has a data-storage download in the DOWNLOADING state.
            bool ret = false;
            for (int i=0; i< MasterInfo.numOfPorts; i++)
            {
                if(DataStorage[i].IsDownloading == true)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Reads TCPIP socket
        /// </summary>
        private static void backgroundWorkerTCPRX()
        {
            // Polls the socket in a tight loop while it is connected and hands each read to
            // dataReceivedTCP. The length passed on is Available taken before the read, and one
            // read holds at most 255 bytes.
            byte[] ReceiveBuffer = new byte[255];
            while (_Socket.Connected)
            {
                try
                {
                    if (_Socket.Available > 0)
                    {
                        int rcvLen = _Socket.Available;
                        _Socket.Receive(ReceiveBuffer);
                        dataReceivedTCP(ReceiveBuffer, rcvLen);
                        continue;
                    }
                }
                catch
                {

                }
            }
        }
        #endregion
        #region Tools
        /// <summary>
        /// Assembles the stat local buffer.
        /// </summary>
        /// <returns></returns>
        static byte[] assembleStatTelegram()
        {
            // Frame length is 3 + 2 per port + process-data bytes: the output stream length when
            // not interleaved, or one slice per port when interleaved. For 4 ports and 12 output
            // bytes that is 3 + 8 + 12 = 23.
            UInt16 length = (UInt16)(3 + _masterInfo.numOfPorts * 2 + ((!_masterInfo.interleave) ? (_pdstreams.PDOutStreamLength) : (_masterInfo.numOfPorts * _masterInfo.PDSlicesLength)));
            byte[] telegram = new byte[length];
            byte c = (byte)0;
            byte[] ctemp = new byte[1];
            System.Collections.BitArray bits = new System.Collections.BitArray(8);
            c = Convert.ToByte(E_FNCID_t.E_FNCID_STAT);
            telegram[0] = c;
            c = Convert.ToByte(length);
            telegram[1] = c;
            // Each port has two control bytes whose flags map from bit 7 downward, so operate is
            // 0x80 and the lowest two bits stay clear. Bytes for ports beyond numOfPorts are not
            // written.
            bits[7] = _statusFlags.operatePort1;
            bits[6] = _statusFlags.startToOperatePort1;
            bits[5] = _statusFlags.dsDeletePort1;
            bits[4] = _statusFlags.eventAckPort1;
            bits[3] = _statusFlags.pdOutValidPort1;
            bits[2] = _statusFlags.pdOutInvalidPort1;
            bits[1] = false;
            bits[0] = false;
            ctemp = bitArray2ByteArray(bits);
            telegram[2] = ctemp[0];
            bits[7] = _statusFlags.odStartPort1;
            bits[6] = _statusFlags.odStopPort1;
            bits[5] = _statusFlags.duStartPort1;
            bits[4] = _statusFlags.duStopPort1;
            bits[3] = _statusFlags.pdStartPort1;
            bits[2] = _statusFlags.pdStopPort1;
            bits[1] = false;
            bits[0] = false;
            ctemp = bitArray2ByteArray(bits);
            telegram[3] = ctemp[0];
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
                ctemp = bitArray2ByteArray(bits);
                telegram[4] = ctemp[0];
                bits[7] = _statusFlags.odStartPort2;
                bits[6] = _statusFlags.odStopPort2;
                bits[5] = _statusFlags.duStartPort2;
                bits[4] = _statusFlags.duStopPort2;
                bits[3] = _statusFlags.pdStartPort2;
                bits[2] = _statusFlags.pdStopPort2;
                bits[1] = false;
                bits[0] = false;
                ctemp = bitArray2ByteArray(bits);
                telegram[5] = ctemp[0];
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
                ctemp = bitArray2ByteArray(bits);
                telegram[6] = ctemp[0];
                bits[7] = _statusFlags.odStartPort3;
                bits[6] = _statusFlags.odStopPort3;
                bits[5] = _statusFlags.duStartPort3;
                bits[4] = _statusFlags.duStopPort3;
                bits[3] = _statusFlags.pdStartPort3;
                bits[2] = _statusFlags.pdStopPort3;
                bits[1] = false;
                bits[0] = false;
                ctemp = bitArray2ByteArray(bits);
                telegram[7] = ctemp[0];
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
                ctemp = bitArray2ByteArray(bits);
                telegram[8] = ctemp[0];
                bits[7] = _statusFlags.odStartPort4;
                bits[6] = _statusFlags.odStopPort4;
                bits[5] = _statusFlags.duStartPort4;
                bits[4] = _statusFlags.duStopPort4;
                bits[3] = _statusFlags.pdStartPort4;
                bits[2] = _statusFlags.pdStopPort4;
                bits[1] = false;
                bits[0] = false;
                ctemp = bitArray2ByteArray(bits);
                telegram[9] = ctemp[0];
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
                ctemp = bitArray2ByteArray(bits);
                telegram[10] = ctemp[0];
                bits[7] = _statusFlags.odStartPort5;
                bits[6] = _statusFlags.odStopPort5;
                bits[5] = _statusFlags.duStartPort5;
                bits[4] = _statusFlags.duStopPort5;
                bits[3] = _statusFlags.pdStartPort5;
                bits[2] = _statusFlags.pdStopPort5;
                bits[1] = false;
                bits[0] = false;
                ctemp = bitArray2ByteArray(bits);
                telegram[11] = ctemp[0];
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
                ctemp = bitArray2ByteArray(bits);
                telegram[12] = ctemp[0];
                bits[7] = _statusFlags.odStartPort6;
                bits[6] = _statusFlags.odStopPort6;
                bits[5] = _statusFlags.duStartPort6;
                bits[4] = _statusFlags.duStopPort6;
                bits[3] = _statusFlags.pdStartPort6;
                bits[2] = _statusFlags.pdStopPort6;
                bits[1] = false;
                bits[0] = false;
                ctemp = bitArray2ByteArray(bits);
                telegram[13] = ctemp[0];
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
                ctemp = bitArray2ByteArray(bits);
                telegram[14] = ctemp[0];
                bits[7] = _statusFlags.odStartPort7;
                bits[6] = _statusFlags.odStopPort7;
                bits[5] = _statusFlags.duStartPort7;
                bits[4] = _statusFlags.duStopPort7;
                bits[3] = _statusFlags.pdStartPort7;
                bits[2] = _statusFlags.pdStopPort7;
                bits[1] = false;
                bits[0] = false;
                ctemp = bitArray2ByteArray(bits);
                telegram[15] = ctemp[0];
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
                ctemp = bitArray2ByteArray(bits);
                telegram[16] = ctemp[0];
                bits[7] = _statusFlags.odStartPort8;
                bits[6] = _statusFlags.odStopPort8;
                bits[5] = _statusFlags.duStartPort8;
                bits[4] = _statusFlags.duStopPort8;
                bits[3] = _statusFlags.pdStartPort8;
                bits[2] = _statusFlags.pdStopPort8;
                bits[1] = false;
                bits[0] = false;
                ctemp = bitArray2ByteArray(bits);
                telegram[17] = ctemp[0];
            }
            // Process data follow the control bytes, taken from the output buffer in port order.
            for (UInt16 i = 0; i < _pdstreams.PDOutStreamLength; i++)
            {
                telegram[(2 + _masterInfo.numOfPorts * 2 + i)] = _pdstreams.GetPDOutStream(i);
            }

            addChecksumByte(telegram, Convert.ToUInt16(length));
            return telegram;
        }
        /// <summary>
        /// Converts Boolean Array to Byte Array
        /// </summary>
        static byte[] bitArray2ByteArray(System.Collections.BitArray bits)
        {
            // Bit i of the array becomes bit i of the result, least significant first, so setting
            // bits[7] alone yields 0x80.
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
        /// Finds and add the checksum to the end of telegram
        /// </summary>
        static void addChecksumByte(byte[] telegram, UInt16 telegramLength)
        {
            // XORs the whole array, including the still-zero last byte, and stores the result at
            // telegramLength - 1, so the XOR over the finished telegram is zero, which is what
            // crcCheck tests. Example: 0x0E 0x04 0x02 with a zero fourth byte gives 0x08.
            byte chksm = 0x00;
            foreach (byte b in telegram)
                chksm = (byte)(chksm ^ b);
            telegram[telegramLength - 1] = chksm;
        }
        /// <summary>
        /// Process spt_data_out telegram
        /// </summary>
        static byte[] ProcessDataOutTelegram(byte[] rawdata, byte portNumber)
        {
            // Drops the first byte and the trailing checksum to get the output data and stores it
            // for the port. The reply is the request's first byte, an error byte and a checksum.
            byte[] answerTelegram = new byte[rawdata.Length - 2];
            byte[] answertelegram = new byte[3];
            System.Array.Copy(rawdata, 1, answerTelegram, 0, rawdata.Length - 2);
            SetPDOutUDP(portNumber, answerTelegram, out answertelegram[1]);

            answertelegram[0] = rawdata[0];
            answertelegram[2] = CalculateCheckSum(answertelegram);
            return answertelegram;
        }
        /// <summary>
        /// Process spt_data_in telegram.
        /// </summary>
        static byte[] ProcessDataInTelegram(byte[] rawdata, byte portNumber)
        {
            byte[] answertelegram;
            // Replies with the port's current input data followed by error byte 0 and a checksum.
            // When the master is not operating (1), or the port's status byte 0 has bit 0x40 set
            // (2), the reply holds the error byte alone.
            byte _errorbyte = CreateErrorByte(portNumber, false);
            if (_errorbyte == 0)
            {
                answertelegram = new byte[_pdstreams.pdInsettings[portNumber].length + 3];
                answertelegram[0] = rawdata[0];
                System.Array.Copy(_processDataIn[portNumber], 0, answertelegram, 1, _pdstreams.pdInsettings[portNumber].length);
                answertelegram[_pdstreams.pdInsettings[portNumber].length + 1] = _errorbyte;
                answertelegram[_pdstreams.pdInsettings[portNumber].length + 2] = CalculateCheckSum(answertelegram);
            }
            else
            {
                answertelegram = new byte[3];
                answertelegram[0] = rawdata[0];
                answertelegram[1] = _errorbyte;
                answertelegram[2] = CalculateCheckSum(answertelegram);
            }
            return answertelegram;
        }
        /// <summary>
        /// Process spt_master_info telegram.
        /// </summary>
        static byte[] MasterInfoTelegram(byte[] rawdata)
        {
            byte[] answertelegram = new byte[3];
            answertelegram[0] = rawdata[0];
            answertelegram[1] = MasterInfoByte();
            answertelegram[2] = CalculateCheckSum(answertelegram);
            return answertelegram;
        }
        /// <summary>
        /// Returns True if the gateway is in operating mode.
        /// </summary>
        /// <returns></returns>
        static byte MasterInfoByte()
        {
            return IsOperating ? (byte)1 : (byte)0;
        }
        /// <summary>
        ///  Extracts input commands from the spt_input_command
        /// </summary>
        /// <param name="data">Input command</param>
        /// <returns></returns>
        static byte GetInputCommand(byte data)
        {
            // The command sits in the top three bits: 0x45 gives 0x40 >> 5 = 2.
            return (byte)((data & 0xE0) >> 5);
        }
        /// <summary>
        ///  Extracts port number from the spt_input_command.
        /// </summary>
        /// <param name="data">Input command</param>
        /// <returns></returns>
        static byte GetPortNumber(byte data)
        {
            // The port sits in bits 1 to 4 and counts from one in the request: 0x45 has field
            // value 2, giving port 1. A field of 0 wraps to 255.
            return (byte)(((data & 0x1e) >> 1) - 1);
        }
        /// <summary>
        /// Creates the spt_data_error
        /// </summary>
        /// <param name="port">Port number corresponding to the error</param>
        /// <param name="pdout">True if the error is caused by process data output</param>
        /// <returns></returns>
        static byte CreateErrorByte(int port, bool pdout = false)
        {
            if (!IsOperating)
                return (byte)1; //Master not operating
            if ((_statusBytes[port][0]&0x40)!=0)
                return (byte)2;//Device not operating
            return (byte)0;
        }
        /// <summary>
        /// Sets Process Data Out
        /// </summary>
        static void SetPDOutUDP(UInt16 port, byte[] rawdata, out byte errorByte)
        {
            errorByte = 0;
            try
            {
                SetPDOut(port, rawdata);
            }
            catch
            {
                errorByte = 3;
            }
        }
        /// <summary>
        /// Starts the listener for UDP listening.
        /// </summary>
        private static void StartUDPlistener()
        {
            // Serves each datagram in turn. Command 1 returns the operating state, 2 returns one
            // port's input data and 3 writes one port's output data; other commands get no reply.
            // Any exception ends the loop and closes the listener.
            listenerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            IPEndPoint localEP = new IPEndPoint(listenIpAddress, listenPort);
            byte[] receivedata = new byte[255];
            try
            {
                listenerSocket.Bind(localEP);
                IPEndPoint client = new IPEndPoint(localEP.Address, 0);
                EndPoint Remote = (EndPoint)(client);
                while (listenerIsActive)
                {
                    int rcvLen = listenerSocket.ReceiveFrom(receivedata, ref Remote);
                    byte[] telegram = new byte[rcvLen];
                    Buffer.BlockCopy(receivedata, 0, telegram, 0, rcvLen);

                    byte inputcommand = GetInputCommand(telegram[0]);
                    byte portNumber = GetPortNumber(telegram[0]);
                    // A data-in request for a port above 7, including the wrapped 255, is dropped
                    // without a reply.
                    if (inputcommand == 2 && portNumber >= MAXNUMBEROFPORTS)
                    {
                        continue;
                    }
                    switch (inputcommand)
                    {
                        case 1: //spt_master_info
                            {
                                byte[] sendtelegram = MasterInfoTelegram(telegram);
                                listenerSocket.SendTo(sendtelegram, Remote);
                                break;
                            }
                        case 2: //spt_data_in
                            {
                                byte[] sendtelegram = ProcessDataInTelegram(telegram, portNumber);
                                listenerSocket.SendTo(sendtelegram, Remote);
                                break;
                            }
                        case 3: //spt_data_out
                            {
                                byte[] sendtelegram = ProcessDataOutTelegram(telegram, portNumber);
                                listenerSocket.SendTo(sendtelegram, Remote);
                                break;
                            }
                    }

                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
            }
            finally
            {
                StopListeningAsync();
            }
        }
        /// <summary>
        /// Calculates the XOR checksum of a byte array
        /// </summary>
        static byte CalculateCheckSum(byte[] bytes)
        {
            // Callers run it while the last byte is still zero, so the result makes the XOR over
            // the finished reply zero.
            byte chksm = 0x00;
            for (int i = 0; i < bytes.Length; i++)
            {
                chksm ^= bytes[i];
            }
            return chksm;
        }
        public static bool ControlBootInfo(UInt16 p)
        {
            // Four bytes: ID, length, the value p and checksum; Convert.ToByte throws for p above
            // 255. The telegram is sent directly, and success is a nonzero byte 2 within about 2
            // s.
            UInt16 length = 4;
            byte[] telegram = new byte[length];

            telegram[0] = (byte)E_FNCID_t.E_FNCID_CONTROLBOOTINFO;
            telegram[1] = System.Convert.ToByte(length);
            telegram[2] = System.Convert.ToByte(p);
            addChecksumByte(telegram, length);

            _commBuffer.clearIncomingBuffer();

            if (_isTCPIP)
            {
                _Socket.Send(telegram);
            }
            else
            {
                if (!serialPortWrite(telegram, 0, telegram.Length))
                    return false;
            }
            for (int i = 0; i < 1000; i++)
            {
                Thread.Sleep(2);
                if (_commBuffer.isAnswerReceived)
                    break;
            }
            if (_commBuffer.isAnswerReceived)
            {
                if (Convert.ToBoolean(_commBuffer.answerBuffer[2]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion
    }
}

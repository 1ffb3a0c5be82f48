using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Collections.Generic;
using SolvoTra.SerialInterface.Modules;

using System.Windows.Forms;
using System.Threading;
using SolvoTra.SerialInterface.Classes;
namespace SolvoTra.SerialInterface
{
    public partial class SI
    {
        //===============================================================
        //======================= Parameters ============================
        //===============================================================
        //
        private const int MAXLOSTTELEGRAMS = 6;
        //
        private const int CAN_PAYLOAD_LENGTH = 8;
        //
        private const UInt16 FTDI_SENDING_ONE_OCTET_TELEGRAM_MS = 3;
        /// <summary>
        /// Both per-octet send times are 3 ms, so a telegram of n octets takes about 3 * n ms on
        /// either adapter; an 8-octet telegram, the CAN payload length, takes about 24 ms.
        /// </summary>
        private const UInt16 AARDVARK_SENDING_ONE_OCTET_TELEGRAM_MS = 3;
        //
        private static SerialPort _serialPort;
        // buffer for serial port communication
        private static CommBuffer_t _commBuffer;
        //
        private static CompleteDeviceInfo_t[] _completeDeviceInfo;
        //
        private static MasterInfo_t _masterInfo;
        //
        private static SI_properties_t _si_properties;
        // flag container
        private static ControlFlags_t _controlFlags;
        // the buffered posts for the communication with the master (connections)
        private static PDStreams_t _pdstreams;
        // switch the port pins
        private static bool[] _switchPort;
        // the data storage upload/download per device
        private static DataStorage_t[] _dataStorage;
        // the socket to remotely control the SI-Library
        private static Socket _Socket;
        // configuration of the serial interface ports as per the JSON-File
        private static PortSettings_t[] _portSetting;

        // the call back to inform that a telegram has been received
        private static Action _telegramReceivedCallback;
        // the call back to inform that the connection to the master is lost
        private static Action _connectionLostCallback;
        // the call back to inform that a broken telegram has been received
        private static Action<byte, byte[]> _errorCallback;
        // the call back to inform that a new status has been received
        private static Action<UInt16, byte[]> _statusCallback;
        // the call back to inform that new process data input has been received
        private static Action<UInt16, bool, byte[]> _pdinCallback;
        // the call back to inform that a new isdu read answer has been received
        private static Action<UInt16, E_ISDUANSWER_t, byte, byte, byte[]> _isduReadAnswerCallback;
        // the call back to inform that a new event counter number has been received
        private static Action<byte, byte, byte, byte, byte, UInt16, byte, bool> _eventReadCallback;

        // delegate to inform the server about the number of events in the inter module event memory
        private static Action<Byte> _masterPhyEventNumberCallback;

        // delegate to inform the server about a physical event in the inter module event memory
        private static Action<byte, UInt16> _masterPHYEventReadCallback;

        // the cycle-time shall be stored here
        private static UInt16 _cycleTime;
        //
        private static Byte[][] _processDataIn;
        //
        private static Byte[][] _statusBytes;
        //
        private static Boolean[] _b_new_statusBytes;

        // telegram repeat can be set
        private static InterleaveRequestBuffer_t _interleaveRequestBuffer;

        // Buffers to store partial isdu answers
        private static List<ISDU_answer_t> _ISDU_answer;
        // Buffers to store partial event answers
        private static List<Event_t> _event;
        // Containers to store the physical events from the inter module event memory
        private static List<PHY_Event_t> _PHY_event;
        // the number of physical events currently present in the event memory of the master
        private static UInt16 _numberOfMasterPHYEvents;

        // a listener thread/timer to monitor the serial port
        private static Thread _listenerThread;

        // the listener socket to receive the telegrams from the client
        private static Socket _listenerSocket;

        //===============================================================
        //======================= Get/Set methods =======================
        //===============================================================

        // get the stored storage of all connected devices
        public static DataStorage_t[] DataStorage
        {
            get { return _dataStorage; }
        }

        // get the Master properties
        public static MasterInfo_t MasterInfo { get { return _masterInfo; } }

        // get the SI properties
        public static SI_properties_t SIProperties { get { return _si_properties; } }

        // get the info whether the DT is operating
        public static bool IsOperating { get { return _isOperating; } }

        // get the info whether the DT is connected
        public static bool IsConnected { get { return _connectedToTheMaster; } }

        // get the operating modes
        public static E_OPERATINGMODE_t[] OperatingModes
        {
            // A new array is built on every read, so callers may change it without touching the
            // stored port settings. The getter assumes Init and the port configuration have
            // already filled _portSetting; before that it throws.
            get
            {
                E_OPERATINGMODE_t[] _operatingModes;
                _operatingModes = new E_OPERATINGMODE_t[_portSetting.Length];
                for (int i = 0; i < _portSetting.Length; i++)
                {
                    // Index i of the result is the operating mode of port i, so the result always
                    // has exactly as many entries as there are configured ports.
                    _operatingModes[i] = _portSetting[i].e_operatingmode;
                }
                return _operatingModes;
            }
        }

        // get the PD stream configuration
        public static E_PDSTREAMCONFIG_MODE_t E_PDSTREAMCONFIG_MODE
        {
            get { return _epdstreamconfigmode; }
        }

        // 
        public static PortSettings_t[] GetConfigurations
        {
            // This hands out the live array itself, not a copy, so changes made by a caller land
            // directly in the library's port settings.
            get { return _portSetting; }
        }
        //===============================================================
        //======================= Other methods =========================
        //===============================================================
        //
        public static bool AardvarkInit()
        {
            return AardvarkApi.init();
        }
        //
        public static bool USB2PMBInit()
        {
            return USB2PMB.init();
        }

        //
        // Initialize the SI-Library
        internal static void Init(
            Action telegramreceivedcallback,
            Action connectionlostcallback,
            Action<UInt16, byte[]> statuscallback,
            Action<UInt16, bool, byte[]> pdincallback,
            Action<UInt16, E_ISDUANSWER_t, byte, byte, byte[]> isdureadanswercallback,
            Action<byte, byte, byte, byte, byte, UInt16, byte, bool> eventreadcallback,
            Action<byte, byte[]> errorcallback,
            // delegate to inform the server about the number of events in the inter module event memory
            Action<Byte> masterPHYEventNumberCallback = null,
            // delegate to inform the server about a physical event in the inter module event memory
            Action<byte, UInt16> masterPHYEventReadCallback = null)
        {
            // Store the instance of the delegate invocation (call back)
            _telegramReceivedCallback = telegramreceivedcallback;
            // Every callback is stored as given, and none is checked for null here. Code that
            // raises a callback later gets whatever the caller passed, null included.
            _statusCallback = statuscallback;
            _pdinCallback = pdincallback;
            _isduReadAnswerCallback = isdureadanswercallback;
            _eventReadCallback = eventreadcallback;
            _connectionLostCallback = connectionlostcallback;
            _errorCallback = errorcallback;
            // delegate to inform the server about the number of events in the inter module event memory
            _masterPhyEventNumberCallback = masterPHYEventNumberCallback;
            // delegate to inform the server about a physical event in the inter module event memory
            _masterPHYEventReadCallback = masterPHYEventReadCallback;
            // The buffers and containers are rebuilt on every call to Init, so calling it again
            // drops any partial ISDU answers, partial events and physical events already gathered.
            // It also resets the count of physical events to zero.
            _serialPort = new SerialPort();
            _commBuffer = new CommBuffer_t();
            _masterInfo = new MasterInfo_t();
            _si_properties = new SI_properties_t();
            _ISDU_answer = new List<ISDU_answer_t>();
            _event = new List<Event_t>();
            _numberOfMasterPHYEvents = 0;
            _PHY_event = new List<PHY_Event_t>();

        }
        //
        // get multiple available COM interfaces
        public static IEnumerable<AbstractCommunicationInterface> GetCommunicationInterfaces(E_COMINTERFACE_t e_connection_type)
        {
            // The list is only returned when the whole enumeration succeeds. Every failure path
            // below returns a new empty list instead, so callers never get a partial device list.
            List<AbstractCommunicationInterface> devices = new List<AbstractCommunicationInterface>();

            switch (e_connection_type)
            {
                case E_COMINTERFACE_t.AARDVARK:
                    {
                        // A null result from the name query is treated as "no adapters", giving an
                        // empty list rather than an exception.
                        var portNames = AardvarkPortNames_Get();
                        if (portNames != null)
                        {
                            foreach (var name in portNames)
                            {
                                devices.Add(new AardvarkInterface(name));
                            }
                        }
                    }
                    break;

                case E_COMINTERFACE_t.USB_FTDI_USB_SPI:
                    {
                        UInt32 flags_required;
                        // This flag value is passed in by reference and may be changed by the
                        // device-list call. The variable therefore has to stay a local that is
                        // handed over with ref.
                        flags_required = 0x00000020;
                        // Device objects are reached through the dynamic binder, so a missing
                        // member or a failed cast only shows up at runtime as an exception, which
                        // the catch blocks below absorb.
                        dynamic USB2PMBDevice;
                        _RV18_port = USB2PMB.baseClass();
                        // When the base object is not available, the FTDI case falls through to an
                        // empty list, not an error.
                        if (_RV18_port != null)
                        {
                            // This value is replaced by the device-list call just below. It only
                            // matters if that call throws, and in that case the method returns
                            // before using it.
                            USB2PMBDevice = USB2PMB.deviceInfoClass(flags_required);
                            // get the device list
                            try
                            {
                                USB2PMBDevice = _RV18_port.USB2PMB_GetDeviceList_ALL(ref flags_required);
                            }
                            catch (Exception)
                            {
                                // If the device-list query throws, all FTDI enumeration is
                                // abandoned and an empty list comes back.
                                return new List<AbstractCommunicationInterface>();
                            }

                            foreach (dynamic usb2pmbDevice in USB2PMBDevice)
                            {
                                try
                                {
                                    // Each device entry has to expose Description, Flags, ID,
                                    // LocId, PMB_HANDLE, SerialNumber and Type with castable
                                    // values. If any one entry fails, the whole result is an empty
                                    // list, including devices that were already added.
                                    devices.Add(new FtdiInterface((string)usb2pmbDevice.Description,
                                    (UInt32)usb2pmbDevice.Flags,
                                    (UInt32)usb2pmbDevice.ID,
                                    (UInt32)usb2pmbDevice.LocId,
                                    (IntPtr)usb2pmbDevice.PMB_HANDLE,
                                    (string)usb2pmbDevice.SerialNumber,
                                    usb2pmbDevice.Type.ToString()));
                                }
                                catch (Exception)
                                {
                                    return new List<AbstractCommunicationInterface>();
                                }
                            }

                        }
                    }
                    break;

                // These connection types are not enumerated here and always yield an empty list,
                // the same as any unknown value.
                case E_COMINTERFACE_t.SERIALPORT:
                case E_COMINTERFACE_t.TCPIP:
                case E_COMINTERFACE_t.USB_CAN_PLUS:
                case E_COMINTERFACE_t.DT_VIRTUAL_PORT:
                case E_COMINTERFACE_t.PEAK_PCAN_USB:

                default:
                    return new List<AbstractCommunicationInterface>();
            }

            return devices;
        }
    }
}

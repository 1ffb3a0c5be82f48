/*
 * Defines the settings objects saved together as one configuration: SaveConfig_t holds a version
 * number, the master, connection and UDP listener settings, and one entry per master port. Every
 * class is marked [Serializable] so binary serialization can write and read it; that mechanism
 * stores private fields by name, so renaming, removing or retyping a field changes what saved data
 * holds. The classes do no checking of their own and keep the objects handed to them rather than
 * copies, except for the listener address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net;

using SolvoTra.IOLink.IODD.Types;
using static IO_Link_Control_Tool.MainWindow;

namespace IO_Link_Control_Tool
{
    [Serializable]
    public class UDPListenerConfig_t
    {
        private int _listenigPort;
        private IPAddress _listenToIP;

        /// <summary>
        /// UDP Port  on which master information is sent
        /// </summary>
        public int ListeningPort
        {
            get
            {
                return _listenigPort;
            }
            set
            {
                _listenigPort = value;
            }
        }

        /// <summary>
        /// IP Adrress from which master information like (masterID, portnumber) is received..
        /// </summary>
        public IPAddress ListenToIP
        {
            get
            {
                return _listenToIP;
            }
            set
            {
                _listenToIP = value;
            }
        }


        /// <summary>
        /// The address must not be null, since its bytes are read to make the copy; the port is
        /// stored without any check.
        /// </summary>
        public UDPListenerConfig_t(IPAddress _listenToIP, int _listenigPort)
        {
            // A copy: under Mono IPAddress.Any and IPAddress.Loopback are read-only instances that can't be serialized.
            this._listenToIP = new IPAddress(_listenToIP.GetAddressBytes());
            this._listenigPort = _listenigPort;
        }
    }


    [Serializable]
    public class MasterConfig_t
    {
        private ushort _masterPortNumber;
        private string _masterName;
        /// <summary>
        /// Holds the list passed in, so later changes to that list are visible here and are saved
        /// with it.
        /// </summary>
        private List<Event_t> _masterVendorEventCollection;

        /// <summary>
        /// The Master name will have to be provided via UDP connection
        /// </summary>
        public string MasterName
        {
            get
            {
                return _masterName;
            }
            set
            {
                _masterName = value;
            }
        }

        /// <summary>
        /// The port number of the IO-Link Master will be only be known during initial scanning
        /// </summary>
        public ushort MasterPortNumber
        {
            get
            {
                return _masterPortNumber;
            }
            set
            {
                _masterPortNumber = value;
            }
        }

        public List<Event_t> MasterVendorEventCollection
        {
            get
            {
                return _masterVendorEventCollection;
            }
            set
            {
                _masterVendorEventCollection = value;
            }
        }


        /// <summary>
        /// Keeps the given list reference as it is; a null list is stored as null.
        /// </summary>
        public MasterConfig_t(ushort _masterPortNumber, string _masterName, List<Event_t> _masterVendorEventCollection)
        {
            this._masterPortNumber = _masterPortNumber;
            this._masterName = _masterName;
            this._masterVendorEventCollection = _masterVendorEventCollection;
        }
    }

    [Serializable]
    public class ConnectionConfig_t
    {
        /// <summary>
        /// Fields that the chosen constructor does not take stay null, 0 or false.
        /// </summary>
        private string _communicationPort;
        private string _ipAddress;
        private string _port;
        private string _aardvarkInterface;//USB settings
        private ushort _dllCycleTime;
        private ushort _guiCycleTime;
        private bool _interleaveMode;






        private string _phase;
        private string _polarity;

        public string Polarity
        {
            get { return _polarity; }
            set { _polarity = value; }
        }


        public string Phase
        {
            get { return _phase; }
            set { _phase = value; }
        }

        public string AardvarkInterface
        {
            get { return _aardvarkInterface; }
            set { _aardvarkInterface = value; }
        }


        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }


        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public string CommunicationPort
        {
            get
            {
                return _communicationPort;
            }
            set
            {
                _communicationPort = value;
            }
        }

        public ushort DLLCycleTime
        {
            get
            {
                return _dllCycleTime;
            }
            set
            {
                _dllCycleTime = value;
            }
        }


        public ushort GUICycleTime
        {
            get
            {
                return _guiCycleTime;
            }

            set
            {
                _guiCycleTime = value;
            }
        }


        public bool InterleaveMode
        {
            get
            {
                return _interleaveMode;
            }

            set
            {
                _interleaveMode = value;
            }
        }

        /// <summary>
        /// Sets only the communication port and the timing values; IP address, port, interface,
        /// phase and polarity remain null.
        /// </summary>
        public ConnectionConfig_t(string _communicationPort, ushort DLLCycleTime, ushort GUICycleTime, bool InterleaveMode)
        {
            this._communicationPort = _communicationPort;
            this._dllCycleTime = DLLCycleTime;
            this._guiCycleTime = GUICycleTime;
            this._interleaveMode = InterleaveMode;
        }

        /// <summary>
        /// Adds IP address and port to the values of the first constructor; interface, phase and
        /// polarity remain null.
        /// </summary>
        public ConnectionConfig_t(string _communicationPort, string _ipAddress, string _port, ushort DLLCycleTime, ushort GUICycleTime, bool InterleaveMode)
        {
            this._communicationPort = _communicationPort;
            this._ipAddress = _ipAddress;
            this._port = _port;
            this._dllCycleTime = DLLCycleTime;
            this._guiCycleTime = GUICycleTime;
            this._interleaveMode = InterleaveMode;
        }

        /// <summary>
        /// Phase and polarity arrive as object: null gives the default strings below, a string is
        /// kept, and any other type becomes null through the as cast.
        /// </summary>
        public ConnectionConfig_t(string _communicationPort, string _aardvarkInterface, ushort DLLCycleTime, ushort GUICycleTime, bool InterleaveMode, Object _polarity, Object _phase)
        {
            this._communicationPort = _communicationPort;
            this._aardvarkInterface = _aardvarkInterface;
            this._dllCycleTime = DLLCycleTime;
            this._guiCycleTime = GUICycleTime;
            this._interleaveMode = InterleaveMode;
            this._phase = _phase == null ? "Rising/Falling" : _phase as string;
            this._polarity = _polarity == null ? "Sample/Setup" : _polarity as string;
        }
    }




    [Serializable]
    public class SaveConfig_t
    {
        private MasterConfig_t _masterConfig;
        private ConnectionConfig_t _connectionConfig;
        private PortTabPageConfig_t[] _portconfigs;
        private UDPListenerConfig_t _listenerConfig;
     
        /// <summary>
        /// Public field, stored with the rest; in this code it is set only by the constructor.
        /// </summary>
        public int VersionNumber;
        /// <summary>
        /// The setter replaces the whole array without checking its length against
        /// MasterPortNumber.
        /// </summary>
        public MainWindow.PortTabPageConfig_t[] PortConfigs
        {
            get
            {
                return _portconfigs;
            }
            set
            {
                _portconfigs = value;
            }
        }

        public ConnectionConfig_t CommunicationConfig
        {
            get
            {
                return _connectionConfig;
            }
            set
            {
                _connectionConfig = value;
            }
        }

        public MasterConfig_t MasterConfig
        {
            get
            {
                return _masterConfig;
            }
            set
            {
                _masterConfig = value;
            }
        }


        public UDPListenerConfig_t ListenerConfig
        {
            get
            {
                return _listenerConfig;
            }
            set
            {
                _listenerConfig = value;
            }
        }

        /// <summary>
        /// Writes into the array made by the constructor, so valid indexes run from 0 to
        /// MasterPortNumber - 1 (0..7 for 8 ports). Other values throw IndexOutOfRangeException,
        /// and a repeated index replaces the earlier entry.
        /// </summary>
        public void AddPortConfig(int portNumber, PortTabPageConfig_t _portconfig)
        {
            _portconfigs[portNumber] = _portconfig;
        }

        /// <summary>
        /// Reads MasterPortNumber right away, so masterConfig must not be null. The array length is
        /// fixed here, so a later change to MasterPortNumber does not resize it.
        /// </summary>
        public SaveConfig_t(MasterConfig_t _masterConfig, ConnectionConfig_t _connectionConfig, UDPListenerConfig_t _listenerConfig, int VersionNumber)
        {
            this._masterConfig = _masterConfig;
            this._connectionConfig = _connectionConfig;
            //we pre-allocate memory for the ports of the master
            _portconfigs = new PortTabPageConfig_t[_masterConfig.MasterPortNumber];
            this._listenerConfig = _listenerConfig;
            this.VersionNumber = VersionNumber;
        }
    }
}

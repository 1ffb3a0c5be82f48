/*
 * Defines the shared data types for a tool that drives up to eight ports of a master over a serial
 * link. These cover per-port process data and state, a per-port ISDU request queue, device and
 * port configuration snapshots, application settings kept in an XML file, and a bag of per-port
 * arrays, UI references and callbacks. ISDUqueue_t is used in three steps: callers enqueue with
 * ISDURequest, repeatedly call SendRequest to dispatch the head request whenever none is in
 * flight, and call AnswerReceived once the reply arrives so the next request can go. CTSettings
 * reads its XML file when constructed and rewrites the file from its current values when the file
 * is missing or cannot be parsed.
 */
using System;
using System.Collections.Generic;
using static CT.SerialInterface;
using SerialInterface = CT.SerialInterface;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Xml;
using System.Threading;
using IODD_PARSER_V2;

namespace CT_ClassLibrary
{
    /// <summary>
    /// Plain per-port holder; pdin is not allocated here, so it stays null until a caller assigns
    /// it.
    /// </summary>
    public class PortState_t
    {
        public byte[] pdin;
        public bool operate = false;
        public bool inforead = false;
    }

    public enum E_PORTSTATE_t
    {
        Inactive,
        DI,
        DO,
        IO_Link_w,
        IO_Link
    }
        
    public enum ISDUDirection_t
    {
        E_READ,
        E_WRITE
    }

    /// <summary>
    /// One queued ISDU request; subindex is stored as ushort but SendRequest passes only its low
    /// byte, so 256 goes out as 0.
    /// </summary>
    public class ISDUReq_t
    {
        public ushort index;
        public ushort subindex;
        public byte[] data;
        public ISDUDirection_t direction;
        public ISDUReqType_t reqtype;

        public ISDUReq_t(ushort ind,
                          ushort sbind,
                          byte[] dat,
                          ISDUDirection_t dir,
                          ISDUReqType_t rtype)
        {
            index = ind;
            subindex = sbind;
            data = dat;
            reqtype = rtype;
            direction = dir;
        }
    }

    public class ISDUqueue_t
    {
        /// <summary>
        /// Signature of the function that actually sends a request; the default callback ignores
        /// getinfo.
        /// </summary>
        public delegate bool ISDURequestCallback(ushort port, E_ISDUDIRECTION_t direction, ushort index, byte subindex, byte[] data, bool getinfo = false);
        /// <summary>
        /// True from a successful SendRequest until AnswerReceived or ClearRequests; while true no
        /// further request is dispatched.
        /// </summary>
        public bool ongoing;
        /// <summary>
        /// Reset to false on every successful send; nothing else in this class reads or sets it.
        /// </summary>
        public bool answer_read;
        public ushort port;
        /// <summary>
        /// Type of the request currently in flight, copied from the head on send and set back to
        /// E_NOREQUEST by AnswerReceived.
        /// </summary>
        public ISDUReqType_t reqtype;
        /// <summary>
        /// Guards isdureqs and ongoing against concurrent enqueue, send and answer calls.
        /// </summary>
        private Mutex _mutex;
        /// <summary>
        /// FIFO of pending requests; element 0 is the one in flight or the next to be sent.
        /// </summary>
        public List<ISDUReq_t> isdureqs;
        /// <summary>
        /// Sends the head request: CT.SerialInterface.RequestISDU unless the queue was built with
        /// another interface to the master.
        /// </summary>
        private ISDURequestCallback _sendRequest = (port, direction, index, subindex, data, getinfo) => SerialInterface.RequestISDU(port, direction, index, subindex, data);
        // constructor
        public ISDUqueue_t(ushort p)
        {
            // reqtype keeps its default, E_NOREQUEST, the first enum member.
            this.port = p;
            this.ongoing = false;
            this.isdureqs = new List<ISDUReq_t>();
            this._mutex = new Mutex();
        }
        /// <summary>
        /// A queue whose requests go out through sendRequest, e.g. ObdaNia for Form1.
        /// </summary>
        public ISDUqueue_t(ushort p, ISDURequestCallback sendRequest) : this(p)
        {
            // Runs the one-argument constructor first, then replaces the default serial sender.
            this._sendRequest = sendRequest;
        }
        // method
        public void ISDURequest(ushort index,
                                 ushort subindex,
                                 byte[] data,
                                 ISDUDirection_t direction,
                                 ISDUReqType_t reqtype)
        {
            // Only appends to the tail under the lock; nothing is sent until SendRequest is
            // called.
            try
            {
                //enter critical section
                _mutex.WaitOne();
                this.isdureqs.Add(new ISDUReq_t(index, subindex, data, direction, reqtype));
            }
            finally
            {
                //exit critical section
                _mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns true only when a request was handed to the sender and accepted; an empty queue
        /// or a busy one returns false.
        /// </summary>
        public bool SendRequest()
        {
            bool ret = false;
            try
            {
                //enter critical section
                _mutex.WaitOne();
                // With three requests queued and ongoing already true, nothing changes and false
                // is returned, so only one request per port is outstanding at a time.
                if (!this.ongoing && this.isdureqs.Count > 0) // first command in the list is not ongoing
                {
                    // Maps the local direction enum to the interface's READ/WRITE and narrows
                    // subindex to a byte before calling the sender.
                    ret = _sendRequest(port,
                                              this.isdureqs[0].direction == ISDUDirection_t.E_READ ? E_ISDUDIRECTION_t.READ : E_ISDUDIRECTION_t.WRITE,
                                              this.isdureqs[0].index,
                                              (byte)this.isdureqs[0].subindex,
                                              this.isdureqs[0].data);
                    // If the sender refuses, the request stays at the head and ongoing stays
                    // false, so the next call retries the same request.
                    if (ret)
                    {
                        this.ongoing = true;
                        this.reqtype = this.isdureqs[0].reqtype;
                        this.answer_read = false;
                    }
                }
            }
            finally
            {
                //exit critical section
                _mutex.ReleaseMutex();
            }
            return ret;
        }

        /// <summary>
        /// Drops the head request and reopens the queue for sending; with an empty list it does
        /// nothing and ongoing is left unchanged.
        /// </summary>
        public void AnswerReceived()
        {
            if (this.isdureqs.Count > 0)
            {
                try
                {
                    //enter critical section
                    _mutex.WaitOne();
                    // Removes element 0 whether or not ongoing was set, so each call consumes
                    // exactly one queued request.
                    this.isdureqs.RemoveAt(0);
                    this.ongoing = false;
                    this.reqtype = ISDUReqType_t.E_NOREQUEST;
                }
                finally
                {
                    //exit critical section
                    _mutex.ReleaseMutex();
                }
            }
        }
        
        /// <summary>
        /// Empties the queue by replacing the list and clears ongoing; reqtype and answer_read keep
        /// their values.
        /// </summary>
        public void ClearRequests()
        {
            try
            {
                //enter critical section
                _mutex.WaitOne();
                this.ongoing = false;
                this.isdureqs = new List<ISDUReq_t>();
            }
            finally
            {
                //exit critical section
                _mutex.ReleaseMutex();
            }
        }
    }
    
    /// <summary>
    /// Tags what a queued ISDU request is for; E_NOREQUEST means nothing is in flight.
    /// </summary>
    public enum ISDUReqType_t
    {        
        E_NOREQUEST,
        E_BULBCONTROL,
        E_BULBSTATE,
        E_ERRORSTATE,
        E_ADCOFFSET,
        E_USERREQUEST,
        E_GETINFOVID1,
        E_GETINFOVID2,
        E_GETINFODID1,
        E_GETINFODID2,
        E_GETINFODID3,
        E_GETINFOPDIN,
        E_GETINFOPDOUT,
        E_GETINFOPID,
        E_GETINFOSN,
        E_GETINFOVN,
        E_GETINFOPN,
        E_GETINFOCT,
        E_SYSTEMCOMMAND
    }

    /// <summary>
    /// Read-only snapshot of a device's settings; values are fixed at construction and exposed only
    /// through getters.
    /// </summary>
    [Serializable]
    public class DeviceConfig_t
    {
        private int _operatingMode;
        private int _portCycle;
        private int _inspectionLevel;
        private int _dsActivationState; 
        private int _dsDownloadEnable;
        private int _dsUploadEnable;
        private string _cycleTime;

        public string CycleTime
        {
            get { return _cycleTime; }
        }
        public int DSUploadEnable
        {
            get { return _dsUploadEnable; }
        }

        
        public int DSDownloadEnable
        {
            get { return _dsDownloadEnable; }
        }
        
        public int DSActivationState
        {
            get { return _dsActivationState; }
        }
        
        public int InspectionLevel
        {
            get { return _inspectionLevel; }
        }

        public int PortCycle
        {
            get { return _portCycle; }
        }

        public int OperatingMode
        {
            get { return _operatingMode; }
        }

        /// <summary>
        /// Parameters share the field names, so this. is needed to reach the fields.
        /// </summary>
        public DeviceConfig_t(int _operatingMode , int _portCycle, int _inspectionLevel, int _dsActivationState, int _dsDownloadEnable, int _dsUploadEnable, string _cycleTime)
        {
            this._operatingMode = _operatingMode;
            this._portCycle = _portCycle;
            this._inspectionLevel = _inspectionLevel;
            this._dsActivationState = _dsActivationState;
            this._dsDownloadEnable = _dsDownloadEnable;
            this._dsUploadEnable = _dsUploadEnable;
            this._cycleTime = _cycleTime;
        }
    }

    /// <summary>
    /// Port configuration as stored; HasDeviceFlag tells whether a device configuration was
    /// captured.
    /// </summary>
    [Serializable]
    public class PortConfig_t
    {
        bool _hasDeviceFlag;
        public bool HasDeviceFlag
        {
            get { return _hasDeviceFlag; }
        }
        DeviceConfig_t _deviceConfiguration;
        public DeviceConfig_t DeviceConfiguration
        {
            set { _deviceConfiguration = value; }
            get { return _deviceConfiguration; }
        }
        
        // List of subindex modified by device tool
        FormDeviceSelector.DeviceSelectorProperties_t _deviceSelectorProperties;
        public FormDeviceSelector.DeviceSelectorProperties_t DeviceSelectorProperties
        {
            get { return _deviceSelectorProperties; }
            set { _deviceSelectorProperties = value; }
        }

        /// <summary>
        /// Selector properties are taken once, when the object is built, and a device is flagged as
        /// present.
        /// </summary>
        public PortConfig_t(FormDeviceSelector _deviceSelector, DeviceConfig_t _deviceConfiguration)
        {
            _hasDeviceFlag = true;
            _deviceSelectorProperties = _deviceSelector.GetDeviceSelectorProperties();
            this._deviceConfiguration = _deviceConfiguration;
        }
        /// <summary>
        /// Empty port: both configuration and selector properties stay null.
        /// </summary>
        public PortConfig_t()
        {
            _hasDeviceFlag = false;
        }
    }

    /// <summary>
    /// Application settings that can be loaded from and saved to an XML file.
    /// </summary>
    [Serializable]
    public sealed class CTSettings
    {
        private bool _pinDeviceControl;
        public bool PINDeviceControl
        {
            get { return _pinDeviceControl; }
            set { _pinDeviceControl = value; }
        }
        private bool _pinEvent;
        public bool PINEvent
        {
            get { return _pinEvent; }
            set { _pinEvent = value; }
        }
        private bool _enableSyncReadWrite;
        public bool EnableSyncReadWrite
        {
            get { return _enableSyncReadWrite; }
            set { _enableSyncReadWrite = value; }
        }
        private bool _isMaximMasterSelected;
        public bool IsMaximMasterSelected
        {
            get { return _isMaximMasterSelected; }
            set { _isMaximMasterSelected = value; }
        }
        /// <summary>
        /// Instance field fixing the Maxim per-port arrays at eight entries; the loading loop uses
        /// the literal 8, the same count.
        /// </summary>
        private int MAX_NUMBER_OF_PORTS = 8;
        private E_SIO_DI_SENSORTYPE_t[] _maximDISettings;
        public E_SIO_DI_SENSORTYPE_t[] MaximDISettings
        {
            get
            {
                return this._maximDISettings;
            }
            set
            {
                this._maximDISettings = value;
            }
        }
        private E_SIO_DO_SENSORTYPE_t[] _maximDOSettings;
        public E_SIO_DO_SENSORTYPE_t[] MaximDOSettings
        {
            get
            {
                return this._maximDOSettings;
            }
            set
            {
                this._maximDOSettings = value;
            }
        }

        /// <summary>
        /// Leaves both Maxim arrays null and sets only PINDeviceControl to true.
        /// </summary>
        public CTSettings()
        {
            _pinDeviceControl = true;
        }

        /// <summary>
        /// Loads settings from configFile, falling back to defaults and rewriting the file when it
        /// is absent or unreadable.
        /// </summary>
        public CTSettings(string configFile)
        {
            // Allocated before reading, so both arrays exist even if the file has no Maxim
            // entries; each slot then holds the enum's zero value.
            _maximDISettings = new E_SIO_DI_SENSORTYPE_t[MAX_NUMBER_OF_PORTS];
            _maximDOSettings = new E_SIO_DO_SENSORTYPE_t[MAX_NUMBER_OF_PORTS];

            if (File.Exists(configFile))
            {
                XmlDocument xmlDoc;
                XmlReaderSettings settings;
                
                xmlDoc = new System.Xml.XmlDocument();

                settings = new XmlReaderSettings();
                settings.IgnoreComments = false;

                try
                {
                    using (XmlReader reader = XmlReader.Create(configFile, settings))
                    {
                        xmlDoc.Load(reader);
                    }
                    // Only the first Settings element is used; if there is none, indexing yields
                    // null and the resulting exception lands in the catch below.
                    XmlNodeList settingsNode = xmlDoc.GetElementsByTagName("Settings");
                    foreach (XmlNode node in settingsNode[0].ChildNodes)
                    {
                        // Element names must match exactly, as written by
                        // CreateApplicationConfiguration; unknown elements are skipped.
                        if (node.Name == "Apperance")
                        {
                            // Only the exact text "True", the form bool.ToString writes, gives
                            // true; "true" or any other text gives false, and a missing attribute
                            // throws into the catch.
                            _pinDeviceControl = node.Attributes["PINDeviceControl"].Value == "True" ? true : false;
                            _pinEvent = node.Attributes["PINEvent"].Value == "True" ? true : false;
                        }
                        else if (node.Name == "Parameteriation")
                        {
                            _enableSyncReadWrite = node.Attributes["EnableSyncReadWrite"].Value == "True" ? true : false;
                        }
                        else if (node.Name == "MaximConfiguration")
                        {
                            _isMaximMasterSelected = node.Attributes["IsMaximMasterSelected"].Value == "True" ? true : false;

                            // Port entries are read only when the Maxim master is selected, by
                            // child position rather than by element name, so the first eight
                            // children must be the ports in order.
                            if (_isMaximMasterSelected)
                            {
                                for (int Port = 0; Port < 8; Port++)
                                {
                                    // Enum.Parse throws on a name that is not a member, which
                                    // sends control to the catch.
                                    _maximDISettings[Port] = (E_SIO_DI_SENSORTYPE_t)Enum.Parse(typeof(E_SIO_DI_SENSORTYPE_t), node.ChildNodes[Port].Attributes["DIMode"].Value);
                                    _maximDOSettings[Port] = (E_SIO_DO_SENSORTYPE_t)Enum.Parse(typeof(E_SIO_DO_SENSORTYPE_t), node.ChildNodes[Port].Attributes["DOMode"].Value);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any read error turns the Maxim master off and rewrites the file; fields read
                    // before the error keep their values, the rest keep their defaults.
                    _isMaximMasterSelected = false;
                    CreateApplicationConfiguration(configFile);
                }
            }
            else
            {
                // Missing file: apply defaults, then create the file with them.
                _isMaximMasterSelected = false;
                _pinDeviceControl = true;
                _pinEvent = false;
                _enableSyncReadWrite = false;
                CreateApplicationConfiguration(configFile);
            }
        }

        /// <summary>
        /// Writes all current settings to configFile, replacing any existing file; every exception
        /// is swallowed, so the caller gets no report of failure.
        /// </summary>
        public void CreateApplicationConfiguration(string configFile)
        {
            try
            {
                System.IO.File.Delete(configFile);

                XmlDocument _xmldoc = new XmlDocument();
                XmlDeclaration decl = _xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                // The new document has no root yet, so the declaration is inserted as its first
                // node.
                XmlElement root = _xmldoc.DocumentElement;
                _xmldoc.InsertBefore(decl, root);

                XmlElement settingsNode = _xmldoc.CreateElement(string.Empty, "Settings", string.Empty);
                _xmldoc.AppendChild(settingsNode);

                XmlElement apperanceNode = _xmldoc.CreateElement(string.Empty, "Apperance", string.Empty);
                XmlAttribute pinDevAttrib = _xmldoc.CreateAttribute("PINDeviceControl");
                pinDevAttrib.Value = _pinDeviceControl.ToString();
                apperanceNode.Attributes.Append(pinDevAttrib);

                XmlAttribute pinEvent = _xmldoc.CreateAttribute("PINEvent");
                pinEvent.Value = _pinEvent.ToString();
                apperanceNode.Attributes.Append(pinEvent);
                settingsNode.AppendChild(apperanceNode);

                XmlElement paramNode = _xmldoc.CreateElement(string.Empty, "Parameteriation", string.Empty);
                XmlAttribute enableSyncAttribute = _xmldoc.CreateAttribute("EnableSyncReadWrite");
                enableSyncAttribute.Value = _enableSyncReadWrite.ToString();
                paramNode.Attributes.Append(enableSyncAttribute);
                settingsNode.AppendChild(paramNode);

                XmlElement maximNode = _xmldoc.CreateElement(string.Empty, "MaximConfiguration", string.Empty);
                XmlAttribute isMaximMasterSelected = _xmldoc.CreateAttribute("IsMaximMasterSelected");
                isMaximMasterSelected.Value = _isMaximMasterSelected.ToString();
                maximNode.Attributes.Append(isMaximMasterSelected);
                
                // Port elements Port1 to Port8 are written only when the Maxim master is selected,
                // in the order the loader reads them back.
                if(_isMaximMasterSelected)
                {
                    for (int Port = 0; Port < MAX_NUMBER_OF_PORTS; Port++)
                    {
                        XmlElement portNode = _xmldoc.CreateElement(string.Empty, string.Format("Port{0}", (Port + 1).ToString()), string.Empty);
                        XmlAttribute DIAttribute = _xmldoc.CreateAttribute("DIMode");
                        DIAttribute.Value = _maximDISettings[Port].ToString();
                        portNode.Attributes.Append(DIAttribute);
                        XmlAttribute DOAttribute = _xmldoc.CreateAttribute("DOMode");
                        DOAttribute.Value = _maximDOSettings[Port].ToString();
                        portNode.Attributes.Append(DOAttribute);
                        maximNode.AppendChild(portNode);
                    }
                }
                // Appended even when no ports were written, so the loader always finds the
                // IsMaximMasterSelected attribute.
                settingsNode.AppendChild(maximNode);
        
                _xmldoc.Save(configFile);
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// State shared across the application, with every per-port array sized to MAX_NUMBER_OF_PORTS.
    /// </summary>
    public class SharedProperties
    {
        public const int MAX_NUMBER_OF_PORTS = 8;

        /// <summary>
        /// Null until a caller assigns it.
        /// </summary>
        public CTSettings _settings;

        /// <summary>
        /// The array has eight slots, but each queue is null until a caller creates one.
        /// </summary>
        public ISDUqueue_t[] _isduqueue = new ISDUqueue_t[MAX_NUMBER_OF_PORTS];
        /// <summary>
        /// Starts empty, unlike the fixed-size arrays, so entries must be added before indexing.
        /// </summary>
        public List<PortState_t> _portStates = new List<PortState_t>();
        public bool[] _pdInSIOOn = new bool[MAX_NUMBER_OF_PORTS];
        public bool[] _LTSelected = new bool[MAX_NUMBER_OF_PORTS];

        public bool[] _isWakeUp = new bool[MAX_NUMBER_OF_PORTS];
        /// <summary>
        /// Per-port counter paired with _isWakeUp; both start at zero/false.
        /// </summary>
        public uint[] _wakeUpTimer = new uint[MAX_NUMBER_OF_PORTS];

        public byte[] _pdCollection = new byte[MAX_NUMBER_OF_PORTS];

        public TreeView treeViewTopology;

        public ToolStripMenuItem upgradeDeviceFirmwareToolStripMenuItem;

        public MenuSet_t _menuSet = new MenuSet_t();
        /// <summary>
        /// Zero until a caller sets the selected port.
        /// </summary>
        public int _selectedMasterPortNumber = 0;

        /// <summary>
        /// These delegates are null until assigned, so callers must set them before invoking.
        /// </summary>
        public Action<int> deselectLTDevice;
        public Func<byte, byte, string> getErrorDescription;
        public Action<int, bool> selectLTDevice;
        public Func<int, int, string> CloneFrom;

        public SharedProperties()
        {
        }
    }

}

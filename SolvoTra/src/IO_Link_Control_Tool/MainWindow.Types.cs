/*
 * Declares the shared types and static settings of the main window: enums for fault, port state
 * and master PHY event codes, serializable records for per-port state, ISDU requests, port and tab
 * configuration and PHY events, and a settings class persisted as XML. Most records are public
 * field bags or thin property wrappers with no logic, and ISDUReq_t adds a readable ToString.
 * ControlToolSettings_t carries the behavior. Its file constructor loads a settings document, and
 * it falls back to defaults and rewrites the file when loading fails or the file is missing.
 * CreateApplicationConfiguration writes the element layout the loader reads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.SerialInterface;
using IO_Link_Control_Tool.Classes;
using IODD_Catalog;
using E_SIO_DI_SENSORTYPE = SolvoTra.CommunicationInterfaceWrapper.MAX14819.E_SIO_DI_SENSORTYPE;
using E_SIO_DO_SENSORTYPE = SolvoTra.CommunicationInterfaceWrapper.MAX14819.E_SIO_DO_SENSORTYPE;

namespace IO_Link_Control_Tool
{
  public partial class MainWindow : Form
  {
    private static ushort MinimumControlCycleTime = 10;
    /// <summary>
    /// Public and static, so the selected port number and user role are one shared value that code
    /// outside this class can read and change.
    /// </summary>
    public static ushort SelectedMasterPortNumber = 0;
    private static string SelectedMasterName = "-";
    private static ushort DefaultGUICycleTime = 250;
    private static ushort MinimumGUICycleTime = 25;
    public static UserRole SelectedUserMenuRole = UserRole.Observer;
    /// <summary>
    /// Both paths are computed once, at type initialization, under a vendor subfolder of the user's
    /// Personal (Documents) folder.
    /// </summary>
    private static string ApplicationConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SolvoTra GmbH\\ctsettings.xml";
    private static string DefaultConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SolvoTra GmbH\\connection.cnf";
    /// <summary>
    /// A single process-wide list, shared by every MainWindow instance.
    /// </summary>
    public static List<MasterPHYEvents_t> MasterPhyEvents = new List<MasterPHYEvents_t>();

    /// <summary>
    /// NOFAULT is 0 and each later member takes the next integer, so COMLOST is 1 and
    /// BOOTLOADER_MODE is 9; inserting or reordering members shifts these numbers.
    /// </summary>
    public enum E_FAULT_t:int
    {
      NOFAULT = 0,
      COMLOST,
      REVFAULT,
      COMPFAULT,
      SERNUMFAULT,
      DSFAULT,
      LICENSEKEYFAULT,
      TEMP_FAULT,
      FLASH_WRITING,
      BOOTLOADER_MODE,
    }
    /// <summary>
    /// Values are given explicitly, 0 to 4, so they stay fixed even if members are reordered.
    /// </summary>
    public enum E_PORTSTATE_t
    {
      Inactive = 0,
      DI = 1,
      DO = 2,
      IO_Link_w = 3,
      IO_Link = 4
    }
    /// <summary>
    /// Values are implicit from 0, so E_OVERTEMP_SHUTDOWN is 0 and E_PHYEVENTS_LPWRCH1 is 14.
    /// </summary>
    public enum E_MASTER_PHY_EVENTS_t
    {
      E_OVERTEMP_SHUTDOWN,
E_OVERTEMO_WARNING,
E_UVLOVL,
E_UVLOVDD,
E_UVVDD,
E_0VVDD,
E_TOC1L,
E_TOC2L,
E_TOC3L,
E_TOC4L,
E_TOC1CQ,
E_TOC2CQ,
E_TOC3CQ,
E_TOC4CQ,
E_PHYEVENTS_LPWRCH1,
    }
    /// <summary>
    /// Mutable per-port status record with public fields only and no logic; callers update the
    /// fields directly, and the attribute allows the whole object, ProcessDataIn array included, to
    /// be serialized.
    /// </summary>
    [Serializable]
    public class PortState_t
    {
      /// <summary>
      /// Keeps track of operation mode on the io-link device.
      /// Can be either in com mode or startup mode.
      /// </summary>
      public bool InOperate;
      public bool InfoRead;
      public byte[] ProcessDataIn;
      public uint DeviceId;
      public uint VendorId;
      public ushort ProcessDataInLength;
      public ushort ProcessDataOutLength;
      /// <summary>
      /// Keeps track of SIO mode on the io-link device.
      /// </summary>
      public bool InSIOMode;
      /// <summary>
      /// The master initiate a wake up operation in SIO mode before it retries
      /// the com startup operation. This is typically needed by M12 connector based device. 
      /// </summary>
      public bool IsWakeUp;
      /// <summary>
      /// Keeps track of the number of times the master had to initiate wake up 
      /// sequence before device could respond properly. The number of wake up can vary
      /// during cable re-fit, device-reset, chip-reset, program-load etc and is known only
      /// after com operation is established
      /// </summary>
      public uint WakeUpTimer;
      public bool EventRead;
      public bool EventAcknowledge;
      public ushort EventCounter;
      public bool InFirmwareUpgradeMode;
      public ushort DeviceEvent;
      public uint DataStorageDownloadCounter;
      public bool IsConnected;
      public E_IQBEHAVIOR_t IqBehavior;
    }
    public enum ISDUDirection_t
    {
      E_READ,
      E_WRITE
    }
    public enum ISDUReqType_t
    {
      E_NOREQUEST,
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
      E_CONDITION,
      E_SYSTEM_COMMAND,
      E_DPO,
      E_CUSTOM_REQUEST,
    }
    [Serializable]
    public class ISDUReq_t
    {
      public UInt16 index;
      public UInt16 subindex;
      public byte[] data;
      public ISDUDirection_t direction;
      public ISDUReqType_t reqtype;
      /// <summary>
      /// Builds a one-line description: a read of index 16, subindex 0 gives "Read from Index: 16,
      /// Subindex: 0, Data: &lt;hex&gt; (Request type: User request)". Only E_CONDITION and
      /// E_SYSTEM_COMMAND get their own label; every other type, the E_GETINFO ones included, shows
      /// "User request".
      /// </summary>
      public override string ToString()
      {
        string dir = (direction == ISDUDirection_t.E_READ ? "Read from" : "Write to");
        string type = "User request";
        string datastr = Utility.ValueArrayString(data, NumberFormat.Hexadecimal);
        if (this.reqtype == ISDUReqType_t.E_CONDITION)
          type = "Conditional parameter";
        else if (this.reqtype == ISDUReqType_t.E_SYSTEM_COMMAND)
          type = "System command";

        return string.Format("{0} Index: {1}, Subindex: {2}, Data: {3} (Request type: {4})", dir, index.ToString(), subindex.ToString(), datastr, type);
      }
      /// <summary>
      /// Keeps the data array reference as passed, so later changes to the caller's array show up
      /// in this request.
      /// </summary>
      public ISDUReq_t(UInt16 ind, UInt16 sbind, byte[] dat, ISDUDirection_t dir, ISDUReqType_t rtype)
      {
        index = ind;
        subindex = sbind;
        data = dat;
        reqtype = rtype;
        direction = dir;
      }
    }
    /// <summary>
    /// Read-only after construction, since the properties have getters only; CycleTime is held as
    /// text, not as a number.
    /// </summary>
    [Serializable]
    public class PortConfig_t
    {
      private int _targetMode;
      private int _portCycle;
      private int _backupLevel;
      private string _cycleTime;

      public string CycleTime
      {
        get { return _cycleTime; }
      }
      public int BackupLevel
      {
        get { return _backupLevel; }
      }
      public int TargetMode
      {
        get { return _targetMode; }
      }
      public int PortCycle
      {
        get { return _portCycle; }
      }
      /// <summary>
      /// The parameters share the field names, so the this. prefix is what makes each line assign
      /// the field instead of the parameter to itself.
      /// </summary>
      public PortConfig_t(int _targetMode, int _portCycle, int _backupLevel, string _cycleTime)
      {
        this._targetMode = _targetMode;
        this._portCycle = _portCycle;
        this._backupLevel = _backupLevel;
        this._cycleTime = _cycleTime;
      }
    }
    [Serializable]
    public class PortTabPageConfig_t
    {
      private IOLinkDeviceDescription_t _ioddModel;
      private PortConfig_t _deviceConfiguration;
      private DeviceVariant_t _deviceVariant;
      private Bitmap _deviceSymbol;

      public Bitmap DeviceSymbol
      {
        get { return _deviceSymbol; }
        set { _deviceSymbol = value; }
      }

      public DeviceVariant_t DeviceVariant
      {
        get { return _deviceVariant; }
        set { _deviceVariant = value; }
      }
      /// <summary>
      /// True exactly when an IODD model is set; the parameterless constructor leaves every field
      /// null, so it starts false.
      /// </summary>
      public bool HasDeviceFlag
      {
        get { return (_ioddModel != null); }
      }
      public PortConfig_t DeviceConfiguration
      {
        get { return _deviceConfiguration; }
        set { _deviceConfiguration = value; }
      }
      public IOLinkDeviceDescription_t IoddModel
      {
        get { return _ioddModel; }
        set { _ioddModel = value; }
      }
      public PortTabPageConfig_t(IOLinkDeviceDescription_t ioddModel, DeviceVariant_t deviceVariant, Bitmap deviceImage, PortConfig_t _deviceConfiguration)
      {
        this._ioddModel = ioddModel;
        this._deviceSymbol = deviceImage;
        this._deviceVariant = deviceVariant;
        this._deviceConfiguration = _deviceConfiguration;
      }

      public PortTabPageConfig_t()
      {
      }
    }
    /// <summary>
    /// One recorded PHY event: when it happened, which event code, and the ASIC byte passed in as
    /// a.
    /// </summary>
    [Serializable]
    public class MasterPHYEvents_t
    {
      
      public DateTime time;
      public E_MASTER_PHY_EVENTS_t e_phyEvents;
      public byte asic;

      public MasterPHYEvents_t(DateTime t, E_MASTER_PHY_EVENTS_t e, byte a)
      {
        time = t;
        e_phyEvents = e;
        asic = a;
      }
    }

    #region Settings with Serialization and Deserialization Logic 
    /// <summary>
    /// Holds application settings in memory and mirrors them in an XML file whose Settings root
    /// holds General, Apperance, Parameteriation, IODD_Checkers, MaximConfiguration and
    /// IolfwLocation elements.
    /// </summary>
    [Serializable]
    public sealed class ControlToolSettings_t
    {      
      private bool _pinDeviceControl;
      private bool _pinEvent;
      private bool _enableSyncReadWrite;
      private bool _isMaximMasterSelected;
      private E_SIO_DI_SENSORTYPE[] _maximDISettings;
      private E_SIO_DO_SENSORTYPE[] _maximDOSettings;
      private bool _useParamDownloadStore;
      private bool _enableEMCTestMode;
      /// <summary>
      /// Size of the Maxim DI/DO arrays and the number of port entries the writer writes.
      /// </summary>
      private int MaximumNumberOfPorts = 8;

      /// <summary>
      /// Starts empty; the file constructor replaces it from IolfwLocation or with the fallback
      /// folder.
      /// </summary>
      private string _iolfwExtractionLocation = "";
      public string IolfwExtractionLocation
      {
        get { return _iolfwExtractionLocation; }
        set { _iolfwExtractionLocation = value; }
      }

      public bool EnableEMCTestMode
      {
        get { return _enableEMCTestMode; }
        set { _enableEMCTestMode = value; }
      }

      public bool UseParamDownloadStore
      {
        get { return _useParamDownloadStore; }
        set { _useParamDownloadStore = value; }
      }

      public E_SIO_DO_SENSORTYPE[] MaximDOSettings
      {
        get { return _maximDOSettings; }
        set { _maximDOSettings = value; }
      }

      public E_SIO_DI_SENSORTYPE[] MaximDISettings
      {
        get { return _maximDISettings; }
        set { _maximDISettings = value; }
      }

      public bool IsMaximMasterSelected
      {
        get { return _isMaximMasterSelected; }
        set { _isMaximMasterSelected = value; }
      }

      public bool EnableSyncReadWrite
      {
        get { return _enableSyncReadWrite; }
        set { _enableSyncReadWrite = value; }
      }
      public bool PINEvent
      {
        get { return _pinEvent; }
        set { _pinEvent = value; }
      }
      public bool PINDeviceControl
      {
        get { return _pinDeviceControl; }
        set { _pinDeviceControl = value; }
      }

      //constructor
      public ControlToolSettings_t()
      {
        // Leaves both Maxim arrays null and every other flag false; only the file constructor
        // allocates the arrays.
        _pinDeviceControl = true;
      }

      //constructor
      public ControlToolSettings_t(String configFile)
      {
        // Field initializers run before this body, so MaximumNumberOfPorts is already 8 and each
        // array gets eight entries holding the enum's zero value.
        _maximDISettings = new E_SIO_DI_SENSORTYPE[MaximumNumberOfPorts];
        _maximDOSettings = new E_SIO_DO_SENSORTYPE[MaximumNumberOfPorts];
        
        if (File.Exists(configFile))
        {

          XmlDocument doc = new XmlDocument();

          XmlReaderSettings settings = new XmlReaderSettings();
          // Comments are kept as nodes; under Settings their name is "#comment", which matches no
          // branch below, so they are passed over.
          settings.IgnoreComments = false;
          try
          {
            using (XmlReader reader = XmlReader.Create(configFile, settings))
            {
              doc.Load(reader);
            }
            //reading XML file
            XmlNodeList individualConfigNodelist = doc.GetElementsByTagName("Settings");

            // Takes the first Settings element; without one the indexer yields null and the
            // exception goes to the outer catch. Children are matched by name in any order, and
            // unknown names are skipped.
            foreach (XmlNode subNode in individualConfigNodelist[0].ChildNodes)
            {
              if (subNode.Name.Equals("Apperance"))
              {              
                // Compared with the exact text "True", which is what bool.ToString writes; "true"
                // or any other text reads as false, and a missing attribute here throws into the
                // outer catch.
                _pinDeviceControl = subNode.Attributes["PINDeviceControl"].Value == "True" ? true : false;
                _pinEvent = subNode.Attributes["PINEvent"].Value == "True" ? true : false;               
              }
              else if (subNode.Name.Equals("General"))
              {
                _enableEMCTestMode = subNode.Attributes["EnableEMCTestMode"].Value == "True"? true: false;
              }
              else if (subNode.Name.Equals("Parameteriation"))
              {
                // Always true after loading: the EnableSyncReadWrite attribute the writer stores
                // is not read back.
                _enableSyncReadWrite = true;

                // Unlike the other attributes, a missing UseParamDownloadStore is tolerated and
                // defaults to true.
                if (subNode.Attributes["UseParamDownloadStore"] != null)
                {
                  _useParamDownloadStore = subNode.Attributes["UseParamDownloadStore"].Value == "True" ? true : false;
                }
                else
                {
                  _useParamDownloadStore = true;
                }
              }
              else if (subNode.Name == "IODD_Checkers")
              {
                // This inner catch keeps a missing checker attribute from reaching the outer
                // catch; it replaces the catalog's shared CheckersPaths array whole with two fixed
                // default paths, dropping a V11 value already read.
                try
                {
                  IODDCatalog.CheckersPaths[(int)SolvoTra.IOLink.IODD.Types.IODD_Version_t.V1_1] = subNode.Attributes["V11"].Value;
                  IODDCatalog.CheckersPaths[(int)SolvoTra.IOLink.IODD.Types.IODD_Version_t.V1_0] = subNode.Attributes["V10"].Value;
                }
                catch
                {
                  IODDCatalog.CheckersPaths = new String[2] { @"C:\Program Files (x86)\IO-Link Community\IODD V1.0.1 Checker\IODDChecker.exe", @"C:\Program Files (x86)\IO-Link Consortium\IODD V1.1 Checker\IODDChecker.exe" };
                }
              }
              else if (subNode.Name.Equals("MaximConfiguration"))
              {                
                _isMaximMasterSelected = subNode.Attributes["IsMaximMasterSelected"].Value == "True" ? true : false;

                // Port entries are read only when the Maxim master is selected, matching the
                // writer, which writes them only then.
                if (_isMaximMasterSelected)
                {
                  for (int count = 0; count < MaximumNumberOfPorts; count++)
                  {
                    // Children are taken by position, not by name, and parsed with Enum.Parse from
                    // the member names the writer stored; fewer than eight children or an unknown
                    // name throws into the outer catch.
                    _maximDISettings[count] = (E_SIO_DI_SENSORTYPE)Enum.Parse(typeof(E_SIO_DI_SENSORTYPE), subNode.ChildNodes[count].Attributes["DIMode"].Value);
                    _maximDOSettings[count] = (E_SIO_DO_SENSORTYPE)Enum.Parse(typeof(E_SIO_DO_SENSORTYPE), subNode.ChildNodes[count].Attributes["DOMode"].Value);
                  }
                }
              }
              else if (subNode.Name.Equals("IolfwLocation"))
              {
                _iolfwExtractionLocation = subNode.Attributes["location"].Value;
              }
            }

            // Without an IolfwLocation element, or with an empty location, the location falls back
            // to a fixed folder under the roaming application data, plus an "extract" subfolder.
            // Directory errors are ignored and the path is kept anyway. The file is not rewritten
            // here, so this fallback is recomputed on every load until the settings are saved.
            if (doc.SelectSingleNode("//IolfwLocation") == null || string.IsNullOrEmpty(_iolfwExtractionLocation))
            {
              _iolfwExtractionLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SolvoTra GmbH");
              string extractLocation = Path.Combine(_iolfwExtractionLocation, "extract");
              try
              {
                if (!Directory.Exists(_iolfwExtractionLocation))
                {
                  Directory.CreateDirectory(_iolfwExtractionLocation);
                }
                if (!Directory.Exists(extractLocation))
                {
                  Directory.CreateDirectory(extractLocation);
                }
              }
              catch
              {
              }
            }
          }
          catch
          {
            // something went wrong while opening configuration file, create a new configuration file. 
            _isMaximMasterSelected = false;
            // Reached on any load failure, such as malformed XML or a missing attribute; fields
            // read before the failure keep their values, and the file is rebuilt from the current
            // fields.
            _useParamDownloadStore = true;
            CreateApplicationConfiguration(configFile);
          }

          //End of reading XML file
        }
        else
        {
          // No file yet: set defaults and write a new one. The extraction location keeps its
          // initial empty value here, so the written IolfwLocation is empty and the next load
          // falls back to the application data folder.
          _isMaximMasterSelected = false;
          _useParamDownloadStore = true;
          _pinDeviceControl = true;
          _pinEvent = false;
          _enableSyncReadWrite = true;
          CreateApplicationConfiguration(configFile);
        }
      }

      //serialization logic goes through here
      private XmlAttribute CreateAttribute(XmlDocument xmlDocument, String attributeName, String attributeValue)
      {
        // Creates an attribute owned by the given document with its value set, ready to append to
        // one of that document's elements.
        XmlAttribute attribute = xmlDocument.CreateAttribute(attributeName);
        attribute.Value = attributeValue;

        return attribute;
      }

      /// <summary>
      /// Replaces configFile with the current in-memory settings: it deletes the file, builds the
      /// document element by element, then saves it.
      /// </summary>
      public void CreateApplicationConfiguration(String configFile)
      {
        try
        {
          File.Delete(configFile);

          XmlDocument myXmlDocument = new XmlDocument();
          XmlDeclaration xmldecl = myXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
          // The document is still empty, so root is null and InsertBefore puts the declaration
          // first, ahead of the Settings element appended next.
          XmlElement root = myXmlDocument.DocumentElement;
          myXmlDocument.InsertBefore(xmldecl, root);

          XmlNode newNode = myXmlDocument.CreateNode(XmlNodeType.Element, "Settings", string.Empty);
          myXmlDocument.AppendChild(newNode);

          //General node start
          XmlElement generalNode = myXmlDocument.CreateElement(string.Empty, "General", string.Empty);
          generalNode.Attributes.Append(CreateAttribute(myXmlDocument, "EnableEMCTestMode", EnableEMCTestMode.ToString()));
          newNode.AppendChild(generalNode);

          //Apperance node start
          XmlElement apperanceNode = myXmlDocument.CreateElement(string.Empty, "Apperance", string.Empty);
          apperanceNode.Attributes.Append(CreateAttribute(myXmlDocument, "PINDeviceControl", _pinDeviceControl.ToString() ));                 
          apperanceNode.Attributes.Append(CreateAttribute(myXmlDocument, "PINEvent", _pinEvent.ToString()));          
          newNode.AppendChild(apperanceNode);
          //Apperance node end

          //Parameterization node start
          XmlElement parameteriationNode = myXmlDocument.CreateElement(string.Empty, "Parameteriation", string.Empty);
          parameteriationNode.Attributes.Append(CreateAttribute(myXmlDocument, "EnableSyncReadWrite", _enableSyncReadWrite.ToString() ));
          parameteriationNode.Attributes.Append(CreateAttribute(myXmlDocument, "UseParamDownloadStore", _useParamDownloadStore.ToString()));
          newNode.AppendChild(parameteriationNode);
          //Parameterization node end

          //IODD Checkers section start
          XmlElement ioddCheckersElement = myXmlDocument.CreateElement(string.Empty, "IODD_Checkers", string.Empty);
          // Reads the catalog's static CheckersPaths, so the file stores whatever paths are
          // current in memory, including the defaults the loader's fallback may have set.
          ioddCheckersElement.Attributes.Append(CreateAttribute(myXmlDocument, "V11", IODDCatalog.CheckersPaths[(int)SolvoTra.IOLink.IODD.Types.IODD_Version_t.V1_1]));
          ioddCheckersElement.Attributes.Append(CreateAttribute(myXmlDocument, "V10", IODDCatalog.CheckersPaths[(int)SolvoTra.IOLink.IODD.Types.IODD_Version_t.V1_0]));
          newNode.AppendChild(ioddCheckersElement);

          //Maxim Master configuration node start
          XmlElement maximConfigNode = myXmlDocument.CreateElement(string.Empty, "MaximConfiguration", string.Empty);
          maximConfigNode.Attributes.Append(CreateAttribute(myXmlDocument, "IsMaximMasterSelected", _isMaximMasterSelected.ToString()));
          if (_isMaximMasterSelected)
          {
            for (int count = 0; count < MaximumNumberOfPorts; count++)
            {
              // Elements are named Port1 to Port8, but the loader reads them by position, so their
              // order here must stay the same as the array order.
              XmlElement eachPortDetails = myXmlDocument.CreateElement(string.Empty, string.Format("Port{0}", (count + 1).ToString()), string.Empty);
              eachPortDetails.Attributes.Append(CreateAttribute(myXmlDocument, "DIMode", _maximDISettings[count].ToString()));
              eachPortDetails.Attributes.Append(CreateAttribute(myXmlDocument, "DOMode", _maximDOSettings[count].ToString()));
              maximConfigNode.AppendChild(eachPortDetails);
            }
          }
          newNode.AppendChild(maximConfigNode);
          //Maxim Master configuration node end

          //IOLFW Extraction location
          XmlElement iolfw = myXmlDocument.CreateElement(string.Empty, "IolfwLocation", string.Empty);
          // Booleans and enums throughout are written with ToString, giving "True"/"False" and
          // member names that the loader's comparisons and Enum.Parse expect.
          iolfw.Attributes.Append(CreateAttribute(myXmlDocument, "location", _iolfwExtractionLocation.ToString()));
          newNode.AppendChild(iolfw);

          myXmlDocument.Save(configFile);
        }
        catch (Exception e)
        {
          // Errors are only printed to debug output and not rethrown, so a failed write leaves the
          // caller with its in-memory settings and possibly no file on disk.
          Debug.Print(e.Message);
        }
      }


    }
    #endregion
  }
}

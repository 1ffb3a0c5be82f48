/*
 * Declares plain serializable data holders for the parsed device description, grouped into regions
 * labelled V1.0, V1.1 and V1.2, with no parsing or checking logic of their own. The types nest:
 * process data entries hold in and out descriptions that each own a Data_type_t, Device_Function_t
 * owns the variable and process data collections, and IOlink_Test_t owns seven config slots. Some
 * list and object fields are created by initializers or constructors so callers can add to them at
 * once, while others start null and must be assigned before use. No state is shared between
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace IODD_PARSER_V2
{
    #region V1.0
    /// <summary>
    /// Nothing here ties the datatype enum to the three member objects; the enum starts at its zero
    /// value and all three objects start null, so readers must check which one was filled in.
    /// </summary>
    [Serializable]
    public class Data_type_t
    {
        public E_DATA_TYPE_t datatype;
        public SimpleDatatypeT_t simpledatatypet;
        public ComplexDatatypeT_t complexdatatypet;
        public ProcessDataUnionT_t processdatauniont;

        string _stream;
        public string Stream { get => _stream; set => _stream = value; }

    }
    /// <summary>
    /// The enum and both child objects are independent fields; arrayt and recordt start null.
    /// </summary>
    [Serializable]
    public class ComplexDatatypeT_t
    {
        public E_COMPLEXDATA_TYPE_t complexdatatype;
        public ArrayT_t arrayt;
        public RecordT_t recordt;
    }
    /// <summary>
    /// Has no members, so an instance carries no data beyond its type.
    /// </summary>
    [Serializable]
    public class ProcessDataUnionT_t
    {

    }
    /// <summary>
    /// singlevalues starts null; a reader must assign a list before adding values.
    /// </summary>
    [Serializable]
    public class BooleanT_t
    {
        string _id;
        public List<SingleValue_t> singlevalues;
        public string Id { get => _id; set => _id = value; }
    }


    /// <summary>
    /// bitlength is a ushort, so it holds 0 to 65535; both lists start null.
    /// </summary>
    [Serializable]
    public class IntegerT_t
    {
        string _id;
        public ushort bitlength;
        public List<SingleValue_t> singlevalues;
        public List<ValueRange_t> value_range;
        public string Id { get => _id; set => _id = value; }
    }
    /// <summary>
    /// Same shape as IntegerT_t, kept as a separate type so signed and unsigned definitions can be
    /// told apart by type.
    /// </summary>
    [Serializable]
    public class UIntegerT_t
    {
        string _id;
        public ushort bitlength;
        public List<SingleValue_t> singlevalues;
        public List<ValueRange_t> value_range;
        public string Id { get => _id; set => _id = value; }
    }
    /// <summary>
    /// Unlike the integer types, it has no bitlength field.
    /// </summary>
    [Serializable]
    public class Float32T_t
    {
        string _id;
        public List<SingleValue_t> singlevalues;
        public List<ValueRange_t> value_range;
        public string Id { get => _id; set => _id = value; }
    }
    [Serializable]

    public class StringT_t
    {
        /// <summary>
        /// fixedlength is a ushort, and it is 0 until set.
        /// </summary>
        string _id; public ushort fixedlength;
        public string encoding;
        public string Id { get => _id; set => _id = value; }
    }
    [Serializable]

    public class OctetStringT_t
    {
        string _id; public ushort fixedlength;
        public string Id { get => _id; set => _id = value; }

    }
    [Serializable]

    public class TimeT_t
    {
        string _id;
        public string Id { get => _id; set => _id = value; }
    }
    [Serializable]
    public class TimeSpanT_t
    {
        string _id;
        public string Id { get => _id; set => _id = value; }
    }
    /// <summary>
    /// Wraps a single enum so it can be stored and serialized as its own object.
    /// </summary>
    [Serializable]
    public class ValueStateWrapper
    {
        public E_VALUE_STATE_t ValueState;

        /// <summary>
        /// Der Standardkonstruktor von ValueStateWrapper.
        /// </summary>
        public ValueStateWrapper()
        {
            // Sets Default explicitly rather than leaving the enum at its zero value.
            ValueState = E_VALUE_STATE_t.Default;
        }

    }
    /// <summary>
    /// record_item starts null and subindexaccesssupported starts false, which differs from
    /// Record_t, where the list is created and the flag defaults to true.
    /// </summary>
    [Serializable]

    public class RecordT_t
    {
        string _id;
        public ushort bitlength;
        public List<RecordItem_t> record_item;
        public bool subindexaccesssupported;
        public string Id { get => _id; set => _id = value; }
    }
    [Serializable]

    public class Variable_t_v10
    {
        /// <summary>
        /// single_values is created by its initializer and recorditemnfos by the constructor, so
        /// both start empty; record, value_range and data_type_ref start null and dynamic starts
        /// false.
        /// </summary>
        public string id;
        public AccessRights_t accessRights;
        public string index;
        public E_DATA_TYPE_t datatype;
        public Data_type_ref_t data_type_ref;
        public ushort fixedlength;
        public int bitlenght;
        public int defaultvalue;
        public Boolean dynamic = false;
        public List<RecordItemInfo_t> recorditemnfos;
        public List<SingleValue_t> single_values = new List<SingleValue_t>();
        public Record_t record;
        public ValueRange_t value_range;
        public string description;
        public string name;
        public Variable_t_v10()
        {
            recorditemnfos = new List<RecordItemInfo_t>();
        }
    }
    [Serializable]
    public class RecordItemInfo_t
    {
        public ushort subindex;
        /// <summary>
        /// The default value is kept as text, so converting it to the variable's data type is left
        /// to the code that reads it.
        /// </summary>
        public string defaultValue;
    }
    [Serializable]
    public class Record_t
    {
        public int bitlenght;
        /// <summary>
        /// Defaults to true, so a record whose source gives no value is treated as supporting
        /// subindex access.
        /// </summary>
        public Boolean subindexaccesssupported = true;
        public List<RecordItem_t> record_items;
        public Record_t()
        {
            record_items = new List<RecordItem_t>();
        }
    }
    [Serializable]
    public class StdSingleValueRef_t
    {
        public string value;

    }
    [Serializable]

    public class ValueRange_t
    {
        /// <summary>
        /// Both bounds are kept as strings, for example "0" and "255", so any numeric comparison
        /// needs parsing first.
        /// </summary>
        public string lowervalue;
        public string uppervalue;
        /// <summary>
        /// Pre-filled with a Name_t whose text and id are "-", so name is never null after
        /// construction.
        /// </summary>
        public Name_t name = new Name_t();
    }
    /// <summary>
    /// Adds no members; it inherits the bounds and the pre-filled name.
    /// </summary>
    [Serializable]

    public class StdValueRangeRef_t : ValueRange_t
    {

    }
    [Serializable]

    public class SingleValue_t
    {
        public string value;
        /// <summary>
        /// Unlike ValueRange_t, name starts null here.
        /// </summary>
        public Name_t name;
    }
    [Serializable]

    public class Process_Data_inout_t
    {
        public string id;
        public ushort bitLength;
        /// <summary>
        /// Each instance gets its own Data_type_t, but the objects inside that data type still
        /// start null.
        /// </summary>
        public Data_type_t datatype = new Data_type_t();
        public Name_t name;
    }
    [Serializable]
    public class Process_Data_condition_t
    {
        public string variableid;
        public ushort subindex;
        public string value;
        public string variable_name;
    }
    /// <summary>
    /// condition, processdatain and processdataout all start null, so an entry without a condition
    /// leaves that field null.
    /// </summary>
    [Serializable]
    public class ProcessData_t
    {
        public string id;
        public Process_Data_condition_t condition;
        public Process_Data_inout_t processdatain;
        public Process_Data_inout_t processdataout;
    }
    [Serializable]
    public class Process_data_collection_t
    {
        public List<ProcessData_t> processdata = new List<ProcessData_t>();
    }
    /// <summary>
    /// All seven slots are created at construction; slots 4 and 7 use their own types, while the
    /// rest share Config_t.
    /// </summary>
    [Serializable]
    public class IOlink_Test_t
    {
        public Config_t config1 = new Config_t();
        public Config_t config2 = new Config_t();
        public Config_t config3 = new Config_t();
        public Config4_t config4 = new Config4_t();
        public Config_t config5 = new Config_t();
        public Config_t config6 = new Config_t();
        public Config7_t config7 = new Config7_t();
    }

    [Serializable]
    public class Config_t
    {
        public ushort index;
        /// <summary>
        /// Starts as an empty list of raw bytes; index stays 0 until set.
        /// </summary>
        public List<byte> testValue = new List<byte>();
    }

    [Serializable]
    public class Config4_t
    {
        public List<ushort> blockparameters = new List<ushort>();
    }

    [Serializable]
    public class Config7_t
    {
        public ushort index;
        /// <summary>
        /// Starts null, unlike the lists in the other config types.
        /// </summary>
        public List<Eventtrigger_t> event_trigger;
    }
    [Serializable]
    public class Eventtrigger_t
    {
        public ushort appearValue;
        public ushort disappearValue;
    }
    [Serializable]
    public class LocalParametrization_t
    {
        /// <summary>
        /// Defaults to not supported at index 0.
        /// </summary>
        public bool supported = false;
        public ushort index = 0;
    }
    [Serializable]
    public class DeviceFeatures_t
    {
        /// <summary>
        /// The capability flags default to true and the comments default to "-", while the serial
        /// number and revision strings default to empty strings.
        /// </summary>
        public Boolean eventGeneratingSupported = true;
        public Boolean eventsByISDU = true;
        public Boolean pdInvalidEventGeneratingSupported = true;
        public string eventGeneratingComment = "-";
        public string pdInvalidEventGeneratingComment = "-";
        public Boolean isdu16bitIndexSupported = true;
        public string serialNumber = "";
        public string firmwareRev = "";
        public string hardwareRev = "";
    }

    [Serializable]
    public class ParameterSet_t
    {
        public ushort index;
        public string name;
        public string type;

        // Value of uinteger or int type
        public byte[] value1;
        // Value of string type
        public byte[] value2;
        /// <summary>
        /// Marks whether this parameter belongs to the set; it is set only through the constructor
        /// argument.
        /// </summary>
        public bool included;

        /// <summary>
        /// Stores the given arrays by reference, so later changes a caller makes to v1 or v2 show
        /// up in this object.
        /// </summary>
        public ParameterSet_t(ushort i, string n, string t, byte[] v1, byte[] v2, bool inc)
        {
            index = i;
            name = n;
            type = t;
            value1 = v1;
            value2 = v2;
            included = inc;
        }
    }

    [Serializable]
    public class DeviceProperties_t
    {
        /// <summary>
        /// All four feature flags default to false, and the profile characteristic list starts
        /// empty.
        /// </summary>
        public bool spdu = false;
        public bool ds = false;
        public bool bp = false;
        public bool pc = false;
        public List<ushort> profile_characteristic = new List<ushort>();
    }

    [Serializable]
    public class AccessLocks
    {
        public bool parameter = false;
        public bool dataStorage = false;
        public bool localParameterization = false;
        public bool localUserInterface = false;
        /// <summary>
        /// Overwrites all four locks in one call, in argument order: parameter, data storage, local
        /// parameterization, local user interface.
        /// </summary>
        public void Set(bool p, bool ds, bool lp, bool lui)
        {
            parameter = p;
            dataStorage = ds;
            localParameterization = lp;
            localUserInterface = lui;
        }
    }

    [Serializable]
    public class Checker_t
    {
        public string checker;
        public string version;
    }

    [Serializable]
    public class Stamp_t
    {
        public string crc;
        /// <summary>
        /// The checker object is created up front, so its checker and version strings can be
        /// assigned directly; they start null.
        /// </summary>
        public Checker_t checker = new Checker_t();
    }
    [Serializable]
    public class Device_Variant_t
    {
        public string Hardwarerevision;
        public string firmwareRevision;
        public string deviceSymbol;
        public string deviceIcon;
        public string productId;
        public string ProductName;
        public string ProductText;
    }
    [Serializable]
    public class Basic_presentation_data_t
    {
        public string Vendor;
        public string VendorID;
        public string VendorText;
        public string VendorUrl;
        public string Device;
        public string DeviceID;
        public string DeviceFamily;
        /// <summary>
        /// FunctionID defaults to the text "0", while every other string here starts null.
        /// </summary>
        public string FunctionID = "0";
        public string iolinkversion;
        /// <summary>
        /// Variants are collected in a list that starts empty.
        /// </summary>
        public List<Device_Variant_t> device_variants = new List<Device_Variant_t>();
        public string Bitrate;
        public string SIO;
        public string mincycletime;
        public string VendorLogo;
        public string document_version;
        public string date_of_creation;
    }

    [Serializable]
    public class Document_Info_t
    {
        public string version;
        public string releasedate;
        public string copyright;
    }

    [Serializable]
    public class ISO_Reference_t
    {
        public string part;
        public string edition;
        public string profiletechnology;
    }

    [Serializable]
    public class Profile_Header_t
    {
        public string profileidentification;
        public string profilerevision;
        public string profilename;
        public string profilesource;
        public string profileclassid;
        public ISO_Reference_t reference;
    }

    [Serializable]
    public class Profile_Body_t
    {
        public Device_Identity_t device_identity;
        public Device_Function_t device_function;
    }

    /// <summary>
    /// Sealed, so no type can derive from it.
    /// </summary>
    [Serializable]
    public sealed class Device_Identity_t
    {
        public string vendorname;
        public string vendorid;
        public string deviceid;
    }

    [Serializable]
    public class Device_Function_t
    {
        /// <summary>
        /// Both collections are created on construction, so a device function is never missing
        /// either one.
        /// </summary>
        public Variable_Collection_t variable_collection = new Variable_Collection_t();
        public Process_data_collection_t process_data_collection = new Process_data_collection_t();
    }

    [Serializable]
    public class AccessRights_t
    {
        public bool read = false;
        public bool write = false;
    }

    [Serializable]
    public class Name_t
    {
        public string textid = "-";
        public string name = "-";
    }
    #endregion

    #region V1.1
    [Serializable]
    public class CommNetworkProfile_t
    {
        /// <summary>
        /// Cycle time, revision and bitrate are kept as strings and are not parsed here.
        /// </summary>
        public string type;
        public string mincycletime;
        public string revision;
        public string bitrate;
        public string msequencecapability;
        /// <summary>
        /// Both flags default to false when no value is assigned.
        /// </summary>
        public bool siosupported;
        public bool compatibleWith;
    }
    #endregion

    #region V1.2
    [Serializable]
    public class Direct_parameter_page_1_t
    {
        /// <summary>
        /// Single-byte fields hold 0 to 255, while MsequenceCapability is widened to a ushort.
        /// </summary>
        public byte MinCycleTime;
        public ushort MsequenceCapability;
        public byte RevisionID;
        public byte ProcessDataIn;
        public byte ProcessDataOut;
        /// <summary>
        /// The ID fields are byte arrays that start null, and this code does not fix their length.
        /// </summary>
        public byte[] VendorID;
        public byte[] DeviceID;
        public byte[] FunctionID;
    }

    [Serializable]
    public class MenuSet_t
    {
        /// <summary>
        /// Backing fields for the User and Menu properties, which read and write them without
        /// checks.
        /// </summary>
        E_MENUSET_MENU_t _e_menu;
        E_MENUSET_USER_t _e_user;


        public E_MENUSET_USER_t User { get => _e_user; set => _e_user = value; }
        public E_MENUSET_MENU_t Menu { get => _e_menu; set => _e_menu = value; }
    }
    #endregion

}

/*
 * Parses a device description XML file into an object model, then serves and updates the current
 * values of its variables by index and subindex. The constructor makes sure the shared unit-code
 * and standard-event tables are loaded and builds a text table from the primary language. It then
 * reads, in this order: basic data and features, variables, process data, events, and the user
 * interface, and builds one menu model per user role last. The order matters because conditions
 * look up variables that have already been read, and the menu models need the resolved submenus.
 * Values live in the currentValue fields of the simple datatypes and in the array element slots;
 * every lookup, fill and raw conversion reaches them through ItemType, GetItemValue and
 * SetItemValue. The XML helpers return null or an empty sequence for a missing element, so absent
 * optional parts leave fields null, and numbers parsed from a missing attribute with Convert
 * become 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// Reads a device description (IODD V1.1) into the V2 model: basic data, properties, variables
    /// (standard variables resolved from the standard definitions), process data, events (standard
    /// events from StandardEventReader), the user interface menus (units from UnitCodeReader) and
    /// the menu models of the three user roles.
    /// </summary>
    [Serializable]
    public class IODD_PARSER_V2
    {
        /// <summary>
        /// The namespace of the xsi:type attribute, which TypeOf reads to tell datatypes apart.
        /// </summary>
        private const string XSI_NAMESPACE = "http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>
        /// A path below the common application data folder. LoadStandardDefinitions appends it with
        /// plain concatenation, so its leading backslash supplies the separator.
        /// </summary>
        private const string STANDARD_DEFINITIONS_FILE = "\\SolvoTra GmbH\\IO-Link\\Standards\\IODD-StandardDefinitions1.1.xml";

        /// <summary>
        /// Created here so that a section missing from the file leaves an empty object rather than
        /// null for the readers and callers.
        /// </summary>
        public Basic_presentation_data_t Basic = new Basic_presentation_data_t();
        public DeviceProperties_t Properties = new DeviceProperties_t();
        public Variable_Collection_t Variable_Collection = new Variable_Collection_t();
        public Process_data_collection_t Process_Data_Collection = new Process_data_collection_t();
        public UserInterface_t UserInterface = new UserInterface_t();
        public Event_Collection_t EventCollection = new Event_Collection_t();

        /// <summary>
        /// The constructor replaces these with models built from the role menu sets; the initial
        /// values only hold until then.
        /// </summary>
        public MenuRoleModel_t ObserverMenuModel = new MenuRoleModel_t();
        public MenuRoleModel_t MaintenanceMenuModel = new MenuRoleModel_t();
        public MenuRoleModel_t SpecialistMenuModel = new MenuRoleModel_t();

        /// <summary>
        /// The defaultValue of each simple variable and record item that gives one, for
        /// FillVariableValueWithDefaultData.
        /// </summary>
        private readonly List<KeyValuePair<SimpleDatatypeT_t, string>> _defaultValues = new List<KeyValuePair<SimpleDatatypeT_t, string>>();

        public List<Variable_t_v11> v11_variable
        {
            get { return Variable_Collection.v11_variables; }
        }

        public List<StdVariable_v11_t> v11_stdvariable
        {
            get { return Variable_Collection.v11_stdvariables; }
        }

        /// <summary>
        /// Reads the description file. The unit codes and standard events are read first if they
        /// have not been read yet.
        /// </summary>
        public IODD_PARSER_V2(string fileName)
        {
            // Both tables are static and shared by every parser. They are read here only when they
            // are still empty, because FindUnit and ReadEvents look units and standard events up
            // in them.
            if (UnitCodeReader.Collection == null)
            {
                UnitCodeReader.ReadUnitCodes();
            }
            if (StandardEventReader.StandardEventCollection.Count == 0)
            {
                StandardEventReader.ReadStdEvents();
            }

            XmlDocument document = XMLLoader.loadXML(fileName);
            XmlNode root = document.DocumentElement;
            // Maps text ids to primary-language strings; every ReadName call below resolves names
            // through this table.
            Dictionary<string, string> texts = ReadTexts(root);
            XmlNode profileBody = Child(root, "ProfileBody");
            XmlNode deviceFunction = Child(profileBody, "DeviceFunction");
            // Child returns null when its parent is null, so a root without ProfileBody also ends
            // up here.
            if (deviceFunction == null)
            {
                throw new IODDException("The file is no device description: " + fileName);
            }
            // This may be null. DatatypeNode then finds no referenced datatype and throws, so only
            // inline datatypes work without a collection.
            XmlNode datatypes = Child(deviceFunction, "DatatypeCollection");

            // Variables must be read before process data and the user interface, because
            // ReadCondition looks variable names up in Variable_Collection.
            ReadBasic(root, profileBody, deviceFunction, texts);
            ReadVariables(Child(deviceFunction, "VariableCollection"), texts, datatypes);
            ReadProcessData(Child(deviceFunction, "ProcessDataCollection"), texts, datatypes);
            ReadEvents(Child(deviceFunction, "EventCollection"), texts);
            ReadUserInterface(Child(deviceFunction, "UserInterface"), texts);

            // Built last, because they need the resolved submenus and role menu sets.
            // FindMenuVariable throws IODDVariableException for any menu entry that names an
            // unknown variable.
            ObserverMenuModel = BuildMenuRoleModel(UserInterface.ObserverRoleMenuSet);
            MaintenanceMenuModel = BuildMenuRoleModel(UserInterface.MaintenanceRoleMenuSet);
            SpecialistMenuModel = BuildMenuRoleModel(UserInterface.SpecialistRoleMenuSet);
        }

        /// <summary>
        /// A deep copy through binary serialization.
        /// </summary>
        public static T Clone<T>(T source)
        {
            // Every type in the object graph must be marked [Serializable], or Serialize throws.
            // AddItemModels uses this method to give each array element its own datatype object.
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, source);
                // The stream is rewound so that Deserialize reads from the start of what was just
                // written.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// The text of the value of a simple datatype at bitoffset in raw process data (offset 0 is
        /// the lowest bit of the last octet): "0"/"1" for a boolean, decimal numbers, the string.
        /// </summary>
        public static string GetProcessDataRecordFromComplexRaw(SimpleDatatypeT_t datatype, byte[] raw, int bitoffset)
        {
            // GetBits cuts GetBitLength bits out of raw starting at bitoffset, and RawToString
            // formats them. FillVariableValueWithReceivedData uses the same pair for record items
            // and array elements.
            return datatype.RawToString(SimpleDatatypeT_t.GetBits(raw, bitoffset, datatype.GetBitLength()));
        }

        public void ResetParameters()
        {
            Variable_Collection.ResetParameterStates();
        }

        public void ResetDSValues()
        {
            Variable_Collection.ResetDSStates();
        }

        public void InvalidateDS()
        {
            Variable_Collection.InactivateDS();
        }

        public Variable_t_v11 GetVariableFormID(string id)
        {
            return Variable_Collection.FindVariable(id);
        }

        #region Values of the variables
        /// <summary>
        /// The standard variable of an index, or else the device variable; null if neither exists.
        /// </summary>
        public Variable_t_v11 GetVariableByIndex(ushort index)
        {
            // A standard variable wins over a device variable with the same index. Received data,
            // set values and bit lengths for that index therefore all go to the standard variable.
            StdVariable_v11_t standardVariable = GetStdVariableByIndex(index);
            return (standardVariable != null) ? standardVariable.std_variable : GetDeviceVariableByIndex(index);
        }

        public StdVariable_v11_t GetStdVariableByIndex(ushort index)
        {
            // Linear search in file order, and the first match wins. The index text is parsed on
            // every call by IndexOf.
            return v11_stdvariable.FirstOrDefault(x => IndexOf(x.std_variable) == index);
        }

        public Variable_t_v11 GetDeviceVariableByIndex(ushort index)
        {
            return v11_variable.FirstOrDefault(x => IndexOf(x) == index);
        }

        /// <summary>
        /// Puts the default values of the description into the current values.
        /// </summary>
        public void FillVariableValueWithDefaultData()
        {
            foreach (KeyValuePair<SimpleDatatypeT_t, string> defaultValue in _defaultValues)
            {
                // Each key is the datatype object held in the model itself, so this writes the
                // text straight into that item's current value. A later entry for the same object
                // overwrites an earlier one. Array elements were never collected, so their slots
                // keep whatever they held.
                defaultValue.Key.currentValue = defaultValue.Value;
            }
        }

        /// <summary>
        /// Takes octets read from (or written to) the device as the current value of index and
        /// subindex; subindex 0 of a record or an array takes all its items.
        /// </summary>
        public void FillVariableValueWithReceivedData(byte[] data, int length, ushort index, ushort subindex)
        {
            Variable_t_v11 variable = GetVariableByIndex(index);
            if (variable == null)
            {
                return;
            }
            // Take clips the buffer to length. If length is larger than data.Length, only
            // data.Length octets are used.
            byte[] raw = data.Take(length).ToArray();
            // A non-zero subindex, or any non-complex variable, converts the whole buffer with one
            // item's datatype. When ItemType finds no such subindex (for example subindex 1 of a
            // simple variable), nothing is stored.
            if (subindex != 0 || variable.data_type.datatype != E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
            {
                SimpleDatatypeT_t type = ItemType(variable, subindex);
                if (type != null)
                {
                    SetItemValue(variable, subindex, type.RawToString(raw));
                }
                return;
            }
            ComplexDatatypeT_t complex = variable.data_type.complexdatatypet;
            if (complex.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
            {
                // Each item is cut from the whole record buffer at its own bitoffset;
                // subindexaccesssupported plays no part here.
                foreach (RecordItem_t item in complex.recordt.record_item)
                {
                    SimpleDatatypeT_t type = item.simpledatatype;
                    type.currentValue = type.RawToString(SimpleDatatypeT_t.GetBits(raw, item.bitoffset, type.GetBitLength()));
                }
                return;
            }
            ArrayT_t array = complex.arrayt;
            int elementBits = array.simpledatatype.GetBitLength();
            for (int i = 0; i < array.count; i++)
            {
                // Element i sits (count - 1 - i) elements above bit 0, so element 0 holds the
                // highest bits. Example: three 8-bit elements in octets {A, B, C}. For i = 0 the
                // offset is 16, giving A; for i = 2 the offset is 0, giving C.
                array.currentValue[i] = array.simpledatatype.RawToString(SimpleDatatypeT_t.GetBits(raw, (array.count - 1 - i) * elementBits, elementBits));
            }
        }

        /// <summary>
        /// The current value of index and subindex as the device takes it; with processData, the
        /// output process data of the process data index. Null for an unknown index or subindex.
        /// </summary>
        public byte[] GetRawVariableCurrentValue(ushort index, ushort subindex, bool processData)
        {
            if (processData)
            {
                // Here index is the position in the processdata list, not a parameter index. An
                // index out of range, or an entry without ProcessDataOut, gives null.
                Process_Data_inout_t output = (index < Process_Data_Collection.processdata.Count) ? Process_Data_Collection.processdata[index].processdataout : null;
                if (output == null)
                {
                    return null;
                }
                if (output.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE)
                {
                    return output.datatype.simpledatatypet.ToRaw(output.datatype.simpledatatypet.currentValue, true);
                }
                // A complex output is wrapped in a throwaway Variable_t_v11 so that its
                // GetRawVariableCurrentValue packs the record or array.
                return new Variable_t_v11 { data_type = output.datatype }.GetRawVariableCurrentValue();
            }
            Variable_t_v11 variable = GetVariableByIndex(index);
            if (variable == null)
            {
                return null;
            }
            if (subindex == 0)
            {
                // Subindex 0 returns the whole variable packed by Variable_t_v11, for records and
                // arrays as well as simple types.
                return variable.GetRawVariableCurrentValue();
            }
            SimpleDatatypeT_t type = ItemType(variable, subindex);
            // Otherwise a single item or element is converted on its own. An array element reads
            // its slot in arrayt.currentValue.
            return (type == null) ? null : type.ToRaw(GetItemValue(variable, subindex), true);
        }

        /// <summary>
        /// Sets the current value of index and subindex; with processData, of the output process
        /// data of the process data index, subindex counting its record items from 1. False, and
        /// nothing set, when the text is no value of the datatype.
        /// </summary>
        public bool SetCurrentValue(ushort index, ushort subindex, string value, bool processData)
        {
            Variable_t_v11 variable;
            if (processData)
            {
                Process_Data_inout_t output = (index < Process_Data_Collection.processdata.Count) ? Process_Data_Collection.processdata[index].processdataout : null;
                if (output == null)
                {
                    return false;
                }
                variable = new Variable_t_v11 { data_type = output.datatype };
                if (output.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX && output.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                {
                    List<RecordItem_t> items = output.datatype.complexdatatypet.recordt.record_item;
                    if (subindex < 1 || subindex > items.Count)
                    {
                        return false;
                    }
                    // Process data subindices count record items by their position in the list.
                    // Example: items declared with subindices 1, 5 and 9; subindex 2 picks the
                    // second item, and its own subindex 5 is used from here on.
                    subindex = items[subindex - 1].subindex;
                }
                else if (output.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE)
                {
                    // A simple output ignores the subindex it was given and always sets subindex
                    // 0. An array output keeps the subindex as an element number.
                    subindex = 0;
                }
            }
            else
            {
                variable = GetVariableByIndex(index);
                if (variable == null)
                {
                    return false;
                }
            }
            // ItemType rejects any subindex the variable lacks, including subindex 0 of an array
            // and of a record that has no such item. Whole complex values therefore can't be set
            // here.
            SimpleDatatypeT_t type = ItemType(variable, subindex);
            if (type == null)
            {
                return false;
            }
            try
            {
                // A trial conversion that only checks the text; its result is thrown away and the
                // text itself is stored. Only FormatException and OverflowException count as a bad
                // value, and any other exception from ToRaw propagates.
                type.ToRaw(value, true);
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
            SetItemValue(variable, subindex, value);
            return true;
        }

        /// <summary>
        /// The current value of index and subindex as text; empty where it is unknown.
        /// </summary>
        public string GetVariableValue(ushort index, ushort subindex)
        {
            Variable_t_v11 variable = GetVariableByIndex(index);
            // Formatted with the invariant culture, so stored floating-point numbers use a dot. A
            // null current value gives an empty string.
            return (variable == null || ItemType(variable, subindex) == null) ? string.Empty : Convert.ToString(GetItemValue(variable, subindex), CultureInfo.InvariantCulture);
        }

        public int GetVariableBitLength(ushort index, ushort subindex)
        {
            Variable_t_v11 variable = GetVariableByIndex(index);
            SimpleDatatypeT_t type = (variable == null) ? null : ItemType(variable, subindex);
            // Returns 0 for an unknown index or subindex. Subindex 0 of a record or array also
            // gives 0, because ItemType has no datatype there.
            return (type == null) ? 0 : type.GetBitLength();
        }

        /// <summary>
        /// The variables the menus of the role show, each once, that pass the filter and to which
        /// the menus leave the right ('R' or 'W').
        /// </summary>
        public List<Variable_t_v11> GetRestrictedParameters(MenuSet_t menuset, Func<Variable_t_v11, bool> filter, char right)
        {
            List<Variable_t_v11> parameters = new List<Variable_t_v11>();
            // Distinct makes a variable that several menus list count only once. Ids the variable
            // collection doesn't know are skipped.
            foreach (string id in UserInterface.GetEnabledVariablesUserRole(menuset.User).Distinct())
            {
                Variable_t_v11 variable = Variable_Collection.FindVariable(id);
                if (variable != null && filter(variable) && UserInterface.FindVariable_AccessRightRestriction(menuset, variable, right))
                {
                    parameters.Add(variable);
                }
            }
            return parameters;
        }

        private static int IndexOf(Variable_t_v11 variable)
        {
            ushort index;
            // The index attribute is decimal text. A missing or unparsable index gives -1, which
            // no ushort index ever equals.
            return ushort.TryParse(variable.index, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) ? index : -1;
        }

        /// <summary>
        /// The datatype of subindex 0 of a simple variable, of a record item or of an array
        /// element (subindex 1 to count); null where the variable has no such subindex.
        /// </summary>
        private static SimpleDatatypeT_t ItemType(Variable_t_v11 variable, ushort subindex)
        {
            if (variable.data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE)
            {
                return (subindex == 0) ? variable.data_type.simpledatatypet : null;
            }
            if (variable.data_type.datatype != E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
            {
                return null;
            }
            ComplexDatatypeT_t complex = variable.data_type.complexdatatypet;
            if (complex.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
            {
                // Items are matched on their declared subindex, not their position in the list; if
                // two items share a subindex, the first one wins.
                RecordItem_t item = complex.recordt.record_item.FirstOrDefault(x => x.subindex == subindex);
                return (item == null) ? null : item.simpledatatype;
            }
            // Arrays are 1-based: a count of 4 accepts subindices 1 to 4. All elements return the
            // same element datatype object, which is why element values are kept in
            // arrayt.currentValue and not on the datatype.
            return (subindex >= 1 && subindex <= complex.arrayt.count) ? complex.arrayt.simpledatatype : null;
        }

        private static bool IsArrayElement(Variable_t_v11 variable, ushort subindex)
        {
            return subindex != 0 && variable.data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX
                && variable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_ARRAYT;
        }

        private static object GetItemValue(Variable_t_v11 variable, ushort subindex)
        {
            // For anything other than an array element, the value is kept on the item's datatype.
            // ItemType must be non-null for this subindex, and every caller in this class checks
            // that first.
            return IsArrayElement(variable, subindex) ? variable.data_type.complexdatatypet.arrayt.currentValue[subindex - 1] : ItemType(variable, subindex).currentValue;
        }

        private static void SetItemValue(Variable_t_v11 variable, ushort subindex, object value)
        {
            if (IsArrayElement(variable, subindex))
            {
                variable.data_type.complexdatatypet.arrayt.currentValue[subindex - 1] = value;
            }
            else
            {
                ItemType(variable, subindex).currentValue = value;
            }
        }
        #endregion

        #region Reading the description
        private void ReadBasic(XmlNode root, XmlNode profileBody, XmlNode deviceFunction, Dictionary<string, string> texts)
        {
            XmlNode identity = Child(profileBody, "DeviceIdentity");
            // Attribute and Child pass null along, so a missing DeviceIdentity or child element
            // leaves these fields at null or at the Name_t default instead of throwing.
            Basic.Vendor = Attribute(identity, "vendorName");
            Basic.VendorID = Attribute(identity, "vendorId");
            Basic.DeviceID = Attribute(identity, "deviceId");
            Basic.VendorText = ReadName(Child(identity, "VendorText"), texts).name;
            Basic.VendorUrl = ReadName(Child(identity, "VendorUrl"), texts).name;
            Basic.VendorLogo = Attribute(Child(identity, "VendorLogo"), "name");
            Basic.Device = ReadName(Child(identity, "DeviceName"), texts).name;
            Basic.DeviceFamily = ReadName(Child(identity, "DeviceFamily"), texts).name;
            foreach (XmlNode variantNode in Children(Child(identity, "DeviceVariantCollection"), "DeviceVariant"))
            {
                Device_Variant_t variant = new Device_Variant_t();
                variant.productId = Attribute(variantNode, "productId");
                variant.deviceSymbol = Attribute(variantNode, "deviceSymbol");
                variant.deviceIcon = Attribute(variantNode, "deviceIcon");
                variant.ProductName = ReadName(Child(variantNode, "Name"), texts).name;
                variant.ProductText = ReadName(Child(variantNode, "Description"), texts).name;
                Basic.device_variants.Add(variant);
            }

            XmlNode documentInfo = Child(root, "DocumentInfo");
            Basic.document_version = Attribute(documentInfo, "version");
            Basic.date_of_creation = Attribute(documentInfo, "releaseDate");

            XmlNode profile = Child(root, "CommNetworkProfile");
            Basic.iolinkversion = Attribute(profile, "iolinkRevision");
            XmlNode physicalLayer = Child(Child(profile, "TransportLayers"), "PhysicalLayer");
            Basic.Bitrate = Attribute(physicalLayer, "bitrate");
            Basic.mincycletime = Attribute(physicalLayer, "minCycleTime");
            Basic.SIO = Attribute(physicalLayer, "sioSupported");
            string mSequenceCapability = Attribute(physicalLayer, "mSequenceCapability");
            // Only bit 0 of mSequenceCapability decides spdu, and the text must be decimal. For
            // example, 17 (0x11) gives true and 16 (0x10) gives false.
            Properties.spdu = mSequenceCapability != null && (Convert.ToInt32(mSequenceCapability) & 0x01) != 0;

            XmlNode features = Child(deviceFunction, "Features");
            // Only the literal text "true" counts; a missing attribute gives false.
            Properties.ds = Attribute(features, "dataStorage") == "true";
            Properties.bp = Attribute(features, "blockParameter") == "true";
            string profileCharacteristic = Attribute(features, "profileCharacteristic");
            if (profileCharacteristic != null)
            {
                // A space-separated list such as "16384 32768" adds two entries. A non-numeric
                // entry makes Convert.ToUInt16 throw and aborts the parse.
                foreach (string characteristic in profileCharacteristic.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Properties.profile_characteristic.Add(Convert.ToUInt16(characteristic));
                }
            }
            Properties.pc = Properties.profile_characteristic.Count > 0;
        }

        private void ReadVariables(XmlNode collection, Dictionary<string, string> texts, XmlNode datatypes)
        {
            XmlNode standardVariables = null;
            Dictionary<string, string> standardTexts = null;
            // Children are visited in document order, so both variable lists keep the file's
            // order, and the first-match index lookups depend on that order.
            foreach (XmlNode node in Children(collection, null))
            {
                if (node.LocalName == "StdVariableRef")
                {
                    // The standard definitions file is loaded only when the first StdVariableRef
                    // appears, and is then reused for the rest of the collection.
                    if (standardVariables == null)
                    {
                        XmlNode standardRoot = LoadStandardDefinitions();
                        standardVariables = Child(standardRoot, "VariableCollection");
                        standardTexts = ReadTexts(standardRoot);
                    }
                    string id = Attribute(node, "id");
                    // Ids are matched exactly, and an id with no definition aborts the whole
                    // parse.
                    XmlNode definition = Children(standardVariables, "Variable").FirstOrDefault(x => Attribute(x, "id") == id);
                    if (definition == null)
                    {
                        throw new IODDVariableException("The standard definitions hold no variable " + id);
                    }
                    StdVariable_v11_t standardVariable = new StdVariable_v11_t();
                    standardVariable.id = id;
                    // The definition is read with the standard file's own texts and datatype
                    // collection. Each reference gets a freshly read object, so narrowing one
                    // reference cannot affect another.
                    standardVariable.std_variable = ReadVariable(definition, standardTexts, Child(standardVariables.ParentNode, "DatatypeCollection"));
                    RestrictStandardVariable(standardVariable.std_variable, node, texts);
                    standardVariable.stdrecorditemrefs = Children(node, "StdRecordItemRef")
                        .Select(x => new StdRecordItemRef_t { subindex = Attribute(x, "subindex"), defaultvalue = Attribute(x, "defaultValue") }).ToList();
                    // Defaults come from the device's reference node: its own defaultValue and its
                    // StdRecordItemRef children.
                    AddDefaultValues(standardVariable.std_variable, node, "StdRecordItemRef");
                    Variable_Collection.v11_stdvariables.Add(standardVariable);
                }
                else if (node.LocalName == "Variable" || node.LocalName == "DirectParameterOverlay")
                {
                    Variable_t_v11 variable = ReadVariable(node, texts, datatypes);
                    // A DirectParameterOverlay is read exactly like a Variable.
                    AddDefaultValues(variable, node, "RecordItemInfo");
                    Variable_Collection.v11_variables.Add(variable);
                }
            }
        }

        /// <summary>
        /// Notes the defaultValue of a simple variable, or those of its record items given by the
        /// itemElement children (RecordItemInfo, StdRecordItemRef).
        /// </summary>
        private void AddDefaultValues(Variable_t_v11 variable, XmlNode node, string itemElement)
        {
            string defaultValue = Attribute(node, "defaultValue");
            // Only a simple variable takes the node's own defaultValue; a complex variable gets
            // defaults only from its item children.
            if (defaultValue != null && variable.data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE)
            {
                _defaultValues.Add(new KeyValuePair<SimpleDatatypeT_t, string>(variable.data_type.simpledatatypet, defaultValue));
            }
            foreach (XmlNode item in Children(node, itemElement))
            {
                string subindex = Attribute(item, "subindex");
                defaultValue = Attribute(item, "defaultValue");
                SimpleDatatypeT_t type = (subindex == null || defaultValue == null) ? null : ItemType(variable, Convert.ToUInt16(subindex));
                // Array elements are skipped. Their values live in arrayt.currentValue, while the
                // shared element datatype is what FillVariableValueWithDefaultData would write to.
                if (type != null && !IsArrayElement(variable, Convert.ToUInt16(subindex)))
                {
                    _defaultValues.Add(new KeyValuePair<SimpleDatatypeT_t, string>(type, defaultValue));
                }
            }
        }

        /// <summary>
        /// The standard definitions file, where StandardEventReader reads the standard events.
        /// </summary>
        private static XmlNode LoadStandardDefinitions()
        {
            // This is reached only when a StdVariableRef appears, so descriptions without one
            // never need this file.
            string fileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + STANDARD_DEFINITIONS_FILE;
            try
            {
                return XMLLoader.loadXML(fileName).DocumentElement;
            }
            catch (Exception e)
            {
                // Any load failure is rethrown with the path. FormDeviceSelector shows the message
                // of whatever SelectIODD throws.
                throw new IODDVariableException("The standard definitions can't be read (" + fileName + "): " + e.Message);
            }
        }

        /// <summary>
        /// What the device's StdVariableRef narrows: the string length, the single values it keeps
        /// (StdSingleValueRef) or adds (SingleValue).
        /// </summary>
        private static void RestrictStandardVariable(Variable_t_v11 variable, XmlNode reference, Dictionary<string, string> texts)
        {
            // Only simple standard variables are narrowed; records and arrays stay as the standard
            // defines them.
            if (variable.data_type.datatype != E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE)
            {
                return;
            }
            SimpleDatatypeT_t type = variable.data_type.simpledatatypet;
            string fixedLength = Attribute(reference, "fixedLengthRestriction");
            // fixedLengthRestriction takes effect only on a string type.
            if (fixedLength != null && type.stringt != null)
            {
                type.stringt.fixedlength = Convert.ToUInt16(fixedLength);
            }
            // Single values are narrowed only for unsigned and signed integers; any other type
            // keeps its list unchanged.
            List<SingleValue_t> singleValues = (type.uintegert != null) ? type.uintegert.singlevalues : (type.integert != null) ? type.integert.singlevalues : null;
            if (singleValues == null)
            {
                return;
            }
            List<string> kept = Children(reference, "StdSingleValueRef").Select(x => Attribute(x, "value")).ToList();
            // Without any StdSingleValueRef every standard value stays; with some, only values
            // whose text matches exactly stay. Example: standard values 0, 1, 2 with refs 0 and 2
            // keep 0 and 2, and then the reference's SingleValue children are appended.
            if (kept.Count > 0)
            {
                singleValues.RemoveAll(x => !kept.Contains(x.value));
            }
            singleValues.AddRange(ReadSingleValues(reference, texts));
        }

        private static Variable_t_v11 ReadVariable(XmlNode node, Dictionary<string, string> texts, XmlNode datatypes)
        {
            Variable_t_v11 variable = new Variable_t_v11();
            variable.id = Attribute(node, "id");
            variable.index = Attribute(node, "index");
            variable.accessRights = ReadAccessRights(Attribute(node, "accessRights"));
            variable.name = ReadName(Child(node, "Name"), texts);
            variable.description = ReadName(Child(node, "Description"), texts);
            // The datatype is either inline or referenced; a variable with neither makes
            // DatatypeNode throw.
            variable.data_type = ReadDatatype(DatatypeNode(node, "Datatype", datatypes), texts, datatypes);
            return variable;
        }

        /// <summary>
        /// The datatype given inline (elementName) or by a DatatypeRef into the collection.
        /// </summary>
        private static XmlNode DatatypeNode(XmlNode owner, string elementName, XmlNode datatypes)
        {
            // An inline element wins over a DatatypeRef. A referenced id must exactly match the id
            // of a Datatype in the given collection.
            XmlNode inline = Child(owner, elementName);
            if (inline != null)
            {
                return inline;
            }
            string id = Attribute(Child(owner, "DatatypeRef"), "datatypeId");
            XmlNode referenced = Children(datatypes, "Datatype").FirstOrDefault(x => Attribute(x, "id") == id);
            if (referenced == null)
            {
                throw new IODDVariableException("No datatype for " + Attribute(owner, "id") + (id == null ? "" : " (" + id + ")"));
            }
            return referenced;
        }

        private static Data_type_t ReadDatatype(XmlNode node, Dictionary<string, string> texts, XmlNode datatypes)
        {
            Data_type_t datatype = new Data_type_t();
            // TypeOf drops any namespace prefix from xsi:type, so a prefixed and an unprefixed
            // "ArrayT" are treated alike.
            string type = TypeOf(node);
            if (type == "ArrayT" || type == "RecordT")
            {
                datatype.datatype = E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX;
                datatype.complexdatatypet = new ComplexDatatypeT_t();
                if (type == "ArrayT")
                {
                    datatype.complexdatatypet.complexdatatype = E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_ARRAYT;
                    SimpleDatatypeT_t elementType = ReadSimpleDatatype(DatatypeNode(node, "SimpleDatatype", datatypes), texts);
                    // A missing count becomes 0 through Convert.ToUInt16 of null, which gives an
                    // empty array.
                    datatype.complexdatatypet.arrayt = new ArrayT_t(Convert.ToUInt16(Attribute(node, "count")), elementType);
                    // Subindex access counts as supported unless the attribute is exactly "false";
                    // ReadRecord applies the same rule to records.
                    datatype.complexdatatypet.arrayt.subindexaccesssupported = Attribute(node, "subindexAccessSupported") != "false";
                }
                else
                {
                    datatype.complexdatatypet.complexdatatype = E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT;
                    datatype.complexdatatypet.recordt = ReadRecord(node, texts, datatypes);
                }
            }
            else if (type == "ProcessDataInUnionT" || type == "ProcessDataOutUnionT")
            {
                // For union types only the kind is recorded; none of their contents are read.
                datatype.datatype = E_DATA_TYPE_t.E_DATA_TYPE_PROCESSDATAUNION;
                datatype.processdatauniont = new ProcessDataUnionT_t();
            }
            else
            {
                // Anything else, including a missing xsi:type, goes to ReadSimpleDatatype, which
                // throws for a type name it doesn't know.
                datatype.datatype = E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE;
                datatype.simpledatatypet = ReadSimpleDatatype(node, texts);
            }
            return datatype;
        }

        private static RecordT_t ReadRecord(XmlNode node, Dictionary<string, string> texts, XmlNode datatypes)
        {
            RecordT_t record = new RecordT_t();
            record.Id = Attribute(node, "id");
            record.bitlength = Convert.ToUInt16(Attribute(node, "bitLength"));
            record.subindexaccesssupported = Attribute(node, "subindexAccessSupported") != "false";
            record.record_item = new List<RecordItem_t>();
            foreach (XmlNode itemNode in Children(node, "RecordItem"))
            {
                RecordItem_t item = new RecordItem_t();
                item.subindex = Convert.ToUInt16(Attribute(itemNode, "subindex"));
                item.bitoffset = Convert.ToUInt16(Attribute(itemNode, "bitOffset"));
                item.name = ReadName(Child(itemNode, "Name"), texts);
                item.description = ReadName(Child(itemNode, "Description"), texts);
                item.simpledatatype = ReadSimpleDatatype(DatatypeNode(itemNode, "SimpleDatatype", datatypes), texts);
                item.accessrightrestriction = ReadAccessRights(Attribute(itemNode, "accessRightRestriction"));
                record.record_item.Add(item);
            }
            return record;
        }

        private static SimpleDatatypeT_t ReadSimpleDatatype(XmlNode node, Dictionary<string, string> texts)
        {
            SimpleDatatypeT_t type = new SimpleDatatypeT_t();
            string id = Attribute(node, "id");
            switch (TypeOf(node))
            {
                case "BooleanT":
                    type.simpledatatype = E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT;
                    type.booleant = new BooleanT_t { Id = id, singlevalues = ReadSingleValues(node, texts) };
                    break;
                case "UIntegerT":
                    type.simpledatatype = E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT;
                    type.uintegert = new UIntegerT_t { Id = id, bitlength = Convert.ToUInt16(Attribute(node, "bitLength")) };
                    type.uintegert.singlevalues = ReadSingleValues(node, texts);
                    type.uintegert.value_range = ReadValueRanges(node, texts);
                    break;
                case "IntegerT":
                    type.simpledatatype = E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT;
                    type.integert = new IntegerT_t { Id = id, bitlength = Convert.ToUInt16(Attribute(node, "bitLength")) };
                    type.integert.singlevalues = ReadSingleValues(node, texts);
                    type.integert.value_range = ReadValueRanges(node, texts);
                    break;
                case "Float32T":
                    type.simpledatatype = E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T;
                    type.float32t = new Float32T_t { Id = id, singlevalues = ReadSingleValues(node, texts), value_range = ReadValueRanges(node, texts) };
                    break;
                case "StringT":
                    type.simpledatatype = E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT;
                    // A missing fixedLength becomes 0.
                    type.stringt = new StringT_t { Id = id, fixedlength = Convert.ToUInt16(Attribute(node, "fixedLength")), encoding = Attribute(node, "encoding") };
                    break;
                case "OctetStringT":
                    type.simpledatatype = E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT;
                    type.octetstringt = new OctetStringT_t { Id = id, fixedlength = Convert.ToUInt16(Attribute(node, "fixedLength")) };
                    break;
                case "TimeT":
                    type.simpledatatype = E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET;
                    type.timet = new TimeT_t { Id = id };
                    break;
                case "TimeSpanT":
                    type.simpledatatype = E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT;
                    type.timespant = new TimeSpanT_t { Id = id };
                    break;
                default:
                    throw new IODDVariableException("Unknown simple datatype " + TypeOf(node));
            }
            return type;
        }

        private static List<SingleValue_t> ReadSingleValues(XmlNode node, Dictionary<string, string> texts)
        {
            return Children(node, "SingleValue").Select(x => new SingleValue_t { value = Attribute(x, "value"), name = ReadName(Child(x, "Name"), texts) }).ToList();
        }

        private static List<ValueRange_t> ReadValueRanges(XmlNode node, Dictionary<string, string> texts)
        {
            return Children(node, "ValueRange")
                .Select(x => new ValueRange_t { lowervalue = Attribute(x, "lowerValue"), uppervalue = Attribute(x, "upperValue"), name = ReadName(Child(x, "Name"), texts) })
                .ToList();
        }

        private void ReadProcessData(XmlNode collection, Dictionary<string, string> texts, XmlNode datatypes)
        {
            // Each ProcessData keeps its position in processdata. GetRawVariableCurrentValue and
            // SetCurrentValue use that position as the index when processData is set.
            foreach (XmlNode node in Children(collection, "ProcessData"))
            {
                ProcessData_t processData = new ProcessData_t();
                processData.id = Attribute(node, "id");
                XmlNode condition = Child(node, "Condition");
                if (condition != null)
                {
                    // ReadCondition looks up the variable's name, which works only because the
                    // variables have already been read.
                    processData.condition = ReadCondition(condition);
                }
                // A missing ProcessDataIn or ProcessDataOut gives null, and the output lookups
                // return null or false for it.
                processData.processdatain = ReadProcessDataInOut(Child(node, "ProcessDataIn"), texts, datatypes);
                processData.processdataout = ReadProcessDataInOut(Child(node, "ProcessDataOut"), texts, datatypes);
                Process_Data_Collection.processdata.Add(processData);
            }
        }

        private static Process_Data_inout_t ReadProcessDataInOut(XmlNode node, Dictionary<string, string> texts, XmlNode datatypes)
        {
            if (node == null)
            {
                return null;
            }
            Process_Data_inout_t inout = new Process_Data_inout_t();
            inout.id = Attribute(node, "id");
            inout.bitLength = Convert.ToUInt16(Attribute(node, "bitLength"));
            inout.name = ReadName(Child(node, "Name"), texts);
            try
            {
                // A datatype error here is rethrown as IODDProcessDataException with the same
                // message.
                inout.datatype = ReadDatatype(DatatypeNode(node, "Datatype", datatypes), texts, datatypes);
            }
            catch (IODDVariableException e)
            {
                throw new IODDProcessDataException(e.Message);
            }
            return inout;
        }

        private Process_Data_condition_t ReadCondition(XmlNode node)
        {
            Process_Data_condition_t condition = new Process_Data_condition_t();
            condition.variableid = Attribute(node, "variableId");
            string subindex = Attribute(node, "subindex");
            // A missing subindex becomes 0.
            condition.subindex = (subindex == null) ? (ushort)0 : Convert.ToUInt16(subindex);
            condition.value = Attribute(node, "value");
            Variable_t_v11 variable = Variable_Collection.FindVariable(condition.variableid);
            if (variable != null)
            {
                // variable_name stays unset for an id that the variable collection doesn't hold.
                condition.variable_name = variable.name.name;
            }
            return condition;
        }

        /// <summary>
        /// Device events, and standard events the device refers to (StdEventRef) as the
        /// StandardEventReader read them.
        /// </summary>
        private void ReadEvents(XmlNode collection, Dictionary<string, string> texts)
        {
            foreach (XmlNode node in Children(collection, null))
            {
                // The code is read for every child element. A missing code attribute becomes 0.
                int code = Convert.ToInt32(Attribute(node, "code"));
                if (node.LocalName == "StdEventRef")
                {
                    // A code that the standard table lacks is dropped without error. A found event
                    // is added as the same object the table holds.
                    Event_t standardEvent = StandardEventReader.StandardEventCollection.FirstOrDefault(x => x.Code == code);
                    if (standardEvent != null)
                    {
                        EventCollection.EventCollection.Add(standardEvent);
                    }
                }
                else if (node.LocalName == "Event")
                {
                    Event_t deviceEvent = new Event_t();
                    deviceEvent.Code = code;
                    deviceEvent.EventName = ReadName(Child(node, "Name"), texts);
                    deviceEvent.EventDescription = ReadName(Child(node, "Description"), texts);
                    string type = Attribute(node, "type");
                    // Any type other than Error or Warning, including a missing one, becomes a
                    // notification.
                    deviceEvent.EventType = (type == "Error") ? E_EVENT_t.E_ERROR : (type == "Warning") ? E_EVENT_t.E_WARNING : E_EVENT_t.E_NOTIFICATION;
                    EventCollection.EventCollection.Add(deviceEvent);
                }
            }
        }

        private void ReadUserInterface(XmlNode userInterface, Dictionary<string, string> texts)
        {
            foreach (XmlNode node in Children(Child(userInterface, "ProcessDataRefCollection"), "ProcessDataRef"))
            {
                ProcessDataRef_t processDataRef = new ProcessDataRef_t();
                processDataRef.processDataId = Attribute(node, "processDataId");
                // processDataInfo is created only when at least one scaling or display attribute
                // is present, so it stays null for a bare reference.
                if (Attribute(node, "gradient") != null || Attribute(node, "offset") != null || Attribute(node, "unitCode") != null || Attribute(node, "displayFormat") != null)
                {
                    processDataRef.processDataInfo = new ProcessDataInfo_t();
                    processDataRef.processDataInfo.gradient = Attribute(node, "gradient");
                    processDataRef.processDataInfo.offset = Attribute(node, "offset");
                    processDataRef.processDataInfo.displayFormat = Attribute(node, "displayFormat");
                    processDataRef.processDataInfo.unitCode = FindUnit(Attribute(node, "unitCode"));
                }
                foreach (XmlNode info in Children(node, "ProcessDataRecordItemInfo"))
                {
                    ProcessDataRecordItemInfo_t itemInfo = new ProcessDataRecordItemInfo_t();
                    itemInfo.subindex = Attribute(info, "subindex");
                    // Record item infos store empty strings where the reference-level info stores
                    // null.
                    itemInfo.gradient = Attribute(info, "gradient") ?? "";
                    itemInfo.offset = Attribute(info, "offset") ?? "";
                    itemInfo.displayFormat = Attribute(info, "displayFormat") ?? "";
                    itemInfo.unitCode = FindUnit(Attribute(info, "unitCode"));
                    processDataRef.processDataRecordItemInfos.Add(itemInfo);
                }
                UserInterface.ProcessDataRefCollection.Add(processDataRef);
            }

            foreach (XmlNode node in Children(Child(userInterface, "MenuCollection"), "Menu"))
            {
                Menu_t menu = new Menu_t();
                menu.MenuId = Attribute(node, "id");
                menu.Name = ReadName(Child(node, "Name"), texts);
                // Entries are sorted by kind into three lists, so their mixed order within the
                // menu is not kept.
                foreach (XmlNode entry in Children(node, null))
                {
                    if (entry.LocalName == "VariableRef")
                    {
                        VariableRef_t variableRef = new VariableRef_t();
                        ReadRef(variableRef, entry);
                        menu.VariableRefCollection.Add(variableRef);
                    }
                    else if (entry.LocalName == "RecordItemRef")
                    {
                        RecordItemRef_t recordItemRef = new RecordItemRef_t();
                        ReadRef(recordItemRef, entry);
                        recordItemRef.Subindex = Attribute(entry, "subindex");
                        menu.RecordItemRefCollection.Add(recordItemRef);
                    }
                    else if (entry.LocalName == "MenuRef")
                    {
                        MenuRef_t menuRef = new MenuRef_t();
                        menuRef.MenuId = Attribute(entry, "menuId");
                        XmlNode condition = Child(entry, "Condition");
                        if (condition != null)
                        {
                            menuRef.Condition = ReadCondition(condition);
                        }
                        menu.MenuRefCollection.Add(menuRef);
                    }
                }
                UserInterface.MenuCollection.Add(menu);
            }
            // Submenus are resolved in a second pass after every menu has been read, because a
            // MenuRef may point to a menu that appears later in the file.
            foreach (Menu_t menu in UserInterface.MenuCollection)
            {
                menu.SubMenuCollection = menu.MenuRefCollection.Select(x => ReadSubMenu(x, 0)).ToList();
            }

            UserInterface.ObserverRoleMenuSet = ReadRoleMenuSet(Child(userInterface, "ObserverRoleMenuSet"));
            UserInterface.MaintenanceRoleMenuSet = ReadRoleMenuSet(Child(userInterface, "MaintenanceRoleMenuSet"));
            UserInterface.SpecialistRoleMenuSet = ReadRoleMenuSet(Child(userInterface, "SpecialistRoleMenuSet"));
        }

        /// <summary>
        /// The content of the menu a MenuRef points at, under the MenuRef's condition.
        /// </summary>
        private SubMenu_t ReadSubMenu(MenuRef_t menuRef, int depth)
        {
            Menu_t menu = UserInterface.GetMenu(menuRef.MenuId);
            // The depth limit bounds the recursion. A menu that reaches itself through references
            // fails once the depth passes 16, instead of overflowing the stack, and any
            // legitimately deeper chain fails the same way.
            if (menu == null || depth > 16)
            {
                throw new IODDException("The menu " + menuRef.MenuId + " is missing or refers to itself");
            }
            SubMenu_t subMenu = new SubMenu_t();
            subMenu.MenuId = menu.MenuId;
            subMenu.Name = menu.Name.name;
            subMenu.Condition = menuRef.Condition;
            // The lists are assigned by reference, so the submenu and the menu share the same
            // collections.
            subMenu.VariableRefCollection = menu.VariableRefCollection;
            subMenu.RecordItemRefCollection = menu.RecordItemRefCollection;
            // Each MenuRef yields a new SubMenu_t, so a menu referenced from two places appears
            // twice, each time under that reference's own condition.
            subMenu.SubMenuCollection = menu.MenuRefCollection.Select(x => ReadSubMenu(x, depth + 1)).ToList();
            return subMenu;
        }

        private static void ReadRef(AbstractRef_t reference, XmlNode node)
        {
            reference.VariableId = Attribute(node, "variableId");
            string gradient = Attribute(node, "gradient");
            string offset = Attribute(node, "offset");
            if (gradient != null)
            {
                // Parsed with the invariant culture, so "0.1" means 0.1 whatever the system
                // locale. Without the attribute, Gradient and Offset keep their defaults.
                reference.Gradient = float.Parse(gradient, CultureInfo.InvariantCulture);
            }
            if (offset != null)
            {
                reference.Offset = float.Parse(offset, CultureInfo.InvariantCulture);
            }
            reference.UnitCode = FindUnit(Attribute(node, "unitCode"));
            reference.DisplayFormat = Attribute(node, "displayFormat");
            reference.AccessRightsRestriction = ReadAccessRights(Attribute(node, "accessRightRestriction"));
        }

        private RoleMenuSet_t ReadRoleMenuSet(XmlNode node)
        {
            RoleMenuSet_t role = new RoleMenuSet_t();
            role.IdentificationMenu = UserInterface.GetMenu(Attribute(Child(node, "IdentificationMenu"), "menuId"));
            role.ParameterMenu = UserInterface.GetMenu(Attribute(Child(node, "ParameterMenu"), "menuId"));
            role.ObservationMenu = UserInterface.GetMenu(Attribute(Child(node, "ObservationMenu"), "menuId"));
            role.DiagnosisMenu = UserInterface.GetMenu(Attribute(Child(node, "DiagnosisMenu"), "menuId"));
            return role;
        }

        /// <summary>
        /// The unit of a unit code as UnitCodeReader read it; null without a code or for an unknown one.
        /// </summary>
        private static UnitCode_t FindUnit(string code)
        {
            if (code == null)
            {
                return null;
            }
            // The unit code must be decimal text. An unknown code gives null rather than an error.
            int unitCode = Convert.ToInt32(code);
            return UnitCodeReader.Collection.FirstOrDefault(x => x.Code == unitCode);
        }
        #endregion

        #region Menu models
        /// <summary>
        /// One menu model per menu the role has (identification, parameter, observation,
        /// diagnosis), holding a variable model per variable of the menu and its submenus.
        /// </summary>
        private MenuRoleModel_t BuildMenuRoleModel(RoleMenuSet_t role)
        {
            MenuRoleModel_t roleModel = new MenuRoleModel_t();
            // Models are added in a fixed order: identification, parameter, observation,
            // diagnosis. A role that lacks one of these menus gets fewer models.
            AddMenuModel(roleModel, role.IdentificationMenu, E_MENU_TYPE.Identification, E_MENU_t.IDENTIFICATION);
            AddMenuModel(roleModel, role.ParameterMenu, E_MENU_TYPE.Parameter, E_MENU_t.PARAMETER);
            AddMenuModel(roleModel, role.ObservationMenu, E_MENU_TYPE.Observation, E_MENU_t.OBSERVER);
            AddMenuModel(roleModel, role.DiagnosisMenu, E_MENU_TYPE.Diagnosis, E_MENU_t.DIAGNOSIS);
            return roleModel;
        }

        private void AddMenuModel(MenuRoleModel_t roleModel, Menu_t menu, E_MENU_TYPE menuType, E_MENU_t menuKind)
        {
            if (menu == null)
            {
                return;
            }
            MenuModel_t menuModel = new MenuModel_t(menuType);
            AddMenuEntries(menuModel, menuKind, menu.VariableRefCollection, menu.RecordItemRefCollection, menu.SubMenuCollection, null);
            roleModel._menuObjects.Add(menuModel);
        }

        private void AddMenuEntries(MenuModel_t menuModel, E_MENU_t menuKind, List<VariableRef_t> variableRefs, List<RecordItemRef_t> recordItemRefs,
            List<SubMenu_t> subMenus, Process_Data_condition_t condition)
        {
            // VariableRefs are added first, then RecordItemRefs, then submenus depth-first, and
            // the model's order follows this.
            foreach (VariableRef_t variableRef in variableRefs)
            {
                Variable_t_v11 variable = FindMenuVariable(variableRef.VariableId);
                VariableModel_t variableModel = new VariableModel_t(variable, menuKind, variableRef.AccessRightsRestriction, variableRef.Offset, variableRef.Gradient,
                    variableRef.UnitCode, variableRef.DisplayFormat);
                variableModel.Condition = condition;
                AddItemModels(variableModel, variable, variableRef, null);
                menuModel.AddVariable(variableModel);
            }
            foreach (RecordItemRef_t recordItemRef in recordItemRefs)
            {
                Variable_t_v11 variable = FindMenuVariable(recordItemRef.VariableId);
                // A RecordItemRef joins the model already made for its variable in this menu. If
                // GetMenuVariable finds none, a new model is made with a fresh AccessRights_t,
                // offset 0, gradient 1, and no unit or format.
                VariableModel_t variableModel = menuModel.GetMenuVariable(variable.id);
                if (variableModel == null)
                {
                    variableModel = new VariableModel_t(variable, menuKind, new AccessRights_t(), 0f, 1f, null, null);
                    variableModel.Condition = condition;
                    menuModel.AddVariable(variableModel);
                }
                AddItemModels(variableModel, variable, recordItemRef, recordItemRef.Subindex);
            }
            foreach (SubMenu_t subMenu in subMenus)
            {
                // A submenu's condition applies to everything inside it; a submenu without a
                // condition inherits its parent's.
                AddMenuEntries(menuModel, menuKind, subMenu.VariableRefCollection, subMenu.RecordItemRefCollection, subMenu.SubMenuCollection, subMenu.Condition ?? condition);
            }
        }

        private Variable_t_v11 FindMenuVariable(string id)
        {
            Variable_t_v11 variable = Variable_Collection.FindVariable(id);
            if (variable == null)
            {
                // A menu that names an unknown variable fails the whole parse.
                throw new IODDVariableException("A menu refers to the unknown variable " + id);
            }
            return variable;
        }

        /// <summary>
        /// The record items (or array elements) of a complex variable, all of them for a
        /// VariableRef, the one of its subindex for a RecordItemRef. A RecordItemRef gives its
        /// item the scaling, unit and format; array elements take those of the VariableRef.
        /// </summary>
        private static void AddItemModels(VariableModel_t variableModel, Variable_t_v11 variable, AbstractRef_t reference, string subindex)
        {
            if (variable.data_type.datatype != E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
            {
                return;
            }
            ComplexDatatypeT_t complex = variable.data_type.complexdatatypet;
            if (complex.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
            {
                // With a subindex, only the matching item is taken, and the comparison is on
                // decimal text: "3" matches subindex 3, but "03" matches nothing.
                foreach (RecordItem_t item in complex.recordt.record_item.Where(x => subindex == null || x.subindex.ToString() == subindex))
                {
                    // A VariableRef passes in a blank RecordItemRef, so each item gets that
                    // object's default scaling and the item's own rights restriction. A
                    // RecordItemRef supplies its own scaling and rights restriction instead.
                    AbstractRef_t itemRef = (subindex != null) ? reference : new RecordItemRef_t();
                    AccessRights_t rights = (subindex != null) ? itemRef.AccessRightsRestriction : item.accessrightrestriction;
                    variableModel.AddRecordItemRef(new RecordItemModel_t(variable, item, variableModel, item.subindex, rights, itemRef.Offset, itemRef.Gradient,
                        itemRef.UnitCode, itemRef.DisplayFormat, complex.recordt.subindexaccesssupported));
                }
                return;
            }
            ArrayT_t array = complex.arrayt;
            for (int i = 0; i < array.count; i++)
            {
                if (subindex != null && (i + 1).ToString() != subindex)
                {
                    continue;
                }
                RecordItem_t element = new RecordItem_t();
                element.subindex = (ushort)(i + 1);
                element.name = new Name_t();
                // Elements are named by their 1-based subindex, for example "Item [3]".
                element.name.name = string.Format("Item [{0}]", element.subindex);
                // Each element model gets its own deep copy of the element datatype, so nothing
                // written to one element's datatype reaches the array's datatype or another
                // element's.
                element.simpledatatype = Clone(array.simpledatatype);
                // Elements take the variable's access rights when subindex access is supported;
                // otherwise they get a fresh AccessRights_t.
                element.accessrightrestriction = array.subindexaccesssupported ? variable.accessRights : new AccessRights_t();
                // The element shares the array's state object for that position, so state changes
                // show up in ArrayT_t.ValueState.
                element.State = array.ValueState[i];
                variableModel.AddRecordItemRef(new RecordItemModel_t(variable, element, variableModel, element.subindex, element.accessrightrestriction, reference.Offset,
                    reference.Gradient, reference.UnitCode, reference.DisplayFormat, array.subindexaccesssupported));
            }
        }
        #endregion

        #region XML helpers
        private static Dictionary<string, string> ReadTexts(XmlNode root)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>();
            // Only PrimaryLanguage texts are read. If an id appears twice, the last value wins.
            foreach (XmlNode text in Children(Child(Child(root, "ExternalTextCollection"), "PrimaryLanguage"), "Text"))
            {
                texts[Attribute(text, "id")] = Attribute(text, "value");
            }
            return texts;
        }

        /// <summary>
        /// The text a Name (or Description...) element refers to; "-" where there is none.
        /// </summary>
        private static Name_t ReadName(XmlNode node, Dictionary<string, string> texts)
        {
            Name_t name = new Name_t();
            string textId = Attribute(node, "textId");
            string text;
            // A missing node or textId leaves the Name_t defaults. An id with no matching text
            // sets textid but leaves name unchanged.
            if (textId != null)
            {
                name.textid = textId;
                if (texts.TryGetValue(textId, out text))
                {
                    name.name = text;
                }
            }
            return name;
        }

        private static AccessRights_t ReadAccessRights(string rights)
        {
            AccessRights_t accessRights = new AccessRights_t();
            // Unknown or missing text gives neither right, and "rw" gives both.
            accessRights.read = rights == "ro" || rights == "rw";
            accessRights.write = rights == "wo" || rights == "rw";
            return accessRights;
        }

        private static string TypeOf(XmlNode node)
        {
            XmlAttribute type = node.Attributes["type", XSI_NAMESPACE];
            // Keeps what follows the first colon, so "xsd:UIntegerT" becomes "UIntegerT". Without
            // a colon IndexOf returns -1 and the whole value is kept.
            return (type == null) ? null : type.Value.Substring(type.Value.IndexOf(':') + 1);
        }

        private static XmlNode Child(XmlNode node, string localName)
        {
            return Children(node, localName).FirstOrDefault();
        }

        /// <summary>
        /// The child elements (with the local name, or all of them for null); none under null.
        /// </summary>
        private static IEnumerable<XmlNode> Children(XmlNode node, string localName)
        {
            if (node == null)
            {
                return Enumerable.Empty<XmlNode>();
            }
            // Only element nodes count, so comments and whitespace are skipped. Matching is by
            // local name, regardless of namespace.
            return node.ChildNodes.Cast<XmlNode>().Where(x => x.NodeType == XmlNodeType.Element && (localName == null || x.LocalName == localName));
        }

        private static string Attribute(XmlNode node, string name)
        {
            // Non-element nodes have null Attributes. That case, a null node and a missing
            // attribute all give null.
            XmlAttribute attribute = (node == null || node.Attributes == null) ? null : node.Attributes[name];
            return (attribute == null) ? null : attribute.Value;
        }
        #endregion
    }
}

/*
 * Holds parsed user-interface data (menus, three role menu sets, process data references, unit
 * codes and event tables) and answers lookups over it. Most UserInterface_t queries take a
 * MenuSet_t, resolve its user to one of three RoleMenuSet_t instances and its menu kind to a
 * Menu_t, then hand the unit, gradient, offset, display format or access-right question to that
 * menu. Process data attributes are looked up first in ProcessDataRefCollection by id, then in
 * menus holding a process data input variable; failures become "" or "-". Event collections map an
 * integer code to an event, and DetailedDeviceStatus_Display builds that code from two bytes of a
 * status buffer. Every type here is marked Serializable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// Plain string record for one event row; it has no logic, and every value is stored exactly as
    /// passed.
    /// </summary>
    [Serializable]
    public sealed class EventModel_t{
        private string _time;

        private string _code;

        private string _mode;

        private string _type;

        private string _source;

        private string _instance;

        private string _name;

 
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string Time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// Arguments are positional in the order time, code, mode, type, source, instance, name,
        /// which differs from the field declaration order, so callers must match this signature
        /// rather than the field list.
        /// </summary>
        public EventModel_t(string time,
                            string code,
                            string mode,
                            string type,
                            string source,
                            string instance, string name)
        {
            _code = code;
            _instance = instance;
            _mode = mode;
            _name = name;
            _source = source;
            _time = time;
            _type = type;
            
        }

     


    }

    /// <summary>
    /// Central lookup object for menus and process data; the public methods route through
    /// SelectedRole and SelectedMenu, so their behaviour for a missing menu follows those two
    /// helpers.
    /// </summary>
    [Serializable]
    public class UserInterface_t{

        /// <summary>
        /// Flat list of every menu; GetMenu searches it by MenuId, and the process data fallback
        /// scans it for a known input variable name.
        /// </summary>
        public List<Menu_t> MenuCollection;

        /// <summary>
        /// One menu set per user role; SelectedRole picks among these three, and any other user
        /// value yields null.
        /// </summary>
        public RoleMenuSet_t ObserverRoleMenuSet;
        public RoleMenuSet_t MaintenanceRoleMenuSet;
        public RoleMenuSet_t SpecialistRoleMenuSet;

        /// <summary>
        /// Explicit per-process-data attribute overrides; GetProcessData_Attribute consults this
        /// list before falling back to the menus.
        /// </summary>
        public List<ProcessDataRef_t> ProcessDataRefCollection;

        /// <summary>
        /// Resolves a role and menu kind to a Menu_t. For parameter, observation and diagnosis, a
        /// null role menu leaves the freshly created empty Menu_t in place, so callers get an empty
        /// menu instead of null. The identification case assigns the role's menu directly, even
        /// when that menu is null, and a menu kind outside the four cases also returns the empty
        /// menu.
        /// </summary>
        private Menu_t SelectedMenu(MenuSet_t _menuset_combination)
        {
            RoleMenuSet_t role = SelectedRole(_menuset_combination.User);

            Menu_t menu = new Menu_t();
            switch (_menuset_combination.Menu)
            {
                case (E_MENUSET_MENU_t.E_IDENTIFICATION):
                    menu = role.IdentificationMenu;
                    break;
                case (E_MENUSET_MENU_t.E_PARAM):
                    if (role.ParameterMenu != null)
                        menu = role.ParameterMenu;
                    break;
                case (E_MENUSET_MENU_t.E_OBSERVATION):
                    if (role.ObservationMenu != null)
                        menu = role.ObservationMenu;
                    break;
                case (E_MENUSET_MENU_t.E_DIAGNOSIS):
                    if (role.DiagnosisMenu != null)
                        menu = role.DiagnosisMenu;
                    break;
            }//End Switch
            return menu;
        }

        /// <summary>
        /// Maps the user enum to the matching role set; a value outside the three cases returns
        /// null, and callers here dereference the result without checking.
        /// </summary>
        private RoleMenuSet_t SelectedRole(E_MENUSET_USER_t _user_menuset)
        {
            switch (_user_menuset)
            {
                case (E_MENUSET_USER_t.E_OBSERVER):
                    return (this.ObserverRoleMenuSet);

                case (E_MENUSET_USER_t.E_MAINITNANCE):
                    return (this.MaintenanceRoleMenuSet);

                case (E_MENUSET_USER_t.E_SPECIALIST):
                    return (this.SpecialistRoleMenuSet);
            }//End Switch
            return null;
        }

        /// <summary>
        /// First entry whose processDataId equals the id, or null when none matches; duplicates
        /// after the first are ignored.
        /// </summary>
        private ProcessDataRef_t GetProcessDataRef(string processdata_id)
        {
            return (ProcessDataRefCollection.Find(x => x.processDataId == processdata_id));
        }
        /// <summary>
        /// Reads a record-item attribute for the given subindex, which is passed on as a string, so
        /// the default -1 becomes "-1". Gradient and Offset floats are formatted with en-US
        /// culture, so 0.5 always renders as "0.5", never "0,5" under a comma-decimal locale. An
        /// unrecognised attribute name returns "".
        /// </summary>
        private string GetAttribute(Menu_t processdata_in_menu, string process_data_name, string attributeName, int subindex)
        { 
            switch (attributeName)
            { 
                case "UnitCode":
                    return (processdata_in_menu.GetRecordItemUnit(process_data_name, subindex.ToString()));
                case "Gradient":
                    float part1 = processdata_in_menu.GetRecordItemGradient(process_data_name, subindex.ToString());
                    return (part1.ToString(CultureInfo.GetCultureInfo("en-US")));
                case "Offset":
                    return (processdata_in_menu.GetRecordItemOffset(process_data_name, subindex.ToString()).ToString(CultureInfo.GetCultureInfo("en-US")));
                case "DisplayFormat":
                    return (processdata_in_menu.GetRecordItemDisplayFormat(process_data_name, subindex.ToString()));
            }//end switch
            return "";
        }
        /// <summary>
        /// Same four attribute names as GetAttribute, but read from the variable itself rather than
        /// from a record item, with the same en-US number formatting and "" for unknown names.
        /// </summary>
        private string GetVariableAttribute(Menu_t processdata_in_menu, string process_data_name, string attributeName)
        { 
            switch(attributeName)
            {
                case "UnitCode":
                    return (processdata_in_menu.GetVariableUnit(process_data_name));
                case "Gradient":
                    float part2 = processdata_in_menu.GetVariableGradient(process_data_name);
                    return (part2.ToString(CultureInfo.GetCultureInfo("en-US")));
                case "Offset":
                    return (processdata_in_menu.GetVariableOffset(process_data_name).ToString(CultureInfo.GetCultureInfo("en-US")));
                case "DisplayFormat":
                    return (processdata_in_menu.GetVariableDisplayFormat(process_data_name));
            }//end switch
            return "";
        }
        /// <summary>
        /// Fallback used when no ProcessDataRef_t matches. It finds every menu containing
        /// "V_ProcessDataInput" and, only if there is none, retries with "V_ProcessDataIn". It then
        /// asks each menu in list order and stops at the first non-null answer. The complex flag
        /// picks record-item lookup (with subindex) or whole-variable lookup. Any exception,
        /// including a null MenuCollection, yields "".
        /// </summary>
        private string FindProcessData_Attribute_MenuCollection(string attributeName, bool complex, int subindex = -1)
        {
            try
            {
                string process_data_name = "V_ProcessDataInput";
                List<Menu_t> MenusWithProcessData = MenuCollection.FindAll(x => x.IsVariableInMenu(process_data_name));
                // List.FindAll returns an empty list rather than null, so in practice the Count
                // check is what triggers the second name.
                if (MenusWithProcessData == null || MenusWithProcessData.Count == 0)
                {
                    process_data_name = "V_ProcessDataIn";
                    MenusWithProcessData = MenuCollection.FindAll(x => x.IsVariableInMenu(process_data_name));
                }
                string attribute = "";
                // If both names are absent, the loops below do not run and attribute stays "",
                // which is what is returned.
                if (MenusWithProcessData != null)
                {
                    if (complex)
                    {
                        for (int i = 0; i < MenusWithProcessData.Count; i++)
                        {
                            attribute = GetAttribute(MenusWithProcessData[i], process_data_name, attributeName, subindex);
                            if (attribute != null)
                                break;
                        }//End for i
                    }
                    else
                    {
                        for (int i = 0; i < MenusWithProcessData.Count; i++)
                        {
                            attribute = GetVariableAttribute(MenusWithProcessData[i], process_data_name, attributeName);
                            if (attribute != null)
                                break;
                        }//End for i
                    }
                    return attribute;

                }//End if MenusWithProcessData != null
                else
                    return "";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns null when no menu has this id; callers such as GetVariableRecordItems
        /// dereference the result directly.
        /// </summary>
        public Menu_t GetMenu(string _menuid)
        {
            return (MenuCollection.Find(x => x.MenuId == _menuid));
        }

        /// <summary>
        /// Variable ids of the one menu picked by role and menu kind; an absent optional menu gives
        /// the empty Menu_t's list.
        /// </summary>
        public List<string> GetEnabledVariables(MenuSet_t _menuset_combination)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return (menu.GetMenuVariableList());
        }

        /// <summary>
        /// Concatenates the variable lists of all non-null menus for the role in the order
        /// identification, parameter, observation, diagnosis. Ids that appear in several menus
        /// appear several times, because AddRange keeps duplicates.
        /// </summary>
        public List<string> GetEnabledVariablesUserRole(E_MENUSET_USER_t userRole)
        {
            RoleMenuSet_t role = SelectedRole(userRole);
            List<string> loadedVariables = new List<string>();
            if (role.IdentificationMenu != null)
            {
                loadedVariables.AddRange(role.IdentificationMenu.GetMenuVariableList());
            }
            if (role.ParameterMenu != null)
            {
                loadedVariables.AddRange(role.ParameterMenu.GetMenuVariableList());
            }
            if (role.ObservationMenu != null)
            {
                loadedVariables.AddRange(role.ObservationMenu.GetMenuVariableList());
            }
            if (role.DiagnosisMenu != null)
            {
                loadedVariables.AddRange(role.DiagnosisMenu.GetMenuVariableList());
            }
            return (loadedVariables);
        }

        /// <summary>
        /// Identification, or any menu kind not listed, falls through to true; only the parameter,
        /// observation and diagnosis menus are checked on the role set.
        /// </summary>
        public bool IsMenuDefined(MenuSet_t _menuset_combination)
        {
            RoleMenuSet_t role = SelectedRole(_menuset_combination.User);
            switch (_menuset_combination.Menu)
            {
                case (E_MENUSET_MENU_t.E_PARAM):
                    return (role.ParameterMenuEnabled());

                case (E_MENUSET_MENU_t.E_OBSERVATION):
                    return (role.ObservationMenuEnabled());

                case (E_MENUSET_MENU_t.E_DIAGNOSIS):
                    return (role.DiagnosisMenuEnabled());
            }//End Switch

            return true;
        }

        /// <summary>
        /// Returns the access-right string the selected menu holds for this variable; see
        /// SelectedMenu for what an absent menu yields.
        /// </summary>
        public string GetVariable_AccessRightRestriction(MenuSet_t _menuset_combination, string _variable_id)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return (menu.GetVariableAccessRight(_variable_id));
        }

        /// <summary>
        /// Returns true as soon as any of the role's menus, checked in the order identification,
        /// observation, parameter, diagnosis, has an access-right string for the variable that
        /// contains the requested character. A menu string lacking the character does not force
        /// false; the search continues. If no menu grants it, the variable's own rights decide: 'R'
        /// maps to read, and every other character maps to write. For example, with right 'W' and
        /// no menu match, the result is _variable.accessRights.write.
        /// </summary>
        public bool FindVariable_AccessRightRestriction(MenuSet_t _menuset_combination, Variable_t_v11 _variable, Char right)
        {
            RoleMenuSet_t role = SelectedRole(_menuset_combination.User);

            // The identification menu is read without a null check, unlike the three optional
            // menus below.
            string AR = role.IdentificationMenu.GetVariableAccessRight(_variable.id);
            if (AR != null)
            {
                if (AR.Contains(right))
                    return true;
            }

            if (role.ObservationMenu != null)
            {
                AR = role.ObservationMenu.GetVariableAccessRight(_variable.id);
                if (AR != null)
                {
                    if (AR.Contains(right))
                        return true;
                }
            }
            if (role.ParameterMenu != null)
            {
                AR = role.ParameterMenu.GetVariableAccessRight(_variable.id);
                if (AR != null)
                {
                    if (AR.Contains(right))
                        return true;
                }
            }
            if (role.DiagnosisMenu != null)
            {
                AR = role.DiagnosisMenu.GetVariableAccessRight(_variable.id);
                if (AR != null)
                {
                    if (AR.Contains(right))
                        return true;
                }
            }

            // Only 'R' is treated as read, so a lowercase 'r' falls through to the write flag.
            if (right == 'R')
                return _variable.accessRights.read;
            else
                return _variable.accessRights.write;
        }

        /// <summary>
        /// Thin delegations from here through GetVariable_Offset: each resolves the menu with
        /// SelectedMenu and forwards the id (and subindex where given) to the matching Menu_t
        /// getter.
        /// </summary>
        public string GetVariable_Unit(MenuSet_t _menuset_combination, string _variable_id)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return (menu.GetVariableUnit(_variable_id));
        }

        public string GetVariable_DisplayFormat(MenuSet_t _menuset_combination, string _variable_id)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return (menu.GetVariableDisplayFormat(_variable_id));
        }

        /// <summary>
        /// Record-item variants take the subindex as a string and pass it through unchanged.
        /// </summary>
        public string GetRecordItem_AccessRightRestriction(MenuSet_t _menuset_combination, string _variable_id, string _subindex)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return menu.GetRecordItemAccessRight(_variable_id, _subindex);
        }

        public string GetRecordItem_Unit(MenuSet_t _menuset_combination, string _variable_id, string _subindex)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return (menu.GetRecordItemUnit(_variable_id, _subindex));
        }

        public string GetRecordItem_DisplayFormat(MenuSet_t _menuset_combination, string _variable_id, string _subindex)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return menu.GetRecordItemDisplayFormat(_variable_id, _subindex);
        }

        public float GetRecordItem_Gradient(MenuSet_t _menuset_combination, string _variable_id, string _subindex)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return menu.GetRecordItemGradient(_variable_id, _subindex);
        }
        public float GetRecordItem_Offset(MenuSet_t _menuset_combination, string _variable_id, string _subindex)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return menu.GetRecordItemOffset(_variable_id, _subindex);
        }

        public float GetVariable_Gradient(MenuSet_t _menuset_combination, string _variable_id)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return (menu.GetVariableGradient(_variable_id));
        }

        public float GetVariable_Offset(MenuSet_t _menuset_combination, string _variable_id)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return (menu.GetVariableOffset(_variable_id));
        }

        /// <summary>
        /// Builds the display tree for the selected menu; the device selector form is passed
        /// through to Menu_t.MakeMenuTree.
        /// </summary>
        public TreeNode MenuElementsTree(MenuSet_t _menuset_combination, FormDeviceSelector _deviceSelector)
        {
            Menu_t menu = SelectedMenu(_menuset_combination);
            return (menu.MakeMenuTree(_deviceSelector));
        }

        /// <summary>
        /// Only complex-typed variables have record items; for any other data type this returns
        /// null without looking at the menu. The menu id is resolved through GetMenu, not through
        /// the role sets.
        /// </summary>
        public HashSet<string> GetVariableRecordItems(string _menuid, Variable_t_v11 _var)
        {
            if (_var.data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
            {
                Menu_t menu = GetMenu(_menuid);
                return (menu.GetVariableRecordItems(_var.id));
            }//End if
            return null;
        }

        /// <summary>
        /// Looks up one attribute of a process data entry. When a ProcessDataRef_t with this id
        /// exists, subindex -1 reads the whole-entry info and any other value reads that record
        /// item; the complex flag is ignored on this path. Without a reference, the menu collection
        /// fallback is used. Exceptions, such as a non-numeric stored subindex, return "".
        /// </summary>
        public string GetProcessData_Attribute(string processdata_id, string attribute_name, bool complex, int subindex = -1)
        {
            try
            {
                ProcessDataRef_t processDataRef = GetProcessDataRef(processdata_id);
                if (processDataRef != null)
                {
                    //assume its present in ProcessDataRef
                    if (subindex == -1)
                        return (processDataRef.GetProcessDataInfo_Attribute(attribute_name));
                    else
                        return (processDataRef.GetProcessData_RecordItemInfo_Attribute(attribute_name, subindex));
                }
                else
                {
                    //assume its present in usr interface menu collection
                    return (FindProcessData_Attribute_MenuCollection(attribute_name, complex, subindex));
                }
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Starts with empty lists and empty role sets, so lookups on a fresh instance do not fail
        /// on null collections.
        /// </summary>
        public UserInterface_t()
        { 
            MenuCollection = new List<Menu_t>();

            ObserverRoleMenuSet = new RoleMenuSet_t();
            MaintenanceRoleMenuSet = new RoleMenuSet_t();
            SpecialistRoleMenuSet = new RoleMenuSet_t();

            ProcessDataRefCollection = new List<ProcessDataRef_t>();
        }

       
    }
    /// <summary>
    /// Immutable after construction: the properties have getters only. The parameterless
    /// constructor leaves Code at 0 and Unit and Text null, presumably for serializers that need
    /// it.
    /// </summary>
    [Serializable]
    public class UnitCode_t
    {
        private int _code;
        public int Code
        {
            get { return _code; }
        }
        private string _unit;
        public string Unit
        {
            get { return _unit; }
        }
        private string _text;
        public string Text
        {
            get { return _text; }
        }

        public UnitCode_t(int _code, string _unit, string _text)
        {
            this._code = _code;
            this._unit = _unit;
            this._text = _text;
        }
        public UnitCode_t() { }
    }
   
    /// <summary>
    /// Attribute overrides for one process data id: processDataInfo covers the whole entry and
    /// processDataRecordItemInfos covers individual subindices.
    /// </summary>
    [Serializable]
    public class ProcessDataRef_t
    {
        public string processDataId;

        public ProcessDataInfo_t processDataInfo;

        public List<ProcessDataRecordItemInfo_t> processDataRecordItemInfos;

        /// <summary>
        /// Returns the stored attribute text, or "-" when processDataInfo is null, the value is
        /// null or empty, or the attribute name is not one of the four handled. UnitCode returns
        /// the unit symbol, not the numeric code.
        /// </summary>
        public string GetProcessDataInfo_Attribute(string attribute_name)
        {
            if (processDataInfo != null)
            {
                switch (attribute_name)
                {
                    case "UnitCode":
                        if (processDataInfo.unitCode != null)
                            return (processDataInfo.unitCode.Unit);
                        break;
                    case "Gradient":
                        if (!string.IsNullOrEmpty(processDataInfo.gradient))
                            return (processDataInfo.gradient);
                        break;
                    case "Offset":
                        if (!string.IsNullOrEmpty(processDataInfo.offset))
                            return (processDataInfo.offset);
                        break;
                    case "DisplayFormat":
                        if (!string.IsNullOrEmpty(processDataInfo.displayFormat))
                            return (processDataInfo.displayFormat);
                        break;
                }
            }
            return ("-");
        }

        /// <summary>
        /// Matches record items by converting each stored subindex string to a 16-bit integer, so
        /// "03" matches subindex 3. A non-numeric stored value throws out of Find. The result is
        /// "-" when no item matches or the name is unknown. Gradient, offset and display format are
        /// compared only with "", not null.
        /// </summary>
        public string GetProcessData_RecordItemInfo_Attribute(string attribute_name, int subindex)
        {
            ProcessDataRecordItemInfo_t requiredInfo = processDataRecordItemInfos.Find(x => Convert.ToInt16(x.subindex) == subindex);
            if (requiredInfo != null)
            {
                // The inner check repeats the outer one and has no separate effect.
                if (requiredInfo != null)
                {
                    switch (attribute_name)
                    {
                        case "UnitCode":
                            if (requiredInfo.unitCode != null)
                                return (requiredInfo.unitCode.Unit);
                            break;
                        case "Gradient":
                            if (requiredInfo.gradient != "")
                                return (requiredInfo.gradient);
                            break;
                        case "Offset":
                            if (requiredInfo.offset != "")
                                return (requiredInfo.offset);
                            break;
                        case "DisplayFormat":
                            if (requiredInfo.displayFormat != "")
                                return (requiredInfo.displayFormat);
                            break;
                    }
                }
            }
            return ("-");
        }

        /// <summary>
        /// The record item list starts empty, so Find in GetProcessData_RecordItemInfo_Attribute
        /// works before any item is added.
        /// </summary>
        public ProcessDataRef_t() 
        {
            processDataRecordItemInfos = new List<ProcessDataRecordItemInfo_t>();
        }
    }
    /// <summary>
    /// Values are kept as the text read in; callers of GetProcessDataInfo_Attribute receive them
    /// unconverted.
    /// </summary>
    [Serializable]
    public class ProcessDataInfo_t
    {
        public string gradient;
        public string offset;
        public string displayFormat;
        public UnitCode_t unitCode;

        public ProcessDataInfo_t() { }

    }

    [Serializable]
    public class ProcessDataRecordItemInfo_t
    {
        /// <summary>
        /// Stored as text and converted with Convert.ToInt16 at lookup time, so it must hold an
        /// integer in the 16-bit range for a match.
        /// </summary>
        public string subindex;
        public string gradient;
        public string offset;
        public string displayFormat;
        public UnitCode_t unitCode;

        public ProcessDataRecordItemInfo_t() { }
    }

    /// <summary>
    /// Code is the lookup key used by the event collections; name and description are Name_t
    /// objects whose name field is what lookups display.
    /// </summary>
    [Serializable]
    public class Event_t
    {
        private int _code;
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }
        private Name_t _name;

        public Name_t EventName
        {
            get { return _name; }
            set { _name = value; }
        }
        private Name_t _description;

        public Name_t EventDescription
        {
            get { return _description; }
            set { _description = value; }
        }
        private E_EVENT_t _eventType;

        public E_EVENT_t EventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        public Event_t() { }
    }

    /// <summary>
    /// Event table queried by code; Find returns the first event with a given code, so later
    /// duplicates are never reached.
    /// </summary>
    [Serializable]
    public class Event_Collection_t
    {
        private List<Event_t> _eventcollection;

        public List<Event_t> EventCollection
        {
            get { return _eventcollection; }
            set { _eventcollection = value; }
        }
        /// <summary>
        /// Display label for an event type; an unlisted value gives "", leaving
        /// DetailedDeviceStatus_Display's output starting with ", ".
        /// </summary>
        private string EventTypeToString(E_EVENT_t event_type)
        {
            switch (event_type)
            {
                case (E_EVENT_t.E_NOTIFICATION):
                    return "Notification";

                case (E_EVENT_t.E_WARNING):
                    return "Warning";

                case (E_EVENT_t.E_ERROR):
                    return "Error";
            }//End Switch
            return "";
        }

        /// <summary>
        /// Reads a big-endian event code from data[1] (high byte) and data[2] (low byte); data[0]
        /// is not used. For example, bytes 0x18 and 0x10 give (0x18 &lt;&lt; 8) | 0x10 = 0x1810.
        /// Code 0 means no event. A known code yields "type, name". An unknown code, a buffer
        /// shorter than three bytes, or any other exception returns the whole buffer decoded as
        /// text with the system default encoding.
        /// </summary>
        public string DetailedDeviceStatus_Display(Byte[] data)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                UInt16 event_code = data[1];
                // Casting back to UInt16 after the shift keeps the value in 16 bits before the low
                // byte is ORed in.
                event_code = (UInt16)(event_code << 8);
                event_code = (UInt16)(event_code | data[2]);

                if (event_code == 0)
                {
                    return "No error/warning";
                }

                Event_t evnt = GetEvent(event_code);
                if (evnt != null)
                {
                    sb.Append(EventTypeToString(evnt.EventType) + ", " + evnt.EventName.name);
                    return sb.ToString();
                }
                else
                {
                    return(Encoding.Default.GetString(data));
                }
            }
            catch
            {
                return (Encoding.Default.GetString(data));
            }      
        }

        

        /// <summary>
        /// Returns the event name for the code, or "-" when none matches. An exception during the
        /// search, such as EventCollection set to null through its setter, is also reported as "-".
        /// </summary>
        public string GetEvent_Name(int event_code)
        {
            Event_t Get_Event;
            try
            {
                 Get_Event = EventCollection.Find(x => x.Code == event_code);
            }
            catch
            {
                Get_Event = null;
            }
            if (Get_Event != null)
                return (Get_Event.EventName.name);
            else
                return ("-");
        }

        /// <summary>
        /// Unlike GetEvent_Name, this does not catch exceptions and returns null for an unknown
        /// code.
        /// </summary>
        public Event_t GetEvent(int event_code)
        {
            return (EventCollection.Find(x => x.Code == event_code));
        }

        /// <summary>
        /// Starts with an empty list so lookups work before any events are loaded.
        /// </summary>
        public Event_Collection_t()
        {
            _eventcollection = new List<Event_t>();
        }

    }

    /// <summary>
    /// Two event tables for the master side: standard events and vendor events, searched in that
    /// order.
    /// </summary>
    [Serializable]
    public class Master_Event_Collection_t
    {
        private List<Event_t> _stdmasterevents;
        private List<Event_t> _vendormasterevents;

        public List<Event_t> VendorEventCollection
        {
            get { return _vendormasterevents; }
            set { _vendormasterevents = value; }
        }

        public List<Event_t> StandardMasterEvents
        {
            get { return _stdmasterevents; }
            set { _stdmasterevents = value; }
        }

        /// <summary>
        /// Standard events take priority, so when both tables hold the same code, the standard
        /// event's name wins. The result is "-" when neither table matches or either list is null
        /// and throws.
        /// </summary>
        public string Get_MasterEvent_Name(int event_code)
        {
            Event_t Get_Event;
            try
            {
                 Get_Event = StandardMasterEvents.Find(x => x.Code == event_code);
                    if (Get_Event == null)
                        Get_Event = VendorEventCollection.Find(x => x.Code == event_code);
            }
            catch
            {
                Get_Event = null;
            }
            if (Get_Event != null)
                return (Get_Event.EventName.name);
            else
                return ("-");
        }

        

        /// <summary>
        /// Both tables start empty, so Get_MasterEvent_Name returns "-" until they are filled or
        /// replaced through the setters.
        /// </summary>
        public Master_Event_Collection_t()
        {
            _stdmasterevents = new List<Event_t>();
            _vendormasterevents = new List<Event_t>();
        }

    }


}

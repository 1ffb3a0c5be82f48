/*
 * Holds one menu as a menu id, a name and four reference lists: variable refs, record item refs,
 * submenus and menu refs. Lookups search the menu's own lists first and then ask each submenu in
 * list order, stopping at the first match. The accessor methods resolve a ref through
 * GetVariableInMenu or GetRecordItemInMenu and return a fixed fallback when nothing is found:
 * null, "default", gradient 1.0f or offset 0.0f. MakeMenuTree turns the menu into a Windows Forms
 * TreeNode, labelling variables from the lists held by a FormDeviceSelector. The constructor
 * creates every list empty, and the methods read the lists without null checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace IODD_PARSER_V2
{
    [Serializable]
    public class Menu_t
    {
        private String _menuId;
        private Name_t _name;

        /// <summary>
        /// These lists are replaced wholesale through the setters below, so any list assigned there
        /// must be non-null or the lookup methods will throw on Count, Exists or the indexer.
        /// </summary>
        private List<VariableRef_t> _variableRefCollection;
        private List<RecordItemRef_t> _recorditemRefCollection;
        private List<SubMenu_t> _subMenuCollection;
        private List<MenuRef_t> _menuRefCollection;

        public List<MenuRef_t> MenuRefCollection
        {
            set { _menuRefCollection = value; }
            get { return _menuRefCollection; }
        }
        public List<SubMenu_t> SubMenuCollection
        {
            set { _subMenuCollection = value; }
            get { return _subMenuCollection; }
        }
        public List<RecordItemRef_t> RecordItemRefCollection
        {
            set { _recorditemRefCollection = value; }
            get { return _recorditemRefCollection; }
        }
        public List<VariableRef_t> VariableRefCollection
        {
            set { _variableRefCollection = value; }
            get { return _variableRefCollection; }
        }

        public Name_t Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public String MenuId
        {
            set { _menuId = value; }
            get { return _menuId; }
        }

        /// <summary>
        /// This is true when at least one SubMenu_t is attached, whether or not that submenu has a
        /// condition.
        /// </summary>
        public Boolean HasSubMenu()
        {
            return (_subMenuCollection.Count > 0 ? true : false);
        }

        /// <summary>
        /// The search order is direct variable refs, then record item refs, then each submenu
        /// through IsVariableInSubMenu, returning at the first hit. Record items count here, so an
        /// id that appears only as a record item gives true here but null from GetVariableInMenu.
        /// </summary>
        public Boolean IsVariableInMenu(String _variable_name)
        {
            if (_variableRefCollection.Exists(x => x.VariableId == _variable_name))
            {
                return true;
            }
            if (_recorditemRefCollection.Exists(x => x.VariableId == _variable_name))
            {
                return true;
            }
            if (_subMenuCollection.Count > 0)
            {
                for (int i = 0; i < _subMenuCollection.Count; i++)
                {
                    if (_subMenuCollection[i].IsVariableInSubMenu(_variable_name))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public String GetVariableAccessRight(String _variable_id)
        {
            // This resolves only through variable refs and submenus, so an id that is known only
            // as a record item returns null rather than an access right.
            VariableRef_t _var = GetVariableInMenu(_variable_id);
            if (_var != null)
            {
                return _var.GetAccessRightString();
            }
            return null;
        }

        public String GetVariableUnit(String _variable_id)
        {
            var _var = GetVariableInMenu(_variable_id);
            // A found ref without a UnitCode also gives null, so null covers both a missing
            // variable and a variable with no unit.
            if (((_var) != null) && (_var.UnitCode != null))
            {
                return (string)_var.UnitCode.Unit;
            }
            return null;
        }

        public String GetVariableDisplayFormat(String _variable_id)
        {
            var _var = GetVariableInMenu(_variable_id);
            if (((_var) != null) && (_var.DisplayFormat != null))
            {
                return (string)_var.DisplayFormat;
            }
            return null;
        }

        /// <summary>
        /// An unknown id returns 1.0f rather than failing, so a caller cannot tell a missing ref
        /// from a ref whose gradient is 1.
        /// </summary>
        public float GetVariableGradient(String _variable_id)
        {
            VariableRef_t _var = GetVariableInMenu(_variable_id);
            if (_var != null)
            {
                return _var.Gradient;
            }
            return 1.0f;
        }

        /// <summary>
        /// An unknown id returns 0.0f, which matches a ref whose offset is really zero.
        /// </summary>
        public float GetVariableOffset(String _variable_id)
        {
            VariableRef_t _var = GetVariableInMenu(_variable_id);
            if (_var != null)
            {
                return _var.Offset;
            }
            return 0.0f;
        }
        /// <summary>
        /// The order is direct variable refs, then record item refs, then each submenu's variables
        /// appended in turn. Duplicates are kept: an id with record items at subindexes 1 and 2
        /// appears twice, and it appears again if a submenu also lists it.
        /// </summary>
        public List<String> GetMenuVariableList()
        {
            List<String> variablelist = new List<string>();
            for (int i = 0; i < _variableRefCollection.Count; i++)
            {
                variablelist.Add(_variableRefCollection[i].VariableId);
            }
            for (int i = 0; i < _recorditemRefCollection.Count; i++)
            {
                variablelist.Add(_recorditemRefCollection[i].VariableId);
            }
            for (int i = 0; i < _subMenuCollection.Count; i++)
            {
                variablelist.AddRange(_subMenuCollection[i].GetSubMenuVariables());
            }
            return variablelist;
        }

        /// <summary>
        /// Looks in this menu's own variable refs first, then in each submenu in order; the first
        /// submenu that returns a ref wins, so a variable listed in several submenus resolves to
        /// the earliest one. Record item refs are not searched here, so an id present only as a
        /// record item gives null.
        /// </summary>
        public VariableRef_t GetVariableInMenu(String _variable_id)
        {
            if (_variableRefCollection.Exists(x => x.VariableId == _variable_id))
            {
                return _variableRefCollection.Find(x => x.VariableId == _variable_id);
            }
            if (_subMenuCollection.Count > 0)
            {
                for (int i = 0; i < _subMenuCollection.Count; i++)
                {
                    VariableRef_t variableRef = _subMenuCollection[i].GetVariableInSubMenu(_variable_id);
                    if (variableRef != null)
                    {
                        return variableRef;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A direct match needs both the variable id and the subindex to agree. Otherwise each
        /// submenu is asked in order, and the first ref found is returned.
        /// </summary>
        public RecordItemRef_t GetRecordItemInMenu(String _variable_id, String _subindex)
        {
            // A ref with the right id but a different subindex does not match. For example, asking
            // for subindex "3" when only "1" is listed falls through to the submenus.
            if (_recorditemRefCollection.Exists(x => (x.VariableId == _variable_id) && (x.Subindex == _subindex)))
            {
                return _recorditemRefCollection.Find(x => (x.VariableId == _variable_id) && (x.Subindex == _subindex));
            }
            else
            {
                if (_subMenuCollection.Count > 0)
                {
                    for (int i = 0; i < _subMenuCollection.Count; i++)
                    {
                        RecordItemRef_t recordItemRef = _subMenuCollection[i].GetRecordItemInSubMenu(_variable_id, _subindex);
                        if (recordItemRef != null)
                        {
                            return recordItemRef;
                        }
                    }
                }
            }
            return null;
        }

        public String GetRecordItemAccessRight(String _variable_id, String _subindex)
        {
            RecordItemRef_t _recitem = GetRecordItemInMenu(_variable_id, _subindex);
            if (_recitem != null)
            {
                return _recitem.GetAccessRightString();
            }
            return null;
        }

        public String GetRecordItemUnit(String _variable_id, String _subindex)
        {
            RecordItemRef_t _recitem = GetRecordItemInMenu(_variable_id, _subindex);
            if ((_recitem != null) && (_recitem.UnitCode != null))
            {
                return _recitem.UnitCode.Unit;
            }
            return null;
        }

        public String GetRecordItemDisplayFormat(String _variable_id, String _subindex)
        {
            RecordItemRef_t _recitem = GetRecordItemInMenu(_variable_id, _subindex);
            if ((_recitem != null) && (_recitem.DisplayFormat != null))
            {
                return _recitem.DisplayFormat;
            }
            // Unlike GetVariableDisplayFormat, a miss here returns the string "default" instead of
            // null.
            return "default";
        }


        public float GetRecordItemGradient(String _variable_id, String _subindex)
        {
            RecordItemRef_t _recitem = GetRecordItemInMenu(_variable_id, _subindex);
            if (_recitem != null)
            {
                return _recitem.Gradient;
            }
            return 1.0f;
        }

        public float GetRecordItemOffset(String _variable_id, String _subindex)
        {
            RecordItemRef_t _recitem = GetRecordItemInMenu(_variable_id, _subindex);
            if (_recitem != null)
            {
                return _recitem.Offset;
            }
            return 0.0f;
        }

        public List<int> GetVariableSubindexesInMenu(String _variable_id)
        {
            return null;
        }

        /// <summary>
        /// This builds a label of the form "(0x" + the index as four hex digits + ") " + name. For
        /// example, index 24 with name "Speed" gives "(0x0018) Speed", and "-" stands in for the
        /// name when it is null. Standard variables are checked before device variables, so a
        /// standard variable wins when the id appears in both. If the id is in neither list, the
        /// result is null. Convert.ToUInt16 throws when the index falls outside 0 to 65535.
        /// </summary>
        String VariableNodeName(FormDeviceSelector _deviceselector, String _variableid)
        {
            String _name = null;
            StdVariable_v11_t _stdvariable = _deviceselector.v11_standard_variables.Find(x => x.id == _variableid);

            if (_stdvariable != null)
            {
                _name = "(0x" + Convert.ToUInt16(_stdvariable.std_variable.index).ToString("X4") + ") ";
                if (_stdvariable.std_variable.name != null)
                {
                    _name = _name + _stdvariable.std_variable.name.name;
                }
                else
                {
                    _name = _name + "-";
                }
            }
            else
            {
                Variable_t_v11 _variable = _deviceselector.variables.Find(x => x.id == _variableid);
                if (_variable != null)
                {
                    _name = "(0x" + Convert.ToUInt16(_variable.index).ToString("X4") + ") ";
                    if (_variable.name != null)
                    {
                        _name = _name + _variable.name.name;
                    }
                    else
                    {
                        _name = _name + "-";
                    }
                }
            }
            return _name;
        }

        /// <summary>
        /// The root label is the menu name unless the name is missing or exactly "-", in which case
        /// MenuId is used instead. Direct children are keyed by VariableId, and ContainsKey checks
        /// only these direct children. A variable reached through several record item refs
        /// therefore gets one node, while the same id inside a submenu can still appear again lower
        /// in the tree.
        /// </summary>
        public TreeNode MakeMenuTree(FormDeviceSelector _deviceselector)
        {
            TreeNode menunode = null;
            if ((Name != null) && (Name.name != "-"))
            {
                menunode = new TreeNode((Name.name));
            }
            else
            {
                menunode = new TreeNode(MenuId);
            }
            for (int i = 0; i < _variableRefCollection.Count; i++)
            {
                if (!menunode.Nodes.ContainsKey(_variableRefCollection[i].VariableId))
                {
                    menunode.Nodes.Add(_variableRefCollection[i].VariableId, VariableNodeName(_deviceselector, _variableRefCollection[i].VariableId));
                    // Nodes.Add appends, so LastNode is the node just created. Tagging it with
                    // MenuId records which menu the variable node came from.
                    menunode.LastNode.Tag = MenuId;
                }
            }
            for (int i = 0; i < _recorditemRefCollection.Count; i++)
            {
                if (!menunode.Nodes.ContainsKey(_recorditemRefCollection[i].VariableId))
                {
                    menunode.Nodes.Add(_recorditemRefCollection[i].VariableId, VariableNodeName(_deviceselector, _recorditemRefCollection[i].VariableId));
                    menunode.LastNode.Tag = MenuId;
                }
            }
            for (int i = 0; i < _subMenuCollection.Count; i++)
            {
                // A conditional submenu is placed under an extra "Condition: ..." node. The label
                // prefers the condition's variable_name and falls back to its variableid. An
                // unconditional submenu adds its nodes directly under this menu's node.
                if (_subMenuCollection[i].Condition != null)
                {
                    String conditionstring;
                    conditionstring = _subMenuCollection[i].Condition.variableid;
                    if (_subMenuCollection[i].Condition.variable_name != null)
                    {
                        conditionstring = _subMenuCollection[i].Condition.variable_name;
                    }
                    TreeNode ifconditionnode = new TreeNode("Condition: " + conditionstring);
                    menunode.Nodes.Add(ifconditionnode);
                    _subMenuCollection[i].SubMenuNode(ifconditionnode, _deviceselector);
                }
                else
                {
                    _subMenuCollection[i].SubMenuNode(menunode, _deviceselector);
                }
            }
            return menunode;
        }

        /// <summary>
        /// This collects the subindexes of every record item ref with the given id, both here and
        /// in all submenus. The HashSet removes repeats, so subindex "1" found in this menu and
        /// again in a submenu appears once. An id with no record items gives an empty set, never
        /// null.
        /// </summary>
        public HashSet<String> GetVariableRecordItems(String _variable_id)
        {
            HashSet<String> _found_recitems = new HashSet<string>();
            for (int i = 0; i < _recorditemRefCollection.Count; i++)
            {
                if (_recorditemRefCollection[i].VariableId == _variable_id)
                {
                    _found_recitems.Add(_recorditemRefCollection[i].Subindex);
                }
            }
            for (int i = 0; i < _subMenuCollection.Count; i++)
            {
                HashSet<String> subrecitems = _subMenuCollection[i].GetVariableRecordItems(_variable_id);
                if (subrecitems.Count > 0)
                {
                    _found_recitems.UnionWith(subrecitems);
                }
            }
            return _found_recitems;
        }

        /// <summary>
        /// All four lists start empty, so a menu with no content answers false, empty or fallback
        /// values instead of throwing. For example, HasSubMenu returns false and
        /// GetMenuVariableList returns an empty list.
        /// </summary>
        public Menu_t()
        {
            _variableRefCollection = new List<VariableRef_t>();
            _recorditemRefCollection = new List<RecordItemRef_t>();
            _subMenuCollection = new List<SubMenu_t>();
            _menuRefCollection = new List<MenuRef_t>();
        }
    }
}

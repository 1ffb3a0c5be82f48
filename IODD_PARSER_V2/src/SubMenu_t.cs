using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// A submenu holds references to variables and record items, plus nested submenus. The
    /// constructor makes all three lists empty, and the search and tree methods below expect them
    /// to be non-null.
    /// </summary>
    [Serializable]
    public class SubMenu_t
    {
        private string _menuId;

        private string _name;

        private Process_Data_condition_t _condition;

        private List<VariableRef_t> _variableRefCollection;

        private List<RecordItemRef_t> _recorditemRefCollection;

        private List<SubMenu_t> _subMenuCollection;

        public Process_Data_condition_t Condition
        {
            get
            {
                return _condition;
            }
            set
            {
                _condition = value;
            }
        }

        public List<SubMenu_t> SubMenuCollection
        {
            get
            {
                return _subMenuCollection;
            }
            set
            {
                _subMenuCollection = value;
            }
        }

        public List<RecordItemRef_t> RecordItemRefCollection
        {
            get
            {
                return _recorditemRefCollection;
            }
            set
            {
                _recorditemRefCollection = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public List<VariableRef_t> VariableRefCollection
        {
            get
            {
                return _variableRefCollection;
            }
            set
            {
                _variableRefCollection = value;
            }
        }

        public string MenuId
        {
            get
            {
                return _menuId;
            }
            set
            {
                _menuId = value;
            }
        }

        /// <summary>
        /// Any condition at all reports disabled; the condition's value is not checked here.
        /// </summary>
        public bool IsEnabled()
        {
            if (_condition == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Depth-first search; a record item reference matches by variable id alone, whatever its
        /// subindex.
        /// </summary>
        public bool IsVariableInSubMenu(string _variable_name)
        {
            if (_variableRefCollection.Exists((VariableRef_t x) => x.VariableId == _variable_name))
            {
                return true;
            }
            if (_recorditemRefCollection.Exists((RecordItemRef_t x) => x.VariableId == _variable_name))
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

        /// <summary>
        /// Ids come in this order: own variables, own record items, then each submenu depth-first.
        /// Duplicates are kept, so a variable with three referenced record items appears three
        /// times.
        /// </summary>
        public List<string> GetSubMenuVariables()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < _variableRefCollection.Count; i++)
            {
                list.Add(_variableRefCollection[i].VariableId);
            }
            for (int j = 0; j < _recorditemRefCollection.Count; j++)
            {
                list.Add(_recorditemRefCollection[j].VariableId);
            }
            for (int k = 0; k < _subMenuCollection.Count; k++)
            {
                list.AddRange(_subMenuCollection[k].GetSubMenuVariables());
            }
            return list;
        }

        /// <summary>
        /// Looks only at variable references, not record items, and returns the first match
        /// depth-first, or null.
        /// </summary>
        public VariableRef_t GetVariableInSubMenu(string _variable_id)
        {
            if (_variableRefCollection.Exists((VariableRef_t x) => x.VariableId == _variable_id))
            {
                return _variableRefCollection.Find((VariableRef_t x) => x.VariableId == _variable_id);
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
        /// Both id and subindex must match as exact strings, so "1" and "01" differ.
        /// </summary>
        public RecordItemRef_t GetRecordItemInSubMenu(string _variable_id, string _subindex)
        {
            if (_recorditemRefCollection.Exists((RecordItemRef_t x) => x.VariableId == _variable_id && x.Subindex == _subindex))
            {
                return _recorditemRefCollection.Find((RecordItemRef_t x) => x.VariableId == _variable_id && x.Subindex == _subindex);
            }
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
            return null;
        }

        /// <summary>
        /// Builds the label for a tree node, as "(0x0010) Name", or "(0x0010) -" when the variable
        /// has no name. Standard variables are looked up first, so one of them hides a device
        /// variable with the same id. An unknown id gives null.
        /// </summary>
        private string VariableNodeName(FormDeviceSelector _deviceselector, string _variableid)
        {
            string text = null;
            StdVariable_v11_t stdVariable_v11_t = _deviceselector.v11_standard_variables.Find((StdVariable_v11_t x) => x.id == _variableid);
            if (stdVariable_v11_t != null)
            {
                // Convert.ToUInt16 throws if the index does not convert to 0..65535.
                text = "(0x" + Convert.ToUInt16(stdVariable_v11_t.std_variable.index).ToString("X4") + ") ";
                if (stdVariable_v11_t.std_variable.name != null)
                {
                    return text + stdVariable_v11_t.std_variable.name.name;
                }
                return text + "-";
            }
            Variable_t_v11 variable_t_v = _deviceselector.variables.Find((Variable_t_v11 x) => x.id == _variableid);
            if (variable_t_v != null)
            {
                text = "(0x" + Convert.ToUInt16(variable_t_v.index).ToString("X4") + ") ";
                if (variable_t_v.name != null)
                {
                    return text + variable_t_v.name.name;
                }
                return text + "-";
            }
            return text;
        }

        /// <summary>
        /// Adds this submenu's variables under _node, keyed by variable id. An id referenced
        /// several times, or both as a variable and a record item, gets one node per parent. Each
        /// node's Tag holds this submenu's MenuId.
        /// </summary>
        public void SubMenuNode(TreeNode _node, FormDeviceSelector _deviceselector)
        {
            for (int i = 0; i < _variableRefCollection.Count; i++)
            {
                if (!_node.Nodes.ContainsKey(_variableRefCollection[i].VariableId))
                {
                    _node.Nodes.Add(_variableRefCollection[i].VariableId, VariableNodeName(_deviceselector, _variableRefCollection[i].VariableId));
                    // Add appends, so LastNode is the node just added.
                    _node.LastNode.Tag = MenuId;
                }
            }
            for (int j = 0; j < _recorditemRefCollection.Count; j++)
            {
                if (!_node.Nodes.ContainsKey(_recorditemRefCollection[j].VariableId))
                {
                    _node.Nodes.Add(_recorditemRefCollection[j].VariableId, VariableNodeName(_deviceselector, _recorditemRefCollection[j].VariableId));
                    _node.LastNode.Tag = MenuId;
                }
            }
            for (int k = 0; k < _subMenuCollection.Count; k++)
            {
                // A conditional submenu gets its own node, labelled with the condition's variable
                // id and carrying no key, so two such submenus give two nodes. An unconditional
                // submenu merges into _node and shares its duplicate check.
                if (_subMenuCollection[k].Condition != null)
                {
                    TreeNode treeNode = new TreeNode("Condition: " + _subMenuCollection[k].Condition.variableid);
                    _node.Nodes.Add(treeNode);
                    _subMenuCollection[k].SubMenuNode(treeNode, _deviceselector);
                }
                else
                {
                    _subMenuCollection[k].SubMenuNode(_node, _deviceselector);
                }
            }
        }

        /// <summary>
        /// Collects the subindexes of every record item reference to the variable, from this
        /// submenu and all nested ones; the set is empty if there are none.
        /// </summary>
        public HashSet<string> GetVariableRecordItems(string _variable_id)
        {
            HashSet<string> hashSet = new HashSet<string>();
            for (int i = 0; i < _recorditemRefCollection.Count; i++)
            {
                if (_recorditemRefCollection[i].VariableId == _variable_id)
                {
                    hashSet.Add(_recorditemRefCollection[i].Subindex);
                }
            }
            for (int j = 0; j < _subMenuCollection.Count; j++)
            {
                HashSet<string> variableRecordItems = _subMenuCollection[j].GetVariableRecordItems(_variable_id);
                if (variableRecordItems.Count > 0)
                {
                    hashSet.UnionWith(variableRecordItems);
                }
            }
            return hashSet;
        }

        public SubMenu_t()
        {
            _variableRefCollection = new List<VariableRef_t>();
            _recorditemRefCollection = new List<RecordItemRef_t>();
            _subMenuCollection = new List<SubMenu_t>();
        }
    }


    /// <summary>
    /// Common part of variable and record item references. The constructor sets gradient to 1
    /// rather than the float default 0, sets offset to 0, and creates an access right restriction.
    /// </summary>
    [Serializable]
    public class AbstractRef_t
    {
        private string _variableId;

        private float _gradient;

        private float _offset;

        private UnitCode_t _unitcode;

        private AccessRights_t _accessRightsRestriction;

        private string _displayFormat;

        public string DisplayFormat
        {
            get
            {
                return _displayFormat;
            }
            set
            {
                _displayFormat = value;
            }
        }

        public AccessRights_t AccessRightsRestriction
        {
            get
            {
                return _accessRightsRestriction;
            }
            set
            {
                _accessRightsRestriction = value;
            }
        }

        public UnitCode_t UnitCode
        {
            get
            {
                return _unitcode;
            }
            set
            {
                _unitcode = value;
            }
        }

        public float Offset
        {
            get
            {
                return _offset;
            }
            set
            {
                _offset = value;
            }
        }

        public float Gradient
        {
            get
            {
                return _gradient;
            }
            set
            {
                _gradient = value;
            }
        }

        public string VariableId
        {
            get
            {
                return _variableId;
            }
            set
            {
                _variableId = value;
            }
        }

        /// <summary>
        /// Read only gives "RO", write only "WO", and both "RW"; neither right, or no restriction,
        /// gives null.
        /// </summary>
        public string GetAccessRightString()
        {
            string text = null;
            if (_accessRightsRestriction == null)
            {
                return text;
            }
            if (_accessRightsRestriction.read)
            {
                text += "R";
            }
            if (_accessRightsRestriction.write)
            {
                text += "W";
            }
            if (text != null && text.Length == 1)
            {
                text += "O";
            }
            return text;
        }

        public AbstractRef_t()
        {
            _gradient = 1f;
            _offset = 0f;
            _accessRightsRestriction = new AccessRights_t();
        }
    }


    [Serializable]
    public class VariableRef_t : AbstractRef_t
    {
        /// <summary>
        /// Only "Dec", "Hex" and "Bin" in exact case are recognised, plus "Default" in any case;
        /// null, empty and "-" also mean DEFAULT. Any other text, "hex" included, gives DEC_X.
        /// </summary>
        public E_DISPLAYFORMAT_t GetDisplayFormat()
        {
            if (string.IsNullOrEmpty(DisplayFormat) || DisplayFormat.Equals("-"))
            {
                return E_DISPLAYFORMAT_t.DEFAULT;
            }
            if (DisplayFormat == "Dec")
            {
                return E_DISPLAYFORMAT_t.DEC;
            }
            if (DisplayFormat.Equals("Default", StringComparison.OrdinalIgnoreCase))
            {
                return E_DISPLAYFORMAT_t.DEFAULT;
            }
            if (DisplayFormat == "Hex")
            {
                return E_DISPLAYFORMAT_t.HEX;
            }
            if (DisplayFormat == "Bin")
            {
                return E_DISPLAYFORMAT_t.BIN;
            }
            return E_DISPLAYFORMAT_t.DEC_X;
        }
    }


    /// <summary>
    /// The subindex is kept as text and compared as text by the lookups in SubMenu_t.
    /// </summary>
    [Serializable]
    public class RecordItemRef_t : AbstractRef_t
    {
        private string _subindex;

        public string Subindex
        {
            get
            {
                return _subindex;
            }
            set
            {
                _subindex = value;
            }
        }

        /// <summary>
        /// Same mapping as VariableRef_t.GetDisplayFormat; change both together to keep them in
        /// step.
        /// </summary>
        public E_DISPLAYFORMAT_t GetDisplayFormat()
        {
            if (string.IsNullOrEmpty(DisplayFormat) || DisplayFormat.Equals("-"))
            {
                return E_DISPLAYFORMAT_t.DEFAULT;
            }
            if (DisplayFormat == "Dec")
            {
                return E_DISPLAYFORMAT_t.DEC;
            }
            if (DisplayFormat.Equals("Default", StringComparison.OrdinalIgnoreCase))
            {
                return E_DISPLAYFORMAT_t.DEFAULT;
            }
            if (DisplayFormat == "Hex")
            {
                return E_DISPLAYFORMAT_t.HEX;
            }
            if (DisplayFormat == "Bin")
            {
                return E_DISPLAYFORMAT_t.BIN;
            }
            return E_DISPLAYFORMAT_t.DEC_X;
        }
    }
}

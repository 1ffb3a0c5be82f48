/*
 * Groups the variables shown under one menu, which is identified by its menu type. AddVariable
 * keeps variables unique by GetIndex, and Sort orders them by that index. A menu of type
 * CustomVariable also carries a list holding one default CustomVariableModel_t.
 */
using System.Collections.Generic;
using System.Linq;

namespace IODD_PARSER_V2
{
    [System.Serializable]
    public class MenuModel_t
    {
        private List<VariableModel_t> _menuVariables;
        private E_MENU_TYPE _e_menutype;
        /// <summary>
        /// Null unless the menu type is CustomVariable, so CustomVariable() returns null for every
        /// other menu.
        /// </summary>
        private List<CustomVariableModel_t> _customVariable;

        public List<VariableModel_t> MenuVariables
        {
            get { return _menuVariables; }
        }

        public List<CustomVariableModel_t> CustomVariable()
        {
            return _customVariable;
        }

        public bool IsCustomVariable()
        {
            return (_e_menutype == E_MENU_TYPE.CustomVariable);
        }

        public MenuModel_t(E_MENU_TYPE e_menutype)
        {
            _e_menutype = e_menutype;
            _menuVariables = new List<VariableModel_t>();

            if (e_menutype == E_MENU_TYPE.CustomVariable)
            {
                _customVariable = new List<CustomVariableModel_t>() { new CustomVariableModel_t() };
            }
        }

        public void Sort()
        {
            _menuVariables.Sort((x, y) => x.GetIndex().CompareTo(y.GetIndex()));
        }

        public void AddVariable(VariableModel_t var)
        {
            // A variable whose index is already present is skipped without notice, so the first
            // one added for an index stays.
            if (!(_menuVariables.Exists(x => x.GetIndex() == var.GetIndex())))
                _menuVariables.Add(var);
        }

        public List<VariableModel_t> GetVariables()
        {
            return _menuVariables;
        }

        /// <summary>
        /// CustomVariable and Parameter_List get fixed labels; any other type uses its enum name
        /// followed by " Menu".
        /// </summary>
        public string GetName()
        {
            if (_e_menutype == E_MENU_TYPE.CustomVariable)
            {
                return "Custom Parameter";
            }
            else if (_e_menutype == E_MENU_TYPE.Parameter_List)
            {
                return "Parameter list";
            }
            else return _e_menutype.ToString() + " Menu";
        }

        public VariableModel_t GetMenuVariable(string id)
        {
            // Returns null when no variable has the given ID.
            return _menuVariables.FirstOrDefault(x => x.GetVariableID() == id);
        }

        public bool CanExpand()
        {
            return (_menuVariables.Count > 0);
        }
    }
}

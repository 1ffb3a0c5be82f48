/*
 * Defines serializable menu data: a reference that pairs a menu id with a process data condition,
 * a set of four role menus where a null field means the menu is not used, and a holder for a list
 * of menu models.
 */
using System;
using System.Collections.Generic;

namespace IODD_PARSER_V2
{
    #region MenuRef_t
    [Serializable]
    public class MenuRef_t
    {
        String _menuId;

        public String MenuId
        {
            get { return _menuId; }
            set { _menuId = value; }
        }
        Process_Data_condition_t _condition;

        public Process_Data_condition_t Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

    }
    #endregion

    #region RoleMenuSet_t
    [Serializable]
    public class RoleMenuSet_t
    {
        public Menu_t IdentificationMenu; // null for "not used"
        public Menu_t ParameterMenu; // null for "not used"
        public Menu_t ObservationMenu; // null for "not used"
        public Menu_t DiagnosisMenu; // null for "not used"
        /// <summary>
        /// Enabled only means the field is non-null; the menu's contents are not checked.
        /// </summary>
        public bool ParameterMenuEnabled()
        {
            return ParameterMenu != null;
        }
        public bool ObservationMenuEnabled()
        {
            return ObservationMenu != null;
        }
        public bool DiagnosisMenuEnabled()
        {
            return DiagnosisMenu != null;
        }
    }
    #endregion

    [Serializable]
    public class MenuRoleModel_t
    {
        /// <summary>
        /// Starts as an empty list, but as a public field it can be reassigned, even to null.
        /// </summary>
        public List<MenuModel_t> _menuObjects = new List<MenuModel_t>();
    }

}

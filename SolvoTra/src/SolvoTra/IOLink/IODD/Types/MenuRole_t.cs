/*
 * Resolves up to four role menus (identification, parameter, observation, diagnosis) by looking up
 * each child's menuId in an already-built MenuCollection_t. The identification menu is mandatory
 * both on construction and through its setter. ToXmlNode writes only the menu ids, under an
 * element name the caller supplies.
 */
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.Serializable]
    public sealed class MenuRole_t
    {
        #region Members

        private Menu_t _parameterMenu;
        private Menu_t _identificationMenu;
        private Menu_t _observationMenu;
        private Menu_t _diagnosisMenu;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Children without a menuId attribute are skipped. An id that is not in the collection
        /// stores null, and a repeated element overwrites the earlier slot, even with null.
        /// menuCollection must already hold the menus being referenced.
        /// </summary>
        public MenuRole_t(XmlNode menuRoleNode, MenuCollection_t menuCollection)
        {
            foreach (XmlNode node in menuRoleNode.ChildNodes)
            {
                XmlAttribute menuIdAttribute = XmlHelper.GetAttribute(node, AttributeId);

                if (node.LocalName.Equals(ElementIdentificationMenu) && (menuIdAttribute != null))
                {
                    _identificationMenu = menuCollection.GetMenu(menuIdAttribute.Value);
                }
                else if (node.LocalName.Equals(ElementDiagnosisMenu) && (menuIdAttribute != null))
                {
                    _diagnosisMenu = menuCollection.GetMenu(menuIdAttribute.Value);
                }
                else if (node.LocalName.Equals(ElementObservationMenu) && (menuIdAttribute != null))
                {
                    _observationMenu = menuCollection.GetMenu(menuIdAttribute.Value);
                }
                else if (node.LocalName.Equals(ElementParameterMenu) && (menuIdAttribute != null))
                {
                    _parameterMenu = menuCollection.GetMenu(menuIdAttribute.Value);
                }
            }
            // Checked after the loop, so an identification entry that is missing, lacks its
            // attribute or names an unknown id all end here.
            if (this.IdentificationMenu == null)
            {
                throw new System.MissingMemberException("The Identification menu is missing from the RoleMenuSets.");
            }
        }
        #endregion Constructors

        #region Properties

        public Menu_t DiagnosisMenu
        {
            get { return _diagnosisMenu; }
            set { _diagnosisMenu = value; }
        }

        public Menu_t ObservationMenu
        {
            get { return _observationMenu; }
            set { _observationMenu = value; }
        }

        /// <summary>
        /// Rejects null, so that the invariant from the constructor still holds and ToXmlNode can
        /// dereference this menu without a check.
        /// </summary>
        public Menu_t IdentificationMenu
        {
            get { return _identificationMenu; }
            set 
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }

                _identificationMenu = value; 
            }
        }

        public Menu_t ParameterMenu
        {
            get { return _parameterMenu; }
            set { _parameterMenu = value; }
        }

        #endregion Properties

        #region PublicMethods

        /// <summary>
        /// Writes the identification entry first, then parameter, diagnosis and observation if set.
        /// Only ids are written, not the menus themselves.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
        {
            XmlNode menuRoleNode = xDoc.CreateElement(nodeName);

            XmlNode identificationMenu = xDoc.CreateElement(ElementIdentificationMenu);
            identificationMenu.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.IdentificationMenu.MenuId));

            menuRoleNode.AppendChild(identificationMenu);

            if (this.ParameterMenu != null)
            {
                XmlNode parameterMenu = xDoc.CreateElement(ElementParameterMenu);
                parameterMenu.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.ParameterMenu.MenuId));
                menuRoleNode.AppendChild(parameterMenu);
            }

            if (this.DiagnosisMenu != null)
            {
                XmlNode diagnosisMenu = xDoc.CreateElement(ElementDiagnosisMenu);
                diagnosisMenu.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.DiagnosisMenu.MenuId));
                menuRoleNode.AppendChild(diagnosisMenu);
            }

            if (this.ObservationMenu != null)
            {
                XmlNode observationMenu = xDoc.CreateElement(ElementObservationMenu);
                observationMenu.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.ObservationMenu.MenuId));
                menuRoleNode.AppendChild(observationMenu);
            }

            return menuRoleNode;
        }
        #endregion PublicMethods

        public const string AttributeId = "menuId";
        
        public const string ElementParameterMenu = "ParameterMenu";
        public const string ElementDiagnosisMenu = "DiagnosisMenu";
        public const string ElementIdentificationMenu = "IdentificationMenu";
        public const string ElementObservationMenu = "ObservationMenu";
    }
}

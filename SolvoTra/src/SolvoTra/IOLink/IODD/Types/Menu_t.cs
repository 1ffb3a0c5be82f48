/*
 * Represents one menu read from XML: a required id, an optional Name text and child references of
 * three kinds. Each VariableRef, RecordItemRef and MenuRef child goes into its own typed list and
 * also into ReferenceCollection, which keeps the children's document order. ToXmlNode writes from
 * the typed lists, grouped by kind.
 */
using System.Collections.Generic;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.Serializable]
    public sealed class Menu_t
    {
        #region Members

        private string _menuId;
        private TextRef_t _name;
        private List<VariableRef_t> _variableRefCollection;
        private List<RecordItemRef_t> _recordItemRefCollection;
        private List<MenuRef_t> _menuRefCollection;
        /// <summary>
        /// Holds the same reference objects as the three typed lists, interleaved in document
        /// order.
        /// </summary>
        private List<MenuItemBase_t> _referenceCollection;

        #endregion Members

        #region Constructors
        /// <summary>
        /// Throws MissingFieldException when the id attribute is absent. variableCollection is
        /// passed to each reference constructor so it can resolve its target, and children of any
        /// other name are ignored.
        /// </summary>
        public Menu_t(XmlNode menuRefNode, VariableCollection_t variableCollection)
        {
            this.AllocateResources();

            XmlAttribute id = XmlHelper.GetAttribute(menuRefNode, AttributeId);

            if (id == null)
            {
                throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeId, NodeName));
            }
            else
            {
                _menuId = id.Value;
            }

            foreach (XmlNode node in menuRefNode.ChildNodes)
            {
                if (node.LocalName.Equals("VariableRef"))
                {
                    VariableRef_t variableRef = new VariableRef_t(node, variableCollection);
                    _variableRefCollection.Add(variableRef);
                    // Added to both lists, so ReferenceCollection keeps the mixed document order
                    // while the typed list keeps its own kind.
                    _referenceCollection.Add(variableRef);
                }
                else if (node.LocalName.Equals("RecordItemRef"))
                {
                    RecordItemRef_t recordItemRef = new RecordItemRef_t(node, variableCollection);
                    _recordItemRefCollection.Add(recordItemRef);
                    _referenceCollection.Add(recordItemRef);
                }
                else if (node.LocalName.Equals("MenuRef"))
                {
                    MenuRef_t menuRef = new MenuRef_t(node, variableCollection);
                    _menuRefCollection.Add(menuRef);
                    _referenceCollection.Add(menuRef);
                }
                else if (node.LocalName.Equals(ElementName))
                {
                    // If Name appears more than once, the last one is kept.
                    _name = new TextRef_t(node);
                }
            }
        }

        /// <summary>
        /// Unlike the MenuId setter, this constructor does not reject a null id.
        /// </summary>
        public Menu_t(string menuId)
        {
            AllocateResources();
            _menuId = menuId;
            _name = null;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Returns the live list. Items added through it do not reach the typed lists, so ToXmlNode
        /// will not write them.
        /// </summary>
        public List<MenuItemBase_t> ReferenceCollection
        {
            get { return _referenceCollection; }
        }

        public string MenuId
        {
            get { return _menuId; }
            // Rejects null; the XML constructor always supplies a non-null attribute value.
            set 
            {
                if (value != null)
                {
                    _menuId = value;
                }
                else 
                {
                    throw new System.ArgumentNullException("value");
                }
                
            }
        }

        public TextRef_t Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public IEnumerable<VariableRef_t> VariableRefCollection
        {
            get { return _variableRefCollection; }
        }

        public IEnumerable<RecordItemRef_t> RecordItemRefCollection
        {
            get { return _recordItemRefCollection; }
        }

        public IEnumerable<MenuRef_t> MenuRefCollection
        {
            get { return _menuRefCollection; }
        }

        #endregion Properties

        #region PublicMethods

        /// <summary>
        /// Writes Name first, then all variable refs, record item refs and menu refs grouped by
        /// kind. Input that mixed the kinds comes back regrouped, not in its original order.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode menu = xDoc.CreateElement(NodeName);
            menu.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.MenuId.ToString()));

            if (Name != null)
            {
                menu.AppendChild(Name.ToXmlNode(xDoc, ElementName));
            }

            foreach (var variableRef in VariableRefCollection)
            {
                menu.AppendChild(variableRef.ToXmlNode(xDoc));
            }

            foreach (var recordItemRef in RecordItemRefCollection)
            {
                menu.AppendChild(recordItemRef.ToXmlNode(xDoc));
            }

            foreach (var menuRef in MenuRefCollection)
            {
                menu.AppendChild(menuRef.ToXmlNode(xDoc));
            }

            return menu;
        }

        #endregion PublicMethods

        #region Constants

        public const string NodeName = "Menu";
        public const string AttributeId = "id";
        
        public const string ElementName = "Name";

        #endregion Constants

        #region PrivateMethods

        /// <summary>
        /// Both constructors call this first, so every list exists before anything is added to it.
        /// </summary>
        private void AllocateResources()
        {
            this._menuRefCollection = new List<MenuRef_t>();
            this._variableRefCollection = new List<VariableRef_t>();
            this._recordItemRefCollection = new List<RecordItemRef_t>();
            this._referenceCollection = new List<MenuItemBase_t>();
        }

        #endregion PrivateMethods
    }
}

/*
 * A menu entry that refers to another menu by id, with an optional display condition. It is read
 * from a MenuRef node, which must carry a menuId attribute, and written back in the same shape.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class MenuRef_t : MenuItemBase_t
    {
        #region Members

        private string _menuId;
        private MenuCondition_t _condition;

        #endregion Members

        #region Constructors
        /// <summary>
        /// Throws MissingFieldException when menuId is absent. Every Condition child is parsed, and
        /// the last one overwrites the earlier ones.
        /// </summary>
        public MenuRef_t(XmlNode menuRefNode, VariableCollection_t variableCollection)
        {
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
                if (node.LocalName.Equals(ElementCondition))
                {
                    _condition = new MenuCondition_t(node, variableCollection);
                }
            }
        }

        public MenuRef_t(string menuId)
        {
            _menuId = menuId;
            _condition = null;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// The getter always returns MenuId. The setter stores into the base property, which this
        /// getter never reads, so assigned text is not visible here.
        /// </summary>
        public override string Description
        {
            get { return this.MenuId; }
            set { base.Description = value; }
        }

        /// <summary>
        /// Always reports the MenuRef node name; values assigned go to the base property only.
        /// </summary>
        public override string TypeOf
        {
            get { return NodeName; }
            set { base.TypeOf = value; }
        }

        /// <summary>
        /// Null is rejected here, but the string constructor stores its argument without this
        /// check.
        /// </summary>
        public string MenuId
        {
            get { return this._menuId; }
            set
            {
                if (value != null)
                {
                    this._menuId = value;
                }
                else
                {
                    throw new ArgumentNullException("The 'MenuId' can't set to null.");
                }
            }
        }

        public MenuCondition_t Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        #endregion Properties

        #region PublicMethods

        /// <summary>
        /// The condition element is written only when one is present; the result is not attached to
        /// xDoc.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode menuRef = xDoc.CreateElement(NodeName);
            menuRef.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.MenuId.ToString()));

            if (this.Condition != null)
            {
                menuRef.AppendChild(this.Condition.ToXmlNode(xDoc));
            }

            return menuRef;
        }

        #endregion PublicMethods

        #region Constans

        public const string NodeName = "MenuRef";
        public const string AttributeId = "menuId";

        public const string ElementCondition = "Condition";

        #endregion Constants
    }
}

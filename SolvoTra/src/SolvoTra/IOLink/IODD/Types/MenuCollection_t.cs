/*
 * Builds an ordered list of Menu_t from the Menu children of an XML node, handing each one the
 * variable collection so it can resolve its references. Menus can then be reached by position or
 * by id, and written back to XML in the same order.
 */
using System.Collections.Generic;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.Serializable]
    public sealed class MenuCollection_t
    {
        #region Members

        private List<Menu_t> _items;

        #endregion Members

        #region Constructors
        /// <summary>
        /// menuCollectionNode must not be null. Children other than Menu are ignored, and Menu_t
        /// throws if a menu has no id.
        /// </summary>
        public MenuCollection_t(XmlNode menuCollectionNode, VariableCollection_t variableCollection)
        {
            this.AllocateResources();
            
            foreach (XmlNode node in menuCollectionNode.ChildNodes)
            {
                if (node.LocalName.Equals("Menu"))
                {
                    _items.Add(new Menu_t(node, variableCollection));
                }
            }
        }

        /// <summary>
        /// Creates an empty collection; menuId is not stored.
        /// </summary>
        public MenuCollection_t(string menuId)
        {
            this.AllocateResources();
        }
        #endregion Constructors

        #region Properties

        public IEnumerable<Menu_t> Items
        {
            get { return _items; }
        }

        #endregion Properties

        #region PublicMethods

        /// <summary>
        /// Delegates to the list, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Menu_t this[int index]
        {
            get
            {
                return _items[index];
            }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode menuCollection = xDoc.CreateElement(NodeName);

            foreach (var menu in Items)
            {
                menuCollection.AppendChild(menu.ToXmlNode(xDoc));
            }

            return menuCollection;
        }

        /// <summary>
        /// Returns the first menu whose id matches with case-sensitive string equality, or null if
        /// none matches; with duplicate ids, later menus cannot be reached this way.
        /// </summary>
        public Menu_t GetMenu(string menuId)
        {
            return this._items.Find(x => x.MenuId.Equals(menuId));
        }

        #endregion PublicMethods

        #region Constants

        public const string NodeName = "MenuCollection";

        #endregion Constants

        #region PrivateMethods

        private void AllocateResources()
        {
            _items = new List<Menu_t>();
        }

        #endregion PrivateMethods
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Datatypes;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Holds every datatype definition of the file; lookups hand out copies so the definitions
    /// themselves stay unchanged.
    /// </summary>
    [Serializable]
    public class DatatypeCollection_t
    {
        #region Fields
        private List<Datatype_t>            _items;
        #endregion


        #region Constants
        public const string NodeName = "DatatypeCollection";        
        #endregion


        #region Properties
        public IEnumerable<Datatype_t> Items
		{
			get { return _items; }
		}
        #endregion


        #region Methods
        public Datatype_t GetDatatype(string id)
        {
            // Ids are compared ordinally and case-sensitively. The first match wins if ids are
            // duplicated, and an unknown id gives null.
            Datatype_t datatype = Items.FirstOrDefault( item => item.Id.Equals(id, StringComparison.Ordinal));

            //Clone the datatype and send in to avoid any chance of modifieng the definition by mistake
            return datatype == null ? null : datatype.Clone<Datatype_t>();
        }

		public XmlNode ToXmlNode(XmlDocument xDoc)
		{
			XmlNode node = xDoc.CreateElement(NodeName);
			foreach(Datatype_t datatype in Items)
			{
				node.AppendChild(datatype.ToXmlNode(xDoc));
			}
			return node;
		}

        /// <summary>
        /// A second pass, needed because a referenced datatype can appear after the record or array
        /// that uses it, so references can only be resolved once all items are parsed.
        /// </summary>
        private void ResolveInnerReferences()
        {
            //Now go over all the datatypes that contains references to other datatypes
            foreach (Datatype_t dt in Items)
            {
                //If we are dealing with a complex datatype (records and arrays)
                if (dt is ComplexDatatype_t)
                {
                    //Handling records
                    Record_t record = dt as Record_t;
                    if (record != null)
                    {
                        //Go over the record items that refers to other datatypes and fix it
                        foreach (RecordItem_t recordItem in record.RecordItems)
                        {
                            if (recordItem.DatatypeRef != null)
                            {
                                // Each record item gets its own copy of the referenced type. An
                                // unknown id leaves it null, and a non-simple type throws
                                // InvalidCastException.
                                recordItem.SimpleDatatype = (SimpleDatatype_t)this.GetDatatype(recordItem.DatatypeRef.DatatypeId);
                            }
                        }
                    }
                    //Handling arrays
                    else
                    {
                        // Every complex datatype that is not a record is assumed to be an array.
                        Array_t array = (Array_t)dt;
                        if(array.DatatypeRef != null)
                        {
                            array.InitializeBaseType((SimpleDatatype_t)this.GetDatatype(array.DatatypeRef.DatatypeId));
                        }
                    }
                }
            }
        }        
        #endregion


        #region Constructors
        public DatatypeCollection_t()
        {
            _items = new List<Datatype_t>();
        }
        public DatatypeCollection_t(XmlNode datatypeCollectionNode)
        {
            if (datatypeCollectionNode == null)
                throw new ArgumentNullException("datatypeCollectionNode");

			//Create a new list
			_items = new List<Datatype_t>();

			//For each datatype we need to parse it
			foreach(XmlNode datatypeNode in datatypeCollectionNode.ChildNodes)
			{
				// Every child node is passed on, including comment nodes, so ParseDatatype
				// receives them too.
				_items.Add(XmlHelper.ParseDatatype(datatypeNode));
			}

            //Now go over the collection and resolve any datatype reference in the comples datatypes
            ResolveInnerReferences();			
		}
        #endregion
    }
}

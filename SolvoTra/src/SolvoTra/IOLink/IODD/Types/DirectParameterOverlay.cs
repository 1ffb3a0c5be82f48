/*
 * Builds the direct parameter variable from an IODD Variable element as a Variable_t subclass. The
 * constructor first reads the id, access rights and optional flag attributes, then walks the child
 * elements to set the datatype, name and description, and collects any RecordItemInfo entries. The
 * datatype comes either inline or by id from the DatatypeCollection_t, so that collection must
 * already hold every referenced datatype. The collected RecordItemInfo entries are merged into the
 * matching record items only after the child loop, so they apply no matter where the datatype
 * element sits among its siblings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Helper;
namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Provides an overlay possibility to edit the direct parameter inside the iodd.
    /// </summary>
    [Serializable]
    public sealed class DirectParameterOverlay : Variable_t
    {
        /// <summary>
        /// The attribute name of the DatatypeRef node.
        /// </summary>
        public const string AttributeDatatypeId = "datatypeId";

        /// <summary>
        /// Converts the <see cref="RecordItem_t"/> to a list of <see cref="PageObject_t"/>.
        /// </summary>
        /// <param name="recordItem">
        /// The record item.
        /// </param>
        /// <returns>
        /// Returns with the list of page objects.
        /// </returns>
        public List<PageObject_t> MapRecordItemToPageObjects(RecordItem_t recordItem)
        {
            List<PageObject_t> res = new List<PageObject_t>();
            
            GetRawData();

            return res;
        }

        /// <summary>
        /// Initializes an instance of the <see cref="DirectParameterOverlay"/> object from the specified xml node.
        /// </summary>
        /// <param name="variableNode">
        /// The variable node.
        /// </param>
        /// <param name="datatypeCollection">
        /// The datatype collection needed to parse the datatypes.
        /// </param>
        public DirectParameterOverlay(XmlNode variableNode, DatatypeCollection_t datatypeCollection)
        {
            // A null node raises MissingMemberException here instead of failing later on a null
            // dereference.
            if (variableNode == null)
            {
                throw new MissingMemberException("Variable node is missing from the IODD xml file.");
            }
            
            //Get all attributes
            XmlAttribute idAttribute = XmlHelper.GetAttribute(variableNode, AttributeId);
            Id = idAttribute.Value;
            // The index is not read from the xml; it is fixed to 1, the same page index that
            // PageObject_t assigns to every byte it holds.
            Index = 1;
            
            XmlAttribute accessRightAttribute = XmlHelper.GetAttribute(variableNode, "accessRights");
            // The attribute is handed over as found, so when accessRights is absent AccessRights_t
            // receives null.
            AccessRights = new AccessRights_t(accessRightAttribute);

            //Get all optional attributes.
            XmlAttribute defaultValueAttribute = XmlHelper.GetAttribute(variableNode, Variable_t.AttributeDefaultValue);
            XmlAttribute dynamicAttribute = XmlHelper.GetAttribute(variableNode, Variable_t.AttributeDynamic);
            XmlAttribute excludedStorageAttribute = XmlHelper.GetAttribute(variableNode, Variable_t.AttributeExcludedFromDataStorage);
            XmlAttribute modifiesOtherVariablesAttribute = XmlHelper.GetAttribute(variableNode, Variable_t.AttributeModifiesOtherVariables);

            // Each optional attribute replaces the inherited value only when present; absent ones
            // leave the Variable_t defaults untouched.
            if (defaultValueAttribute != null)
            {
                DefaultValue = defaultValueAttribute.Value;
            }

            if (dynamicAttribute != null)
            {
                Dynamic = XmlHelper.XmlAttributeToBoolean(dynamicAttribute);
            }

            if (excludedStorageAttribute != null)
            {
                ExcludedFromDataStorage = XmlHelper.XmlAttributeToBoolean(excludedStorageAttribute);
            }

            if (modifiesOtherVariablesAttribute != null)
            {
                ModifiesOtherVariables = XmlHelper.XmlAttributeToBoolean(modifiesOtherVariablesAttribute);
            }

            // RecordItemInfo entries are buffered here because the Datatype they refine may appear
            // after them in the child list.
            List<RecordItemInfo_t> recordItemInfoTable = new List<RecordItemInfo_t>();

            // Element names are matched case-sensitively, and a repeated element of the same kind
            // overwrites the value set by an earlier one.
            foreach (XmlNode current in variableNode.ChildNodes)
            {
                if (current.LocalName.Equals(Variable_t.ElementDatatype))
                {
                    Datatype = XmlHelper.ParseDatatype(current, datatypeCollection);
                }
                else if (current.LocalName.Equals(Variable_t.ElementDatatypeRef))
                {
                    //Datatype ref tag.
                    XmlAttribute datatypeAttribute = XmlHelper.GetAttribute(current, AttributeDatatypeId);
                    if (datatypeAttribute != null)
                    {
                        // The id is looked up in the supplied collection; a miss ends parsing with
                        // an exception that names the id.
                        string datatypeId = datatypeAttribute.Value;
                        //Try to find the specified Datatype by its id.
                        Datatype = datatypeCollection.GetDatatype(datatypeId);

                        if (Datatype == null)
                        {
                            throw new MissingMemberException(
                                String.Format(
                                    "Can't find the referenced datatype (with id:{0}) in the datatype collection.",
                                    datatypeId));
                        }


                    }
                    else
                    {
                        throw new MissingMemberException("The 'datatypeId' from the DatatypeRef node is missing.");
                    }
                }
                else if (current.LocalName.Equals(Variable_t.ElementName))
                {
                    Name = new TextRef_t(current);
                }
                else if (current.LocalName.Equals(Variable_t.ElementDescription))
                {
                    Description = new TextRef_t(current);
                }else if (current.LocalName.Equals("RecordItemInfo"))
                {
                    recordItemInfoTable.Add(new RecordItemInfo_t(current));
                }
            }

            // Only Name is required; a Variable without a Description element still parses.
            if (Name == null)
            {
                throw new MissingMemberException(String.Format("The 'Name' element from the Variable (id: {0}) is missing.",Id));
            }
            
            //Merge the RecordItemInfo to the Record_t's RecordItems
            if (recordItemInfoTable.Count > 0)
            {
                // The merge applies only when the datatype is a Record_t; for any other datatype
                // the buffered RecordItemInfo entries are dropped.
                var directParameter = Datatype as Record_t;
                if (directParameter != null)
                {
                    foreach (RecordItemInfo_t recordItemInfo in recordItemInfoTable)
                    {
                        // Items are paired by subindex, so a RecordItemInfo with subindex 3
                        // updates the record item whose Subindex is 3; First throws
                        // InvalidOperationException when no record item has that subindex.
                        RecordItem_t recordItem =
                            directParameter.RecordItems.First(x => x.Subindex == recordItemInfo.Subindex);
                        if (recordItem != null)
                        {
                            recordItem.SetRecordItemInfo(recordItemInfo);
                        }
                    }
                }
            }

        }
    }
}

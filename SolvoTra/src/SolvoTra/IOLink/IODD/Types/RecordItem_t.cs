/*
 * Reads one RecordItem XML element into its subindex, bit offset, optional access restriction,
 * datatype, name and description, and can write the same element back with ToXmlNode. The datatype
 * is either parsed inline or taken from a DatatypeRef, which the two-argument constructor resolves
 * at once and the one-argument constructor only keeps. Every value call (set, get, raw, random,
 * default) is handed to SimpleDatatype and falls back to null, an empty array, the unknown-value
 * text or nothing when no datatype is attached. SetDefaultValue and the two flags depend on
 * SetRecordItemInfo having been called first.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// One item of a record: its simple datatype at a bit offset of the record, addressed by its
    /// subindex.
    /// </summary>
    [Serializable]
    public sealed class RecordItem_t
    {
        /// <summary>
        /// Names shared by the parser and by ToXmlNode, so an item read and written again keeps the
        /// same element and attribute names.
        /// </summary>
        public const string NodeName = "RecordItem";
        public const string AttributeSubindex = "subindex";
        public const string AttributeBitOffset = "bitOffset";
        public const string AttributeAccessRightRestriction = "accessRightRestriction";

        private ushort _subindex;
        private ushort _bitOffset;
        private SimpleDatatype_t _simpleDatatype;
        private DatatypeRef_t _datatypeRef;
        private TextRef_t _name;
        private TextRef_t _description;
        private AccessRightsRestriction_t _accessRightRestriction;
        /// <summary>
        /// Null until SetRecordItemInfo is called; the two flags below then read false and
        /// SetDefaultValue does nothing.
        /// </summary>
        private RecordItemInfo_t _recordItemInfo;
        /// <summary>
        /// Not read from the XML and not written by ToXmlNode; set only through the ConditionType
        /// setter.
        /// </summary>
        private ConditionTypes _conditionType;

        public ushort Subindex { get { return _subindex; } }
        public ushort BitOffset { get { return _bitOffset; } }
        public SimpleDatatype_t SimpleDatatype { get { return _simpleDatatype; } set { _simpleDatatype = value; } }

        /// <summary>
        /// The referenced datatype's id; null for an inline SimpleDatatype.
        /// </summary>
        public DatatypeRef_t DatatypeRef { get { return _datatypeRef; } }
        public TextRef_t Name { get { return _name; } }
        public TextRef_t Description { get { return _description; } }
        public AccessRightsRestriction_t AccessRightRestriction { get { return _accessRightRestriction; } }
        public ConditionTypes ConditionType { get { return _conditionType; } set { _conditionType = value; } }
        /// <summary>
        /// True for any condition type other than None.
        /// </summary>
        public bool IsCondition { get { return ConditionType != ConditionTypes.None; } }
        public bool ExcludedFromDataStorage { get { return _recordItemInfo != null && _recordItemInfo.ExcludedFromDataStorage; } }
        public bool ModifiesOtherVariables { get { return _recordItemInfo != null && _recordItemInfo.ModifiesOtherVariables; } }

        public void SetRecordItemInfo(RecordItemInfo_t recordItemInfo)
        {
            _recordItemInfo = recordItemInfo;
        }

        /// <summary>
        /// errorMessage is empty unless a default value exists and TrySetValue reports a problem.
        /// </summary>
        public void SetDefaultValue(out string errorMessage)
        {
            errorMessage = String.Empty;
            // All three are needed: a datatype to hold the value, record item info to supply it,
            // and a non-empty default text.
            if (SimpleDatatype != null && _recordItemInfo != null && !String.IsNullOrEmpty(_recordItemInfo.DefaultValue))
            {
                SimpleDatatype.TrySetValue(_recordItemInfo.DefaultValue, out errorMessage);
                // The state is set to Default after the attempt, whatever TrySetValue returned;
                // the outcome is only visible in errorMessage.
                SimpleDatatype.ValueState = ValueState.Default;
            }
        }

        public byte[] GetActualRawValue()
        {
            // Returns null without a datatype, unlike GetRawData and GetRandomData, which return
            // an empty array.
            return (SimpleDatatype != null) ? SimpleDatatype.GetActualRawValue() : null;
        }

        public void SetValue(string svalue, out string errorMessage)
        {
            errorMessage = String.Empty;
            if (SimpleDatatype != null)
                SimpleDatatype.TrySetValue(svalue, out errorMessage);
        }

        public string GetValue()
        {
            string data = (SimpleDatatype != null) ? SimpleDatatype.GetValue() : null;
            // Both a missing datatype and a datatype that returns null give
            // SimpleDatatype_t.UnkownValue, so callers never get null.
            return data ?? SimpleDatatype_t.UnkownValue;
        }

        /// <summary>
        /// Does nothing without a datatype; the received value type defaults to a value read from
        /// the device.
        /// </summary>
        public void SetRawData(byte[] data, ReceivedValueType receivedValueType = ReceivedValueType.DeviceValue)
        {
            if (SimpleDatatype != null)
                SimpleDatatype.SetRawValue(data, receivedValueType);
        }

        public byte[] GetRawData()
        {
            return (SimpleDatatype != null) ? SimpleDatatype.GetRawValue() : new byte[0];
        }

        public byte[] GetRandomData()
        {
            return (SimpleDatatype != null) ? SimpleDatatype.GetRandomValue() : new byte[0];
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(NodeName);
            // Subindex and bit offset are always written, as the constructor requires both when
            // reading.
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeSubindex, Subindex.ToString()));
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeBitOffset, BitOffset.ToString()));
            if (AccessRightRestriction != null)
            {
                XmlAttribute restriction = AccessRightRestriction.ToXmlAttribute(xDoc);
                // ToXmlAttribute may return null, in which case the item is written without the
                // restriction.
                if (restriction != null)
                    node.Attributes.Append(restriction);
            }
            // A reference wins over the datatype it resolved to, so an item built with a
            // collection is written back as a DatatypeRef and not as an inline copy.
            if (DatatypeRef != null)
                node.AppendChild(DatatypeRef.ToXmlNode(xDoc));
            else if (SimpleDatatype != null)
                node.AppendChild(SimpleDatatype.ToXmlNode(xDoc, "SimpleDatatype"));
            if (Name != null)
                node.AppendChild(Name.ToXmlNode(xDoc, "Name"));
            if (Description != null)
                node.AppendChild(Description.ToXmlNode(xDoc, "Description"));
            return node;
        }

        /// <summary>
        /// A DatatypeRef is kept for the datatype collection to resolve.
        /// </summary>
        public RecordItem_t(XmlNode recordItemNode) : this(recordItemNode, null)
        {
        }

        /// <summary>
        /// A DatatypeRef is resolved through the given collection at once.
        /// </summary>
        public RecordItem_t(XmlNode recordItemNode, DatatypeCollection_t datatypeCollection)
        {
            XmlAttribute subindexAttribute = recordItemNode.GetAttribute(AttributeSubindex);
            XmlAttribute bitOffsetAttribute = recordItemNode.GetAttribute(AttributeBitOffset);
            // Either attribute missing throws; both are required before anything else is parsed.
            if (subindexAttribute == null || bitOffsetAttribute == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' or '{1}' attribute is missing from the {2} node.", AttributeSubindex, AttributeBitOffset, NodeName));
            }
            // Convert.ToUInt16 throws a FormatException for non-numeric text and an
            // OverflowException above 65535.
            _subindex = Convert.ToUInt16(subindexAttribute.Value);
            _bitOffset = Convert.ToUInt16(bitOffsetAttribute.Value);

            XmlAttribute restrictionAttribute = recordItemNode.GetAttribute(AttributeAccessRightRestriction);
            if (restrictionAttribute != null)
            {
                _accessRightRestriction = new AccessRightsRestriction_t(restrictionAttribute);
            }

            // Children with other names are skipped; a second child with the same name replaces
            // the first.
            foreach (XmlNode child in recordItemNode.ChildNodes)
            {
                if (child.LocalName.Equals("SimpleDatatype"))
                {
                    _simpleDatatype = child.ParseSimpleDatatype();
                }
                else if (child.LocalName.Equals(DatatypeRef_t.NodeName))
                {
                    _datatypeRef = new DatatypeRef_t(child);
                    // Without a collection the reference is only kept and SimpleDatatype stays
                    // null until the setter assigns it.
                    if (datatypeCollection != null)
                    {
                        // The cast throws an InvalidCastException when the id names a datatype
                        // that is not a SimpleDatatype_t.
                        _simpleDatatype = (SimpleDatatype_t)datatypeCollection.GetDatatype(_datatypeRef.DatatypeId);
                        // An id missing from the collection throws instead of leaving the item
                        // without a datatype.
                        if (_simpleDatatype == null)
                        {
                            throw new MissingMemberException(string.Format("Can't find the referenced datatype (with id:{0}) in the datatype collection.", _datatypeRef.DatatypeId));
                        }
                    }
                }
                else if (child.LocalName.Equals("Name"))
                {
                    _name = new TextRef_t(child);
                }
                else if (child.LocalName.Equals("Description"))
                {
                    _description = new TextRef_t(child);
                }
            }
        }
    }
}

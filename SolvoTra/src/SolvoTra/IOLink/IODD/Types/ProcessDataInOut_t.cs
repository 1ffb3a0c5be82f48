/*
 * Holds one process data input or output description from an IODD: its id, bit length, name and
 * datatype, parsed from XML and written back out. The XML constructor reads the id and bitLength
 * attributes and then walks the children. It takes the datatype either inline or by looking up a
 * DatatypeRef id in the supplied DatatypeCollection_t, so that collection has to be filled before
 * this object is built. SetRawData and GetRawData pass bytes straight to and from the datatype,
 * which therefore holds the current value.
 */
using System;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Helper;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.SerializableAttribute]
    public sealed class ProcessDataInOut_t
    {
        #region '--- Attributes ---'

        private String _id;
        public const String AttributeId = "id";

        private ushort _bitLength;
        public const String AttributeBitLength = "bitLength";

        public const String AttributeDataTypeId = "datatypeId";

        public const String ElementDatatype = "Datatype";

        public const String ElementDatatypeRef = "DatatypeRef";

        public const String ElementName = "Name";

        /// <summary>
        /// Instance field rather than a constant because one class serves both directions; the XML
        /// constructor overwrites it with the element name it is given, and ToXmlNode uses it as
        /// the output element name.
        /// </summary>
        public String NodeName = "ProcessDataIn";

        public string Id
        {
            get { return _id; }

            set
            {
                // Null is rejected because id lookups call Equals on Id and rely on a non-null
                // value.
                if (value != null)
                {
                    _id = value;
                }
                else
                {
                    throw new ArgumentNullException("The 'Id' can't set to null.");
                }
            }
        }

        #endregion

        #region '--- Elements ---'

        public ushort BitLength
        {
            get { return this._bitLength; }

            set
            {
                // Accepts 1 to 256 inclusive; 0 or 257, for example, throws and leaves the
                // previous value in place.
                if (value >= 1 && value <= 256)
                {
                    this._bitLength = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("The bitLength value must be in range of 1..256.");
                }
            }
        }

        private TextRef_t _name;
        public TextRef_t Name
        {
            get { return _name; }
        }

        private Datatype_t _datatype;
        public Datatype_t Datatype
        {
            get { return _datatype; }
            set { _datatype = value; }
        }
        #endregion

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode processDataNode = xDoc.CreateElement(this.NodeName);

            processDataNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.Id));
            processDataNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeBitLength, this.BitLength.ToString()));

            processDataNode.AppendChild(this.Name.ToXmlNode(xDoc, ElementName));
            if (this.Datatype != null)
            {
                // A datatype obtained through a DatatypeRef is also written here, under the
                // Datatype element name.
                processDataNode.AppendChild(this.Datatype.ToXmlNode(xDoc, ElementDatatype));
            }
            return processDataNode;
        }

        public void SetRawData(byte[] data)
        {
            // Data longer than what Datatype.GetLength() reports is ignored without any signal.
            // For example, with GetLength() returning 2, a 3-element array is dropped, while a 2-
            // or 1-element array is passed on and tagged as a device value.
            if (data != null && this.Datatype.GetLength() >= data.Length)
            {
                this.Datatype.SetRawValue(data, ReceivedValueType.DeviceValue);
            }
        }

        public byte[] GetRawData()
        {
            return this.Datatype.GetRawValue();
        }

        public ProcessDataInOut_t(XmlNode processDataInOut, string nodeName,
                                  DatatypeCollection_t datatypeCollection)
        {
            // Set first so the missing-attribute messages below name the element as ProcessDataIn
            // or ProcessDataOut, whichever was given.
            this.NodeName = nodeName;

            XmlAttribute idAttribute = processDataInOut.GetAttribute(AttributeId);
            XmlAttribute bitLengthAttribute = processDataInOut.GetAttribute(AttributeBitLength);


            if (idAttribute == null)
            {
                throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeId, NodeName));
            }
            if (bitLengthAttribute == null)
            {
                throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeBitLength, NodeName));
            }

            this._id = idAttribute.Value;
            // Written to the field directly, so the setter's 1..256 check does not apply to parsed
            // values; Convert.ToUInt16 throws on non-numeric text or on values outside 0..65535,
            // such as 70000.
            this._bitLength = Convert.ToUInt16(bitLengthAttribute.Value);

            // Children are matched by local name and unknown ones are skipped; if several datatype
            // children appear, the last one read wins.
            foreach (XmlNode childNode in processDataInOut.ChildNodes)
            {
                if (childNode.LocalName.Equals(ProcessDataInOut_t.ElementDatatype))
                {
                    this._datatype = childNode.ParseDatatype(datatypeCollection);
                }
                else if (childNode.LocalName.Equals(ProcessDataInOut_t.ElementDatatypeRef))
                {
                    XmlAttribute datatypeIdAttribute = childNode.GetAttribute(AttributeDataTypeId);
                    if (datatypeIdAttribute != null)
                    {
                        string idRef = datatypeIdAttribute.Value;
                        // A lookup that yields null stops parsing with the exception below instead
                        // of leaving the datatype empty.
                        _datatype = datatypeCollection.GetDatatype(idRef);
                        if (this.Datatype == null)
                        {
                            throw new MissingMemberException(String.Format("Can't find the referenced datatype (with id:{0}) in the datatype collection.", idRef));
                        }
                    }
                    else
                    {
                        throw new System.MissingMemberException("The 'datatypeId' from the DatatypeRef node is missing.");
                    }
                }
                else if (childNode.LocalName.Equals(ElementName))
                {
                    this._name = new TextRef_t(childNode);
                }
            }
        }

        /// <summary>
        /// Builds a minimal object: bitLength 1 lies inside the setter's range, NodeName keeps its
        /// ProcessDataIn default, and Datatype stays null until it is assigned.
        /// </summary>
        public ProcessDataInOut_t()
        {
            this._id = "PD_IN_";
            this._bitLength = 1;
            this._name = new TextRef_t();
        }

    }
}

/*
 * Reads and writes the DatatypeRef XML element, which names a collection datatype through its
 * datatypeId attribute; the id is kept as text and is not resolved here.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// A reference to a datatype of the DatatypeCollection by its id.
    /// </summary>
    [Serializable]
    public sealed class DatatypeRef_t
    {
        public const string NodeName = "DatatypeRef";
        public const string AttributeDatatypeId = "datatypeId";

        public string DatatypeId { get; private set; }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(NodeName);
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeDatatypeId, DatatypeId));
            return node;
        }

        public DatatypeRef_t(XmlNode datatypeRefNode)
        {
            XmlAttribute idAttribute = datatypeRefNode.GetAttribute(AttributeDatatypeId);
            if (idAttribute == null)
            {
                // A node without the attribute throws MissingMemberException instead of leaving
                // the id null, so ToXmlNode always has an id to write.
                throw new MissingMemberException("The 'datatypeId' from the DatatypeRef node is missing.");
            }
            DatatypeId = idAttribute.Value;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;

namespace SolvoTra.IOLink.IODD.Helper
{
    /// <summary>
    /// XML helpers of the IODD parser: attribute access, the datatype factory and document loading.
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// The attribute with the given name, or else with that local name (so "type" finds
        /// xsi:type and "lang" finds xml:lang); null when there is none.
        /// </summary>
        public static XmlAttribute GetAttribute(this XmlNode node, string name)
        {
            if (node == null || node.Attributes == null)
            {
                return null;
            }
            XmlAttribute attribute = node.Attributes[name];
            if (attribute == null)
            {
                foreach (XmlAttribute candidate in node.Attributes)
                {
                    if (candidate.LocalName == name)
                    {
                        return candidate;
                    }
                }
            }
            return attribute;
        }

        public static XmlAttribute CreateXmlAttribute(XmlDocument xDoc, string name, string value)
        {
            XmlAttribute attribute = xDoc.CreateAttribute(name);
            attribute.Value = value;
            return attribute;
        }

        /// <summary>
        /// "true" or "1" give true; a missing attribute gives false.
        /// </summary>
        public static bool XmlAttributeToBoolean(this XmlAttribute attribute)
        {
            return attribute != null && (attribute.Value.Trim() == "1" || attribute.Value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Loads an XML file without comments and whitespace nodes; null when the file is missing.
        /// </summary>
        public static XmlDocument LoadXml(string path)
        {
            if (path == null || !File.Exists(path))
            {
                return null;
            }
            XmlReaderSettings settings = new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true, IgnoreProcessingInstructions = true };
            XmlDocument xDoc = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(path, settings))
            {
                xDoc.Load(reader);
            }
            return xDoc;
        }

        /// <summary>
        /// Builds the datatype that the node's xsi:type names. Records and arrays resolve their
        /// datatype references through the collection, or keep them for later without one.
        /// </summary>
        public static Datatype_t ParseDatatype(this XmlNode node, DatatypeCollection_t datatypeCollection = null)
        {
            XmlAttribute typeAttribute = node.GetAttribute("type");
            string type = (typeAttribute != null) ? typeAttribute.Value.Substring(typeAttribute.Value.IndexOf(':') + 1) : String.Empty;
            switch (type)
            {
                case "RecordT":
                    return (datatypeCollection != null) ? new Record_t(node, datatypeCollection) : new Record_t(node);
                case "ArrayT":
                    return (datatypeCollection != null) ? new Array_t(node, datatypeCollection) : new Array_t(node);
                case "ProcessDataInUnionT":
                case "ProcessDataOutUnionT":
                    return new ProcessDataUnion_t();
                default:
                    return node.ParseSimpleDatatype();
            }
        }

        public static SimpleDatatype_t ParseSimpleDatatype(this XmlNode node)
        {
            XmlAttribute typeAttribute = node.GetAttribute("type");
            string type = (typeAttribute != null) ? typeAttribute.Value.Substring(typeAttribute.Value.IndexOf(':') + 1) : String.Empty;
            switch (type)
            {
                case "BooleanT": return new Boolean_t(node);
                case "UIntegerT": return new UInteger_t(node);
                case "IntegerT": return new Integer_t(node);
                case "Float32T": return new Float32_t(node);
                case "StringT": return new String_t(node);
                case "OctetStringT": return new OctetString_t(node);
                case "TimeT": return new Time_t(node);
                case "TimeSpanT": return new TimeSpan_t(node);
                default:
                    throw new NotSupportedException(string.Format("The datatype '{0}' of the node {1} is not supported.", type, node.LocalName));
            }
        }

        /// <summary>
        /// "0x01, 0xA0" (the form Config_t writes) to its bytes.
        /// </summary>
        public static List<byte> OctetStringToByteList(this string octets)
        {
            List<byte> bytes = new List<byte>();
            foreach (string item in octets.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string hex = item.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? item.Substring(2) : item;
                bytes.Add(byte.Parse(hex, NumberStyles.HexNumber));
            }
            return bytes;
        }

        /// <summary>
        /// Adds an item to a collection exposed as an enumeration of a list.
        /// </summary>
        public static void Add<T>(this IEnumerable<T> collection, T item)
        {
            ((ICollection<T>)collection).Add(item);
        }
    }
}

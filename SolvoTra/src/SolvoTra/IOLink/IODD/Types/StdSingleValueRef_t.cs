/*
 * Reads one StdSingleValueRef element and keeps its value attribute as text, and writes the
 * element back with the same attribute.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Keeps one single value of a standard variable by its value.
    /// </summary>
    [Serializable]
    public sealed class StdSingleValueRef_t
    {
        public const string NodeName = "StdSingleValueRef";
        public const string AttributeValue = "value";

        /// <summary>
        /// Kept as the attribute's raw text, with no conversion to a number, so ToXmlNode writes it
        /// back unchanged.
        /// </summary>
        public string Value { get; private set; }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(NodeName);
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeValue, Value));
            return node;
        }

        public StdSingleValueRef_t(XmlNode stdSingleValueRefNode)
        {
            // The value attribute is required; without it the constructor throws.
            XmlAttribute valueAttribute = stdSingleValueRefNode.GetAttribute(AttributeValue);
            if (valueAttribute == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeValue, NodeName));
            }
            Value = valueAttribute.Value;
        }
    }
}

/*
 * Reads one standard event reference element and keeps its 16-bit code, which is its only
 * attribute.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// A standard event the device supports, by its code.
    /// </summary>
    [Serializable]
    public sealed class StdEventRef_t
    {
        public const string AttributeCode = "code";

        public ushort Code { get; private set; }

        public StdEventRef_t(XmlNode stdEventRefNode)
        {
            // The code attribute is required; without it the constructor throws.
            XmlAttribute codeAttribute = stdEventRefNode.GetAttribute(AttributeCode);
            if (codeAttribute == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeCode, stdEventRefNode.LocalName));
            }
            // Convert.ToUInt16 throws for non-numeric text or values above 65535.
            Code = Convert.ToUInt16(codeAttribute.Value);
        }
    }
}

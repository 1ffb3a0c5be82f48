/*
 * Reads one standard error reference element and keeps its additional code, which is its only
 * attribute.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// A standard ISDU error the device reports, by its additional code.
    /// </summary>
    [Serializable]
    public sealed class StdErrorTypeRef_t
    {
        public const string AttributeAdditionalCode = "additionalCode";

        public byte AdditionalCode { get; private set; }

        public StdErrorTypeRef_t(XmlNode stdErrorTypeRefNode)
        {
            // The attribute is required; without it the constructor throws.
            XmlAttribute codeAttribute = stdErrorTypeRefNode.GetAttribute(AttributeAdditionalCode);
            if (codeAttribute == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeAdditionalCode, stdErrorTypeRefNode.LocalName));
            }
            // Convert.ToByte throws a FormatException for non-numeric text and an
            // OverflowException above 255.
            AdditionalCode = Convert.ToByte(codeAttribute.Value);
        }
    }
}

/*
 * Holds one IODD error type, a 16-bit code plus an 8-bit additional code with optional name and
 * description texts, and converts it to and from XML. The XML constructor requires additionalCode
 * and reads code when it is present. When code is absent it treats the entry as vendor-specific
 * (0x81), then picks up the Name and Description children. ToXmlNode branches on Code: only
 * vendor-specific entries become a full ErrorType element with texts, and any other code becomes a
 * bare StdErrorTypeRef that carries just additionalCode. Clone and the value constructor give the
 * copy its own TextRef_t instances.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class ErrorType_t
    {
        private ushort _code;
        private byte _additionalCode;
        private TextRef_t _name;
        private TextRef_t _description;

        public const string AttributeAdditionalCode = @"additionalCode";
        public const string AttributeCode = @"code";
        public const string ElementName = @"Name";
        public const string ElementDescription = @"Description";


        /// <summary>
        /// Code value that ToXmlNode writes as a full, self-described error; it is also the value
        /// used when no code attribute is read.
        /// </summary>
        public const int VendorSpecificErrorCode = 0x81;
        public const int StandardErrorCode = 0x80;

        public ushort Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public byte AdditionalCode
        {
            get { return _additionalCode; }
            set { _additionalCode = value; }
        }

        public TextRef_t Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public TextRef_t Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            // No code attribute is written here; because the XML constructor defaults a missing
            // code to 0x81, an ErrorType element from this branch reads back with the same Code.
            if (Code == ErrorType_t.VendorSpecificErrorCode)
            {
                XmlElement errorNode = xDoc.CreateElement(@"ErrorType");
                errorNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeAdditionalCode, AdditionalCode.ToString()));
                // Name is used without a null check, so it must be set before writing; only
                // Description is optional in the output.
                errorNode.AppendChild(Name.ToXmlNode(xDoc, ErrorType_t.ElementName));
                if (Description != null)
                {
                    errorNode.AppendChild(Description.ToXmlNode(xDoc, ErrorType_t.ElementDescription));
                }
                return errorNode;
            }
            else
            {
                XmlElement stdErrorRef = xDoc.CreateElement(@"StdErrorTypeRef");
                stdErrorRef.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeAdditionalCode, AdditionalCode.ToString()));
                return stdErrorRef;
            }
        }

        public ErrorType_t Clone()
        {
            return new ErrorType_t(Code, AdditionalCode, Name, Description);
        }

        public ErrorType_t(XmlNode errorNode)
        {
            XmlAttribute codeAttr = XmlHelper.GetAttribute(errorNode, AttributeCode);
            XmlAttribute additionalCodeAttr = XmlHelper.GetAttribute(errorNode, AttributeAdditionalCode);

            if (additionalCodeAttr == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeAdditionalCode, errorNode.LocalName));
            }

            if (codeAttr != null)
            {
                // ushort.Parse reads decimal text only, so a hex form such as "0x81" or a value
                // above 65535 throws.
                _code = ushort.Parse(codeAttr.Value);
            }
            else
            {
                _code = ErrorType_t.VendorSpecificErrorCode;
            }

            // Convert.ToByte parses decimal, so additionalCode must be 0 to 255; "256" throws
            // OverflowException.
            _additionalCode = Convert.ToByte(additionalCodeAttr.Value);

            // Other children are ignored, and if Name or Description appears twice the last one
            // wins.
            foreach (XmlNode node in errorNode.ChildNodes)
            {
                if (node.LocalName.Equals(ErrorType_t.ElementName))
                {
                    _name = new TextRef_t(node);
                }
                else if (node.LocalName.Equals(ErrorType_t.ElementDescription))
                {
                    _description = new TextRef_t(node);
                }
            }
        }

        public ErrorType_t(ushort code, byte additionalCode, TextRef_t name, TextRef_t description)
        {
            _code = code;
            _additionalCode = additionalCode;
            // Name is cloned unconditionally and must not be null, while a null description is
            // allowed and stays null.
            _name = name.Clone();
            if (description != null)
            {
                _description = description.Clone();
            }
        }

        public ErrorType_t()
        {
            _code = ErrorType_t.VendorSpecificErrorCode;
            _additionalCode = 0;
            _name = new TextRef_t();
        }
    }
}

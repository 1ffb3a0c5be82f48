using System;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// This Structural Element describes a unit code, a unit and its description.
    /// </summary>
    [Serializable]
    public sealed class UnitCode_t
    {
        private UInt16 _code;
        private string _unit;
        private TextRef_t _description;

        #region Public Const members       
        public const string AttributeCode = "code";
        public const string AttributeAbbr = "abbr";
        #endregion

        /// <summary>
        /// This attribute specifies the internal code of this element.
        /// </summary>
        public UInt16 Code
        {
            get { return _code; }
        }

        /// <summary>
        /// This attribute specifies a unit in abbreviated form.
        /// </summary>
        public string Unit
        {
            get { return _unit; }
        }

        /// <summary>
        /// This element provides a textual annotation of this unit.
        /// </summary>
        public TextRef_t Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Initializes a new instance of the UnitCode_t class from XmlNode. Usually used during serializing IODD xml file.
        /// </summary>
        /// <param name="unitNode">Xml Node for UnitCode element</param>
        public UnitCode_t(XmlNode unitNode)
        {
            XmlAttribute attrCode = XmlHelper.GetAttribute(unitNode, AttributeCode);
            XmlAttribute attrAbbr = XmlHelper.GetAttribute(unitNode, AttributeAbbr);

            // Both attributes are checked before any conversion, so a missing abbr is reported
            // even when code is malformed.
            if (attrCode == null)
            {
                throw new MissingMemberException("The code attribute is missing from the XmlNode.");
            }

            if (attrAbbr == null)
            {
                throw new MissingMemberException("The abbr attribute is missing from the XmlNode.");
            }

            // Convert.ToUInt16 throws FormatException for non-numeric text and OverflowException
            // outside 0..65535, for example "70000".
            _code = Convert.ToUInt16(attrCode.Value);
            _unit = attrAbbr.Value;
            // The description is read from the same UnitCode node, not from a child element.
            _description = new TextRef_t(unitNode);
        }
    }
}

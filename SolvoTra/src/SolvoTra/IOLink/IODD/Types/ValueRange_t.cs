using System;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;
using System.Globalization;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// This Structural Element describes a value range.
    /// </summary>
    [Serializable]
    public sealed class ValueRange_t
    {
        #region Public Const members
        public const string NodeName = "ValueRange";

        /// <summary>
        /// This attribute specifies the lower physical value of the range
        /// </summary>
        public const string AttributeLowerValueName = "lowerValue";
        /// <summary>
        /// This attribute specifies the upper physical value of the range
        /// </summary>
        public const string AttributeUpperValueName = "upperValue";
        #endregion

        /// <summary>
        /// Bounds are kept as the raw text from the file so the same range can be read as unsigned,
        /// signed or float depending on the datatype.
        /// </summary>
        private string _lowerValue;
        private string _upperValue;
        private TextRef_t _name;

        /// <summary>
        /// Gets the lower physical value of the range.
        /// </summary>
        public string LowerValue
        {
            get { return _lowerValue; }
        }

        /// <summary>
        /// Gets the upper physical value of the range.
        /// </summary>
        public string UpperValue
        {
            get { return _upperValue; }
        }

        /// <summary>
        /// This optional element describes a textual description of this ValueRange.
        /// </summary>
        public TextRef_t Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Convert lower value to unsigned 64bit int value.
        /// </summary>
        /// <returns>Converted value</returns>
        public ulong LowerValueToUInt64()
        {
            // Convert.ToUInt64 uses the current culture and throws on negative text such as "-5"
            // or on values above 18446744073709551615.
            return Convert.ToUInt64(LowerValue);
        }

        /// <summary>
        /// Convert upper value to unsigned 64bit int value.
        /// </summary>
        /// <returns>Converted value</returns>
        public ulong UpperValueToUInt64()
        {
            return Convert.ToUInt64(UpperValue);
        }

        /// <summary>
        /// Convert lower value to signed 64bit int value.
        /// </summary>
        /// <returns>Converted value</returns>
        public long LowerValueToInt64()
        {
            return Convert.ToInt64(LowerValue);
        }

        /// <summary>
        /// Convert upper value to signed 64bit int value.
        /// </summary>
        /// <returns>Converted value</returns>
        public long UpperValueToInt64()
        {
            return Convert.ToInt64(UpperValue);
        }

        /// <summary>
        /// Convert lower value to float value.
        /// </summary>
        /// <returns>Converted value</returns>
        public float LowerValueToFloat()
        {
            // This rewrites the stored field, so a lower value of "1,5" becomes "1.5" and later
            // serialization and descriptions show the dot form.
            _lowerValue = _lowerValue.Replace(",", ".");

            // With a dot decimal separator under the invariant culture, "1,5" is parsed as 1.5
            // rather than as fifteen.
            return Convert.ToSingle(LowerValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Convert upper value to float value.
        /// </summary>
        /// <returns>Converted value</returns>
        public float UpperValueToFloat()
        {
            // Same rewrite of the stored text as in LowerValueToFloat: a comma is turned into a
            // dot permanently.
            _upperValue = _upperValue.Replace(",", ".");

            return Convert.ToSingle(UpperValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Indicated whether value has defined a name.
        /// </summary>
        /// <returns>true if defined, otherwise false</returns>
        public bool NameIsDefined()
        {
            return Name != null;
        }

        /// <summary>
        /// Get value range description
        /// </summary>
        /// <returns>Value range description</returns>
        public string GetValueRangeDescription()
        {
            if (Name == null)
            {
                // Uses the raw stored text, for example "0..100" or, with a name, "0..100
                // (Range)".
                return string.Format("{0}..{1}", _lowerValue, _upperValue);
            }
            else
            {
                return string.Format("{0}..{1} ({2})", _lowerValue, _upperValue, Name.Value);
            }
        }

        /// <summary>
        /// Generate xml node for ValueRange element
        /// </summary>
        /// <param name="xDoc">Xml Doc</param>
        /// <returns>XmlNode</returns>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            //Create main node
            XmlNode valueRangeNode = xDoc.CreateElement(ValueRange_t.NodeName);

            //Append attributes
            valueRangeNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeLowerValueName, LowerValue.ToString()));
            // Bounds are written back as the stored text, so any comma-to-dot rewrite from the
            // float conversions is persisted.
            valueRangeNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeUpperValueName, UpperValue.ToString()));

            //Append child node(s)
            if (NameIsDefined())
            {
                valueRangeNode.AppendChild(Name.ToXmlNode(xDoc,"Name"));
            }

            //Return ValueRange node
            return valueRangeNode;
        }

        /// <summary>
        /// Initializes a new instance of the ValueRange_t class.
        /// </summary>
        /// <param name="lowerValue">The lower physical value of the range</param>
        /// <param name="upperValue">The upper physical value of the range</param>
        /// <param name="name">Optional value describing a textual description of this ValueRange</param>
        public ValueRange_t(string lowerValue, string upperValue, TextRef_t name = null)
        {
            // Only null is rejected; empty or non-numeric bounds are accepted and fail later in
            // the conversion methods.
            if (lowerValue == null)
            {
                throw new ArgumentNullException("lowerValue");
            }

            if (upperValue == null)
            {
                throw new ArgumentNullException("upperValue");
            }

            _lowerValue = lowerValue;
            _upperValue = upperValue;
            _name = name;
        }

        /// <summary>
        /// Initializes a new instance of the ValueRange_t class from XmlNode. Usually used during serializing IODD xml file.
        /// </summary>
        /// <param name="valueRangeNode">Xml Node for ValueRange element</param>
        public ValueRange_t(XmlNode valueRangeNode)
        {
            if (valueRangeNode == null)
            {
                throw new MissingMemberException("ValueRange node is missing from the IODD xml file.");
            }

            XmlAttribute attrLowerValue = XmlHelper.GetAttribute(valueRangeNode, AttributeLowerValueName);
            XmlAttribute attrUpperValue = XmlHelper.GetAttribute(valueRangeNode, AttributeUpperValueName);

            if (attrLowerValue == null)
            {

                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeLowerValueName, ValueRange_t.NodeName));
            }

            if (attrUpperValue == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeUpperValueName, ValueRange_t.NodeName));
            }

            _lowerValue = attrLowerValue.Value;
            _upperValue = attrUpperValue.Value;

            // The Name child is optional; when several occur, the last one wins.
            foreach (XmlNode childNode in valueRangeNode.ChildNodes)
            {
                if (childNode.LocalName.Equals("Name"))
                {
                    _name = new TextRef_t(childNode);
                }
            }
        }
    }
}

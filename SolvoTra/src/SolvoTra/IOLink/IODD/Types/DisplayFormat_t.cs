using System;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Describes the display format of the recordItem when the tool uploads the parameters from the device.
    /// <remarks>
    /// Example Xml element:
    /// <code>
    /// <RecordItem bitOffset="0" subindex="4">
    ///     <SimpleDatatype xsi:type="BooleanT">
    ///         <Name textId="TI_StrgForIntHist_Record" />
    ///         <Description textId="TI_StrgForIntHist_Record_Desc" />
    ///     </SimpleDatatype>
    ///     <Name textId="TI_StrgIntHist_StrgForIntHist" />
    ///     <Description textId="TI_StrgIntHist_StrgForIntHist_Desc" />
    /// </RecordItem>
    /// </code>
    /// The attribute that specifies the display format is the displayFormat attribute.
    /// <code>
    /// <UIInfo gradient="10" highLimit="10" lowLimit="0" displayFormat="Dec.2"/>
    /// </code>
    /// </remarks>
    /// </summary>
    [Serializable]
    public sealed class DisplayFormat_t
    {
        private DisplayFormats_t _format;
        private byte _precision;

        /// <summary>
        /// The display format's element attribute name.
        /// </summary>
        public const string AttributeName = "displayFormat";

        /// <summary>
        /// Gets or sets the display format.
        /// </summary>
        public DisplayFormats_t Format
        {
            get { return _format; }
            set { _format = value; }
        }

        /// <summary>
        /// Gets or sets the decimal precision.
        /// </summary>
        public byte DecimalPrecision
        {
            get { return _precision; }
            set
            {
                // Precision is limited to one digit, 0 to 9, matching the single digit written
                // after "Dec.".
                if (value > 9)
                {
                    throw new ArgumentOutOfRangeException("The precision must be between 0 and 9.");
                }
                _precision = value;
            }
        }

        /// <summary>
        /// Exports the display format parameter to xml attribute.
        /// </summary>
        /// <param name="xDoc">
        /// The <see cref="XmlDocument"/> object.
        /// </param>
        /// <returns>
        /// Returns with the exported xml attribute. If the display format is set to Default then the returned attribute is null.
        /// </returns>
        public XmlAttribute ToXmlAttribute(XmlDocument xDoc)
        {
            // Default means the attribute was absent, so null is returned and the caller writes no
            // attribute.
            if (Format != DisplayFormats_t.Default)
            {
                return XmlHelper.CreateXmlAttribute(xDoc, AttributeName, DisplayFormatToString());
            }
            return null;
        }

        /// <summary>
        /// Converts the actual display format to string.
        /// </summary>
        /// <returns>
        /// Returns with the string representation of the display format.
        /// </returns>
        public string DisplayFormatToString()
        {
            switch (Format)
            {
                case DisplayFormats_t.Bin:
                    return "Bin";
                case DisplayFormats_t.Hex:
                    return "Hex";
                case DisplayFormats_t.Dec:
                    return "Dec";
                case DisplayFormats_t.DecX:
                    return $"Dec.{DecimalPrecision.ToString()}";
                // Default and Button fall through to "Dec", but Default is not exported by
                // ToXmlAttribute.
                default:
                    return "Dec";
            }
        }

        private DisplayFormats_t ParseDisplayFormat(string sformat, out byte precision)
        {
            precision = 0;
            if (sformat.Equals("Bin"))
            {
                return DisplayFormats_t.Bin;
            }
            else if (sformat.Equals("Hex"))
            {
                return DisplayFormats_t.Hex;
            }
            else if (sformat.Equals("Dec"))
            {
                // Plain "Dec" is read as DecX with precision 0, so it exports as "Dec.0" rather
                // than "Dec".
                return DisplayFormats_t.DecX;
            }else if (sformat.Equals("Button"))
            {
                return DisplayFormats_t.Button;
            }
            else if (sformat.StartsWith("Dec."))
            {
                //For ex.: Dec.2
                try
                {
                    // "Dec.2" gives precision 2. This path does not check the 0 to 9 range, so
                    // "Dec.12" is stored as 12.
                    precision = Convert.ToByte(sformat.Split('.')[1]);
                    return DisplayFormats_t.DecX;
                }
                catch (Exception)
                {
                    throw new FormatException("Can't parse the decimal precision part of the 'Dec.X', please check if the X is in range {0..9}.");
                }
            }
            // Unknown formats, and the exact-case names in other cases, become Default and are
            // dropped on export.
            return DisplayFormats_t.Default;
        }

        /// <summary>
        /// Creates an instance of the <see cref="DisplayFormat_t"/> object.
        /// </summary>
        public DisplayFormat_t()
        {
            _format = DisplayFormats_t.Default;
        }
        /// <summary>
        /// Creates an instance of the <see cref="DisplayFormat_t"/> object from the specified xml attribute.
        /// </summary>
        /// <param name="attribute">
        /// The xml attribute.
        /// </param>
        public DisplayFormat_t(XmlAttribute attribute)
        {
            if (attribute == null)
            {
                _format = DisplayFormats_t.Default;
            }
            else
            {
                // The precision is written straight to the field, skipping the range check in the
                // DecimalPrecision setter.
                _format = ParseDisplayFormat(attribute.Value, out _precision);
            }
        }
    }
}

/*
 * Describes how a raw process data value is scaled and shown, read from and written to a
 * ProcessDataInfo element: a gradient, an offset, an optional unit from the standard unit code
 * table and an optional display format. Absent attributes take the defaults gradient 1 and offset
 * 0. ToXmlNode leaves out any value equal to those defaults, so reading and then writing keeps the
 * same set of attributes.
 */
using System;
using System.Globalization;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.SerializableAttribute]
    public sealed class ProcessDataInfo_t
    {
        public const string NodeName = "ProcessDataInfo";

        public const string AttributeGradient = "gradient";

        public const string AttributeOffset = "offset";

        public const string AttributeUnitCode = "unitCode";

        private decimal _gradient;

        private decimal _offset;

        private UnitCode_t _unitCode;

        private DisplayFormat_t _displayFormat;

        public decimal Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public decimal Gradient
        {
            get { return _gradient; }
            set { _gradient = value; }
        }

        public UnitCode_t UnitCode
        {
            get { return _unitCode; }
            set { _unitCode = value; }
        }

        public DisplayFormat_t DisplayFormat
        {
            get { return _displayFormat; }
            set { _displayFormat = value; }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(ProcessDataInfo_t.NodeName);

            // Decimal comparison is by value, so a parsed "1.00" also counts as the default and is
            // not written; the invariant culture keeps the decimal point a dot, so 0.25 is written
            // as "0.25" under any locale.
            if (this.Gradient != 1.0m)
            {
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, ProcessDataInfo_t.AttributeGradient, this.Gradient.ToString(CultureInfo.InvariantCulture)));
            }
            if (this.Offset != 0.0m)
            {
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, ProcessDataInfo_t.AttributeOffset, this.Offset.ToString(CultureInfo.InvariantCulture)));
            }
            // Only the numeric code of the unit is written back, not its text.
            if (this.UnitCode != null)
            {
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, ProcessDataInfo_t.AttributeUnitCode, this.UnitCode.Code.ToString()));
            }
            if (this.DisplayFormat != null)
            {
                XmlAttribute xDisplayFormat = this.DisplayFormat.ToXmlAttribute(xDoc);
                // The display format may produce no attribute, in which case nothing is appended.
                if (xDisplayFormat != null)
                {
                    node.Attributes.Append(xDisplayFormat);
                }
            }

            return node;
        }

        public ProcessDataInfo_t(XmlNode processDataInfoNode)
        {
            if (processDataInfoNode == null)
            {
                throw new ArgumentNullException("processDataInfoNode");
            }

            XmlAttribute gradientAttribute = processDataInfoNode.GetAttribute(ProcessDataInfo_t.AttributeGradient);
            XmlAttribute offsetAttribute = processDataInfoNode.GetAttribute(ProcessDataInfo_t.AttributeOffset);
            XmlAttribute unitCodeAttribute = processDataInfoNode.GetAttribute(ProcessDataInfo_t.AttributeUnitCode);
            XmlAttribute displayFormatAttribute = processDataInfoNode.GetAttribute("displayFormat");

            if (gradientAttribute != null)
            {
                // The invariant culture makes "0.1" parse the same on every machine locale; text
                // that is not a decimal number throws FormatException and stops parsing.
                this._gradient = decimal.Parse(gradientAttribute.Value, CultureInfo.InvariantCulture);
            }
            else
            {
                this._gradient = 1;
            }
            if (offsetAttribute != null)
            {
                this._offset = decimal.Parse(offsetAttribute.Value, CultureInfo.InvariantCulture);
            }
            else
            {
                this._offset = 0;
            }

            ushort codeValue;
            // A unit code that is not a whole number from 0 to 65535 is skipped rather than
            // throwing, which leaves no unit. A parsed code is looked up in the shared UnitCodes
            // table, and the lookup's result is not checked.
            if (unitCodeAttribute != null && ushort.TryParse(unitCodeAttribute.Value, out codeValue))
            {
                StandardDefinitionsParser_t.UnitCodes.TryGetValue(codeValue, out _unitCode);
            }
            if (displayFormatAttribute != null)
            {
                this._displayFormat = new DisplayFormat_t(displayFormatAttribute);
            }
        }
    }
}

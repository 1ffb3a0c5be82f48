/*
 * Holds the scaling and display data for one subindex of a record-typed process data value. It has
 * the required subindex plus the same gradient, offset, unit code and display format handling as
 * ProcessDataInfo_t. ProcessDataRef_t collects these entries and finds them by Subindex, so the
 * subindex is the key that ties each entry to a record item. Gradient and offset default to 1 and
 * 0 when absent and are written back only when they differ from those values.
 */
using System;
using System.Globalization;
using System.Linq;
using SolvoTra.IOLink.IODD.Datatypes;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.SerializableAttribute]
    public sealed class ProcessDataRecordItemInfo_t
    {
        public const string NodeName = "ProcessDataRecordItemInfo";

        #region Attributes

        public const string AttributeSubindex = "subindex";
        public const string AttributeGradient = "gradient";
        public const string AttributeOffset = "offset";
        public const string AttributeUnitCode = "unitCode";

        private UInt16 _subindex;
        /// <summary>
        /// Read-only from outside; only the XML constructor sets it, so the key used by subindex
        /// lookups cannot change after parsing.
        /// </summary>
        public UInt16 Subindex
        {
            get
            {
                return _subindex;
            }
        }

        /// <summary>
        /// Each property below wraps the field declared on its other side: Offset returns _offset
        /// and Gradient returns _gradient.
        /// </summary>
        private decimal _gradient;
        public decimal Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        private decimal _offset;
        public decimal Gradient
        {
            get { return _gradient; }
            set { _gradient = value; }
        }
        private UnitCode_t _unitCode;
        #endregion

        public UnitCode_t UnitCode
        {
            get { return _unitCode; }
            set { _unitCode = value; }
        }

        private DisplayFormat_t _displayFormat;
        public DisplayFormat_t DisplayFormat
        {
            get { return _displayFormat; }
            set { _displayFormat = value; }
        }
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(ProcessDataRecordItemInfo_t.NodeName);

            // The subindex is always written because parsing requires it; the other attributes
            // follow the same default rule the reader applies.
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, ProcessDataRecordItemInfo_t.AttributeSubindex, this.Subindex.ToString()));
            if (this.Gradient != 1.0m)
            {
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, ProcessDataRecordItemInfo_t.AttributeGradient, this.Gradient.ToString(CultureInfo.InvariantCulture)));
            }
            if (this.Offset != 0.0m)
            {
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, ProcessDataRecordItemInfo_t.AttributeOffset, this.Offset.ToString(CultureInfo.InvariantCulture)));
            }
            if (this.UnitCode != null)
            {
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, ProcessDataRecordItemInfo_t.AttributeUnitCode, this.UnitCode.Code.ToString()));
            }
            if (this.DisplayFormat != null)
            {
                XmlAttribute xDisplayFormat = this.DisplayFormat.ToXmlAttribute(xDoc);
                if (xDisplayFormat != null)
                {
                    node.Attributes.Append(xDisplayFormat);
                }
            }

            return node;
        }

        public ProcessDataRecordItemInfo_t(XmlNode processDataRecordItemInfo)
        {
            if (processDataRecordItemInfo == null)
            {
                throw new ArgumentNullException("processDataRecordItemInfo");
            }
            XmlAttribute subIndexAttribute = processDataRecordItemInfo.GetAttribute(AttributeSubindex);
            if (subIndexAttribute == null)
            {
                throw new System.MissingMemberException("The subindex attribute is missing from the processDataRecordItemInfo xml node.");
            }

            // ushort.Parse throws on non-numeric text or values outside 0..65535, such as "-1" or
            // "abc", so a bad subindex stops parsing.
            this._subindex = ushort.Parse(subIndexAttribute.Value);

            XmlAttribute gradientAttribute = processDataRecordItemInfo.GetAttribute(AttributeGradient);
            XmlAttribute offsetAttribute = processDataRecordItemInfo.GetAttribute(AttributeOffset);
            XmlAttribute unitCodeAttribute = processDataRecordItemInfo.GetAttribute(AttributeUnitCode);
            XmlAttribute displayFormatAttribute = processDataRecordItemInfo.GetAttribute("displayFormat");



            if (gradientAttribute != null)
            {
                // Assigned through the plain property setters, which store the value unchanged;
                // the invariant culture makes "-40.5" parse the same on any locale.
                this.Gradient = decimal.Parse(gradientAttribute.Value, CultureInfo.InvariantCulture);
            }
            else
            {
                this.Gradient = 1;
            }
            if (offsetAttribute != null)
            {
                this.Offset = decimal.Parse(offsetAttribute.Value, CultureInfo.InvariantCulture);
            }
            else
            {
                this.Offset = 0;
            }


            ushort codeValue;
            // Codes that do not parse are skipped without an error; a parsed code is looked up in
            // the shared UnitCodes table, and an unmatched lookup is not reported.
            if (unitCodeAttribute != null && ushort.TryParse(unitCodeAttribute.Value, out codeValue))
            {
                StandardDefinitionsParser_t.UnitCodes.TryGetValue(codeValue, out _unitCode);
            }
            if (displayFormatAttribute != null)
            {
                // An absent displayFormat attribute leaves DisplayFormat null, and ToXmlNode then
                // writes no display format.
                this.DisplayFormat = new DisplayFormat_t(displayFormatAttribute);
            }
        }
    }
}

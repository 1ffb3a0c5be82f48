/*
 * Parses and writes the RecordItemRef menu element, which points to one item of a record variable
 * by variable id and subindex and carries gradient, offset, unit code, display format, access
 * restriction and button. Parsing resolves the variable from the collection and looks up the
 * record item, also through a process data union. It throws when the attributes or the item cannot
 * be found. A second constructor builds a reference for a record item without a menu entry, using
 * gradient 1, offset 0 and the item's own restriction. ToXmlNode writes gradient and offset only
 * when they differ from those defaults.
 */
using System;
using System.Globalization;
using System.Xml;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// A menu entry for one item of a record variable, with the same display attributes as a
    /// VariableRef.
    /// </summary>
    [Serializable]
    public sealed class RecordItemRef_t : MenuItemBase_t
    {
        #region private fields
        private Variable_t _variable;
        private RecordItem_t _recordItem;
        private ushort _subindex;
        private decimal _gradient;
        private decimal _offset;
        private UnitCode_t _unitCode;
        private AccessRightsRestriction_t _accessRightRestriction;
        private DisplayFormat_t _displayFormat;
        private Button_t _button;
        #endregion

        #region public properties
        public const string NodeName = "RecordItemRef";
        public const string AttributeSubindex = "subindex";

        public override string Description
        {
            // The description is the variable id and subindex, for example "V_Temp/2"; the setter
            // stores into the base, but reads never return what was stored.
            get { return Variable.Id + "/" + Subindex; }
            set { base.Description = value; }
        }

        public override string TypeOf
        {
            // Always reports the element name, whatever was set.
            get { return NodeName; }
            set { base.TypeOf = value; }
        }

        public Variable_t Variable { get { return _variable; } }
        public RecordItem_t RecordItem { get { return _recordItem; } }
        public ushort Subindex { get { return _subindex; } }
        public decimal Gradient { get { return _gradient; } set { _gradient = value; } }
        public decimal Offset { get { return _offset; } set { _offset = value; } }
        public UnitCode_t UnitCode { get { return _unitCode; } set { _unitCode = value; } }
        public AccessRightsRestriction_t AccessRightRestriction { get { return _accessRightRestriction; } set { _accessRightRestriction = value; } }
        public DisplayFormat_t DisplayFormat { get { return _displayFormat; } set { _displayFormat = value; } }
        public Button_t Button { get { return _button; } set { _button = value; } }
        #endregion

        #region public methods
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(NodeName);
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, VariableRef_t.AttributeVariableId, Variable.Id));
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeSubindex, Subindex.ToString()));
            // Gradient 1 and offset 0 are the parse defaults, so they are left out and come back
            // as missing attributes.
            if (Gradient != 1m)
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, VariableRef_t.AttributeGradient, Gradient.ToString(CultureInfo.InvariantCulture)));
            if (Offset != 0m)
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, VariableRef_t.AttributeOffset, Offset.ToString(CultureInfo.InvariantCulture)));
            if (UnitCode != null)
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, VariableRef_t.AttributeUnitCode, UnitCode.Code.ToString()));
            // The display format and the restriction may produce no attribute, so each is appended
            // only when it is not null.
            XmlAttribute displayFormatAttribute = (DisplayFormat != null) ? DisplayFormat.ToXmlAttribute(xDoc) : null;
            if (displayFormatAttribute != null)
                node.Attributes.Append(displayFormatAttribute);
            XmlAttribute restrictionAttribute = (AccessRightRestriction != null) ? AccessRightRestriction.ToXmlAttribute(xDoc) : null;
            if (restrictionAttribute != null)
                node.Attributes.Append(restrictionAttribute);
            if (Button != null)
                node.AppendChild(Button.ToXmlNode(xDoc));
            return node;
        }
        #endregion

        #region constructors
        public RecordItemRef_t(XmlNode recordItemRefNode, VariableCollection_t variableCollection)
        {
            XmlAttribute variableIdAttr = recordItemRefNode.GetAttribute(VariableRef_t.AttributeVariableId);
            XmlAttribute subindexAttr = recordItemRefNode.GetAttribute(AttributeSubindex);
            if (variableIdAttr == null || subindexAttr == null)
            {
                throw new MissingMemberException("The variableId or subindex attribute is missing from the RecordItemRef xml node.");
            }

            // A null variable leaves record null and ends in the not-found exception below.
            _variable = variableCollection.GetVariable(variableIdAttr.Value);
            // Convert.ToUInt16 throws on text that is not a whole number in 0..65535.
            _subindex = Convert.ToUInt16(subindexAttr.Value);
            Record_t record = (Variable != null) ? Variable.Datatype as Record_t : null;
            ProcessDataUnion_t processData = (Variable != null) ? Variable.Datatype as ProcessDataUnion_t : null;
            if (processData != null && processData.ProcessDataInOut != null)
            {
                // An item of the process data variable (index 40 or 41).
                record = processData.ProcessDataInOut.Datatype as Record_t;
            }
            _recordItem = (record != null) ? record.GetRecordItem(_subindex) : null;
            // Any path that leaves the item null, including a datatype that is not a record, ends
            // in this exception.
            if (RecordItem == null)
            {
                throw new MissingMemberException(string.Format("Can't find the referenced record item {0}/{1} in the variable collection.", variableIdAttr.Value, _subindex));
            }

            XmlAttribute gradientAttr = recordItemRefNode.GetAttribute(VariableRef_t.AttributeGradient);
            XmlAttribute offsetAttr = recordItemRefNode.GetAttribute(VariableRef_t.AttributeOffset);
            XmlAttribute unitCodeAttr = recordItemRefNode.GetAttribute(VariableRef_t.AttributeUnitCode);
            XmlAttribute restrictionAttr = recordItemRefNode.GetAttribute(VariableRef_t.AttributeAccessRightRestriction);
            XmlAttribute displayFormatAttr = recordItemRefNode.GetAttribute("displayFormat");
            XmlAttribute buttonValueAttr = recordItemRefNode.GetAttribute(VariableRef_t.AttributeButtonValue);

            // Parsed with the invariant culture, so "0.5" reads as one half on any system; missing
            // attributes give gradient 1 and offset 0.
            _gradient = (gradientAttr != null) ? decimal.Parse(gradientAttr.Value, CultureInfo.InvariantCulture) : 1;
            _offset = (offsetAttr != null) ? decimal.Parse(offsetAttr.Value, CultureInfo.InvariantCulture) : 0;
            ushort code;
            // A unit code that is not a number, or is not in the standard table, leaves the unit
            // null without an error.
            if (unitCodeAttr != null && ushort.TryParse(unitCodeAttr.Value, out code))
            {
                StandardDefinitionsParser_t.UnitCodes.TryGetValue(code, out _unitCode);
            }
            // A restriction on the reference wins over the one of the record item.
            _accessRightRestriction = (restrictionAttr != null) ? new AccessRightsRestriction_t(restrictionAttr) : RecordItem.AccessRightRestriction;
            if (displayFormatAttr != null)
            {
                _displayFormat = new DisplayFormat_t(displayFormatAttr);
            }

            // A button-format reference with a buttonValue attribute builds its button from that
            // value and returns, skipping any child Button elements.
            if (DisplayFormat != null && DisplayFormat.Format == DisplayFormats_t.Button && buttonValueAttr != null)
            {
                _button = new Button_t(buttonValueAttr.Value);
                return;
            }
            // Otherwise Button child elements are read; if there are several, the last one wins.
            foreach (XmlNode childNode in recordItemRefNode.ChildNodes)
            {
                // Ordinal comparison on LocalName ignores namespace prefixes but needs exact case.
                if (childNode.LocalName.Equals("Button", StringComparison.Ordinal))
                {
                    _button = new Button_t(childNode);
                }
            }
        }

        /// <summary>
        /// An item of a record variable without a menu entry: no display attributes.
        /// </summary>
        public RecordItemRef_t(Variable_t variable, RecordItem_t recordItem)
        {
            _variable = variable;
            _recordItem = recordItem;
            _subindex = recordItem.Subindex;
            // Without a menu entry there is no unit, display format or button, so these stay null.
            _gradient = 1;
            _offset = 0;
            _accessRightRestriction = recordItem.AccessRightRestriction;
        }
        #endregion
    }
}

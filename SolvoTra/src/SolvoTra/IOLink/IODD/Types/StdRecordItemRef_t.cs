/*
 * Reads one StdRecordItemRef element into its required subindex and four lists of child elements,
 * each built by the constructor of its own type, and writes them back with ToXmlNode. The lists
 * are filled only by the constructor and exposed read-only as enumerations.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// The single values and value ranges a device keeps or adds for one item of a standard
    /// record variable.
    /// </summary>
    [Serializable]
    public sealed class StdRecordItemRef_t
    {
        public const string NodeName = "StdRecordItemRef";
        public const string AttributeSubindex = "subindex";

        /// <summary>
        /// Created empty so the enumerations and ToXmlNode work when the element has no children of
        /// a kind.
        /// </summary>
        private List<StdSingleValueRef_t> _stdSingleValueRefs = new List<StdSingleValueRef_t>();
        private List<StdValueRangeRef_t> _stdValueRangeRefs = new List<StdValueRangeRef_t>();
        private List<SingleValue_t> _singleValues = new List<SingleValue_t>();
        private List<ValueRange_t> _valueRanges = new List<ValueRange_t>();

        public ushort Subindex { get; private set; }

        public IEnumerable<StdSingleValueRef_t> StdSingleValueRefs { get { return _stdSingleValueRefs; } }

        public IEnumerable<StdValueRangeRef_t> StdValueRangeRefs { get { return _stdValueRangeRefs; } }

        public IEnumerable<SingleValue_t> SingleValues { get { return _singleValues; } }

        public IEnumerable<ValueRange_t> ValueRanges { get { return _valueRanges; } }

        /// <summary>
        /// Children are written grouped by kind, single value refs first and plain value ranges
        /// last, so the order of mixed children in the source element is not kept.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(NodeName);
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeSubindex, Subindex.ToString()));
            foreach (StdSingleValueRef_t item in _stdSingleValueRefs)
                node.AppendChild(item.ToXmlNode(xDoc));
            foreach (StdValueRangeRef_t item in _stdValueRangeRefs)
                node.AppendChild(item.ToXmlNode(xDoc));
            foreach (SingleValue_t item in _singleValues)
                node.AppendChild(item.ToXmlNode(xDoc));
            foreach (ValueRange_t item in _valueRanges)
                node.AppendChild(item.ToXmlNode(xDoc));
            return node;
        }

        public StdRecordItemRef_t(XmlNode stdRecordItemRefNode)
        {
            XmlAttribute subindexAttribute = stdRecordItemRefNode.GetAttribute(AttributeSubindex);
            // The subindex is required; without it the constructor throws before any child is
            // read.
            if (subindexAttribute == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeSubindex, NodeName));
            }
            // Convert.ToUInt16 throws for non-numeric text or values above 65535.
            Subindex = Convert.ToUInt16(subindexAttribute.Value);

            // Child elements with other names, and text or comment nodes, are skipped.
            foreach (XmlNode child in stdRecordItemRefNode.ChildNodes)
            {
                if (child.LocalName.Equals("StdSingleValueRef"))
                    _stdSingleValueRefs.Add(new StdSingleValueRef_t(child));
                else if (child.LocalName.Equals("StdValueRangeRef"))
                    _stdValueRangeRefs.Add(new StdValueRangeRef_t(child));
                else if (child.LocalName.Equals("SingleValue"))
                    _singleValues.Add(new SingleValue_t(child));
                else if (child.LocalName.Equals("ValueRange"))
                    _valueRanges.Add(new ValueRange_t(child));
            }
        }
    }
}

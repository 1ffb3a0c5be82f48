/*
 * Carries the settings of one record item, read from and written to a RecordItemInfo element.
 * These are its subindex, an optional default value kept as text, and two flags: whether it
 * modifies other variables and whether it is excluded from data storage. Parsing requires a
 * numeric subindex and reads the flags through an XML boolean helper. Writing always emits the
 * subindex and both flags, and adds the default value only when it has text.
 */
using System;
using SolvoTra.IOLink.IODD.Helper;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.SerializableAttribute]
    public sealed class RecordItemInfo_t
    {
        public const string NodeName = "RecordItemInfo";

        public const string AttributeSubindexName = "subindex";

        public const string AttributeDefaultValueName = "defaultValue";

        public const string AttributeModifiesOtherVariablesName = "modifiesOtherVariables";

        public const string AttributeExcludedFromDataStorageName = "excludedFromDataStorage";

        private ushort _subindex;
        public ushort Subindex
        {
            get { return _subindex; }
            set { _subindex = value; }
        }

        private string _defaultValue;
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        private bool _modifiesOtherVariables;
        public bool ModifiesOtherVariables
        {
            get { return _modifiesOtherVariables; }
            set { _modifiesOtherVariables = value; }
        }

        private bool _excludedFromDataStorage;
        public bool ExcludedFromDataStorage
        {
            get { return _excludedFromDataStorage; }
            set { _excludedFromDataStorage = value; }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(RecordItemInfo_t.NodeName);

            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeSubindexName, this.Subindex.ToString()));
            // Null and empty default values are both left out, so an empty defaultValue attribute
            // that was read in is not written back.
            if (!string.IsNullOrEmpty(this.DefaultValue))
            {
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeDefaultValueName, this.DefaultValue.ToString()));
            }
            // bool.ToString gives "True" or "False", and ToLower turns these into the "true" and
            // "false" form that XML booleans use.
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeModifiesOtherVariablesName, this.ModifiesOtherVariables.ToString().ToLower()));
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeExcludedFromDataStorageName, this.ExcludedFromDataStorage.ToString().ToLower()));

            return node;
        }

        /// <summary>
        /// Defaults: subindex 0, both flags false and no default value.
        /// </summary>
        public RecordItemInfo_t()
        {
            this._subindex = 0;
            this._modifiesOtherVariables = false;
            this._excludedFromDataStorage = false;
        }

        public RecordItemInfo_t(XmlNode recordItemInfoNode)
        {
            ushort subindex = 0;


            if (recordItemInfoNode == null)
            {
                // A null node is reported as an element missing from the IODD, not as a null
                // argument.
                throw new System.MissingMemberException("RecordItemInfo node is missing from the IODD xml file.");
            }

            XmlAttribute subindexNodeAttribute = recordItemInfoNode.GetAttribute(AttributeSubindexName);

            if (subindexNodeAttribute == null)
            {
                throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeSubindexName.ToString(), NodeName));
            }

            // TryParse accepts 0 to 65535; text such as "-1" or "70000" falls through to the
            // FormatException below.
            if (ushort.TryParse(subindexNodeAttribute.Value, out subindex))
            {
                this._subindex = subindex;
                XmlAttribute defaultValueNodeAttribute = recordItemInfoNode.GetAttribute(AttributeDefaultValueName);
                if (defaultValueNodeAttribute != null)
                {
                    this._defaultValue = defaultValueNodeAttribute.Value;
                }
                XmlAttribute excludeDataStorageAttribute =
                    recordItemInfoNode.GetAttribute(AttributeExcludedFromDataStorageName);

                XmlAttribute modifiesOtherVariablesAttribute =
                    recordItemInfoNode.GetAttribute(AttributeModifiesOtherVariablesName);

                // The conversion is called even when GetAttribute found no attribute, so the
                // helper's handling of a missing attribute decides each flag's value.
                this._excludedFromDataStorage = excludeDataStorageAttribute.XmlAttributeToBoolean();
                this._modifiesOtherVariables = modifiesOtherVariablesAttribute.XmlAttributeToBoolean();
            }
            else
            {
                throw new FormatException(string.Format("Can't convert the subindex to an unsigned byte in the RecordItemInfo's subindex ({0}) attribute.", subindexNodeAttribute.Value));
            }
        }
    }
}

/*
 * Holds a Config1, Config2 or Config3 entry made of a 16-bit index and a list of bytes stored in
 * the "testValue" attribute. It can be built empty (Config1, index 0, empty list), from explicit
 * values, or by parsing an XML node whose element name picks the config type. ToXmlNode writes
 * that same element name, the index in decimal and the bytes as comma-separated hex octets, which
 * the XML constructor can read back.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class Config_t
    {
        #region Fields
        private UInt16               _index;
        private List<byte>           _values;
        private ConfigType          _configtype;
        #endregion


        #region Constants
        public const string AttributeIndex = "index";
        public const string AttributeValue = "testValue";
        #endregion


        #region Properties
        public List<byte> Values
        {
            get { return _values; }
            set { _values = value; }
        }

        public UInt16 Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public ConfigType ConfigurationType
        {
            get { return _configtype; }
        }

		#endregion


		#region Methods
		public XmlNode ToXmlNode(XmlDocument xDoc)
		{
			// The enum name becomes the element name, which the LocalName checks in the XML
			// constructor map back to the same type.
			XmlElement node = xDoc.CreateElement(ConfigurationType.ToString());
			node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeIndex, Index.ToString()));
			node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeValue, ValueToHexString()));
			return node;
		}

        public string IndexToHexString()
        {
            return string.Format("0x{0}", Index.ToString("X4"));
        }

        /// <summary>
        /// Builds the testValue text by walking Values in order. For example, [0x01, 0xAB] gives
        /// "0x01, 0xAB", and an empty list gives an empty string.
        /// </summary>
        public string ValueToHexString()
        {
            string strVal = string.Empty;
            for (int i = 0; i < Values.Count; i++)
            {
                // The last octet gets no trailing ", " separator, so the result never ends in a
                // comma.
                if (i + 1 == Values.Count)
                    strVal += string.Format("0x{0}", Values[i].ToString("X2"));
                else
                    strVal += string.Format("0x{0}, ", Values[i].ToString("X2"));
            }
            return strVal;
        }
        #endregion


        #region Constructor
        public Config_t()
        {
            _configtype = ConfigType.Config1;
            _index = 0;
            _values = new List<byte>();
        }

        public Config_t(ConfigType configType, UInt16 index, List<byte> values)
        {
            _configtype = configType;
            _index = index;
            // A null list is replaced by an empty one, so ValueToHexString has a list to count.
            _values = values != null ? values : new List<byte>();
        }

        public Config_t(XmlNode configNode)
        {
            //Make sure we got a valid node
            if (configNode == null)
                throw new MissingMemberException("Config node is missing from the IODD xml file.");

            //Get the index and value attributes
            XmlAttribute indexAttr = XmlHelper.GetAttribute(configNode, AttributeIndex);
            XmlAttribute valueAttr = XmlHelper.GetAttribute(configNode, AttributeValue);

            //Check that we got both attribytes and part them to the variables
            if (indexAttr == null)
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeIndex, configNode.LocalName));
            if (valueAttr == null)
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeValue, configNode.LocalName));

            // Any element name other than Config1 or Config2 becomes Config3, so unknown names are
            // not rejected here.
            if (configNode.LocalName.Equals("Config1"))
                _configtype = ConfigType.Config1;
            else if (configNode.LocalName.Equals("Config2"))
                _configtype = ConfigType.Config2;
            else
                _configtype = ConfigType.Config3;

            string tmp = indexAttr.Value; 

            //Parse the string from the index and value attributes
            try
            {
                // Only a lowercase "0x" prefix is treated as hex, so "0x0010" gives 16 and "16"
                // also gives 16.
                if (tmp.StartsWith("0x")) _index = Convert.ToUInt16(tmp.Replace("0x", ""), 16); else _index = Convert.ToUInt16(tmp);
                // An exception from parsing either the index or the octet string is caught below
                // and rethrown as a FormatException that names the node.
                _values = valueAttr.Value.OctetStringToByteList(); 
            }
            catch(Exception ex)
            {
                throw new FormatException(string.Format("An error occured parsing the index and value in the node {0}. Detailed error message: {1}", configNode.LocalName, ex.Message));
            }
        }
        #endregion
    }
}

using System;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// This Structural Element describes the types of access locks supported by the
    /// device.
    /// </summary>
    [Serializable]
    public sealed class SupportedAccessLocks_t
    {
        #region Private Members
        private bool _parameter;
        private bool _dataStorage;
        private bool _localParametrization;
        private bool _localUserInterface;
        #endregion

        #region Public Const members
        public const string NodeName = "SupportedAccessLocks";

        /// <summary>
        /// This attribute value specifies whether this kind of access lock is supported.
        /// </summary>
        public const string AttributeParameterName = "parameter";
        public const string AttributeDataStorageName = "dataStorage";
        public const string AttributeLocalParametrizationName = "localParameterization";
        public const string AttributeLocalUserInterfaceName = "localUserInterface";
        #endregion

        /// <summary>
        /// Gets or sets value indicated whether LocalUserInterface lock is supported.
        /// </summary>
        public bool LocalUserInterface
        {
            get { return _localUserInterface; }
            set { _localUserInterface = value; }
        }

        /// <summary>
        /// Gets or sets value indicated whether LocalParametrization lock is supported.
        /// </summary>
        public bool LocalParametrization
        {
            get { return _localParametrization; }
            set { _localParametrization = value; }
        }

        /// <summary>
        /// Gets or sets value indicated whether DataStorage lock is supported.
        /// </summary>
        public bool DataStorage
        {
            get { return _dataStorage; }
            set { _dataStorage = value; }
        }

        /// <summary>
        /// Gets or sets value indicated whether Parameter lock is supported.
        /// </summary>
        public bool Parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }

        /// <summary>
        /// Generate xml node for SupportedAccessLocks element
        /// </summary>
        /// <param name="xDoc">Xml Doc</param>
        /// <returns>XmlNode</returns>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlElement supportedAccessLocksNode = xDoc.CreateElement(NodeName);

            // XmlConvert.ToString writes "true" or "false"; the reading constructor uses bool.Parse,
            // which accepts either case, so files written here read back and match the XML
            // boolean lexical form.
            supportedAccessLocksNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeParameterName, XmlConvert.ToString(Parameter)));
            supportedAccessLocksNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeDataStorageName, XmlConvert.ToString(DataStorage)));
            supportedAccessLocksNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeLocalParametrizationName, XmlConvert.ToString(LocalParametrization)));
            supportedAccessLocksNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeLocalUserInterfaceName, XmlConvert.ToString(LocalUserInterface)));

            return supportedAccessLocksNode;
        }

        /// <summary>
        /// Clone type.
        /// </summary>
        /// <returns>SupportedAccessLocks_t</returns>
        public SupportedAccessLocks_t Clone()
        {
            // All four members are bool values, so this constructor call already yields an
            // independent copy with no shared state.
            return new SupportedAccessLocks_t(Parameter, DataStorage, LocalParametrization, LocalUserInterface);
        }

        /// <summary>
        /// ToString.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return string.Format("Parameter access: {0}, Data Storage access: {1}, Local Parametrization access: {2}, Local UserInterface access: {3}",
                Parameter.ToString(), DataStorage.ToString(), LocalParametrization.ToString(), LocalUserInterface.ToString());
        }

        /// <summary>
        /// Names of the required attributes.
        /// </summary>
        public string[] Attributes = new string[] { AttributeParameterName, AttributeDataStorageName, AttributeLocalParametrizationName, AttributeLocalUserInterfaceName };

        /// <summary>
        /// Initializes a new instance of the SupportedAccessLocks class with one or more lock do not set.
        /// </summary>
        public SupportedAccessLocks_t()
        {
            // All four locks default to unsupported; the XML constructor overwrites each of them,
            // so nothing relies on these defaults after a load.
            _parameter = false;
            _dataStorage = false;
            _localParametrization = false;
            _localUserInterface = false;
        }

        /// <summary>
        /// Initializes a new instance of the SupportedAccessLocks class with specified value.
        /// </summary>
        /// <param name="parameter">Value indicates whether parameter lock is supported</param>
        /// <param name="dataStorage">Value indicates whether data storage lock is supported</param>
        /// <param name="localParametrization">Value indicates whether local parametrization lock is supported</param>
        /// <param name="localUserInterface">Value indicates whether local user interface lock is supported</param>
        public SupportedAccessLocks_t(bool parameter, bool dataStorage, bool localParametrization, bool localUserInterface)
        {
            _parameter = parameter;
            _dataStorage = dataStorage;
            _localParametrization = localParametrization;
            _localUserInterface = localUserInterface;
        }

        /// <summary>
        /// Initializes a new instance of the SupportedAccessLocks class from XmlNode. Usually used during serializing IODD xml file.
        /// </summary>
        /// <param name="supportedAccessLocksNode">Xml Node for SupportedAccessLocks</param>
        public SupportedAccessLocks_t(XmlNode supportedAccessLocksNode)
        {
            if (supportedAccessLocksNode == null)
            {
                throw new MissingMemberException("SupportedAccessLocks node is missing from the IODD xml file.");
            }

            // Every lock attribute is required: a single absent attribute throws before any value
            // is parsed, so no half-filled instance is built.
            foreach (string key in Attributes)
            {
                if (XmlHelper.GetAttribute(supportedAccessLocksNode, key) == null)
                {
                    throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", key, NodeName));
                }
            }

            // bool.Parse accepts "true"/"false" in any case and surrounding whitespace; values
            // such as "1" or "0" raise FormatException here.
            try
            {
                _parameter = bool.Parse(XmlHelper.GetAttribute(supportedAccessLocksNode, AttributeParameterName).Value);
                _dataStorage = bool.Parse(XmlHelper.GetAttribute(supportedAccessLocksNode, AttributeDataStorageName).Value);
                _localParametrization = bool.Parse(XmlHelper.GetAttribute(supportedAccessLocksNode, AttributeLocalParametrizationName).Value);
                _localUserInterface = bool.Parse(XmlHelper.GetAttribute(supportedAccessLocksNode, AttributeLocalUserInterfaceName).Value);
            }
            catch (FormatException)
            {
                // The original exception is replaced, so the message names the node but not which
                // of the four attributes held the bad value.
                throw new FormatException(string.Format("Format exception occured in the {0} node, value can't convert to boolean.", NodeName));
            }            
        }
    }
}

/*
 * Models the Features element of a device description: two required boolean flags, a list of
 * profile identifiers and an optional SupportedAccessLocks child. The XML constructor checks that
 * both flags exist and parses them with Boolean.Parse. It then splits the space-separated
 * profileCharacteristic attribute into ushort values and reads the SupportedAccessLocks child.
 * ToXmlNode always writes both flags, but writes the profile list and the access locks only when
 * they are present. The constructor reads that form back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class Features_t
    {
        private bool _blockParameter;
        private bool _dataStorage;
        private List<ushort> _profileCharacteristic;
        private SupportedAccessLocks_t _supportedAccessLocks;

        public const string NodeName = @"Features";
        public const string AttributeDataStorageName = @"dataStorage";
        public const string AttributeBlockParameterName = @"blockParameter";
        public const string AttributeProfileCharacteristicName = @"profileCharacteristic";

        public SupportedAccessLocks_t SupportedAccessLocks
        {
            get { return _supportedAccessLocks; }
            set { _supportedAccessLocks = value; }
        }

        public List<ushort> ProfileCharacteristic
        {
            get { return _profileCharacteristic; }
        }

        public bool DataStorage
        {
            get { return _dataStorage; }
            set { _dataStorage = value; }
        }

        public bool BlockParameter
        {
            get { return _blockParameter; }
            set { _blockParameter = value; }
        }

        /// <summary>
        /// SupportedAccessLocks stays null after parsing a node without that child, whereas the
        /// parameterless constructor creates an empty instance that ToXmlNode then writes.
        /// </summary>
        public bool SupportedAccessLocksDefined()
        {
            return SupportedAccessLocks != null;
        }

        private bool ProfileCharacteristicDefined()
        {
            // An empty list counts as not defined, so the attribute is left out and a reread
            // object again gets an empty list.
            return ProfileCharacteristic != null && ProfileCharacteristic.Count > 0;
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode features = xDoc.CreateElement(Features_t.NodeName);
            // XmlConvert.ToString writes "true" or "false", and Boolean.Parse reads these back
            // case-insensitively.
            features.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeBlockParameterName, XmlConvert.ToString(BlockParameter)));
            features.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeDataStorageName, XmlConvert.ToString(DataStorage)));

            if (ProfileCharacteristicDefined())
            {
                features.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeProfileCharacteristicName, ProfileCharacteristicToString()));
            }

            if (SupportedAccessLocksDefined())
            {
                features.AppendChild(SupportedAccessLocks.ToXmlNode(xDoc));
            }
            return features;
        }

        /// <summary>
        /// Adds pid only once, so adding 5 to [1, 5] leaves the list unchanged. The parser adds
        /// entries directly, so duplicates read from XML are kept.
        /// </summary>
        public void AddProfileIdentifier(ushort pid)
        {
            if (!ProfileCharacteristic.Exists(x => x == pid))
            {
                ProfileCharacteristic.Add(pid); 
            }
        }

        private string ProfileCharacteristicToString()
        {
            string characteristic = string.Empty;
            // Joins the values with single spaces and no trailing space; for example, [1, 2, 3]
            // gives "1 2 3".
            for(int i = 0; i < ProfileCharacteristic.Count; i++)
            {
                characteristic += ProfileCharacteristic[i].ToString();
                if(i + 1 != ProfileCharacteristic.Count)
                {
                    characteristic += @" ";
                }
            }

            return characteristic;
        }

        /// <summary>
        /// By default both flags are false, there are no profiles, and the access locks object is
        /// empty.
        /// </summary>
        public Features_t()
        {
            _blockParameter = false;
            _dataStorage = false;
            _profileCharacteristic = new List<ushort>();
            _supportedAccessLocks = new SupportedAccessLocks_t();
        }

        public Features_t(XmlNode featuresNode)
        {
            _profileCharacteristic = new List<ushort>();

            if (featuresNode == null)
            {
                throw new MissingMemberException("Features node is missing from the IODD xml file.");
            }

            XmlAttribute dataStorageAttr = XmlHelper.GetAttribute(featuresNode, AttributeDataStorageName);
            XmlAttribute blockParameterAttr = XmlHelper.GetAttribute(featuresNode, AttributeBlockParameterName);

            if (dataStorageAttr == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeDataStorageName, NodeName));
            }

            if (blockParameterAttr == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeBlockParameterName, NodeName));
            }

            try
            {
                // Boolean.Parse accepts only true or false, in any letter case; a numeric form
                // such as "1" throws and is reported through the FormatException below.
                _blockParameter = Boolean.Parse(blockParameterAttr.Value);
                _dataStorage = Boolean.Parse(dataStorageAttr.Value);
            }
            catch (FormatException)
            {
                throw new FormatException(string.Format("Format exception occured in the {0} node, value can't convert to boolean.", NodeName));
            }

            XmlAttribute profCharAttr = XmlHelper.GetAttribute(featuresNode, AttributeProfileCharacteristicName);

            if (profCharAttr != null)
            {
                // Split(null) splits on any whitespace and leaves empty strings where separators
                // repeat, which the loop skips; "1  2" yields 1 and 2.
                string[] chars = profCharAttr.Value.Split(null);

                try
                {
                    for (int i = 0; i < chars.Length; i++)
                    {
                        if(!string.IsNullOrEmpty(chars[i]))
                        { 
                            ProfileCharacteristic.Add(Convert.ToUInt16(chars[i]));
                        }
                    }
                }
                catch
                {
                    // Any entry that is not a decimal number in 0 to 65535 ends parsing with this
                    // FormatException, and the original exception is dropped.
                    throw new FormatException(string.Format("Invalid profileCharacteristic entrie can't parse the Features node."));
                }
            }

            foreach (XmlNode node in featuresNode.ChildNodes)
            {
                // A later SupportedAccessLocks child replaces an earlier one, and other children
                // are ignored.
                if(node.LocalName.Equals(@"SupportedAccessLocks"))
                {
                    _supportedAccessLocks = new SupportedAccessLocks_t(node);
                }
            }

        }
    }
}

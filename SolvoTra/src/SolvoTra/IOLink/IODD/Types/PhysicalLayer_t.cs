/*
 * Holds a device's physical layer settings: bitrate, minimum cycle time, SIO support, M-sequence
 * capability and connections. The XML constructor depends on the IODD version: V11 reads the
 * bitrate attribute and requires mSequenceCapability, while other versions read baudrate and leave
 * the capability at 0. ToXmlNode chooses the attribute name by testing for V10, always writes
 * mSequenceCapability and does not write connections.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class PhysicalLayer_t
    {
        #region Members

        /// <summary>
        /// Initialized at declaration, so both constructors start with an empty list.
        /// </summary>
        private List<Connection_t> _connections = new List<Connection_t>();
        private Bitrate _bitrate;
        private uint _minCycleTime;
        private Boolean _sioSupported;
        private byte _mSequenceCapability;

        #endregion Members

        #region Constructors
        public PhysicalLayer_t()
        {
            _bitrate = Bitrate.COM1;
            _minCycleTime = 0;
            _sioSupported = false;
            _mSequenceCapability = 0;
        }

        /// <summary>
        /// Throws in this order: node missing, minCycleTime missing, sioSupported missing,
        /// mSequenceCapability missing (V11 only), then the version-specific bitrate or baudrate
        /// attribute missing.
        /// </summary>
        public PhysicalLayer_t(XmlNode physicalLayerNode, IODDVersion ioddVersion)
        {
            if (physicalLayerNode == null)
            {
                throw new System.MissingMemberException("PhysicalLayer node is missing from the IODD xml file.");
            }

            XmlAttribute minCycleTimeAttribute = XmlHelper.GetAttribute(physicalLayerNode, AttributeMinCycleTime);
            XmlAttribute sioSupportedAttribute = XmlHelper.GetAttribute(physicalLayerNode, AttributeSioSupported);
            XmlAttribute mSequenceCapabilityAttribute = XmlHelper.GetAttribute(physicalLayerNode, AttributeMSequenceCapability);            

            if (minCycleTimeAttribute == null)
            {
                throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeMinCycleTime, NodeName));
            }

            if (sioSupportedAttribute == null)
            {
                throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeSioSupported, NodeName));
            }

            if ((mSequenceCapabilityAttribute == null) && (ioddVersion == IODDVersion.V11))
            {
                throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeMSequenceCapability, NodeName));
            }

            if (ioddVersion == IODDVersion.V11)
            {
                XmlAttribute bitrateAttribute = XmlHelper.GetAttribute(physicalLayerNode, AttributeBitrate);          

                if (bitrateAttribute == null)
                {
                    throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeBitrate, NodeName));
                }

                // Enum.Parse is case-sensitive here and throws ArgumentException for a text that
                // is not a Bitrate name; a numeric string is also accepted.
                _bitrate = (Bitrate)Enum.Parse(typeof(Bitrate), bitrateAttribute.Value);
            }
            else
            {
                XmlAttribute baudrateAttribute = XmlHelper.GetAttribute(physicalLayerNode, AttributeBaudrate);

                if (baudrateAttribute == null)
                {
                    throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeBaudrate, NodeName));
                }

                _bitrate = (Bitrate)Enum.Parse(typeof(Bitrate), baudrateAttribute.Value);
            }

            // Throws FormatException for non-numeric text and OverflowException for a negative
            // value or one above uint.MaxValue.
            _minCycleTime = Convert.ToUInt32(minCycleTimeAttribute.Value);
            _sioSupported = XmlHelper.XmlAttributeToBoolean(sioSupportedAttribute);

            // For other versions the capability stays at 0, even if the attribute is present.
            if (ioddVersion == IODDVersion.V11)
            {
                // Accepts 0 to 255; for example "300" throws OverflowException.
                _mSequenceCapability = Convert.ToByte(mSequenceCapabilityAttribute.Value);
            }

            foreach (XmlNode node in physicalLayerNode.ChildNodes)
            {
                if (node.LocalName.Equals("Connection"))
                {
                    _connections.Add(new Connection_t(node));
                }
            }
        }
        #endregion Constructors

        #region Properties

        public Bitrate Bitrate
        {
            get { return _bitrate; }
            set { _bitrate = value; }
        }

        public uint MinCycleTime
        {
            get { return _minCycleTime; }
            set { _minCycleTime = value; }
        }

        public Boolean SioSupported
        {
            get { return _sioSupported; }
            set { _sioSupported = value; }
        }

        public byte MSequenceCapability
        {
            get { return _mSequenceCapability; }
            set { _mSequenceCapability = value; }
        }

        public List<Connection_t> Connections
        {
            get { return _connections; }
            set { _connections = value; }
        }
        #endregion Properties

        #region PublicMethods

        /// <summary>
        /// A bool's ToString gives "True" or "False", so it is lowercased to the XML form. Only V10
        /// gets baudrate; every other version value gets bitrate, whereas the constructor reads
        /// bitrate only for V11. Connections are not written, and the result is not attached to
        /// xDoc.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xDoc, IODDVersion ioddVersion)
        {
            XmlElement physicalLayer = xDoc.CreateElement(NodeName);

            physicalLayer.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeMinCycleTime, this.MinCycleTime.ToString()));
            physicalLayer.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeSioSupported, this.SioSupported.ToString().ToLower()));
            // Written for every version, including descriptions read without this attribute, where
            // the value is 0.
            physicalLayer.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeMSequenceCapability, this.MSequenceCapability.ToString()));

            if (ioddVersion == IODDVersion.V10)
            {
                physicalLayer.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeBaudrate, this.Bitrate.ToString()));
            }
            else
            {
                physicalLayer.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeBitrate, this.Bitrate.ToString()));
            }
            return physicalLayer;
        }

        #endregion PublicMethods

        #region Constants

        public const string NodeName = "PhysicalLayer";

        public const string AttributeBitrate = "bitrate";
        public const string AttributeBaudrate = "baudrate";
        public const string AttributeMinCycleTime = "minCycleTime";
        public const string AttributeSioSupported = "sioSupported";
        public const string AttributeMSequenceCapability = "mSequenceCapability";

        #endregion Constants
    }
}

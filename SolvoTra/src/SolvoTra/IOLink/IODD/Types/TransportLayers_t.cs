using System;
using System.Linq;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// This Structural Element describes the collection of supported transport layers.
    /// </summary>
    [Serializable]
    public sealed class TransportLayers_t
    {
        private PhysicalLayer_t _physicalLayer;

        /// <summary>
        /// This Structural Element describes the settings of the physical layer.
        /// </summary>
        public PhysicalLayer_t PhysicalLayer 
        {
            get
            {
                return _physicalLayer;
            }

            set
            {
                // Null is rejected so ToXmlNode can call PhysicalLayer.ToXmlNode without a null
                // check.
                if (value != null)
                {
                    _physicalLayer = value;
                }
                else
                {
                    throw new ArgumentNullException("The PhysicalLayer can't set to null.");
                }                
            }
        }

        #region Public Const members
        public const string NodeName = "TransportLayers";
        #endregion

        /// <summary>
        /// Generate xml node for TransportLayer element
        /// </summary>
        /// <param name="xDoc">Xml Doc</param>
        /// <param name="ioddVersion">IODD version</param>
        /// <returns>XmlNode</returns>
        public XmlNode ToXmlNode(XmlDocument xDoc, IODDVersion ioddVersion)
        {
            //Create main node
            XmlElement transportLayersNode = xDoc.CreateElement(TransportLayers_t.NodeName);

            transportLayersNode.AppendChild(PhysicalLayer.ToXmlNode(xDoc, ioddVersion));

            return transportLayersNode;
        }

        /// <summary>
        /// Initializes a new instance of the TransportLayer class.
        /// </summary>
        public TransportLayers_t()
        {
            // A default instance always carries an empty physical layer, keeping the non-null rule
            // of the setter.
            _physicalLayer = new PhysicalLayer_t();
        }

        /// <summary>
        /// Initializes a new instance of the TransportLayer class from XmlNode.
        /// </summary>
        /// <param name="transportLayersNode">Xml Node for TransportLayers</param>
        /// <param name="ioddVersion">IODD version</param>
        public TransportLayers_t(XmlNode transportLayersNode, IODDVersion ioddVersion)
        {
            if (transportLayersNode == null)
            {
                throw new MissingMemberException("TransportLayers node is missing from the IODD xml file.");
            }

            // When several PhysicalLayer children occur, the last one wins.
            foreach (XmlNode childNode in transportLayersNode.ChildNodes)
            {
                if (childNode.LocalName.Equals("PhysicalLayer"))
                {
                    _physicalLayer = new PhysicalLayer_t(childNode, ioddVersion);
                }
            }

            // The field is only set inside the loop, so this catches a TransportLayers node with
            // no PhysicalLayer child.
            if (PhysicalLayer == null)
            {
                throw new MissingMemberException("The PhysicalLayer xml elemnt is missing from the TransportLayers node.");
            }
        }
    }
}

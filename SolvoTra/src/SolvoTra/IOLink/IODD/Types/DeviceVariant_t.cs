using System;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Contains the IODD information about a device variant.
    /// </summary>
    [Serializable]
    public sealed class DeviceVariant_t
    {
        private string _productId;
        private string _deviceSymbol;
        private string _deviceIcon;

        private TextRef_t _name;
        private TextRef_t _description;

        #region Xml element and node names

        /// <summary>
        /// The name of the DeviceVariant node.
        /// </summary>
        public const string NodeName = "DeviceVariant";

        /// <summary>
        /// The DeviceVariant node's productId attribute.
        /// </summary>
        public const string AttributeProductIdName = "productId";

        /// <summary>
        /// The DeviceVariant node's deviceSymbol attribute.
        /// </summary>
        public const string AttributeDeviceSymbolName = "deviceSymbol";

        /// <summary>
        /// The Device Variant node's deviceIcon attribute.
        /// </summary>
        public const string AttributeDeviceIconName = "deviceIcon";

        /// <summary>
        /// The DeviceVariant node's element name.
        /// </summary>
        public const string ElementName = "Name";

        /// <summary>
        /// The DeviceVariant node's element description.
        /// </summary>
        public const string ElementDescription = "Description";

        #endregion
        
        /// <summary>
        /// Gets or sets the product id.
        /// </summary>
        public string ProductId
        {
            get { return _productId; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The ProductId can't be set to null.");
                }
                _productId = value;
            }
        }

        /// <summary>
        /// Gets or sets the device symbol.
        /// </summary>
        public string DeviceSymbol
        {
            get { return _deviceSymbol; }
            set { _deviceSymbol = value; }
        }

        /// <summary>
        /// Gets or sets the device icon.
        /// </summary>
        public string DeviceIcon
        {
            get { return _deviceIcon; }
            set { _deviceIcon = value; }
        }

        /// <summary>
        /// Gets or sets the name of the device variant.
        /// </summary>
        public TextRef_t Name
        {
            get { return _name; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The Name can't be set to null.");
                }
                _name = value;
            }
        }

        /// <summary>
        /// Gets or sets the description of the device variant.
        /// </summary>
        public TextRef_t Description
        {
            get { return _description; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The Description can't be set to null.");
                }
                _description = value;
            }
        }

        /// <summary>
        /// Exports the <see cref="DeviceVariant_t"/> as an xml node.
        /// </summary>
        /// <param name="xDoc">
        /// The <see cref="XmlDocument"/> object.
        /// </param>
        /// <param name="ioddVersion">
        /// The IODD version, this parameter influence the way one element is exported.
        /// </param>
        /// <returns>Returns the exported xml node.</returns>
        public XmlNode ToXmlNode(XmlDocument xDoc,IODDVersion ioddVersion)
        {
            XmlNode deviceVariantNode = xDoc.CreateElement(NodeName);
            
            // productId is always written, even when empty, because the reader rejects a variant
            // without it.
            deviceVariantNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeProductIdName, ProductId));
            
            // Empty symbol or icon values mean absent, so the attribute is left out and reads back
            // as empty.
            if (!String.IsNullOrEmpty(DeviceSymbol))
            {
                deviceVariantNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeDeviceSymbolName, DeviceSymbol));
            }

            if (!String.IsNullOrEmpty(DeviceIcon))
            {
                deviceVariantNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeDeviceIconName, DeviceIcon));
            }

            // Only V11 uses Name and Description; every other version writes ProductName and
            // ProductText, both of which the reader accepts.
            deviceVariantNode.AppendChild(Name.ToXmlNode(xDoc, (ioddVersion == IODDVersion.V11) ? ElementName : "ProductName"));
            deviceVariantNode.AppendChild(Description.ToXmlNode(xDoc,ioddVersion == IODDVersion.V11 ? ElementDescription : "ProductText"));

            return deviceVariantNode;
        }

        /// <summary>
        /// Creates an instance of <see cref="DeviceVariant_t"/> object.
        /// </summary>
        public DeviceVariant_t()
        {
            _productId = String.Empty;
            _deviceSymbol = String.Empty;
            _deviceIcon = String.Empty;

            _description = new TextRef_t();
            _name = new TextRef_t();
        }

        /// <summary>
        /// Creates an instance of the <see cref="DeviceVariant_t"/> object from the specified xml node.
        /// </summary>
        /// <param name="deviceVariantNode">
        /// The xml node.
        /// </param>
        public DeviceVariant_t(XmlNode deviceVariantNode)
        {
            if (deviceVariantNode == null)
            {
                throw new MissingMemberException("DeviceVariant node is missing from the IODD xml file.");
            }

            XmlAttribute productIdAttr = XmlHelper.GetAttribute(deviceVariantNode, AttributeProductIdName);
            // The productId is required, being the key that the collection uses to find and
            // compare variants.
            if (productIdAttr == null)
            {
                throw new MissingFieldException(String.Format("The '{0}' attribute is missing from the {1} node.", AttributeProductIdName, NodeName));
            }

            XmlAttribute deviceSymbolAttr = XmlHelper.GetAttribute(deviceVariantNode, AttributeDeviceSymbolName);
            XmlAttribute deviceIconAttr = XmlHelper.GetAttribute(deviceVariantNode, AttributeDeviceIconName);

            _productId = productIdAttr.Value;


            if (deviceSymbolAttr != null)
            {
                _deviceSymbol = deviceSymbolAttr.Value;
            }
            else
            {
                _deviceSymbol = String.Empty;
            }

            if (deviceIconAttr != null)
            {
                _deviceIcon = deviceIconAttr.Value;
            }
            else
            {
                _deviceIcon = String.Empty;
            }

            foreach (XmlNode current in deviceVariantNode.ChildNodes)
            {
                // Old and new element names are accepted, ignoring case, so files of either IODD
                // version can be read.
                if (current.LocalName.Equals(ElementName, StringComparison.OrdinalIgnoreCase) ||
                    current.LocalName.Equals("ProductName", StringComparison.OrdinalIgnoreCase))
                {
                    _name = new TextRef_t(current);
                }
                else if (current.LocalName.Equals(ElementDescription, StringComparison.OrdinalIgnoreCase) ||
                    current.LocalName.Equals("ProductText", StringComparison.OrdinalIgnoreCase))
                {
                    _description = new TextRef_t(current);
                }
            }


            // _name and _description are only set by matching child elements, so these checks
            // reject a variant missing either element.
            if (Name == null)
            {
                throw new MissingMemberException(String.Format("The xml element '{0}' is missing from the DeviceVariant with product id {1}.", ElementName, ProductId));
            }

            if (Description == null)
            {
                throw new MissingMemberException(String.Format("The xml element '{0}' is missing from the DeviceVariant with product id {1}.", ElementDescription, ProductId));
            }
        }
    }
}

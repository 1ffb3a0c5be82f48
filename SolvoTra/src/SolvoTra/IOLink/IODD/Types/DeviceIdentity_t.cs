using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Holds the device identity section of the IODD.
    /// </summary>
    [Serializable]
    public sealed class DeviceIdentity_t
    {
        private ushort _vendorId;
        private string _vendorName;
        private uint _deviceId;
        private List<uint> _additionalDeviceIds;
        private TextRef_t _vendorText;
        private TextRef_t _vendorUrl;
        private string _vendorLogo;
        private TextRef_t _deviceName;
        private TextRef_t _deviceFamily;
        private DeviceVariantCollection_t _deviceVariantCollection;

        #region Xml element and attribute names

        /// <summary>
        /// The name of the attribute that stores the Vendor Id.
        /// </summary>
        public const string AttributeVendorIdName = "vendorId";

        /// <summary>
        /// The name of the attribute that stores the VendorName.
        /// </summary>
        public const string AttributeVendorName = "vendorName";

        /// <summary>
        /// The name of the attribute that stores the Device Id.
        /// </summary>
        public const string AttributeDeviceIdName = "deviceId";

        /// <summary>
        /// The name of the attribute that stores additional Device Ids.
        /// </summary>
        public const string AttributeAdditionalDeviceIdsName = "additionalDeviceIds";

        /// <summary>
        /// The IODD xml element name for the vendor text.
        /// </summary>
        public const string ElementVendorTextName = "VendorText";

        /// <summary>
        /// The IODD xml element name for the vendor url.
        /// </summary>
        public const string ElementVendorUrlName = "VendorUrl";

        /// <summary>
        /// The IODD xml element name for the vendor logo.
        /// </summary>
        public const string ElementVendorLogoName = "VendorLogo";

        /// <summary>
        /// The IODD xml element name for the device name.
        /// </summary>
        public const string ElementDeviceName = "DeviceName";

        /// <summary>
        /// The IODD xml element name for the device name.
        /// DEPRECATED: use DeviceName instead.
        /// </summary>
        public const string ElementProductName = "ProductName";

        /// <summary>
        /// The IODD xml element name for the device family.
        /// </summary>
        public const string ElementDeviceFamilyName = "DeviceFamily";

        /// <summary>
        /// The IODD xml element name for the device variant collection.
        /// </summary>
        public const string ElementDeviceVariantCollectionName = "DeviceVariantCollection";

        #endregion

        /// <summary>
        /// Creates an instance of the <see cref="DeviceIdentity_t"/> object.
        /// </summary>
        public DeviceIdentity_t()
        {
            // The empty constructor starts at device id 1 with an empty vendor name and logo, so a
            // new identity exports valid attributes before anything is set.
            _vendorId = 0;
            _vendorName = String.Empty;
            _deviceId = 1;
            _additionalDeviceIds = new List<uint>();
            _vendorLogo = String.Empty;

            _vendorText = new TextRef_t();
            _vendorUrl = new TextRef_t();
            _deviceFamily = new TextRef_t();
            _deviceName = new TextRef_t();
            _deviceVariantCollection = new DeviceVariantCollection_t();
        }

        /// <summary>
        /// Creates an instance of the <see cref="DeviceIdentity_t"/> object from the specified Xml node.
        /// </summary>
        /// <param name="deviceIdentityNode">
        /// The xml node.
        /// </param>
        public DeviceIdentity_t(XmlNode deviceIdentityNode)
        {
            // Created before the null check so the list is never null, even for callers that catch
            // the exception and keep using a partly built object.
            _additionalDeviceIds = new List<uint>();

            if (deviceIdentityNode == null)
            {
                throw new MissingMemberException("DeviceIdentity node is missing from the IODD xml file.");
            }

            // Any failure here becomes the same FormatException, including a missing attribute,
            // since a null attribute fails on .Value inside this block.
            try
            {
                XmlAttribute vendorIdAttrib = XmlHelper.GetAttribute(deviceIdentityNode, AttributeVendorIdName);
                XmlAttribute deviceIdAttr = XmlHelper.GetAttribute(deviceIdentityNode, AttributeDeviceIdName);
                XmlAttribute vendorNameAttr = XmlHelper.GetAttribute(deviceIdentityNode, AttributeVendorName);

                // vendorId must fit an unsigned 16-bit value; a value such as 70000 overflows and
                // is reported as a format error.
                _vendorId = Convert.ToUInt16(vendorIdAttrib.Value);
                _deviceId = Convert.ToUInt32(deviceIdAttr.Value);
                _vendorName = vendorNameAttr.Value;
            }
            catch (Exception)
            {
                throw new FormatException("Can't convert the 'vendorId' or 'deviceId', format exception.");
            }

            XmlAttribute additionalDeviceIdsAttr = XmlHelper.GetAttribute(deviceIdentityNode, AttributeAdditionalDeviceIdsName);

            if (additionalDeviceIdsAttr != null)
            {
                // Split with no arguments splits on any whitespace, so runs of spaces give empty
                // entries, and those are skipped below. For example "3 5" gives ids 3 and 5.
                String[] elements = additionalDeviceIdsAttr.Value.Split();
                try
                {
                    for (int i = 0; i < elements.Length; i++)
                    {
                        if (!String.IsNullOrEmpty(elements[i]))
                        {
                            AdditionalDeviceIds.Add(Convert.ToUInt32(elements[i]));
                        }
                    }
                }
                catch (Exception)
                {
                    throw new FormatException(String.Format("Invalid additionalDeviceIds entrie can't parse the DeviceIdentity node."));
                }
            }

            // Element names match without regard to case; if an element repeats, the last one
            // wins.
            foreach (XmlNode current in deviceIdentityNode.ChildNodes)
            {
                if (current.LocalName.Equals(ElementVendorTextName, StringComparison.OrdinalIgnoreCase))
                {
                    _vendorText = new TextRef_t(current);
                }
                else if (current.LocalName.Equals(ElementVendorUrlName, StringComparison.OrdinalIgnoreCase))
                {
                    _vendorUrl = new TextRef_t(current);
                }
                else if (current.LocalName.Equals(ElementVendorLogoName, StringComparison.OrdinalIgnoreCase))
                {
                    // A VendorLogo element without a name attribute is read as no logo, and export
                    // then writes no VendorLogo element.
                    XmlAttribute nameAttribute = XmlHelper.GetAttribute(current, "name");
                    if (nameAttribute != null)
                    {
                        _vendorLogo = nameAttribute.Value;
                    }
                    else
                    {
                        _vendorLogo = String.Empty;
                    }
                }
                else if (current.LocalName.Equals(ElementDeviceName, StringComparison.OrdinalIgnoreCase))
                {
                    _deviceName = new TextRef_t(current);
                }else if (current.LocalName.Equals(ElementProductName, StringComparison.OrdinalIgnoreCase))
                {
                    // The deprecated ProductName element fills the same field as DeviceName, so
                    // whichever comes later in the file wins.
                    _deviceName = new TextRef_t(current);

                }else if (current.LocalName.Equals(ElementDeviceFamilyName, StringComparison.OrdinalIgnoreCase))
                {
                    _deviceFamily = new TextRef_t(current);
                }
                else if (current.LocalName.Equals(ElementDeviceVariantCollectionName, StringComparison.OrdinalIgnoreCase))
                {
                    _deviceVariantCollection = new DeviceVariantCollection_t(current);
                }
            }

            // At least one DeviceVariant is required; an identity with no variants is rejected
            // here rather than exported later as an empty collection.
            if (DeviceVariantCollection == null || DeviceVariantCollection.GetDeviceVariantCount() == 0)
            {
                throw new MissingMemberException("Error there is no DeviceVariant element defined in the IODD.");
            }


        }

        /// <summary>
        /// Gets or sets the vendor id.
        /// </summary>
        public ushort VendorId
        {
            get { return _vendorId; }
            set { _vendorId = value; }
        }

        /// <summary>
        /// Gets or sets the vendor name.
        /// </summary>
        public string VendorName
        {
            get { return _vendorName; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The Vendor Name can't be set to null.");
                }
                _vendorName = value;
            }
        }

        /// <summary>
        /// Gets or sets the device id.
        /// </summary>
        public uint DeviceId
        {
            get { return _deviceId; }
            set { _deviceId = value; }
        }

        /// <summary>
        /// Gets or sets the additional device ids.
        /// </summary>
        public List<uint> AdditionalDeviceIds
        {
            get { return _additionalDeviceIds; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The AdditionalDeviceIds can't be set to null.");
                }
                _additionalDeviceIds = value;
            }
        }

        /// <summary>
        /// Gets or sets the vendor text.
        /// </summary>
        public TextRef_t VendorText
        {
            get { return _vendorText; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The VendorText can't be set to null.");
                }
                _vendorText = value;
            }
        }

        /// <summary>
        /// Gets or sets the vendor url.
        /// </summary>
        public TextRef_t VendorUrl
        {
            get { return _vendorUrl; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The VendorUrl can't be set to null.");
                }
                _vendorUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the vendor logo.
        /// </summary>
        public string VendorLogo
        {
            get { return _vendorLogo; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The VendorLogo can't be set to null.");
                }
                _vendorLogo = value;
            }
        }

        /// <summary>
        /// Gets or sets the device name.
        /// </summary>
        public TextRef_t DeviceName
        {
            get { return _deviceName; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The DeviceName can't be set to null.");
                }
                _deviceName = value;
            }
        }

        /// <summary>
        /// Gets or sets the device family.
        /// </summary>
        public TextRef_t DeviceFamily
        {
            get { return _deviceFamily; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The DeviceFamily can't be set to null.");
                }
                _deviceFamily = value;
            }
        }

        /// <summary>
        /// Gets or sets the collection of device variants.
        /// </summary>
        public DeviceVariantCollection_t DeviceVariantCollection
        {
            get { return _deviceVariantCollection; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The DeviceVariantCollection can't be set to null.");
                }
                _deviceVariantCollection = value;
            }
        }

        /// <summary>
        /// Joins the ids with single spaces and no trailing space, so [3, 5] becomes "3 5", the
        /// form the constructor splits again.
        /// </summary>
        private string AdditionalDeviceIdsToString()
        {
            string res = string.Empty;
            for (int i = 0; i < AdditionalDeviceIds.Count; i++)
            {
                res += AdditionalDeviceIds[i].ToString();
                if (i + 1 != AdditionalDeviceIds.Count)
                {
                    res += " ";
                }
            }

            return res;
        }

        /// <summary>
        /// Exports the <see cref="DeviceIdentity_t"/> object as an Xml node.
        /// </summary>
        /// <param name="xDoc">
        /// The <see cref="XmlDocument"/> object.
        /// </param>
        /// <returns>
        /// Returns with an xml node that encapsulates the <see cref="DeviceIdentity_t"/> object data.
        /// </returns>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            // The DeviceVariantCollection is not written here; its export takes an IODD version
            // and is done through DeviceVariantCollection_t.ToXmlNode.
            XmlNode deviceIdNode = xDoc.CreateElement(NodeName);
            deviceIdNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeVendorIdName, VendorId.ToString()));
            deviceIdNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeVendorName, VendorName));
            deviceIdNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeDeviceIdName, DeviceId.ToString()));
            // The additionalDeviceIds attribute is written only when the list is not empty,
            // matching the reader, which treats it as optional.
            if (AdditionalDeviceIds.Count > 0)
            {
                deviceIdNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeAdditionalDeviceIdsName, AdditionalDeviceIdsToString()));
            }
            deviceIdNode.AppendChild(VendorText.ToXmlNode(xDoc, ElementVendorTextName));
            deviceIdNode.AppendChild(VendorUrl.ToXmlNode(xDoc, ElementVendorUrlName));
            // An empty logo name means no logo, so no VendorLogo element is written.
            if (!String.IsNullOrEmpty(VendorLogo))
            {
                XmlNode vendorLogoNode = xDoc.CreateElement(ElementVendorLogoName);
                vendorLogoNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, "name", VendorLogo));
                deviceIdNode.AppendChild(vendorLogoNode);
            }
            deviceIdNode.AppendChild(DeviceName.ToXmlNode(xDoc, ElementDeviceName));
            deviceIdNode.AppendChild(DeviceFamily.ToXmlNode(xDoc, ElementDeviceFamilyName));
            
            return deviceIdNode;
        }

        /// <summary>
        /// A public field, not a constant, so it can be changed per instance and that changes the
        /// exported element name.
        /// </summary>
        public string NodeName = "DeviceIdentity"; 
    }
}

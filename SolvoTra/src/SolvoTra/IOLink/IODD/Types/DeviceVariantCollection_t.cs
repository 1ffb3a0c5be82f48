using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Holds the information about the DeviceVariantCollection which is used to hold all the device variants from a device.
    /// </summary>
    [Serializable]
    public sealed class DeviceVariantCollection_t
    {
        List<DeviceVariant_t> _deviceVariants;

        /// <summary>
        /// Gets the device variants from the collection.
        /// </summary>
        public IEnumerable<DeviceVariant_t> DeviceVariants
        {
            get { return _deviceVariants; }
        }

        /// <summary>
        /// Converts the <see cref="DeviceVariantCollection_t"/> to an Xml node.
        /// </summary>
        /// <param name="xDoc">
        /// The <see cref="XmlDocument"/> object.
        /// </param>
        /// <param name="name">
        /// The xml element name of the device variant.
        /// </param>
        /// <param name="ioddVersion">
        /// The IODD version, this parameter influence the way one element is exported.
        /// </param>
        /// <returns>
        /// Returns the exported <see cref="DeviceVariantCollection_t"/> xml node.
        /// </returns>
        public XmlNode ToXmlNode(XmlDocument xDoc, string name,IODDVersion ioddVersion)
        {
            XmlNode deviceVariantCollectionNode = xDoc.CreateElement(name);

            // Variants are written in list order, which is read order followed by additions in the
            // order they were added.
            foreach (DeviceVariant_t current in _deviceVariants)
            {
                deviceVariantCollectionNode.AppendChild(current.ToXmlNode(xDoc,ioddVersion));
            }

            return deviceVariantCollectionNode;
        }

        public string NodeName = "DeviceVariantCollection";

        /// <summary>
        /// Gets the device variant by using the specified product id.
        /// </summary>
        /// <param name="productId">
        /// The product id.
        /// </param>
        /// <returns>
        /// Returns the <see cref="DeviceVariant_t"/> otherwise returns null.
        /// </returns>
        public DeviceVariant_t GetDeviceVariant(string productId)
        {
            // This lookup is case sensitive, while Exists and AddDeviceVariant ignore case, so a
            // product id found by Exists may still return null here.
            return _deviceVariants.Find(x => x.ProductId.Equals(productId));
        }

        /// <summary>
        /// Removes the specified device variant from the collection.
        /// </summary>
        /// <param name="deviceVariant">
        /// The device variant.
        /// </param>
        /// <returns>
        /// Returns with true or false.
        /// </returns>
        public bool RemoveDeviceVariant(DeviceVariant_t deviceVariant)
        {
            return _deviceVariants.Remove(deviceVariant);
        }

        /// <summary>
        /// Removes the specified device variant from the collection.
        /// </summary>
        /// <param name="productId">
        /// The device variant product id.
        /// </param>
        public void RemoveDeviceVariant(string productId)
        {
            // Removes every variant whose product id matches exactly in case.
            _deviceVariants.RemoveAll(x => x.ProductId.Equals(productId));
        }

        ///<summary>
        /// Adds the specified device variant to the collection.
        /// </summary>
        /// <param name="deviceVariant">
        /// The device variant that needs to be added to the collection.
        /// </param>
        /// <param name="overrideExisting">
        /// If set to true then the existing device variant will be overridden by the new one.
        /// </param>
        public void AddDeviceVariant(DeviceVariant_t deviceVariant,bool overrideExisting = false)
        {
            // Duplicates are detected ignoring case. Without overrideExisting a duplicate is
            // silently not added.
            if (_deviceVariants.Exists(x=> x.ProductId.Equals(deviceVariant.ProductId,StringComparison.OrdinalIgnoreCase)))
            {
                if (overrideExisting)
                {
                    // This removal is case sensitive, so if the stored id differs only in case,
                    // the old variant stays and both are kept.
                    RemoveDeviceVariant(deviceVariant.ProductId);
                    _deviceVariants.Add(deviceVariant);
                }
            }
            else
            {
                _deviceVariants.Add(deviceVariant);
            }
        }

        /// <summary>
        /// Checks if there is any device variant with the specified product id.
        /// </summary>
        /// <param name="productId">
        /// The product id.
        /// </param>
        /// <returns>
        /// Returns with true or false.
        /// </returns>
        public bool Exists(string productId)
        {
            return _deviceVariants.Exists(x => x.ProductId.Equals(productId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Checks if the device variant exists in the collection.
        /// </summary>
        /// <param name="deviceVariant">
        /// The device variant object.
        /// </param>
        /// <returns>
        /// Returns with true or false.
        /// </returns>
        public bool Exists(DeviceVariant_t deviceVariant)
        {
            return _deviceVariants.Exists(x => x.ProductId.Equals(deviceVariant.ProductId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Gets the device variant count from the collection.
        /// </summary>
        /// <returns>
        /// Returns with the device variant count.
        /// </returns>
        public int GetDeviceVariantCount()
        {
            return _deviceVariants.Count;
        }

        /// <summary>
        /// Initializes an instance of the <see cref="DeviceVariantCollection_t"/> object.
        /// </summary>
        public DeviceVariantCollection_t()
        {
            _deviceVariants = new List<DeviceVariant_t>();
        }

        /// <summary>
        /// Initializes an instance of the <see cref="DeviceVariantCollection_t"/> object from the specified xml node.
        /// </summary>
        /// <param name="deviceVariantCollectionsNode">
        /// Xml node that holds the information about the device variant collection.
        /// </param>
        public DeviceVariantCollection_t(XmlNode deviceVariantCollectionsNode)
        {
            _deviceVariants = new List<DeviceVariant_t>();

            if (deviceVariantCollectionsNode == null)
            {
                throw new MissingMemberException("DeviceVariantCollection node is missing from the IODD xml file.");
            }

            foreach (XmlNode current in deviceVariantCollectionsNode.ChildNodes)
            {
                // Only children named exactly "DeviceVariant" are read, case sensitive, unlike the
                // identity reader; other children such as comments are skipped.
                if (current.LocalName.Equals("DeviceVariant"))
                {
                    _deviceVariants.Add(new DeviceVariant_t(current));
                }
            }
        }

    }
}

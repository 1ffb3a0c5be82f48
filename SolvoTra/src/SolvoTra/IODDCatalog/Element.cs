/*
 * Holds one catalog entry and converts it to and from an XML element named IODD with seven
 * attributes. The XmlNode constructor requires ioddPath and typeId and reads any other absent
 * attribute as an empty string. ToXmlNode writes all seven back under the same names, so an entry
 * read with missing attributes is written back with them present and empty.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace IODD_Catalog
{
    /// <summary>
    /// One IODD of the catalog (an entry of devices.xml): the device, the IODD file and the folder
    /// the catalog keeps it in.
    /// </summary>
    public class Element
    {
        /// <summary>
        /// The element name written by ToXmlNode; the XmlNode constructor does not check the name
        /// of the node it reads.
        /// </summary>
        private const string NodeName = "IODD";

        public string VendorId { get; private set; }
        /// <summary>
        /// The only property with a public setter, so the vendor name can change after
        /// construction; the constructors fix all the others.
        /// </summary>
        public string VendorName { get; set; }
        public string DeviceId { get; private set; }

        /// <summary>
        /// The IODD's file name without extension; it names the entry.
        /// </summary>
        public string TypeId { get; private set; }
        public string IoddPath { get; private set; }

        /// <summary>
        /// The catalog folder of the IODD.
        /// </summary>
        public string DocumentInfo { get; private set; }
        public string Version { get; private set; }

        public string GetName()
        {
            return TypeId;
        }

        public override string ToString()
        {
            return GetName();
        }

        /// <summary>
        /// Creates the node in xDoc but does not insert it; the caller must append it where it
        /// belongs.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(NodeName);
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, "vendorId", VendorId));
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, "vendorName", VendorName));
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, "deviceId", DeviceId));
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, "typeId", TypeId));
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, "ioddPath", IoddPath));
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, "documentInfo", DocumentInfo));
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, "version", Version));
            return node;
        }

        /// <summary>
        /// Stores the values as given, without checks, so unlike the XmlNode constructor it can
        /// leave properties null.
        /// </summary>
        public Element(string vendorId, string vendorName, string deviceId, string typeId, string ioddPath, string documentInfo, string version)
        {
            VendorId = vendorId;
            VendorName = vendorName;
            DeviceId = deviceId;
            TypeId = typeId;
            IoddPath = ioddPath;
            DocumentInfo = documentInfo;
            Version = version;
        }

        /// <summary>
        /// An entry of devices.xml; it needs at least the IODD path and the type id.
        /// </summary>
        public Element(XmlNode elementNode)
        {
            XmlAttribute ioddPath = elementNode.GetAttribute("ioddPath");
            XmlAttribute typeId = elementNode.GetAttribute("typeId");
            // Either missing attribute aborts construction with MissingFieldException; an
            // attribute that is present but empty passes.
            if (ioddPath == null || typeId == null)
            {
                throw new MissingFieldException("The catalog entry has no IODD path or type id.");
            }
            IoddPath = ioddPath.Value;
            TypeId = typeId.Value;
            VendorId = Value(elementNode, "vendorId");
            VendorName = Value(elementNode, "vendorName");
            DeviceId = Value(elementNode, "deviceId");
            DocumentInfo = Value(elementNode, "documentInfo");
            Version = Value(elementNode, "version");
        }

        /// <summary>
        /// Optional attributes become string.Empty, never null. For example, an entry without
        /// version gives Version "".
        /// </summary>
        private static string Value(XmlNode node, string name)
        {
            XmlAttribute attribute = node.GetAttribute(name);
            return (attribute != null) ? attribute.Value : string.Empty;
        }
    }
}

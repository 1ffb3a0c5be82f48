/*
 * Reads the MetaInfo element of a firmware description: vendor id and name, firmware revision and
 * a password flag from its attributes, then four child collections of hardware keys, descriptions,
 * additional resources and info messages. Each child element goes to its own class's XmlNode
 * constructor, and a throw there stops construction. Both constructors create the four lists
 * first, so the collections are empty rather than null when the XML lacks them. Attribute and
 * child names are matched using the MetaInfo element's namespace prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    public sealed class IOLMetaInfo : IXmlConvertable
    {
        /// <summary>
        /// Stays 0 when the vendorId attribute is absent.
        /// </summary>
        private UInt16 _vendorID;

        private List<HardwareIdKey> _hardwareIdKeyCollection;
        private bool _fwPasswordRequired;
        private string _fwRevision;
        private string _vendorName;
        private List<FWResource> _additionalResourceCollection;
        private List<InfoMessage> _infoMessageCollection;
        private List<FWDescription> _fwdescriptionCollection;


        public bool FWPasswordRequired
        {
            get { return _fwPasswordRequired; }
            set { _fwPasswordRequired = value; }
        }
        public string FWRevision
        {
            get { return _fwRevision; }
            set { _fwRevision = value; }
        }
        public string VendorName
        {
            get { return _vendorName; }
            set { _vendorName = value; }
        }
        public List<FWDescription> FWDescriptionCollection
        {
            get { return _fwdescriptionCollection; }
            set { _fwdescriptionCollection = value; }
        }
        public List<InfoMessage> InfoMessageCollection
        {
            get { return _infoMessageCollection; }
            set { _infoMessageCollection = value; }
        }
        public List<FWResource> AdditionalResourceCollection
        {
            get { return _additionalResourceCollection; }
            set { _additionalResourceCollection = value; }
        }
        public List<HardwareIdKey> HardwareIdKeyCollection
        {
            get { return _hardwareIdKeyCollection; }
            set { _hardwareIdKeyCollection = value; }
        }
        public UInt16 VendorID
        {
            get { return _vendorID; }
            set { _vendorID = value; }
        }


        public System.Xml.XmlNode ToXmlNode()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Creates the collections so demand collections are not null., But empty.
        /// </summary>
        private void InitializeCollections() 
        {           
            _additionalResourceCollection = new List<FWResource>();
            _fwdescriptionCollection = new List<FWDescription>();
            _hardwareIdKeyCollection = new List<HardwareIdKey>();
            _infoMessageCollection = new List<InfoMessage>();            
        }

        // Constructors
        public IOLMetaInfo() 
        {
            InitializeCollections();
        }

        /// <summary>
        /// Creates an IOLMetaInfo Object from the given metaInfoNode. 
        /// If the vendor id can not be converted into a 16bit unsigned integer, an ArgumentException is thrown.
        /// </summary>
        /// <param name="metaInfoNode"></param>
        public IOLMetaInfo(XmlNode metaInfoNode)
        {
            //Determine namespace prefix 
            String prefix = metaInfoNode.Prefix + ":";
            if (prefix.Equals(":")) prefix = String.Empty;

            if (metaInfoNode != null)
            {
                // The lists are created before any child is read, so the loops below can add to
                // them directly.
                InitializeCollections();
                // vendorId is optional, but when present it must parse as UInt16: "310" gives 310,
                // while "65536" or "0x136" throws ArgumentException.
                if (metaInfoNode.Attributes[prefix + "vendorId"] != null)
                {
                    if (!UInt16.TryParse(metaInfoNode.Attributes[prefix + "vendorId"].Value, out _vendorID))
                        throw new ArgumentException("The vendor id attribute's value can't be converted to a 16bit unsigned integer.");
                }

                // A missing vendorName or fwRevision becomes "-", so these strings are never null
                // on a node that was read.
                if (metaInfoNode.Attributes[prefix + "vendorName"] != null)
                {
                    _vendorName = metaInfoNode.Attributes[prefix + "vendorName"].Value;
                }
                else
                {
                    _vendorName = "-";
                }

                if (metaInfoNode.Attributes[prefix + "fwRevision"] != null)
                {
                    _fwRevision = metaInfoNode.Attributes[prefix + "fwRevision"].Value;
                }
                else
                {
                    _fwRevision = "-";
                }

                // Only a case-insensitive "true" sets the flag; "1", "yes" or a missing attribute
                // leave it false.
                if (metaInfoNode.Attributes[prefix + "fwPasswordRequired"] != null)
                {
                    if (metaInfoNode.Attributes[prefix + "fwPasswordRequired"].Value.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        _fwPasswordRequired = true;
                    }
                }

                // Children are matched by exact, case-sensitive qualified name, so with prefix
                // "iol:" only "iol:HardwareIdKeyCollection" is recognised. Unknown children are
                // skipped, and a repeated collection element appends to the same list.
                foreach (XmlNode node in metaInfoNode.ChildNodes)
                {
                    if (node.Name == prefix + "HardwareIdKeyCollection")
                    {
                        // Every element child becomes one entry. A key without idPattern throws, which
                        // aborts building the whole meta info.
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            if (childNode.NodeType != XmlNodeType.Element) continue;
                            _hardwareIdKeyCollection.Add(new HardwareIdKey(childNode));
                        }
                    }
                    else if (node.Name == prefix + "FWDescriptionCollection")
                    {
                        // Unlike the hardware key loop, this loop passes every child node on
                        // without a node-type check, and FWDescription keeps missing attributes as
                        // null.
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            _fwdescriptionCollection.Add(new FWDescription(childNode));
                        }
                    }
                    else if (node.Name == prefix + "AdditionalResourceCollection")
                    {
                        // A resource missing its id or fileName throws MissingFieldException,
                        // which aborts the whole meta info.
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            _additionalResourceCollection.Add(new FWResource(childNode));
                        }
                    }
                    else if (node.Name == prefix + "InfoMessageCollection")
                    {
                        // InfoMessage, like FWDescription, leaves a missing lang or description
                        // null instead of throwing.
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            _infoMessageCollection.Add(new InfoMessage(childNode));
                        }
                    }
                }
            }
            else
            {
                throw new NullReferenceException("Metainfo xml node is null.");
            }
        }
    }
}

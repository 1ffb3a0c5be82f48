/*
 * Describes a hardware identity that a firmware package applies to: an id pattern, optionally with
 * a product id and name. It is built either from the id pattern alone, which leaves the product
 * fields null, or from an XML element whose prefixed attributes supply all three.
 */
using System;
using System.Linq;
using System.Xml;

namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    public sealed class HardwareIdKey
    {
        private string _idPattern;
        private string _productId;
        private string _productName;

        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }
        public string ProductId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        public string IdPattern
        {
            get { return _idPattern; }
            set { _idPattern = value; }
        }



        public System.Xml.XmlNode ToXmlNode()
        {
            return null;
        }

        //Constructors
        public HardwareIdKey() { }
        /// <summary>
        /// A key as the device reports it: the id pattern only.
        /// </summary>
        public HardwareIdKey(string idPattern)
        {
            _idPattern = idPattern;
        }
        /// <summary>
        /// Converts an Xml Node object into HardwareIdKey.
        /// </summary>
        public HardwareIdKey(XmlNode hardwareIdKeyNode)
        {
            //Determine namespace prefix 
            String prefix = hardwareIdKeyNode.Prefix + ":";
            if (prefix.Equals(":")) prefix = String.Empty;

            // idPattern is the only required attribute; without it the constructor throws
            // MissingFieldException.
            if (hardwareIdKeyNode.Attributes[prefix + "idPattern"] != null)
            {
                this._idPattern = hardwareIdKeyNode.Attributes[prefix + "idPattern"].Value;
            }
            else
            {
                throw new MissingFieldException("The idPattern attribute is missing from the xml file.");
            }

            // Missing names default to "-", so a key read from XML never has null product fields,
            // unlike one built from the pattern alone.
            if (hardwareIdKeyNode.Attributes[prefix + "productName"] != null)
                _productName = hardwareIdKeyNode.Attributes[prefix + "productName"].Value;
            else
                _productName = "-";

            if (hardwareIdKeyNode.Attributes[prefix + "productId"] != null)
                _productId = hardwareIdKeyNode.Attributes[prefix + "productId"].Value;
            else
                _productId = "-";
        }
    }
}

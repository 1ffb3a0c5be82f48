/*
 * Builds a language-tagged description from an XML element by reading its lang and description
 * attributes. Both attributes are optional, and an absent one leaves its field null. Attribute
 * names are qualified with the element's own namespace prefix.
 */
using System;
using System.Linq;
using System.Xml;

namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    public sealed class FWDescription : IXmlConvertable
    {
        private string _language;
        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }
       
        
        public System.Xml.XmlNode ToXmlNode()
        {
            throw new NotImplementedException();
        }

        // Constructors
        public FWDescription() { }

        /// <summary>
        /// Creates a FireWareDescription object from the given fwdescriptionNode.
        /// </summary>
        /// <param name="fwdescriptionNode">The XmlNode that has to be converted into FWDescription</param>
        public FWDescription(XmlNode fwdescriptionNode)
        {
            //Determine namespace prefix 
            String prefix = fwdescriptionNode.Prefix + ":";
            // An element without a prefix yields ":" here, which is reset so names are looked up
            // bare; for "iol:FWDescription" the lookup key becomes "iol:lang".
            if (prefix.Equals(":")) prefix = String.Empty;

            // The attribute indexer gives null for a missing name, so this check leaves _language
            // null instead of throwing.
            if (fwdescriptionNode.Attributes[prefix + "lang"] != null)
            {
                this._language = fwdescriptionNode.Attributes[prefix + "lang"].Value;
            }

            if (fwdescriptionNode.Attributes[prefix + "description"] != null)
            {
                this._description = fwdescriptionNode.Attributes[prefix + "description"].Value;
            }
        }
    }
}

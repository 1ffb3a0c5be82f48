/*
 * Reads a language-tagged message from the lang and description attributes of an XML element,
 * qualified with the element's own namespace prefix. Both attributes are optional, and an absent
 * one leaves its field null, so an element with neither still yields an object.
 */
using System;
using System.Linq;
using System.Xml;

namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    public sealed class InfoMessage : IXmlConvertable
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
        public InfoMessage() { }

        /// <summary>
        /// Creates an InfoMessage from the given infoMessageNode.
        /// </summary>
        /// <param name="infoMessageNode">node that need to converted into InfoMessage</param>
        public InfoMessage(XmlNode infoMessageNode)
        {
            //Determine namespace prefix 
            String prefix = infoMessageNode.Prefix + ":";
            // An unprefixed element gives ":" here; resetting it to empty makes the lookups use
            // plain "lang" and "description".
            if (prefix.Equals(":")) prefix = String.Empty;

            if (infoMessageNode.Attributes[prefix + "lang"] != null)
            {
                this._language = infoMessageNode.Attributes[prefix + "lang"].Value;
            }
            if (infoMessageNode.Attributes[prefix + "description"] != null)
            {
                this._description = infoMessageNode.Attributes[prefix + "description"].Value;
            }
        }
    }
}

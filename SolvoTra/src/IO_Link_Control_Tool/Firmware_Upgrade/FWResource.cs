/*
 * Reads a firmware resource entry, an id paired with a file name, from the id and fileName
 * attributes of an XML element, using the element's namespace prefix for both names. Unlike
 * description and message entries, both attributes are required.
 */
using System;
using System.Linq;
using System.Xml;

namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    public sealed class FWResource : IXmlConvertable
    {
        private string _id;
        private string _fileName;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        public string ResourceID
        {
            get { return _id; }
            set { _id = value; }
        }



        public System.Xml.XmlNode ToXmlNode()
        {
            return null;
        }

        // Constructors
        public FWResource() { }

        public FWResource(XmlNode resourceNode)
        {
            //Determine namespace prefix 
            String prefix = resourceNode.Prefix + ":";
            if (prefix.Equals(":")) prefix = String.Empty;

            // The id is checked first, so an element missing both attributes reports the id.
            // Either gap throws MissingFieldException, which also stops IOLMetaInfo from building
            // its resource list.
            if (resourceNode.Attributes[prefix + "id"] != null)
            {
                this._id = resourceNode.Attributes[prefix + "id"].Value;
            }
            else
            {
                throw new MissingFieldException("The id attribute is missing from the resource node.");
            }
            if (resourceNode.Attributes[prefix + "fileName"] != null)
            {
                this._fileName = resourceNode.Attributes[prefix + "fileName"].Value;
            }
            else
            {
                throw new MissingFieldException("The file name attribute is missing from the resource node.");
            }
        }
    }
}

using System;
using System.Xml;

namespace SolvoTra.Common.FirmwareDownload
{
    /// <summary>
    /// <div>Language-dependent info message with a description text.</div>
    /// </summary>
    public sealed class InfoMessage
    {
        private string _language = null;
        private string _description = null;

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

        #region Constructors
        /// <summary>
        /// <div>Initializes a new default instance of the <see cref="InfoMessage"/> class without language and description.</div>
        /// </summary> 
        public InfoMessage()
        {
           
        }

        /// <summary>
        /// <div>Initializes a new instance of the <see cref="InfoMessage"/> class. The initializer reads the 
        /// <span>lang</span> and <span>description</span> attributes of the given XmlNode, if present.</div>
        /// </summary>
        /// <param name="infoMessageNode">Specifies the defined node of the XML structure.</param>
        public InfoMessage(XmlNode infoMessageNode)
        {
            // Attribute names are matched with the element's own prefix. With no prefix, Prefix is
            // empty and the names are used bare.
            string ns = infoMessageNode.Prefix + ":";

            if (ns.Equals(":"))
            {
                ns = String.Empty;
            }

            if (infoMessageNode.Attributes[ns + "lang"] != null)
            {
                _language = infoMessageNode.Attributes[ns + "lang"].Value;
            }

            if (infoMessageNode.Attributes[ns + "description"] != null)
            {
                _description = infoMessageNode.Attributes[ns + "description"].Value;
            }
        }
        #endregion
    }
}

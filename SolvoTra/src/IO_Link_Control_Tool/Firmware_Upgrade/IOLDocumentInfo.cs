using System;
using System.Linq;
using System.Xml;

namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    public sealed class IOLDocumentInfo
    {
        private string _releaseData;
        private string _version;
        private string _copyRight;

        public string CopyRight
        {
            get { return _copyRight; }
        }
        public string Version
        {
            get { return _version; }
        }
        public string ReleaseDate
        {
            get { return _releaseData; }
        }

        /// <summary>
        /// Creates an empty IOLDocumentInfo; its values stay null.
        /// </summary>
        public IOLDocumentInfo() { }
        public IOLDocumentInfo(XmlNode documentInfoNode)
        {
            //Determine namespace prefix 
            String prefix = documentInfoNode.Prefix + ":";
            if (prefix.Equals(":")) prefix = String.Empty;

            // A missing attribute makes the indexer return null, so .Value throws. The catch
            // replaces any such error with a MissingMemberException that does not name the
            // attribute.
            try
            {
                _version = documentInfoNode.Attributes[prefix + "version"].Value;
                _copyRight = documentInfoNode.Attributes[prefix + "copyright"].Value;
                _releaseData = documentInfoNode.Attributes[prefix + "releaseDate"].Value;
            }
            catch
            {
                throw new MissingMemberException("An attribute is missing from the document info node.");
            }
        }
    }
}

using System;
using System.Xml;

namespace SolvoTra.Common.FirmwareDownload
{
    /// <summary>
    /// <div>Document information of a firmware package: version, copyright and release date.</div>
    /// </summary>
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

        #region Constructors
        /// <summary>
        /// <div>Initializes a new default instance of the <see cref="IOLDocumentInfo"/> class without any values.
        /// Meanwhile, there is also <see cref="IOLDocumentInfo(XmlNode)"/> available.</div>
        /// </summary> 
        public IOLDocumentInfo()
        {
           
        }

        /// <summary>
        /// <div>Initializes a new instance of the <see cref="IOLDocumentInfo"/> class. The initializer sets the 
        /// <span>Release Date</span>, <span>Version</span> and <span>Copyright</span> properties from the 
        /// attributes of the given <see cref="XmlNode"/>.</div>
        /// </summary>
        /// <param name="documentInfoNode">An <see cref="XmlNode"/> that contains the document information.</param>
        /// <exception cref="MissingMemberException">Thrown when one of the attributes is missing in <paramref name="documentInfoNode"/>.</exception>
        public IOLDocumentInfo(XmlNode documentInfoNode)
        {
            // Uses the same prefix rule as the element name, so attributes are looked up with that
            // prefix when the element has one.
            string ns = documentInfoNode.Prefix + ":";

            if (ns.Equals(":"))
            {
                ns = String.Empty;
            }
            try
            {
                _version = documentInfoNode.Attributes[ns + "version"].Value;
                _copyRight = documentInfoNode.Attributes[ns + "copyright"].Value;
                _releaseData = documentInfoNode.Attributes[ns + "releaseDate"].Value;
            }
            catch
            {
                throw new System.MissingMemberException("An attribute is missing from the document info node.");
            }
        }
        #endregion
    }
}

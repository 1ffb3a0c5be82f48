using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Holds the information of document.
    /// </summary>
    [Serializable]
    public sealed class DocumentInfo_t
    {
        private string _version;
        private DateTime _releaseDate;
        private string _copyright;

        /// <summary>
        /// The name of the Document Info node.
        /// </summary>
        public const string NodeName = "DocumentInfo";

        /// <summary>
        /// The version attribute name.
        /// </summary>
        public const string AttributeVersionName = "version";

        /// <summary>
        /// The release date attribute name.
        /// </summary>
        public const string AttributeReleaseDateName = "releaseDate";

        /// <summary>
        /// The copyright attribute name.
        /// </summary>
        public const string AttributeCopyrightName = "copyright";

        /// <summary>
        /// Gets or sets the copyright.
        /// </summary>
        /// <value>
        /// The copy right.
        /// </value>
        public string CopyRight
        {
            get { return _copyright; }
            set { _copyright = value; }
        }

        /// <summary>
        /// Gets or sets the release date.
        /// </summary>
        /// <value>
        /// The release date.
        /// </value>
        public DateTime ReleaseDate
        {
            get { return _releaseDate; }
            set { _releaseDate = value; }
        }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        /// <exception cref="Exception">The version does not match with the pattern V[0-9]*.[0-9].[0-9]*$</exception>
        public string Version
        {
            get { return _version; }
            set
            {
                // The dot is unescaped, so it matches any character; "V1.0", "V1.0.2" and also
                // "V1x0" pass.
                if (Regex.IsMatch(value, @"^V[0-9]*.[0-9]*.[0-9]*$") ||
                    Regex.IsMatch(value, @"^V[0-9]*.[0-9]*$"))
                {
                    _version = value;
                }
                else
                {
                    throw new Exception("The version does not match with the pattern V[0-9]*.[0-9].[0-9]*$");
                }
            }
        }

        /// <summary>
        /// A helper function that converts the release date value to a specific string format.
        /// </summary>
        /// <returns>Returns with the converted value.</returns>
        public string ReleaseDateToString()
        {
            // Written as year-month-day, for example 2020-03-05; the reader uses DateTime.Parse,
            // which depends on the current culture.
            return ReleaseDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Exports the <see cref="DocumentInfo_t"/> object to an xml node.
        /// </summary>
        /// <param name="xDoc">
        /// The <see cref="XmlDocument"/> object.
        /// </param>
        /// <returns>
        /// Returns with the generated xml node.
        /// </returns>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlElement documentInfoNode = xDoc.CreateElement(NodeName);
            documentInfoNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeReleaseDateName, ReleaseDateToString()));
            documentInfoNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeCopyrightName, CopyRight));
            documentInfoNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeVersionName, Version));
            return documentInfoNode;
        }

        /// <summary>
        /// Creates an <see cref="DocumentInfo_t"/> copy.
        /// </summary>
        /// <returns>Returns with a copy.</returns>
        public DocumentInfo_t Clone()
        {
            // The copy goes through the constructor that skips the version check, so even an
            // invalid version is copied as it is.
            return new DocumentInfo_t(Version, ReleaseDate, CopyRight);
        }

        /// <summary>
        /// Converts to string the version, release date and the copyright into a single string.
        /// </summary>
        /// <returns>
        /// Returns with a string value.
        /// </returns>
        public override string ToString()
        {
            return String.Format("Document version: {0}, Release date: {1}, Copyright: {2}", Version,
                ReleaseDateToString(), CopyRight);
        }

        /// <summary>
        /// Initializes an instance of the <see cref="DocumentInfo_t"/> object.
        /// </summary>
        public DocumentInfo_t()
        {
            _version = "V1.0";
            _releaseDate = DateTime.Today;
            _copyright = "";
        }

        /// <summary>
        /// Initializes an instance of the <see cref="DocumentInfo_t"/> object.
        /// </summary>
        /// <param name="version">
        /// The version.
        /// </param>
        /// <param name="releaseDate">
        /// The release date.
        /// </param>
        /// <param name="copyright">
        /// The copyright.
        /// </param>
        public DocumentInfo_t(string version,DateTime releaseDate,string copyright)
        {
            // No version validation happens here, unlike the Version setter.
            _version = version;
            _releaseDate = releaseDate;
            _copyright = copyright;
        }

        /// <summary>
        /// Initializes an instance of the <see cref="DocumentInfo_t"/> object from the specified xml node.
        /// </summary>
        /// <remarks>A valid <see cref="XmlNode"/> should contain two or more attributes.</remarks>
        /// <param name="documentInfoNode">
        /// The document info node.
        /// </param>
        public DocumentInfo_t(XmlNode documentInfoNode)
        {

            if (documentInfoNode == null)
            {
                throw new MissingMemberException("DocumentInfo node is missing from the IODD xml file.");
            }

            // Attribute names are compared case sensitive; a missing releaseDate leaves
            // DateTime.MinValue.
            foreach (XmlAttribute current in documentInfoNode.Attributes)
            {
                if (current.LocalName.Equals(AttributeReleaseDateName, StringComparison.Ordinal))
                {
                    // DateTime.Parse uses the current culture, so a date may be read differently
                    // on machines with other settings.
                    _releaseDate = DateTime.Parse(current.Value);
                }
                else if (current.LocalName.Equals(AttributeCopyrightName, StringComparison.Ordinal))
                {
                    _copyright = current.Value;
                }
                else if (current.LocalName.Equals(AttributeVersionName, StringComparison.Ordinal))
                {
                    // The version is set on the field directly, so a version from the file is
                    // never checked against the pattern.
                    _version = current.Value;
                }
            }

            if (Version == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeVersionName, NodeName));
            }

            if (CopyRight == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeCopyrightName, NodeName));
            }

        }

    }
}

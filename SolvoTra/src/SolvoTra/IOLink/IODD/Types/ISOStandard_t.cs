/*
 * Holds the ISO15745Reference values: part, edition and profile technology. The parameterless
 * constructor fills in fixed defaults; the XML constructor reads child elements by local name;
 * ToXmlNode writes the three values back as child elements.
 */
using System;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class ISOStandard_t
    {
        #region Members

        private string _ISO15745Part;
        private string _ISO15745Edition;
        private string _profileTechnology;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Defaults used when no XML is available; the XML constructor does not apply them.
        /// </summary>
        public ISOStandard_t()
        {
            _ISO15745Part = "1";
            _ISO15745Edition = "1";
            _profileTechnology = "IODD";
        }

        /// <summary>
        /// Throws when the node is absent. A child element that is missing leaves its field null
        /// rather than taking the default, unknown children are ignored, and if a name repeats the
        /// last one wins.
        /// </summary>
        public ISOStandard_t(XmlNode isoStandardNode)
        {
            if (isoStandardNode == null)
            {
                throw new System.MissingMemberException("ISO15745Reference node is missing from the IODD xml file.");
            }

            foreach (XmlNode node in isoStandardNode.ChildNodes)
            {
                // LocalName ignores any namespace prefix, so prefixed elements match too.
                if (node.LocalName.Equals(ElementISO15745Part))
                {
                    _ISO15745Part = node.InnerText;
                }
                else if (node.LocalName.Equals(ElementISO15745Edition))
                {
                    _ISO15745Edition = node.InnerText;
                }
                else if (node.LocalName.Equals(ElementProfileTechnology))
                {
                    _profileTechnology = node.InnerText;
                }
            }
        }
        #endregion Constructors

        #region Properties

        public string ProfileTechnology
        {
            get { return _profileTechnology; }
        }

        public string ISO15745Edition
        {
            get { return _ISO15745Edition; }
        }

        public string ISO15745Part
        {
            get { return _ISO15745Part; }
        }

        #endregion Properties

        #region PublicMethods

        /// <summary>
        /// Creates the element in xDoc but does not attach it; the caller must append the result.
        /// Children are always written in the order Part, Edition, ProfileTechnology, whatever
        /// order they were read in.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode iso15745Reference = xDoc.CreateElement(NodeName);
            XmlElement iso15745Part = xDoc.CreateElement(ElementISO15745Part);
            iso15745Part.InnerText = this.ISO15745Part;
            XmlElement iso15745Edition = xDoc.CreateElement(ElementISO15745Edition);
            iso15745Edition.InnerText = this.ISO15745Edition;
            XmlElement ProfileTechnology = xDoc.CreateElement(ElementProfileTechnology);
            ProfileTechnology.InnerText = this.ProfileTechnology;

            iso15745Reference.AppendChild(iso15745Part);
            iso15745Reference.AppendChild(iso15745Edition);
            iso15745Reference.AppendChild(ProfileTechnology);

            return iso15745Reference;
        }

        #endregion PublicMethods

        #region ConstansAndEnums

        public const string NodeName = "ISO15745Reference";

        public const string ElementISO15745Part = "ISO15745Part";
        public const string ElementISO15745Edition = "ISO15745Edition";
        public const string ElementProfileTechnology = "ProfileTechnology";

        #endregion ConstansAndEnums
    }
}

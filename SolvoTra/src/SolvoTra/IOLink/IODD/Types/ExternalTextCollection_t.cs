/*
 * Holds the texts of a device description in several languages and picks one of them as primary
 * for lookups. The XML constructor collects every PrimaryLanguage and Language child. It then
 * makes the first language that matches the preferred one primary, falls back to the
 * PrimaryLanguage element, and throws if neither exists. GetValue looks text ids up in the primary
 * language only, and ToXmlNode writes the primary language followed by the others.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class ExternalTextCollection_t
    {
        private Language_t _pirmaryLanguage;
        private List<Language_t> _languages;

        public string NodeName = @"ExternalTextCollection";
        public const string ElementPrimaryLanguage = @"PrimaryLanguage";
        public const string ElementLanguage = @"Language";

        public Language_t PrimaryLanguage
        {
            get { return _pirmaryLanguage; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("The PrimaryLanguage propertie can't be NULL.");
                }
                _pirmaryLanguage = value;
            }
        }

        public IEnumerable<Language_t> Languages
        {
            get { return _languages; }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode extTxtCollNode = xDoc.CreateElement(NodeName);
            // The primary language is written before the list, and it is also already in
            // Languages, so list entries of the same language are skipped.
            extTxtCollNode.AppendChild(PrimaryLanguage.ToXmlNode(xDoc));
            foreach (var lang in Languages)
            {
                if (lang.Language == PrimaryLanguage.Language)
                {
                    continue;
                }
                extTxtCollNode.AppendChild(lang.ToXmlNode(xDoc));
            }
            return extTxtCollNode;
        }

        /// <summary>
        /// Returns string.Empty rather than null when the id is not in the primary language; the
        /// other languages are not searched.
        /// </summary>
        public string GetValue(string textId)
        {
            string value;

            if (!_pirmaryLanguage.TextCollection.TryGetValue(textId, out value))
            {
                return string.Empty;
            }

            return value;
 
        }

        /// <summary>
        /// Returns the first language entry with that value, or null if there is none.
        /// </summary>
        public Language_t GetLanguage(Languages lang)
        {
            return _languages.Find(x => x.Language == lang);
        }

        /// <summary>
        /// Starts with an empty EN primary language that is not added to Languages.
        /// </summary>
        public ExternalTextCollection_t()
        {
            _pirmaryLanguage = new Language_t();
            _languages = new List<Language_t>();
        }

        public ExternalTextCollection_t(XmlNode externalTextCollectionNode, Languages preferredLanguage = SolvoTra.IOLink.IODD.Types.Languages.EN)
        {
            _languages = new List<Language_t>();
            Language_t p = null;
            if (externalTextCollectionNode == null)
            {
                throw new MissingMemberException("ExternalTextCollection node is missing from the IODD xml file.");
            }

            foreach (XmlNode node in externalTextCollectionNode.ChildNodes)
            {
                if (node.LocalName.Equals(ExternalTextCollection_t.ElementPrimaryLanguage))
                {
                    // The node is parsed twice, so the fallback p and the list entry are separate
                    // objects with the same content.
                    p = new Language_t(node);
                    _languages.Add(new Language_t(node));
                }
                else if (node.LocalName.Equals(ExternalTextCollection_t.ElementLanguage))
                {
                    _languages.Add(new Language_t(node));
                }
            }

            // Example: with PrimaryLanguage lang="de", Language lang="en" and the default
            // preference EN, the en entry becomes primary; p (de) is used only when no entry
            // matches.
            foreach(var l in _languages)
            {
                if(l.Language == preferredLanguage)
                {
                    _pirmaryLanguage = l;
                    break;
                }
            }

            if(PrimaryLanguage == null)
            {
                _pirmaryLanguage = p;
            }

            // This is reached only when nothing matched and there was no PrimaryLanguage element,
            // for example a collection with only Language children in non-preferred languages.
            if(PrimaryLanguage == null)
            {
                throw new MissingMemberException("PrimaryLanguage element not found.");
            }

        }

    }
}

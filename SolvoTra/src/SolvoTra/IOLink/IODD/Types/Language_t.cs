/*
 * Holds the texts of one language as a map from text id to value, and converts it to and from the
 * Text children of a language element. The XML constructor reads the lang attribute into the
 * Languages enum and requires every child to carry both id and value. It also requires at least
 * one text. On output, IsPrimaryLanguage names the element PrimaryLanguage or Language from the
 * language value alone, not from which entry a collection treats as primary.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class Language_t
    {
        private Languages _language;
        private Dictionary<string, string> _textCollection;

        public const string AttributeLanguageName = @"lang";

        public Languages Language
        {
            get { return _language; }
            set { _language = value; }
        }

        public Dictionary<string, string> TextCollection
        {
            get { return _textCollection; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("The TextCollection can't be NULL.");
                }
                _textCollection = value;
            }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            string lang = IsPrimaryLanguage() ? @"PrimaryLanguage" : @"Language";
            XmlNode languageNode = xDoc.CreateElement(lang);
            // Language.ToString() writes the enum name, such as EN, which the constructor accepts
            // because it uppercases before parsing.
            languageNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeLanguageName, Language.ToString()));

            // Texts are written in the dictionary's enumeration order, as one Text element with id
            // and value each.
            foreach (var item in TextCollection)
            {
                XmlElement textNode = xDoc.CreateElement(@"Text");
                textNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, @"id", item.Key));
                textNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, @"value", item.Value));

                languageNode.AppendChild(textNode);
            }
            return languageNode;
        }

        public bool IsPrimaryLanguage()
        {
            // English is the primary language; every other language is written as Language.
            if(Language == Languages.EN)
            {
                return true;
            }
            return false;
        }

        public Language_t(XmlNode languageNode)
        {
            if (languageNode == null)
            {
                throw new MissingMemberException("Language node is missing from the IODD xml file.");
            }

            XmlAttribute langAttr = XmlHelper.GetAttribute(languageNode, AttributeLanguageName);

            if (langAttr == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeLanguageName, @"ExternalTextCollection"));
            }

            // Uppercasing makes "en" and "En" both parse as EN; a value with no matching member
            // throws ArgumentException, which is not wrapped.
            _language = (Languages)Enum.Parse(typeof(Languages), langAttr.Value.ToUpper());

            _textCollection = new Dictionary<string,string>();

            // Every child node is read as a text entry, not just Text elements, so one child
            // without id or value fails the whole language.
            foreach (XmlNode node in languageNode.ChildNodes)
            {
                try
                {
                    string id = XmlHelper.GetAttribute(node, @"id").Value;
                    string value = XmlHelper.GetAttribute(node, @"value").Value;
                    // A repeated id makes Dictionary.Add throw, and the catch also reports that as
                    // a missing id or value.
                    TextCollection.Add(id, value);
                }
                catch
                {
                    throw new MissingFieldException(@"The 'id' or 'value' attribute is missing from the Language element.");
                }
            }

            if(TextCollection.Count == 0)
            {
                throw new MissingFieldException("The Language must contain at least one element.");
            }

        }

        public Language_t(Dictionary<string,string> textCollection, Languages language)
        {
            if(textCollection == null)
            {
                throw new ArgumentNullException("The textCollection can't be null when initializing the object.");
            }

            _language = language;
            // The caller's dictionary itself is stored rather than a copy, so later changes
            // through either reference are shared.
            _textCollection = textCollection;
        }

        public Language_t()
        {
            _language = Languages.EN;
            _textCollection = new Dictionary<string, string>();
        }
    }
}

/*
 * Represents one IODD event, made of a 16-bit code, an EventType, a name and an optional
 * description, and converts it to and from XML. The two XML constructors follow the same steps and
 * differ only in how the Name and Description TextRef_t objects are built; one of them resolves
 * the texts against an ExternalTextCollection_t. ToXmlNode writes the code, type and texts back as
 * an Event element. Clone and the value constructor give the copy its own TextRef_t instances.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class Event_t
    {
        private ushort _code;
        private EventType _type;
        private TextRef_t _name;
        private TextRef_t _description;

        public const string NodeName = @"Event";
        public const string AttributeCode = @"code";
        public const string AttributeType = @"type";
        public const string ElementName = @"Name";
        public const string ElementDescription = @"Description";


        public ushort Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public EventType EventType
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Name has no setter, so only the constructors decide it.
        /// </summary>
        public TextRef_t Name
        {
            get { return _name; }
        }

        public TextRef_t Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlElement eventNode = xDoc.CreateElement(Event_t.NodeName);
            eventNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeCode, Code.ToString()));
            // The enum member name is written, for example Notification, and the constructors read
            // it back case-insensitively.
            eventNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeType, EventType.ToString()));
            // Name is used without a null check, so it must be set before writing; Description is
            // optional.
            eventNode.AppendChild(Name.ToXmlNode(xDoc, ElementName));

            if (Description != null)
            {
                eventNode.AppendChild(Description.ToXmlNode(xDoc, ElementDescription));
            }

            return eventNode;
        }

        public Event_t Clone()
        {
            return new Event_t(Code, EventType, Name, Description);
        }

        public Event_t(XmlNode eventNode)
        {
            XmlAttribute codeAttr = XmlHelper.GetAttribute(eventNode, AttributeCode);
            XmlAttribute typeAttr = XmlHelper.GetAttribute(eventNode, AttributeType);

            if (codeAttr == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeCode, NodeName));
            }

            // Convert.ToUInt16 reads decimal text. A value outside 0 to 65535 throws
            // OverflowException and non-numeric text throws FormatException; neither is wrapped.
            _code = Convert.ToUInt16(codeAttr.Value);

            // When the type attribute is absent, _type keeps the enum's default zero value, not
            // the Notification chosen by the parameterless constructor.
            if (typeAttr != null)
            {
                // Parsing ignores case, so "notification" and "Notification" give the same member;
                // an unknown name throws ArgumentException.
                _type = (EventType)Enum.Parse(typeof(EventType), typeAttr.Value, true); 
            }

            // Other child elements are ignored, and a repeated Name or Description replaces the
            // earlier one.
            foreach (XmlNode node in eventNode.ChildNodes)
            {
                if (node.LocalName.Equals(ElementName))
                {
                    _name = new TextRef_t(node);
                }
                else if (node.LocalName.Equals(ElementDescription))
                {
                    _description = new TextRef_t(node);
                }
            }
        }

        /// <summary>
        /// Parses the same way as the constructor above, but builds the texts through the external
        /// text collection.
        /// </summary>
        public Event_t(XmlNode eventNode, ExternalTextCollection_t externalTextCollection)
        {
            XmlAttribute codeAttr = XmlHelper.GetAttribute(eventNode, AttributeCode);
            XmlAttribute typeAttr = XmlHelper.GetAttribute(eventNode, AttributeType);

            if (codeAttr == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeCode, NodeName));
            }

            _code = Convert.ToUInt16(codeAttr.Value);

            if (typeAttr != null)
            {
                _type = (EventType)Enum.Parse(typeof(EventType), typeAttr.Value, true);
            }

            foreach (XmlNode node in eventNode.ChildNodes)
            {
                if (node.LocalName.Equals(ElementName))
                {
                    _name = new TextRef_t(node, externalTextCollection);
                }
                else if (node.LocalName.Equals(ElementDescription))
                {
                    _description = new TextRef_t(node, externalTextCollection);
                }
            }
        }

        /// <summary>
        /// Name is cloned unconditionally and must not be null, while a null description stays
        /// null.
        /// </summary>
        public Event_t(ushort code, EventType type, TextRef_t name, TextRef_t description)
        {
            _code = code;
            _type = type;
            _name = name.Clone();
            if (description != null)
            {
                _description = description.Clone(); 
            }
        }

        public Event_t()
        {
            _code = 0;
            _type = EventType.Notification;
            _name = new TextRef_t();
        }
    }
}

/*
 * Represents an IODD Button element: a required buttonValue attribute plus optional Description
 * and ActionStartedMessage text references. It can be read from an XmlNode and written back with
 * ToXmlNode.
 */
using SolvoTra.IOLink.IODD.Helper;
using System.Xml;
using System;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class Button_t
    {
        private string _buttonValue = null;

        public const string NodeName = "Button";
        public const string AttributeButtonvalue = "buttonValue";

        public const string ElementDescription = "Description";
        public const string ElementActionStartedMessage = "ActionStartedMessage";

        public string ButtonValue { get { return _buttonValue; } }
        public TextRef_t ActionStartedMessage { get; set; }
        public TextRef_t Description { get; set; }

        /// <summary>
        /// Writes the attribute first, then Description, then ActionStartedMessage, whatever order
        /// the source had; text references that are null are omitted.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode buttonNode = xDoc.CreateElement(NodeName);
            buttonNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeButtonvalue, this.ButtonValue.ToString()));
            if (Description != null)
                buttonNode.AppendChild(Description.ToXmlNode(xDoc, ElementDescription));
            if (ActionStartedMessage != null)
                buttonNode.AppendChild(ActionStartedMessage.ToXmlNode(xDoc, ElementActionStartedMessage));
            return buttonNode;
        }

        /// <summary>
        /// Leaves both text references null, so ToXmlNode writes only the attribute.
        /// </summary>
        public Button_t(String buttonValue)
        {
            _buttonValue = buttonValue;
        }

        public Button_t(XmlNode buttonNode)
        {
            // A null node throws ArgumentNullException and a missing buttonValue throws
            // MissingFieldException, so every button parsed from XML carries a value.
            if (buttonNode == null) throw new ArgumentNullException("buttonNode");

            XmlAttribute valueAttribute = XmlHelper.GetAttribute(buttonNode, AttributeButtonvalue);
            if (valueAttribute == null) throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeButtonvalue, NodeName));
            _buttonValue = valueAttribute.Value;

            // Children are matched by local name, ignoring any namespace prefix. Unknown children
            // are skipped, and a repeated one overwrites the earlier reference.
            foreach (XmlNode childNode in buttonNode.ChildNodes)
            {
                if (childNode.LocalName.Equals(ElementDescription))
                {
                    Description = new TextRef_t(childNode);
                }
                else if (childNode.LocalName.Equals(ElementActionStartedMessage))
                {
                    ActionStartedMessage = new TextRef_t(childNode);
                }
            }
        }
    }
}

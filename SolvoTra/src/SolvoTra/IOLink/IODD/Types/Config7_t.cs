/*
 * Holds one Config7 configuration entry, made of a 16-bit index and up to two event triggers. The
 * default constructor gives index 0 and two new triggers, while the XML constructor parses the
 * index attribute and fills triggers A and B from the node's EventTrigger children. ToXmlNode
 * writes the element back under the name taken from ConfigurationType, with the index as decimal
 * text, and appends only the triggers that are not null.
 */
using System;
using System.Xml;

using SolvoTra.IOLink.IODD.Helper;


namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class Config7_t
    {
        #region Fields
        private UInt16            _index;

        private EventTrigger_t    _eventATrigger;
        private EventTrigger_t    _eventBTrigger;

        private ConfigType        _configtype;
        #endregion


        #region Constants
        public const string AttributeIndex = "index";
        #endregion
    

        #region Properties
        public UInt16 Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public EventTrigger_t EventATrigger
        {
            get { return _eventATrigger; }
        }

        public EventTrigger_t EventBTrigger
        {
            get { return _eventBTrigger; }
        }

        public ConfigType ConfigurationType
        {
            get { return _configtype; }
        }
        #endregion   


        #region Methods
        public string IndexToHexString()
        {
            // X4 pads to four uppercase hex digits, so index 26 gives "0x001A".
            return string.Format("0x{0}", Index.ToString("X4"));
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(ConfigurationType.ToString());
            // The index is written in decimal, not in the hex form IndexToHexString produces. The
            // XML constructor reads both forms, so a written node parses back to the same index.
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeIndex, Index.ToString()));
            if (EventATrigger != null)
                node.AppendChild(EventATrigger.ToXmlNode(xDoc));
            if (EventBTrigger != null)
                node.AppendChild(EventBTrigger.ToXmlNode(xDoc));
            return node;
        }
        #endregion


        #region Constructor
        public Config7_t()
        {
            _configtype = ConfigType.Config7;

            _index = 0;

            // A new object therefore writes two EventTrigger children from ToXmlNode.
            _eventATrigger = new EventTrigger_t();
            _eventBTrigger = new EventTrigger_t();
        }

        public Config7_t(XmlNode configNode)
        {
            //Set node type
            _configtype = ConfigType.Config7;
            
            //Make sure we got a valid node
            if (configNode == null)
                throw new MissingMemberException("Config7 node is missing from the IODD xml file.");

            //Get the index attribute
            XmlAttribute indexAttr = XmlHelper.GetAttribute(configNode, AttributeIndex);

            //Check that we got the attribute
            if (indexAttr == null)
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeIndex, configNode.LocalName));
            string tmp = indexAttr.Value;

            //Parse the string from the index attribute
            try
            {
                // Only a lowercase "0x" prefix selects base 16, so "0x1A" becomes 26 and "26" also
                // becomes 26. Text that is not a number, or a value above 65535, makes Convert
                // throw, and the catch below rethrows it as a FormatException naming the node.
                if (tmp.StartsWith("0x")) _index = Convert.ToUInt16(tmp.Replace("0x", ""), 16); else _index = Convert.ToUInt16(tmp);
            }
            catch (Exception ex)
            {
                throw new FormatException(string.Format("An error occured parsing the index and value in the node {0}. Detailed error message: {1}", configNode.LocalName, ex.Message));
            }

            //Extract the child nodes(don't need to pass on all to the event trigger, only EventTrigger)
            foreach (XmlNode subNode in configNode.ChildNodes)
            {
                // The trigger fields start null in this constructor, so the first EventTrigger
                // child fills A and the second fills B. Any further EventTrigger children are
                // ignored, and a missing one leaves its trigger null.
                if (subNode.LocalName.Equals("EventTrigger") && EventATrigger == null)
                    _eventATrigger = new EventTrigger_t(subNode);
                else if(subNode.LocalName.Equals("EventTrigger") && EventBTrigger == null)
                    _eventBTrigger = new EventTrigger_t(subNode);
            }
        }
        #endregion
    }
}

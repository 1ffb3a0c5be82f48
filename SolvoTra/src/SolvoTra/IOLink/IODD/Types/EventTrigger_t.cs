/*
 * Reads and writes an EventTrigger element, a pair of byte values named appear and disappear. The
 * XML constructor requires both attributes and accepts each one either as 0x-prefixed hexadecimal
 * or as plain decimal. ToXmlNode always writes the hex form, which the constructor reads back to
 * the same value.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class EventTrigger_t
    {
        private byte _appearValue;
        private byte _disappearValue;

        public const string AttributeAppearValue = @"appearValue";
        public const string AttributeDisappearValue = @"disappearValue";
        public const string ElementEventTrigger = @"EventTrigger";

        public byte AppearValue
        {
            get { return _appearValue; }
            set { _appearValue = value; }
        }

        public byte DisappearValue
        {
            get { return _disappearValue; }
            set { _disappearValue = value; }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlElement eventTriggerNode = xDoc.CreateElement(EventTrigger_t.ElementEventTrigger);
            eventTriggerNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, EventTrigger_t.AttributeAppearValue, AppearValueToHexString()));
            eventTriggerNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, EventTrigger_t.AttributeDisappearValue, DisappearValueToHexString()));

            return eventTriggerNode;
        }

        /// <summary>
        /// Formats the value as 0x plus two uppercase hex digits; for example, 10 becomes "0x0A"
        /// and 255 becomes "0xFF".
        /// </summary>
        private string AppearValueToHexString()
        {
            return string.Format("0x{0}", AppearValue.ToString("X2"));
        }

        private string DisappearValueToHexString()
        {
            return string.Format("0x{0}", DisappearValue.ToString("X2"));
        }

        public EventTrigger_t()
        {
            _appearValue = 0;
            _disappearValue = 0;
        }

        public EventTrigger_t(XmlNode eventtriggerNode)
        {
            if (eventtriggerNode == null)
            {
                throw new MissingMemberException("Config node is missing from the IODD xml file.");
            }

            XmlAttribute appearAttr = XmlHelper.GetAttribute(eventtriggerNode, EventTrigger_t.AttributeAppearValue);
            XmlAttribute disAppearAttr = XmlHelper.GetAttribute(eventtriggerNode, EventTrigger_t.AttributeDisappearValue);

            // Both attributes are checked before any parsing, so a missing one is reported as
            // MissingFieldException rather than FormatException.
            if (appearAttr == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", EventTrigger_t.AttributeAppearValue, EventTrigger_t.ElementEventTrigger));
            }

            if (disAppearAttr == null)
            {
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", EventTrigger_t.AttributeDisappearValue, EventTrigger_t.ElementEventTrigger));
            }

            string appearStr = appearAttr.Value;

            try
            {
                // The prefix check is case-sensitive: "0x1F" is read as hex 31, while "0X1F" falls
                // to the decimal branch and fails.
                if (appearStr.StartsWith("0x"))
                {
                    _appearValue = Convert.ToByte(appearStr.Replace("0x", ""), 16);
                }
                else
                {
                    _appearValue = Convert.ToByte(appearStr);
                }

                // The same local is reused for the disappear text, and the same hex-or-decimal
                // rule applies to it.
                appearStr = disAppearAttr.Value;

                if (appearStr.StartsWith("0x"))
                {
                    _disappearValue = Convert.ToByte(appearStr.Replace("0x", ""), 16);
                }
                else
                {
                    _disappearValue = Convert.ToByte(appearStr);
                }
            }
            catch (Exception e)
            {
                // Any failure from either value is rethrown as FormatException, and only the inner
                // message is kept. This includes OverflowException for decimal text above 255 and
                // for hex wider than a byte, such as "0x100".
                throw new FormatException(string.Format("An error occured parsing the appearValue and disappearValue in the node {0}. Detailed error message: {1}", EventTrigger_t.ElementEventTrigger, e.Message));
            }

        }
    }
}

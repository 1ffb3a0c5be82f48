/*
 * Keeps a device's list of events, built from an EventCollection node. Each child of that node is
 * either a full Event element or a StdEventRef resolved by code against
 * StandardDefinitionsParser_t.StandardEvents. A reference code with no standard entry is skipped
 * without error. ToXmlNode writes every event back as a full Event element, so standard references
 * come out expanded.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class EventCollection_t
    {
        private List<Event_t> _events;

        public const string NodeName = @"EventCollection";

        public List<Event_t> Events
        {
            get { return _events; }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode eventCollectionNode = xDoc.CreateElement(EventCollection_t.NodeName);
            foreach (Event_t evt in Events)
            {
                eventCollectionNode.AppendChild(evt.ToXmlNode(xDoc)); 
            }
            return eventCollectionNode;
        }

        public Event_t GetEvent(ushort eventCode)
        {
            // Returns the first event with that code, or null when none matches.
            return _events.Find(x => x.Code == eventCode);
        }

        public EventCollection_t()
        {
            _events = new List<Event_t>();
        }

        public EventCollection_t(XmlNode eventCollectionNode)
        {
            _events = new List<Event_t>();

            foreach (XmlNode node in eventCollectionNode.ChildNodes)
            {
                if (node.LocalName.Equals(@"StdEventRef"))
                {
                    StdEventRef_t stdEventRef = new StdEventRef_t(node);
                    Event_t evt = null;
                    // The object added is the same Event_t instance held in the standard table, so
                    // a change made to it is seen wherever that standard event is used.
                    if (StandardDefinitionsParser_t.StandardEvents.TryGetValue(stdEventRef.Code, out evt))
                    {
                        _events.Add(evt);
                    }
                }
                else if(node.LocalName.Equals(Event_t.NodeName))
                {
                    _events.Add(new Event_t(node));
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

namespace SolvoTra.IOLink.IODD
{
    /// <summary>
    /// The events a master reports itself: the standard ones and those of a vendor, each read from
    /// a file with an EventCollection and the ExternalTextCollection of its texts.
    /// </summary>
    [Serializable]
    public sealed class MasterEventCollection_t
    {
        public List<Event_t> StandardMasterEvents { get; set; }

        public List<Event_t> VendorMasterEvents { get; set; }

        /// <summary>
        /// Reads the events of the file into the standard or the vendor list, replacing it.
        /// </summary>
        public void ParseEvents(string filePath, bool isStandard)
        {
            XmlDocument xDoc = XmlHelper.LoadXml(filePath);
            if (xDoc == null)
            {
                throw new NullReferenceException(TextResource.fileDoesNotExistErrorString);
            }

            ExternalTextCollection_t texts = null;
            foreach (XmlNode node in xDoc.GetElementsByTagName("ExternalTextCollection", "*"))
            {
                texts = new ExternalTextCollection_t(node, IODDHandler_t.Preferredlanguage);
            }
            List<Event_t> events = new List<Event_t>();
            foreach (XmlNode collection in xDoc.GetElementsByTagName(EventCollection_t.NodeName, "*"))
            {
                foreach (XmlNode node in collection.ChildNodes)
                {
                    if (node.LocalName.Equals(Event_t.NodeName))
                    {
                        events.Add(new Event_t(node, texts));
                    }
                }
            }
            if (texts == null || events.Count == 0)
            {
                throw new FormatException(TextResource.invalidIODDFileErrorString);
            }

            if (isStandard)
            {
                StandardMasterEvents = events;
            }
            else
            {
                VendorMasterEvents = events;
            }
        }

        /// <summary>
        /// The name of the event with this code, standard events first; "-" when none has it.
        /// </summary>
        public string GetEventName(ushort code)
        {
            Event_t masterEvent = StandardMasterEvents.Find(x => x.Code == code) ?? VendorMasterEvents.Find(x => x.Code == code);
            return (masterEvent != null && masterEvent.Name != null) ? masterEvent.Name.Value : "-";
        }

        public MasterEventCollection_t()
        {
            StandardMasterEvents = new List<Event_t>();
            VendorMasterEvents = new List<Event_t>();
        }
    }
}

/*
 * Loads the standard event definitions from a fixed XML file in the common application data folder
 * into the static StandardEventCollection. ReadStdEvents loads the document, then
 * ReadStandardEventsFromXml builds one Event_t per entry under EventCollection. Each entry gets
 * its code, its type, and a name resolved through ReadDescription and getTextFormId from the
 * PrimaryLanguage text table. Every failure is swallowed, so callers cannot tell an empty set from
 * a failed load.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace IODD_PARSER_V2
{
    public static class StandardEventReader
    {
        /// <summary>
        /// Only ReadStdEvents fills this set and nothing here clears it, so a second call adds to
        /// what is already there. Whether repeated entries collapse depends on how Event_t defines
        /// equality.
        /// </summary>
        public static HashSet<Event_t> StandardEventCollection = new HashSet<Event_t>();

        public static void ReadStdEvents()
        {
            // A missing file, malformed XML, a missing attribute or a non-numeric code all end up
            // in the empty catch. Events added before the failure stay in the collection.
            try
            {
                XmlDocument xDoc = new XmlDocument();
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                using (XmlReader reader = XmlReader.Create(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SolvoTra GmbH\\IO-Link\\Standards\\IODD-StandardDefinitions1.1.xml"))
                {
                    xDoc.Load(reader);
                    ReadStandardEventsFromXml(xDoc);
                    reader.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the first child element named Name and looks up its textId. If there is no such
        /// child, textid and name stay as the Name_t constructor sets them.
        /// </summary>
        static private Name_t ReadDescription(XmlNode xmlNode, XmlDocument xDoc)
        {
            bool found = false;
            Name_t name = new Name_t();
            for (int j = 0; j < xmlNode.ChildNodes.Count; j++)
            {
                if (xmlNode.ChildNodes[j].Name == "Name")
                {
                    found = true;
                    // A Name element without a textId attribute throws here. The exception reaches
                    // the catch in ReadStdEvents and stops the whole read.
                    name.textid = xmlNode.ChildNodes[j].Attributes["textId"].Value;
                    break;
                }
            }
            if (found)
            {
                name.name = getTextFormId(name.textid, xDoc);
            }
            return name;
        }

        /// <summary>
        /// Scans the children of the first PrimaryLanguage element for an id equal to textid. The
        /// loop does not break, so if several match, the last match wins. It returns "-" when
        /// nothing matches.
        /// </summary>
        static private string getTextFormId(string textid, XmlDocument xDoc)
        {
            XmlNodeList languages = xDoc.GetElementsByTagName("PrimaryLanguage");
            string text = "-";
            if ((languages != null) && (languages.Count > 0))
            {
                for (int j = 0; j < languages[0].ChildNodes.Count; j++)
                {
                    try
                    {
                        // A child without an id attribute throws inside the try and is skipped.
                        if ((languages[0].ChildNodes[j].Attributes != null) && (languages[0].ChildNodes[j].Attributes["id"].Value == textid))
                        {
                            text = languages[0].ChildNodes[j].Attributes["value"].Value;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// The prefix "xsi" is only a local alias; matching depends on the namespace URI. The query
        /// takes the first EventCollection found anywhere below the root.
        /// </summary>
        static private void ReadStandardEventsFromXml(XmlDocument _xDoc)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(_xDoc.NameTable);
            nsmgr.AddNamespace("xsi", "http://www.io-link.com/IODD/2010/10");
            XmlNode root = _xDoc.DocumentElement;
            XmlNode ecn1 = root.SelectSingleNode("descendant::xsi:EventCollection", nsmgr);

            if (ecn1 != null)
            {
                for (int j = 0; j < ecn1.ChildNodes.Count; j++)
                {
                    // Comment children are skipped. Every other child must carry code and type
                    // attributes, or the read stops.
                    if (ecn1.ChildNodes[j].NodeType != XmlNodeType.Comment)
                    {
                        Event_t ev = new Event_t();
                        ev.Code = Convert.ToInt32(ecn1.ChildNodes[j].Attributes["code"].Value);
                        // A type other than Notification, Warning or Error leaves EventType as
                        // Event_t initialises it, and the event is still added.
                        if (ecn1.ChildNodes[j].Attributes["type"].Value == "Notification")
                        {
                            ev.EventType = E_EVENT_t.E_NOTIFICATION;
                        }
                        else if (ecn1.ChildNodes[j].Attributes["type"].Value == "Warning")
                        {
                            ev.EventType = E_EVENT_t.E_WARNING;
                        }
                        else if (ecn1.ChildNodes[j].Attributes["type"].Value == "Error")
                        {
                            ev.EventType = E_EVENT_t.E_ERROR;
                        }
                        ev.EventName = ReadDescription(ecn1.ChildNodes[j], _xDoc);
                        StandardEventCollection.Add(ev);
                    }
                }
            }
        }
    }
}

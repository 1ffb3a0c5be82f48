/*
 * Reads the standard unit definitions from an XML file next to the executable into the static
 * Collection, using XMLLoader. Each child of UnitCollection becomes a UnitCode_t with its numeric
 * code, its abbr and a description found by textId in PrimaryLanguage. Every call starts a fresh
 * set. Any failure is rethrown as one generic exception.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace IODD_PARSER_V2
{
    public static class UnitCodeReader
    {
        public static HashSet<UnitCode_t> Collection;

        public static void ReadUnitCodes()
        {
            XmlDocument xDoc = new XmlDocument();
            // The set is replaced before loading. After a failed call it holds only the units read
            // before the error.
            Collection = new HashSet<UnitCode_t>();
            try
            {
                xDoc = XMLLoader.loadXML(Path.GetDirectoryName(Application.ExecutablePath) + "//IODD-StandardUnitDefinitions1.1.xml");
                ReadUnitCodeFromXml(xDoc);
            }
            catch
            {
                // Every failure, including malformed XML or a bad attribute, surfaces with this
                // message, and the original exception is not attached.
                throw new Exception("IODD-StandardUnitDefinitions1.1.xml file is missing, can't read properly the unit codes.");
            }
        }
        static private void ReadUnitCodeFromXml(XmlDocument _xDoc)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(_xDoc.NameTable);
            nsmgr.AddNamespace("xsi", "http://www.io-link.com/IODD/2010/10");
            XmlNode root = _xDoc.DocumentElement;
            XmlNode ucn1 = root.SelectSingleNode("descendant::xsi:UnitCollection", nsmgr);

            if (ucn1 != null)
            {
                for (int j = 0; j < ucn1.ChildNodes.Count; j++)
                {
                    int code = Convert.ToInt32(ucn1.ChildNodes[j].Attributes["code"].Value);
                    Collection.Add(new UnitCode_t(code, ucn1.ChildNodes[j].Attributes["abbr"].Value, ReadDescription(_xDoc, nsmgr, ucn1.ChildNodes[j].Attributes["textId"].Value)));
                }
            }
        }
        /// <summary>
        /// Returns the value of the first PrimaryLanguage child whose id equals textId, or null if
        /// none does. Here the first match wins, and a child without an id attribute throws. The
        /// table is rescanned for every unit.
        /// </summary>
        static private string ReadDescription(XmlDocument _xDoc, XmlNamespaceManager nsmgr, String textId)
        {
            XmlNode root = _xDoc.DocumentElement;
            XmlNode sn1 = root.SelectSingleNode("descendant::xsi:PrimaryLanguage", nsmgr);

            if (sn1 != null)
            {
                for (int j = 0; j < sn1.ChildNodes.Count; j++)
                {
                    if (sn1.ChildNodes[j].Attributes["id"].Value == textId)
                    {
                        return sn1.ChildNodes[j].Attributes["value"].Value;
                    }
                }
            }
            return null;
        }
    }
}

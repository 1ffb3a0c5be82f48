/*
 * Opens an XML file with comments dropped and schema validation requested in the reader settings,
 * then returns the loaded XmlDocument. Errors from opening or parsing go to the caller.
 */
using System;
using System.Xml;

namespace IODD_PARSER_V2
{  
    public class XMLLoader
    {
        public static XmlDocument loadXML(String fileName)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.ValidationType = ValidationType.Schema;
            XmlReader r = XmlReader.Create(fileName, settings);

            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(r);
            r.Close();
            return xDoc;
        }
    }
}

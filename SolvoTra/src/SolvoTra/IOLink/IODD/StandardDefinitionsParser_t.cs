/*
 * Fills static registries of standard variables, errors, events and unit codes from the standard
 * definition XML files. IODDHandler_t.ParseStandardDefinition calls these methods and counts any
 * exception as a failed load. Each method makes two passes over the root's direct children. The
 * first pass installs the external text collection on IOLinkDeviceDescription_t, replacing any
 * previous one (the last such element wins). Collections are built only in the second pass,
 * whatever order the elements have in the file.
 */
using System;
using System.Collections.Generic;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.IODD.Datatypes;
using System.Xml;
using SolvoTra.IOLink.Resources;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD
{
    public static class StandardDefinitionsParser_t
    {

        public static void ParseStandardDefinitions(string filePath, IODDVersion ioddVersion, Languages preferredLanguage)
        {
            XmlDocument xDoc = XmlHelper.LoadXml(filePath);
            if (xDoc == null)
                throw new NullReferenceException(TextResource.fileDoesNotExistErrorString);

            XmlNamespaceManager xnsm = new XmlNamespaceManager(xDoc.NameTable);
            DatatypeCollection_t datatypeCollection = null;
           
            XmlElement root = xDoc.DocumentElement;
            foreach (XmlNode n in root)
            {
                if (n.Name == "ExternalTextCollection")
                    IOLinkDeviceDescription_t.ExternalTextCollection = 
                        new ExternalTextCollection_t(n,preferredLanguage);
            }


            foreach(XmlNode n in root)
            {
                // datatypeCollection is only set when its element comes before VariableCollection
                // in the file; otherwise the variables are built with null.
                if (n.Name == "DatatypeCollection")
                    datatypeCollection = new DatatypeCollection_t(n);
                else if (n.Name == "VariableCollection")
                {
                    VariableCollection_t variableCollection = new VariableCollection_t(n, datatypeCollection, ioddVersion);
                    foreach (Variable_t v in variableCollection.Variables)
                    {
                        // Version 1.1 definitions go to StandardVariables and every other version
                        // to StandardLegacyVariables.
                        if(ioddVersion == IODDVersion.V11)
                            StandardVariables.Add(v);
                        else
                            StandardLegacyVariables.Add(v);
                    }
                }
                else if (n.Name == "ErrorTypeCollection")
                {
                    ErrorCollection_t tmp = new ErrorCollection_t(n);
                    foreach (ErrorType_t err in tmp.ErrorTypes)
                    {
                        StandardErrors.Add(err);
                    }
                }
                else if (n.Name == "EventCollection")
                {
                    EventCollection_t tmp = new EventCollection_t(n);
                    foreach (Event_t e in tmp.Events)
                    {
                        // Keyed by event code; a code that appears twice makes Add throw, which
                        // aborts this parse and clears the caller's flag.
                        StandardEvents.Add(e.Code, e);
                    }
                }
            }
        }

        public static void ParseStandardUnitDefinitions(string filePath, Languages preferredLanguage)
        {
            XmlDocument xDoc = XmlHelper.LoadXml(filePath);
            if (xDoc == null)
                throw new NullReferenceException(TextResource.fileDoesNotExistErrorString);

            XmlNamespaceManager xnsm = new XmlNamespaceManager(xDoc.NameTable);

            XmlElement root = xDoc.DocumentElement;

            foreach (XmlNode n in root)
            {
                if (n.Name == "ExternalTextCollection")
                    IOLinkDeviceDescription_t.ExternalTextCollection = new ExternalTextCollection_t(n, preferredLanguage);
            }

            foreach(XmlNode n in root)
            {
                if (n.Name == "UnitCollection")
                {
                    // Each child node of UnitCollection becomes one entry keyed by its code; a
                    // repeated code throws the same way.
                    foreach (XmlNode un in n.ChildNodes)
                    {
                        UnitCode_t unitcode = new UnitCode_t(un);
                        UnitCodes.Add(unitcode.Code, unitcode);
                    }
                }
            }
        }

        /// <summary>
        /// Shared process-wide registries; entries persist across calls until a caller clears them.
        /// </summary>
        public static Dictionary<ushort, Event_t> StandardEvents = new Dictionary<ushort, Event_t>();
        public static List<ErrorType_t> StandardErrors = new List<ErrorType_t>();
        public static List<Variable_t> StandardVariables = new List<Variable_t>();
        public static List<Variable_t> StandardLegacyVariables = new List<Variable_t>();
        public static Dictionary<ushort, UnitCode_t> UnitCodes = new Dictionary<ushort, UnitCode_t>();
    }
}

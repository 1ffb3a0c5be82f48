/*
 * Read and write flags for an IODD accessRights attribute, with conversion to and from the
 * attribute text and to the Access enum; subclasses such as AccessRightsRestriction_t override
 * serialization and cloning.
 */
using System;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public class AccessRights_t
    {
        private bool _read = false;
        private bool _write = false;
        public const string AttributeAccessRights = "accessRights";

        public bool Read{get{return _read;}set{_read = value;}}
        public bool Write {get { return _write; } set { _write = value; } }

        public virtual XmlAttribute ToXmlAttribute(XmlDocument xDoc)
        {
            XmlAttribute arR = xDoc.CreateAttribute(AttributeAccessRights);
            // Neither flag set is also written as "rw", the same text as both set, so reading it
            // back gives both flags true.
            if (Read && Write)
                arR.Value = "rw";
            else if (Read == false && Write == true)
                arR.Value = "wo";
            else if (Read == true && Write == false)
                arR.Value = "ro";
            else
                arR.Value = "rw";
            return arR;
        }

        /// <summary>
        /// Virtual so that each subclass returns a copy of its own type.
        /// </summary>
        public virtual AccessRights_t Clone()
        {
            return new AccessRights_t(Read, Write);
        }

        public virtual Access GetAccessRightsDescription()
        {
            if (Read && Write) return Access.ReadWrite;
            else if (Read == false && Write == true) return Access.WriteOnly;
            else if (Read == true && Write == false) return Access.ReadOnly;
            else return Access.NotGiven;
         
        }

        public AccessRights_t()
        {
            _read = false;
            _write = false;
        }

        public AccessRights_t(bool read, bool write)
        {
            Read = read;
            Write = write;
        }

        /// <summary>
        /// Parsed by substring: "ro" gives Read only, "wo" Write only and "rw" both. A null
        /// attribute leaves both false, which GetAccessRightsDescription reports as NotGiven.
        /// </summary>
        public AccessRights_t(XmlAttribute accessrightsAttribute)
        {
            if (accessrightsAttribute != null)
            {
                if (accessrightsAttribute.Value.Contains("r")) _read = true;
                if (accessrightsAttribute.Value.Contains("w")) _write = true;
            }
        }
    }
}

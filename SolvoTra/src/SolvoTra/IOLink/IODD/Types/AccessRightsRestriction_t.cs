/*
 * Access rights that describe a restriction, read from and written to the accessRightRestriction
 * attribute. It reuses the Read and Write flags of AccessRights_t but changes serialization so
 * that an unrestricted value produces no attribute.
 */
using System;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public class AccessRightsRestriction_t : AccessRights_t
    {
        public const string AttributeAccessRightRestriction = "accessRightRestriction";

        public bool IsRestricted
        {
            get
            {
                // Counts as restricted as soon as either flag is set.
                return (Read || Write);
            }
        }

        /// <summary>
        /// Returns null when neither flag is set, so callers must not append the result blindly;
        /// read-only writes "ro".
        /// </summary>
        public override XmlAttribute ToXmlAttribute(XmlDocument xDoc)
        {
            XmlAttribute arR = xDoc.CreateAttribute(AttributeAccessRightRestriction);
            if (IsRestricted)
            {
                if (Read && Write)
                    arR.Value = "rw";
                else if (Read == false && Write == true)
                    arR.Value = "wo";
                else if (Read == true && Write == false)
                    arR.Value = "ro";
            }
            else
                arR = null;
            return arR;
        }

        /// <summary>
        /// Overridden so a clone keeps the restriction type instead of becoming a plain
        /// AccessRights_t.
        /// </summary>
        public override AccessRights_t Clone()
        {
            return new AccessRightsRestriction_t(Read, Write);
        }

        public override Access GetAccessRightsDescription()
        {
            if (Read && Write) return Access.ReadWrite;
            else if (Read == false && Write == true) return Access.WriteOnly;
            else if (Read == true && Write == false) return Access.ReadOnly;
            else return Access.NotGiven;

        }

        public AccessRightsRestriction_t()
        {
            Read = false;
            Write = false;
        }

        public AccessRightsRestriction_t(bool read, bool write) : base(read, write)
        {

        }

        /// <summary>
        /// Flags come from substring tests: "rw" sets both, "ro" only Read, "wo" only Write. A null
        /// attribute leaves both false, so IsRestricted is false.
        /// </summary>
        public AccessRightsRestriction_t(XmlAttribute accessRightRestrictionAttribute)
        {
            if (accessRightRestrictionAttribute != null)
            {
                if (accessRightRestrictionAttribute.Value.Contains("r")) Read = true;
                if (accessRightRestrictionAttribute.Value.Contains("w")) Write = true;
            }
        }
    }
}

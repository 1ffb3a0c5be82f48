using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// The Stamp element: the version of the checker that checked the file; empty without one.
    /// </summary>
    [Serializable]
    public sealed class Stamp_t
    {
        public string Version { get; private set; }

        public Stamp_t(XmlNode stampNode)
        {
            Version = String.Empty;
            if (stampNode != null)
            {
                foreach (XmlNode child in stampNode.ChildNodes)
                {
                    XmlAttribute versionAttribute = child.GetAttribute("version");
                    if (child.LocalName.Equals("Checker") && versionAttribute != null)
                    {
                        Version = versionAttribute.Value;
                    }
                }
            }
        }
    }
}

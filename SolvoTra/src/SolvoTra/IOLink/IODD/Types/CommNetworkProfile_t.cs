using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Communication profile: the IO-Link revision decides which optional parts are written.
    /// </summary>
    [Serializable]
    public sealed class CommNetworkProfile_t
    {
        #region Fields
        private TransportLayers_t		    _transportLayers;
		private Test_t					_test;
        private IODDVersion               _iolRevision;
        private bool                      _compatibleWith;
        #endregion


        #region Constants
        public const string NodeName = "CommNetworkProfile";
        public const string AttributeIoLinkRevision = "iolinkRevision";
        public const string AttributeCompatibleWith = "compatibleWith";
        #endregion


        #region Properties
        public TransportLayers_t TransportLayers
        {
			get { return _transportLayers; }
			// Both setters reject null so ToXmlNode can dereference TransportLayers without
			// checks.
			set { 
                if (value != null) _transportLayers = value;
                else throw new ArgumentNullException("The TransportLayers can't set to null."); 
			}
        }

		public Test_t Test
		{
			get { return _test; }
			set {
                if (value != null) _test = value;
                else throw new ArgumentNullException("The Test can't set to null."); 
            }
		}

        public IODDVersion IoLinkRevision
        {
            get { return _iolRevision; }
        }

        public bool CompatibleWith
        {
            get { return _compatibleWith; }
            set { _compatibleWith = value; }
        }
		#endregion


		#region Methods
		public XmlNode ToXmlNode(XmlDocument xDoc)
		{
			XmlNode node = xDoc.CreateElement(NodeName);
			node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeIoLinkRevision, IoLinkRevisionToString()));
            // compatibleWith is written only for a V1.1 profile that is flagged compatible. The
            // attribute is written as "V1.0", which the parser accepts as compatible.
            if (IoLinkRevision == IODDVersion.V11 && CompatibleWith)
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeCompatibleWith, "V1.0"));
            node.AppendChild(TransportLayers.ToXmlNode(xDoc, IoLinkRevision));
            // The Test element is written only for V1.1 and only when present.
            if(IoLinkRevision == IODDVersion.V11 && Test != null)
			    node.AppendChild(Test.ToXmlNode(xDoc));
			return node;
		}

        private string IoLinkRevisionToString()
        {
            if (IoLinkRevision == IODDVersion.V11) return "V1.1";
            else return "V1.0.1";
        }
        private IODDVersion StringToIoLinkRevision(string svalue)
        {
            // Only the exact string "V1.1" maps to V11; any other text, including an unknown
            // revision, maps to V10.
            if (svalue.Equals("V1.1")) return IODDVersion.V11;
            else return IODDVersion.V10;
        }
        #endregion


        #region Constructors
        public CommNetworkProfile_t()
        {
            _iolRevision = IODDVersion.V11;
            _compatibleWith = false;
            _test = new Test_t();
            _transportLayers = new TransportLayers_t();
        }

        public CommNetworkProfile_t(XmlNode commNetworkProfileNode)
        {
			//Make sure we got a valid node
			if(commNetworkProfileNode == null)
				throw new MissingMemberException("CommNetworkProfile node is missing from the IODD xml file.");

			//Get the attributes for the CommNetworkProfile node
			XmlAttribute iolinkRevisionAttr = XmlHelper.GetAttribute(commNetworkProfileNode, AttributeIoLinkRevision);
            XmlAttribute compatibilityAttr = XmlHelper.GetAttribute(commNetworkProfileNode, AttributeCompatibleWith);

			//Check that required attributes were found
			if(iolinkRevisionAttr == null)
				throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeIoLinkRevision, NodeName));

            //Set the IO-Link revision
            _iolRevision = StringToIoLinkRevision(iolinkRevisionAttr.Value);

            //Set the compatibility
            if (compatibilityAttr != null)
                if (compatibilityAttr.Value.Equals("V1.0") || compatibilityAttr.Value.Equals("V1.0.1")) _compatibleWith = true;
            
            //Extract the data from the child nodes
			foreach(XmlNode subnode in commNetworkProfileNode.ChildNodes)
			{
				if(subnode.LocalName.Equals("TransportLayers"))
				{
					// The revision is parsed before the child nodes because TransportLayers_t
					// needs it.
					_transportLayers = new TransportLayers_t(subnode, IoLinkRevision);
				}
				else if(subnode.LocalName.Equals("Test"))
				{
					// In this constructor Test stays null when no Test child exists, so ToXmlNode
					// writes no Test element for such a profile.
					_test = new Test_t(subnode);
				}
			}

			//Check that we got a transport layers node
			if(TransportLayers == null)
				throw new MissingMemberException("The TransportLayers xml element is missing from the TransportLayers node.");
        }
        #endregion
    }
}

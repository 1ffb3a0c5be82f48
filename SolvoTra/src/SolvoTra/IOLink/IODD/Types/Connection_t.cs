/*
 * Describes one device connector by its symbol, connection type, product references, optional
 * description and wires. The XML constructor first allocates the lists. It then reads the
 * connectionSymbol and type attributes and walks the child elements in document order, turning
 * ProductRef into product ids, Description into a TextRef_t and each Wire element into a Wire_t.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
	public sealed class Connection_t
    {
		#region Fields
		private string					_connectionSymbol;
		private List<string>			_productRefs;
		private TextRef_t				_description;
		private List<Wire_t>			_wires;
		private ConnectionTypes			_connectionType;
		#endregion


		#region Constants
		public const int MaximumNumberOfWires = 9;
		public const string AttributeConnectionSymbol = "connectionSymbol";
		public const string AttributeType = "type";
		public const string NodeName = "Connection";
		#endregion


		#region Properties
		public ConnectionTypes ConnectionType
		{
			get { return _connectionType; }
			set { _connectionType = value; }
		}

		public string ConnectionSymbol
        {
            get { return _connectionSymbol; }
            set { _connectionSymbol = value; }
        }

        public List<string> ProductRefs
        {
            get { return _productRefs; }
            set { _productRefs = value; }
        }

        public TextRef_t Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public List<Wire_t> Wires
        {
            get { return _wires; }
            set { _wires = value; }
        }
        #endregion


        #region Methods
        private void AllocateResources()
        {
            _productRefs = new List<string>();
            // Nine is only the starting capacity and matches MaximumNumberOfWires. The list still
            // grows past it, and the code shown here enforces no limit.
            _wires = new List<Wire_t>(9);
        }
        /// <summary>
        /// The hyphenated IODD names map to the enum members with underscores, for example
        /// "M12-4ConnectionT" to M12_4ConnectionT. Any unrecognised string falls back to
        /// OtherConnectionT, just like the explicit "OtherConnectionT".
        /// </summary>
        private ConnectionTypes ParseConnectionType(string stype)
		{
			if(stype.Equals("M5ConnectionT")) return ConnectionTypes.M5ConnectionT;
			else if(stype.Equals("M8ConnectionT")) return ConnectionTypes.M8ConnectionT;
			else if(stype.Equals("M12-4ConnectionT")) return ConnectionTypes.M12_4ConnectionT;
			else if(stype.Equals("M12-5ConnectionT")) return ConnectionTypes.M12_5ConnectionT;
			else if (stype.Equals("OtherConnectionT")) return ConnectionTypes.OtherConnectionT;
			else if (stype.Equals("CableConnectionT")) return ConnectionTypes.CableConnectionT;
			else return ConnectionTypes.OtherConnectionT;
		}
        #endregion

        
        #region Constructors
        public Connection_t()
        {
            _connectionSymbol = string.Empty;
			_description = null;
            AllocateResources();
        }
        public Connection_t(XmlNode connectionNode)
        {
            //Make sure we got a valid node
            if (connectionNode == null)
                throw new MissingMemberException("Test node is missing from the IODD xml file.");

            // The lists must exist before the child loop below adds to them.
            AllocateResources();

            XmlAttribute connectionSymbolAttr = XmlHelper.GetAttribute(connectionNode, AttributeConnectionSymbol);
			// Without this attribute the symbol stays null here, whereas the default constructor
			// sets it to an empty string.
			if(connectionSymbolAttr != null)
			{
				_connectionSymbol = connectionSymbolAttr.Value; 
			}

			XmlAttribute typeAttr = XmlHelper.GetAttribute(connectionNode, AttributeType);
			// The type is parsed before the child loop because every Wire_t is built with it.
			_connectionType = ParseConnectionType(typeAttr.Value);

			//Get the product references, the description and the wires
			foreach (XmlNode node in connectionNode.ChildNodes)
			{
				if(node.LocalName.Equals( "ProductRef"))
				{
                    _productRefs.Add(XmlHelper.GetAttribute(node, "productId").Value);
				}
				else if(node.LocalName.Equals("Description"))
				{
					// If there are several Description children, the last one wins.
					_description = new TextRef_t(node);
				}
				else if(node.LocalName.StartsWith("Wire"))
				{
					// StartsWith matches any element whose name begins with "Wire". Wires are kept
					// in document order.
					_wires.Add(new Wire_t(node, _connectionType));
				}
			}
        }
        #endregion
    }
}

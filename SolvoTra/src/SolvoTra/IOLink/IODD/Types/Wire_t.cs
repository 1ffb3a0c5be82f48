/*
 * Describes one wire of a device connection: its color, function, optional localized name, and
 * which wire position it is. The XML constructor takes the position from the element's own name.
 * For M5, M8 and 4-pin M12 connectors it fixes color and function for wires 1, 3 and 4 and reads
 * attributes for the rest. 5-pin M12 additionally lets wire 2's color come from XML, and cable or
 * other connections take color and function from attributes only. GetFunctionFromCode maps the XML
 * function codes to WireFunction, and any parse failure becomes a FormatException naming the
 * element.
 */
using System;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
	[Serializable]
	public sealed class Wire_t
	{
		#region private fields
		private WireColor _color;
		private WireFunction _function;
		private TextRef_t _name;
		private WireType _wireType;
		#endregion

		#region public properties
		public const string AttributeColor = "color";
		public const string AttributeFunction = "function";
		public WireColor Color
		{
			get
			{
				return _color;
			}

			set
			{
				_color = value;
			}
		}
		public WireFunction Function
		{
			get
			{
				return _function;
			}

			set
			{
				_function = value;
			}
		}
		public TextRef_t Name
		{
			get
			{
				return _name;
			}

			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// Exposes the wire position (WireType) parsed from the element name.
		/// </summary>
		public WireType WireName
		{
			get
			{
				return _wireType;
			}

			set
			{
				_wireType = value;
			}
		}
		#endregion

		#region puplic methods
		/// <summary>
		/// Matching is exact and case-sensitive; for example "C/Q" gives CQ, while "c/q" or null
		/// falls through to the exception.
		/// </summary>
		public static WireFunction GetFunctionFromCode(string code)
		{
			switch (code)
			{
				case "NC":
					return WireFunction.NC;
				case "L+":
					return WireFunction.Power_supply_positive;
				case "L-":
					return WireFunction.Power_supply_negative;
				case "P24":
					return WireFunction.P24;
				case "N24":
					return WireFunction.N24;
				case "Other":
					return WireFunction.Other;
				case "C/Q":
					return WireFunction.CQ;
			}
			throw new Exception("Invalid function code!");
		}
		#endregion

		#region constructors
		/// <summary>
		/// Builds a wire from explicit values with an empty name; the wire position stays at its
		/// enum default.
		/// </summary>
		public Wire_t(WireColor color, WireFunction function)
		{
			this._color = color;
			this._function = function;
			this._name = new TextRef_t();
		}

		public Wire_t(XmlNode wireNode, ConnectionTypes connectionType)
		{
			// This null check runs before the try block, so it surfaces as MissingMemberException
			// and not as FormatException.
			if (wireNode == null)
			{
				throw new MissingMemberException("Config node is missing from the IODD xml file.");
			}

			XmlAttribute colorAttr = XmlHelper.GetAttribute(wireNode, AttributeColor);
			XmlAttribute functionAttr = XmlHelper.GetAttribute(wireNode, AttributeFunction);

			// The last Name child wins; without one, _name stays null.
			foreach (XmlNode childNode in wireNode.ChildNodes)
			{
				if (childNode.LocalName.Equals("Name"))
				{
					this._name = new TextRef_t(childNode);
				}
			}

			try
			{
				// The element's local name must equal a WireType member name, for example Wire3;
				// any other name makes Enum.Parse throw.
				this._wireType = (WireType)Enum.Parse(typeof(SolvoTra.IOLink.IODD.Types.WireType), wireNode.LocalName);
				switch (connectionType)
				{
					case ConnectionTypes.M5ConnectionT:
					case ConnectionTypes.M8ConnectionT:
					case ConnectionTypes.M12_4ConnectionT:
						// Wires 1, 3 and 4 get fixed color and function and ignore XML attributes.
						// Wire 2 is white and takes its function from the attribute, keeping the
						// enum default when the attribute is absent.
						if (this._wireType == WireType.Wire1)
						{
							this._color = WireColor.BN;
							this._function = WireFunction.Power_supply_positive;
						}
						else if (this._wireType == WireType.Wire2)
						{
							this._color = WireColor.WH;
							if (functionAttr != null)
							{
								this._function = Wire_t.GetFunctionFromCode(functionAttr.Value);
							}
						}
						else if (this._wireType == WireType.Wire3)
						{
							this._color = WireColor.BU;
							this._function = WireFunction.Power_supply_negative;
						}
						else if (this._wireType == WireType.Wire4)
						{
							this._color = WireColor.BK;
							this._function = WireFunction.CQ;
						}
						else
						{
							// Wire positions beyond the four fixed ones take color and function
							// from the attributes; the same fallback appears in the 5-pin branch.
							if (colorAttr != null)
							{
								this._color = (WireColor)Enum.Parse(typeof(WireColor), colorAttr.Value);
							}

							if (functionAttr != null)
							{
								this._function = Wire_t.GetFunctionFromCode(functionAttr.Value);
							}
						}


						break;
					case ConnectionTypes.M12_5ConnectionT:
						if (this._wireType == WireType.Wire1)
						{
							this._color = WireColor.BN;
							this._function = WireFunction.Power_supply_positive;
						}
						else if (this._wireType == WireType.Wire2)
						{
							this._color = WireColor.WH;
							// Unlike 4-pin connectors, wire 2 here starts white but may have its
							// color overridden by the color attribute.
							if (colorAttr != null)
							{
								this._color = (WireColor)Enum.Parse(typeof(WireColor), colorAttr.Value);
							}
							if (functionAttr != null)
							{
								this._function = Wire_t.GetFunctionFromCode(functionAttr.Value);
							}
						}
						else if (this._wireType == WireType.Wire3)
						{
							this._color = WireColor.BU;
							this._function = WireFunction.Power_supply_negative;
						}
						else if (this._wireType == WireType.Wire4)
						{
							this._color = WireColor.BK;
							this._function = WireFunction.CQ;
						}
						else
						{
							if (colorAttr != null)
							{
								this._color = (WireColor)Enum.Parse(typeof(WireColor), colorAttr.Value);
							}

							if (functionAttr != null)
							{
								this._function = Wire_t.GetFunctionFromCode(functionAttr.Value);
							}
						}
						break;
					case ConnectionTypes.CableConnectionT:
					case ConnectionTypes.OtherConnectionT:
						// Cable and other connections have no fixed pin layout, so both values
						// come only from attributes.
						if (colorAttr != null)
						{
							this._color = (WireColor)Enum.Parse(typeof(WireColor), colorAttr.Value);
						}

						if (functionAttr != null)
						{
							this._function = Wire_t.GetFunctionFromCode(functionAttr.Value);
						}
						break;
					default:
						// Other connection types leave color and function at their enum defaults.
						break;
				}
			}
			catch (Exception e)
			{
				// Every failure inside the try, including unknown color names or function codes,
				// is rethrown as FormatException carrying only the inner message, not the inner
				// exception.
				throw new FormatException($"An error occured parsing the xml-node and value in the node name: {wireNode.LocalName}. Detailed error message: {e.Message}");
			}
		}
		#endregion
	}
}

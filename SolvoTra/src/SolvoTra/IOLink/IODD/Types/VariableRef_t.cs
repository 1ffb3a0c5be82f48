/*
 * Links a menu entry to a variable in the variable collection and adds display options: gradient,
 * offset, unit code, an access-right restriction, a display format and an optional button. The XML
 * constructor resolves the variableId through the collection and reads each optional attribute.
 * ToXmlNode writes the node back, leaving out values that equal their defaults (gradient 1, offset
 * 0) and any unset options. Description and TypeOf read from the referenced variable and the node
 * name, so values set through their setters do not come back from their getters.
 */
using System;
using System.Globalization;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
	[Serializable]
	public sealed class VariableRef_t : MenuItemBase_t
	{
		#region private fields
		/// <summary>
		/// Assigned only in the constructors and exposed without a setter, so a reference cannot be
		/// repointed to another variable.
		/// </summary>
		private Variable_t _variable;
		private decimal _gradient;
		private decimal _offset;
		private UnitCode_t _unitCode;
		private AccessRightsRestriction_t _accessRightRestriction;
		private DisplayFormat_t _displayFormat;
		private Button_t _button;
		#endregion

		#region public properties
		public const string NodeName = "VariableRef";
		public const string AttributeVariableId = "variableId";
		public const string AttributeGradient = "gradient";
		public const string AttributeOffset = "offset";
		public const string AttributeUnitCode = "unitCode";
		public const string AttributeAccessRightRestriction = "accessRightRestriction";
		public const string AttributeButtonValue = "buttonValue";

		/// <summary>
		/// The getter always returns the referenced variable's Id; the setter stores to the base
		/// property, which this getter never reads.
		/// </summary>
		public override string Description
		{
			get
			{
				return Variable.Id;
			}
			set
			{
				base.Description = value;
			}
		}

		/// <summary>
		/// Always reports the XML node name, whatever was assigned through the setter.
		/// </summary>
		public override string TypeOf
		{
			get
			{
				return NodeName;
			}

			set
			{
				base.TypeOf = value;
			}
		}

		public Button_t Button
		{
			get
			{
				return _button;
			}

			set
			{
				_button = value;
			}
		}

		public Variable_t Variable
		{
			get
			{
				return _variable;
			}
		}

		public decimal Offset
		{
			get
			{
				return _offset;
			}

			set
			{
				_offset = value;
			}
		}
		public decimal Gradient
		{
			get
			{
				return _gradient;
			}

			set
			{
				_gradient = value;
			}
		}

		public UnitCode_t UnitCode
		{
			get
			{
				return _unitCode;
			}

			set
			{
				_unitCode = value;
			}
		}

		public AccessRightsRestriction_t AccessRightRestriction
		{
			get
			{
				return _accessRightRestriction;
			}

			set
			{
				_accessRightRestriction = value;
			}
		}

		public DisplayFormat_t DisplayFormat
		{
			get
			{
				return _displayFormat;
			}

			set
			{
				_displayFormat = value;
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Emits only non-default values. For example, gradient 0.5 is written as "0.5" in
		/// invariant culture, while gradient 1 and offset 0 produce no attributes at all.
		/// </summary>
		public XmlNode ToXmlNode(XmlDocument xDoc)
		{
			XmlNode childNode = xDoc.CreateElement(NodeName);

			childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeVariableId, Variable.Id));

			if (Gradient != 1m) // 1 is default value
			{
				childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeGradient, Gradient.ToString(CultureInfo.InvariantCulture)));
			}

			if (Offset != 0m) // 0 is default value
			{
				childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeOffset, Offset.ToString(CultureInfo.InvariantCulture)));
			}

			if (UnitCode != null)
			{
				// The unit is written as its numeric code, which the constructor later looks up
				// again in StandardDefinitionsParser_t.UnitCodes.
				childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeUnitCode, UnitCode.Code.ToString()));
			}

			if (DisplayFormat != null)
			{
				// ToXmlAttribute may return null, so the attribute is appended only when one was
				// produced; the same check is applied to the access-right restriction below.
				XmlAttribute displayFormatAttribute = DisplayFormat.ToXmlAttribute(xDoc);
				if (displayFormatAttribute != null)
				{
					childNode.Attributes.Append(displayFormatAttribute);
				}
			}

			if (AccessRightRestriction != null)
			{
				XmlAttribute accessRightRestrictionAttribute = AccessRightRestriction.ToXmlAttribute(xDoc);
				if (accessRightRestrictionAttribute != null)
				{
					childNode.Attributes.Append(accessRightRestrictionAttribute);
				}
			}

			if (Button != null)
			{
				// The button is serialized as a child element, not as a buttonValue attribute.
				childNode.AppendChild(Button.ToXmlNode(xDoc));
			}

			return childNode;
		}

		public bool IsButton()
		{
			return Button != null;
		}
		#endregion

		#region constructors
		/// <summary>
		/// Throws ArgumentNullException for a null node and MissingMemberException when variableId
		/// is absent or does not resolve in the collection. All other attributes are optional.
		/// </summary>
		public VariableRef_t(XmlNode variableRefNode, VariableCollection_t variableCollection)
		{
			if (variableRefNode == null)
			{
				throw new ArgumentNullException(nameof(variableRefNode));
			}

			XmlAttribute variableIdAttr = XmlHelper.GetAttribute(variableRefNode, AttributeVariableId);
			if (variableIdAttr == null)
			{
				throw new MissingMemberException("The variableId attribute is missing from the VariableRef xml node.");
			}

			string variableId = variableIdAttr.Value;
			_variable = variableCollection.GetVariable(variableId);
			if (Variable == null)
			{
				throw new MissingMemberException($"Can't find the referenced variable with id: {variableId} " +
					"in the variable collection.");
			}

			XmlAttribute gradientAttr = XmlHelper.GetAttribute(variableRefNode, AttributeGradient);
			XmlAttribute offsetAttr = XmlHelper.GetAttribute(variableRefNode, AttributeOffset);
			XmlAttribute unitCodeAttr = XmlHelper.GetAttribute(variableRefNode, AttributeUnitCode);
			XmlAttribute accessRightRestrictionAttr = XmlHelper.GetAttribute(variableRefNode, AttributeAccessRightRestriction);
			XmlAttribute displayFormatAttr = XmlHelper.GetAttribute(variableRefNode, "displayFormat");
			if (gradientAttr != null)
			{
				// decimal.Parse with invariant culture expects a dot as decimal separator and
				// throws FormatException on text such as "1,5".
				_gradient = decimal.Parse(gradientAttr.Value, CultureInfo.InvariantCulture);
			}
			else
			{
				_gradient = 1; // apply default value
			}


			if (offsetAttr != null)
			{
				_offset = decimal.Parse(offsetAttr.Value, CultureInfo.InvariantCulture);
			}
			else
			{
				_offset = 0; // apply default value
			}

			UInt16 code;
			// A unit code that does not parse as UInt16, or that is not in UnitCodes, leaves
			// _unitCode null without an error.
			if (unitCodeAttr != null && UInt16.TryParse(unitCodeAttr.Value, out code))
			{
				StandardDefinitionsParser_t.UnitCodes.TryGetValue(code, out _unitCode);
			}

			if (accessRightRestrictionAttr != null)
			{
				_accessRightRestriction = new AccessRightsRestriction_t(accessRightRestrictionAttr);
			}

			if (displayFormatAttr != null)
			{
				_displayFormat = new DisplayFormat_t(displayFormatAttr);
			}

			XmlAttribute buttonValueAttribute = XmlHelper.GetAttribute(variableRefNode, AttributeButtonValue);
			// A button is taken from the buttonValue attribute only when the display format is
			// Button. That path returns early, so Button child elements are then ignored.
			if (DisplayFormat != null && DisplayFormat.Format == DisplayFormats_t.Button && buttonValueAttribute != null)
			{
				_button = new Button_t(buttonValueAttribute.Value);
				return;
			}
			// Otherwise every Button child is parsed in turn, and the last one found becomes the
			// button.
			foreach (XmlNode childNode in variableRefNode.ChildNodes)
			{
				if (childNode.LocalName.Equals("Button", StringComparison.Ordinal))
				{
					_button = new Button_t(childNode);
				}
			}
		}

		/// <summary>
		/// Builds a reference with default scaling (gradient 1, offset 0) and no unit, display
		/// format or button. The access-right restriction is a fresh object instead of null, so
		/// ToXmlNode asks it for an attribute.
		/// </summary>
		public VariableRef_t(Variable_t variable)
		{
			if (variable == null)
			{
				throw new ArgumentNullException(nameof(variable));
			}

			_variable = variable;
			_gradient = 1;
			_offset = 0;
			_unitCode = null;
			_accessRightRestriction = new AccessRightsRestriction_t();
			_displayFormat = null;
			_button = null;
		}
		#endregion
	}
}

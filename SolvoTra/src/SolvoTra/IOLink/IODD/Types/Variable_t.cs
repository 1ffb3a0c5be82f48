/*
 * Models an IODD variable: its id, index, access rights, default value, flags, localized name and
 * description, and the datatype that holds its current value. The XML constructor reads
 * attributes, then resolves the datatype either inline or by reference through the datatype
 * collection. It requires a Name element, and it applies any RecordItemInfo children to the
 * matching record items only after all children have been read. Raw-data and default-value methods
 * forward to the datatype and do nothing or return empty results when no datatype is set.
 * ToXmlNode writes the variable back, adding the three boolean flags only for IODD version V11.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
	[Serializable]
	public class Variable_t
	{
		#region private fields
		private string _id;
		private AccessRights_t _accessRights;
		private UInt16 _index ;
		private string _defaultValue;
		private TextRef_t _name;
		private TextRef_t _description;
		private bool _modifiesOtherVariables;
		private bool _excludedFromDataStorage ;
		private bool _dynamic ;
		private Datatype_t _datatype ;
		/// <summary>
		/// Holds which kind of condition the variable is; ConditionTypes.None means it is not a
		/// condition, as IsCondition reports.
		/// </summary>
		private ConditionTypes _conditionType ;

		#endregion

		#region public properties
		public const string NodeName = "Variable";
		public const string ElementName = "Name";
		public const string ElementDescription = "Description";
		public const string ElementDatatype = "Datatype";
		public const string ElementDatatypeRef = "DatatypeRef";
		public const string AttributeId = "id";
		public const string AttributeIndex = "index";
		public const string AttributeDefaultValue = "defaultValue";
		public const string AttributeModifiesOtherVariables = "modifiesOtherVariables";
		public const string AttributeExcludedFromDataStorage = "excludedFromDataStorage";
		public const string AttributeDynamic = "dynamic";
		public const string AttributeDatatypeId = "datatypeId";
		public ConditionTypes ConditionType
		{
			get
			{
				return _conditionType;
			}
			set
			{
				_conditionType = value;
			}
		}

		public bool IsCondition
		{
			get
			{
				return ConditionType != ConditionTypes.None;
			}
		}
		public AccessRights_t AccessRights
		{
			get
			{
				return _accessRights;
			}

			set
			{
				_accessRights = value;
			}
		}

		public string Id
		{
			get
			{
				return _id;
			}

			// Rejects null by throwing ArgumentNullException, so an Id read from this property is
			// non-null after any assignment through the setter.
			set
			{
				if (value != null)
				{
					_id = value;
				}
				else
				{
					throw new ArgumentNullException("The 'Id' can't set to null.");
				}
			}
		}
		public UInt16 Index
		{
			get
			{
				return _index;
			}

			set
			{
				_index = value;
			}
		}
		public string DefaultValue
		{
			get
			{
				return _defaultValue;
			}

			set
			{
				_defaultValue = value;
			}
		}
		public TextRef_t Description
		{
			get
			{
				return _description;
			}

			set
			{
				_description = value;
			}
		}
		public TextRef_t Name
		{
			get
			{
				return _name;
			}

			// Only this class and subclasses can replace the name; the constructors set it.
			protected set
			{
				_name = value;
			}
		}

		public bool ModifiesOtherVariables
		{
			get
			{
				return _modifiesOtherVariables;
			}

			set
			{
				_modifiesOtherVariables = value;
			}
		}

		public bool ExcludedFromDataStorage
		{
			get
			{
				return _excludedFromDataStorage;
			}

			set
			{
				_excludedFromDataStorage = value;
			}
		}

		public bool Dynamic
		{
			get
			{
				return _dynamic;
			}

			set
			{
				_dynamic = value;
			}
		}

		public Datatype_t Datatype
		{
			get
			{
				return _datatype;
			}

			set
			{
				_datatype = value;
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Returns null when there is no datatype, unlike GetRawData, which returns an empty array.
		/// </summary>
		public byte[] GetActualRawValue()
		{
			if (Datatype != null)
			{
				return Datatype.GetActualRawValue();
			}

			return null;
		}

		#region xml related
		/// <summary>
		/// Attributes are written in the order id, index, accessRights. defaultValue is written
		/// only when non-empty. The datatype is always emitted inline under the Datatype element
		/// name.
		/// </summary>
		public XmlNode ToXmlNode(XmlDocument xDoc, IODDVersion ioddVersion)
		{
			XmlNode childNode = xDoc.CreateElement(NodeName);

			childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, Id));
			childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeIndex, Index.ToString()));
			childNode.Attributes.Append(AccessRights.ToXmlAttribute(xDoc));

			if (!string.IsNullOrEmpty(DefaultValue))
			{
				childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeDefaultValue, DefaultValue.ToString()));
			}

			// For V11 the flags are written as lowercase text, for example false becomes "false",
			// via bool.ToString().ToLower().
			if (ioddVersion == IODDVersion.V11)
			{
				childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeModifiesOtherVariables, ModifiesOtherVariables.ToString().ToLower()));
				childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeExcludedFromDataStorage, ExcludedFromDataStorage.ToString().ToLower()));
				childNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeDynamic, Dynamic.ToString().ToLower()));
			}

			if (Datatype != null)
			{
				childNode.AppendChild(Datatype.ToXmlNode(xDoc, ElementDatatype));
			}

			if (Name != null)
			{
				childNode.AppendChild(Name.ToXmlNode(xDoc, ElementName));
			}

			if (Description != null)
			{
				childNode.AppendChild(Description.ToXmlNode(xDoc, ElementDescription));
			}

			return childNode;
		}

		#endregion

		/// <summary>
		/// Data is dropped silently when it is null, when there is no datatype, or when it has more
		/// bytes than Datatype.GetLength() reports. For example, with GetLength() 2, a 3-byte array
		/// is ignored while a 2-byte one is stored as a device value.
		/// </summary>
		public void SetRawData(byte[] data)
		{
			if (data != null && Datatype != null && Datatype.GetLength() >= data.Length)
			{
				Datatype.SetRawValue(data, ReceivedValueType.DeviceValue);
			}
		}

		/// <summary>
		/// Never returns null: a missing datatype or a null raw value both give an empty array.
		/// </summary>
		public byte[] GetRawData()
		{
			if (Datatype != null)
			{
				byte[] resultArr = Datatype.GetRawValue();
				if (resultArr == null)
				{
					return new byte[0];
				}

				return resultArr;
			}

			return new byte[0];
		}

		/// <summary>
		/// errorMessage starts empty and is filled only by the simple-type and record branches.
		/// </summary>
		public void SetDefaultValue(out string errorMessage)
		{
			errorMessage = String.Empty;
			if (Datatype is SimpleDatatype_t && !String.IsNullOrEmpty(DefaultValue))
			{
				SimpleDatatype_t type = (SimpleDatatype_t)Datatype;
				// ValueState is set to Default even when TrySetValue fails, so the state and
				// errorMessage must be read together.
				type.TrySetValue(DefaultValue, out errorMessage);
				type.ValueState = ValueState.Default;
			}
			else if (Datatype is Array_t && !String.IsNullOrEmpty(DefaultValue))
			{
				((Array_t)Datatype).SetDefaultValue(DefaultValue);
			}
			else if (Datatype is Record_t)
			{
				// Runs even when DefaultValue is empty, because each record item applies its own
				// default. errorMessage holds only the last item's message, since each call
				// overwrites it.
				foreach (RecordItem_t item in ((Record_t)Datatype).RecordItems)
				{
					item.SetDefaultValue(out errorMessage);
				}
			}
		}
		#endregion

		#region constructors
		/// <summary>
		/// Default constructor used to initialize Variable_t values with the default range values
		/// </summary>
		public Variable_t()
		{
			// Placeholder id and an empty name so that a new variable satisfies the non-null Id
			// and Name expectations before it is edited.
			this._id = "V_";
			this._index = 0;
			this._accessRights = new AccessRights_t();
			this._name = new TextRef_t();
		}

		/// <summary>
		/// Constructor used to initialize Variable_t values from the XmlNode.
		/// </summary>
		/// <param name="variableNode">The XmlNode containing the variable definition.</param>
		public Variable_t(XmlNode variableNode, DatatypeCollection_t datatypeCollection)
		{
			if (variableNode == null)
			{
				throw new MissingMemberException("Variable node is missing from the IODD xml file.");
			}

			// The attribute indexer returns null for a missing id, so reading Value then throws
			// NullReferenceException, not MissingMemberException.
			this._id = variableNode.Attributes[AttributeId].Value;
			XmlAttribute indexAttribute = XmlHelper.GetAttribute(variableNode, AttributeIndex);
			if (indexAttribute != null)
			{
				// Convert.ToUInt16 throws FormatException for non-numeric text and
				// OverflowException for values above 65535.
				this._index = System.Convert.ToUInt16(indexAttribute.Value);
			}

			// The accessRights attribute is passed even when it is absent, leaving the null case
			// to AccessRights_t.
			this._accessRights = new AccessRights_t(XmlHelper.GetAttribute(variableNode, "accessRights"));
			XmlAttribute defaultValueAttribute = XmlHelper.GetAttribute(variableNode, AttributeDefaultValue);
			XmlAttribute dynamicAttribute = XmlHelper.GetAttribute(variableNode, AttributeDynamic);
			XmlAttribute excludedFromDataStorageAttribute = XmlHelper.GetAttribute(variableNode, AttributeExcludedFromDataStorage);
			XmlAttribute modifiesOtherVariablesAttribute = XmlHelper.GetAttribute(variableNode, AttributeModifiesOtherVariables);

			if (defaultValueAttribute != null)
			{
				this._defaultValue = defaultValueAttribute.Value;
			}

			if (dynamicAttribute != null)
			{
				this._dynamic = XmlHelper.XmlAttributeToBoolean(dynamicAttribute);
			}

			if (excludedFromDataStorageAttribute != null)
			{
				this._excludedFromDataStorage = XmlHelper.XmlAttributeToBoolean(excludedFromDataStorageAttribute);
			}

			if (modifiesOtherVariablesAttribute != null)
			{
				this._modifiesOtherVariables = XmlHelper.XmlAttributeToBoolean(modifiesOtherVariablesAttribute);
			}

			List<RecordItemInfo_t> recordItemInfoList = new List<RecordItemInfo_t>();
			// Element names are compared case-sensitively. A repeated Datatype, DatatypeRef, Name
			// or Description child overwrites the earlier one.
			foreach (XmlNode childNode in variableNode.ChildNodes)
			{
				if (childNode.LocalName.Equals(Variable_t.ElementDatatype))
				{
					this._datatype = XmlHelper.ParseDatatype(childNode, datatypeCollection);
				}
				else if (childNode.LocalName.Equals(Variable_t.ElementDatatypeRef))
				{
					XmlAttribute datatypeIdAttribute = XmlHelper.GetAttribute(childNode, AttributeDatatypeId);
					if (datatypeIdAttribute != null)
					{
						string datatypeId = datatypeIdAttribute.Value;
						this._datatype = datatypeCollection.GetDatatype(datatypeId);
						if (this.Datatype == null)
						{
							throw new MissingMemberException($"Can't find the referenced datatype (with id:{datatypeId}) " +
								$"in the datatype collection.");
						}
					}
					else
					{
						throw new MissingMemberException("The 'datatypeId' from the DatatypeRef node is missing.");
					}
				}
				else if (childNode.LocalName.Equals(Variable_t.ElementName))
				{
					this._name = new TextRef_t(childNode);
				}
				else if (childNode.LocalName.Equals(Variable_t.ElementDescription))
				{
					this._description = new TextRef_t(childNode);
				}
				else if (childNode.LocalName.Equals("RecordItemInfo"))
				{
					recordItemInfoList.Add(new RecordItemInfo_t(childNode));
				}
			}

			// Name is mandatory; a variable without it fails construction.
			if (this.Name == null)
			{
				throw new MissingMemberException($"The 'Name' element from the Variable (id: {this.Id}) is missing.");
			}

			// RecordItemInfo entries are applied after the loop so that they work whether they
			// appear before or after the datatype element. They are ignored when the datatype is
			// not a record.
			if (recordItemInfoList.Count > 0)
			{
				Record_t recordDatatype = this.Datatype as Record_t;
				if (recordDatatype != null)
				{
					foreach (RecordItemInfo_t recordItemInfo in recordItemInfoList)
					{
						// First throws InvalidOperationException when no record item has the given
						// subindex.
						RecordItem_t recordItemToModify = recordDatatype.RecordItems.First(x => x.Subindex == recordItemInfo.Subindex);
						if (recordItemToModify != null)
						{
							recordItemToModify.SetRecordItemInfo(recordItemInfo);
						}
					}
				}
			}
		}
		#endregion
	}
}

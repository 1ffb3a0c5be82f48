namespace SolvoTra.IOLink.IODD.Types
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using SolvoTra.IOLink.IODD.Datatypes;

  /// <summary>
  /// Defines a standard variable.
  /// </summary>
  [Serializable]
  public sealed class StdVariableRef_t
  {
    public const string NodeName = "StdVariableRef";
    /// <summary>
    /// Name of the id attribute.
    /// </summary>
    public const string AttributeId = "id";
    /// <summary>
    /// Name of the default value attribute.
    /// </summary>
    public const string AttributeDefaultValue = "defaultValue";
    /// <summary>
    /// Name of the fixed length restriction attribute.
    /// </summary>
    public const string AttributeFixedLengthRestriction = "fixedLengthRestriction";
    /// <summary>
    /// Name of the excluded from data storage attribute.
    /// </summary>
    public const string AttributeExcludedFromDataStorage = "excludedFromDataStorage";

    #region Fields			
    /// <summary>
    /// Filled only by MergeWithVariable, from a clone of the matching standard definition, never
    /// from the XML node itself.
    /// </summary>
    private Variable_t _variable;
    private string _id;
    private bool _excludedFromDataStorage;
    private string _defaultValue;
    private UInt16? _fixedLengthRestriction;
    private List<StdSingleValueRef_t> _stdSingleValueRefs;
    private List<SingleValue_t> _singleValues;
    private List<ValueRange_t> _valueRanges;
    private List<StdValueRangeRef_t> _stdValueRangeRefs;
    private List<StdRecordItemRef_t> _stdRecordItemRefs;
    #endregion

    #region Properties
    /// <summary>
    /// Contains the standard Variable.
    /// </summary>
    public Variable_t Variable
    {
      get { return _variable; }
      set { _variable = value; }
    }
    /// <summary>
    /// The default value of the Variable.
    /// </summary>
    public string DefaultValue
    {
      get { return _defaultValue; }
      set { _defaultValue = value; }
    }
    /// <summary>
    /// Whether the Variable is excluded from the Data Storage or not.
    /// </summary>
    public bool ExcludedFromDataStorage
    {
      get { return _excludedFromDataStorage; }
      set { _excludedFromDataStorage = value; }
    }
    /// <summary>
    /// Whether the Variable has fixed length restriction or not.
    /// </summary>
    public UInt16? FixedLengthRestriction
    {
      get { return _fixedLengthRestriction; }
      set { _fixedLengthRestriction = value; }
    }
    /// <summary>
    /// This is the identifier of the standard variable element.
    /// </summary>
    public string Id
    {
      get { return _id; }
      set
      {
        if (value != null)
          _id = value;
        else
          throw new ArgumentNullException("The 'Id' can't set to null.");
      }
    }
    /// <summary>
    /// Contains the StdSingleValueRef_t elements of the StdVariableRef element.
    /// </summary>
    public IEnumerable<StdSingleValueRef_t> StdSingleValueRefs
    {
      get { return _stdSingleValueRefs; }
    }
    /// <summary>
    /// Contains the StdValueRangeRef_t elements of the StdVariableRef element.
    /// </summary>
    public IEnumerable<StdValueRangeRef_t> StdValueRangeRefs
    {
      get { return _stdValueRangeRefs; }
    }
    /// <summary>
    /// Contains the SingleValue_t elements of the StdVariableRef element.
    /// </summary>
    public IEnumerable<SingleValue_t> SingleValues
    {
      get { return _singleValues; }
    }
    /// <summary>
    /// Contains the ValueRange_t elements of the StdVariableRef element.
    /// </summary>
    public IEnumerable<ValueRange_t> ValueRanges
    {
      get { return _valueRanges; }
    }
    /// <summary>
    /// Contains the STdRecordItemRef_t elements of the STdVariableRef element.
    /// </summary>
    public IEnumerable<StdRecordItemRef_t> StdRecordItemRefs
    {
      get { return _stdRecordItemRefs; }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Returns a new XmlNode that represents the IODD element.
    /// </summary>
    /// <returns>A new XmlNode initalized by the property values of the current object.</returns>
    public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xDoc)
    {
      System.Xml.XmlNode node = xDoc.CreateElement(StdVariableRef_t.NodeName);
      // Attributes are written id, defaultValue, fixedLengthRestriction, excludedFromDataStorage;
      // the last is always written in lower case, as "true" or "false".
      node.Attributes.Append(Helper.XmlHelper.CreateXmlAttribute(xDoc, AttributeId, Id.ToString()));
      if (!string.IsNullOrEmpty(DefaultValue))
        node.Attributes.Append(Helper.XmlHelper.CreateXmlAttribute(xDoc, AttributeDefaultValue, DefaultValue.ToString()));
      if (FixedLengthRestriction != null)
        node.Attributes.Append(Helper.XmlHelper.CreateXmlAttribute(xDoc, AttributeFixedLengthRestriction, FixedLengthRestriction.ToString()));
      node.Attributes.Append(Helper.XmlHelper.CreateXmlAttribute(xDoc, AttributeExcludedFromDataStorage,
        ExcludedFromDataStorage.ToString().ToLower()));
      // Children are grouped by kind on write, so their original interleaving in the source file
      // is not kept.
      foreach (SingleValue_t sv in this.SingleValues)
        node.AppendChild(sv.ToXmlNode(xDoc));
      foreach (ValueRange_t vr in this.ValueRanges)
        node.AppendChild(vr.ToXmlNode(xDoc));
      foreach (StdSingleValueRef_t ssvr in this.StdSingleValueRefs)
        node.AppendChild(ssvr.ToXmlNode(xDoc));
      foreach (StdValueRangeRef_t svrr in this.StdValueRangeRefs)
        node.AppendChild(svrr.ToXmlNode(xDoc));
      foreach (StdRecordItemRef_t sria in StdRecordItemRefs)
        node.AppendChild(sria.ToXmlNode(xDoc));

      return node;
    }
    #endregion

    #region Helpers
    /// <summary>
    /// Initializes the collections.
    /// </summary>
    private void InitializeResources()
    {
      _singleValues = new List<SingleValue_t>();
      _stdSingleValueRefs = new List<StdSingleValueRef_t>();
      _valueRanges = new List<ValueRange_t>();
      _stdRecordItemRefs = new List<StdRecordItemRef_t>();
      _stdValueRangeRefs = new List<StdValueRangeRef_t>();
    }
    /// <summary>
    /// Resolves the _stdSingleValueRefs, _stdValueRangeRefs collections and merges the softvariable with the standard variable
    /// read from the 'StandardDefintions.xml'.
    /// </summary>
    /// <param name="ioddVersion">The version of the ioddfile.</param>
    /// <exception cref="System.Exception">If there aren't any possibilty to resolve the variableref.</exception>
    private void MergeWithVariable(IODDVersion ioddVersion) {
      // The standard definitions must be parsed before any StdVariableRef node is read, or
      // construction throws.
      if (StandardDefinitionsParser_t.StandardVariables == null) {
        throw new Exception("StandardDefinitions.xml is not parsed, can't resolve the Standard variable references.");
      }
      Variable_t v;
      // V11 files look up StandardVariables; every other version uses StandardLegacyVariables. The
      // id match is ordinal and case-sensitive.
      if (ioddVersion == IODDVersion.V11) {
        // The standard variable is cloned so the edits below do not alter the shared definition
        // list.
        v = Helper.Utility.Clone<Variable_t>(StandardDefinitionsParser_t.StandardVariables.Find(x => x.Id.Equals(Id, StringComparison.Ordinal)));
      } else {
        v = Helper.Utility.Clone<Variable_t>(StandardDefinitionsParser_t.StandardLegacyVariables.Find(x => x.Id.Equals(Id, StringComparison.Ordinal)));
      }
      if (v == null) {
        throw new Exception(string.Format("Can't merge the StdvariableRef (id: " +
          "{0}) with the original variable read from the StandardDefinitions.xml", Id));
      }

      #region Handling reference datatypes
      // An empty defaultValue keeps the standard default; only a non-empty one overrides it.
      if (!String.IsNullOrEmpty(DefaultValue)) {
        v.DefaultValue = DefaultValue;
        string d;
        v.SetDefaultValue(out d);
      }

      v.ExcludedFromDataStorage = ExcludedFromDataStorage;
      // The fixed length applies only to string, octet string and array types; for other datatypes
      // it is ignored here.
      if (FixedLengthRestriction != null) {
        if (v.Datatype is String_t)
          ((String_t)v.Datatype).FixedLength = FixedLengthRestriction.Value;
        else if (v.Datatype is OctetString_t)
          ((OctetString_t)v.Datatype).FixedLength = FixedLengthRestriction.Value;
        else if (v.Datatype is Array_t)
          ((Array_t)v.Datatype).SetArrayCount(FixedLengthRestriction.Value);
      }

      // Standard single values survive only if referenced by a StdSingleValueRef with an equal
      // value; then the device's own values are appended after them.
      if (v.Datatype is Boolean_t) {
        Boolean_t v_bool = (Boolean_t)v.Datatype;
        v_bool.SingleValues.RemoveAll(x => !_stdSingleValueRefs.Exists(y => y.Value == x.Value));
        v_bool.SingleValues.AddRange(SingleValues);
      } else if (v.Datatype is UInteger_t) {
        UInteger_t v_uint = (UInteger_t)v.Datatype;
        v_uint.SingleValues.RemoveAll(x => !_stdSingleValueRefs.Exists(y => y.Value == x.Value));
        // A standard range is kept only if a StdValueRangeRef matches both bounds as text, so "10"
        // and "010" do not match.
        v_uint.ValueRanges.RemoveAll(x => !_stdValueRangeRefs.Exists(y => y.LowerValue == x.LowerValue && y.UpperValue == x.UpperValue));
        v_uint.SingleValues.AddRange(SingleValues);
        v_uint.ValueRanges.AddRange(ValueRanges);
      } else if (v.Datatype is Integer_t) {
        Integer_t v_int = (Integer_t)v.Datatype;
        v_int.SingleValues.RemoveAll(x => !_stdSingleValueRefs.Exists(y => y.Value == x.Value));
        v_int.ValueRanges.RemoveAll(x => !_stdValueRangeRefs.Exists(y => y.LowerValue == x.LowerValue && y.UpperValue == x.UpperValue));
        v_int.SingleValues.AddRange(SingleValues);
        v_int.ValueRanges.AddRange(ValueRanges);
      } else if (v.Datatype is Record_t) {
        Record_t v_rec = (Record_t)v.Datatype;
        // Record items are matched by subindex; a reference with no matching item is skipped
        // silently.
        foreach (StdRecordItemRef_t stdRecordItemref in StdRecordItemRefs) {
          var recItem = v_rec.RecordItems.FirstOrDefault(x => x.Subindex == stdRecordItemref.Subindex);
          if (recItem != null) {
            if (recItem.SimpleDatatype is Boolean_t) {
              Boolean_t recitem_bool = (Boolean_t)recItem.SimpleDatatype;
              recitem_bool.SingleValues.RemoveAll(x => !stdRecordItemref.StdSingleValueRefs.Any(y => y.Value == x.Value));
              recitem_bool.SingleValues.AddRange(stdRecordItemref.SingleValues);
            } else if (recItem.SimpleDatatype is UInteger_t) {
              UInteger_t recitem_uint = (UInteger_t)recItem.SimpleDatatype;
              recitem_uint.SingleValues.RemoveAll(x => !stdRecordItemref.StdSingleValueRefs.Any(y => y.Value == x.Value));
              // Ranges and single values are filtered against the record item reference's own lists.
              recitem_uint.ValueRanges.RemoveAll(x => !stdRecordItemref.StdValueRangeRefs.Any(y => y.LowerValue == x.LowerValue && y.UpperValue == x.UpperValue));
              recitem_uint.SingleValues.AddRange(stdRecordItemref.SingleValues);
              recitem_uint.ValueRanges.AddRange(stdRecordItemref.ValueRanges);
            } else if (recItem.SimpleDatatype is Integer_t) {
              Integer_t recitem_int = (Integer_t)recItem.SimpleDatatype;
              recitem_int.SingleValues.RemoveAll(x => !stdRecordItemref.StdSingleValueRefs.Any(y => y.Value == x.Value));
              recitem_int.ValueRanges.RemoveAll(x => !stdRecordItemref.StdValueRangeRefs.Any(y => y.LowerValue == x.LowerValue && y.UpperValue == x.UpperValue));
              recitem_int.SingleValues.AddRange(stdRecordItemref.SingleValues);
              recitem_int.ValueRanges.AddRange(stdRecordItemref.ValueRanges);
            }
          }
        }
      }
      #endregion

      // Assigned last, so a thrown exception above leaves Variable unset.
      _variable = v;
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Creates a new instance of the StdVariableRef_t
    /// </summary>
    /// <param name="id">The identifier of the std variable element from the IODD.</param>
    /// <exception cref="System.ArgumentNullException">If the 'id' parameter is NULL.</exception>
    public StdVariableRef_t(string id)
    {
      if (id == null)
        throw new System.ArgumentNullException(AttributeId);

      _id = id;
      InitializeResources();
    }

    /// <summary>
    /// Creates a new object, by parsing the input node.
    /// </summary>
    /// <param name="stdVariableNode">The XmlNode object, which contains the information of the StdVariable element.</param>
    /// <param name="ioddVersion">The version of the ioddfile.</param>
    /// <exception cref="System.MissingMemberException">If the 'stdVariableNode' parameter is NULL.</exception>
    /// <exception cref="System.MissingFieldException">If a mandatory attribute or element is missing from the node.</exception>
    public StdVariableRef_t(System.Xml.XmlNode stdVariableNode, IODDVersion ioddVersion)
    {
      // Collections are created first so the properties are never null, even if parsing then
      // throws.
      InitializeResources(); /// Initialize the local resources.

      /// Check the node parameter.
      if (stdVariableNode == null)
        throw new System.MissingMemberException("StdVariableNode node is missing from the IODD xml file.");

      /// Parse the node.
      System.Xml.XmlAttribute idAttr = Helper.XmlHelper.GetAttribute(stdVariableNode, AttributeId);
      if (idAttr == null)
        throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeId, NodeName));
      _id = idAttr.Value;

      /// Some of the attributes are not mandatory.
      System.Xml.XmlAttribute defaultValueAttr = Helper.XmlHelper.GetAttribute(stdVariableNode, AttributeDefaultValue);
      System.Xml.XmlAttribute excludedFromDataStorageAttr = Helper.XmlHelper.GetAttribute(stdVariableNode, AttributeExcludedFromDataStorage);
      System.Xml.XmlAttribute fixedLengthRestrictionAttr = Helper.XmlHelper.GetAttribute(stdVariableNode, AttributeFixedLengthRestriction);
      if (defaultValueAttr != null)
        _defaultValue = defaultValueAttr.Value;
      if (excludedFromDataStorageAttr != null)
        _excludedFromDataStorage = SolvoTra.IOLink.IODD.Helper.XmlHelper.XmlAttributeToBoolean(excludedFromDataStorageAttr);
      if (fixedLengthRestrictionAttr != null)
        _fixedLengthRestriction = Convert.ToUInt16(fixedLengthRestrictionAttr.Value);

      foreach (System.Xml.XmlNode child in stdVariableNode.ChildNodes) {
        // Child names here match case-insensitively, unlike in the other parsers.
        if (child.LocalName.Equals("StdSingleValueRef", StringComparison.OrdinalIgnoreCase))
          _stdSingleValueRefs.Add(new StdSingleValueRef_t(child));
        else if (child.LocalName.Equals("SingleValue", StringComparison.OrdinalIgnoreCase))
          _singleValues.Add(new SingleValue_t(child));
        else if (child.LocalName.Equals("ValueRange", StringComparison.OrdinalIgnoreCase))
          _valueRanges.Add(new ValueRange_t(child));
        else if (child.LocalName.Equals("StdValueRangeRef", StringComparison.OrdinalIgnoreCase))
          _stdValueRangeRefs.Add(new StdValueRangeRef_t(child));
        else if (child.LocalName.Equals("StdRecordItemRef", StringComparison.OrdinalIgnoreCase))
          _stdRecordItemRefs.Add(new StdRecordItemRef_t(child));
      }


      /// Resolve the _stdSingleValueRefs, _stdValueRangeRefs collections and merge the 
      /// softvariable with the standard variable read from the 'StandardDefintions.xml'.
      MergeWithVariable(ioddVersion);
    }

    #endregion

  }
}

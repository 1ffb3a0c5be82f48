namespace SolvoTra.IOLink.IODD.Types
{
  using System;

  /// <summary>
  /// Defines a simple unsigned integer or boolean value and optionally associates this value with a 
  /// name.
  /// </summary>
  [System.Serializable]
  public sealed class SingleValue_t
  {
    /// <summary>
    /// Contains the name of the element.
    /// </summary>
    public const string NodeName = "SingleValue";
    /// <summary>
    /// Defines the value of the attribute of the element.
    /// </summary>
    public const string AttributeValueName = "value";

    #region Fields
    /// <summary>
    /// Kept as the raw attribute text; numeric conversion happens only on demand in the To methods.
    /// </summary>
    private string _value;
    private TextRef_t _name;
    #endregion

    #region Properties
    /// <summary>
    /// This is the numerical value of the SingleValue element.
    /// </summary>
    public string Value
    {
      get { return _value; }
    }
    /// <summary>
    /// This is the Name of the SingleValue element. This is an optional property.
    /// </summary>
    public TextRef_t Name
    {
      get { return _name; }
      set { _name = value; }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Converts the value propertie to Int32.
    /// </summary>
    /// <returns>The integer representation of the Value propertie.</returns>
    public int ToInt32()
    {
      return Convert.ToInt32(Value);
    }
    /// <summary>
    /// Converts the value propertie to Uint64.
    /// </summary>
    /// <returns>The unsigned integer representation of the Value propertie.</returns>
    public ulong ToUInt64()
    {
      return Convert.ToUInt64(Value);
    }
    /// <summary>
    /// Converts the value propertie to Int64.
    /// </summary>
    /// <returns>The integer representation of the Value propertie.</returns>
    public long ToInt64()
    {
      return Convert.ToInt64(Value);
    }
    /// <summary>
    /// Converts the value propertie to float.
    /// </summary>
    /// <returns>The float representation of the Value propertie.</returns>
    public float ToFloat()
    {
      // Rewrites the stored value, so a comma decimal such as "1,5" becomes "1.5" and parses as
      // 1.5 under the invariant culture. Later ToXmlNode writes the dotted form.
      _value = Value.Replace(",", ".");

      return Convert.ToSingle(Value, System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Converts the value propertie to integer. If the _value equals false, this function returns zero, otherwise returns 255.
    /// </summary>
    /// <returns>The integer representation of the Value propertie. It can be zero or 255.</returns>
    public int ToBoolean()
    {
      // Only "false" in any letter case or exactly "0" map to 0; any other text, including "true",
      // "1" or an empty string, yields 255.
      if (Value.Equals("false", StringComparison.OrdinalIgnoreCase) || Value == "0")
        return 0;
      else
        return 255;
    }
    /// <summary>
    /// Whether the Name propertie is set or not. 
    /// </summary>
    /// <returns>True when the Name is set, otherwise false.</returns>
    public bool NameIsDefined()
    {
      return (Name != null);
    }
    /// <summary>
    /// Creates a new element in the specified XmlDocument object and returns with it as XmlNode.
    /// </summary>
    /// <param name="xDoc">The XML document which will manages the returned XmlNode.</param>
    /// <returns>The created xml node.</returns>
    /// <exception cref="System.ArgumentNullException">If the xDoc is NULL.</exception>
    public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xDoc)
    {
      // SingleValue
      System.Xml.XmlNode node = xDoc.CreateElement(SingleValue_t.NodeName);
      // The value attribute is always written, even when empty after the default constructor.
      node.Attributes.Append(Helper.XmlHelper.CreateXmlAttribute(xDoc, AttributeValueName, Value.ToString()));

      if (NameIsDefined()) { /// Name
        node.AppendChild(Name.ToXmlNode(xDoc, "Name"));
      }

      return node;
    }
    /// <summary>
    /// Creates a new SingleValue_t initialized with the content of this SingleValue_t object.
    /// </summary>
    /// <returns>A new SingleValue_t object.</returns>
    public SingleValue_t Clone()
    {
      // The name reference is shared with the copy, not cloned.
      return new SingleValue_t(_value, _name);
    }
    /// <summary>
    /// Returns "name (value)", for example "Off (0)"; with no name it gives " (0)" with a leading
    /// space.
    /// </summary>
    public string GetValue() {
      string name = (Name != null) ? Name.Value : string.Empty;
      string name_value = string.Format("{0} ({1})", name, Value);

      return name_value;
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes SingleValue_t object. The _value is initialized to string.Empty and _name to NULL.
    /// </summary>
    public SingleValue_t()
    {
      _value = string.Empty;
    }
    /// <summary>
    /// Parameters are initialized to the correspondig propertie.
    /// </summary>
    /// <param name="value">The numerical value of the SingleValue element.</param>
    /// <param name="name">The txt reference of the name attribute.</param>
    public SingleValue_t(string value, TextRef_t name)
    {
      if (value == null)
        throw new System.ArgumentNullException("The value can't be null when initializing a SingleValue object.");

      _value = value;
      _name = name;
    }
    /// <summary>
    /// Creates a new SingleValue object, by parsing the input node.
    /// </summary>
    /// <param name="singleValueNode">The XmlNode object, which contains the information of the SingleValue element.</param>
    /// <exception cref="System.MissingMemberException">If the 'singleValueNode' parameter is NULL.</exception>
    /// <exception cref="System.MissingFieldException">If the mandatory attribute is missing from the element.</exception>
    public SingleValue_t(System.Xml.XmlNode singleValueNode)
    {
      if (singleValueNode == null)
        throw new System.MissingMemberException("SingleValue node is missing from the IODD xml file.");

      System.Xml.XmlAttribute valueAttr = Helper.XmlHelper.GetAttribute(singleValueNode, AttributeValueName);
      if (valueAttr == null)
        throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeValueName, NodeName));
      _value = valueAttr.Value;


      // If several Name children exist, the last one wins.
      foreach (System.Xml.XmlNode child in singleValueNode.ChildNodes) {
        if (child.LocalName.Equals("Name")) {
          _name = new TextRef_t(child);
        }
      }

    }
    #endregion

  }
}

namespace SolvoTra.IOLink.IODD.Types
{
  using System;

  /// <summary>
  /// Defines a reference to a standard value range.
  /// </summary>
  [System.Serializable]
  public sealed class StdValueRangeRef_t
  {
    public const string NodeName = "StdValueRangeRef";
    /// <summary>
    /// Defines the value of the lowerValue attribute.
    /// </summary>
    public const string AttributeLowerValueName = "lowerValue";
    /// <summary>
    /// Defines the value of the upperValue attribute.
    /// </summary>
    public const string AttributeUpperValueName = "upperValue";

    #region Fields		
    /// <summary>
    /// Bounds are kept as raw text and converted only on demand.
    /// </summary>
    private string _lowerValue;
    private string _upperValue;
    #endregion

    #region Properties
    /// <summary>
    /// Contains the lower value of the value range.
    /// </summary>
    public string LowerValue
    {
      get { return _lowerValue; }
    }
    /// <summary>
    /// Contains the upper value of the value range.
    /// </summary>
    public string UpperValue
    {
      get { return _upperValue; }
    }
    #endregion

    #region Methods
    public UInt64 LowerValueToUInt64()
    {
      return Convert.ToUInt64(LowerValue);
    }
    public UInt64 UpperValueToUInt64()
    {
      return Convert.ToUInt64(UpperValue);
    }
    public Int64 LowerValueToInt64()
    {
      return Convert.ToInt64(LowerValue);
    }
    public Int64 UpperValueToInt64()
    {
      return Convert.ToInt64(UpperValue);
    }
    public float LowerValueToFloat()
    {
      // Rewrites the stored bound, so "0,5" becomes "0.5" and also serializes that way afterwards.
      _lowerValue = LowerValue.Replace(",", ".");

      return Convert.ToSingle(LowerValue, System.Globalization.CultureInfo.InvariantCulture);
    }
    public float UpperValueToFloat()
    {
      _upperValue = UpperValue.Replace(",", ".");

      return Convert.ToSingle(UpperValue, System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Returns a new XmlNode that represents the IODD element.
    /// </summary>
    /// <returns>A new XmlNode initalized by the property values of the current object.</returns>
    public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xDoc)
    {
      System.Xml.XmlNode node = xDoc.CreateElement(StdValueRangeRef_t.NodeName);
      node.Attributes.Append(Helper.XmlHelper.CreateXmlAttribute(xDoc, AttributeLowerValueName, LowerValue.ToString()));
      node.Attributes.Append(Helper.XmlHelper.CreateXmlAttribute(xDoc, AttributeUpperValueName, UpperValue.ToString()));

      return node;
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Creates a new instance of the value range object.
    /// </summary>
    /// <param name="lowerValue">The lower value of the value range.</param>
    /// <param name="upperValue">The upper value of the value range.</param>
    public StdValueRangeRef_t(string lowerValue, string upperValue)
    {
      if (lowerValue == null)
        throw new System.ArgumentNullException("lowerValue");
      if (upperValue == null)
        throw new System.ArgumentNullException("upperValue");

      _lowerValue = lowerValue;
      _upperValue = upperValue;
    }
    /// <summary>
    /// Creates a new StdValueRangeRef object, by parsing the input node. 
    /// </summary>
    /// <param name="stdValueRangeNode">The XmlNode object, which contains the information of the StdValueRangeRef element.</param>
    /// <exception cref="System.MissingMemberException">If the 'stdValueRangeNode' parameter is NULL.</exception>
    /// <exception cref="System.MissingFieldException">If the mandatory attribute is missing from the element.</exception>
    public StdValueRangeRef_t(System.Xml.XmlNode stdValueRangeNode)
    {
      if (stdValueRangeNode == null)
        throw new System.MissingMemberException("ValueRange node is missing from the IODD xml file.");

      // Both bounds are mandatory; a missing one throws MissingFieldException naming the
      // attribute.
      System.Xml.XmlAttribute lowerValueAttr = Helper.XmlHelper.GetAttribute(stdValueRangeNode, AttributeLowerValueName);
      System.Xml.XmlAttribute upperValueAttr = Helper.XmlHelper.GetAttribute(stdValueRangeNode, AttributeUpperValueName);
      if (lowerValueAttr == null)
        throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeLowerValueName, NodeName));
      if (upperValueAttr == null)
        throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeUpperValueName, NodeName));
      _lowerValue = lowerValueAttr.Value;
      _upperValue = upperValueAttr.Value;

    }
    #endregion

  }
}

namespace SolvoTra.IOLink.IODD.Types
{
  /// <summary>
  /// Holds a textId and the text it resolves to; only the textId is written back to XML.
  /// </summary>
  [System.Serializable]
  public sealed class TextRef_t
  {
    public const string AttributeTextIdName = "textId";    
    /// <summary>
    /// An instance field, not a constant, and it is used only in error messages.
    /// </summary>
    public string NodeName = "Name";

    #region Fields
    private string _textId;
    private string _value;
    #endregion

    #region Properties
    /// <summary>
    /// The text referenced by the TextId.
    /// </summary>
    public string Value
    {
      get { return _value; }
      set { 
        // Throws NullReferenceException rather than ArgumentNullException for a null value.
        if(value == null)
          throw new System.NullReferenceException("The setted Value propertie can't be NULL.");
        _value = value;
      }
    }
    /// <summary>
    /// Identifier of the name.
    /// </summary>
    public string TextId
    {
      get { return _textId; }
      set {
        if (value == null)
          throw new System.NullReferenceException("The setted TextId propertie can't be NULL.");
        _textId = value;
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Creates a new element in the specified XmlDocument object and returns with it as XmlNode.
    /// </summary>
    /// <param name="xDoc">The XML document which will manages the returned XmlNode.</param>
    /// <param name="name">The name of the element attribute.</param>
    /// <returns>The created xml node.</returns>
    /// <exception cref="System.ArgumentNullException">If the xDoc is NULL.</exception>
    public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xDoc, string name)
    {
      System.Xml.XmlElement nameNode = xDoc.CreateElement(name);
      // The value is not written; readers resolve it again from textId.
      nameNode.Attributes.Append(Helper.XmlHelper.CreateXmlAttribute(xDoc, AttributeTextIdName, TextId.ToString()));

      return nameNode;
    }
    /// <summary>
    /// Creates a new TextRef_t initialized with the content of this TextRef_t object.
    /// </summary>
    /// <returns>A new TextRef_t object.</returns>
    public TextRef_t Clone()
    {
      return new TextRef_t(TextId, Value);
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Creates a new TextRef object, be parsing the input node.
    /// </summary>
    /// <param name="nameNode">The XmlNode object, which contains the information.</param>
    /// <remarks>This costructor parses the Name element, whice has the TextRef complex type.</remarks>
    /// <exception cref="System.MissingMemberException">If the 'nameNode' parameter is NULL.</exception>
    /// <exception cref="System.MissingFieldException">If the mandatory attribute is missing from the element.</exception>
    public TextRef_t(System.Xml.XmlNode nameNode)
    {
      if (nameNode == null)
        throw new System.MissingMemberException("Name node is missing from the IODD xml file.");

      System.Xml.XmlAttribute textIdAttribute = Helper.XmlHelper.GetAttribute(nameNode, AttributeTextIdName);
      if (textIdAttribute == null)
        throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeTextIdName, NodeName));

      _textId = textIdAttribute.Value;
      // Resolves against the global external text collection, which must be loaded before Name
      // nodes are parsed.
      _value = IOLinkDeviceDescription_t.ExternalTextCollection.GetValue(TextId);
    }
    /// <summary>
    /// Creates a new TextRef object, be parsing the input node.
    /// </summary>
    /// <param name="nameNode">The XmlNode object, which contains the information.</param>
    /// <param name="externalTextCollection">The external text collection, which is used to match the textId atrribute.</param>
    /// <remarks>This costructor parses the Name element, whice has the TextRef complex type.</remarks>
    /// <exception cref="System.MissingMemberException">If the 'nameNode' parameter is NULL.</exception>
    /// <exception cref="System.MissingFieldException">If the mandatory attribute is missing from the element.</exception>
    public TextRef_t(System.Xml.XmlNode nameNode, ExternalTextCollection_t externalTextCollection)
    {
      if (nameNode == null)
        throw new System.MissingMemberException("Name node is missing from the IODD xml file.");

      System.Xml.XmlAttribute textIdAttribute = Helper.XmlHelper.GetAttribute(nameNode, AttributeTextIdName);
      if (textIdAttribute == null)
        throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeTextIdName, NodeName));

      _textId = textIdAttribute.Value;
      // Resolves against the given collection instead of the global one.
      _value = externalTextCollection.GetValue(TextId);
    }
    /// <summary>
    /// Creates a new TextRef object.
    /// </summary>
    public TextRef_t(string textId, string value)
    {
      if (textId == null)
        throw new System.ArgumentNullException("The textId can't be null when initializing the object.");
      if (value == null)
        throw new System.ArgumentNullException("The value can't be null when initializing the object.");

      _textId = textId;
      _value = value;
    }
    /// <summary>
    /// Creates a new, empty TextRef_t and generates a unique ID.
    /// </summary>
    public TextRef_t()
    {
      _textId = IODD.Helper.Utility.CreateUniqueId();
      _value = string.Empty;
    }
    /// <summary>
    /// Creates a new TextRef_t, generates a unique ID and sets the value propertie.
    /// </summary>
    /// <param name="value">The text value.</param>
    public TextRef_t(string value)
    {
      // A null value is accepted here, unlike the two-argument constructor and the Value setter.
      _textId = IODD.Helper.Utility.CreateUniqueId();
      _value = value;
    }
    #endregion
  }
}

/*
 * Holds the configuration entries of a Test element, reading them from its Config1, Config2,
 * Config3 and Config7 children and writing them back as a new Test element through ToXmlNode.
 */
namespace SolvoTra.IOLink.IODD.Types
{
  [System.Serializable]
  public sealed class Test_t
  {
    public const string NodeName = "Test";

    #region Fields
    private Config_t _config1;
    private Config_t _config2;
    private Config_t _config3;
    private Config7_t _config7;
    #endregion

    #region Properties
    public Config_t Config1
    {
      get { return _config1; }
      set { _config1 = value; }
    }
    public Config_t Config2
    {
      get { return _config2; }
      set { _config2 = value; }
    }
    public Config_t Config3
    {
      get { return _config3; }
      set { _config3 = value; }
    }
    public Config7_t Config7
    {
      get { return _config7; }
      set { _config7 = value; }
    }
    #endregion

    #region Methods
    public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xDoc)
    {
      System.Xml.XmlNode node = xDoc.CreateElement(Test_t.NodeName);

      // Null entries are skipped, so after XML parsing only the children that were present are
      // written, always in the order 1, 2, 3, 7.
      if (Config1 != null)
        node.AppendChild(Config1.ToXmlNode(xDoc));
      if (Config2 != null)
        node.AppendChild(Config2.ToXmlNode(xDoc));
      if (Config3 != null)
        node.AppendChild(Config3.ToXmlNode(xDoc));
      if (Config7 != null)
        node.AppendChild(Config7.ToXmlNode(xDoc));

      return node;
    }
    #endregion

    #region Constructors
    /// <summary>
    /// All four entries start non-null here, so ToXmlNode on a new object appends four child nodes.
    /// </summary>
    public Test_t() 
    {
      _config1 = new Config_t();
      _config2 = new Config_t();
      _config3 = new Config_t();
      _config7 = new Config7_t();
    }
    public Test_t(System.Xml.XmlNode testNode)
    {
      if (testNode == null)
        throw new System.MissingMemberException("Test node is missing from the IODD xml file.");

      // Names are matched case-sensitively; unknown children are ignored, a repeated name keeps
      // the last one parsed, and entries without a matching child stay null.
      foreach (System.Xml.XmlNode child in testNode.ChildNodes)
      {
        if (child.LocalName.Equals("Config1"))         
          _config1 = new Config_t(child);
        else if (child.LocalName.Equals("Config2"))  
          _config2 = new Config_t(child);
        else if (child.LocalName.Equals("Config3"))     
          _config3 = new Config_t(child);
        else if (child.LocalName.Equals("Config7"))     
          _config7 = new Config7_t(child);
      }
    }
    #endregion
  }
}

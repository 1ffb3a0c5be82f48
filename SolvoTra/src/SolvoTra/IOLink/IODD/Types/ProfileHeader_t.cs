namespace SolvoTra.IOLink.IODD.Types
{
  using System;
  using System.Xml;

  /// <summary>
  /// Contains identification, provider, and version information. 
  /// </summary>
  [Serializable]
  public class ProfileHeader_t
  {
    #region Fields
    private string _profileIdentification;
    private string _profileRevision;
    private string _profileName;
    private string _profileSource;
    private string _profileClassID;
    private ISOStandard_t _iso_standard;
    private IODDVersion _ioddVersion;
    #endregion

    #region Constants
    public const string ElementProfileIdentification = "ProfileIdentification";
    public const string ElementProfileRevision = "ProfileRevision";
    public const string ElementProfileName = "ProfileName";
    public const string ElementProfileSource = "ProfileSource";
    public const string ElementProfileClassID = "ProfileClassID";
    #endregion

    /// <summary>
    /// An instance field used as the element name on write.
    /// </summary>
    public string NodeName = "ProfileHeader";

    #region Properties
    public string ProfileClassID
    {
      get {
        return _profileClassID;
      }
    }
    public string ProfileSource
    {
      get {
        return _profileSource;
      }
    }
    /// <summary>
    /// Contains the title of the profile. Default value: "Device Profile for IO Devices".
    /// </summary>
    public string ProfileName {
      get {
        return _profileName;
      }
    }
    /// <summary>
    /// Contains the revision of the profile.
    /// </summary>
    public string ProfileRevision {
      get {
        return _profileRevision;
      }
    }
    /// <summary>
    /// Contains the content of ProfileIdentification element. Default value: "IO Device Profile".
    /// </summary>
    public string ProfileIdentification {
      get {
        return _profileIdentification;
      }
    }
    /// <summary>
    /// Contains the refererence to the standard ISO 15745-1.
    /// </summary>
    public ISOStandard_t ISO_Standard
    {
      get {
        return _iso_standard;
      }
    }
    /// <summary>
    /// The IODD version described by the profile header.
    /// </summary>
    public IODDVersion IODDVersion
    {
      get { return _ioddVersion; }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Returns a new XmlNode that represents the element.
    /// </summary>
    /// <returns>XmlNode.</returns>
    public XmlNode ToXmlNode(XmlDocument xDoc)
    {
      XmlElement node = xDoc.CreateElement(NodeName);

      XmlElement profile_id = xDoc.CreateElement(ProfileHeader_t.ElementProfileIdentification);
      profile_id.InnerText = ProfileIdentification;
      XmlElement profile_revision = xDoc.CreateElement(ProfileHeader_t.ElementProfileRevision);
      profile_revision.InnerText = ProfileRevision;
      XmlElement profile_name = xDoc.CreateElement(ProfileHeader_t.ElementProfileName);
      profile_name.InnerText = ProfileName;
      XmlElement profile_source = xDoc.CreateElement(ProfileHeader_t.ElementProfileSource);
      profile_source.InnerText = ProfileSource;
      XmlElement profile_class = xDoc.CreateElement(ProfileHeader_t.ElementProfileClassID);
      profile_class.InnerText = ProfileClassID;

      node.AppendChild(profile_id);
      node.AppendChild(profile_revision);
      node.AppendChild(profile_name);
      node.AppendChild(profile_source);
      node.AppendChild(profile_class);
      // Skipped when ISO_Standard is null, which happens after parsing a header with no
      // ISO15745Reference child.
      if (this.ISO_Standard != null)
        node.AppendChild(this.ISO_Standard.ToXmlNode(xDoc));

      return node;
    }
    /// <summary>
    /// Both versions get the same values except the revision, "1.1" for V11 and "1.0" otherwise.
    /// ISO_Standard is not set here.
    /// </summary>
    public void SetupProfileHeader(IODDVersion ioddVersion) {
      _ioddVersion = ioddVersion;
      if (IODDVersion == IODDVersion.V11) {
        _profileIdentification = "IO Device Profile";
        _profileName = "Device Profile for IO Devices";
        _profileRevision = "1.1";
        _profileSource = "IO-Link Consortium";
        _profileClassID = "Device";
      } else {
        _profileIdentification = "IO Device Profile";
        _profileName = "Device Profile for IO Devices";
        _profileRevision = "1.0";
        _profileSource = "IO-Link Consortium";
        _profileClassID = "Device";
      }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new ProfileHeader_t with the necessary information for the specified IODD version.
    /// </summary>
    /// <param name="ioddVersion">IODD version.</param>
    public ProfileHeader_t(IODDVersion ioddVersion) {
      SetupProfileHeader(ioddVersion);
    }
    /// <summary>
    /// Initializes a new ProfileHeader_t by parsing the input parameter.
    /// </summary>
    /// <param name="profileHeaderNode">XmlNode object, which contains the information.</param>
    public ProfileHeader_t(XmlNode profileHeaderNode)
    {
      if (profileHeaderNode == null)
        throw new System.MissingMemberException("ProfileHeader node is missing from the IODD xml file.");

      foreach (XmlNode child in profileHeaderNode.ChildNodes)
      {
        if (child.LocalName.Equals(ProfileHeader_t.ElementProfileIdentification))
          _profileIdentification = child.InnerText;
        else if (child.LocalName.Equals(ProfileHeader_t.ElementProfileRevision))
          _profileRevision = child.InnerText;
        else if (child.LocalName.Equals(ProfileHeader_t.ElementProfileName))
          _profileName = child.InnerText;
        else if (child.LocalName.Equals(ProfileHeader_t.ElementProfileSource))
          _profileSource = child.InnerText;
        else if (child.LocalName.Equals(ProfileHeader_t.ElementProfileClassID))
          _profileClassID = child.InnerText;
        else if (child.LocalName.Equals("ISO15745Reference"))
          _iso_standard = new ISOStandard_t(child);
      }
      // The version is derived only from the revision text: exactly "1.1" gives V11 and anything
      // else gives V10. A missing ProfileRevision element leaves the field null and throws here.
      if (this.ProfileRevision.Equals("1.1"))
        _ioddVersion = IODDVersion.V11;
      else
        _ioddVersion = IODDVersion.V10;
    }
    #endregion
  }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;

namespace SolvoTra.IOLink.IODD.Datatypes
{
  /// <summary>
  /// Describes the datatype with its attributes and name.
  /// </summary>
  [Serializable]
  public abstract class Datatype_t
  {
    //* Attributes

    private string _id;

    //* Constants

    /// <summary>
    /// Defines the attribute "Id".
    /// </summary>
    public const string AttributeId = "id";

    /// <summary>
    /// The name of the node.
    /// </summary>
    public const string NodeName = "Datatype";

    //* Methods

    /// <summary>
    /// Resets to the default value of this type.
    /// </summary>
    public abstract void ResetToTypeDefault();

    /// <summary>
    /// Sets raw value
    /// </summary>
    /// <param name="value">The value as byte array which should be set. This array length specified the datatype's 
    /// bitlength.</param> 
    /// <param name="ReceivedValueType">One of the ReceivedValueType enum's which defines the value source. Device
    /// value, datastorage value or default value.</param>
    /// <exception cref="System.Exception">The received 'value' can't be shorter or larger than the type's specified bitlength.</exception>
    /// <exception cref="System.ArgumentNullException">The 'value' can't be null.</exception>
    public abstract void SetRawValue(byte[] value, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue);

    /// <summary>
    /// Gets raw value
    /// </summary>
    /// <returns>The actual raw value as byte array with the length specified by the datatype's bitlength.</returns>
    public abstract byte[] GetRawValue();

    /// <summary>
    /// Gets actual raw value
    /// </summary>
    /// <returns>Returns the actual raw value.</returns>
    public abstract byte[] GetActualRawValue();

    /// <summary>
    /// Gets random value
    /// </summary>
    /// <returns>Returns a random value.</returns>
    public abstract byte[] GetRandomValue();

    /// <summary>
    /// Gets the length of the datatype in bytes.
    /// </summary>
    /// <returns>Returns the length in bytes.</returns>
    public abstract int GetLength();

    /// <summary>
    /// Gets the length of the datatype in bit.
    /// </summary>
    /// <returns>Returns the length in bit.</returns>
    public abstract int GetBitLength();

    /// <summary>
    /// Gets the datatype info.
    /// </summary>
    /// <returns>The datatype info as string.</returns>
    public abstract string GetTypeInfo();

    /// <summary>
    /// Gets the datatype additional info.
    /// </summary>
    /// <returns>The datatype additional info as string.</returns>
    public abstract string GetTypeAdditionalInfo();

    #region Getter & Setter

    /// <summary>
    /// Gets or sets the datatype's id.
    /// </summary>
    public string Id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Checks if the Id is defined.
    /// </summary>
    /// <returns>Returns true if Id isn't null or empty.</returns>
    public bool IsIdDefined()
    {
      return !string.IsNullOrEmpty(Id);
    }

    /// <summary>
    /// Gets the list of single values.
    /// </summary>
    /// <returns>The list of single values.</returns>
    public virtual List<SingleValue_t> GetSingleValues()
    {
      // Base types have no constraints; each call returns a new empty list.
      return new List<SingleValue_t>();
    }

    /// <summary>
    /// Gets the list of value ranges.
    /// </summary>
    /// <returns>The list of value ranges.</returns>
    public virtual List<ValueRange_t> GetValueRanges()
    {
      return new List<ValueRange_t>();
    }

    /// <summary>
    /// Gets the state of the current value. synchronized, modified or unknown.
    /// </summary> 
    public abstract ValueState GetValueState();

    /// <summary>
    /// Gets the state of current value regarding to data storage. upToDate, needUpdate or unknown.
    /// </summary>
    public abstract DataStorageValueState GetDataStorageValueState();

    /// <summary>
    /// Resets the actual value state. MUST!!!! ONLY called from "ValueSetter" of Variable_t
    /// </summary>
    /// <param name="valueState"></param>
    /// <param name="subindex"></param>
    public abstract void SetValueState(ValueState valueState, ushort subindex = 0);

    #endregion

    #region XML

    /// <summary>
    /// Outputs the datatype as xml.
    /// </summary>
    /// <param name="xDoc">The xml document.</param>
    /// <returns>An xml representation of the datatype.</returns>
    public virtual XmlNode ToXmlNode(XmlDocument xDoc)
    {
      XmlNode dNode = xDoc.CreateElement(NodeName);
      // attributes
      if (IsIdDefined())
      {
        // The id attribute is written only when an id is present, so a datatype without an id is
        // written without it.
        dNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, Id));
      }

      return dNode;
    }

    /// <summary>
    /// Outputs the datatype as xml.
    /// </summary>
    /// <param name="xDoc">The xml document.</param>
    /// <param name="nodeName">The xml node name.</param>
    /// <returns>An xml representation of the datatype. </returns>
    public virtual XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
    {
      // Same as the overload above, but the caller chooses the element name.
      XmlNode dNode = xDoc.CreateElement(nodeName);

      // attributes
      if (IsIdDefined())
      {
        dNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, Id));
      }

      return dNode;
    }

    #endregion

    #region Constructors

    protected Datatype_t()
    {
    }

    /// <summary>
    /// Parses the given XmlNode. Searches for the datatype attribute (id) and fills the property.
    /// </summary>
    /// <param name="node">The Xml node which should be parsed.</param>
    protected Datatype_t(XmlNode node)
    {
      // The id attribute is optional; when it is absent, Id stays null.
      XmlAttribute xId = XmlHelper.GetAttribute(node, AttributeId);
      if (xId != null)
      {
        Id = xId.Value;
      }
    }
    #endregion
  }
}

/*
 * Holds an unsigned integer value of 2 to 64 bits and moves it between three forms: the parsed
 * number, the big-endian byte array exchanged with the device, and display text with optional
 * offset, gradient and hex, binary or decimal formatting. Every user-entered value goes through
 * SetValue, which checks it against the bit-length maximum and any SingleValue or ValueRange
 * limits. Raw device bytes come in through SetRawValue. Values written by the user or received
 * from the device update ValueState, and received values also update the data-storage state, so
 * they can be compared with the copy held in data storage. An XML node constructor and ToXmlNode
 * read and write the same attributes and children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.Resources;
using System.Globalization;

namespace SolvoTra.IOLink.IODD.Datatypes
{
  /// <summary>
  /// The bit length is set directly to 2 by the default constructor and read from the XML
  /// "bitLength" attribute by the XML constructor; all byte conversions size their arrays from it.
  /// </summary>
  [Serializable]
  public sealed class UInteger_t : NumericType_t
  {
    //* Attributes

    private List<SingleValue_t> _singleValues;
    /// <summary>
    /// Together with the single-value list, this limits what SetValue accepts. When both lists are
    /// empty, any value from 0 to MaxValue is allowed.
    /// </summary>
    private List<ValueRange_t> _valueRanges;

    /// <summary>
    /// Kept within 2..64 by the BitLength setter, but the constructors assign this field directly.
    /// </summary>
    private int _bitlength;

    /// <summary>
    /// Contains the actual value.
    /// </summary>
    private ulong? _currentValue;

    /// <summary>
    /// Contains the previous value.
    /// </summary>
    private ulong? _previousValue;

    /// <summary>
    /// Contains the value currently storaged in device.
    /// </summary>
    private ulong? _dsValue;

    //* Constants

    /// <summary>
    /// Defines the attribute "Bitlength".
    /// </summary>
    public const string AttributeBitlengthName = "bitLength";

    /// <summary>
    /// Defines the minimum bitlength value.
    /// </summary>
    public const int MinimumBitlengthValue = 2;

    /// <summary>
    /// Defines the maximum bitlength value.
    /// </summary>
    public const int MaximumBitlengthValue = 64;

    //* Properties

    /// <summary>
    /// Gets the list of SingleValues.
    /// </summary>
    public List<SingleValue_t> SingleValues
    {
      get { return _singleValues; }
    }

    /// <summary>
    /// Gets the list of ValueRanges.
    /// </summary>
    public List<ValueRange_t> ValueRanges
    {
      get { return _valueRanges; }
    }

    /// <summary>
    /// Gets or sets the bitlength of the UInteger.
    /// </summary>
    /// <exception cref="System.ArgumentOutOfRangeException"></exception>
    public int BitLength
    {
      get { return _bitlength; }
      set
      {
        // The bounds are inclusive, so both 2 and 64 are accepted, and 1 or 65 throw.
        if (value >= MinimumBitlengthValue && value <= MaximumBitlengthValue)
        {
          _bitlength = value;
        }
        else
        {
          throw new ArgumentOutOfRangeException("The bitlength must be in range 2..64.");
        }
      }
    }

    /// <summary>
    /// Gets or sets the current value.
    /// </summary>
    public ulong? CurrentValue
    {
      get { return _currentValue; }
      private set
      {
        // Each assignment first moves the old value into _previousValue, so that
        // ActualizeValueState can tell whether the value really changed.
        _previousValue = CurrentValue;
        _currentValue = value;
      }
    }

    /// <summary>
    /// Gets the previous value.
    /// </summary>
    public ulong? PreviousValue
    {
      get { return _previousValue; }
    }

    /// <summary>
    /// Gets the value currently storaged in device
    /// </summary>
    public ulong? DataStorageValue
    {
      get { return _dsValue; }
    }

    /// <summary>
    /// Gets the maximum possible value.
    /// </summary>
    public ulong MaxValue
    {
      get
      {
        // 2^64 - 1 cannot be computed exactly in double, so the full width returns ulong.MaxValue
        // directly. Below that, for example, 8 bits gives 2^8 - 1 = 255.
        if (BitLength >= MaximumBitlengthValue)
        {
          return ulong.MaxValue;
        }
        return (ulong)(Math.Pow(2, BitLength) - 1);
      }
    }

    /// <summary>
    /// Gets the minimum possible value.
    /// </summary> 
    public ulong MinValue
    {
      get { return 0; }
    }

    //* Methods

    /// <summary>
    /// Resets to the default value of this type. The default value is 0.
    /// </summary>
    public override void ResetToTypeDefault()
    {
      // This goes through the CurrentValue setter, so the old value becomes PreviousValue, but
      // ValueState is not changed here.
      CurrentValue = 0;
    }

    public override SimpleDatatype_t Clone()
    {
      // The copy shares the SingleValues and ValueRanges list instances with the source and starts
      // with no current, previous or data-storage value.
      return new UInteger_t(this);
    }

    #region Getter & Setter

    public override string GetTypeInfo()
    {
      return TextResource.uintegerGetTypeInfoString;
    }

    public override string GetTypeAdditionalInfo()
    {
      return string.Format(TextResource.uintegerGetTypeAdditionalInfoString, this.BitLength.ToString());
    }

    public override bool TrySetValue(string svalue, out string errorMessage)
    {
      errorMessage = string.Empty;
      ulong value = 0;
      if (!string.IsNullOrEmpty(svalue))
      {
        // Text containing "(" is passed to ExtractSingleValueFromString before it is parsed as a
        // number.
        if (svalue.Contains("("))
        {
          svalue = ExtractSingleValueFromString(svalue);
        }


        // This is a plain ulong parse with no offset, gradient or display format, so text such as
        // "-1" or "0x10" fails here.
        if (ulong.TryParse(svalue, out value))
        {
          return SetValue(value, out errorMessage);
        }
        else
        {
          errorMessage = TextResource.valueFormatErrorString;
          return false;
        }
      }
      else
      {
        errorMessage = TextResource.valueCannotBeNullErrorString;
        return false;
      }
    }

    public override List<SingleValue_t> GetSingleValues()
    {
      return _singleValues;
    }

    public override List<ValueRange_t> GetValueRanges()
    {
      return _valueRanges;
    }

    public bool SetValue(ulong uivalue, out string errorMessage)
    {
      errorMessage = string.Empty;
      // The bit-length bounds are checked first. For example, with 8 bits the value 300 fails here
      // with the out-of-range message before any list is looked at.
      if (uivalue >= MinValue && uivalue <= MaxValue)
      {
        // With no SingleValue and no ValueRange defined, any value within the bit-length bounds is
        // stored.
        if (SingleValues.Count == 0 && ValueRanges.Count == 0)
        {
          CurrentValue = uivalue;
          ActualizeValueState();
          return true;
        }
        // Otherwise the value must equal a single value or lie inside a range, bounds included.
        // For example, with range 10..20 and single value 0, both 15 and 0 are accepted, and 5
        // falls through to the single-value/range error.
        if (IsSingleValue(uivalue) || IsInRange(uivalue))
        {
          CurrentValue = uivalue;
          ActualizeValueState();
          return true;
        }
        errorMessage = TextResource.uintegerSingleValueValueRangeErrorString;
      }
      else
      {
        errorMessage = TextResource.valueIsOutOfRangeErrorString;
        return false;
      }
      return false;
    }

    public override string GetValue()
    {
      if (CurrentValue == null)
      {
        return UnkownValue;
      }
      else
      {
        // With a non-null nullable this gives the number in decimal.
        return CurrentValue.ToString() ?? UnkownValue;
      }
    }

    public override string GetActualValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)                     
    {
      if (ActualValue == null)
      {
        return UnkownValue;
      }
      else
      {
        // ActualValue holds the raw bytes last confirmed, either by SetRawValue with a device
        // value or by SetValueState(Synchornized). It is decoded here, not CurrentValue, so
        // unconfirmed edits are not shown.
        ulong tmpValue = ByteArrayToUInteger(ActualValue);
        SingleValue_t tmpactual = SingleValues.Find(x => x.ToUInt64() == tmpValue);
        string actualValue = UInteger_t.ApplyFormatting(tmpValue, displayFormat, offset, gradient);
        // A matching named single value is shown as "Name (text)", for example "Off (0)".
        if (tmpactual != null && tmpactual.NameIsDefined())
        {
          return string.Format("{0} ({1})", tmpactual.Name.Value, actualValue);
        }
        else
        {
          return actualValue;
        }
      }
    }

    /// <summary>
    /// Sets raw value
    /// </summary>
    /// <param name="value">The value as byte array which should be set. This array length specified the datatype's 
    /// bitlength.</param> 
    /// <param name="ReceivedValueType">One of the ReceivedValueType enum's which defines the value source. Device
    /// value, datastorage value or default value.</param>
    /// <exception cref="System.Exception">The received 'value' can't be shorter or larger than the type's specified bitlength.</exception>
    /// <exception cref="System.ArgumentNullException">The 'value' can't be null.</exception>
    public override void SetRawValue(byte[] value, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
    {
      int bytelength = Utility.ConvertBitlengthToByte(BitLength);
      if (value == null)
      {
        throw new ArgumentNullException("The 'value' can't be null.");
      }
      // The array length must equal the length derived from BitLength. For example, if that gives
      // 2 bytes, a 3-byte array throws.
      if (value.Length == bytelength)
      {
        ulong _value = ByteArrayToUInteger(value);
        switch (ReceivedValueType)
        {
          // Only a device value updates CurrentValue and ActualValue and marks the value
          // Synchornized. Every other source only records the data-storage copy.
          case ReceivedValueType.DeviceValue:
            CurrentValue = _value;
            ActualValue = value;
            ValueState = ValueState.Synchornized;
            break;
          default:
            _dsValue = _value;
            break;
        }
        // This runs for both sources, so the data-storage state is re-evaluated whichever copy
        // changed.
        ActualizeDataStorageValueState();
      }
      else
      {
        throw new Exception(String.Format("The data length ({2}byte) is shorter or larger than the type's specified bitlength {0}bit ({1}byte)", BitLength.ToString(), bytelength.ToString(), value.Length.ToString()));
      }
    }

    public override byte[] GetRawValue()
    {
      byte[] value = new byte[Utility.ConvertBitlengthToByte(BitLength)];
      // With no current value, a zero-filled array of the type's byte length is returned.
      if (CurrentValue != null)
      {
        return UIntegerToByteArray((ulong)CurrentValue);
      }
      else
      {
        return value;
      }
    }

    public override byte[] GetRandomValue()
    {
      // The choice is fixed, not random: the lower bound of the first range, else the first single
      // value, else MaxValue. Each of these is allowed by SetValue.
      if(ValueRanges.Count > 0)
      {
        return UIntegerToByteArray(ValueRanges[0].LowerValueToUInt64());
      } 
      else if(SingleValues.Count > 0)
      {
        return UIntegerToByteArray(SingleValues[0].ToUInt64());
      } 
      else
      {
        return UIntegerToByteArray(MaxValue);
      }
    }

    public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
    {
      XmlNode uNode = xDoc.CreateElement(nodeName);
      // attributes
      if (IsIdDefined())
      {
        uNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, Datatype_t.AttributeId, Id));
      }
      // bitLength is always written, even though Id is optional, because the XML constructor
      // throws without it.
      uNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, UInteger_t.AttributeBitlengthName, BitLength.ToString()));

      // single values
      foreach (SingleValue_t value in SingleValues)
      {
        uNode.AppendChild(value.ToXmlNode(xDoc));
      }

      // value ranges
      foreach (ValueRange_t range in ValueRanges)
      {
        uNode.AppendChild(range.ToXmlNode(xDoc));
      }

      return uNode;
    }

    public override string GetFormattedValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
    {
      if (CurrentValue == null)
      {
        return UnkownValue;
      }
      else
      {
        // The nullable comparison is false while CurrentValue is null, but the null case has
        // already returned above.
        SingleValue_t svalue = SingleValues.Find(x => x.ToUInt64() == CurrentValue);
        string pvalue = UInteger_t.ApplyFormatting((ulong)CurrentValue, displayFormat, offset, gradient);
        if (svalue != null && svalue.NameIsDefined())
        {
          return string.Format("{0} ({1})", svalue.Name.Value, pvalue);
        }
        else
        {
          return pvalue;
        }
      }
    }

    public override string GetDataStorageValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)        
    {
      if (DataStorageValue == null)
      {
        return UnkownValue;
      }
      else
      {
        string pvalue = DataStorageValue.ToString();
        SingleValue_t svalue = SingleValues.Find(x => x.ToUInt64() == DataStorageValue);

        // The number is formatted the same way as GetFormattedValue, but from the data-storage
        // copy.
        pvalue = UInteger_t.ApplyFormatting((ulong)DataStorageValue, displayFormat, offset, gradient);

        if (svalue != null && svalue.NameIsDefined())
        {
          return string.Format("{0} ({1})", svalue.Name.Value, pvalue);
        }
        else
        {
          return pvalue;
        }
      }
    }

    public override bool TrySetFormattedValue(string svalue, out string errorMessage, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)           
    {
      errorMessage = string.Empty;

      bool success = false;
      if (!string.IsNullOrEmpty(svalue))
      {
        if (svalue.Contains("("))
        {
          svalue = ExtractSingleValueFromString(svalue);
        }

        // Spaces are removed and commas become dots, so "1 234,5" is parsed as 1234.5 in the
        // invariant culture.
        string sValueString = svalue.Replace(" ", string.Empty);        
        sValueString = sValueString.Replace(",", ".");

        // Any offset or gradient takes precedence over the display format. The input is treated as
        // a scaled decimal number, and this inverts ApplyFormatting.
        if (offset != 0 || gradient != 1)
        {
          decimal val;
          if (decimal.TryParse(sValueString, NumberStyles.Float, CultureInfo.InvariantCulture, out val))
          {
            // For example, offset 1 and gradient 0.5 turn the input "6.0" into (6 - 1) / 0.5 = 10.
            decimal tmpval = (val - offset) / gradient;

            // unsigned can't be negative!!
            if (tmpval >= 0)
            {
              // Halves round away from zero, so 2.5 becomes 3. The cast below is only reached
              // after the ulong range check.
              decimal rounded = Math.Round(tmpval, 0, MidpointRounding.AwayFromZero);
              if (rounded > ulong.MaxValue)
              {
                errorMessage = TextResource.valueIsOutOfRangeErrorString;
                return false;
              }
              ulong value = (ulong)rounded;
              success = SetValue(value, out errorMessage);
            }
            else
            {
              errorMessage = TextResource.unsignedIntegerCannotSetNegativeValueErrorString;
              return false;
            }
          }
          else
          {
            errorMessage = TextResource.valueCannotBeParsedToNumberErrorString;
            return false;
          }
        }
        else if (displayFormat != null && displayFormat.Format == DisplayFormats_t.Bin)
        {
          // For example, "0b101" becomes "101", which parses as 5. Conversion failures are caught
          // below and reported as an error message.
          sValueString = sValueString.Replace("0b", string.Empty);
          try
          {
            ulong value = Convert.ToUInt64(sValueString, 2);
            success = SetValue(value, out errorMessage);
          }
          catch
          {
            errorMessage = TextResource.valueCannotBeConvertedToNumberErrorString;
            return false;
          }
        }
        else if (displayFormat != null && displayFormat.Format == DisplayFormats_t.Hex)
        {
          // For example, "0xFF" becomes "FF", which parses as 255.
          sValueString = sValueString.Replace("0x", string.Empty);
          ulong value;
          if (ulong.TryParse(sValueString, NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value))
          {
            return SetValue(value, out errorMessage);
          }
          else
          {
            errorMessage = TextResource.valueCannotBeParsedToNumberErrorString;
            return false;
          }
        }
        else
        {
          ulong value;
          if (ulong.TryParse(sValueString, out value))
          {
            return SetValue(value, out errorMessage);
          }
          else
          {
            errorMessage = TextResource.valueCannotBeParsedToNumberErrorString;
            return false;
          }
        }
      }
      else
      {
        errorMessage = TextResource.valueCannotBeNullErrorString;
        return false;
      }
      // Only the binary branch reaches this line. Every other path has already returned.
      return success;
    }

    /// <summary>
    /// Gets the length of the datatype in bytes.
    /// </summary>
    /// <returns>Returns the length in bytes.</returns>
    public override int GetLength()
    {
      // The byte count is rounded up, for example 12 bits gives (12 + 7) / 8 = 2 bytes.
      return (BitLength + 7) / 8;
    }

    /// <summary>
    /// Gets the length of the datatype in bit.
    /// </summary>
    /// <returns>Returns the length in bit.</returns>
    public override int GetBitLength()
    {
      return BitLength;
    }

    public override byte[] ConvertToByteArray(string value)
    {
      if (value == null)
      {
        throw new ArgumentNullException(value);
      }
      ulong number = 0;
      int len = Utility.ConvertBitlengthToByte(BitLength);
      byte[] data = new byte[len];

      // Text that does not parse returns the zero-filled array instead of throwing.
      if (ulong.TryParse(value, out number))
      {
        // Bytes are written most significant first. For example, with a 2-byte length, 0x1234
        // gives {0x12, 0x34}. Higher bytes that do not fit are dropped.
        int i = (len - 1) * 8;
        for (int j = 0; j < data.Length; j++)
        {
          data[j] = (byte)(number >> i);
          i -= 8;
        }
        return data;
      }
      else
      {
        return data;
      }
    }

    /// <summary>
    /// Converts a button value into a byte array. (Button values are integer or string). ConvertButtonValueToByteArray(...) and ConvertToByteArray(...) are not equal.
    /// It's necessary to have both methods.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public override byte[] ConvertButtonValueToByteArray(string value)
    {
      return ConvertToByteArray(value);
    }

    /// <summary>
    /// Resets the actual value state. MUST!!!! ONLY called from "ValueSetter" of Variable_t
    /// </summary>
    /// <param name="valueState"></param>
    /// <param name="subindex"></param>
    public override void SetValueState(ValueState valueState, ushort subindex = 0)
    {
      if (valueState == ValueState.Synchornized)
      {
        // Confirming synchronization copies the current value into ActualValue, so GetActualValue
        // then shows it.
        ActualValue = GetRawValue();
      }
      ValueState = valueState;
      // The data-storage state is recomputed because it depends on ValueState being Synchornized.
      ActualizeDataStorageValueState();
    }

    /// <summary>
    /// Applies the display formatting to the value and returns it.
    /// </summary>
    /// <param name="value">The numeric value.</param>
    /// <param name="displayFormat">The display format.</param>
    /// <param name="offset">The offset.</param>
    /// <param name="gradient">The gradient.</param>
    /// <returns>The formatted value.</returns>
    public static string ApplyFormatting(ulong value, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
    {
      // Both NoFormat and Dec show decimal text. With scaling, for example, value 10, gradient 0.5
      // and offset 1 give "6.0".
      if (displayFormat == null || displayFormat.Format == DisplayFormats_t.NoFormat || displayFormat.Format == DisplayFormats_t.Dec)
      {
        if (offset != 0 || gradient != 1)
        {
          return ((decimal)value * gradient + offset).ToString(CultureInfo.InvariantCulture);
        }
        else
        {
          return value.ToString();
        }
      }
      else if (displayFormat.Format == DisplayFormats_t.DecX)
      {
        if (offset != 0 || gradient != 1)
        {
          // The scaled value is passed through Utility.TruncateDecimal with the format's
          // DecimalPrecision. Without scaling, the plain integer is shown.
          return Utility.TruncateDecimal(((decimal)value * gradient + offset), displayFormat.DecimalPrecision).ToString(CultureInfo.InvariantCulture);
        }
        else
        {
          return value.ToString();
        }
      }
      else if (displayFormat.Format == DisplayFormats_t.Hex)
      {
        // "X2" pads to at least two hex digits: 5 gives "0x05", 255 gives "0xFF" and 4096 gives
        // "0x1000".
        return string.Format("0x{0}", value.ToString("X2"));
      }
      else if (displayFormat.Format == DisplayFormats_t.Bin)
      {
        // For example, 5 gives "0b101".
        return string.Format("0b{0}", Convert.ToString((long)value, 2));
      }
      else
      {
        return string.Empty;
      }
    }

    //* Private Methods

    private byte[] UIntegerToByteArray(ulong value)
    {
      int len = Utility.ConvertBitlengthToByte(BitLength);
      byte[] data = new byte[len];
      // This uses the same most-significant-first layout as ConvertToByteArray, so
      // ByteArrayToUInteger reverses it.
      int i = (len - 1) * 8;
      for (int j = 0; j < data.Length; j++)
      {
        data[j] = (byte)(value >> i);
        i -= 8;
      }
      return data;
    }

    private ulong ByteArrayToUInteger(byte[] data)
    {
      int shiftBitCount = 0;
      ulong value = 0;
      // The last byte is the least significant. For example, {0x12, 0x34} gives 0x1234.
      for (int i = data.Length - 1; i >= 0; i--)
      {
        value |= (ulong)data[i] << shiftBitCount;
        shiftBitCount += 8;
      }
      return value;
    }

    private bool IsInRange(ulong value)
    {
      // Both range bounds are inclusive.
      return ValueRanges.Exists(x => x.LowerValueToUInt64() <= value && x.UpperValueToUInt64() >= value);
    }

    private bool IsSingleValue(ulong value)
    {
      return SingleValues.Exists(x => x.ToUInt64() == value);
    }

    private void ActualizeValueState()
    {
      // A first value, or one that differs from the previous one, sets Modified. Writing the same
      // value again leaves ValueState as it was.
      if (PreviousValue == null)
      {
        ValueState = ValueState.Modified;
      }
      else if (CurrentValue != PreviousValue)
      {
        ValueState = ValueState.Modified;
      }
    }

    /// <summary>
    /// Determines if DsValueState stausus displays Dsupload or NeedUpdate
    /// </summary>
    /// <remarks>
    /// Implemented for DATA STORAGE
    /// </remarks> 
    private void ActualizeDataStorageValueState()
    {
      // The device value is compared with the stored copy only while it is synchronized. For
      // example, a current value of 5 with a stored value of 5 is UpToDate, and with a stored
      // value of 7 it is NeedUpdate.
      if (ValueState == ValueState.Synchornized && CurrentValue != null)
      {
        if (_dsValue != null)
        {
          if (CurrentValue == _dsValue)
          {
            DsValueState = DataStorageValueState.UpToDate;
          }
          else
          {
            DsValueState = DataStorageValueState.NeedUpdate;
          }
        }
        else
        {
          DsValueState = DataStorageValueState.Unknown;
        }
      }
      else if (_dsValue != null)
      {
        DsValueState = DataStorageValueState.UpToDate;
      }
    }

    #endregion

    #region Constructor

    public UInteger_t()
      : base()
    {
      // The default uses the minimum bit length, with both constraint lists empty.
      _bitlength = 2;
      _singleValues = new List<SingleValue_t>();
      _valueRanges = new List<ValueRange_t>();
    }

    /// <summary>
    /// Creates a copy of the given object.
    /// </summary>
    /// <param name="objectToClone">The object which should be cloned.</param>
    public UInteger_t(UInteger_t objectToClone)
    {
      this._bitlength = objectToClone.BitLength;
      this._singleValues = objectToClone.SingleValues;
      this._valueRanges = objectToClone.ValueRanges;
    }

    /// <summary>
    /// Creates a new instance of the UInteger\_t class based on the XmlNode and fills the properties
    /// with the values of the xml node.
    /// </summary>
    /// <param name="uintegerNode">The uinteger xml node.</param>
    /// <exception cref="System.MissingFieldException">The 'bitLength' attribute is missing in the uinteger node.</exception>
    /// <exception cref="System.ArgumentOutOfRangeException"></exception>
    public UInteger_t(XmlNode uintegerNode)
      : base(uintegerNode)
    {
      _singleValues = new List<SingleValue_t>();
      _valueRanges = new List<ValueRange_t>();

      XmlAttribute xBitLength = XmlHelper.GetAttribute(uintegerNode, AttributeBitlengthName);
      if (xBitLength == null)
      {
        // Without bitLength the node cannot be sized, so construction stops here.
        throw new MissingFieldException("The 'bitLength' attribute is missing in the node {0}.", uintegerNode.LocalName);
      }

      // Assigning through the setter makes a value outside 2..64 throw
      // ArgumentOutOfRangeException, and non-numeric text makes Convert throw.
      BitLength = System.Convert.ToInt32(xBitLength.Value);

      // Children are matched by local name. Any element other than SingleValue or ValueRange is
      // ignored.
      foreach (XmlNode node in uintegerNode.ChildNodes)
      {
        if (node.LocalName.Equals("SingleValue"))
        {
          SingleValues.Add(new SingleValue_t(node));
        }
        else if (node.LocalName.Equals("ValueRange"))
        {
          ValueRanges.Add(new ValueRange_t(node));
        }
      }
    }

    #endregion
  }
}

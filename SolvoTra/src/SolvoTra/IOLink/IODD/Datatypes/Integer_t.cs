using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

namespace SolvoTra.IOLink.IODD.Datatypes
{
   /// <summary>
   /// Represent a simple datatype with the xml strucuture "&lt;Datatype xsi:type="IntegerT" bitLength="4" id="IntegerT1">".
   /// <para>
   /// Inherrited from NumericType_t
   /// </para>
   /// </summary>
   [Serializable]
   public sealed class Integer_t : NumericType_t
   {
      #region Fieds
      /// <summary>
      /// Entries read from SingleValue child nodes; when this and ValueRanges are both empty, any
      /// value within MinValue..MaxValue is accepted.
      /// </summary>
      private List<SingleValue_t> _singleValues;
      private List<ValueRange_t> _valueRanges;
      private int _bitlength;
      /// <summary>
      /// Null means no value has been set or received yet; GetValue and the formatting methods then
      /// return UnkownValue.
      /// </summary>
      private Nullable<long> _currentValue;
      private Nullable<long> _previousValue; //store the previous value needed for determining the value state
      private Nullable<long> _dsValue; //store the data storage value

      #region const
      public const string AttributeBitlengthName = "bitLength";
      public const int MinimumBitlengthValue = 2;
      public const int MaximumBitlengthValue = 64;
      #endregion // const
      #endregion // Fields

      #region Properties
      public List<SingleValue_t> SingleValues
      {
         get
         {
            return _singleValues;
         }
      }

      public List<ValueRange_t> ValueRanges
      {
         get
         {
            return _valueRanges;
         }
      }

      /// <summary>
      /// Representaion of the datatype's size in bit.
      /// </summary>
      public int BitLength
      {
         get
         {
            return _bitlength;
         }
         set
         {
            if (value >= MinimumBitlengthValue && value <= MaximumBitlengthValue)
            {
               _bitlength = value;
            }
            else
            {
               // Reached from the XML constructor when the bitLength attribute is outside 2..64,
               // so such a node cannot be loaded.
               throw new ArgumentOutOfRangeException("The bitlength must be in range 2..64.");
            }
         }
      }

      /// <summary>
      /// The current integer value.
      /// <para>
      /// Before setting a new value, the old value is saved to the PreviouseValue property.
      /// </para>
      /// </summary>
      public Nullable<long> CurrentValue
      {
         get
         {
            return _currentValue;
         }
         private set
         {
            // Read before the assignment so PreviousValue holds the old value; ActualizeValueState
            // compares the two after every set.
            _previousValue = CurrentValue;
            _currentValue = value;
         }
      }

      /// <summary>
      /// The previous value.
      /// </summary>
      public Nullable<long> PreviousValue
      {
         get
         {
            return _previousValue;
         }
      }

      public Nullable<long> DataStorageValue
      {
         get
         {
            return _dsValue;
         }
      }

      /// <summary>
      /// Largest possible value based on the specified bitlength.
      /// </summary>
      public long MaxValue
      {
         get
         {
            // Two's complement upper bound, e.g. BitLength 8 gives 256 / 2 - 1 = 127. The math
            // uses unsigned integer shifts, so it stays exact for every bitlength up to 64.
            return (long)((1UL << (BitLength - 1)) - 1);
         }
      }

      /// <summary>
      /// Least possible value based on the specified bitlength.
      /// </summary>
      public long MinValue
      {
         get
         {
            // Two's complement lower bound, e.g. BitLength 8 gives -(256 / 2) = -128, BitLength 4
            // gives -8.
            return (long)(-(Math.Pow(2.0, BitLength) / 2));
         }
      }
      #endregion // Properties

      #region Methods
      public override void ResetToTypeDefault()
      {
         // Goes through the CurrentValue setter, so PreviousValue takes the old value, but
         // ValueState is left unchanged here.
         CurrentValue = 0;
      }

      /// <summary>
      /// Clones this object.
      /// </summary>
      /// <returns>Returns a new identical object.</returns>
      public override SimpleDatatype_t Clone()
      {
         return new Integer_t(this);
      }

      /// <summary>
      /// Sets the value state and if neccessaray the data storage state.
      /// </summary>
      /// <param name="valueState">The value state.</param>
      /// <param name="subindex">Parameter subindex.</param>
      public override void SetValueState(ValueState valueState, UInt16 subindex = 0)
      {
         if (valueState == ValueState.Synchornized)
         {
            // On Synchronized the raw bytes of CurrentValue become ActualValue, so what is shown
            // as the device value matches what was just written.
            ActualValue = GetRawValue();
         }

         ValueState = valueState;
         // Must run after ValueState is set, because the data storage state depends on whether the
         // value is Synchronized.
         ActualizeDataStorageValueState();
      }

      /// <summary>
      /// Returns the type information in a string.
      /// </summary>
      /// <returns>returns the type information</returns>
      public override string GetTypeInfo()
      {
         return TextResource.integerGetTypeInfoString;
      }

      public override string GetTypeAdditionalInfo()
      {
         return String.Format(TextResource.integerGetTypeAdditionalInfoString, BitLength.ToString());
      }

      /// <summary>
      /// Get the single values.
      /// </summary>
      /// <returns>Returns the single values.</returns>
      public override List<SingleValue_t> GetSingleValues()
      {
         return _singleValues;
      }

      /// <summary>
      /// Get the value ranges.
      /// </summary>
      /// <returns>Returns the value ranges.</returns>
      public override List<ValueRange_t> GetValueRanges()
      {
         return _valueRanges;
      }

      /// <summary>
      /// Sets a new value. If successful, update the value state.
      /// </summary>
      /// <param name="svalue">The new value to set in string format.</param>
      /// <param name="errorMessage">A detailed error message if the operation was unsuccessful.</param>
      /// <returns>Returns true if successful, otherwise false.</returns>
      public override bool TrySetValue(string svalue, out string errorMessage)
      {
         errorMessage = String.Empty;
         long lvalue = 0;

         if (!string.IsNullOrEmpty(svalue))
         {
            //extract value from combined format values
            //eg: Post Operational (16) -> errorvalue is extracted from the strins
            if (svalue.Contains("("))
            {
               // A display string such as "Post Operational (16)" is cut down to the number in the
               // last parentheses before it is parsed.
               svalue = ExtractSingleValueFromString(svalue);
            }

            //check if the given string can be converted to an integer value
            if (Int64.TryParse(svalue, out lvalue))
            {
               //check if the given lvalue is out of range
               if (lvalue >= MinValue && lvalue <= MaxValue)
               {
                  //check if the given lvalue is represented as single or range value, if yes set it
                  if (SingleValues.Count == 0 && ValueRanges.Count == 0)
                  {
                     CurrentValue = lvalue;
                     ActualizeValueState();
                     return true;
                  }
                  else if (IsSingleValue(lvalue) || IsInRange(lvalue))
                  {
                     CurrentValue = lvalue;
                     ActualizeValueState();
                     return true;
                  }
                  else
                  {
                     errorMessage = TextResource.integerSingleValueValueRangeErrorString;
                     return false;
                  }
               }
               else
               {
                  errorMessage = TextResource.valueIsOutOfRangeErrorString;
                  return false;
               }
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

      /// <summary>
      /// Same checks as TrySetValue for a number that is already parsed; TrySetFormattedValue
      /// funnels every format through here.
      /// </summary>
      public bool SetValue(long ivalue, out string errorMessage)
      {
         errorMessage = String.Empty;

         //check if the given lvalue is out of range
         if (ivalue >= MinValue && ivalue <= MaxValue)
         {
            //check if the given lvalue is represented as single or range value, if yes set it
            if (SingleValues.Count == 0 && ValueRanges.Count == 0)
            {
               CurrentValue = ivalue;
               ActualizeValueState();
               return true;
            }
            else if (IsSingleValue(ivalue) || IsInRange(ivalue))
            {
               CurrentValue = ivalue;
               ActualizeValueState();
               return true;
            }
            else
            {
               errorMessage = TextResource.singleValueValueRangeErrorString;
               return false;
            }
         }
         else
         {
            errorMessage = TextResource.valueIsOutOfRangeErrorString;
            return false;
         }
      }

      public override string GetValue()
      {
         if (CurrentValue != null)
         {
            return CurrentValue.ToString();
         }
         else
         {
            return UnkownValue;
         }
      }

      public override string GetActualValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
      {
         if (ActualValue != null)
         {
            // ActualValue is the raw device bytes; they are decoded each time with sign extension
            // to BitLength.
            Int64 tmpValue = ByteArrayToInteger(ActualValue);
            // Find returns the first match, so when single values are duplicated the first name
            // wins.
            SingleValue_t value = SingleValues.Find(x => x.ToInt64() == tmpValue);

            string formattedValue = ApplyFormatting(tmpValue, displayFormat, offset, gradient);

            if (value != null && value.NameIsDefined())
            {
               return string.Format("{0} ({1})", value.Name.Value, formattedValue);
            }
            else
            {
               return formattedValue;
            }
         }
         else
         {
            return UnkownValue;
         }
      }

      public override void SetRawValue(Byte[] value, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
      {
         //calculate the number of bytes needed to store the specified bits
         int nrOfBytes = Utility.ConvertBitlengthToByte(BitLength);

         if (value != null)
         {
            // The length must match exactly; a shorter or longer buffer throws instead of being
            // padded or cut.
            if (value.Length == nrOfBytes)
            {
               Int64 ivalue = ByteArrayToInteger(value);

               // A device read replaces the current and actual values and marks the value
               // Synchronized; a data storage read only updates _dsValue.
               if (ReceivedValueType == ReceivedValueType.DeviceValue)
               {
                  // Storing through the setter moves the old value into PreviousValue.
                  CurrentValue = ivalue; //the underlying type long has always 8 byte, the actual (raw) byte amount is lost!!
                  ActualValue = value;
                  ValueState = ValueState.Synchornized;
               }
               else
               {
                  _dsValue = ivalue;
               }

               // Runs after both kinds of read, so a fresh device value or a fresh stored value is
               // compared again.
               ActualizeDataStorageValueState();
            }
            else
            {
               //the size of the value-data does not fit the needed bit size of the type
               throw new Exception(String.Format("The data length ({2}byte) is shorter or larger than the type's specified bitlength {0}bit ({1}byte)", BitLength.ToString(), nrOfBytes.ToString(), value.Length.ToString()));
            }
         }
         else
         {
            throw new ArgumentNullException("The 'value' can't be null.");
         }
      }

      /// <summary>
      /// Gets the value according to IO-Link specification.
      /// ex.4bit = msbbbb, 8bit = bbbbbbbb
      /// </summary>
      /// <returns>Return the value as byte array.</returns>
      public override Byte[] GetRawValue()
      {
         Byte[] rawValue = new byte[Utility.ConvertBitlengthToByte(BitLength)];

         if (CurrentValue != null)
         {
            // Only the low bytes that fit BitLength are kept, most significant byte first.
            return IntegerToByteArray(CurrentValue.Value);
         }
         else
         {
            // Length matches the one GetRawValue returns for a set value, so callers always get
            // ConvertBitlengthToByte(BitLength) bytes.
            return rawValue; //if the value is null, return a 0-filled array
         }
      }

      public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
      {
         XmlNode node = xDoc.CreateElement(nodeName);

         node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeBitlengthName, BitLength.ToString()));

         if (IsIdDefined())
         {
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, Id));
         }

         foreach (SingleValue_t singleValue in SingleValues)
         {
            node.AppendChild(singleValue.ToXmlNode(xDoc));
         }

         foreach (ValueRange_t valueRange in ValueRanges)
         {
            node.AppendChild(valueRange.ToXmlNode(xDoc));
         }


         return node;
      }

      public override string GetFormattedValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
      {
         if (CurrentValue != null)
         {
            SingleValue_t value = SingleValues.Find(x => x.ToInt64() == CurrentValue.Value);
            string formattedValue = ApplyFormatting(CurrentValue.Value, displayFormat, offset, gradient);
            if (value != null && value.NameIsDefined())
            {
               return string.Format("{0} ({1})", value.Name.Value, formattedValue);
            }
            else
            {
               return formattedValue;
            }
         }

         return UnkownValue;
      }

      public override string GetDataStorageValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
      {
         if (DataStorageValue != null)
         {
            String displayval = DataStorageValue.Value.ToString();
            SingleValue_t value = SingleValues.Find(x => x.ToInt64() == DataStorageValue.Value);

            // The plain ToString result above is always replaced here; only this formatted text is
            // returned.
            displayval = ApplyFormatting(DataStorageValue.Value, displayFormat, offset, gradient);

            if (value != null && value.NameIsDefined())
            {
               return string.Format("{0} ({1})", value.Name.Value, displayval);
            }
            else
            {
               return displayval;
            }
         }
         else
         {
            return UnkownValue;
         }
      }

      public override bool TrySetFormattedValue(string svalue, out string errorMessage, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
      {
         errorMessage = String.Empty;

         if (!string.IsNullOrEmpty(svalue))
         {
            //extract value from combined format values
            //eg: Post Operational (16) -> errorvalue is extracted from the strins
            if (svalue.Contains("("))
            {
               svalue = ExtractSingleValueFromString(svalue);
            }

            // Spaces are removed and a comma becomes a dot, so "1 234,5" parses as 1234.5 with the
            // invariant culture.
            svalue = svalue.Replace(" ", string.Empty);
            svalue = svalue.Replace(",", ".");

            string tmpDataFormat = svalue;

            // Scaling takes priority over hex or binary: with an offset or gradient the input is
            // always read as a decimal number.
            if (offset != 0 || gradient != 1)
            {
               decimal dvalue;
               long lvalue;
               if (decimal.TryParse(svalue, NumberStyles.Float, CultureInfo.InvariantCulture, out dvalue))
               {
                  // Inverse of ApplyFormatting's value * gradient + offset, rounded half away from
                  // zero, e.g. input 23.45, offset 0, gradient 0.1 gives 234.5, rounded to 235.
                  decimal rounded = Math.Round((dvalue - offset) / gradient, 0, MidpointRounding.AwayFromZero);
                  if (rounded < long.MinValue || rounded > long.MaxValue)
                  {
                     errorMessage = TextResource.valueIsOutOfRangeErrorString;
                     return false;
                  }
                  lvalue = (long)rounded;
                  return SetValue(lvalue, out errorMessage);
               }
               else
               {
                  errorMessage = TextResource.valueCannotBeParsedToNumberErrorString;
                  return false;
               }
            }
            else
            {
               //formatting
               if (displayFormat != null && displayFormat.Format == DisplayFormats_t.Bin)
               {
                  // Removes the prefix that ApplyFormatting writes for Bin, so a shown value can
                  // be typed back unchanged.
                  tmpDataFormat = tmpDataFormat.Replace("0b", string.Empty);
                  try
                  {
                     // Convert.ToInt64 with base 2 throws on other digits or more than 64 bits,
                     // which the catch turns into an error message.
                     long lvalue = Convert.ToInt64(tmpDataFormat, 2);
                     return SetValue(lvalue, out errorMessage);
                  }
                  catch
                  {
                     errorMessage = TextResource.valueCannotBeConvertedToNumberErrorString;
                     return false;
                  }
               }
               else if (displayFormat != null && displayFormat.Format == DisplayFormats_t.Hex)
               {
                  // Removes the prefix that ApplyFormatting writes for Hex.
                  tmpDataFormat = tmpDataFormat.Replace("0x", string.Empty);
                  long lvalue;
                  // HexNumber reads the digits as a raw 64-bit pattern; a value that sets bit 63,
                  // such as FFFFFFFFFFFFFFFF, becomes negative.
                  if (Int64.TryParse(tmpDataFormat, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out lvalue))
                  {
                     return SetValue(lvalue, out errorMessage);
                  }
                  else
                  {
                     errorMessage = TextResource.valueCannotBeParsedToNumberErrorString;
                     return false;
                  }
               }
               else
               {
                  long lvalue;
                  if (Int64.TryParse(tmpDataFormat, out lvalue))
                  {
                     return SetValue(lvalue, out errorMessage);
                  }
                  else
                  {
                     errorMessage = TextResource.valueCannotBeParsedToNumberErrorString;
                     return false;
                  }
               }
            }
         }
         else
         {
            errorMessage = TextResource.valueCannotBeNullErrorString;
            return false;
         }

      }

      public override int GetLength()
      {
         // Rounds up to whole bytes, e.g. 12 bits -> (12 + 7) / 8 = 2.
         return (BitLength + 7) / 8;
      }

      public override int GetBitLength()
      {
         return BitLength;
      }

      public override Byte[] ConvertToByteArray(string value)
      {
         if (value != null)
         {
            long numValue = 0;
            // The input is truncated to this many bytes, most significant byte first; when the
            // text does not parse, a zero-filled array of this length is returned.
            int arrayLength = Utility.ConvertBitlengthToByte(BitLength);
            Byte[] byteArr = new Byte[arrayLength];

            if (Int64.TryParse(value, out numValue))
            {
               int shiftBits = (arrayLength - 1) * 8;
               for (int i = 0; i < byteArr.Length; i++)
               {
                  // Shifts the value's top byte down first, e.g. 2 bytes and value 0x1234 give
                  // 0x12 then 0x34.
                  byteArr[i] = (Byte)(numValue >> shiftBits);
                  shiftBits -= 8;
               }

               return byteArr;
            }
            else
            {
               return byteArr;
            }
         }
         else
         {
            throw new ArgumentNullException(value);
         }
      }

      public override Byte[] ConvertButtonValueToByteArray(string value)
      {
         return ConvertToByteArray(value);
      }

      public override Byte[] GetRandomValue()
      {
         // Produces a sample value that passes validation: the lower end of the first range, else
         // the first single value, else MaxValue.
         if (ValueRanges.Count > 0)
         {
            return IntegerToByteArray(ValueRanges[0].LowerValueToInt64());
         }
         else if (SingleValues.Count > 0)
         {
            return IntegerToByteArray(SingleValues[0].ToInt64());
         }

         return IntegerToByteArray(MaxValue);
      }

      /// <summary>
      /// Apply the display format and offset and gradient to the given value.
      /// </summary>
      /// <param name="value">value to apply observe</param>
      /// <param name="displayFormat">displayFormat entry found in passed device process data</param>
      /// <param name="offset">offset obtained from passed device process data</param>
      /// <param name="gradient">gradient passed device process data</param>
      /// <returns></returns>
      public static string ApplyFormatting(long value, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
      {
         // Empty and Dec share the plain integer path below; any other format the cases below
         // don't handle gives an empty string.
         if (displayFormat != null && displayFormat.Format != DisplayFormats_t.Empty && displayFormat.Format != DisplayFormats_t.Dec)
         {
            //we have values like 23.4 and 0x3f and 0b0101
            if (displayFormat.Format == DisplayFormats_t.DecX)
            {
               if (offset != 0 || gradient != 1)
               {
                  // Scaled display value, e.g. raw 235, gradient 0.1, offset 0 gives 23.5, then
                  // truncated to DecimalPrecision digits.
                  decimal valueWithOffsetAndGradient = (decimal)value * gradient + offset;
                  return Utility.TruncateDecimal(valueWithOffsetAndGradient, displayFormat.DecimalPrecision).ToString(CultureInfo.InvariantCulture);
               }
               else
               {
                  return value.ToString();
               }
            }
            else if (displayFormat.Format == DisplayFormats_t.Hex)
            {
               // X2 is a minimum of two digits; a negative value prints its full 64-bit two's
               // complement, e.g. -1 gives 0xFFFFFFFFFFFFFFFF.
               return String.Format("0x{0}", value.ToString("X2"));
            }
            else if (displayFormat.Format == DisplayFormats_t.Bin)
            {
               // Negative values print all 64 bits in two's complement.
               return String.Format("0b{0}", Convert.ToString(value, 2));
            }
            else
            {
               return String.Empty;
            }
         }
         else
         {
            //we have an integer value
            if (offset != 0 || gradient != 1)
            {
               decimal valueWithOffsetAndGradient = (decimal)value * gradient + offset;
               return valueWithOffsetAndGradient.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
               return value.ToString();
            }
         }
      }

      /// <summary>
      /// Convert the given byte array to integer value.
      /// </summary>
      /// <param name="data"></param>
      /// <returns>returns the converted integer value</returns>
      private long ByteArrayToInteger(Byte[] data)
      {
         var copyData = new byte[8];
         int i;

         // Reverses big-endian device bytes into the little-endian order BitConverter.ToInt64
         // reads on the platform.
         for (i = 0; i < data.Length; i++)
         {
            copyData[i] = data[data.Length - 1 - i];
         }

         UInt16 meaningfulBytes = 0;
         if (BitLength > 0)
         {
            // Index of the byte that holds the sign bit after reversal, e.g. 12 bits -> (12 - 1) /
            // 8 = 1.
            meaningfulBytes = (UInt16)((BitLength - 1) / 8);
         }

         byte checkbit = 0x80;
         if (BitLength % 8 != 0)
         {
            // Sign bit within a partly used byte, e.g. 12 bits -> 12 % 8 = 4 -> mask 0x08; for
            // whole bytes it stays 0x80.
            checkbit = (byte)(0x01 << ((byte)(BitLength % 8) - 1));
         }


         // A set sign bit means a negative value; the bits above BitLength are filled with ones to
         // sign-extend to 64 bits.
         if ((copyData[meaningfulBytes] & checkbit) > 0)
         {
            if (BitLength % 8 != 0)
            {
               // E.g. 12 bits: 0xFF << 4 sets the upper nibble of the sign byte.
               copyData[meaningfulBytes] |= (byte)(0xff << (BitLength % 8));
            }

            for (i = meaningfulBytes + 1; i < copyData.Length; i++)
            {
               copyData[i] = 0xff;
            }
         }

         return BitConverter.ToInt64(copyData, 0);
      }

      /// <summary>
      /// Converts a long value to an array based on the instance's bitlenght.
      /// </summary>
      /// <param name="value"></param>
      /// <returns></returns>
      private Byte[] IntegerToByteArray(long value)
      {
         int arrayLength = Utility.ConvertBitlengthToByte(BitLength);
         Byte[] byteArr = new Byte[arrayLength];

         int shiftBits = (arrayLength - 1) * 8;
         for (int i = 0; i < byteArr.Length; i++)
         {
            // Same big-endian layout that ByteArrayToInteger reads back, so negative values keep
            // their bits once truncated.
            byteArr[i] = (Byte)(value >> shiftBits);
            shiftBits -= 8;
         }

         return byteArr;
      }

      /// <summary>
      /// Defines if the given value is within any ValueRange.
      /// </summary>
      /// <param name="value">The value.</param>
      /// <returns>returns true if in  range, otherwise false.</returns>
      private bool IsInRange(long value)
      {
         // Both bounds are inclusive.
         return ValueRanges.Exists(x => x.LowerValueToInt64() <= value && x.UpperValueToInt64() >= value);
      }

      /// <summary>
      /// Defines if the given value is defined as SinValue.
      /// </summary>
      /// <param name="value">The value.</param>
      /// <returns>returns true if its defined, otherwise false.</returns>
      private bool IsSingleValue(long value)
      {
         return SingleValues.Exists(x => x.ToInt64() == value);
      }

      private void ActualizeValueState()
      {
         // The first value ever set counts as Modified even if it equals the type default.
         if (PreviousValue == null)
         {
            ValueState = ValueState.Modified;
         }
         else if (CurrentValue != PreviousValue)
         {
            ValueState = ValueState.Modified;
         }
      }
      private void ActualizeDataStorageValueState()
      {
         // The comparison with the stored value is only made while the current value is the one
         // confirmed by the device.
         if (ValueState == ValueState.Synchornized && CurrentValue != null)
         {
            if (_dsValue != null)
            {
               if(CurrentValue.Value == _dsValue)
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
         else
         {
            // With no synchronized current value, a known stored value is reported as UpToDate.
            if (_dsValue != null)
            {
               DsValueState = DataStorageValueState.UpToDate;
            }
         }
      }
      #endregion // Methods

      #region Constructors
      /// <summary>
      /// Init constructor.
      /// </summary>
      public Integer_t()
      {
         _bitlength = MinimumBitlengthValue;
         _singleValues = new List<SingleValue_t>();
         _valueRanges = new List<ValueRange_t>();
      }

      /// <summary>
      /// Clone constructor.
      /// </summary>
      /// <param name="objectToClone">object for cloning.</param>
      public Integer_t(Integer_t objectToClone)
      {
         _bitlength = objectToClone.BitLength;
         // The lists are shared with the source object, not copied; changes to one object's single
         // values or ranges show in the clone too.
         _singleValues = objectToClone.SingleValues;
         _valueRanges = objectToClone.ValueRanges;
      }

      /// <summary>
      /// Xml constructor.
      /// </summary>
      /// <param name="integerNode">xml integer node die zum holen einer instanz dient.</param>
      public Integer_t(XmlNode integerNode)
         : base(integerNode)
      {
         _singleValues = new List<SingleValue_t>();
         _valueRanges = new List<ValueRange_t>();

         XmlAttribute bitlengthAttribute = XmlHelper.GetAttribute(integerNode, AttributeBitlengthName);
         if (bitlengthAttribute != null)
         {
            // Goes through the BitLength setter, so a value outside 2..64 throws; a non-numeric
            // attribute throws from Convert.ToInt32.
            BitLength = Convert.ToInt32(bitlengthAttribute.Value);
         }
         else
         {
            throw new MissingFieldException("The 'bitLength' attribute is missing in the node {0}.", integerNode.LocalName);
         }

         foreach (XmlNode child in integerNode.ChildNodes)
         {
            if (child.LocalName.Equals("SingleValue"))
            {
               SingleValues.Add(new SingleValue_t(child));
            }
            else if (child.LocalName.Equals("ValueRange"))
            {
               ValueRanges.Add(new ValueRange_t(child));
            }
         }
      }
      #endregion // Constructors
   }
}

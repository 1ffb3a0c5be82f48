/*
 * Represents a 32-bit floating-point IODD datatype. It reads its allowed SingleValue and
 * ValueRange entries from an XML node and converts between text, Single values and 4-byte arrays.
 * Text typed by a user goes through TrySetValue or TrySetFormattedValue to SetValue, which checks
 * it against those entries before storing it. Bytes from the device or from data storage arrive
 * through SetRawValue. Each change to the current value keeps the old one as the previous value,
 * and ValueState and DsValueState are worked out by comparing the current, previous and
 * data-storage values.
 */
using System;
using System.Collections.Generic;
using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Types;
using System.Xml;
using SolvoTra.IOLink.Resources;
using System.Globalization;

namespace SolvoTra.IOLink.IODD.Datatypes
{
    [Serializable]
    public sealed class Float32_t: NumericType_t
    {
        #region Fields

        /// <summary>
        /// Allowed discrete values and inclusive ranges; when both lists are empty, SetValue
        /// accepts any float.
        /// </summary>
        private List<SingleValue_t> _singleValues = null;
        private List<ValueRange_t> _valueRanges = null;

        public const Int32 FloatBitlength = 32;
        public const Int32 FloatByteLength = 4;

        /// <summary>
        /// Value being edited or last read from the device; null until something sets it.
        /// </summary>
        private Single? _currentValue = null;
        private Single? _previousValue = null;

        /// <summary>
        /// Value received as data storage content through SetRawValue; it is never touched by
        /// SetValue.
        /// </summary>
        private Single? _dsValue = null;
        #endregion

        #region Properties

        public List<SingleValue_t> SingleValues { get { return _singleValues; } }
        public List<ValueRange_t> ValueRanges { get { return _valueRanges; } }

        public Int32 BitLength
        {
            get { return FloatBitlength; }
        }

        public Single? CurrentValue
        {
            get { return _currentValue; }
            private set
            {
                // The getter is read before the field is overwritten, so PreviousValue always
                // holds the value from just before this assignment.
                _previousValue = CurrentValue;
                _currentValue = value; ;
            }
        }

        public Single? PreviousValue { get { return _previousValue; } }

        public Single? DataStorageValue { get { return _dsValue; } }
        #endregion

        #region Constructors
        public Float32_t()
        {
            _singleValues = new List<SingleValue_t>();
            _valueRanges = new List<ValueRange_t>();
        }

        /// <summary>
        /// The clone gets the same list instances, not copies, so adding an entry to one object's
        /// SingleValues also shows in the other's. The current, previous and data-storage values
        /// are not carried over and start as null.
        /// </summary>
        public Float32_t(Float32_t objectToClone)
        {
            _singleValues = objectToClone.SingleValues;
            _valueRanges = objectToClone.ValueRanges;
        }

        public Float32_t(XmlNode floatNode)
                : base(floatNode)
        {
            _singleValues = new List<SingleValue_t>();
            _valueRanges = new List<ValueRange_t>();

            // Child elements with any other local name are ignored.
            foreach (XmlNode child in floatNode.ChildNodes)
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
        #endregion

        #region Methods
        public override void ResetToTypeDefault()
        {
            // This goes through the setter, so the old value becomes PreviousValue, but ValueState
            // is not recalculated here.
            CurrentValue = 0;
        }

        public override SimpleDatatype_t Clone()
        {
            return new Float32_t(this);
        }

        public override void SetValueState(Types.ValueState valueState, UInt16 subindex = 0)
        {
            // On synchronisation, ActualValue is refreshed from the current value's bytes, so
            // GetActualValue then shows what was just written.
            if (valueState == Types.ValueState.Synchornized)
            {
                ActualValue = GetRawValue();
            }
            ValueState = valueState;

            ActualizeDataStorageValueState();
        }

        public override string GetTypeInfo()
        {
            return TextResource.float32GetTypeInfoString;
        }

        public override string GetTypeAdditionalInfo()
        {
            return TextResource.float32GetTypeAdditionalInfoString;
        }

        public override List<SingleValue_t> GetSingleValues()
        {
            return _singleValues;
        }

        public override List<ValueRange_t> GetValueRanges()
        {
            return _valueRanges;
        }

        public override bool TrySetValue(string svalue, out string errorMessage)
        {
            errorMessage = string.Empty;
            Single singleval = 0;

            if (!string.IsNullOrEmpty(svalue))
            {
                // A string like "Name (1.5)", as produced by GetFormattedValue, is reduced by
                // ExtractSingleValueFromString before parsing.
                if (svalue.Contains("("))
                {
                    svalue = NumericType_t.ExtractSingleValueFromString(svalue);
                }

                // Commas become dots so "1,5" parses as 1.5 under the invariant culture. A grouped
                // number such as "1,000.5" turns into "1.000.5" and fails to parse.
                svalue = svalue.Replace(",", ".");
                if (Single.TryParse(svalue, NumberStyles.Float, CultureInfo.InvariantCulture, out singleval))
                {
                    return SetValue(singleval, out errorMessage);
                }
                else
                {
                    errorMessage = TextResource.valueIsNullOrCannotBeParsedErrorString;
                    return false;
                }
            }
            else
            {
                errorMessage = TextResource.valueIsNullOrCannotBeParsedErrorString;
                return false;
            }
        }

        public bool SetValue(Single fvalue, out string errorMessage)
        {
            errorMessage = string.Empty;

            // If there are no restrictions, any value is accepted. Otherwise it must equal a
            // single value exactly or lie in an inclusive range. For example, with range 0..10,
            // the value 10 passes and 10.5 is rejected, leaving CurrentValue unchanged.
            if (SingleValues.Count == 0 && ValueRanges.Count == 0)
            {
                CurrentValue = fvalue;
                ActualizeValueState();
                return true;
            }
            else if (IsSingleValue(fvalue) || IsInRange(fvalue))
            {
                CurrentValue = fvalue;
                ActualizeValueState();
                return true;
            }
            else
            {
                errorMessage = TextResource.float32SingleValueValueRangeErrorString;
                return false;
            }
        }

        public override string GetValue()
        {
            if (CurrentValue.HasValue)
            {
                return CurrentValue.Value.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return UnkownValue;
            }
        }

        public override string GetActualValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            // ActualValue is the byte form of the last value confirmed with the device. Any length
            // other than 4 bytes is shown as unknown.
            if (ActualValue != null && ActualValue.Length == FloatByteLength)
            {
                byte[] barray = Utility.ReverseArray(ActualValue);
                Single floatValue = BitConverter.ToSingle(barray, 0);
                // This matches a named single value by exact float equality, so a value that
                // differs only by rounding gets no name prefix.
                SingleValue_t singleValue = this.SingleValues.Find(x => x.ToFloat() == floatValue);

                string sFormattedReadback = ApplyFormatting(floatValue, displayFormat, offset, gradient);
                if (singleValue != null && singleValue.NameIsDefined())
                {
                    return string.Format("{0} ({1})", singleValue.Name.Value, sFormattedReadback);
                }
                else
                {
                    return sFormattedReadback;
                }
            }
            else
            {
                return UnkownValue;
            }
        }

        public override void SetRawValue(byte[] value, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            else if (value.Length == FloatByteLength)
            {
                byte[] barray = Utility.ReverseArray(value);
                // A device read updates CurrentValue (shifting the old value into PreviousValue),
                // stores the raw bytes as ActualValue and marks the value synchronised. A
                // data-storage read only updates _dsValue. Either way, the data-storage state is
                // recalculated afterwards.
                if (ReceivedValueType == ReceivedValueType.DeviceValue)
                {
                    CurrentValue = BitConverter.ToSingle(barray, 0);
                    ActualValue = value;
                    ValueState = Types.ValueState.Synchornized;
                }
                else
                {
                    _dsValue = BitConverter.ToSingle(barray, 0);
                }
                ActualizeDataStorageValueState();
            }
            else
            {
                // Placeholders are ordered bit length, byte length, received length. For example,
                // 2 bytes reads "The data length (2byte) ... 32bit (4byte)".
                throw new Exception(string.Format("The data length ({2}byte) is shorter or larger than the type's specified bitlength {0}bit ({1}byte)", BitLength.ToString(), FloatByteLength.ToString(), value.Length.ToString()));
            }
        }

        public override byte[] GetRawValue()
        {
            if (CurrentValue.HasValue)
            {
                byte[] barray = BitConverter.GetBytes(CurrentValue.Value);
                // BitConverter produces bytes in the host's order. On little-endian hosts they are
                // passed through ReverseArray, and on big-endian hosts they are returned as they
                // are.
                return BitConverter.IsLittleEndian ? Utility.ReverseArray(barray) : barray;
            }
            else
            {
                // With no current value, four zero bytes are returned, which decode as 0.0f.
                return new byte[FloatByteLength];
            }
        }

        public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
        {
            // Only the Id attribute and the SingleValue/ValueRange children are written. Current,
            // previous and data-storage values are not serialised.
            XmlNode node = xDoc.CreateElement(nodeName);
            if (IsIdDefined())
            {
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, Id));
            }
            foreach (SingleValue_t sv in SingleValues)
            {
                node.AppendChild(sv.ToXmlNode(xDoc));
            }
            foreach (ValueRange_t vr in ValueRanges)
            {
                node.AppendChild(vr.ToXmlNode(xDoc));
            }

            return node;
        }

        public override string GetFormattedValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            if (CurrentValue.HasValue)
            {
                Single curval = CurrentValue.Value;
                string sval = curval.ToString(CultureInfo.InvariantCulture);

                // Formatting is done by ApplyFormatting; the invariant string computed just above
                // is replaced by its result.
                SingleValue_t singleValue = this.SingleValues.Find(x => x.ToFloat() == CurrentValue.Value);

                sval = ApplyFormatting(CurrentValue.Value, displayFormat, offset, gradient);
                if (singleValue != null && singleValue.NameIsDefined())
                {
                    return string.Format("{0} ({1})", singleValue.Name.Value, sval);
                }
                else
                {
                    return sval;
                }
            }
            else
            {
                return UnkownValue;
            }
        }

        public override string GetDataStorageValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            if (DataStorageValue.HasValue)
            {
                Single curval = DataStorageValue.Value;
                string sval = curval.ToString(CultureInfo.InvariantCulture);

                // This mirrors GetFormattedValue, but renders the data-storage value instead of
                // the current value.
                SingleValue_t singleValue = this.SingleValues.Find(x => x.ToFloat() == DataStorageValue.Value);

                sval = ApplyFormatting(DataStorageValue.Value, displayFormat, offset, gradient);
                if (singleValue != null && singleValue.NameIsDefined())
                {
                    return string.Format("{0} ({1})", singleValue.Name.Value, sval);
                }
                else
                {
                    return sval;
                }
            }
            else
            {
                return UnkownValue;
            }
        }

        public override bool TrySetFormattedValue(string svalue, out string errorMessage, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            errorMessage = string.Empty;
            decimal dv = 0;

            if (!string.IsNullOrEmpty(svalue))
            {
                if (svalue.Contains("("))
                {
                    svalue = NumericType_t.ExtractSingleValueFromString(svalue);
                }

                // Spaces are stripped here, unlike in TrySetValue, so "1 234,5" becomes "1234.5".
                string svalTidy = svalue.Replace(" ", string.Empty).Replace(",", ".");

                // Display values are raw * gradient + offset (see ApplyFormatting), so input is
                // mapped back with (display - offset) / gradient in decimal. For example, offset
                // 10, gradient 2 and input "30" give (30 - 10) / 2 = 10. A gradient of 0 makes
                // this decimal division throw DivideByZeroException.
                if (offset != 0 || gradient != 1)
                {
                    if (decimal.TryParse(svalTidy, NumberStyles.Float, CultureInfo.InvariantCulture, out dv))
                    {
                        decimal calculatedValue = ((dv - offset) / gradient);

                        // The decimal result is narrowed to Single, so digits beyond float
                        // precision are lost before the range check in SetValue.
                        return SetValue((Single)calculatedValue, out errorMessage);
                    }
                    else
                    {
                        errorMessage = TextResource.valueCannotBeParsedToNumberErrorString;
                        return false;
                    }
                }
                else
                {
                    Single singleval = 0;
                    if (Single.TryParse(svalTidy, NumberStyles.Float, CultureInfo.InvariantCulture, out singleval))
                    {
                        return SetValue(singleval, out errorMessage);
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
        }

        public override int GetLength()
        {
            return FloatByteLength;
        }

        public override int GetBitLength()
        {
            return FloatBitlength;
        }
        public override byte[] ConvertToByteArray(string value)
        {
            if(value == null)
            {
                throw new ArgumentNullException("value");
            }

            Single singleval = 0;
            // Commas are not replaced here, so "1,5" does not parse. Any unparsable text yields
            // four zero bytes rather than an error.
            if (Single.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out singleval))
            {
                // The bytes always pass through ReverseArray, whatever the host's byte order,
                // unlike GetRawValue.
                return Utility.ReverseArray(BitConverter.GetBytes(singleval));
            }
            else
            {
                return new byte[FloatByteLength]; // return default
            }

        }
        public override byte[] ConvertButtonValueToByteArray(string value)
        {
            return ConvertToByteArray(value);
        }
        public override byte[] GetRandomValue()
        {
            // The result always encodes Single.MinValue, the most negative finite float, and never
            // varies between calls.
            return Utility.ReverseArray(BitConverter.GetBytes(Single.MinValue));
        }

        /// <summary>
        /// Null, None and Dec output the full invariant string. DecX truncates to DecimalPrecision
        /// only when scaling applies. Any other format returns an empty string. For example, value
        /// 1.5 with gradient 2 and offset 1 gives 1.5 * 2 + 1 = 4.
        /// </summary>
        static public string ApplyFormatting(Single value, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            if (displayFormat == null || displayFormat.Format == DisplayFormats_t.None || displayFormat.Format == DisplayFormats_t.Dec)
            {
                if (offset != 0 || gradient != 1)
                {
                    // Casting to decimal throws OverflowException for NaN, infinities or
                    // magnitudes beyond decimal's range (about 7.9e28), which a float can reach.
                    return ((decimal)value * gradient + offset).ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    return value.ToString(CultureInfo.InvariantCulture);
                }
            }
            else if (displayFormat.Format == DisplayFormats_t.DecX)
            {
                if (offset != 0 || gradient != 1)
                {
                    // With scaling, DecX truncates rather than rounds. For example, 4.567 with
                    // precision 2 becomes 4.56, assuming TruncateDecimal behaves as its name says.
                    return Utility.TruncateDecimal((decimal)value * gradient + offset, displayFormat.DecimalPrecision).ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    return value.ToString(CultureInfo.InvariantCulture);
                }
            }
            else
            {
                return string.Empty;
            }
        }

        private bool IsInRange(Single value)
        {
            // Both bounds are inclusive. A value matching any one range is enough.
            return (ValueRanges.Exists(x => x.LowerValueToFloat() <= value && x.UpperValueToFloat() >= value));
        }

        private bool IsSingleValue(Single value)
        {
            return (SingleValues.Exists(x => x.ToFloat() == value));
        }


        private void ActualizeValueState()
        {
            // This marks Modified on the first assignment or on a real change. Setting the same
            // value again leaves ValueState as it was, so a Synchronized state survives
            // re-entering an identical value.
            if (PreviousValue == null)
            {
                ValueState = Types.ValueState.Modified;
            }
            else if (CurrentValue != PreviousValue)
            {
                ValueState = Types.ValueState.Modified;
            }
        }

        private void ActualizeDataStorageValueState()
        {
            // Only a synchronised, known current value is compared with data storage: equal means
            // UpToDate, different means NeedUpdate, and no data-storage value means Unknown. When
            // the value is not synchronised, a known data-storage value is marked UpToDate. When
            // neither condition holds, DsValueState keeps its previous value.
            if (ValueState == Types.ValueState.Synchornized && CurrentValue != null)
            {
                if (_dsValue != null)
                {
                    if (CurrentValue == _dsValue)
                    {
                        DsValueState = Types.DataStorageValueState.UpToDate;
                    }
                    else
                    {
                        DsValueState = Types.DataStorageValueState.NeedUpdate;
                    }
                }
                else
                {
                    DsValueState = Types.DataStorageValueState.Unknown;
                }
            }
            else
            {
                if (_dsValue != null)
                {
                    DsValueState = Types.DataStorageValueState.UpToDate;
                }
            }
        }
        #endregion
    }
}

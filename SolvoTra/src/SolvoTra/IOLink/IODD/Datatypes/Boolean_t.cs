#region Using Directives

using System;
using System.Collections.Generic;
using System.Xml;

using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

#endregion

namespace SolvoTra.IOLink.IODD.Datatypes
{
    /// <summary>
    /// This class describes a boolean simple datatype.
    /// </summary>
    /// <seealso cref="IOLink.IODD.Types.SimpleDatatype_t" />
    [Serializable()]
    public sealed class Boolean_t : NumericType_t
    {
        #region Constants

        /// <summary>
        /// The maximum number of single values defined with a boolean type.
        /// </summary>
        public const int MaxNumberOfSingleValues = 2;

        /// <summary>
        /// The value that represents the 'false' boolean in raw format.
        /// </summary>
        public const int FalseValue = 0x00;

        /// <summary>
        /// The value that represents the 'true' boolean in raw format.
        /// </summary>
        public const int TrueValue = 0xFF;

        /// <summary>
        /// The string representation of the False value
        /// </summary>
        public const string FalseStringValue = "false";

        /// <summary>
        /// The string representation of the True value
        /// </summary>
        public const string TrueStringValue = "true";
        #endregion

        #region Private Members

        /// <summary>
        /// The single values contained in the boolean value.
        /// </summary>
        private List<SingleValue_t> _singleValues;

        /// <summary>
        /// The current value which is being manipulated by the user.
        /// </summary>
        private int? _currentValue;

        /// <summary>
        /// The previous defined value.
        /// </summary>
        private int? _previousValue;

        /// <summary>
        /// The data storage value.
        /// </summary>
        private int? _dsValue;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the current value of the current boolean.
        /// </summary>
        /// <value>
        /// The current value.
        /// </value>
        public int? CurrentValue
        {
            get { return _currentValue; }
            private set
            {
                // Every assignment moves the old value into PreviousValue. ActualizeValueState
                // compares the two, so the state reflects only the most recent change.
                _previousValue = CurrentValue;
                _currentValue = value;
            }
        }

        /// <summary>
        /// Gets the previous defined value of the boolean.
        /// </summary>
        /// <value>
        /// The previous value.
        /// </value>
        public int? PreviousValue
        {
            get { return _previousValue; }
        }

        /// <summary>
        /// Gets the single values contained in the datatype.
        /// </summary>
        /// <value>
        /// The list of single values contained in the datatype.
        /// </value>
        public List<SingleValue_t> SingleValues
        {
            get { return _singleValues; }
        }


        /// <summary>
        /// Gets the value of the boolean saved in data storage.
        /// </summary>
        /// <value>
        /// The data storage value.
        /// </value>
        public int? DataStorageValue
        {
            get { return _dsValue; }
        }

        /// <summary>
        /// Resets the values to types default.
        /// </summary>
        public override void ResetToTypeDefault()
        {
            // This goes through the setter, so PreviousValue is updated, but ValueState is not
            // changed here.
            CurrentValue = 0;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Returns a new instance of a boolean type with the same information passed by the 
        /// constructor. Values are cloned for the reference values.
        /// </summary>
        /// <returns>A new Boolean_t object with exactly the same values as the first one</returns>
        public override SimpleDatatype_t Clone()
        {
            return new Boolean_t(this);
        }

        /// <summary>
        /// Gets the type info.
        /// </summary>
        /// <returns>A string with the information regarding the datatype type (a boolean in this case).</returns>
        public override string GetTypeInfo()
        {
            return TextResource.booleanGetTypeInfoString;
        }

        /// <summary>
        /// Gets the complete type additional info.
        /// </summary>
        /// <returns>Returns a concatenated string which represents the additional information.</returns>
        public override string GetTypeAdditionalInfo()
        {
            return TextResource.booleanGetTypeAdditionalInfoString;
        }

        /// <summary>
        /// Gets the single values defined for a boolean datatype.
        /// </summary>
        /// <returns>List of current single values</returns>
        public override List<SingleValue_t> GetSingleValues()
        {
            return _singleValues;
        }

        /// <summary>
        /// Gets the value ranges of the boolean. As booleans are always have single values
        /// and maximum 2 single values, they do not need a value range.
        /// </summary>
        /// <returns>Empty list as no single values</returns>
        public override List<ValueRange_t> GetValueRanges()
        {
            return new List<ValueRange_t>();
        }

        /// <summary>
        /// Sets the boolean value in its usual boolean format.
        /// </summary>
        /// <param name="bvalue">if true sets the boolean value to 'True', if false sets to 'False'</param>
        public void SetValue(bool bvalue)
        {
            // Unlike the string setters, this bypasses the SingleValues check, so true is stored
            // even when only false is listed as a single value.
            CurrentValue = bvalue ? TrueValue : 0;
            ActualizeValueState();
        }

        /// <summary>
        /// Trys to set the value of the boolean.
        /// The introduced values can be 'true' or 'false' or their numerical equivalents '1','0':
        /// </summary>
        /// <param name="svalue">The new value for the boolean.</param>
        /// <param name="errorMessage">If the set operation is not done, the error message is returned by this string.</param>
        /// <returns>
        /// Returns *true* if the set value operation (casting and assigning) is OK; return *false* if the set operation fails. The error message error will be filled with the details of the error returned by the casting or set operation; otherwise, *errorMessage* will be set to String.Empty.
        /// </returns>
        /// <exception cref="System.ArgumentException">If the value doesn't conform the correct types</exception>
        public override bool TrySetValue(string svalue, out string errorMessage)
        {
            errorMessage = string.Empty;
            // Null or empty input is rejected with its own message before any parsing.
            if (!string.IsNullOrEmpty(svalue))
            {
                // Extract only the value from format "blah blah(value)"
                // Keep full value in case of not found
                if (svalue.Contains("("))
                    svalue = ExtractSingleValueFromString(svalue);

                if (svalue.Equals("0") || svalue.Equals(FalseStringValue, StringComparison.OrdinalIgnoreCase))
                {
                    // When SingleValues are defined, a value not listed among them is refused with
                    // singleValueErrorString instead of being stored.
                    if (SetValue(FalseValue))
                        return true;
                    errorMessage = TextResource.singleValueErrorString;
                    return false;
                }
                if (svalue.Equals("1") || svalue.Equals(TrueStringValue, StringComparison.OrdinalIgnoreCase))
                {
                    if (SetValue(TrueValue))
                        return true;
                    errorMessage = TextResource.singleValueErrorString;
                    return false;
                }

                errorMessage = TextResource.valueMustBeTrueFalseErrorString;
                return false;

            }

            errorMessage = TextResource.valueCannotBeNullErrorString;
            return false;
        }

        /// <summary>
        /// Gets the raw value of the datatype (in a byte array).
        /// </summary>
        /// <returns>
        /// Byte array representing the raw value of the boolean. If the current value is
        /// true, returns 0xFF; else 0
        /// </returns>
        public override byte[] GetRawValue()
        {
            if (CurrentValue.HasValue)
            {
                // Any nonzero stored value is sent as 0xFF, the raw encoding of true.
                if (CurrentValue.Value == 0x00)
                    return new byte[] { 0x00 };
                else
                    return new byte[] { TrueValue };
            }

            // If no value was previously defined, return false
            return new byte[] { 0x00 };
        }

        /// <summary>
        /// Gets the string representation of the boolean value.
        /// </summary>
        /// <returns>A string with either 'true' or 'false'</returns>
        public override string GetValue()
        {
            if (CurrentValue.HasValue)
            {
                if (CurrentValue.Value != 0)
                    return TrueStringValue;
                else
                    return FalseStringValue;
            }
            return UnkownValue;
        }

        /// <summary>
        /// Gets the actual boolean value from device (if no actual value is defined UnkwonValue is used).
        /// </summary>
        /// <param name="displayFormat">The display format.</param>
        /// <param name="offset">Not used</param>
        /// <param name="gradient">Not used</param>
        /// <returns>The actual defined values or 'UnkownValue'</returns>
        public override string GetActualValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            string displayValue = UnkownValue;
            if (ActualValue != null && ActualValue.Length == 1)
            {
                // Any nonzero device byte is treated as true. Raw values that are not exactly one
                // byte long show as UnkownValue.
                int value = ActualValue[0] == 0x00 ? 0x00 : TrueValue;
                // ToBoolean() is compared with 0 or TrueValue, so a single value matches only if
                // it maps to one of those two numbers.
                SingleValue_t singleValue = SingleValues.Find(x => x.ToBoolean() == value);
                displayValue = ApplyFormatting(value, displayFormat);
                if (singleValue != null && singleValue.NameIsDefined())
                    displayValue = string.Format("{0} ({1})", singleValue.Name.Value, displayValue);
            }
            return displayValue;
        }

        /// <summary>
        /// Sets the raw value of the boolean datatype.
        /// </summary>
        /// <param name="value">A byte array the contains the raw value of the boolean.</param>
        /// <param name="ReceivedValueType">Type of the received value.</param>
        public override void SetRawValue(byte[] value, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
        {
            if (value != null && value.Length == 1)
            {
                int iValue = value[0] == 0x00 ? 0x00 : TrueValue;
                // A device value becomes the current value and marks it synchronized. Any other
                // source only updates the data storage copy, so the value being edited stays as it
                // is.
                if (ReceivedValueType == ReceivedValueType.DeviceValue)
                {
                    CurrentValue = iValue;
                    ValueState = ValueState.Synchornized;
                    ActualValue = value;
                }
                else
                {
                    _dsValue = iValue;
                }
                // This runs after the state is set, so a device value read in the same step is
                // compared against the data storage copy.
                ActualizeDataStorageValueState();
            }
        }

        /// <summary>
        /// Sets the value state of the boolean datatype.
        /// </summary>
        /// <param name="valueState">State of the value.</param>
        /// <param name="subindex">The subindex (0 default).</param>
        public override void SetValueState(ValueState valueState, ushort subindex = 0)
        {
            if (valueState == ValueState.Synchornized)
                ActualValue = GetRawValue();
            ValueState = valueState;
            ActualizeDataStorageValueState();
        }

        /// <summary>
        /// Gets the random value.
        /// </summary>
        /// <returns>Byte array containing true or false randomly, in raw format</returns>
        public override byte[] GetRandomValue()
        {
            Random rnd = new Random();
            // With single values defined, only index 0 gives false. This does not look at which
            // value each single value actually stands for.
            if ((SingleValues.Count > 0 ? rnd.Next(0, SingleValues.Count) : rnd.Next(0, 2)) == 0)
            {
                return new byte[] { 0x00 };
            }
            else
            {
                return new byte[] { TrueValue };
            }
        }

        /// <summary>
        /// Gets a formatted string of the value of the boolean respecting the datatype.
        /// </summary>
        /// <param name="displayFormat">The display format.</param>
        /// <param name="offset">The offset. Unused.</param>
        /// <param name="gradient">The gradient. Unused.</param>
        /// <returns>A string of a boolean respecting the datatype.</returns>
        public override string GetFormattedValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            string displayValue = UnkownValue;
            if (CurrentValue.HasValue)
            {
                int value = CurrentValue.Value == 0x00 ? 0x00 : TrueValue;
                SingleValue_t singleValue = SingleValues.Find(x => x.ToBoolean() == value);
                displayValue = ApplyFormatting(CurrentValue.Value, displayFormat);
                if (singleValue != null && singleValue.NameIsDefined())
                    displayValue = string.Format("{0} ({1})", singleValue.Name.Value, displayValue);
            }
            return displayValue;
        }

        /// <summary>
        /// Gets the data storage value in  a formatted string.
        /// </summary>
        /// <param name="displayFormat">The display format. </param>
        /// <param name="offset">The offset. Unused</param>
        /// <param name="gradient">The gradient. Unused</param>
        /// <returns>Formatted byte array of the data storage.</returns>
        public override string GetDataStorageValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            string displayValue = UnkownValue;
            if (DataStorageValue.HasValue)
            {
                int value = DataStorageValue.Value == 0x00 ? 0x00 : TrueValue;
                SingleValue_t singleValue = SingleValues.Find(x => x.ToBoolean() == value);
                displayValue = ApplyFormatting(DataStorageValue.Value, displayFormat);
                if (singleValue != null && singleValue.NameIsDefined())
                    displayValue = string.Format("{0} ({1})", singleValue.Name.Value, displayValue);
            }
            return displayValue;
        }

        /// <summary>
        /// Trys to set a formatted value (string) and assigns it into the actual value
        /// of the boolean datatype.
        /// </summary>
        /// <param name="svalue">The string.<remarks>Can be either 1,0 or true, false</remarks></param>
        /// <param name="errorMessage">The error message.</param>
        /// <param name="displayFormat">The display format.</param>
        /// <param name="offset">The offset.unused</param>
        /// <param name="gradient">The gradient.unused</param>
        /// <returns>True if succeed, false if not.</returns>
        public override bool TrySetFormattedValue(string svalue, out string errorMessage, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            errorMessage = string.Empty;
            if (!string.IsNullOrEmpty(svalue))
            {
                // Extract only the value from format "blah blah(value)"
                // Keep full value in case of not found
                if (svalue.Contains("("))
                    svalue = ExtractSingleValueFromString(svalue);

                // Spaces are removed first, so " true " and "t r u e" both parse as true.
                string value = svalue.Replace(" ", string.Empty);
                if (value.Equals(FalseStringValue, StringComparison.OrdinalIgnoreCase) || 
                    value.Equals("0", StringComparison.OrdinalIgnoreCase))
                {
                    if (SetValue(FalseValue))
                        return true;
                    errorMessage = TextResource.singleValueErrorString;
                    return false;
                }
                if (value.Equals(TrueStringValue, StringComparison.OrdinalIgnoreCase) || 
                    value.Equals("1", StringComparison.OrdinalIgnoreCase))
                {
                    if (SetValue(TrueValue))
                        return true;
                    errorMessage = TextResource.singleValueErrorString;
                    return false;
                }

                errorMessage = TextResource.valueMustBeTrueFalseErrorString;
                return false;

            }

            errorMessage = TextResource.valueCannotBeNullErrorString;
            return false;
        }

        /// <summary>
        /// Converts a string representation of a boolean value to a raw byte[] format.
        /// </summary>
        /// <param name="value">The input string value.<remarks>Can be either 0,1 or true, false</remarks></param>
        /// <returns>The raw byte[] value.</returns>
        public override byte[] ConvertToByteArray(string value)
        {
            if (value == null)
                throw new ArgumentNullException(value);

            if (value.Equals(FalseStringValue, StringComparison.OrdinalIgnoreCase) ||
                    value.Equals("0", StringComparison.OrdinalIgnoreCase))
                return new byte[] { 0x00 };
            if (value.Equals(TrueStringValue, StringComparison.OrdinalIgnoreCase) ||
                    value.Equals("1", StringComparison.OrdinalIgnoreCase))
                return new byte[] { TrueValue };

            // Text that is not recognised converts to false instead of raising an error.
            return new byte[] { 0x00 };
        }

        /// <summary>
        /// Converts a string representation of a boolean value to a raw byte[] format.
        /// This function is different from the other ConvertToByteArray() because it will always return true for 
        /// gui buttons
        /// </summary>
        /// <param name="value">The input string value.<remarks>Can be either 0,1 or true, false</remarks></param>
        /// <returns>The raw byte[] value.</returns>
        public override byte[] ConvertButtonValueToByteArray(string value)
        {
            if (value == null)
                throw new ArgumentNullException(value);

            if (value.Equals(FalseStringValue, StringComparison.OrdinalIgnoreCase) ||
                    value.Equals("0", StringComparison.OrdinalIgnoreCase))
                return new byte[] { 0x00 };
            if (value.Equals(TrueStringValue, StringComparison.OrdinalIgnoreCase) ||
                    value.Equals("1", StringComparison.OrdinalIgnoreCase))
                return new byte[] { TrueValue };

            return new byte[] { 0x00 };
        }

        /// <summary>
        /// Gets the boolean length (for each boolean the length is 1)
        /// </summary>
        /// <returns>The length of the datatype in bytes.</returns>
        public override int GetLength()
        {
            return 1;
        }

        /// <summary>
        /// Gets the boolean length in bits (for each boolean the length is 1)
        /// </summary>
        /// <returns>The length of the datatype in bits.</returns>
        public override int GetBitLength()
        {
            // A boolean takes 1 bit in packed layouts but 1 byte in GetLength, which explains why
            // the array raw value methods give different sizes.
            return 1;
        }

        /// <summary>
        /// Converts the datatype's members to a XmlNode which represents the datatype.
        /// </summary>
        /// <param name="xDoc">The xml document which creates the node.</param>
        /// <param name="nodeName">Name of the node.</param>
        /// <returns>
        /// XmlNode representation of the object.
        /// </returns>
        public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
        {
            XmlNode xn = xDoc.CreateElement(nodeName);
            if (IsIdDefined())
                xn.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, Id));
            foreach (SingleValue_t sg in SingleValues)
            {
                xn.AppendChild(sg.ToXmlNode(xDoc));
            }
            return xn;
        }

        /// <summary>
        /// Returns the passed value with respect to the display format. If the value
        /// is 0x00, 'false' is returned; else 'true'. If the display format is set
        /// to 'dec' then bool value is treated as 0x01.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="displayFormat">The display format.</param>
        /// <returns>String to be shown on UI.</returns>
        public static string ApplyFormatting(int value, DisplayFormat_t displayFormat = null)
        {
            if (displayFormat != null && displayFormat.Format == DisplayFormats_t.Dec)
            {
                if (displayFormat.Format == DisplayFormats_t.Dec)
                {
                    // In decimal format any nonzero value is shown as "1", so 0xFF is never shown
                    // as 255.
                    return value == 0x00 ? value.ToString() : "1";
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return value != 0 ? TrueStringValue : FalseStringValue;
            }
        }

        /// <summary>
        /// Determines whether the value is defined in single values or not.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>True</c> if defined in single values.</returns>
        private bool IsSingleValue(int value)
        {
            return SingleValues.Exists(x => x.ToBoolean() == value);
        }

        /// <summary>
        /// Sets the boolean value and makes sure to change the value state.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private bool SetValue(int value)
        {
            if (SingleValues.Count > 0)
            {
                if (IsSingleValue(value))
                {
                    CurrentValue = value;
                    ActualizeValueState();
                    return true;
                }
                return false;
            }
            else
            {
                CurrentValue = value;
                ActualizeValueState();
                return true;
            }
        }

        /// <summary>
        /// Actualizes the value state.
        /// </summary>
        private void ActualizeValueState()
        {
            // The first assignment (PreviousValue null) always counts as Modified. After that,
            // only a real change does.
            if (PreviousValue == null || CurrentValue != PreviousValue)
                ValueState = ValueState.Modified;
        }

        /// <summary>
        /// Actualizes the data storage value state.
        /// </summary>
        private void ActualizeDataStorageValueState()
        {
            // The data storage state is compared only once the current value matches the device.
            // Otherwise, a known data storage value is reported as UpToDate.
            if (ValueState == ValueState.Synchornized && CurrentValue != null)
            {
                if (_dsValue != null)
                    DsValueState = CurrentValue == _dsValue ? DataStorageValueState.UpToDate : DataStorageValueState.NeedUpdate;
                else
                    DsValueState = DataStorageValueState.Unknown;
            }
            else if (_dsValue != null)
            {
                DsValueState = DataStorageValueState.UpToDate;
            }
        }

        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Boolean_t"/> class. Initializes
        /// the single values list.
        /// </summary>
        public Boolean_t()
        {
            _singleValues = new List<SingleValue_t>(MaxNumberOfSingleValues);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Boolean_t"/> class from a current
        /// boolean. The single values list is refered from the original boolean.
        /// </summary>
        public Boolean_t(Boolean_t objectToClone)
        {
            if (objectToClone.SingleValues != null)
                _singleValues = objectToClone.SingleValues;
            else
                _singleValues = new List<SingleValue_t>(MaxNumberOfSingleValues);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Boolean_t"/> class from an
        /// XML representation of the boolean datatype.
        /// </summary>
        /// <param name="booleanNode">The boolean node.</param>
        public Boolean_t(XmlNode booleanNode)
            : base(booleanNode)
        {
            _singleValues = new List<SingleValue_t>(MaxNumberOfSingleValues);
            foreach (XmlNode node in booleanNode.ChildNodes)
            {
                if (node.LocalName.Equals("SingleValue"))
                {
                    SingleValues.Add(new SingleValue_t(node));
                }
            }
            // This check runs after every SingleValue has been added, so a file with more than two
            // fails only once parsing is complete.
            if (SingleValues.Count > MaxNumberOfSingleValues)
                throw new Exception("A boolean type can only have two single value defined.");
        }
        #endregion
    }
}

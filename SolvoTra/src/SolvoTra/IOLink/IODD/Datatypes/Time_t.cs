namespace SolvoTra.IOLink.IODD.Datatypes
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Text.RegularExpressions;
    using SolvoTra.IOLink.IODD.Types;
    using SolvoTra.IOLink.IODD.Helper;

    /// <summary>
    /// IODD Time_t datatype
    /// </summary>
    [Serializable]
    public sealed class Time_t : SimpleDatatype_t
    {
        /// <summary>
        /// Strings hold round-trip ("o") DateTime text; null means no value has been set or
        /// received yet.
        /// </summary>
        private string _currentValue;
        private string _previousValue;
        private string _dsValue;

        /// <summary>
        /// The factor is 2^-32, so the low 32 bits count fractions of a second: 0x80000000 is 0.5
        /// s.
        /// </summary>
        private const double FractionMultiplierUnit = 0.00000000023283064365386963;
        
        /// <summary>
        /// IO-Link time byte length (bytes)
        /// </summary>
        public const int RawTimeByteLength = 8;

        /// <summary>
        /// Actual time value, equal to the last value received from device (valid if ValueState==Synchornized or the value is set by client)
        /// </summary>
        public string CurrentValue
        {
            get { return _currentValue; }
            private set {
                // Reads the old value before overwriting it, so PreviousValue always holds the
                // value from just before the latest set.
                _previousValue = CurrentValue;
                _currentValue = value;
            }
        }

        /// <summary>
        /// Previous value of this time value (valid if the value is set by client, it is equal to CurrentValue before the first valid PD received from the device)
        /// </summary>
        public string PreviousValue
        {
            get { return _previousValue; }
        }

        /// <summary>
        /// Current time value in data storage, refers to last server write
        /// </summary>
        public string DataStorageValue
        {
            get { return _dsValue; }
        }

        /// <summary>
        /// Reset this Time value to default (1984-01-01 0:00:00.00)
        /// </summary>
        public override void ResetToTypeDefault()
        {
            // GetRawValue encodes this date as 2650752000 seconds after 1900-01-01, which is the
            // same boundary that SetRawValue tests.
            DateTime dateTimeValue = new DateTime(1984, 1, 1, 0, 0, 0);

            this.CurrentValue = dateTimeValue.ToString("o");
        }

        /// <summary>
        /// Set the value state of this Time value
        /// </summary>
        /// <param name="valueState">Value state</param>
        public override void SetValueState(ValueState valueState, ushort subindex = 0)
        {
            // Rebuilds ActualValue from CurrentValue before the state is marked as synchronized.
            if (valueState == ValueState.Synchornized)
            {
                // Synchronizing with process data... Actualize ActualValue and ValueState
                this.ActualValue = this.GetRawValue();

            }

            // The state must be assigned before ActualizeDataStorageValueState, which reads it.
            ValueState = valueState;
            ActualizeDataStorageValueState();
        }

        /// <summary>
        /// Clone this Time_t instance
        /// </summary>
        /// <returns>The clone of this Time_t instance</returns>
        public override SimpleDatatype_t Clone()
        {
            // Returns a fresh default instance; no values are carried over.
            return new Time_t();
        }

        /// <summary>
        /// Get the Time datatype information 
        /// </summary>
        /// <returns>Datatype information</returns>
        public override string GetTypeInfo()
        {
            return Resources.TextResource.timeGetTypeInfoString;
        }

        /// <summary>
        /// Get the Time datatype additional information 
        /// </summary>
        /// <returns>Datatype additional information</returns>
        public override string GetTypeAdditionalInfo()
        {
            return Resources.TextResource.timeGetTypeAdditionalInfoString;
        }

        /// <summary>
        /// Set the raw value
        /// </summary>
        /// <param name="values">Raw value</param>
        public override void SetRawValue(byte[] values, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
        {
            // Any input that is null or not exactly 8 bytes is ignored, leaving every value and
            // state unchanged.
            if (values != null && values.Length == 8)
            {
                // Bytes 0 to 3 hold big-endian whole seconds and bytes 4 to 7 hold the big-endian
                // fraction.
                uint time = (uint)(values[0] << 24 |
                           values[1] << 16 |
                           values[2] << 8 |
                           values[3]);

                uint fraction = (uint)values[4] << 24 |
                               (uint)values[5] << 16 |
                               (uint)values[6] << 8 |
                               values[7];

                double seconds = time + (fraction * FractionMultiplierUnit);

                // Specific threshold for RDate
                const double Threshold = 2650752000;

                DateTime startDate;
                DateTime dtValue;
                // Seconds above 2650752000 are measured from 1984-01-01 after subtracting that
                // count; at or below it, they count from 1900-01-01. Both branches reach the same
                // date, 1900 + 2650752000 s = 1984-01-01.
                if (time > Threshold)
                {
                    startDate = new DateTime(1984, 1, 1, 0, 0, 0);
                    dtValue = startDate.AddSeconds(seconds - 2650752000);
                }
                else
                {
                    startDate = new DateTime(1900, 1, 1, 0, 0, 0);
                    dtValue = startDate.AddSeconds(seconds);
                }

                // Device values update the current value, the raw bytes and the state; any other
                // source only updates the data storage copy.
                if (ReceivedValueType == ReceivedValueType.DeviceValue)
                {
                    // Update the current value
                    this.CurrentValue = dtValue.ToString("o");

                    // Update the ActualValue
                    this.ActualValue = values;

                    this.ValueState = ValueState.Synchornized;
                }
                else
                {
                    // Formatted with "o" just as CurrentValue is, so the ordinal comparison in
                    // ActualizeDataStorageValueState can find them equal.
                    this._dsValue = dtValue.ToString("o");
                }
                ActualizeDataStorageValueState();
            }
        }

        /// <summary>
        /// Regex checking if an input string is in the Time format
        /// </summary>
        public readonly Regex TimeRegex = new Regex(@"\d{4}\-\d{2}\-\d{2}(T\d{2}:\d{2}:\d{2}(\.\d{1,3})?)?");

        /// <summary>
        /// Try setting the CurrentValue to a new string value
        /// </summary>
        /// <param name="svalue">The new Time value string</param>
        /// <param name="errorMessage">If the conversion failed, it contains the error message</param>
        /// <returns></returns>
        public override bool TrySetValue(string svalue, out string errorMessage)
        {
            errorMessage = string.Empty;

            // Check the format of the demanded string
            if (TimeRegex.IsMatch(svalue))
            {
                // Try to parse it into a DateTime value
                try
                {
                    // Parsing only validates the text; the stored value stays as typed, so its
                    // form can differ from device values formatted with "o".
                    DateTime.Parse(svalue);

                    this.CurrentValue = svalue;

                    // Update the value state
                    this.ActualizeValueState();

                    return true;
                }
                catch (FormatException ex)
                {
                    errorMessage = Resources.TextResource.invalidFormatErrorString;

                    return false;
                }
            }
            else
            {
                errorMessage = Resources.TextResource.invalidFormatErrorString;
                return false;
            }
        }

        /// <summary>
        /// Return the raw value to send to the IO-Link device
        /// </summary>
        /// <returns>Raw value</returns>
        public override byte[] GetRawValue()
        {
            if (this.CurrentValue != null)
            {
                // Encoding always counts from 1900-01-01. Dates before 1900 give a negative offset
                // that does not fit the unsigned cast.
                TimeSpan offset = DateTime.Parse(this.CurrentValue) - new DateTime(1900, 1, 1, 0, 0, 0);

                double dblFromDate = offset.TotalSeconds;
                uint lngTime = (uint)dblFromDate;
                // The leftover fraction in 2^-32 units: 0.25 s becomes 1073741824.
                uint lngFracs = (uint)((dblFromDate - lngTime) / FractionMultiplierUnit);

                // Places whole seconds in the high 32 bits and the fraction in the low 32 bits,
                // matching the layout that SetRawValue reads.
                ulong value = (ulong)lngTime << 32 | lngFracs;

                return UIntegerToByteArray(value);

            }
            else
            {
                return new byte[8];
            }
        }

        /// <summary>
        /// Convert the value to an XmlNode (for serialization).
        /// </summary>
        /// <param name="xDoc"></param>
        /// <param name="nodeName"> Name of this element</param>
        /// <returns>The value Xml node generated</returns>
        public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
        {
            XmlNode toNode = xDoc.CreateElement(nodeName);

            if (IsIdDefined())
                toNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, SimpleDatatype_t.AttributeId, this.Id));

            return toNode;
        }

        /// <summary>
        /// Get the value of this Time value node
        /// </summary>
        /// <returns> The value string of this Time value node </returns>
        public override string GetValue()
        {
            return (this.CurrentValue != null)
                    ? this.CurrentValue
                    : SimpleDatatype_t.UnkownValue;
        }

        /// <summary>
        /// Get the data of this Time value node
        /// </summary>
        /// <returns>The data of this Time value node </returns>
        public override string GetActualValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            if (this.ActualValue != null)
            {
                // Compute the DateTime instance from the actual value
                uint time = (uint)(this.ActualValue[0] << 24 |
                           this.ActualValue[1] << 16 |
                           this.ActualValue[2] << 8 |
                           this.ActualValue[3]);

                uint fraction = (uint)this.ActualValue[4] << 24 |
                               (uint)this.ActualValue[5] << 16 |
                               (uint)this.ActualValue[6] << 8 |
                               this.ActualValue[7];

                double seconds = time + (fraction * FractionMultiplierUnit);

                // Specific threshold for RDate
                const double Threshold = 2650752000;

                DateTime startDate;
                DateTime dtValue;
                // Uses the same two-epoch rule as SetRawValue, so both paths show the same date
                // text.
                if (time > Threshold)
                {
                    startDate = new DateTime(1984, 1, 1, 0, 0, 0);
                    dtValue = startDate.AddSeconds(seconds - 2650752000);
                }
                else
                {
                    startDate = new DateTime(1900, 1, 1, 0, 0, 0);
                    dtValue = startDate.AddSeconds(seconds);
                }

                return dtValue.ToString("o");
            }
            else
            {
                return UnkownValue;
            }
        }

        /// <summary>
        /// Get the data of this Time value node in the data storage
        /// </summary>
        /// <returns>The data of this Time value node in the data storage</returns>
        public override string GetDataStorageValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            if (this.DataStorageValue != null)
                return DataStorageValue;
            else
                return UnkownValue;
        }

        /// <summary>
        /// Get the byte length of this IODD datatype
        /// </summary>
        /// <returns>Length (bytes)</returns>
        public override int GetLength()
        {
            return 64 / 8;
        }

        public override int GetBitLength() { return 64; }


        public override byte[] GetRandomValue()
        {
            return new byte[] { 0x9D, 0xFF, 0x44, 0x00, 0x00, 0x00, 0x00, 0x00 };
        }


        #region Private Functions

        /// <summary>
        /// Convert an unigned integer into byte[]
        /// </summary>
        /// <param name="value">The unsigned integer to convert</param>
        /// <returns>The byte[] resulting to the conversion</returns>
        private byte[] UIntegerToByteArray(ulong value)
        {
            byte[] byteArray = new byte[8];

            // Starts at the top byte so that byte 0 comes out most significant, which is the
            // layout SetRawValue reads.
            int nBitsShift = 8 * 7;

            for (int i = 0; i < byteArray.Length; i++)
            {
                byteArray[i] = (byte)(value >> nBitsShift);
                nBitsShift = nBitsShift - 8;
            }

            return byteArray;
        }

        /// <summary>
        /// Actualizes the value state
        /// </summary>
        private void ActualizeValueState()
        {
            // With no earlier value to compare against, the first user set always counts as
            // modified.
            if (this.PreviousValue == null)
            {
                this.ValueState = ValueState.Modified;

                return;
            }


            string previousString = this.PreviousValue;
            string newString = this.CurrentValue;

            // Check if the value has been modified
            if (!previousString.Equals(newString, StringComparison.OrdinalIgnoreCase))
            {
                this.ValueState = ValueState.Modified;
            }
        }

        /// <summary>
        /// Actualizes the data storage value state
        /// </summary>
        private void ActualizeDataStorageValueState()
        {
            // Only a synchronized value with a current value is compared with the data storage
            // copy; in every other state a known data storage value is reported as up to date.
            if ((ValueState == ValueState.Synchornized)
                && (CurrentValue != null))
            {
                if (_dsValue != null)
                {
                    // An exact string comparison: typed text and "o"-formatted text for the same
                    // instant read as NeedUpdate.
                    if (CurrentValue.Equals(_dsValue, StringComparison.Ordinal))
                        DsValueState = DataStorageValueState.UpToDate;
                    else
                        DsValueState = DataStorageValueState.NeedUpdate;
                }
                else
                {
                    DsValueState = DataStorageValueState.Unknown;
                }
            }
            else
            {
                if (_dsValue != null)
                    DsValueState = DataStorageValueState.UpToDate;
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Build a new time datatype
        /// </summary>
        public Time_t()
        {
        }

        /// <summary>
        /// Construct a new time_t element from a time_t xml node
        /// </summary>
        /// <param name="timetNode">Time_t xml node</param>
        public Time_t(XmlNode timetNode) : base(timetNode)
        {

        }
        #endregion
    }
}

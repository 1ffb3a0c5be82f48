namespace SolvoTra.IOLink.IODD.Datatypes
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Text.RegularExpressions;

    using SolvoTra.IOLink.IODD.Types;
    using SolvoTra.IOLink.IODD.Helper;

    /// <summary>
    /// IODD TimeSpan_t datatype
    /// This 64-bit integer value has to be multiplied with 2**-32 seconds to give the value in seconds.
    /// </summary>
    [Serializable]
    public sealed class TimeSpan_t : SimpleDatatype_t
    {
        /// <summary>
        /// IO-Link time span factor
        /// </summary>
        private const float FractionMultiplierUnit = 0.000000000232830644f;
        
        /// <summary>
        /// The three strings hold XML duration text (for example "PT1.5S"); null means no value has
        /// been set or received yet.
        /// </summary>
        private string _currentValue;
        private string _previousValue;
        private string _dsValue;

        /// <summary>
        /// IO-Link TimeSpan byte length (bytes)
        /// </summary>
        public const int RawTimeSpanByteLength = 8;

        /// <summary>
        /// Actual time span value, equal to the last value received from device (valid if ValueState==Synchornized or the value is set by client)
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
        /// Previous value of this time span value (valid if the value is set by client, it is equal to CurrentValue before the first valid PD received from the device)
        /// </summary>
        public string PreviousValue
        {
            get { return _previousValue; }
        }

        /// <summary>
        /// Current time span value in data storage, refers to last server write
        /// </summary>
        public string DataStorageValue
        {
            get { return _dsValue; }
        }


        /// <summary>
        /// Reset this TimeSpan value to default (PT0S)
        /// </summary>
        public override void ResetToTypeDefault()
        {
            TimeSpan tsValue = TimeSpan.FromSeconds(0);
            this.CurrentValue = XmlConvert.ToString(tsValue);
        }

        /// <summary>
        /// Set the value state of this time span value
        /// </summary>
        /// <param name="valueState">Value state</param>
        public override void SetValueState(ValueState valueState, ushort subindex = 0)
        {
            // Rebuilds ActualValue from CurrentValue, so the bytes reflect the user's edit before
            // the state is marked as synchronized.
            if (valueState == ValueState.Synchornized) 
            {
                // Synchronizing with process data... Actualize ActualValue and ValueState
                this.ActualValue = this.GetRawValue();
            }

            // The state must be assigned before ActualizeDataStorageValueState, which reads it to
            // choose between comparing values and keeping the stored state.
            ValueState = valueState;
            ActualizeDataStorageValueState();
        }

        /// <summary>
        /// Clone this TimeSpan_t instance
        /// </summary>
        /// <returns>The clone of this TimeSpan_t instance</returns>
        public override SimpleDatatype_t Clone()
        {
            // Returns a fresh default instance; no current, previous or data storage value is
            // carried over.
            return new TimeSpan_t();
        }

        /// <summary>
        /// Get the TimeSpan datatype information 
        /// </summary>
        /// <returns>Datatype information</returns>
        public override string GetTypeInfo()
        {
            return Resources.TextResource.timespanGetTypeInfoString;
        }

        /// <summary>
        /// Get the TimeSpan datatype additional information 
        /// </summary>
        /// <returns>Datatype additional information</returns>
        public override string GetTypeAdditionalInfo()
        {
            return Resources.TextResource.timespanGetTypeAdditionalInfoString;
        }

        /// <summary>
        /// Convert the value to an XmlNode (for serialization).
        /// </summary>
        /// <param name="xDoc"> Xml Document </param>
        /// <param name="nodeName"> Name of this element</param>
        /// <returns> The xml Node generated</returns>
        public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
        {
            XmlNode tsNode = xDoc.CreateElement(nodeName);

            if (IsIdDefined())
                tsNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, SimpleDatatype_t.AttributeId, this.Id));

            return tsNode;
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
                // Compute the 64 bit value from the byte array
                long rawTimeSpan = 0;
                int nBitsShift = 0;

                // Big-endian: the last byte is least significant. For example, 00 00 00 01 00 00
                // 00 00 gives 2^32, which is one second.
                for (int i = values.Length - 1; i >= 0; i--)
                {
                    rawTimeSpan |= (long)values[i] << nBitsShift;
                    nBitsShift = nBitsShift + 8;
                }

                // Convert to seconds
                TimeSpan tsValue = TimeSpan.FromSeconds(rawTimeSpan * (double)FractionMultiplierUnit);

                // Device values update the current value, the raw bytes and the state; any other
                // source only updates the data storage copy.
                if (ReceivedValueType == ReceivedValueType.DeviceValue)
                {
                    // Update the current value
                    this.CurrentValue = XmlConvert.ToString(tsValue);

                    // Update the ActualValue
                    this.ActualValue = values;

                    this.ValueState = ValueState.Synchornized;
                }
                else
                {
                    // Stored as XML duration text, so ActualizeDataStorageValueState can compare
                    // it directly with CurrentValue.
                    this._dsValue = XmlConvert.ToString(tsValue);
                }
                ActualizeDataStorageValueState();
            }
        }



        /// <summary>
        /// Regex checking if an input string is in the TimeSpan format
        /// </summary>
        public readonly Regex TimeSpanRegex = new Regex(@"[+-]?PT\d+(\.\d{1,3})?S");

        /// <summary>
        /// Try setting the CurrentValue to a new string value
        /// </summary>
        /// <param name="svalue">The new TimeSpan value string</param>
        /// <param name="errorMessage">If the conversion failed, it contains the error message</param>
        /// <returns></returns>
        public override bool TrySetValue(string svalue, out string errorMessage)
        {
            // Callers get an empty message whenever the value is accepted.
            errorMessage = string.Empty;

            // Check the format of the demanded string
            if (TimeSpanRegex.IsMatch(svalue))
            {
                // Try to parse it into a TimeSpan value
                try
                {
                    // The regex is not anchored and only finds a match somewhere in the text, so
                    // this parse is what rejects extra characters around it.
                    XmlConvert.ToTimeSpan(svalue);

                    // The new text is stored exactly as entered, not normalized, so an equivalent
                    // value written in a different form still counts as a change.
                    CurrentValue = svalue;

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
                TimeSpan tsValue = XmlConvert.ToTimeSpan(this.CurrentValue);

                // Reverses the read scale: 1.5 seconds / 2^-32 = 6442450944. The cast drops any
                // fractional part.
                long rawValue = (long)(tsValue.TotalSeconds / TimeSpan_t.FractionMultiplierUnit);

                return this.IntegerToByteArray(rawValue);
            }
            else
            {
                return new byte[8];
            }
        }

        /// <summary>
        /// Get the value of this TimeSpan value node
        /// </summary>
        /// <returns> The value string of this TimeSpan value node </returns>
        public override string GetValue()
        {
            // Shows the placeholder text until a value has been set or received.
            return (this.CurrentValue != null) 
                    ? this.CurrentValue 
                    : SimpleDatatype_t.UnkownValue;
        }

        /// <summary>
        /// Get the data of this TimeSpan value node
        /// </summary>
        /// <returns>The data of this TimeSpan value node </returns>
        public override string GetActualValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            if (this.ActualValue != null)
            {
                // Compute the TimeSpan instance from the actual value
                long rawTimeSpan = 0;

                int nBitsShift = 0;

                // Uses the same big-endian decoding as SetRawValue, but accepts whatever length
                // ActualValue has.
                for (int i = this.ActualValue.Length - 1; i >= 0; i--)
                {
                    rawTimeSpan |= (long)this.ActualValue[i] << nBitsShift;

                    nBitsShift = nBitsShift + 8;
                }

                TimeSpan tsValue = TimeSpan.FromSeconds(rawTimeSpan * (double)FractionMultiplierUnit);

                return XmlConvert.ToString(tsValue);
            }
            else
            {
                return UnkownValue;
            }
        }

        /// <summary>
        /// Get the data of this TimeSpan value node in the data storage
        /// </summary>
        /// <returns>The data of this TimeSpan value node </returns>
        public override string GetDataStorageValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            if (this.DataStorageValue != null)
            {
                return DataStorageValue;
            }
            else
            {
                return UnkownValue;
            }
        }


        /// <summary>
        /// Get the byte length of this IODD datatype
        /// </summary>
        /// <returns>Length (bytes)</returns>
        public override int GetLength()
        {
            return 64 / 8;
        }

        /// <summary>
        /// Matches GetLength: 8 bytes = 64 bits.
        /// </summary>
        public override int GetBitLength() { return 64; }

        public override byte[] GetRandomValue()
        {
            return new byte[] { 0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x00 };
        }

        #region Private Functions

        /// <summary>
        /// Convert an integer into a byte[]
        /// </summary>
        /// <param name="value"> The integer to convert </param>
        /// <returns> The byte[] result of conversion </returns>
        private byte[] IntegerToByteArray(long value)
        {
            byte[] byteArray = new byte[8];

            // Starts at the top byte so that byte 0 comes out most significant, which is the
            // layout SetRawValue reads.
            int nBitsShift = 8 * 7; // The least significant byte is the last byte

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
                    // An exact string comparison, so the same duration written in two different
                    // forms reads as NeedUpdate.
                    if (CurrentValue.Equals(_dsValue, StringComparison.Ordinal))
                        DsValueState = DataStorageValueState.UpToDate;
                    else
                        DsValueState = DataStorageValueState.NeedUpdate;
                }
                else
                {
                    // Synchronized, but nothing has been read from data storage yet, so the copy
                    // cannot be judged.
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
        /// Build a new time span datatype
        /// </summary>
        public TimeSpan_t()
        {
        }

        /// <summary>
        /// Construct a new timespan_t element from a timespan_t xml node
        /// </summary>
        /// <param name="timespantNode">TimeSpan_t xml node</param>
        public TimeSpan_t(XmlNode timespantNode) : base(timespantNode)
        {

        }
        #endregion
    }
}

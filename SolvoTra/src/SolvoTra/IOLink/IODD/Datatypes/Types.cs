using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

namespace SolvoTra.IOLink.IODD.Datatypes
{
    /// <summary>
    /// This datatype combines a process data input with a process data output.
    /// The datatype corresponding to the type attribute of the process data input
    /// is mapped to the process data input variable.
    /// The datatype corresponding to the type attribute of the process data output
    /// is mapped to the process data output variable.
    /// </summary>
    [Serializable]
    public sealed class ProcessDataUnion_t : Datatype_t
    {
        #region private members
        private ProcessDataInOut_t _processDataInOut;
        private ProcessDataCollection_t _processDataCollection;
        #endregion

        #region public Properties

        /// <summary>
        /// Gets or sets a tuple with datatypes for process data input and output.
        /// </summary>
        public ProcessDataInOut_t ProcessDataInOut
        {
            get
            {
                return this._processDataInOut;
            }

            set
            {
                this._processDataInOut = value;
            }
        }
        /// <summary>
        /// Gets or sets a tuple with datatypes for process data collection.
        /// </summary>
        public ProcessDataCollection_t ProcessDataCollection
        {
            get
            {
                return this._processDataCollection;
            }

            set
            {
                this._processDataCollection = value;
            }
        }
        /// <summary>
        /// Gets a byte array containing the actual value of a datatype.
        /// </summary>
        /// <returns>
        /// A byte array, containing the actual value of a datatype.
        /// </returns>
        public override byte[] GetActualRawValue()
        {
            // Every member of the union delegates to the datatype of ProcessDataInOut.
            // ProcessDataCollection is not consulted by any of them. Without ProcessDataInOut this
            // one returns null, while GetRawValue and GetRandomValue return an empty array.
            if (this.ProcessDataInOut != null)
            {
                return this.ProcessDataInOut.Datatype.GetActualRawValue();
            }

            return null;
        }

        /// <summary>
        /// Reset the value of the datatype to the initial value.
        /// </summary>
        public override void ResetToTypeDefault()
        {
            return;
        }

        /// <summary>
        /// Gets the DataStorageValueState of the datatype.
        /// </summary>
        /// <returns>
        /// The DataStorageValueState of the datatype.
        /// </returns>
        public override DataStorageValueState GetDataStorageValueState()
        {
            // The union always reports NotInDataStorage.
            return DataStorageValueState.NotInDataStorage;
        }

        /// <summary>
        /// Sets the specified raw value. 
        /// </summary>
        /// <param name="value">Raw value as byte array.</param>
        public override void SetRawValue(byte[] value, ReceivedValueType receivedValueType = ReceivedValueType.DeviceValue)
        {
            if (this.ProcessDataInOut != null)
            {
                this.ProcessDataInOut.Datatype.SetRawValue(value);
            }
        }

        /// <summary>
        /// Gets the raw value.
        /// </summary>
        /// <returns>The raw value.</returns>
        public override byte[] GetRawValue()
        {
            if (this.ProcessDataInOut != null)
            {
                return this.ProcessDataInOut.Datatype.GetRawValue();
            }

            return new byte[0];
        }

        /// <summary>
        /// Returns a byte array containing a random value for the datatype.
        /// </summary>
        /// <returns>
        /// A byte array, containing a random value for the datatype.
        /// </returns>
        public override byte[] GetRandomValue()
        {
            if (this.ProcessDataInOut != null)
            {
                return this.ProcessDataInOut.Datatype.GetRandomValue();
            }

            return new byte[0];
        }

        /// <summary>
        /// Gets the length of the datatype in byte.
        /// </summary>
        /// <returns>
        /// Length of datatype in byte.
        /// </returns>
        public override int GetLength()
        {
            if (this.ProcessDataInOut != null)
            {
                return this.ProcessDataInOut.Datatype.GetLength();
            }

            // Without ProcessDataInOut the union has length 0, in both bytes and bits.
            return 0;
        }

        /// <summary>
        /// Gets the length of the datatype in bit.
        /// </summary>
        /// <returns>
        /// Length of datatype in bit.
        /// </returns>
        public override int GetBitLength()
        {
            if (this.ProcessDataInOut != null)
            {
                return this.ProcessDataInOut.Datatype.GetBitLength();
            }

            return 0;
        }

        /// <summary>
        /// Gets a resource string which describes the exact datatype.
        /// </summary>
        /// <returns>
        /// Resource string describing the exact datatype.
        /// </returns>
        public override string GetTypeInfo()
        {
            if (this.ProcessDataInOut != null)
            {
                return this.ProcessDataInOut.Datatype.GetTypeInfo();
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets a string which describes all the additional attribute values.
        /// </summary>
        /// <returns>
        /// String which describes all the additional attribute values.
        /// </returns>
        public override string GetTypeAdditionalInfo()
        {
            if (this.ProcessDataInOut != null)
            {
                return this.ProcessDataInOut.Datatype.GetTypeAdditionalInfo();
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the value state of the datatype.
        /// </summary>
        /// <returns>The value state of the datatype.</returns>
        public override ValueState GetValueState()
        {
            if (this.ProcessDataInOut != null)
            {
                return this.ProcessDataInOut.Datatype.GetValueState();
            }

            // Without ProcessDataInOut the union reports Default.
            return ValueState.Default;
        }

        /// <summary>
        /// Sets the value state of the datatype.
        /// </summary>
        /// <param name="valueState">Value state of the datatype.</param>
        /// <param name="subindex">The subindex which should be set to a certain value state.</param>
        public override void SetValueState(ValueState valueState, ushort subindex = 0)
        {
            if (this.ProcessDataInOut != null)
            {
                this.ProcessDataInOut.Datatype.SetValueState(valueState, subindex);
            }
        }

        /// <summary>
        /// Gets the list of single values. This method is valid only for SimpleDatatype_t objects.
        /// </summary>
        /// <returns>Empty list</returns>
        public override List<SingleValue_t> GetSingleValues()
        {
            if (this.ProcessDataInOut != null)
            {
                this.ProcessDataInOut.Datatype.GetSingleValues();
            }

            return new List<SingleValue_t>();
        }

        /// <summary>
        /// Gets the list of value ranges. This method is valid only for SimpleDatatype_t objects.
        /// </summary>
        /// <returns>Empty list</returns>
        public override List<ValueRange_t> GetValueRanges()
        {
            if (this.ProcessDataInOut != null)
            {
                this.ProcessDataInOut.Datatype.GetValueRanges();
            }

            return new List<ValueRange_t>();
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessDataUnion_t" /> class.
        /// </summary>
        public ProcessDataUnion_t()
        {
            // ProcessDataInOut stays null until it is assigned. Until then every delegating member
            // returns its fallback value.
            this._processDataInOut = null;
        }

    }

    /// <summary>
    /// Datatype to describe a group of datatypes.
    /// </summary>
    [Serializable]
    public sealed class Record_t : ComplexDatatype_t
    {
        #region private field
        private List<RecordItem_t> _recordItems;
        private ushort _bitLength;
        #endregion

        #region public constants
        /// <summary>
        /// Name of Record bitlength attribute.
        /// </summary>
        public const string AttributeBitlengthName = "bitLength";

        /// <summary>
        /// Minimum bit length.
        /// </summary>
        public const int MinimumBitlengthValue = 1;

        /// <summary>
        /// Maximum bit length.
        /// </summary>
        public const int MaximumBitlengthValue = 1856;

        #endregion

        #region public properties

        /// <summary>
        /// Gets recordItems: collection of RecordItem_t objects.
        /// </summary>
        public IEnumerable<RecordItem_t> RecordItems
        {
            get
            {
                return this._recordItems;
            }
        }

        /// <summary>
        /// Gets bitLength: Size of the complex datatype in bit.
        /// </summary>
        public ushort BitLength
        {
            get
            {
                return this._bitLength;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Gets a byte array containing the actual value of a datatype.
        /// </summary>
        /// <returns>A byte array, containing the actual value of a datatype.</returns>
        public override byte[] GetActualRawValue()
        {
            // Starts from a zeroed buffer of GetLength bytes and places each item at its BitOffset
            // using its own bit length. Bits that no item covers stay zero.
            byte[] value = new byte[this.GetLength()];
            foreach (RecordItem_t recordItem in this.RecordItems)
            {
                this.InsertItemDataToComplex(value, recordItem.GetActualRawValue(), (ushort)recordItem.SimpleDatatype.GetBitLength(), recordItem.BitOffset);
            }

            return value;
        }

        /// <summary>
        /// Reset the value of the datatype to the initial value.
        /// </summary>
        public override void ResetToTypeDefault()
        {
            foreach (RecordItem_t recordItem in this.RecordItems)
            {
                recordItem.SimpleDatatype.ResetToTypeDefault();
            }
        }

        /// <summary>
        /// Gets the DataStorageValueState of the datatype.
        /// </summary>
        /// <returns>The DataStorageValueState of the datatype.</returns>
        public override DataStorageValueState GetDataStorageValueState()
        {
            // A record always reports NeedUpdate, regardless of its items.
            return DataStorageValueState.NeedUpdate;
        }

        /// <summary>
        /// Gets value state of the datatype.
        /// </summary>
        /// <returns>The value state.</returns>
        public override ValueState GetValueState()
        {
            // Combines the item states. The result starts as Synchornized, and an empty record
            // stays Synchornized. Error wins and stops the scan. Modified overrides Default.
            // Default only replaces Synchornized. For example, {Default, Modified} gives Modified,
            // {Modified, Default} gives Modified, and {Default, Error} gives Error.
            ValueState retValue = ValueState.Synchornized;
            foreach (RecordItem_t recordItem in this.RecordItems)
            {
                if ((retValue == ValueState.Synchornized) && (recordItem.SimpleDatatype.ValueState == ValueState.Default))
                {
                    retValue = ValueState.Default;
                }
                else if (recordItem.SimpleDatatype.ValueState == ValueState.Modified)
                {
                    retValue = ValueState.Modified;
                }
                else if (recordItem.SimpleDatatype.ValueState == ValueState.Error)
                {
                    retValue = ValueState.Error;
                    break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Sets the value state of the datatype.
        /// </summary>
        /// <param name="valueState">Value state of the datatype.</param>
        /// <param name="subindex">The subindex which should be set to a certain value state.</param>
        public override void SetValueState(ValueState valueState, ushort subindex = 0)
        {
            // A subindex of 0 addresses every item. Any other value addresses only the items with
            // that subindex, and if none match nothing changes.
            if (subindex == 0)
            {
                foreach (RecordItem_t recordItem in this.RecordItems)
                {
                    // When synchronizing, the item's current raw data is copied into ActualValue
                    // before the state changes. The ActualValue setter compares against the old
                    // state, so an item still in Default takes the value even if the bytes are
                    // equal.
                    if (valueState == ValueState.Synchornized)
                    {
                        recordItem.SimpleDatatype.ActualValue = recordItem.GetRawData();
                    }

                    recordItem.SimpleDatatype.ValueState = valueState;
                }
            }
            else
            {
                foreach (RecordItem_t recordItem in this.RecordItems)
                {
                    if (recordItem.Subindex == subindex)
                    {
                        if (valueState == ValueState.Synchornized)
                        {
                            recordItem.SimpleDatatype.ActualValue = recordItem.GetRawData();
                        }

                        recordItem.SimpleDatatype.ValueState = valueState;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a resource string which describes the exact datatype.
        /// </summary>
        /// <returns>Resource string describing the exact datatype.</returns>
        public override string GetTypeInfo()
        {
            return TextResource.recordGetTypeInfoString;
        }

        /// <summary>
        /// Gets a string which describes all the additional attribute values.
        /// </summary>
        /// <returns>String which describes all the additional attribute values.</returns>
        public override string GetTypeAdditionalInfo()
        {
            return string.Format(TextResource.recordGetTypeAdditionalInfoString, this._recordItems.Count, this.BitLength.ToString());
        }

        /// <summary>
        /// Converts the description of this object to xml node.
        /// </summary>
        /// <param name="xDoc">XML document which will be the parent of the created node.</param>
        /// <param name="nodeName">Name of the created node.</param>
        /// <returns>XML node which describes this object.</returns>
        public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
        {
            XmlNode resultNode = xDoc.CreateElement(nodeName);

            // add id attribute
            if (this.IsIdDefined())
            {
                resultNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.Id));
            }

            // add bitLength attribute
            resultNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeBitlengthName, this.BitLength.ToString()));

            // add subIndexAccassSupported attribute
            resultNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeSubindexAccessSupported, this.SubindexAccessSupported.ToString().ToLower()));

            // Items are written in list order, which is the order they were read from the
            // description file.
            foreach (RecordItem_t recordItem in this.RecordItems)
            {
                resultNode.AppendChild(recordItem.ToXmlNode(xDoc));
            }

            return resultNode;
        }

        /// <summary>
        /// Sets the specified raw value. 
        /// </summary>
        /// <param name="value">Raw value as byte array.</param>
        public override void SetRawValue(byte[] value, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
        {
            // A null or empty buffer leaves every item unchanged. Otherwise each item extracts its
            // own bits from the full buffer.
            if ((value != null) && (value.Length != 0))
            {
                foreach (RecordItem_t recordItem in this.RecordItems)
                {
                    this.SetRecordItemData(value, recordItem, ReceivedValueType);
                }
            }
        }

        /// <summary>
        /// Gets byte array with the raw value.
        /// </summary>
        /// <returns>The raw value of the datatype.</returns>
        public override byte[] GetRawValue()
        {
            // Same layout as GetActualRawValue, but built from each item's current raw data
            // instead of its actual value.
            byte[] value = new byte[this.GetLength()];
            foreach (RecordItem_t recordItem in this.RecordItems)
            {
                this.InsertItemDataToComplex(value, recordItem.GetRawData(), (ushort)recordItem.SimpleDatatype.GetBitLength(), recordItem.BitOffset);
            }

            return value;
        }

        /// <summary>
        /// Returns a byte array containing a random value for the datatype.
        /// </summary>
        /// <returns>The random value.</returns>
        public override byte[] GetRandomValue()
        {
            // Same layout as GetActualRawValue, filled with each item's random data.
            byte[] value = new byte[this.GetLength()];
            foreach (RecordItem_t recordItem in this.RecordItems)
            {
                this.InsertItemDataToComplex(value, recordItem.GetRandomData(), (ushort)recordItem.SimpleDatatype.GetBitLength(), recordItem.BitOffset);
            }

            return value;
        }

        /// <summary>
        /// Gets the length of the datatype in byte.
        /// </summary>
        /// <returns>Length of datatype in byte.</returns>
        public override int GetLength()
        {
            // Rounds up to whole bytes. For example, 12 bits give 2 bytes, 16 bits give 2 and 17
            // bits give 3. BitLength is widened to int first, so adding 7 cannot wrap at 65535.
            return ((int)this.BitLength + 7) / 8;
        }

        /// <summary>
        /// Gets the length of the datatype in bit.
        /// </summary>
        /// <returns>Length of the datatype in bits.</returns>
        public override int GetBitLength()
        {
            return this.BitLength;
        }

        /// <summary>
        /// Set the value of an item.
        /// </summary>
        /// <param name="subIndex">Subindex of an item.</param>
        /// <param name="svalue">String value to set.</param>
        /// <param name="errorMessage">Error string if the string value can't be set.</param>
        public override void SetValue(ushort subIndex, string svalue, out string errorMessage)
        {
            // Find returns the first item with that subindex. If none exists, the string overload
            // reports an error, while the byte overload below does nothing.
            RecordItem_t recordItem = this._recordItems.Find(x => x.Subindex == subIndex);
            if (recordItem != null)
            {
                recordItem.SetValue(svalue, out errorMessage);
            }
            else
            {
                errorMessage = TextResource.givenIndexDoesNotExistErrorString;
            }
        }

        /// <summary>
        /// Set the value of an item.
        /// </summary>
        /// <param name="subIndex">Subindex of an item.</param>
        /// <param name="value">Byte array to set.</param>
        public override void SetValue(ushort subIndex, byte[] value)
        {
            RecordItem_t recordItem = this._recordItems.Find(x => x.Subindex == subIndex);
            if (recordItem != null)
            {
                recordItem.SetRawData(value, ReceivedValueType.DeviceValue);
            }
        }

        /// <summary>
        /// Gets the value of an item.
        /// </summary>
        /// <param name="subIndex">Subindex of an item.</param>
        public override string GetValue(ushort subIndex)
        {
            RecordItem_t recordItem = this._recordItems.Find(x => x.Subindex == subIndex);
            if (recordItem != null)
            {
                // Falls back to the unknown-value text both when the subindex is not found and
                // when the item returns null.
                return recordItem.GetValue() ?? SimpleDatatype_t.UnkownValue;
            }
            else
            {
                return SimpleDatatype_t.UnkownValue;
            }
        }

        /// <summary>
        /// Gets the record item of the record with the specified subindex.
        /// </summary>
        /// <param name="subindex">Subindex of the required record item.</param>
        /// <returns>Found record item or null.</returns>
        public RecordItem_t GetRecordItem(ushort subindex)
        {
            // Returns null when no item has the subindex. If several share it, the first in list
            // order is returned.
            return this._recordItems.Find(x => x.Subindex == subindex);
        }
        #endregion

        #region private methods

        /// <summary>
        /// Pulls one item's bits out of the whole record buffer. Each item works on its own copy,
        /// because the shifting below changes the array in place and the next item must still read
        /// the unshifted buffer.
        /// </summary>
        private void SetRecordItemData(byte[] rawData, RecordItem_t recordItem, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
        {
            byte[] recordItemData = new byte[rawData.Length];
            Array.Copy(rawData, recordItemData, rawData.Length);

            if (recordItem.SimpleDatatype == null)
            {
                return;
            }

            byte[] subData = null;
            // The item's bit length is also used to size the result: (len + 7) / 8 bytes, so a
            // 12-bit item yields 2 bytes.
            int len = recordItem.SimpleDatatype.GetBitLength();
            // The buffer is shifted right once per bit of BitOffset, so the item's lowest bit ends
            // up at the lowest bit position of the buffer. An offset of 0 leaves the copy as it
            // is.
            for (int i = 0; i < recordItem.BitOffset; i++)
            {
                Utility.RotateRight(recordItemData);
            }

            // After reversing, the last byte comes first, so the item's bytes are the first (len +
            // 7) / 8 entries. The second reverse further down puts them back in the original byte
            // order.
            Array.Reverse(recordItemData);
            byte arryInd = (byte)(len / 8);
            byte intLen = (byte)(len % 8);
            // The mask keeps only the low (len % 8) bits of the partial byte. For a 3-bit item,
            // 255 << 3 has the low byte 0xF8, and inverting it gives 0x07. When len is a multiple
            // of 8 the mask is 0. The byte it clears then lies just past the bytes copied out, so
            // whole-byte items are not affected.
            byte mask = (byte)(~(BitConverter.GetBytes((255u) << (int)intLen))[0]);
            // The partial byte may lie past the end of a short buffer. In that case the masking is
            // skipped instead of indexing out of range.
            if (arryInd < recordItemData.Length)
            {
                recordItemData[arryInd] &= mask;
            }

            subData = new byte[(len + 7) / 8];

            for (int i = 0; i < (len + 7) / 8; i++)
            {
                subData[i] = recordItemData[i];
            }

            Array.Reverse(subData);

            recordItem.SetRawData(subData, ReceivedValueType);
        }

        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Record_t"/> class.
        /// </summary>
        /// <param name="bitLength">Size in bits.</param>
        public Record_t(ushort bitLength = 8)
        {
            // Without XML, the record starts with no items and a default size of 8 bits (1 byte).
            this._recordItems = new List<RecordItem_t>();
            this._bitLength = bitLength;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Record_t"/> class from a record node in an IODD file.
        /// </summary>
        /// <param name="recordNode">XML node containing the record description.</param>
        /// <param name="datatypeCollection">Datatype collection with the currently parsed datatypes.</param>
        public Record_t(XmlNode recordNode, DatatypeCollection_t datatypeCollection)
            : base(recordNode)
        {
            this._recordItems = new List<RecordItem_t>();

            XmlAttribute bitLengthAttr = XmlHelper.GetAttribute(recordNode, AttributeBitlengthName);
            // A record without bitLength cannot be sized, so construction fails here rather than
            // producing a zero-length record.
            if (bitLengthAttr == null)
            {
                throw new MissingFieldException("The 'bitLength' attribute is missing in the node {0}.", recordNode.LocalName);
            }

            XmlAttribute subIndexAccessSupported = XmlHelper.GetAttribute(recordNode, AttributeSubindexAccessSupported);
            // When the attribute is absent, SubindexAccessSupported keeps the value set by the
            // base constructor.
            if (subIndexAccessSupported != null)
            {
                this.SubindexAccessSupported = XmlHelper.XmlAttributeToBoolean(subIndexAccessSupported);
            }

            // Convert.ToUInt16 throws FormatException for non-numeric text and OverflowException
            // above 65535.
            this._bitLength = Convert.ToUInt16(bitLengthAttr.Value);

            // Only child elements named RecordItem become items, kept in document order. Text,
            // comment and other elements are skipped.
            foreach (XmlNode node in recordNode.ChildNodes)
            {
                if (node.LocalName.Equals("RecordItem"))
                {
                    // this node contains a recordItem describing one item of this collection
                    this._recordItems.Add(new RecordItem_t(node, datatypeCollection));
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Record_t"/> class from a record node in an IODD file.
        /// </summary>
        /// <param name="recordNode">XML node containing the record description.</param>
        public Record_t(XmlNode recordNode)
            : base(recordNode)
        {
            this._recordItems = new List<RecordItem_t>();

            XmlAttribute bitLengthAttr = XmlHelper.GetAttribute(recordNode, AttributeBitlengthName);
            if (bitLengthAttr == null)
            {
                throw new MissingFieldException("The 'bitLength' attribute is missing in the node {0}.", recordNode.LocalName);
            }

            XmlAttribute subIndexAccessSupported = XmlHelper.GetAttribute(recordNode, AttributeSubindexAccessSupported);
            if (subIndexAccessSupported != null)
            {
                this.SubindexAccessSupported = XmlHelper.XmlAttributeToBoolean(subIndexAccessSupported);
            }

            this._bitLength = Convert.ToUInt16(bitLengthAttr.Value);

            foreach (XmlNode node in recordNode.ChildNodes)
            {
                if (node.LocalName.Equals("RecordItem"))
                {
                    // this node contains a recordItem describing one item of this collection
                    this._recordItems.Add(new RecordItem_t(node));
                }
            }
        }
        #endregion
    }
}
namespace SolvoTra.IOLink.IODD.Datatypes
{
    /// <summary>
    /// Datatype SimpleDatatype_t is an abstract class for simple datatypes.
    /// It provides methods, properties and events common for all simple datatypes.
    /// </summary>
    [Serializable]
    public abstract class SimpleDatatype_t : Datatype_t
    {
        private byte[] _actualValue;

        #region public properties

        /// <summary>
        /// Gets or sets value of datastorage state.
        /// </summary>
        public DataStorageValueState DsValueState { get; set; }

        /// <summary>
        /// Gets or sets value of value state.
        /// </summary>
        public ValueState ValueState { get; set; }

        /// <summary>
        /// Gets or sets actual value.
        /// </summary>
        public byte[] ActualValue
        {
            get
            {
                return this._actualValue;
            }

            set
            {
                // The new bytes are stored, and ValueChanged is raised, only when they differ from
                // the current ones. In Default state they are stored and the event is raised even
                // if they are equal. Callers that set ActualValue before changing ValueState
                // therefore rely on the old state.
                if (!this.EqualsToActualValue(value) || this.ValueState == ValueState.Default)
                {
                    this._actualValue = value;
                    this.OnValueChanged(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region public constant fields

        /// <summary>
        /// Value to output when the value is not known.
        /// </summary>
        public static readonly string UnkownValue = TextResource.simpleDataTypeUnknownString;
        #endregion

        #region event handling

        /// <summary>
        /// Triggered when the value of the simple datatype is changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler ValueChanged;

        private void OnValueChanged(EventArgs e)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            var handler = this.ValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Abstract method to set the value.
        /// </summary>
        /// <param name="svalue">String to parse.</param>
        /// <param name="errorMessage">Error message describing the problem.</param>
        /// <returns>True if the parameter was successfully parsed.</returns>
        public abstract bool TrySetValue(string svalue, out string errorMessage);

        /// <summary>
        /// Abstract method to get the value.
        /// </summary>
        /// <returns>String with the value.</returns>
        public abstract string GetValue();

        /// <summary>
        /// Abstract method to Get the value.
        /// </summary>
        /// <param name="displayFormat">Display format object which should be applied to actual value.</param>
        /// <param name="offset">Offset value which should be applied to actual value.</param>
        /// <param name="gradient">Gradient value which should be applied to actual value.</param>
        /// <returns>Actual value string.</returns>
        public abstract string GetActualValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1);

        /// <summary>
        /// Abstract method to Get the value.
        /// </summary>
        /// <param name="displayFormat">Display format object which should be applied to datastorage value.</param>
        /// <param name="offset">Offset value which should be applied to datastorage value.</param>
        /// <param name="gradient">Gradient value which should be applied to datastorage value.</param>
        /// <returns>Datastorage value string.</returns>
        public abstract string GetDataStorageValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1);

        /// <summary>
        /// Gets the value state of the datatype.
        /// </summary>
        /// <returns>The value state of the datatype.</returns>
        public override ValueState GetValueState()
        {
            return this.ValueState;
        }

        /// <summary>
        /// Gets the DataStorageValueState of the datatype.
        /// </summary>
        /// <returns>The DataStorageValueState of the datatype.</returns>
        public override DataStorageValueState GetDataStorageValueState()
        {
            return this.DsValueState;
        }

        /// <summary>
        /// Gets a byte array containing the actual value of a datatype.
        /// </summary>
        /// <returns>A byte array, containing the actual value of a datatype.</returns>
        public override byte[] GetActualRawValue()
        {
            return this._actualValue;
        }

        /// <summary>
        /// Abstract method which clone the object.
        /// </summary>
        /// <returns>Cloned datatype.</returns>
        public abstract SimpleDatatype_t Clone();
        #endregion

        /// <summary>
        /// Compares value of the <see cref="SimpleDatatype_t"/> with the new value.
        /// </summary>
        /// <param name="newValue">New value to compare.</param>
        /// <returns>True if the two values are equal.</returns>
        protected bool EqualsToActualValue(byte[] newValue)
        {
            // Two null arrays count as equal and a single null as unequal. After these checks both
            // arrays are non-null, so the length and byte comparisons below cannot dereference
            // null.
            if (newValue == null && this.ActualValue == null)
            {
                return true;
            }

            if (newValue == null && this.ActualValue != null)
            {
                return false;
            }

            if (newValue != null && this.ActualValue == null)
            {
                return false;
            }

            if (newValue.Length != this.ActualValue.Length)
            {
                return false;
            }

            for (int i = 0; i < this.ActualValue.Length; i++)
            {
                if (this.ActualValue[i] != newValue[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleDatatype_t"/> class.
        /// </summary>
        protected SimpleDatatype_t()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleDatatype_t"/> class from an XML node.
        /// </summary>
        /// <param name="node">Node to construct object from.</param>
        protected SimpleDatatype_t(XmlNode node)
            : base(node)
        {
        }
    }
}
namespace SolvoTra.IOLink.IODD.Datatypes
{
    /// <summary>
    /// Datatype to represent a string value.
    /// </summary>
    [Serializable]
    public sealed class String_t : SimpleDatatype_t
    {
        #region private fields
        private StringEncoding _encoding;
        private int _fixedLength;
        private string _currentValue;
        private string _previousValue;
        private string _dsValue;
        #endregion

        #region public constants
        /// <summary>
        /// Name of the encoding attribute.
        /// </summary>
        public const string AttributeEncoding = "encoding";

        /// <summary>
        /// Name of the stringLength attribute.
        /// </summary>
        public const string AttributeFixedLength = "fixedLength";

        /// <summary>
        /// Maximum string length.
        /// </summary>
        public const int MaxIsduLength = 232;

        /// <summary>
        /// In a fixed length string, the null string value is equal to 0.
        /// </summary>
        public const byte NullStringValue = 0;
        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets encoding of this string.
        /// </summary>
        public StringEncoding Encoding
        {
            get
            {
                return this._encoding;
            }

            set
            {
                this._encoding = value;
            }
        }

        /// <summary>
        /// Gets or sets exact size of the string.
        /// The device shall mirror data length of strings having not the full length.
        /// </summary>
        public int FixedLength
        {
            get
            {
                return this._fixedLength;
            }

            set
            {
                // Values up to 232 are accepted and anything larger throws
                // ArgumentOutOfRangeException. The XML constructor assigns the field directly, so
                // it does not go through this check.
                if (value <= MaxIsduLength)
                {
                    this._fixedLength = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("The fixed length must be lest than 233.");
                }
            }
        }

        /// <summary>
        /// Gets current value.
        /// </summary>
        public string CurrentValue
        {
            get
            {
                return this._currentValue;
            }

            // Each assignment moves the old text into PreviousValue, so PreviousValue only
            // reflects the last change.
            private set
            {
                this._previousValue = this.CurrentValue;
                this._currentValue = value;
            }
        }

        /// <summary>
        /// Gets value from before last change.
        /// </summary>
        public string PreviousValue
        {
            get
            {
                return this._previousValue;
            }
        }

        /// <summary>
        /// Gets the data storage value of the string.
        /// </summary>
        public string DataStorageValue
        {
            get
            {
                return this._dsValue;
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Sets the current value to the default string value.
        /// </summary>
        public override void ResetToTypeDefault()
        {
            // FixedLength zero bytes decode to a string of FixedLength U+0000 characters, not to
            // an empty string. The old text moves to PreviousValue and ValueState is not touched.
            byte[] valueArray = new byte[this.FixedLength];
            if (this.Encoding == StringEncoding.UTF8)
            {
                this.CurrentValue = System.Text.Encoding.UTF8.GetString(valueArray);
            }
            else
            {
                this.CurrentValue = System.Text.Encoding.ASCII.GetString(valueArray);
            }
        }

        /// <summary>
        /// Sets the value state of the datatype.
        /// </summary>
        /// <param name="valueState">Value state of the datatype.</param>
        /// <param name="subindex">The subindex which should be set to a certain value state.</param>
        public override void SetValueState(ValueState valueState, ushort subindex = 0)
        {
            // When synchronizing, the padded raw form of the current text is written to
            // ActualValue before the state changes. The data storage state is then re-derived from
            // the new state.
            if (valueState == ValueState.Synchornized)
            {
                this.ActualValue = this.GetRawValue();
            }

            this.ValueState = valueState;
            this.ActualizeDataStorageValueState();
        }

        /// <summary>
        /// Clones this string and returns it.
        /// </summary>
        /// <returns>Cloned string.</returns>
        public override SimpleDatatype_t Clone()
        {
            return new String_t(this);
        }

        /// <summary>
        /// Gets a resource string which describes the exact datatype.
        /// </summary>
        /// <returns>Resource string describing the exact datatype.</returns>
        public override string GetTypeInfo()
        {
            return TextResource.stringGetTypeInfoString;
        }

        /// <summary>
        /// Gets a resource string which describes all additional details.
        /// </summary>
        /// <returns>Resource string describing the exact properties.</returns>
        public override string GetTypeAdditionalInfo()
        {
            return string.Format(TextResource.stringGetTypeAdditionalInfoString, this.FixedLength.ToString(), this.Encoding.ToString());
        }

        /// <summary>
        /// Sets the actual value.
        /// </summary>
        /// <param name="svalue">String value to set.</param>
        /// <param name="errorMessage">If the string value cannot be parsed then 
        /// this field describes why.</param>
        /// <returns>True if the string has been successfully parsed.</returns>
        public override bool TrySetValue(string svalue, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (svalue == null)
            {
                errorMessage = TextResource.valueCannotBeNullErrorString;
                return false;
            }

            byte[] byteArray;
            if (this.Encoding == StringEncoding.UTF8)
            {
                byteArray = System.Text.Encoding.UTF8.GetBytes(svalue);
            }
            else
            {
                byteArray = System.Text.Encoding.ASCII.GetBytes(svalue);
            }

            // The limit applies to encoded bytes, not characters. In UTF-8, "é" takes 2 bytes, so
            // it does not fit a FixedLength of 1. ASCII encoding turns each non-ASCII character
            // into a single '?' byte.
            if (byteArray != null && byteArray.Length <= this.FixedLength)
            {
                this.CurrentValue = svalue;
                // Assigning CurrentValue first moves the old text into PreviousValue, which the
                // state check then compares against.
                this.ActualizeValueState();

                return true;
            }
            else
            {
                errorMessage = TextResource.givenStringIsTooLongErrorString;
                return false;
            }
        }

        /// <summary>
        /// Gets the actual value.
        /// </summary>
        /// <returns>The actual value.</returns>
        public override string GetValue()
        {
            // A null CurrentValue, which is the state before any text is set, is shown as the
            // unknown-value text.
            if (this.CurrentValue == null)
            {
                return SimpleDatatype_t.UnkownValue;
            }

            return this.CurrentValue ?? SimpleDatatype_t.UnkownValue;
        }

        /// <summary>
        /// Gets actual value.
        /// </summary>
        /// <param name="displayFormat">N/A</param>
        /// <param name="offset">N/A</param>
        /// <param name="gradient">N/A</param>
        /// <returns>Actual value.</returns>
        public override string GetActualValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            if (this.ActualValue == null)
            {
                return SimpleDatatype_t.UnkownValue;
            }

            // Decoding stops at the first zero byte, so padding and anything after it are not
            // shown. A null ActualValue yields the unknown-value text.
            byte[] actValue = this.RemovePadding(this.ActualValue);
            string resultString = null;
            if (this.Encoding == StringEncoding.UTF8)
            {
                resultString = System.Text.Encoding.UTF8.GetString(actValue);
            }
            else
            {
                resultString = System.Text.Encoding.ASCII.GetString(actValue);
            }

            return resultString;
        }

        /// <summary>
        /// Gets dsValue.
        /// </summary>
        /// <param name="displayFormat">Unused.</param>
        /// <param name="offset">Unused.</param>
        /// <param name="gradient">Unused.</param>
        /// <returns>Determine the datastorage value.</returns>
        public override string GetDataStorageValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
        {
            // Stays at the unknown-value text until a non-device raw value has been received.
            if (this.DataStorageValue == null)
            {
                return SimpleDatatype_t.UnkownValue;
            }

            return this.DataStorageValue ?? SimpleDatatype_t.UnkownValue;
        }

        /// <summary>
        /// Sets the specified raw value. 
        /// </summary>
        /// <param name="value">Raw value as byte array.</param>
        public override void SetRawValue(byte[] value, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
        {
            // Null, empty, or longer-than-FixedLength input is ignored without any change or
            // error.
            if (value != null && value.Length != 0 && value.Length <= this.FixedLength)
            {
                // Everything from the first zero byte on is dropped before decoding. For example,
                // {0x41, 0x00, 0x42} decodes from the single byte 0x41.
                value = this.RemovePadding(value);
                string stringValue = null;
                if (this.Encoding == StringEncoding.UTF8)
                {
                    stringValue = System.Text.Encoding.UTF8.GetString(value);
                }
                else
                {
                    stringValue = System.Text.Encoding.ASCII.GetString(value);
                }

                // Only a device value changes the current text, the actual bytes and the state.
                // Any other source only records the data storage text and leaves CurrentValue and
                // ValueState as they are.
                if (ReceivedValueType == ReceivedValueType.DeviceValue)
                {
                    this.CurrentValue = stringValue;
                    // ActualValue is assigned before ValueState becomes Synchornized, so the
                    // setter still sees the previous state. The bytes stored are the ones with the
                    // zero padding removed.
                    this.ActualValue = value;
                    this.ValueState = ValueState.Synchornized;
                }
                else
                {
                    this._dsValue = stringValue;
                }

                this.ActualizeDataStorageValueState();
            }
        }

        /// <summary>
        /// Gets the raw value of the current value.
        /// </summary>
        /// <returns>Raw value as byte array.</returns>
        public override byte[] GetRawValue()
        {
            if (this.CurrentValue != null)
            {
                // The result is always FixedLength bytes, with zeros after the encoded text. A
                // null CurrentValue yields FixedLength zero bytes.
                byte[] valueArray = new byte[this.FixedLength];
                byte[] strByteArr = null;
                if (this.Encoding == StringEncoding.UTF8)
                {
                    strByteArr = System.Text.Encoding.UTF8.GetBytes(this.CurrentValue);
                }
                else
                {
                    strByteArr = System.Text.Encoding.ASCII.GetBytes(this.CurrentValue);
                }

                if (strByteArr != null)
                {
                    // This copy relies on the encoded text fitting into FixedLength bytes, which
                    // TrySetValue checks before storing text.
                    for (int i = 0; i < strByteArr.Length; i++)
                    {
                        valueArray[i] = strByteArr[i];
                    }
                }

                return valueArray;
            }

            return new byte[this.FixedLength];
        }

        /// <summary>
        /// Converts the description of this object to xml node.
        /// </summary>
        /// <param name="xDoc">Xml document to create XmlNode in.</param>
        /// <param name="nodeName">Node name of the created XmlNode.</param>
        /// <returns>Created XmlNode.</returns>
        public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
        {
            XmlNode resultNode = xDoc.CreateElement(nodeName);

            // add length attribute
            resultNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeFixedLength, this.FixedLength.ToString()));

            // add encoding attribute
            resultNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeEncoding, this.EncodingToString()));

            // add id attribute
            if (this.IsIdDefined())
            {
                resultNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.Id));
            }

            return resultNode;
        }

        /// <summary>
        /// Gets value length of the datatype in bytes.
        /// </summary>
        /// <returns>Value length in byte.</returns>
        public override int GetLength()
        {
            return this.FixedLength;
        }

        /// <summary>
        /// Gets value length of the datatype in bits.
        /// </summary>
        /// <returns>Datatype length in bits.</returns>
        public override int GetBitLength()
        {
            // Always a whole number of bytes. For example, FixedLength 16 gives 128 bits.
            return this.FixedLength * 8;
        }

        /// <summary>
        /// Returns a byte array containing a random value for the datatype.
        /// </summary>
        /// <returns>Random datatype value as byte array.</returns>
        public override byte[] GetRandomValue()
        {
            byte[] retValue = new byte[this.FixedLength];
            Random random = new Random();
            for (int i = 0; i < this.FixedLength; i++)
            {
                // Random.Next excludes its upper bound, so every byte lies between 65 and 94
                // inclusive. A new Random is created per call, seeded from the clock, so calls in
                // quick succession can return the same bytes.
                retValue[i] = (byte)random.Next(65, 95);
            }

            return retValue;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Copies bytes up to the first zero byte, which is NullStringValue. An array that starts
        /// with zero gives an empty result. An array without any zero is copied whole.
        /// </summary>
        private byte[] RemovePadding(byte[] data)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == String_t.NullStringValue)
                {
                    break;
                }

                bytes.Add(data[i]);
            }

            return bytes.ToArray();
        }

        private string EncodingToString()
        {
            if (this.Encoding == StringEncoding.UTF8)
            {
                return TextResource.utf8EncodingString;
            }
            else
            {
                return TextResource.usasciiEncodingString;
            }
        }

        /// <summary>
        /// Marks the value Modified when there was no earlier text, or when the new text differs
        /// ordinally from the earlier one. Setting the same text again leaves ValueState unchanged.
        /// </summary>
        private void ActualizeValueState()
        {
            if (this.PreviousValue == null)
            {
                this.ValueState = ValueState.Modified;
            }
            else
            {
                // CurrentValue is non-null here, because the only caller assigns a non-null string
                // first.
                if (!this.CurrentValue.Equals(this.PreviousValue, StringComparison.Ordinal))
                {
                    this.ValueState = ValueState.Modified;
                }
            }
        }

        /// <summary>
        /// Derives DsValueState from the current and the data storage text. A synchronized value
        /// with stored text gives UpToDate on an ordinal match and NeedUpdate otherwise. A
        /// synchronized value without stored text gives Unknown. When the value is not
        /// synchronized, any stored text gives UpToDate. When there is no stored text either, the
        /// previous DsValueState is kept.
        /// </summary>
        private void ActualizeDataStorageValueState()
        {
            if (this.ValueState == ValueState.Synchornized && this.CurrentValue != null)
            {
                if (this._dsValue != null)
                {
                    if (this.CurrentValue.Equals(this._dsValue, StringComparison.Ordinal))
                    {
                        this.DsValueState = DataStorageValueState.UpToDate;
                    }
                    else
                    {
                        this.DsValueState = DataStorageValueState.NeedUpdate;
                    }
                }
                else
                {
                    this.DsValueState = DataStorageValueState.Unknown;
                }
            }
            else
            {
                if (this._dsValue != null)
                {
                    this.DsValueState = DataStorageValueState.UpToDate;
                }
            }
        }
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="String_t"/> class.
        /// </summary>
        public String_t()
        {
            // The default is UTF-8 with the largest permitted length, 232 bytes.
            this._encoding = StringEncoding.UTF8;
            this._fixedLength = String_t.MaxIsduLength;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="String_t"/> class by cloning 
        /// another string.
        /// </summary>
        /// <param name="objectToClone">Object to clone from.</param>
        public String_t(String_t objectToClone)
        {
            // Only the encoding and the length are copied. The clone starts with no current,
            // previous or data storage text, and with default states.
            this._encoding = objectToClone.Encoding;
            this._fixedLength = objectToClone.FixedLength;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="String_t"/> class from an IODD string node.
        /// </summary>
        /// <param name="stringNode">XML node containing a string description.</param>
        public String_t(XmlNode stringNode)
            : base(stringNode)
        {
            XmlAttribute encodingAttr = XmlHelper.GetAttribute(stringNode, String_t.AttributeEncoding);
            if (encodingAttr == null)
            {
                throw new MissingFieldException(string.Format("The {0} attribute is missing in the node {1}.", String_t.AttributeEncoding, stringNode.LocalName));
            }

            XmlAttribute fixedLengthAttr = XmlHelper.GetAttribute(stringNode, String_t.AttributeFixedLength);
            if (fixedLengthAttr == null)
            {
                throw new MissingFieldException(string.Format("The {0} attribute is missing in the node {1}.", String_t.AttributeFixedLength, stringNode.LocalName));
            }

            // Only the exact, case-sensitive value "UTF-8" selects UTF8. Every other encoding
            // value falls back to US_ASCII.
            this._encoding = encodingAttr.Value.Equals("UTF-8") ? StringEncoding.UTF8 : StringEncoding.US_ASCII;
            // Convert.ToInt32 throws FormatException for non-numeric text and OverflowException
            // for values outside the int range.
            this._fixedLength = Convert.ToInt32(fixedLengthAttr.Value);
        }
        #endregion
    }
}

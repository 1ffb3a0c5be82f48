#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

#endregion

namespace SolvoTra.IOLink.IODD.Datatypes
{
    /// <summary>
    /// This class describes an array datatyp defined in the IODD file.
    /// </summary>
    /// <seealso cref="IOLink.IODD.Types.Datatype_t" />
    [Serializable()]
    public sealed class Array_t : ComplexDatatype_t
    {
        #region Constants

        /// <summary>
        /// String representation of the 'count' attribute from the IODD
        /// </summary>
        public const string AttributeCount = "count";

        /// <summary>
        /// The elment defines a base datatype from which the array will be constructed.
        /// </summary>
        public const string ElementSimpleDatatype = "SimpleDatatype";

        /// <summary>
        /// String representation of the 'datatypeId' attribute from the IODD
        /// </summary>
        public const string ArgumentDatatypeId = "datatypeId";

        #endregion
        #region Private members


        /// <summary>
        /// The array count.
        /// </summary>
        private ushort _count;

        /// <summary>
        /// The items of the array.
        /// </summary>
        List<ArrayItem_t> _items;

        /// <summary>
        /// The base type of the array.
        /// </summary>
        private SimpleDatatype_t _baseType;

        /// <summary>
        /// The reference to a global simpleDatatypes defined in the IODD file.
        /// </summary>
        private DatatypeRef_t _datatypeRef;

        #endregion
        #region Properties

        /// <summary>
        /// The complete array count.
        /// </summary>
        /// <remarks>
        /// This number does not reflect the array index for all data,
        /// but represents the subindexes starting from 1.
        /// </remarks>
        public ushort Count
        {
            get { return _count; }
        }


        /// <summary>
        /// The items of the defined array. Each item has its own independet simple datatype.
        /// </summary>
        public IEnumerable<ArrayItem_t> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Gets the base type of the array. All array items have the same datatype.
        /// </summary>
        /// <value>
        /// The simple datatype which represent the base type of the user defined array.
        /// </value>
        public SimpleDatatype_t BaseType
        {
            get { return _baseType; }
        }

        /// <summary>
        /// Gets the base datatype reference.
        /// </summary>
        /// <value>
        /// The reference to a previously defined (named) simple datatype in the IODD.
        /// </value>
        public DatatypeRef_t DatatypeRef
        {
            get { return _datatypeRef; }
        }

        /// <summary>
        /// Gets the actual raw value of the array (containing all the items).
        /// </summary>
        /// <returns>A byte array containing the array values.</returns>
        public override byte[] GetActualRawValue()
        {
            // The first item goes at the highest bit offset, (Count - 1) * itemlen, and each later
            // item moves one item width lower. With Count 3 and 4-bit items the offsets are 8, 4
            // and 0 in a 2-byte buffer.
            ushort itemlen = (ushort)BaseType.GetBitLength();
            // If Count is 0 the ushort cast wraps to a large value. Every constructor that fills
            // Count rejects 0 or reads it from the file.
            ushort actlen = (ushort)((Count - 1) * itemlen);
            // The size is rounded up to whole bytes. For example, 3 items of 1 bit need 1 byte,
            // and 9 items of 1 bit need 2 bytes.
            byte[] data = new byte[(itemlen * Count + 7) / 8];
            for (int i = 0; i < Count; i++)
            {
                InsertItemDataToComplex(data, _items[i].GetActualRawValue(), itemlen, actlen);
                // The guard keeps the ushort from wrapping below zero once the last item, at
                // offset 0, has been placed.
                if (actlen >= itemlen) actlen -= itemlen;
            }
            return data;
        }

        /// <summary>
        /// Resets the values to types default.
        /// </summary>
        public override void ResetToTypeDefault()
        {
            foreach (ArrayItem_t abc in Items)
            {
                abc.SimpleDatatype.ResetToTypeDefault();
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Initializes the base datatype for the array. Must be called after the array constructor.
        /// </summary>
        /// <param name="simpleDatatype">The simple datatype.</param>
        public void InitializeBaseType(SimpleDatatype_t simpleDatatype)
        {
            _baseType = simpleDatatype;
            // InitializeItems appends to the list. Calling this on an array whose items already
            // exist adds a second set with duplicate subindexes.
            InitializeItems();
        }

        /// <summary>
        /// Gets the data storage value state.
        /// </summary>
        /// <returns>Always returns the Update state as array doesn't have a possible range of values.</returns>
        public override DataStorageValueState GetDataStorageValueState()
        {
            return DataStorageValueState.NeedUpdate;
        }

        /// <summary>
        /// Gets the type information of the array.
        /// </summary>
        /// <returns>The string with the array type informations.</returns>
        public override string GetTypeInfo()
        {
            return TextResource.arrayGetTypeInfoString;
        }

        /// <summary>
        /// Gets the complete type additional info.
        /// </summary>
        /// <returns>Returns a concatenated string which represents the additional information.</returns>
        public override string GetTypeAdditionalInfo()
        {
            return string.Format(TextResource.arrayGetTypeAdditionalInfoString, Count.ToString());
        }

        /// <summary>
        /// Sets the default value for the datatype. All items are set to the same given value.
        /// </summary>
        /// <param name="defaultValue">The default value.</param>
        public void SetDefaultValue(string defaultValue)
        {
            foreach (ArrayItem_t item in _items)
            {
                string error;
                // The error text is dropped. Items that reject the value keep their old value, but
                // they are still marked as Default.
                item.SimpleDatatype.TrySetValue(defaultValue, out error);
                item.SimpleDatatype.ValueState = ValueState.Default;
            }
        }

        /// <summary>
        /// Set the value of a single item defined by its subIndex.
        /// </summary>
        /// <param name="subIndex">Index of the sub.</param>
        /// <param name="svalue">The value.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">The subindex is not valid.</exception>
        public override void SetValue(ushort subIndex, string svalue, out string errorMessage)
        {
            // The lookup is by subindex, which starts at 1, not by position in the list.
            ArrayItem_t datatype = _items.Find(x => x.Subindex == subIndex);
            if (datatype != null)
                datatype.SetValue(svalue, out errorMessage);
            else
                errorMessage = TextResource.givenIndexDoesNotExistErrorString;
        }

        /// <summary>
        /// Sets the value of a specific subindex item.
        /// </summary>
        /// <param name="subIndex">The subindex.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(ushort subIndex, byte[] value)
        {
            ArrayItem_t datatype = _items.Find(x => x.Subindex == subIndex);
            if (datatype != null)
                datatype.SetRawData(value, ReceivedValueType.DeviceValue);
        }

        /// <summary>
        /// Gets the value of a specific subindex item.
        /// </summary>
        /// <param name="subIndex">The subindex.</param>
        /// <returns>A string representation of the value.</returns>
        public override string GetValue(ushort subIndex)
        {
            ArrayItem_t datatype = _items.Find(x => x.Subindex == subIndex);
            // Both an unknown subindex and an item with no value give UnkownValue.
            return datatype != null ? datatype.GetValue() ?? SimpleDatatype_t.UnkownValue : SimpleDatatype_t.UnkownValue;
        }

        /// <summary>
        /// Converts the datatype's members to a XmlNode which represents the datatype.
        /// </summary>
        /// <param name="xDoc">The xml document which creates the node.</param>
        /// <param name="nodeName">Name of the node.</param>
        /// <returns>
        /// XmlNode representation of the record datatype.
        /// </returns>
        public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
        {
            XmlNode xn = xDoc.CreateElement(nodeName);
            if (IsIdDefined())
                xn.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, Id.ToString()));
            xn.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeCount, Count.ToString()));
            xn.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeSubindexAccessSupported,
                                                      SubindexAccessSupported.ToString().ToLower()));
            if (BaseType != null)
                xn.AppendChild(BaseType.ToXmlNode(xDoc, ElementSimpleDatatype));
            return xn;
        }

        /// <summary>
        /// Gets the length of the datatype. Calculated as base type * count.
        /// </summary>
        /// <returns>Length of the datatpe in bytes.</returns>
        public override int GetLength()
        {
            if (BaseType != null)
                return Count * BaseType.GetLength();
            return 0;
        }

        /// <summary>
        /// Gets the length of the datatype in bits. Calculated as base type * count.
        /// </summary>
        /// <returns>Length of the datatype in bits</returns>
        public override int GetBitLength()
        {
            if (BaseType != null)
                return Count * BaseType.GetBitLength();
            return 0;
        }


        /// <summary>
        /// Returns an empty single value array.
        /// </summary>
        /// <returns></returns>
        public override List<SingleValue_t> GetSingleValues()
        {
            return new List<SingleValue_t>();
        }

        /// <summary>
        /// Returns an empty value ranges array.
        /// </summary>
        /// <returns></returns>
        public override List<ValueRange_t> GetValueRanges()
        {
            return new List<ValueRange_t>();
        }

        /// <summary>
        /// Sets the raw value of the whole array. The given raw value is being split up
        /// between the items.
        /// </summary>
        /// <param name="value">The raw value.</param>
        /// <param name="ReceivedValueType">Type of the received value.</param>
        public override void SetRawValue(byte[] value, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
        {
            if (value != null && value.Length != 0)
            {
                // This width comes from GetBitLength(), the same packed width that
                // GetActualRawValue uses, so sub-byte base types such as Boolean_t are read
                // from their packed positions.
                ushort bitlength = (ushort)BaseType.GetBitLength();
                for (int i = 0; i < Count; i++)
                {
                    // Item i is read from offset (Count - 1 - i) * bitlength. This mirrors the
                    // packing in GetActualRawValue, where item 1 sits in the most significant position.
                    SetArrayItemData(value, bitlength * (Count - 1 - i), _items[i], ReceivedValueType);
                }
            }
        }

        /// <summary>
        /// Gets the array item random raw value.
        /// </summary>
        /// <returns>A byte array which contains a random data array.</returns>
        public override byte[] GetRandomValue()
        {
            // This uses the same packed layout as GetRawValue.
            ushort bitlength = (ushort)BaseType.GetBitLength();
            ushort actlen = (ushort)((Count - 1) * bitlength);
            byte[] data = new byte[(bitlength * Count + 7) / 8];
            for (int i = 0; i < Count; i++)
            {
                InsertItemDataToComplex(data, _items[i].GetRandomData(), bitlength, actlen);
                if (actlen >= bitlength) actlen -= bitlength;
            }
            return data;
        }

        /// <summary>
        /// Gets the array item raw value.
        /// </summary>
        /// <returns>A byte array which contains the array's raw value.</returns>
        public override byte[] GetRawValue()
        {
            ushort bitlength = (ushort)BaseType.GetBitLength();
            ushort actlen = (ushort)((Count - 1) * bitlength);
            byte[] data = new byte[(bitlength * Count + 7) / 8];
            for (int i = 0; i < Count; i++)
            {
                InsertItemDataToComplex(data, _items[i].GetRawData(), bitlength, actlen);
                if (actlen >= bitlength) actlen -= bitlength;
            }
            return data;
        }

        /// <summary>
        /// Gets the aggregate value state from all items.
        /// </summary>
        /// <returns>The current value state.</returns>
        public override ValueState GetValueState()
        {
            // States are folded in order. Error ends the loop at once, Modified overrides the
            // earlier states, and an UnSynchronized item only turns a still-Synchronized result
            // into Default.
            ValueState valueState = ValueState.Synchornized;
            foreach (ArrayItem_t item in Items)
            {
                if (valueState == ValueState.Synchornized && item.SimpleDatatype.ValueState == ValueState.UnSynchronized)
                {
                    valueState = ValueState.Default;
                } else if (item.SimpleDatatype.ValueState == ValueState.Modified)
                {
                    valueState = ValueState.Modified;
                } else if (item.SimpleDatatype.ValueState == ValueState.Error)
                {
                    valueState = ValueState.Error;
                    break;
                }
            }
            return valueState;
        }

        /// <summary>
        /// Sets the value state of the whole array or single item array.
        /// </summary>
        /// <param name="valueState">State of the value.</param>
        /// <param name="subindex">The subindex. If 0 all the array items will be changed.</param>
        public override void SetValueState(ValueState valueState, ushort subindex = 0)
        {
            if (subindex == 0)
            {
                foreach (ArrayItem_t item in Items)
                {
                    // When the array becomes synchronized, each item's actual value is refreshed
                    // from its current raw value first. This lets later compares against the
                    // device start from the confirmed value.
                    if (valueState == ValueState.Synchornized)
                        item.SimpleDatatype.ActualValue = item.GetActualRawValue();
                    item.SimpleDatatype.ValueState = valueState;
                }
            }
            else
            {
                foreach (ArrayItem_t item in Items)
                {
                    if (item.Subindex == subindex)
                    {
                        if (valueState == ValueState.Synchornized)
                            item.SimpleDatatype.ActualValue = item.GetActualRawValue();
                        item.SimpleDatatype.ValueState = valueState;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the array count.
        /// </summary>
        /// <param name="itemCount">The item count.</param>
        public void SetArrayCount(ushort itemCount)
        {
            // The array can only be shrunk, never grown or emptied. Items whose subindex is above
            // the new count are dropped so that Items and Count stay in step.
            if (itemCount > 0 && itemCount < Count && BaseType != null)
            {
                _items.RemoveAll(delegate(ArrayItem_t x) { return x.Subindex > itemCount; });
                _count = itemCount;
            }
        }

        /// <summary>
        /// Gets the item on a specific subindex from the array.
        /// </summary>
        /// <param name="subindex">The subindex</param>
        /// <returns>A found item form the array. If it doesnt exist it will return null.</returns>
        public ArrayItem_t GetArrayItem(ushort subindex)
        {
            return _items.Find(x => x.Subindex == subindex);
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Sets the data values for an array item item from the given data.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        /// <param name="bitOffset">The bit offset.</param>
        /// <param name="arrayItem">The array item to set.</param>
        /// <param name="ReceivedValueType">Type of the received value.</param>
        private void SetArrayItemData(byte[] rawData, int bitOffset, ArrayItem_t arrayItem, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
        {
            // Do a hard copy of the data as the attay will be modified.
            byte[] tempData = new byte[rawData.Length];
            Array.Copy(rawData, tempData, rawData.Length);

            if (arrayItem.SimpleDatatype == null)
            {
                // The datatype to set has not been defined
                return;
            }

            byte[] vData = null;
            int bitlength = arrayItem.SimpleDatatype.GetBitLength();
            // The whole copy is rotated right once per bit, so this costs bitOffset full passes
            // over the buffer. For big arrays the cost grows roughly with the square of the size.
            for (int i = 0; i < bitOffset; i++)
            {
                Utility.RotateRight(tempData);
            }
            // After the reverse, the least significant byte comes first, so the item's low-order
            // bits sit at index 0 onward.
            Array.Reverse(tempData);
            int byteOffset = bitlength / 8;
            byte bitOf = (byte)(bitlength % 8);
            // This masks off the bits above bitlength in the partial top byte. With bitlength 4,
            // 0xFF << 4 gives 0xF0 in the low byte, so the mask is 0x0F.
            byte dropMask = (byte)(~(BitConverter.GetBytes(0xFF << bitOf)[0]));
            if (byteOffset < tempData.Length)
                tempData[byteOffset] = (byte)(tempData[byteOffset] & dropMask);
            // The result has only as many bytes as the item needs. It is reversed back to
            // most-significant-byte first before being handed to the item.
            vData = new byte[(bitlength + 7) / 8];

            for (int i = 0; i < (bitlength + 7) / 8; i++)
            {
                vData[i] = tempData[i];
            }

            Array.Reverse(vData);
            arrayItem.SetRawData(vData, ReceivedValueType);
        }

        /// <summary>
        /// Initializes the items in the array.
        /// </summary>
        private void InitializeItems()
        {
            for (int i = 0; i < Count; i++)
            {
                // Subindexes start at 1 and are cast to byte. Each item gets its own Clone of the
                // base type, so its values are kept apart from the other items.
                _items.Add(new ArrayItem_t((byte)(i + 1), BaseType.Clone()));
            }
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Array_t"/> class.
        /// </summary>
        /// <param name="count">The count.</param>
        /// <param name="basetype">The basetype.</param>
        /// <exception cref="System.ArgumentNullException">The basetype cannot be null</exception>
        /// <exception cref="System.Exception">The array's count must be at leas 1.</exception>
        public Array_t(ushort count, SimpleDatatype_t basetype)
        {
            if (basetype == null)
                throw new ArgumentNullException("The 'basetype' argument can't be null.");
            if (count >= 1)
            {
                _count = count;
                _baseType = basetype;
                // Count is checked to be at least 1 before the list is sized and filled.
                _items = new List<ArrayItem_t>(Count);

                InitializeItems();

            }
            else
            {
                throw new Exception("The array's count must be at least 1.");
            }
        }


        /// <summary>
        /// A DatatypeRef child is resolved at once through the collection, and parsing fails if the
        /// id cannot be found. If no base type child is present, InitializeItems dereferences a
        /// null BaseType.
        /// </summary>
        public Array_t(XmlNode arrayNode, DatatypeCollection_t datatypeCollection)
            : base(arrayNode)
        {
            XmlAttribute attribute = XmlHelper.GetAttribute(arrayNode, AttributeCount);
            if (attribute == null)
                throw new MissingFieldException("The 'count' attribute is missing in the node {0}.", arrayNode.LocalName);

            XmlAttribute sAttribute = XmlHelper.GetAttribute(arrayNode, AttributeSubindexAccessSupported);
            if (sAttribute != null)
            {
                SubindexAccessSupported = XmlHelper.XmlAttributeToBoolean(sAttribute);
            }

            // Convert.ToUInt16 throws on text that is not a number or is outside 0 to 65535. A
            // count of 0 is accepted here, which leads to the wrap in the raw value methods.
            _count = Convert.ToUInt16(attribute.Value);
            _items = new List<ArrayItem_t>(Count);

            foreach (XmlNode node in arrayNode.ChildNodes)
            {
                if (node.LocalName.Equals(ElementSimpleDatatype))
                {
                    _baseType = XmlHelper.ParseSimpleDatatype(node);
                }
                else if (node.LocalName.Equals("DatatypeRef"))
                {
                    XmlAttribute datatypeAttr = XmlHelper.GetAttribute(node, ArgumentDatatypeId);

                    if (datatypeAttr != null)
                    {
                        string datatypeId = datatypeAttr.Value;

                        _baseType = (SimpleDatatype_t)datatypeCollection.GetDatatype(datatypeId);
                        if (BaseType == null)
                            throw new MissingMemberException(
                                string.Format("Can't find the referenced datatype (with id:{0}) in the datatype collection.", datatypeId));
                    }
                    else
                    {
                        throw new MissingMemberException("The 'datatypeId' from the DatatypeRef node is missing.");
                    }
                }
            }

            InitializeItems();
        }

        /// <summary>
        /// Here a DatatypeRef is only stored, not resolved. Items are built only for an inline
        /// SimpleDatatype, and a DatatypeRef array stays empty until InitializeBaseType is called.
        /// </summary>
        public Array_t(XmlNode arrayNode)
            : base(arrayNode)
        {
            XmlAttribute attribute = XmlHelper.GetAttribute(arrayNode, AttributeCount);
            if (attribute == null)
                throw new MissingFieldException("The 'count' attribute is missing in the node {0}.", arrayNode.LocalName);

            XmlAttribute sAttribute = XmlHelper.GetAttribute(arrayNode, AttributeSubindexAccessSupported);
            if (sAttribute != null)
            {
                SubindexAccessSupported = XmlHelper.XmlAttributeToBoolean(sAttribute);
            }

            _count = Convert.ToUInt16(attribute.Value);
            _items = new List<ArrayItem_t>(Count);

            foreach (XmlNode node in arrayNode.ChildNodes)
            {
                if (node.LocalName.Equals(ElementSimpleDatatype))
                {
                    _baseType = XmlHelper.ParseSimpleDatatype(node);
                    InitializeItems();
                }
                else if (node.LocalName.Equals("DatatypeRef"))
                {
                    _datatypeRef = new DatatypeRef_t(node);
                }
            }
        }

        #endregion
    }
}

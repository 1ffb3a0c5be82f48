/*
 * Wraps one device variable for display in a menu. It combines the menu-level access rights, unit,
 * gradient, offset and display format given to the constructor with the type information held by
 * the referenced variable. Text from a user goes through SetValue. SetValue parses the text for
 * the variable's simple type, checks bit-length bounds and any permitted ranges or single values,
 * stores the result in currentValue and sets ValueState to Changed. Reading goes the other way:
 * GetValue returns the stored value as plain text, while GetFormattedValue and FormatValue scale
 * it by Gradient and Offset, render it in the chosen display format and add single-value names.
 * Complex variables are neither set nor shown directly; their record items are gathered with
 * AddRecordItemRef and then queried through HasValue and GetRecordItems.
 */
namespace IODD_PARSER_V2
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the menu variable
    /// </summary>
    [Serializable]
    public class VariableModel_t : AbstractMenuModel
    {
        #region Fields (5)

        /// <summary>
        /// The e_menutype
        /// </summary>
        private E_MENU_t _e_menutype;
        /// <summary>
        /// The _access rights
        /// </summary>
        private AccessRights_t _accessRights;
        /// <summary>
        /// The round precision
        /// </summary>
        private Int32 _roundPrecision;
        /// <summary>
        /// The _condition
        /// </summary>
        private Process_Data_condition_t _condition;
        /// <summary>
        /// The record items
        /// </summary>
        private List<RecordItemModel_t> _recordItems;

        #endregion Fields

        #region Properties (2)

        /// <summary>
        /// Gets or sets the condition.
        /// </summary>
        /// <value>
        /// The condition.
        /// </value>
        public Process_Data_condition_t Condition
        {
            // Null means the variable has no condition; HasCondition tests exactly that, and
            // nothing else here reads this value.
            get { return _condition; }
            set { _condition = value; }
        }

        /// <summary>
        /// Gets the m_ access right.
        /// </summary>
        /// <value>
        /// The m_ access right.
        /// </value>
        public AccessRights_t AccessRight
        {
            // Returns only the menu-level rights given to the constructor. The fallback to the
            // variable's own rights, which IsReadOnly, IsReadable, IsWriteOnly and the
            // access-right strings apply, is not made here.
            get
            {
                return _accessRights;
            }
        }
        #endregion Properties

        #region Methods (40)

        /// <summary>
        /// Determines whether this instance has value.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is value available]; otherwise, <c>false</c>.
        /// </returns>
        public Boolean HasValue()
        {
            // A complex variable counts as having a value only when each of its record items does.
            // A simple one counts as having a value when currentValue is not null.
            if (this.CanExpand())
            {
                Boolean retValue = true;

                // With no record items added, this loop does not run and the method returns true.
                // Otherwise it stops at the first item without a value, so later items are not
                // asked.
                for(Int32 i = 0; i < _recordItems.Count; i++)
                {
                    if(!_recordItems[i].HasValue())
                    {
                        retValue = false;
                        break;
                    }
                }

                return retValue;
            }

            // Only null counts as missing. A stored 0, false or empty string counts as a value.
            return _referencedVariable.data_type.simpledatatypet.currentValue == null ? false : true;
        }

        /// <summary>
        /// Gets the button value.
        /// </summary>
        public void GetButtonValue()
        {
        }

        /// <summary>
        /// Sets the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public void SetStream(String stream)
        {
            // Writes straight into the data type's Stream, the same member that GetStream reads
            // back, so the two form a simple pass-through pair.
            _referencedVariable.data_type.Stream = stream;
        }

        /// <summary>
        /// Adds the record item reference.
        /// </summary>
        /// <param name="recitem">The recitem.</param>
        public void AddRecordItemRef(RecordItemModel_t recitem)
        {
            // Record items are kept unique by subindex. If an item with the same subindex is
            // already in the list, the new one is dropped and the earlier one stays. For example,
            // adding two different items that both report subindex 3 keeps only the first.
            Boolean exists = 
                _recordItems.Exists(x => x.GetSubindex() == recitem.GetSubindex());

            if(!exists)
                _recordItems.Add(recitem);
        }

        /// <summary>
        /// Determines whether this instance has condition.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has condition; otherwise, <c>false</c>.
        /// </returns>
        public Boolean HasCondition()
        {
            // Any non-null condition object counts, whatever it contains.
            if (_condition == null) return false;
            return true;
        }

        /// <summary>
        /// Conditions the is met.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [condition is met]; otherwise, <c>false</c>.
        /// </returns>
        public Boolean ConditionIsMet()
        {
            return false;
        }

        /// <summary>
        /// Determines whether this instance can expand.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance can expand; otherwise, <c>false</c>.
        /// </returns>
        public Boolean CanExpand()
        {
            // Complex is the only data type treated as expandable; every simple type gives false.
            // HasValue, SetValue, GetValue, GetFormattedValue, GetComplexData and HasSingleValues
            // all branch on this result.
            return this._referencedVariable.data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX;
        }

        /// <summary>
        /// Gets the index.
        /// </summary>
        /// <returns></returns>
        public Int32 GetIndex()
        {
            // The variable's index is converted with Convert.ToInt32 from whatever type it is
            // stored as, so any failure of that conversion appears here as an exception.
            return Convert.ToInt32(_referencedVariable.index);
        }

        /// <summary>
        /// Determines whether this instance is read only.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </returns>
        public Boolean IsReadOnly()
        {
            // The menu rights win unless both of their flags are false; only then do the
            // variable's own rights decide. For example, menu rights with read and write both
            // false, on a variable with read true and write false, give true. Menu rights with
            // read and write both true give false, whatever the variable says.
            if (!_accessRights.read && !_accessRights.write)
            {
                return !_referencedVariable.accessRights.write && _referencedVariable.accessRights.read;
            }
            else
            {
                return !_accessRights.write && _accessRights.read;
            }
        }

        /// <summary>
        /// Determines whether this instance is readable.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is readable; otherwise, <c>false</c>.
        /// </returns>
        public override Boolean IsReadable()
        {
            // Uses the same fallback as IsReadOnly: the variable's read flag is used only when the
            // menu rights grant neither read nor write. Menu rights of write-only therefore make
            // this false even if the variable itself is readable.
            if (!_accessRights.read && !_accessRights.write)
                return _referencedVariable.accessRights.read;
            else
                return _accessRights.read;
        }

        /// <summary>
        /// Determines whether this instance is write only.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is write only; otherwise, <c>false</c>.
        /// </returns>
        public Boolean IsWriteOnly()
        {
            // Mirrors IsReadOnly with the two flags swapped. A variable that is both readable and
            // writable gives false from both IsReadOnly and IsWriteOnly.
            if (!_accessRights.read && !_accessRights.write)
            {
                return _referencedVariable.accessRights.write && !_referencedVariable.accessRights.read;
            }
            else
            {
                return _accessRights.write && !_accessRights.read;
            }
        }

        /// <summary>
        /// Determines whether this instance has single values.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has single values; otherwise, <c>false</c>.
        /// </returns>
        public Boolean HasSingleValues()
        {
            // Complex variables never report single values, so GetSingleValues and
            // GetFormattedSingleValues return empty lists for them.
            if (this.CanExpand()) return false;

            switch (_referencedVariable.data_type.simpledatatypet.simpledatatype)
            {
                // A boolean always counts as having single values, even when none are defined.
                // GetSingleValues and GetFormattedSingleValues then supply the two values
                // themselves.
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    return true;

                // Numeric types count only when at least one single value is defined; a value
                // range alone does not count. String, octet string, time and timespan types fall
                // through to false.
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    if (_referencedVariable.data_type.simpledatatypet.uintegert.singlevalues.Count > 0)
                        return true;
                    break;

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    if (_referencedVariable.data_type.simpledatatypet.integert.singlevalues.Count > 0)
                        return true;
                    break;

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    if (_referencedVariable.data_type.simpledatatypet.float32t.singlevalues.Count > 0)
                        return true;
                    break;
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance is a button.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is a button; otherwise, <c>false</c>.
        /// </returns>
        public Boolean isButton()
        {
            return false;
        }

        /// <summary>
        /// Determines whether this instance has description.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has description; otherwise, <c>false</c>.
        /// </returns>
        public Boolean HasDescription()
        {
            // A description counts only when it exists, has a non-empty name and that name is not
            // the placeholder "-". GetDescription applies the first two tests but returns "-"
            // unchanged.
            if(_referencedVariable.description != null && !String.IsNullOrEmpty(_referencedVariable.description.name) && !_referencedVariable.description.name.Equals("-", StringComparison.Ordinal))
                return true;

            return false;
        }

        public Boolean SetValue(String svalue, out String errorMessage)
        {
            // Complex variables are rejected before anything is touched, and errorMessage is the
            // only output. The message points the caller to the individual items instead.
            if (this.CanExpand())
            {
                errorMessage = "Can't set the variable because it has complex type, use the individual item to set the value!";
                return false;
            }

            // errorMessage starts empty, so every successful branch returns an empty message. Each
            // failing branch overwrites it with its own text.
            errorMessage = String.Empty;

            // retValue stays false for any simple type that is not listed in the switch. Such a
            // variable is neither changed nor marked, and its errorMessage stays empty.
            Boolean retValue = false;
            UInt64 uiMaxValue;

            switch (_referencedVariable.data_type.simpledatatypet.simpledatatype)
            {
                //E_DATA_TYPE_BOOLEANT
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    // Boolean input is matched against false and true ignoring case, and exactly
                    // against 1 and 0. All four forms end up stored as the Int32 0 or 1. For
                    // example, TRUE stores 1, while " 1" with a leading space is rejected. svalue
                    // must not be null here, because Equals is called on it.
                    if (svalue.Equals("false", StringComparison.OrdinalIgnoreCase))
                    {
                        _referencedVariable.data_type.simpledatatypet.currentValue = 0;
                        retValue = true;
                    }
                    else if (svalue.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        _referencedVariable.data_type.simpledatatypet.currentValue = 1;
                        retValue = true;
                    }
                    else if (svalue.Equals("1", StringComparison.OrdinalIgnoreCase) || svalue.Equals("0", StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the exact texts "1" or "0" reach this conversion, so it cannot
                        // fail.
                        _referencedVariable.data_type.simpledatatypet.currentValue = Convert.ToInt32(svalue);
                        retValue = true;
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the boolean type. Use true/float/1/0 as input value.";
                    }
                    break;

                //E_DATA_TYPE_UINTEGERT
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    // The largest unsigned value is 2^bitlength - 1. For example, a bitlength of
                    // 8 gives 255, and a bitlength of 16 gives 65535.
                    uiMaxValue = Convert.ToInt32(_referencedVariable.data_type.simpledatatypet.uintegert.bitlength) >= 64 ? UInt64.MaxValue : (1UL << Convert.ToInt32(_referencedVariable.data_type.simpledatatypet.uintegert.bitlength)) - 1;
                    UInt64 uivalue = 0;
                    // TryParse rejects negative text, fractions and values above UInt64.MaxValue,
                    // so those reach the format-error branch rather than the bit-length check. The
                    // bitlength guard in the line above matters at 64: C# keeps only six bits of a
                    // 64-bit shift count, so 1UL << 64 would give 1 and a maximum of 0.
                    if (UInt64.TryParse(svalue, out uivalue))
                    {
                        //check the value range
                        if (0 <= uivalue && uivalue <= uiMaxValue)
                        {
                            // Once the value is inside the bit range, it must also match a
                            // permitted range or a single value, but only when either list is
                            // non-empty. With both lists empty, any value inside the bit range is
                            // stored.
                            if (_referencedVariable.data_type.simpledatatypet.uintegert.value_range.Count > 0 || _referencedVariable.data_type.simpledatatypet.uintegert.singlevalues.Count > 0)
                            {
                                //check permitted valu ranges
                                retValue = false;
                                // Ranges are inclusive at both ends, since !(upper < v) is the
                                // same as upper >= v. With a range of 10..20, the values 10 and 20
                                // pass and 21 fails. The two Exists results are OR-ed together, so
                                // matching either list is enough.
                                retValue |= _referencedVariable.data_type.simpledatatypet.uintegert.value_range.Exists(x => Convert.ToUInt64(x.lowervalue) <= uivalue && !(Convert.ToUInt64(x.uppervalue) < uivalue));
                                retValue |= _referencedVariable.data_type.simpledatatypet.uintegert.singlevalues.Exists(x => (Convert.ToUInt64(x.value)) == uivalue);
                                if (!retValue)
                                {
                                    // After the fixed first line, the message lists the allowed
                                    // ranges and single values, as built by
                                    // GetStringUintValueRanges and GetStringUintSingleValues.
                                    errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                    errorMessage += GetStringUintValueRanges(_referencedVariable.data_type.simpledatatypet.uintegert.value_range);
                                    errorMessage += GetStringUintSingleValues(_referencedVariable.data_type.simpledatatypet.uintegert.singlevalues);
                                }
                                else
                                {
                                    // The stored value is a boxed UInt64. GetValue and
                                    // GetFormattedValue read it back with Convert.ToUInt64.
                                    _referencedVariable.data_type.simpledatatypet.currentValue = Convert.ToUInt64(svalue);
                                }
                            }
                            else
                            {
                                _referencedVariable.data_type.simpledatatypet.currentValue = Convert.ToUInt64(svalue);
                                retValue = true;
                            }
                        }
                        else
                        {
                            // The message prints the computed maximum, for example 0..4095 for a
                            // bitlength of 12.
                            errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: 0.." + uiMaxValue + ".";
                        }
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the unsigned integer type.";
                    }
                    break;

                //E_DATA_TYPE_INTEGERT
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    // The signed bounds are -(2^(bitlength-1)) to 2^(bitlength-1) - 1. For
                    // example, a bitlength of 8 accepts -128..127.
                    Int64 iMaxValue = (Int64)((1UL << (Convert.ToInt32(_referencedVariable.data_type.simpledatatypet.integert.bitlength) - 1)) - 1);
                    // The minimum is one below the negated maximum, so a bitlength of 16 gives
                    // -32768..32767. At 64 the maximum is Int64.MaxValue, and -MaxValue - 1 is
                    // exactly Int64.MinValue, so no overflow occurs.
                    Int64 iMinValue = -iMaxValue - 1;
                    Int64 ivalue = 0;
                    // Int64.TryParse rejects fractions and text outside the Int64 range, so those
                    // give the format error instead of the bit-length message.
                    if (Int64.TryParse(svalue, out ivalue))
                    {
                        //check the value range
                        if (iMinValue <= ivalue && ivalue <= iMaxValue)
                        {
                            if (_referencedVariable.data_type.simpledatatypet.integert.value_range.Count > 0 || _referencedVariable.data_type.simpledatatypet.integert.singlevalues.Count > 0)
                            {
                                //check permitted valu ranges
                                retValue = false;
                                // Uses the same inclusive test as the unsigned branch, but in
                                // Int64 so that negative bounds compare correctly. For a range of
                                // -5..5, -5 passes and -6 fails.
                                retValue |= _referencedVariable.data_type.simpledatatypet.integert.value_range.Exists(x => Convert.ToInt64(x.lowervalue) <= ivalue && !(Convert.ToInt64(x.uppervalue) < ivalue));
                                retValue |= _referencedVariable.data_type.simpledatatypet.integert.singlevalues.Exists(x => (Convert.ToInt64(x.value)) == ivalue);
                                if (!retValue)
                                {
                                    errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                    errorMessage += GetStringIntValueRanges(_referencedVariable.data_type.simpledatatypet.integert.value_range);
                                    errorMessage += GetStringIntSingleValues(_referencedVariable.data_type.simpledatatypet.integert.singlevalues);
                                }
                                else
                                {
                                    // Stored as a boxed Int64, which GetFormattedValue reads back
                                    // with Convert.ToInt64.
                                    _referencedVariable.data_type.simpledatatypet.currentValue = Convert.ToInt64(svalue);
                                }
                            }
                            else
                            {
                                _referencedVariable.data_type.simpledatatypet.currentValue = Convert.ToInt64(svalue);
                                retValue = true;
                            }
                        }
                        else
                        {
                            errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + iMinValue + ".." + iMaxValue + ".";
                        }
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the integer type.";
                    }
                    break;

                //E_DATA_TYPE_FLOAT32T
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    Single fvalue = 0;
                    // Single.TryParse uses the current culture, so the decimal separator the user
                    // must type depends on the thread's culture.
                    if (Single.TryParse(svalue, out fvalue))
                    {
                        //check the value range
                        if (Single.MinValue <= fvalue && fvalue <= Single.MaxValue)
                        {
                            if (_referencedVariable.data_type.simpledatatypet.float32t.value_range.Count > 0 || _referencedVariable.data_type.simpledatatypet.float32t.singlevalues.Count > 0)
                            {
                                //check permitted valu ranges
                                retValue = false;
                                // Float ranges use a direct inclusive test. Single values need
                                // exact Single equality, so 0.1 matches only when the defined
                                // value converts to the same Single.
                                retValue |= _referencedVariable.data_type.simpledatatypet.float32t.value_range.Exists(x => Convert.ToSingle(x.lowervalue) <= fvalue && Convert.ToSingle(x.uppervalue) >= fvalue);
                                retValue |= _referencedVariable.data_type.simpledatatypet.float32t.singlevalues.Exists(x => Convert.ToSingle(x.value) == fvalue);
                                if (!retValue)
                                {
                                    errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                    errorMessage += GetStringFloatValueRanges(_referencedVariable.data_type.simpledatatypet.float32t.value_range);
                                    errorMessage += GetStringFloatSingleValues(_referencedVariable.data_type.simpledatatypet.float32t.singlevalues);
                                }
                                else
                                {
                                    // Stored as a boxed Single, converted again from svalue with
                                    // Convert.ToSingle, which also follows the current culture.
                                    _referencedVariable.data_type.simpledatatypet.currentValue = Convert.ToSingle(svalue);
                                }
                            }
                            else
                            {
                                _referencedVariable.data_type.simpledatatypet.currentValue = Convert.ToSingle(svalue);
                                retValue = true;
                            }
                        }
                        else
                        {
                            errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Single.MinValue + ".." + Single.MaxValue + ".";
                        }
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the float type.";
                    }
                    break;

                //E_DATA_TYPE_STRINGT
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    // The string is accepted when its length is at most fixedlength. With a
                    // fixedlength of 8, an eight-character string is stored and a nine-character
                    // one is rejected. Length counts UTF-16 chars, not encoded bytes.
                    if (_referencedVariable.data_type.simpledatatypet.stringt.fixedlength >= svalue.Length)
                    {
                        _referencedVariable.data_type.simpledatatypet.currentValue = svalue;
                        retValue = true;
                    }
                    else
                    {
                        errorMessage = String.Format("String length overrun, the fixed length is: {0}", _referencedVariable.data_type.simpledatatypet.stringt.fixedlength);
                    }
                    break;

                //E_DATA_TYPE_OCTETSTRINGT
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    // Octet-string text is stored as given, with no parsing, format check or
                    // length check, and the call always succeeds.
                    _referencedVariable.data_type.simpledatatypet.currentValue = svalue;
                    retValue = true;
                    break;

                //E_DATA_TYPE_TIMET
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    // The time value is parsed with TryParse. Non-numeric input sets
                    // errorMessage.
                    Int64 timeValue;
                    if (Int64.TryParse(svalue, out timeValue))
                    {
                        // The parsed Int64 is stored as it is; no bound other than the Int64 range
                        // applies.
                        _referencedVariable.data_type.simpledatatypet.currentValue = timeValue;
                        retValue = true;
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the time type.";
                    }
                    break;

                //E_DATA_TYPE_TIMESPANT
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                    Int64 timespanValue;
                    // Timespan follows the same rule as time: any text that Int64.TryParse accepts
                    // is stored as a boxed Int64.
                    if (Int64.TryParse(svalue, out timespanValue))
                    {
                        _referencedVariable.data_type.simpledatatypet.currentValue = timespanValue;
                        retValue = true;
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the timespan type.";
                    }
                    break;
            }

            // Only a successful parse sets ValueState to Changed. On failure, neither currentValue
            // nor ValueState is touched, so an earlier change stays marked.
            if(retValue)
                _referencedVariable.ValueState = E_VALUE_STATE_t.Changed;

            return retValue;
        }

        /// <summary>
        /// Sets the display value.
        /// </summary>
        /// <param name="svalue">The svalue.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        public Boolean SetFormattedValue(String svalue, out String errorMessage)
        {
            Boolean retValue = false;
            errorMessage = String.Empty;

            SimpleDatatypeT_t sdatatype = _referencedVariable.data_type.simpledatatypet;
            // Hands the variable's simple data type and the text to SetValueToSimpleDatatype and
            // returns its result and message. This method itself makes no CanExpand check and sets
            // no ValueState; SetValue does both.
            retValue = SetValueToSimpleDatatype(false, sdatatype, svalue, 0, out errorMessage);

            return retValue;
        }

        /// <summary>
        /// Gets the compex data.
        /// </summary>
        /// <returns></returns>
        public String GetComplexData()
        {
            // Simple variables return an empty string. Complex ones report only the size of their
            // raw current value, for example "Data [12]" for 12 bytes.
            if (!this.CanExpand())
                return String.Empty;

            String retValue = String.Empty;

            Byte[] values = _referencedVariable.GetRawVariableCurrentValue();
            retValue = String.Format("Data [{0}]", values.Length);

            return retValue;
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <returns></returns>
        public String GetDescription()
        {
            // Returns the name even when it is "-", unlike HasDescription. A null description or
            // an empty name gives an empty string.
            if(_referencedVariable.description != null && !String.IsNullOrEmpty(_referencedVariable.description.name))
                return _referencedVariable.description.name;
            else
                return String.Empty;
        }

        /// <summary>
        /// Gets the stream.
        /// </summary>
        /// <returns></returns>
        public String GetStream()
        {
            return _referencedVariable.data_type.Stream;
        }

        /// <summary>
        /// Gets the variable ID.
        /// </summary>
        /// <returns></returns>
        public String GetVariableID()
        {
            return _referencedVariable.id;
        }

        /// <summary>
        /// Displays the format.
        /// </summary>
        /// <returns></returns>
        public String DisplayFormat()
        {
            // DEC_X shows the precision as parsed from the format string, for example "Dec.3".
            switch (_displayFormat)
            {
                case E_DISPLAYFORMAT_t.DEC:
                    return "Dec";

                case E_DISPLAYFORMAT_t.DEC_X:
                    return "Dec." + _roundPrecision;

                case E_DISPLAYFORMAT_t.BIN:
                    return "Bin";

                case E_DISPLAYFORMAT_t.HEX:
                    return "Hex";

                // DEFAULT is labelled "Type". Any value outside the five listed cases gives an
                // empty string.
                case E_DISPLAYFORMAT_t.DEFAULT:
                    return "Type";

                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Displays the format descriptor.
        /// </summary>
        /// <returns></returns>
        public String DisplayFormatDescriptor()
        {
            // The long form of DisplayFormat, covering the same five cases. For example, DEC_X
            // with a precision of 2 gives "Decimal with precision 2", and an unlisted value gives
            // an empty string.
            switch (_displayFormat)
            {
                case E_DISPLAYFORMAT_t.DEC:
                    return "Decimal";

                case E_DISPLAYFORMAT_t.DEC_X:
                    return "Decimal with precision " + _roundPrecision;

                case E_DISPLAYFORMAT_t.BIN:
                    return "Binary";

                case E_DISPLAYFORMAT_t.HEX:
                    return "Hexadecimal";

                case E_DISPLAYFORMAT_t.DEFAULT:
                    return "According to the type";

                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Gets the m_ variable type.
        /// </summary>
        /// <returns></returns>
        public String GetVariableType()
        {
            if (_referencedVariable.data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
            {
                // A complex type reports Array only for the array kind; every other complex kind
                // is called Record.
                if (_referencedVariable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_ARRAYT)
                {
                    return "Array";
                }
                else
                {
                    return "Record";
                }
            }

            SimpleDatatypeT_t lvar = _referencedVariable.data_type.simpledatatypet;
            switch (lvar.simpledatatype)
            {
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    return "Boolean";

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    // The bit length is part of the label, giving for example "UInteger (16 bit)"
                    // or "Integer (8 bit)".
                    return String.Format("UInteger ({0} bit)", lvar.uintegert.bitlength.ToString());

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    return String.Format("Integer ({0} bit)", lvar.integert.bitlength.ToString());

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    return "Float (32)";

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    return "String";

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    return "Octet String";

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    return "Time";

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                    return "Timespan";

                default:
                    // Any simple type that is not listed gives "-".
                    return "-";
            }
        }

        /// <summary>
        /// Gets the access right description.
        /// </summary>
        /// <returns></returns>
        public String GetAccessRightDescription()
        {
            // Builds the same code as GetAccessRight: R and/or W, with O appended when only one
            // letter was set. The possible codes are therefore RW, RO, WO or empty.
            String retValue = String.Empty;
            if (_accessRights.read) retValue += "R";
            if (_accessRights.write) retValue += "W";
            if (retValue.Length == 1) retValue += "O";

            // The variable's own rights are used only when the menu rights granted neither read
            // nor write, the same fallback that IsReadOnly uses.
            if (retValue == String.Empty)
            {
                if (_referencedVariable.accessRights.read) retValue += "R";
                if (_referencedVariable.accessRights.write) retValue += "W";
                if (retValue.Length == 1) retValue += "O";
            }

            // Only RW and RO have their own text. Every other code, including WO and the empty
            // string, becomes "Write only".
            if (retValue == "RW")
                retValue = "Readable and writeable!";
            else if (retValue == "RO")
                retValue = "Read only!";
            else
                retValue = "Write only";

            return retValue;
        }

        /// <summary>
        /// Gets the access right.
        /// </summary>
        /// <returns></returns>
        public String GetAccessRight()
        {
            // Returns the raw code: read plus write gives RW, read alone gives RO and write alone
            // gives WO. It is empty only when neither the menu nor the variable grants anything.
            String retValue = String.Empty;
            if (_accessRights.read) retValue += "R";
            if (_accessRights.write) retValue += "W";
            if (retValue.Length == 1) retValue += "O";

            if (retValue == String.Empty)
            {
                if (_referencedVariable.accessRights.read) retValue += "R";
                if (_referencedVariable.accessRights.write) retValue += "W";
                if (retValue.Length == 1) retValue += "O";
            }

            return retValue;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns></returns>
        public String GetName()
        {
            // The variable must have a name object, because name.name is read without a null
            // check.
            return _referencedVariable.name.name;
        }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        /// <returns></returns>
        public String GetUnit()
        {
            // The constructor puts "-" into _unitCode when no unit code was supplied.
            return Unitcode;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="dsValue">if set to <c>true</c> [ds value].</param>
        /// <returns></returns>
        public String GetValue(Boolean dsValue = false)
        {
            // Complex variables show "-". Simple ones return the stored value as plain text, with
            // no scaling, display format or single-value name.
            if (this.CanExpand())
                return "-";

            // retValue stays empty for any simple type missing from the switch below.
            String retValue = String.Empty;
            Object value = null;
            // dsValue selects currentDSValue instead of currentValue; both are converted the same
            // way afterwards.
            if (dsValue)
                value = _referencedVariable.data_type.simpledatatypet.currentDSValue;
            else
                value = _referencedVariable.data_type.simpledatatypet.currentValue;

            if (value != null)
            {
                switch (_referencedVariable.data_type.simpledatatypet.simpledatatype)
                {
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                        // Both the words false/False and true/True and numbers are accepted. A
                        // boxed Boolean, whose ToString gives False or True, and the Int32 0 or 1
                        // that SetValue stores therefore both end up as "0" or "1".
                        if (value.ToString() == "false" || value.ToString() == "False")
                        {
                            retValue = "0";
                        }
                        else if (value.ToString() == "true" || value.ToString() == "True")
                        {
                            retValue = "1";
                        }
                        else
                        {
                            retValue = Convert.ToInt32(value).ToString();
                        }
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                        // Each numeric type is converted back to its own type before printing, so
                        // a boxed Int32 in an unsigned variable still prints as a plain number.
                        // Single output follows the current culture's decimal separator.
                        retValue = Convert.ToUInt64(value).ToString();
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                        Int64 luValue = Convert.ToInt64(value);
                        retValue = luValue.ToString();
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                        retValue = Convert.ToSingle(value).ToString();
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                        retValue = value.ToString();
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                        retValue = value.ToString();
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                        retValue = value.ToString();
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                        retValue = value.ToString();
                        break;
                }

            }
            else
            {
                // Null shows as "(Unknown)", the same placeholder that GetFormattedValue uses.
                retValue = "(Unknown)";
            }

            return retValue;
        }

        /// <summary>
        /// Gets the display value.
        /// </summary>
        /// <param name="dsValue">if set to <c>true</c> [ds value].</param>
        /// <returns></returns>
        public String GetFormattedValue(Boolean dsValue = false)
        {
            // Produces the text shown to the user. Numeric values are scaled by Gradient and
            // Offset and rendered in the display format, then the name of a matching single value
            // is added in front. Complex variables give "-".
            if (this.CanExpand())
                return "-";

            String retValue = String.Empty;

            // The chosen source, current or DS value, is checked for null first. This lets every
            // branch below call ToString and Convert on it without further checks.
            if (!dsValue)
            {
                if (_referencedVariable.data_type.simpledatatypet.currentValue == null)
                    return "(Unknown)";
            }
            else
            {
                if (_referencedVariable.data_type.simpledatatypet.currentDSValue == null)
                    return "(Unknown)";
            }

            switch (_referencedVariable.data_type.simpledatatypet.simpledatatype)
            {
                //===== E_DATA_TYPE_BOOLEANT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:                    
                    // The boolean is first reduced to 0 or 1 the same way GetValue does it,
                    // separately for the current value and the DS value.
                    Int32 ivalue = 0;
                    if (!dsValue)
                    {
                        if (_referencedVariable.data_type.simpledatatypet.currentValue.ToString() == "false" || _referencedVariable.data_type.simpledatatypet.currentValue.ToString() == "False")
                        {
                            ivalue = 0;
                        }
                        else if (_referencedVariable.data_type.simpledatatypet.currentValue.ToString() == "true" || _referencedVariable.data_type.simpledatatypet.currentValue.ToString() == "True")
                        {
                            ivalue = 1;
                        }
                        else
                        {
                            ivalue = Convert.ToInt32(_referencedVariable.data_type.simpledatatypet.currentValue);
                        }
                    }
                    else
                    {
                        if (_referencedVariable.data_type.simpledatatypet.currentDSValue.ToString() == "false" || _referencedVariable.data_type.simpledatatypet.currentDSValue.ToString() == "False")
                        {
                            ivalue = 0;
                        }
                        else if (_referencedVariable.data_type.simpledatatypet.currentDSValue.ToString() == "true" || _referencedVariable.data_type.simpledatatypet.currentDSValue.ToString() == "True")
                        {
                            ivalue = 1;
                        }
                        else
                        {
                            ivalue = Convert.ToInt32(_referencedVariable.data_type.simpledatatypet.currentDSValue);
                        }
                    }

                    //format
                    if (_displayFormat == E_DISPLAYFORMAT_t.DEC)
                    {
                        // Only DEC shows booleans as 0 or 1. Every other display format, DEFAULT
                        // included, shows false or true.
                        retValue = ivalue.ToString();
                    }
                    else
                    {
                        retValue = (ivalue == 0 ? "false" : "true");
                    }

                    // When retValue is in trueValues, the label comes from the single value whose
                    // value is "1" or "true". With a name of On, "true" becomes "On (true)".
                    // Without such a single value, or when it has no name, the text stays as it
                    // is.
                    if (trueValues.Exists(x => x.Equals(retValue)))
                    {
                        SingleValue_t sv = _referencedVariable.data_type.simpledatatypet.booleant.singlevalues.Find(
                            x => { return x.value == "1" || x.value == "true"; });

                        if(sv != null && sv.name != null)
                            retValue = String.Format("{0} ({1})", sv.name.name, retValue.ToString());
                    }

                    if (falseValues.Exists(x => x.Equals(retValue)))
                    {
                        // The false label is looked up the same way, from the single value whose
                        // value is "0" or "false".
                        SingleValue_t sv = _referencedVariable.data_type.simpledatatypet.booleant.singlevalues.Find(
                            x => { return x.value == "0" || x.value == "false"; });

                        if(sv != null && sv.name != null)
                            retValue = String.Format("{0} ({1})", sv.name.name, retValue.ToString());
                    }

                    break;

                //===== E_DATA_TYPE_UINTEGERT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    UInt64 uvalue = 0;
                    if (!dsValue)
                    {
                        uvalue = Convert.ToUInt64(_referencedVariable.data_type.simpledatatypet.currentValue);
                    }
                    else
                    {
                        uvalue = Convert.ToUInt64(_referencedVariable.data_type.simpledatatypet.currentDSValue);
                    }

                    // BIN and HEX print the raw value without Gradient or Offset: 10 gives
                    // "0b1010" and 255 gives "0xFF". Casting to Int64 keeps the bits, so values at
                    // or above 2^63 still print their full 64-bit pattern.
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        retValue = "0b" + Convert.ToString((Int64)uvalue, 2);
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        retValue = "0x" + Convert.ToString((Int64)uvalue, 16).ToUpper();
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        // When the current value is shown, the stored precision is used as parsed,
                        // the same as in FormatValue. A negative precision is replaced by 1.
                        Int32 iRoundPrecision = _roundPrecision;
                        if (iRoundPrecision < 0)
                            iRoundPrecision = 1;

                        // The value is scaled as value * Gradient + Offset in Single precision,
                        // and the steps that would change nothing are skipped. For a raw value of
                        // 1234 with Gradient 0.1, Offset 0 and precision 1, the result is "123.4".
                        // Single keeps 24 significant bits, so raw values above 16777216 can lose
                        // their last digits.
                        Single fvalue = uvalue;
                        if (Gradient != 1)
                            fvalue *= Gradient;

                        if (Offset != 0)
                            fvalue += Offset;

                        retValue = Math.Round(fvalue, iRoundPrecision).ToString();
                    }
                    else
                    {
                        // Without DEC_X, the scaled value is rounded to DECIMAL_PLACES instead of
                        // the parsed precision. DEC and DEFAULT both take this path.
                        Single fvalue = uvalue;
                        if (Gradient != 1)
                            fvalue *= Gradient;

                        if (Offset != 0)
                            fvalue += Offset;

                        retValue = Math.Round(fvalue, DECIMAL_PLACES).ToString();
                    }

                    // The single-value name is matched on the text of the raw, unscaled value. A
                    // single value "3" named Auto shows as "Auto (6)" with Gradient 2, or as "Auto
                    // (0b11)" in BIN.
                    SingleValue_t singleValue_u = _referencedVariable.data_type.simpledatatypet.uintegert.singlevalues.Find(x => x.value == uvalue.ToString());
                    if (singleValue_u != null && singleValue_u.name != null)
                        retValue = String.Format("{0} ({1})", singleValue_u.name.name, retValue.ToString());

                    break;

                //===== E_DATA_TYPE_INTEGERT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    Int64 ilvalue = 0;
                    if (!dsValue)
                    {
                        ilvalue = Convert.ToInt64(_referencedVariable.data_type.simpledatatypet.currentValue);
                    }
                    else
                    {
                        ilvalue = Convert.ToInt64(_referencedVariable.data_type.simpledatatypet.currentDSValue);
                    }

                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        // BIN and HEX of a negative value print its 64-bit two's complement, so -1
                        // gives "0xFFFFFFFFFFFFFFFF" whatever the variable's bitlength.
                        retValue = "0b" + Convert.ToString(ilvalue, 2);
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        retValue = "0x" + Convert.ToString(ilvalue, 16).ToUpper();
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        Int32 iRoundPrecision = _roundPrecision;
                        if (iRoundPrecision < 0)
                            iRoundPrecision = 1;

                        // Scaling works as in the unsigned branch. A raw value of -20 with
                        // Gradient 0.5 and Offset 10 gives -10 + 10 = 0, shown as "0".
                        Single fvalue = ilvalue;
                        if (Gradient != 1)
                            fvalue *= Gradient;

                        if (Offset != 0)
                            fvalue += Offset;

                        retValue = Math.Round(fvalue, iRoundPrecision).ToString();
                    }
                    else
                    {
                        Single fvalue = ilvalue;
                        if (Gradient != 1)
                            fvalue *= Gradient;

                        if (Offset != 0)
                            fvalue += Offset;

                        retValue = Math.Round(fvalue, DECIMAL_PLACES).ToString();
                    }

                    // As in the unsigned branch, the name lookup uses the text of the unscaled
                    // value, such as "-1".
                    SingleValue_t singelValue_l = _referencedVariable.data_type.simpledatatypet.integert.singlevalues.Find(x => x.value == ilvalue.ToString());
                    if (singelValue_l != null && singelValue_l.name != null)
                        retValue = String.Format("{0} ({1})", singelValue_l.name.name, retValue.ToString());
                    break;

                //===== E_DATA_TYPE_FLOAT32T =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    Single fltvalue = 0;
                    if (!dsValue)
                    {
                        fltvalue = Convert.ToSingle(_referencedVariable.data_type.simpledatatypet.currentValue);
                    }
                    else
                    {
                        fltvalue = Convert.ToSingle(_referencedVariable.data_type.simpledatatypet.currentDSValue);
                    }

                    // Floats have no BIN or HEX form. Those formats fall into the DECIMAL_PLACES
                    // branch together with DEC and DEFAULT.
                    if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        Int32 iRoundPrecision = _roundPrecision;
                        if (iRoundPrecision < 0)
                            iRoundPrecision = 1;

                        if (Gradient != 1)
                            fltvalue *= Gradient;

                        if (Offset != 0)
                            fltvalue += Offset;

                        retValue = Math.Round(fltvalue, iRoundPrecision).ToString();
                    }
                    else
                    {
                        if (Gradient != 1)
                            fltvalue *= Gradient;

                        if (Offset != 0)
                            fltvalue += Offset;

                        retValue = Math.Round(fltvalue, DECIMAL_PLACES).ToString();
                    }
                    SingleValue_t singelValue_f = _referencedVariable.data_type.simpledatatypet.float32t.singlevalues.Find(x => x.value == fltvalue.ToString());
                    if (singelValue_f != null && singelValue_f.name != null)
                        retValue = String.Format("{0} ({1})", singelValue_f.name.name, retValue.ToString());
                    break;

                //===== E_DATA_TYPE_STRINGT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    if (!dsValue)
                    {
                        // Current string values are read through GetStringCurrentValue, while DS
                        // values go through ToString directly. No display format or single-value
                        // label applies to text types.
                        retValue = _referencedVariable.data_type.simpledatatypet.GetStringCurrentValue();
                    }
                    else
                    {
                        retValue = _referencedVariable.data_type.simpledatatypet.currentDSValue.ToString();
                    }
                    break;

                //===== E_DATA_TYPE_OCTETSTRINGT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    if (!dsValue)
                    {
                        retValue = _referencedVariable.data_type.simpledatatypet.GetStringCurrentValue();
                    }
                    else
                    {
                        retValue = _referencedVariable.data_type.simpledatatypet.currentDSValue.ToString();
                    }
                    break;

                //===== E_DATA_TYPE_TIMET =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    if (!dsValue)
                    {
                        // Time and timespan values show the text of the stored value, without
                        // Gradient, Offset or display format.
                        retValue = _referencedVariable.data_type.simpledatatypet.currentValue.ToString();
                    }
                    else
                    {
                        retValue = _referencedVariable.data_type.simpledatatypet.currentDSValue.ToString();
                    }
                    break;

                //===== E_DATA_TYPE_TIMESPANT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                    if (!dsValue)
                    {
                        retValue = _referencedVariable.data_type.simpledatatypet.currentValue.ToString();
                    }
                    else
                    {
                        retValue = _referencedVariable.data_type.simpledatatypet.currentDSValue.ToString();
                    }
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Gets the data type of this instance.
        /// </summary>
        /// <returns></returns>
        public E_DATA_TYPE_t DataType()
        {
            return _referencedVariable.data_type.datatype;
        }

        public E_COMPLEXDATA_TYPE_t ComplexDatatype()
        {
            // Reads complexdatatypet without checking DataType, so the result only has meaning
            // when CanExpand is true.
            return _referencedVariable.data_type.complexdatatypet.complexdatatype;
        }

        /// <summary>
        /// Gets the record items.
        /// </summary>
        /// <returns></returns>
        public List<RecordItemModel_t> GetRecordItems()
        {
            // Returns the list itself, not a copy. Changes made by the caller alter this model's
            // record items and do not pass through the subindex check of AddRecordItemRef.
            return _recordItems;
        }

        public Variable_t_v11 GetUnderlayingVariable()
        {
            // Gives direct access to the same variable object that SetValue and SetStream modify,
            // so changes made through it are seen by this model.
            return _referencedVariable;
        }


        /// <summary>
        /// Gets the single values.
        /// </summary>
        /// <returns></returns>
        public List<String> GetSingleValues()
        {
            List<String> values = new List<String>();
            // HasSingleValues gates the switch, so only booleans and numeric types with defined
            // single values add entries. Everything else returns an empty list.
            if(this.HasSingleValues())
            {
                switch (_referencedVariable.data_type.simpledatatypet.simpledatatype)
                {
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                        // A boolean without defined single values still offers 0 and 1, two of the
                        // forms that SetValue accepts.
                        if(_referencedVariable.data_type.simpledatatypet.booleant.singlevalues.Count == 0)
                        {
                            values.Add("0");
                            values.Add("1");
                        }
                        else
                        {
                            for (Int32 i = 0; i < _referencedVariable.data_type.simpledatatypet.booleant.singlevalues.Count; i ++)
                            {
                                values.Add(_referencedVariable.data_type.simpledatatypet.booleant.singlevalues[i].value);
                            }
                        }
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                        // Values are returned as defined, unformatted and in definition order.
                        for (Int32 i = 0; i < _referencedVariable.data_type.simpledatatypet.uintegert.singlevalues.Count; i++)
                        {
                            values.Add(_referencedVariable.data_type.simpledatatypet.uintegert.singlevalues[i].value);
                        }
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                        for (Int32 i = 0; i < _referencedVariable.data_type.simpledatatypet.integert.singlevalues.Count; i++)
                        {
                            values.Add(_referencedVariable.data_type.simpledatatypet.integert.singlevalues[i].value);
                        }
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                        for (Int32 i = 0; i < _referencedVariable.data_type.simpledatatypet.float32t.singlevalues.Count; i++)
                        {
                            values.Add(_referencedVariable.data_type.simpledatatypet.float32t.singlevalues[i].value);
                        }
                        break;
                }
            }

            return values;
        }

        /// <summary>
        /// Gets the single values.
        /// </summary>
        /// <returns></returns>
        public List<String> GetFormattedSingleValues()
        {
            // Selects the same entries as GetSingleValues, but each entry reads "name (value)".
            // The value is run through FormatValue, so it follows the display format, Gradient and
            // Offset.
            List<String> values = new List<String>();
            String value = String.Empty;
            String sname = String.Empty;
            if (this.HasSingleValues())
            {
                switch (_referencedVariable.data_type.simpledatatypet.simpledatatype)
                {
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                        if (_referencedVariable.data_type.simpledatatypet.booleant.singlevalues.Count == 0)
                        {
                            // Without defined single values, a boolean offers the words false and
                            // true, whatever the display format.
                            values.Add("false");
                            values.Add("true");
                        }
                        else
                        {
                            for (Int32 i = 0; i < _referencedVariable.data_type.simpledatatypet.booleant.singlevalues.Count; i++)
                            {
                                value = FormatValue(_referencedVariable.data_type.simpledatatypet.booleant.singlevalues[i].value);
                                // A missing name becomes an empty string, giving entries such as "
                                // (1)" with a leading space.
                                sname = _referencedVariable.data_type.simpledatatypet.booleant.singlevalues[i].name == null ? String.Empty: _referencedVariable.data_type.simpledatatypet.booleant.singlevalues[i].name.name;
                                values.Add(String.Format("{0} ({1})", sname, value));
                            }
                        }
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                        for (Int32 i = 0; i < _referencedVariable.data_type.simpledatatypet.uintegert.singlevalues.Count; i++)
                        {
                            // For example, a single value "2" named Low, with Gradient 10 and the
                            // default format, appears as "Low (20)".
                            value = FormatValue(_referencedVariable.data_type.simpledatatypet.uintegert.singlevalues[i].value);
                            sname = _referencedVariable.data_type.simpledatatypet.uintegert.singlevalues[i].name == null ? String.Empty : _referencedVariable.data_type.simpledatatypet.uintegert.singlevalues[i].name.name;
                            values.Add(String.Format("{0} ({1})", sname, value));
                        }
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                        for (Int32 i = 0; i < _referencedVariable.data_type.simpledatatypet.integert.singlevalues.Count; i++)
                        {
                            value = FormatValue(_referencedVariable.data_type.simpledatatypet.integert.singlevalues[i].value);
                            sname = _referencedVariable.data_type.simpledatatypet.integert.singlevalues[i].name == null ? String.Empty : _referencedVariable.data_type.simpledatatypet.integert.singlevalues[i].name.name;
                            values.Add(String.Format("{0} ({1})", sname, value));
                        }
                        break;

                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                        for (Int32 i = 0; i < _referencedVariable.data_type.simpledatatypet.float32t.singlevalues.Count; i++)
                        {
                            value = FormatValue(_referencedVariable.data_type.simpledatatypet.float32t.singlevalues[i].value);
                            sname = _referencedVariable.data_type.simpledatatypet.float32t.singlevalues[i].name == null ? String.Empty : _referencedVariable.data_type.simpledatatypet.float32t.singlevalues[i].name.name;
                            values.Add(String.Format("{0} ({1})", sname, value));
                        }
                        break;
                }
            }

            return values;
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <param name="bitlength">The bitlength.</param>
        /// <returns></returns>
        private Int32 GetLength(Int32 bitlength)
        {
            // Rounds a bit count up to whole bytes: 12 bits give 19 / 8 = 2, 8 bits give 1 and 0
            // bits give 0.
            return (bitlength + 7) / 8;
        }

        /// <summary>
        /// Formats the value.
        /// </summary>
        /// <param name="objvalue">The objvalue.</param>
        /// <returns></returns>
        private String FormatValue(Object objvalue)
        {
            // Formats one value of the variable's own simple type with the same rules
            // GetFormattedValue uses, but without a null check or a single-value label. Callers
            // here pass single-value texts.
            String retValue = String.Empty;
            Single value = 0;

            switch (_referencedVariable.data_type.simpledatatypet.simpledatatype)
            {
                //===== E_DATA_TYPE_BOOLEANT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    // Only the lowercase words are mapped here. Other text, such as "1", is parsed
                    // by Convert.ToInt32.
                    if (objvalue.ToString() == "false")
                        objvalue = 0;
                    if (objvalue.ToString() == "true")
                        objvalue = 1;

                    Int32 ivalue = Convert.ToInt32(objvalue);

                    //format
                    if (_displayFormat == E_DISPLAYFORMAT_t.DEC)
                    {
                        retValue = ivalue.ToString();
                    }
                    else
                    {
                        retValue = (ivalue == 0 ? "false" : "true");
                    }
                    break;

                //===== E_DATA_TYPE_UINTEGERT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    UInt64 uvalue = Convert.ToUInt64(objvalue);
                    // BIN and HEX ignore Gradient and Offset, as they do in GetFormattedValue.
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        retValue = "0b" + Convert.ToString((Int64)uvalue, 2);
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        retValue = "0x" + Convert.ToString((Int64)uvalue, 16).ToUpper();
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        // DEC_X rounds to _roundPrecision. For example, 7 with Gradient 0.25 and
                        // precision 2 gives "1.75".
                        Int32 iRoundPrecision = _roundPrecision;

                        value = uvalue;
                        if (Gradient != 1)
                            value *= Gradient;

                        if (Offset != 0)
                            value += Offset;

                        retValue = Math.Round(value, iRoundPrecision).ToString();
                    }
                    else
                    {
                        value = uvalue;
                        if (Gradient != 1)
                            value *= Gradient;

                        if (Offset != 0)
                            value += Offset;

                        retValue = Math.Round(value, DECIMAL_PLACES).ToString();
                    }
                    break;

                //===== E_DATA_TYPE_INTEGERT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    // Convert.ToInt64 parses the text of a single value such as "-3"; text that
                    // does not parse throws.
                    Int64 ivalue_GrOffset = Convert.ToInt64(objvalue);
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        retValue = "0b" + Convert.ToString(ivalue_GrOffset, 2);
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        retValue = "0x" + Convert.ToString(ivalue_GrOffset, 16).ToUpper();
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        Int32 iRoundPrecision = _roundPrecision;

                        value = (Single)ivalue_GrOffset;
                        if (Gradient != 1)
                            value *= Gradient;

                        if (Offset != 0)
                            value += Offset;

                        retValue = Math.Round(value, iRoundPrecision).ToString();
                    }
                    else
                    {
                        value = (Single)ivalue_GrOffset;
                        if (Gradient != 1)
                            value *= Gradient;

                        if (Offset != 0)
                            value += Offset;

                        retValue = Math.Round(value, DECIMAL_PLACES).ToString();
                    }
                    break;

                //===== E_DATA_TYPE_FLOAT32T =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    // Converted with Convert.ToSingle, which follows the current culture for text
                    // input.
                    value = Convert.ToSingle(objvalue);
                    if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        Int32 iRoundPrecision = _roundPrecision;

                        if (Gradient != 1)
                            value *= Gradient;

                        if (Offset != 0)
                            value += Offset;

                        retValue = Math.Round(value, iRoundPrecision).ToString();
                    }
                    else
                    {
                        if (Gradient != 1)
                            value *= Gradient;

                        if (Offset != 0)
                            value += Offset;

                        retValue = Math.Round(value, DECIMAL_PLACES).ToString();
                    }
                    break;

                //===== E_DATA_TYPE_STRINGT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    retValue = objvalue.ToString();
                    break;

                //===== E_DATA_TYPE_OCTETSTRINGT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    retValue = objvalue.ToString();
                    break;

                //===== E_DATA_TYPE_TIMET =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    // Time and timespan values are converted to Int64 and printed, so text input
                    // must hold a whole number.
                    Int64 time = Convert.ToInt64(objvalue);
                    retValue = time.ToString();
                    break;

                //===== E_DATA_TYPE_TIMESPANT =================================================================================
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                    retValue = Convert.ToInt64(objvalue).ToString();
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Initializes the decimal x position.
        /// </summary>
        private void InitializeDecXPosition()
        {
            switch(_displayFormat)
            {
                case E_DISPLAYFORMAT_t.DEC:
                    break;
                case E_DISPLAYFORMAT_t.BIN:
                    break;
                case E_DISPLAYFORMAT_t.HEX:
                    break;
            }
        }

        /// <summary>
        /// Initializes the display fomrat.
        /// </summary>
        /// <param name="displayformat">The displayformat.</param>
        private void InitializeDisplayFomrat(String displayformat)
        {
            // Maps the display-format text to _displayFormat. Null, empty and "-" all mean
            // DEFAULT.
            if(String.IsNullOrEmpty(displayformat) || displayformat.Equals("-"))
            {
                _displayFormat = E_DISPLAYFORMAT_t.DEFAULT;
                return;
            }

            // Dec, Hex and Bin must match exactly, including case, while Default is matched
            // ignoring case. So "dec" or "hex" falls through to DEC_X.
            if(displayformat == "Dec")
            {
                _displayFormat = E_DISPLAYFORMAT_t.DEC;
                return;
            }

            if (displayformat.Equals("Default", StringComparison.OrdinalIgnoreCase))
            {
                _displayFormat = E_DISPLAYFORMAT_t.DEFAULT;
                return;
            }

            if (displayformat == "Hex")
            {
                _displayFormat = E_DISPLAYFORMAT_t.HEX;
                return;
            }

            if (displayformat == "Bin")
            {
                _displayFormat = E_DISPLAYFORMAT_t.BIN;
                return;
            }

            // Any other text means DEC_X, with the precision taken from the part after a single
            // dot: "Dec.2" gives 2. Text without exactly one dot, or with a non-numeric part after
            // it, gets precision 1, as do "dec", "Dec.2.5" and "Dec.x". For the other formats,
            // _roundPrecision keeps its earlier value.
            _displayFormat = E_DISPLAYFORMAT_t.DEC_X;

            Int32 iroundPrecision;
            String[] format = displayformat.Split('.');
            if(format != null && format.Length == 2 && Int32.TryParse(format[1], out iroundPrecision))
            {
                _roundPrecision = iroundPrecision;
            }
            else
            {
                _roundPrecision = 1; // Default value 
            }
        }


        #endregion Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="VariableModel_t"/> class.
        /// </summary>
        /// <param name="referencedVariable">The referenced variable.</param>
        /// <param name="e_menutype">The e_menutype.</param>
        /// <param name="accessRights">The access rights.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="gradient">The gradient.</param>
        /// <param name="unitCode">The unit code.</param>
        /// <param name="displayformat">The displayformat.</param>
        public VariableModel_t(Variable_t_v11 referencedVariable, E_MENU_t e_menutype, AccessRights_t accessRights, Single offset, Single gradient, UnitCode_t unitCode, String displayformat)
        {
            // The variable is kept by reference, so this model reads and writes its live data.
            _referencedVariable = referencedVariable;
            _e_menutype = e_menutype;
            _accessRights = accessRights;

			// Without a unit code, the unit text is set to "-".
			if(unitCode != null)
				_unitCode = unitCode.Unit;
			else
				_unitCode = "-";

            _offset = offset;
            _gradient = gradient; 
            
            // InitializeDisplayFomrat sets only _displayFormat and, for DEC_X, _roundPrecision.
            InitializeDisplayFomrat(displayformat);
            // The list starts empty, so a complex variable reports HasValue as true until a record
            // item without a value is added.
            _recordItems = new List<RecordItemModel_t>();
        }
    }
}

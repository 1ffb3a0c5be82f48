/*
 * Turns text typed for a device parameter into a typed value, checks it against the parameter's
 * simple data type, and on success stores it and marks the parameter as changed.
 * SetValueToSimpleDatatype does the work. It strips a label in parentheses and picks a parse path
 * from the data type and, for integers, from _displayFormat. It turns scaled input back into raw
 * units with (value - _offset) / _gradient, checks the limits and any defined value ranges or
 * single values, then writes the result into the data type and into _referencedVariable. The
 * GetString helpers build the range lists for its error messages, scaled or raw depending on the
 * path, while the remaining members report value state, readability and data storage state and pad
 * decimal strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using System.Xml.Serialization;


using System.Windows.Forms;

using System.Globalization;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// Holds the scaling, display format and target variable for one parameter and validates input
    /// for it; the attribute allows formatter-based serialization of its fields.
    /// </summary>
    [Serializable]
    public class AbstractMenuModel
    {
        /// <summary>
        /// Added to a raw device value to get the displayed value (raw * _gradient + _offset), and
        /// subtracted first when typed input is turned back into raw units. It is a public field
        /// that is set directly; the Offset property only reads it.
        /// </summary>
        public float _offset;
        /// <summary>
        /// Scale factor between raw and displayed values. Scaled parsing divides by it, so a value
        /// of 0 gives an infinite or undefined raw value: the integer paths then fail in Convert
        /// and report a format error, and the float path fails the limit comparison. Gradient 1
        /// with offset 0 lets integer input in the default format skip scaling.
        /// </summary>
        public float _gradient;
        /// <summary>
        /// Unit code of the parameter; in this class it is only exposed through Unitcode and takes
        /// no part in parsing or range checks.
        /// </summary>
        public string _unitCode;
        /// <summary>
        /// Selects how unsigned and signed integer input is read. BIN and HEX parse base-2 and
        /// base-16 text without scaling, and DEFAULT or the enum's zero value reads plain decimal
        /// unless scaling applies. Any other value always goes through the scaled decimal path.
        /// Other data types ignore it.
        /// </summary>
        public E_DISPLAYFORMAT_t _displayFormat;

        /// <summary>
        /// Variable whose value state GetValueState reports and whose data storage state
        /// IsDSAvailable checks. Its states are set to Changed after a successful
        /// SetValueToSimpleDatatype. These methods dereference it without a null check, so it must
        /// be assigned first.
        /// </summary>
        public Variable_t_v11 _referencedVariable;
        public Variable_t_v11 ReferencedVariable
        {
            get { return _referencedVariable; }
        }

        public List<string> falseValues = new List<string>() { "0", "false", "False" };
        public List<string> trueValues = new List<string>() { "1", "true", "True" };
        #region Fields
        string _errorMessage;
        /// <summary>
        /// Shared by every instance; being static and not read-only, an assignment anywhere changes
        /// it for all of them.
        /// </summary>
        public static int DECIMAL_PLACES = 4;
        #endregion

        #region Properties

        /// <summary>
        /// Plain storage for a message; SetValueToSimpleDatatype reports its errors through its out
        /// parameter and does not assign this property.
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }


        /// <summary>
        /// Returns the Offset.
        /// </summary>
        /// <value>
        /// The Offset.
        /// </value>
        public float Offset
        {
            get { return _offset; }
        }

        /// <summary>
        /// Returns the Gradient.
        /// </summary>
        /// <value>
        /// The Gradient.
        /// </value>
        public float Gradient
        {
            get { return _gradient; }
        }

        /// <summary>
        /// Returns the Unitcode.
        /// </summary>
        /// <value>
        /// The Unitcode.
        /// </value>
        public string Unitcode
        {
            get { return _unitCode; }
        }
        #endregion

        /// <summary>
        /// Returns the state of a value as a string.
        /// </summary>
        /// <returns>
        /// The state of a value as a string.
        /// </returns>
        public string GetValueState()
        {
            // Maps the referenced variable's value state to a user-facing sentence; a state not
            // named in the switch leaves the empty string, so callers get "" rather than an
            // exception.
            string ret = string.Empty;
            switch (ReferencedVariable.ValueState)
            {
                case E_VALUE_STATE_t.Default:
                    ret = "Not synchronized (or default)";
                    break;
                case E_VALUE_STATE_t.Changed:
                    ret = "Value is changed but not yet written in the device.";
                    break;
                case E_VALUE_STATE_t.Synchronized:
                    ret = "Parameter value is up to date (synchronized).";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Returns false.
        /// </summary>
        /// <returns>
        /// false
        /// </returns>
        public virtual bool IsReadable()
        {
            // The base answer is always false; the method is virtual so a derived type can report
            // otherwise.
            return false;
        }

        /// <summary>
        /// Determines whether data storage is available for the referenced variable.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if data storage is available; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDSAvailable()
        {
            // Only the NOT_AVAILABLE data storage state counts as unavailable; every other value
            // of E_DS_State returns true.
            if (_referencedVariable.DataStorageState.E_DS_State == E_DS_STATE_t.NOT_AVAILABLE)
                return false;
            return true;
        }

        /// <summary>
        /// Sets the value to simple datatype.
        /// </summary>
        /// <param name="isComplex">if set to <c>true</c> [is complex].</param>
        /// <param name="simpleDatatype">Type of the simple datatype.</param>
        /// <param name="svalue">The svalue.</param>
        /// <param name="subindex">The subindex.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        public virtual bool SetValueToSimpleDatatype(bool isComplex, SimpleDatatypeT_t simpleDatatype, string svalue, int subindex, out string errorMessage)
        {
            // Validates svalue for one simple data type and, when it passes, stores the parsed
            // value. On success it returns true and leaves errorMessage empty; on failure it
            // returns false with a reason in errorMessage, which stays empty for an unhandled
            // type. The stored object is a string for boolean, string, octet string, time and
            // timespan, a ulong for unsigned, a long for signed and a float for float32, with
            // numbers kept in raw units. isComplex and subindex choose where else the value is
            // written. A failed call changes no stored value or state.
            bool valid = false;
            errorMessage = string.Empty;


            SimpleDatatypeT_t simpleDT = simpleDatatype;
            object value = null;


            string[] tmp;
            // A value shown with a label, such as "On (1)" or "true(1)", is reduced to the text
            // inside the last pair of parentheses. Splitting "On (1)" on '(' and ')' gives "On ",
            // "1" and "", and the second-to-last part "1" is kept. With only two parts, as for
            // "abc(", the input is left as it is.
            if (svalue.ToString().Contains("("))
            {
                tmp = svalue.ToString().Split(new Char[] { '(', ')' });
                if (tmp.Length > 2)
                {
                    svalue = tmp[tmp.Length - 2];
                }
            }

            // Each case only sets valid, value and errorMessage; nothing is stored until the
            // switch has finished.
            switch (simpleDT.simpledatatype)
            {
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:

                    // Matching is case-insensitive because the text is lowered first, so "TRUE"
                    // becomes "1". The stored value stays the string "1" or "0", not a bool.
                    svalue = svalue.ToLower();
                    if (svalue == "true")
                        svalue = "1";
                    else if (svalue == "false")
                        svalue = "0";

                    if (svalue == "1" || svalue == "0")
                    {
                        valid = true;
                    }
                    else
                    {
                        errorMessage = "Incorrect input format for boolean type, the correct input is true(1) or false(0)!";
                        valid = false;
                    }

                    // Assigned even for invalid input, which has no effect because nothing is
                    // stored unless valid is true.
                    value = svalue;
                    break;

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:

                    // Binary input: every "0b" in the text is removed and the digits are read in
                    // base 2 with no gradient or offset, so "0b101" becomes 5. Any conversion
                    // failure, including digits other than 0 and 1, falls to the catch below.
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        try
                        {
                            svalue = svalue.Replace("0b", string.Empty);
                            // Base-2 conversion accepts at most 64 digits; longer text throws and
                            // is reported by the catch as a format error.
                            ulong uivalue = Convert.ToUInt64(svalue, 2);

                            ulong minValAllowed = 0;
                            // Largest raw value for the bit length, 2^bitlength - 1, so an 8-bit
                            // value allows 0..255. From 64 bits upward ulong.MaxValue is used
                            // directly, since 2^64 - 1 computed as a double rounds to 2^64 and
                            // would not fit back into a ulong.
                            ulong maxValAllowed = simpleDT.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Math.Pow(2, simpleDT.uintegert.bitlength) - 1);

                            if (minValAllowed <= uivalue && uivalue <= maxValAllowed)
                            {
                                // Defined value ranges and single values narrow the bit-length
                                // range further. When either list has entries, the value must fall
                                // inside some range (bounds inclusive) or equal some single value.
                                // With both lists empty, any value within the bit length is
                                // accepted. For example, range 10..20 plus single value 0 accepts
                                // 0, 10 and 20 but rejects 5.
                                if (simpleDT.uintegert.value_range.Count > 0 || simpleDT.uintegert.singlevalues.Count > 0)
                                {

                                    valid = false;
                                    valid |= simpleDT.uintegert.value_range.Exists(x => Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue);
                                    valid |= simpleDT.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                    if (!valid)
                                    {
                                        // The message lists the defined ranges and single values
                                        // in raw units, matching the unscaled input of this path.
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage += GetStringUintValueRanges(simpleDT.uintegert.value_range);
                                        errorMessage += GetStringUintSingleValues(simpleDT.uintegert.singlevalues);
                                    }
                                    else
                                        value = uivalue;
                                }
                                else
                                {
                                    value = uivalue;
                                    valid = true;
                                }
                            }
                            else
                            {
                                // Reached for a parsed value above the bit-length maximum, e.g.
                                // 0b100000000 (256) for an 8-bit variable.
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + "0.." + maxValAllowed.ToString() + ".";
                            }
                        }
                        catch
                        {
                            // Catches any exception from the conversions and reports it as a
                            // format error. That includes non-binary digits, a value too large for
                            // 64 bits and range bounds that Convert cannot convert.
                            errorMessage = "Input value is not in correct format for a (unsigned) integer in binary representation!";
                        }
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        try
                        {
                            // Hexadecimal input: every "0x" is removed and the rest is read in
                            // base 16, so "0x1F" and "1f" both give 31. No scaling is applied, and
                            // the limits are the same as in the binary path.
                            svalue = svalue.Replace("0x", string.Empty);
                            ulong uivalue = Convert.ToUInt64(svalue, 16);

                            ulong minValAllowed = 0;
                            ulong maxValAllowed = simpleDT.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Math.Pow(2, simpleDT.uintegert.bitlength) - 1);

                            if (minValAllowed <= uivalue && uivalue <= maxValAllowed)
                            {
                                if (simpleDT.uintegert.value_range.Count > 0 || simpleDT.uintegert.singlevalues.Count > 0)
                                {

                                    valid = false;
                                    valid |= simpleDT.uintegert.value_range.Exists(x => Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue);
                                    valid |= simpleDT.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                    if (!valid)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage += GetStringUintValueRanges(simpleDT.uintegert.value_range);
                                        errorMessage += GetStringUintSingleValues(simpleDT.uintegert.singlevalues);
                                    }
                                    else
                                        value = uivalue;
                                }
                                else
                                {
                                    value = uivalue;
                                    valid = true;
                                }
                            }
                            else
                            {
                                // Here the upper limit is printed in hexadecimal, e.g. FF for 8
                                // bits, while the lower limit stays the literal 0.
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + "0.." + maxValAllowed.ToString("X") + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a (unsigned) integer in hexadecimal representation!";
                        }
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEFAULT || (_displayFormat == default(E_DISPLAYFORMAT_t)))
                    {
                        // Decimal input; the enum's zero value also lands in this branch, so an
                        // unset display format behaves like DEFAULT. With identity scaling the
                        // text is read as a whole decimal number in the current culture. "-1"
                        // overflows and "1.5" is not an integer, so both end in the catch with a
                        // format message.
                        if (Gradient == 1 && Offset == 0)
                        {
                            try
                            {
                                ulong uivalue = Convert.ToUInt64(svalue);

                                ulong minValAllowed = 0;
                                ulong maxValAllowed = simpleDT.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Math.Pow(2, simpleDT.uintegert.bitlength) - 1);

                                if (minValAllowed <= uivalue && uivalue <= maxValAllowed)
                                {
                                    if (simpleDT.uintegert.value_range.Count > 0 || simpleDT.uintegert.singlevalues.Count > 0)
                                    {

                                        valid = false;
                                        valid |= simpleDT.uintegert.value_range.Exists(x => Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue);
                                        valid |= simpleDT.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                        if (!valid)
                                        {
                                            errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                            errorMessage += GetStringUintValueRanges(simpleDT.uintegert.value_range);
                                            errorMessage += GetStringUintSingleValues(simpleDT.uintegert.singlevalues);
                                        }
                                        else
                                            value = uivalue;
                                    }
                                    else
                                    {
                                        value = uivalue;
                                        valid = true;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + "0.." + maxValAllowed.ToString() + ".";
                                }
                            }
                            catch
                            {
                                errorMessage = "Input value is not in correct format for a (unsigned) integer representation!";
                            }
                        }
                        else
                        {
                            try
                            {

                                // Scaled decimal input: a comma is turned into a point, so "12,5"
                                // and "12.5" both parse with the invariant culture. A comma used
                                // as thousands separator, as in "1,000.5", becomes "1.000.5" and
                                // fails.
                                svalue = svalue.Replace(',', '.');
                                // Converts the displayed value back to raw units, rounded to a
                                // whole number. With gradient 0.5 and offset 10, input 12.5 gives
                                // (12.5 - 10) / 0.5 = 5, and 12.6 gives 5.2, stored as 5. A
                                // clearly negative raw result, such as input 5 with these settings
                                // (raw -10), makes Convert.ToUInt64 throw, so it ends in the
                                // format-error branch.
                                ulong uivalue = Convert.ToUInt64((Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient);

                                float minValAllowed = Convert.ToUInt64(0);
                                float maxValAllowed = simpleDT.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Convert.ToSingle(Math.Pow(2, simpleDT.uintegert.bitlength) - 1));

                                if (minValAllowed <= uivalue && uivalue <= maxValAllowed)
                                {
                                    if (simpleDT.uintegert.value_range.Count > 0 || simpleDT.uintegert.singlevalues.Count > 0)
                                    {

                                        valid = false;
                                        valid |= simpleDT.uintegert.value_range.Exists(x => Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue);
                                        valid |= simpleDT.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                        if (!valid)
                                        {
                                            errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                            // This scaled path lists ranges and single values in
                                            // displayed units, raw * gradient + offset rounded to
                                            // two places, unlike the raw listing of the BIN, HEX
                                            // and unscaled paths.
                                            errorMessage += GetStringValueRanges(simpleDT.uintegert.value_range);
                                            errorMessage += GetStringSingleValues(simpleDT.uintegert.singlevalues);
                                        }
                                        else
                                            value = uivalue;
                                    }
                                    else
                                    {
                                        value = uivalue;
                                        valid = true;
                                    }
                                }
                                else
                                {
                                    // Limits are reported in displayed units: for 8 bits with
                                    // gradient 0.5 and offset 10 the text ends in "10..137.5.",
                                    // from 255 * 0.5 + 10. The lower bound is Offset itself
                                    // because the raw minimum is 0.
                                    errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Offset.ToString() + ".." + (maxValAllowed * Gradient + Offset).ToString() + ".";
                                }
                            }
                            catch
                            {
                                errorMessage = "Input value is not in correct format for a (unsigned) integer representation!";
                            }
                        }
                    }
                    else
                    {
                        // Any other display format is always parsed as scaled decimal, even when
                        // gradient is 1 and offset 0. The arithmetic then only rounds to a whole
                        // number, so "3.6" is accepted as 4 here but rejected in the unscaled
                        // DEFAULT path.
                        try
                        {

                            svalue = svalue.Replace(',', '.');
                            ulong uivalue = Convert.ToUInt64((Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient);

                            float minValAllowed = Convert.ToUInt64(0);
                            float maxValAllowed = simpleDT.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Convert.ToSingle(Math.Pow(2, simpleDT.uintegert.bitlength) - 1));

                            if (minValAllowed <= uivalue && uivalue <= maxValAllowed)
                            {
                                if (simpleDT.uintegert.value_range.Count > 0 || simpleDT.uintegert.singlevalues.Count > 0)
                                {

                                    valid = false;
                                    valid |= simpleDT.uintegert.value_range.Exists(x => Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue);
                                    valid |= simpleDT.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                    if (!valid)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage += GetStringValueRanges(simpleDT.uintegert.value_range);
                                        errorMessage += GetStringSingleValues(simpleDT.uintegert.singlevalues);
                                    }
                                    else
                                        value = uivalue;
                                }
                                else
                                {
                                    value = uivalue;
                                    valid = true;
                                }
                            }
                            else
                            {
                                // Unlike the DEFAULT scaled message, the upper limit here is
                                // rounded to four decimal places; the lower limit is Offset as it
                                // stands.
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Offset.ToString() + ".." + Math.Round((maxValAllowed * Gradient + Offset), 4).ToString() + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a (unsigned) integer representation!";
                        }
                    }
                    break;

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    // Signed binary and hexadecimal text is read by Convert.ToInt64 as a 64-bit
                    // pattern. A negative number therefore needs all 64 binary or 16 hex digits,
                    // and shorter text always yields a non-negative value.
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        try
                        {
                            svalue = svalue.Replace("0b", string.Empty);
                            Int64 ivalue = Convert.ToInt64(svalue, 2);

                            // The bounds are -2^(bitlength-1) .. 2^(bitlength-1) - 1. For a bit
                            // length of 8 this is -128..127.
                            Int64 minValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1)) * -1;
                            Int64 maxValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1) - 1);

                            // For 8 bits, 0b1111111 (127) passes and 0b10000000 (128) is rejected
                            // as outside the bit length.
                            if (minValAllowed <= ivalue && ivalue <= maxValAllowed)
                            {

                                // Same range and single-value rule as the unsigned paths, compared
                                // as signed 64-bit numbers, so a range -10..-1 accepts -5.
                                if (simpleDT.integert.value_range.Count > 0 || simpleDT.integert.singlevalues.Count > 0)
                                {

                                    valid = false;
                                    valid |= simpleDT.integert.value_range.Exists(x => Convert.ToInt64(x.lowervalue) <= ivalue && Convert.ToInt64(x.uppervalue) >= ivalue);
                                    valid |= simpleDT.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == ivalue);

                                    if (!valid)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage += GetStringIntValueRanges(simpleDT.integert.value_range);
                                        errorMessage += GetStringIntSingleValues(simpleDT.integert.singlevalues);
                                    }
                                    else
                                        value = ivalue;
                                }
                                else
                                {
                                    value = ivalue;
                                    valid = true;
                                }
                            }
                            else
                            {
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + minValAllowed + ".." + maxValAllowed.ToString() + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a integer in binary representation!";
                        }
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        try
                        {
                            svalue = svalue.Replace("0x", string.Empty);
                            // As in the binary path, every "0x" is removed. FFFFFFFFFFFFFFFF reads
                            // as -1, which lies inside the signed range of any bit length.
                            Int64 ivalue = Convert.ToInt64(svalue, 16);

                            Int64 minValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1)) * -1;
                            Int64 maxValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1) - 1);

                            if (minValAllowed <= ivalue && ivalue <= maxValAllowed)
                            {

                                if (simpleDT.integert.value_range.Count > 0 || simpleDT.integert.singlevalues.Count > 0)
                                {

                                    valid = false;
                                    valid |= simpleDT.integert.value_range.Exists(x => Convert.ToInt64(x.lowervalue) <= ivalue && Convert.ToInt64(x.uppervalue) >= ivalue);
                                    valid |= simpleDT.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == ivalue);

                                    if (!valid)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage += GetStringIntValueRanges(simpleDT.integert.value_range);
                                        errorMessage += GetStringIntSingleValues(simpleDT.integert.singlevalues);
                                    }
                                    else
                                        value = ivalue;
                                }
                                else
                                {
                                    value = ivalue;
                                    valid = true;
                                }
                            }
                            else
                            {
                                // Only the upper limit is printed in hexadecimal; the lower limit
                                // stays signed decimal, giving e.g. -128..7F for 8 bits.
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + minValAllowed + ".." + maxValAllowed.ToString("X") + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a integer in hexadecimal representation!";
                        }
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEFAULT || (_displayFormat == default(E_DISPLAYFORMAT_t)))
                    {
                        // Decimal signed input, also taken for an unset display format. With
                        // gradient 1 and offset 0 the text must be a whole number in the current
                        // culture, so "2.5" ends in the catch with a format message.
                        if (Gradient == 1 && Offset == 0)
                        {
                            try
                            {
                                Int64 ivalue = Convert.ToInt64(svalue);

                                Int64 minValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1) * -1);
                                Int64 maxValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1) - 1);

                                if (minValAllowed <= ivalue && ivalue <= maxValAllowed)
                                {

                                    if (simpleDT.integert.value_range.Count > 0 || simpleDT.integert.singlevalues.Count > 0)
                                    {

                                        valid = false;
                                        valid |= simpleDT.integert.value_range.Exists(x => Convert.ToInt64(x.lowervalue) <= ivalue && Convert.ToInt64(x.uppervalue) >= ivalue);
                                        valid |= simpleDT.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == ivalue);

                                        if (!valid)
                                        {
                                            errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                            errorMessage += GetStringIntValueRanges(simpleDT.integert.value_range);
                                            errorMessage += GetStringIntSingleValues(simpleDT.integert.singlevalues);
                                        }
                                        else
                                            value = ivalue;
                                    }
                                    else
                                    {
                                        value = ivalue;
                                        valid = true;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + minValAllowed + ".." + maxValAllowed.ToString() + ".";
                                }
                            }
                            catch
                            {
                                errorMessage = "Input value is not in correct format for a integer representation!";
                            }
                        }
                        else
                        {
                            try
                            {
                                // Scaled signed input is turned back into raw units and rounded:
                                // with gradient 0.1 and offset 0, "-3,2" becomes "-3.2", and (-3.2
                                // - 0) / 0.1 gives -32.
                                svalue = svalue.Replace(',', '.');
                                Int64 uivalue = Convert.ToInt64((Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient);

                                // In the scaled paths the bounds are -2^(bitlength-1) .. 2^(bitlength-1) - 1.
                                // For a bit length of 8 this is -128..127.
                                float minValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1)) * -1;
                                float maxValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1) - 1);

                                if (minValAllowed <= uivalue && uivalue <= maxValAllowed)
                                {
                                    if (simpleDT.integert.value_range.Count > 0 || simpleDT.integert.singlevalues.Count > 0)
                                    {

                                        valid = false;
                                        valid |= simpleDT.integert.value_range.Exists(x => Convert.ToInt64(x.lowervalue) <= uivalue && Convert.ToInt64(x.uppervalue) >= uivalue);
                                        valid |= simpleDT.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == uivalue);

                                        if (!valid)
                                        {
                                            errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                            errorMessage += GetStringValueRanges(simpleDT.integert.value_range);
                                            errorMessage += GetStringSingleValues(simpleDT.integert.singlevalues);
                                        }
                                        else
                                            value = uivalue;
                                    }
                                    else
                                    {
                                        value = uivalue;
                                        valid = true;
                                    }
                                }
                                else
                                {
                                    // Both limits are scaled back to displayed units and rounded
                                    // to four places; 8 bits with gradient 0.1 and offset 0 give
                                    // -12.8..12.7.
                                    errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Math.Round((minValAllowed * Gradient + Offset), 4).ToString() + ".." + Math.Round((maxValAllowed * Gradient + Offset), 4).ToString() + ".";
                                }
                            }
                            catch
                            {
                                errorMessage = "Input value is not in correct format for a integer representation!";
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            svalue = svalue.Replace(',', '.');
                            // Any other display format always takes this scaled path. With
                            // identity scaling "2.5" is therefore accepted and rounded to 2
                            // (halves go to the even neighbour), while the DEFAULT path would
                            // reject it.
                            Int64 uivalue = Convert.ToInt64((Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient);

                            float minValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1)) * -1;
                            float maxValAllowed = Convert.ToInt64(Math.Pow(2, simpleDT.integert.bitlength - 1) - 1);

                            if (minValAllowed <= uivalue && uivalue <= maxValAllowed)
                            {
                                if (simpleDT.integert.value_range.Count > 0 || simpleDT.integert.singlevalues.Count > 0)
                                {

                                    valid = false;
                                    valid |= simpleDT.integert.value_range.Exists(x => Convert.ToInt64(x.lowervalue) <= uivalue && Convert.ToInt64(x.uppervalue) >= uivalue);
                                    valid |= simpleDT.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == uivalue);

                                    if (!valid)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage += GetStringValueRanges(simpleDT.integert.value_range);
                                        errorMessage += GetStringSingleValues(simpleDT.integert.singlevalues);
                                    }
                                    else
                                        value = uivalue;
                                }
                                else
                                {
                                    value = uivalue;
                                    valid = true;
                                }
                            }
                            else
                            {
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Math.Round((minValAllowed * Gradient + Offset), 4).ToString() + ".." + Math.Round((maxValAllowed * Gradient + Offset), 4).ToString() + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a integer representation!";
                        }
                    }
                    break;

                // Float32 input is always scaled and kept as a float in raw units without
                // rounding; _displayFormat plays no part.
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    try
                    {
                        svalue = svalue.Replace(',', '.');
                        float uivalue = (Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient;

                        // Fixed raw bounds of ±(2^32 - 1), about ±4.29e9, independent of any bit
                        // length. An infinite or NaN raw value from a zero gradient fails these
                        // comparisons and gets the limits message.
                        float minValAllowed = Convert.ToSingle(Math.Pow(2, 32) - 1) * -1;
                        float maxValAllowed = Convert.ToSingle(Math.Pow(2, 32) - 1);

                        if (minValAllowed <= uivalue && uivalue <= maxValAllowed)
                        {
                            if (simpleDT.float32t.value_range.Count > 0 || simpleDT.float32t.singlevalues.Count > 0)
                            {

                                valid = false;
                                // Range bounds and single values are converted to float; a single
                                // value matches only on exact float equality with the raw value.
                                valid |= simpleDT.float32t.value_range.Exists(x => Convert.ToSingle(x.lowervalue) <= uivalue && Convert.ToSingle(x.uppervalue) >= uivalue);
                                valid |= simpleDT.float32t.singlevalues.Exists(x => Convert.ToSingle(x.value) == uivalue);

                                if (!valid)
                                {
                                    errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                    errorMessage += GetStringValueRanges(simpleDT.float32t.value_range);
                                    errorMessage += GetStringSingleValues(simpleDT.float32t.singlevalues);
                                }
                                else
                                    value = uivalue;
                            }
                            else
                            {
                                value = uivalue;
                                valid = true;
                            }
                        }
                        else
                        {
                            // Limits are shown as ±(2^32 - 1) * gradient + offset, each rounded to
                            // four places.
                            errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Math.Round((minValAllowed * Gradient + Offset), 4).ToString() + ".." + Math.Round((maxValAllowed * Gradient + Offset), 4).ToString() + ".";
                        }
                    }
                    catch
                    {
                        errorMessage = "Input value is not in correct format for a integer representation!";
                    }
                    break;

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    // A string is accepted when its length in UTF-16 chars does not exceed
                    // fixedlength. With fixedlength 10, "abcdefghij" passes and one more character
                    // fails.
                    if (simpleDatatype.stringt.fixedlength >= svalue.Length)
                    {
                        value = svalue;
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                        errorMessage = string.Format("String length overrun, the fixed length is: {0}", simpleDatatype.stringt.fixedlength);
                    }
                    break;

                // Octet strings are accepted without any check and stored as the given text.
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:

                    value = svalue;
                    valid = true;
                    break;

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    // Requires a date such as 2009-06-15, optionally followed by a time with up to
                    // three fractional digits. The pattern is not anchored, so IsMatch succeeds
                    // when such a date appears anywhere in the text, and the whole input is stored
                    // as typed.
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\d{4}\-\d{2}\-\d{2}(T\d{2}:\d{2}:\d{2}(\.\d{1,3})?)?");
                    if (regex.IsMatch(svalue))
                    {
                        value = svalue;
                        valid = true;
                    }
                    else
                    {
                        errorMessage = @"Input value is incorrect for the type of time. Use the representation: yyyy-MM-ddTHH:mm:ss.fff, eg.: 2009-06-15T13:45:30.090";
                        valid = false;
                    }
                    break;

                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:

                    // Accepts a duration in seconds such as PT12.5S or -PT12.5S. Like the time
                    // pattern it is not anchored, and the input is stored unchanged.
                    Regex regex2 = new Regex(@"[+-]?PT\d+(\.\d{1,3})?S");
                    if (regex2.IsMatch(svalue))
                    {
                        value = svalue;
                        valid = true;
                    }
                    else
                    {
                        errorMessage = @"Input value is incorrect for the type of timespan. Use the representation:" + regex2.ToString() + ", eg.: PT12.5S or -PT12.5S";
                        valid = false;
                    }
                    break;

                // Unhandled simple types fail with an empty errorMessage, so a false result does
                // not always come with a message.
                default:
                    valid = false;
                    break;
            }

            // in case the variable was successfully set set, the currentvalue in the referenced variable is updated
            if (valid)
            {
                // Where the value is also recorded depends on the container: a record item is
                // found by object identity with simpleDT, while an array element is addressed by
                // subindex.
                if (isComplex)
                {
                    if (_referencedVariable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int i = 0; i < _referencedVariable.data_type.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            // Matching uses reference identity, so simpleDT must be the very
                            // object held by the record item, not an equal copy. If no item
                            // matches, nothing is stored, yet the call still returns true and
                            // marks the variable Changed.
                            if (object.ReferenceEquals(_referencedVariable.data_type.complexdatatypet.recordt.record_item[i].simpledatatype, simpleDT))
                            {
                                simpleDT.currentValue = value;

                                // Update Voc State
                                _referencedVariable.data_type.complexdatatypet.recordt.record_item[i].State.ValueState = E_VALUE_STATE_t.Changed;
                            }
                        }
                    }
                    else
                    {
                        // Every complex type other than a record is handled as an array here.
                        simpleDT.currentValue = value;

                        // subindex is 1-based, so subindex 1 writes element 0. A subindex of 0 or
                        // beyond the element count throws, which this method does not catch, and
                        // by then simpleDT.currentValue has already been set.
                        _referencedVariable.data_type.complexdatatypet.arrayt.currentValue[subindex - 1] = value;

                        // Update Voc State
                        _referencedVariable.data_type.complexdatatypet.arrayt.ValueState[subindex-1].ValueState = E_VALUE_STATE_t.Changed;
                    }
                }
                else
                {
                    // A plain variable keeps the value only in its simple data type; there is no
                    // per-item state to update.
                    simpleDT.currentValue = value;
                }
            }

            // Update Voc State
            if (valid)
            {
                // The variable-level state becomes Changed on every successful call, which
                // GetValueState then reports as not yet written to the device.
                _referencedVariable.ValueState = E_VALUE_STATE_t.Changed;
            }


            return valid;

        }

        /// <summary>
        /// Correct the length of the rounded value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="precision">The precision.</param>
        /// <returns>rounded value</returns>
        public string CorrectRoundingLength(string value, int precision)
        {
            // Pads the fractional part of a decimal string with zeros up to precision digits:
            // "1.5" with precision 3 gives "1.500", and "2" with precision 2 gives "2.00". It
            // never shortens, so "1.2345" with precision 2 comes back as is. Text with more than
            // one point is also returned unchanged.
            try
            {
                string correctedValue = value;
                if (value.Contains("."))
                {
                    string[] values = value.Split(new Char[] { '.' });
                    if (values != null && values.Length == 2 && values[1].Length < precision)
                    {
                        // The loop runs precision minus the current digit count times; for "1.5"
                        // and precision 3 it starts at -2 and appends two zeros.
                        for (int i = values[1].Length - precision; i < 0; i++)
                        {
                            correctedValue += "0";
                        }
                    }
                }
                else
                {
                    // Only a point counts as separator, so "2,5" with precision 2 becomes
                    // "2,5.00". With precision 0 just the point is appended, giving "2.".
                    correctedValue += ".";
                    for (int i = 0; i < precision; i++)
                    {
                        correctedValue += "0";
                    }
                }

                return correctedValue;
            }
            catch
            {
                // Reached when value is null, because Contains then throws; the null is returned
                // as it came in.
                return value;
            }
        }

        // Utilities

        public string GetStringValueRanges(List<ValueRange_t> ranges)
        {
            // Lists value ranges in displayed units: each raw bound becomes bound * Gradient +
            // Offset rounded to two places. Entries are separated by ", " and the last ends with a
            // newline. Raw 0..100 with gradient 0.5 and offset 10 gives "Defined value range(s):
            // 10..60". An empty list gives an empty string, so it adds nothing to an error
            // message.
            if (ranges.Count == 0)
            {
                return "";
            }

            StringBuilder valueRangeString = new StringBuilder();

            valueRangeString.Append(@"Defined value range(s): ");

            for (int i = 0; i < ranges.Count; i++)
            {
                if (i < ranges.Count - 1)
                    valueRangeString.Append(Math.Round(((Convert.ToSingle(ranges[i].lowervalue) * Gradient + Offset)), 2) + ".." + Math.Round(((Convert.ToSingle(ranges[i].uppervalue) * Gradient + Offset)), 2) + ", ");
                else
                    valueRangeString.Append(Math.Round(((Convert.ToSingle(ranges[i].lowervalue) * Gradient + Offset)), 2) + ".." + Math.Round(((Convert.ToSingle(ranges[i].uppervalue) * Gradient + Offset)), 2) + "\n");
            }

            return valueRangeString.ToString();
        }

        /// <summary>
        /// Same scaling and layout as the scaled range listing, for single values; raw 4 with
        /// gradient 0.5 and offset 10 is listed as 12.
        /// </summary>
        public string GetStringSingleValues(List<SingleValue_t> singlevalues)
        {
            if (singlevalues.Count == 0)
            {
                return "";
            }

            StringBuilder singleValueString = new StringBuilder();
            singleValueString.Append(@"Defined single value(s): ");

            for (int i = 0; i < singlevalues.Count; i++)
            {
                if (i < singlevalues.Count - 1)
                    singleValueString.Append(Math.Round(((Convert.ToSingle(singlevalues[i].value) * Gradient + Offset)), 2) + ", ");
                else
                    singleValueString.Append(Math.Round(((Convert.ToSingle(singlevalues[i].value) * Gradient + Offset)), 2) + "\n");
            }

            return singleValueString.ToString();
        }

        //UInt64
        public string GetStringUintSingleValues(List<SingleValue_t> singlevalues)
        {
            // Lists single values in raw units as unsigned integers, the form in which BIN, HEX
            // and unscaled decimal input is checked; an entry Convert.ToUInt64 cannot convert,
            // such as a negative one, throws out of this method.
            if (singlevalues.Count == 0)
            {
                return "";
            }

            StringBuilder singleValueString = new StringBuilder();
            singleValueString.Append(@"Defined single value(s): ");

            for (int i = 0; i < singlevalues.Count; i++)
            {
                if (i < singlevalues.Count - 1)
                    singleValueString.Append(Convert.ToUInt64(singlevalues[i].value) + ", ");
                else
                    singleValueString.Append(Convert.ToUInt64(singlevalues[i].value) + "\n");
            }

            return singleValueString.ToString();
        }

        /// <summary>
        /// Raw unsigned counterpart of the scaled range listing: bounds are printed without
        /// gradient or offset, e.g. "Defined value range(s): 10..20, 30..40" followed by a newline.
        /// </summary>
        public string GetStringUintValueRanges(List<ValueRange_t> ranges)
        {
            if (ranges.Count == 0)
            {
                return "";
            }

            StringBuilder valueRangeString = new StringBuilder();
            valueRangeString.Append(@"Defined value range(s): ");

            for (int i = 0; i < ranges.Count; i++)
            {
                if (i < ranges.Count - 1)
                    valueRangeString.Append(Convert.ToUInt64(ranges[i].lowervalue) + ".." + Convert.ToUInt64(ranges[i].uppervalue) + ", ");
                else
                    valueRangeString.Append(Convert.ToUInt64(ranges[i].lowervalue) + ".." + Convert.ToUInt64(ranges[i].uppervalue) + "\n");
            }

            return valueRangeString.ToString();
        }

        //Int64
        public string GetStringIntSingleValues(List<SingleValue_t> singlevalues)
        {
            // Signed raw listing of single values, used by the BIN, HEX and unscaled signed paths;
            // negative entries print with their sign.
            if (singlevalues.Count == 0)
            {
                return "";
            }

            StringBuilder singleValueString = new StringBuilder();

            singleValueString.Append(@"Defined single value(s): ");

            for (int i = 0; i < singlevalues.Count; i++)
            {
                if (i < singlevalues.Count - 1)
                    singleValueString.Append(Convert.ToInt64(singlevalues[i].value) + ", ");
                else
                    singleValueString.Append(Convert.ToInt64(singlevalues[i].value) + "\n");
            }

            return singleValueString.ToString();
        }

        /// <summary>
        /// Signed raw listing of value ranges with no scaling, using the same separators and
        /// trailing newline as the other helpers.
        /// </summary>
        public string GetStringIntValueRanges(List<ValueRange_t> ranges)
        {
            if (ranges.Count == 0)
            {
                return "";
            }

            StringBuilder valueRangeString = new StringBuilder();

            valueRangeString.Append(@"Defined value range(s): ");

            for (int i = 0; i < ranges.Count; i++)
            {
                if (i < ranges.Count - 1)
                    valueRangeString.Append(Convert.ToInt64(ranges[i].lowervalue) + ".." + Convert.ToInt64(ranges[i].uppervalue) + ", ");
                else
                    valueRangeString.Append(Convert.ToInt64(ranges[i].lowervalue) + ".." + Convert.ToInt64(ranges[i].uppervalue) + "\n");
            }

            return valueRangeString.ToString();
        }

        /// <summary>
        /// Lists single values as floats in raw units, without gradient or offset, using the
        /// current culture's number format.
        /// </summary>
        public string GetStringFloatSingleValues(List<SingleValue_t> singlevalues)
        {
            if (singlevalues.Count == 0)
            {
                return "";
            }

            StringBuilder singleValueString = new StringBuilder();
            singleValueString.Append(@"Defined single value(s): ");

            for (int i = 0; i < singlevalues.Count; i++)
            {
                if (i < singlevalues.Count - 1)
                    singleValueString.Append(Convert.ToSingle(singlevalues[i].value) + ", ");
                else
                    singleValueString.Append(Convert.ToSingle(singlevalues[i].value) + "\n");
            }

            return singleValueString.ToString();
        }

        /// <summary>
        /// Float counterpart of the raw range listing; bounds are converted with Convert.ToSingle
        /// and printed without scaling.
        /// </summary>
        public string GetStringFloatValueRanges(List<ValueRange_t> ranges)
        {
            if (ranges.Count == 0)
            {
                return "";
            }

            StringBuilder valueRangeString = new StringBuilder();
            valueRangeString.Append(@"Defined value range(s): ");

            for (int i = 0; i < ranges.Count; i++)
            {
                if (i < ranges.Count - 1)
                    valueRangeString.Append(Convert.ToSingle(ranges[i].lowervalue) + ".." + Convert.ToSingle(ranges[i].uppervalue) + ", ");
                else
                    valueRangeString.Append(Convert.ToSingle(ranges[i].lowervalue) + ".." + Convert.ToSingle(ranges[i].uppervalue) + "\n");
            }

            return valueRangeString.ToString();
        }
    }
}

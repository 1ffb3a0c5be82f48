/*
 * Models one item of a record or array variable for an editing grid. It holds the item's type
 * definition, its parent variable, its subindex, its access rights, gradient, offset, unit and
 * display format. Text typed by the user is parsed and checked against bitlength limits, value
 * ranges and single values, then written either to the record item's own value or to the array
 * slot at subindex - 1, and the value states are set to Changed. In the other direction, stored
 * values are turned back into text: scaled by gradient and offset, shown as binary, hex or
 * decimal, and labelled with single-value names. Access-right queries use the item's own rights
 * and fall back to the parent variable's rights when the item has none. Both constructors call
 * InitializeDisplayFomrat, and every parsing and formatting path depends on the display format and
 * precision it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// Serializable lets the runtime serializer write every field of this object, so the referenced
    /// record item, the access rights and the variable model types must also be serializable for
    /// that to succeed.
    /// </summary>
    [Serializable]
    public class RecordItemModel_t : AbstractMenuModel
    {
        #region Variables
        //This object will bw always children of the reffered variable. The variable can be an array with one RecordItem_t or just a single variable
        private RecordItem_t _referencedRecordItem;
        /// <summary>
        /// One-based position of this item. When the parent variable is not a record, it is used as
        /// subindex - 1 to index arrayt.currentValue, arrayt.currentDSValue and arrayt.ValueState,
        /// so subindex 1 addresses element 0. GetSubindex returns it unchanged, and
        /// SetFormattedValue passes it on.
        /// </summary>
        private ushort subindex;
        /// <summary>
        /// Per-item rights. When this is null, or when both read and write are false, IsReadOnly,
        /// IsReadable, IsWriteOnly and IsWriteable answer from the parent variable's accessRights
        /// instead. GetAccessRight and GetAccessRightDescription read its flags directly when
        /// subindex access is supported, so it must be set in that case.
        /// </summary>
        private AccessRights_t _accessRights;
        /// <summary>
        /// Number of decimal places for DEC_X output. InitializeDisplayFomrat sets it from the text
        /// after the dot ("Dec.3" gives 3) or to 1 when that text is missing or not an integer. For
        /// every other display format it stays 0 and is not used.
        /// </summary>
        private int x_precision = 0;
        /// <summary>
        /// Set only by the constructors. When it is false, GetAccessRight returns "NA",
        /// GetAccessRightDescription explains that the whole variable is read or written, and
        /// VariableIsWritable consults the variable model's rights instead of simply answering
        /// true.
        /// </summary>
        private bool _subindexaccessSupported;

        /// <summary>
        /// Model of the owning variable. VariableIsWritable reads its AccessRight, but only when
        /// subindex access is not supported.
        /// </summary>
        private VariableModel_t _variableModel;
        #endregion

        #region Values for reference in GUI
        /// <summary>
        /// The record item whose simpledatatype carries the type tag, bitlength, value ranges,
        /// single values and, for record parents, the current value. Only this class and its
        /// subclasses can replace it.
        /// </summary>
        public RecordItem_t ReferencedRecordItem
        {
            get { return _referencedRecordItem; }
            protected set { _referencedRecordItem = value; }
        }

        /// <summary>
        /// Read-only view of the flag given to the constructor; the access-right methods and
        /// VariableIsWritable branch on it.
        /// </summary>
        public bool SubindexAccessSupported
        {
            get { return _subindexaccessSupported; }
        }

        /// <summary>
        /// The owning variable's model. The setter is limited to this class and subclasses, and the
        /// constructors assign the backing field directly.
        /// </summary>
        public VariableModel_t VariableModel
        {
            get { return _variableModel; }
            protected set { _variableModel = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// This function assigns the value of a string to the attribute "currentValue" of a SimpleDatatypeT_t, so 
        /// usually it is used for boolean, integer, unsigned integer and floating point. It checks the bitlengths, display formats,
        /// offsets, gradients and any other relevant parameter.
        /// It is used for both, arrays and records, the parameter bool isComplex determines if the function is
        /// being used for arrays ( = false) or records ( = true)
        /// </summary>
        /// <param name="isComplex"></param>
        /// <param name="simpleDatatype"></param>
        /// <param name="svalue"></param>
        /// <param name="subindex"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public override bool SetValueToSimpleDatatype(bool isComplex, SimpleDatatypeT_t simpleDatatype, string svalue, int subindex, out string errorMessage)
        {
            // retvalue starts false, so any branch that neither parses nor validates, including
            // the default case, reports failure and skips the storing block at the end.
            bool retvalue = false;
            errorMessage = String.Empty;
            // stype is the same instance as simpleDatatype; its currentValue is the one written
            // when the parsed value is stored.
            SimpleDatatypeT_t stype = simpleDatatype;
            // setvalue carries the parsed value out of the type switch to the storing block below.
            // It is written to storage only when retvalue ends up true.
            object setvalue = null;

            //This first part is a workaround
            // This function is being called when it was edited
            // in the "DataGridView" but the "LostFocus" event is using the correct value
            // so the incorrect value is sometimes reassigned.
            // This is a workaround to get the value between parentheses
            //--------------------------------------------------------------
            string[] splitted;
            // Only text that contains '(' is rewritten, so plain input such as "42" passes through
            // unchanged. This matches the "name (value)" text built by GetFormattedValue and
            // GetFormattedSingleValues, so choosing such an entry feeds back only the value part.
            if (svalue.ToString().Contains("("))
            {
                splitted = svalue.ToString().Split(new char[] { '(', ')' });
                // Example: "On (1)" split on '(' and ')' gives "On ", "1" and an empty last piece,
                // three pieces in all, so svalue becomes "1", the second-to-last piece. Text with
                // a '(' but no ')' splits into only two pieces and is left as it was.
                if (splitted.Length > 2)
                {
                    svalue = splitted[splitted.Length - 2];
                }
            }
            //--------------------------------------------------------------
            switch (simpleDatatype.simpledatatype)
            {
                //
                //
                // Boolean
                //
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    
                        // Lower-casing first lets "True", "TRUE" and "true" all become "1". The
                        // value kept for booleans is the string "1" or "0", not a number or a
                        // bool.
                        svalue = svalue.ToLower();

                        if (svalue == "true")
                        {
                            svalue = "1";
                        }
                        else if (svalue == "false")
                        {
                            svalue = "0";
                        }

                        // Any other text, such as "yes" or "2", fails with the message below.
                        // setvalue still receives that text on the next line, but it is never
                        // stored because retvalue is false.
                        if (svalue == "1" || svalue == "0")
                        {
                            retvalue = true;
                        }
                        else
                        {
                            errorMessage = "Incorrect input format for boolean type, the correct input is true(1) or false(0)!";
                            retvalue = false;
                        }
                        setvalue = svalue;
                    
                    break;
                //
                //
                // Unsigned Integer
                //
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    //
                    // Binary
                    //
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        try
                        {
                            // Every "0b" is removed, then the base-2 parse runs. Digits other than
                            // 0 and 1, or more than 64 bits, make Convert throw, and the catch
                            // below reports a binary format error.
                            svalue = svalue.Replace("0b", String.Empty);
                            var uivalue = Convert.ToUInt64(svalue, 2);
                            // The limit for bitlength n is 2^n - 1, so 8 bits gives 255 and 12
                            // bits gives 4095. From 64 bits up, ulong.MaxValue is used directly,
                            // because 2^64 - 1 rounds to 2^64 as a double and converting that to
                            // ulong would overflow.
                            var uimaxs = stype.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Math.Pow(2, stype.uintegert.bitlength) - 1);
                            // With an unsigned value the lower bound of 0 always holds, so only
                            // the upper bound can reject the input in the next check.
                            ulong uiminu = 0;

                            if (uiminu <= uivalue && uivalue <= uimaxs)
                            {
                                // Ranges and single values are alternatives. Example: with range
                                // 10..20 and single value 99, input 15 and input 99 both pass,
                                // while 21 fails, because it is outside every range and equals no
                                // single value. Only when neither list has entries is every value
                                // within the bitlength accepted.
                                if (stype.uintegert.value_range.Count > 0 ||
                                    stype.uintegert.singlevalues.Count > 0)
                                {
                                    // Resetting to false before the two |= checks means success
                                    // needs at least one match, from a range (bounds inclusive) or
                                    // from a single value.
                                    retvalue = false;
                                    //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                    //the input must be lower OR equal to the upper value
                                    retvalue |= stype.uintegert.value_range.Exists(x => (Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue));


                                    //Try to assing a value with the input not within the range but assigned to a name
                                    retvalue |= stype.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                    if (retvalue == false)
                                    {
                                        // The failure message is the fixed sentence followed by
                                        // the text that GetStringUintValueRanges and
                                        // GetStringUintSingleValues return for this item's lists.
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage = errorMessage + GetStringUintValueRanges(stype.uintegert.value_range);
                                        errorMessage = errorMessage + GetStringUintSingleValues(stype.uintegert.singlevalues);
                                    }
                                    else
                                    {
                                        setvalue = uivalue;
                                    }
                                }
                                else
                                {
                                    // No ranges and no single values are declared, so the
                                    // bitlength check alone decides, and the parsed number is kept
                                    // as a ulong.
                                    setvalue = uivalue;
                                    retvalue = true;
                                }
                            }
                            else
                            {
                                // The limit is printed in decimal even though the input was
                                // binary, for example "0..255" for an 8-bit item.
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: 0.." + uimaxs.ToString() + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a (unsigned) integer in binary representation!";
                        }

                    }
                    //
                    // Hexadecimal
                    //
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        try
                        {
                             // Every "0x" is removed before the base-16 parse. The parse accepts
                             // digits a-f in either case, and text that is not hex or is longer
                             // than 64 bits throws into the catch below.
                             svalue = svalue.Replace("0x", String.Empty);
                            var uivalue = Convert.ToUInt64(svalue, 16);
                            var uimaxs = stype.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Math.Pow(2, stype.uintegert.bitlength) - 1);
                            ulong uiminu = 0;

                            // Same order of checks as the binary branch: first the bitlength
                            // limit, then the declared ranges or single values if there are any.
                            if (uiminu <= uivalue && uivalue <= uimaxs)
                            {
                                if (stype.uintegert.value_range.Count > 0 ||
                                    stype.uintegert.singlevalues.Count > 0)
                                {
                                    retvalue = false;
                                    //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                    //the input must be lower OR equal to the upper value
                                    retvalue |= stype.uintegert.value_range.Exists(x => (Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue));


                                    //Try to assing a value with the input not within the range but assigned to a name
                                    retvalue |= stype.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                    if (retvalue == false)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage = errorMessage + GetStringUintValueRanges(stype.uintegert.value_range);
                                        errorMessage = errorMessage + GetStringUintSingleValues(stype.uintegert.singlevalues);
                                    }
                                    else
                                    {
                                        setvalue = uivalue;
                                    }
                                }
                                else
                                {
                                    setvalue = uivalue;
                                    retvalue = true;
                                }
                            }
                            else
                            {
                                // Here the upper limit is printed in hexadecimal without a prefix,
                                // for example "0..FFF" for a 12-bit item (4095).
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: 0.." + uimaxs.ToString("X") + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a (unsigned) integer in hexadecimal representation!";
                        }
                    }
                    //
                    // Default and Decimal
                    //
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC || _displayFormat == E_DISPLAYFORMAT_t.DEFAULT)
                    {
                        // The text is parsed as a plain integer only when Gradient is exactly 1
                        // and Offset exactly 0. Any other scaling sends DEC and DEFAULT input
                        // through the float conversion in the else branch below.
                        if (Gradient == 1f && Offset == 0f)
                        {
                            try
                            {
                                // Convert.ToUInt64(string) uses the current culture and throws on
                                // fractions such as "1.5" or on negative numbers such as "-1", and
                                // both end in the catch below.
                                var uivalue = Convert.ToUInt64(svalue);
                                var uimaxs = stype.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Math.Pow(2, stype.uintegert.bitlength) - 1);
                                ulong uiminu = 0;

                                if (uiminu <= uivalue && uivalue <= uimaxs)
                                {
                                    if (stype.uintegert.value_range.Count > 0 ||
                                        stype.uintegert.singlevalues.Count > 0)
                                    {
                                        retvalue = false;
                                        //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                        //the input must be lower OR equal to the upper value
                                        retvalue |= stype.uintegert.value_range.Exists(x => (Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue));


                                        //Try to assing a value with the input not within the range but assigned to a name
                                        retvalue |= stype.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                        if (retvalue == false)
                                        {
                                            errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                            errorMessage = errorMessage + GetStringUintValueRanges(stype.uintegert.value_range);
                                            errorMessage = errorMessage + GetStringUintSingleValues(stype.uintegert.singlevalues);
                                        }
                                        else
                                        {
                                            setvalue = uivalue;
                                        }
                                    }
                                    else
                                    {
                                        setvalue = uivalue;
                                        retvalue = true;
                                    }
                                }
                                else
                                {
                                    // Same limit text as the binary branch, printed in decimal.
                                    errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: 0.." + uimaxs.ToString() + ".";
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
                                // Commas become dots and the parse uses the invariant culture, so
                                // "12,5" and "12.5" both read as 12.5 in any locale. The number
                                // shown to the user is turned back into the raw value as (input -
                                // Offset) / Gradient, rounded by Convert.ToUInt64. Example:
                                // Gradient 0.1 and Offset 0 turn input 12.5 into raw 125. A result
                                // that rounds below zero throws an OverflowException and reaches
                                // the catch.
                                svalue = svalue.Replace(',', '.');
                                //Offset/gradient only for normal digital values without adding any thiing before the value, not the extended ones
                                var uivalue = Convert.ToUInt64((Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient);
                                // The raw limit is kept as a float and compared with the raw
                                // value, not with the number the user typed.
                                float uimaxs = stype.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Convert.ToSingle(Math.Pow(2, stype.uintegert.bitlength) - 1));
                                ulong uiminu = 0;

                                if (uiminu <= uivalue && uivalue <= uimaxs)
                                {
                                    if (stype.uintegert.value_range.Count > 0 ||
                                        stype.uintegert.singlevalues.Count > 0)
                                    {
                                        retvalue = false;
                                        //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                        //the input must be lower OR equal to the upper value
                                        retvalue |= stype.uintegert.value_range.Exists(x => (Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue));


                                        //Try to assing a value with the input not within the range but assigned to a name
                                        retvalue |= stype.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                        if (retvalue == false)
                                        {
                                            errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                            // In the scaled branches the message uses
                                            // GetStringValueRanges and GetStringSingleValues
                                            // instead of the Uint variants used above.
                                            errorMessage = errorMessage + GetStringValueRanges(stype.uintegert.value_range);
                                            errorMessage = errorMessage + GetStringSingleValues(stype.uintegert.singlevalues);
                                        }
                                        else
                                        {
                                            setvalue = uivalue;
                                        }
                                    }
                                    else
                                    {
                                        setvalue = uivalue;
                                        retvalue = true;
                                    }
                                }
                                else
                                {
                                    // The message turns the raw limit back into displayed units.
                                    // Example: 8 bits, Gradient 0.5, Offset 10 gives raw 0..255
                                    // and prints "10..137.5", since 255 * 0.5 + 10 = 137.5.
                                    errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Offset.ToString() + ".." + (uimaxs * Gradient + Offset).ToString() + ".";
                                }
                            }
                            catch
                            {
                                errorMessage = "Input value is not in correct format for a (unsigned) integer representation!";
                            }
                        }
                    }
                    else //Dec.x
                    {
                        // InitializeDisplayFomrat assigns only five formats, so this else branch
                        // handles DEC_X. It always takes the scaled path, even when Gradient is 1
                        // and Offset is 0.
                        try
                        {
                            // Same invariant-culture, comma-to-dot parse and inverse scaling as
                            // the scaled DEC branch above. Example: Gradient 0.01 and Offset 0
                            // turn input 2.55 into raw 255.
                            svalue = svalue.Replace(',','.');
                            //Offset/gradient only for normal digital values without adding any thiing before the value, not the extended ones
                            var uivalue = Convert.ToUInt64((Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient);
                            float uimaxs = stype.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Convert.ToSingle(Math.Pow(2, stype.uintegert.bitlength) - 1));
                            ulong uiminu = 0;

                            if (uiminu <= uivalue && uivalue <= uimaxs)
                            {
                                if (stype.uintegert.value_range.Count > 0 || stype.uintegert.singlevalues.Count > 0)
                                {
                                    retvalue = false;
                                    //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                    //the input must be lower OR equal to the upper value
                                    retvalue |= stype.uintegert.value_range.Exists(x => (Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue));


                                    //Try to assing a value with the input not within the range but assigned to a name
                                    retvalue |= stype.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                    if (retvalue == false)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage = errorMessage + GetStringValueRanges(stype.uintegert.value_range);
                                        errorMessage = errorMessage + GetStringSingleValues(stype.uintegert.singlevalues);
                                    }
                                    else
                                    {
                                        setvalue = uivalue;
                                    }
                                }
                                else
                                {
                                    setvalue = uivalue;
                                    retvalue = true;
                                }
                            }
                            else
                            {
                                // Unlike the DEC branch, the printed upper limit is rounded to
                                // four decimals, which hides float noise such as 137.50000001.
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Offset.ToString() + ".." + (Math.Round(uimaxs * Gradient + Offset, 4)).ToString() + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a (unsigned) integer representation!";
                        }
                    }
                    break;
                //
                //
                // Signed integer
                //
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    // #####################################
                    // #################Binary##############
                    // #####################################
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        try
                        {
                            // Convert.ToInt64 in base 2 reads the text as a 64-bit
                            // two's-complement pattern, so only a 64-digit string starting with 1
                            // is negative. For an 8-bit item, "11111111" reads as 255 and fails
                            // the -128..127 check; it does not mean -1.
                            svalue = svalue.Replace("0b", String.Empty);
                            var ivalue = Convert.ToInt64(svalue, 2);
                            // The lower bound here is -(2^(bitlength-1)) and the upper bound is
                            // 2^(bitlength-1) - 1. For example, bitlength 8 gives -128..127.
                            var imins = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1)) * -1;
                            var imaxs = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1) - 1);

                            if (imins <= ivalue && ivalue <= imaxs)
                            {
                                if (stype.integert.value_range.Count > 0 ||
                                    stype.integert.singlevalues.Count > 0)
                                {
                                    retvalue = false;
                                    //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                    //the input must be lower OR equal to the upper value
                                    retvalue |= stype.integert.value_range.Exists(x => (Convert.ToInt64(x.lowervalue) <= ivalue && Convert.ToInt64(x.uppervalue) >= ivalue));


                                    //Try to assing a value with the input not within the range but assigned to a name
                                    retvalue |= stype.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == ivalue);

                                    if (retvalue == false)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage = errorMessage + GetStringIntValueRanges(stype.integert.value_range);
                                        errorMessage = errorMessage + GetStringIntSingleValues(stype.integert.singlevalues);
                                    }
                                    else
                                    {
                                        setvalue = ivalue;
                                    }
                                }
                                else
                                {
                                    setvalue = ivalue;
                                    retvalue = true;
                                }
                            }
                            else
                            {
                                // The message prints both limits in decimal, for example
                                // "-128..127" for 8 bits.
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + imins + ".." + imaxs.ToString() + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a integer in binary representation!";
                        }
                    }
                    // #####################################
                    // #################Hexadecimal#########
                    // #####################################
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        try
                        {
                            svalue = svalue.Replace("0x", String.Empty);
                            // As in the binary branch, hex text is read as a 64-bit pattern, so
                            // "ff" is 255 and fails for an 8-bit item rather than meaning -1.
                            var ivalue = Convert.ToInt64(svalue, 16);
                            var imins = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1)) * -1;
                            var imaxs = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1) - 1);

                            if (imins <= ivalue && ivalue <= imaxs)
                            {
                                if (stype.integert.value_range.Count > 0 ||
                                    stype.integert.singlevalues.Count > 0)
                                {
                                    retvalue = false;
                                    //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                    //the input must be lower OR equal to the upper value
                                    retvalue |= stype.integert.value_range.Exists(x => (Convert.ToInt64(x.lowervalue) <= ivalue && Convert.ToInt64(x.uppervalue) >= ivalue));


                                    //Try to assing a value with the input not within the range but assigned to a name
                                    retvalue |= stype.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == ivalue);

                                    if (retvalue == false)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage = errorMessage + GetStringIntValueRanges(stype.integert.value_range);
                                        errorMessage = errorMessage + GetStringIntSingleValues(stype.integert.singlevalues);
                                    }
                                    else
                                    {
                                        setvalue = ivalue;
                                    }
                                }
                                else
                                {
                                    setvalue = ivalue;
                                    retvalue = true;
                                }
                            }
                            else
                            {
                                // The lower limit is printed in decimal and the upper limit in
                                // hex, so 8 bits gives "-128..7F".
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + imins + ".." + imaxs.ToString("X") + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a integer in hexadecimal representation!";
                        }
                    }
                    // #####################################
                    // #################Decimal#############
                    // #####################################
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC || _displayFormat == E_DISPLAYFORMAT_t.DEFAULT)
                    {
                        if (Gradient == 1f && Offset == 0f)
                        {
                            try
                            {
                                // Convert.ToInt64(string) accepts a leading sign, uses the current
                                // culture, and throws on fractional text, which the catch below
                                // reports as a format error.
                                var ivalue = Convert.ToInt64(svalue);
                                var imins = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1)) * -1;
                                var imaxs = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1) - 1);

                                if (imins <= ivalue && ivalue <= imaxs)
                                {
                                    if (stype.integert.value_range.Count > 0 ||
                                        stype.integert.singlevalues.Count > 0)
                                    {
                                        retvalue = false;
                                        //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                        //the input must be lower OR equal to the upper value
                                        retvalue |= stype.integert.value_range.Exists(x => (Convert.ToInt64(x.lowervalue) <= ivalue && Convert.ToInt64(x.uppervalue) >= ivalue));


                                        //Try to assing a value with the input not within the range but assigned to a name
                                        retvalue |= stype.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == ivalue);

                                        if (retvalue == false)
                                        {
                                            errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                            errorMessage = errorMessage + GetStringUintValueRanges(stype.integert.value_range);
                                            errorMessage = errorMessage + GetStringUintSingleValues(stype.integert.singlevalues);
                                        }
                                        else
                                        {
                                            setvalue = ivalue;
                                        }
                                    }
                                    else
                                    {
                                        setvalue = ivalue;
                                        retvalue = true;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + imins + ".." + imaxs.ToString() + ".";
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
                                // Signed scaled input: (input - Offset) / Gradient is rounded to a
                                // long, so negative displayed values are allowed as long as the
                                // raw value fits.
                                svalue = svalue.Replace(',','.');//To assure correct conversion
                                //Offset/gradient only for normal digital values without adding any thiing before the value, not the extended ones
                                var uivalue = Convert.ToInt64((Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient);
                                // In the scaled branches the signed bounds are
                                // -(2^(bitlength-1)) .. 2^(bitlength-1) - 1. For example, bitlength 8
                                // gives -128..127.
                                float imins = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1)) * -1;
                                float imaxs = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1) - 1);

                                // The bounds are floats compared with the long raw value. Example:
                                // bitlength 16, Gradient 0.01, Offset 0; input -12.34 gives raw
                                // -1234, which lies inside -32768..32767.
                                if (imins <= uivalue && uivalue <= imaxs)
                                {
                                    if (stype.integert.value_range.Count > 0 || stype.integert.singlevalues.Count > 0)
                                    {
                                        retvalue = false;
                                        //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                        //the input must be lower OR equal to the upper value
                                        retvalue |= stype.integert.value_range.Exists(x => (Convert.ToInt64(x.lowervalue) <= uivalue && Convert.ToInt64(x.uppervalue) >= uivalue));


                                        //Try to assing a value with the input not within the range but assigned to a name
                                        retvalue |= stype.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == uivalue);

                                        if (retvalue == false)
                                        {
                                            errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                            errorMessage = errorMessage + GetStringValueRanges(stype.integert.value_range);
                                            errorMessage = errorMessage + GetStringSingleValues(stype.integert.singlevalues);
                                        }
                                        else
                                        {
                                            setvalue = uivalue;
                                        }
                                    }
                                    else
                                    {
                                        setvalue = uivalue;
                                        retvalue = true;
                                    }
                                }
                                else
                                {
                                    // Both raw limits are turned back into displayed units and
                                    // rounded to four decimals. The example above prints
                                    // "-327.68..327.67".
                                    errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Math.Round((imins * Gradient + Offset), 4).ToString() + ".." + Math.Round((imaxs * Gradient + Offset), 4).ToString() + ".";
                                }
                            }
                            catch
                            {
                                errorMessage = "Input value is not in correct format for a integer representation!";
                            }
                        }
                    }
                    // #####################################
                    // #################Dec.X###############
                    // #####################################
                    else
                    {
                        // DEC_X for signed items takes the same scaled path. Example: 8 bits,
                        // Gradient 0.5, Offset -20; input 0 gives raw (0 + 20) / 0.5 = 40, and the
                        // accepted inputs run from -84 to 43.5.
                        try
                        {
                            svalue = svalue.Replace(',', '.');//To assure correct conversion
                            //Offset/gradient only for normal digital values without adding any thiing before the value, not the extended ones
                            var uivalue = Convert.ToInt64((Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient);
                            float uimins = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1)) * -1;
                            float uimaxs = Convert.ToInt64(Math.Pow(2, stype.integert.bitlength - 1) - 1);

                            if (uimins <= uivalue && uivalue <= uimaxs)
                            {
                                if (stype.integert.value_range.Count > 0 || stype.integert.singlevalues.Count > 0)
                                {
                                    retvalue = false;
                                    //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                    //the input must be lower OR equal to the upper value
                                    retvalue |= stype.integert.value_range.Exists(x => (Convert.ToInt64(x.lowervalue) <= uivalue && Convert.ToInt64(x.uppervalue) >= uivalue));


                                    //Try to assing a value with the input not within the range but assigned to a name
                                    retvalue |= stype.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == uivalue);

                                    if (retvalue == false)
                                    {
                                        errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                        errorMessage = errorMessage + GetStringValueRanges(stype.integert.value_range);
                                        errorMessage = errorMessage + GetStringSingleValues(stype.integert.singlevalues);
                                    }
                                    else
                                    {
                                        setvalue = uivalue;
                                    }
                                }
                                else
                                {
                                    setvalue = uivalue;
                                    retvalue = true;
                                }
                            }
                            else
                            {
                                // Same limit text as the scaled DEC branch, with both limits
                                // rounded to four decimals.
                                errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Math.Round((uimins * Gradient + Offset), 4).ToString() + ".." + Math.Round((uimaxs * Gradient + Offset), 4).ToString() + ".";
                            }
                        }
                        catch
                        {
                            errorMessage = "Input value is not in correct format for a integer representation!";
                        }
                    }
                    break;
                //
                //
                // Float 32
                //
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    try
                    {
                        // Float items use the same invariant-culture parse and inverse scaling,
                        // but keep the float result as it is; nothing is rounded to an integer.
                        svalue = svalue.Replace(',', '.');//To assure correct conversion
                        //Offset/gradient only for normal digital values without adding any thiing before the value, not the extended ones
                        var uivalue = (Convert.ToSingle(svalue, CultureInfo.InvariantCulture) - Offset) / Gradient;
                        // The raw limits are fixed at plus and minus 2^32 - 1 whatever the item's
                        // bitlength, and they are checked after scaling.
                        var limins = Convert.ToSingle(Math.Pow(2, 32) - 1) * -1;
                        var limaxs = Convert.ToSingle(Math.Pow(2, 32) - 1);

                        if (limins <= uivalue && uivalue <= limaxs)
                        {
                            if (stype.float32t.value_range.Count > 0 || stype.float32t.singlevalues.Count > 0)
                            {
                                retvalue = false;
                                //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                //the input must be lower OR equal to the upper value
                                retvalue |= stype.float32t.value_range.Exists(x => (Convert.ToSingle(x.lowervalue) <= uivalue && Convert.ToSingle(x.uppervalue) >= uivalue));


                                //Try to assing a value with the input not within the range but assigned to a name
                                retvalue |= stype.float32t.singlevalues.Exists(x => Convert.ToSingle(x.value) == uivalue);

                                // Single values match a float only by exact equality with the raw
                                // value after scaling, so a value a tiny rounding step away finds
                                // no match.
                                if (retvalue == false)
                                {
                                    errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                    errorMessage = errorMessage + GetStringValueRanges(stype.float32t.value_range);
                                    errorMessage = errorMessage + GetStringSingleValues(stype.float32t.singlevalues);
                                }
                                else
                                {
                                    setvalue = uivalue;
                                }
                            }
                            else
                            {
                                setvalue = uivalue;
                                retvalue = true;
                            }
                        }
                        else
                        {
                            // The limits are printed after multiplying by Gradient and adding
                            // Offset, rounded to four decimals.
                            errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + Math.Round((limins * Gradient + Offset), 4).ToString() + ".." + Math.Round((limaxs * Gradient + Offset), 4).ToString() + ".";
                        }
                    }
                    catch
                    {
                        errorMessage = "Input value is not in correct format for a integer representation!";
                    }
                    break;
                //
                //
                // String
                //
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    // Length counts UTF-16 characters, and text exactly fixedlength long is
                    // accepted. Example: fixedlength 8 accepts "ABCDEFGH" and rejects "ABCDEFGHI".
                    if (simpleDatatype.stringt.fixedlength >= svalue.Length)
                    {
                        setvalue = svalue;
                        retvalue = true;
                    }
                    else
                    {
                        retvalue = false;
                        errorMessage = string.Format("String length overrun, the fixed length is: {0}", simpleDatatype.stringt.fixedlength);
                    }
                    break;
                //
                //
                // Octet String
                //
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    // Octet string text is stored as typed, with no check on length or content.
                    setvalue = svalue;
                    retvalue = true;
                    break;
                //
                // Time
                //
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    // The pattern is not anchored, so IsMatch succeeds when the date shape appears
                    // anywhere in the text. "2009-06-15" alone passes, and so does a full
                    // timestamp with one to three fraction digits. The matched text itself is what
                    // gets stored.
                    Regex rtime = new Regex(@"\d{4}\-\d{2}\-\d{2}(T\d{2}:\d{2}:\d{2}(\.\d{1,3})?)?");
                    if (rtime.IsMatch(svalue))
                    {
                        setvalue = svalue;
                        retvalue = true;
                    }
                    else
                    {
                        errorMessage = "Input value is incorrect for the type of time. Use the representation: yyyy-MM-ddTHH:mm:ss.fff, eg.: 2009-06-15T13:45:30.090";
                        retvalue = false;
                    }
                    break;
                //
                // Timespan
                //
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                    // Also not anchored. It accepts forms such as "PT12S", "-PT12.5S" and
                    // "+PT0.125S", and needs at least one digit before the optional fraction.
                    Regex rtimespan = new Regex(@"[+-]?PT\d+(\.\d{1,3})?S");
                    if (rtimespan.IsMatch(svalue))
                    {
                        setvalue = svalue;
                        retvalue = true;
                    }
                    else
                    {
                        errorMessage = "Input value is incorrect for the type of timespan. Use the representation:" + rtimespan.ToString() + ", eg.: PT12.5S or -PT12.5S";
                        retvalue = false;
                    }
                    break;
                //
                //
                // Default
                //
                //
                default:
                    // Any simple type not handled above fails with an empty errorMessage.
                    retvalue = false;
                    break;
            }

            // Values are stored only on success, so a rejected edit leaves currentValue and every
            // value state as they were.
            if (retvalue)
            {
                //
                //
                if (_referencedVariable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                {
                    // The choice between record and array comes from the parent variable's complex
                    // type. For a record parent, the value lives only on this item's own
                    // simpledatatype.
                    stype.currentValue = setvalue;
                    _referencedRecordItem.State.ValueState = E_VALUE_STATE_t.Changed;
                }
                else
                {
                    stype.currentValue = setvalue;
                    _referencedRecordItem.State.ValueState = E_VALUE_STATE_t.Changed;

                    // For any other parent, the value is also copied into the parent array at
                    // subindex - 1, so subindex 1 writes element 0. The array slot's state then
                    // copies the item's state, which was just set to Changed.
                    _referencedVariable.data_type.complexdatatypet.arrayt.currentValue[subindex - 1] = stype.currentValue;
                    _referencedVariable.data_type.complexdatatypet.arrayt.ValueState[subindex - 1].ValueState = _referencedRecordItem.State.ValueState;
                }
                                
                // The parent variable is flagged Changed in both cases, after the item-level
                // updates.
                _referencedVariable.ValueState = E_VALUE_STATE_t.Changed;
            }
            return retvalue;
        }

        public bool HasValue()
        {
          
            // True once any value is held in the item's own currentValue. Array slots in
            // arrayt.currentValue are not consulted here.
            return _referencedRecordItem.simpledatatype.currentValue == null ? false : true;
        }
        /// <summary>
        /// Long labels for the display format, the readable counterpart of DisplayFormat. For DEC_X
        /// it includes x_precision, for example "Decimal with precision 2".
        /// </summary>
        public string DisplayFormatDescriptor()
        {
            switch (_displayFormat)
            {
                case E_DISPLAYFORMAT_t.DEC:
                    return "Decimal";
                case E_DISPLAYFORMAT_t.DEC_X:
                    return "Decimal with precision " + x_precision;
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
        /// Builds "name (value)" entries for a picker. Each value goes through FormatValue, so it
        /// appears in the item's display format, and a single value without a name gives "
        /// (value)". Example: unsigned single value "3" named "Auto" with HEX format gives "Auto
        /// (0x3)". The list is empty when HasSingleValues is false.
        /// </summary>
        public List<string> GetFormattedSingleValues()
        {
            List<string> retvalues = new List<string>();
            string value = string.Empty;
            string name = string.Empty;

            // HasSingleValues is the gate, so a type with no declared single values, other than
            // boolean, returns an empty list.
            if (HasSingleValues())
            {
                switch (_referencedRecordItem.simpledatatype.simpledatatype)
                {
                    //
                    //
                    // Boolean values
                    //
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                        // A boolean with declared single values lists them with their names. A
                        // boolean without them gets plain "false" and "true" entries, so the list
                        // for a boolean is never empty.
                        if (_referencedRecordItem.simpledatatype.booleant.singlevalues.Count > 0)
                        {
                            for (int index = 0; index < _referencedRecordItem.simpledatatype.booleant.singlevalues.Count; index++)
                            {
                                // FormatValue maps "false"/"true" to 0/1 and then writes 0/1 under
                                // DEC and false/true under every other format.
                                value = FormatValue(_referencedRecordItem.simpledatatype.booleant.singlevalues[index].value);
                                name = _referencedRecordItem.simpledatatype.booleant.singlevalues[index].name == null ? String.Empty : _referencedRecordItem.simpledatatype.booleant.singlevalues[index].name.name;
                                retvalues.Add(String.Format("{0} ({1})", name, value));
                            }
                        }
                        else
                        {
                            retvalues.Add("false");
                            retvalues.Add("true");
                        }
                        break;
                    //
                    //
                    // Unsigned Integer
                    //
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                        // Entries keep the order of the declared list, the same order
                        // GetSingleValues uses, so equal indexes in the two lists refer to the
                        // same single value.
                        for (int index = 0; index < _referencedRecordItem.simpledatatype.uintegert.singlevalues.Count; index++)
                        {
                            value = FormatValue(_referencedRecordItem.simpledatatype.uintegert.singlevalues[index].value);
                            name = _referencedRecordItem.simpledatatype.uintegert.singlevalues[index].name == null ? String.Empty : _referencedRecordItem.simpledatatype.uintegert.singlevalues[index].name.name;
                            retvalues.Add(String.Format("{0} ({1})", name, value));
                        }
                        break;
                    //
                    //
                    // Signed Integer
                    //
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                        for (int index = 0; index < _referencedRecordItem.simpledatatype.integert.singlevalues.Count; index++)
                        {
                            value = FormatValue(_referencedRecordItem.simpledatatype.integert.singlevalues[index].value);
                            name = _referencedRecordItem.simpledatatype.integert.singlevalues[index].name == null ? String.Empty : _referencedRecordItem.simpledatatype.integert.singlevalues[index].name.name;
                            retvalues.Add(String.Format("{0} ({1})", name, value));
                        }
                        break;
                    //
                    //
                    // Floating point 32bits
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                        for (int index = 0; index < _referencedRecordItem.simpledatatype.float32t.singlevalues.Count; index++)
                        {

                            value = FormatValue(_referencedRecordItem.simpledatatype.float32t.singlevalues[index].value);
                            name = _referencedRecordItem.simpledatatype.float32t.singlevalues[index].name == null ? String.Empty : _referencedRecordItem.simpledatatype.float32t.singlevalues[index].name.name;
                            retvalues.Add(String.Format("{0} ({1})", name, value));
                        }
                        break;

                    //
                    //
                    // Default values
                    default:
                        break;
                }
            }
            return retvalues;
        }

        /// <summary>
        /// Type label for display. Integer labels include the bitlength, for example "UInteger (16
        /// bit)"; unknown types give "-".
        /// </summary>
        public string GetVariableType()
        {
            SimpleDatatypeT_t stype = _referencedRecordItem.simpledatatype;
            switch (stype.simpledatatype)
            {
                //
                //
                // Boolean
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    return "Boolean";
                //
                //
                // Unsigned integer
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    return string.Format("UInteger ({0} bit)", _referencedRecordItem.simpledatatype.uintegert.bitlength.ToString());
                //
                //
                // Integer
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    return string.Format("Integer ({0} bit)", _referencedRecordItem.simpledatatype.integert.bitlength.ToString());
                //
                //
                // Floating point 32
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    return "Float (32 bit)";
                //
                //
                // String
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    return "String";
                //
                //
                // Octetstring
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    return "Octet String";
                //
                //
                // TimeT
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    return "Time";
                //
                //
                // TimeSpan
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                    return "Timespan";
                //
                //
                // Default
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Short codes for the display format. DEC_X includes the precision, for example "DEC.3",
        /// and DEFAULT is shown as "Type".
        /// </summary>
        public string DisplayFormat()
        {
            switch (_displayFormat)
            {
                case E_DISPLAYFORMAT_t.DEC:
                    return "DEC";
                case E_DISPLAYFORMAT_t.DEC_X:
                    return "DEC." + x_precision;
                case E_DISPLAYFORMAT_t.BIN:
                    return "BIN";
                case E_DISPLAYFORMAT_t.HEX:
                    return "HEX";
                case E_DISPLAYFORMAT_t.DEFAULT:
                    return "Type";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Plain setter without the parenthesis handling, display format, gradient or offset. The
        /// input is read as a raw decimal number in the current culture. SetFormattedValue is the
        /// scaled, format-aware path, through SetValueToSimpleDatatype.
        /// </summary>
        public bool SetValue(string svalue, out string errorMessage)
        {
            // CanExpand returns false in this class, so execution goes on to the type switch.
            if (CanExpand())
            {
                errorMessage = "Can't set the variable because it has complex type, use the individual item to set the value!";
                return false;
            }
            errorMessage = String.Empty;
            bool retvalue = false;
            object setvalue = null;

            // Types missing from this switch leave retvalue false with an empty errorMessage.
            switch (_referencedRecordItem.simpledatatype.simpledatatype)
            {
                //
                //
                // Boolean
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    // Booleans are stored here as int 0 or 1, while SetValueToSimpleDatatype
                    // stores the strings "0" and "1". GetValue and GetFormattedValue accept both
                    // forms because they compare the text first and then fall back to
                    // Convert.ToInt32.
                    if (svalue.Equals("false", StringComparison.OrdinalIgnoreCase))
                    {
                        setvalue = 0;
                        retvalue = true;
                    }
                    else if (svalue.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        setvalue = 1;
                        retvalue = true;
                    }
                    else if (svalue.Equals("1", StringComparison.OrdinalIgnoreCase) || svalue.Equals("0", StringComparison.OrdinalIgnoreCase))
                    {
                        setvalue = Convert.ToInt32(svalue);
                        retvalue = true;
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the boolean type. Use true/float/1/0 as input value.";
                    }
                    break;
                //
                //
                // Unsigned integer
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    // Same limit rule as in SetValueToSimpleDatatype: 2^n - 1 for bitlength n, or
                    // ulong.MaxValue from 64 bits up.
                    var uimax = _referencedRecordItem.simpledatatype.uintegert.bitlength >= 64 ? ulong.MaxValue : Convert.ToUInt64(Math.Pow(2,_referencedRecordItem.simpledatatype.uintegert.bitlength) - 1);
                    ulong uimin = 0;
                    ulong uivalue = 0;

                    // UInt64.TryParse uses the current culture and returns false, without
                    // throwing, for fractions, non-numeric text or values above ulong.MaxValue,
                    // which gives the format message below.
                    if (UInt64.TryParse(svalue, out uivalue))
                    {
                        if (uimin <= uivalue && uivalue <= uimax)
                        {
                            if (_referencedRecordItem.simpledatatype.uintegert.value_range.Count > 0 ||
                                _referencedRecordItem.simpledatatype.uintegert.singlevalues.Count > 0)
                            {
                                retvalue = false;
                                //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                //the input must be lower OR equal to the upper value
                                retvalue |= _referencedRecordItem.simpledatatype.uintegert.value_range.Exists(x => (Convert.ToUInt64(x.lowervalue) <= uivalue && Convert.ToUInt64(x.uppervalue) >= uivalue));


                                //Try to assing a value with the input not within the range but assigned to a name
                                retvalue |= _referencedRecordItem.simpledatatype.uintegert.singlevalues.Exists(x => Convert.ToUInt64(x.value) == uivalue);

                                if (retvalue == false)
                                {
                                    errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                    errorMessage = errorMessage + GetStringUintValueRanges( _referencedRecordItem.simpledatatype.uintegert.value_range);
                                    errorMessage = errorMessage + GetStringUintSingleValues( _referencedRecordItem.simpledatatype.uintegert.singlevalues);
                                }
                                else
                                {
                                    // The value stored is parsed again from svalue, which gives
                                    // the same number as uivalue.
                                    setvalue = Convert.ToUInt64(svalue);
                                }
                            }
                            else
                            {
                                setvalue = Convert.ToUInt64(svalue);
                                retvalue = true;
                            }
                        }
                        else
                        {
                            errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: 0.." + uimax.ToString() + ".";
                        }
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the unsigned integer type.";
                    }
                    break;
                //
                //
                // Signed integer
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    // Example: bitlength 16 gives limits -32768..32767, and bitlength 8 gives
                    // -128..127.
                    var imax = Convert.ToInt64(Math.Pow(2,_referencedRecordItem.simpledatatype.integert.bitlength - 1) -1 );
                    // The signed limits here are -(2^(bitlength-1)) .. 2^(bitlength-1) - 1.
                    var imin = Convert.ToInt64(Math.Pow(2,_referencedRecordItem.simpledatatype.integert.bitlength - 1)) * -1;
                    long ivalue = 0;

                    // Int64.TryParse accepts a leading sign in the current culture, and the number
                    // is compared with the raw limits without any scaling.
                    if (Int64.TryParse(svalue, out ivalue))
                    {
                        if (imin <= ivalue && ivalue <= imax)
                        {
                            if (_referencedRecordItem.simpledatatype.integert.value_range.Count > 0 ||
                                _referencedRecordItem.simpledatatype.integert.singlevalues.Count > 0)
                            {
                                retvalue = false;
                                //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                //the input must be lower OR equal to the upper value
                                retvalue |= _referencedRecordItem.simpledatatype.integert.value_range.Exists(x => (Convert.ToInt64(x.lowervalue) <= ivalue && Convert.ToInt64(x.uppervalue) >= ivalue));


                                //Try to assing a value with the input not within the range but assigned to a name
                                retvalue |= _referencedRecordItem.simpledatatype.integert.singlevalues.Exists(x => Convert.ToInt64(x.value) == ivalue);

                                if (retvalue == false)
                                {
                                    errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                    errorMessage = errorMessage + GetStringIntValueRanges(_referencedRecordItem.simpledatatype.integert.value_range);
                                    errorMessage = errorMessage + GetStringIntSingleValues(_referencedRecordItem.simpledatatype.integert.singlevalues);
                                }
                                else
                                {
                                    setvalue = Convert.ToInt64(svalue);
                                }
                            }
                            else
                            {
                                setvalue = Convert.ToInt64(svalue);
                                retvalue = true;
                            }
                        }
                        else
                        {
                            errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + imin.ToString() + ".." + imax.ToString() + ".";
                        }
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the integer type.";
                    }
                    break;
                //
                //
                // Floating point 32
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    // fmin and fmax appear only in the limit message; the check itself compares
                    // against float.MinValue and float.MaxValue directly.
                    var fmin = float.MinValue;
                    var fmax = float.MaxValue;
                    float fvalue = 0;

                    // float.TryParse uses the current culture, so the decimal separator follows
                    // the user's locale here, unlike the invariant-culture parse with comma
                    // replacement in SetValueToSimpleDatatype.
                    if (float.TryParse(svalue, out fvalue))
                    {
                        if (float.MinValue <= fvalue && fvalue <= float.MaxValue) 
                        {
                            if (_referencedRecordItem.simpledatatype.float32t.value_range.Count > 0 ||
                                _referencedRecordItem.simpledatatype.float32t.singlevalues.Count > 0)
                            {
                                // Ranges and single values are compared with the typed value
                                // directly, with no gradient or offset applied.
                                retvalue = false;
                                //Try to assign the value within a value range, the input must be greater or equal than the lower value and 
                                //the input must be lower OR equal to the upper value
                                retvalue |= _referencedRecordItem.simpledatatype.float32t.value_range.Exists(x => (Convert.ToSingle(x.lowervalue) <= fvalue && Convert.ToSingle(x.uppervalue) >= fvalue));


                                //Try to assing a value with the input not within the range but assigned to a name
                                retvalue |= _referencedRecordItem.simpledatatype.float32t.singlevalues.Exists(x => Convert.ToSingle(x.value) == fvalue);

                                if (retvalue == false)
                                {
                                    errorMessage = "The input value is out of the defined value ranges or single values!\n";
                                    errorMessage = errorMessage + GetStringFloatValueRanges(_referencedRecordItem.simpledatatype.float32t.value_range);
                                    errorMessage = errorMessage + GetStringFloatSingleValues(_referencedRecordItem.simpledatatype.float32t.singlevalues);
                                }
                                else
                                {
                                    setvalue = Convert.ToSingle(svalue);
                                }
                            }
                            else
                            {
                                setvalue = Convert.ToSingle(svalue);
                                retvalue = true;
                            }
                        }
                        else
                        {
                            errorMessage = "Value is outside of the defined bitlength of the variable. The correct length is between: " + fmin.ToString() + ".." + fmax.ToString() + ".";
                        }
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the float type.";
                    }
                    break;
                //
                //
                // String
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    // Same inclusive fixed-length rule as in SetValueToSimpleDatatype.
                    if (_referencedRecordItem.simpledatatype.stringt.fixedlength >= svalue.Length)
                    {
                        setvalue = svalue;
                        retvalue = true;
                    }
                    else
                    {
                        retvalue = false;
                        errorMessage = string.Format("String length overrun, the fixed length is: {0}",_referencedRecordItem.simpledatatype.stringt.fixedlength);
                    }
                    break;
                //
                //
                // Octet string
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    // Octet string text is accepted as typed.
                    setvalue = svalue;
                    retvalue = true;
                    break;
                //
                //
                // Time
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    // Time and timespan text must be an integer here. Any other text sets
                    // errorMessage.
                    Int64 timeValue;
                    if (Int64.TryParse(svalue, out timeValue))
                    {
                        // Time is kept as an Int64 here, while SetValueToSimpleDatatype keeps the
                        // matched text. GetValue and GetFormattedValue print either form with
                        // ToString.
                        setvalue = timeValue;
                        retvalue = true;
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the time type.";
                    }
                    break;
                //
                //
                // Timespan
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                    Int64 timespanValue;
                    // Timespan follows the same integer-only rule as time.
                    if (Int64.TryParse(svalue, out timespanValue))
                    {
                        setvalue = timespanValue;
                        retvalue = true;
                    }
                    else
                    {
                        errorMessage = "Invalid value format for the timespan type.";
                    }
                    break;
            }
            // Unlike SetValueToSimpleDatatype, the parent variable is marked Changed first, and in
            // the array case only the array slot at subindex - 1 and its state are written; the
            // item's own currentValue and State stay as they were.
            if (retvalue)
            {
                _referencedVariable.ValueState = E_VALUE_STATE_t.Changed;
                if (_referencedVariable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                {
                    _referencedRecordItem.simpledatatype.currentValue = setvalue;
                    _referencedRecordItem.State.ValueState=E_VALUE_STATE_t.Changed;
                }
                else
                {
                    // Example: subindex 3 writes arrayt.currentValue[2].
                    _referencedVariable.data_type.complexdatatypet.arrayt.currentValue[subindex - 1] = setvalue;
                    _referencedVariable.data_type.complexdatatypet.arrayt.ValueState[subindex - 1].ValueState = E_VALUE_STATE_t.Changed;
                }
            }
            return retvalue;
        }

        public bool HasDescription()
        {
            bool retvalue = false;

            // A missing description, empty text and the placeholder "-" all count as no
            // description. GetDescription filters only the first two, so it can still return "-".
            if (_referencedRecordItem.description != null
                && (!String.IsNullOrEmpty(_referencedRecordItem.description.name))
                && (!_referencedRecordItem.description.name.Equals("-", StringComparison.Ordinal)))
            {
                retvalue = true;
            }
            return retvalue;
        }


        /// <summary>
        /// Booleans always count as having choices, even without declared single values, because
        /// GetFormattedSingleValues and GetSingleValues supply false/true or 0/1 for them. Strings,
        /// octet strings, time and timespan never do.
        /// </summary>
        public bool HasSingleValues()
        {
            if (CanExpand())
            {
                return false;
            }
            switch (_referencedRecordItem.simpledatatype.simpledatatype)
            {
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    return true;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    return _referencedRecordItem.simpledatatype.uintegert.singlevalues.Count > 0;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    return _referencedRecordItem.simpledatatype.integert.singlevalues.Count > 0;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    return _referencedRecordItem.simpledatatype.float32t.singlevalues.Count > 0;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reads the name object directly, so the record item must have one.
        /// </summary>
        public string GetName()
        {
            return _referencedRecordItem.name.name;
        }

        /// <summary>
        /// Returns the description text, or an empty string when it is missing or empty.
        /// </summary>
        public string GetDescription()
        {
            if (_referencedRecordItem.description != null
                && (!String.IsNullOrEmpty(_referencedRecordItem.description.name)))
            {
                return _referencedRecordItem.description.name;
            }
            return string.Empty;
        }

        /// <summary>
        /// The item's rights decide unless they are absent or have both flags false; then the
        /// parent variable's rights decide. Read-only means read set and write clear. Example: item
        /// flags both false and variable read true, write false gives true.
        /// </summary>
        public bool IsReadOnly()
        {
            if (_accessRights == null || (!_accessRights.read && !_accessRights.write))
            {
                return _referencedVariable.accessRights.read == true && _referencedVariable.accessRights.write == false ? true : false;
            }
            return _accessRights.read == true && _accessRights.write == false ? true : false;
        }

        /// <summary>
        /// Same fallback rule as IsReadOnly; only the read flag matters.
        /// </summary>
        public override bool IsReadable()
        {
            if (_accessRights == null || (!_accessRights.read && !_accessRights.write))
            {
                return _referencedVariable.accessRights.read == true ? true : false;
            }
            return _accessRights.read == true ? true : false;
        }
        
        /// <summary>
        /// Same fallback rule; write-only means write set and read clear.
        /// </summary>
        public bool IsWriteOnly()
        {
            if (_accessRights == null || (!_accessRights.read && !_accessRights.write))
            {
                return _referencedVariable.accessRights.write == true && _referencedVariable.accessRights.read == false ? true : false;
            }
            return _accessRights.write == true && _accessRights.read == false ? true : false;
        }

        /// <summary>
        /// Same fallback rule; only the write flag matters.
        /// </summary>
        public bool IsWriteable()
        {
            if (_accessRights == null || (!_accessRights.read && !_accessRights.write))
            {
                return _referencedVariable.accessRights.write == true ? true : false;
            }
            return _accessRights.write == true ? true : false;
        }

        /// <summary>
        /// Builds a code from the item's flags: "RW" for both, or a single letter followed by "O",
        /// so read alone gives "RO" and write alone gives "WO". When the item has neither flag, the
        /// variable's flags are used the same way. "RW" and "RO" get their own sentences, and every
        /// other code falls to the last branch.
        /// </summary>
        public string GetAccessRightDescription()
        {
            string att = String.Empty;
            // Without subindex access, only the explanation is returned and the access rights are
            // not read.
            if (!SubindexAccessSupported)
            {
                att = "Subindex not available.\nThe value of the record item will be read/write trough the whole variable not as an individual record item.";
            }
            else
            {
                if (_accessRights.read)
                {
                    att = att + "R";
                }
                if (_accessRights.write)
                {
                    att = att + "W";
                }
                // A single letter means only one right is present, so "O" is appended: "R" becomes
                // "RO" and "W" becomes "WO".
                if (att.Length == 1)
                {
                    att = att + "O";
                }
                // Still empty means the item has neither flag, so the parent variable's rights are
                // encoded with the same rules.
                if (att == String.Empty)
                {
                    if (_referencedVariable.accessRights.read)
                    {
                        att = att + "R";
                    }
                    if (_referencedVariable.accessRights.write)
                    {
                        att = att + "W";
                    }
                    if (att.Length == 1)
                    {
                        att = att + "O";
                    }
                }
                if (att == "RW")
                {
                    att = "Readable and writeable!";
                }
                else if (att == "RO")
                {
                    att = "Read only!";
                }
                else
                {
                    att = "Write only";
                }
            }
            return att;
        }

        /// <summary>
        /// Same encoding as GetAccessRightDescription, returned as the code itself: "RW", "RO",
        /// "WO" or "NA", or empty when neither the item nor the variable has a flag set.
        /// </summary>
        public string GetAccessRight()
        {
            string att = String.Empty;
            if (!SubindexAccessSupported)
            {
                att = "NA";
            }
            else
            {
                if (_accessRights.read)
                {
                    att = att + "R";
                }
                if (_accessRights.write)
                {
                    att = att + "W";
                }
                if (att.Length == 1)
                {
                    att = att + "O";
                }
                if (att == String.Empty)
                {
                    if (_referencedVariable.accessRights.read)
                    {
                        att = att + "R";
                    }
                    if (_referencedVariable.accessRights.write)
                    {
                        att = att + "W";
                    }
                    if (att.Length == 1)
                    {
                        att = att + "O";
                    }
                }
            }
            // The result is the raw code; GetAccessRightDescription turns the same code into a
            // sentence.
            return att;
        }

        public ushort GetSubindex()
        {
            return subindex;
        }

        /// <summary>
        /// The parent variable's index converted to int.
        /// </summary>
        public int GetIndex()
        {
            return Convert.ToInt32(_referencedVariable.index);
        }

        /// <summary>
        /// Returns the unit text set by a constructor: unitCode.Unit, "-" when the UnitCode_t was
        /// null, or the string given to the string overload, unchanged.
        /// </summary>
        public string GetUnit()
        {
            return _unitCode;
        }

        /// <summary>
        /// Always false for a record item, so the CanExpand guards in SetValue, HasSingleValues,
        /// GetValue and GetFormattedValue let execution continue.
        /// </summary>
        public bool CanExpand()
        {
            return false;
        }

        /// <summary>
        /// Returns the stored raw value as text, with no display format, gradient, offset or
        /// single-value names. dsValue selects currentDSValue instead of currentValue, taken from
        /// the same place: the record item, or the array slot at subindex - 1.
        /// </summary>
        public string GetValue(bool dsValue = false)
        {
            if (CanExpand())
            {
                return "-";
            }
            string retvalue = string.Empty;
            object value = null;

            // The parent variable's complex type decides where the value is read, the same split
            // the setters use when writing.
            if ( _referencedVariable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
            {
                if (dsValue)
                {
                    value = _referencedRecordItem.simpledatatype.currentDSValue;
                }else
                {
                    value = _referencedRecordItem.simpledatatype.currentValue;
                }

            }
            else
            {
                if (dsValue)
                {
                    value = _referencedVariable.data_type.complexdatatypet.arrayt.currentDSValue[subindex - 1];
                }else
                {
                    value = _referencedVariable.data_type.complexdatatypet.arrayt.currentValue[subindex - 1];
                }
            }
            
            // null, empty text and "-" all show as "(Unknown)".
            if (value == null || value.ToString() == "" ||value.ToString() =="-" )
            {
                retvalue = "(Unknown)";
            }
            else
            {
                switch (_referencedRecordItem.simpledatatype.simpledatatype)
                {
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                        // Booleans come out as "0" or "1" whether they were stored as a bool
                        // (whose text is "True"/"False"), as a "true"/"false" string, as an int,
                        // or as a "0"/"1" string.
                        if (value.ToString() == "false" || value.ToString() == "False")
                        {
                            retvalue = "0";
                        }
                        else if (value.ToString() == "true" || value.ToString() == "True")
                        {
                            retvalue = "1";
                        }
                        else
                        {
                            retvalue = Convert.ToInt32(value).ToString();
                        }
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                        // Convert.ToUInt64 accepts both a stored ulong and stored numeric text.
                        retvalue = ((UInt64)Convert.ToUInt64(value)).ToString();
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                        Int64 ivalue = Convert.ToInt64(value);
                        retvalue = ivalue.ToString();
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                        retvalue = Convert.ToSingle(value).ToString();
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                        retvalue = value.ToString();
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                        retvalue = value.ToString();
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                        retvalue = value.ToString();
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                        retvalue = value.ToString();
                        break;
                }
            }

            return retvalue;
        }

        /// <summary>
        /// Renders the stored value for display. Integers appear as BIN or HEX, or as decimals
        /// scaled by Gradient and Offset; floats are scaled and rounded; and a matching
        /// single-value name turns the text into "name (value)". SetValueToSimpleDatatype reads
        /// that form back through its parenthesis handling.
        /// </summary>
        public string GetFormattedValue(bool dsValue = false)
        {
            object objvalue;
            float fvalue = 0;
            long ivalue = 0;
            int precision = 0;
            string retvalue = string.Empty;
            ulong uvalue = 0;

            if (CanExpand())
            {
                return "-";
            }
            
            objvalue = null;

            // dsValue selects currentDSValue instead of currentValue, read from the record item or
            // the array slot at subindex - 1, the same as in GetValue.
            if (!dsValue)
            {
                if (_referencedVariable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                {
                    objvalue = _referencedRecordItem.simpledatatype.currentValue;
                }
                else
                {
                    objvalue = _referencedVariable.data_type.complexdatatypet.arrayt.currentValue[subindex - 1];
                }
            }
            else
            {
                if (_referencedVariable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                {
                    objvalue = _referencedRecordItem.simpledatatype.currentDSValue;
                }
                else
                {
                    objvalue = _referencedVariable.data_type.complexdatatypet.arrayt.currentDSValue[subindex - 1];
                }
            }

            // Only null maps to "(Unknown)" here; empty text or "-" goes on into the type switch.
            if (objvalue == null)
            {
                return "(Unknown)";
            }

            switch (_referencedRecordItem.simpledatatype.simpledatatype)
            {
                //
                //
                // Boolean
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    // The stored boolean is first normalised to 0 or 1 from bool, string or
                    // numeric forms.
                    ivalue = 0;
                    if (objvalue.ToString() == "false" || objvalue.ToString() == "False")
                    {
                        ivalue = 0;
                    }
                    else if (objvalue.ToString() == "true" || objvalue.ToString() == "True")
                    {
                        ivalue = 1;
                    }
                    else
                    {
                        ivalue = Convert.ToInt32(objvalue);
                    }
                    // Under DEC a boolean shows as 0/1; under every other format it shows as
                    // false/true.
                    if (_displayFormat == E_DISPLAYFORMAT_t.DEC)
                    {
                        retvalue = ivalue.ToString();
                    }
                    else
                    {
                        retvalue = ivalue == 0 ? "false" : "true";
                    }
                    //
                    //Looking the value range for a value greater than 0, so it is usually "1 or true"
                    if (trueValues.Exists(x=>x.Equals(retvalue)))
                    {
                       // trueValues and falseValues come from the base class. When the text
                       // matches one of them, the first single value declared as "1" or "true" (or
                       // "0" or "false" below) supplies the name, for example "On (1)".
                       SingleValue_t value =  _referencedRecordItem.simpledatatype.booleant.singlevalues.Find(x => x.value == "1" || x.value == "true");
                       if (value != null && value.name!=null)
                       {
                          retvalue = String.Format("{0} ({1})",value.name.name,retvalue.ToString());
                       }
                    }
                    //
                    //Looking the value range for a value lower than 0,  so it is usually "0 or false"
                    if (falseValues.Exists(x => x.Equals(retvalue)))
                    {
                        // The false lookup uses the same pattern with "0" or "false".
                        SingleValue_t value = _referencedRecordItem.simpledatatype.booleant.singlevalues.Find(x => x.value == "0" || x.value == "false");
                        if (value != null && value.name != null)
                        {
                            retvalue = String.Format("{0} ({1})", value.name.name, retvalue.ToString());
                        }
                    }
                    break;
                //
                //
                // Unsigned integer
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    // BIN and HEX print the raw value with a prefix and ignore gradient and
                    // offset.
                    uvalue = Convert.ToUInt64(objvalue);
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        retvalue = "0b" + Convert.ToString((Int64)uvalue, 2);
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        // Hex digits are lower case here, so raw 255 gives "0xff", while
                        // FormatValue upper-cases them.
                        retvalue = "0x" + Convert.ToString((Int64)uvalue, 16);
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        // DEC_X gives raw * Gradient + Offset rounded to x_precision places.
                        // Example: raw 125, Gradient 0.1, precision 1 gives 12.5. ToString uses
                        // the current culture, so the separator may be a comma, which
                        // SetValueToSimpleDatatype turns back into a dot before parsing.
                        precision = this.x_precision;
                        fvalue = uvalue;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        retvalue = Math.Round((double)fvalue, precision).ToString();
                    }
                    else
                    {
                        // DEC, DEFAULT and any other format round the scaled value to
                        // AbstractMenuModel.DECIMAL_PLACES.
                        fvalue = uvalue;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        retvalue = Math.Round((double)fvalue, AbstractMenuModel.DECIMAL_PLACES).ToString();
                    }
                    // The name lookup compares the single-value text with the raw number, not the
                    // scaled one, so single value "3" names raw 3 even when Gradient changes the
                    // number shown.
                    SingleValue_t svalue = _referencedRecordItem.simpledatatype.uintegert.singlevalues.Find(x => x.value == uvalue.ToString());
                    if (svalue != null && svalue.name != null)
                    {
                        retvalue = String.Format("{0} ({1})", svalue.name.name, retvalue.ToString());
                    }
                    break;
                //
                //
                //Integer
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    ivalue = Convert.ToInt64(objvalue);
                    // Negative raw values print as 64-bit two's complement, so -1 gives "0b"
                    // followed by 64 ones, and "0xffffffffffffffff" under HEX.
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        retvalue = "0b" + Convert.ToString(ivalue, 2);
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        retvalue = "0x" + Convert.ToString(ivalue, 16);
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        precision = this.x_precision;
                        fvalue = ivalue;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        retvalue = Math.Round((double)fvalue, precision).ToString();
                    }
                    else
                    {
                        fvalue = ivalue;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        retvalue = Math.Round((double)fvalue, AbstractMenuModel.DECIMAL_PLACES).ToString();
                    }
                    // As in the unsigned case, the name is looked up by the raw value's text.
                    SingleValue_t svaluei = _referencedRecordItem.simpledatatype.integert.singlevalues.Find(x => x.value == ivalue.ToString());
                    if (svaluei != null && svaluei.name != null)
                    {
                        retvalue = String.Format("{0} ({1})", svaluei.name.name, retvalue.ToString());
                    }
                    break;
                //
                //
                //Float
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    // Float items have no BIN or HEX form; every format other than DEC_X rounds to
                    // DECIMAL_PLACES.
                    fvalue = Convert.ToSingle(objvalue);

                    if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        precision = this.x_precision;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        retvalue = Math.Round((double)fvalue, precision).ToString();
                    }
                    else
                    {
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        retvalue = Math.Round((double)fvalue, AbstractMenuModel.DECIMAL_PLACES).ToString();
                    }
                    // Here the lookup compares with the text of the scaled fvalue, unlike the
                    // integer cases, which use the raw value.
                    SingleValue_t svaluef = _referencedRecordItem.simpledatatype.float32t.singlevalues.Find(x => x.value == fvalue.ToString());
                    if (svaluef != null && svaluef.name != null)
                    {
                        retvalue = String.Format("{0} ({1})", svaluef.name.name, retvalue.ToString());
                    }
                    break;
                //
                //
                //String
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    if (objvalue == null)
                    {
                        retvalue = "";
                    }
                    else
                    {
                        retvalue = objvalue.ToString();
                    }
                    break;
                //
                //
                //Octet string
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    if (objvalue == null)
                    {
                        retvalue = "";
                    }
                    else
                    {
                        retvalue = objvalue.ToString();
                    }
                    break;
                //
                //
                //Time
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    // Time and timespan show the stored object's text, either the matched string
                    // or an Int64.
                    retvalue = objvalue.ToString();
                    break;
                //
                //
                //Timespan
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                    retvalue = objvalue.ToString();
                    break;
            }
            return retvalue;
        }

        /// <summary>
        /// Entry point for edits of displayed text. Display format, gradient, offset and the "name
        /// (value)" handling all apply, because the work is passed to SetValueToSimpleDatatype.
        /// </summary>
        public bool SetFormattedValue(string svalue, out string errorMessage)
        {
            bool retvalue = false;
            errorMessage = String.Empty;

            // The item's own simpledatatype and subindex are passed, so the stored value ends up
            // on the item or in the array slot, chosen by the parent's complex type.
            retvalue = SetValueToSimpleDatatype(true, this._referencedRecordItem.simpledatatype, svalue, subindex, out errorMessage);

            return retvalue;
        }

        /// <summary>
        /// Raw single-value strings in declaration order, with no names or formatting. They line up
        /// by index with GetFormattedSingleValues, so a picker can show one list and store the
        /// matching entry from the other.
        /// </summary>
        public List<string> GetSingleValues()
        {
            List<string> singlevalues = new List<string>();

            if (HasSingleValues())
            {
                switch (_referencedRecordItem.simpledatatype.simpledatatype)
                {
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                        // A boolean without declared single values gets "0" and "1", matching
                        // "false" and "true" at the same positions in GetFormattedSingleValues.
                        if (_referencedRecordItem.simpledatatype.booleant.singlevalues.Count > 0)
                        {
                            for (int index = 0; index <_referencedRecordItem.simpledatatype.booleant.singlevalues.Count; index++)
                            {
                                singlevalues.Add(_referencedRecordItem.simpledatatype.booleant.singlevalues[index].value);
                            }
                        }
                        else
                        {
                            singlevalues.Add("0");
                            singlevalues.Add("1");
                        }
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                        for (int index = 0; index < _referencedRecordItem.simpledatatype.uintegert.singlevalues.Count; index++)
                        {
                            singlevalues.Add(_referencedRecordItem.simpledatatype.uintegert.singlevalues[index].value);
                        }
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                        for (int index = 0; index < _referencedRecordItem.simpledatatype.integert.singlevalues.Count; index++)
                        {
                            singlevalues.Add(_referencedRecordItem.simpledatatype.integert.singlevalues[index].value);
                        }
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                        for (int index = 0; index < _referencedRecordItem.simpledatatype.float32t.singlevalues.Count; index++)
                        {
                            singlevalues.Add(_referencedRecordItem.simpledatatype.float32t.singlevalues[index].value);
                        }
                        break;
                    default:
                        break;
                }
            }
            return singlevalues;
        }

        /// <summary>
        /// With subindex access the item counts as writable without checking any rights. Otherwise
        /// the variable model's AccessRight decides, falling back to IsWriteable when it is null or
        /// has neither flag set.
        /// </summary>
        public bool VariableIsWritable()
        {
            if (SubindexAccessSupported)
            {
                return true;
            }
            else
            {
                // The variable model itself must be set here, since only its AccessRight is
                // checked for null.
                if (_variableModel.AccessRight == null)
                {
                    return this.IsWriteable();
                }
                else if (!_variableModel.AccessRight.read && !_variableModel.AccessRight.write)
                {
                    return this.IsWriteable();
                }
                else
                {
                    return _variableModel.AccessRight.write;
                }
            }
        }
        #endregion

        #region Helper functions
        /// <summary>
        /// Formats one single-value entry with the same per-format rules GetFormattedValue uses for
        /// stored values, but without any name lookup; GetFormattedSingleValues adds the names.
        /// </summary>
        private string FormatValue(object objvalue)
        {
            string svalue=String.Empty;
            float fvalue;
            switch (_referencedRecordItem.simpledatatype.simpledatatype)
            {
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                    // Only lower-case "false" and "true" are mapped here, before the integer
                    // conversion.
                    if (objvalue.ToString() == "false")
                    {
                        objvalue = 0;
                    }
                    if (objvalue.ToString() == "true")
                    {
                        objvalue = 1;
                    }
                    // Convert.ToInt32 then handles numbers or "0"/"1" text.
                    int ivalue = Convert.ToInt32(objvalue);
                    if (_displayFormat == E_DISPLAYFORMAT_t.DEC)
                    {
                        svalue = ivalue.ToString();
                    }
                    else
                    {
                        svalue = ivalue == 0 ? "false" : "true";
                    }
                    break;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                    // Single-value text is converted to ulong first, so a declared value must be
                    // unsigned numeric text.
                    var uvalue =Convert.ToUInt64(objvalue);
                    int precisionu;
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        svalue = "0b" + Convert.ToString((Int64)uvalue, 2);
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        // Hex digits are upper-cased here, so 255 gives "0xFF", unlike
                        // GetFormattedValue.
                        svalue = "0x" + Convert.ToString((Int64)uvalue, 16).ToUpper();
                    }
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        precisionu = x_precision;
                        fvalue = uvalue;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        svalue = Math.Round((double)fvalue, precisionu).ToString();
                    }
                    else
                    {
                        fvalue = uvalue;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        // Example: with Gradient 2 and Offset 1, single value "3" shows as 7.
                        svalue = Math.Round((double)fvalue, AbstractMenuModel.DECIMAL_PLACES).ToString();
                    }
                    break;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                    // Signed single values follow the same rules; negative numbers under BIN or
                    // HEX print as 64-bit two's complement.
                    var itvalue = Convert.ToInt64(objvalue);
                    int precision;
                    //===================================================================
                    // Binary
                    //===================================================================
                    if (_displayFormat == E_DISPLAYFORMAT_t.BIN)
                    {
                        svalue = "0b" + Convert.ToString(itvalue, 2);
                    }
                    //===================================================================
                    // Hexadecimal
                    //===================================================================
                    else if (_displayFormat == E_DISPLAYFORMAT_t.HEX)
                    {
                        svalue = "0x" + Convert.ToString(itvalue, 16).ToUpper();
                    }
                    //===================================================================
                    // Dec.x
                    //===================================================================
                    else if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        precision = this.x_precision;
                        fvalue = itvalue;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        svalue = Math.Round((double)fvalue, precision).ToString();
                    }
                    //===================================================================
                    // Decimal//default
                    //===================================================================
                    else
                    {
                        fvalue = itvalue;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        svalue = Math.Round((double)fvalue, AbstractMenuModel.DECIMAL_PLACES).ToString();
                    }
                    break;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                    // Float single values are scaled just like stored float values.
                    fvalue = Convert.ToSingle(objvalue);
                    int precision2;
                    if (_displayFormat == E_DISPLAYFORMAT_t.DEC_X)
                    {
                        precision2 = this.x_precision;
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        svalue = Math.Round((double)fvalue, precision2).ToString();
                    }
                    else
                    {
                        if (Gradient != 1)
                        {
                            fvalue = fvalue * Gradient;
                        }
                        if (Offset != 0)
                        {
                            fvalue = fvalue + Offset;
                        }
                        svalue = Math.Round((double)fvalue, AbstractMenuModel.DECIMAL_PLACES).ToString();
                    }
                    break;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                    // String, octet string, time and timespan entries are shown as their text or
                    // as Int64 numbers.
                    svalue = objvalue.ToString();
                    break;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                    svalue = objvalue.ToString();
                    break;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMET:
                    // Time single values must be integer text for Convert.ToInt64.
                    var tvalue = Convert.ToInt64(objvalue);
                    svalue = tvalue.ToString();
                    break;
                case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_TIMESPANT:
                    svalue = Convert.ToInt64(objvalue).ToString();
                    break;
            }
            return svalue;
        }

        /// <summary>
        /// Maps the display format text to _displayFormat and x_precision. null, empty, "-" and
        /// "Default" in any case give DEFAULT. "Dec", "Hex" and "Bin" are matched case-sensitively,
        /// and anything else becomes DEC_X, so "hex" ends up as DEC_X with precision 1.
        /// </summary>
        private void InitializeDisplayFomrat(string displayformat)
        {
            // Missing text and the placeholder "-" both mean that no explicit format was given.
            if (String.IsNullOrEmpty(displayformat) || displayformat.Equals("-"))
            {
                _displayFormat = E_DISPLAYFORMAT_t.DEFAULT;
            }
            else if (displayformat == "Dec")
            {
                // Only the exact text "Dec" gives DEC; "dec" or "DEC" fall through to DEC_X.
                _displayFormat = E_DISPLAYFORMAT_t.DEC;
            }
            else if (displayformat.Equals("Default", StringComparison.OrdinalIgnoreCase))
            {
                _displayFormat = E_DISPLAYFORMAT_t.DEFAULT;
            }
            else if (displayformat == "Hex")
            {
                _displayFormat = E_DISPLAYFORMAT_t.HEX;
            }
            else if (displayformat == "Bin")
            {
                _displayFormat = E_DISPLAYFORMAT_t.BIN;
            }
            else
            {
                //"Dec.x" 
                _displayFormat = E_DISPLAYFORMAT_t.DEC_X;
                // Example: "Dec.3" splits into "Dec" and "3", giving precision 3. "Dec.x" or a
                // text with no dot gives 1. "1.2.3" splits into three pieces and also gives 1.
                int index;
                string[] values = displayformat.Split(new char[] { '.' });
                if (values!=null && values.Length==2 && int.TryParse(values[1],out index))
                {
                    // The formatting methods pass this precision to Math.Round, which accepts 0 to
                    // 15 digits.
                    x_precision = index;
                }else
                {
                    x_precision = 1;
                }
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the item, its parent variable, the variable model, subindex, rights and scaling,
        /// and keeps the text of unitCode.Unit, or "-" when no UnitCode_t is given. The display
        /// format is parsed last, so _displayFormat and x_precision are set before any getter or
        /// setter runs.
        /// </summary>
        public RecordItemModel_t(Variable_t_v11 referencedVariable, RecordItem_t referencedRecordItem, VariableModel_t variableModel, ushort subindex, AccessRights_t accessRights, float offset, float gradient, UnitCode_t unitCode,string displayformat,bool subindexaccessSupported)
        {
            _referencedVariable = referencedVariable;
            _referencedRecordItem = referencedRecordItem;
            _accessRights = accessRights;
            _subindexaccessSupported = subindexaccessSupported;

            // A null unit becomes "-", the same placeholder the other text fields use.
            if (unitCode != null)
            {
                _unitCode = unitCode.Unit;
            }
            else
            {
                _unitCode = "-";
            }

            this.subindex = subindex;
            // Offset and gradient are kept exactly as given. The setters divide by the gradient,
            // and the formatting methods multiply by it and add the offset.
            this._offset = offset;
            this._gradient = gradient;

            this._variableModel = variableModel;

            // Must run during construction, because every parsing and formatting branch reads
            // _displayFormat.
            InitializeDisplayFomrat(displayformat);
        }

        /// <summary>
        /// Same as the constructor above, except that the unit is given as text.
        /// </summary>
        public RecordItemModel_t(Variable_t_v11 referencedVariable, RecordItem_t referencedRecordItem, VariableModel_t variableModel, ushort subindex, AccessRights_t accessRights, float offset, float gradient, string unitCode, string displayformat,bool subindexaccessSupported)
        {
            _referencedVariable = referencedVariable;
            _referencedRecordItem = referencedRecordItem;
            _accessRights = accessRights;
            _subindexaccessSupported = subindexaccessSupported;

            // The text is kept exactly as given; unlike the other constructor, a null is not
            // replaced with "-".
            _unitCode = unitCode;
            this.subindex = subindex;
            this._offset = offset;
            this._gradient = gradient;

            this._variableModel = variableModel;

            InitializeDisplayFomrat(displayformat);
        }
        #endregion
    }
}

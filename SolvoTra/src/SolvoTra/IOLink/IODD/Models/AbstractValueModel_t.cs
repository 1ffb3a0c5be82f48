/*
 * A base for parameter models wrapping one datatype. Value, type, state and data-storage calls are
 * forwarded to that datatype, and the display format, offset and gradient given at construction
 * are passed along wherever a value is formatted. When the datatype is not a simple one, such as a
 * record or array, the value members give empty strings or empty lists. Derived models reach their
 * parent through GetRoot and override CanExpand and Childs to add children.
 */
using System;
using System.Collections.Generic;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// A parameter row over one datatype: its value raw and formatted (display format, offset,
    /// gradient and unit of the reference), its value lists, states and access rights.
    /// </summary>
    [Serializable]
    public abstract class AbstractValueModel_t : AbstractParameterBase_t, ITreeElement, IDisplayFormat
    {
        private readonly AbstractModelBase_t _parent;
        private readonly Datatype_t _datatype;
        private readonly AccessRights_t _accessRights;
        private readonly DisplayFormat_t _displayFormat;
        private readonly decimal _offset;
        private readonly decimal _gradient;
        private readonly UnitCode_t _unitCode;

        /// <summary>
        /// Offset 0 and gradient 1 are the defaults passed to every formatting call when a caller
        /// gives none.
        /// </summary>
        protected AbstractValueModel_t(AbstractModelBase_t parent, Datatype_t datatype, AccessRights_t accessRights, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1, UnitCode_t unitCode = null)
        {
            _parent = parent;
            _datatype = datatype;
            // A null argument is replaced by a new AccessRights_t, so CanRead, CanWrite and
            // GetAccessRights never dereference null.
            _accessRights = accessRights ?? new AccessRights_t();
            _displayFormat = displayFormat;
            _offset = offset;
            _gradient = gradient;
            _unitCode = unitCode;
        }

        /// <summary>
        /// The restriction of a reference, where it restricts, else the rights themselves.
        /// </summary>
        protected static AccessRights_t Restrict(AccessRights_t rights, AccessRightsRestriction_t restriction)
        {
            // The restriction is returned as the rights themselves, so AccessRightsRestriction_t
            // is an AccessRights_t; an unrestricting or null restriction keeps the original
            // rights.
            return (restriction != null && restriction.IsRestricted) ? restriction : rights;
        }

        /// <summary>
        /// Null for records, arrays and unions, which is what the empty results of the value
        /// members test for.
        /// </summary>
        private SimpleDatatype_t SimpleDatatype
        {
            get { return _datatype as SimpleDatatype_t; }
        }

        public override bool CanRead()
        {
            return _accessRights.Read;
        }

        public override bool CanWrite()
        {
            return _accessRights.Write;
        }

        public override string GetTypeInfo()
        {
            return (_datatype != null) ? _datatype.GetTypeInfo() : string.Empty;
        }

        public override string GetTypeAdditionalInfo()
        {
            return (_datatype != null) ? _datatype.GetTypeAdditionalInfo() : string.Empty;
        }

        public override Access GetAccessRights()
        {
            return _accessRights.GetAccessRightsDescription();
        }

        public override string GetValue()
        {
            // A simple datatype with no value shows UnkownValue; a complex one shows an empty
            // string.
            return (SimpleDatatype != null) ? SimpleDatatype.GetValue() ?? SimpleDatatype_t.UnkownValue : string.Empty;
        }

        public override string GetActualValue()
        {
            return (SimpleDatatype != null) ? SimpleDatatype.GetActualValue(_displayFormat, _offset, _gradient) : string.Empty;
        }

        public override string GetFormattedValue()
        {
            NumericType_t numeric = _datatype as NumericType_t;
            // Only numeric types apply display format, offset and gradient; any other type shows
            // its plain value.
            return (numeric != null) ? numeric.GetFormattedValue(_displayFormat, _offset, _gradient) : GetValue();
        }

        public override bool TrySetValue(string value, out string errorMessage)
        {
            // Preset so that a non-simple datatype reports that complex data can't be shown; a
            // simple one overwrites it from its own TrySetValue.
            errorMessage = TextResource.complexDataCantVisualizedErrorString;
            bool result = SimpleDatatype != null && SimpleDatatype.TrySetValue(value, out errorMessage);
            // ErrorMessage keeps the last failure for the row and is cleared on success.
            ErrorMessage = result ? string.Empty : errorMessage;
            return result;
        }

        public override bool TrySetFormattedValue(string value, out string errorMessage)
        {
            NumericType_t numeric = _datatype as NumericType_t;
            if (numeric == null)
            {
                // Input for a non-numeric type is taken as a plain value, because there is no
                // scaling to undo.
                return TrySetValue(value, out errorMessage);
            }
            bool result = numeric.TrySetFormattedValue(value, out errorMessage, _displayFormat, _offset, _gradient);
            ErrorMessage = result ? string.Empty : errorMessage;
            return result;
        }

        public override List<SingleValueModel_t> GetSingleValues()
        {
            List<SingleValueModel_t> values = new List<SingleValueModel_t>();
            if (SimpleDatatype != null)
            {
                // Names and raw values are copied as the datatype holds them;
                // GetFormattedSingleValues is the scaled form.
                foreach (SingleValue_t singleValue in SimpleDatatype.GetSingleValues())
                {
                    values.Add(new SingleValueModel_t(singleValue.Name, singleValue.Value));
                }
            }
            return values;
        }

        public override List<ValueRangeModel_t> GetValueRanges()
        {
            List<ValueRangeModel_t> ranges = new List<ValueRangeModel_t>();
            if (SimpleDatatype != null)
            {
                foreach (ValueRange_t valueRange in SimpleDatatype.GetValueRanges())
                {
                    ranges.Add(new ValueRangeModel_t(valueRange.Name, valueRange.LowerValue, valueRange.UpperValue));
                }
            }
            return ranges;
        }

        public override List<SingleValueModel_t> GetFormattedSingleValues()
        {
            // The shared helper gets the possibly null simple datatype together with this row's
            // format, offset and gradient.
            return FormatSingleValues(SimpleDatatype, _displayFormat, _offset, _gradient);
        }

        public override List<ValueRangeModel_t> GetFormattedValueRanges()
        {
            return FormatValueRanges(SimpleDatatype, _displayFormat, _offset, _gradient);
        }

        public override Datatype_t GetDatatype()
        {
            return _datatype;
        }

        public ValueState GetValueState()
        {
            // Without a datatype the row reports the default state.
            return (_datatype != null) ? _datatype.GetValueState() : ValueState.Default;
        }

        public virtual DataStorageValueState GetDataStorageValueState()
        {
            return (_datatype != null) ? _datatype.GetDataStorageValueState() : DataStorageValueState.Unknown;
        }

        public string GetDataStorageValue()
        {
            // Formatted with the same format, offset and gradient as the displayed value.
            return (SimpleDatatype != null) ? SimpleDatatype.GetDataStorageValue(_displayFormat, _offset, _gradient) : string.Empty;
        }

        public string GetUnit()
        {
            // An empty string when the reference names no unit.
            return (_unitCode != null) ? _unitCode.Unit : string.Empty;
        }

        /// <summary>
        /// Rows are leaves by default; a subclass with children overrides this and Childs together.
        /// </summary>
        public virtual bool CanExpand()
        {
            return false;
        }

        public virtual List<AbstractModelBase_t> Childs()
        {
            return new List<AbstractModelBase_t>();
        }

        /// <summary>
        /// Gives the parent passed to the constructor.
        /// </summary>
        public AbstractModelBase_t GetRoot()
        {
            return _parent;
        }
    }
}

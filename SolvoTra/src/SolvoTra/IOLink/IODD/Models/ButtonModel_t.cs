/*
 * Turns a menu button into a value model whose only output is the encoded button value; the button
 * is reached through either a variable reference or a record item reference. The variable-based
 * form keeps subindex 0 and the variable's whole datatype. The record-item form uses the item's
 * subindex and simple datatype and prefers the item's name. CanRead and CanWrite return false, so
 * the value leaves this model only through GetRawValue.
 */
using System;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// A button of a menu: writing it sends the button value to its variable or record item.
    /// It is never read, nor written with the other parameters.
    /// </summary>
    [Serializable]
    public sealed class ButtonModel_t : AbstractValueModel_t
    {
        private readonly Variable_t _variable;
        private readonly Button_t _button;
        private readonly string _name;

        public ushort Index { get { return _variable.Index; } }
        public byte Subindex { get; private set; }

        public ButtonModel_t(MenuModel_t parent, VariableRef_t variableRef)
            : base(parent, variableRef.Variable.Datatype, variableRef.Variable.AccessRights)
        {
            _variable = variableRef.Variable;
            _button = variableRef.Button;
            _name = _variable.Name.Value;
        }

        public ButtonModel_t(MenuModel_t parent, RecordItemRef_t recordItemRef)
            : base(parent, recordItemRef.RecordItem.SimpleDatatype, recordItemRef.Variable.AccessRights)
        {
            _variable = recordItemRef.Variable;
            _button = recordItemRef.Button;
            // Falls back to the variable's name when the record item has no name text.
            _name = (recordItemRef.RecordItem.Name != null) ? recordItemRef.RecordItem.Name.Value : _variable.Name.Value;
            Subindex = (byte)recordItemRef.Subindex;
        }

        public override bool CanRead()
        {
            return false;
        }

        public override bool CanWrite()
        {
            return false;
        }

        public override string GetName()
        {
            // The button's description is shown when it is present and non-empty; otherwise the
            // stored name, which GetDescription always returns.
            return (_button.Description != null && !string.IsNullOrEmpty(_button.Description.Value)) ? _button.Description.Value : _name;
        }

        public override string GetDescription()
        {
            return _name;
        }

        /// <summary>
        /// The button value in the encoding of the datatype.
        /// </summary>
        public byte[] GetRawValue()
        {
            NumericType_t numeric = GetDatatype() as NumericType_t;
            // Only numeric datatypes can convert the button value; any other datatype yields an
            // empty array, so nothing is encoded.
            return (numeric != null) ? numeric.ConvertButtonValueToByteArray(_button.ButtonValue) : new byte[0];
        }
    }
}

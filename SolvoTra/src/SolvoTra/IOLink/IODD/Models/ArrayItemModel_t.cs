/*
 * Wraps one item of an array variable as a value model, taking its datatype from the item and its
 * access rights from the owning variable. Name and description are built from the variable's name,
 * index and subindex. Access and data storage state come from the base class unless the array
 * forbids subindex access or the variable is excluded from data storage. Both the item's own bytes
 * and the whole variable's bytes are exposed, for item-wise or whole-array transfer.
 */
using System;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// One item of an array variable (ISDU index and the item's subindex).
    /// </summary>
    [Serializable]
    public sealed class ArrayItemModel_t : AbstractValueModel_t
    {
        private readonly Variable_t _variable;
        private readonly ArrayItem_t _arrayItem;

        public ushort Index { get { return _variable.Index; } }
        public byte Subindex { get { return _arrayItem.Subindex; } }

        public ArrayItemModel_t(AbstractModelBase_t parent, Variable_t variable, ArrayItem_t arrayItem)
            : base(parent, arrayItem.SimpleDatatype, variable.AccessRights)
        {
            _variable = variable;
            _arrayItem = arrayItem;
        }

        public override string GetName()
        {
            return string.Format(TextResource.arrayItemGetNameString, _variable.Name.Value, Subindex);
        }

        public override string GetDescription()
        {
            return string.Format(TextResource.arrayItemGetDescriptionString, _variable.Name.Value, Index, Subindex);
        }

        public override Access GetAccessRights()
        {
            Array_t array = _variable.Datatype as Array_t;
            // An array that does not allow subindex access overrides the read and write rights, so
            // the item cannot be transferred on its own; a datatype that is not an array falls
            // through to the base rights.
            return (array != null && !array.SubindexAccessSupported) ? Access.SubidexAccessDenied : base.GetAccessRights();
        }

        public override DataStorageValueState GetDataStorageValueState()
        {
            return _variable.ExcludedFromDataStorage ? DataStorageValueState.NotInDataStorage : base.GetDataStorageValueState();
        }

        public byte[] GetRawValue()
        {
            return _arrayItem.GetRawData();
        }

        public byte[] GetRawVariableValue()
        {
            return _variable.Datatype.GetRawValue();
        }
    }
}

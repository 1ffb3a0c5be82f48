using System;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// One item of a record variable (ISDU index and the item's subindex).
    /// </summary>
    [Serializable]
    public sealed class RecordItemModel_t : AbstractValueModel_t
    {
        public RecordItemRef_t RecordItemRef { get; private set; }
        public ushort Index { get { return RecordItemRef.Variable.Index; } }
        public byte Subindex { get { return (byte)RecordItemRef.Subindex; } }

        /// <summary>
        /// The item lies in the direct parameter page 2 (index 1), read and written octet by
        /// octet.
        /// </summary>
        public bool IsDirectParameterOverlayContent { get { return RecordItemRef.Variable is DirectParameterOverlay; } }

        public RecordItemModel_t(AbstractModelBase_t parent, RecordItemRef_t recordItemRef)
            : base(parent, recordItemRef.RecordItem.SimpleDatatype, Restrict(recordItemRef.Variable.AccessRights, recordItemRef.AccessRightRestriction), recordItemRef.DisplayFormat, recordItemRef.Offset, recordItemRef.Gradient, recordItemRef.UnitCode)
        {
            RecordItemRef = recordItemRef;
        }

        public override string GetName()
        {
            TextRef_t name = RecordItemRef.RecordItem.Name;
            return (name != null) ? name.Value : RecordItemRef.Description;
        }

        public override string GetDescription()
        {
            TextRef_t description = RecordItemRef.RecordItem.Description;
            return string.Format(TextResource.recordItemGetDescriptionString, (description != null) ? description.Value : string.Empty, Index, Subindex);
        }

        /// <summary>
        /// A record without subindex access is only read and written as a whole.
        /// </summary>
        public override Access GetAccessRights()
        {
            Record_t record = RecordItemRef.Variable.Datatype as Record_t;
            return (record != null && !record.SubindexAccessSupported) ? Access.SubidexAccessDenied : base.GetAccessRights();
        }

        public override DataStorageValueState GetDataStorageValueState()
        {
            return (RecordItemRef.Variable.ExcludedFromDataStorage || RecordItemRef.RecordItem.ExcludedFromDataStorage) ? DataStorageValueState.NotInDataStorage : base.GetDataStorageValueState();
        }

        public byte[] GetRawValue()
        {
            return RecordItemRef.RecordItem.GetRawData();
        }

        /// <summary>
        /// The whole record with this item's value.
        /// </summary>
        public byte[] GetRawVariableValue()
        {
            return RecordItemRef.Variable.Datatype.GetRawValue();
        }
    }
}

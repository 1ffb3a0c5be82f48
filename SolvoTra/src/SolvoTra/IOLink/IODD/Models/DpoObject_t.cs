using System;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// A direct parameter overlay request in progress: the item and its number of octets.
    /// </summary>
    [Serializable]
    public sealed class DpoObject_t
    {
        public RecordItemModel_t RecordItemModel { get; private set; }
        public int Length { get; private set; }

        public DpoObject_t(RecordItemModel_t recordItemModel, int length)
        {
            RecordItemModel = recordItemModel;
            Length = length;
        }
    }
}

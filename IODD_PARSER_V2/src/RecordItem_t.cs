using System;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// One item of a RecordT: its subindex, its place in the record (bit offset from the lowest
    /// bit of the last octet) and its simple datatype, which also holds the item's value.
    /// </summary>
    [Serializable]
    public class RecordItem_t
    {
        public ushort subindex;
        public ushort bitoffset;
        public Name_t name = new Name_t();
        public Name_t description;
        public SimpleDatatypeT_t simpledatatype;
        public ValueStateWrapper State = new ValueStateWrapper();
        /// <summary>
        /// Neither right set means the item has the rights of its variable.
        /// </summary>
        public AccessRights_t accessrightrestriction = new AccessRights_t();
    }
}

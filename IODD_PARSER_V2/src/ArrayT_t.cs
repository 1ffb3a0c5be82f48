using System;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// An ArrayT of the description: count elements of one simple datatype. Subindex i (from 1)
    /// is element i - 1 of the value, data storage value and state lists.
    /// </summary>
    [Serializable]
    public class ArrayT_t
    {
        public ushort count;
        public bool subindexaccesssupported;
        public SimpleDatatypeT_t simpledatatype;
        public ValueStateWrapper[] ValueState;
        public object[] currentValue;
        public object[] currentDSValue;

        /// <summary>
        /// All elements start without a value, in the Default state.
        /// </summary>
        public ArrayT_t(ushort count, SimpleDatatypeT_t simpledatatype)
        {
            this.count = count;
            this.simpledatatype = simpledatatype;
            ValueState = new ValueStateWrapper[count];
            for (int i = 0; i < count; i++)
            {
                ValueState[i] = new ValueStateWrapper();
            }
            currentValue = new object[count];
            currentDSValue = new object[count];
        }
    }
}

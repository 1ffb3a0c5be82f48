using System;
using System.Collections.Generic;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// A variable of the description (V1.1): its index, names, access rights and datatype, which
    /// holds the current values, with the state of those values.
    /// </summary>
    [Serializable]
    public class Variable_t_v11
    {
        public string id;
        public string index;
        public Name_t name = new Name_t();
        public Name_t description;
        public AccessRights_t accessRights = new AccessRights_t();
        public Data_type_t data_type = new Data_type_t();
        public E_VALUE_STATE_t ValueState = E_VALUE_STATE_t.Default;
        public DataStorageState_t DataStorageState = new DataStorageState_t();

        /// <summary>
        /// Starts the data storage state afresh and forgets every data storage value.
        /// </summary>
        public void InitializeDSState()
        {
            DataStorageState = new DataStorageState_t();
            if (data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE)
            {
                data_type.simpledatatypet.currentDSValue = null;
            }
            else if (data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
            {
                if (data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_ARRAYT)
                {
                    data_type.complexdatatypet.arrayt.currentDSValue = new object[data_type.complexdatatypet.arrayt.count];
                }
                else
                {
                    foreach (RecordItem_t item in data_type.complexdatatypet.recordt.record_item)
                    {
                        item.simpledatatype.currentDSValue = null;
                    }
                }
            }
        }

        /// <summary>
        /// The current value as the device takes it: a record puts each item at its bit offset
        /// into bitlength bits, an array puts element 1 first (highest offset), a simple variable
        /// gives its own octets. Unknown values are zeros.
        /// </summary>
        public byte[] GetRawVariableCurrentValue()
        {
            if (data_type.datatype != E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
            {
                return data_type.simpledatatypet.ToRaw(data_type.simpledatatypet.currentValue, false);
            }
            ComplexDatatypeT_t complex = data_type.complexdatatypet;
            if (complex.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
            {
                byte[] record = new byte[(complex.recordt.bitlength + 7) / 8];
                foreach (RecordItem_t item in complex.recordt.record_item)
                {
                    SimpleDatatypeT_t type = item.simpledatatype;
                    SimpleDatatypeT_t.PutBits(record, item.bitoffset, type.GetBitLength(), type.ToRaw(type.currentValue, true));
                }
                return record;
            }
            ArrayT_t array = complex.arrayt;
            int elementBits = array.simpledatatype.GetBitLength();
            byte[] elements = new byte[(array.count * elementBits + 7) / 8];
            for (int i = 0; i < array.count; i++)
            {
                SimpleDatatypeT_t.PutBits(elements, (array.count - 1 - i) * elementBits, elementBits, array.simpledatatype.ToRaw(array.currentValue[i], true));
            }
            return elements;
        }
    }

    /// <summary>
    /// A standard variable the device refers to (StdVariableRef), resolved from the standard
    /// definitions into a variable of its own.
    /// </summary>
    [Serializable]
    public class StdVariable_v11_t
    {
        public string id;
        public Variable_t_v11 std_variable;

        /// <summary>
        /// The single values the StdVariableRef adds. The reader puts them into the datatype of
        /// std_variable already (RestrictStandardVariable), so this list stays empty.
        /// </summary>
        public List<SingleValue_t> singlevalues = new List<SingleValue_t>();

        /// <summary>
        /// The record items the StdVariableRef gives a default value (StdRecordItemRef).
        /// </summary>
        public List<StdRecordItemRef_t> stdrecorditemrefs = new List<StdRecordItemRef_t>();

        public Variable_t_v11 GetVariableV11()
        {
            return std_variable;
        }
    }
}

/*
 * Turns raw process-data-in bytes into per-item values for display, using the data type
 * description from IODD_PARSER_V2. The constructor sizes parallel arrays of values, display types
 * and names from that description: one entry per record item for a complex type, or a single entry
 * for a simple type. Callers store the latest raw bytes with SetPDINbyte, and each
 * GetProcessDataValue call decodes the whole buffer again before returning one entry. Decoding
 * failures are swallowed, so an entry keeps its earlier value, or null if it was never decoded.
 */
using System;
using IODD_PARSER_V2;

namespace IO_Link_Control_Tool
{
    /// <summary>
    /// Display category per entry, as returned by GetProcessDataType.
    /// </summary>
    public enum E_ProcessDataVisualization
    {
        E_BOOLEAN_T,
        E_UINTEGER_T,
        E_INTEGER_T,
        E_FLOAT_T
    }

    public class VisualizationObject
    {
        /// <summary>
        /// Number of entries, equal to the length of each of the three arrays below.
        /// </summary>
        private int process_data_number;
        /// <summary>
        /// Decoded values boxed as Int32 for booleans, UInt64, Int64 or float; entries stay null
        /// until decoded or set.
        /// </summary>
        private Object [] process_data_values;
        private E_ProcessDataVisualization[] types;
        private string[] names;
        Process_Data_inout_t processDataIn;
        /// <summary>
        /// Raw input set by SetPDINbyte; while it is null, MakePDinValues returns without doing
        /// anything.
        /// </summary>
        Byte[] pd_in;

        private Boolean _pDValid;
        /// <summary>
        /// Only stored and returned here; the decoding does not consult it.
        /// </summary>
        public Boolean PDValid
        {
            get { return _pDValid; }
            set { _pDValid = value; }
        }

        private Boolean _working = false;
        public Boolean Working
        {
            get { return _working;}
            set { _working = value; }
        }

        public int ProcessDataNumber
        {
            get { return process_data_number; }
        }

        /// <summary>
        /// For each entry, the decoder returns the text of one simple type read at a bit offset,
        /// and that text is parsed into the entry's boxed type. A simple type is read at bit offset
        /// 0 into entry 0; record items use their own bitoffset and land at their item index.
        /// </summary>
        private void MakePDinValues()
        {
            if (pd_in == null) return;
            if(processDataIn.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE)
            {
                switch(processDataIn.datatype.simpledatatypet.simpledatatype)
                {
                    // Booleans are parsed as Int32, so the stored value is an integer rather than
                    // a Boolean.
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                        Int32 integerv = 0;
                        try
                        {
                            // Exceptions from the decoder or from Parse are caught and ignored, so
                            // entry 0 keeps its earlier value.
                            integerv = Int32.Parse(IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(
                            processDataIn.datatype.simpledatatypet, pd_in, 0));
                            this.SetProcessDataValue(0, (Object)integerv);
                        }
                        catch
                        {

                        }
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                        UInt64 uintegerv =0 ;
                        try
                        {
                            uintegerv = UInt64.Parse(IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(
                            processDataIn.datatype.simpledatatypet, pd_in, 0));
                            this.SetProcessDataValue(0, (Object)uintegerv);
                        }
                        catch
                        {

                        }
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                        Int64 integervv = 0;
                        try
                        {
                            integervv = Int64.Parse(IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(
                            processDataIn.datatype.simpledatatypet, pd_in, 0));
                            this.SetProcessDataValue(0, (Object)integervv);
                        }
                        catch
                        {

                        }
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                        float floatv = 0;
                        try
                        {
                            floatv = float.Parse(IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(
                            processDataIn.datatype.simpledatatypet, pd_in, 0));
                            this.SetProcessDataValue(0, (Object)floatv);
                        }
                        catch
                        {

                        }
                        break;
                    // Octet string and string types leave entry 0 unchanged.
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_OCTETSTRINGT:
                        try
                        {
                        }
                        catch
                        {
                        }
                        break;
                    case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_STRINGT:
                        try
                        {
                        }
                        catch
                        {

                        }
                        break;
                }
            }
            else
            {
                // Items whose simple type matches none of the four cases leave their entry
                // unchanged.
                for(int i=0; i<processDataIn.datatype.complexdatatypet.recordt.record_item.Count; i++)
                {
                    switch(processDataIn.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.simpledatatype)
                    {
                        case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT:
                            UInt16 boffset = processDataIn.datatype.complexdatatypet.recordt.record_item[i].bitoffset;
                            Int32 integerv = 0;
                            try
                            {
                                // The item's bitoffset tells the decoder where in pd_in the field
                                // starts.
                                integerv = Int32.Parse(IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(
                                processDataIn.datatype.complexdatatypet.recordt.record_item[i].simpledatatype, pd_in, boffset));
                                this.SetProcessDataValue(i, (Object)integerv);
                            }
                            catch
                            {

                            }
                            break;
                        case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT:
                            UInt16 boffsetu = processDataIn.datatype.complexdatatypet.recordt.record_item[i].bitoffset;
                            UInt64 uintegerv = 0;
                            try
                            {
                                uintegerv = UInt64.Parse(IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(
                                processDataIn.datatype.complexdatatypet.recordt.record_item[i].simpledatatype, pd_in, boffsetu));
                                this.SetProcessDataValue(i, (Object)uintegerv);
                            }
                            catch
                            {

                            }
                            break;
                        case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT:
                            UInt16 boffseti = processDataIn.datatype.complexdatatypet.recordt.record_item[i].bitoffset;
                            Int64 integervv = 0;
                            try
                            {
                                integervv = Int64.Parse(IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(
                                processDataIn.datatype.complexdatatypet.recordt.record_item[i].simpledatatype, pd_in, boffseti));
                                this.SetProcessDataValue(i, (Object)integervv);
                            }
                            catch
                            {

                            }
                            break;
                        case E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T:
                            UInt16 boffsetf = processDataIn.datatype.complexdatatypet.recordt.record_item[i].bitoffset;
                            float floatv = 0;
                            try
                            {
                                floatv = float.Parse(IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(
                                processDataIn.datatype.complexdatatypet.recordt.record_item[i].simpledatatype, pd_in, boffsetf));
                                this.SetProcessDataValue(i, (Object)floatv);
                            }
                            catch
                            {

                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the caller's array reference without copying it, so later changes to that array
        /// show up in the next decode.
        /// </summary>
        public void SetPDINbyte(Byte [] pdin)
        {
            this.pd_in = pdin;
        }


        /// <summary>
        /// Decodes all entries, not only the requested one, on every call; the index must be below
        /// ProcessDataNumber.
        /// </summary>
        public Object GetProcessDataValue(int processDataCount)
        {
            this.MakePDinValues();
            return process_data_values[processDataCount];
        }

        public E_ProcessDataVisualization GetProcessDataType(int processDataCount)
        {
            return types[processDataCount];
        }
        public string GetProcessDataName(int processDataCount)
        {
            return names[processDataCount];
        }


        /// <summary>
        /// Needs processDataIn set beforehand, because it reads the description to size and fill
        /// the arrays.
        /// </summary>
        private void InitializePD()
        {
            // Any data type other than complex takes the simple branch below.
            if (processDataIn.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
            {
                process_data_number = processDataIn.datatype.complexdatatypet.recordt.record_item.Count;
                process_data_values = new Object[process_data_number];
                types = new E_ProcessDataVisualization[process_data_number];
                names = new string[process_data_number];
                for (int i = 0; i < process_data_number; i++)
                {
                    // Simple types other than these four leave the entry at the enum default,
                    // E_BOOLEAN_T.
                    if (processDataIn.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                        types[i] = E_ProcessDataVisualization.E_BOOLEAN_T;
                    else if (processDataIn.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT)
                        types[i] = E_ProcessDataVisualization.E_UINTEGER_T;
                    else if (processDataIn.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT)
                        types[i] = E_ProcessDataVisualization.E_INTEGER_T;
                    else if (processDataIn.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T)
                        types[i] = E_ProcessDataVisualization.E_FLOAT_T;
                    names[i] = processDataIn.datatype.complexdatatypet.recordt.record_item[i].name.name;
                }
            }
            else
            {
                process_data_number = 1;
                process_data_values = new Object[process_data_number];
                types = new E_ProcessDataVisualization[process_data_number];
                names = new string[process_data_number];
                if (processDataIn.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    types[0] = E_ProcessDataVisualization.E_BOOLEAN_T;
                else if (processDataIn.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_UINTEGERT)
                    types[0] = E_ProcessDataVisualization.E_UINTEGER_T;
                else if (processDataIn.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_INTEGERT)
                    types[0] = E_ProcessDataVisualization.E_INTEGER_T;
                else if (processDataIn.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_FLOAT32T)
                    types[0] = E_ProcessDataVisualization.E_FLOAT_T;
                // A simple type has no item name, so a fixed label is used.
                names[0] = "SimpleProcessData";
            }
        }

        /// <summary>
        /// Callers can store values directly; MakePDinValues also writes through this method.
        /// </summary>
        public void SetProcessDataValue(int processDataCount, Object set_value)
        {
            process_data_values[processDataCount] = set_value;
        }

        private void SetProcessDataType(int processDataCount, E_ProcessDataVisualization set_type)
        {
            types[processDataCount] = set_type;
        }

        /// <summary>
        /// Assigns processDataIn before InitializePD, which reads it.
        /// </summary>
        public VisualizationObject(Process_Data_inout_t processDataIn, Boolean pdValidity)
        {
            this._pDValid = pdValidity;
            this.processDataIn = processDataIn;
            InitializePD();
        }

        /// <summary>
        /// Builds n entries without a description. Types cycle through boolean, unsigned, signed
        /// and float by i % 4, so index 6 is E_INTEGER_T, and names run "name0", "name1" and so on.
        /// processDataIn is not assigned, so values come from SetProcessDataValue.
        /// </summary>
        public VisualizationObject(int n)//for debug
        {
            process_data_number = n;
            process_data_values = new Object[process_data_number];
            types  = new E_ProcessDataVisualization[process_data_number];
            names = new string[process_data_number];
            for (int i = 0; i < process_data_number; i++)
            {
                if (i % 4 == 0) types[i] = E_ProcessDataVisualization.E_BOOLEAN_T;
                else if (i % 4 == 1) types[i] = E_ProcessDataVisualization.E_UINTEGER_T;
                else if (i % 4 == 2) types[i] = E_ProcessDataVisualization.E_INTEGER_T;
                else if (i % 4 == 3) types[i] = E_ProcessDataVisualization.E_FLOAT_T;
                names[i] = "name" + i;
            }
            
        }

    }
}

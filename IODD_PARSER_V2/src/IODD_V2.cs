/*
 * Holds serializable in-memory forms of a variable collection and of related standard-variable,
 * direct-parameter, record-item and datatype references, following the XML layout sketched in the
 * comment below. Variable_Collection_t keeps standard variables and plain variables in separate
 * lists. Its three reset methods walk both lists, reaching standard variables through their
 * std_variable, and clear either value states or data-storage states. FindVariable searches the
 * standard list first and falls back to the plain list. The reset methods return without changes
 * if either list is null, while FindVariable expects both lists to exist.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IODD_PARSER_V2
{    
    /*
     <Variable_Collection datatype_version="V_xxx (Version 1.1)>
	    <StdDirectParameterRef .../>*
	    <Variable .../>*
	    <StdVariableRef .../>*
    </Variable_Collection>*/

    [Serializable]
    public class Variable_Collection_t
    {
        public List<StdDirectParameterRef_t> Direct_parameter_overlay;
        public List<StdDirectParameterRef_t> std_direct_parameter_ref;
        /// <summary>
        /// Each entry wraps its variable in std_variable, which every reset method dereferences.
        /// </summary>
        public List<StdVariable_v11_t> v11_stdvariables;
        public List<Variable_t_v11> v11_variables;
        public Variable_Collection_t()
        {
            v11_stdvariables = new List<StdVariable_v11_t>();
            v11_variables = new List<Variable_t_v11>();
            std_direct_parameter_ref = new List<StdDirectParameterRef_t>();
        }
        /// <summary>
        /// Sets each variable's ValueState to Default, and for complex types also each array
        /// element state or record item state; any complex type that is not an array is handled as
        /// a record.
        /// </summary>
        public void ResetParameterStates()
        {
            if (v11_variables == null || v11_stdvariables == null)
            {
                return;
            }
            for (int i = 0; i < v11_stdvariables.Count; i++)
            {
                v11_stdvariables[i].std_variable.ValueState = E_VALUE_STATE_t.Default;
                // Only complex types carry per-element states, so simple types need just the
                // top-level reset above.
                if (v11_stdvariables[i].std_variable.data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (v11_stdvariables[i].std_variable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_ARRAYT)
                    {
                        for (int y = 0; y < v11_stdvariables[i].std_variable.data_type.complexdatatypet.arrayt.ValueState.Length; y++)
                        {
                            v11_stdvariables[i].std_variable.data_type.complexdatatypet.arrayt.ValueState[y].ValueState = E_VALUE_STATE_t.Default;
                        }
                    }
                    else
                    {
                        for (int y = 0; y < v11_stdvariables[i].std_variable.data_type.complexdatatypet.recordt.record_item.Count; y++)
                        {
                            v11_stdvariables[i].std_variable.data_type.complexdatatypet.recordt.record_item[y].State.ValueState = E_VALUE_STATE_t.Default;
                        }
                    }
                }
            }
            // The same reset as above, applied directly to each plain variable instead of through
            // std_variable.
            for (int i = 0; i < v11_variables.Count; i++)
            {
                v11_variables[i].ValueState = E_VALUE_STATE_t.Default;
                if (v11_variables[i].data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (v11_variables[i].data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_ARRAYT)
                    {
                        for (int y = 0; y < v11_variables[i].data_type.complexdatatypet.arrayt.ValueState.Length; y++)
                        {
                            v11_variables[i].data_type.complexdatatypet.arrayt.ValueState[y].ValueState = E_VALUE_STATE_t.Default;
                        }
                    }
                    else
                    {
                        for (int y = 0; y < v11_variables[i].data_type.complexdatatypet.recordt.record_item.Count; y++)
                        {
                            v11_variables[i].data_type.complexdatatypet.recordt.record_item[y].State.ValueState = E_VALUE_STATE_t.Default;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Calls InitializeDSState on every variable, standard variables first; what that sets is
        /// decided by the variable type.
        /// </summary>
        public void ResetDSStates()
        {
            if (v11_variables == null || v11_stdvariables == null)
            {
                return;
            }
            for (int i = 0; i < v11_stdvariables.Count; i++)
            {
                v11_stdvariables[i].std_variable.InitializeDSState();
            }
            for (int i = 0; i < v11_variables.Count; i++)
            {
                v11_variables[i].InitializeDSState();
            }
        }

        /// <summary>
        /// Marks every variable's data-storage state NOT_AVAILABLE, touching only E_DS_State and
        /// leaving value states unchanged.
        /// </summary>
        public void InactivateDS()
        {
            if (v11_variables == null || v11_stdvariables == null)
            {
                return;
            }
            for (int i = 0; i < v11_stdvariables.Count; i++)
            {
                v11_stdvariables[i].std_variable.DataStorageState.E_DS_State = E_DS_STATE_t.NOT_AVAILABLE;
            }
            for (int i = 0; i < v11_variables.Count; i++)
            {
                v11_variables[i].DataStorageState.E_DS_State = E_DS_STATE_t.NOT_AVAILABLE;
            }
        }
        /// <summary>
        /// Matches ids without regard to case, and a standard variable wins over a plain one with
        /// the same id: "Vendor" finds a standard "vendor" before the plain list is searched.
        /// Returns null when neither list matches.
        /// </summary>
        public Variable_t_v11 FindVariable(string id)
        {
            Variable_t_v11 result = null;
            StdVariable_v11_t std_result = null;
            
            std_result = v11_stdvariables.Find((x) => { return x.id.Equals(id,StringComparison.OrdinalIgnoreCase);});

            if (std_result != null)
            {
                // A standard match is returned through GetVariableV11, not as the
                // StdVariable_v11_t wrapper itself.
                result = std_result.GetVariableV11();
            }
            else
            {
               result = v11_variables.Find((x) => { return x.id.Equals(id,StringComparison.OrdinalIgnoreCase); });
            }

            return result;
        }
    }


    /// <summary>
    /// Standard-variable form that can override the default value and carry value and record-item
    /// references; std_variable starts null and must be assigned before use.
    /// </summary>
    [Serializable]
    public class StdVariable_v10_t
    {
        public string id;
        public string defaultvalue = "";
        public List<StdSingleValueRef_t> stdsinglevalueref;
        public List<StdValueRangeRef_t> stdvaluerangeref;
        public List<SingleValue_t> singlevalues;
        public List<ValueRange_t> valuerange;
        public List<StdRecordItemRef_t> stdrecorditemref;
        public Variable_t_v10 std_variable;
        /// <summary>
        /// Holds -1 until a restriction is assigned.
        /// </summary>
        public short fixed_lenght_restriction = -1;

        public StdVariable_v10_t()
        {
            this.stdsinglevalueref = new List<StdSingleValueRef_t>();
            this.stdvaluerangeref = new List<StdValueRangeRef_t>();
            this.singlevalues = new List<SingleValue_t>();
            this.stdrecorditemref = new List<StdRecordItemRef_t>();
            this.valuerange = new List<ValueRange_t>();
            this.std_variable = null;
        }
    }

    /// <summary>
    /// The constructor gives a direct-parameter reference empty access rights, empty value and
    /// record-item lists and one empty value range.
    /// </summary>
    [Serializable]
    public class StdDirectParameterRef_t
    {
        public AccessRights_t accessRights;
        public string id;
        public E_DATA_TYPE_t data_type;
        public List<SingleValue_t> single_values;
        public ValueRange_t value_ranges;
        public List<RecordItem_t> record_items;
        public StdDirectParameterRef_t()
        {
            this.accessRights = new AccessRights_t();
            this.single_values = new List<SingleValue_t>();
            this.value_ranges = new ValueRange_t();
            this.record_items = new List<RecordItem_t>();
        }
    }

    /// <summary>
    /// Pairs a record item subindex with a default value, both kept as strings.
    /// </summary>
    [Serializable]
    public class StdRecordItemRef_t
    {
        public string subindex;
        public string defaultvalue;
    }


    /// <summary>
    /// Holds only the id of a referenced datatype, as a string.
    /// </summary>
    [Serializable]
    public class Data_type_ref_t
    {
        public string datatypeid;
    }
}

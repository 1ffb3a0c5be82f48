using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// This Structural Element contains all definitions of Variables and StdVariables.
    /// </summary>
    [Serializable]
    public sealed class VariableCollection_t
    {
        private List<Variable_t> _variables;
        private List<StdVariableRef_t> _stdVariables;
        /// <summary>
        /// Filled only by InitializeConditionalVariables; it stays empty after construction until
        /// that is called.
        /// </summary>
        private List<Variable_t> _conditionalVariables;
        private Variable_t _processDataCondition;

        #region Public Const members 
        public const string NodeName = "VariableCollection";
        public const string DirectParameterOverlay = "DirectParameterOverlay";
        public const string StdDirectParameterRef = "StdDirectParameterRef";
        #endregion

        /// <summary>
        /// Gets the variables.
        /// </summary>
        public IEnumerable<Variable_t> Variables
        {
            get { return _variables; }
        }

        /// <summary>
        /// Gets the variables that are conditionally selected in the menus.
        /// </summary>
        public List<Variable_t> ConditionalVariables
        {
            get { return _conditionalVariables; }
        }

        /// <summary>
        /// Gets or sets the ProcessDataCondition variable used in menus.
        /// </summary>
        public Variable_t ProcessDataCondition
        {
            get { return _processDataCondition; }
            set { _processDataCondition = value; }
        }

        /// <summary>
        /// Generate xml node for VariableCollection element
        /// </summary>
        /// <param name="xDoc">Xml Doc</param>
        /// <param name="ioddVersion">IODD version</param>
        /// <returns>XmlNode</returns>
        public XmlNode ToXmlNode(XmlDocument xDoc, IODDVersion ioddVersion)
        {
            //Create main node
            XmlNode variableCollectionNode = xDoc.CreateElement(VariableCollection_t.NodeName);

            foreach (Variable_t variable in Variables)
            {
                if (_stdVariables.Any(s => ReferenceEquals(s.Variable, variable)))
                {
                    continue;
                }
                variableCollectionNode.AppendChild(variable.ToXmlNode(xDoc, ioddVersion));   
            }

            // Standard variable references are written after plain variables, so the element order
            // differs from the file that was read.
            foreach (StdVariableRef_t stdVariable in this._stdVariables)
            {
                variableCollectionNode.AppendChild(stdVariable.ToXmlNode(xDoc));
            }

            //Return VariableCollection node
            return variableCollectionNode;
        }

        /// <summary>
        /// Gets the Variable mapped to index.
        /// </summary>
        /// <param name="index">Index of the Variable</param>
        /// <returns>Found Variable or null</returns>
        public Variable_t GetVariable(UInt16 index)
        {
            foreach (Variable_t var in Variables)
            {
                // The first match wins; later variables with the same index are never returned
                // here.
                if (var.Index == index)
                {
                    return var;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the Variable mapped to id.
        /// </summary>
        /// <param name="id">Id of the Variable</param>
        /// <returns>Found Variable or null</returns>
        public Variable_t GetVariable(string id)
        {
            foreach (Variable_t var in Variables)
            {
                // Ids are matched ignoring case, so "V_Temp" and "v_temp" find the same variable.
                if (var.Id.Equals(id, StringComparison.OrdinalIgnoreCase))
                {
                    return var;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the VariabeValue for a Variable at the mapped index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="data">VariableValue as byte array</param>
        public void SetVariableValue(UInt16 index, byte[] data)
        {
            // An index with no variable is ignored without error, and only the first variable with
            // that index is updated.
            foreach (Variable_t var in Variables)
            {
                if (var.Index == index)
                {
                    var.SetRawData(data);
                    return;
                }
            }
        }

        /// <summary>
        /// Gets the VariabeValue for a Variable at the mapped index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>VariableValue as byte array</returns>
        public byte[] GetVariableValue(UInt16 index)
        {
            foreach (Variable_t var in Variables)
            {
                if (var.Index == index)
                {
                    return var.GetRawData();
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the default VariableValue for each variable.
        /// </summary>
        /// <param name="errorMessage">Error message</param>
        public void SetDefaultValues(out string errorMessage)
        {
            // Each call below overwrites the out value, so only the message of the last variable
            // survives and earlier errors are lost.
            errorMessage = string.Empty;

            foreach (Variable_t var in Variables)
            {
                var.SetDefaultValue(out errorMessage);
            }
        }

        /// <summary>
        /// Adding of all conditional variables to the list.
        /// </summary>
        public void InitializeConditionalVariables()
        {
            _conditionalVariables.Clear();

            foreach (Variable_t var in Variables)
            {
                if (var.ConditionType.HasFlag(ConditionTypes.Menu))
                {
                    _conditionalVariables.Add(var);
                }
            }
        }

        /// <summary>
        /// Indicated whether ISDU is supported, judged by the number of variables.
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsduSupported()
        {
            // More than two variables are taken to mean ISDU is supported; a collection of two or
            // fewer reports false.
            if (_variables.Count > 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Initializes a new instance of the VariableCollection_t class.
        /// </summary>
        public VariableCollection_t()
        {
            _stdVariables = new List<StdVariableRef_t>();
            _variables = new List<Variable_t>();
            _conditionalVariables = new List<Variable_t>();
        }

        /// <summary>
        /// Initializes a new instance of the VariableCollection_t class from XmlNode. Usually used during serializing IODD xml file.
        /// </summary>
        /// <param name="variableCollectionNode">Xml Node for VariableCollection</param>
        /// <param name="datatypeCollection">DatatypeCollection</param>
        /// <param name="ioddVersion">IODD version</param>
        public VariableCollection_t(XmlNode variableCollectionNode, DatatypeCollection_t datatypeCollection, IODDVersion ioddVersion)
        {
            DirectParameterOverlay directParameterOverlay = null;

            _stdVariables = new List<StdVariableRef_t>();
            _variables = new List<Variable_t>();
            _conditionalVariables = new List<Variable_t>();

            foreach (XmlNode childNode in variableCollectionNode.ChildNodes)
            {
                if (childNode.LocalName.Equals("StdVariableRef"))
                {
                    StdVariableRef_t stdVariableRef = new StdVariableRef_t(childNode, ioddVersion);

                    #region 1.1 patch
                    // For 1.0 files every standard variable is excluded from data storage; for
                    // 1.1 only indices 12, 24 and 48 stay included.
                    if (ioddVersion != IODDVersion.Version11)
                    {
                        stdVariableRef.Variable.ExcludedFromDataStorage = true;
                    }
                    else
                    {
                        //Only Direct Parameter page1 and 2 (Index: 24,12 i 48 standard variable) are supported in data storage
                        if (stdVariableRef.Variable.Index != 24 && stdVariableRef.Variable.Index != 12 && stdVariableRef.Variable.Index != 48)
                        {
                            stdVariableRef.Variable.ExcludedFromDataStorage = true;
                        }
                    }
                    #endregion

                    _stdVariables.Add(stdVariableRef);
                    // Standard variables are also added to the variable list, so index and id
                    // lookups find them alongside plain variables.
                    _variables.Add(stdVariableRef.Variable);
                }
                else if (childNode.LocalName.Equals("Variable"))
                {
                    Variable_t var = new Variable_t(childNode, datatypeCollection);

                    #region 1.1 patch
                    // Only 1.1 devices have a data storage; a 1.1 variable keeps its IODD flag.
                    if (ioddVersion != IODDVersion.Version11)
                    {
                        var.ExcludedFromDataStorage = true;
                    }
                    #endregion

                    _variables.Add(var);
                }
                else if (childNode.LocalName.Equals(VariableCollection_t.DirectParameterOverlay) || childNode.LocalName.Equals(VariableCollection_t.StdDirectParameterRef))
                {
                    // If several overlay elements occur, only the last is kept, and it is always
                    // placed at index 1.
                    directParameterOverlay = new DirectParameterOverlay(childNode, datatypeCollection);
                    directParameterOverlay.Index = 0x0001;
                }
            }

            // Applied after the loop so the overlay replaces any index 1 variable regardless of
            // element order in the file.
            if (directParameterOverlay != null)
            {
                //Remove existing directparameter page 1            
                _variables.RemoveAll(x => x.Index == 0x0001);

                //Mark as excluded from data storage, in the 1.1 spec the direct parameter are excluded from DS.
                if (ioddVersion == IODDVersion.Version11)
                {
                    directParameterOverlay.ExcludedFromDataStorage = true;
                }

                //Add new directparameter page 1
                _variables.Add(directParameterOverlay);
            }
        }
    }
}

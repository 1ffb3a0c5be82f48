using System.Collections.Generic;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Helper;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Holds the ProcessData entries of a ProcessDataCollection node in document order and writes
    /// them back in the same order.
    /// </summary>
    [System.SerializableAttribute]
    public sealed class ProcessDataCollection_t
    {
        #region '--- Fields ---'
        private List<ProcessData_t> _items = new List<ProcessData_t>();

        public const string NodeName = "ProcessDataCollection";

        /// <summary>
        /// The index of the ISDU variable containing the ProcessDataIn
        /// </summary>
        public const ushort ProcessDataInIndex = 40;

        /// <summary>
        /// The index of the ISDU variable containing the ProcessDataOut
        /// </summary>
        public const ushort ProcessDataOutIndex = 41;
        #endregion

        public IEnumerable<ProcessData_t> Items
        {
            get { return _items; }
        }

        public int GetProcessDataCount()
        {
            return _items.Count;
        }

        /// <summary>
        /// Parses every ProcessData child, then copies the first entry's input and output
        /// definitions into the variables at index 40 and 41. Later entries never reach those
        /// variables.
        /// </summary>
        public ProcessDataCollection_t(XmlNode processDataCollectionNode, DatatypeCollection_t datatypeCollection,
                                       VariableCollection_t variableCollection)
        {
            foreach (XmlNode childNode in processDataCollectionNode.ChildNodes)
            {
                // Other child nodes are ignored. Matching is on LocalName, so a namespace prefix
                // on the element does not matter.
                if (childNode.LocalName.Equals("ProcessData"))
                {
                    ProcessData_t processData = new ProcessData_t(childNode, datatypeCollection, variableCollection);
                    _items.Add(processData);
                }
            }

            // With no ProcessData entries, _items[0] does not exist, so the variable setup is
            // skipped entirely.
            if (_items.Count > 0)
            {
                Variable_t processDataInVariable = variableCollection.GetVariable(ProcessDataInIndex);
                Variable_t processDataOutVariable = variableCollection.GetVariable(ProcessDataOutIndex);

                // A null result from GetVariable skips the assignment. The cast below throws
                // InvalidCastException if the variable's Datatype is not a ProcessDataUnion_t.
                if (processDataInVariable != null)
                {
                    ((ProcessDataUnion_t)processDataInVariable.Datatype).ProcessDataInOut =
                        Utility.Clone<ProcessDataInOut_t>(_items[0].ProcessDataIn);
                }

                if (processDataOutVariable != null)
                {
                    ((ProcessDataUnion_t)processDataOutVariable.Datatype).ProcessDataInOut =
                        Utility.Clone<ProcessDataInOut_t>(_items[0].ProcessDataOut);
                }

                // The condition variable is recorded only when there are at least two entries and
                // the first one has a Condition.
                if (HasMultipleProcessData() && _items[0].Condition != null)
                {
                    variableCollection.ProcessDataCondition = _items[0].Condition.Variable;
                }
            }
        }

        public ProcessDataCollection_t()
        {
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode xProcessDataCollection = xDoc.CreateElement(NodeName);

            foreach (ProcessData_t item in this.Items)
            {
                xProcessDataCollection.AppendChild(item.ToXmlNode(xDoc));
            }

            return xProcessDataCollection;
        }

        /// <summary>
        ///  Returns the process data with the given id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Returns the process data with the given id. Return null on fail </returns>
        public ProcessData_t GetProcessData(string id)
        {
            // string.Equals is ordinal and case-sensitive. Find returns the first match, or null
            // if no entry has this id.
            return _items.Find(delegate(ProcessData_t x)
                               {
                                   return x.Id.Equals(id);
                               });
        }

        /// <summary>
        /// If the given id is found the method returns a reference for the concerning ProcessDataInOut_t object.
        /// </summary>
        /// <param name="id">Contains the id to the either process data in or out element.</param>
        /// <returns>Returns null if the id doesn't exist in the collection.</returns>
        public ProcessDataInOut_t GetProcessDataInOut(string id)
        {
            // Searches the input and output of every entry. The first match wins, and within one
            // entry the input is checked before the output.
            foreach (ProcessData_t processData in this.Items)
            {
                if (processData.ProcessDataIn != null && processData.ProcessDataIn.Id.Equals(id, System.StringComparison.Ordinal))
                {
                    return processData.ProcessDataIn;
                }
                else if (processData.ProcessDataOut != null && processData.ProcessDataOut.Id.Equals(id, System.StringComparison.Ordinal))
                {
                    return processData.ProcessDataOut;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true if the collection contains more than one process data
        /// </summary>
        /// <returns></returns>
        public bool HasMultipleProcessData()
        {
            return _items.Count > 1;
        }

        /// <summary>
        /// Byte length of the first ProcessDataIn found, rounded up to whole bytes: BitLength 9
        /// gives (9 + 7) / 8 = 2, and BitLength 16 gives 2. Returns 0 when no entry has an input.
        /// </summary>
        public ushort GetProcessDataInLength()
        {
            foreach (ProcessData_t processData in this.Items)
            {
                if (processData.ProcessDataIn != null)
                {
                    return (ushort)((processData.ProcessDataIn.BitLength + 7) / 8);
                }
            }

            return 0;
        }
        /// <summary>
        /// Same rounding for the first ProcessDataOut found. Returns 0 when no entry has an output.
        /// </summary>
        public ushort GetProcessDataOutLength()
        {
            foreach (ProcessData_t processData in this.Items)
            {
                if (processData.ProcessDataOut != null)
                {
                    return (ushort)((processData.ProcessDataOut.BitLength + 7) / 8);
                }
            }

            return 0;
        }
    }
}

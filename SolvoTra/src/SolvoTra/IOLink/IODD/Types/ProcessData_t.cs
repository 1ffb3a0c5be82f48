/*
 * Models one ProcessData element: an id, an optional condition and optional input and output
 * descriptions, each a ProcessDataInOut_t. The XML constructor builds the children from the
 * supplied datatype and variable collections and passes each direction its own element name, so it
 * is written back under the same name. The raw data methods forward bytes to the input or output
 * datatype. When that direction is absent they do nothing or return an empty array, so callers can
 * use them on process data with only one direction.
 */
using System;
using SolvoTra.IOLink.IODD.Helper;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.SerializableAttribute]
    public sealed class ProcessData_t
    {

        #region Xml information

        public const string NodeName = "ProcessData";
        #endregion

        public const string AttributeId = "id";
        private string _id;
        public string Id
        {
            get { return _id; }
            set
            {
                // Null is refused because ToXmlNode writes Id and lookups by id call Equals on it.
                if (value != null)
                {
                    _id = value;
                }
                else
                    throw new ArgumentNullException("The 'Id' can't set to null.");
            }

        }

        public const string ElementProcessDataIn = "ProcessDataIn";

        public const string ElementProcessDataOut = "ProcessDataOut";

        private ProcessDataCondition_t _condition;
        public ProcessDataCondition_t Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        private ProcessDataInOut_t _processDataOut;
        public ProcessDataInOut_t ProcessDataOut
        {
            get { return _processDataOut; }
            set { _processDataOut = value; }
        }
        private ProcessDataInOut_t _processDataIn;
        public ProcessDataInOut_t ProcessDataIn
        {
            get { return _processDataIn; }
            set { _processDataIn = value; }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode processDataNode = xDoc.CreateElement(NodeName);

            // Children are written in the order condition, input, output, and absent ones are left
            // out.
            processDataNode.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, this.Id.ToString()));
            
            if (this.Condition != null)
            {
                processDataNode.AppendChild(this.Condition.ToXmlNode(xDoc));
            }
            if (this.ProcessDataIn != null)
            {
                processDataNode.AppendChild(this.ProcessDataIn.ToXmlNode(xDoc));
            }
            if (this.ProcessDataOut != null)
            {
                processDataNode.AppendChild(this.ProcessDataOut.ToXmlNode(xDoc));
            }

            return processDataNode;
        }

        public void SetRawDataProcessDataIn(byte[] data)
        {
            // A null array or a missing input is ignored; otherwise ProcessDataInOut_t.SetRawData
            // applies its own length check.
            if (data != null && this.ProcessDataIn != null)
            {
                this.ProcessDataIn.SetRawData(data);
            }
        }

        public byte[] GetRawProcessDataIn()
        {
            if (this.ProcessDataIn != null)
            {
                return this.ProcessDataIn.GetRawData();
            }

            // An empty array rather than null stands for a missing input, so callers can read
            // Length without a null check.
            return new byte[0];
        }
        public void ResetProcessDataOut()
        {
            if (this.ProcessDataOut != null)
            {
                // Returns the output value to its datatype's default; nothing happens when there
                // is no output.
                this.ProcessDataOut.Datatype.ResetToTypeDefault();
            }
        }
        public void SetRawDataProcessDataOut(byte[] data)
        {
            if (data != null && this.ProcessDataOut != null)
            {
                this.ProcessDataOut.SetRawData(data);
            }
        }

        public byte[] GetRawProcessDataOut()
        {
            if (this.ProcessDataOut != null)
            {
                return this.ProcessDataOut.GetRawData();
            }

            return new byte[0];
        }

        public ProcessData_t(XmlNode processDataNode, DatatypeCollection_t datatypeCollection, VariableCollection_t variableCollection)
        {
            XmlAttribute idAttribute = XmlHelper.GetAttribute(processDataNode, AttributeId);

            if (idAttribute == null)
            {
                throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeId, NodeName));
            }

            // Children with other names are skipped, and a repeated element overwrites the one
            // read before it.
            this._id = idAttribute.Value;
            foreach (XmlNode childNode in processDataNode.ChildNodes)
            {
                if (childNode.LocalName.Equals(ElementProcessDataIn))
                {
                    // The element name is passed on so both error messages and the written XML use
                    // ProcessDataIn here and ProcessDataOut below.
                    this._processDataIn = new ProcessDataInOut_t(childNode, ElementProcessDataIn, datatypeCollection);
                }
                else if (childNode.LocalName.Equals(ElementProcessDataOut))
                {
                    this._processDataOut = new ProcessDataInOut_t(childNode, ElementProcessDataOut, datatypeCollection);
                }
                else if (childNode.LocalName.Equals("Condition"))
                {
                    // The condition is built with the variable collection, so that collection has
                    // to be filled before process data is parsed.
                    this._condition = new ProcessDataCondition_t(childNode, variableCollection);
                }

            }

        }
        public ProcessData_t()
        {
            // The id is the PD_ prefix plus a value from Utility.CreateUniqueId; the condition,
            // input and output stay null until they are assigned.
            this._id = "PD_" + IOLink.IODD.Helper.Utility.CreateUniqueId();
            this._condition = null;
            this._processDataIn = null;
            this._processDataOut = null;
        }
    }
}

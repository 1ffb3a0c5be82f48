using System;
using System.Xml;

using SolvoTra.IOLink.IODD.Helper;
using SolvoTra.IOLink.IODD.Datatypes;

namespace SolvoTra.IOLink.IODD.Types
{
	/// <summary>
	/// A display condition parsed from a Condition node: it points at a variable, or at one record
	/// item of a record variable, and holds the expected value both as text and as raw bytes for
	/// comparison.
	/// </summary>
	[Serializable]
	public class Condition_t
	{
        private Variable_t        _variable;
        private RecordItem_t      _recordItem;
        private string            _value;
        /// <summary>
        /// Raw bytes of the expected value, produced once in the constructor by the referenced
        /// datatype so comparisons never reparse the text.
        /// </summary>
        private byte[]            _rawValue;

        #region Constants
        public const string NodeName = "Condition";
        public const string AttributeVariableId = "variableId";
        public const string AttributeSubindex = "subindex";
        public const string AttributeValue = "value";
        #endregion

        #region Properties
        public Variable_t Variable
        {
            get { return _variable; }
            protected set { _variable = value; }
        }

        public string Value
        {
            get { return _value; }
            protected set { _value = value; }
        }

        public RecordItem_t RecordItem
        {
            get { return _recordItem; }
            protected set { _recordItem = value; }
        }
        #endregion


        #region Methods

        /// <summary>
        /// Writes the subindex attribute only when the condition targets a record item, so a
        /// reloaded node resolves to the same target.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(NodeName);
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeVariableId, Variable.Id));
            if (RecordItem != null)
            {
                node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeSubindex, RecordItem.Subindex.ToString()));
            }
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeValue, Value.ToString()));
            return node;
        }

        /// <summary>
        /// Compares the current value with the expected raw bytes. The default value is used while
        /// the datatype is still in its default state, otherwise the actual value read back.
        /// </summary>
        public bool IsConditionMet()
        {
            bool isBoolean = false;
            byte[] val;

            //Check if the condition referse to a record item or to a variable
            if (RecordItem != null)
            {
                //Get the value of the record item according to its value state
                if (RecordItem.SimpleDatatype.ValueState == ValueState.Default)
                    val = RecordItem.GetRawData();
                else
                    val = RecordItem.GetActualRawValue();
                
                //Check if the record item is boolean or not
                isBoolean = (RecordItem.SimpleDatatype is Boolean_t);
            }
            else
            {
                //Get the value of the variable according to its value state
                if (Variable.Datatype.GetValueState() == ValueState.Default)
                    val = Variable.Datatype.GetRawValue();
                else
                    val = Variable.GetActualRawValue();

                //Check if the variable is boolean or not
                isBoolean = (Variable.Datatype is Boolean_t);
            }
            
            //Check the condition
            //If the variable is boolean then no need to check each octet
            if (isBoolean)
            {
                // Booleans compare only the first octet as true or false, so any non-zero byte
                // matches any other non-zero byte, for example 0x01 equals 0xFF.
                return Convert.ToBoolean(val[0]) == Convert.ToBoolean(_rawValue[0]);
            }
            //else check each of the octet and if any of them dif then return false
            else if (val != null && val.Length == _rawValue.Length)
            {
                // Other types must match byte for byte with equal lengths; a null or shorter value
                // counts as not met.
                for (int cnt = 0; cnt < val.Length; cnt++)
                {
                    if (val[cnt] != _rawValue[cnt])
                        return false;
                }

                //If reached here then the condition was met
                return true;
            }
            else
                return false;
        }
        #endregion


        #region Constructors
        /// <summary>
        /// Resolves the referenced variable and optional record item at parse time and marks both
        /// with the condition type, so they know they drive a menu or process data condition.
        /// </summary>
        public Condition_t(XmlNode conditionNode, VariableCollection_t variableCollection, ConditionTypes conditionType)
        {
            //Get the variableId and value node
            XmlAttribute variableidNode = XmlHelper.GetAttribute(conditionNode, AttributeVariableId);
            XmlAttribute valueNode = XmlHelper.GetAttribute(conditionNode, AttributeValue);

            //Check that both attributes are present
            if (variableidNode == null)
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeVariableId, NodeName));
            if (valueNode == null)
                throw new MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeValue, NodeName));

            //Get the variable that the condition refers to
            _variable = variableCollection.GetVariable(variableidNode.Value);
            if (Variable != null)
            {
                //Also find if we need to get a record item
                XmlAttribute subindexNode = XmlHelper.GetAttribute(conditionNode, AttributeSubindex);

                // Flags are ORed, so a variable used by both menu and process data conditions
                // keeps both types.
                Variable.ConditionType |= conditionType;

                //Get the record item if we need to
                if (subindexNode != null)
                {
                    ushort subindex;
                    // A subindex is only valid on a record variable and must parse as an unsigned
                    // 16 bit number; anything else throws rather than silently ignoring the
                    // subindex.
                    if (Variable.Datatype is Record_t && ushort.TryParse(subindexNode.Value, out subindex))
                    {
                        Record_t record = (Record_t)Variable.Datatype;
                        _recordItem = record.GetRecordItem(subindex);

                        if(RecordItem == null)
                            throw new Exception("Can't find the referenced record item.");

                        RecordItem.ConditionType |= conditionType;
                    }
                    else
                        throw new Exception("The referenced variable doesn't contain the referenced record item.");
                }

                //Set the value
                _value = valueNode.Value;

                //Turn the value to raw data
                NumericType_t detailToCheck = RecordItem == null ? (NumericType_t)Variable.Datatype : (NumericType_t)RecordItem.SimpleDatatype;
                // The target datatype must be numeric; the cast throws InvalidCastException for
                // any other datatype.
                _rawValue = detailToCheck.ConvertButtonValueToByteArray(Value);
            }
            else
            {
                throw new MissingMemberException("Can't find the condition's referenced variable in the variable collection.");
            }
        }
        #endregion


    }

    /// <summary>
    /// Condition that marks its target with ConditionTypes.Menu.
    /// </summary>
    [Serializable]
    public sealed class MenuCondition_t : Condition_t
    {
        public MenuCondition_t(XmlNode conditionNode, VariableCollection_t variableCollection) : base(conditionNode, variableCollection, ConditionTypes.Menu)
        {}
    }

    /// <summary>
    /// Condition that marks its target with ConditionTypes.ProcessData.
    /// </summary>
    [Serializable]
    public sealed class ProcessDataCondition_t : Condition_t
    {
        public ProcessDataCondition_t(XmlNode conditionNode, VariableCollection_t variableCollection)
            : base(conditionNode, variableCollection, ConditionTypes.ProcessData)
        { }
    }
}

/*
 * Wraps a variable referenced from a menu as a value model at subindex 0, taking display format,
 * offset, gradient, unit and restricted access rights from the reference. At construction it looks
 * through a process data union to its in or out datatype. It then builds one record item model or
 * array item model per item, each pointing back to this model. Writing always uses the whole
 * variable's encoding, while the children supply per-item values.
 */
using System;
using System.Collections.Generic;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// A variable (ISDU index, subindex 0); a record or array variable has its items as children.
    /// </summary>
    [Serializable]
    public sealed class VariableModel_t : AbstractValueModel_t
    {
        private readonly List<AbstractModelBase_t> _childs = new List<AbstractModelBase_t>();

        public VariableRef_t VariableRef { get; private set; }
        public ushort Index { get { return VariableRef.Variable.Index; } }
        public byte Subindex { get { return 0; } }

        public VariableModel_t(MenuModel_t parent, VariableRef_t variableRef)
            : base(parent, variableRef.Variable.Datatype, Restrict(variableRef.Variable.AccessRights, variableRef.AccessRightRestriction), variableRef.DisplayFormat, variableRef.Offset, variableRef.Gradient, variableRef.UnitCode)
        {
            VariableRef = variableRef;
            Variable_t variable = variableRef.Variable;
            Datatype_t datatype = variable.Datatype;
            // A process data variable is unwrapped to its in or out datatype so that its record or
            // array items become children; a union without that side stays as it is and gets no
            // children.
            if (datatype is ProcessDataUnion_t && ((ProcessDataUnion_t)datatype).ProcessDataInOut != null)
            {
                datatype = ((ProcessDataUnion_t)datatype).ProcessDataInOut.Datatype;
            }
            if (datatype is Record_t)
            {
                foreach (RecordItem_t item in ((Record_t)datatype).RecordItems)
                {
                    // Each record item gets a reference built without menu display attributes.
                    _childs.Add(new RecordItemModel_t(this, new RecordItemRef_t(variable, item)));
                }
            }
            else if (datatype is Array_t)
            {
                foreach (ArrayItem_t item in ((Array_t)datatype).Items)
                {
                    _childs.Add(new ArrayItemModel_t(this, variable, item));
                }
            }
        }

        public override string GetName()
        {
            return VariableRef.Variable.Name.Value;
        }

        public override string GetDescription()
        {
            TextRef_t description = VariableRef.Variable.Description;
            return string.Format(TextResource.variableGetDescriptionString, (description != null) ? description.Value : string.Empty, Index);
        }

        public override DataStorageValueState GetDataStorageValueState()
        {
            // Exclusion of the variable overrides the base state.
            return VariableRef.Variable.ExcludedFromDataStorage ? DataStorageValueState.NotInDataStorage : base.GetDataStorageValueState();
        }

        /// <summary>
        /// The value to write: the whole variable.
        /// </summary>
        public byte[] GetRawValue()
        {
            // Encodes from the variable's declared datatype, not from the unwrapped one used for
            // the children.
            return VariableRef.Variable.Datatype.GetRawValue();
        }

        public override bool CanExpand()
        {
            return _childs.Count > 0;
        }

        public override List<AbstractModelBase_t> Childs()
        {
            return _childs;
        }
    }
}

/*
 * Models process data for the trees: each ProcessData in or out element becomes a value model, and
 * its record items or array items are built as children at construction. Display format, offset,
 * gradient and unit come from the optional process data reference; offset 0 and gradient 1 apply
 * when it is missing. Record items take their own per-subindex info. Access is readable in both
 * directions but writable only for output, and every child gets the same rights. A layout pairs
 * the input and output models under one id.
 */
using System;
using System.Collections.Generic;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.Resources;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// The process data in or out of one ProcessData element; a record or array has its items as
    /// children. Input is read only.
    /// </summary>
    [Serializable]
    public sealed class ProcessDataModel_t : AbstractValueModel_t
    {
        private readonly List<AbstractModelBase_t> _childs = new List<AbstractModelBase_t>();

        public ProcessDataInOut_t ProcessDataInOut { get; private set; }
        public ProcessDataCondition_t Condition { get; private set; }

        /// <summary>
        /// Info is called once for each display attribute because base constructor arguments cannot
        /// share a local; a null reference passes a null format, offset 0, gradient 1 and a null
        /// unit.
        /// </summary>
        public ProcessDataModel_t(ProcessDataInOut_t processDataInOut, ProcessDataRef_t processDataRef, ProcessDataCondition_t condition)
            : base(null, processDataInOut.Datatype, Access(processDataInOut),
                   Info(processDataRef) != null ? Info(processDataRef).DisplayFormat : null, Info(processDataRef) != null ? Info(processDataRef).Offset : 0,
                   Info(processDataRef) != null ? Info(processDataRef).Gradient : 1, Info(processDataRef) != null ? Info(processDataRef).UnitCode : null)
        {
            ProcessDataInOut = processDataInOut;
            Condition = condition;
            // Datatypes other than record or array produce no children, so CanExpand returns
            // false.
            if (processDataInOut.Datatype is Record_t)
            {
                foreach (RecordItem_t item in ((Record_t)processDataInOut.Datatype).RecordItems)
                {
                    // Without a reference each record item gets null info and so takes the default
                    // display values.
                    ProcessDataRecordItemInfo_t info = (processDataRef != null) ? processDataRef.GetProcessDataRecordItemInfo(item.Subindex) : null;
                    _childs.Add(new ProcessRecordItemDataModel_t(this, item, Access(processDataInOut), info));
                }
            }
            else if (processDataInOut.Datatype is Array_t)
            {
                foreach (ArrayItem_t item in ((Array_t)processDataInOut.Datatype).Items)
                {
                    // Array items get no display info, only the base defaults.
                    _childs.Add(new ProcessArrayItemDataModel_t(this, item, Access(processDataInOut)));
                }
            }
        }

        private static ProcessDataInfo_t Info(ProcessDataRef_t processDataRef)
        {
            return (processDataRef != null) ? processDataRef.ProcessDataInfo : null;
        }

        private static AccessRights_t Access(ProcessDataInOut_t processDataInOut)
        {
            // The first argument is always true and the second is true only when the node name is
            // ProcessDataOut, which is how input stays read only.
            return new AccessRights_t(true, processDataInOut.NodeName == "ProcessDataOut");
        }

        public override string GetName()
        {
            // Falls back to the element id when no name text is given.
            return (ProcessDataInOut.Name != null) ? ProcessDataInOut.Name.Value : ProcessDataInOut.Id;
        }

        public override string GetDescription()
        {
            // The description adds the bit length to the name.
            return string.Format(TextResource.processDataGetDescriptionString, GetName(), ProcessDataInOut.BitLength);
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

    /// <summary>
    /// One item of a process data record, at its bit offset.
    /// </summary>
    [Serializable]
    public sealed class ProcessRecordItemDataModel_t : AbstractValueModel_t
    {
        private readonly RecordItem_t _recordItem;

        /// <summary>
        /// Missing info gives the same defaults as the parent: no format, offset 0, gradient 1 and
        /// no unit.
        /// </summary>
        public ProcessRecordItemDataModel_t(ProcessDataModel_t parent, RecordItem_t recordItem, AccessRights_t accessRights, ProcessDataRecordItemInfo_t info)
            : base(parent, recordItem.SimpleDatatype, accessRights, info != null ? info.DisplayFormat : null, info != null ? info.Offset : 0, info != null ? info.Gradient : 1, info != null ? info.UnitCode : null)
        {
            _recordItem = recordItem;
        }

        public override string GetName()
        {
            // Items without a name are shown by their subindex number.
            return (_recordItem.Name != null) ? _recordItem.Name.Value : _recordItem.Subindex.ToString();
        }

        public override string GetDescription()
        {
            return string.Format(TextResource.processRecordItemDataGetDescriptionString, GetName(), _recordItem.Subindex, _recordItem.BitOffset);
        }
    }

    /// <summary>
    /// One item of a process data array.
    /// </summary>
    [Serializable]
    public sealed class ProcessArrayItemDataModel_t : AbstractValueModel_t
    {
        private readonly ArrayItem_t _arrayItem;

        public ProcessArrayItemDataModel_t(ProcessDataModel_t parent, ArrayItem_t arrayItem, AccessRights_t accessRights)
            : base(parent, arrayItem.SimpleDatatype, accessRights)
        {
            _arrayItem = arrayItem;
        }

        public override string GetName()
        {
            return string.Format(TextResource.processArrayItemDataString, _arrayItem.Subindex);
        }

        public override string GetDescription()
        {
            return string.Format(TextResource.processArrayItemDataGetDescriptionString, _arrayItem.Subindex, _arrayItem.GetBitOffset());
        }
    }

    /// <summary>
    /// The input and output of one ProcessData element.
    /// </summary>
    [Serializable]
    public sealed class ProcessDataLayoutModel_t
    {
        /// <summary>
        /// Identifies the ProcessData element whose input and output models are paired here.
        /// </summary>
        public string Id { get; private set; }
        public ProcessDataModel_t ProcessDataIn { get; private set; }
        public ProcessDataModel_t ProcessDataOut { get; private set; }

        public ProcessDataLayoutModel_t(string id, ProcessDataModel_t processDataIn, ProcessDataModel_t processDataOut)
        {
            Id = id;
            ProcessDataIn = processDataIn;
            ProcessDataOut = processDataOut;
        }
    }
}

/*
 * Holds the parsed parts of a device description and routes runtime data into them. Process data
 * input bytes go to every process data entry whose condition is absent or met, and output bytes
 * come from the first such entry. ISDU answers and data storage blobs are matched to variables by
 * index. The two events have no delegate field of their own: handlers are attached directly to the
 * ValueChanged events of condition datatypes. The constructor creates only the event and error
 * collections, so VariableCollection, ProcessDataCollection and UserInterface must be assigned
 * before the methods that use them run.
 */
using System;
using System.Collections.Generic;
using SolvoTra.IOLink.IODD.Datatypes;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
    public sealed class IOLinkDeviceDescription_t
    {
        #region Members

        private DocumentInfo_t _documentInfo;
        private ProfileHeader_t _profileHeader;
        private DeviceIdentity_t _deviceIdentity;
        private Stamp_t _stamp;
        private EventCollection_t _eventCollection;
        private ErrorCollection_t _errorCollection;
        private ProcessDataCollection_t _processDataCollection;
        private VariableCollection_t _variableCollection;
        private UserInterface_t _userInterface;
        private CommNetworkProfile_t _commNetworkProfile;
        private DeviceBasicInfo_t _deviceBasicInfo;
        /// <summary>
        /// Static, so one collection is shared by every instance; assigning it through any
        /// description replaces it for all of them.
        /// </summary>
        public static ExternalTextCollection_t ExternalTextCollection;
        /// <summary>
        /// Public field that also backs DatatypeCollection; writing either one changes the same
        /// value.
        /// </summary>
        public DatatypeCollection_t _datatypeCollection;
        private Features_t _features;
        private string _ioddLocation;

        #endregion Members

        #region Public Methods
        public Features_t Features
        {
            get { return _features; }
            set { _features = value; }
        }

        public CommNetworkProfile_t CommNetworkProfile
        {
            get { return _commNetworkProfile; }
            set { _commNetworkProfile = value; }
        }

        public DeviceBasicInfo_t DeviceBasicInfo
        {
            get { return _deviceBasicInfo; }
            set { _deviceBasicInfo = value; }
        }

        public UserInterface_t UserInterface
        {
            get { return _userInterface; }
            set { _userInterface = value; }
        }

        public VariableCollection_t VariableCollection
        {
            get { return _variableCollection; }
            set { _variableCollection = value; }
        }

        public ProfileHeader_t ProfileHeader
        {
            get { return _profileHeader; }
            set { _profileHeader = value; }
        }

        public DatatypeCollection_t DatatypeCollection
        {
            get { return _datatypeCollection; }
            set { _datatypeCollection = value; }
        }

        public DocumentInfo_t DocumentInfo
        {
            get { return _documentInfo; }
            set { _documentInfo = value; }
        }

        public DeviceIdentity_t DeviceIdentity
        {
            get { return _deviceIdentity; }
            set { _deviceIdentity = value; }
        }

        public Stamp_t Stamp
        {
            get { return _stamp; }
            set { _stamp = value; }
        }

        public EventCollection_t EventCollection
        {
            get { return _eventCollection; }
            set { _eventCollection = value; }
        }

        public ErrorCollection_t ErrorCollection
        {
            get { return _errorCollection; }
            set { _errorCollection = value; }
        }

        public ProcessDataCollection_t ProcessDataCollection
        {
            get { return _processDataCollection; }
            set { _processDataCollection = value; }
        }

        public string IoddLocation
        {
            get { return _ioddLocation; }
            set { _ioddLocation = value; }
        }

        #endregion Public Methods

        #region Events
        /// <summary>
        /// Custom accessors forward to the subscription helpers, so handlers end up on the
        /// condition datatypes themselves. Subscribe after VariableCollection is assigned, and
        /// unsubscribe with the same handler before that collection is replaced, or the handler
        /// stays attached to the old datatypes.
        /// </summary>
        public event EventHandler ProcessDataConditionChanged
        {
            add
            {
                SubscribeOnProcessDataConditionChanged(value);
            }
            remove
            {
                UnsubscribeOnProcessDataConditionChanged(value);
            }
        }

        /// <summary>
        /// Works like ProcessDataConditionChanged but covers every conditional variable, not only
        /// the process data condition.
        /// </summary>
        public event EventHandler ConditionalVariableChanged
        {
            add
            {
                SubscribeOnMenuConditionChanged(value);
            }
            remove
            {
                UnsubscribeOnMenuConditionChanged(value);
            }
        }
        #endregion Events

         #region PrivateMethods

        /// <summary>
        /// Every qualifying entry receives the whole buffer, and the loop does not stop at the
        /// first match, unlike GetProcessDataOut. Entries whose condition is not met keep their
        /// previous input data.
        /// </summary>
        public void SetProcessDataInData(byte[] pdInData)
        {
            foreach (var processData in this.ProcessDataCollection.Items)
            {
                if (processData.Condition != null)
                {
                    if (processData.Condition.IsConditionMet())
                    {
                        processData.SetRawDataProcessDataIn(pdInData);
                    }
                }
                else
                {
                    processData.SetRawDataProcessDataIn(pdInData);
                }
            }
        }

        /// <summary>
        /// Returns the output of the first entry, in collection order, that has no condition or a
        /// met condition. Later qualifying entries are never read.
        /// </summary>
        public byte[] GetProcessDataOut()
        {
            foreach (var processData in this.ProcessDataCollection.Items)
            {
                if (processData.Condition != null)
                {
                    if (processData.Condition.IsConditionMet())
                    {
                        return processData.GetRawProcessDataOut();
                    }
                }
                else
                {
                    return processData.GetRawProcessDataOut();
                }
            }
            // Reached when no entry qualifies or the collection is empty; callers get an empty
            // array, not null.
            return new byte[0];
        }

        /// <summary>
        /// Resets every entry, whatever its condition, unlike the two methods above.
        /// </summary>
        public void ResetProcessDataOut()
        {
            foreach (var processData in this.ProcessDataCollection.Items)
            {
                processData.ResetProcessDataOut();
            }
        }

        public List<Models.ProcessDataModel_t> BuildProcessDataInModels()
        {
            return this.UserInterface.BuildProcessDataInModels(this.ProcessDataCollection);
        }

        public List<Models.ProcessDataModel_t> BuildProcessDataOutModels()
        {
            return this.UserInterface.BuildProcessDataOutModels(this.ProcessDataCollection);
        }

        public List<Models.ProcessDataLayoutModel_t> BuildProcessDataLayouts()
        {
            return this.UserInterface.BuildProcessDataLayouts(this.ProcessDataCollection);
        }

        /// <summary>
        /// Unlike the other Build methods, this one does not pass ProcessDataCollection.
        /// </summary>
        public List<Models.TopLevelMenuModel_t> BuildMenuRole(UserRole userRole)
        {
            return UserInterface.BuildMenuRole(userRole);
        }

        /// <summary>
        /// Wraps each variable, in collection order, in a new VariableModel_t whose first argument
        /// is null.
        /// </summary>
        public List<Models.AbstractModelBase_t> BuildVariableModels()
        {
            List<Models.AbstractModelBase_t> variables = new List<Models.AbstractModelBase_t>();
            foreach (var variable in this.VariableCollection.Variables)
            {
                variables.Add(new Models.VariableModel_t(null, new VariableRef_t(variable)));
            }
            return variables;
        }

        /// <summary>
        /// Looks up the variable by index only; an unknown index is silently ignored. A positive
        /// read with subindex 0 replaces the whole raw value. With any other subindex, only a
        /// complex datatype, or a ProcessDataUnion_t whose in/out datatype is complex, takes the
        /// partial value; other datatypes drop it. A positive write marks that subindex
        /// Synchornized, and either negative answer marks it Error.
        /// </summary>
        public void SetIsduAnswer(ushort index, ushort subindex, IsduResponse isduResponse, byte[] data, ushort errorCode, ushort additionalCode)
        {
            var variable = this.VariableCollection.GetVariable(index);

            if (variable != null)
            {
                if (isduResponse == IsduResponse.ReadPositive)
                {
                    if (subindex == 0)
                    {
                        variable.SetRawData(data);
                    }
                    else
                    {
                        // The is checks accept subclasses, but the ProcessDataUnion_t branch
                        // compares the exact runtime type, so a subclass of it does not take this
                        // path.
                        if (variable.Datatype is ComplexDatatype_t)
                        {
                            ((ComplexDatatype_t)variable.Datatype).SetValue(subindex, data);
                        }
                        else if (variable.Datatype.GetType() == typeof(ProcessDataUnion_t))
                        {
                            ProcessDataUnion_t pduUnion = (ProcessDataUnion_t)variable.Datatype;
                            if (pduUnion.ProcessDataInOut != null)
                            {
                                if (pduUnion.ProcessDataInOut.Datatype is ComplexDatatype_t)
                                {
                                    ((ComplexDatatype_t)pduUnion.ProcessDataInOut.Datatype).SetValue(subindex, data);
                                }
                            }
                        }
                    }
                }
                else if (isduResponse == IsduResponse.WritePositive)
                {
                    variable.Datatype.SetValueState(ValueState.Synchornized, subindex);
                }
                else if (isduResponse == IsduResponse.ReadNegative)
                {
                    variable.Datatype.SetValueState(ValueState.Error, subindex);
                }
                else if (isduResponse == IsduResponse.WriteNegative)
                {
                    variable.Datatype.SetValueState(ValueState.Error, subindex);
                }
            }
        }

        public IEnumerable<Variable_t> ConditionalVariables()
        {
            return this.VariableCollection.ConditionalVariables;
        }

        /// <summary>
        /// Parses a sequence of entries, each a 4-byte header followed by its value: bytes 0 and 1
        /// are the big-endian index, byte 2 is not read, and byte 3 is the value length. The buffer
        /// is ignored unless validity is true and it is longer than 4 bytes. Example: 00 10 00 02
        /// AA BB gives index 16 with value AA BB, after which p = 6 equals the length and parsing
        /// ends. Values for unknown indices are skipped and parsing continues.
        /// </summary>
        public void SetDataStorageData(byte[] dsData, bool validity)
        {
            bool dataStorageEnd = false;
            int p = 0;
            if (validity && (dsData != null) && (dsData.Length > 4))
            {
                while (!dataStorageEnd && (dsData.Length >= p + 4))
                {
                    // High byte times 256 plus low byte; for example 0x01, 0x2C gives 256 + 44 =
                    // 300.
                    ushort index = (ushort)((dsData[p] * 256) + dsData[p + 1]);
                    int length = dsData[p + 3];
                    p += 4;

                    if (dsData.Length >= p + length)
                    {
                        byte[] rawValue = new byte[length];
                        Array.Copy(dsData, p, rawValue, 0, length);

                        Variable_t variable = this.VariableCollection.GetVariable(index);
                        if (variable != null)
                        {
                            variable.Datatype.SetRawValue(rawValue, ReceivedValueType.DataStoragevalue);
                        }

                        // Ends the loop when this value finishes exactly at the buffer end. A
                        // leftover tail shorter than 4 bytes ends it through the while condition
                        // instead.
                        dataStorageEnd = dsData.Length == (p + length);
                        p += length;
                    }
                    else
                    {
                        // The declared length runs past the buffer, so this value is not applied
                        // and parsing stops.
                        dataStorageEnd = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no event collection is set. The constructor creates one, so this
        /// happens only after null is assigned.
        /// </summary>
        public Event_t GetEvent(ushort eventCode)
        {
            if (this.EventCollection != null) 
            {
                return this.EventCollection.GetEvent(eventCode);
            }
            return null;
        }

        /// <summary>
        /// Returns null only when ErrorCollection has been set to null; otherwise the collection's
        /// lookup decides the result.
        /// </summary>
        public ErrorType_t GetError(ushort errorCode, ushort additionalCode)
        {
            if (this.ErrorCollection != null)
            {
                return this.ErrorCollection.GetErrorType(errorCode, additionalCode);
            }
            return null;
        }

        /// <summary>
        /// Variables without a datatype are skipped; the others go back to Default, with subindex 0
        /// passed as the target.
        /// </summary>
        public void ResetValueStates()
        {
            foreach (var variable in this.VariableCollection.Variables)
            {
                if (variable.Datatype != null)
                {
                    variable.Datatype.SetValueState(ValueState.Default, 0);
                }
            }
        }

        /// <summary>
        /// A simple-typed condition gets the handler directly. For a record, only items whose
        /// ConditionType includes the ProcessData flag get it; any other datatype gets nothing.
        /// </summary>
        private void SubscribeOnProcessDataConditionChanged(EventHandler eventHandler)
        {
            if (this.VariableCollection.ProcessDataCondition != null) 
            {
                if (this.VariableCollection.ProcessDataCondition.Datatype is SimpleDatatype_t)
                {
                    ((SimpleDatatype_t)this.VariableCollection.ProcessDataCondition.Datatype).ValueChanged += eventHandler;
                }
                else if (this.VariableCollection.ProcessDataCondition.Datatype is Record_t)
                {
                    foreach (var recordItem in ((Record_t)this.VariableCollection.ProcessDataCondition.Datatype).RecordItems)
                    {
                        // HasFlag, so items carrying ProcessData together with other flags also
                        // qualify.
                        if (recordItem.ConditionType.HasFlag(ConditionTypes.ProcessData))
                        {
                            recordItem.SimpleDatatype.ValueChanged += eventHandler;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must mirror the subscribe logic exactly, otherwise handlers stay attached to items that
        /// subscribe reached.
        /// </summary>
        private void UnsubscribeOnProcessDataConditionChanged(EventHandler eventHandler)
        {
            if (this.VariableCollection.ProcessDataCondition != null)
            {
                if (this.VariableCollection.ProcessDataCondition.Datatype is SimpleDatatype_t)
                {
                    ((SimpleDatatype_t)this.VariableCollection.ProcessDataCondition.Datatype).ValueChanged -= eventHandler;
                }
                else if (this.VariableCollection.ProcessDataCondition.Datatype is Record_t)
                {
                    foreach (var recordItem in ((Record_t)this.VariableCollection.ProcessDataCondition.Datatype).RecordItems)
                    {
                        if (recordItem.ConditionType.HasFlag(ConditionTypes.ProcessData))
                        {
                            recordItem.SimpleDatatype.ValueChanged -= eventHandler;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For record variables this selects items by IsCondition, not by ConditionType as the
        /// process data helpers do.
        /// </summary>
        private void SubscribeOnMenuConditionChanged(EventHandler eventHandler)
        {
            foreach (var variable in this.VariableCollection.ConditionalVariables)
            {
                if (variable.Datatype is SimpleDatatype_t)
                {
                    ((SimpleDatatype_t)variable.Datatype).ValueChanged += eventHandler;
                }
                else if (variable.Datatype is Record_t)
                {
                    foreach (var recordItem in ((Record_t)variable.Datatype).RecordItems)
                    {
                        if (recordItem.IsCondition)
                        {
                            recordItem.SimpleDatatype.ValueChanged += eventHandler;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same selection as SubscribeOnMenuConditionChanged, so that every handler added
        /// there is removed here.
        /// </summary>
        private void UnsubscribeOnMenuConditionChanged(EventHandler eventHandler)
        {
            foreach (var variable in this.VariableCollection.ConditionalVariables)
            {
                if (variable.Datatype is SimpleDatatype_t)
                {
                    ((SimpleDatatype_t)variable.Datatype).ValueChanged -= eventHandler;
                }
                else if (variable.Datatype is Record_t)
                {
                    foreach (var recordItem in ((Record_t)variable.Datatype).RecordItems)
                    {
                       if (recordItem.IsCondition)
                        {
                            recordItem.SimpleDatatype.ValueChanged -= eventHandler;
                        }
                    }
                }
            }
        }
        #endregion PrivateMethods

        #region Constructors

        /// <summary>
        /// Only these two collections are created, so GetEvent and GetError work on a fresh
        /// instance, while the variable and process data methods need their collections assigned
        /// first.
        /// </summary>
        public IOLinkDeviceDescription_t()
        {
            this._eventCollection = new EventCollection_t();
            this._errorCollection = new ErrorCollection_t();
        }

        #endregion Constructors
    }
}

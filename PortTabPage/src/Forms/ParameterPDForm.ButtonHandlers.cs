/*
 * Collects readable or writable parameter models from the tree view and reads or writes them one
 * by one. With several items on a device whose IODD sets bp, a block parametrisation system
 * command is sent before the requests and its closing counterpart after them. The form also sends
 * a data storage store request, polls a flag for its outcome on a background task, drives process
 * data out from device values or the edited stream, and checks PD out length against the IODD.
 * _parametersReadWrite acts as a queue of pending requests: Success and Error each handle and
 * remove the entry at index 0, so responses must arrive in request order. _inconsistentParamSet is
 * a separate copy of that queue taken after each read or write batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using CT_ClassLibrary;
using IODD_PARSER_V2;
using BrightIdeasSoftware;
using Microsoft.Win32;
using PortTabPage.Classes;
using System.Runtime.InteropServices;
using PortTabPage.Properties;
using System.Drawing;
using IO_Link_Control_Tool;

namespace PortTabPage.Forms
{
    public partial class ParameterPDForm : DockContent
    {
        /// <summary>
        /// Walks every object in the tree, not only the selection. Custom variables are taken as
        /// they are. A variable replaces any of its own record items collected earlier, so it is
        /// read once as a whole. A record item is read on its own only when subindex access is
        /// supported; otherwise its parent variable is read. Any other object is expanded as a menu
        /// into its variables.
        /// </summary>
        private List<object> ConstructWholeReadableParameters()
        {
            List<object> readableObject = new List<object>();
            foreach (var model in treeListView1.Objects)
            {
                if (model is CustomVariableModel_t)
                {
                    // Custom variables skip both the CanRead check and the duplicate check, so
                    // each occurrence is added.
                    readableObject.Add(model);
                    continue;
                }
                else if (model is VariableModel_t)
                {
                    if (CanRead(model))
                    {
                        if (readableObject.Exists(x => x == model) == false)
                        {
                            // Example: if record items A and B of variable V were collected
                            // earlier, reaching V removes A and B and adds V, leaving a single V
                            // entry.
                            readableObject.RemoveAll(x => x is RecordItemModel_t && ((RecordItemModel_t)x).VariableModel == (VariableModel_t)model);
                            readableObject.Add(model);
                        }
                    }
                    continue;
                }
                else if (model is RecordItemModel_t)
                {
                    if (CanRead(model))
                    {
                        RecordItemModel_t recorditemModel = (RecordItemModel_t)model;
                        // Without subindex access the item cannot be addressed alone, so the
                        // parent variable is queued instead, once.
                        if (recorditemModel.SubindexAccessSupported)
                        {
                            if ((readableObject.Exists(x => x == model)) == false)
                            {
                                readableObject.Add((RecordItemModel_t)model);
                            }
                        }
                        else
                        {
                            if (readableObject.Exists(x => x == recorditemModel.VariableModel) == false)
                            {
                                readableObject.Add(recorditemModel.VariableModel);
                            }
                        }
                    }
                    continue;
                }
                
                // Every object that is not one of the three types above must be a MenuModel_t;
                // another type would make this cast throw.
                foreach (var item in ((MenuModel_t)model).GetVariables())
                {
                    if (item is CustomVariableModel_t)
                    {
                        readableObject.Add(model);
                    }
                    else if(item is VariableModel_t)
                    {
                        // A menu's variables get the same handling as top-level variables:
                        // readable ones replace their collected record items and are added once.
                        if (CanRead(item))
                        {
                            if (readableObject.Exists(x => x == item) == false)
                            {
                                readableObject.RemoveAll(x => x is RecordItemModel_t && ((RecordItemModel_t)x).VariableModel == (VariableModel_t)item);
                                readableObject.Add(item);
                            }
                        }
                    }
                }
                
            }
            return readableObject;
        }

        /// <summary>
        /// Read Parameter Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonParameterReadP1_Click(object sender, EventArgs e)
        {
            // Clears status text from any earlier run before new results are reported.
            richTextBoxParametersStatusP1.ResetText();

            // A custom variable may only be read alone. A multi-selection that holds one directly,
            // or inside a menu, is refused before any request is sent.
            if (treeListView1.SelectedObjects.Count > 1 && CustomVariableIsSelected())
            {
                MessageBox.Show("A custom variable can be read as a single parameter, combination with other parameters are forbidden.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<object> readableObject = ConstructReadableParameters();

            // Example: three readable items on a selected device whose IODD sets bp gives true; a
            // single item always gives false.
            bool blockParam = NeedBlockParametrisation(false, readableObject.Count);

            if (blockParam)
            {
                // Opens the block. The call with false below closes it, and the two must bracket
                // all reads of this batch.
                SendSystemCommand((byte)_portTabPage.port, CT.SerialInterface.E_ISDUDIRECTION_t.READ, blockParam);
            }

            for (int i = 0; i < readableObject.Count; i++)
            {
                // Requests are issued in list order; Success and Error later take responses in
                // that same order from index 0 of _parametersReadWrite.
                ReadSelected(readableObject[i]);
            }

            // Copies what is pending in _parametersReadWrite into a fresh list. Because it is a
            // separate list, the RemoveAt calls in Success and Error leave it intact.
            _inconsistentParamSet = new List<object>();
            for (int i = 0; i < _parametersReadWrite.Count; i++)
            {
                _inconsistentParamSet.Add(_parametersReadWrite[i]);
            }

            if (blockParam)
            {
                SendSystemCommand((byte)_portTabPage.port, CT.SerialInterface.E_ISDUDIRECTION_t.READ, !blockParam);
            }
        }

        /// <summary>
        /// The write flag does not change the result; reads and writes use the same rule of more
        /// than one item on a device whose IODD sets bp.
        /// </summary>
        public bool NeedBlockParametrisation(bool write, int itemCount)
        {
            #region Parameter Block

            if (itemCount > 1 &&
                _portTabPage.deviceSelectorP1.DeviceSelected == true &&
                _portTabPage.deviceSelectorP1.IODD.Properties.bp == true)
            {
                return true;
            }
            return false;
            #endregion
        }

        /// <summary>
        /// Check the readonly property of a model item.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool CanWrite(object model)
        {
            // Custom variables are always treated as writable.
            if (model is CustomVariableModel_t)
            {
                return true;
            }

            if (model is VariableModel_t)
            {
                VariableModel_t variable = (VariableModel_t)model;
                // A variable is refused when it is read-only, when it has no value, or when its
                // value state is DATASTORAGE while sync read/write is disabled in settings.
                if (variable.IsReadOnly() || (variable.ReferencedVariable.ValueState == E_VALUE_STATE_t.DATASTORAGE && _portTabPage.Properties._settings.EnableSyncReadWrite == false)
                    || variable.HasValue() == false)
                {
                    return false;
                }
                return true;
            }

            // Anything that is neither custom nor a variable is cast as a record item; other types
            // would throw here.
            RecordItemModel_t recordItem = (RecordItemModel_t)model;
            // Same three checks as for variables, but using the record item's own value state
            // rather than the variable's.
            if (recordItem.IsReadOnly() || (recordItem.ReferencedRecordItem.State.ValueState == E_VALUE_STATE_t.DATASTORAGE && _portTabPage.Properties._settings.EnableSyncReadWrite == false)
                || recordItem.HasValue() == false)
            {
                return false;
            }
            return true;
        }

        public bool CanRead(object model)
        {
            // Only write-only access blocks a read; custom variables are always readable.
            if (model is CustomVariableModel_t)
            {
                return true;
            }

            if (model is VariableModel_t)
            {
                VariableModel_t variable = (VariableModel_t)model;
                if (variable.IsWriteOnly())
                {
                    return false;
                }
                return true;
            }
            // As in CanWrite, any remaining model must be a record item or the cast throws.
            RecordItemModel_t recordItem = (RecordItemModel_t)model;
            if (recordItem.IsWriteOnly())
            {
                return false;
            }
            return true;
        }
                
        /// <summary>
        /// Write Parameter Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void buttonParameterWriteP1_Click(object sender, EventArgs e)
        {
            // Same single-custom-variable rule as reading, applied before any write is issued.
            if (treeListView1.SelectedObjects.Count > 1 && CustomVariableIsSelected())
            {
                MessageBox.Show("A custom variable can be read as a single parameter, combination with other parameters are forbidden.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<object> writableObject = ConstructWritableParameters();

            // Same rule as for reads: block mode only for more than one writable item on a device
            // whose IODD sets bp.
            bool blockParam = NeedBlockParametrisation(true, writableObject.Count);

            if (blockParam)
            {
                // Opens the write block. The call with false after the loop closes it, so every
                // write in this batch falls between the two.
                SendSystemCommand((byte)_portTabPage.port, CT.SerialInterface.E_ISDUDIRECTION_t.WRITE, blockParam);
            }

            for (int i = 0; i < writableObject.Count; i++)
            {
                WriteSelected(writableObject[i],true);
            }

            // Same snapshot of pending requests as after reading, taken before the block is
            // closed.
            _inconsistentParamSet = new List<object>();
            for (int i = 0; i < _parametersReadWrite.Count; i++)
            {
                _inconsistentParamSet.Add(_parametersReadWrite[i]);
            }

            if (blockParam)
            {
                SendSystemCommand((byte)_portTabPage.port, CT.SerialInterface.E_ISDUDIRECTION_t.WRITE, !blockParam);
            }
        }

        /// <summary>
        /// If the customvariable is selected in the parameter tree than return true else false.
        /// </summary>
        /// <returns></returns>
        bool CustomVariableIsSelected()
        {
            // Only the selection is checked; a menu counts when it reports IsCustomVariable.
            foreach(var item in treeListView1.SelectedObjects)
            {
                if(item is CustomVariableModel_t)
                    return true;

                if(item is MenuModel_t)
                {
                    if(((MenuModel_t)item).IsCustomVariable())
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Store the parameters
        /// </summary>
        /// <param name="port"></param>
        private void sendParamDownloadStoreCommand(ushort port)
        {
            // The polling task below keeps waiting while this flag is true. It must be set before
            // the request goes out, or an early clear could be overwritten.
            _waitForDS = true;

            ushort index = 2;
            ushort subindex = 0;
            byte[] data = new byte[1];
            data[0] = 5;
                        
            // A placeholder entry is queued so Success or Error has something to consume for this
            // response. IgnoreAnimation makes SetupSuccessAnimation skip drawing for it.
            CustomVariableModel_t custom = new CustomVariableModel_t();
            custom.IgnoreAnimation = true;
            _parametersReadWrite.Add(custom);
                               
            // The queue for the port is indexed by the port number. The request is added first and
            // then sent.
            _portTabPage.Properties._isduqueue[(int)port].ISDURequest(index, subindex, data, ISDUDirection_t.WRITE, ISDUReqType_t.SJ);
            _portTabPage.Properties._isduqueue[(int)port].SendRequest();

            progressBarDSDownload.Visible = true;
            // Runs on a pool thread so the UI stays responsive. spent_time takes the values 0,
            // 1000, … 30000 while the condition holds, so the loop sleeps at most 31 times, about
            // 31 s. It stops early once _waitForDS is false.
            Task task = Task.Factory.StartNew(() =>
            {
                int maximum_waiting_interval = 30000;//ms
                int spent_time = 0;
                int interval = 1000;
                while (spent_time <= maximum_waiting_interval && _waitForDS == true)
                {
                    spent_time += interval;
                    Thread.Sleep(1000);//ms
                }
                // Controls must be touched on the UI thread, so the result is marshalled back with
                // BeginInvoke.
                tableLayoutPanel1.BeginInvoke((Action)(() =>
                {
                    progressBarDSDownload.Visible = false;
                    // A flag still true means the wait ran out without the flag being cleared.
                    if (_waitForDS == true)
                    {
                        MessageBox.Show("Can't receive the data storage, make sure that the data storage is enabled in the device control tab.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }));
            });
        }

        /// <summary>
        /// Store the parameters (event handler).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDSUploadP1_Click(object sender, EventArgs e)
        {
            sendParamDownloadStoreCommand(_portTabPage.port);
        }
                
        private void comboBoxPDCollectionP1_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectPDCollectionPX();
        }

        private void buttonPDOutValidP1_Click(object sender, EventArgs e)
        {
            #region LT Process Data Valid Indication

            // The LT-specific ISDU command is sent only when master info exists and its product
            // name starts with "LTC". SetPDOutValid follows in every case.
            if (CT.SerialInterface.MasterInfo != null)
            {
                if (CT.SerialInterface.MasterInfo.productName.StartsWith("LTC"))
                {
                    SendLTValidityCommand(_portTabPage.port, true);
                }
            }
            #endregion

            CT.SerialInterface.SetPDOutValid(_portTabPage.port);
        }

        private void buttonPDOutInValidP1_Click(object sender, EventArgs e)
        {

            #region LT Process Data Valid Indication
            // Same check as the valid button; only the payload passed differs.
            if (CT.SerialInterface.MasterInfo != null)
            {
                if (CT.SerialInterface.MasterInfo.productName.StartsWith("LTC"))
                {
                    SendLTValidityCommand(_portTabPage.port, false);
                }
            }
            #endregion

            CT.SerialInterface.SetPDOutInvalid(_portTabPage.port);
        }

        /// <summary>
        /// Send LT specific command for Master Validity
        /// </summary>
        /// <param name="port"></param>
        /// <param name="isValid"></param>
        void SendLTValidityCommand(int port, bool isValid)
        {
            // The valid and invalid cases differ only in the single payload byte written to index
            // 0, subindex 1.
            int swRev = 0;
            byte value;
            if (isValid)
            {
                value = 152;
            }
            else
            {
                value = 153;
            }
            
            // The request is sent only when SWRev parses as an integer.
            if (int.TryParse(CT.SerialInterface.MasterInfo.SWRev, out swRev))
            {
                _portTabPage.Properties._isduqueue[port].ISDURequest(0, 1, new byte[] { value }, ISDUDirection_t.WRITE, ISDUReqType_t.VAL);
                bool result = _portTabPage.Properties._isduqueue[port].SendRequest();
            }
        }

        /// <summary>
        /// To show the process data visualization window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPlotPDP1_Click(object sender, EventArgs e)
        {
            ShowPlotter();
        }
        /// <summary>
        /// To show the process data visualization window
        /// </summary>
        void ShowPlotter()
        {
            // Only one visualisation window runs at a time; it is refused while the shared
            // _pdVisualisation reports Working.
            if (_portTabPage._pdVisualisation.Working)
            {
                MessageBox.Show("The plotter is working.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                string collectionItem = "-";
                // Ports are stored zero-based but shown one-based. Example: port 0 with device "X"
                // gives "Port 1 (X)".
                string portName = "Port " + (_portTabPage.port + 1).ToString();

                collectionItem = comboBoxPDCollectionP1.Text;
                portName = portName + " (" + _portTabPage.deviceSelectorP1.GetDeviceName() + ")";

                ProcessDataVisualizationForm frm = new ProcessDataVisualizationForm(collectionItem, portName, _portTabPage._pdVisualisation);
                // The window opens floating over the port tab's dock panel.
                frm.Show(_portTabPage.dockPanel, DockState.Float);
            }
        }

        /// <summary>
        /// Send the Process Data out
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSendPDOutP1_Click(object sender, EventArgs e)
        {
            // setPdOutStream defaults to false, so with a device selected the value is taken from
            // the device selector. The valid command is sent whether or not SetPDOut succeeded.
            SetPDOut(_portTabPage.port);
            CT.SerialInterface.SetPDOutValid(_portTabPage.port);            
        }

        /// <summary>
        /// Set the Process Data Out.
        /// </summary>
        /// <param name="port">port to be set</param>
        /// <param name="setPdOutStream">if true the current process data out stream is sent, else it is taken from the device.</param>
        /// <returns></returns>
        private bool SetPDOut(ushort port, bool setPdOutStream = false)
        {
            // Returns true whenever no exception occurs, even if nothing was sent because the
            // stream was null or empty. Any exception shows a message and gives false.
            try
            {
                byte[] streamTemp;
                if (_portTabPage.deviceSelectorP1.DeviceSelected)
                {
                    streamTemp = new byte[132];
                    if (setPdOutStream == true)
                    {
                        streamTemp = _processDataOutStream.Stream;
                    }
                    else
                    {
                        // Reads the raw current value of the variable whose index is this port's
                        // PD collection entry, at subindex 0.
                        streamTemp = _portTabPage.deviceSelectorP1.GetRawVariableCurrentValue((ushort)_portTabPage.Properties._pdCollection[port], 0, true);
                        
                    }

                    if ((streamTemp != null) && (streamTemp.Length > 0))
                    {
                        // A stream fetched from the device becomes the edited stream, so the PD
                        // out list shows what was sent.
                        if (setPdOutStream == false) _processDataOutStream.Stream = streamTemp;
                        // The list is rebuilt before the stream is handed to the serial interface.
                        objectListViewPDout.BuildList();
                        CT.SerialInterface.SetPDOut(port, streamTemp);
                    }
                }
                else //set the process data out from the process data out raw text box 
                {
                    // With no device, the edited stream is sent as it is; an empty array passes
                    // the null check but is then skipped by the length check.
                    if (_processDataOutStream.Stream != null)
                    {
                        streamTemp = new byte[132];
                        streamTemp = _processDataOutStream.Stream;

                        if ((streamTemp != null) && (streamTemp.Length > 0))
                        {
                            objectListViewPDout.BuildList();
                            CT.SerialInterface.SetPDOut(port, streamTemp);
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Invalid PD format.\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void buttonSendPDOutP1Raw_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Check whether data given by user is valid or not for PDOUT
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool TrySetPDOut(byte[] stream, out string errorMessage)
        {
            // Only validates; nothing is sent. With no device it returns true and leaves
            // ProcessDataOutStream.Valid unchanged. A negative collection index is treated as 0.
            int collection_index = _portTabPage.Properties._pdCollection[_portTabPage.port];
            bool isValid = true;
            errorMessage = string.Empty;

            if (_portTabPage.deviceSelectorP1.DeviceSelected == false)
                return true;

            if (collection_index < 0)
                collection_index = 0;

            // If the index is past the end of the collection list, or there is no process data
            // out, isValid stays true.
            if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata.Count > collection_index)
            {
                if ((_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[collection_index].processdataout != null))
                {
                    // Bit length is rounded up to whole bytes. Example: 12 bits gives (12 + 7) / 8
                    // = 2, so the stream must be exactly 2 bytes long.
                    int pdoutLength = (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[collection_index].processdataout.bitLength + 7) / 8;
                    if (pdoutLength != stream.Length)
                    {
                        isValid = false;
                    }

                    // For arrays, each record item is decoded at its own bit offset, but only when
                    // the length matched. Complex types other than ARR get neither decoding nor an
                    // error message.
                    if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[collection_index].processdataout.datatype.datatype == E_DATA_TYPE_t.COMPLEXt)
                    {
                        if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[collection_index].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.ARR)
                        {
                            for (int i = 0; i < _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[collection_index].processdataout.datatype.complexdatatypet.recordt.record_item.Count; i++)
                            {
                                string record = "-";
                                if (isValid)
                                {
                                    ushort bitoffset;
                                    bitoffset = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[collection_index].processdataout.datatype.complexdatatypet.recordt.record_item[i].bitoffset;
                                    record = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[collection_index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype, stream, bitoffset);
                                }

                                else
                                {
                                    errorMessage = "The given process data out length doens't corresponds to the actual proess data stream length.";
                                }
                            }
                        }
                    }
                    else
                    {
                        string record = "-";
                        // Simple types are decoded from bit offset 0 of the stream.
                        if (isValid)
                        {
                            record = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[collection_index].processdataout.datatype.simpledatatypet, stream, 0);
                        }
                        else
                        {
                            errorMessage = "The given process data out length doens't corresponds to the actual proess data stream length.";
                        }
                    }
                }
            }

            // The validity result is stored whether or not an error message was set.
            ProcessDataOutStream.Valid = isValid;

            return isValid;
        }

        #region PD
        /// <summary>
        /// To set the PD Out when the radio button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonPDOutLowP1_CheckedChanged(object sender, EventArgs e)
        {
            // Resends the SIO output level on every checked change.
            SetPDOutSIO(_portTabPage.port);
        }
        #endregion


        public void ClearPDControls()
        {
            // Resets both PD lists, the collection choice and the input validity label, and
            // disables plotting.
            objectListViewPDin.ClearObjects();
            objectListViewPDout.ClearObjects();
            comboBoxPDCollectionP1.Items.Clear();
            comboBoxPDCollectionP1.SelectedItem = null;
            labelPDInValidP1.Text = "-";
            buttonPlotPDP1.Enabled = false;
        }

        /// <summary>
        /// Refresh the menu for a new iodd.
        /// </summary>
        public void RefreshMenu()
        {
            // When called off the UI thread, the rebuild is marshalled through the group box's
            // BeginInvoke.
            if (InvokeRequired)
            {
                groupBoxParametersP1.BeginInvoke((Action)(() =>
                {
                    treeListView1.BuildList();
                }));
            }
            else
            {
                treeListView1.BuildList();
            }
        }

        public void ClearPDOUT()
        {
            this.radioButtonPDOutLowP1.Checked = false;
            this.radioButtonPDOutHighP1.Checked = false;
        }

        private void SetPDOutSIO(ushort port)
        {
            // Low checked sends 0. Any other state sends 1, including when neither button is
            // checked after ClearPDOUT.
            RadioButton radioButtonPortPDOut = radioButtonPDOutLowP1;
            if (radioButtonPortPDOut != null)
            {
                if (radioButtonPortPDOut.Checked == true)
                {
                    CT.SerialInterface.SetPDOut((ushort)port, new byte[] { 0 });
                }
                else
                {
                    CT.SerialInterface.SetPDOut((ushort)port, new byte[] { 1 });
                }
            }

        }


        private void ParameterPDForm_Load(object sender, EventArgs e)
        {
            // On load the custom ISDU area is hidden and both DI and DO panels show their first
            // column.
            HideCustomISDU();
            SetDI(false);
            SetDO(false);
            toolStripTextBox1.Text = SEARCH_TEXT;
        }
        /// <summary>
        /// Refresh the Parameter Window
        /// </summary>
        public void RefreshProcessDataIn()
        {
            // Always queued through BeginInvoke, even from the UI thread, so the control's handle
            // must already exist.
            this.objectListViewPDin.BeginInvoke((Action)(() =>
            {
                this.objectListViewPDin.BuildList();
            }));
        }

        /// <summary>
        /// Read All Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReadAll_Click(object sender, EventArgs e)
        {
            // Reads each selected object directly, without readability filtering, the
            // custom-variable guard or block parametrisation.
            this.richTextBoxParametersStatusP1.ResetText();
            foreach (var item in treeListView1.SelectedObjects)
            {
                ReadSelected(item);
            }

        }

        /// <summary>
        /// Write All Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonWriteAll_Click(object sender, EventArgs e)
        {
            // Writes each selected object directly, with no CanWrite filtering, custom-variable
            // guard or block parametrisation.
            foreach (var item in treeListView1.SelectedObjects)
            {
                WriteSelected(item,true);
            }
        }

        /// <summary>
        /// Change the Color of Raw value of PD Out if it is not validated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjectListviewPdOut_FormatCell(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // Only the raw value column is recoloured: red when the stream model's Valid is false,
            // otherwise black.
            if (e.ColumnIndex == olvColumnPDoutRawValue.Index)
            {
                if (e.Model is ProcessDataStream_t && !((ProcessDataStream_t)e.Model).Valid)
                {
                    e.SubItem.ForeColor = Color.Red;
                }
                else
                    e.SubItem.ForeColor = Color.Black;
            }
        }

        public void UpdateDI(byte[] value)
        {
            if (InvokeRequired)
            {
                panelPDinDI.BeginInvoke((Action)(() =>
                {

                    // value must hold at least one byte. Zero shows LOW and any other first byte
                    // shows HIGH.
                    if (value[0] == 0)
                    {
                        lblPDinDI.Text = LOW;
                    }
                    else
                    {
                        lblPDinDI.Text = HIGH;
                    }

                }));

            }
            else
            {
                if (value[0] == 0)
                {
                    lblPDinDI.Text = LOW;
                }
                else
                {
                    lblPDinDI.Text = HIGH;
                }
            }

        }

        public void SetDI(bool set)
        {
            // true collapses the first column to 0 and gives the second a width of 100; false does
            // the reverse.
            if (set)
            {
                panelPDinDI.ColumnStyles[0].Width = 0;
                panelPDinDI.ColumnStyles[1].Width = 100;
            }
            else
            {
                panelPDinDI.ColumnStyles[0].Width = 100;
                panelPDinDI.ColumnStyles[1].Width = 0;
            }
        }

        public void SetDO(bool set)
        {
            // Same column swap as SetDI, applied to the DO panel.
            if (set)
            {
                panelPDoutDO.ColumnStyles[0].Width = 0;
                panelPDoutDO.ColumnStyles[1].Width = 100;
            }
            else
            {
                panelPDoutDO.ColumnStyles[0].Width = 100;
                panelPDoutDO.ColumnStyles[1].Width = 0;
            }
        }

        /// <summary>
        /// Clear the Process Data Streams.
        /// </summary>
        public void ClearPdStream(bool reset = true)
        {
            // Empty arrays rather than null. In the no-device path of SetPDOut this passes the
            // null check but fails the length check, so nothing is sent.
            _processDataInStream.Stream = new byte[0];
            _processDataOutStream.Stream = new byte[0];

            SetDI(false);
            SetDO(false);
            if (reset)
            {
                // The roots are rebuilt as one-element lists around the same stream objects, so
                // the views show the cleared streams.
                objectListViewPDin.Roots = new List<ProcessDataStream_t>() { _processDataInStream };
                objectListViewPDout.Roots = new List<ProcessDataStream_t>() { _processDataOutStream };
            }

        }


        void SetupProgressAnimation()
        {
            // A new decoration is built on each call, because RunProgressAnimation calls this
            // every time.
            AnimatedDecoration decorate = new AnimatedDecoration(treeListView1);
            _inProgressAnimation = decorate.Animation;
            
            ImageSprite imageSprite = new ImageSprite(Resources.loading);
            // The sprite moves to the centre within 500 ms, then rotates a full turn in each of
            // the 0–10 s, 10–20 s and 30–40 s windows. It has no rotation effect between 20 s and
            // 30 s.
            imageSprite.Add(0, 500, Effects.Move(Corner.MiddleCenter, Corner.MiddleCenter));
            
            imageSprite.Add(0, 10000, Effects.Rotate(0, 360));
            imageSprite.Add(10000, 20000, Effects.Rotate(0, 360));
            imageSprite.Add(30000, 40000, Effects.Rotate(0, 360));
            
             _inProgressAnimation.Add(0, imageSprite);
        }
        public void RunProgressAnimation()
        {
            // Setup runs on the calling thread; only Start is marshalled to the UI thread.
            SetupProgressAnimation();
            if (InvokeRequired)
            {
                treeListView1.BeginInvoke((Action)(() =>
                {
                    _inProgressAnimation.Start();
                }));
            }
            else
            {
                _inProgressAnimation.Start();
            }
        }
        
        public void DSReceivedAnimation()
        {
            AnimatedDecoration decorate = new AnimatedDecoration(treeListView1, treeListView1.GetModelObject(5));
        }

        public void StopProgressAnimation()
        {
            // Both lists are emptied. A later Error then finds no pending entry and shows the
            // general error animation.
            _parametersReadWrite.Clear();
            _inconsistentParamSet.Clear();
            // Queued with BeginInvoke, so the animation stops slightly after this method returns.
            treeListView1.BeginInvoke((Action)(() =>
            {
                _inProgressAnimation.Stop();
            }));
        }
        /// <summary>
        /// Handles the oldest pending request and needs _parametersReadWrite to be non-empty. When
        /// the head is not an AbstractMenuModel, only the animation and the removal happen.
        /// </summary>
        public void Success()
        {
            SetupSuccessAnimation(_parametersReadWrite[0]);
            AbstractMenuModel abstractModel = _parametersReadWrite[0] as AbstractMenuModel;
            if(abstractModel != null)
            {
                if (abstractModel is RecordItemModel_t)
                {
                    RecordItemModel_t recItem = (RecordItemModel_t)abstractModel;
                    // A successful record item becomes DATASTORAGE. The parent's state is then
                    // derived by precedence OUTOFBOUNDS > ERROR > DEFAULT > DATASTORAGE. Example:
                    // sibling states DATASTORAGE, ERROR and DEFAULT give the parent ERROR.
                    recItem.ReferencedRecordItem.State.ValueState = E_VALUE_STATE_t.DATASTORAGE;
                    if (recItem.VariableModel.GetRecordItems().Exists(x => x.ReferencedRecordItem.State.ValueState == E_VALUE_STATE_t.OUTOFBOUNDS))
                    {
                        recItem.ReferencedVariable.ValueState = E_VALUE_STATE_t.OUTOFBOUNDS;
                    }
                    else if (recItem.VariableModel.GetRecordItems().Exists(x => x.ReferencedRecordItem.State.ValueState == E_VALUE_STATE_t.ERROR))
                    {
                        recItem.ReferencedVariable.ValueState = E_VALUE_STATE_t.ERROR;
                    }
                    else if (recItem.VariableModel.GetRecordItems().Exists(x => x.ReferencedRecordItem.State.ValueState == E_VALUE_STATE_t.DEFAULT))
                    {
                        recItem.ReferencedVariable.ValueState = E_VALUE_STATE_t.DEFAULT;
                    }
                    else
                    {
                        recItem.ReferencedVariable.ValueState = E_VALUE_STATE_t.DATASTORAGE;
                    }
                }
                else
                {
                    // A whole variable succeeded, so it and all its record items become
                    // DATASTORAGE. The cast assumes every non-record-item AbstractMenuModel is a
                    // variable.
                    abstractModel.ReferencedVariable.ValueState = E_VALUE_STATE_t.DATASTORAGE;
                    foreach (var item in ((VariableModel_t)abstractModel).GetRecordItems())
                    {
                        item.ReferencedRecordItem.State.ValueState = E_VALUE_STATE_t.DATASTORAGE;
                    }
                }
                abstractModel.ReferencedVariable.SetDSValueState();
                // A condition variable can change which PD collection applies, so the collection
                // is reselected synchronously on the UI thread.
                if(abstractModel.ReferencedVariable.isCondition == true)
                    objectListViewPDin.Invoke((Action)(() => this.selectPDCollectionPX()));

                treeListView1.Invoke((Action)(() =>
                {
                    treeListView1.RefreshObject(abstractModel);
                }));
            }
            // The head is removed last, after the state update and refresh, so the next response
            // pairs with the next request.
            _parametersReadWrite.RemoveAt(0);
        }
        public void Error(byte errorCode, byte additionalCode)
        {
            // The description lookup is compared ordinally with an exact text to detect an
            // inconsistent parameter set.
            string errorMessage = _portTabPage.Properties.getErrorDescription.Invoke(errorCode, additionalCode);
            if(errorMessage.Equals("Inconsistent parameter set", StringComparison.Ordinal))
            {
                SetInconsistentParameterSet();
            }

            if (_parametersReadWrite.Count > 0)
            {
                // Custom variable errors get the general error animation rather than one attached
                // to a tree row.
                if (_parametersReadWrite[0] is CustomVariableModel_t)
                {
                    SetupGeneralErrorAnimation(errorMessage);
                    _parametersReadWrite.RemoveAt(0);
                }
                else
                {
                    AbstractMenuModel abstractModel = _parametersReadWrite[0] as AbstractMenuModel;
                    SetupErrorAnimation(errorMessage, _parametersReadWrite[0]);
                    if (abstractModel != null)
                    {

                        // The error state and message are stored on the variable; a record item
                        // also marks its own state as ERROR.
                        abstractModel.ReferencedVariable.ValueState = E_VALUE_STATE_t.ERROR;
                        abstractModel.ErrorMessage = errorMessage;
                        if (abstractModel is RecordItemModel_t)
                        {
                            ((RecordItemModel_t)abstractModel).ReferencedRecordItem.State.ValueState = E_VALUE_STATE_t.ERROR;
                        }
                    }
                    _parametersReadWrite.RemoveAt(0);
                }
            }
            else
            {
                // With nothing pending, a general error is shown and nothing is removed.
                SetupGeneralErrorAnimation(errorMessage);
            }
        }
        void SetupSuccessAnimation(object modelObject)
        {
            // Placeholder entries such as the data storage request skip the animation entirely.
            if ((modelObject is CustomVariableModel_t) == true && ((CustomVariableModel_t)modelObject).IgnoreAnimation == true)
                return;

            AnimatedDecoration decorate = new AnimatedDecoration(treeListView1, modelObject);
            _successAnimation = decorate.Animation;
            

            // A transparent green rounded rectangle with fixed bounds blinks once over 1500 ms
            // over the model's row.
            ShapeSprite sprite = ShapeSprite.RoundedRectangle(0.0f, Color.LawnGreen, Color.FromArgb(60, Color.Green));
            sprite.Opacity = 0;
            sprite.CornerRounding = 0f;
            sprite.FixedBounds = Locators.AnimationBounds(1, 1);
            sprite.Add(0, 1500, Effects.Blink(1));

            _successAnimation.Add(0, sprite);
            // Start is marshalled to the UI thread when this runs off it.
            if (InvokeRequired)
            {
                treeListView1.BeginInvoke((Action)(() =>
                {
                    _successAnimation.Start();
                }));
            }
            else
            {
                _successAnimation.Start();
            }
        }
    }
}

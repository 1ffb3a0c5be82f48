/*
 * Handles the user events of the parameter and process-data form. These cover reading and writing
 * IO-Link parameters through the port's ISDU handler, custom ISDU requests typed by hand, in-cell
 * editing of parameter and process-data values, colouring of tree cells, and a few view toggles.
 * The read and write buttons collect parameter models from the tree. When needed, they wrap the
 * queued requests in block-parametrisation system commands, then copy the pending set into
 * _inconsistentParamSet and issue the queue while a progress animation runs. The edit-starting and
 * edit-finishing handlers share the needUpdate flag, so a value chosen from a combo box is applied
 * by the combo's own LostFocus handler instead of by the list view. IODD condition events rebuild
 * the lists on the UI thread, or defer the parameter tree rebuild through _rebuildMenuStructure
 * while ISDU requests are pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Ionic.Zip;

using BrightIdeasSoftware;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.IOLink.IODD;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Models;
using SolvoTra.IOLink.IODD.Types;
using SolvoTra.SerialInterfaceWrapper;
using static SolvoTra.SerialInterfaceWrapper.IOL_enumerations;

using WeifenLuo.WinFormsUI.Docking;

using IO_Link_Control_Tool.Forms;

namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    /// <summary>
    /// Implements the class-internal logic for parameter tab control flows and visualization.
    /// </summary>
    public partial class ParameterPDForm : DockContent
    {
        #region Methods
        /// <summary>
        /// For the parameter selection, the system tries to accomodate the given user selection and try to include
        /// as many as possible parameters (e.g. the ones associated with the currently selected menu).
        /// </summary>
        /// <param name="selectedObjects">User selection within the paramter tab's "Standard" parameter sub-tab</param>
        /// <param name="Condition">Decides whether the object model is a paramter-based model which can be handled by the Condition-function</param>
        /// <param name="includeButton">User selection also includes the button notation as well.</param>
        private List<object> ConstructParameters(List<AbstractModelBase_t> selectedObjects, Func<AbstractParameterBase_t, bool> Condition, bool includeButton = false)
        {
            // Parameters are checked against this list by reference, so a parameter reached twice
            // is kept once; buttons and results of nested calls are appended without that check.
            List<object> targetInput = new List<object>();


            // Each model is handled as a parameter (kept only if Condition accepts it), a button
            // (kept only when includeButton is set) or a container whose Childs() are searched
            // recursively. The recursive call leaves includeButton at false, so a button below the
            // top level is treated as a container and descended into.
            foreach (AbstractModelBase_t model in selectedObjects)
            {
                if (model is AbstractParameterBase_t)
                {
                    AbstractParameterBase_t submodel = (AbstractParameterBase_t)model;
                    if (Condition(submodel))
                    {
                        if (!targetInput.Exists(x => x == model))
                            targetInput.Add(model);
                    }
                }
                else if (includeButton && model is ButtonModel_t)
                    targetInput.Add(model);
                else
                    targetInput.AddRange(ConstructParameters(((ITreeElement)model).Childs(), Condition));
            }
            return targetInput;
        }

        /// <summary>
        /// Identifies whether the given ISDU was a system comamnd trigger the block processing in the transceiver.
        /// </summary>
        private bool IsEndOfBlockParametrization(MainWindow.ISDUReq_t isduRequest, E_PARAM_REQUEST_STATE e_isduanswer)
        {
            // A null request, null data or empty data all yield false before data[0] is read, so
            // the final check never indexes an empty array.
            if (null == isduRequest)
                return false;
            if (null == isduRequest.data)
                return false;
            if (0 == isduRequest.data.Length)
                return false;

            // True only for a request on ISDU index 2 (the IO-Link SystemCommand index) whose
            // first data byte is 4 or 5 and whose answer state is FINISHED_ERROR. For example,
            // index 2 with data {5} and FINISHED_ERROR gives true, while the same request with any
            // other state gives false.
            return (2 == isduRequest.index) && (isduRequest.data[0] == 4 || isduRequest.data[0] == 5) &&
                (e_isduanswer == E_PARAM_REQUEST_STATE.FINISHED_ERROR);
        }
        #endregion


        #region Events

        /// <summary>
        /// The checks run in order and each failure shows a message and returns. An IODD must be
        /// open, its profile characteristics must list 48 (0x30), variable 49 must exist, and its
        /// datatype must be a 16-bit Integer_t; only then is the transfer dialog opened.
        /// </summary>
        private void bLOBTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_portTabPage.DeviceSelected)
            {
                MessageBox.Show("Can't perform the BLOB transfer without an opened IODD.", "Error");
                return;
            }
            if (!_portTabPage.IoddModel.Features.ProfileCharacteristic.Exists(x => x == 48))
            {
                MessageBox.Show("BLOB transfer is not supported by the device. Profile id: 0x30 is missing from the Features/profileCharacteristic.", "Error");
                return;
            }
            //V_BLOBId
            Variable_t v = _portTabPage.IoddModel.VariableCollection.GetVariable(49);
            if (null == v)
            {
                MessageBox.Show("BLOB Id variable (index: 49) is not found.", "Error");
                return;
            }
            // GetType() is compared for equality, so only the exact Integer_t type passes, not a
            // type derived from it.
            if (v.Datatype.GetType() != typeof(Integer_t) ||
                ((Integer_t)v.Datatype).BitLength != 16)
            {
                MessageBox.Show("Invalid datatype for the variable V_BLOB_ID (index: 49), the type must be a 16bit integer.", "Error");
                return;
            }

            // The variable is looked up again by index 49 and passed with the port number;
            // ShowDialog blocks this form until the transfer dialog closes.
            BlobTransferForm f = new BlobTransferForm(_portTabPage.Port, _portTabPage.IoddModel.VariableCollection.GetVariable(49));
            f.ShowDialog();
        }

        private void buttonPlotProcessData_Click(object sender, EventArgs e)
        {
            // Nothing happens when FormAlreadyOpen reports the port's stored visualisation form as
            // open.
            if (FormAlreadyOpen(_portTabPage.ProcessDataVisualizationForm)) return;

            string deviceName = "-";
            // Port is zero-based, so port 0 is shown as "Port 1"; with a variant named "X" the
            // caption becomes "Port 1 (X)".
            string portName = "Port " + (_portTabPage.Port + 1).ToString();

            deviceName = string.Empty;

            portName += " (" + _portTabPage.SelectedVariant.Name.Value + ")";

            // The new form is stored on the port tab page, so the process-data condition handler
            // below can update its layout; Show opens it non-modally.
            _portTabPage.ProcessDataVisualizationForm = new global::IO_Link_Control_Tool.Forms.ProcessDataVisualizationForm(deviceName, portName, _portTabPage.ProcessDataVisualizationObject);
            _portTabPage.ProcessDataVisualizationForm.Show();
        }

        private void buttonPDLoopbackON_Click(object sender, EventArgs e)
        {
            // Loopback on and off both pass _port and differ only in the E_PDLOOPBACK_MODE value.
            CIW.PD_Loopback_Mode_Set(_portTabPage._port, SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_PDLOOPBACK_MODE.ACTIVE);
        }

        private void buttonPDLoobackOFF_Click(object sender, EventArgs e)
        {
            CIW.PD_Loopback_Mode_Set(_portTabPage._port, SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_PDLOOPBACK_MODE.INACTIVE);
        }

        private void toolStripTextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            // The placeholder text is never used as a filter, so restoring DefaultSearchText on
            // leave does not filter the tree for it.
            if (!toolStripTextBoxSearch.Text.Equals(DefaultSearchText))
            {
                Filter(treeListViewParameters, toolStripTextBoxSearch.Text);
            }
        }

        private void btnCustomWrite_Click(object sender, EventArgs e)
        {
            // This buffer is replaced once the data field is parsed; a zero-filled buffer of this
            // size is used only when no data token is given.
            byte[] data = new byte[132];
            byte data_len = 0;

            ushort index = 0;
            byte subIndex = 0;

            // The status box is cleared so it shows only this request's result.
            richTextBoxParametersStatusP1.ResetText();


            // Any parse failure is reported in the status text and no write is sent.
            try
            {
                // A value with an 'x' or 'X' anywhere is parsed as base 16, which accepts a
                // leading "0x", so "0x10" gives 16 while "10" gives 10. Values out of range, such
                // as 70000, throw and land in the catch below.
                if (textBoxParameterCustomIndexP1.Text.Contains('X') || textBoxParameterCustomIndexP1.Text.Contains('x'))
                    index = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 16);
                else
                    index = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 10);


                if (textBoxParameterCustomSubIndexP1.Text.Contains('X') || textBoxParameterCustomSubIndexP1.Text.Contains('x'))
                    subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 16);
                else
                    subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 10);

                // Tokens are split on spaces and commas, and empty tokens from repeated separators
                // are dropped, so "1, 2" yields two bytes rather than three.
                string[] splittedValues = textBoxParameterCustomDataP1.Text.Split(new char[] { ' ', ',' });

                List<string> msplittedValues = new List<string>();
                for (int j = 0; j < splittedValues.Length; j++)
                {
                    if (splittedValues[j].Length > 0)
                        msplittedValues.Add(splittedValues[j]);
                }

                data = new byte[msplittedValues.Count];

                for (int k = 0; k < msplittedValues.Count; k++)
                {
                    // Each token picks its own base: anything containing x is hex, anything
                    // containing b is binary with the marker in front or behind, and everything
                    // else is decimal. For example, "0x1F, 10 b101 11b" gives 31, 10, 5 and 3.
                    if (msplittedValues[k].Contains('X') || msplittedValues[k].Contains('x'))
                    {
                        data[k] = Convert.ToByte(msplittedValues[k], 16);
                    }
                    else if (msplittedValues[k].Contains('b'))
                    {
                        // For "b101" the part after the b is read ("101" = 5); for "11b" the part
                        // before it is read ("11" = 3).
                        if (msplittedValues[k][0] == 'b') // b00 11 00
                            data[k] = Convert.ToByte(msplittedValues[k].Split('b')[1], 2);
                        else                                // 11b
                            data[k] = Convert.ToByte(msplittedValues[k].Split('b')[0], 2);
                    }
                    else
                    {
                        if (msplittedValues[k].Length > 0)
                        {
                            data[k] = Convert.ToByte(msplittedValues[k], 10);
                        }
                    }
                }

                // An empty data field sends a 132-byte zero-filled buffer rather than an empty
                // payload.
                if (msplittedValues.Count == 0)
                {
                    data = new byte[132];
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown and the method returns before anything is queued.
                richTextBoxParametersStatusP1.AppendText("✕ Invalid index, subindex or data: " + ex.Message + "\n");
                return;
            }

            data_len = (byte)data.Length;


            if (index > 1)
                _portTabPage.IsduHandler.AddRequest(new MainWindow.ISDUReq_t(index, subIndex, data, MainWindow.ISDUDirection_t.E_WRITE, MainWindow.ISDUReqType_t.E_CUSTOM_REQUEST));
            else
                _portTabPage.IsduHandler.AddRequest(new MainWindow.ISDUReq_t(index, subIndex, data, MainWindow.ISDUDirection_t.E_WRITE, MainWindow.ISDUReqType_t.E_CUSTOM_REQUEST));

            // start request(s)
            _portTabPage.IsduHandler.IssueRequest();


            // The index and subindex are shown in decimal, then the payload decoded as UTF-8 text,
            // then each byte as unpadded lowercase hex. For example, data {72, 105} prints "Hi (
            // 0x48 0x69  )".
            richTextBoxParametersStatusP1.AppendText("✓ Write ISDU requested on index: " + index + ", and subindex: " + subIndex + "\n");
            richTextBoxParametersStatusP1.AppendText("     Data: " + System.Text.Encoding.UTF8.GetString(data, 0, data.Length));
            richTextBoxParametersStatusP1.AppendText(" ( ");

            for (int i = 0; i < data_len; i++)
                richTextBoxParametersStatusP1.AppendText("0x" + data[i].ToString("x") + " ");

            richTextBoxParametersStatusP1.AppendText(" )\n");
        }

        /// <summary>
        /// Parses the same index, subindex and data fields as the custom write and queues an E_READ
        /// custom request with the parsed bytes.
        /// </summary>
        private void btnCustomRead_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[132];
            byte data_len = 0;

            ushort index = 0;
            byte subIndex = 0;

            richTextBoxParametersStatusP1.ResetText();


            try
            {
                if (textBoxParameterCustomIndexP1.Text.Contains('x') || textBoxParameterCustomIndexP1.Text.Contains('X'))
                    index = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 16);
                else
                    index = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 10);


                if (textBoxParameterCustomSubIndexP1.Text.Contains('X') || textBoxParameterCustomSubIndexP1.Text.Contains('x'))
                    subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 16);
                else
                    subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 10);

                string[] splittedValues = textBoxParameterCustomDataP1.Text.Split(new char[] { ' ', ',' });
                data = new byte[splittedValues.Length];

                for (int i = 0; i < splittedValues.Length; i++)
                {
                    if (splittedValues[i].Contains('X') || splittedValues[i].Contains('x'))
                    {
                        data[i] = Convert.ToByte(splittedValues[i], 16);
                    }
                    else if (splittedValues[i].Contains('b'))
                    {
                        if (splittedValues[i][0] == 'b') // b00 11 00
                            data[i] = Convert.ToByte(splittedValues[i].Split('b')[1], 2);
                        else   // 11b
                            data[i] = Convert.ToByte(splittedValues[i].Split('b')[0], 2);
                    }
                    else
                    {
                        data[i] = Convert.ToByte(splittedValues[i], 10);
                    }
                }
            }
            catch
            {
            }

            data_len = (byte)data.Length;


            if (index > 1)
                _portTabPage.IsduHandler.AddRequest(
                    new MainWindow.ISDUReq_t(index,
                                             subIndex,
                                             data,
                                             MainWindow.ISDUDirection_t.E_READ,
                                             MainWindow.ISDUReqType_t.E_CUSTOM_REQUEST));
            else
                _portTabPage.IsduHandler.AddRequest(
                    new MainWindow.ISDUReq_t(index,
                                             subIndex,
                                             data,
                                             MainWindow.ISDUDirection_t.E_READ,
                                             MainWindow.ISDUReqType_t.E_CUSTOM_REQUEST));

            // start request(s)
            _portTabPage.IsduHandler.IssueRequest();

            // Unlike the custom write, no payload is echoed to the status box.
            richTextBoxParametersStatusP1.AppendText("✓ Read ISDU requested on index: " + index + ", and subindex: " + subIndex + "\n");
        }

        private void toolStripMenuItemShowCustomIsdu_Click(object sender, EventArgs e)
        {
            tlpCustom.ColumnStyles[1].SizeType = SizeType.Percent;
            // The Checked state is only read here, not changed: an unchecked item leads to
            // ShowCustomIsdu and a checked one to HideCustomIsdu.
            if (!toolStripMenuItemShowCustomIsdu.Checked)
                ShowCustomIsdu();
            else
                HideCustomIsdu();
        }

        private void onTheFlyToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Only the change to checked starts offline parametrisation; unchecking does nothing
            // in this handler.
            if (onTheFlyToolStripMenuItem.Checked)
            {
                StartOfflineParametrisation();
            }
        }

        private void radioButtonPDOutLowP1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, so SetProcessDataOutSIO runs
            // for each change with the zero-based port number.
            SetProcessDataOutSIO(_portTabPage.Port);
        }

        private void btnReceiveDS_Click(object sender, EventArgs e)
        {
            // When the device control tab has DS upload disabled, the user must answer Yes before
            // the fetch continues; No cancels.
            if (_portTabPage.DeviceControlForm.IsDataStorageUploadEnabled() == false)
            {
                var answer = MessageBox.Show(
                    "The device was waked up with DS activation state and DS upload disabled on the device control tab.\nAre you sure to fetch the DS?",
                    "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (answer == DialogResult.No)
                    return;
            }

            // The fetch also requires an opened IODD whose DeviceBasicInfo reports data storage
            // support; otherwise only a warning is shown, even after the user confirmed above.
            if (_portTabPage.DeviceSelected && _portTabPage.IoddModel.DeviceBasicInfo.DataStorageSupported)
                SendParamDownloadStoreCommand(_portTabPage.Port);
            else
                MessageBox.Show("The data storage isn't supported in the IODD (or IODD isn't opened).", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void showALLParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a selected device, the menu structure setup is shown instead of all
            // parameters.
            if (_portTabPage.DeviceSelected)
                ShowAllParameter();
            else
                ShowMenuStructureSetup();
        }

        private void IoddModel_ConditionalVariableChanged(object sender, EventArgs e)
        {
            // While ISDU requests are still pending the tree is not rebuilt; instead
            // _rebuildMenuStructure records that a rebuild is owed.
            if (_portTabPage.IsduHandler.HasRequests == false)
            {
                // BeginInvoke queues the rebuild on the thread that owns tableLayoutPanel2, so the
                // controls are only touched from the UI thread.
                tableLayoutPanel2.BeginInvoke(new Action(() =>
                {
                    // The selection is captured before CollapseAll and BuildList. The root of the
                    // previously selected element is then revealed, and the true argument selects
                    // it again.
                    ITreeElement selectedItem = treeListViewParameters.SelectedObject as ITreeElement;
                    treeListViewParameters.CollapseAll();
                    treeListViewParameters.BuildList();
                    if (null != selectedItem)
                    {
                        AbstractModelBase_t parent = selectedItem.GetRoot();
                        if (null != parent)
                            treeListViewParameters.Reveal(selectedItem.GetRoot(), true);
                    }

                }));
            }
            else
                _rebuildMenuStructure = true;
        }

        private void IoddModel_ProcessDataConditionChanged(object sender, EventArgs e)
        {
            tableLayoutPanel2.BeginInvoke(new Action(() =>
            {
                // ModelFilter is cleared before RebuildAll and a new ConditionFilter is set
                // afterwards, so every row's condition is evaluated again after the change.
                objectListViewPDin.ModelFilter = null;
                objectListViewPDin.RebuildAll(false);
                objectListViewPDin.ModelFilter = new ConditionFilter();

                objectListViewPDout.ModelFilter = null;
                objectListViewPDout.RebuildAll(false);
                objectListViewPDout.ModelFilter = new ConditionFilter();

                // The visualisation form exists only after the plot button has been used, hence
                // the null check before updating its layout.
                if (_portTabPage.ProcessDataVisualizationForm != null)
                {
                    _portTabPage.ProcessDataVisualizationForm.UpdateProcessDataLayout();
                }

                objectListViewPDin.BuildList();
                objectListViewPDout.BuildList();

            }));
        }

        public void InitializeProcessDataLayout()
        {
            // Both columns of tlpINOUT get width 50, so PD in and PD out get equal halves when
            // their size type is percent.
            tlpINOUT.ColumnStyles[0].Width = 50;
            tlpINOUT.ColumnStyles[1].Width = 50;
        }
        #endregion

        private void toolStripTextBox1_Leave(object sender, EventArgs e)
        {
            // Together with the Click handler this acts as a placeholder: an empty box gets
            // DefaultSearchText back on leave, and clicking on the placeholder clears it.
            if (string.IsNullOrEmpty(toolStripTextBoxSearch.Text))
                toolStripTextBoxSearch.Text = DefaultSearchText;
        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {
            if (toolStripTextBoxSearch.Text.Equals(DefaultSearchText))
                toolStripTextBoxSearch.Text = string.Empty;
        }

        private void showDSValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Column visibility and the menu check mark are toggled together; ObjectListView
            // applies an IsVisible change only after RebuildColumns.
            bool tset = olvColumnDSValue.IsVisible;
            if (!tset)
            {
                olvColumnDSValue.IsVisible = true;
                showDSValuesToolStripMenuItem1.Checked = true;
                treeListViewParameters.RebuildColumns();
            }
            else
            {
                olvColumnDSValue.IsVisible = false;
                showDSValuesToolStripMenuItem1.Checked = false;
                treeListViewParameters.RebuildColumns();
            }
        }

        #region Tree List View Events
        private void btnReadAll_Click(object sender, EventArgs e)
        {
            richTextBoxParametersStatusP1.ResetText();

            // More than one selected row blocks the whole read with a warning; zero or one
            // selected row proceeds.
            if (treeListViewParameters.SelectedObjects.Count > 1)
            {
                MessageBox.Show("A custom variable can be read as a single parameter, combination with other parameters are forbidden.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            treeListViewParameters.ExpandAll();

            List<object> selectedItems = ConstructAllParameters((x) => x.CanRead());
            // NeedBlockParametrisation decides from the direction flag (false for read) and the
            // item count. When it returns true, the block system command is queued once with true
            // before the reads and once with false after them, so all reads sit between the two.
            bool blockCmdNeeded = NeedBlockParametrisation(false, selectedItems.Count);
            if (blockCmdNeeded)
                SendblockParameterSystemCommand((byte)_portTabPage.Port, MainWindow.ISDUDirection_t.E_READ, blockCmdNeeded);

            for (int i = 0; i < selectedItems.Count; i++)
            {
                ReadSelected(selectedItems[i]);
            }

            // A new list copied from _parametersReadWrite is assigned after ReadSelected has run
            // for every item; assigning a new list instead of clearing the old one leaves any
            // earlier reference untouched.
            _inconsistentParamSet = new List<object>();
            for (int i = 0; i < _parametersReadWrite.Count; i++)
            {
                _inconsistentParamSet.Add(_parametersReadWrite[i]);
            }

            if (blockCmdNeeded)
                SendblockParameterSystemCommand((byte)_portTabPage.Port, MainWindow.ISDUDirection_t.E_READ, !blockCmdNeeded);

            // When no request was queued, nothing is issued and the view is not changed. Otherwise
            // the progress animation starts, ChangeParametrisationViewState is called with false,
            // and the whole queue is issued with IssueRequests.
            if (_portTabPage.IsduHandler.HasRequests)
            {
                StartProgressAnimation();
                ChangeParametrisationViewState(false);
                _portTabPage.IsduHandler.IssueRequests();
            }
        }

        private void buttonParameterWriteP1_Click(object sender, EventArgs e)
        {
            // Writes pass true, so buttons at the top level of the selection are collected too;
            // each item then goes to WriteSelected with true.
            List<object> selectedItems = ConstructParameters((x) => x.CanWrite(), true);
            bool blockCmdNeeded = NeedBlockParametrisation(true, selectedItems.Count);
            if (blockCmdNeeded)
                SendblockParameterSystemCommand((byte)_portTabPage.Port, MainWindow.ISDUDirection_t.E_WRITE, blockCmdNeeded);

            for (int i = 0; i < selectedItems.Count; i++)
            {
                WriteSelected(selectedItems[i], true);
            }

            _inconsistentParamSet = new List<object>();
            for (int i = 0; i < _parametersReadWrite.Count; i++)
            {
                _inconsistentParamSet.Add(_parametersReadWrite[i]);
            }

            if (blockCmdNeeded)
                SendblockParameterSystemCommand((byte)_portTabPage.Port, MainWindow.ISDUDirection_t.E_WRITE, !blockCmdNeeded);

            if (_portTabPage.IsduHandler.HasRequests)
            {
                // The selection is cleared before the queue is issued, then the same animation and
                // view-state steps as for reading follow.
                treeListViewParameters.SelectedObject = null;
                StartProgressAnimation();
                ChangeParametrisationViewState(false);
                _portTabPage.IsduHandler.IssueRequests();
            }
        }

        private void treeListView_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // needUpdate is reset on every edit start and read by treeview_CellEditFinishing. It
            // stays true for text-box edits, letting the list view write the value back, and is
            // set false for combo-box edits, whose value is applied in the combo's LostFocus
            // handler instead.
            needUpdate = true;
            if (e.Column.AspectName == "olvColumnRawValue" || e.Column.AspectName == "olvColumnFormattedValue")
            {
                // Menus, top-level menus and buttons have no editable value, so their edit is
                // cancelled.
                if (e.RowObject is MenuModel_t || e.RowObject is TopLevelMenuModel_t || e.RowObject is ButtonModel_t)
                {
                    e.Cancel = true;
                    return;
                }
                else if (e.RowObject is AbstractParameterBase_t)
                {
                    AbstractParameterBase_t parametermModel = (AbstractParameterBase_t)e.RowObject;
                    // Expandable rows and read-only parameters are not editable.
                    if (((ITreeElement)parametermModel).CanExpand() || parametermModel.GetAccessRights() == Access.ReadOnly)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // The raw column offers raw single values and the formatted column offers
                    // formatted ones. A non-empty list means the value is picked from a fixed set,
                    // so a combo box is used instead of a text box.
                    List<SingleValueModel_t> values = (e.Column.AspectName == "olvColumnRawValue" ? parametermModel.GetSingleValues() : parametermModel.GetFormattedSingleValues());
                    if (values.Count > 0)
                    {
                        needUpdate = false;
                        ComboBox cb = CreateCellComboBox(e.CellBounds, ((ObjectListView)sender).Font, values, e.Value.ToString());
                        cb.LostFocus += (o, args) =>
                        {
                            String msg = string.Empty;
                            // The closure captures e, so the comparison is against the value shown
                            // when editing started; nothing happens when IsValueChanged reports no
                            // change.
                            if (IsValueChanged(e.Value, cb.Text))
                            {
                                bool success = (e.Column.AspectName == "olvColumnRawValue" ? parametermModel.TrySetValue(cb.Text, out msg) : parametermModel.TrySetFormattedValue(cb.Text, out msg));
                                // A rejected value shows the model's message and stops, so nothing
                                // is written or recorded offline.
                                if (!success)
                                {
                                    MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                // Online, the row is written right away and a single request is
                                // issued; offline, the row is handed to AddOfflineParameter
                                // instead.
                                if (IsOnline())
                                {
                                    WriteSelected(e.RowObject, true);
                                    _portTabPage.IsduHandler.IssueRequest();
                                }
                                else
                                {
                                    AddOfflineParameter(e.RowObject);
                                }
                            }
                        };
                        e.Control = cb;
                    }
                    else
                    {
                        // Parameters without a value list get a plain text box prefilled with the
                        // current value.
                        e.Control = CreateCellTextBox(e.CellBounds, ((ObjectListView)sender).Font, e.Value.ToString());
                    }
                }
            }
            else
                e.Cancel = true;
        }

        private void treeview_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // Only value columns are handled here, and the row is redrawn in every case. When
            // needUpdate is false the edit is cancelled, so the list view does not write over what
            // the combo box's LostFocus handler set.
            if (e.Column.AspectName == "olvColumnRawValue" ||
                e.Column.AspectName == "olvColumnFormattedValue" ||
                e.Column.AspectName == "olvColumnPDoutRawValue" ||
                e.Column.AspectName == "olvColumnPDoutFormatted")
            {
                ((ObjectListView)sender).RefreshItem(e.ListViewItem);
                if (!needUpdate)
                    e.Cancel = true;
            }
        }

        private void treeListViewStandards_FormatCell(object sender, FormatCellEventArgs e)
        {
            // The DS column is coloured only while DataStorageValidity is not Invalid; when it is
            // Invalid the DS column matches neither branch and keeps its default colour.
            if (e.ColumnIndex == olvColumnDSValue.Index && DataStorageValidity != DataStorageState.Invalid)
            {

                // Only variables, record items and array items report a DS state; other models
                // stay Unknown and are drawn grey, like values not in data storage. Up-to-date
                // values are black and values needing an update are red.
                DataStorageValueState valueState = DataStorageValueState.Unknown;
                if (e.Model is VariableModel_t)
                    valueState = ((VariableModel_t)e.Model).GetDataStorageValueState();
                else if (e.Model is RecordItemModel_t)
                    valueState = ((RecordItemModel_t)e.Model).GetDataStorageValueState();
                else if (e.Model is ArrayItemModel_t)
                    valueState = ((ArrayItemModel_t)e.Model).GetDataStorageValueState();
                switch (valueState)
                {
                    case DataStorageValueState.NotInDataStorage:
                        e.SubItem.ForeColor = Color.Gray;
                        break;
                    case DataStorageValueState.Unknown:
                        e.SubItem.ForeColor = Color.Gray;
                        break;
                    case DataStorageValueState.UpToDate:
                        e.SubItem.ForeColor = Color.Black;
                        break;
                    case DataStorageValueState.NeedUpdate:
                        e.SubItem.ForeColor = Color.Red;
                        break;
                    default:
                        break;
                }
            }
            else if (e.ColumnIndex == olvColumnRawValue.Index || e.ColumnIndex == olvColumnFormattedValue.Index)
            {
                if (e.Model is AbstractParameterBase_t)
                {
                    // Modified values are blue, default grey, synchronised green and error red.
                    // Models other than variables, record items and array items keep Default and
                    // so show grey.
                    ValueState valueState = ValueState.Default;
                    if (e.Model is VariableModel_t)
                        valueState = ((VariableModel_t)e.Model).GetValueState();
                    else if (e.Model is RecordItemModel_t)
                        valueState = ((RecordItemModel_t)e.Model).GetValueState();
                    else if (e.Model is ArrayItemModel_t)
                        valueState = ((ArrayItemModel_t)e.Model).GetValueState();
                    switch (valueState)
                    {
                        case ValueState.Modified:
                            e.SubItem.ForeColor = Color.Blue;
                            break;
                        case ValueState.Default:
                            e.SubItem.ForeColor = Color.Gray;
                            break;
                        case ValueState.Synchornized:
                            e.SubItem.ForeColor = Color.Green;
                            break;
                        case ValueState.Error:
                            e.SubItem.ForeColor = Color.Red;
                            break;
                        default:
                            break;
                    }
                }
            }

            // These row styles apply in every column after the value colouring, so the
            // denied-subindex grey overrides any value colour set above.
            if (e.Model is TopLevelMenuModel_t)
                e.SubItem.BackColor = Color.LightGray;
            if (e.Model is MenuModel_t)
                e.SubItem.BackColor = SystemColors.MenuBar;
            if (e.Model is RecordItemModel_t && ((RecordItemModel_t)e.Model).GetAccessRights() == Access.SubidexAccessDenied)
                e.SubItem.ForeColor = SystemColors.ControlDark;
        }

        private void objectListViewPDout_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // Uses the same combo-box and needUpdate scheme as the parameter tree, applied to the
            // PD out list's value columns.
            needUpdate = true;
            if (e.Column.AspectName == "olvColumnPDoutRawValue" || e.Column.AspectName == "olvColumnPDoutFormatted")
            {
                if (e.RowObject is AbstractParameterBase_t)
                {
                    AbstractParameterBase_t parametermModel = (AbstractParameterBase_t)e.RowObject;
                    if (((ITreeElement)parametermModel).CanExpand() || parametermModel.GetAccessRights() == Access.ReadOnly)
                    {
                        e.Cancel = true;
                        return;
                    }
                    List<SingleValueModel_t> values = (e.Column.AspectName == "olvColumnPDoutRawValue" ? parametermModel.GetSingleValues() : parametermModel.GetFormattedSingleValues());
                    if (values.Count > 0)
                    {
                        needUpdate = false;
                        ComboBox cb = CreateCellComboBox(e.CellBounds, ((ObjectListView)sender).Font, values, e.Value.ToString());
                        cb.LostFocus += (o, args) =>
                        {
                            String msg = string.Empty;
                            if (IsValueChanged(e.Value, cb.Text))
                            {
                                bool success = (e.Column.AspectName == "olvColumnPDoutRawValue" ? parametermModel.TrySetValue(cb.Text, out msg) : parametermModel.TrySetFormattedValue(cb.Text, out msg));
                                if (!success)
                                {
                                    MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                // After a combo choice is accepted, SetPDOut is called with false
                                // and the parameter tree list is rebuilt.
                                SetPDOut(false);
                                treeListViewParameters.BuildList();
                            }
                        };
                        e.Control = cb;
                    }
                    else
                    {
                        e.Control = CreateCellTextBox(e.CellBounds, ((ObjectListView)sender).Font, e.Value.ToString());
                    }
                }
                else
                {
                    // Rows that are not parameters still get a text box editor in this list.
                    e.Control = CreateCellTextBox(e.CellBounds, ((ObjectListView)sender).Font, e.Value.ToString());
                }
            }
            else
                e.Cancel = true;
        }

        #endregion

        private void buttonParameterReadP1_Click(object sender, EventArgs e)
        {
            richTextBoxParametersStatusP1.ResetText();

            // Readable parameters are collected with includeButton false. Unlike the read-all
            // button there is no single-selection limit; block wrapping, copying into
            // _inconsistentParamSet and issuing follow the same order.
            List<object> selectedItems = ConstructParameters((x) => x.CanRead(), false);
            bool blockCmdNeeded = NeedBlockParametrisation(false, selectedItems.Count);
            if (blockCmdNeeded)
                SendblockParameterSystemCommand((byte)_portTabPage.Port, MainWindow.ISDUDirection_t.E_READ, blockCmdNeeded);

            for (int i = 0; i < selectedItems.Count; i++)
            {
                ReadSelected(selectedItems[i]);
            }

            _inconsistentParamSet = new List<object>();
            for (int i = 0; i < _parametersReadWrite.Count; i++)
            {
                _inconsistentParamSet.Add(_parametersReadWrite[i]);
            }

            if (blockCmdNeeded)
                SendblockParameterSystemCommand((byte)_portTabPage.Port, MainWindow.ISDUDirection_t.E_READ, !blockCmdNeeded);

            if (_portTabPage.IsduHandler.HasRequests)
            {
                treeListViewParameters.SelectedObject = null;
                StartProgressAnimation();
                ChangeParametrisationViewState(false);
                _portTabPage.IsduHandler.IssueRequests();
            }
        }

        private void showMenuStructureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitializeMenuStructure();
        }

        private void onTheFlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Click toggles the check mark itself: offline parametrisation starts only when going
            // from unchecked to checked, and unchecking just clears the mark.
            if (!onTheFlyToolStripMenuItem.Checked)
            {
                StartOfflineParametrisation();
                onTheFlyToolStripMenuItem.Checked = true;
            }
            else
            {
                onTheFlyToolStripMenuItem.Checked = false;
            }
        }
    }
}

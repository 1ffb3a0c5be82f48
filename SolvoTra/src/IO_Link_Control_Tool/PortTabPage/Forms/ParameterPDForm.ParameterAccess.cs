/*
 * Drives the parameter part of a port's data-layout form: it fills the parameter tree from the
 * port's IODD model, switches the process-data and IQ tabs, and turns parameter reads and writes
 * into ISDU requests on the port's ISDU handler. ReadSelected and WriteSelected only add requests.
 * StartOfflineParametrisation and SendParamDownloadStoreCommand add requests and then call the
 * handler's issue methods. The _offlineChangedObjects list holds edits made without a device;
 * entries are removed when a parameter is read or written directly, or one at a time through
 * OfflineParameterWritten. The _waitForDS flag links the data-storage command to its result:
 * SendParamDownloadStoreCommand sets it, and SetDataStorageValidity or StopDataStorageProgressBar
 * clear it, which ends the background wait.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrightIdeasSoftware;
using IO_Link_Control_Tool.Classes;
using IO_Link_Control_Tool.PortTabPage.Classes;
using SolvoTra.IOLink.IODD;
using SolvoTra.IOLink.IODD.Models;
using SolvoTra.IOLink.IODD.Types;
using WeifenLuo.WinFormsUI.Docking;
using static IO_Link_Control_Tool.MainWindow;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.SerialInterface;


namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    /// <summary>
    /// Class that displays the parameters of the selected port in the data layout tab.
    /// </summary>
    public partial class ParameterPDForm : DockContent
    {
        #region Variables

        /// <summary>
        /// Data-storage result shown on the value column header; SetDataStorageValidity only ever
        /// assigns Valid or InValid, so Undefined stays in place until the first result arrives.
        /// </summary>
        public enum DataStorageState
        {
            Undefined = 0,
            Valid = 1,
            InValid = 2,
            /// <summary>
            /// Alias with the same underlying value 2 as InValid, so either spelling compares
            /// equal.
            /// </summary>
            Invalid = InValid
        }

        #endregion Variables

        #region Public Methods

        /// <summary>
        /// Method which initialize a tree list view menu structure of the parameters of an opened IODD.
        /// </summary>
        public void InitializeMenuStructure()
        {
            // With a model, the roots come from the menu set of the currently selected user role,
            // and ConditionFilter hides entries whose conditions are not met; the handler is
            // attached so that condition-variable changes can update the view.
            if (_portTabPage.IoddModel != null)
            {
                treeListViewParameters.EmptyListMsg = string.Empty;
                treeListViewParameters.Roots = _portTabPage.IoddModel.BuildMenuRole(MainWindow.SelectedUserMenuRole);
                treeListViewParameters.ModelFilter = new ConditionFilter();
                _portTabPage.IoddModel.ConditionalVariableChanged += IoddModel_ConditionalVariableChanged;
            }
            else
            {
                
                // Without an IODD the tree is emptied and shows a text instead; the list is built
                // here and again after the menu check marks are set.
                treeListViewParameters.Roots = null;
                treeListViewParameters.EmptyListMsg = "IODD isn't opened.";
                treeListViewParameters.BuildList();
            }
            ShowMenuStructureSetup();

            treeListViewParameters.BuildList();
        }

        /// <summary>
        /// Method which initialize a tree list view all parameter structure of an opened IODD.
        /// </summary>
        public void ShowAllParameter()
        {
            if (_portTabPage.IoddModel != null)
            {
                // Lists every variable of the IODD as a root instead of the role-based menu
                // structure.
                treeListViewParameters.Roots = _portTabPage.IoddModel.BuildVariableModels();
                treeListViewParameters.EmptyListMsg = string.Empty;
            }
            else
            {
                treeListViewParameters.Roots = null;
                treeListViewParameters.EmptyListMsg = "IODD isn't opened.";
                treeListViewParameters.BuildList();
            }
            ShowAllParamStructureSetup();
            treeListViewParameters.BuildList();
        }

        /// <summary>
        /// Clearing _waitForDS ends the polling loop started by SendParamDownloadStoreCommand, so
        /// that no timeout error is shown once a result has arrived. When showImage is false the
        /// header icon is removed, but the validity state is still recorded.
        /// </summary>
        public void SetDataStorageValidity(bool showImage, bool validity)
        {
            DataStorageValidity = validity == true ? DataStorageState.Valid : DataStorageState.InValid;
            _waitForDS = false;
            if (showImage)
            {
                if (validity)
                {
                    olvColumnDSValue.HeaderImageKey = "valid.png";
                }
                else
                {
                    olvColumnDSValue.HeaderImageKey = "invalid.png";
                }
            }
            else
            {
                olvColumnDSValue.HeaderImageKey = string.Empty;
            }

            // Refresh is posted to the UI thread only once the window handle exists; before that,
            // the new header image is picked up when the tree is first drawn.
            if (this.IsHandleCreated)
            {
                tlpCustom.BeginInvoke(new Action(() =>
                {
                    treeListViewParameters.Refresh();
                }));
            }
        }

        /// <summary>
        /// Removes both IQ tabs and then adds back only the one that matches the behaviour, so any
        /// other value leaves no IQ tab at all; SortTabPages puts the order back and keeps the
        /// user's tab selected where it still exists.
        /// </summary>
        public void SetIQMode(E_IQBEHAVIOR_t iqBehavior)
        {
            var selectedtab = tabControlProcessDataLayout.SelectedTab;
            tabControlProcessDataLayout.TabPages.Remove(tabPageIQDigitalInput);
            tabControlProcessDataLayout.TabPages.Remove(tabPageIQDigitalOutput);

            switch (iqBehavior)
            {
                case E_IQBEHAVIOR_t.DIGITAL_INPUT:
                    tabControlProcessDataLayout.TabPages.Add(tabPageIQDigitalInput);
                    break;
                case E_IQBEHAVIOR_t.DIGITAL_OUTPUT:
                    tabControlProcessDataLayout.TabPages.Add(tabPageIQDigitalOutput);
                    break;
                default:
                    break;
            }
            SortTabPages(selectedtab);
        }
        /// <summary>
        /// The three digital and process-data layout methods share one pattern: remove all three
        /// layout tabs (removing a tab that is absent has no effect), add the single wanted one,
        /// then restore the order and selection.
        /// </summary>
        public void SetDigitalInputLayout()
        {
            var selectedtab = tabControlProcessDataLayout.SelectedTab;
            tabControlProcessDataLayout.TabPages.Remove(tabPageDigitalInput);
            tabControlProcessDataLayout.TabPages.Remove(tabPageDigitalOutput);
            tabControlProcessDataLayout.TabPages.Remove(tabPagePdInOut);
            tabControlProcessDataLayout.TabPages.Add(tabPageDigitalInput);
            SortTabPages(selectedtab);
        }

        public void SetDefaultProcessDataLayout()
        {
            var selectedtab = tabControlProcessDataLayout.SelectedTab;
            tabControlProcessDataLayout.TabPages.Remove(tabPageDigitalInput);
            tabControlProcessDataLayout.TabPages.Remove(tabPageDigitalOutput);
            tabControlProcessDataLayout.TabPages.Remove(tabPagePdInOut);
            tabControlProcessDataLayout.TabPages.Add(tabPagePdInOut);
            SortTabPages(selectedtab);
        }

        public void SetDigitalOutputLayout()
        {
            var selectedtab = tabControlProcessDataLayout.SelectedTab;
            tabControlProcessDataLayout.TabPages.Remove(tabPageDigitalInput);
            tabControlProcessDataLayout.TabPages.Remove(tabPageDigitalOutput);
            tabControlProcessDataLayout.TabPages.Remove(tabPagePdInOut);
            tabControlProcessDataLayout.TabPages.Add(tabPageDigitalOutput);
            SortTabPages(selectedtab);
        }

        /// <summary>
        /// Orders the tab pages by their Tag, which must be a string holding an integer; for
        /// example, tags "2", "0" and "1" end up in the order 0, 1, 2. A missing or non-numeric Tag
        /// makes int.Parse throw.
        /// </summary>
        public void SortTabPages(TabPage selectedTab)
        {
            bool addedSelected = false;

            List<TabPage> pages = new List<TabPage>();

            // The pages are copied into a list first, because the collection is cleared before
            // being refilled in sorted order.
            for (int i = 0; i < tabControlProcessDataLayout.TabPages.Count; i++)
            {
                pages.Add(tabControlProcessDataLayout.TabPages[i]);
            }

            pages.Sort((x, y) =>
            {
                return int.Parse((string)x.Tag).CompareTo(int.Parse((string)y.Tag));
            });

            tabControlProcessDataLayout.TabPages.Clear();

            foreach (var tb in pages)
            {
                tabControlProcessDataLayout.TabPages.Add(tb);
                if (tb == selectedTab)
                    addedSelected = true;
            }

            // The previous tab is selected again only if it was among the pages added back;
            // otherwise the control's own default selection stays.
            if (selectedTab != null)
                if (addedSelected)
                    tabControlProcessDataLayout.SelectedTab = selectedTab;
        }

        /// <summary>
        /// Method for updating Digital Input in the UI.
        /// </summary>
        /// <param name="value">Digital Input</param>
        public void UpdateDigitalInput(byte[] value)
        {
            // Only the values 0 (low text) and 1 (high text) are shown; any larger first byte
            // leaves the label unchanged.
            if (value[0] <= 1)
            {
                string strState = (value[0] == 0 ? SioLowStateText : SioHighStateText);

                // sometimes the application receive a councurrent process data received event form the two communication port
                // simulatanously. in order to protect the UI we execute UI process either in GUI thread or the event managing job thread .
                if (this.InvokeRequired)
                {
                    panelCustomISDUP1.BeginInvoke(new Action(() =>
                    {
                        lblPDinDI.Text = strState;
                    }));
                }
                else
                    panelCustomISDUP1.BeginInvoke(new Action(() =>
                    {
                        lblPDinDI.Text = strState;
                    }));
            }
        }

        /// <summary>
        /// An empty process-data array is ignored here; otherwise the same 0/1 mapping as
        /// UpdateDigitalInput is applied to the IQ label.
        /// </summary>
        public void UpdateIQDigitalInput(byte[] value)
        {
            if (value.Length != 0)
            { 
            if (value[0] <= 1)
            {
                string strState = (value[0] == 0 ? SioLowStateText : SioHighStateText);

                // sometimes the application receive a councurrent process data received event form the two communication port
                // simulatanously. in order to protect the UI we execute UI process either in GUI thread or the event managing job thread .
                if (this.InvokeRequired)
                {
                        panelCustomISDUP1.BeginInvoke(new Action(() =>
                        {
                            lblIQinDI.Text = strState;

                        }));
                }
                else
                        panelCustomISDUP1.BeginInvoke(new Action(() =>
                        {
                            lblIQinDI.Text = strState;
                              
                        }));
                }
            }
        }

        /// <summary>
        /// Method for changing the data layout tab's UI in online mode.
        /// </summary>
        public void SetOnlineMode()
        {
            // The enable change is marshalled to the UI thread when called from a worker thread;
            // SetOfflineMode mirrors this and disables the same item.
            if (this.InvokeRequired)
            {
                toolStripMenu.BeginInvoke(new Action(() =>
                {
                    onTheFlyToolStripMenuItem.Enabled = true;
                }));
            }
            else
                onTheFlyToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Returns true only when there is more than one item to transfer, a device is selected and
        /// its IODD declares block-parameter support; for example, a single item gives false even
        /// on a block-capable device. The IODD model is read only after DeviceSelected is true.
        /// </summary>
        public bool NeedBlockParametrisation(bool write, int itemCount)
        {
            if (itemCount > 1)
                if (_portTabPage.DeviceSelected)
                    if (_portTabPage.IoddModel.DeviceBasicInfo.BlockParameter)
                        return true;

            return false;
        }

        /// <summary>
        /// Method for changing the data layout tab's UI in offline mode.
        /// </summary>
        public void SetOfflineMode()
        {
            if (this.InvokeRequired)
            {
                toolStripMenu.BeginInvoke(new Action(() =>
                {
                    onTheFlyToolStripMenuItem.Enabled = false;
                }));
            }
            else
                onTheFlyToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Highlight the selected parameter menu.
        /// </summary>
        public void ShowMenuStructureSetup()
        {
            // Keeps the two view-mode menu items mutually exclusive; ShowAllParamStructureSetup
            // sets the opposite check states.
            showMenuStructureToolStripMenuItem.Checked = true;
            listAllParameterToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Highlight the selected paramerer show all.
        /// </summary>
        public void ShowAllParamStructureSetup()
        {
            showMenuStructureToolStripMenuItem.Checked = false;
            listAllParameterToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Method for clearing the process data controls on the data layout tab.
        /// </summary>
        public void ClearProcessDataControls()
        {
            // Resets the SIO output choice to low as well as emptying both process-data lists.
            objectListViewPDin.ClearObjects();
            objectListViewPDout.ClearObjects();

            labelPDInValidP1.Text = "-";
            radioButtonPDOutLowP1.Checked = true;
            radioButtonPDOutHighP1.Checked = false;
        }

        /// <summary>
        /// Method for setting the visibility of Data Storage tool strip button, based on the IODD.
        /// </summary>
        public void SetDataStorageComponentsVisibility()
        {
            // With an IODD, both the upload button and the data-storage menu follow the device's
            // declared data-storage support; with no IODD both are left enabled.
            if (_portTabPage.IoddModel != null)
            {
                buttonDSUploadP1.Enabled = _portTabPage.IoddModel.DeviceBasicInfo.DataStorageSupported;
                dataStorageToolStripMenuItem.Enabled = _portTabPage.IoddModel.DeviceBasicInfo.DataStorageSupported;
            }
            else
            {
                buttonDSUploadP1.Enabled = true;
                dataStorageToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Method for showing the Data Storage tool strip button based on the IODD.
        /// </summary>
        public void ShowDataStorageUIComponents(bool deviceSelected)
        {
            dataStorageToolStripMenuItem.Enabled = deviceSelected;
        }

        /// <summary>
        /// This method sends a signal that an offline parameter has been written to the configuration.
        /// </summary>
        public void OfflineParameterWritten()
        {
            // Drops the oldest pending offline change, which matches the order in which
            // StartOfflineParametrisation writes the list; a call on an empty list does nothing.
            if (_offlineChangedObjects.Count > 0)
                _offlineChangedObjects.RemoveAt(0);
        }

        /// <summary>
        /// This method removes all offline changes.
        /// </summary>
        public void ClearOfflineParameters()
        {
            _offlineChangedObjects.Clear();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Checks if the provided forms is already open.
        /// </summary>
        /// <param name="form">Form</param>
        /// <returns>Status</returns>
        private bool FormAlreadyOpen(Form form)
        {
            // Compares by reference against every form the application currently has open.
            FormCollection fc = Application.OpenForms;
            foreach (Form f in fc)
            {
                if (form == f)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Invoke runs synchronously on the UI thread, scrolling the model into view and selecting
        /// it; any exception from the call is swallowed, so a failed refresh does not reach the
        /// caller.
        /// </summary>
        private void RefreshParameter(object model)
        {
            try
            {
                treeListViewParameters.Invoke(new Action(() =>
                {
                    treeListViewParameters.EnsureModelVisible(model);
                    treeListViewParameters.SelectObject(model);
                }));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses the error name from the device's IODD when one is defined for this code pair, and
        /// otherwise falls back to the generic description from Utility. Without a selected device
        /// the IODD is not consulted.
        /// </summary>
        private string GetErrorMessage(byte errorCode, byte additionalCode)
        {
            if (_portTabPage.DeviceSelected)
            {
                var error = _portTabPage.IoddModel.GetError(errorCode, additionalCode);

                if (error != null && error.Name != null)
                    return error.Name.Value;
                else
                    return Utility.GetErrorDescription(errorCode, additionalCode);
            }
            else
                return Utility.GetErrorDescription(errorCode, additionalCode);
        }

        /// <summary>
        /// Enables or disables the whole tool strip, marshalling the change to the UI thread when
        /// needed.
        /// </summary>
        private void ChangeParametrisationViewState(bool enabled)
        {
            if (this.InvokeRequired)
            {
                tableLayoutPanelParamsP1.BeginInvoke(new Action(() =>
                {
                    toolStripMenu.Enabled = enabled;
                }));
            }
            else
                toolStripMenu.Enabled = enabled;
        }

        /// <summary>
        /// Sets the received output process data on the models of matching length.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private bool TrySetProcessDataOut(byte[] stream)
        {
            // Every output model whose datatype length equals the received length takes the value,
            // so several models can be updated by one stream and the list is rebuilt after each
            // match. The return value is true if at least one matched, and false when no device is
            // selected.
            bool readProcessDataOut = false;
            if (_portTabPage.DeviceSelected)
            {
                foreach (var pdOutModel in _processDataOutModels)
                {
                    if (pdOutModel.ProcessDataInOut.Datatype.GetLength() == stream.Length)
                    {
                        pdOutModel.ProcessDataInOut.Datatype.SetRawValue(stream, ReceivedValueType.DeviceValue);
                        objectListViewPDout.BuildList();
                        readProcessDataOut = true;
                    }
                }
            }
            return readProcessDataOut;
        }

        private void StopDataStorageProgressBar()
        {
            // Clearing the flag also makes the wait loop in SendParamDownloadStoreCommand end
            // early without showing its timeout error.
            _waitForDS = false;
            if (this.InvokeRequired)
            {
                toolStripMenu.BeginInvoke(new Action(() =>
                {
                    progressBarDSDownload.Visible = false;
                }));
            }
            else
                progressBarDSDownload.Visible = false;
        }

        private void SendParamDownloadStoreCommand(ushort port)
        {
            // The flag is set before the request is issued, so a result that arrives quickly can
            // clear it before the wait loop starts.
            _waitForDS = true;
            ushort index = 2;
            byte sIndex = 0;
            byte[] data = new byte[] { 0x05 };
            // System command written to index 2, subindex 0, with the single command byte held in
            // data.
            _portTabPage.IsduHandler.AddRequest(new MainWindow.ISDUReq_t(index, sIndex, data, MainWindow.ISDUDirection_t.E_WRITE, MainWindow.ISDUReqType_t.E_SYSTEM_COMMAND));
            _portTabPage.IsduHandler.IssueRequest();
            progressBarDSDownload.Visible = true;
            // Background wait that checks _waitForDS once per second. The check runs while
            // currentMs <= 30000, and currentMs rises to 1000, 2000 and so on before each sleep,
            // so at most 31 sleeps of 1000 ms occur (about 31 seconds). The progress bar is then
            // hidden on the UI thread, and the error box appears only if no result cleared the
            // flag.
            var thread = Task.Factory.StartNew(() =>
            {
                int timeoutMs = 30000;
                int currentMs = 0;
                int step = 1000;
                while (currentMs <= timeoutMs)
                {
                    currentMs += step;
                    if (!_waitForDS) break;
                    Thread.Sleep(step);
                }
                tableLayoutPanel2.BeginInvoke(new Action(() =>
                {
                    progressBarDSDownload.Visible = false;
                    if (_waitForDS) MessageBox.Show("Can't receive the data storage, make sure that the data storage is enabled in the device control tab.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            });
        }
        /// <summary>
        /// Chooses the block-parameter command byte from the direction and the start/end flag, but
        /// always sends it as a write to index 2, subindex 0. The command is only added to the
        /// handler; the caller issues it.
        /// </summary>
        private void SendblockParameterSystemCommand(byte port, ISDUDirection_t e_isdudirection, bool start)
        {
            byte[] data = new byte[1];
            if (e_isdudirection == ISDUDirection_t.E_READ)
            {
                if (start)
                {
                    // BPRDSTART
                    data[0] = 0x01;
                }
                else
                {
                    // BPRDEND
                    data[0] = 0x02;
                }
            }
            else
            {
                if (start)
                {
                    // BPWRSTART
                    data[0] = 0x03;
                }
                else
                {
                    // Any exception while reading the IODD's data-storage support is treated as no
                    // support, so the plain end command is used.
                    bool supportsDs = false;
                    try
                    {
                        supportsDs = _portTabPage.IoddModel != null && _portTabPage.IoddModel.DeviceBasicInfo.DataStorageSupported;
                    }
                    catch
                    {
                        supportsDs = false;
                    }
                    // At the end of a block write, 0x05 replaces the end command 0x04 only when the
                    // setting is on and the device supports data storage.
                    if (MainWindow.ApplicationSettings.UseParamDownloadStore && supportsDs)
                        data[0] = 0x05;
                    else
                        // BPWREND
                        data[0] = 0x04;
                }
            }
            // Added after whatever requests are already queued; StartOfflineParametrisation relies
            // on this to bracket its writes between the start and end commands.
            _portTabPage.IsduHandler.AddRequest(new MainWindow.ISDUReq_t(2, 0x00, data, MainWindow.ISDUDirection_t.E_WRITE, MainWindow.ISDUReqType_t.E_SYSTEM_COMMAND));
        }

        /// <summary>
        /// Gives the whole width of tlpCustom to the custom ISDU column and hides the parameter
        /// read, write and upload buttons with their separators; HideCustomIsdu restores exactly
        /// the opposite state.
        /// </summary>
        private void ShowCustomIsdu()
        {
            tlpCustom.ColumnStyles[1].Width = 100f;
            tlpCustom.ColumnStyles[0].Width = 0f;
            toolStripMenuItemShowCustomIsdu.Checked = true;
            buttonDSUploadP1.Visible = false;
            btnReadAll.Visible = false;
            buttonReadParameter.Visible = false;
            buttonParameterWriteP1.Visible = false;
            toolStripSeparator2.Visible = false;
            toolStripSeparator16.Visible = false;
            toolStripSeparator17.Visible = false;
            toolStripSeparator18.Visible = false;
        }
        private void HideCustomIsdu()
        {
            tlpCustom.ColumnStyles[1].Width = 0f;
            tlpCustom.ColumnStyles[0].Width = 100f;
            toolStripMenuItemShowCustomIsdu.Checked = false;
            buttonDSUploadP1.Visible = true;
            btnReadAll.Visible = true;
            buttonReadParameter.Visible = true;
            buttonParameterWriteP1.Visible = true;
            toolStripSeparator2.Visible = true;
            toolStripSeparator16.Visible = true;
            toolStripSeparator17.Visible = true;
            toolStripSeparator18.Visible = true;
        }

        /// <summary>
        /// Sends 0 on the port when the low option is checked and 1 otherwise; the true argument is
        /// passed to PD_out_set on every call.
        /// </summary>
        private void SetProcessDataOutSIO(ushort port)
        {
            RadioButton button = null;
            button = radioButtonPDOutLowP1;
            if (button != null)
            {
                if (button.Checked)
                {
                    CIW.PD_out_set(_portTabPage.Port, true, new byte[] { 0 });
                }
                else
                {
                    CIW.PD_out_set(_portTabPage.Port, true, new byte[] { 1 });
                }
            }
        }
        /// <summary>
        /// Same 0/1 mapping as the SIO output, taken from the IQ low option and sent through
        /// IQ_out_set.
        /// </summary>
        private void SetIqOutputData()
        {
            if (radioButtonIqLow.Checked)
            {
                CIW.IQ_out_set(_portTabPage.Port, new byte[] { 0 });
            }
            else
            {
                CIW.IQ_out_set(_portTabPage.Port, new byte[] { 1 });
            }
        }

        /// <summary>
        /// Shortcut that always uses a "contains" match.
        /// </summary>
        private void Filter(ObjectListView olv, string txt)
        {
            Filter(olv, txt, 0);
        }

        /// <summary>
        /// Sets the text that the list view should filter on and highlights matches.
        /// </summary>
        /// <param name="txt">This can be an empty string or null, which will clear any filter.</param>
        /// <param name="matchKind">0 = contains, 1 = prefix, 2 = regular expression.</param>
        private void Filter(ObjectListView olv, string txt, int matchKind)
        {
            // A null or empty text leaves filter null, which removes the highlight renderer and
            // clears AdditionalFilter, so every row shows again. An unknown matchKind falls back
            // to "contains".
            TextMatchFilter filter = null;
            if (!String.IsNullOrEmpty(txt))
            {
                switch (matchKind)
                {
                    case 0:
                        filter = TextMatchFilter.Contains(olv, new string[] { txt });
                        break;
                    case 1:
                        filter = TextMatchFilter.Prefix(olv, new string[] { txt });
                        break;
                    case 2:
                        filter = TextMatchFilter.Regex(olv, new string[] { txt });
                        break;
                    default:
                        filter = TextMatchFilter.Contains(olv, new string[] { txt });
                        break;
                }
            }

            if (filter == null)
                olv.DefaultRenderer = null;
            else
                olv.DefaultRenderer = new HighlightTextRenderer(filter);

            // The first column may have its own highlight renderer, which would not use the
            // default renderer, so the filter is also set on it directly.
            HighlightTextRenderer highlightTextRenderer = olv.GetColumn(0).Renderer as HighlightTextRenderer;
            if (highlightTextRenderer != null)
                highlightTextRenderer.Filter = filter;

            olv.AdditionalFilter = filter;
        }

        private void ShowProcessDataINGrid(TableLayoutPanel pd_mainpanel, ObjectListView dgvPDIN)
        {
            // Gives the input column the full width of tlpINOUT; the output and combined views
            // below use 0/100 and 50/50 splits.
            tlpINOUT.ColumnStyles[1].Width = 0f;
            tlpINOUT.ColumnStyles[0].Width = 100f;

            dgvPDIN.Visible = true;
        }

        private void ShowProcessDataOUTGrid()
        {
            tlpINOUT.ColumnStyles[0].Width = 0f;
            tlpINOUT.ColumnStyles[1].Width = 100f;

            objectListViewPDout.Visible = true;
        }

        private void ShowProcessDataINOUT()
        {
            tlpINOUT.ColumnStyles[0].Width = 50f;
            tlpINOUT.ColumnStyles[1].Width = 50f;

            objectListViewPDin.Visible = true;
            objectListViewPDout.Visible = true;
        }

        /// <summary>
        /// Method containing logic for writing preconfigured parameters.
        /// </summary>
        private void StartOfflineParametrisation()
        {
            // Pending offline edits are written in list order. When block parametrisation applies,
            // the writes are wrapped in a block-write start (0x03) and a block-write end (0x04 or
            // 0x05), and only then are all queued requests issued together.
            richTextBoxParametersStatusP1.ResetText();

            if (_offlineChangedObjects.Count > 0)
            {
                bool blockParametrisation = NeedBlockParametrisation(false, _offlineChangedObjects.Count);
                if (blockParametrisation)
                    SendblockParameterSystemCommand((byte)_portTabPage.Port, ISDUDirection_t.E_WRITE, blockParametrisation);

                _isOfflineParametrisation = true;

                // WriteSelected is called with clearFromOffline set to false, because removing
                // entries here would change the list while it is being enumerated. Entries are
                // instead dropped one at a time by OfflineParameterWritten.
                foreach (var parameterModel in _offlineChangedObjects)
                    WriteSelected(parameterModel, false);

                // !blockParametrisation is false here, which selects the end command rather than
                // the start command.
                if (blockParametrisation)
                    SendblockParameterSystemCommand((byte)_portTabPage.Port, ISDUDirection_t.E_WRITE, !blockParametrisation);

                // Clearing the selection before issuing keeps a stale row from staying selected
                // while the requests run.
                treeListViewParameters.SelectedObject = null;
                _portTabPage.IsduHandler.IssueRequests();

            }
        }

        /// <summary>
        /// Adds each model at most once, by reference, so editing the same parameter twice offline
        /// writes it only once later.
        /// </summary>
        private void AddOfflineParameter(object rowObject)
        {
            if (!_offlineChangedObjects.Exists(x => x == rowObject))
                _offlineChangedObjects.Add((AbstractModelBase_t)rowObject);
        }

        /// <summary>
        /// Builds a read request from the model type: whole variables use subindex 0, and items
        /// whose subindex access is denied are read through subindex 0 as the whole parent
        /// variable. Direct-parameter-overlay items get one DPO read per index/subindex pair
        /// returned by DpoHandler instead of a single user request.
        /// </summary>
        private void ReadSelected(object selectedModel)
        {
            ushort index = 0;
            byte sindex = 0;

            bool dpo = false;

            if (selectedModel != null)
            {
                if (selectedModel is VariableModel_t)
                {
                    VariableModel_t model = (VariableModel_t)selectedModel;
                    index = model.Index;
                    sindex = 0x00;
                }
                else if (selectedModel is RecordItemModel_t)
                {
                    RecordItemModel_t model = (RecordItemModel_t)selectedModel;
                    index = model.Index;

                    if (model.GetAccessRights() == Access.SubidexAccessDenied)
                        sindex = 0x00;
                    else if (model.IsDirectParameterOverlayContent)
                    {
                        dpo = true;
                        var requests = DpoHandler.ReadFrom(model);
                        for (int i = 0; i < requests.Count; i++)
                        {
                            _portTabPage.IsduHandler.AddRequest(new ISDUReq_t(requests[i].Item1, (byte)requests[i].Item2, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_DPO));
                        }
                    }
                    else
                        sindex = model.Subindex;
                }
                else if (selectedModel is ArrayItemModel_t)
                {
                    ArrayItemModel_t model = (ArrayItemModel_t)selectedModel;
                    index = model.Index;

                    if (model.GetAccessRights() == Access.SubidexAccessDenied)
                        sindex = 0x00;
                    else
                        sindex = model.Subindex;
                }

                // A direct read replaces any pending offline value for this model, so that value
                // is dropped.
                if (_offlineChangedObjects.Exists(p => p == selectedModel))
                    _offlineChangedObjects.Remove((AbstractModelBase_t)selectedModel);

                // Each model is recorded here, whether it was a normal or a DPO request.
                _parametersReadWrite.Add(selectedModel);

                if (!dpo)
                    _portTabPage.IsduHandler.AddRequest(new ISDUReq_t(index, sindex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST));
            }
            else
            {
                MessageBox.Show("Nothing is selected to read.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WriteSelected(object selectedModel, bool clearFromOffline = true)
        {
            // The 132-byte buffer is replaced by the model's raw value in every typed branch; on
            // the DPO path it is unused, because each DPO request carries its own one-byte
            // payload.
            byte[] data = new byte[132];
            ushort index = 0;
            byte sindex = 0;

            bool dpo = false;

            if (selectedModel != null)
            {
                if (selectedModel is VariableModel_t)
                {
                    VariableModel_t model = (VariableModel_t)selectedModel;
                    index = model.Index;
                    sindex = 0x00;
                    data = model.GetRawValue();
                }
                else if (selectedModel is RecordItemModel_t)
                {
                    RecordItemModel_t model = (RecordItemModel_t)selectedModel;
                    index = model.Index;

                    // When subindex access is denied, the whole parent variable's raw value is
                    // written to subindex 0 instead of the single item.
                    if (model.GetAccessRights() == Access.SubidexAccessDenied)
                    {
                        sindex = 0x00;
                        data = model.GetRawVariableValue();
                    }
                    else if (model.IsDirectParameterOverlayContent)
                    {
                        dpo = true;
                        var requests = DpoHandler.WriteTo(model);
                        for (int i = 0; i < requests.Count; i++)
                           _portTabPage.IsduHandler.AddRequest(new ISDUReq_t(requests[i].Item1, requests[i].Item2, new byte[] { requests[i].Item3 }, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_DPO));
                    }
                    else
                    {
                        sindex = model.Subindex;
                        data = model.GetRawValue();
                    }
                }
                else if (selectedModel is ArrayItemModel_t)
                {
                    ArrayItemModel_t model = (ArrayItemModel_t)selectedModel;
                    index = model.Index;

                    if (model.GetAccessRights() == Access.SubidexAccessDenied)
                    {
                        sindex = 0x00;
                        data = model.GetRawVariableValue();
                    }
                    else
                    {
                        sindex = model.Subindex;
                        data = model.GetRawValue();
                    }
                }
                else if (selectedModel is ButtonModel_t)
                {
                    // Button models write their own index, subindex and raw value without an
                    // access-rights check.
                    ButtonModel_t model = (ButtonModel_t)selectedModel;
                    index = model.Index;
                    sindex = model.Subindex;
                    data = model.GetRawValue();
                }

                // StartOfflineParametrisation passes false so that it does not change
                // _offlineChangedObjects while looping over it; normal writes remove the pending
                // offline entry here.
                if (clearFromOffline && _offlineChangedObjects.Exists(p => p == selectedModel))
                    _offlineChangedObjects.Remove((AbstractModelBase_t)selectedModel);

                _parametersReadWrite.Add(selectedModel);

                if (!dpo)
                    _portTabPage.IsduHandler.AddRequest(new ISDUReq_t(index, sindex, data, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST));
            }
            else
            {
                MessageBox.Show("Nothing is selected to read.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Create <see cref="TextBox"/> control for editable variable value cell value. 
        /// </summary>
        /// <param name="cellRectangle"> The rectangle of the cell of the edited item</param>
        /// <param name="textBoxFont"> Font to be used for TextBox</param>
        /// <param name="defaultValue"> Default value of the text box</param>
        /// <returns> A TextBox instance</returns>
        private TextBox CreateCellTextBox(Rectangle cellRectangle, Font textBoxFont, string defaultValue)
        {
            // Only the font is checked; a null default value is handed to the text box as is.
            if (textBoxFont == null)
                throw new ArgumentNullException("textBoxFont");

            TextBox editTextBox = new TextBox();
            editTextBox.Bounds = cellRectangle;
            editTextBox.Font = textBoxFont;
            editTextBox.BorderStyle = BorderStyle.Fixed3D;
            editTextBox.Text = defaultValue;
            return editTextBox;
        }

        /// <summary>
        /// Create <see cref="ComboBox"/> control for editable variable value cell value and populate it with available single values.
        /// </summary>
        /// <param name="cellRectangle"> The rectangle of the cell of the edited item</param>
        /// <param name="textBoxFont"> Font to be used for ComboBox</param>
        /// <returns> A ComboBox instance</returns>
        private ComboBox CreateCellComboBox(Rectangle cellRectangle, Font textBoxFont, List<SingleValueModel_t> singleValues, string currentValue)
        {
            ComboBox editCombo = new ComboBox();
            editCombo.Bounds = cellRectangle;
            editCombo.Font = textBoxFont;
            editCombo.DropDownStyle = ComboBoxStyle.DropDown;

            for (int i = 0; i < singleValues.Count; i++)
            {
                editCombo.Items.Add(singleValues[i].ToString());
            }

            // Preselects the entry whose text equals the current value ignoring case, for example
            // "ON" matching "On"; when nothing matches, the first entry is selected.
            int selected = singleValues.FindIndex(x => x.ToString().Equals(currentValue.ToString(), StringComparison.OrdinalIgnoreCase));

            if (selected == -1)
                selected = 0;

            // Utility.DropDownWidth is called after the items are added.
            Utility.DropDownWidth(editCombo);

            editCombo.SelectedIndex = selected;
            return editCombo;
        }

        /// <summary>
        /// Indicates if a variable value changed. 
        /// This method checks both initial and edited value against <see cref="System.String.Equals(object)"/>
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool IsValueChanged(object oldValue, object newValue)
        {
            // Two nulls count as unchanged and a null against a non-null counts as changed.
            // Otherwise the string forms are compared ignoring case, so "On" against "ON" is
            // unchanged, while "1" against "01" is changed.
            if (oldValue == null && newValue == null)
            {
                return false;
            }
            else if (oldValue == null && newValue != null)
            {
                return true;
            }
            else if (oldValue != null && newValue == null)
            {
                return true;
            }
            return !oldValue.ToString().Equals(newValue.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        #endregion Private Methods
    }
}

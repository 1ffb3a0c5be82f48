/*
 * Builds and maintains the main window: its constructor, the master selection that decides how
 * many port tabs are shown, the connection settings saved as the default configuration, and the
 * layout toggles for the topology column and the panels on each port. While connected,
 * RefreshUserInterface runs as a polling loop off the UI thread, reading process data, PHY events
 * and the link status on each pass. Results go to the controls through the port tab pages, or
 * through BeginInvoke when they must reach the UI thread. WndProc watches USB arrival and removal
 * messages and rebuilds the port list through a background task that waits on the shared
 * deviceActionCompleted flag. The UpdateUserInterface flag ends both the polling loop and the
 * status-label blinker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.XPath;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.SerialInterface;
using WeifenLuo.WinFormsUI.Docking;
using IO_Link_Control_Tool.Forms;
using IO_Link_Control_Tool.Classes;
using IO_Link_Control_Tool.PortTabPage;
using System.Reflection;

namespace IO_Link_Control_Tool
{
    public partial class MainWindow : Form
    {
        
        #region Private variables
        /// <summary>
        /// Name of the serial port in use; StartPhysicalRemovalTest compares it with the Item1
        /// names of the detected ports, not the Item2 display names shown in the combo box.
        /// </summary>
        string connectedportname = string.Empty;

        /// <summary>
        /// Controls that have been collapsed to a size of 0 (see CollapsibleControl_SizeChanged).
        /// </summary>
        private readonly HashSet<Control> _collapsedControls = new HashSet<Control>();
        #endregion

        #region Constructors

        public MainWindow()
        {

            //register for usb notifications
            UsbNotification.RegisterUsbDeviceNotification(this.Handle);

            // Handle is read on the line above, before the designer controls exist, so the window
            // handle is created ahead of InitializeComponent.
            InitializeComponent();

           
            CompleteInfoMutex = new Mutex();
        }
        #endregion

        #region Private methods

        private void CreateDefaultConnectionConfig()
        {
            ConnectionConfig_t defaultconfig;

            // The connection type comes from the text of the selected combo entry, so the fixed
            // entries "TCP/IP" and "Aardvark" must match the strings added in RefreshSerialPorts.
            if (comboBoxCommPort.SelectedItem != null &&  comboBoxCommPort.SelectedItem.ToString() == "TCP/IP")
            {
                //use the overload and create with ip address
                defaultconfig = new ConnectionConfig_t(comboBoxCommPort.SelectedItem.ToString(), textBoxIPAddress.Text, textBoxIPPort.Text, ControlCycleTime, GUICycleTime, checkBoxInterleave.Checked);
            }
            else if((comboBoxCommPort.SelectedItem != null && comboBoxCommPort.SelectedItem.ToString() == "Aardvark") && comboBoxAardvarkPort.SelectedItem != null)
            {
                // The Aardvark branch is taken only when an Aardvark adapter is also selected;
                // otherwise this falls through to the serial branch, which uses the entry text.
                defaultconfig = new ConnectionConfig_t(comboBoxCommPort.SelectedItem.ToString(), comboBoxAardvarkPort.SelectedItem.ToString(), ControlCycleTime, GUICycleTime, checkBoxInterleave.Checked, comboBoxSPIPolarity.SelectedItem, comboBoxSPIPhase.SelectedItem);
            }
            else
            {
                string selectedPort = string.Empty;

                if (ports != null)
                {
                    // RefreshSerialPorts adds the detected serial ports first, so an index below
                    // ports.Count maps straight into ports. With two serial ports, index 1 gives
                    // ports[1].Item2, while index 3 ("USB-CAN Plus" when Aardvark is not listed)
                    // uses the entry text instead.
                    if (comboBoxCommPort.SelectedIndex < ports.Count)
                    {
                        selectedPort = ports[comboBoxCommPort.SelectedIndex].Item2;
                    }
                    else
                    {
                        selectedPort = comboBoxCommPort.SelectedItem.ToString();
                    }
                }
                
                defaultconfig = new ConnectionConfig_t(selectedPort, ControlCycleTime, GUICycleTime, checkBoxInterleave.Checked);
            }
            
            // The chosen settings are written as a binary file to DefaultConfigPath, replacing any
            // earlier default.
            Classes.Utility.BinarySerialize<ConnectionConfig_t>(defaultconfig, DefaultConfigPath);
        }
        //This methods refreshes the serial ports names and adds it to combobox
        void RefreshSerialPorts()
        {
            // The old selection is saved as text because Items.Clear drops the selection; the text
            // is then looked up again in the rebuilt list.
            string selected = string.Empty;
            
            if (comboBoxCommPort.SelectedItem != null)
            {
                selected = comboBoxCommPort.SelectedItem.ToString();
            }

            comboBoxCommPort.Items.Clear();

            // The detected ports are stored in the ports field, which
            // CreateDefaultConnectionConfig later indexes by combo position, so the order added
            // here must match.
            ports = SI.SerialPortNames_GetDetailed();
            
            foreach (Tuple<String, String> port in ports)
            {
                comboBoxCommPort.Items.Add(port.Item2);
            }

            // The fixed interface entries always follow the serial ports. Aardvark and FTDI
            // entries appear only when their support flags are set.
            comboBoxCommPort.Items.Add("TCP/IP");

            if (_aardwarkeInterfaceSupported)
            {
                comboBoxCommPort.Items.Add("Aardvark");
            }

            comboBoxCommPort.Items.Add("USB-CAN Plus");

            if (_ftdiInterfaceSupported)
            {
                comboBoxCommPort.Items.Add("FTDI USB-SPI");
            }

            comboBoxCommPort.Items.Add("PEAK PCAN-USB");

            if (comboBoxCommPort.Items.Count > 0)
            {
                Utility.DropDownWidth(comboBoxCommPort);
            }

            if (!string.IsNullOrEmpty(selected))
            {
                //Find in the list the previously selected device after the refresh action
                comboBoxCommPort.SelectedItem = selected;
            }
            // If the saved name is no longer listed, for example after its USB adapter was
            // unplugged, nothing is selected and the first entry is chosen instead.
            if (comboBoxCommPort.SelectedItem == null)
            {
                comboBoxCommPort.SelectedIndex = 0;
            }
        }


        void UpdateProcessDataIn(ushort port, byte[] pdin)
        {
            
            // The process data goes to the parametrization form only in Operate or SIO mode. An
            // empty or null buffer skips this part, but the IQ check below still runs.
            if (pdin != null && pdin.Length > 0)
            {            
                if (PortTabPages[port].PortState.InOperate)
                {
                    //Update port properties.
                    PortTabPages[port].ParametrizationForm.ProcessDataInStream.Stream = pdin;
                    if (PortTabPages[port].DeviceSelected)
                    {
                        //Update local iodd model
                        PortTabPages[port].IoddModel.SetProcessDataInData(pdin);
                    }
                    PortTabPages[port].ParametrizationForm.RefreshProcessDataIn();
                }
                else if(PortTabPages[port].PortState.InSIOMode)
                {
                    PortTabPages[port].ParametrizationForm.UpdateDigitalInput(pdin);
                }
            }
            //check only if its on digital input
            if (PortTabPages[port].PortState.IqBehavior == E_IQBEHAVIOR_t.DIGITAL_INPUT)
            {
                //read and update IQ digital input
                byte[] iq_value = new byte[1];
                // The IQ input is read separately from the PD buffer, and the UI is updated only
                // when the call returns 0.
                if (CIW.IQ_in_get(port, ref iq_value) == 0)
                {
                    //message read. Update state and UI.
                    PortTabPages[port].ParametrizationForm.UpdateIQDigitalInput(iq_value);
                }
            }
        }

        void ResetControls()
        {
            // Resets every created port page, including those not currently shown as tabs.
            for (int i = 0; i<PortTabPages.Length; i++)
            {
                PortTabPages[i].ResetControls();
            }
        }


        #region UI Changers
        void RemoveSelectedMaster()
        {
            // Clears the tabs and the topology view, and sets the menu items back to the state
            // with no master selected. The port count goes back to 0, so the polling loop in
            // RefreshUserInterface visits no ports.
            RemovePortPages();
            RefreshTopology(0, "");
            firmwareUpgradeChangeToolStripMenuItem.Enabled = false;
            addMasterToolStripMenuItem1.Enabled = true;
            removeMasterToolStripMenuItem1.Enabled = false;
            importPortConfigurationToolStripMenuItem1.Enabled = true;
            ClearPortFields();            
            SelectedMasterPortNumber = 0;
            ClearDeviceSelectors();

        }

        void AddPortPages(int numofports)
        {
            for(int i = 0; i< numofports; i ++)
            {
                // Adds the first numofports pre-built pages from _tabPages, in order;
                // InitializePortTabPages must have filled them first.
                tabControl.TabPages.Add(_tabPages[i]);
            }
        }

        void RemovePortPages()
        {
            tabControl.TabPages.Clear();
        }

        void FirmwareUpgrade()
        {
            // The dialog receives DisconnectFromMaster so it can end the connection itself.
            // Polling is paused while the modal dialog is open and resumed after it closes.
            FirmwareUpgrade firmware = new FirmwareUpgrade(DisconnectFromMaster);
            UserInterfacePaused = true;          
            firmware.ShowDialog();
            UserInterfacePaused = false;
        }

        void ResizeApp(Boolean big)
        {
            if (big)
            {
                //show topology
                tableLayoutMainHolder.ColumnStyles[0].Width = 220;
                // The window grows by the same 220 pixels that the topology column gains, so the
                // width of the other columns is unchanged.
                this.Size = new Size(this.Size.Width + 220, this.Size.Height);
                showTopologyToolStripMenuItem.Checked = true;
            }
            else
            {
                //hide topology
                tableLayoutMainHolder.ColumnStyles[0].Width = 0;
                // The minimum width is lowered before shrinking, because the form clamps Size to
                // MinimumSize; without this step, an earlier larger minimum could block the
                // 220-pixel reduction.
                this.MinimumSize = new Size(1029, this.Size.Height);
                this.Size = new Size(this.Size.Width - 220, this.Size.Height);
                showTopologyToolStripMenuItem.Checked = false;
            }

        }

        /// <summary>
        /// Under Mono a control whose width or height drops to 0 (a collapsed table row or column)
        /// stays hidden when it grows again; hiding and showing it once more brings it back. The
        /// designer wires this to the controls in the rows and columns that the code collapses.
        /// </summary>
        private void CollapsibleControl_SizeChanged(object sender, EventArgs e)
        {
            Control control = (Control)sender;

            if (control.Width == 0 || control.Height == 0)
            {
                // The HashSet ignores repeated zero-size events, so a control is recorded once per
                // collapse.
                _collapsedControls.Add(control);
            }
            else if (_collapsedControls.Remove(control) && control.Visible)
            {
                control.Visible = false;
                control.Visible = true;
            }
        }
        #endregion

        #region Port events

        void SaveConfiguration()
        {
            System.Windows.Forms.SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Control Tool Configuration file (*.ctcnf)|*.ctcnf";
            sfd.Title = "Save IO-Link Control Tool Configuration";
            sfd.FileName = "default";
            DialogResult result = sfd.ShowDialog();

            // The configuration is written and the title changed only when the dialog is confirmed
            // with a file name; the title shows the name without its folder.
            if (result == System.Windows.Forms.DialogResult.OK && sfd.FileName != "")
            {
                SerializeApplicationConfiguration(sfd.FileName);
                SetConfigurationName(Path.GetFileName(sfd.FileName));
            }
        }

        void OpenConfiguration()
        {
            Boolean disconnected = true;
             CIW.E_CIW_RET error;
            error = CIW.Communication_status(ref disconnected);

            // When the status query itself fails, the master is treated as connected, so no
            // configuration is opened.
            if (error != CIW.E_CIW_RET.OK)
                disconnected = false;

            if (!disconnected)
            {
                MessageBox.Show("Master is already connected, can't open new configuration!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            System.Windows.Forms.OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "Control Tool Configuration file (*.ctcnf)|*.ctcnf";
            sfd.Title = "Open IO-Link Control Tool Configuration";
            sfd.FileName = "";
            string aliasValidDevice = null;
            DialogResult result = sfd.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(sfd.FileName))
            {                
                try
                {
                    // Any exception raised while loading is shown in a message box, leaving the
                    // window open.
                    OpenProject(sfd.FileName,ref aliasValidDevice);   
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Opening the configuration failed. Error message:\n" + ex.Message);
                }
            }
        }

        void SetProcessDataValidityStatus(int port, bool pdvalid, bool operate)
        {
            // The validity marker shows Valid or Invalid only in Operate. In any other state it
            // shows Unkown, whatever pdvalid says.
            if (operate)
            {
                if (pdvalid)
                {
                    PortTabPages[port].UpdateProcessDataInvalidity(PortTabPage.PortTabPage.ValidityStatus.Valid);
                }
                else
                {
                    PortTabPages[port].UpdateProcessDataInvalidity(PortTabPage.PortTabPage.ValidityStatus.Invalid);
                }

            }
            else
            {
                PortTabPages[port].UpdateProcessDataInvalidity(PortTabPage.PortTabPage.ValidityStatus.Unkown);
            }
        }

        void UnpinEventPanels()
        {
            // All MaximumNumberOfPorts pages change, not just the visible ones, so pages added
            // later by a larger master already match the pinned state.
            for (int i = 0; i < MaximumNumberOfPorts; i++)
            {
                PortTabPages[i].HideEventsPanel();
            }
        }

        void PinEventPanels()
        {
            for (int i = 0; i < MaximumNumberOfPorts; i++)
            {
                PortTabPages[i].ShowEventsPanel();
            }
        }

        void UnpinDeviceControlPanels()
        {
            for (int i = 0; i < MaximumNumberOfPorts; i++)
            {
                PortTabPages[i].HideDeviceControlPanel();
            }
        }

        void PinDeviceControlPanels()
        {
            for (int i = 0; i < MaximumNumberOfPorts; i++)
            {
                PortTabPages[i].ShowDeviceControlPanel();
            }
        }
        #endregion

        void SetConfigurationName(string configName)
        {

            // The title holds the entry assembly's major and minor version and the configuration
            // name; version 2.5 with "default.ctcnf" ends in "v2.5 - default.ctcnf".
            this.Text = "SolvoTra GmbH - IO-Link Control Tool (CT) " + string.Format("v{0}.{1}", Assembly.GetEntryAssembly().GetName().Version.Major, Assembly.GetEntryAssembly().GetName().Version.Minor) + " - " + configName;
        }

        void SetEMCTesterMode()
        {
            // EMC_mode is signalled before the disconnect, so it is already set while
            // DisconnectFromMaster runs.
            EMC_mode.Set();
            DisconnectFromMaster();
        }

        void SelectMaster(ushort portNumber)
        {
            //Set the master port number
            SelectedMasterPortNumber = portNumber;

            //Set master display name
            SelectedMasterName = string.Format("IO-Link {0} port master", portNumber.ToString());

            //After master set the master type initialize process data layout
            for (int i = 0; i < portNumber; i++)
            {
                // Only the first portNumber pages are prepared, so PortTabPages must already hold
                // at least that many entries.
                PortTabPages[i].ParametrizationForm.InitializeProcessDataLayout();
                //initialize clonable values for this port
                PortTabPages[i].ParametrizationForm.SetupClonablePorts();
            }

            SetMasterLayout();

        }
        void SetMasterLayout()
        {
            //Add the visible tabpages
            AddPortPages(SelectedMasterPortNumber);
            //refresh the topology display
            RefreshTopology(SelectedMasterPortNumber, SelectedMasterName);

            addMasterToolStripMenuItem1.Enabled = false;
            removeMasterToolStripMenuItem1.Enabled = true;
            toolStripButtonConnect.Enabled = true;
            buttonConnect.Enabled = true;

            // When the first settings row is collapsed to height 0, the connection-settings
            // toolbar button is clicked in code, running its handler, so the connection controls
            // can be reached once a master is chosen.
            if (tableLayoutPanelSettings.RowStyles[0].Height == 0)
            {
                toolStripButtonConnectionSettings.PerformClick();
            }
        }

        void InitializePortTabPages()
        {
            // One page is built for each port up to MaximumNumberOfPorts and placed inside the
            // matching _tabPages entry. Choosing a master only adds or removes these pages and
            // never creates new ones.
            PortTabPages = new PortTabPage.PortTabPage[MaximumNumberOfPorts];

            for (ushort i = 0; i < MaximumNumberOfPorts; i++)
            {
                PortTabPages[i] = new PortTabPage.PortTabPage(i, this);
                //Also add it to our tab pages
                _tabPages[i].Controls.Add(PortTabPages[i]);
            }
        }

        void ConnectionLostCallback()
        {
            // This is called from the polling thread. BeginInvoke runs the disconnect and the
            // message on the UI thread without blocking the caller.
            tableLayoutPanelSettings.BeginInvoke((Action)(() =>
            {
                DisconnectFromMaster();
                MessageBox.Show("Connection lost.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }));
        }

        void BlinkCommunicationLabel()
        {
            // Blinks the status label every 150 ms, after a 500 ms start delay, until
            // UpdateUserInterface is cleared. The colour is read on this thread, and each change
            // is posted to the UI thread.
            Thread.Sleep(500);
            while (UpdateUserInterface)
            {
                if (toolStripStatusLabelMasterStatus.BackColor == Control.DefaultBackColor)
                {
                    statusStrip.BeginInvoke((Action)(() =>
                    {
                        toolStripStatusLabelMasterStatus.BackColor = System.Drawing.Color.LightGreen;
                    }));
                }
                else
                {
                    statusStrip.BeginInvoke((Action)(() =>
                    {
                        toolStripStatusLabelMasterStatus.BackColor = Control.DefaultBackColor;
                    }));
                }
                Thread.Sleep(150);
            }
        }

        void RefreshUserInterface()
        {
            // The array is sized from SelectedMasterPortNumber once, at entry, so the master must
            // be selected before this loop starts.
            byte[][] pdinarray = new byte[SelectedMasterPortNumber][];

            bool pdvalid = false;
            byte errorcount = 0;
            ushort events = 0;


            // This flag keeps both this loop and BlinkCommunicationLabel running; clearing it
            // anywhere stops both.
            UpdateUserInterface = true;
            do
            {
                
                // While paused, as during a firmware upgrade, no calls go to the master, but the
                // loop keeps waiting one GUI cycle per pass.
                if (!UserInterfacePaused)
                {
                    
                    for (ushort port = 0; port < SelectedMasterPortNumber; port++)
                    {
                        //Update PDIn for all ports.

                        if (CIW.PD_in_get(port, ref pdvalid, ref pdinarray[port]) == CIW.E_CIW_RET.OK)
                        {
                            //Update the current process data state on the gui, update the properties of the port it selected
                            try
                            {
                                // Exceptions from the UI update are caught per port, so one
                                // failing port does not stop the loop or the other ports.
                                UpdateProcessDataIn(port, pdinarray[port]);
                                //and based on character(true/false) of communication set our port pdin validity
                                SetProcessDataValidityStatus(port, pdvalid, PortTabPages[port].PortState.InOperate);
                            }
                            catch
                            {
                            }
                        }
                        // The port state is refreshed on every pass, even when reading the process
                        // data failed.
                        _refreshPortState(port);
                    }
               
                    if (DC2228A.PHY_events_get(out errorcount, out events))
                    {
                        MasterPHYEventReadCallback(errorcount, events);
                    }
                    Boolean Connected = false;
                    CIW.E_CIW_RET error;
                    // A true flag from Communication_status, which OpenConfiguration reads as
                    // disconnected, ends the loop after this pass and reports the lost connection.
                    error = CIW.Communication_status(ref Connected);
                    if (error == CIW.E_CIW_RET.OK)
                    {
                        if (Connected)
                        {
                            //connection lost;
                            UpdateUserInterface = false;
                            ConnectionLostCallback();
                        }
                    }
                }
            
                // GUICycleTime sets the pause between passes in milliseconds, so it also sets how
                // fast the display updates.
                Thread.Sleep(GUICycleTime);
            }
            while (UpdateUserInterface);
        }

        #endregion   

        #region Event handlers
        #region callback functions
        protected override void WndProc(ref Message m)
        {
            try
            {
                // The base handler runs first, so normal message processing is not delayed by the
                // port refresh.
                base.WndProc(ref m);

                if (m.Msg == 0x0219) //WM_DEVICECHANGE
                {
                    int wparam = (int)m.WParam;

                    if (wparam == 0x8004) //DBT_DEVICEREMOVECOMPLETE
                    {
                        //finished either connecting or disconnecting.
                        //when any action is not completed, we block refresh: this is both because of the processing in background service applications and to prevent double device call issue on windows. Therefore in other sides refresh is locked with a while.
                        deviceActionCompleted = false;
                        // deviceActionCompleted is false while RefreshPorts starts, so its
                        // background task waits until this method returns and sets the flag again.
                        RefreshPorts();
                        StartPhysicalRemovalTest();
                                              
                    }
                    else if(wparam == 0x8000) //DBT_DEVICEARRIVAL
                    {
                           //finished either connecting or disconnecting.
                        deviceActionCompleted = false;
                        RefreshPorts();
                    }
                }
            }
            catch
            {
                 
            }
            // The flag is set again after every message, including when an exception was caught.
            deviceActionCompleted = true;
        }

        /// <summary>
        /// if device is connected to usb hub while it is already physically disconnected for some reason, 
        /// then also we need to track that it is disconnected in the hubb part while asynchronous state machine can't update it. Therefore do physical remove test.
        /// </summary>
        private void StartPhysicalRemovalTest()
        {

                // Polls the serial port list up to 7 times, 100 ms apart, or about 0.7 s in all.
                // It disconnects on the UI thread as soon as a serial connection's port name
                // disappears, then stops polling.
                Task.Factory.StartNew(() =>
                {
                    for(int i=0;i<7;i++)
                    {
                        List<Tuple<String, string>> currentports = SI.SerialPortNames_GetDetailed();

                        if (cominterface == CIW.E_CIW_CONNECTION_TYPE.SERIAL && (!currentports.Exists(x => x.Item1.Equals(connectedportname))))
                        {
                            tableLayoutPanelSettings.BeginInvoke((Action)(() =>
                            {
                                DisconnectFromMaster();
                            }));
                            break; //exit the for
                        }
                        Thread.Sleep(100);
                    }
                 

                }, TaskCreationOptions.LongRunning);
          
        }


        /// <summary>
        ///  this block repetetive refreshview calls and wait for the windows driver functions to complete. otherwise UI errors. Opening and closing port for example was causing windows 
        ///  to give COM port busy error after refreshing UI before disconnection/connection is finished.
        /// </summary>
        private void RefreshPorts()
        {
            // The task waits for WndProc to finish, then posts RefreshSerialPorts to the UI
            // thread. It clears the flag again afterwards, so the next refresh also waits for the
            // next device message to complete.
            Task.Factory.StartNew(() => {

                while (!deviceActionCompleted) //wait until ok
                    Thread.Sleep(10);

                tableLayoutPanelSettings.BeginInvoke((Action)(() =>
                {
                    RefreshSerialPorts();
                }));

                //after refresh of the view, also reset
                deviceActionCompleted = false;

            }, TaskCreationOptions.LongRunning);
        }
        #endregion
        #region buttons

        private void button1_Click(object sender, EventArgs e)
        {

            if (comboBoxMasterTesterDll.Items.Count > 0)
            {
                String resconnectconfig = "";

                // The text box content is sent to the DLL configuration call, and is replaced by
                // the returned string only when the call returns OK.
                if (CIW.Master_Tester_DLL_Config(richTextBoxConnectionString.Text, ref resconnectconfig) == CIW.E_CIW_RET.OK)
                {
                    richTextBoxConnectionString.Text = resconnectconfig;
                }
            }
        }

        #endregion

        private void comboBoxMasterTesterDll_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The DLL name is read through SelectedIndex, which is assumed to be valid whenever
            // the list has entries.
            if (comboBoxMasterTesterDll.Items.Count > 0)
            {
                //Select the dynamic library that should be used during communication.
                CIW.Master_Tester_DLL_DLL_Selected(comboBoxMasterTesterDll.Items[comboBoxMasterTesterDll.SelectedIndex].ToString());
            }

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SelectMaster(2);
        }

        private void portMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selects a 1-port master.
            SelectMaster(1);
        }

        private void portMasterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Selects a 4-port master.
            SelectMaster(4);
        }

        private void portMasterToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Selects an 8-port master.
            SelectMaster(8);
        }

        private void checkBoxDLLConfiguration_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBoxDLLConfiguration.Checked == true)
            {
                textBoxSelectedConfigurationKey.Enabled = true;
            }
            else
            {
                textBoxSelectedConfigurationKey.Enabled = false;
            }

        }

        private void toolStripStatusLabelMasterInfo_Click(object sender, EventArgs e)
        {
            // MasterInfo is static on MainWindow, so the dialog shows the values from the last
            // update.
            new MasterInfoDialog(MainWindow.MasterInfo).ShowDialog();
        }
        #endregion Event handlers

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Tab pages that are not currently in tabControl are not child controls of the form,
            // so they are disposed here directly.
            if (disposing && _tabPages != null)
            {
                foreach (TabPage tabPage in _tabPages)
                {
                    tabPage.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}

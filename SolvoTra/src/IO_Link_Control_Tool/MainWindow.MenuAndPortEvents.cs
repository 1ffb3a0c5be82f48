/*
 * Handles the main window's menu, toolbar and combo box events and keeps the port tab pages in
 * step with the Master behind the CIW calls. Most menu and button handlers forward to other
 * MainWindow methods such as ConnectToMaster, DisconnectFromMaster or the listener start/stop
 * pair. Others show one settings area at a time by swapping TableLayoutPanel row heights. Port
 * status flows through _refreshPortState, which polls CIW.Status_get, detects entry into and exit
 * from operate, fetches device info through GetCompleteInfo, pulls Data Storage contents and
 * forwards device events. PHY status words arrive in MasterPHYEventReadCallback, which appends to
 * the shared MasterPhyEvents list that the PHY events dialog displays.
 */
using System.Threading;
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading.Tasks;
using SolvoTra.CommunicationInterfaceWrapper;
using WeifenLuo.WinFormsUI.Docking;
using IO_Link_Control_Tool.PortTabPage;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Ionic.Zip;
using SolvoTra.IOLink.IODD.Types;
using IO_Link_Control_Tool.Classes;

using IODD_Catalog;
using IO_Link_Control_Tool;


namespace IO_Link_Control_Tool
{
    public partial class MainWindow : Form
    {
        // This function is called by the "Settings" - "Setting" - "Oberservation"
        private void observerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The role is applied first, so that the parameter lists rebuilt below are built after
            // the change.
            UserMenuSelected(UserRole.Observer);  
            // Only ports of the selected Master are visited. A port whose "list all parameters"
            // option is checked keeps its current list; every other port rebuilds its list.
            for(int port = 0; port < SelectedMasterPortNumber; port++)
            {
                if (!PortTabPages[port].ParametrizationForm.listAllParameterToolStripMenuItem.Checked)
                {
                    PortTabPages[port].ParametrizationForm.InitializeParameters();
                }
            }
        }

        // This function is called by the "Settings" - "Setting" - "Maintenance"
        private void mainitanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserMenuSelected(UserRole.Maintenance);
            for (int port = 0; port < SelectedMasterPortNumber; port++)
            {
                if (!PortTabPages[port].ParametrizationForm.listAllParameterToolStripMenuItem.Checked)
                {
                    PortTabPages[port].ParametrizationForm.InitializeParameters();
                }
            }
        }

        // This function is called by the "Settings" - "Setting" - "Specialist"
        private void specialistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserMenuSelected(UserRole.Specialist);
            for (int port = 0; port < SelectedMasterPortNumber; port++)
            {
                if (!PortTabPages[port].ParametrizationForm.listAllParameterToolStripMenuItem.Checked)
                {
                    PortTabPages[port].ParametrizationForm.InitializeParameters();
                }
            }
        }

        // This function is called by the "Connect" button of the Toolbar
        private void toolStripButtonConnect_Click(object sender, EventArgs e)
        {
            // Both this toolbar button and buttonConnect pass the port count of the currently
            // selected Master to the same connect routine.
            ConnectToMaster(SelectedMasterPortNumber);

        }
        
        // This functions enables or disables the listener
        private void toolStripButtonListener_Click(object sender, EventArgs e)
        {
            // The same flag decides both directions, so one button toggles the listener: active
            // means stop, inactive means start.
            try
            {
                // start or stop listener
                if (SolvoTra.SerialInterface.SI.listenerIsActive)
                {
                    StopListening();
                }
                else
                {
                    StartListening();
                }
            }
            catch
            {
                // Any failure while starting or stopping falls back to stopping, so the listener
                // is not left half-started before the error is reported.
                StopListening();
                MessageBox.Show("Error occured, can't listen from any port!", "Listener Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // This function opens the listener configuration form
        private void configureListenerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The options dialog is opened only while the listener is stopped, so its settings
            // cannot change during a running listen.
            if (!SolvoTra.SerialInterface.SI.listenerIsActive)
            {
                ListenerOptionsForm listenerOptionsForm = new ListenerOptionsForm();
                listenerOptionsForm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Can't configure listener when it is running!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // This function is the same as "Connect"
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            ConnectToMaster(SelectedMasterPortNumber);
        }


        /// <summary>
        /// Menu twin of toolStripButtonListener_Click with the same toggle and fallback logic; only
        /// the error text differs.
        /// </summary>
        private void enableListeningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // start or stop listener
                if (SolvoTra.SerialInterface.SI.listenerIsActive)
                {
                    StopListening();
                }
                else
                {
                    StartListening();
                }
            }
            catch
            {
                StopListening();
                MessageBox.Show("Error occured, can't listen for incoming messages!", "Listener Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            DisconnectFromMaster();
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The application is shut down before the application configuration is written to
            // ApplicationConfigPath.
            CloseApplication();
            ApplicationSettings.CreateApplicationConfiguration(ApplicationConfigPath);
            try
            {
                // Any exception from writing the default connection config is swallowed and does
                // not propagate out of the closing handler.
                CreateDefaultConnectionConfig();
            }
            catch
            {
                ;
            }
        }


        private void treeViewTopology_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // activate the corresponding port tab page

            try
            {
                // Only the names "Port 1" to "Port 8" are tried; the loop index i maps to tab
                // index i - 1.
                for (int i = 1; i < 9; i++)
                {
                    string portString = string.Format("Port {0}", i.ToString());

                    // Either the selected node itself or its direct parent must carry the port
                    // name. For example, a child node under "Port 3" selects tab index 2. A deeper
                    // node whose parent is not a port node matches nothing and leaves the tab
                    // unchanged.
                    if (treeViewTopology.SelectedNode.Text.Equals(portString) || treeViewTopology.SelectedNode.Parent.Text.Equals(portString))
                    {
                        tabControl.SelectedIndex = i - 1;
                        break;
                    }
                }
            }
            catch
            {
                // Do nothing - root was selected
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog();
        }

        private void firmwareUpgradeChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FirmwareUpgrade();
        }

        private void checkPHYEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets the shared MasterPhyEvents list that MasterPHYEventReadCallback
            // fills.
            MasterPHYEvents masterPhyEvents = new MasterPHYEvents(MasterPhyEvents);
            masterPhyEvents.ShowDialog();
            // The status bar indicator is set visible by MasterPHYEventReadCallback and is hidden
            // again once the user has viewed the events.
            toolStripStatusLabelMasterPHYEvent.Visible = false;
        }

        private void comboBoxAardvarkPort_Click(object sender, EventArgs e)
        {
            // The Aardvark port list is refreshed each time the combo box is clicked, so the
            // entries reflect the current state.
            RefreshAardvarkPorts();
        }


        private void licenseKeyManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LicenseKey form = new LicenseKey();
            form.ShowDialog();
        }


        private void toolStripButtonConnectionSettings_Click(object sender, EventArgs e)
        {
            // The row is forced to percent sizing, so the heights below are percentages of the
            // panel. Row 0 holds the connection settings and row 1 takes the rest.
            tableLayoutPanelSettings.RowStyles[0].SizeType = SizeType.Percent;
            // A height above zero means the connection settings are showing, so this click
            // collapses them; otherwise it expands them. DisconnectFromMaster relies on this
            // toggle to reopen the area.
            if (tableLayoutPanelSettings.RowStyles[0].Height > 0f)
            {
                groupBoxConnectionSettings.Visible = false;
                tableLayoutPanelSettings.RowStyles[0].Height = 0f;
                tableLayoutPanelSettings.RowStyles[1].Height = 100f;
            }
            else
            {
                tableLayoutPanelSettings.RowStyles[0].Height = 100f;
                tableLayoutPanelSettings.RowStyles[1].Height = 0f;
                groupBoxConnectionSettings.Visible = true;
                // When the topology view is hidden, the window is resized after the settings area
                // reappears, using the same call that showTopologyToolStripMenuItem_Click makes in
                // that case.
                if (!showTopologyToolStripMenuItem.Checked)
                {
                    ResizeApp(true);
                }
            }
        }

        // Imports a port configuration file into the selected port tab page
        private void importPortConfigurationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Without a selected tab there is no port to import into.
            if (tabControl.SelectedTab == null)
            {
                MessageBox.Show("Port isn't selected!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // portIndex stays 0 only until the parse below succeeds; on any parse failure the
            // method returns before it is used.
            int portIndex = 0;
            try
            {
                // The port number is the last character of the tab page name
                StringBuilder portNumber = new StringBuilder().Append(tabControl.SelectedTab.Name[tabControl.SelectedTab.Name.Length - 1]);
                // Only the last character is read. For example, a tab name ending in "4" gives
                // portIndex 3. A non-digit makes Convert throw, and the catch below returns
                // silently.
                portIndex = Convert.ToInt32(portNumber.ToString()) - 1;
                // A port that is in operate cannot be reconfigured, so the import stops here.
                if (PortTabPages[portIndex].PortState.InOperate)
                {
                    MessageBox.Show("Port is running, can't import new configuration!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch
            {
                return;
            }

            PortTabPageConfig_t portConfig = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Control Tool Port Configuration file (*.pcnf)|*.pcnf";
            openFileDialog.Title = "Open IO-Link Control Tool Port Configuration";
            openFileDialog.FileName = "";
            DialogResult result = openFileDialog.ShowDialog();
            // A cancelled dialog or an empty file name ends the import without a message.
            if (result != DialogResult.OK || openFileDialog.FileName == "")
            {
                return;
            }

            try
            {
                // The .pcnf file is binary-deserialized into a PortTabPageConfig_t and applied to
                // the port. Any deserialization or apply error is shown with its message instead
                // of being thrown.
                portConfig = Utility.BinaryDeserialize<PortTabPageConfig_t>(openFileDialog.FileName);
                ExpandPort(portIndex, portConfig);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Importing the port configuration failed. Error message:\n" + ex.Message);
            }
        }

        private void showTopologyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showTopologyToolStripMenuItem.Checked)
            {
                // The checked state maps directly to the ResizeApp argument: checked passes false
                // and unchecked passes true.
                ResizeApp(false);
            }
            else
            {
                ResizeApp(true);
            }
        }

        private void removeMasterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RemoveSelectedMaster();
        }


        private void comboBoxComInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the first row of the interface panel and hides the second. Any other
            // index shows the second row and fills the Master DLL list.
            if (comboBoxComInterface.SelectedIndex == 0)
            {
                tableLayoutPanelInterfaceTypes.RowStyles[0].Height = 100f;
                tableLayoutPanelInterfaceTypes.RowStyles[1].Height = 0f;
            }
            else
            {
                tableLayoutPanelInterfaceTypes.RowStyles[0].Height = 0f;
                tableLayoutPanelInterfaceTypes.RowStyles[1].Height = 100f;

                // Add dll names to Master dll list
                comboBoxMasterTesterDll.Items.Clear();
                // The search covers only the process's current working directory, not the
                // executable's folder. MasterTesterDllAvailable uses the same search.
                string[] dllFiles = Directory.GetFiles(Directory.GetCurrentDirectory(), "DUT_IF_*.dll");
                foreach (string dll in dllFiles)
                {
                    // Only the part after the last backslash is kept, so the list shows bare file
                    // names such as "DUT_IF_x.dll".
                    string[] pathParts = dll.Split('\\');
                    comboBoxMasterTesterDll.Items.Add(pathParts[pathParts.Length - 1]);
                }

                // Select the first Master dll in list
                if (comboBoxMasterTesterDll.Items.Count > 0)
                {
                    // With no matching DLL the list stays empty and nothing is selected.
                    comboBoxMasterTesterDll.SelectedIndex = 0;
                }
            }
        }

        private void ContinueGUI_Click(object sender, EventArgs e)
        {
            // The paused flag and the two buttons are kept opposite, so exactly one of Continue
            // and Pause is enabled after either click.
            UserInterfacePaused = false;
            toolStripButtonContinueGUI.Enabled = false;
            toolStripButtonPauseGUI.Enabled = true;
        }

        private void PauseGUI_Click(object sender, EventArgs e)
        {
            UserInterfacePaused = true;
            toolStripButtonContinueGUI.Enabled = true;
            toolStripButtonPauseGUI.Enabled = false;
        }

        private void saveConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveConfiguration();
        }

        private void openConfigurationtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenConfiguration();
        }

        private void toolStripButtonSetEMCTesterMode_Click(object sender, EventArgs e)
        {
            SetEMCTesterMode();
        }

        private void setEMCTesterModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetEMCTesterMode();
        }

        private void checkBoxInterleave_CheckedChanged(object sender, EventArgs e)
        {
            textBoxOnRequestBlockLength.Enabled = checkBoxInterleave.Checked;
            textBoxPDSliceLength.Enabled = checkBoxInterleave.Checked;
        }


        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the settings form is closed, so the EMC mode is read only
            // after the user has finished.
            SettingsForm settingsForm = new SettingsForm(this);
            settingsForm.ShowDialog();

            // Adapt certain settings that can be changed while running the program
            for(int port = 0; port < MaximumNumberOfPorts; port++)
            {
                // Every tab page up to MaximumNumberOfPorts is updated, not only the ports of the
                // selected Master.
                PortTabPages[port].SetEmcTestMode(ApplicationSettings.EnableEMCTestMode);
            }
        }

        private void pinDeviceControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's checked state picks between pinning and unpinning the device control
            // panels.
            if (pinDeviceControlToolStripMenuItem.Checked)
            {
                PinDeviceControlPanels();
            }
            else
            {
                UnpinDeviceControlPanels();
            }
        }

        private void pinEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's checked state picks between pinning and unpinning the event panels.
            if (pinEventsToolStripMenuItem.Checked)
            {
                PinEventPanels();
            }
            else
            {
                UnpinEventPanels();
            }
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LTIPLocate locateConfigurationTool = new LTIPLocate();
            locateConfigurationTool.ShowDialog();
        }



        private void comboBoxCommPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows 1 to 4 are all collapsed first, so at most one interface's settings row is
            // visible afterwards. An entry that matches none of the names below leaves all four
            // collapsed.
            tableLayoutPanelComSettings.RowStyles[1].Height = 0;
            tableLayoutPanelComSettings.RowStyles[2].Height = 0;
            tableLayoutPanelComSettings.RowStyles[3].Height = 0;
            tableLayoutPanelComSettings.RowStyles[4].Height = 0;

            if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "TCP/IP")
            {
                tableLayoutPanelComSettings.RowStyles[1].Height = 75f;
            }
            else if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "Aardvark")
            {
                tableLayoutPanelComSettings.RowStyles[2].Height = 112f;
                // Choosing Aardvark also refreshes its port list so the newly shown row has
                // current entries.
                RefreshAardvarkPorts();
            }
            else if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "FTDI USB-SPI")
            {
                tableLayoutPanelComSettings.RowStyles[4].Height = 70f;
            }
            else if(comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "PEAK PCAN-USB")
            {
                tableLayoutPanelComSettings.RowStyles[3].Height = 83f;
            }
        }

        private void MasterPHYEventReadCallback(byte asic, ushort phyEvents)
        {
            // One timestamp is taken for the whole status word, so every event decoded from the
            // same call shares the same time.
            DateTime time = DateTime.Now;

            // Each set bit adds one entry tagged with the ASIC number. For example, phyEvents =
            // 0x0005 sets bits 0x01 and 0x04 and adds an E_OVERTEMP_SHUTDOWN entry followed by an
            // E_UVLOVL entry. Bits are tested from lowest to highest, so entries are appended in
            // that order.
            if ((phyEvents & 0x01) != 0)
            {
                // TOTSF - Thermal overload threshold reached (Master shut off)
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_OVERTEMP_SHUTDOWN, asic));
            }
            if ((phyEvents & 0x02) != 0)
            {
                // TOT1 - Temperature warning threshold reached
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_OVERTEMO_WARNING, asic));
            }
            if ((phyEvents & 0x04) != 0)
            {
                // UVLOVL - Undervoltage mode
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_UVLOVL, asic));
            }
            if ((phyEvents & 0x08) != 0)
            {
                // UVLOVDD - Undervoltage mode
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_UVLOVDD, asic));
            }
            if ((phyEvents & 0x10) != 0)
            {
                // UVVL - VL below undervoltage threshold event
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_UVVDD, asic));
            }
            if ((phyEvents & 0x20) != 0)
            {
                // UVVDD - VDD below undervoltage threshold event
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_0VVDD, asic));
            }
            if ((phyEvents & 0x40) != 0)
            {
                // TOC1L - Overcurrent or short-circuit event switch C/Q on PORTA to PORTD
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_TOC1L, asic));
            }
            if ((phyEvents & 0x80) != 0)
            {
                // TOC2L - Overcurrent or short-circuit event switch C/Q on PORTB to PORTC
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_TOC2L, asic));
            }
            if ((phyEvents & 0x100) != 0)
            {
                // TOC3L - Overcurrent or short-circuit event light indicator B
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_TOC3L, asic));
            }
            if ((phyEvents & 0x200) != 0)
            {
                // TOC4L - Overcurrent or short-circuit event light indicator A
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_TOC4L, asic));
            }
            if ((phyEvents & 0x400) != 0)
            {
                // TOC1CQ - Overcurrent or short-circuit event switch C/Q on PORTA to PORTD
                //          contents of status_C_Q1 register of PQ block
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_TOC1CQ, asic));
            }
            if ((phyEvents & 0x800) != 0)
            {
                // TOC2CQ - Overcurrent or short-circuit event switch C/Q on PORTB to PORTC
                //          contents of status_C_Q2 register of PQ block
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_TOC2CQ, asic));
            }
            if ((phyEvents & 0x1000) != 0)
            {
                // TOC3CQ - Overcurrent or short-circuit event switch C/Q on PORTE to PORTF
                //          contents of status_C_Q3 register of PQ block
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_TOC3CQ, asic));
            }
            if ((phyEvents & 0x2000) != 0)
            {
                // TOC4CQ - Overcurrent or short-circuit event switch CQ on PORTG to PORTH
                //          contents of status_C_Q4 register of PO block
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_TOC4CQ, asic));
            }

            // 0x4000 is the highest bit tested; a set 0x8000 bit adds no entry.
            if ((phyEvents & 0x4000) != 0)
            {
                MasterPhyEvents.Add(new MasterPHYEvents_t(time, E_MASTER_PHY_EVENTS_t.E_PHYEVENTS_LPWRCH1, asic));
            }
            // The indicator is shown on every call, including one where phyEvents is 0 and nothing
            // was added.
            toolStripStatusLabelMasterPHYEvent.Visible = true;
        }

        private void comboBoxCommPort_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            ComboBox combo = sender as ComboBox;

            if (e.Index >= 0)
            {
                // If the item is disabled, we'll paint it in a different colour:
                if (IsDropDownItemDisabled(e.Index))
                {
                    // Items whose index IsDropDownItemDisabled reports as disabled get a plain
                    // window background and grey text, with no selection highlight and no focus
                    // rectangle.
                    e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Window, e.Bounds);
                    e.Graphics.DrawString(combo.Items[e.Index].ToString(), combo.Font, Brushes.LightSlateGray, e.Bounds);
                }
                else
                {
                    e.DrawBackground();
                    // Enabled items use highlight text colour while selected and normal control
                    // text colour otherwise.
                    Brush brush = (e.State & DrawItemState.Selected) > 0 ? System.Drawing.SystemBrushes.HighlightText : System.Drawing.SystemBrushes.ControlText;
                    e.Graphics.DrawString(combo.Items[e.Index].ToString(), combo.Font, brush, e.Bounds);
                    e.DrawFocusRectangle();
                }
            }
        }

        private bool CheckCommunicationInterface(CIW.E_CIW_CONNECTION_TYPE connectionType)
        {
            // The method returns true when connectionType appears anywhere in the supported list
            // and false when the list is empty or does not contain it.
            bool ret = false;

            IEnumerable<CIW.E_CIW_CONNECTION_TYPE> supportedInterfaces = CIW.GetSupportedInterfaces();
            // The loop does not stop at the first match; later entries cannot turn the result back
            // to false.
            foreach(CIW.E_CIW_CONNECTION_TYPE supportedIf in supportedInterfaces)
            {
                if(supportedIf == connectionType)
                {
                    ret = true;
                }
            }

            return ret;

        }

        private bool IsDropDownItemDisabled(int index)
        {
            // Only indices 0 and 1 count as enabled; every index from 2 upward is drawn greyed by
            // comboBoxCommPort_DrawItem.
            return ((index > 1));
        }

        /// <summary>
        /// Check whether there are any Master DLLs available
        /// </summary>
        /// <returns>True if at least on dll was found, false if none was found</returns>
        private bool MasterTesterDllAvailable()
        {
            // This is the same search as in comboBoxComInterface_SelectedIndexChanged, so the
            // answer matches what that list would show.
            string[] dllFiles = Directory.GetFiles(Directory.GetCurrentDirectory(), "DUT_IF_*.dll");
            return (dllFiles.Length != 0);
        }


        private void DeviceFirmwareUpgrade(byte port, IOLinkDeviceDescription_t IODD)
        {
            // Lock the menu while the firmware upgrade is running
            PortTabPages[port].PortState.InFirmwareUpgradeMode = true;

            // The dialog gets this window so it can issue requests for the port.
            DeviceFirmwareUpgrade firmwareUpgrade = new DeviceFirmwareUpgrade(port, IODD, this);
            // Storing the dialog's ISDU read handler in DeviceFirmwareUpgradeCallback routes ISDU
            // read answers to this dialog while it is open.
            DeviceFirmwareUpgradeCallback = firmwareUpgrade.ISDUReadAnswerCallback;

            // ShowDialog blocks until the upgrade dialog closes; only then is the firmware upgrade
            // flag cleared below.
            firmwareUpgrade.ShowDialog();

            // Unlock the menu 
            PortTabPages[port].PortState.InFirmwareUpgradeMode = false;
        }


        private void DisconnectFromMaster()
        {
            // disable event handling
            IsConnected = false;

            // stop the port threads
            try
            {
                // The UI update flag is cleared before the communication is stopped. Any exception
                // from either step is swallowed, so the UI reset below always runs.
                UpdateUserInterface = false;

                // CIW.Communication_stop is the call that the surrounding "stop the port threads"
                // comment refers to.
                CIW.Communication_stop();
            }
            catch { }

            // reset the fail-safe area in the UI
            toolStripStatusLabelMasterInfo.Text = "";

            // change and freeze the master port status
            try
            {
                for (ushort Port = 0; Port < SelectedMasterPortNumber; Port++)
                {
                    // One last status poll per port lets each tab show its final state. Because
                    // the connection is already stopped, this may throw, and the exception is
                    // swallowed.
                    _refreshPortState(Port);
                }
            }
            catch { }

            // enable the connecting the Master area
            buttonConnect.Enabled = true;
            // The connection inputs are re-enabled so that a new connection can be configured and
            // started.
            textBoxIPAddress.Enabled = true;
            textBoxIPPort.Enabled = true;
            toolStripButtonConnect.Enabled = true;
            comboBoxCommPort.Enabled = true;
            findToolStripMenuItem.Enabled = true;
             
            // disable the disconnect port area
            buttonDisconnect.Enabled = false;
            // Disconnect and the runtime-only buttons are disabled, including both Pause and
            // Continue, because they only apply to a live connection.
            toolStripButtonDisconnect.Enabled = false;
            toolStripButtonSetEMCTesterMode.Enabled = false;
            toolStripButtonContinueGUI.Enabled = false;
            toolStripButtonPauseGUI.Enabled = false;

            // enable the configuration settings
            textBoxDLLCycleTime.Enabled = true;
            textBoxGUICycleTime.Enabled = true;
            textBoxInitTimeout.Enabled = true;
            checkBoxInterleave.Enabled = true;
            openConfigurationtoolStripMenuItem.Enabled = true;
            sIOSettingsToolStripMenuItem.Enabled = false;
            // The two fields follow the interleave checkbox, the same rule as
            // checkBoxInterleave_CheckedChanged.
            if (checkBoxInterleave.Checked)
            {
                textBoxOnRequestBlockLength.Enabled = true;
                textBoxPDSliceLength.Enabled = true;
            }
            comboBoxAardvarkPort.Enabled = true;
            comboBoxSPIPolarity.Enabled = true;
            comboBoxSPIPhase.Enabled = true;
            checkBoxShortISDUTelegram.Enabled = true;

            // Each port's UI is switched to the disconnected state. Ports with a selected device
            // also have their value states reset, and their parameter view redrawn.
            for (int Port = 0; Port < SelectedMasterPortNumber; Port++)
            {
                PortTabPages[Port].ChangeUserInterfaceState(false);
                if (PortTabPages[Port].DeviceSelected)
                {
                    PortTabPages[Port].IoddModel.ResetValueStates();
                    PortTabPages[Port].ParametrizationForm.RefreshParameters();
                }
            }

            addMasterToolStripMenuItem1.Enabled = true;
            removeMasterToolStripMenuItem1.Enabled = true;
            // Setting the network address is disabled while no Master is connected.
            setNetworkAddressToolStripMenuItem.Enabled = false;

            // A height of 0 means the connection settings area is collapsed. The simulated click
            // runs toolStripButtonConnectionSettings_Click, which expands it again.
            if (tableLayoutPanelSettings.RowStyles[0].Height == 0f)
            {
                toolStripButtonConnectionSettings.PerformClick();
            }

         
            // The status label is reset to "Not connected" with the default control colour.
            toolStripStatusLabelMasterStatus.Text = "Not connected";
            toolStripStatusLabelMasterStatus.BackColor = SystemColors.Control;
        }
        

        private void GetCompleteInfo(ushort portNumber)
        {
            // The device info is filled by reference from CIW. When the call does not return OK,
            // nothing on the page changes.
            Complete_device_info completeDeviceInfo = new Complete_device_info();

            if (CIW.Connecteddevice_getinfo(portNumber, ref completeDeviceInfo) == CIW.E_CIW_RET.OK)
            {
                // Check if an IODD of this device is available when this device hasn't been selected yet
                if (!PortTabPages[portNumber].DeviceSelected)
                {
                    // The catalog is searched only while no device is selected on the port, so an
                    // already selected device is never replaced.
                    if (IoddCatalog.SearchForDevice(completeDeviceInfo.vendorID, completeDeviceInfo.deviceID, completeDeviceInfo.productID))
                    {
                        // Selecting the device, reading conditional parameters and trying the Data
                        // Storage download are queued through BeginInvoke onto the label's UI
                        // thread, in that order, so the download sees the newly selected device.
                        PortTabPages[portNumber].DeviceControlForm.labelDPDeviceP1.BeginInvoke((MethodInvoker)delegate ()
                        {
                            PortTabPages[portNumber].DeviceControlForm.SelectDevice(false);
                            PortTabPages[portNumber].ParametrizationForm.ReadConditionalParameters();
                            TryDownloadDataStorage(portNumber);
                        });
                    }
                    else
                    {
                        // If no IODD was found, write configuration manually
                        IOLink_configuration iol_cfg = new IOLink_configuration();
                        iol_cfg.e_backup_level = PortTabPages[portNumber].DeviceControlForm.AdvancedPortConfigForm.BackupLevel;    // first check whether data-storage is supported, if this is the case the backup/restore of data storage is possible with this parameter
                        iol_cfg.e_target_mode = PortTabPages[portNumber].DeviceControlForm.AdvancedPortConfigForm.TargetMode;
                        // Without an IODD, the configuration is built from what the device itself
                        // reported. Cycle time and process data lengths are converted through
                        // Utility helpers, and the process data lengths are narrowed to byte.
                        iol_cfg.cycle_time = Utility.CalculateCycleTime(completeDeviceInfo.cycleTime);
                        iol_cfg.pd_in_length = (byte)Utility.CalculateProcessDataLength(completeDeviceInfo.processDataIn);
                        iol_cfg.pd_out_length = (byte)Utility.CalculateProcessDataLength(completeDeviceInfo.processDataOut);
                        iol_cfg.revision_id = completeDeviceInfo.revisionID;
                        iol_cfg.serial_number = completeDeviceInfo.serialNumber;
                        iol_cfg.vendor_id = completeDeviceInfo.vendorID;
                        iol_cfg.device_id = completeDeviceInfo.deviceID;

                        // The return value of IOL_configuration_set is not checked.
                        CIW.IOL_configuration_set(portNumber, iol_cfg);
                    }
                }

                // The IDs and display fields are updated whenever the info read succeeds, whether
                // or not a device was selected or an IODD was found.
                PortTabPages[portNumber].DeviceControlForm.VendorId = completeDeviceInfo.vendorID;
                PortTabPages[portNumber].DeviceControlForm.DeviceId = completeDeviceInfo.deviceID;
                // Vendor ID is shown as four hex digits and device ID as six; for example, vendor
                // 298 shows as "0x012A" and device 4660 as "0x001234". The cycle time gets a " µs"
                // suffix.
                PortTabPages[portNumber].DeviceControlForm.SetDeviceInfo("0x" + (completeDeviceInfo.vendorID).ToString("X4"),"0x" + ((completeDeviceInfo.deviceID)).ToString("X6"), completeDeviceInfo.productID, completeDeviceInfo.serialNumber, completeDeviceInfo.vendorName, completeDeviceInfo.productName, Utility.CalculateCycleTime(completeDeviceInfo.cycleTime).ToString("### ###") + " µs", Utility.GetRevisionString(completeDeviceInfo.revisionID));

            }
        }


        private void TryDownloadDataStorage(ushort portNumber)
        {
            // Download Data Storage data from connected device and apply it to the UI
            if (PortTabPages[portNumber].DeviceSelected)
            {
                // The nested checks guard the DeviceBasicInfo access; the download starts only
                // when a device is selected, has an IODD model and reports Data Storage support.
                if (PortTabPages[portNumber].IoddModel != null)
                {
                    if (PortTabPages[portNumber].IoddModel.DeviceBasicInfo != null)
                    {
                        if (PortTabPages[portNumber].IoddModel.DeviceBasicInfo.DataStorageSupported == true)
                        {
                            // The read runs on a thread-pool task, so the caller is not blocked
                            // while waiting for the device.
                            Task.Factory.StartNew(() =>
                            {
                                UInt16 sizeInByte = 0;
                                bool uploadRequested = false;
                                byte[] buffer = null;

                                try
                                {
                                    // If the call leaves buffer null, buffer.Length throws, and
                                    // the empty catch below ends the task quietly.
                                    if (CIW.Datastorage_get(portNumber, ref buffer, ref sizeInByte, ref uploadRequested) == CIW.E_CIW_RET.OK)
                                    {
                                        // An empty buffer skips applying data, but the validity
                                        // flag below is still set.
                                        if (buffer.Length != 0)
                                        {
                                            // DeviceSelected is checked again inside the task
                                            // because the selection can change between scheduling
                                            // the task and running it.
                                            if (PortTabPages[portNumber].DeviceSelected)
                                            {
                                                PortTabPages[portNumber].IoddModel.SetDataStorageData(buffer, uploadRequested);
                                            }



                                        }

                                        // enable data storage buttons and indicate validity (this refreshes the list, so after the data)
                                        PortTabPages[portNumber].ParametrizationForm.SetDataStorageValidity(true, uploadRequested);
                                    }
                                }
                                catch
                                {
                                    // Cannot read from device or interpret the buffer
                                }
                            });
                        }
                    }
                }
            }
        }

        private void _refreshPortState(ushort port)
        {
            // These locals are all filled by reference from one CIW.Status_get call; the initial
            // values only apply if the call leaves them untouched.
            byte EventFlag = 0;
            bool DataStorageUploadReq = false;
            SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_PORTFAULT e_portFault = SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_PORTFAULT.NOFAULT;
            bool isFree = false;
            bool isInOperate = false;

            // The return code of Status_get is not checked, so a failed call leaves the defaults,
            // which read as not in operate, not free and no fault.
            CIW.Status_get(port, ref EventFlag, ref DataStorageUploadReq, ref e_portFault, ref isFree, ref isInOperate);

            PortTabPage.PortTabPage port_tab_page = PortTabPages[port];

            // Stop showing "New Events" in cycles after EventAcknowledge was called
            if (port_tab_page.PortState.EventAcknowledge == true)
            {
                // After an event acknowledge, every poll counts up. Once the counter passes 10,
                // the acknowledge flag is cleared; starting from 0, that is the 11th poll. The
                // counter itself is not reset here.
                port_tab_page.PortState.EventCounter++;
                if (port_tab_page.PortState.EventCounter > 10)
                {
                    port_tab_page.PortState.EventAcknowledge = false;
                }
            }

            // Status
            if (isInOperate == true)
            {
                // In operate shows "Yes"; otherwise a free port shows "Ready" and any other port
                // "No". The fault value is passed on in every case.
                port_tab_page.SetPortStateLabels("Yes", e_portFault);
            }
            else
            {
                if (isFree == true)
                {
                    port_tab_page.SetPortStateLabels("Ready", e_portFault);
                }
                else
                {
                    port_tab_page.SetPortStateLabels("No", e_portFault);
                }
            }


            // Comparing the stored state with the new one detects edges. A change to operate
            // fetches the device info, and the switch to IO-Link mode is queued onto the UI
            // thread.
            if (PortTabPages[port].PortState.InOperate == false && isInOperate == true)
            {
                port_tab_page.PortState.IsWakeUp = false;
                GetCompleteInfo(port);
                // This switch always goes through BeginInvoke, while the leaving-operate branch
                // below calls directly when already on the UI thread.
                port_tab_page.DeviceControlForm.groupBoxConnectedDeviceStateP1.BeginInvoke((MethodInvoker)delegate { port_tab_page.ChangeUserInterfaceState(SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE.IOLINK); });
            }
            else if (PortTabPages[port].PortState.InOperate == true && isInOperate == false)
            {
                port_tab_page.PortState.IsWakeUp = false;
                
                // InvokeRequired is MainWindow's; the direct call is used when polling already
                // runs on the window's thread.
                if (InvokeRequired)
                { 
                    port_tab_page.DeviceControlForm.groupBoxConnectedDeviceStateP1.BeginInvoke((MethodInvoker)delegate { port_tab_page.ChangeUserInterfaceState(SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE.IOLINK_NOTOPERATE); });
                }
                else
                {
                    port_tab_page.ChangeUserInterfaceState(SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE.IOLINK_NOTOPERATE);
                }
            }


            // The stored state is updated only after both edge checks, so each transition triggers
            // its handling exactly once.
            PortTabPages[port].PortState.InOperate = isInOperate;


            // Check for data to be downloaded from data storage
            if (DataStorageUploadReq)
            {
                // This is the same download as in TryDownloadDataStorage, but it runs
                // synchronously and is triggered by the Master's upload request flag instead of by
                // device selection.
                UInt16 sizeInByte = 0;
                bool uploadRequested = false;
                byte[] buffer = null;

                // A null buffer would make buffer.Length throw, and nothing in this method catches
                // it.
                if (CIW.Datastorage_get(port, ref buffer, ref sizeInByte, ref uploadRequested) == CIW.E_CIW_RET.OK)
                {
                    if (buffer.Length != 0)
                    {
                        if (PortTabPages[port].DeviceSelected)
                        {
                            PortTabPages[port].IoddModel.SetDataStorageData(buffer, uploadRequested);
                        }
                    }

                    // enable data storage buttons and indicate validity (this refreshes the list, so after the data)
                    PortTabPages[port].ParametrizationForm.SetDataStorageValidity(true, uploadRequested);
                }
            }

            // A non-zero event flag means events are waiting; they are read only in that case.
            if (EventFlag > 0)
            {
                // read event from CIW
                Event[] iolEvents = null;
                if (CIW.Events_get(port, ref iolEvents) == CIW.E_CIW_RET.OK)
                {
                    for (int i = 0; i < iolEvents.Length; i++)
                    {
                        // The last argument is the number of events still to come. For example,
                        // three events are passed with 2, 1 and 0, so the last one carries 0.
                        EventReadCallback(port, (byte)iolEvents[i].e_instance, (byte)iolEvents[i].e_mode, (byte)iolEvents[i].e_type, (byte)iolEvents[i].e_origin, iolEvents[i].event_code, (byte)(iolEvents.Length - i - 1));
                    }
                }
            }
        }


        private void GetIPInfo()
        {
            // These values are passed by reference to IPSettings_Get, which fills them before they
            // go to the IPSettings dialog.
            bool GPOn = false;
            byte[] PortEnabled = new byte[4];
            byte[] GroupEnabled = new byte[6];
            bool connected = true;

            // Both a failed status call and a reported connection lead to the same "Connection
            // problems." message.
            if (CIW.Communication_status(ref connected) == CIW.E_CIW_RET.OK)
            {
                // The IP settings are read and shown only when CIW reports connected as false.
                if (!connected)
                {
                    // If IPSettings_Get returns false, an error is shown instead of the dialog.
                    if (SolvoTra.SerialInterface.SI.IPSettings_Get(ref GPOn, ref PortEnabled, ref GroupEnabled))
                    {
                        IPSettings IPSettings = new IPSettings(GPOn, PortEnabled, GroupEnabled);
                        IPSettings.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("Can't read the IP settings from the Master", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Connection problems.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Connection problems.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}

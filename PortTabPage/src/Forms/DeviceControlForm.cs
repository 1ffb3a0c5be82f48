/*
 * Drives one port's device panel: the user picks a device description, configures the port and
 * switches it between inactive, digital input, digital output and IO-Link modes. Each action goes
 * through the owning PortTabPage, which supplies the port number, the device selector, the
 * process-data form and the shared per-port flags in Properties. The static SerialInterface then
 * receives the process-data lengths, the configuration and the operating mode. selectDeviceP1
 * fills the labels and lengths from the chosen description, while OperateP1 and changePortState
 * send SetCnfPar before SetOperatingMode and then match the buttons, state label and topology node
 * to the new mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

using System.Resources;
using CT;
using static CT.SerialInterface;
using CT_ClassLibrary;
using BrightIdeasSoftware;
using IODD_PARSER_V2;

namespace PortTabPage.Forms
{
    public partial class DeviceControlForm : DockContent
    {
        /// <summary>
        /// Owner of this panel; every method reads the port index, deviceSelectorP1,
        /// parameterPDForm and Properties through it, so it must be set before any handler runs.
        /// </summary>
        PortTabPage _portTabPage;

        public DeviceControlForm(PortTabPage portTabPage)
        {
            // Controls must exist before any other method touches them, so the designer setup runs
            // before the owner is stored.
            InitializeComponent();
            _portTabPage = portTabPage;
        }

      
        #region Device P1 connection Management

        /// <summary>
        /// Last data storage activation state and download enable that OperateP1 sent, kept public
        /// so other code can read what was applied; changePortState does not update them.
        /// </summary>
        public E_DSACTIVATIONSTATE_t _e_dsactivationstate;
        public E_DSENABLE_t _e_dsdownloadenable;

        private void buttonSelectDeviceP1_Click(object sender, EventArgs e)
        {
            // Opens the selector dialog because show defaults to true.
            selectDeviceP1();
        }

        /// <summary>
        /// With show true the selector dialog is opened modally and the result is applied; with
        /// show false the selector's current state is applied without a dialog and without filling
        /// default variable values. When a device is selected, the labels, image, parameter views,
        /// process-data lengths, topology node, LT selection and firmware menu follow it. Otherwise
        /// every one of these is reset and the selector is replaced by a fresh instance.
        /// </summary>
        public void selectDeviceP1(bool show = true)
        {
            if (show)
            {
                // ShowDialog blocks until the selector closes, so DeviceSelected below reflects
                // the user's choice.
                _portTabPage.deviceSelectorP1.ShowDialog();
                // Old process-data rows are removed only when the dialog was shown, before the new
                // device fills them.
                _portTabPage.parameterPDForm.objectListViewPDin.ClearObjects();
                _portTabPage.parameterPDForm.objectListViewPDout.ClearObjects();

            }
          


            if (_portTabPage.deviceSelectorP1.DeviceSelected)
            {
                // The product name comes from the selected variant, while the image below always
                // uses variant 0's symbol.
                labelDPDeviceP1.Text = _portTabPage.deviceSelectorP1.Basic.device_variants[_portTabPage.deviceSelectorP1.SelectedDeviceVariant].ProductName;
                labelDPIOLRevP1.Text = _portTabPage.deviceSelectorP1.Basic.iolinkversion;
                labelDPRevP1.Text = _portTabPage.deviceSelectorP1.Basic.Bitrate;
                // SIO is a string in the description, so only the exact text "true" yields a tick;
                // any other value, including "True", shows a cross.
                labelDPSIOP1.Text = (_portTabPage.deviceSelectorP1.Basic.SIO == "true") ? "✓" : "✕";
                labelDPMinCTP1.Text = _portTabPage.deviceSelectorP1.Basic.mincycletime + " µs";
                labelDPSPDUP1.Text = (_portTabPage.deviceSelectorP1.Properties.spdu == true) ? "✓" : "✕";
                labelDPDSP1.Text = (_portTabPage.deviceSelectorP1.Properties.ds == true) ? "✓" : "✕";
                // Passes the device's data storage flag so the parameter form can adapt its data
                // storage section.
                _portTabPage.parameterPDForm.DSParameters(_portTabPage.deviceSelectorP1.Properties.ds);
                try
                {
                    // The image path is the selector's directory plus the variant 0 symbol file
                    // name; a missing file or unreadable image throws and is swallowed by the
                    // empty catch, leaving the picture and row height as they were.
                    using (FileStream file = new FileStream(_portTabPage.deviceSelectorP1.DirectoryPath + "\\" + _portTabPage.deviceSelectorP1.Basic.device_variants[0].deviceSymbol, FileMode.Open, FileAccess.Read))
                    {
                        // The image is copied into a new Bitmap so the file stream can be closed
                        // while the picture box keeps a usable image.
                        using (Image img = Image.FromStream(file))
                        {
                            pictureBoxDevicePort1.Image = new Bitmap(img);
                        }
                    }

                    // Row 3 holds the picture box; the load handler collapses it to 0, and it is
                    // reopened to 150 only after an image loads.
                    tableLayoutPanel40.RowStyles[3].Height = 150;

                }
                catch
                {

                }
                //For clearing previously stored Device data
                _portTabPage.parameterPDForm.ClearPdStream(true);
                // Old offline parameter values are cleared before the new device's menus are
                // built.
                _portTabPage.parameterPDForm.ClearOfflineParameters();

               // Defaults are loaded only when the user picked through the dialog, so a show false
               // call keeps values already in the selector.
               if(show) _portTabPage.deviceSelectorP1.FillVariableValueWithDefaultData();
                _portTabPage.parameterPDForm.initProcessDataPX();
                // The menu checkbox chooses between the user menu roots and the full parameter
                // list.
                if (!_portTabPage.parameterPDForm.listAllParameterToolStripMenuItem.Checked)
                {
                    _portTabPage.parameterPDForm.SetRoots(_portTabPage.Properties._menuSet.User);
                }
                else
                {
                    _portTabPage.parameterPDForm.ConstructAllParameter();
                }

                // Descriptions at IO-Link version 1.00 or 1.01 have their data storage
                // invalidated; any other version has its data storage values reset instead.
                if (_portTabPage.deviceSelectorP1.IOLVersion == "1.00" || _portTabPage.deviceSelectorP1.IOLVersion == "1.01")
                {
                    _portTabPage.deviceSelectorP1.IODD.InvalidateDS();
                }
                else
                {
                    _portTabPage.deviceSelectorP1.IODD.ResetDSValues();
                }
                //------Initial Setting---------
                ushort PDint = 0;
                // Both lengths start at 0 and stay 0 if the lookup below throws, for example when
                // there is no process data entry.
                ushort PDout = 0;
                try
                {
                    // Rounds the bit length up to whole bytes: 12 bits gives (12 + 7) / 8 = 2
                    // bytes, 8 bits gives 1, 0 bits gives 0.
                    PDint = (ushort)((_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                }
                catch { }
                try
                {
                    PDout = (ushort)((_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                }
                catch { }
                // The byte lengths are sent to the interface as soon as the device is chosen,
                // before any operating mode is set.
                CT.SerialInterface.SetPDLength(_portTabPage.port, PDint, PDout);
                try
                {
                    // The topology tree is expected as root, master, one node per port, with the
                    // device name in the port's first child; if that shape is absent the update is
                    // skipped.
                    _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[_portTabPage.port].Nodes[0].Text = _portTabPage.deviceSelectorP1.Basic.device_variants[_portTabPage.deviceSelectorP1.SelectedDeviceVariant].ProductName;
                    _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[_portTabPage.port].Nodes[0].ForeColor = Color.MidnightBlue;
                }
                catch { }

                //Logic for LT Detection
                if (_portTabPage.deviceSelectorP1.Basic.DeviceID == "65538" || _portTabPage.deviceSelectorP1.Basic.DeviceID == "65539")
                {
                    // Any earlier LT selection on this port is undone before the new one, so the
                    // port is never selected twice.
                    if (_portTabPage.Properties._LTSelected[_portTabPage.port])
                    {
                        _portTabPage.Properties.deselectLTDevice((int)_portTabPage.port);
                    }
                  

                    // Of the two matching device IDs, "65538" selects with true and "65539" with
                    // false.
                    if (_portTabPage.deviceSelectorP1.Basic.DeviceID == "65538")
                    {
                        _portTabPage.Properties.selectLTDevice((int)_portTabPage.port,true);
                    }
                    else
                    {
                        _portTabPage.Properties.selectLTDevice((int)_portTabPage.port,false);
                    }
                }
                else
                {
                    // A device outside both IDs clears any LT selection left by a previous device.
                    if (_portTabPage.Properties._LTSelected[_portTabPage.port])
                    {
                        _portTabPage.Properties.deselectLTDevice((int)_portTabPage.port);
                    }
                }

                //--Logic for Upgrade Firmware menu Item
                if (_portTabPage.deviceSelectorP1.Direct_parameter_page.VendorID[1] == 0x1 && _portTabPage.deviceSelectorP1.Direct_parameter_page.VendorID[0] == 0xF)
                {
                    // The firmware menu item is enabled only when both the vendor ID bytes and the
                    // device ID bytes match the exact pattern checked here; every other device
                    // disables it, so the item follows the latest selection.
                    if (_portTabPage.deviceSelectorP1.Direct_parameter_page.DeviceID[2] == 5 && _portTabPage.deviceSelectorP1.Direct_parameter_page.DeviceID[1] == 0 && _portTabPage.deviceSelectorP1.Direct_parameter_page.DeviceID[0] == 1)
                    {
                        _portTabPage.Properties.upgradeDeviceFirmwareToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        _portTabPage.Properties.upgradeDeviceFirmwareToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    _portTabPage.Properties.upgradeDeviceFirmwareToolStripMenuItem.Enabled = false;
                }

            }
            else
            {
                // No device chosen: every parameter label goes back to the "-" placeholder.
                labelDPDeviceP1.Text = "-";
                labelDPIOLRevP1.Text = "-";
                labelDPRevP1.Text = "-";
                labelDPSIOP1.Text = "-";
                labelDPMinCTP1.Text = "-";
                labelDPSPDUP1.Text = "-";
                labelDPDSP1.Text = "-";
                pictureBoxDevicePort1.Image = null;
                // Collapses the picture row again, as on load.
                tableLayoutPanel40.RowStyles[3].Height = 0;
                _portTabPage.parameterPDForm.comboBoxPDCollectionP1.Items.Clear();
                _portTabPage.parameterPDForm.InitializeProcessDataLayout();
                try
                {
                    // Same tree path as above; the placeholder text and grey color mark the port
                    // as having no device.
                    _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[_portTabPage.port].Nodes[0].Text = "Device isn't selected";
                    _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[_portTabPage.port].Nodes[0].ForeColor = Color.DimGray;
                }
                catch { }
                // Called without checking _LTSelected, unlike the selected branch.
                _portTabPage.Properties.deselectLTDevice((int)_portTabPage.port);
                _portTabPage.parameterPDForm.buttonPlotPDP1.Enabled = false;
                _portTabPage.parameterPDForm.buttonSendPDOutP1.Enabled = false;
                // A fresh selector replaces the old one, so later reads of deviceSelectorP1 see no
                // device and none of its data.
                _portTabPage.deviceSelectorP1 = new FormDeviceSelector();
                
                 // With no device, the data storage section is set up as if the device supports
                 // data storage.
                 _portTabPage.parameterPDForm.DSParameters(true);
                //For clearing previously stored Device data
                _portTabPage.parameterPDForm.ClearPdStream(true);
                _portTabPage.parameterPDForm.ClearOfflineParameters();
                // When the full list was on, the menu structure is rebuilt before the roots are
                // reset.
                if (_portTabPage.parameterPDForm.listAllParameterToolStripMenuItem.Checked)
                {
                    _portTabPage.parameterPDForm.ShowMenuStructureSetup();
                }
                _portTabPage.parameterPDForm.SetRoots();
            }
            // Runs for both branches: while the interface is operating in automatic stream mode,
            // the stream settings are recalculated as if the port were inactive.
            if (SerialInterface.IsOperating)
            {
                if (SerialInterface.E_PDSTREAMCONFIG_MODE == E_PDSTREAMCONFIG_MODE_t.E_PDSTREAMCONFIG_MODE_AUTO)
                {
                    _portTabPage.parameterPDForm.calcPDSettings(_portTabPage.port, E_OPERATINGMODE_t.E_OPERATINGMODE_INACTIVE);
                }
            }
        }

        #endregion Device P1 connection Management

        #region Operation for system 1
        private void buttonChangeStateP1ON_Click(object sender, EventArgs e)
        {
            switchONPort();
        }

        private void switchONPort()
        {
            // The port is switched first, then the flag is set and a 32-byte zeroed output is
            // written so no old output values remain.
            SerialInterface.SwitchONPort(_portTabPage.port);
            _portTabPage.Properties._pdInSIOOn[_portTabPage.port] = true;
            SerialInterface.SetPDOut(_portTabPage.port, new byte[32]);
        }

        private void buttonChangeStateP1OFF_Click(object sender, EventArgs e)
        {
            switchOFFPort();
        }

        private void switchOFFPort()
        {
            // Mirrors switchONPort but clears the flag; process data output is zeroed in both
            // cases.
            SerialInterface.SwitchOFFPort(_portTabPage.port);
            _portTabPage.Properties._pdInSIOOn[_portTabPage.port] = false;
            SerialInterface.SetPDOut(_portTabPage.port, new byte[32]);   
          
        }

        private void buttonChangeStateP1_Click(object sender, EventArgs e)
        {
            // If a call arrives off the UI thread, the work is posted to the UI thread with
            // BeginInvoke, because OperateP1 reads and changes controls.
            if (InvokeRequired)
            {
                tableLayoutPanel1.BeginInvoke(new Action(() =>
                {
                    OperateP1();
                }));
            }
            else 
            {
                OperateP1();
            }
        }

        /// <summary>
        /// Starts IO-Link operation from the combo box and text box values and does nothing unless
        /// the interface is operating. Identity, lengths and version come from the selected device,
        /// or from zero and "-" placeholders with version 0x11 when none is selected. Configuration
        /// and lengths are sent first, then the buttons are disabled, the wake-up state is recorded
        /// and the operating mode is set last.
        /// </summary>
        public void OperateP1()
        {
            if (SerialInterface.IsOperating)
            {
                // The mode list index is shifted by 3 into the enum, so FIXEDMODE at index 0
                // becomes value 3 and SCANMODE at index 1 becomes 4; with no selection the index
                // is -1, giving 2.
                E_OPERATINGMODE_t e_OPERATINGMODE_t = (E_OPERATINGMODE_t)(comboBoxDCOpmodeP1.SelectedIndex + 3);
                // The other combo boxes map by index straight to their enums, so the item order in
                // the designer must match the enum order.
                E_PORTCYCLE_t e_PORTCYCLE_t = (E_PORTCYCLE_t)comboBoxDCPortCycleP1.SelectedIndex;
                E_INSPECTIONLEVEL_t e_INSPECTIONLEVEL_t = (E_INSPECTIONLEVEL_t)comboBoxDCInspectionLevelP1.SelectedIndex;
                E_DSACTIVATIONSTATE_t e_DSACTIVATIONSTATE_t = (E_DSACTIVATIONSTATE_t)comboBoxDCDSActStateP1.SelectedIndex;
                E_DSENABLE_t e_DSUPLOADENALBE_t = (E_DSENABLE_t)comboBoxDCDSUploadEnP1.SelectedIndex;
                E_DSENABLE_t e_DSDOWNLOADENABLE_t = (E_DSENABLE_t)comboBoxDCDSDownloadEnP1.SelectedIndex;

                _e_dsactivationstate = e_DSACTIVATIONSTATE_t;
                _e_dsdownloadenable = e_DSDOWNLOADENABLE_t;

                uint ui_CYCLETIME_t;

                try
                {
                    // An empty or non-numeric text, including the "-" set by ResetControls, throws
                    // and is caught, giving a cycle time of 0.
                    ui_CYCLETIME_t = Convert.ToUInt32(textBoxDCCycleTimeP1.Text);
                }
                catch
                {
                    ui_CYCLETIME_t = 0;
                }

                // An LT-selected port always uses type compatible inspection, whatever the combo
                // box shows.
                if (_portTabPage.Properties._LTSelected[_portTabPage.port])
                {
                    e_INSPECTIONLEVEL_t = E_INSPECTIONLEVEL_t.E_INSPECTIONLEVEL_TYPECOMP;
                }
   
                ushort uw_VENDORID_t;
                uint ui_DEVICEID_t;
                string str_SERIALNUMBER_t;
                ushort ui_PDIN_t = 0;
                ushort ui_PDOUT_t = 0;
                byte ui_IOLVersion;
                if (_portTabPage.deviceSelectorP1.DeviceSelected)
                {
                    ui_PDIN_t = 0;
                    ui_PDOUT_t = 0;
                    try
                    {
                        // Same rounding as selectDeviceP1, recalculated here so the lengths match
                        // the current selector.
                        ui_PDIN_t = (ushort)((_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                    }
                    catch { }
                    try
                    {
                        ui_PDOUT_t = (ushort)((_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                    }
                    catch { }
                    // Unlike the lengths, these conversions are not wrapped, so an empty or
                    // non-numeric ID in the description throws from here.
                    uw_VENDORID_t = Convert.ToUInt16(_portTabPage.deviceSelectorP1.Basic.VendorID);
                    ui_DEVICEID_t = Convert.ToUInt32(_portTabPage.deviceSelectorP1.Basic.DeviceID);

                    // Standard variable index 21 supplies the serial number; a null current value
                    // is replaced by "-" in the variable itself, so the placeholder stays on the
                    // device data after this call.
                    if (_portTabPage.deviceSelectorP1.GetV11StdVariableByIndexes(21) != null)
                    {
                        if (_portTabPage.deviceSelectorP1.GetV11StdVariableByIndexes(21).std_variable.data_type.simpledatatypet.currentValue == null)
                        {
                            _portTabPage.deviceSelectorP1.GetV11StdVariableByIndexes(21).std_variable.data_type.simpledatatypet.currentValue = "-";
                        }
                        str_SERIALNUMBER_t = (string)_portTabPage.deviceSelectorP1.GetV11StdVariableByIndexes(21).std_variable.data_type.simpledatatypet.currentValue;
                    }
                    else {
                        str_SERIALNUMBER_t = "-";
                    }

                    // Only the exact string "1.00" gives 0x10; every other version string,
                    // including "1.01", gives 0x11.
                    ui_IOLVersion = (byte)((_portTabPage.deviceSelectorP1.Basic.iolinkversion == "1.00") ? 0x10 : 0x11);

                    uint minCycleTime = Convert.ToUInt32(_portTabPage.deviceSelectorP1.Basic.mincycletime);

                    // The requested cycle time is raised to the device minimum, never lowered:
                    // entering 500 for a device with minimum 1000 sends 1000, and an unparsed 0
                    // also becomes the minimum.
                    if (minCycleTime > ui_CYCLETIME_t) ui_CYCLETIME_t = minCycleTime;
                }
                else
                {
                    uw_VENDORID_t = 0;
                    ui_DEVICEID_t = 0;
                    str_SERIALNUMBER_t = "-";
                    ui_PDIN_t = 0;
                    ui_PDOUT_t = 0;
                    ui_IOLVersion = 0x11;// default iolversion = 1.1

                }

                // SIO and DI modes override the device lengths with one output byte or one input
                // byte respectively.
                if (e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_SIO)
                {
                    ui_PDOUT_t = 1;
                }
                if (e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_DI)
                {
                    ui_PDIN_t = 1;
                }

                // Lengths are set before the stream settings are recalculated and before
                // SetCnfPar, so both see the new values.
                SerialInterface.SetPDLength(_portTabPage.port, ui_PDIN_t, ui_PDOUT_t);
                if (SerialInterface.E_PDSTREAMCONFIG_MODE == E_PDSTREAMCONFIG_MODE_t.E_PDSTREAMCONFIG_MODE_AUTO)
                {
                    _portTabPage.parameterPDForm.calcPDSettings(_portTabPage.port, e_OPERATINGMODE_t);
                }
                CT.SerialInterface.SetCnfPar(_portTabPage.port, e_OPERATINGMODE_t, e_PORTCYCLE_t, e_INSPECTIONLEVEL_t, e_DSACTIVATIONSTATE_t, e_DSDOWNLOADENABLE_t, e_DSUPLOADENALBE_t, ui_CYCLETIME_t, uw_VENDORID_t, ui_DEVICEID_t, str_SERIALNUMBER_t, ui_PDIN_t, ui_PDOUT_t, ui_IOLVersion);
                // Every mode button is disabled while the port wakes up; changePortState with the
                // inactive mode re-enables them.
                buttonChangeStateP1Inactive.Enabled = false;
                buttonChangeStateP1DI.Enabled = false;
                buttonChangeStateP1DO.Enabled = false;
                buttonChangeStateP1.Enabled = false;

                // Marks this port as waking up and restarts its wake-up timer at 0 in the shared
                // Properties arrays.
                _portTabPage.Properties._isWakeUp[_portTabPage.port]  = true;
                _portTabPage.Properties._wakeUpTimer[_portTabPage.port]  = 0;
                
                _portTabPage.Properties._pdInSIOOn[_portTabPage.port]  = false;
                labelP1State.Text = "IO-Link (Wakeup)";
                SetStateTreeView(_portTabPage.port, E_PORTSTATE_t.E_PORTSTATE_IOL);
                // The operating mode is sent last, after the configuration it relies on.
                SerialInterface.SetOperatingMode(_portTabPage.port, e_OPERATINGMODE_t);
                
            }
        }

        /// <summary>
        /// Writes the port state into the second child of port p's tree node, with a fixed font and
        /// a color per state. Inactive, DI, DO and IOL each get their own text. Every other state,
        /// such as a confirmed IO-Link state, shows plain "IO-Link" in green.
        /// </summary>
        public void SetStateTreeView(ushort p, E_PORTSTATE_t portstate)
        {
            if (portstate == E_PORTSTATE_t.E_PORTSTATE_INACTIVE)
            {
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.DimGray;
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "Inactive";
            }
            else if (portstate == E_PORTSTATE_t.E_PORTSTATE_DI)
            {
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.DodgerBlue;
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "Digital input (DI)";
            }
            else if (portstate == E_PORTSTATE_t.E_PORTSTATE_DO)
            {
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.Red;
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "Digital output (DO)";
            }
            else if (portstate == E_PORTSTATE_t.E_PORTSTATE_IOL)
            {
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.Green;
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "IO-Link (Wakeup)";
            }
            else
            {
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.Green;
                _portTabPage.Properties.treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "IO-Link";
            }
        }

        public void buttonChangeStateP1Inactive_Click(object sender, EventArgs e)
        {
            changePortState(E_OPERATINGMODE_t.E_OPERATINGMODE_INACTIVE); 
        }

        /// <summary>
        /// Moves the port into the given mode with fixed configuration values: scan port cycle, no
        /// inspection check, cycle time 0 and an empty serial number. With a device selected, its
        /// vendor and device IDs, IO-Link version and the three data storage combo box values
        /// replace the defaults. The SIO mode gives one output byte and DI one input byte. After
        /// sending lengths and configuration, the method updates buttons, labels and the tree for
        /// the mode, sets the operating mode and then syncs the output radio buttons.
        /// </summary>
        private void changePortState(E_OPERATINGMODE_t e_OPERATINGMODE_t)
        {
            E_OPERATINGMODE_t e_OPERATINGMODE_pm = e_OPERATINGMODE_t;
            E_PORTCYCLE_t e_PORTCYCLE_pm = E_PORTCYCLE_t.E_PORTCYCLE_SCAN;
            E_INSPECTIONLEVEL_t e_INSPECTIONLEVEL_pm = E_INSPECTIONLEVEL_t.E_INSPECTIONLEVEL_NOCHECK;
            E_DSACTIVATIONSTATE_t e_DSACTIVATIONSTATE_pm = E_DSACTIVATIONSTATE_t.E_DSACTIVATIONSTATE_DSDISABLED;
            E_DSENABLE_t e_DSUPLOADENALBE_pm = E_DSENABLE_t.E_DSENABLE_ENABLE;
            E_DSENABLE_t e_DSDOWNLOADENABLE_pm = E_DSENABLE_t.E_DSENABLE_ENABLE;
            uint ui_CYCLETIME_pm = 0;
            ushort uw_VENDORID_pm = 0;
            uint ui_DEVICEID_pm = 0;
            string str_SERIALNUMBER_pm = "";
            ushort ui_PDIN_pm = 0;
            ushort ui_PDOUT_pm = 0;
            byte ui_IOLVersion = 0x11;

            // The selector and combo boxes are gathered into locals so the null checks below cover
            // each of them.
            FormDeviceSelector fds = null;
            ComboBox dsactstate = null;
            ComboBox dsuploaden = null;
            ComboBox dsdownloaden = null;
            

             fds = _portTabPage.deviceSelectorP1;
             dsactstate = comboBoxDCDSActStateP1;
             dsuploaden = comboBoxDCDSUploadEnP1;
             dsdownloaden = comboBoxDCDSDownloadEnP1;
           

            if (fds != null && fds.DeviceSelected)
            {
                
               
                uw_VENDORID_pm = Convert.ToUInt16(fds.Basic.VendorID);
                ui_DEVICEID_pm = Convert.ToUInt32(fds.Basic.DeviceID);


                // Same version mapping as OperateP1: only "1.00" gives 0x10.
                ui_IOLVersion = (byte)((fds.Basic.iolinkversion == "1.00") ? 0x10 : 0x11);

                if (dsactstate != null)
                {
                    e_DSACTIVATIONSTATE_pm = (E_DSACTIVATIONSTATE_t)dsactstate.SelectedIndex;
                }
                if (dsuploaden != null)
                {
                    e_DSUPLOADENALBE_pm = (E_DSENABLE_t)dsuploaden.SelectedIndex;
                }
                if (dsdownloaden != null)
                {
                    e_DSDOWNLOADENABLE_pm = (E_DSENABLE_t)dsdownloaden.SelectedIndex;
                }
                
             
                
            }

            if (e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_SIO)
            {
                ui_PDOUT_pm = 1;
                ui_PDIN_pm = 0;
                // SIO and DI both set the per-port flag and switch the matching output or input
                // view on the parameter form; every other mode clears the flag and both views.
                _portTabPage.Properties._pdInSIOOn[_portTabPage.port] = true;
                _portTabPage.parameterPDForm.SetDO(true);
            }
            else if (e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_DI)
            {
                ui_PDOUT_pm = 0;
                ui_PDIN_pm = 1;
                _portTabPage.Properties._pdInSIOOn[_portTabPage.port] = true;
                _portTabPage.parameterPDForm.SetDI(true);
            }
            else
            {
                _portTabPage.Properties._pdInSIOOn[_portTabPage.port] = false;
                _portTabPage.parameterPDForm.SetDO(false);
                _portTabPage.parameterPDForm.SetDI(false);
            }

            E_SIO_DI_SENSORTYPE_t ssio3di;
            E_SIO_DO_SENSORTYPE_t ssio3do;

            bool fPushPull = false;
            // Outputs are zeroed before the lengths change, so no old bytes reach the port in the
            // new mode.
            SerialInterface.SetPDOut(_portTabPage.port, new byte[32]); //Set All PDOut to 0
            SerialInterface.SetPDLength(_portTabPage.port, ui_PDIN_pm, ui_PDOUT_pm);
            if (SerialInterface.E_PDSTREAMCONFIG_MODE == E_PDSTREAMCONFIG_MODE_t.E_PDSTREAMCONFIG_MODE_AUTO)
            {
                _portTabPage.parameterPDForm.calcPDSettings(_portTabPage.port, e_OPERATINGMODE_t);
            }
            if ((e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_DI || e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_SIO))
            {
                // For DI and SIO, sensor type settings for this port are sent only when the
                // settings select that master.
                if (_portTabPage.Properties._settings.IsMaximMasterSelected)
                {
                    ssio3di = _portTabPage.Properties._settings.MaximDISettings[_portTabPage.port];
                    ssio3do = _portTabPage.Properties._settings.MaximDOSettings[_portTabPage.port];
                    SerialInterface.SetSensorTypeSIO(_portTabPage.port, ssio3di, ssio3do);
                }
            }
            SerialInterface.SetCnfPar(_portTabPage.port, e_OPERATINGMODE_pm, e_PORTCYCLE_pm, e_INSPECTIONLEVEL_pm, e_DSACTIVATIONSTATE_pm, e_DSDOWNLOADENABLE_pm, e_DSUPLOADENALBE_pm, ui_CYCLETIME_pm, uw_VENDORID_pm, ui_DEVICEID_pm, str_SERIALNUMBER_pm, ui_PDIN_pm, ui_PDOUT_pm, ui_IOLVersion);
            if (e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_INACTIVE)
            {
                // When the operate label reads "Yes", only the Inactive button is enabled, and the
                // stream, offline mode, state label, tree and select button are left unchanged.
                if (labelDSOP1.Text != "Yes")
                {
                    buttonChangeStateP1Inactive.Enabled = true;
                    buttonChangeStateP1DI.Enabled = true;
                    buttonChangeStateP1DO.Enabled = true;
                    buttonChangeStateP1.Enabled = true;
                    _portTabPage.parameterPDForm.ClearPdStream(false);
                    _portTabPage.parameterPDForm.SetOfflineMode();
                    labelP1State.Text = "Inactive";
                    SetStateTreeView(_portTabPage.port, E_PORTSTATE_t.E_PORTSTATE_INACTIVE);
                    buttonSelectDeviceP1.Enabled = true;
                }
                else
                {
                    buttonChangeStateP1Inactive.Enabled = true;
                    buttonChangeStateP1DI.Enabled = false;
                    buttonChangeStateP1DO.Enabled = false;
                    buttonChangeStateP1.Enabled = false;
                }
                // Going inactive with a device selected resets its parameters and data storage
                // values and refreshes the menu.
                if (_portTabPage.deviceSelectorP1.DeviceSelected)
                {
                    _portTabPage.deviceSelectorP1.IODD.ResetParameters();
                    _portTabPage.deviceSelectorP1.IODD.ResetDSValues();
                    _portTabPage.parameterPDForm.RefreshMenu();

                }
            }
            else if (e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_DI)
            {
                buttonChangeStateP1Inactive.Enabled = true;
                buttonChangeStateP1DI.Enabled = false;
                buttonChangeStateP1DO.Enabled = false;
                // In DI mode the IO-Link button stays enabled, so the port can go from DI straight
                // to IO-Link; in DO mode only Inactive is available.
                buttonChangeStateP1.Enabled = true;
                _portTabPage.parameterPDForm.SetOfflineMode();
                labelP1State.Text = "Digital input (DI)";
                SetStateTreeView(_portTabPage.port, E_PORTSTATE_t.E_PORTSTATE_DI);

            }
            else if (e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_SIO)
            {
                buttonChangeStateP1Inactive.Enabled = true;
                buttonChangeStateP1DI.Enabled = false;
                buttonChangeStateP1DO.Enabled = false;
                buttonChangeStateP1.Enabled = false;
                _portTabPage.parameterPDForm.SetOfflineMode();
                labelP1State.Text = "Digital output (DO)";
                SetStateTreeView(_portTabPage.port, E_PORTSTATE_t.E_PORTSTATE_DO);
            }
            else
            {
                buttonChangeStateP1Inactive.Enabled = false;
                buttonChangeStateP1DI.Enabled = false;
                buttonChangeStateP1DO.Enabled = false;
                buttonChangeStateP1.Enabled = false;
                // Any mode other than inactive, DI or SIO disables every button and puts the
                // parameter form online.
                _portTabPage.parameterPDForm.SetOnlineMode();
                labelP1State.Text = "IO-Link (Wakeup)";
                SetStateTreeView(_portTabPage.port, E_PORTSTATE_t.E_PORTSTATE_IOL);
            }

            // The mode is sent after the configuration and UI updates, matching the order in
            // OperateP1.
            SerialInterface.SetOperatingMode(_portTabPage.port, e_OPERATINGMODE_pm);
            if (e_OPERATINGMODE_t == E_OPERATINGMODE_t.E_OPERATINGMODE_SIO)
            {
                setPDOutControl(true);
            }
            else
            {
                setPDOutControl(false);
            }
            
        }

        /// <summary>
        /// With pdout true, the first byte of the port's current output is shown on the radio
        /// buttons: 0x00 checks Low, any other value checks High, and a null or empty array checks
        /// Low. With pdout false nothing changes.
        /// </summary>
        public void setPDOutControl(bool pdout)
        {
            Button PDOutInvalid = null;
            Button PDOutValid = null;
            Panel tlpPDOutRaw = null;
            Button buttonSendRaw = null;
            Button sendButton = null;
            RadioButton rbLow = null;
            RadioButton rbHigh = null;

            PDOutInvalid = _portTabPage.parameterPDForm.buttonPDOutInValidP1;
            PDOutValid = _portTabPage.parameterPDForm.buttonPDOutValidP1; 
            buttonSendRaw = _portTabPage.parameterPDForm.buttonSendPDOutP1Raw;
            sendButton = _portTabPage.parameterPDForm.buttonSendPDOutP1;
            rbLow = _portTabPage.parameterPDForm.radioButtonPDOutLowP1;
            rbHigh = _portTabPage.parameterPDForm.radioButtonPDOutHighP1;
            tlpPDOutRaw = _portTabPage.parameterPDForm.tlpP1Raw;

            if (pdout)
            {
                byte[] pd = CT.SerialInterface.GetPDOut(_portTabPage.port);
                
                    if (pd != null && pd.Length > 0)
                    {
                        if (pd[0] == 0x00)
                        {
                            rbLow.Checked = true;
                        }
                        else
                        {
                            rbHigh.Checked = true;
                        }
                    }
                    else
                    {
                        rbLow.Checked = true;

                    }
            }
        }

        private void buttonChangeStateP1DO_Click(object sender, EventArgs e)
        {
  
            // Cancel leaves the port unchanged; OK proceeds.
            if (MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            // The DO button uses the SIO operating mode.
            changePortState(E_OPERATINGMODE_t.E_OPERATINGMODE_SIO);
        }

        private void buttonChangeStateP1DI_Click(object sender, EventArgs e)
        {
            changePortState(E_OPERATINGMODE_t.E_OPERATINGMODE_DI);
        }

        #endregion Operation for system 1
        
        #region Utility_Functions
        /// <summary>
        /// Sets every combo box to its first item and the cycle time text to "-", which OperateP1
        /// reads as 0; each box needs at least one item, which the designer provides.
        /// </summary>
        public void ResetControls()
        {
            comboBoxDCOpmodeP1.SelectedIndex = 0;
            comboBoxDCPortCycleP1.SelectedIndex = 0;
            comboBoxDCInspectionLevelP1.SelectedIndex = 0;
            comboBoxDCDSActStateP1.SelectedIndex = 0;
            comboBoxDCDSDownloadEnP1.SelectedIndex = 0;
            comboBoxDCDSUploadEnP1.SelectedIndex = 0;
            textBoxDCCycleTimeP1.Text = "-";
        }

        /// <summary>
        /// Puts the "-" placeholder on all seven device parameter labels.
        /// </summary>
        public void ClearLabels()
        {
            ClearDeviceParameters(labelDPDeviceP1, labelDPIOLRevP1,
                labelDPRevP1, labelDPSIOP1, labelDPMinCTP1, labelDPSPDUP1, labelDPDSP1);
        }

        /// <summary>
        /// Same as ResetControls for the combo boxes, but the cycle time text is set to its default
        /// instead of "-".
        /// </summary>
        public void ClearComboboxes()
        {
            ClearDeviceConfig(comboBoxDCOpmodeP1,
                comboBoxDCPortCycleP1, comboBoxDCInspectionLevelP1, comboBoxDCDSActStateP1,
                comboBoxDCDSDownloadEnP1, comboBoxDCDSUploadEnP1, textBoxDCCycleTimeP1);
        }
        /// <summary>
        /// Setting SelectedIndex to 0 throws on an empty combo box, so each must already contain
        /// items.
        /// </summary>
        private void ClearDeviceConfig(ComboBox c1, ComboBox c2, ComboBox c3, ComboBox c4, ComboBox c5, ComboBox c6, TextBox t1)
        {
            c1.SelectedIndex = 0;
            c2.SelectedIndex = 0;
            c3.SelectedIndex = 0;
            c4.SelectedIndex = 0;
            c5.SelectedIndex = 0;
            c6.SelectedIndex = 0;
            t1.ResetText();
        }
        private void ClearDeviceParameters(Label l1, Label l2, Label l3, Label l4, Label l5, Label l6, Label l7)
        {
            l1.Text = "-";
            l2.Text = "-";
            l3.Text = "-";
            l4.Text = "-";
            l5.Text = "-";
            l6.Text = "-";
            l7.Text = "-";
        }

        private void DeviceControlForm_Load(object sender, EventArgs e)
        {
            // Row 3 holds the device picture and stays collapsed until selectDeviceP1 loads an
            // image.
            tableLayoutPanel40.RowStyles[3].Height = 0;
        }

      
        #endregion Utility_Functions
    }
}

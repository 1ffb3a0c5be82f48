/*
 * Connects the main window to an IO-Link master through the CIW wrapper and handles what follows
 * from the connection. ConnectToMaster maps the selected interface to a connection type and builds
 * a connection string for that type. It then clamps the timing fields and calls
 * Communication_start; on success it matches the port tabs to the master's reported port count,
 * locks the settings controls and starts the refresh tasks. EventReadCallback turns raw event
 * fields into rows and acknowledges device events at the end of a batch.
 * SerializeApplicationConfiguration and OpenProject write and restore the same SaveConfig_t;
 * OpenProject calls SelectMaster before ExpandPort fills each saved port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;



// External DLLs
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.IOLink.IODD;
using SolvoTra.IOLink.IODD.Models;
using SolvoTra.IOLink.IODD.Types;
using IO_Link_Control_Tool.Classes;

namespace IO_Link_Control_Tool
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Reads the connection controls, starts communication and switches the window into the
        /// connected state. A failed validation shows a message box and returns without calling
        /// Communication_start.
        /// </summary>
        void ConnectToMaster(ushort numberOfPorts)
        {
            // -1 marks that no Aardvark device number could be read; it is passed on unchanged in
            // the Aardvark connection string.
            int aardvarkPort = -1;

            try
            {
                // The first two characters of the selected entry are read as the device number,
                // e.g. an entry starting "03" gives 3. No selection (SelectedIndex -1), a shorter
                // entry or non-digit characters throw. The catch then keeps -1 and skips the
                // in-use check below.
                aardvarkPort = int.Parse(comboBoxAardvarkPort.Items[comboBoxAardvarkPort.SelectedIndex].ToString().Substring(0, 2));

                // An Aardvark entry without the text "Available" counts as busy, and the
                // connection is refused before anything else changes.
                if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "Aardvark"
                    && !comboBoxAardvarkPort.Items[comboBoxAardvarkPort.SelectedIndex].ToString().Contains("Available"))
                {
                    MessageBox.Show("Aardvark device is in use!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch
            {
                aardvarkPort = -1;
            }

            licenseKeyManagerToolStripMenuItem.Enabled = true;

            // SERIAL is the fallback. It stays in place when the comm-port text matches none of
            // the names below, or when a missing selection throws inside the try.
            cominterface = CIW.E_CIW_CONNECTION_TYPE.SERIAL;

            try
            {
                // Index 0 of the interface selector lets the comm-port list decide the type; any
                // other index selects the Master-Tester DLL whatever the comm-port list shows.
                if ((int)comboBoxComInterface.SelectedIndex == 0)
                {
                    if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "TCP/IP")
                    {
                        cominterface = CIW.E_CIW_CONNECTION_TYPE.TCPIP;
                        licenseKeyManagerToolStripMenuItem.Enabled = true;
                    }
                    else if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "Aardvark")
                    {
                        cominterface = CIW.E_CIW_CONNECTION_TYPE.AARDVARK;
                    }
                    else if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "USB-CAN Plus")
                    {
                        cominterface = CIW.E_CIW_CONNECTION_TYPE.USB_CAN_PLUS;
                    }
                    else if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "FTDI USB-SPI")
                    {
                        cominterface = CIW.E_CIW_CONNECTION_TYPE.FTDI_USB_SPI;
                    }
                    else if (comboBoxCommPort.Items[comboBoxCommPort.SelectedIndex].ToString() == "PEAK PCAN-USB")
                    {
                        cominterface = CIW.E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB;
                    }
                }
                else
                {
                    cominterface = CIW.E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL;
                }
            }
            catch
            {
            }

            string connectionString = string.Empty;
            int requestId = 0;
            int answerId = 0;

            if (cominterface == CIW.E_CIW_CONNECTION_TYPE.SERIAL)
            {
                // The selected index is used directly as an index into this.ports, and Item1 of
                // that entry is the connection string. Indices below ports.Count denote serial
                // ports, as the checks further down also assume.
                connectionString = this.ports[comboBoxCommPort.SelectedIndex].Item1;
            }
            else if (cominterface == CIW.E_CIW_CONNECTION_TYPE.TCPIP)
            {
                // Produces "address:port", with all spaces removed from the address text but not
                // from the port text.
                connectionString = string.Format("{0}:{1}", textBoxIPAddress.Text.Replace(" ", string.Empty), textBoxIPPort.Text);
            }
            else if (cominterface == CIW.E_CIW_CONNECTION_TYPE.FTDI_USB_SPI)
            {
                if (this.ComboBoxFtdiInterfaces.SelectedItem != null)
                {
                    // Interfaces are enumerated again and matched against the same "Description
                    // [Type]" text that RefreshFtdiInterfaces put into the combo box, using an
                    // ordinal comparison; the first match wins.
                    var interfaceCopy = CIW.GetInterfaces(CIW.E_CIW_CONNECTION_TYPE.FTDI_USB_SPI);
                    string selectedItem = this.ComboBoxFtdiInterfaces.SelectedItem.ToString();

                    SolvoTra.SerialInterface.Classes.FtdiInterface selectedInterface = null;

                    foreach (SolvoTra.SerialInterface.Classes.AbstractCommunicationInterface intf in interfaceCopy)
                    {
                        var ftdiInterface = intf as SolvoTra.SerialInterface.Classes.FtdiInterface;
                        if (ftdiInterface != null)
                        {
                            string buildString = string.Format("{0} [{1}]", ftdiInterface.Description, ftdiInterface.Type);
                            if (buildString.Equals(selectedItem, StringComparison.Ordinal))
                            {
                                selectedInterface = ftdiInterface;
                                break;
                            }
                        }
                    }

                    if (selectedInterface != null)
                    {
                        // The matched device's LocationId, as decimal text, becomes the connection
                        // string. If the device is gone since the list was filled, there is no
                        // match and the else branch reports it.
                        connectionString = selectedInterface.LocationId.ToString();
                    }
                    else
                    {
                        MessageBox.Show("The selected interface is not currently available.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("FTDI Interface is not selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else if (cominterface == CIW.E_CIW_CONNECTION_TYPE.PEAK_PCAN_USB)
            {
                try
                {
                    // Every lowercase "x" is removed and the rest is parsed as hex, so "0x182"
                    // becomes "0182" = 386 and "0x181" becomes 385. The wrapper then receives the
                    // decimal IDs joined by a tab, "386\t385". An uppercase "0X", empty text or an
                    // overflow throws and ends in the catch.
                    string hexRequestId = textBoxPeakCanRequestId.Text.Replace("x", "");
                    string hexAnswerId = textBoxPeakCanAnswerId.Text.Replace("x", "");
                    requestId = Int32.Parse(hexRequestId, System.Globalization.NumberStyles.HexNumber);
                    answerId = Int32.Parse(hexAnswerId, System.Globalization.NumberStyles.HexNumber);

                    connectionString = requestId.ToString() + "\t" + answerId.ToString();
                }
                catch
                {
                    MessageBox.Show("Invalid CAN ID.\nEnter it in hexadecimal format like 0x182.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else if (cominterface == CIW.E_CIW_CONNECTION_TYPE.AARDVARK)
            {
                // Tab-separated device number, SPI polarity index and SPI phase index, e.g.
                // "3\t0\t1". The device number is -1 when it could not be read above.
                connectionString = aardvarkPort.ToString() + "\t" + comboBoxSPIPolarity.SelectedIndex.ToString() + "\t" + comboBoxSPIPhase.SelectedIndex.ToString();
            }
            else if (cominterface == CIW.E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL)
            {
                // Accepts exactly one or two decimal digits: "7" and "16" pass, while "", "100" or
                // " 8" are rejected.
                if (!System.Text.RegularExpressions.Regex.IsMatch(textBoxIOLPorts.Text, @"^\d{1,2}$"))
                {
                    MessageBox.Show("Invalid number of Master ports.\nEnter a valid number (1-99).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (checkBoxDLLConfiguration.Checked && textBoxSelectedConfigurationKey.Text.Length < 1)
                {
                    MessageBox.Show("Invalid configuration key.\nEnter a valid configuration key.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Tab-separated port count, the configuration flag as "True" or "False", and the
                // key text; the key is included even when the flag is off.
                connectionString = textBoxIOLPorts.Text + "\t" + checkBoxDLLConfiguration.Checked.ToString() + "\t" + textBoxSelectedConfigurationKey.Text;
            }

            // Passes for any type other than the DLL, and for the DLL only when
            // comboBoxMasterTesterDll has at least one entry.
            if ((cominterface == CIW.E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL && comboBoxMasterTesterDll.Items.Count > 0)
                || cominterface != CIW.E_CIW_CONNECTION_TYPE.MASTER_TESTER_DLL)
            {
                // A serial connection also needs the selected index to lie inside this.ports; the
                // other types only need the list to exist.
                if (this.ports != null && (comboBoxCommPort.SelectedIndex < this.ports.Count || cominterface != CIW.E_CIW_CONNECTION_TYPE.SERIAL))
                {
                    try
                    {
                        // Non-numeric text, a negative value or a value above 65535 makes
                        // Convert.ToUInt16 throw, and the catch uses 100. A value below
                        // MinimumControlCycleTime + 10 is raised to exactly that sum and written
                        // back. For example, if the minimum were 20, an entry of 25 would become
                        // 30.
                        ControlCycleTime = Convert.ToUInt16(textBoxDLLCycleTime.Text);
                        ushort waitTime = 10;

                        if (ControlCycleTime < MinimumControlCycleTime + waitTime)
                        {
                            ControlCycleTime = (ushort)(MinimumControlCycleTime + waitTime);
                            this.textBoxDLLCycleTime.Text = ControlCycleTime.ToString();
                        }
                    }
                    catch
                    {
                        ControlCycleTime = 100;
                        this.textBoxDLLCycleTime.Text = ControlCycleTime.ToString();
                    }

                    try
                    {
                        // The GUI cycle only has to reach MinimumGUICycleTime. Unreadable text
                        // falls back to DefaultGUICycleTime rather than to a fixed number.
                        GUICycleTime = Convert.ToUInt16(textBoxGUICycleTime.Text);

                        if (GUICycleTime < MinimumGUICycleTime)
                        {
                            GUICycleTime = MinimumGUICycleTime;
                            this.textBoxGUICycleTime.Text = GUICycleTime.ToString();
                        }
                    }
                    catch
                    {
                        GUICycleTime = DefaultGUICycleTime;
                        this.textBoxGUICycleTime.Text = GUICycleTime.ToString();
                    }

                    // the GUI cycle time must be equal to or larger than the control cycle time
                    if (GUICycleTime < ControlCycleTime)
                    {
                        // Returns after both cycle fields have been rewritten, so the corrected
                        // values stay visible; communication has not been started at this point.
                        MessageBox.Show("The GUI cycle time must be less or equal then the DLL's cycle time.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }


                    UInt16 OnRequestBlockLength = 0;

                    try
                    {
                        // Lengths below 2 are replaced by 4, not by 2, so 0 and 1 become 4 while 2
                        // and above are kept. Unreadable text also gives 4.
                        OnRequestBlockLength = Convert.ToUInt16(textBoxOnRequestBlockLength.Text);

                        if (OnRequestBlockLength < 2)
                        {
                            OnRequestBlockLength = 4;
                            textBoxOnRequestBlockLength.Text = OnRequestBlockLength.ToString();
                        }
                    }
                    catch
                    {
                        OnRequestBlockLength = 4;
                        textBoxOnRequestBlockLength.Text = OnRequestBlockLength.ToString();
                    }

                    UInt16 PDSliceLength = 0;

                    try
                    {
                        // Same rule as the on-request block length, but the replacement value is
                        // 6.
                        PDSliceLength = Convert.ToUInt16(textBoxPDSliceLength.Text);

                        if (PDSliceLength < 2)
                        {
                            PDSliceLength = 6;
                            textBoxPDSliceLength.Text = PDSliceLength.ToString();
                        }
                    }
                    catch
                    {
                        PDSliceLength = 6;
                        textBoxPDSliceLength.Text = PDSliceLength.ToString();
                    }

                    UInt16 initTimeout = 0;

                    try
                    {
                        // Timeouts below 500 ms become 1000 ms, and unreadable text also gives
                        // 1000.
                        initTimeout = Convert.ToUInt16(textBoxInitTimeout.Text);

                        if (initTimeout < 500)
                        {
                            initTimeout = 1000;
                            textBoxInitTimeout.Text = initTimeout.ToString();
                        }
                    }
                    catch
                    {
                        initTimeout = 1000;
                        textBoxInitTimeout.Text = initTimeout.ToString();
                    }

                    // Carries the clamped values and the two check boxes to the wrapper; the port
                    // count field is passed as 0.
                    Advanced_communication_settings advanced = new Advanced_communication_settings
                    {
                        number_of_ports_on_the_master = 0,
                        initialization_timeout_ms = initTimeout,
                        b_short_isdu_answer_telegram = checkBoxShortISDUTelegram.Checked,
                        b_interleaved_communication = checkBoxInterleave.Checked,
                        on_request_block_length = OnRequestBlockLength,
                        pd_slices_length = PDSliceLength
                    };

                    // Filled by Communication_start through the ref argument; it is copied to
                    // MasterInfo only when the call returns OK.
                    Master_info m_info = new Master_info();

                    // ControlCycleTime here is the clamped value already checked against the GUI
                    // cycle above.
                    CIW.E_CIW_RET retVal = CIW.Communication_start(cominterface, connectionString, ControlCycleTime, ref m_info, advanced);

                    if (retVal == CIW.E_CIW_RET.OK)
                    {
                        MasterInfo = m_info;
                        this.IsConnected = true;

                        // When the master reports a port count different from the current layout,
                        // the tabs are removed and recreated for the reported count. This lets the
                        // loops below index PortTabPages up to num_of_ports.
                        if(m_info.num_of_ports != SelectedMasterPortNumber)
                        {
                            SelectedMasterPortNumber = m_info.num_of_ports;
                            RemoveSelectedMaster();
                            SelectMaster(m_info.num_of_ports);
                            SelectedMasterPortNumber = m_info.num_of_ports;
                        }

                        for (int i = 0; i < m_info.num_of_ports; i++) {
                            this.PortTabPages[i].DeviceControlForm.UpdatePortConfiguration();
                            PortTabPages[i].PortState.IsConnected = true;
                        }

                        groupBoxConnectionSettings.Visible = false;

                        // Collapses settings row 0 and gives row 1 the full height.
                        tableLayoutPanelSettings.RowStyles[0].Height = 0.0F;
                        tableLayoutPanelSettings.RowStyles[1].Height = 100.0F;

                        // Builds a single status text inside parentheses: vendor, product name,
                        // product ID, serial number, and hardware and software revisions.
                        toolStripStatusLabelMasterInfo.Text = "( ";
                        toolStripStatusLabelMasterInfo.Text += "vendor: " + m_info.vendor_name;
                        toolStripStatusLabelMasterInfo.Text += ", product name: " + m_info.product_name;
                        toolStripStatusLabelMasterInfo.Text += ", product ID: " + m_info.product_id;
                        toolStripStatusLabelMasterInfo.Text += ", serial number: " + m_info.serial_number;
                        toolStripStatusLabelMasterInfo.Text += ", hw rev: " + m_info.hw_revision;
                        toolStripStatusLabelMasterInfo.Text += ", sw rev: " + m_info.sw_revision;
                        toolStripStatusLabelMasterInfo.Text += " )";

                        // Disables the controls that change connection parameters and enables
                        // disconnect, pause and EMC tester mode. These controls stay in this state
                        // until other code changes them.
                        this.buttonConnect.Enabled = false;
                        this.textBoxIPAddress.Enabled = false;
                        this.textBoxIPPort.Enabled = false;
                        this.openConfigurationtoolStripMenuItem.Enabled = false;
                        this.sIOSettingsToolStripMenuItem.Enabled = true;
                        this.toolStripButtonConnect.Enabled = false;
                        this.comboBoxCommPort.Enabled = false;

                        this.buttonDisconnect.Enabled = true;
                        this.toolStripButtonDisconnect.Enabled = true;
                        this.toolStripButtonSetEMCTesterMode.Enabled = true;
                        this.toolStripButtonContinueGUI.Enabled = false;
                        this.toolStripButtonPauseGUI.Enabled = true;

                        this.findToolStripMenuItem.Enabled = false;
                        this.textBoxDLLCycleTime.Enabled = false;
                        this.textBoxGUICycleTime.Enabled = false;
                        this.textBoxInitTimeout.Enabled = false;
                        this.checkBoxInterleave.Enabled = false;

                        textBoxOnRequestBlockLength.Enabled = false;
                        textBoxPDSliceLength.Enabled = false;

                        this.comboBoxAardvarkPort.Enabled = false;
                        this.comboBoxSPIPolarity.Enabled = false;
                        this.comboBoxSPIPhase.Enabled = false;
                        checkBoxShortISDUTelegram.Enabled = false;

                        for (int i = 0; i < SelectedMasterPortNumber; i++)
                        {
                            PortTabPages[i].DeviceControlForm.ChangeUserInterfaceState(true);
                        }

                        // Reads each port's current operating mode so the tabs start from the
                        // master's actual state.
                        CheckPortStates(m_info.num_of_ports);

                        if (this.ports != null)
                        {
                            // An index below ports.Count is a serial port and shows its port name.
                            // A higher index is a named interface such as "TCP/IP" and shows its
                            // combo text.
                            if (this.comboBoxCommPort.SelectedIndex < this.ports.Count)
                            {
                                this.toolStripStatusLabelMasterStatus.Text = "Connected at " + this.ports[comboBoxCommPort.SelectedIndex].Item1;
                            }
                            else
                            {
                                this.toolStripStatusLabelMasterStatus.Text = "Connected at " + comboBoxCommPort.SelectedItem.ToString();
                            }
                        }

                        this.addMasterToolStripMenuItem1.Enabled = false;
                        this.removeMasterToolStripMenuItem1.Enabled = false;
                        this.setNetworkAddressToolStripMenuItem.Enabled = true;

                        // The pause flag is cleared before the refresh task is started.
                        // LongRunning asks the scheduler for a dedicated thread instead of a pool
                        // thread.
                        UserInterfacePaused = false;
                        Task.Factory.StartNew(() => RefreshUserInterface(), TaskCreationOptions.LongRunning);
                        Task.Factory.StartNew(() => BlinkCommunicationLabel());

                        if (cominterface == CIW.E_CIW_CONNECTION_TYPE.SERIAL)
                        {
                            // Stored only for serial links; other types leave connectedportname as
                            // it was.
                            this.connectedportname = ports[comboBoxCommPort.SelectedIndex].Item1;
                        }

                        firmwareUpgradeChangeToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        // Shows the enum name of the returned code, and Communication_stop is
                        // still called after the failed start.
                        MessageBox.Show(string.Format("Can't connect to the Master!\nError message: {0}", retVal.ToString()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        CIW.Communication_stop();
                    }
                }
                else
                {
                    // Reached when this.ports is null, or when a serial selection lies outside it.
                    MessageBox.Show("Can't open the port!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    CIW.Communication_stop();
                }
            }
            else
            {
                MessageBox.Show("Select a proper Master-Tester DLL!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Handles one event reported for a port. The raw fields become text, a row is added to
        /// that port's tab, and device events are acknowledged when numberOfEventsLeft reaches 0.
        /// The port value indexes PortTabPages directly.
        /// </summary>
        void EventReadCallback(ushort port, byte instance, byte mode, byte type, byte origin, ushort eventcode, byte numberOfEventsLeft)
        {
            this.PortTabPages[port].PortState.EventRead = false;

            string modeName = "";
            string typeName = "";
            string originName = "";
            string instanceName = "";

            // Mode, type and origin values outside the listed cases leave an empty string.
            // Instance gives "Reserved" for every value except 0 and 4.
            switch (mode)
            {
                case 0:
                    {
                        modeName = "Reserved";
                        break;
                    }
                case 1:
                    {
                        modeName = "Event single shot";
                        break;
                    }
                case 2:
                    {
                        modeName = "Event disappears";
                        break;
                    }
                case 3:
                    {
                        modeName = "Event appears";
                        break;
                    }
            }

            switch (type)
            {
                case 0:
                    {
                        typeName = "Reserved";
                        break;
                    }
                case 1:
                    {
                        typeName = "Notification";
                        break;
                    }
                case 2:
                    {
                        typeName = "Warning";
                        break;
                    }
                case 3:
                    {
                        typeName = "Error";
                        break;
                    }
            }

            switch (origin)
            {
                case 0:
                    {
                        originName = "Device application";
                        break;
                    }
                case 1:
                    {
                        originName = "Master application";
                        break;
                    }
            }


            switch (instance)
            {
                case 0:
                    {
                        instanceName = "Unknown";
                        break;
                    }
                case 4:
                    {
                        instanceName = "Application";
                        break;
                    }
                default:
                    {
                        instanceName = "Reserved";
                        break;
                    }
            }


            string eventDescription = "-";

            // Origin 0 is the device: the name comes from the port's IODD model when one is loaded
            // and it names this code, otherwise it stays "-". Every other origin is looked up in
            // MasterEvents.
            if (origin == 0)
            {
                if (this.PortTabPages[port].IoddModel != null)
                {
                    var e = this.PortTabPages[port].IoddModel.GetEvent(eventcode);
                    if (e != null && e.Name != null)
                    {
                        eventDescription = e.Name.Value;
                    }
                }

                // Counts the device events received since the last acknowledgement.
                this.PortTabPages[port].PortState.DeviceEvent++;
            }
            else
            {
                eventDescription = MasterEvents.GetEventName(eventcode);
            }

            this.PortTabPages[port].EventReceived(new EventModel_t(DateTime.Now.ToLongTimeString(), eventcode.ToString(), modeName, typeName, originName, instanceName, eventDescription));

            // At the end of a batch, one Events_acknowledge is sent if device events were counted.
            // For example, three device events arriving with 2, 1 and 0 left raise the count to 3
            // and trigger a single acknowledge. A batch of only master events sends none, and the
            // flags are reset in both cases.
            if (numberOfEventsLeft == 0)
            {
                if (this.PortTabPages[port].PortState.DeviceEvent > 0)
                {
                    this.PortTabPages[port].PortState.DeviceEvent = 0;
                    CIW.Events_acknowledge(port);
                }

                this.PortTabPages[port].PortState.EventAcknowledge = true;
                this.PortTabPages[port].PortState.EventCounter = 0;
            }
        }

        /// <summary>
        /// Records the role and mirrors it in the menu. All three items are unchecked first, so
        /// only the matching one ends up checked. Image indexes 0, 1 and 2 belong to Observer,
        /// Maintenance and Specialist, and an unlisted role leaves nothing checked and the button
        /// unchanged.
        /// </summary>
        void UserMenuSelected(UserRole userRole)
        {
            SelectedUserMenuRole = userRole;
            observerToolStripMenuItem.Checked = false;
            maintenanceToolStripMenuItem.Checked = false;
            specialistToolStripMenuItem.Checked = false;

            switch (userRole)
            {
                case UserRole.Observer:
                    {
                        observerToolStripMenuItem.Checked = true;
                        buttonUserRole.Image = this.imageList1.Images[0];
                        buttonUserRole.Text = "Observer";
                        break;
                    }
                case UserRole.Maintenance:
                    {
                        maintenanceToolStripMenuItem.Checked = true;
                        buttonUserRole.Image = this.imageList1.Images[1];
                        buttonUserRole.Text = "Maintainer";
                        break;
                    }
                case UserRole.Specialist:
                    {
                        specialistToolStripMenuItem.Checked = true;
                        buttonUserRole.Image = this.imageList1.Images[2];
                        buttonUserRole.Text = "Specialist";
                        break;
                    }
            }
        }

        /// <summary>
        /// Puts the master layout, connection settings, listener address and every active port's
        /// configuration into one SaveConfig_t and binary-serializes it to filePath. Cycle times
        /// are read again from the text boxes but, unlike in ConnectToMaster, are not written back
        /// to them.
        /// </summary>
        void SerializeApplicationConfiguration(string filePath)
        {
            // Major and minor versions are joined as text and multiplied by 1000. Version 21.5
            // gives "215" and yearWeek 215000, and version 2.15 gives the same value.
            int version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.Major;
            string versionString = version.ToString();
            version = Assembly.GetEntryAssembly().GetName().Version.Minor;
            versionString += version.ToString();
            int yearWeek = Convert.ToInt32(versionString) * 1000;

            MasterConfig_t masterConfig = new MasterConfig_t(SelectedMasterPortNumber, SelectedMasterName, MasterEvents.VendorMasterEvents);

            UDPListenerConfig_t udpListenerConfig = new UDPListenerConfig_t(SolvoTra.SerialInterface.SI.listenIpAddress, SolvoTra.SerialInterface.SI.listenPort);

            try
            {
                ControlCycleTime = ushort.Parse(textBoxDLLCycleTime.Text);

                // Clamped to the minimum itself, without the extra 10 added when connecting.
                if (ControlCycleTime < MinimumControlCycleTime)
                {
                    ControlCycleTime = MinimumControlCycleTime;
                }
            }
            catch
            {
                ControlCycleTime = 100;
            }

            try
            {
                GUICycleTime = ushort.Parse(textBoxGUICycleTime.Text);

                // A value below the minimum takes the default, but unreadable text gives 100, not
                // DefaultGUICycleTime.
                if (GUICycleTime < MinimumGUICycleTime)
                {
                    GUICycleTime = DefaultGUICycleTime;
                }
            }
            catch
            {
                GUICycleTime = 100;
            }


            ConnectionConfig_t connectionConfig;
            // There are three layouts. TCP/IP stores the address and port text, Aardvark stores
            // the selected device entry and SPI settings, and every other case stores a single
            // port string.
            if (this.comboBoxCommPort.SelectedItem != null && this.comboBoxCommPort.SelectedItem.ToString() == "TCP/IP")
            {
                connectionConfig = new ConnectionConfig_t(this.comboBoxCommPort.SelectedItem.ToString(), this.textBoxIPAddress.Text, this.textBoxIPPort.Text, ControlCycleTime, GUICycleTime, checkBoxInterleave.Checked);
            }
            else if (this.comboBoxCommPort.SelectedItem != null && this.comboBoxCommPort.SelectedItem.ToString() == "Aardvark" && this.comboBoxAardvarkPort.SelectedItem != null)
            {
                connectionConfig = new ConnectionConfig_t(this.comboBoxCommPort.SelectedItem.ToString(), this.comboBoxAardvarkPort.SelectedItem.ToString(), ControlCycleTime, GUICycleTime, checkBoxInterleave.Checked, comboBoxSPIPolarity.SelectedItem, comboBoxSPIPhase.SelectedItem);
            }
            else
            {
                string commPort = string.Empty;
                if (this.ports != null)
                {
                    if (this.comboBoxCommPort.SelectedIndex < this.ports.Count)
                    {
                        // Serial ports are saved by Item2, while connecting uses Item1. Named
                        // interfaces beyond the list are saved by their combo text, and a null
                        // ports list saves an empty string.
                        commPort = this.ports[this.comboBoxCommPort.SelectedIndex].Item2;
                    }
                    else
                    {
                        commPort = this.comboBoxCommPort.SelectedItem.ToString();
                    }
                }

                connectionConfig = new ConnectionConfig_t(commPort, ControlCycleTime, GUICycleTime, checkBoxInterleave.Checked);
            }

            SaveConfig_t saveConfig = new SaveConfig_t(masterConfig, connectionConfig, udpListenerConfig, yearWeek);

            // Only ports 0 to SelectedMasterPortNumber - 1 are stored, each under its own index.
            for (int i = 0; i < SelectedMasterPortNumber; i++)
            {
                PortTabPageConfig_t portConfig = PortTabPages[i].GetPortConfiguration();
                saveConfig.AddPortConfig(i, portConfig);
            }

            Utility.BinarySerialize(saveConfig, filePath);
        }

        /// <summary>
        /// Restores a file written by SerializeApplicationConfiguration. The current master tabs
        /// are removed, the connection controls and cycle times are set, SelectMaster rebuilds the
        /// tabs for the saved port count, and ports flagged with a device are expanded. Problems
        /// that do not stop loading go into warningMessage; each one overwrites the previous, so
        /// only the last is kept.
        /// </summary>
        void OpenProject(string fileName, ref string warningMessage)
        {
            // A deserialization error reaches the caller before any window state has changed.
            SaveConfig_t savedConfiguration = Utility.BinaryDeserialize<SaveConfig_t>(fileName);

            // remove master ports
            this.RemoveSelectedMaster();

            // A file without vendor events keeps the events already loaded.
            if (savedConfiguration.MasterConfig.MasterVendorEventCollection != null)
            {
                this.MasterEvents.VendorMasterEvents = savedConfiguration.MasterConfig.MasterVendorEventCollection;
            }

            // set the communication port configuration
            if (savedConfiguration.CommunicationConfig.CommunicationPort == "TCP/IP")
            {
                this.comboBoxCommPort.SelectedItem = "TCP/IP";
                this.textBoxIPAddress.Text = savedConfiguration.CommunicationConfig.IPAddress;
                this.textBoxIPPort.Text = savedConfiguration.CommunicationConfig.Port;
            }
            else if (savedConfiguration.CommunicationConfig.CommunicationPort == "Aardvark")
            {
                this.comboBoxCommPort.SelectedItem = "Aardvark";
                this.comboBoxAardvarkPort.SelectedItem = savedConfiguration.CommunicationConfig.AardvarkInterface;
                // A null selection after the assignment means the saved device entry was not
                // taken, and a warning is recorded.
                if (this.comboBoxAardvarkPort.SelectedItem == null)
                {
                    warningMessage = "Can't select the aardvark interface!";
                }

                if (savedConfiguration.CommunicationConfig.Polarity != null)
                {
                    this.comboBoxSPIPolarity.SelectedItem = savedConfiguration.CommunicationConfig.Polarity;
                }

                if (savedConfiguration.CommunicationConfig.Phase != null)
                {
                    this.comboBoxSPIPhase.SelectedItem = savedConfiguration.CommunicationConfig.Phase;
                }
            }
            else
            {
                this.comboBoxCommPort.SelectedItem = savedConfiguration.CommunicationConfig.CommunicationPort;

                // If the saved port name was not taken, the text comparison detects it; the
                // selection then falls back to index 0 with a warning.
                if (this.comboBoxCommPort.SelectedItem.ToString() != savedConfiguration.CommunicationConfig.CommunicationPort)
                {
                    this.comboBoxCommPort.SelectedIndex = 0;
                    warningMessage = "Can't select the saved serial communication port: " + savedConfiguration.CommunicationConfig.CommunicationPort + "!";
                }
            }

            // set the control cycle time
            ControlCycleTime = savedConfiguration.CommunicationConfig.DLLCycleTime;

            // Unlike when saving, a saved control cycle below the minimum becomes 100 rather than
            // the minimum.
            if (ControlCycleTime < MinimumControlCycleTime)
            {
                ControlCycleTime = 100;
            }

            this.textBoxDLLCycleTime.Text = ControlCycleTime.ToString();

            // set the GUI cycle time
            GUICycleTime = savedConfiguration.CommunicationConfig.GUICycleTime;
            if (GUICycleTime < MinimumGUICycleTime)
            {
                GUICycleTime = DefaultGUICycleTime;
            }

            this.textBoxGUICycleTime.Text = GUICycleTime.ToString();

            // set the interleave mode
            this.checkBoxInterleave.Checked = savedConfiguration.CommunicationConfig.InterleaveMode;

            // ExpandPort indexes the tabs, so SelectMaster has to create them before the port loop
            // runs.
            this.SelectMaster(savedConfiguration.MasterConfig.MasterPortNumber);

            // Walks every saved port entry, not the master's port count, and skips entries without
            // the device flag.
            for (int i = 0; i < savedConfiguration.PortConfigs.Length; i++)
            {
                if (savedConfiguration.PortConfigs[i].HasDeviceFlag == true)
                {
                    this.ExpandPort(i, savedConfiguration.PortConfigs[i]);
                }
            }

            this.SetConfigurationName(System.IO.Path.GetFileName(fileName));

            SolvoTra.SerialInterface.SI.listenIpAddress = savedConfiguration.ListenerConfig.ListenToIP;
            SolvoTra.SerialInterface.SI.listenPort = savedConfiguration.ListenerConfig.ListeningPort;

            // Shows whatever warningMessage holds, including a non-null value passed in by the
            // caller.
            if (warningMessage != null)
            {
                MessageBox.Show(warningMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Cleans the tab first. If the saved port has an IODD model, the model, variant and symbol
        /// are put into the shared IoddCatalog selection before SelectDevice(false) and
        /// SetPortConfiguration run. A port saved without a model leaves the catalog's previous
        /// selection in place.
        /// </summary>
        void ExpandPort(int portNumber, PortTabPageConfig_t portConfig)
        {
            this.PortTabPages[portNumber].CleanPort();

            if (portConfig.IoddModel != null)
            {
                IoddCatalog.SelectedIODD = portConfig.IoddModel;
                IoddCatalog.SelectedVariant = portConfig.DeviceVariant;
                IoddCatalog.DeviceSymbol = portConfig.DeviceSymbol;
            }

            this.PortTabPages[portNumber].DeviceControlForm.SelectDevice(false);
            this.PortTabPages[portNumber].SetPortConfiguration(portConfig.DeviceConfiguration);
        }

        /// <summary>
        /// Cleans only the tabs of the active master ports.
        /// </summary>
        void ClearPortFields()
        {
            for (ushort i = 0; i < SelectedMasterPortNumber; i++)
            {
                this.PortTabPages[i].CleanPort();
            }
        }

        /// <summary>
        /// Clears the IODD model of every tab up to MaximumNumberOfPorts, not only the active ones.
        /// </summary>
        void ClearDeviceSelectors()
        {
            for (int i = 0; i < MaximumNumberOfPorts; i++)
            {
                this.PortTabPages[i].IoddModel = null;
            }
        }

        /// <summary>
        /// Asks the wrapper for each port's operating mode and passes it to that tab. A port whose
        /// query does not return OK keeps its current display.
        /// </summary>
        void CheckPortStates(int numofports)
        {
            for (ushort i = 0; i < numofports; i++)
            {
                SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE m_mode = SolvoTra.SerialInterfaceWrapper.IOL_enumerations.E_OPERATING_MODE.INACTIVE;

                if (CIW.Operatingmode_get(i, ref m_mode) == CIW.E_CIW_RET.OK)
                {
                    this.PortTabPages[i].ChangeUserInterfaceState(m_mode);
                }
            }
        }

        /// <summary>
        /// Loads an XML file into an XmlDocument, skipping comments and without validation. The
        /// reader is closed in finally even when parsing throws, and the exception still reaches
        /// the caller; an error in XmlReader.Create happens before the try.
        /// </summary>
        public static XmlDocument LoadXml(string fileName)
        {
            var xmlSettings = new XmlReaderSettings
            {
                IgnoreComments = true,
                ValidationType = ValidationType.None,
            };

            var reader = XmlReader.Create(fileName, xmlSettings);
            var doc = new XmlDocument();
            try
            {
                doc.Load(reader);
                return doc;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Rebuilds the Aardvark list from the wrapper's current interfaces, listing each PortName.
        /// ConnectToMaster reads the first two characters of the selected entry as the device
        /// number and treats an entry without "Available" as busy. With no devices, the list stays
        /// empty and unselected.
        /// </summary>
        void RefreshAardvarkPorts()
        {
            this.comboBoxAardvarkPort.Items.Clear();

            var copyOfInterfaces = CIW.GetInterfaces(CIW.E_CIW_CONNECTION_TYPE.AARDVARK);
            foreach (var intf in copyOfInterfaces)
            {
                var aardvarkInterface = intf as SolvoTra.SerialInterface.Classes.AardvarkInterface;
                if (aardvarkInterface != null)
                {
                    this.comboBoxAardvarkPort.Items.Add(aardvarkInterface.PortName);
                }
            }

            if (this.comboBoxAardvarkPort.Items.Count > 0)
            {
                Utility.DropDownWidth(this.comboBoxAardvarkPort);
                // The first entry is selected only after Utility.DropDownWidth has run on the
                // filled list.
                this.comboBoxAardvarkPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the FTDI list on a background task, with _controlUpdating acting as a gate. Only
        /// the call that raises it from 0 to 1 starts a task; calls made meanwhile only increment
        /// it. The task sets it back to 0 when it ends, so a later call can start a new refresh.
        /// </summary>
        void RefreshFtdiInterfaces()
        {
            // ensure only one task refreshes the control at a time
            if (Interlocked.Increment(ref _controlUpdating) == 1) {
                Task.Factory.StartNew(() => {
                    try {
                        // Entries use the "Description [Type]" format that ConnectToMaster
                        // rebuilds to find the chosen interface.
                        var copyOfInterfaces = CIW.GetInterfaces(CIW.E_CIW_CONNECTION_TYPE.FTDI_USB_SPI);
                        var items = new List<string>();

                        foreach (var intf in copyOfInterfaces) {
                            var ftdiInterface = intf as SolvoTra.SerialInterface.Classes.FtdiInterface;
                            if (ftdiInterface != null) {
                                items.Add(string.Format("{0} [{1}]", ftdiInterface.Description, ftdiInterface.Type));
                            }
                        }

                        // When no FTDI device is found, the existing entries are left unchanged.
                        if (items.Count > 0) {
                            // Since this is called from a task the control must be invoked
                            this.ComboBoxFtdiInterfaces.BeginInvoke(new Action(() => {
                                // Clearing and refilling both run on the UI thread in one queued
                                // action, and the first entry is then selected.
                                this.ComboBoxFtdiInterfaces.Items.Clear();
                                for (int i = 0; i < items.Count; i++) {
                                    this.ComboBoxFtdiInterfaces.Items.Add(items[i]);
                                }

                                if (this.ComboBoxFtdiInterfaces.Items.Count > 0) {
                                    Utility.DropDownWidth(this.ComboBoxFtdiInterfaces);
                                    this.ComboBoxFtdiInterfaces.SelectedIndex = 0;
                                }
                            }));
                        }
                    }
                    catch (Exception) {
                    }
                    finally {
                        // Runs both after success and after a swallowed error, so a failed
                        // enumeration does not block later refreshes.
                        _controlUpdating = 0x00;
                    }
                }
                );
            }
        }

        /// <summary>
        /// Disconnects when the master reports it is not busy, or when the status query itself does
        /// not return OK. While the master is busy, nothing happens.
        /// </summary>
        void CloseApplication()
        {
            bool isMasterBusy = true;

            CIW.E_CIW_RET retVal = CIW.Communication_status(ref isMasterBusy);

            if (retVal == CIW.E_CIW_RET.OK)
            {
                if (!isMasterBusy)
                {
                    DisconnectFromMaster();
                }
            }
            // if an error occurred close the application
            else
            {
                DisconnectFromMaster();
            }
        }

        /// <summary>
        /// May be called off the UI thread, so when InvokeRequired the toolbar and menu updates go
        /// through toolStrip1.BeginInvoke. Image 4 marks the closed listener and image 5 the open
        /// one.
        /// </summary>
        private void StopListening()
        {
            // Close the socket listener
            Socket_listener.Stop();

            if (this.InvokeRequired)
            {
                this.toolStrip1.BeginInvoke(new Action(() =>
                {
                    toolStripButtonListener.Image = this.imageListListener.Images[4];
                    enableListeningToolStripMenuItem.Checked = false;
                    enableListeningToolStripMenuItem.Text = "Enable listening";
                    toolStripButtonListener.ToolTipText = "Open network socket.";
                }));
            }
            else
            {
                toolStripButtonListener.Image = this.imageListListener.Images[4];
                enableListeningToolStripMenuItem.Checked = false;
                enableListeningToolStripMenuItem.Text = "Enable listening";
                toolStripButtonListener.ToolTipText = "Open network socket.";
            }
        }

        /// <summary>
        /// Starts the listener and updates the same controls directly, without the InvokeRequired
        /// check that StopListening uses.
        /// </summary>
        private void StartListening()
        {
            Socket_listener.Start();

            toolStripButtonListener.Image = this.imageListListener.Images[5];
            enableListeningToolStripMenuItem.Checked = true;
            enableListeningToolStripMenuItem.Text = "Disable listening";
            toolStripButtonListener.ToolTipText = "Close network socket.";
        }
    }
}

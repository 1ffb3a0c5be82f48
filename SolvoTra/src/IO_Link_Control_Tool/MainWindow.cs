/*
 * Drives the tool's master view: it builds and updates the topology tree of master, ports and
 * devices, handles menu and toolbar commands, and loads the startup settings. MainWindow_Load runs
 * the startup sequence in order: it probes the optional communication interfaces, creates the IODD
 * catalogue, keeps the designer's port tab pages, reads application settings and the saved
 * connection configuration, parses master events, then applies pinning and EMC test mode to the
 * port pages. Three handlers find the current port by reading the last character of the selected
 * tab's Name as a 1-based number, so that character must be the port digit. The topology tree has
 * a fixed layout under one root, and SetDeviceName, ClearDeviceName and SetStateTreeView index
 * into it by port, so RefreshTopology must have built it first. Shared state includes static
 * settings, the IODD catalogue, the cycle times and the PortTabPages array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolvoTra.CommunicationInterfaceWrapper;
using WeifenLuo.WinFormsUI.Docking;
using System.Threading;
using SolvoTra.IOLink.IODD.Types;
using IO_Link_Control_Tool.Classes;
using SolvoTra.IOLink.IODD;
using IO_Link_Control_Tool.PortTabPage;
using IODD_Catalog;
using IO_Link_Control_Tool.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Management;
using System.Net;
using System.Text;
using System.Drawing.Drawing2D;
using SolvoTra.SerialInterface;
using System.Xml.Serialization;
using static IO_Link_Control_Tool.Classes.Utility;

namespace IO_Link_Control_Tool
{
    /// <summary>
    /// Main control form.
    /// </summary>
    public partial class MainWindow : Form
    {
        #region Constants

        /// <summary>
        /// Set to default value.
        /// </summary>
        private const UInt16 DefaultCycleTime = 100;

        /// <summary>
        /// Timeout to detecting device IO-Link to DI/DO.
        /// </summary>
        private const UInt32 WakeupTimeout = 20000;

        /// <summary>
        /// Maximum Number Of Ports in this application.
        /// </summary>
        public const int MaximumNumberOfPorts = 8;

        /// <summary>
        /// Maximum process data length (output and input) in byte.
        /// </summary>
        public const int MaximumProcessDataLength = 32;

        #endregion Constants

        #region Definitions

        /// <summary>
        /// Stores the selected communication interface.
        /// </summary>
        private CIW.E_CIW_CONNECTION_TYPE cominterface;

        /// <summary>
        /// Tab pages for available ports.
        /// </summary>
        private TabPage[] _tabPages;
        /// <summary>
        /// Tab pages at port view.
        /// </summary>
        public PortTabPage.PortTabPage[] PortTabPages;
        #endregion Definitions

        #region ServerDefinitions

        /// <summary>
        /// Online masters.
        /// </summary>
        List<Tuple<string, string>> ports;

        #endregion

        #region Fields

        #region GUI

        /// <summary>
        /// This variable is set if the GUI cycle time is changed.
        /// </summary>
        private static UInt16 GUICycleTime;

        #endregion

        #region Master info labels

        /// <summary>
        /// Used to display master informations, like Port number, protocol version and device name.
        /// </summary>
        public static Master_info MasterInfo;

        /// <summary>
        /// Supported communication interfaces.
        /// </summary>
        bool _aardwarkeInterfaceSupported;
        /// <summary>
        /// Set in MainWindow_Load by probing the FTDI USB-SPI connection type; like the Aardvark
        /// flag above it, it is true only when CheckCommunicationInterface reports support for that
        /// type.
        /// </summary>
        bool _ftdiInterfaceSupported;

        #endregion

        #region Connectino status

        /// <summary>
        /// Device is connected ?
        /// </summary>
        bool _connected;

        /// <summary>
        /// Is the compliete Info command executed ?
        /// </summary>
        /// 
        public Mutex CompleteInfoMutex { get; set; }

        /// <summary>
        /// Is a master connected ?
        /// </summary>
        public bool IsConnected
        {
            // Returns the backing field _connected; outside code can only read the flag because
            // the setter below is protected.
            get
            {
                return _connected;
            }
            protected set
            {
                _connected = value;
            }
        }

        #endregion

        #region Configuration management

        /// <summary>
        /// Control tool settings, and default settings.
        /// </summary>
        public static ControlToolSettings_t ApplicationSettings;

        #endregion

        #region Master events

        /// <summary>
        /// List of masterevents.IDD-MasterEventStandardDefinitions1.1.xml.
        /// </summary>
        public MasterEventCollection_t MasterEvents { get; set; }
        #endregion

        #region Device IO-DD management

        /// <summary>
        /// IODD catalogue, include the IODD Finder.
        /// </summary>
        public static IODDCatalog IoddCatalog;

        #endregion

        #region Variables

        /// <summary>
        /// Is the gui updating ?
        /// </summary>
        static bool UpdateUserInterface;

        /// <summary>
        /// Cycle time How often call the Cycle function (<see cref="Cycle"/>).
        /// </summary>
        static UInt16 ControlCycleTime = DefaultCycleTime;

        /// <summary>
        /// Pause state for user interface.
        /// </summary>
        static bool UserInterfacePaused;

        /// <summary>
        /// Device action completed informer flag.
        /// </summary>
        private int _controlUpdating;

        #endregion

        #region Firmware upgrade

        /// <summary>
        /// Commandbuffer, to handle the firmware upgrade.
        /// </summary>
        static Action<UInt16, E_ISDUANSWER_t, byte, byte, byte[]> DeviceFirmwareUpgradeCallback;

        #endregion

        #region Timer

        /// <summary>
        /// Used to wait for device action completed event.
        /// </summary>
        private bool deviceActionCompleted;

        #endregion

        #endregion Fields

        #region Controls

        /// <summary>
        /// Designer container that holds the non-visual components created with the form, so they
        /// are disposed together with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxConnectionSettings;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.GroupBox groupBoxTCPSettings;
        private System.Windows.Forms.TextBox textBoxIPPort;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxCommPort;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.ToolStripButton toolStripButtonConnect;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMasterStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMasterInfo;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripEvents;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSettings;
        private System.Windows.Forms.ToolStripButton toolStripButtonConnectionSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProgressBarInfo;
        /// <summary>
        /// Port pages; the handlers read the selected tab's Name and take its last character as the
        /// 1-based port number, so a page whose name ends in 7 maps to array index 6.
        /// </summary>
        private System.Windows.Forms.TabPage tabPagePort7;
        private System.Windows.Forms.TabPage tabPagePort6;
        private System.Windows.Forms.TabPage tabPagePort5;
        private System.Windows.Forms.TabPage tabPagePort4;
        private System.Windows.Forms.TabPage tabPagePort3;
        private System.Windows.Forms.TabPage tabPagePort2;
        private System.Windows.Forms.TabPage tabPagePort1;
        /// <summary>
        /// Holds the port pages at design time; MainWindow_Load copies them into _tabPages and then
        /// empties this control's page collection.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem lT8PortIOLinkMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setNetworkAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpgradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpgradeChangeToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Public topology tree laid out as root, one master node, one node per port, and two
        /// children per port: device name at index 0 and port state at index 1. RefreshTopology
        /// builds this layout and the Set/Clear methods depend on it.
        /// </summary>
        public System.Windows.Forms.TreeView treeViewTopology;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        /// <summary>
        /// Lists Aardvark adapters; OpenDefaultConfiguration selects the stored adapter here when
        /// the saved port is Aardvark.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAardvarkPort;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem upgradeDeviceFirmwareToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMainHolder;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMasterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem portMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portMasterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem portMasterToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem removeMasterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem checkPHYEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMasterPHYEvent;
        private System.Windows.Forms.ToolStripMenuItem panelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem openConfigurationtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem savePortConfigurationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem importPortConfigurationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolTip toolTipISDUdata;
        private System.Windows.Forms.ToolStripMenuItem portMasterToolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonListener;
        private System.Windows.Forms.ImageList imageListListener;
        private System.Windows.Forms.ToolStripMenuItem enableListeningToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem configureListenerToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox14;
        /// <summary>
        /// Shows the GUI cycle time that OpenDefaultConfiguration applied after checking it against
        /// its minimum.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxGUICycleTime;
        /// <summary>
        /// Shows the control cycle time that OpenDefaultConfiguration applied after checking it
        /// against its minimum.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDLLCycleTime;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// Restored from the saved connection configuration's interleave flag.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxInterleave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButtonPauseGUI;
        private System.Windows.Forms.ToolStripButton toolStripButtonContinueGUI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetEMCTesterMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem openEMCTesterApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setEMCTesterModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceFirmwareUpgradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem masterEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem1;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// MainWindow_Load sets SPI polarity and phase to index 0; OpenDefaultConfiguration selects
        /// stored values only when they are not null.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxSPIPolarity;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.ComboBox comboBoxSPIPhase;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.TextBox textBoxPDSliceLength;
        private System.Windows.Forms.TextBox textBoxOnRequestBlockLength;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.TextBox textBoxInitTimeout;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.CheckBox checkBoxShortISDUTelegram;
        private System.Windows.Forms.ToolTip toolTipPdOut;
        private System.Windows.Forms.TabPage tabPagePort8;
        private System.Windows.Forms.ToolStripMenuItem licenseKeyManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showTopologyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pinDeviceControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pinEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripDropDownButton buttonUserRole;
        private System.Windows.Forms.ToolStripMenuItem observerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maintenanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specialistToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem iODDCatalogToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonIoddCatalog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// MainWindow_Load selects index 0 and removes the item at index 1 when
        /// MasterTesterDllAvailable returns false, so any code that maps list positions to
        /// interface types must allow for the shorter list.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxComInterface;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelComSettings;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxPeakCanAnswerId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxPeakCanRequestId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInterfaceTypes;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox richTextBoxConnectionString;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox comboBoxMasterTesterDll;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBoxSelectedConfigurationKey;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxIOLPorts;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBoxDLLConfiguration;
        private System.Windows.Forms.GroupBox GroupBoxFtdiInterfaces;
        private System.Windows.Forms.ComboBox ComboBoxFtdiInterfaces;
        /// <summary>
        /// Re-reads the FTDI interface list on demand, since the list is filled by
        /// RefreshFtdiInterfaces and not updated on its own.
        /// </summary>
        private System.Windows.Forms.Button ButtonRefreshFtdiInterfaces;
        private System.Windows.Forms.ToolStripMenuItem sIOSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;

        #endregion Controls

        #region Defined methods

        /// <summary>
        /// Sets the name of the device.
        /// </summary>
        /// <param name="port">Port number.</param>
        /// <param name="deviceName">The device name to display.</param>
        public void SetDeviceName(int port, string deviceName)
        {
            // Worker threads may not touch the tree directly, so the update is queued with
            // BeginInvoke; that call returns at once, so the text can change after this method has
            // returned. On the UI thread the same two assignments run immediately.
            if (this.InvokeRequired)
            {
                this.treeViewTopology.BeginInvoke(new Action(() =>
                {
                    // port is the 0-based port node under the master node, and child 0 of it holds
                    // the device name as built by RefreshTopology; a port that was not built
                    // throws an index exception.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[port].Nodes[0].Text = deviceName;
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[port].Nodes[0].ForeColor = System.Drawing.Color.MidnightBlue;
                }));
            }
            else
            {
                // Same update as the queued branch, done synchronously on the UI thread.
                treeViewTopology.Nodes[0].Nodes[0].Nodes[port].Nodes[0].Text = deviceName;
                treeViewTopology.Nodes[0].Nodes[0].Nodes[port].Nodes[0].ForeColor = System.Drawing.Color.MidnightBlue;
            }
        }

        /// <summary>
        /// Cleares the name of the device.
        /// </summary>
        /// <param name="port">Port number.</param>
        public void ClearDeviceName(int port)
        {
            // Mirrors SetDeviceName: BeginInvoke when called from another thread, direct update on
            // the UI thread.
            if (this.InvokeRequired)
            {
                this.treeViewTopology.BeginInvoke(new Action(() =>
                {
                    // Restores the placeholder text and grey colour that RefreshTopology gives
                    // ports without a device, keeping both methods in step.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[port].Nodes[0].Text = "Device isn't selected";
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[port].Nodes[0].ForeColor = System.Drawing.Color.DimGray;
                }));
            }
            else
            {
                treeViewTopology.Nodes[0].Nodes[0].Nodes[port].Nodes[0].Text = "Device isn't selected";
                treeViewTopology.Nodes[0].Nodes[0].Nodes[port].Nodes[0].ForeColor = System.Drawing.Color.DimGray;
            }
        }

        /// <summary>
        /// Set the tree view node state.
        /// </summary>
        /// <param name="p">Port index.</param>
        /// <param name="portstate">Port state to display.</param>
        public void SetStateTreeView(UInt16 p, E_PORTSTATE_t portstate)
        {
            // Ports not below MainWindow.SelectedMasterPortNumber are ignored silently; for
            // example, with a value of 4, p = 5 changes nothing. This method writes to the tree
            // without marshalling, so it must run on the UI thread.
            if (p < MainWindow.SelectedMasterPortNumber)
            {
                // Each branch rewrites the state child (index 1) of the port node with font,
                // colour and text: Inactive grey, DI blue, DO red, IO_Link_w and every other state
                // green.
                if (portstate == E_PORTSTATE_t.Inactive)
                {
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.DimGray;
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "Inactive";
                }
                else if (portstate == E_PORTSTATE_t.DI)
                {
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.DodgerBlue;
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "Digital input (DI)";
                }
                else if (portstate == E_PORTSTATE_t.DO)
                {
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.Red;
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "Digital output (DO)";
                }
                else if (portstate == E_PORTSTATE_t.IO_Link_w)
                {
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.Green;
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "IO-Link (Wakeup)";
                }
                else
                {
                    // Any state not matched above lands here and is shown as plain IO-Link, not
                    // only the IO-Link state itself.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25f);
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].ForeColor = Color.Green;
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[p].Nodes[1].Text = "IO-Link";
                }
            }
        }
        
        /// <summary>
        /// Clones the state from one port to another port.
        /// </summary>
        /// <param name="fromPort">The port that wants to clone.</param>
        /// <param name="toPort">Port that owns the informations.</param>
        /// <returns>Null if the cloning process succeeds, otherwise the error message.</returns>
        public string CloneFrom(int fromPort, int toPort)
        {
            // Stays null when every check passes; the first failing check sets the message, so
            // callers test for null to detect success.
            string err_message = null;
            
            // Check port state, set the info.
            if (!PortTabPages[toPort].PortState.InOperate)
            {
                // The source port must lie below MainWindow.SelectedMasterPortNumber; toPort must
                // already be a valid index into PortTabPages because it is used before this test.
                if (fromPort < MainWindow.SelectedMasterPortNumber)
                {
                    // Only a source port with a selected device can be cloned; otherwise the
                    // missing-IODD message is returned.
                    if (PortTabPages[fromPort].DeviceSelected)
                    {
                        // Copies from fromPort into toPort: the source's IODD model, selected
                        // variant and device image go into a new PortTabPageConfig_t handed to
                        // toPort's parametrization form, with null as the fourth argument.
                        PortTabPages[toPort].ParametrizationForm.SetDeviceClone(new PortTabPageConfig_t(PortTabPages[fromPort].IoddModel, PortTabPages[fromPort].SelectedVariant, PortTabPages[fromPort].DeviceImage, null));
                    }
                    else
                    {
                        err_message = "The selected port doesn't have IODD, can't clone the device state.";
                    }
                }
                else
                {
                    err_message = "The cloning port doesn't exists.";
                }
            }
            else
            {
                err_message = "Can't clone to a port that is in operating mode.";
            }

            // Example: CloneFrom(0, 2) with port 3 not operating and port 1 holding a device
            // returns null; if port 3 is operating it returns the operating-mode message without
            // looking at port 1.
            return err_message;
        } // end of clone state.

        /// <summary>
        /// Opens the serial IO configuration window.
        /// </summary>
        /// <param name="sender">Object type.</param>
        /// <param name="e">EventArgs.</param>
        private void sIOSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Defaults to port index 0, which is also used whenever the tab name cannot be parsed.
            UInt16 portsel = 0;
            try 
            {
                // Takes the last character of the selected tab's Name as the 1-based port number
                // and subtracts 1, e.g. a name ending in 3 gives 2. A null SelectedTab or a
                // non-digit character throws and the catch falls back to 0.
                portsel = (UInt16)(Convert.ToUInt16(new StringBuilder().Append(tabControl.SelectedTab.Name[tabControl.SelectedTab.Name.Length - 1]).ToString()) - 1);
            } 
            catch 
            {
                portsel = 0;
            }

            // Opens the SIO dialog modally with SelectedMasterPortNumber and the chosen 0-based
            // port.
            PortSIOConfigurationForm opform = new PortSIOConfigurationForm(MainWindow.SelectedMasterPortNumber,portsel);
            opform.ShowDialog();
        }

        /// <summary>
        /// Link to refresh the FTDI interfaces not Plug and Play.
        /// </summary>
        /// <param name="sender">Object type.</param>
        /// <param name="e">EventArgs.</param>
        private void ButtonRefreshFtdiInterfaces_Click(object sender, EventArgs e)
        {
            // Re-reads the FTDI interface list on demand; see RefreshFtdiInterfaces.
            this.RefreshFtdiInterfaces();
        }

        /// <summary>
        /// Executes the device firmware upgrade process.
        /// </summary>
        /// <param name="sender">Object type.</param>
        /// <param name="e">EventArgs.</param>
        private void deviceFirmwareUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Holds the 0-based port index after the decrement below.
            byte portsel = 0;
            
            // Get the ports active tab page number.
            try
            {
                // With no tab selected the user is warned and nothing else happens.
                if (tabControl.SelectedTab == null)
                {
                    MessageBox.Show("Port isn't selected!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                try
                {
                    // Parses the tab name's last character as the 1-based port number, then
                    // decrements it to the array index; a parse failure returns without any
                    // message.
                    portsel = Convert.ToByte(new StringBuilder().Append(tabControl.SelectedTab.Name[tabControl.SelectedTab.Name.Length - 1]).ToString());
                    portsel--;
                }
                catch
                {
                    return;
                }

                // The upgrade starts only when all checks pass in order: the port is operating, a
                // device IODD is selected, the IODD has a Features section, and its profile
                // characteristics contain 48 or 49. Each failed check shows its own error box; the
                // empty outer catch hides any other exception.
                if (this.PortTabPages[portsel].PortState.InOperate)
                {
                    if (this.PortTabPages[portsel].DeviceSelected)
                    {
                        if (this.PortTabPages[portsel].IoddModel.Features != null)
                        {
                            // Two Exists scans over the same list; either value is enough to start
                            // the upgrade.
                            if (this.PortTabPages[portsel].IoddModel.Features.ProfileCharacteristic.Exists(x => x == 48) || this.PortTabPages[portsel].IoddModel.Features.ProfileCharacteristic.Exists(x => x == 49))
                            {
                                // Run firmware upgrade.
                                try
                                {
                                    // DeviceFirmwareUpgrade receives the port index and the IODD
                                    // model; any exception it throws is shown to the user together
                                    // with its message.
                                    this.DeviceFirmwareUpgrade(portsel, this.PortTabPages[portsel].IoddModel);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Something went wrong, can't execute this function! Message:\n" + ex.Message + "\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                                }
                            }
                            else
                            {
                                MessageBox.Show("The opened IODD does not support Blob transfer / Firmware download.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("The opened IODD does not support Blob transfer / Firmware download.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("IODD isn't opened, can't detect the added BLOB IDs.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Port isn't operate, firmware upgrade isn't enabled.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the IODD catalog.
        /// </summary>
        /// <param name="sender">Object type.</param>
        /// <param name="e">EventArgs.</param>
        private void iODDCatalogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the static catalogue created in MainWindow_Load as a modal dialog; before Load
            // has run, IoddCatalog is null.
            IoddCatalog.ShowDialog();
        }

        /// <summary>
        /// Load master events via xml configuration file.
        /// </summary>
        /// <param name="sender"> The calling object.</param>
        /// <param name="e"> The event arguments.</param>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lets the user pick an XML file of vendor master events; a cancelled dialog or an
            // empty file name returns without changes.
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Vendor Specific Master Events (*.xml)|*.xml";
            op.Title = "Load Vendor Specific Master Events";
            op.FileName = "";
            DialogResult res = op.ShowDialog();

            if (res != DialogResult.OK || op.FileName == "")
            {
                return;
            }
            try
            {
                // Parses the chosen file with false as the second argument, while MainWindow_Load
                // parses the standard definitions with true.
                MasterEvents.ParseEvents(op.FileName, false);
            }
            catch
            {
                // On any parse failure the vendor list is replaced by a new empty list, so nothing
                // a failed parse left behind is kept, and the user is told.
                MasterEvents.VendorMasterEvents = new List<SolvoTra.IOLink.IODD.Types.Event_t>();
                MessageBox.Show("Can't open the vendor event collection.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Clears the vendor specific master event collection.
        /// </summary>
        /// <param name="sender"> The calling object.</param>
        /// <param name="e"> The event arguments.</param>
        private void clearToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Guards against MasterEvents or its vendor list being null; only the vendor event
            // list is cleared.
            if (MasterEvents != null && MasterEvents.VendorMasterEvents != null)
            {
                MasterEvents.VendorMasterEvents.Clear();
            }
        }

        /// <summary>
        /// Starts the thread that gets the network address information.
        /// </summary>
        /// <param name="sender">The calling object.</param>
        /// <param name="e">The event arguments.</param>
        private void setNetworkAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GetIPInfo runs on its own thread so the UI stays responsive; the thread is not
            // marked as background, so it keeps the process alive until it ends.
            Thread th = new Thread(GetIPInfo);
            th.Start();
        }

        /// <summary>
        /// Main window loaded event.
        /// </summary>
        /// <param name="sender">The calling object.</param>
        /// <param name="e">The event arguments.</param>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Aardwarke interface supported ?
            _aardwarkeInterfaceSupported = CheckCommunicationInterface(CIW.E_CIW_CONNECTION_TYPE.AARDVARK);

            // FTDI interface supported ?
            _ftdiInterfaceSupported = CheckCommunicationInterface(CIW.E_CIW_CONNECTION_TYPE.FTDI_USB_SPI);

            // Set master tester mode as default.
            buttonUserRole.Image = imageList1.Images[0];

            // Set name to untitled.
            SetConfigurationName("Untitled");

            // Init IO DD catalog.
            IoddCatalog = new IODDCatalog(IODDCatalog.Source.ControlTool);
            // Creates and initializes the static catalogue; the IODD catalog menu handler shows it
            // directly and needs it to exist.
            IoddCatalog.InitializeCatalog();

            // Set the default com interface. 
            comboBoxComInterface.SelectedIndex = 0;

            // Set COM ports.
            RefreshSerialPorts();

            // Show / hide connection settings.
            tableLayoutPanelSettings.RowStyles[0].Height = 0;
            // Hides the connection settings by collapsing the first row of the settings layout to
            // zero height and hiding its group box.
            groupBoxConnectionSettings.Visible = false;

            // Store the tabpages right now.
            _tabPages = new TabPage[MaximumNumberOfPorts];
            // Copies the first MaximumNumberOfPorts (8) pages, so the designer must supply at
            // least eight or this throws. The copied references keep the pages reachable after
            // tabControl.TabPages.Clear below.
            for (int i = 0; i < MaximumNumberOfPorts; i++)
            {
                _tabPages[i] = tabControl.TabPages[i];
            }

            // Init port tab pages.
            InitializePortTabPages();

            // Get the control tool settings.
            ApplicationSettings = new ControlToolSettings_t(ApplicationConfigPath);

            // Open the default configuration.
            try
            {
                // Restores the saved connection settings; any failure, including one from reading
                // the default file, is swallowed and the controls keep their current values.
                OpenDefaultConfiguration();
            }
            catch
            {

            }

            // Reset control elements.
            ResetControls();

            // Clear tab page collection, at this point need to be cleared, otherwise the serial IO and IODD parser won't work.
            tabControl.TabPages.Clear();

            // Create master PHY event collection.
            MasterPhyEvents = new List<MasterPHYEvents_t>();

            // Initialize parameters.
            UserInterfacePaused = false;

            // Standard master event definitions are read from a fixed file under the common
            // application data folder. On failure the user gets a warning, and startup continues
            // with MasterEvents already created.
            try
            {
                // Initialize master events.
                MasterEvents = new MasterEventCollection_t();
                MasterEvents.ParseEvents(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SolvoTra GmbH\\IO-Link\\Standards\\IODD-MasterEventStandardDefinitions1.1.xml", true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warining", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Set default values for SPI bus.
            comboBoxSPIPolarity.SelectedIndex = 0;
            comboBoxSPIPhase.SelectedIndex = 0;
            // The settings read above decide the checked state of both pin menu items and whether
            // the device control and event panels are pinned right away.
            pinEventsToolStripMenuItem.Checked = ApplicationSettings.PINEvent;
            pinDeviceControlToolStripMenuItem.Checked = ApplicationSettings.PINDeviceControl;

            if (ApplicationSettings.PINDeviceControl)
            {
                PinDeviceControlPanels();
            }

            if (ApplicationSettings.PINEvent)
            {
                PinEventPanels();
            }

            // Applies the saved EMC test mode to all eight port pages, so InitializePortTabPages
            // must have filled PortTabPages with at least MaximumNumberOfPorts entries.
            for (int i = 0; i < MainWindow.MaximumNumberOfPorts; i++)
            {
                PortTabPages[i].SetEmcTestMode(ApplicationSettings.EnableEMCTestMode);
            }

            // Close the settings.
            this.toolStripButtonConnectionSettings.PerformClick();

            // Remove the masterTesterDll from the select list if not installed.
            if (!MasterTesterDllAvailable())
            {
                // Removes the second interface entry when the master tester DLL is not available;
                // this relies on that entry being at index 1 in the designer's list.
                this.comboBoxComInterface.Items.RemoveAt(1);
            }
        } // end of main load.

        /// <summary>
        /// Refreshes the topology view.
        /// </summary>
        /// <param name="numofports">Number of ports that can be displayed.</param>
        /// <param name="mastername">Combiled name for display.</param>
        private void RefreshTopology(int numofports = 0, string mastername = "")
        {
            // Delete elements.
            treeViewTopology.Nodes[0].Nodes.Clear();

            // A numofports of 0, the default, leaves the root with no children and skips building.
            if (numofports == 0)
            {
                return;
            }

            // Create nodes.
            string portname = mastername;
            // The master node becomes the only child of the root and every port node goes under
            // it, which is why the other methods start from Nodes[0].Nodes[0].
            treeViewTopology.Nodes[0].Nodes.Add(portname);
            // For each port i this adds "Port i+1" with two children. Example: numofports 2 with a
            // device only on port 1 gives Port 1 holding the variant name in blue and Inactive,
            // and Port 2 holding "Device isn't selected" in grey and Inactive.
            for (int i = 0; i < numofports; i++)
            {
                portname = "Port " + (i + 1).ToString();
                treeViewTopology.Nodes[0].Nodes[0].Nodes.Add(portname);
                // PortTabPages must have at least numofports entries.
                if (!PortTabPages[i].DeviceSelected)
                {
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add("Device isn't selected");
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes[0].ForeColor = Color.DimGray;
                }
                else
                {
                    // Uses the selected variant's name value as the device label.
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add(PortTabPages[i].SelectedVariant.Name.Value);
                    treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes[0].ForeColor = Color.MidnightBlue;
                }

                // Every port starts as Inactive in grey; SetStateTreeView later rewrites this
                // child.
                treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes.Add("Inactive");
                treeViewTopology.Nodes[0].Nodes[0].Nodes[i].Nodes[1].ForeColor = Color.DimGray;
            }
            
            // Expand all parts.
            this.treeViewTopology.ExpandAll();

        } // end of refresh tree view data.

        /// <summary>
        /// Opens the default configuration.
        /// </summary>
        private void OpenDefaultConfiguration()
        {
            // Reads the binary-serialized connection configuration from DefaultConfigPath;
            // exceptions are not caught here and propagate to the caller.
            ConnectionConfig_t config = Utility.BinaryDeserialize<ConnectionConfig_t>(DefaultConfigPath);

            // Disconnect form previous session.
            RemoveSelectedMaster();

            // Three cases by the stored port name: TCP/IP restores address and port, Aardvark
            // restores the adapter and, when stored, SPI polarity and phase, and anything else is
            // treated as a COM port name.
            if (config.CommunicationPort == "TCP/IP")
            {
                comboBoxCommPort.SelectedItem = "TCP/IP";
                textBoxIPAddress.Text = config.IPAddress;
                textBoxIPPort.Text = config.Port;
            }
            else if (config.CommunicationPort == "Aardvark")
            {
                comboBoxCommPort.SelectedItem = "Aardvark";
                comboBoxAardvarkPort.SelectedItem = config.AardvarkInterface;
                // Null polarity or phase values leave those combo boxes untouched here.
                if (config.Polarity != null)
                {
                    comboBoxSPIPolarity.SelectedItem = config.Polarity;
                }
                if (config.Phase != null)
                {
                    comboBoxSPIPhase.SelectedItem = config.Phase;
                }
            }
            else
            {
                // If the saved COM port is no longer listed, the selection afterwards does not
                // match the saved name and the first entry is chosen instead.
                comboBoxCommPort.SelectedItem = config.CommunicationPort;

                // If port isn't available set to first COM port.
                if (comboBoxCommPort.SelectedItem.ToString() != config.CommunicationPort)
                {
                    comboBoxCommPort.SelectedIndex = 0;
                }
            }

            // A stored control cycle time below MinimumControlCycleTime is replaced by 100, the
            // same value as DefaultCycleTime; the text box then shows the corrected value.
            ControlCycleTime = (UInt16)config.DLLCycleTime;
            if (ControlCycleTime < MinimumControlCycleTime)
            {
                ControlCycleTime = 100;
            }
            textBoxDLLCycleTime.Text = ControlCycleTime.ToString();

            // The GUI cycle time uses its own minimum and falls back to DefaultGUICycleTime, and
            // the text box shows the result.
            GUICycleTime = (UInt16)config.GUICycleTime;
            if (GUICycleTime < MinimumGUICycleTime)
            {
                GUICycleTime = DefaultGUICycleTime;
            }
            textBoxGUICycleTime.Text = GUICycleTime.ToString();

            // interleave mode.
            checkBoxInterleave.Checked = config.InterleaveMode;
        } // end of open default configuration.

        /// <summary>
        /// Connect to / disconnect from a master.
        /// </summary>
        /// <param name="sender">Object type.</param>
        /// <param name="e">EventArgs.</param>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            // Only disconnects: it calls DisconnectFromMaster and nothing else.
            DisconnectFromMaster();
        }

        /// <summary>
        /// Quits the application.
        /// </summary>
        /// <param name="sender">Object type.</param>
        /// <param name="e">EventArgs.</param>
        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events, so shutdown handling runs exactly as it does
            // when the window is closed.
            Close();
        }

        /// <summary>
        /// Saves the port configuration.
        /// </summary>
        /// <param name="sender">Object type.</param>
        /// <param name="e">EventArgs.</param>
        private void savePortConfigurationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Without a selected tab the user is warned and nothing is saved.
            if (tabControl.SelectedTab == null)
            {
                MessageBox.Show("Port isn't selected!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int portNr = 0;
            try
            {
                // The last character of the tab name gives the 1-based port, e.g. a name ending in
                // 6 gives portNr 5; parse failures return silently.
                portNr = Convert.ToInt32(new StringBuilder().Append(tabControl.SelectedTab.Name[tabControl.SelectedTab.Name.Length - 1]).ToString()) - 1;
            } 
            catch
            {
                return;
            }

            // GetPortConfiguration may return null; saving goes ahead only when a configuration
            // exists and its HasDeviceFlag is set.
            PortTabPageConfig_t portConfig = PortTabPages[portNr].GetPortConfiguration();

            // Set the config.
            if (portConfig != null && portConfig.HasDeviceFlag)
            {
                // Offers a .pcnf file named default; the configuration is written with
                // BinarySerialize only when the dialog is confirmed with a non-empty name.
                SaveFileDialog op = new SaveFileDialog();
                op.Filter = "Control Tool Port Configuration file (*.pcnf)|*.pcnf";
                op.Title = "Open IO-Link Control Tool Port Configuration";
                op.FileName = "default";
                DialogResult res = op.ShowDialog();

                if (res == DialogResult.OK && op.FileName != "")
                {
                    Utility.BinarySerialize<PortTabPageConfig_t>(portConfig, op.FileName);
                }
            }
            else
            {

                // The message shows the 1-based port with no space, e.g. portNr 5 prints "Port6".
                MessageBox.Show("Port" + (portNr + 1).ToString() + " does not contains opened device, can't save the port configuration!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion Defined methods

    } // end of main form.
}

/*
 * Shows one tab per master port, each holding a PortSIOConfigurationControl, and lets the user
 * read back or send the SIO setup of the C/Q and I/Q lines of the selected port. The constructor
 * builds the tabs and controls, and the Load handler then asks every control for its supported
 * options before filling them with the current state. The send and refresh handlers map the
 * selected tab index directly onto the control list, so tab order and list order must stay the
 * same. Send results from the SIW wrapper are turned into message boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IO_Link_Control_Tool.User_Controls;
using SolvoTra.SerialInterfaceWrapper;

namespace IO_Link_Control_Tool.Forms
{
    public partial class PortSIOConfigurationForm : Form
    {
        /// <summary>
        /// Count of ports to show; it also bounds every loop over _portSIOConfigurationControls.
        /// </summary>
        private UInt16 _numberOfPorts;
        /// <summary>
        /// Holds the eight designer tab pages so they can be re-added by index; numberOfPorts above
        /// eight would run past this array in SetupLayout.
        /// </summary>
        private TabPage[] _portTabPages;
        /// <summary>
        /// While true, FormClosing refuses to let the form close.
        /// </summary>
        private bool _backgroundProcessing = false;
        /// <summary>
        /// One control per shown port, in the same order as the tabs, so tab index N selects entry
        /// N.
        /// </summary>
        private List<PortSIOConfigurationControl> _portSIOConfigurationControls = new List<PortSIOConfigurationControl>();

        public PortSIOConfigurationForm(UInt16 numberOfPorts, UInt16 activePort = 0)
        {
            InitializeComponent();
            _numberOfPorts = numberOfPorts;
            // Must be filled before SetupLayout, which indexes it by port number.
            _portTabPages = new TabPage[] { TabPagePort1, TabPagePort2, TabPagePort3, TabPagePort4, TabPagePort5, TabPagePort6, TabPagePort7, TabPagePort8 };
            SetupLayout();
            // Runs after SetupLayout, so the index refers to the tabs that were re-added, not to
            // the designer set.
            TabControlPorts.SelectedIndex = activePort;
        }

        /// <summary>
        /// The designer adds all eight pages; they are removed and only the first _numberOfPorts
        /// are re-added, each with a new control for zero-based port index. For example,
        /// numberOfPorts 4 leaves tabs Port 1 to Port 4, holding controls for ports 0 to 3.
        /// </summary>
        private void SetupLayout()
        {
            // deactivate error meassage
            TableLayoutPanelMain.RowStyles[0].Height = 0;

            // clear all elements of the TabControl
            TabControlPorts.TabPages.Clear();

            // clear the holder for the controls
            _portSIOConfigurationControls.Clear();

            // add the Tab for each port
            for (UInt16 port = 0; port < _numberOfPorts; port++)
            {
                TabControlPorts.TabPages.Add(_portTabPages[port]);

                PortSIOConfigurationControl portSIOConfigurationControl = new PortSIOConfigurationControl(port);
                portSIOConfigurationControl.Dock = DockStyle.Fill;
                _portTabPages[port].Controls.Add(portSIOConfigurationControl);
                _portSIOConfigurationControls.Add(portSIOConfigurationControl);
            }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends the C/Q and I/Q configuration of the selected tab's port and reports any failure.
        /// Nothing is shown on success.
        /// </summary>
        private void ButtonConfigure_Click(object sender, EventArgs e)
        {
            // get the selected
            UInt16 port = (UInt16)TabControlPorts.SelectedIndex;

            // Starts as an error, so the result is never OK unless the call actually returns OK.
            SIW.E_SIW_RET siwret = SIW.E_SIW_RET.GENERAL_ERROR;

            // SelectedIndex is -1 when no tab is selected, and the UInt16 cast turns it into
            // 65535, which fails this check and shows the invalid port message.
            if (port < _portSIOConfigurationControls.Count)
            {
                try
                {
                    // get the SIO configuration
                    PortSIOConfiguration_t sio_configqline = _portSIOConfigurationControls[port].CQSIOConfiguration;
                    PortSIOConfiguration_t sio_configiline = _portSIOConfigurationControls[port].IQSIOConfiguration;

                    // configure the SIO mode
                    SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t qlineReport, ilineReport;
                    // The port number comes from the control, not the tab index, and the two out
                    // reports give per-line detail when the call fails.
                    siwret = SIW.SIOConfiguration_set(_portSIOConfigurationControls[port].Port, sio_configqline, sio_configiline, out qlineReport, out ilineReport);

                    // Check if there is an error
                    if (siwret != SIW.E_SIW_RET.SIW_OK)
                    {

                        //Display the right message according to the error status
                        if (siwret == SIW.E_SIW_RET.INVALID_PORT)
                        {
                            MessageBox.Show("Invalid port, can't set the configuration.", "Error");
                        }
                        else if (siwret == SIW.E_SIW_RET.MASTER_NOT_CONNECTED)
                        {
                            MessageBox.Show("The master is not connected, can't set the configuration.", "Error");
                        }
                        else if (siwret == SIW.E_SIW_RET.GENERAL_ERROR)
                        {
                            // With GENERAL_ERROR, two zero reports mean the master gave no
                            // line-level reason. The C/Q report is tested first, so an I/Q reason
                            // is shown only when the C/Q report is zero.
                            if (qlineReport == 0x00 && ilineReport == 0x00)
                            {
                                MessageBox.Show("General communication error with the master, can't set the configuration.", "Error");
                            }
                            else if (qlineReport != 0x00)
                            {
                                if (qlineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DI_MODE_INVALID)
                                {
                                    MessageBox.Show("The Digital Input mode is invalid for the C/Q line.", "Error");
                                }
                                else if (qlineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DO_MODE_INVALID)
                                {
                                    MessageBox.Show("The Digital Output mode is invalid for the C/Q line.", "Error");
                                }
                                else if (qlineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DI_CURRENT_STRENGTH_INVALID)
                                {
                                    MessageBox.Show("The C/Q input current strength configuration is not applied.", "Error");
                                }
                                else if (qlineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DI_THRESHOLD_INVALID)
                                {
                                    MessageBox.Show("The C/Q input threshold configuration is not applied.", "Error");
                                }
                                else if (qlineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DO_SLOPE_INVALID)
                                {
                                    MessageBox.Show("The C/Q Digital Output slope is invalid.", "Error");
                                }
                            }
                            else if (ilineReport != 0x00)
                            {
                                if (ilineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DI_MODE_INVALID)
                                {
                                    MessageBox.Show("The Digital Input mode is invalid for the I/Q line.", "Error");
                                }
                                else if (ilineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DO_MODE_INVALID)
                                {
                                    MessageBox.Show("The Digital Output mode is invalid for the I/Q line.", "Error");
                                }
                                else if (ilineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DI_CURRENT_STRENGTH_INVALID)
                                {
                                    MessageBox.Show("The I/Q input current strength configuration is not applied.", "Error");
                                }
                                else if (ilineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DI_THRESHOLD_INVALID)
                                {
                                    MessageBox.Show("The I/Q input threshold configuration is not applied.", "Error");
                                }
                                else if (ilineReport == SolvoTra.SerialInterface.E_SIO_CONFIGURATION_STATUS_t.DO_SLOPE_INVALID)
                                {
                                    MessageBox.Show("The I/Q Digital Output slope is invalid.", "Error");
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception from reading the controls' configuration or from the send call
                    // ends up here with one generic message.
                    MessageBox.Show("Invalid configuration, can't set the configuration.", "Error");
                }
            }
            else
            {
                MessageBox.Show("Invalid port, can't set the configuration.", "Error");
            }
        }

        private void PortSIOConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close request while background work is flagged.
            if (_backgroundProcessing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after the constructor has built the controls. If any port lacks the options, send
        /// and refresh are disabled and the red error row is shown. Otherwise every port's state is
        /// loaded.
        /// </summary>
        private void PortSIOConfigurationForm_Load(object sender, EventArgs e)
        {
            // query supported configuration for all ports.
            // if any is not supported grey the form and to update.
            bool isCfgOptionSupported = true;
            for (UInt16 portindex = 0; portindex < _numberOfPorts; portindex++)
            {
                // The &= operator evaluates the right side each time, so every port is queried
                // even after one returns false.
                isCfgOptionSupported &= _portSIOConfigurationControls[portindex].QuerySupportedOptions();
            }

            // not supported show error and disable all controls
            if (!isCfgOptionSupported)
            {
                ButtonClose.Enabled = true;
                ButtonConfigure.Enabled = false;
                ButtonUpdate.Enabled = false;
                // 28 matches the designer's absolute height for the error row; SetupLayout and the
                // else branch set it to 0 to hide the label.
                TableLayoutPanelMain.RowStyles[0].Height = 28;
            }

            // all ports are supported
            else
            {
                // update the SIO configuration for all ports
                for (UInt16 portindex = 0; portindex < _numberOfPorts; portindex++)
                {
                    // Loads each port's current configuration into its control once all ports
                    // report support.
                    _portSIOConfigurationControls[portindex].ActualizeState();
                }
                ButtonClose.Enabled = true;
                ButtonConfigure.Enabled = true;
                TableLayoutPanelMain.RowStyles[0].Height = 0;
            }
        }

        /// <summary>
        /// Re-reads the configuration of the selected port only. The bounds check works as in
        /// ButtonConfigure_Click, so with no tab selected nothing happens.
        /// </summary>
        private void ButtonUpdate_Click(object sender, EventArgs e)
        {
            // get the selected
            UInt16 port = (UInt16)TabControlPorts.SelectedIndex;

            if (port < _portSIOConfigurationControls.Count)
            {
                _portSIOConfigurationControls[port].ActualizeState();
            }
        }

    }
}

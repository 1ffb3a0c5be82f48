/*
 * Keeps the form's per-port controls in step with the IO-Link master held by the static
 * ObdaNia.ObdaNia class, and sends the port 1 start request. CheckPortStates reads
 * ObdaNia.ObdaNia.OperatingModes for the first numofports ports. It sets each port's label,
 * tree-view state and mode buttons, then turns process-data output control on only for DO ports.
 * disconnectFromMaster stops the master, zeroes the shown process data, resets the controls of all
 * eight ports and only then calls Disconnect. OperateP1 builds port 1's configuration from its
 * combo boxes, cycle-time text and selected device, then sends lengths, dependent-port updates,
 * configuration and the operating mode, in that order.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using ObdaNia;
using System.Runtime.CompilerServices;
using IO_Link_Control_Tool.Forms;

namespace IO_Link_Control_Tool
{
    public partial class Form1
    {
        /// <summary>
        /// Only ports 1 to 8 have UI blocks, each guarded by numofports, so 3 updates P1 to P3 and
        /// leaves P4 to P8 as they were; 0 or a negative value changes nothing. The output-control
        /// loop at the end uses numofports alone, without the eight-port limit.
        /// </summary>
        private void CheckPortStates(int numofports)
        {
            // Port n in the UI is index n-1 in OperatingModes, in SetStateTreeView and in
            // setPDOutControl.
            if (numofports >= 1)
            {
                // Any mode other than DI, DO and INACTIVE is shown as IO-Link. In those modes,
                // and in DO, the start button is disabled; it stays enabled for DI and Inactive.
                switch (ObdaNia.ObdaNia.OperatingModes[0])
                {
                    // A port in DI can only be sent to Inactive: the DI and DO buttons are off
                    // because the port is already in DI.
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI:
                        labelP1State.Text = "Digital input (DI)";
                        SetStateTreeView(0, E_PORTSTATE_t.DI);
                        buttonChangeStateP1Inactive.Enabled = true;
                        buttonChangeStateP1DI.Enabled = false;
                        buttonChangeStateP1DO.Enabled = false;
                        buttonChangeStateP1.Enabled = true;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO:
                        labelP1State.Text = "Digital output (DO)";
                        SetStateTreeView(0, E_PORTSTATE_t.DO);
                        buttonChangeStateP1Inactive.Enabled = true;
                        buttonChangeStateP1DI.Enabled = false;
                        buttonChangeStateP1DO.Enabled = false;
                        buttonChangeStateP1.Enabled = false;
                        break;
                    // INACTIVE is the only mode in which the DI and DO buttons are enabled, so a
                    // port must be made inactive before it can switch between DI and DO.
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE:
                        labelP1State.Text = "Inactive";
                        SetStateTreeView(0, E_PORTSTATE_t.Inactive);
                        buttonChangeStateP1Inactive.Enabled = true;
                        buttonChangeStateP1DI.Enabled = true;
                        buttonChangeStateP1DO.Enabled = true;
                        buttonChangeStateP1.Enabled = true;
                        break;
                    // Every enum value not listed above lands here, so any value added to
                    // E_OPERATINGMODE_t later is shown as IO-Link with no change to this switch.
                    default:
                        labelP1State.Text = "IO-Link";
                        SetStateTreeView(0, E_PORTSTATE_t.IO_Link);
                        buttonChangeStateP1Inactive.Enabled = true;
                        buttonChangeStateP1DI.Enabled = false;
                        buttonChangeStateP1DO.Enabled = false;
                        buttonChangeStateP1.Enabled = false;
                        break;
                }
            }

            // The blocks for ports 2 to 8 repeat the port 1 mapping with index n-1, so a change to
            // the text, tree state or button rules has to be made in all eight switch statements.
            if (numofports >= 2)
            {
                switch (ObdaNia.ObdaNia.OperatingModes[1])
                {
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI:
                        labelP2State.Text = "Digital input (DI)";
                        SetStateTreeView(1, E_PORTSTATE_t.DI );
                        buttonChangeStateP2Inactive.Enabled = true;
                        buttonChangeStateP2DI.Enabled = false;
                        buttonChangeStateP2DO.Enabled = false;
                        buttonChangeStateP2.Enabled = true;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO:
                        labelP2State.Text = "Digital output (DO)";
                        SetStateTreeView(1, E_PORTSTATE_t.DO );
                        buttonChangeStateP2Inactive.Enabled = true;
                        buttonChangeStateP2DI.Enabled = false;
                        buttonChangeStateP2DO.Enabled = false;
                        buttonChangeStateP2.Enabled = false;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE:
                        labelP2State.Text = "Inactive";
                        SetStateTreeView(1, E_PORTSTATE_t.Inactive);
                        buttonChangeStateP2Inactive.Enabled = true;
                        buttonChangeStateP2DI.Enabled = true;
                        buttonChangeStateP2DO.Enabled = true;
                        buttonChangeStateP2.Enabled = true;
                        break;
                    default:
                        labelP2State.Text = "IO-Link";
                        SetStateTreeView(1, E_PORTSTATE_t.IO_Link);
                        buttonChangeStateP2Inactive.Enabled = true;
                        buttonChangeStateP2DI.Enabled = false;
                        buttonChangeStateP2DO.Enabled = false;
                        buttonChangeStateP2.Enabled = false;
                        break;
                }
            }
            // Port 3, index 2; same mapping as port 1.
            if (numofports >= 3)
            {
                switch (ObdaNia.ObdaNia.OperatingModes[2])
                {
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI:
                        labelP3State.Text = "Digital input (DI)";
                        SetStateTreeView(2, E_PORTSTATE_t.DI );
                        buttonChangeStateP3Inactive.Enabled = true;
                        buttonChangeStateP3DI.Enabled = false;
                        buttonChangeStateP3DO.Enabled = false;
                        buttonChangeStateP3.Enabled = true;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO:
                        labelP3State.Text = "Digital output (DO)";
                        SetStateTreeView(2, E_PORTSTATE_t.DO );
                        buttonChangeStateP3Inactive.Enabled = true;
                        buttonChangeStateP3DI.Enabled = false;
                        buttonChangeStateP3DO.Enabled = false;
                        buttonChangeStateP3.Enabled = false;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE:
                        labelP3State.Text = "Inactive";
                        SetStateTreeView(2, E_PORTSTATE_t.Inactive);
                        buttonChangeStateP3Inactive.Enabled = true;
                        buttonChangeStateP3DI.Enabled = true;
                        buttonChangeStateP3DO.Enabled = true;
                        buttonChangeStateP3.Enabled = true;
                        break;
                    default:
                        labelP3State.Text = "IO-Link";
                        SetStateTreeView(2, E_PORTSTATE_t.IO_Link);
                        buttonChangeStateP3Inactive.Enabled = true;
                        buttonChangeStateP3DI.Enabled = false;
                        buttonChangeStateP3DO.Enabled = false;
                        buttonChangeStateP3.Enabled = false;
                        break;
                }
            }
            // Port 4, index 3; same mapping as port 1.
            if (numofports >= 4)
            {
                switch (ObdaNia.ObdaNia.OperatingModes[3])
                {
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI:
                        labelP4State.Text = "Digital input (DI)";
                        SetStateTreeView(3 , E_PORTSTATE_t.DI );
                        buttonChangeStateP4Inactive.Enabled = true;
                        buttonChangeStateP4DI.Enabled = false;
                        buttonChangeStateP4DO.Enabled = false;
                        buttonChangeStateP4.Enabled = true;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO:
                        labelP4State.Text = "Digital output (DO)";
                        SetStateTreeView(3, E_PORTSTATE_t.DO );
                        buttonChangeStateP4Inactive.Enabled = true;
                        buttonChangeStateP4DI.Enabled = false;
                        buttonChangeStateP4DO.Enabled = false;
                        buttonChangeStateP4.Enabled = false;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE:
                        labelP4State.Text = "Inactive";
                        SetStateTreeView(3, E_PORTSTATE_t.Inactive);
                        buttonChangeStateP4Inactive.Enabled = true;
                        buttonChangeStateP4DI.Enabled = true;
                        buttonChangeStateP4DO.Enabled = true;
                        buttonChangeStateP4.Enabled = true;
                        break;
                    default:
                        labelP4State.Text = "IO-Link";
                        SetStateTreeView(3, E_PORTSTATE_t.IO_Link);
                        buttonChangeStateP4Inactive.Enabled = true;
                        buttonChangeStateP4DI.Enabled = false;
                        buttonChangeStateP4DO.Enabled = false;
                        buttonChangeStateP4.Enabled = false;
                        break;
                }
            }
            // Port 5, index 4; same mapping as port 1.
            if (numofports >= 5)
            {
                switch (ObdaNia.ObdaNia.OperatingModes[4])
                {
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI:
                        labelP5State.Text = "Digital input (DI)";
                        SetStateTreeView(4, E_PORTSTATE_t.DI );
                        buttonChangeStateP5Inactive.Enabled = true;
                        buttonChangeStateP5DI.Enabled = false;
                        buttonChangeStateP5DO.Enabled = false;
                        buttonChangeStateP5.Enabled = true;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO:
                        labelP5State.Text = "Digital output (DO)";
                        SetStateTreeView(4, E_PORTSTATE_t.DO );
                        buttonChangeStateP5Inactive.Enabled = true;
                        buttonChangeStateP5DI.Enabled = false;
                        buttonChangeStateP5DO.Enabled = false;
                        buttonChangeStateP5.Enabled = false;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE:
                        labelP5State.Text = "Inactive";
                        SetStateTreeView(4, E_PORTSTATE_t.Inactive);
                        buttonChangeStateP5Inactive.Enabled = true;
                        buttonChangeStateP5DI.Enabled = true;
                        buttonChangeStateP5DO.Enabled = true;
                        buttonChangeStateP5.Enabled = true;
                        break;
                    default:
                        labelP5State.Text = "IO-Link";
                        SetStateTreeView(4, E_PORTSTATE_t.IO_Link);
                        buttonChangeStateP5Inactive.Enabled = true;
                        buttonChangeStateP5DI.Enabled = false;
                        buttonChangeStateP5DO.Enabled = false;
                        buttonChangeStateP5.Enabled = false;
                        break;
                }
            }
            // Port 6, index 5; same mapping as port 1.
            if (numofports >= 6)
            {
                switch (ObdaNia.ObdaNia.OperatingModes[5])
                {
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI:
                        labelP6State.Text = "Digital input (DI)";
                        SetStateTreeView(5, E_PORTSTATE_t.DI );
                        buttonChangeStateP6Inactive.Enabled = true;
                        buttonChangeStateP6DI.Enabled = false;
                        buttonChangeStateP6DO.Enabled = false;
                        buttonChangeStateP6.Enabled = true;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO:
                        labelP6State.Text = "Digital output (DO)";
                        SetStateTreeView(5, E_PORTSTATE_t.DO );
                        buttonChangeStateP6Inactive.Enabled = true;
                        buttonChangeStateP6DI.Enabled = false;
                        buttonChangeStateP6DO.Enabled = false;
                        buttonChangeStateP6.Enabled = false;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE:
                        labelP6State.Text = "Inactive";
                        SetStateTreeView(5, E_PORTSTATE_t.Inactive);
                        buttonChangeStateP6Inactive.Enabled = true;
                        buttonChangeStateP6DI.Enabled = true;
                        buttonChangeStateP6DO.Enabled = true;
                        buttonChangeStateP6.Enabled = true;
                        break;
                    default:
                        labelP6State.Text = "IO-Link";
                        SetStateTreeView(5, E_PORTSTATE_t.IO_Link);
                        buttonChangeStateP6Inactive.Enabled = true;
                        buttonChangeStateP6DI.Enabled = false;
                        buttonChangeStateP6DO.Enabled = false;
                        buttonChangeStateP6.Enabled = false;
                        break;
                }
            }
            // Port 7, index 6; same mapping as port 1.
            if (numofports >= 7)
            {
                switch (ObdaNia.ObdaNia.OperatingModes[6])
                {
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI:
                        labelP7State.Text = "Digital input (DI)";
                        SetStateTreeView(6, E_PORTSTATE_t.DI );
                        buttonChangeStateP7Inactive.Enabled = true;
                        buttonChangeStateP7DI.Enabled = false;
                        buttonChangeStateP7DO.Enabled = false;
                        buttonChangeStateP7.Enabled = true;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO:
                        labelP7State.Text = "Digital output (DO)";
                        SetStateTreeView(6, E_PORTSTATE_t.DO );
                        buttonChangeStateP7Inactive.Enabled = true;
                        buttonChangeStateP7DI.Enabled = false;
                        buttonChangeStateP7DO.Enabled = false;
                        buttonChangeStateP7.Enabled = false;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE:
                        labelP7State.Text = "Inactive";
                        SetStateTreeView(6, E_PORTSTATE_t.Inactive);
                        buttonChangeStateP7Inactive.Enabled = true;
                        buttonChangeStateP7DI.Enabled = true;
                        buttonChangeStateP7DO.Enabled = true;
                        buttonChangeStateP7.Enabled = true;
                        break;
                    default:
                        labelP7State.Text = "IO-Link";
                        SetStateTreeView(6, E_PORTSTATE_t.IO_Link);
                        buttonChangeStateP7Inactive.Enabled = true;
                        buttonChangeStateP7DI.Enabled = false;
                        buttonChangeStateP7DO.Enabled = false;
                        buttonChangeStateP7.Enabled = false;
                        break;
                }
            }
            // Port 8, index 7, is the last port with its own controls; higher ports get no label
            // or button update.
            if (numofports >= 8)
            {
                switch (ObdaNia.ObdaNia.OperatingModes[7])
                {
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI:
                        labelP8State.Text = "Digital input (DI)";
                        SetStateTreeView(7, E_PORTSTATE_t.DI );
                        buttonChangeStateP8Inactive.Enabled = true;
                        buttonChangeStateP8DI.Enabled = false;
                        buttonChangeStateP8DO.Enabled = false;
                        buttonChangeStateP8.Enabled = true;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO:
                        labelP8State.Text = "Digital output (DO)";
                        SetStateTreeView(7, E_PORTSTATE_t.DO );
                        buttonChangeStateP8Inactive.Enabled = true;
                        buttonChangeStateP8DI.Enabled = false;
                        buttonChangeStateP8DO.Enabled = false;
                        buttonChangeStateP8.Enabled = false;
                        break;
                    case ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE:
                        labelP8State.Text = "Inactive";
                        SetStateTreeView(7, E_PORTSTATE_t.Inactive);
                        buttonChangeStateP8Inactive.Enabled = true;
                        buttonChangeStateP8DI.Enabled = true;
                        buttonChangeStateP8DO.Enabled = true;
                        buttonChangeStateP8.Enabled = true;
                        break;
                    default:
                        labelP8State.Text = "IO-Link";
                        SetStateTreeView(7, E_PORTSTATE_t.IO_Link);
                        buttonChangeStateP8Inactive.Enabled = true;
                        buttonChangeStateP8DI.Enabled = false;
                        buttonChangeStateP8DO.Enabled = false;
                        buttonChangeStateP8.Enabled = false;
                        break;
                }
            }

            // Runs after the display update and sets the flag both ways on each call, so a port
            // that has left DO loses output control right away. For example, modes {DO, DI} with
            // numofports 2 give setPDOutControl(0, true) and setPDOutControl(1, false).
            for (int i = 0; i < numofports; i++)
            {
                if (ObdaNia.ObdaNia.OperatingModes[i] == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
                    setPDOutControl((ushort)i, true);
                else
                    setPDOutControl((ushort)i, false);
            }
        }

        /// <summary>
        /// Delegates to disconnectFromMaster, which holds the whole teardown.
        /// </summary>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            disconnectFromMaster();
        }

        private void disconnectFromMaster()
        {
            // Any exception from Stop is swallowed, so the UI reset below still runs when the
            // master cannot be stopped cleanly.
            try
            {
                ObdaNia.ObdaNia.Stop();
            }
            catch { };
            toolStripStatusLabelMasterInfo.Text = "";

            //remove process data
            try
            {
                // Each port index 0 to 7 is passed a zeroed two-byte buffer through
                // StatusCallback, so the shown process data is cleared. This happens whatever the
                // master's port count. All eight calls share one try, so an exception at index 2
                // skips indices 3 to 7.
                StatusCallback(0, new byte[2]);
                StatusCallback(1, new byte[2]);
                StatusCallback(2, new byte[2]);
                StatusCallback(3, new byte[2]);
                StatusCallback(4, new byte[2]);
                StatusCallback(5, new byte[2]);
                StatusCallback(6, new byte[2]);
                StatusCallback(7, new byte[2]);
            }
            catch { };

            // Connection inputs and menu items become usable again, and both disconnect controls
            // are turned off, so only one of connect and disconnect is available at a time.
            buttonConnect.Enabled = true;
            textBoxIPAddress.Enabled = true;
            textBoxIPPort.Enabled = true;
            toolStripButtonConnect.Enabled = true;
            comboBoxCommPort.Enabled = true;
            findToolStripMenuItem.Enabled = true;
            buttonDisconnect.Enabled = false;
            toolStripButtonDisconnect.Enabled = false;

            // The action buttons of all eight ports are disabled, whether or not the master had
            // that many ports.
            buttonChangeStateP1.Enabled = false;
            buttonChangeStateP2.Enabled = false;
            buttonChangeStateP3.Enabled = false;
            buttonChangeStateP4.Enabled = false;
            buttonChangeStateP5.Enabled = false;
            buttonChangeStateP6.Enabled = false;
            buttonChangeStateP7.Enabled = false;
            buttonChangeStateP8.Enabled = false;

            buttonParameterWriteP1.Enabled = false;
            buttonParameterWriteP2.Enabled = false;
            buttonParameterWriteP3.Enabled = false;
            buttonParameterWriteP4.Enabled = false;
            buttonParameterWriteP5.Enabled = false;
            buttonParameterWriteP6.Enabled = false;
            buttonParameterWriteP7.Enabled = false;
            buttonParameterWriteP8.Enabled = false;

            buttonDSUploadP1.Enabled = false;
            buttonDSUploadP2.Enabled = false;
            buttonDSUploadP3.Enabled = false;
            buttonDSUploadP4.Enabled = false;
            buttonDSUploadP5.Enabled = false;
            buttonDSUploadP6.Enabled = false;
            buttonDSUploadP7.Enabled = false;
            buttonDSUploadP8.Enabled = false;

            buttonParameterReadP1.Enabled = false;
            buttonParameterReadP2.Enabled = false;
            buttonParameterReadP3.Enabled = false;
            buttonParameterReadP4.Enabled = false;
            buttonParameterReadP5.Enabled = false;
            buttonParameterReadP6.Enabled = false;
            buttonParameterReadP7.Enabled = false;
            buttonParameterReadP8.Enabled = false;

            buttonLTTurnOFFP1.Enabled = false;
            buttonLTTurnOFFP2.Enabled = false;
            buttonLTTurnOFFP3.Enabled = false;
            buttonLTTurnOFFP4.Enabled = false;
            buttonLTTurnOFFP5.Enabled = false;
            buttonLTTurnOFFP6.Enabled = false;
            buttonLTTurnOFFP7.Enabled = false;
            buttonLTTurnOFFP8.Enabled = false;
            buttonLTTurnONP1.Enabled = false;
            buttonLTTurnONP2.Enabled = false;
            buttonLTTurnONP3.Enabled = false;
            buttonLTTurnONP4.Enabled = false;
            buttonLTTurnONP5.Enabled = false;
            buttonLTTurnONP6.Enabled = false;
            buttonLTTurnONP7.Enabled = false;
            buttonLTTurnONP8.Enabled = false;

            // While offline, each port keeps device selection enabled but loses every state
            // button, and its label drops to "-".
            buttonSelectDeviceP1.Enabled = true;
            buttonChangeStateP1OFF.Enabled = false;
            buttonChangeStateP1ON.Enabled = false;
            buttonChangeStateP1Inactive.Enabled = false;
            buttonChangeStateP1DI.Enabled = false;
            buttonChangeStateP1DO.Enabled = false;
            buttonChangeStateP1.Enabled = false;
            labelP1State.Text = "-";
            // The tree view is reset only for indices below _selectedMasterPortNumber. With 4
            // ports, indices 0 to 3 are set to Inactive and 4 to 7 are left alone, while all eight
            // labels still become "-".
            if (_selectedMasterPortNumber > 0)
                SetStateTreeView(0, E_PORTSTATE_t.Inactive);
            
            buttonSelectDeviceP2.Enabled = true;
            buttonChangeStateP2OFF.Enabled = false;
            buttonChangeStateP2ON.Enabled = false;
            buttonChangeStateP2Inactive.Enabled = false;
            buttonChangeStateP2DI.Enabled = false;
            buttonChangeStateP2DO.Enabled = false;
            buttonChangeStateP2.Enabled = false;
            labelP2State.Text = "-";
            if (_selectedMasterPortNumber > 1)
                SetStateTreeView(1, E_PORTSTATE_t.Inactive);

            buttonSelectDeviceP3.Enabled = true;
            buttonChangeStateP3OFF.Enabled = false;
            buttonChangeStateP3ON.Enabled = false;
            buttonChangeStateP3Inactive.Enabled = false;
            buttonChangeStateP3DI.Enabled = false;
            buttonChangeStateP3DO.Enabled = false;
            buttonChangeStateP3.Enabled = false;
            labelP3State.Text = "-";
            if (_selectedMasterPortNumber > 2)
                SetStateTreeView(2, E_PORTSTATE_t.Inactive);

            buttonSelectDeviceP4.Enabled = true;
            buttonChangeStateP4OFF.Enabled = false;
            buttonChangeStateP4ON.Enabled = false;
            buttonChangeStateP4Inactive.Enabled = false;
            buttonChangeStateP4DI.Enabled = false;
            buttonChangeStateP4DO.Enabled = false;
            buttonChangeStateP4.Enabled = false;
            labelP4State.Text = "-";
            if (_selectedMasterPortNumber > 3)
                SetStateTreeView(3, E_PORTSTATE_t.Inactive);

            buttonSelectDeviceP5.Enabled = true;
            buttonChangeStateP5OFF.Enabled = false;
            buttonChangeStateP5ON.Enabled = false;
            buttonChangeStateP5Inactive.Enabled = false;
            buttonChangeStateP5DI.Enabled = false;
            buttonChangeStateP5DO.Enabled = false;
            buttonChangeStateP5.Enabled = false;
            labelP5State.Text = "-";
            if (_selectedMasterPortNumber > 4)
                SetStateTreeView(4, E_PORTSTATE_t.Inactive);

            buttonSelectDeviceP6.Enabled = true;
            buttonChangeStateP6OFF.Enabled = false;
            buttonChangeStateP6ON.Enabled = false;
            buttonChangeStateP6Inactive.Enabled = false;
            buttonChangeStateP6DI.Enabled = false;
            buttonChangeStateP6DO.Enabled = false;
            buttonChangeStateP6.Enabled = false;
            labelP6State.Text = "-";
            if (_selectedMasterPortNumber > 5)
                SetStateTreeView(5, E_PORTSTATE_t.Inactive);

            buttonSelectDeviceP7.Enabled = true;
            buttonChangeStateP7OFF.Enabled = false;
            buttonChangeStateP7ON.Enabled = false;
            buttonChangeStateP7Inactive.Enabled = false;
            buttonChangeStateP7DI.Enabled = false;
            buttonChangeStateP7DO.Enabled = false;
            buttonChangeStateP7.Enabled = false;
            labelP7State.Text = "-";
            if (_selectedMasterPortNumber > 6)
                SetStateTreeView(6, E_PORTSTATE_t.Inactive);

            buttonSelectDeviceP8.Enabled = true;
            buttonChangeStateP8OFF.Enabled = false;
            buttonChangeStateP8ON.Enabled = false;
            buttonChangeStateP8Inactive.Enabled = false;
            buttonChangeStateP8DI.Enabled = false;
            buttonChangeStateP8DO.Enabled = false;
            buttonChangeStateP8.Enabled = false;
            labelP8State.Text = "-";
            if (_selectedMasterPortNumber > 7)
                SetStateTreeView(7, E_PORTSTATE_t.Inactive);

            // Disconnect runs after Stop and after the UI reset. It has no try, so an exception
            // here leaves the status text and topology menu entries below unchanged.
            ObdaNia.ObdaNia.Disconnect();
            toolStripStatusLabelMasterStatus.Text = "Not connected";
            // The status label goes back to the default control background, in place of whatever
            // color connected status gave it.
            toolStripStatusLabelMasterStatus.BackColor = System.Windows.Forms.Control.DefaultBackColor;
            // Topology editing and network-address setting are turned off until a connection
            // enables them again.
            contextMenuStripTopolgy.Enabled = false;
            addMasterToolStripMenuItem1.Enabled = false;
            removeMasterToolStripMenuItem1.Enabled = false;
            setNetworkAddressToolStripMenuItem.Enabled = false;

        }

        /// <summary>
        /// Start handler for port 1; the work is in OperateP1.
        /// </summary>
        private void buttonChangeState_Click(object sender, EventArgs e)
        {
            OperateP1();
        }

        /// <summary>
        /// Configures port 1 (index 0) and requests its mode only when ObdaNia.ObdaNia.IsOperating
        /// is true; otherwise the click has no effect.
        /// </summary>
        private void OperateP1()
        {
            if (ObdaNia.ObdaNia.IsOperating)
            {
                ushort port_num = 0;

                // The mode combo is offset by 3 from the enum, so combo item order must match the
                // enum values from 3 upward; index 0 gives value 3, and no selection (-1) gives
                // value 2. The other combos cast their index directly.
                ObdaNia.ObdaNia.E_OPERATINGMODE_t e_OPERATINGMODE_t = (ObdaNia.ObdaNia.E_OPERATINGMODE_t)(comboBoxDCOpmodeP1.SelectedIndex + 3);
                ObdaNia.ObdaNia.E_PORTCYCLE_t e_PORTCYCLE_t = (ObdaNia.ObdaNia.E_PORTCYCLE_t)(comboBoxDCPortCycleP1.SelectedIndex);
                ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t e_INSPECTIONLEVEL_t = (ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t)(comboBoxDCInspectionLevelP1.SelectedIndex);
                ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t e_DSACTIVATIONSTATE_t = (ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t)(comboBoxDCDSActStateP1.SelectedIndex);
                ObdaNia.ObdaNia.E_DSENABLE_t e_dsenable_up = (ObdaNia.ObdaNia.E_DSENABLE_t)(comboBoxDCDSUploadEnP1.SelectedIndex);
                ObdaNia.ObdaNia.E_DSENABLE_t e_dsenable_down = (ObdaNia.ObdaNia.E_DSENABLE_t)(comboBoxDCDSDownloadEnP1.SelectedIndex);

                uint CycleTime;
                try
                {
                    // Convert.ToUInt32 throws on empty, non-numeric or negative text. Any such
                    // failure gives 0, so "abc" or "-5" both leave a cycle time of 0 for the
                    // device minimum below to raise.
                    CycleTime = Convert.ToUInt32(textBoxDCCycleTimeP1.Text);
                }
                catch
                {
                    CycleTime = 0;
                };
                // When the LT option is set for this port, the inspection level chosen in the
                // combo is always overridden with NOCHECK.
                if(_LTSelected[port_num] == true)
                {
                    e_INSPECTIONLEVEL_t = ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t.NOCHECK;
                }

                // Both branches below assign all five values before they are sent.
                ushort vendorid;
                uint deviceid;
                string deviceid_string;
                ushort pdinlen;
                ushort pdoutlen;

                // For a selected device, lengths come from the first process-data entry, rounded
                // up from bits to bytes: 9 bits gives (9+7)/8 = 2, 8 gives 1, 0 gives 0. Input and
                // output each have their own try, so if reading one length throws, that one stays
                // 0 and the other is still read.
                if (deviceSelectorP1.DeviceSelected == true)
                {
                    pdinlen = 0;
                    pdoutlen = 0;
                    try
                    {
                        pdinlen = (ushort)((deviceSelectorP1.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                    }
                    catch { };
                    try
                    {
                        pdoutlen = (ushort)((deviceSelectorP1.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                    }
                    catch { };
                    // These conversions have no try, so a value that cannot convert throws out of
                    // OperateP1 before any configuration reaches the master.
                    vendorid = Convert.ToUInt16(deviceSelectorP1.Basic.VendorID);
                    deviceid = Convert.ToUInt32(deviceSelectorP1.Basic.DeviceID);
                    deviceid_string = "-";

                    // The cycle time is raised to at least the device's minimum: text 10 with
                    // minimum 20 gives 20, text 50 gives 50, and unparsable text (0) gives 20.
                    uint mct = Convert.ToUInt32(deviceSelectorP1.Basic.mincycletime);
                    if (mct > CycleTime)
                        CycleTime = mct;
                }
                else
                {
                    // Without a selected device, no identity is configured and both lengths start
                    // at 0.
                    vendorid = 0;
                    deviceid = 0;
                    deviceid_string = "-";
                    pdinlen = 0;
                    pdoutlen = 0;
                }                

                // DO needs at least one output byte and DI at least one input byte. DI with no
                // device therefore sends pdinlen 1 and pdoutlen 0, and DO sends pdinlen 0 and
                // pdoutlen 1.
                if ((e_OPERATINGMODE_t == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO) && (pdoutlen < 1))
                {
                    pdoutlen = 1;
                }
                if ((e_OPERATINGMODE_t == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI) && (pdinlen < 1))
                {
                    pdinlen = 1;
                }

                // The length is set first, so calcPDSettings can reconfigure the later active
                // ports against it before this port's full configuration is sent. calcPDSettings
                // is given the mode chosen here, not the port's current mode.
                ObdaNia.ObdaNia.SetPDLength(port_num, pdinlen, pdoutlen);
                calcPDSettings(port_num, e_OPERATINGMODE_t);
                ObdaNia.ObdaNia.SetCnfPar(port_num, e_OPERATINGMODE_t, e_PORTCYCLE_t, e_INSPECTIONLEVEL_t, e_DSACTIVATIONSTATE_t, e_dsenable_down, e_dsenable_up, CycleTime, vendorid, deviceid, deviceid_string, pdinlen, pdoutlen);

                // All four mode buttons stay off after the request; CheckPortStates sets them
                // again from the mode the master reports.
                buttonChangeStateP1Inactive.Enabled = false;
                buttonChangeStateP1DI.Enabled = false;
                buttonChangeStateP1DO.Enabled = false;
                buttonChangeStateP1.Enabled = false;

                // The per-port entries _wakeUpPort and _pdInSIOOn for index 0 are reset to 0 and
                // false before the new mode is requested.
                _wakeUpPort[port_num] = 0;
                _pdInSIOOn[port_num] = false;

                // The label and tree view show the wakeup state until a later CheckPortStates
                // replaces it with the reported mode.
                labelP1State.Text = "IO-Link (Wakeup)";
                SetStateTreeView(0, E_PORTSTATE_t.IO_Link_w);
                // The mode request is sent last, after lengths and configuration are in place.
                ObdaNia.ObdaNia.SetOperatingMode(port_num, e_OPERATINGMODE_t);
            }
        }

        /// <summary>
        /// Reconfigures every active port above the given one after that port's process-data length
        /// has changed. Ports in INACTIVE are skipped.
        /// </summary>
        private void calcPDSettings(ushort port, ObdaNia.ObdaNia.E_OPERATINGMODE_t e_operatingmode)
        {
            // For SCANMODE, FIXEDMODE, DO and DI, the ports are visited from the highest index
            // down to port+1; for any other mode, from port+1 upward. Both loops cover the same
            // ports and differ only in order: with 8 ports and port 0, 7 down to 1 or 1 up to 7.
            // For the last port, neither loop runs.
            if ((e_operatingmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.SCANMODE) ||
               (e_operatingmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE) ||
               (e_operatingmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO) ||
               (e_operatingmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI))
            {
                for (int i = ObdaNia.ObdaNia.MasterInfo.numOfPorts - 1; i > port; i--)
                {
                    if (ObdaNia.ObdaNia.OperatingModes[i] != ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
                    {
                        // The single-argument SetCnfPar overload is given only the index;
                        // (ushort)(byte)i keeps the low eight bits of i, which for port indices
                        // below 256 is i itself.
                        ObdaNia.ObdaNia.SetCnfPar((ushort)(byte)i);
                    }
                }
            }
            else
            {
                for (int i = port + 1; i < ObdaNia.ObdaNia.MasterInfo.numOfPorts; i++)
                {
                    if (ObdaNia.ObdaNia.OperatingModes[i] != ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE)
                    {
                        // Same call as the descending loop, in ascending port order.
                        ObdaNia.ObdaNia.SetCnfPar((ushort)(byte)i);
                    }
                }
            }
        }

        /// <summary>
        /// Device selection for port 1 is in selectDeviceP1.
        /// </summary>
        private void buttonSelectDevice_Click(object sender, EventArgs e)
        {
            selectDeviceP1();
        }
    }
}

/*
 * Handlers for the tool's eight-port master window. They switch port power, send bulb on/off and
 * system-command ISDU writes, set and validate process-data output, push edited parameter values
 * to the per-port device selectors, open dialogs and plotters, and show or hide layout sections.
 * Ports are numbered 0 to 7 in code, while control names count 1 to 8, so the P4 controls act on
 * port 3. ISDU work goes through the shared `_isduqueue[port]` objects by queuing a request with
 * ISDURequest and then calling SendRequest. A background loop (timerLTDemoTask) uses the same
 * queues to poll each selected port's error state, and Form1_FormClosing aborts that thread before
 * the application shuts down.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IODD_PARSER_V2;
using ObdaNia;
using IO_Link_Control_Tool;
using IO_Link_Control_Tool.Forms;
using CT_ClassLibrary;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {        
        /// <summary>
        /// Powers the port on through the master library, then sets `_pdInSIOOn[port]`. The flag is
        /// set after the call, so it is set even if the library call did nothing. `port` is
        /// zero-based, and `_pdInSIOOn` is indexed the same way.
        /// </summary>
        private void switchONPort(UInt16 port)
        {
            ObdaNia.ObdaNia.SwitchONPort(port);
            _pdInSIOOn[port] = true;
        }

        /// <summary>
        /// Each OFF handler passes the zero-based port number, one less than the digit in its name,
        /// so P2 goes to port 1.
        /// </summary>
        private void buttonChangeStateP2OFF_Click(object sender, EventArgs e)
        {
            switchOFFPort(1);
        }

        private void buttonChangeStateP3OFF_Click(object sender, EventArgs e)
        {
            switchOFFPort(2);
        }

        private void buttonChangeStateP4OFF_Click(object sender, EventArgs e)
        {
            switchOFFPort(3);
        }

        private void buttonChangeStateP5OFF_Click(object sender, EventArgs e)
        {
            switchOFFPort(4);
        }

        private void buttonChangeStateP6OFF_Click(object sender, EventArgs e)
        {
            switchOFFPort(5);
        }

        private void buttonChangeStateP7OFF_Click(object sender, EventArgs e)
        {
            switchOFFPort(6);
        }

        private void buttonChangeStateP8OFF_Click(object sender, EventArgs e)
        {
            switchOFFPort(7);
        }

        /// <summary>
        /// Each ON handler passes the zero-based port number, one less than the digit in its name,
        /// so P1 goes to port 0 and P8 to port 7.
        /// </summary>
        private void buttonChangeStateP1ON_Click(object sender, EventArgs e)
        {
            switchONPort(0);
        }

        private void buttonChangeStateP8ON_Click(object sender, EventArgs e)
        {
            switchONPort(7);
        }

        private void buttonChangeStateP2ON_Click(object sender, EventArgs e)
        {
            switchONPort(1);
        }

        private void buttonChangeStateP3ON_Click(object sender, EventArgs e)
        {
            switchONPort(2);
        }

        private void buttonChangeStateP4ON_Click(object sender, EventArgs e)
        {
            switchONPort(3);
        }

        private void buttonChangeStateP5ON_Click(object sender, EventArgs e)
        {
            switchONPort(4);
        }

        private void buttonChangeStateP6ON_Click(object sender, EventArgs e)
        {
            switchONPort(5);
        }

        private void buttonChangeStateP7ON_Click(object sender, EventArgs e)
        {
            switchONPort(6);
        }

        /// <summary>
        /// Handles a selection change in a combo box shown inside a parameter grid. The new item's
        /// text is forwarded to the write handler of the matching port.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            String item = "-";
            // The sender is the grid's editing control, so this handler only works when it is
            // attached to a DataGridView combo editor. Any other sender makes the cast throw.
            DataGridViewComboBoxEditingControl ctrl =
               (DataGridViewComboBoxEditingControl)sender;
            item = ctrl.SelectedItem.ToString();
            // Takes the last character of the grandparent control's name as the port digit. For a
            // grandparent named "dataGridViewParametersP3" this gives 3. A non-digit last
            // character makes Convert.ToInt16 throw.
            int port = Convert.ToInt16(ctrl.Parent.Parent.Name.Substring(ctrl.Parent.Parent.Name.Length - 1, 1));
            // Digits 1 to 8 pick a write handler. Any other value, such as 0 or 9, matches no case
            // and nothing is written.
            switch (port)
            {
                case 1:
                    // The selected item string is passed as the `sender` argument of the write
                    // handler, with null event args, rather than as a control.
                    buttonParameterWriteP1_Click(item, null);
                    break;
                case 2:
                    buttonParameterWriteP2_Click(item, null);                
                    break;
                case 3:
                    buttonParameterWriteP3_Click(item, null);                
                    break;
                case 4:
                    buttonParameterWriteP4_Click(item, null);                
                    break;
                case 5:
                    buttonParameterWriteP5_Click(item, null);                
                    break;
                case 6:
                    buttonParameterWriteP6_Click(item, null);                
                    break;
                case 7:
                    buttonParameterWriteP7_Click(item, null);                
                    break;
                case 8:
                    buttonParameterWriteP8_Click(item, null);                
                    break;
            }
        }        
             

        private void dataGridViewParametersPX_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox comboBox = e.Control as ComboBox;
            if (comboBox != null)
            {
            }
        }

        /// <summary>
        /// Writes 1 to index 0x40, subindex 0 of the device on port 3 (the fourth port) as a
        /// bulb-control request. The turn-off handler writes 0 instead.
        /// </summary>
        private void buttonLTTurnONP4_Click(object sender, EventArgs e)
        {
            UInt16 port = 3;
            byte[] param = new byte[1];
            param[0] = 1;
            // ISDURequest only queues the request. It goes to the device when SendRequest is
            // called on the next line.
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }
        private void buttonLTTurnOFFP4_Click(object sender, EventArgs e)
        {
            UInt16 port = 3;
            byte[] param = new byte[1];
            param[0] = 0;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }
        /// <summary>
        /// Runs forever on `_LTDemoThread` and polls each eligible port's error state with an ISDU
        /// read of index 0x20, subindex 0. It stops only when Form1_FormClosing aborts the thread.
        /// </summary>
        private void timerLTDemoTask()
        {
            while (true)
            {
                for (UInt16 port = 0; port < 8; port++)
                {
                    // A port is polled only when it is selected in `_LTSelected`, its state shows
                    // both `operate` and `inforead`, and the library is not in the middle of a
                    // GetInfo.
                    if (_LTSelected[port] && _portStates[port].operate && _portStates[port].inforead  && !ObdaNia.ObdaNia.GetInfo)
                    {
                        // A new error-state read is queued only when the port's queue is empty, so
                        // pending requests are not piled up. SendRequest is still called either
                        // way.
                        if(_isduqueue[port].isdureqs.Count == 0)
                            _isduqueue[port].ISDURequest(0x20, 0, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_ERRORSTATE);                        
                        _isduqueue[port].SendRequest();                                        
                    }
                    // The 4 s sleep is inside the port loop, so every port step waits 4 s whether
                    // or not it was polled. One full cycle over 8 ports takes about 32 s.
                    Thread.Sleep(4000);
                }
            }            
        }
        /// <summary>
        /// Bulb-on handlers write 1 to index 0x40, subindex 0 of their port. Port numbers are
        /// zero-based, so P1 uses port 0.
        /// </summary>
        private void buttonLTTurnONP1_Click(object sender, EventArgs e)
        {
            UInt16 port = 0;
            byte[] param = new byte[1];
            param[0] = 1;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnONP2_Click(object sender, EventArgs e)
        {
            UInt16 port = 1;
            byte[] param = new byte[1];
            param[0] = 1;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnONP3_Click(object sender, EventArgs e)
        {
            UInt16 port = 2;
            byte[] param = new byte[1];
            param[0] = 1;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnONP5_Click(object sender, EventArgs e)
        {
            UInt16 port = 4;
            byte[] param = new byte[1];
            param[0] = 1;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnONP6_Click(object sender, EventArgs e)
        {
            UInt16 port = 5;
            byte[] param = new byte[1];
            param[0] = 1;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnONP7_Click(object sender, EventArgs e)
        {
            UInt16 port = 6;
            byte[] param = new byte[1];
            param[0] = 1;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnONP8_Click(object sender, EventArgs e)
        {
            UInt16 port = 7;
            byte[] param = new byte[1];
            param[0] = 1;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        /// <summary>
        /// Bulb-off handlers write 0 to the same index 0x40, subindex 0. Again P1 uses port 0.
        /// </summary>
        private void buttonLTTurnOFFP1_Click(object sender, EventArgs e)
        {
            UInt16 port = 0;
            byte[] param = new byte[1];
            param[0] = 0;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnOFFP2_Click(object sender, EventArgs e)
        {
            UInt16 port = 1;
            byte[] param = new byte[1];
            param[0] = 0;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnOFFP3_Click(object sender, EventArgs e)
        {
            UInt16 port = 2;
            byte[] param = new byte[1];
            param[0] = 0;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnOFFP5_Click(object sender, EventArgs e)
        {
            UInt16 port = 4;
            byte[] param = new byte[1];
            param[0] = 0;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnOFFP6_Click(object sender, EventArgs e)
        {
            UInt16 port = 5;
            byte[] param = new byte[1];
            param[0] = 0;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnOFFP7_Click(object sender, EventArgs e)
        {
            UInt16 port = 6;
            byte[] param = new byte[1];
            param[0] = 0;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        private void buttonLTTurnOFFP8_Click(object sender, EventArgs e)
        {
            UInt16 port = 7;
            byte[] param = new byte[1];
            param[0] = 0;
            _isduqueue[port].ISDURequest(0x40, 0, param, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_BULBCONTROL);
            _isduqueue[port].SendRequest();
        }

        /// <summary>
        /// Runs on its own thread, started by setNetworkAddressToolStripMenuItem_Click. It reads
        /// the master's DHCP flag, 4-byte IP address and 6-byte MAC address and shows them in a
        /// modal IPSettings dialog.
        /// </summary>
        private void getIPInfo()
        {
            Boolean isDHCP = false;
            // The buffers are passed by ref. GetIPSettings may fill them or replace them, and
            // whatever they hold afterwards goes to the dialog.
            byte[] ipAddress = new byte[4];
            byte[] MACAddress = new byte[6];

            // The settings are read only while the master connection is operating. Otherwise a
            // connection error is shown.
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // A false return from GetIPSettings means the read failed, and an error box is
                // shown instead of the dialog.
                if (ObdaNia.ObdaNia.GetIPSettings(ref isDHCP, ref ipAddress, ref MACAddress))
                {
                    IPSettings ipsettings = new IPSettings(isDHCP, ipAddress, MACAddress);
                    ipsettings.ShowDialog();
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

        private void setNetworkAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts getIPInfo on a new thread, so the query to the master and the dialog it opens
            // run off the UI thread. The click handler returns at once.
            Thread IPInfoThread = new Thread(getIPInfo);
            IPInfoThread.Start();
        }        

        private void firmwareUpgradeChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            firmwareUpgrade();
        }

        /// <summary>
        /// Opens the master firmware upgrade dialog modally. The form's disconnectFromMaster method
        /// is passed to the dialog as a callback.
        /// </summary>
        private void firmwareUpgrade()
        {
            FirmwareUpgrade firmwareUpgradeForm = new FirmwareUpgrade(this.disconnectFromMaster);
            firmwareUpgradeForm.ShowDialog();            
        }


        private void button5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The serial port list is refreshed only when no master connection is operating, so the
        /// combo box is not rebuilt during an active session.
        /// </summary>
        private void comboBoxCommPort_Click(object sender, EventArgs e)
        {
            if(!ObdaNia.ObdaNia.IsOperating)
                this.GetSerialPorts();
        }        

        /// <summary>
        /// Aborts the endless polling thread first, so it stops queuing ISDU requests, and then
        /// runs the application's close routine.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            _LTDemoThread.Abort();
            this.closeApplication();            
        }

        private void comboBoxAardvarkPort_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rescans the available adapter ports every time the combo box is clicked.
        /// </summary>
        private void comboBoxAardvarkPort_Click(object sender, EventArgs e)
        {
            refreshAardvarkPorts();
        }
        /// <summary>
        /// Sets the port count and display name before calling selectMaster. selectMaster is called
        /// after both fields are set.
        /// </summary>
        private void maxim4PortMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _selectedMasterPortNumber = 4;
            _selectedMasterName = "Maxim 4 port master";
            this.selectMaster();
        }

        private void licenseKeyManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LicenseKey licenseManager = new LicenseKey();
            licenseManager.ShowDialog();
        }

        /// <summary>
        /// These click handlers each call SetPDOutInvalid for one zero-based port. Note that
        /// button7 maps to port 0 and button6 to port 7.
        /// </summary>
        private void buttonPDOutValid2_Click(object sender, EventArgs e)
        {
            ObdaNia.ObdaNia.SetPDOutInvalid(1);
        }

        private void buttonSetPDOutValid3_Click(object sender, EventArgs e)
        {
            ObdaNia.ObdaNia.SetPDOutInvalid(2);
        }

        private void buttonSetPDOutValid4_Click(object sender, EventArgs e)
        {
            ObdaNia.ObdaNia.SetPDOutInvalid(3);
        }

        private void buttonSetPDOutValid5_Click(object sender, EventArgs e)
        {
            ObdaNia.ObdaNia.SetPDOutInvalid(4);
        }

        private void buttonSetPDOutValid6_Click(object sender, EventArgs e)
        {
            ObdaNia.ObdaNia.SetPDOutInvalid(5);
        }

        private void buttonSetPDOutValid7_Click(object sender, EventArgs e)
        {
            ObdaNia.ObdaNia.SetPDOutInvalid(6);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            ObdaNia.ObdaNia.SetPDOutInvalid(7);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            ObdaNia.ObdaNia.SetPDOutInvalid(0);
        }

        /// <summary>
        /// On Enter (character code 13), writes the text box's process-data output for port 0 and
        /// then marks it valid, in that order. Setting Handled stops the key from being processed
        /// further.
        /// </summary>
        private void textBoxProcessDataOutP1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SetPDOut(0);
                ObdaNia.ObdaNia.SetPDOutValid(0);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Enter handling as port 0, but for port 1. The other handlers below follow the same
        /// pattern for ports 2 through 7.
        /// </summary>
        private void textBoxProcessDataOutP2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SetPDOut(1);
                ObdaNia.ObdaNia.SetPDOutValid(1);
                e.Handled = true;
            }
        }

        private void textBoxProcessDataOutP3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SetPDOut(2);
                ObdaNia.ObdaNia.SetPDOutValid(2);
                e.Handled = true;
            }
        }

        private void textBoxProcessDataOutP4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SetPDOut(3);
                ObdaNia.ObdaNia.SetPDOutValid(3);
                e.Handled = true;
            }
        }

        private void textBoxProcessDataOutP5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SetPDOut(4);
                ObdaNia.ObdaNia.SetPDOutValid(4);
                e.Handled = true;
            }
        }

        private void textBoxProcessDataOutP6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SetPDOut(5);
                ObdaNia.ObdaNia.SetPDOutValid(5);
                e.Handled = true;
            }
        }

        private void textBoxProcessDataOutP7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SetPDOut(6);
                ObdaNia.ObdaNia.SetPDOutValid(6);
                e.Handled = true;
            }
        }

        private void textBoxProcessDataOutP8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SetPDOut(7);
                ObdaNia.ObdaNia.SetPDOutValid(7);
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// After a grid cell edit on port 1's parameter grid, sends the new value through the
        /// shared parameterEditEnd, together with that port's tree view and device selector.
        /// </summary>
        private void dataGridViewParametersP1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            parameterEditEnd(sender, e, treeViewParametersP1, deviceSelectorP1);
        }

        /// <summary>
        /// Reads the edited value from column 4 and the parameter index from column 0 of the edited
        /// row. It parses a number from the selected tree node and hands all three to the device
        /// selector with SetCurrentValue. The last argument, false, is passed as given.
        /// </summary>
        private void parameterEditEnd(object sender, DataGridViewCellEventArgs e, TreeView treeViewParameters, FormDeviceSelector deviceSelector)
        {
            string editedStr = "-";
            // Combo cells hold text with the raw value in parentheses. The cell's value is split
            // on '(' and ')' and the text inside the first pair is taken. For "Enabled (1)" the
            // split gives ["Enabled ", "1", ""], so editedStr becomes "1". Text without
            // parentheses leaves it at "-".
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[4].GetType() == typeof(DataGridViewComboBoxCell))
            {
                string[] strings = ((DataGridView)sender).Rows[e.RowIndex].Cells[4].Value.ToString().Split(new char[] { '(', ')' });
                if (strings.Length > 2)
                {
                    editedStr = strings[1];
                }
            }
            else
            {
                // Any other cell type supplies its whole value text unchanged.
                editedStr = ((DataGridView)sender).Rows[e.RowIndex].Cells[4].Value.ToString();
            }

            // Column 0 must hold a decimal number that fits a UInt16. Otherwise Convert throws.
            UInt16 index = Convert.ToUInt16(((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value.ToString());
            // The four characters starting at offset 3 of the selected node's text are parsed as
            // hexadecimal. For example "001A" gives 26. A null SelectedNode, or text shorter than
            // 7 characters, makes this throw.
            UInt16 port = Convert.ToUInt16(treeViewParameters.SelectedNode.Text.Substring(3, 4), 16);
            deviceSelector.SetCurrentValue(port, index, editedStr, false);
        }

        private void dataGridViewParametersP2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            parameterEditEnd(sender, e, treeViewParametersP2, deviceSelectorP2);
        }

        private void dataGridViewParametersP3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            parameterEditEnd(sender, e, treeViewParametersP3, deviceSelectorP3);
        }

        private void dataGridViewParametersP4_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            parameterEditEnd(sender, e, treeViewParametersP4, deviceSelectorP4);
        }

        private void dataGridViewParametersP5_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            parameterEditEnd(sender, e, treeViewParametersP5, deviceSelectorP5);
        }

        private void dataGridViewParametersP6_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            parameterEditEnd(sender, e, treeViewParametersP6, deviceSelectorP6);
        }

        private void dataGridViewParametersP7_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            parameterEditEnd(sender, e, treeViewParametersP7, deviceSelectorP7);
        }

        private void dataGridViewParametersP8_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            parameterEditEnd(sender, e, treeViewParametersP8, deviceSelectorP8);
        }

        /// <summary>
        /// Opens the device firmware upgrade dialog modally. It takes no arguments from this form.
        /// </summary>
        private void upgradeDeviceFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SCPSDI_FirmwareUpgrade scpsdiFirmwareUpgrade = new SCPSDI_FirmwareUpgrade();
            scpsdiFirmwareUpgrade.ShowDialog();
        }

        private void radioButtonPDOutLowP1_CheckedChanged(object sender, EventArgs e)
        {
            SetPDOutSIO(0);
        }

        /// <summary>
        /// Drives a port's SIO output from its "Low" radio button. When the button is checked, a
        /// single 0 byte is written; otherwise the byte is 1.
        /// </summary>
        private void SetPDOutSIO(UInt16 port)
        {

            // Maps the zero-based port to its radio button. A port above 7 leaves it null and
            // nothing is written.
            RadioButton radioButtonPDOutLow = null;
            if (port == 0)
                radioButtonPDOutLow = radioButtonPDOutLowP1;
            else if (port == 1)
                radioButtonPDOutLow = radioButtonPDOutLowP2;
            else if (port == 2)
                radioButtonPDOutLow = radioButtonPDOutLowP3;
            else if (port == 3)
                radioButtonPDOutLow = radioButtonPDOutLowP4;
            else if (port == 4)
                radioButtonPDOutLow = radioButtonPDOutLowP5;
            else if (port == 5)
                radioButtonPDOutLow = radioButtonPDOutLowP6;
            else if (port == 6)
                radioButtonPDOutLow = radioButtonPDOutLowP7;
            else if (port == 7)
                radioButtonPDOutLow = radioButtonPDOutLowP8;
            if (radioButtonPDOutLow != null)
            {
                if (radioButtonPDOutLow.Checked)
                {
                    // A new byte array holds one zero byte, so this writes 0.
                    ObdaNia.ObdaNia.SetPDOut(port, new byte[1]);
                }
                else
                {
                    ObdaNia.ObdaNia.SetPDOut(port, new byte[1] { 1 });
                }
            }
        }

        private void radioButtonPDOutLowP2_CheckedChanged(object sender, EventArgs e)
        {
            SetPDOutSIO(1);
        }

        private void radioButtonPDOutLowP3_CheckedChanged(object sender, EventArgs e)
        {
            SetPDOutSIO(2);
        }

        private void radioButtonPDOutLowP4_CheckedChanged(object sender, EventArgs e)
        {
            SetPDOutSIO(3);
        }

        private void radioButtonPDOutLowP5_CheckedChanged(object sender, EventArgs e)
        {
            SetPDOutSIO(4);
        }

        private void radioButtonPDOutLowP6_CheckedChanged(object sender, EventArgs e)
        {
            SetPDOutSIO(5);
        }
        private void radioButtonPDOutLowP7_CheckedChanged(object sender, EventArgs e)
        {
            SetPDOutSIO(6);
        }

        private void radioButtonPDOutLowP8_CheckedChanged(object sender, EventArgs e)
        {
            SetPDOutSIO(7);
        }
        /// <summary>
        /// When the menu item is already checked, the topology column is collapsed; otherwise it is
        /// shown. resizeApp then updates the item's check mark itself.
        /// </summary>
        private void showTopologyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showTopologyToolStripMenuItem.Checked)
            {
                resizeApp(false);
            }
            else
            {
                resizeApp(true);
            }

        }
        /// <summary>
        /// Shows or hides the 220-pixel first column of the main layout. The form's width changes
        /// by the same 220 pixels, so the other columns keep their size.
        /// </summary>
        private void resizeApp(bool big)
        {
            if (!big)
            {
                tableLayoutMainHolder.ColumnStyles[0].Width = 0;
                Size = new Size(Size.Width - 220, Size.Height);
                showTopologyToolStripMenuItem.Checked = false;
            }
            else
            {
                tableLayoutMainHolder.ColumnStyles[0].Width = 220;
                Size = new Size(Size.Width + 220, Size.Height);
                showTopologyToolStripMenuItem.Checked = true;
            }
        }

        private void portMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            select1PMaster();
        }

        private void portMasterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            select4PMaster();
        }

        private void portMasterToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            select8PMaster();
        }

        private void removeMasterToolStripMenuItem1_Click(object sender, EventArgs e)
        {            
            removeSelectedMaster();
        }

        
        /// <summary>
        /// Shows the collected master PHY events in a modal dialog and hides the status-bar
        /// indicator once the dialog is closed.
        /// </summary>
        private void checkPHYEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MasterPHYEvents masterPHYEvents = new MasterPHYEvents(_masterPHYEvents);
            masterPHYEvents.ShowDialog();
            toolStripStatusLabelMasterPHYEvent.Visible = false;
        }

        private void buttonDSUploadP1_Click(object sender, EventArgs e)
        {
            sendParamDownloadStoreCommand(0);
        }

        /// <summary>
        /// Writes the byte 0x05 to index 0x02, subindex 0 of the device on the port as a
        /// system-command ISDU. The port's status box is then reset to a single line saying the
        /// command was sent.
        /// </summary>
        private void sendParamDownloadStoreCommand(UInt16 port)
        {
            UInt16 index = 0x02;
            byte subindex = 0x00;
            byte[] data = new byte[1];
            data[0] = 0x05;
            _isduqueue[port].ISDURequest(index, subindex, data, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_SYSTEMCOMMAND);
            _isduqueue[port].SendRequest();

            // Picks the status box for the zero-based port. For a port above 7 the request is
            // still queued and sent, but no message is shown.
            RichTextBox richTextBoxParametersStatus = null;
            if (port == 0)
            {
                richTextBoxParametersStatus = richTextBoxParametersStatusP1;
            }
            else if (port == 1)
            {
                richTextBoxParametersStatus = richTextBoxParametersStatusP2;
            }
            else if (port == 2)
            {
                richTextBoxParametersStatus = richTextBoxParametersStatusP3;
            }
            else if (port == 3)
            {
                richTextBoxParametersStatus = richTextBoxParametersStatusP4;
            }
            else if (port == 4)
            {
                richTextBoxParametersStatus = richTextBoxParametersStatusP5;
            }
            else if (port == 5)
            {
                richTextBoxParametersStatus = richTextBoxParametersStatusP6;
            }
            else if (port == 6)
            {
                richTextBoxParametersStatus = richTextBoxParametersStatusP7;
            }
            else if (port == 7)
            {
                richTextBoxParametersStatus = richTextBoxParametersStatusP8;
            }
            if (richTextBoxParametersStatus != null)
            {
                richTextBoxParametersStatus.Clear();
                // This message is written right after SendRequest returns. It says the command was
                // sent, not that the device accepted it.
                richTextBoxParametersStatus.AppendText("✓ ParamDownloadStore system command has been sent.\n");
            }
        }

        private void buttonDSUploadP2_Click(object sender, EventArgs e)
        {
            sendParamDownloadStoreCommand(1);
        }

        private void buttonDSUploadP3_Click(object sender, EventArgs e)
        {
            sendParamDownloadStoreCommand(2);
        }

        private void buttonDSUploadP4_Click(object sender, EventArgs e)
        {
            sendParamDownloadStoreCommand(3);
        }

        private void buttonDSUploadP5_Click(object sender, EventArgs e)
        {
            sendParamDownloadStoreCommand(4);
        }

        private void buttonDSUploadP6_Click(object sender, EventArgs e)
        {
            sendParamDownloadStoreCommand(5);
        }

        private void buttonDSUploadP7_Click(object sender, EventArgs e)
        {
            sendParamDownloadStoreCommand(6);
        }

        private void buttonDSUploadP8_Click(object sender, EventArgs e)
        {
            sendParamDownloadStoreCommand(7);
        }

        /// <summary>
        /// The handlers for the 1-, 2-, 4- and 8-port menu entries differ only in which select
        /// method they call.
        /// </summary>
        private void portMasterToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            select2PMaster();
        }              

        private void toolStripContainer1_TopToolStripPanel_Click(object sender, EventArgs e)
        {

        }

        private void button6_Click_1(object sender, EventArgs e)
        {
            ShowPlotter(0);
        }

        /// <summary>
        /// Opens a non-modal plotter window for a zero-based port, unless that port's
        /// `_pdVisualisation` object reports that it is already working.
        /// </summary>
        private void ShowPlotter(int port)
        {
            if (_pdVisualisation[port].Working)
            {
                MessageBox.Show("The plotter is working.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {            
                // Builds a title such as "Port 3 (name)" for port 2, using the device selector's
                // name. The PD structure is the text selected in that port's collection combo box.
                // For a port above 7 these stay at "Port N" and "-".
                string pdStructurePort = "-";
                string portName = "Port " + (port + 1).ToString();
                if (port == 0)
                {
                    pdStructurePort = comboBoxPDCollectionP1.Text;
                    portName += " (" + deviceSelectorP1.GetDeviceName() + ")";
                }
                else if (port == 1)
                {
                    pdStructurePort = comboBoxPDCollectionP2.Text;
                    portName += " (" + deviceSelectorP2.GetDeviceName() + ")";
                }
                else if (port == 2)
                {
                    pdStructurePort = comboBoxPDCollectionP3.Text;
                    portName += " (" + deviceSelectorP3.GetDeviceName() + ")";
                }
                else if (port == 3)
                {
                    pdStructurePort = comboBoxPDCollectionP4.Text;
                    portName += " (" + deviceSelectorP4.GetDeviceName() + ")";
                }
                else if (port == 4)
                {
                    pdStructurePort = comboBoxPDCollectionP5.Text;
                    portName += " (" + deviceSelectorP5.GetDeviceName() + ")";
                }
                else if (port == 5)
                {
                    pdStructurePort = comboBoxPDCollectionP6.Text;
                    portName += " (" + deviceSelectorP6.GetDeviceName() + ")";
                }
                else if (port == 6)
                {
                    pdStructurePort = comboBoxPDCollectionP7.Text;
                    portName += " (" + deviceSelectorP7.GetDeviceName() + ")";
                }
                else if (port == 7)
                {
                    pdStructurePort = comboBoxPDCollectionP8.Text;
                    portName += " (" + deviceSelectorP8.GetDeviceName() + ")";
                }
                // The port's existing `_pdVisualisation` object is passed into the new window, so
                // its Working flag is what the check above tests on the next call.
                ProcessDataVisualizationForm foo = new ProcessDataVisualizationForm(pdStructurePort, portName, _pdVisualisation[port]);
                foo.Show();
            }
        }

        /// <summary>
        /// Shows or hides the parameters row (row 0) in all eight port panels at once. Showing sets
        /// the row to 47 and checks the item; hiding sets it to 0 and unchecks it.
        /// </summary>
        private void parametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!((ToolStripMenuItem)sender).Checked)
            {
                tableLayoutPanelViewP1.RowStyles[0].Height = 47F;
                tableLayoutPanelViewP2.RowStyles[0].Height = 47F;
                tableLayoutPanelViewP3.RowStyles[0].Height = 47F;
                tableLayoutPanelViewP4.RowStyles[0].Height = 47F;
                tableLayoutPanelViewP5.RowStyles[0].Height = 47F;
                tableLayoutPanelViewP6.RowStyles[0].Height = 47F;
                tableLayoutPanelViewP7.RowStyles[0].Height = 47F;
                tableLayoutPanelViewP8.RowStyles[0].Height = 47F;

                ((ToolStripMenuItem)sender).Checked = true;
            }
            else
            {
                // Row 0 is hidden only if row 1 or row 2 of the P1 panel is still visible, so at
                // least one section stays shown. P1 stands in for all eight panels. If neither is
                // visible, the click does nothing and the item stays checked.
                if (tableLayoutPanelViewP1.RowStyles[1].Height != 0 || tableLayoutPanelViewP1.RowStyles[2].Height != 0)
                {
                    tableLayoutPanelViewP1.RowStyles[0].Height = 0F;
                    tableLayoutPanelViewP2.RowStyles[0].Height = 0F;
                    tableLayoutPanelViewP3.RowStyles[0].Height = 0F;
                    tableLayoutPanelViewP4.RowStyles[0].Height = 0F;
                    tableLayoutPanelViewP5.RowStyles[0].Height = 0F;
                    tableLayoutPanelViewP6.RowStyles[0].Height = 0F;
                    tableLayoutPanelViewP7.RowStyles[0].Height = 0F;
                    tableLayoutPanelViewP8.RowStyles[0].Height = 0F;
                    ((ToolStripMenuItem)sender).Checked = false;
                }
            }
        }
        
        /// <summary>
        /// Shows or hides the process-data row (row 1) in all eight port panels. It is set to 30
        /// when shown and to 0 when hidden.
        /// </summary>
        private void processDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!((ToolStripMenuItem)sender).Checked)
            {
                tableLayoutPanelViewP1.RowStyles[1].Height = 30F;
                tableLayoutPanelViewP2.RowStyles[1].Height = 30F;
                tableLayoutPanelViewP3.RowStyles[1].Height = 30F;
                tableLayoutPanelViewP4.RowStyles[1].Height = 30F;
                tableLayoutPanelViewP5.RowStyles[1].Height = 30F;
                tableLayoutPanelViewP6.RowStyles[1].Height = 30F;
                tableLayoutPanelViewP7.RowStyles[1].Height = 30F;
                tableLayoutPanelViewP8.RowStyles[1].Height = 30F;
                ((ToolStripMenuItem)sender).Checked = true;
            }
            else
            {
                // Row 1 is hidden only if row 0 or row 2 of the P1 panel is visible, the same rule
                // as the parameters toggle. Otherwise the click is ignored and the item stays
                // checked.
                if (tableLayoutPanelViewP1.RowStyles[0].Height != 0 || tableLayoutPanelViewP1.RowStyles[2].Height != 0)
                {
                    tableLayoutPanelViewP1.RowStyles[1].Height = 0F;
                    tableLayoutPanelViewP2.RowStyles[1].Height = 0F;
                    tableLayoutPanelViewP3.RowStyles[1].Height = 0F;
                    tableLayoutPanelViewP4.RowStyles[1].Height = 0F;
                    tableLayoutPanelViewP5.RowStyles[1].Height = 0F;
                    tableLayoutPanelViewP6.RowStyles[1].Height = 0F;
                    tableLayoutPanelViewP7.RowStyles[1].Height = 0F;
                    tableLayoutPanelViewP8.RowStyles[1].Height = 0F;
                    ((ToolStripMenuItem)sender).Checked = false;
                }
            }
        }        
    }
}

/*
 * Handles process-data output, ISDU parameter reads and writes, and port-mode setup for the eight
 * ports of the form, using zero-based port indexes where control suffix Pn maps to index n-1.
 * Handlers read values from WinForms controls and the per-port device selectors, convert them to
 * bytes or enum values, and pass them to the static ObdaNia API or to the per-port ISDU queues in
 * _isduqueue. OperateP7 sets PD lengths before it sends the configuration and then the operating
 * mode, and InitPDLengths does the same length setup for DI and DO. The static arrays below hold
 * per-port state shared by these methods and indexed by the zero-based port number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using IODD_PARSER_V2;
using ObdaNia;
using CT_ClassLibrary;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Designer controls for the port pages; the Pn suffix names port n, which SetPDOut and
        /// setPDOutControl map to zero-based index n-1.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxParameterCustomDataP8;
        private System.Windows.Forms.TextBox textBoxParameterCustomSubIndexP8;
        private System.Windows.Forms.TextBox textBoxParameterCustomIndexP8;
        private System.Windows.Forms.CheckBox checkBoxParameterCustomP8;
        private System.Windows.Forms.RichTextBox richTextBoxParametersStatusP8;
        private System.Windows.Forms.Button buttonSendPDOutP8;
        private System.Windows.Forms.TextBox textBoxProcessDataOutP8;
        private System.Windows.Forms.DataGridView dataGridViewPDInP8;
        private System.Windows.Forms.TextBox textBoxParameterCustomSubIndexP7;
        private System.Windows.Forms.TextBox textBoxParameterCustomIndexP7;
        private System.Windows.Forms.CheckBox checkBoxParameterCustomP7;
        private System.Windows.Forms.RichTextBox richTextBoxParametersStatusP7;
        private System.Windows.Forms.Label labelP7State;
        private System.Windows.Forms.Button buttonChangeStateP7DO;
        private System.Windows.Forms.Button buttonChangeStateP7DI;
        private System.Windows.Forms.Button buttonChangeStateP7Inactive;
        private System.Windows.Forms.ComboBox comboBoxDCOpmodeP7;
        private System.Windows.Forms.ComboBox comboBoxDCPortCycleP7;
        private System.Windows.Forms.ComboBox comboBoxDCInspectionLevelP7;
        private System.Windows.Forms.ComboBox comboBoxDCDSActStateP7;
        private System.Windows.Forms.ComboBox comboBoxDCDSDownloadEnP7;
        private System.Windows.Forms.ComboBox comboBoxDCDSUploadEnP7;
        private System.Windows.Forms.TextBox textBoxDCCycleTimeP7;
        private System.Windows.Forms.Button buttonChangeStateP7;
        private System.Windows.Forms.Button buttonSendPDOutP7;
        private System.Windows.Forms.TextBox textBoxProcessDataOutP7;
        private System.Windows.Forms.DataGridView dataGridViewPDInP7;
        private System.Windows.Forms.Button buttonSendPDOutP6;
        private System.Windows.Forms.TextBox textBoxProcessDataOutP6;
        private System.Windows.Forms.DataGridView dataGridViewPDInP6;
        private System.Windows.Forms.Button buttonSendPDOutP5;
        private System.Windows.Forms.TextBox textBoxProcessDataOutP5;
        private System.Windows.Forms.DataGridView dataGridViewPDInP5;
        private System.Windows.Forms.Button buttonSendPDOutP4;
        private System.Windows.Forms.TextBox textBoxProcessDataOutP4;
        private System.Windows.Forms.DataGridView dataGridViewPDInP4;
        private System.Windows.Forms.Button buttonSendPDOutP3;
        private System.Windows.Forms.TextBox textBoxProcessDataOutP3;
        private System.Windows.Forms.DataGridView dataGridViewPDInP3;
        private System.Windows.Forms.Button buttonSendPDOutP2;
        private System.Windows.Forms.TextBox textBoxProcessDataOutP2;
        private System.Windows.Forms.DataGridView dataGridViewPDInP2;
        private System.Windows.Forms.Button buttonSendPDOutP1;
        private System.Windows.Forms.TextBox textBoxProcessDataOutP1;
        private System.Windows.Forms.DataGridView dataGridViewPDInP1;
        private System.Windows.Forms.Button buttonPDOutInValidP2;
        private System.Windows.Forms.Button buttonPDOutInValidP3;
        private System.Windows.Forms.Button buttonPDOutInValidP4;
        private System.Windows.Forms.Button buttonPDOutInValidP5;
        private System.Windows.Forms.Button buttonPDOutInValidP6;
        private System.Windows.Forms.Button buttonPDOutInValidP7;
        private System.Windows.Forms.Button buttonPDOutInValidP8;
        private System.Windows.Forms.Button buttonPDOutInValidP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightsP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueP8;
        private System.Windows.Forms.RadioButton radioButtonPDOutLowP1;
        private System.Windows.Forms.RadioButton radioButtonPDOutHighP1;
        private System.Windows.Forms.RadioButton radioButtonPDOutLowP8;
        private System.Windows.Forms.RadioButton radioButtonPDOutLowP7;
        private System.Windows.Forms.RadioButton radioButtonPDOutLowP6;
        private System.Windows.Forms.RadioButton radioButtonPDOutLowP5;
        private System.Windows.Forms.RadioButton radioButtonPDOutLowP4;
        private System.Windows.Forms.RadioButton radioButtonPDOutLowP3;
        private System.Windows.Forms.RadioButton radioButtonPDOutLowP2;
        private System.Windows.Forms.RadioButton radioButtonPDOutHighP8;
        private System.Windows.Forms.RadioButton radioButtonPDOutHighP7;
        private System.Windows.Forms.RadioButton radioButtonPDOutHighP6;
        private System.Windows.Forms.RadioButton radioButtonPDOutHighP5;
        private System.Windows.Forms.RadioButton radioButtonPDOutHighP4;
        private System.Windows.Forms.RadioButton radioButtonPDOutHighP3;
        private System.Windows.Forms.RadioButton radioButtonPDOutHighP2;

        // PD IN SIO ON variables
        private static bool[] _pdInSIOOn = new bool[8];
        /// <summary>
        /// Per-port value that OperateP7 resets to 0 for port index 6 when it starts the IO-Link
        /// wakeup.
        /// </summary>
        private static byte[] _wakeUpPort = new byte[8];
        /// <summary>
        /// Per-port index into the device selector's processdata array used by SetPDOut; the
        /// default 0 selects the first entry.
        /// </summary>
        private static byte[] _pdCollection = new byte[8];
        

        /// <summary>
        /// Configures port 7 (index 6) from its combo boxes and cycle-time box, but only while
        /// ObdaNia reports it is operating. PD lengths are pushed first, then the full
        /// configuration, then the mode buttons are locked and the state display set to wakeup, and
        /// last the operating mode is applied.
        /// </summary>
        private void OperateP7()
        {
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // Zero-based index 6 is port 7; the same index is used for _LTSelected,
                // _wakeUpPort, _pdInSIOOn and SetStateTreeView below.
                ushort ui_Port = 6;
                // The opmode combo's index is offset by 3 before the cast, so combo index 0
                // becomes enum value 3 and index 1 becomes enum value 4; the other combos cast
                // their index directly.
                ObdaNia.ObdaNia.E_OPERATINGMODE_t e_Mode = (ObdaNia.ObdaNia.E_OPERATINGMODE_t)(comboBoxDCOpmodeP7.SelectedIndex + 3);
                ObdaNia.ObdaNia.E_PORTCYCLE_t e_PCycle = (ObdaNia.ObdaNia.E_PORTCYCLE_t)comboBoxDCPortCycleP7.SelectedIndex;
                ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t e_InspectionLevel = (ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t)comboBoxDCInspectionLevelP7.SelectedIndex;
                ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t e_DataStorageActiveState = (ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t)comboBoxDCDSActStateP7.SelectedIndex;
                ObdaNia.ObdaNia.E_DSENABLE_t e_DataStorageUploadEN = (ObdaNia.ObdaNia.E_DSENABLE_t)comboBoxDCDSUploadEnP7.SelectedIndex;
                ObdaNia.ObdaNia.E_DSENABLE_t e_DataStorageDownloadEN = (ObdaNia.ObdaNia.E_DSENABLE_t)comboBoxDCDSDownloadEnP7.SelectedIndex;
                UInt32 ui_CDCyleTime;
                try
                {
                    // Empty or non-numeric text, or a value beyond UInt32, falls through to the
                    // catch and yields 0, which a selected device's minimum cycle time can still
                    // raise below.
                    ui_CDCyleTime = Convert.ToUInt32(textBoxDCCycleTimeP7.Text);
                }
                catch
                {
                    ui_CDCyleTime = 0;
                }
                // Force inspection level to type 1, if there is a port class B connected to the port
                if (_LTSelected[ui_Port])
                {
                    // Overrides whatever inspection level the combo box held, so the configuration
                    // sent below carries NOCHECK for this port.
                    e_InspectionLevel = ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t.NOCHECK;
                }
                ushort ui_VendorID;
                UInt32 ui_DeviceID;
                string s_Name;
                ushort ui_LengthCQ, ui_LengthOD;
                // With a device description selected, lengths come from the first processdata
                // entry, rounded up from bits to bytes: 12 bits gives (12 + 7) / 8 = 2 bytes, 8
                // bits gives 1. A missing entry throws inside the small try blocks and leaves the
                // length at 0.
                if (deviceSelectorP7.DeviceSelected)
                {
                    ui_LengthCQ = 0;
                    ui_LengthOD = 0;
                    try { ui_LengthCQ = (ushort)((deviceSelectorP7.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8); }
                    catch { }
                    try { ui_LengthOD = (ushort)((deviceSelectorP7.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8); }
                    catch { }
                    ui_VendorID = Convert.ToUInt16(deviceSelectorP7.Basic.VendorID);
                    ui_DeviceID = Convert.ToUInt32(deviceSelectorP7.Basic.DeviceID);
                    s_Name = "-";
                    // The requested cycle time is raised to at least the device minimum: text "10"
                    // with mincycletime 20 sends 20, while text "50" keeps 50.
                    UInt32 ui_MINCycleTime = Convert.ToUInt32(deviceSelectorP7.Basic.mincycletime);
                    if (ui_MINCycleTime > ui_CDCyleTime) ui_CDCyleTime = ui_MINCycleTime;
                }
                else
                {
                    // Without a selected device, IDs and both lengths start at 0; the DO and DI
                    // rules below raise one length to 1.
                    ui_VendorID = 0;
                    ui_DeviceID = 0;
                    s_Name = "-";
                    ui_LengthCQ = 0;
                    ui_LengthOD = 0;
                }
                // If Output is selected without a device being connected, at least allow 1 bytes of OD length
                if (e_Mode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO && ui_LengthOD < 1)
                {
                    ui_LengthOD = 1;
                }
                // If DI is selected without a device being connected, at least allow 1 bytes of CQ length
                if (e_Mode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI && ui_LengthCQ < 1)
                {
                    ui_LengthCQ = 1;
                }
                // If IOL is selected, the PD IN SIO ON or PD OUT SIO ON is set already at this time
                // Must apply the PD IN or PD OUT lenght here in case of aynchronous operation:
                // The USB response can come early and make a mess therelevant variables and settings
                ObdaNia.ObdaNia.SetPDLength(ui_Port, ui_LengthCQ, ui_LengthOD);
                calcPDSettings(ui_Port, e_Mode);
                //Initialize configuration - wake-up is automatically started
                ObdaNia.ObdaNia.SetCnfPar(ui_Port, e_Mode, e_PCycle, e_InspectionLevel, e_DataStorageActiveState, e_DataStorageDownloadEN, e_DataStorageUploadEN, ui_CDCyleTime, ui_VendorID, ui_DeviceID, s_Name, ui_LengthCQ, ui_LengthOD);
                // Disable mode buttons to avoid conflicts
                buttonChangeStateP7Inactive.Enabled = false;
                // All four mode buttons stay disabled from here; this method does not enable them
                // again.
                buttonChangeStateP7DI.Enabled = false;
                buttonChangeStateP7DO.Enabled = false;
                buttonChangeStateP7.Enabled = false;
                // Both per-port flags are cleared before the mode is applied, so the wakeup starts
                // from a known state.
                _wakeUpPort[ui_Port] = 0;
                _pdInSIOOn[ui_Port] = false;
                labelP7State.Text = "IO-Link (Wakeup)";
                SetStateTreeView(6, E_PORTSTATE_t.IO_Link_w);
                //Set cofigured operating mode
                ObdaNia.ObdaNia.SetOperatingMode(ui_Port, e_Mode);
            }
        }

        /// <summary>
        /// Reads a parameter of port 7 through its ISDU queue. The index and subindex come either
        /// from the custom text boxes or from the selected tree node and grid row; any parse
        /// failure sets isValid false and only an error line is shown.
        /// </summary>
        private void buttonParameterReadP7_Click(object sender, EventArgs e)
        {
            ushort ui_MIndex = 0;
            byte ui_MSubIndex = 0;
            bool isValid = true;
            bool returnValue = false;
            // Check if custom index is selected
            if (checkBoxParameterCustomP7.Checked)
            {
                // And check if valid indexes are written
                try
                {
                    // Text containing 'x' or 'X' is parsed as hex, which Convert.ToUInt16 accepts
                    // with a "0x" prefix, so "0x10" and "16" both give 16. Values above 65535 for
                    // the index or 255 for the subindex throw and mark the selection invalid.
                    if (textBoxParameterCustomIndexP7.Text.Contains('X') || textBoxParameterCustomIndexP7.Text.Contains('x'))
                        ui_MIndex = Convert.ToUInt16(textBoxParameterCustomIndexP7.Text, 16);
                    else
                        ui_MIndex = Convert.ToUInt16(textBoxParameterCustomIndexP7.Text);
                    if (textBoxParameterCustomSubIndexP7.Text.Contains('X') || textBoxParameterCustomSubIndexP7.Text.Contains('x'))
                        ui_MSubIndex = Convert.ToByte(textBoxParameterCustomSubIndexP7.Text, 16);
                    else
                        ui_MSubIndex = Convert.ToByte(textBoxParameterCustomSubIndexP7.Text);
                }
                catch
                {
                    isValid = false;
                }
            }
            // Check if standardised parameter is selected
            else
            {
                try
                {
                    // Characters 3 to 6 of the selected node's text are parsed as a four-digit hex
                    // index, so "0010" there gives 16. No selected node, a shorter text, or no
                    // selected grid row throws and marks the selection invalid.
                    ui_MIndex = Convert.ToUInt16(treeViewParametersP7.SelectedNode.Text.Substring(3, 4), 16);
                    ui_MSubIndex = (byte)Convert.ToByte(dataGridViewParametersP7.SelectedRows[0].Cells[0].Value);
                }
                catch
                {
                    isValid = false;
                }
            }
            // clear status richtex
            richTextBoxParametersStatusP7.Clear();
            if (isValid)
            {
                // Port 7 uses queue index 6.
                ushort myPort = (ushort)(7 - 1);
                // use queue only for direct parameters page
                if (ui_MIndex > 1)
                    _isduqueue[myPort].ISDURequest(ui_MIndex, ui_MSubIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                else
                    _isduqueue[myPort].ISDURequest(ui_MIndex, ui_MSubIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                // A false result leads to the message that the request will be sent after the
                // ongoing transfer finishes.
                returnValue = _isduqueue[myPort].SendRequest();
                if (returnValue)
                {
                    richTextBoxParametersStatusP7.AppendText("✓ Read ISDU requested on index: " + ui_MIndex + ", and subindex: " + ui_MSubIndex + "\n");
                }
                else
                {
                    //Queue full
                    richTextBoxParametersStatusP7.AppendText("✕ Read ISDU request will send after the ongoing transfer is finished\n");
                }
            }
            else
            {
                // Error occured, status text, message
                richTextBoxParametersStatusP7.AppendText("✕ Not valid parameter selected");
            }

        }

        /// <summary>
        /// Same read flow as the port 7 handler, for port 8 using queue index 7.
        /// </summary>
        private void buttonParameterReadP8_Click(object sender, EventArgs e)
        {
            ushort ui_MIndex = 0;
            byte ui_MSubIndex = 0;
            bool isValid = true;
            bool returnValue = false;
            // Check if custom index is selected
            if (checkBoxParameterCustomP8.Checked)
            {
                // And check if valid indexes are written
                try
                {
                    if (textBoxParameterCustomIndexP8.Text.Contains('X') || textBoxParameterCustomIndexP8.Text.Contains('x'))
                        ui_MIndex = Convert.ToUInt16(textBoxParameterCustomIndexP8.Text, 16);
                    else
                        ui_MIndex = Convert.ToUInt16(textBoxParameterCustomIndexP8.Text);
                    if (textBoxParameterCustomSubIndexP8.Text.Contains('X') || textBoxParameterCustomSubIndexP8.Text.Contains('x'))
                        ui_MSubIndex = Convert.ToByte(textBoxParameterCustomSubIndexP8.Text, 16);
                    else
                        ui_MSubIndex = Convert.ToByte(textBoxParameterCustomSubIndexP8.Text);
                }
                catch
                {
                    isValid = false;
                }
            }
            // Check if standardised parameter is selected
            else
            {
                try
                {
                    ui_MIndex = Convert.ToUInt16(treeViewParametersP8.SelectedNode.Text.Substring(3, 4), 16);
                    ui_MSubIndex = (byte)Convert.ToByte(dataGridViewParametersP8.SelectedRows[0].Cells[0].Value);
                }
                catch
                {
                    isValid = false;
                }
            }
            // clear status richtex
            richTextBoxParametersStatusP8.Clear();
            if (isValid)
            {
                ushort myPort = (ushort)(8 - 1);
                // use queue only for direct parameters page
                if (ui_MIndex > 1)
                    _isduqueue[myPort].ISDURequest(ui_MIndex, ui_MSubIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                else
                    _isduqueue[myPort].ISDURequest(ui_MIndex, ui_MSubIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                returnValue = _isduqueue[myPort].SendRequest();
                if (returnValue)
                {
                    richTextBoxParametersStatusP8.AppendText("✓ Read ISDU requested on index: " + ui_MIndex + ", and subindex: " + ui_MSubIndex + "\n");
                }
                else
                {
                    //Queue full
                    richTextBoxParametersStatusP8.AppendText("✕ Read ISDU request will send after the ongoing transfer is finished\n");
                }
            }
            else
            {
                // Error occured, status text, message
                richTextBoxParametersStatusP8.AppendText("✕ Not valid parameter selected");
            }

        }

        /// <summary>
        /// Writes a parameter of port 8 through its ISDU queue. In custom mode the payload is
        /// parsed from the data text box; otherwise it is the device selector's current raw value
        /// for the selected index and subindex, and the row's rights must include 'W'.
        /// </summary>
        private void buttonParameterWriteP8_Click(object sender, EventArgs e)
        {
            // This 132-byte default is replaced in both paths before use; if either path throws
            // first, isValid is false and the buffer is never sent.
            byte[] Parameter = new byte[132];
            byte length = 0;
            ushort ui_MIndex = 0;
            byte ui_MSubIndex = 0;
            bool isValid = true;
            bool returnValue;
            // Check if custom index is selected
            if (checkBoxParameterCustomP8.Checked)
            {
                // And check if valid indexes are written
                try
                {
                    if (textBoxParameterCustomIndexP8.Text.Contains('X') || textBoxParameterCustomIndexP8.Text.Contains('x'))
                        ui_MIndex = Convert.ToUInt16(textBoxParameterCustomIndexP8.Text, 16);
                    else
                        ui_MIndex = Convert.ToUInt16(textBoxParameterCustomIndexP8.Text);
                    if (textBoxParameterCustomSubIndexP8.Text.Contains('X') || textBoxParameterCustomSubIndexP8.Text.Contains('x'))
                        ui_MSubIndex = Convert.ToByte(textBoxParameterCustomSubIndexP8.Text, 16);
                    else
                        ui_MSubIndex = Convert.ToByte(textBoxParameterCustomSubIndexP8.Text);
                    // Splits on spaces and commas; each entry is parsed as hex when it contains
                    // 'x' or 'X' and as decimal otherwise, so "0x1F,31" gives {31, 31}, and one
                    // bad entry marks the whole request invalid.
                    string[] numbers = textBoxParameterCustomDataP8.Text.Split(new char[] { ' ', ',' });
                    Parameter = new byte[numbers.Length];
                    for (int i = 0; i < numbers.Length; i++)
                    {
                        if (numbers[i].Contains('X') || numbers[i].Contains('x'))
                            Parameter[i] = Convert.ToByte(numbers[i], 16);
                        else
                            Parameter[i] = Convert.ToByte(numbers[i], 10);
                    }
                }
                catch
                {
                    isValid = false;
                }
            }
            // Check if standardised parameter is selected
            else
            {
                try
                {
                    ui_MIndex = Convert.ToUInt16(treeViewParametersP8.SelectedNode.Text.Substring(3, 4), 16);
                    ui_MSubIndex = (byte)Convert.ToByte(dataGridViewParametersP8.SelectedRows[0].Cells[0].Value);
                    string s_Value = dataGridViewParametersP8.SelectedRows[0].Cells["valueP8"].Value.ToString();
                    string s_Type = dataGridViewParametersP8.SelectedRows[0].Cells["typeP8"].Value.ToString();
                    try
                    {
                        if (sender != null)
                        {
                            s_Value = (string)sender;
                        }
                    }
                    catch { }
                    // The bytes written are those the device selector currently holds for this
                    // index and subindex, not text typed by the user.
                    Parameter = deviceSelectorP8.GetRawVariableCurrentValue(ui_MIndex, ui_MSubIndex, false);
                    string rights = dataGridViewParametersP8.SelectedRows[0].Cells["rightsP8"].Value.ToString();
                    // Read-only rows are rejected even though their bytes were already fetched, so
                    // nothing is queued for them.
                    if (!rights.Contains('W'))
                    {
                        isValid = false;
                    }

                }
                catch
                {
                    isValid = false;
                }
            }
            richTextBoxParametersStatusP8.Clear();
            if (isValid)
            {
                // Length is taken from the payload that was actually built, not from the 132-byte
                // default.
                length = (byte)Parameter.Length;
                if (ui_MIndex > 1)
                {
                    _isduqueue[(ushort)(8 - 1)].ISDURequest(ui_MIndex, ui_MSubIndex, Parameter, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                else
                {
                    _isduqueue[(ushort)(8 - 1)].ISDURequest(ui_MIndex, ui_MSubIndex, Parameter, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                returnValue = _isduqueue[(ushort)(8 - 1)].SendRequest();
                if (returnValue)
                {
                    richTextBoxParametersStatusP8.AppendText("✓ Write ISDU requested on index: " + ui_MIndex +
                        ", and subindex: " + ui_MSubIndex + "\n");
                    // The data line shows the bytes decoded as UTF-8 and then each byte as
                    // unpadded lowercase hex: {0x41, 0x0A} prints "A" plus a newline, then "( 0x41
                    // 0xa  )".
                    richTextBoxParametersStatusP8.AppendText("     Data: " + System.Text.Encoding.UTF8.GetString(Parameter, 0, Parameter.Length));
                    richTextBoxParametersStatusP8.AppendText(" ( ");
                    for(int i = 0; i < length; i++)
                    {
                        richTextBoxParametersStatusP8.AppendText("0x" + Parameter[i].ToString("x") + " ");
                    }
                    richTextBoxParametersStatusP8.AppendText(" )\n");
                }
                else
                {
                    //Queue full
                    richTextBoxParametersStatusP8.AppendText("✕ Write ISDU request will send after finishing ongoing transfer\n");
                }
            }
            else
            {
                // Error occured, status text, message
                richTextBoxParametersStatusP8.AppendText("✕ Not valid parameter selected");
            }
        }

        /// <summary>
        /// Returns true for an empty string and for strings of only ' ' characters; a tab or any
        /// other character makes it false. SetPDOut uses it to skip empty entries left by Split.
        /// </summary>
        private bool includesJustSpaces(string parameter)
        {
            for (int i = 0; i < parameter.Length; i++)
                if (parameter[i] != ' ')
                    return false;
            return true;
        }

        /// <summary>
        /// Sends process data out for a zero-based port. It picks that port's controls, refreshes
        /// the text box from the device selector's current PD-out value when the description has
        /// one, parses the text into bytes and passes them to ObdaNia.SetPDOut. A parse error, or a
        /// port above 7 that leaves the text box null, ends in an error message box and nothing is
        /// sent.
        /// </summary>
        private void SetPDOut(ushort port)
        {
            try
            {
                TextBox tbPDOut = null;
                DataGridView dgvInput = null;
                FormDeviceSelector deviceSelector = null;
                // This 32-entry array is replaced by the Split result below.
                string[] numbers = new string[32];
                switch (port)
                {
                    case 0: tbPDOut = textBoxProcessDataOutP1; dgvInput = dataGridViewPDInP1; deviceSelector = deviceSelectorP1; break;
                    case 1: tbPDOut = textBoxProcessDataOutP2; dgvInput = dataGridViewPDInP2; deviceSelector = deviceSelectorP2; break;
                    case 2: tbPDOut = textBoxProcessDataOutP3; dgvInput = dataGridViewPDInP3; deviceSelector = deviceSelectorP3; break;
                    case 3: tbPDOut = textBoxProcessDataOutP4; dgvInput = dataGridViewPDInP4; deviceSelector = deviceSelectorP4; break;
                    case 4: tbPDOut = textBoxProcessDataOutP5; dgvInput = dataGridViewPDInP5; deviceSelector = deviceSelectorP5; break;
                    case 5: tbPDOut = textBoxProcessDataOutP6; dgvInput = dataGridViewPDInP6; deviceSelector = deviceSelectorP6; break;
                    case 6: tbPDOut = textBoxProcessDataOutP7; dgvInput = dataGridViewPDInP7; deviceSelector = deviceSelectorP7; break;
                    case 7: tbPDOut = textBoxProcessDataOutP8; dgvInput = dataGridViewPDInP8; deviceSelector = deviceSelectorP8; break;
                    default: break;
                }
                //If device connected copy default values to text box
                byte[] buffer;
                try
                {
                    // If the selector or its process data collection is missing, the exception is
                    // swallowed here and the typed text is used as is.
                    if (deviceSelector.Process_Data_Collection.processdata[_pdCollection[port]].processdataout != null)
                    {
                        buffer = deviceSelector.GetRawVariableCurrentValue((ushort)_pdCollection[port], 0, true);
                        if (buffer != null)
                        {
                            string pdoutHex = "";
                            for (int i = 0; i < buffer.Length; i++)
                            {
                                // Each byte becomes "0xHH " with two upper-case digits, so {0x01,
                                // 0xA0} gives "0x01 0xA0 ", which the parsing below reads back
                                // unchanged.
                                pdoutHex += "0x" + buffer[i].ToString("X2") + " ";
                            }
                            tbPDOut.Text = pdoutHex;
                        }

                    }
                }
                catch { }
                // A trailing separator leaves an empty last entry: "0x01 0xA0 " splits into
                // "0x01", "0xA0", "" and the empty entry is skipped, giving validLen 2.
                numbers = tbPDOut.Text.Split(new char[] { ' ', ',' });
                // Sized to the entry count as an upper bound; validLen counts only filled slots,
                // and only that prefix is copied into pdtemp.
                byte[] pdOutTemp = new byte[numbers.Length];
                ushort validLen = 0;
                for (int i = 0; i < numbers.Length; i++)
                {
                    if (!includesJustSpaces(numbers[i]))
                    {
                        // An entry containing 'x' is parsed as hex and any other as decimal; "300"
                        // or "0x1FF" overflows a byte and throws to the outer catch.
                        if (numbers[i].Contains('x') || numbers[i].Contains('X'))
                            pdOutTemp[validLen++] = Convert.ToByte(numbers[i], 16);
                        else
                            pdOutTemp[validLen++] = Convert.ToByte(numbers[i]);
                    }
                }
                byte[] pdtemp = new byte[validLen];
                for (int i = 0; i < validLen; i++)
                    pdtemp[i] = pdOutTemp[i];
                // Reached only when every non-empty entry parsed; the array length is what ObdaNia
                // receives as the PD-out size.
                ObdaNia.ObdaNia.SetPDOut(port, pdtemp);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Invalid PD format.\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each send handler sets the PD-out bytes first and then marks them valid, for the
        /// zero-based index of its port.
        /// </summary>
        private void buttonSendPDOutP1_Click(object sender, EventArgs e)
        {
            SetPDOut((ushort)(1 - 1));
            ObdaNia.ObdaNia.SetPDOutValid((ushort)(1 - 1));
        }

        private void buttonSendPDOutP2_Click(object sender, EventArgs e)
        {
            SetPDOut((ushort)(2 - 1));
            ObdaNia.ObdaNia.SetPDOutValid((ushort)(2 - 1));
        }

        private void buttonSendPDOutP4_Click(object sender, EventArgs e)
        {
            SetPDOut((ushort)(4 - 1));
            ObdaNia.ObdaNia.SetPDOutValid((ushort)(4 - 1));
        }

        private void buttonSendPDOutP3_Click(object sender, EventArgs e)
        {
            SetPDOut((ushort)(3 - 1));
            ObdaNia.ObdaNia.SetPDOutValid((ushort)(3 - 1));
        }

        private void buttonSendPDOutP6_Click(object sender, EventArgs e)
        {
            SetPDOut((ushort)(6 - 1));
            ObdaNia.ObdaNia.SetPDOutValid((ushort)(6 - 1));
        }

        private void buttonSendPDOutP7_Click(object sender, EventArgs e)
        {
            SetPDOut((ushort)(7 - 1));
            ObdaNia.ObdaNia.SetPDOutValid((ushort)(7 - 1));
        }

        private void buttonSendPDOutP8_Click(object sender, EventArgs e)
        {
            SetPDOut((ushort)(8 - 1));
            ObdaNia.ObdaNia.SetPDOutValid((ushort)(8 - 1));
        }


        /// <summary>
        /// Only the change to DO asks for confirmation; Cancel returns before changePortState runs,
        /// while the DI and inactive handlers switch at once.
        /// </summary>
        private void buttonChangeStateP1DO_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Please confirm that you wish to change the CQ state to DO.", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            changePortState(0, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO);
        }

        /// <summary>
        /// Switches one port's PD-out controls between two modes. With pdout true the text box and
        /// its two buttons are disabled and the low/high radio buttons are enabled and preset from
        /// the current PD-out bytes; with false the reverse. Port values outside 0..7 match no
        /// branch and change nothing.
        /// </summary>
        private void setPDOutControl(ushort port, bool pdout)
        {
            TextBox tbPDOut = null;
            Button bPDOutValid = null;
            Button bPDOutSend = null;
            RadioButton rbPDOutLow = null;
            RadioButton rbPDOutHigh = null;
            if (port == 0)
            {
                tbPDOut = textBoxProcessDataOutP1;
                bPDOutValid = buttonPDOutInValidP1;
                bPDOutSend = buttonSendPDOutP1;
                rbPDOutLow = radioButtonPDOutLowP1;
                rbPDOutHigh = radioButtonPDOutHighP1;
            }
            else if (port == 1)
            {
                tbPDOut = textBoxProcessDataOutP2;
                bPDOutValid = buttonPDOutInValidP2;
                bPDOutSend = buttonSendPDOutP2;
                rbPDOutLow = radioButtonPDOutLowP2;
                rbPDOutHigh = radioButtonPDOutHighP2;
            }
            else if (port == 2)
            {
                tbPDOut = textBoxProcessDataOutP3;
                bPDOutValid = buttonPDOutInValidP3;
                bPDOutSend = buttonSendPDOutP3;
                rbPDOutLow = radioButtonPDOutLowP3;
                rbPDOutHigh = radioButtonPDOutHighP3;
            }
            else if (port == 3)
            {
                tbPDOut = textBoxProcessDataOutP4;
                bPDOutValid = buttonPDOutInValidP4;
                bPDOutSend = buttonSendPDOutP4;
                rbPDOutLow = radioButtonPDOutLowP4;
                rbPDOutHigh = radioButtonPDOutHighP4;
            }
            else if (port == 4)
            {
                tbPDOut = textBoxProcessDataOutP5;
                bPDOutValid = buttonPDOutInValidP5;
                bPDOutSend = buttonSendPDOutP5;
                rbPDOutLow = radioButtonPDOutLowP5;
                rbPDOutHigh = radioButtonPDOutHighP5;
            }
            else if (port == 5)
            {
                tbPDOut = textBoxProcessDataOutP6;
                bPDOutValid = buttonPDOutInValidP6;
                bPDOutSend = buttonSendPDOutP6;
                rbPDOutLow = radioButtonPDOutLowP6;
                rbPDOutHigh = radioButtonPDOutHighP6;
            }
            else if (port == 6)
            {
                tbPDOut = textBoxProcessDataOutP7;
                bPDOutValid = buttonPDOutInValidP7;
                bPDOutSend = buttonSendPDOutP7;
                rbPDOutLow = radioButtonPDOutLowP7;
                rbPDOutHigh = radioButtonPDOutHighP7;
            }
            else if (port == 7)
            {
                tbPDOut = textBoxProcessDataOutP8;
                bPDOutValid = buttonPDOutInValidP8;
                bPDOutSend = buttonSendPDOutP8;
                rbPDOutLow = radioButtonPDOutLowP8;
                rbPDOutHigh = radioButtonPDOutHighP8;
            }
            if (tbPDOut != null)
            {
                if (pdout)
                {
                    tbPDOut.Enabled = false;
                    bPDOutValid.Enabled = false;
                    bPDOutSend.Enabled = false;
                    rbPDOutLow.Enabled = true;
                    rbPDOutHigh.Enabled = true;
                    // The preset follows the first byte only: {0x00} checks low, {0x01} or {0xFF}
                    // checks high, and a null or empty array checks low.
                    byte[] pdOut = ObdaNia.ObdaNia.GetPDOut(port);
                    if (pdOut != null && pdOut.Length > 0)
                    {
                        if (pdOut[0] == 0)
                        {
                            rbPDOutLow.Checked = true;
                        }
                        else
                        {
                            rbPDOutHigh.Checked = true;
                        }
                    }
                    else
                    {
                        rbPDOutLow.Checked = true;
                    }
                }
                else
                {
                    tbPDOut.Enabled = true;
                    bPDOutValid.Enabled = true;
                    bPDOutSend.Enabled = true;
                    rbPDOutLow.Enabled = false;
                    rbPDOutHigh.Enabled = false;
                }
            }
        }

        private void buttonChangeStateP1DI_Click(object sender, EventArgs e)
        {
            changePortState(0, ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI);
        }

        private void buttonChangeStateP1Inactive_Click(object sender, EventArgs e)
        {
            changePortState(0, ObdaNia.ObdaNia.E_OPERATINGMODE_t.INACTIVE);
        }

        /// <summary>
        /// Pushes minimum PD lengths for the digital modes: DI gives CQ length 1, DO gives OD
        /// length 1, and both set _pdInSIOOn for the port. Other modes change neither the lengths
        /// nor the flag.
        /// </summary>
        private void InitPDLengths(ushort port, ObdaNia.ObdaNia.E_OPERATINGMODE_t e_operatingmode) {
            ushort ui_PDLengthCQ = 0;
            ushort ui_PDLengthOD = 0;
            // If Output is selected without a device being connected, at least allow 1 bytes of OD length
            if (e_operatingmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO && ui_PDLengthOD < 1)
            {
                ui_PDLengthOD = 1;
                _pdInSIOOn[port] = true;
            }
            // If DI is selected without a device being connected, at least allow 1 bytes of CQ length
            else if (e_operatingmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI && ui_PDLengthCQ < 1)
            {
                ui_PDLengthCQ = 1;
                _pdInSIOOn[port] = true;
            }
            // If DI or DO PDLenth are checked and assigned, it should be done here, similar to as IOL
            if (e_operatingmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI ||
                e_operatingmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO)
            {
                // For DO this calls SetPDLength(port, 0, 1) and for DI SetPDLength(port, 1, 0).
                ObdaNia.ObdaNia.SetPDLength(port, ui_PDLengthCQ, ui_PDLengthOD);
            }
        }
    }
}

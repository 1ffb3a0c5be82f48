/*
 * Interprets ISDU answers for eight ports (index 0 to 7) and reflects them in per-port labels and
 * parameter grids. LTISDUAnswerControlHandle looks at the request pending in _isduqueue[port] to
 * decide how an answer is read. Answers about index 64 set a state label, answers about index 32
 * set an encoder error count label, and answers about index 65 set _LTADCOffset.
 * fillParameterValueOnReadWrite stores transferred bytes in the port's FormDeviceSelector and then
 * copies the decoded values into column 4 of that port's grid. Label changes are posted with
 * BeginInvoke so they run on the label's UI thread.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using IODD_PARSER_V2;
using CT_ClassLibrary;

namespace IO_Link_Control_Tool
{ 
    public partial class Form1 : Form
    {
        /// <summary>
        /// Per-port device selectors. fillParameterCurrentValue(port, index, name) maps port 0 to
        /// P1 through port 7 to P8, and any higher port also to P8.
        /// </summary>
        public static FormDeviceSelector deviceSelectorP1;
        public static FormDeviceSelector deviceSelectorP2;
        public static FormDeviceSelector deviceSelectorP3;
        public static FormDeviceSelector deviceSelectorP4;
        public static FormDeviceSelector deviceSelectorP5;
        public static FormDeviceSelector deviceSelectorP6;
        public static FormDeviceSelector deviceSelectorP7;
        public static FormDeviceSelector deviceSelectorP8;

        private DataGridView dataGridViewParametersP8;
        private DataGridView dataGridViewParametersP7;
        private DataGridView dataGridViewParametersP6;
        private DataGridView dataGridViewParametersP5;
        private DataGridView dataGridViewParametersP4;
        private DataGridView dataGridViewParametersP3;
        private DataGridView dataGridViewParametersP2;
        private DataGridView dataGridViewParametersP1;
        private Label labelLTECP1;
        private Label labelLTBP1;
        private Label labelLTECP4;
        private Label labelLTBP4;
        private Label labelLTECP3;
        private Label labelLTBP3;
        private Label labelLTECP2;
        private Label labelLTBP2;
        private Label labelLTECP8;
        private Label labelLTBP8;
        private Label labelLTECP7;
        private Label labelLTBP7;
        private Label labelLTECP6;
        private Label labelLTBP6;
        private Label labelLTECP5;
        private Label labelLTBP5;
        private DataGridViewTextBoxColumn subindex;
        private DataGridViewTextBoxColumn name;

        /// <summary>
        /// Indexed by port 0 to 7. When the entry is false, LTISDUAnswerControlHandle reports every
        /// answer for that port as unhandled.
        /// </summary>
        private static bool[] _LTSelected = new bool[8];

        /// <summary>
        /// Holds the first byte last read from or written to index 65 for each port.
        /// </summary>
        private static byte[] _LTADCOffset = new byte[8];

        /// <summary>
        /// Returns true only for the four request types E_BULBCONTROL, E_BULBSTATE, E_ERRORSTATE
        /// and E_ADCOFFSET. For any other type it may still update the state for index 64 or 65,
        /// but it returns false so the caller goes on treating the answer. Any exception, including
        /// a port outside 0 to 7 or empty data, also yields false.
        /// </summary>
        private bool LTISDUAnswerControlHandle(ushort port, ObdaNia.ObdaNia.E_ISDUANSWER_t e_isduanswer, byte[] data)
        {
            try
            {
                bool _isdumessagehandled = false;
                if (!_LTSelected[port]) { _isdumessagehandled = false; }
                else
                {
                    if (_isduqueue[port].reqtype == ISDUReqType_t.E_BULBCONTROL)
                    {
                        // A write answer carries no payload, so the new state is taken from the
                        // bytes sent in the first queued request.
                        if (e_isduanswer == ObdaNia.ObdaNia.E_ISDUANSWER_t.WRTIEPOSITIVE)
                        {
                            this.actualizeLTLightState(port, _isduqueue[port].isdureqs[0].data);
                        }
                        _isdumessagehandled = true;

                    }
                    else if (_isduqueue[port].reqtype == ISDUReqType_t.E_BULBSTATE)
                    {
                        if (e_isduanswer == ObdaNia.ObdaNia.E_ISDUANSWER_t.READPOSITIVE)
                        {
                            this.actualizeLTLightState(port, data);
                        }
                        else
                        {
                            // A non-positive answer re-queues the same read of index 64, subindex
                            // 0, so the state is requested again each time a read fails.
                            _isduqueue[port].ISDURequest(64, 0, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_BULBSTATE);
                        }
                        _isdumessagehandled = true;
                    }
                    else if (_isduqueue[port].reqtype == ISDUReqType_t.E_ERRORSTATE)
                    {
                        // The error count must arrive as exactly two bytes. Anything else, or a
                        // failed read, queues another read of index 32.
                        if (e_isduanswer == ObdaNia.ObdaNia.E_ISDUANSWER_t.READPOSITIVE && data != null && data.Length == 2)
                        {
                            this.actualizeLTErrorState(port, data);
                        }
                        else
                        {
                            _isduqueue[port].ISDURequest(32, 0, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_ERRORSTATE);
                        }
                        _isdumessagehandled = true;
                    }
                    else if (_isduqueue[port].reqtype == ISDUReqType_t.E_ADCOFFSET)
                    {
                       // ADC offset answers are claimed here without any further processing.
                       _isdumessagehandled = true;
                    }
                    else
                    {
                        // Fallback for generic requests. Only index 64 and index 65 are
                        // interpreted, and only from the first queued request.
                        if (_isduqueue[port].isdureqs[0].index == 64)
                        {
                            if (e_isduanswer == ObdaNia.ObdaNia.E_ISDUANSWER_t.READPOSITIVE)
                            {
                                this.actualizeLTLightState(port, data);
                            }
                            else if (e_isduanswer == ObdaNia.ObdaNia.E_ISDUANSWER_t.WRTIEPOSITIVE)
                            {
                                this.actualizeLTLightState(port, _isduqueue[port].isdureqs[0].data);
                            }
                        }
                        else if (_isduqueue[port].isdureqs[0].index == 65)
                        {
                            // Reading data[0] on null or empty data throws, and the outer catch
                            // turns that into a return of false.
                            if (e_isduanswer == ObdaNia.ObdaNia.E_ISDUANSWER_t.READPOSITIVE)
                            { _LTADCOffset[port] = data[0]; }
                            else if (e_isduanswer == ObdaNia.ObdaNia.E_ISDUANSWER_t.WRTIEPOSITIVE)
                            {
                                _LTADCOffset[port] = _isduqueue[port].isdureqs[0].data[0];
                            }
                        }

                        // Reported as unhandled even after updating state, so the generic answer
                        // path still sees it.
                        _isdumessagehandled = false;
                    }
                    
                }
                return _isdumessagehandled;
            }
            catch { return false; }
        }

        /// <summary>
        /// Maps data[0] to the port's state label: 0 gives ACTIVE, 1 BYPASS, 2 TEACH and 3 BOOT.
        /// Any other value blanks the text. Null or empty data, or a port above 7, changes nothing.
        /// </summary>
        private void actualizeLTLightState(ushort port, byte[] data)
        {
            if (data != null && data.Length > 0)
            {
                ushort currentbulb = Convert.ToUInt16(data[0]);
                Label labelLight = null;
                if (port == 0)
                {
                    labelLight = labelLTBP1;
                }
                else if (port == 1)
                {
                    labelLight = labelLTBP2;
                }
                else if (port == 2)
                {
                    labelLight = labelLTBP3;
                }
                else if (port == 3)
                {
                    labelLight = labelLTBP4;
                }
                else if (port == 4)
                {
                    labelLight = labelLTBP5;
                }
                else if (port == 5)
                {
                    labelLight = labelLTBP6;
                }
                else if (port == 6)
                {
                    labelLight = labelLTBP7;
                }
                else if (port == 7)
                {
                    labelLight = labelLTBP8;
                }
                if (labelLight != null)
                {
                    // BeginInvoke queues the update on the label's thread and returns without
                    // waiting. currentbulb and labelLight are captured by the delegate.
                    labelLight.BeginInvoke((System.Action)delegate
                    {
                        if (currentbulb == 0)
                        { labelLight.BackColor = System.Drawing.Color.DarkGreen; labelLight.ForeColor = System.Drawing.Color.White; labelLight.Text = "ACTIVE"; }
                        else if (currentbulb == 1)
                        { labelLight.BackColor = System.Drawing.Color.Red; labelLight.ForeColor = System.Drawing.Color.White; labelLight.Text = "BYPASS"; }
                        else if (currentbulb == 2)
                        { labelLight.BackColor = System.Drawing.Color.YellowGreen; labelLight.ForeColor = System.Drawing.Color.White; labelLight.Text = "TEACH"; }
                        else if (currentbulb == 3)
                        { labelLight.BackColor = System.Drawing.Color.Pink; labelLight.ForeColor = System.Drawing.Color.White; labelLight.Text = "BOOT"; }
                        else
                        { labelLight.BackColor = System.Drawing.SystemColors.Control; labelLight.BackColor = System.Drawing.Color.White; labelLight.Text = ""; }
                    });
                }
            }
        }

        /// <summary>
        /// Shows a 16-bit error count, high byte first, on the port's error label. For example,
        /// data {0x01, 0x2C} gives 1 × 256 + 44 = 300 and the text "Encoder\nerror: 300". Data of
        /// any length other than two bytes is ignored.
        /// </summary>
        private void actualizeLTErrorState(ushort port, byte[] data)
        {
            if (data != null && data.Length > 0)
            {
                Label labelError = null;
                if (port == 0)
                {
                    labelError = labelLTECP1;
                }
                else if (port == 1)
                {
                    labelError = labelLTECP2;
                }
                else if (port == 2)
                {
                    labelError = labelLTECP3;
                }
                else if (port == 3)
                {
                    labelError = labelLTECP4;
                }
                else if (port == 4)
                {
                    labelError = labelLTECP5;
                }
                else if (port == 5)
                {
                    labelError = labelLTECP6;
                }
                else if (port == 6)
                {
                    labelError = labelLTECP7;
                }
                else if (port == 7)
                {
                    labelError = labelLTECP8;
                }
                if (labelError != null)
                {
                    if (data.Length == 2)
                    {
                        try
                        {
                            UInt16 errorcount = data[0];
                            // Shifting the byte left by 8 leaves at most 0xFF00, so adding the low
                            // byte stays within a UInt16 (at most 0xFFFF).
                            errorcount <<= 8;
                            errorcount += data[1];

                            labelError.BeginInvoke((System.Action)delegate { labelError.Text = "Encoder\nerror: " + errorcount.ToString(); });
                        }
                        catch
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless a device is selected for the port. A positive read stores dataRead;
        /// every other answer value stores dataWrite, so the array used must be non-null. The grid
        /// is then refreshed for one row, or for all rows of a record.
        /// </summary>
        private void fillParameterValueOnReadWrite(ushort port, FormDeviceSelector deviceSelector, ObdaNia.ObdaNia.E_ISDUANSWER_t e_isduanswer, byte[] dataRead, byte[] dataWrite, ushort index, ushort subindex)
        {
            if (deviceSelector.DeviceSelected)
            {
                if (e_isduanswer == ObdaNia.ObdaNia.E_ISDUANSWER_t.READPOSITIVE)
                {
                    deviceSelector.FillVariableValueWithReceivedData(dataRead, dataRead.Length, index, subindex);
                }
                else
                {
                    deviceSelector.FillVariableValueWithReceivedData(dataWrite, dataWrite.Length, index, subindex);
                }
                string currentvalue;
                // Subindex 0 on a type that is not simple means a whole record was transferred, so
                // every member row is refreshed instead of a single one.
                if (subindex > 0 || deviceSelector.isSimpleType(index) == true)
                {
                    // Reads the value back as a string from the device selector, so the grid shows
                    // the selector's formatting of the stored bytes.
                    currentvalue = deviceSelector.GetVariableValue(index, subindex);
                    string currentname = deviceSelector.GetVariableName(index);
                    fillParameterCurrentValue(port, currentvalue, index, subindex, currentname);
                }
                else
                {
                    string currentname = deviceSelector.GetVariableName(index);
                    fillParameterCurrentValue(port, index, currentname);
                }
            }
        }

        /// <summary>
        /// Updates column 4 of each row whose column 0 holds the given subindex. A port value
        /// outside 0 to 6 falls through to the P8 grid.
        /// </summary>
        private void fillParameterCurrentValue(ushort port, string value, ushort index, ushort subindex, string name)
        {
            DataGridView dgv = null;
            int i;

            if (port == 0)
            {
                dgv = dataGridViewParametersP1;
            }
            else if (port == 1)
            {
                dgv = dataGridViewParametersP2;
            }
            else if (port == 2)
            {
                dgv = dataGridViewParametersP3;
            }
            else if (port == 3)
            {
                dgv = dataGridViewParametersP4;
            }
            else if (port == 4)
            {
                dgv = dataGridViewParametersP5;
            }
            else if (port == 5)
            {
                dgv = dataGridViewParametersP6;
            }
            else if (port == 6)
            {
                dgv = dataGridViewParametersP7;
            }
            else
            {
                dgv = dataGridViewParametersP8;
            }
            // An empty grid is left untouched.
            if (dgv.Rows.Count > 0)
            {
                // The first row's column 1 must equal the parameter name, so a grid that currently
                // shows another parameter is not changed. A null value in that cell throws here.
                if (dgv.Rows[0].Cells[1].Value.ToString() == name)
                {
                    for (i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (Convert.ToUInt16(dgv.Rows[i].Cells[0].Value) == subindex)
                        {
                            // Combo cells are set by choosing a matching item rather than by
                            // assigning the text directly.
                            if (dgv.Rows[i].Cells[4].GetType() == typeof(DataGridViewComboBoxCell))
                            {
                                selectCurrentSingleValue((DataGridViewComboBoxCell)(dgv.Rows[i].Cells[4]), value);
                            }
                            else
                            {
                                dgv.Rows[i].Cells[4].Value = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes every member row of a record from the port's device selector, using each row's
        /// own subindex from column 0. It uses the same name check on row 0 as the single-value
        /// version.
        /// </summary>
        private void fillParameterCurrentValue(ushort port, ushort index, string name)
        {
            DataGridView dgv = null;
            FormDeviceSelector ds = null;
            string value = "-";
            if (port == 0)
            {
                dgv = dataGridViewParametersP1;
                ds = deviceSelectorP1;
            }
            else if (port == 1)
            {
                dgv = dataGridViewParametersP2;
                ds = deviceSelectorP2;
            }
            else if (port == 2)
            {
                dgv = dataGridViewParametersP3;
                ds = deviceSelectorP3;
            }
            else if (port == 3)
            {
                dgv = dataGridViewParametersP4;
                ds = deviceSelectorP4;
            }
            else if (port == 4)
            {
                dgv = dataGridViewParametersP5;
                ds = deviceSelectorP5;
            }
            else if (port == 5)
            {
                dgv = dataGridViewParametersP6;
                ds = deviceSelectorP6;
            }
            else if (port == 6)
            {
                dgv = dataGridViewParametersP7;
                ds = deviceSelectorP7;
            }
            else
            {
                dgv = dataGridViewParametersP8;
                ds = deviceSelectorP8;
            }
            if (dgv.Rows.Count > 0)
            {
                if (dgv.Rows[0].Cells[1].Value.ToString() == name)
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        UInt16 rowsubindex = Convert.ToUInt16(dgv.Rows[i].Cells[0].Value);
                        // The subindex 0 row stands for the whole record and has no single value,
                        // so it is skipped.
                        if (rowsubindex == 0)
                        {
                            continue;
                        }
                        // Each member value is looked up separately under the record's index and
                        // that row's subindex.
                        value = ds.GetVariableValue(index, rowsubindex);
                        if (dgv.Rows[i].Cells[4].GetType() == typeof(DataGridViewComboBoxCell))
                        {
                            selectCurrentSingleValue((DataGridViewComboBoxCell)(dgv.Rows[i].Cells[4]), value);
                        }
                        else
                        {
                            dgv.Rows[i].Cells[4].Value = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects combo items written as "text (value)". For example, "On (1)" splits into ["On ",
        /// "1", ""], so item[1] is "1". An item with no parentheses splits into fewer than three
        /// parts and is skipped.
        /// </summary>
        private void selectCurrentSingleValue(DataGridViewComboBoxCell dgvcbc, string value)
        {
            for (int i = 0; i < dgvcbc.Items.Count; i++)
            {
                string[] item = dgvcbc.Items[i].ToString().Split('(', ')');
                if (item.Length > 2)
                {
                    // Boolean items match numeric values: "true" matches "1" and "false" matches
                    // "0". If several items match, the last one wins; if none match, the cell
                    // keeps its previous value.
                    if (item[1] == value || (item[1] == "true" && value == "1") || (item[1] == "false" && value == "0"))
                    {
                        dgvcbc.Value = dgvcbc.Items[i];
                    }
                }
            }
        }


    }
}

/*
 * Handles the per-port controls for the panels suffixed P2, P3 and P4, which address port indices
 * 1, 2 and 3 of the ObdaNia master API, the matching slots of _isduqueue and the state tree view.
 * The Operate methods read a port's configuration combo boxes, cycle time text and selected device
 * description, derive process data lengths and cycle time, and pass them to ObdaNia in a fixed
 * order. They then put the port's UI into the wakeup state and request the new operating mode. The
 * parameter read and write handlers take index, subindex and data either from custom text boxes or
 * from the parameter tree and grid. They queue an ISDU request on that port's queue and report in
 * the port's status box whether it was sent at once. A tab selection guard blocks tabs beyond the
 * master's port count while ObdaNia is operating.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ObdaNia;
using CT_ClassLibrary;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        #region P2 FUNCBLOCK
        /// <summary>
        /// Configures port index 1 and switches it to the chosen operating mode. Nothing happens
        /// unless ObdaNia reports IsOperating, so a call made before that is ignored without any
        /// message.
        /// </summary>
        private void OperateP2()
        {
            if (ObdaNia.ObdaNia.IsOperating)
            {
                ushort i_port = 1;
                // The opmode combo is offset: SelectedIndex 0 gives enum value 3 and SelectedIndex
                // 2 gives 5. The other combos cast their index directly, so their item order has
                // to follow their enum order.
                ObdaNia.ObdaNia.E_OPERATINGMODE_t opmode = (ObdaNia.ObdaNia.E_OPERATINGMODE_t)comboBoxDCOpmodeP2.SelectedIndex+3;

                ObdaNia.ObdaNia.E_PORTCYCLE_t PortCycle = (ObdaNia.ObdaNia.E_PORTCYCLE_t)comboBoxDCPortCycleP2.SelectedIndex;
                ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t Inspection = (ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t)comboBoxDCInspectionLevelP2.SelectedIndex;
                ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t DsActivationState = (ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t)comboBoxDCDSActStateP2.SelectedIndex;
                ObdaNia.ObdaNia.E_DSENABLE_t DsConfigurationEn = (ObdaNia.ObdaNia.E_DSENABLE_t)comboBoxDCDSUploadEnP2.SelectedIndex;
                ObdaNia.ObdaNia.E_DSENABLE_t DsValidationEn = (ObdaNia.ObdaNia.E_DSENABLE_t)comboBoxDCDSDownloadEnP2.SelectedIndex;
                uint CycleTime = 0;


                // A blank or non-numeric cycle time, or one outside the uint range, falls back to
                // 0. A selected device can still raise it further down.
                try { CycleTime = Convert.ToUInt32(textBoxDCCycleTimeP2.Text); }
                catch { CycleTime = 0; }

                // If LT is selected then inspection will always be done, independently if TYPE B was selected
                if (_LTSelected[i_port])
                {
                    // The value 1 replaces whatever the inspection combo selected.
                    Inspection = (ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t)1;
                }


                // VID, DID and DADD start unassigned and are set on both branches below; both
                // branches must keep setting them or the SetCnfPar call will not compile.
                ushort VID;
                uint DID;
                string DADD;
                ushort PdInLen = 0;
                ushort PdOutLen = 0;
                if (deviceSelectorP2.DeviceSelected)
                {
                    // Byte lengths are bit lengths rounded up: 10 bits gives (10+7)/8 = 2 bytes, 8
                    // bits gives 1 and 0 bits gives 0. If the collection, its first entry or the
                    // in/out description is missing, the exception is swallowed and the length
                    // stays 0.
                    try { PdInLen = (UInt16)((deviceSelectorP2.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8); } catch { }
                    try { PdOutLen = (UInt16)((deviceSelectorP2.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8); } catch { }
                    // Unlike the lengths, these conversions are not wrapped in try. A vendor ID,
                    // device ID or minimum cycle time that does not convert throws out of this
                    // method before anything is passed to ObdaNia.
                    VID = Convert.ToUInt16(deviceSelectorP2.Basic.VendorID);
                    DID = Convert.ToUInt32(deviceSelectorP2.Basic.DeviceID);
                    DADD = "-";
                    // The device's minimum cycle time acts as a floor. Typed 20 with a minimum of
                    // 32 sends 32, typed 50 keeps 50, and an unreadable entry (0) becomes the
                    // minimum.
                    UInt32 minCycleTime = Convert.ToUInt32(deviceSelectorP2.Basic.mincycletime);
                    if (minCycleTime > CycleTime)
                        CycleTime = minCycleTime;
                }
                else
                {
                    // Without a device description, VID and DID are sent as 0 and both lengths
                    // start at 0. Only the DI/DO rules below can raise those lengths.
                    VID = 0;
                    DID = 0;
                    DADD = "-";
                    PdInLen = 0;
                    PdOutLen = 0;
                }

                // These minimums are applied after the device lengths. A device with no output
                // data in DO mode still gets 1 output byte, and other modes keep the computed
                // lengths, including 0.
                if (opmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO && PdOutLen < 1)
                {
                    PdOutLen = 1; // if IO-Link mode is active Master requires at least 1 bytes length for PdOut
                }
                if (opmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI && PdInLen < 1)
                {
                    PdInLen = 1; // if IO-Link mode is active Master requires at least 1 bytes length for PdIn
                }

                // The calls run in this order: lengths first, then recalculation of PD settings
                // for the mode, then the full configuration, and the operating mode request only
                // at the very end.
                ObdaNia.ObdaNia.SetPDLength(i_port, PdInLen, PdOutLen);

                // recalculate PD settings
                calcPDSettings(i_port, opmode);

                ObdaNia.ObdaNia.SetCnfPar(i_port, opmode, PortCycle, Inspection, DsActivationState, DsValidationEn, DsConfigurationEn, CycleTime, VID, DID, DADD, PdInLen, PdOutLen);

                // All four state buttons of this port are disabled, the _wakeUpPort entry is set
                // to 0 and _pdInSIOOn is cleared before the mode request. This method does not
                // re-enable the buttons.
                buttonChangeStateP2Inactive.Enabled = false;
                buttonChangeStateP2DI.Enabled = false;
                buttonChangeStateP2DO.Enabled = false;
                buttonChangeStateP2.Enabled = false;
                _wakeUpPort[i_port] = 0;
                _pdInSIOOn[i_port] = false;
                labelP2State.Text = "IO-Link (Wakeup)";
                // SetStateTreeView receives 1, the same port index as i_port.
                SetStateTreeView(1, E_PORTSTATE_t.IO_Link_w);
                // The mode request comes last, after the UI already shows the wakeup state.
                ObdaNia.ObdaNia.SetOperatingMode(i_port, opmode);
            }
        }

        /// <summary>
        /// Builds and queues an ISDU write for port index 1 (queue slot 1). Index, subindex and
        /// data come from the custom text boxes or from the parameter tree and grid. Any exception
        /// while gathering them marks the request invalid instead of propagating.
        /// </summary>
        private void buttonParameterWriteP2_Click(object sender, EventArgs e)
        {
            byte[] writeData = new Byte[132];
            byte j = 0;
            UInt16 index = 0;
            byte subIndex = 0;
            bool validParam = true;
            bool sendRequest;

            if (checkBoxParameterCustomP2.Checked) //custom write selected - read from text boxes on tab
            {
                try
                {
                    // Text containing x or X is parsed as hexadecimal, which accepts a 0x prefix.
                    // "0x10" gives 16 and "10" gives 10, while "1A" fails as decimal and marks the
                    // request invalid. An index above 65535 or a subindex above 255 also fails.
                    if ((Enumerable.Contains(textBoxParameterCustomIndexP2.Text, 'X') || Enumerable.Contains(textBoxParameterCustomIndexP2.Text, 'x')))
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP2.Text, 16);
                    else
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP2.Text);

                    if ((Enumerable.Contains(textBoxParameterCustomSubIndexP2.Text, 'X') || Enumerable.Contains(textBoxParameterCustomSubIndexP2.Text, 'x')))
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP2.Text, 16);
                    else
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP2.Text);

                    // Data tokens are split on spaces and commas, and each is parsed on its own by
                    // the same x rule: "0x01 0x02 10" gives bytes 1, 2, 10. The array is replaced
                    // by one sized to the token count. Any token that does not convert to a byte
                    // invalidates the whole write.
                    string[] values = textBoxParameterCustomDataP2.Text.Split(new char[] { ' ', ',' });
                    writeData = new byte[values.Length];
                    for (int k = 0; k < values.Length; k++)
                    {
                        if ((Enumerable.Contains(values[k], 'X') || Enumerable.Contains(values[k], 'x')))
                            writeData[k] = Convert.ToByte(values[k], 16);
                        else
                            writeData[k] = Convert.ToByte(values[k], 10);
                    }
                }
                catch
                { validParam = false; }
            }
            else
            {
                try
                {
                    // Four characters starting at position 3 of the selected node's text are read
                    // as hexadecimal, so a node text whose fourth to seventh characters are "0018"
                    // yields index 24. No selected node, a shorter text or a non-hex slice throws
                    // and marks the request invalid.
                    index = Convert.ToUInt16(treeViewParametersP2.SelectedNode.Text.Substring(3, 4), 16);
                    // The subindex is the first cell of the first selected grid row.
                    subIndex = Convert.ToByte(dataGridViewParametersP2.SelectedRows[0].Cells[0].Value);
                    string valueString = dataGridViewParametersP2.SelectedRows[0].Cells["valueP2"].Value.ToString();
                    string dataFormat = dataGridViewParametersP2.SelectedRows[0].Cells["typeP2"].Value.ToString();
                    try
                    {
                        if (sender != null)
                        {
                            valueString = (string)sender;
                        }
                    }
                    catch { }
                    // The bytes written are the device selector's raw current value for this index
                    // and subindex, not the text of the grid's value cell.
                    writeData = deviceSelectorP2.GetRawVariableCurrentValue(index, subIndex, false);
                    string rights = dataGridViewParametersP2.SelectedRows[0].Cells["rightsP2"].Value.ToString();
                    // A parameter whose rights cell has no W is rejected, so such entries are not
                    // queued from the tree path.
                    if (!(Enumerable.Contains(rights, 'W')))
                    {
                        validParam = false;
                    }
                }
                catch { validParam = false; }
            }

            // The status box is cleared on every click, so it shows only the outcome of this
            // request.
            richTextBoxParametersStatusP2.Clear();
            if (validParam)
            {
                j = (byte)writeData.Length;
                if (index > 1)
                {
                    // ISDURequest queues the write on slot 1. The result of SendRequest then
                    // selects which of the two messages appears.
                    _isduqueue[1].ISDURequest(index, subIndex, writeData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                else
                {
                    _isduqueue[1].ISDURequest(index, subIndex, writeData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                sendRequest = _isduqueue[1].SendRequest();
                if (sendRequest)
                {
                    richTextBoxParametersStatusP2.AppendText("✓ Write ISDU requested on index: " + index.ToString() + ", and subindex: " + subIndex.ToString() + "\n");
                    // The data is shown twice: decoded as UTF-8 text, then as unpadded hex. Bytes
                    // 0x41 0x05 appear as "A" plus a control character, followed by "( 0x41 0x5
                    // )".
                    richTextBoxParametersStatusP2.AppendText("     Data: " + System.Text.Encoding.UTF8.GetString(writeData, 0, writeData.Length));
                    richTextBoxParametersStatusP2.AppendText(" ( ");
                    for (int k = 0; k < j; k++)
                    {
                        richTextBoxParametersStatusP2.AppendText("0x" + writeData[k].ToString("x") + " ");
                    }
                    richTextBoxParametersStatusP2.AppendText(" )\n");
                }
                else
                {
                    richTextBoxParametersStatusP2.AppendText("✕ Write ISDU request will send after finishing ongoing transfer\n");
                }
            }
            else
            {
                richTextBoxParametersStatusP2.AppendText("✕ Not valid parameter selected");
            }
        }

        /// <summary>
        /// Queues an ISDU read for port index 1. It uses the same index and subindex sources as the
        /// write handler but builds no data, skips the rights check and passes null as data.
        /// </summary>
        private void buttonParameterReadP2_Click(object sender, EventArgs e)
        {
            ushort index = 0;
            byte subIndex = 0;
            bool validParam = true;
            bool sendRequest = false;

            if (checkBoxParameterCustomP2.Checked) //custom write selected - read from text boxes on tab
            {
                try
                {
                    // Same x rule as in the write handler: "0x0018" and "24" both give index 24.
                    if ((Enumerable.Contains(textBoxParameterCustomIndexP2.Text, 'X') || Enumerable.Contains(textBoxParameterCustomIndexP2.Text, 'x')))
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP2.Text, 16);
                    else
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP2.Text);

                    if ((Enumerable.Contains(textBoxParameterCustomSubIndexP2.Text, 'X') || Enumerable.Contains(textBoxParameterCustomSubIndexP2.Text, 'x')))
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP2.Text, 16);
                    else
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP2.Text);
                }
                catch
                { validParam = false; }
            }
            else
            {
                try
                {
                    // Same four-character hex slice of the node text as in the write handler. A
                    // missing node or row selection marks the request invalid.
                    index = Convert.ToUInt16(treeViewParametersP2.SelectedNode.Text.Substring(3, 4), 16);
                    subIndex = Convert.ToByte(dataGridViewParametersP2.SelectedRows[0].Cells[0].Value);
                }
                catch { validParam = false; }
            }

            richTextBoxParametersStatusP2.Clear();
            if (validParam)
            {
                // Port index 1 selects the queue slot, matching the index OperateP2 configures.
                ushort i_port = 1;
                if (index > 1)
                    _isduqueue[i_port].ISDURequest(index, subIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                else
                    _isduqueue[i_port].ISDURequest(index, subIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                // Only the request is queued here; this method does not handle the response value.
                sendRequest = _isduqueue[i_port].SendRequest();
                if (sendRequest)
                {
                    richTextBoxParametersStatusP2.AppendText("✓ Read ISDU requested on index: " + index.ToString() + ", and subindex: " + subIndex.ToString() + "\n");
                }
                else
                {
                    richTextBoxParametersStatusP2.AppendText("✕ Read ISDU request will send after the ongoing transfer is finished\n");
                }
            }
            else
            {
                richTextBoxParametersStatusP2.AppendText("✕ Not valid parameter selected");
            }
        }

        private void treeViewParametersP2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Passes port index 1, the same index that OperateP2 and the P2 queue slot use.
            showVariableDetails(1);
        }

        private void checkBoxParameterCustomP1_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion P2 FUNCBLOCK

        #region P4 FUNCBLOCK
        /// <summary>
        /// Button handler for the P3 tab; all port work happens in OperateP3.
        /// </summary>
        private void buttonChangeStateP3_Click(object sender, EventArgs e)
        {
            OperateP3();
        }

        /// <summary>
        /// Mirror of OperateP2 for port index 2. The P3 controls and deviceSelectorP3 feed the same
        /// derivation and call order, and SetStateTreeView receives 2.
        /// </summary>
        private void OperateP3()
        {
            if (ObdaNia.ObdaNia.IsOperating)
            {
                ushort i_port = 2;
                // Same +3 offset as on P2: the first combo entry maps to enum value 3.
                ObdaNia.ObdaNia.E_OPERATINGMODE_t opmode = (ObdaNia.ObdaNia.E_OPERATINGMODE_t)comboBoxDCOpmodeP3.SelectedIndex + 3;

                ObdaNia.ObdaNia.E_PORTCYCLE_t PortCycle = (ObdaNia.ObdaNia.E_PORTCYCLE_t)comboBoxDCPortCycleP3.SelectedIndex;
                ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t Inspection = (ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t)comboBoxDCInspectionLevelP3.SelectedIndex;
                ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t DsActivationState = (ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t)comboBoxDCDSActStateP3.SelectedIndex;
                ObdaNia.ObdaNia.E_DSENABLE_t DsConfigurationEn = (ObdaNia.ObdaNia.E_DSENABLE_t)comboBoxDCDSUploadEnP3.SelectedIndex;
                ObdaNia.ObdaNia.E_DSENABLE_t DsValidationEn = (ObdaNia.ObdaNia.E_DSENABLE_t)comboBoxDCDSDownloadEnP3.SelectedIndex;
                uint CycleTime = 0;


                // Non-numeric or out-of-range text gives 0, which the device minimum below can
                // raise.
                try { CycleTime = Convert.ToUInt32(textBoxDCCycleTimeP3.Text); }
                catch { CycleTime = 0; }

                // If LT is selected then inspection will always be done, independently if TYPE B was selected
                if (_LTSelected[i_port])
                {
                    Inspection = (ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t)1;
                }


                ushort VID;
                uint DID;
                string DADD;
                ushort PdInLen = 0;
                ushort PdOutLen = 0;
                if (deviceSelectorP3.DeviceSelected)
                {
                    // Rounded-up byte lengths as on P2: 12 bits gives (12+7)/8 = 2. A missing
                    // description leaves the length at 0.
                    try { PdInLen = (UInt16)((deviceSelectorP3.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8); } catch { }
                    try { PdOutLen = (UInt16)((deviceSelectorP3.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8); } catch { }
                    VID = Convert.ToUInt16(deviceSelectorP3.Basic.VendorID);
                    DID = Convert.ToUInt32(deviceSelectorP3.Basic.DeviceID);
                    DADD = "-";
                    // The device minimum is a floor on the typed cycle time. Like VID and DID,
                    // this conversion is unguarded and throws out of the method if it fails.
                    UInt32 minCycleTime = Convert.ToUInt32(deviceSelectorP3.Basic.mincycletime);
                    if (minCycleTime > CycleTime)
                        CycleTime = minCycleTime;
                }
                else
                {
                    VID = 0;
                    DID = 0;
                    DADD = "-";
                    PdInLen = 0;
                    PdOutLen = 0;
                }

                // DO and DI modes force at least one output or input byte, even when no device is
                // selected.
                if (opmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO && PdOutLen < 1)
                {
                    PdOutLen = 1; // if IO-Link mode is active Master requires at least 1 bytes length for PdOut
                }
                if (opmode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI && PdInLen < 1)
                {
                    PdInLen = 1; // if IO-Link mode is active Master requires at least 1 bytes length for PdIn
                }

                // Same call order as on P2: lengths, PD recalculation, configuration, and the mode
                // request last, all for port index 2.
                ObdaNia.ObdaNia.SetPDLength(i_port, PdInLen, PdOutLen);

                // recalculate PD settings
                calcPDSettings(i_port, opmode);

                ObdaNia.ObdaNia.SetCnfPar(i_port, opmode, PortCycle, Inspection, DsActivationState, DsValidationEn, DsConfigurationEn, CycleTime, VID, DID, DADD, PdInLen, PdOutLen);

                // The UI is put into the wakeup state for port 2 before the mode request. The
                // buttons stay disabled after this method returns.
                buttonChangeStateP3Inactive.Enabled = false;
                buttonChangeStateP3DI.Enabled = false;
                buttonChangeStateP3DO.Enabled = false;
                buttonChangeStateP3.Enabled = false;
                _wakeUpPort[i_port] = 0;
                _pdInSIOOn[i_port] = false;
                labelP3State.Text = "IO-Link (Wakeup)";
                SetStateTreeView(2, E_PORTSTATE_t.IO_Link_w);
                ObdaNia.ObdaNia.SetOperatingMode(i_port, opmode);
            }
        }


        /// <summary>
        /// Write handler for port index 2. It follows the same flow as the P2 write handler but
        /// uses the P3 controls, deviceSelectorP3 and queue slot 2.
        /// </summary>
        private void buttonParameterWriteP3_Click(object sender, EventArgs e)
        {
            byte[] writeData = new Byte[132];
            byte j = 0;
            UInt16 index = 0;
            byte subIndex = 0;
            bool validParam = true;
            bool sendRequest;

            if (checkBoxParameterCustomP3.Checked) //custom write selected - read from text boxes on tab
            {
                try
                {
                    // Hex is chosen by an x or X anywhere in the text, so "0x2A" gives 42.
                    if ((Enumerable.Contains(textBoxParameterCustomIndexP3.Text, 'X') || Enumerable.Contains(textBoxParameterCustomIndexP3.Text, 'x')))
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP3.Text, 16);
                    else
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP3.Text);

                    if ((Enumerable.Contains(textBoxParameterCustomSubIndexP3.Text, 'X') || Enumerable.Contains(textBoxParameterCustomSubIndexP3.Text, 'x')))
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP3.Text, 16);
                    else
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP3.Text);

                    // Split yields an empty token between a comma and a following space, so "1, 2"
                    // produces three tokens. Every token, including the empty one, goes through
                    // the conversion below.
                    string[] values = textBoxParameterCustomDataP3.Text.Split(new char[] { ' ', ',' });
                    writeData = new byte[values.Length];
                    for (int k = 0; k < values.Length; k++)
                    {
                        if ((Enumerable.Contains(values[k], 'X') || Enumerable.Contains(values[k], 'x')))
                            writeData[k] = Convert.ToByte(values[k], 16);
                        else
                            writeData[k] = Convert.ToByte(values[k], 10);
                    }
                }
                catch
                { validParam = false; }
            }
            else
            {
                try
                {
                    // The index comes from the node text slice and the subindex from the first
                    // selected row.
                    index = Convert.ToUInt16(treeViewParametersP3.SelectedNode.Text.Substring(3, 4), 16);
                    subIndex = Convert.ToByte(dataGridViewParametersP3.SelectedRows[0].Cells[0].Value);
                    string valueString = dataGridViewParametersP3.SelectedRows[0].Cells["valueP3"].Value.ToString();
                    string dataFormat = dataGridViewParametersP3.SelectedRows[0].Cells["typeP3"].Value.ToString();
                    try
                    {
                        if (sender != null)
                        {
                            valueString = (string)sender;
                        }
                    }
                    catch { }
                    // The raw current value from deviceSelectorP3 becomes the payload. A rights
                    // cell without W then rejects the write.
                    writeData = deviceSelectorP3.GetRawVariableCurrentValue(index, subIndex, false);
                    string rights = dataGridViewParametersP3.SelectedRows[0].Cells["rightsP3"].Value.ToString();
                    if (!(Enumerable.Contains(rights, 'W')))
                    {
                        validParam = false;
                    }
                }
                catch { validParam = false; }
            }

            // The status box is cleared, then the request is queued on slot 2 and the SendRequest
            // result picks the message.
            richTextBoxParametersStatusP3.Clear();
            if (validParam)
            {
                j = (byte)writeData.Length;
                if (index > 1)
                {
                    _isduqueue[2].ISDURequest(index, subIndex, writeData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                else
                {
                    _isduqueue[2].ISDURequest(index, subIndex, writeData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                sendRequest = _isduqueue[2].SendRequest();
                if (sendRequest)
                {
                    // Index and subindex are printed in decimal, so index 0x0018 prints as 24.
                    richTextBoxParametersStatusP3.AppendText("✓ Write ISDU requested on index: " + index.ToString() + ", and subindex: " + subIndex.ToString() + "\n");
                    richTextBoxParametersStatusP3.AppendText("     Data: " + System.Text.Encoding.UTF8.GetString(writeData, 0, writeData.Length));
                    richTextBoxParametersStatusP3.AppendText(" ( ");
                    for (int k = 0; k < j; k++)
                    {
                        richTextBoxParametersStatusP3.AppendText("0x" + writeData[k].ToString("x") + " ");
                    }
                    richTextBoxParametersStatusP3.AppendText(" )\n");
                }
                else
                {
                    richTextBoxParametersStatusP3.AppendText("✕ Write ISDU request will send after finishing ongoing transfer\n");
                }
            }
            else
            {
                richTextBoxParametersStatusP3.AppendText("✕ Not valid parameter selected");
            }
        }

        /// <summary>
        /// Write handler for port index 3. It uses the P4 controls, deviceSelectorP4 and queue slot
        /// 3, with the same steps as the P2 and P3 handlers.
        /// </summary>
        private void buttonParameterWriteP4_Click(object sender, EventArgs e)
        {
            byte[] writeData = new Byte[132];
            byte j = 0;
            UInt16 index = 0;
            byte subIndex = 0;
            bool validParam = true;
            bool sendRequest;

            if (checkBoxParameterCustomP4.Checked) //custom write selected - read from text boxes on tab
            {
                try
                {
                    if ((Enumerable.Contains(textBoxParameterCustomIndexP4.Text, 'X') || Enumerable.Contains(textBoxParameterCustomIndexP4.Text, 'x')))
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP4.Text, 16);
                    else
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP4.Text);

                    if ((Enumerable.Contains(textBoxParameterCustomSubIndexP4.Text, 'X') || Enumerable.Contains(textBoxParameterCustomSubIndexP4.Text, 'x')))
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP4.Text, 16);
                    else
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP4.Text);

                    // Each space- or comma-separated token becomes one byte. A token above 255,
                    // such as "300", fails and invalidates the whole write.
                    string[] values = textBoxParameterCustomDataP4.Text.Split(new char[] { ' ', ',' });
                    writeData = new byte[values.Length];
                    for (int k = 0; k < values.Length; k++)
                    {
                        if ((Enumerable.Contains(values[k], 'X') || Enumerable.Contains(values[k], 'x')))
                            writeData[k] = Convert.ToByte(values[k], 16);
                        else
                            writeData[k] = Convert.ToByte(values[k], 10);
                    }
                }
                catch
                { validParam = false; }
            }
            else
            {
                try
                {
                    // A node text shorter than seven characters throws on Substring and is
                    // reported as not valid.
                    index = Convert.ToUInt16(treeViewParametersP4.SelectedNode.Text.Substring(3, 4), 16);
                    subIndex = Convert.ToByte(dataGridViewParametersP4.SelectedRows[0].Cells[0].Value);
                    string valueString = dataGridViewParametersP4.SelectedRows[0].Cells["valueP4"].Value.ToString();
                    string dataFormat = dataGridViewParametersP4.SelectedRows[0].Cells["typeP4"].Value.ToString();
                    try
                    {
                        if (sender != null)
                        {
                            valueString = (string)sender;
                        }
                    }
                    catch { }
                    // The payload comes from deviceSelectorP4, not from the grid's value cell.
                    writeData = deviceSelectorP4.GetRawVariableCurrentValue(index, subIndex, false);
                    string rights = dataGridViewParametersP4.SelectedRows[0].Cells["rightsP4"].Value.ToString();
                    // Only rows whose rights text contains W may be written.
                    if (!(Enumerable.Contains(rights, 'W')))
                    {
                        validParam = false;
                    }
                }
                catch { validParam = false; }
            }

            richTextBoxParametersStatusP4.Clear();
            if (validParam)
            {
                j = (byte)writeData.Length;
                if (index > 1)
                {
                    // Queued on slot 3, the same slot buttonParameterReadP4_Click uses.
                    _isduqueue[3].ISDURequest(index, subIndex, writeData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                else
                {
                    _isduqueue[3].ISDURequest(index, subIndex, writeData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                sendRequest = _isduqueue[3].SendRequest();
                if (sendRequest)
                {
                    richTextBoxParametersStatusP4.AppendText("✓ Write ISDU requested on index: " + index.ToString() + ", and subindex: " + subIndex.ToString() + "\n");
                    richTextBoxParametersStatusP4.AppendText("     Data: " + System.Text.Encoding.UTF8.GetString(writeData, 0, writeData.Length));
                    richTextBoxParametersStatusP4.AppendText(" ( ");
                    for (int k = 0; k < j; k++)
                    {
                        // Bytes print as lowercase unpadded hex, so 10 appears as 0xa.
                        richTextBoxParametersStatusP4.AppendText("0x" + writeData[k].ToString("x") + " ");
                    }
                    richTextBoxParametersStatusP4.AppendText(" )\n");
                }
                else
                {
                    richTextBoxParametersStatusP4.AppendText("✕ Write ISDU request will send after finishing ongoing transfer\n");
                }
            }
            else
            {
                richTextBoxParametersStatusP4.AppendText("✕ Not valid parameter selected");
            }
        }

        /// <summary>
        /// Read for port index 2. Custom text or the tree and grid selection supplies index and
        /// subindex, and no payload is built.
        /// </summary>
        private void buttonParameterReadP3_Click(object sender, EventArgs e)
        {
            ushort index = 0;
            byte subIndex = 0;
            bool validParam = true;
            bool sendRequest = false;

            if (checkBoxParameterCustomP3.Checked) //custom write selected - read from text boxes on tab
            {
                try
                {
                    if ((Enumerable.Contains(textBoxParameterCustomIndexP3.Text, 'X') || Enumerable.Contains(textBoxParameterCustomIndexP3.Text, 'x')))
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP3.Text, 16);
                    else
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP3.Text);

                    // A subindex above 255, such as "0x100" or "256", fails the conversion and
                    // marks the request invalid.
                    if ((Enumerable.Contains(textBoxParameterCustomSubIndexP3.Text, 'X') || Enumerable.Contains(textBoxParameterCustomSubIndexP3.Text, 'x')))
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP3.Text, 16);
                    else
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP3.Text);
                }
                catch
                { validParam = false; }
            }
            else
            {
                try
                {
                    index = Convert.ToUInt16(treeViewParametersP3.SelectedNode.Text.Substring(3, 4), 16);
                    subIndex = Convert.ToByte(dataGridViewParametersP3.SelectedRows[0].Cells[0].Value);
                }
                catch { validParam = false; }
            }

            richTextBoxParametersStatusP3.Clear();
            if (validParam)
            {
                // i_port 2 ties this read to queue slot 2, the slot the P3 write handler uses.
                ushort i_port = 2;
                if (index > 1)
                    _isduqueue[i_port].ISDURequest(index, subIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                else
                    _isduqueue[i_port].ISDURequest(index, subIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                sendRequest = _isduqueue[i_port].SendRequest();
                if (sendRequest)
                {
                    richTextBoxParametersStatusP3.AppendText("✓ Read ISDU requested on index: " + index.ToString() + ", and subindex: " + subIndex.ToString() + "\n");
                }
                else
                {
                    richTextBoxParametersStatusP3.AppendText("✕ Read ISDU request will send after the ongoing transfer is finished\n");
                }
            }
            else
            {
                richTextBoxParametersStatusP3.AppendText("✕ Not valid parameter selected");
            }
        }

        /// <summary>
        /// Read for port index 3, with the same structure as the P2 and P3 read handlers.
        /// </summary>
        private void buttonParameterReadP4_Click(object sender, EventArgs e)
        {
            ushort index = 0;
            byte subIndex = 0;
            bool validParam = true;
            bool sendRequest = false;

            if (checkBoxParameterCustomP4.Checked) //custom write selected - read from text boxes on tab
            {
                try
                {
                    // Both "0x0018" and "24" give index 24.
                    if ((Enumerable.Contains(textBoxParameterCustomIndexP4.Text, 'X') || Enumerable.Contains(textBoxParameterCustomIndexP4.Text, 'x')))
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP4.Text, 16);
                    else
                        index = Convert.ToUInt16(textBoxParameterCustomIndexP4.Text);

                    if ((Enumerable.Contains(textBoxParameterCustomSubIndexP4.Text, 'X') || Enumerable.Contains(textBoxParameterCustomSubIndexP4.Text, 'x')))
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP4.Text, 16);
                    else
                        subIndex = Convert.ToByte(textBoxParameterCustomSubIndexP4.Text);
                }
                catch
                { validParam = false; }
            }
            else
            {
                try
                {
                    // Needs a selected tree node and at least one selected grid row. If either is
                    // missing, the code throws and marks the request invalid.
                    index = Convert.ToUInt16(treeViewParametersP4.SelectedNode.Text.Substring(3, 4), 16);
                    subIndex = Convert.ToByte(dataGridViewParametersP4.SelectedRows[0].Cells[0].Value);
                }
                catch { validParam = false; }
            }

            richTextBoxParametersStatusP4.Clear();
            if (validParam)
            {
                // Port index 3 selects queue slot 3.
                ushort i_port = 3;
                if (index > 1)
                    _isduqueue[i_port].ISDURequest(index, subIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                else
                    _isduqueue[i_port].ISDURequest(index, subIndex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                sendRequest = _isduqueue[i_port].SendRequest();
                if (sendRequest)
                {
                    richTextBoxParametersStatusP4.AppendText("✓ Read ISDU requested on index: " + index.ToString() + ", and subindex: " + subIndex.ToString() + "\n");
                }
                else
                {
                    richTextBoxParametersStatusP4.AppendText("✕ Read ISDU request will send after the ongoing transfer is finished\n");
                }
            }
            else
            {
                richTextBoxParametersStatusP4.AppendText("✕ Not valid parameter selected");
            }
        }

        private void treeViewParametersP3_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Port index 2 for the P3 tab.
            showVariableDetails(2);
        }

        private void treeViewParametersP4_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Port index 3 for the P4 tab.
            showVariableDetails(3);
        }
        #endregion P4 FUNCBLOCK

        /// <summary>
        /// Cancels selection of any tab whose index exceeds the master's port count, but only while
        /// ObdaNia is operating; otherwise every tab can be selected. With numOfPorts 2, tab
        /// indices 0 to 2 stay selectable and 3 and above are cancelled.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (ObdaNia.ObdaNia.IsOperating)
                if (e.TabPageIndex > ObdaNia.ObdaNia.MasterInfo.numOfPorts)
                    e.Cancel = true;
        }

        /// <summary>
        /// Button handler for the P4 tab; all port work happens in OperateP4.
        /// </summary>
        private void buttonChangeStateP4_Click(object sender, EventArgs e)
        {
            OperateP4();
        }
    }
}

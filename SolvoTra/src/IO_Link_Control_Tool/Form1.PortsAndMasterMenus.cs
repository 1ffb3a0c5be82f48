/*
 * Handles the per-port actions of the main form for an IO-Link master. The Operate methods read a
 * port's configuration controls and take the process data lengths and minimum cycle time from the
 * selected device description. They then call ObdaNia.ObdaNia in a fixed order: lengths,
 * configuration, and finally operating mode. The parameter write and read handlers build an index,
 * subindex and payload from either custom text boxes or the selected tree node and grid row, and
 * queue an ISDU request on the port's entry in _isduqueue. Ports are addressed by zero-based index
 * throughout, so P4 uses 3 and P8 uses 7; the same index selects _LTSelected, _wakeUpPort,
 * _pdInSIOOn and the queue. The master selection methods set _selectedMasterPortNumber and
 * _selectedMasterName before selectMaster uses them, and removeSelectedMaster reverses the page,
 * topology, menu and connect-button changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CT_ClassLibrary;

namespace IO_Link_Control_Tool
{
    partial class Form1
    {
        /// <summary>
        /// Configures port 4 from its P4 controls and starts it, but only while
        /// ObdaNia.ObdaNia.IsOperating is true; otherwise nothing happens. PD lengths go to
        /// SetPDLength and calcPDSettings first, then the full configuration goes to SetCnfPar, and
        /// SetOperatingMode is called last, so the mode switch always follows the configuration it
        /// relies on. The state buttons are disabled and the wake-up state is shown before the mode
        /// is set.
        /// </summary>
        private void OperateP4()
        {
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // Zero-based port index: P4 is 3. It is reused for _LTSelected, SetPDLength,
                // SetCnfPar, _wakeUpPort, _pdInSIOOn and SetOperatingMode, so all of them must
                // agree.
                UInt16 Port = 3;
                // The cast does no range check. Selected index 0 becomes enum value 3, and no
                // selection (-1) becomes 2.
                ObdaNia.ObdaNia.E_OPERATINGMODE_t Operating_Mode = (ObdaNia.ObdaNia.E_OPERATINGMODE_t)(comboBoxDCOpmodeP4.SelectedIndex + 3); // +3 = drop -, As I, AI

                // These combo boxes map SelectedIndex straight onto enum values, so each list's
                // item order must match its enum's order.
                ObdaNia.ObdaNia.E_PORTCYCLE_t Port_Cycle = (ObdaNia.ObdaNia.E_PORTCYCLE_t)(comboBoxDCPortCycleP4.SelectedIndex);
                ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t Inspection_Level = (ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t)(comboBoxDCInspectionLevelP4.SelectedIndex);

                ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t DS_Activation_State = (ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t)(comboBoxDCDSActStateP4.SelectedIndex);
                ObdaNia.ObdaNia.E_DSENABLE_t DS_UploadEnable = (ObdaNia.ObdaNia.E_DSENABLE_t)(comboBoxDCDSUploadEnP4.SelectedIndex);
                ObdaNia.ObdaNia.E_DSENABLE_t DS_DownloadEnable = (ObdaNia.ObdaNia.E_DSENABLE_t)(comboBoxDCDSDownloadEnP4.SelectedIndex);

                UInt32 Cycle_Time;
                // Empty, non-numeric, negative or too-large text throws and falls back to 0. For
                // example, "abc" or "-5" gives 0. With a device selected, the value is then raised
                // to the device minimum.
                try
                { Cycle_Time = Convert.ToUInt32(textBoxDCCycleTimeP4.Text); }
                catch
                { Cycle_Time = 0; }

                //Set Inspection level to type1 if selected device is LT
                if (_LTSelected[Port])
                {
                    // This overrides whatever the inspection-level combo shows whenever the
                    // _LTSelected flag for this port is set.
                    Inspection_Level = ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t.NOCHECK;
                }

                // These are declared without values; both branches below assign all five before
                // SetCnfPar uses them.
                UInt16 VID;
                UInt32 DID;
                string DeviceAccessLocks;
                UInt16 PDOutLength;
                UInt16 PDInLength;

                //If has a connected device, communicate with it
                if (deviceSelectorP4.DeviceSelected)
                {
                    //Get PDIn and PDOut lengths
                    PDInLength = 0;
                    PDOutLength = 0;
                    try
                    {
                        // Bit length is rounded up to whole bytes: 12 bits gives (12+7)/8 = 2, 8
                        // bits gives 1, and 0 bits gives 0. Only the first process data entry is
                        // used. If it is missing or throws, the length stays 0.
                        PDInLength = (UInt16)((deviceSelectorP4.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                    }
                    catch { }
                    try
                    {
                        // This is guarded separately, so a device with only input data still gets
                        // its input length while the output length stays 0.
                        PDOutLength = (UInt16)((deviceSelectorP4.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                    }
                    catch { }

                    //Get VID, DID and Device Lock
                    VID = Convert.ToUInt16(deviceSelectorP4.Basic.VendorID);
                    // Unlike the lengths, the ID and cycle-time conversions are not guarded. A
                    // value that cannot convert throws out of the method before anything is sent.
                    DID = Convert.ToUInt32(deviceSelectorP4.Basic.DeviceID);
                    DeviceAccessLocks = "-";

                    //Get Min Cycle Time
                    UInt32 MinCycTime = Convert.ToUInt32(deviceSelectorP4.Basic.mincycletime);

                    // The effective cycle time is the larger of the typed value and the device
                    // minimum. Typed 0 or invalid with a minimum of 50 gives 50; typed 100 with a
                    // minimum of 50 gives 100.
                    if (MinCycTime > Cycle_Time)
                        Cycle_Time = MinCycTime;
                }
                //Otherwise, just go without device
                else
                {
                    //Get VID, DID and Device Lock
                    VID = 0;
                    // Without a device, zero vendor and device IDs and zero PD lengths are
                    // configured, apart from the mode-based minimums below.
                    DID = 0;
                    DeviceAccessLocks = "-";

                    //Get PDIn and PDOut lengths
                    PDInLength = 0;
                    PDOutLength = 0;
                }


                //Setup Configured length according to Operating Mode
                //If SIO, set PDIN to at least 1 byte
                if (Operating_Mode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI && PDInLength < 1)
                {
                    // In DI mode the input length is raised to 1 only when it is 0; a longer
                    // device length is kept.
                    PDInLength = 1;
                }
                //If DI, set PDOUT to at least 1 byte
                if (Operating_Mode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO && PDOutLength < 1)
                {
                    // In DO mode the output length is likewise raised from 0 to 1, so DI and DO
                    // always configure at least one byte in their direction.
                    PDOutLength = 1;
                }

                //Change PD In and Out Lengths
                ObdaNia.ObdaNia.SetPDLength(Port, PDInLength, PDOutLength);

                //Calculate and display 
                calcPDSettings(Port, Operating_Mode);

                //Send confpar request (write DeviceCom and Port Config)
                ObdaNia.ObdaNia.SetCnfPar(Port, Operating_Mode, Port_Cycle, Inspection_Level, DS_Activation_State, DS_DownloadEnable, DS_UploadEnable, Cycle_Time, VID, DID, DeviceAccessLocks, PDInLength, PDOutLength);

                // All four state buttons for the port are disabled once configuration is sent;
                // nothing in this method enables them again.
                buttonChangeStateP4Inactive.Enabled = false;
                buttonChangeStateP4DI.Enabled = false;
                buttonChangeStateP4DO.Enabled = false;
                buttonChangeStateP4.Enabled = false;

                //Clear wake up flags and set state
                _wakeUpPort[Port] = 0;
                // Both the wake-up counter and the SIO input flag for this port are reset, so
                // checks of those arrays start fresh for the new start-up.
                _pdInSIOOn[Port] = false;
                labelP4State.Text = "IO-Link (Wakeup)";
                // The literal 3 here is the same zero-based index as Port and must change with it.
                SetStateTreeView(3, E_PORTSTATE_t.IO_Link_w);

                //set operating mode
                ObdaNia.ObdaNia.SetOperatingMode(Port, Operating_Mode);

            }
        }

        /// <summary>
        /// Writes one parameter of the device on port 7 through _isduqueue[6]. Any parse error,
        /// unsupported value, empty string or missing write right leaves Continue false, and only
        /// the "Not valid parameter" message is shown. When called with a string as sender, that
        /// string replaces the grid's value text. A real control as sender fails the cast, the
        /// exception is swallowed, and the grid value is kept.
        /// </summary>
        private void buttonParameterWriteP7_Click(object sender, EventArgs e)
        {
            //Index-subindex data to be written
            Byte[] Data = new Byte[132];
            // Length is set from Data.Length only on the continue path and limits the hex dump of
            // the status output.
            Byte Length = 0;
            UInt16 Index = 0;
            Byte Subindex = 0;

            bool Continue = true;

            // Each custom field is parsed as hex if it contains 'x' or 'X' anywhere, otherwise as
            // decimal. Base 16 conversion accepts a 0x prefix, so "0x10" gives 16 and "10" gives
            // 10. Out-of-range values such as a subindex of 300 throw and invalidate the write.
            if (checkBoxParameterCustomP7.Checked)
            {
                //Get custom index, subindex and data
                try
                {
                    //Convert to hex if X detected in the string
                    if (textBoxParameterCustomIndexP7.Text.Contains('X') || textBoxParameterCustomIndexP7.Text.Contains('x'))
                        Index = Convert.ToUInt16(textBoxParameterCustomIndexP7.Text, 16);
                    //Convert to dec
                    else
                        Index = Convert.ToUInt16(textBoxParameterCustomIndexP7.Text);

                    //Convert to hex if X detected in the string
                    if (textBoxParameterCustomSubIndexP7.Text.Contains('X') || textBoxParameterCustomSubIndexP7.Text.Contains('x'))
                        Subindex = Convert.ToByte(textBoxParameterCustomSubIndexP7.Text, 16);
                    //Convert to dec
                    else
                        Subindex = Convert.ToByte(textBoxParameterCustomSubIndexP7.Text);

                    // Data tokens are split on spaces and commas. "0x1F 200" gives {31, 200}. "1,
                    // 2" yields an empty middle token, which fails conversion and marks the whole
                    // write invalid.
                    string[] DataStrings = textBoxParameterCustomDataP7.Text.Split(new char[] { ' ', ',' });
                    // The payload is replaced with exactly one byte per token.
                    Data = new Byte[DataStrings.Length];
                    for (int i = 0; i < DataStrings.Length; i++)
                    {
                        //Convert to hex if X detected in the string
                        if (DataStrings[i].Contains('X') || DataStrings[i].Contains('x'))
                            Data[i] = Convert.ToByte(DataStrings[i], 16);
                        //Convert to dec
                        else
                            Data[i] = Convert.ToByte(DataStrings[i], 10);
                    }
                }
                catch
                {
                    Continue = false;
                }
            }
            else
            {
                try
                {
                    // The index is read as hex from the four characters starting at position 3 of
                    // the selected node's text; for example, "0010" there gives 16. With no node
                    // selected or shorter text, this throws and the write is invalid.
                    Index = Convert.ToUInt16((treeViewParametersP7.SelectedNode.Text).Substring(3, 4), 16);
                    // The subindex comes from the first cell of the first selected row; with no
                    // selected row, the index access throws and is caught.
                    Subindex = Convert.ToByte(dataGridViewParametersP7.SelectedRows[0].Cells[0].Value);
                    string value = dataGridViewParametersP7.SelectedRows[0].Cells["valueP7"].Value.ToString();
                    string type = dataGridViewParametersP7.SelectedRows[0].Cells["typeP7"].Value.ToString();
                    try
                    {
                        if (sender != null)
                        {
                            // This cast throws for any non-string sender, which the inner catch
                            // absorbs.
                            value = (String)sender ;
                        }
                    }
                    catch { }

                    // The device selector's current raw value is the starting payload; it is sent
                    // unchanged for any type other than the three handled below.
                    Data = deviceSelectorP7.GetRawVariableCurrentValue(Index, Subindex, false);

                    //Format value
                    if (type == "IntegerT")
                    {
                        // The value text is either a plain number or starts with a parenthesised
                        // number. For "(-3) low", dropping the first character and splitting at
                        // ')' leaves "-3".
                        Int64 rValue;
                        if(!value.Contains("("))
                            rValue = Convert.ToInt64(value);
                        else
                            rValue = Convert.ToInt64(value.Substring(1, value.Length - 1).Split(')')[0]);
                        // GetBytes yields eight bytes, least significant first on little-endian
                        // machines. The loop below keeps only the low ByteLength bytes and
                        // reverses them, so the payload is most significant byte first.
                        Byte[] Int = BitConverter.GetBytes(rValue);

                        int BitLength = deviceSelectorP7.GetVariableBitLength(Index, Subindex);
                        // For example, 300 with a 16-bit variable gives ByteLength 2 and Data
                        // {0x01, 0x2C}; -1 with 8 bits gives {0xFF}. More than 8 bytes would index
                        // past Int and throw, which the catch turns into an invalid write.
                        int ByteLength = (BitLength + 7) / 8;

                        Data = new Byte[ByteLength];
                        for (int i = 0; i < ByteLength; i++)
                            Data[ByteLength - i - 1] = Int[i];
                    }
                    else if (type == "BooleanT")
                    {
                        if (!value.Contains("("))
                        {
                            // Convert.ToBoolean accepts "true" or "false" in any letter case and
                            // gives a single byte of 1 or 0; any other text throws and invalidates
                            // the write.
                            Data = new byte[1] { Convert.ToByte(Convert.ToBoolean(value)) };
                        }
                        else
                        {
                            Data = new byte[1] { Convert.ToByte(Convert.ToBoolean(value.Substring(1, value.Length - 1).Split(')')[0])) };
                        }

                    }
                    else if (type == "StringT")
                    {
                        // Strings are sent as their UTF-8 bytes; an empty string produces no bytes
                        // and the write is not sent.
                        Data = System.Text.Encoding.UTF8.GetBytes(value);
                        if (Data.Length == 0) { Continue = false; }
                    }

                    //Only continue if variable is writeable
                    string access = dataGridViewParametersP7.SelectedRows[0].Cells["rightsP7"].Value.ToString();
                    // The check is case-sensitive: "RW" or "W" passes, while "R" or a lowercase
                    // "w" stops the write.
                    if (!access.Contains('W')) { Continue = false; }
                }
                catch
                {
                    Continue = false;
                }
            }

            // The status box is cleared on every click, so it only ever shows the latest attempt.
            richTextBoxParametersStatusP7.Clear();
            //only continue if valid index selected
            if (Continue)
            {
                // Length is a byte, so a payload over 255 bytes wraps (300 becomes 44), and the
                // hex listing then shows only that many bytes.
                Length = (byte)Data.Length;

                //Write from list
                if (Index > 1)
                {
                    _isduqueue[6].ISDURequest(Index, Subindex, Data, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                //Write custom
                else
                {
                    _isduqueue[6].ISDURequest(Index, Subindex, Data, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }


                // Queueing and sending are separate steps. ISDURequest places the write in the
                // port 7 queue, and SendRequest's result only decides which status line appears.
                bool RequestSent = _isduqueue[6].SendRequest();

                if (RequestSent)
                {
                    richTextBoxParametersStatusP7.AppendText("✓ Write ISDU requested on index: " + Index + ", and subindex: " + Subindex + "\n");
                    // The payload is shown once as UTF-8 text and then byte by byte in unpadded
                    // lowercase hex: 5 prints as "0x5", 44 as "0x2c".
                    richTextBoxParametersStatusP7.AppendText("     Data: " + System.Text.Encoding.UTF8.GetString(Data, 0, Data.Length));
                    richTextBoxParametersStatusP7.AppendText(" ( ");
                    for (int i = 0; i < Length; i++)
                    {
                        richTextBoxParametersStatusP7.AppendText("0x" + Data[i].ToString("x") + " ");
                    }
                    richTextBoxParametersStatusP7.AppendText(" )\n");
                }
                else
                    richTextBoxParametersStatusP7.AppendText("✕ Write ISDU request will send after finishing ongoing transfer\n");
            }
            //Stay if selected invalid parameter
            else
            {
                richTextBoxParametersStatusP7.AppendText("✕ Not valid parameter selected");
            }

        }

        /// <summary>
        /// Forwards the selection change to that port's own selectPDCollection method; the other PD
        /// collection handlers follow the same one-call pattern.
        /// </summary>
        private void comboBoxPDCollectionP2_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectPDCollectionP2();
        }

        private void comboBoxPDCollectionP3_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectPDCollectionP3();
        }

        private void comboBoxPDCollectionP4_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectPDCollectionP4();
        }

        private void comboBoxPDCollectionP5_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectPDCollectionP5();
        }

        private void buttonChangeStateP8_Click(object sender, EventArgs e)
        {
            OperateP8();
        }

        /// <summary>
        /// Same sequence as OperateP4, using the P8 controls and zero-based index 7.
        /// </summary>
        private void OperateP8()
        {
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // P8 is index 7 in every array and ObdaNia call below, and SetStateTreeView is
                // given the same 7 as a literal.
                UInt16 Port = 7;
                // No selection (-1) casts to enum value 2, as for the other ports.
                ObdaNia.ObdaNia.E_OPERATINGMODE_t Operating_Mode = (ObdaNia.ObdaNia.E_OPERATINGMODE_t)(comboBoxDCOpmodeP8.SelectedIndex + 3); // +3 = drop -, As I, AI

                ObdaNia.ObdaNia.E_PORTCYCLE_t Port_Cycle = (ObdaNia.ObdaNia.E_PORTCYCLE_t)(comboBoxDCPortCycleP8.SelectedIndex);
                ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t Inspection_Level = (ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t)(comboBoxDCInspectionLevelP8.SelectedIndex);

                ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t DS_Activation_State = (ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t)(comboBoxDCDSActStateP8.SelectedIndex);
                ObdaNia.ObdaNia.E_DSENABLE_t DS_UploadEnable = (ObdaNia.ObdaNia.E_DSENABLE_t)(comboBoxDCDSUploadEnP8.SelectedIndex);
                ObdaNia.ObdaNia.E_DSENABLE_t DS_DownloadEnable = (ObdaNia.ObdaNia.E_DSENABLE_t)(comboBoxDCDSDownloadEnP8.SelectedIndex);

                UInt32 Cycle_Time;
                try
                { Cycle_Time = Convert.ToUInt32(textBoxDCCycleTimeP8.Text); }
                catch
                { Cycle_Time = 0; }

                //Set Inspection level to type1 if selected device is LT
                if (_LTSelected[Port])
                {
                    Inspection_Level = ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t.NOCHECK;
                }

                UInt16 VID;
                UInt32 DID;
                string DeviceAccessLocks;
                UInt16 PDOutLength;
                UInt16 PDInLength;

                //If has a connected device, communicate with it
                if (deviceSelectorP8.DeviceSelected)
                {
                    //Get PDIn and PDOut lengths
                    PDInLength = 0;
                    PDOutLength = 0;
                    try
                    {
                        // Bit lengths are rounded up to bytes; a missing process data entry leaves
                        // the length at 0.
                        PDInLength = (UInt16)((deviceSelectorP8.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                    }
                    catch { }
                    try
                    {
                        PDOutLength = (UInt16)((deviceSelectorP8.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                    }
                    catch { }

                    //Get VID, DID and Device Lock
                    VID = Convert.ToUInt16(deviceSelectorP8.Basic.VendorID);
                    // These conversions are unguarded and can throw before any call to ObdaNia.
                    DID = Convert.ToUInt32(deviceSelectorP8.Basic.DeviceID);
                    DeviceAccessLocks = "-";

                    //Get Min Cycle Time
                    UInt32 MinCycTime = Convert.ToUInt32(deviceSelectorP8.Basic.mincycletime);

                    // The device minimum cycle time raises a smaller or invalid typed value.
                    if (MinCycTime > Cycle_Time)
                        Cycle_Time = MinCycTime;
                }
                //Otherwise, just go without device
                else
                {
                    //Get VID, DID and Device Lock
                    VID = 0;
                    DID = 0;
                    DeviceAccessLocks = "-";

                    //Get PDIn and PDOut lengths
                    PDInLength = 0;
                    PDOutLength = 0;
                }


                //Setup Configured length according to Operating Mode
                //If SIO, set PDIN to at least 1 byte
                if (Operating_Mode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI && PDInLength < 1)
                {
                    // DI and DO modes force at least one byte in their direction when the device
                    // gives none.
                    PDInLength = 1;
                }
                //If DI, set PDOUT to at least 1 byte
                if (Operating_Mode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO && PDOutLength < 1)
                {
                    PDOutLength = 1;
                }

                //Change PD In and Out Lengths
                ObdaNia.ObdaNia.SetPDLength(Port, PDInLength, PDOutLength);

                //Calculate and display
                calcPDSettings(Port, Operating_Mode);

                //Send confpar request (write DeviceCom and Port Config)
                ObdaNia.ObdaNia.SetCnfPar(Port, Operating_Mode, Port_Cycle, Inspection_Level, DS_Activation_State, DS_DownloadEnable, DS_UploadEnable, Cycle_Time, VID, DID, DeviceAccessLocks, PDInLength, PDOutLength);

                // The P8 state buttons stay disabled after this; nothing here enables them again.
                buttonChangeStateP8Inactive.Enabled = false;
                buttonChangeStateP8DI.Enabled = false;
                buttonChangeStateP8DO.Enabled = false;
                buttonChangeStateP8.Enabled = false;

                //Clear wake up flags and set state
                _wakeUpPort[Port] = 0;
                _pdInSIOOn[Port] = false;
                labelP8State.Text = "IO-Link (Wakeup)";
                SetStateTreeView(7, E_PORTSTATE_t.IO_Link_w);

                //set operating mode
                ObdaNia.ObdaNia.SetOperatingMode(Port, Operating_Mode);
            }
        }

        private void buttonChangeStateP6_Click(object sender, EventArgs e)
        {
            OperateP6();
        }

        /// <summary>
        /// Same sequence as OperateP4, using the P6 controls and zero-based index 5.
        /// </summary>
        private void OperateP6()
        {
            if (ObdaNia.ObdaNia.IsOperating)
            {
                // P6 is index 5 here and in the SetStateTreeView call below.
                UInt16 Port = 5;
                ObdaNia.ObdaNia.E_OPERATINGMODE_t Operating_Mode = (ObdaNia.ObdaNia.E_OPERATINGMODE_t)(comboBoxDCOpmodeP6.SelectedIndex + 3); // +3 = drop -, As I, AI

                ObdaNia.ObdaNia.E_PORTCYCLE_t Port_Cycle = (ObdaNia.ObdaNia.E_PORTCYCLE_t)(comboBoxDCPortCycleP6.SelectedIndex);
                ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t Inspection_Level = (ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t)(comboBoxDCInspectionLevelP6.SelectedIndex);

                ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t DS_Activation_State = (ObdaNia.ObdaNia.E_DSACTIVATIONSTATE_t)(comboBoxDCDSActStateP6.SelectedIndex);
                ObdaNia.ObdaNia.E_DSENABLE_t DS_UploadEnable = (ObdaNia.ObdaNia.E_DSENABLE_t)(comboBoxDCDSUploadEnP6.SelectedIndex);
                ObdaNia.ObdaNia.E_DSENABLE_t DS_DownloadEnable = (ObdaNia.ObdaNia.E_DSENABLE_t)(comboBoxDCDSDownloadEnP6.SelectedIndex);

                UInt32 Cycle_Time;
                try
                { Cycle_Time = Convert.ToUInt32(textBoxDCCycleTimeP6.Text); }
                catch
                { Cycle_Time = 0; }

                //Set Inspection level to type1 if selected device is LT
                if (_LTSelected[Port])
                {
                    // Forces NOCHECK whenever the _LTSelected flag for port index 5 is set,
                    // regardless of the combo.
                    Inspection_Level = ObdaNia.ObdaNia.E_INSPECTIONLEVEL_t.NOCHECK;
                }

                UInt16 VID;
                UInt32 DID;
                string DeviceAccessLocks;
                UInt16 PDOutLength;
                UInt16 PDInLength;

                //If has a connected device, communicate with it
                if (deviceSelectorP6.DeviceSelected)
                {
                    //Get PDIn and PDOut lengths
                    PDInLength = 0;
                    PDOutLength = 0;
                    try
                    {
                        // Rounded-up byte length of the first process data entry; stays 0 if
                        // reading it throws.
                        PDInLength = (UInt16)((deviceSelectorP6.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                    }
                    catch { }
                    try
                    {
                        PDOutLength = (UInt16)((deviceSelectorP6.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                    }
                    catch { }

                    //Get VID, DID and Device Lock
                    VID = Convert.ToUInt16(deviceSelectorP6.Basic.VendorID);
                    DID = Convert.ToUInt32(deviceSelectorP6.Basic.DeviceID);
                    DeviceAccessLocks = "-";

                    //Get Min Cycle Time
                    UInt32 MinCycTime = Convert.ToUInt32(deviceSelectorP6.Basic.mincycletime);

                    // Keeps the larger of the typed cycle time and the device minimum.
                    if (MinCycTime > Cycle_Time)
                        Cycle_Time = MinCycTime;
                }
                //Otherwise, just go without device
                else
                {

                    //Get VID, DID and Device Lock
                    VID = 0;
                    DID = 0;
                    DeviceAccessLocks = "-";

                    //Get PDIn and PDOut lengths
                    PDInLength = 0;
                    PDOutLength = 0;
                }


                //Setup Configured length according to Operating Mode
                //If SIO, set PDIN to at least 1 byte
                if (Operating_Mode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DI && PDInLength < 1)
                {
                    // Raised from 0 to 1 only in DI mode, and the output length below only in DO
                    // mode.
                    PDInLength = 1;
                }
                //If DI, set PDOUT to at least 1 byte
                if (Operating_Mode == ObdaNia.ObdaNia.E_OPERATINGMODE_t.DO && PDOutLength < 1)
                {
                    PDOutLength = 1;
                }

                //Change PD In and Out Lengths
                ObdaNia.ObdaNia.SetPDLength(Port, PDInLength, PDOutLength);

                //Calculate and display 
                calcPDSettings(Port, Operating_Mode);

                //Send confpar request (write DeviceCom and Port Config)
                ObdaNia.ObdaNia.SetCnfPar(Port, Operating_Mode, Port_Cycle, Inspection_Level, DS_Activation_State, DS_DownloadEnable, DS_UploadEnable, Cycle_Time, VID, DID, DeviceAccessLocks, PDInLength, PDOutLength);

                buttonChangeStateP6Inactive.Enabled = false;
                buttonChangeStateP6DI.Enabled = false;
                buttonChangeStateP6DO.Enabled = false;
                buttonChangeStateP6.Enabled = false;

                //Clear wake up flags and set state
                _wakeUpPort[Port] = 0;
                _pdInSIOOn[Port] = false;
                labelP6State.Text = "IO-Link (Wakeup)";
                SetStateTreeView(5, E_PORTSTATE_t.IO_Link_w);

                //set operating mode
                ObdaNia.ObdaNia.SetOperatingMode(Port, Operating_Mode);
            }
        }

        /// <summary>
        /// Each of these buttons only forwards to its port's selectDevice method.
        /// </summary>
        private void buttonSelectDeviceP6_Click(object sender, EventArgs e)
        {
            selectDeviceP6();
        }

        private void buttonSelectDeviceP7_Click(object sender, EventArgs e)
        {
            selectDeviceP7();
        }

        private void buttonSelectDeviceP8_Click(object sender, EventArgs e)
        {
            selectDeviceP8();
        }

        private void comboBoxPDCollectionP6_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectPDCollectionP6();
        }

        private void comboBoxPDCollectionP7_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectPDCollectionP7();
        }

        private void comboBoxPDCollectionP8_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectPDCollectionP8();
        }

        /// <summary>
        /// showVariableDetails takes the zero-based port index: 5 for P6, 6 for P7 and 7 for P8.
        /// </summary>
        private void treeViewParametersP6_AfterSelect(object sender, TreeViewEventArgs e)
        {
            showVariableDetails(5);
        }

        private void treeViewParametersP7_AfterSelect(object sender, TreeViewEventArgs e)
        {
            showVariableDetails(6);
        }

        private void treeViewParametersP8_AfterSelect(object sender, TreeViewEventArgs e)
        {
            showVariableDetails(7);
        }

        /// <summary>
        /// Writes a parameter on port 6 through _isduqueue[5]. The custom path works as for port 7.
        /// On the list path, the payload is the raw current value from GetRawVariableCurrentValue
        /// as it stands; the grid's value text and type do not change it. The write still needs a
        /// row whose rights contain 'W'.
        /// </summary>
        private void buttonParameterWriteP6_Click(object sender, EventArgs e)
        {
            //Index-subindex data to be written
            Byte[] Data = new Byte[132];
            Byte Length = 0;
            UInt16 Index = 0;
            Byte Subindex = 0;

            bool Continue = true;

            // Custom fields are hex when they contain 'x' or 'X', otherwise decimal; any failure
            // leaves Continue false.
            if (checkBoxParameterCustomP6.Checked)
            {
                //Get custom index, subindex and data
                try
                {
                    //Convert to hex if X detected in the string
                    if (textBoxParameterCustomIndexP6.Text.Contains('X') || textBoxParameterCustomIndexP6.Text.Contains('x'))
                        Index = Convert.ToUInt16(textBoxParameterCustomIndexP6.Text, 16);
                    //Convert to dec
                    else
                        Index = Convert.ToUInt16(textBoxParameterCustomIndexP6.Text);

                    //Convert to hex if X detected in the string
                    if (textBoxParameterCustomSubIndexP6.Text.Contains('X') || textBoxParameterCustomSubIndexP6.Text.Contains('x'))
                        Subindex = Convert.ToByte(textBoxParameterCustomSubIndexP6.Text, 16);
                    //Convert to dec
                    else
                        Subindex = Convert.ToByte(textBoxParameterCustomSubIndexP6.Text);

                    // Tokens are split on spaces and commas, one byte each. An empty token from a
                    // doubled separator fails conversion and cancels the write.
                    string[] DataStrings = textBoxParameterCustomDataP6.Text.Split(new char[] { ' ', ',' });
                    Data = new Byte[DataStrings.Length];
                    for (int i = 0; i < DataStrings.Length; i++)
                    {
                        //Convert to hex if X detected in the string
                        if (DataStrings[i].Contains('X') || DataStrings[i].Contains('x'))
                            Data[i] = Convert.ToByte(DataStrings[i], 16);
                        //Convert to dec
                        else
                            Data[i] = Convert.ToByte(DataStrings[i], 10);
                    }
                }
                catch
                {
                    Continue = false;
                }
            }
            else
            {
                try
                {
                    // Four hex characters from position 3 of the node text; with no node selected,
                    // this throws into the catch.
                    Index = Convert.ToUInt16((treeViewParametersP6.SelectedNode.Text).Substring(3, 4), 16);
                    Subindex = Convert.ToByte(dataGridViewParametersP6.SelectedRows[0].Cells[0].Value);
                    string value = dataGridViewParametersP6.SelectedRows[0].Cells["valueP6"].Value.ToString();
                    string type = dataGridViewParametersP6.SelectedRows[0].Cells["typeP6"].Value.ToString();
                    try
                    {
                        if (sender != null)
                        {
                            value =(String) sender;
                        }
                    }
                    catch { }


                    // This raw value is the payload sent for every list-selected parameter on this
                    // port.
                    Data = deviceSelectorP6.GetRawVariableCurrentValue(Index, Subindex, false);

                    //Only continue if variable is writeable
                    string access = dataGridViewParametersP6.SelectedRows[0].Cells["rightsP6"].Value.ToString();
                    // A rights cell without an uppercase 'W' stops the write.
                    if (!access.Contains('W')) { Continue = false; }
                }
                catch
                {
                    Continue = false;
                }
            }

            richTextBoxParametersStatusP6.Clear();
            //only continue if valid index selected
            if (Continue)
            {
                // Byte length of the payload; it wraps above 255 and then limits the hex listing.
                Length = (byte)Data.Length;

                //Write from list
                if (Index > 1)
                {
                    _isduqueue[5].ISDURequest(Index, Subindex, Data, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                //Write custom
                else
                {
                    _isduqueue[5].ISDURequest(Index, Subindex, Data, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }


                // A false result only changes the status text; the request has already been queued
                // on index 5.
                bool RequestSent = _isduqueue[5].SendRequest();

                if (RequestSent)
                {
                    richTextBoxParametersStatusP6.AppendText("✓ Write ISDU requested on index: " + Index + ", and subindex: " + Subindex + "\n");
                    // The payload is shown as UTF-8 text, followed by each byte in unpadded
                    // lowercase hex.
                    richTextBoxParametersStatusP6.AppendText("     Data: "+System.Text.Encoding.UTF8.GetString(Data,0,Data.Length));
                    richTextBoxParametersStatusP6.AppendText(" ( ");
                    for (int i = 0; i < Length; i++)
                    {
                        richTextBoxParametersStatusP6.AppendText("0x"+ Data[i].ToString("x")+" ");
                    }
                    richTextBoxParametersStatusP6.AppendText(" )\n");
                }
                else
                    richTextBoxParametersStatusP6.AppendText("✕ Write ISDU request will send after finishing ongoing transfer\n");
            }
            //Stay if selected invalid parameter
            else
            {
                richTextBoxParametersStatusP6.AppendText("✕ Not valid parameter selected");
            }
        }

        /// <summary>
        /// Requests a read of one parameter from the device on port 6. The index and subindex are
        /// parsed as in the write handler, but no payload is built. The read result is not handled
        /// here; this handler only queues the request and reports whether it was sent.
        /// </summary>
        private void buttonParameterReadP6_Click(object sender, EventArgs e)
        {
            //Index-subindex to be read
            UInt16 Index=0;
            byte Subindex=0;

            // Set false when either field fails to parse or no node or row is selected.
            bool Continue = true;

            bool RequestSent = false;

            if (checkBoxParameterCustomP6.Checked)
            {
                //Get custom index and subindex
                try
                {
                    //Convert to hex if X detected in the string
                    if (textBoxParameterCustomIndexP6.Text.Contains('X') || textBoxParameterCustomIndexP6.Text.Contains('x'))
                        Index = Convert.ToUInt16(textBoxParameterCustomIndexP6.Text, 16);
                    //Convert to dec
                    else
                        Index = Convert.ToUInt16(textBoxParameterCustomIndexP6.Text);

                    //Convert to hex if X detected in the string
                    if (textBoxParameterCustomSubIndexP6.Text.Contains('X') || textBoxParameterCustomSubIndexP6.Text.Contains('x'))
                        Subindex = Convert.ToByte(textBoxParameterCustomSubIndexP6.Text, 16);
                    //Convert to dec
                    else
                        Subindex = Convert.ToByte(textBoxParameterCustomSubIndexP6.Text);
                }
                catch
                {
                    Continue = false;
                }
            }
            else
            {
                try
                {
                    // The same four-character hex slice of the node text as the write handler, so
                    // both must change together if the node text layout changes.
                    Index = Convert.ToUInt16((treeViewParametersP6.SelectedNode.Text).Substring(3, 4),16);
                    Subindex = Convert.ToByte(dataGridViewParametersP6.SelectedRows[0].Cells[0].Value);
                }
                catch
                {
                    Continue = false;
                }
            }

            richTextBoxParametersStatusP6.Clear();
            //only continue if valid index selected
            if (Continue)
            {
               

                // This one index selects the queue for both the request and the send.
                UInt16 Port=5; //Port 6

                if (Index > 1)
                    _isduqueue[Port].ISDURequest(Index, Subindex, null,  ISDUDirection_t.E_READ,  ISDUReqType_t.E_USERREQUEST);
                else
                    _isduqueue[Port].ISDURequest((ushort)Index, Subindex,  null, ISDUDirection_t.E_READ,  ISDUReqType_t.E_USERREQUEST);

                // The read is queued with null data; SendRequest's result only picks the status
                // message.
                RequestSent = _isduqueue[Port].SendRequest();

                if (RequestSent)
                    richTextBoxParametersStatusP6.AppendText("✓ Read ISDU requested on index: " + Index + ", and subindex: " + Subindex + "\n");
                else
                    richTextBoxParametersStatusP6.AppendText("✕ Read ISDU request will send after the ongoing transfer is finished\n");
            }
            //Stay if selected invalid parameter
            else
            {
                richTextBoxParametersStatusP6.AppendText("✕ Not valid parameter selected");
            }

        }

        /// <summary>
        /// Selects the one-port master configuration through select1PMaster.
        /// </summary>
        private void lT8PortMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            select1PMaster();
        }

        /// <summary>
        /// Sets the port count and display name before selectMaster uses them. This is the only
        /// select method shown that enables the firmware menu item; the others leave it as it is.
        /// </summary>
        private void select1PMaster()
        {
            _selectedMasterPortNumber = 1;
            _selectedMasterName = "IO-Link 1 port master";
            firmwareUpgradeChangeToolStripMenuItem.Enabled = true;

            selectMaster();
        }

        private void removeMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            removeSelectedMaster();
        }

        /// <summary>
        /// Reverses selectMaster: removes the port pages, refreshes the topology with 0 ports and
        /// an empty name, enables context item 0 and disables item 1, swaps the add and remove menu
        /// items, and disables both connect controls. _selectedMasterPortNumber and
        /// _selectedMasterName keep their last values.
        /// </summary>
        private void removeSelectedMaster()
        {
            // hide tabs on removal of master
            RemovePortPages();
            // Disabling the firmware item here undoes what select1PMaster enabled.
            refreshTopology(0, "");
            firmwareUpgradeChangeToolStripMenuItem.Enabled = false;

            contextMenuStripTopolgy.Items[0].Enabled = true;
            contextMenuStripTopolgy.Items[1].Enabled = false;

            addMasterToolStripMenuItem1.Enabled = true;
            removeMasterToolStripMenuItem1.Enabled = false;

            // Disable the connect button
            toolStripButtonConnect.Enabled = false;
            buttonConnect.Enabled = false;
        }

        /// <summary>
        /// Selects the four-port configuration through select4PMaster.
        /// </summary>
        private void solvoTra1PMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            select4PMaster();
        }

        private void select4PMaster()
        {
            _selectedMasterPortNumber = 4;
            _selectedMasterName = "IO-Link 4 port master";
            selectMaster();
        }

        /// <summary>
        /// Sets two ports and their display name, then builds pages and topology through
        /// selectMaster.
        /// </summary>
        private void select2PMaster()
        {
            _selectedMasterPortNumber = 2;
            _selectedMasterName = "IO-Link 2 port master";
            selectMaster();
        }

        /// <summary>
        /// Selects the eight-port configuration through select8PMaster.
        /// </summary>
        private void sT4PortMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            select8PMaster();
        }

        /// <summary>
        /// Eight ports with their own display name, which refreshTopology shows.
        /// </summary>
        private void select8PMaster()
        {
            _selectedMasterPortNumber = 8;
            _selectedMasterName = "OBDEREN DC2228A";
            selectMaster();
        }

        /// <summary>
        /// Relies on _selectedMasterPortNumber and _selectedMasterName being set just before, as
        /// every select method shown does. AddPortPages gets the port count, and the menu states
        /// mirror removeSelectedMaster, so add and remove are never enabled together.
        /// </summary>
        private void selectMaster()
        {
            // show selected number of tabs/pages
            AddPortPages(_selectedMasterPortNumber);
            refreshTopology(_selectedMasterPortNumber, _selectedMasterName);

            // Context item 0 is disabled and item 1 enabled, the opposite of removeSelectedMaster.
            contextMenuStripTopolgy.Items[0].Enabled = false;
            contextMenuStripTopolgy.Items[1].Enabled = true;

            addMasterToolStripMenuItem1.Enabled = false;
            removeMasterToolStripMenuItem1.Enabled = true;

            // Enable the connect button
            toolStripButtonConnect.Enabled = true;
            buttonConnect.Enabled = true;
        }

        private void buttonSendPDOutP5_Click(object sender, EventArgs e)
        {
            // Index 4 is port 5. SetPDOut is called before SetPDOutValid, so the output values are
            // in place before the port is marked valid.
            SetPDOut(4);
            ObdaNia.ObdaNia.SetPDOutValid(4);
        }

        /// <summary>
        /// Forwards to OperateP7.
        /// </summary>
        private void buttonChangeStateP7_Click(object sender, EventArgs e)
        {
            OperateP7();
        }
    }
}

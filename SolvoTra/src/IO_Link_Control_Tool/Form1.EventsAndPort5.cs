/*
 * Wires the form's buttons, menus and tree views to an IO-Link master driven through the static
 * SerialInterface, and handles the callbacks that interface raises. The parameter read and write
 * handlers for the first and fifth ports take an index, a subindex and optional data bytes from
 * custom text boxes or from the selected tree node and grid row. They queue an ISDU request on
 * that port's _isduqueue entry and report whether it went out now or waits behind a running
 * transfer. Callbacks chain further reads: an event count leads to a PHY event read, and each
 * device event read pulls the next until none remain, then the port is acknowledged. OperateP5
 * gathers settings for zero-based port 4 and pushes them to the master before switching its
 * operating mode, using the per-port arrays _LTSelected, _wakeUpPort and _pdInSIOOn.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObdaNia;
using System.Windows.Forms.DataVisualization.Charting;
using SerialInterface = ObdaNia.ObdaNia;
using CT_ClassLibrary;
using MasterPHYEvents_t = IO_Link_Control_Tool.MainWindow.MasterPHYEvents_t;
using E_MASTER_PHY_EVENTS_t = IO_Link_Control_Tool.MainWindow.E_MASTER_PHY_EVENTS_t;
using IOL_enumerations = SolvoTra.SerialInterfaceWrapper.IOL_enumerations;




namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        //Handlers
        private void buttonParameterRead_Click(object sender, EventArgs e)
        {
            // Reads a parameter on the first port, which is queue index 0. Index and subindex
            // default to 0, and noissue drops to false on any parse or selection failure, so a bad
            // selection never reaches the queue.
            UInt16 _index=0;
            byte _subindex=0;
            bool noissue = true;
            bool _success = false;

            if (checkBoxParameterCustomP1.Checked)
            {
                //
                // Custom ISDU
                //
                
                try
                {
                    // Input containing 'x' or 'X' is parsed as hex. Base-16 conversion accepts an
                    // optional 0x prefix, so "0x10" gives 16, while "10" gives decimal 10. Hex
                    // digits without the prefix, such as "1F", fail the decimal parse and are
                    // rejected.
                    if (textBoxParameterCustomIndexP1.Text.Contains('X') || textBoxParameterCustomIndexP1.Text.Contains('x'))
                        _index = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 16);
                    else
                        _index = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text);
                    
                    // The subindex is a single byte, so any value above 255 (0xFF) throws an
                    // overflow exception and is caught below.
                    if (textBoxParameterCustomSubIndexP1.Text.Contains('X') || textBoxParameterCustomSubIndexP1.Text.Contains('x'))
                        _subindex = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 16);
                    else
                        _subindex = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text);
                }
                catch
                {
                    // Format, overflow and null errors all end up here. The request is skipped and
                    // the status box shows the invalid-parameter message.
                    noissue = false;
                }
            }
            else
            {
                //
                // Index as second part of the tree view item name
                // Subindex as value of the datagrid specified in the selected row
                //
                try
                {
                    // Four hex digits starting at character 3 of the node text form the index. For
                    // example, characters "0012" there give 0x12 = 18. No selected node, or text
                    // shorter than 7 characters, throws and is caught.
                    _index = Convert.ToUInt16(treeViewParametersP1.SelectedNode.Text.Substring(3, 4), 16);
                    // The subindex is the first cell of the first selected row. With no row
                    // selected the indexer throws, and a null cell value converts to 0.
                    _subindex = Convert.ToByte(dataGridViewParametersP1.SelectedRows[0].Cells[0].Value);                    
                }
                catch
                {
                    noissue = false;
                }
            }

           
            // The status box is cleared first so it shows only the outcome of this click.
            richTextBoxParametersStatusP1.Clear();
            if (noissue)
            {
                UInt16 portNo=0;
                if (_index > 1)
                {
                   // The read carries no data payload. The user-request type marks it apart from
                   // the error-state reads that EventReadCallback queues.
                   _isduqueue[portNo].ISDURequest(_index, _subindex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                }
                else
                {
                    _isduqueue[portNo].ISDURequest(_index, _subindex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                }

                // Send ISDU request 
                _success = _isduqueue[portNo].SendRequest();

                // The status text treats false from SendRequest as the request staying queued
                // until the ongoing transfer ends, not as a failure.
                if (_success)
                {
                    // Inform user
                    richTextBoxParametersStatusP1.AppendText("✓ Read ISDU requested on index: " + _index + ", and subindex: " + _subindex + "\n");
                }
                else
                    richTextBoxParametersStatusP1.AppendText("✕ Read ISDU request will send after the ongoing transfer is finished\n");
            }
            else
                richTextBoxParametersStatusP1.AppendText("✕ Not valid parameter selected");                
        }

       
        //Handlers
        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void closeApplication()
        {
            // Disconnects only while the interface reports it is operating, so calling this with
            // no active connection does nothing.
            if (SerialInterface.IsOperating)
            {
                disconnectFromMaster();
            }
        }

        private void toolStripButtonSelectDevice_Click(object sender, EventArgs e)
        {
            selectDeviceP1();
        }

       

        private void toolStripButtonConnect_Click(object sender, EventArgs e)
        {
            // Uses the master port number and name held in fields set by an earlier selection.
            // Nothing is read from controls here.
            connectToMaster(_selectedMasterPortNumber, _selectedMasterName);
        }

        private void toolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            disconnectFromMaster();
        }

        

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this handler until the user closes the about box.
            AboutBox o = new AboutBox();
            o.ShowDialog();            
        }

        //Callback methods
        /// <summary>
        /// Method is called whenever a serial port error is happened
        /// </summary>
        /// <param name="errorType">Type of the error</param>
        /// <param name="errordetails">Details of the error</param>
        public void ErrorCallback(byte errorType, byte[] errordetails)
        {
            // The raw error byte is cast to the library's error enum. Only the two cases below
            // produce a message box; any other code, and errordetails, leave no visible trace.
            switch ((ObdaNia.ObdaNia.E_ERRORID_t)errorType)
            {
                case ObdaNia.ObdaNia.E_ERRORID_t.E_ERRORID_CANTCONNECTTOTHEMASTER:
                    MessageBox.Show("Can't connect to the IO-Link Master", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                
                case ObdaNia.ObdaNia.E_ERRORID_t.E_ERRORID_CANTOPENSERIALPORT:
                    MessageBox.Show("Can't open serial port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        public void MasterPHYNumberOfEventsCallback(byte numOfAppearedEvents)
        {
            // A nonzero count of newly appeared PHY events triggers a read request, whose result
            // is decoded by MasterPHYEventReadCallback. A count of zero does nothing.
            if (numOfAppearedEvents > 0)
            {
                SerialInterface.ReadMasterPHYEvent();
            }
        }

        /// <summary>
        /// Splits the phyEvents bit mask reported for one ASIC into separate _masterPHYEvents
        /// entries that share one timestamp. Each set bit adds one entry, in the order the checks
        /// are written. For example, a mask with the overtemperature warning and UVLO bits set adds
        /// two entries: warning first, then UVLO.
        /// </summary>
        public void MasterPHYEventReadCallback(byte asic, ushort phyEvents)
        {
            //Set event time
            DateTime _now = DateTime.Now;

            //Check for possible events occurance
            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_OVERTEMP_SHUTDOWN)) != 0)
            {
                // Each flag from the interface enum is translated into the form's own event enum
                // before it is stored.
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_OVERTEMP_SHUTDOWN, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_OVERTEMP_WARNING)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_OVERTEMO_WARNING, asic));    
            }
            
            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_UVLO)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_UVLOVL, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_UVLO_VDD)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_UVLOVDD, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_UV_VDD)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_UVVDD, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_0V_VDD)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_0VVDD, asic));    
            }

            // Four L and four CQ overcurrent flags follow, each checked on its own, so several
            // ports can be logged from one mask.
            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_TOC_1L)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_TOC1L, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_TOC_2L)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_TOC2L, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_TOC_3L)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_TOC3L, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_TOC_4L)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_TOC4L, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_TOC_1CQ)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_TOC1CQ, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_TOC_2CQ)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_TOC2CQ, asic));
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_TOC_3CQ)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_TOC3CQ, asic));    
            }

            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_TOC_4CQ)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_TOC4CQ, asic));
            }

            // After this last check, the PHY event status label is made visible even if no known
            // bit was set in the mask.
            if ((phyEvents & ((ushort)SerialInterface.E_MASTERPHYEVENTS_t.E_PHYEVENTS_LONPWRCHG)) != 0)
            {
                _masterPHYEvents.Add(new MasterPHYEvents_t(_now, E_MASTER_PHY_EVENTS_t.E_PHYEVENTS_LPWRCH1, asic));    
            }
            
            //Show master phy status
            toolStripStatusLabelMasterPHYEvent.Visible = true;
        }

        /// <summary>
        /// Converts one event's coded fields into text, shows them on the group box for that port,
        /// and then either requests the next pending event or acknowledges the port. Mode, type and
        /// origin start as empty strings, so a code value with no matching case is shown as empty
        /// text.
        /// </summary>
        public void EventReadCallback(byte port, byte instance, byte mode, byte type, byte origin, ushort eventcode, byte numberOfEventsLeft)
        {
            string smode="";
            string stype="";
            string ssource="";
            string sinstance = "";
                
            // The raw byte is cast to the coding-mode enum. A value outside the four listed cases
            // leaves smode empty.
            switch ((Event.E_CODINGMODE_t)mode)
            {
                case Event.E_CODINGMODE_t.E_EVENT_RESERVED:
                    smode="Reserved";
                break;

                case Event.E_CODINGMODE_t.E_EVENT_SINGLESHOT:
                    smode = "Event single shot";
                break;

                case Event.E_CODINGMODE_t.E_EVENT_DISAPPEARS:
                    smode = "Event disappears";
                break;

                case Event.E_CODINGMODE_t.E_EVENT_COMINGANDGOING:
                    smode = "Event appears";
                break;
            }

            switch ((Event.E_CODINGTYPE_t)type)
            {
                 case Event.E_CODINGTYPE_t.E_TYPE_RESERVED:
                    stype = "Reserved";
                    break;

                case Event.E_CODINGTYPE_t.E_TYPE_NOTIFICATION:
                    stype = "Notification";
                    break;

                case Event.E_CODINGTYPE_t.E_TYPE_WARNING:
                    stype = "Warning";
                    break;

                case Event.E_CODINGTYPE_t.E_TYPE_ERROR:
                    stype = "Error";
                    break;
            }

            // Only the device and master origins are named. Any other origin leaves ssource empty.
            switch ((Event.E_CODINGORIGIN_t)origin)
            {
                case Event.E_CODINGORIGIN_t.E_ORIGIN_DEVICE:
                     ssource = "Device application";
                    break;

                case Event.E_CODINGORIGIN_t.E_ORIGIN_MASTER:
                    ssource = "Master application";
                    break;
            }

            // Unlike the other three fields, instance has a default branch, so every unlisted
            // value shows as "Reserved".
            switch ((IOL_enumerations.E_EVENT_INSTANCE)instance)
            {
                case IOL_enumerations.E_EVENT_INSTANCE.UNKNOWN:
                    sinstance = "Unknown";
                    break;

                case IOL_enumerations.E_EVENT_INSTANCE.APPLICATION:
                    sinstance = "Application";
                    break;

                default:
                    sinstance = "Reserved";
                    break;
            }

            // Ports are zero-based here: port 0 updates the P1 group box and port 7 updates the P8
            // box. A port above 7 updates no box but still goes on to the read or acknowledge step
            // below.
            if (port == 0)
            {
                // Update GUI elements
                groupBoxConnectedDeviceStateP1.BeginInvoke((Action)(() =>
                { 
                    // BeginInvoke queues the update on the thread that owns the group box and
                    // returns without waiting. The captured strings and event code are therefore
                    // used after this callback has already moved on.
                    UpdateGUIState(ref groupBoxConnectedDeviceStateP1, smode, stype, ssource, sinstance, eventcode);

                }));
            }
            else if (port == 1)
            {
                // Update GUI elements
                groupBoxConnectedDeviceStateP2.BeginInvoke((Action)(() =>
                { 
                    UpdateGUIState(ref groupBoxConnectedDeviceStateP2, smode, stype, ssource, sinstance, eventcode);

                }));
            }
            else if (port == 2)
            {
                // Update GUI elements
                groupBoxConnectedDeviceStateP3.BeginInvoke((Action)(() =>
                { 
                    UpdateGUIState(ref groupBoxConnectedDeviceStateP3, smode, stype, ssource, sinstance, eventcode);

                }));
            }
            else if (port == 3)
            {
                // Update GUI elements
                groupBoxConnectedDeviceStateP4.BeginInvoke((Action)(() =>
                { 
                    UpdateGUIState(ref groupBoxConnectedDeviceStateP4, smode, stype, ssource, sinstance, eventcode);
                }));
            }
            else if (port == 4)
            {
                // Update GUI elements
                groupBoxConnectedDeviceStateP5.BeginInvoke((Action)(() =>
                { 
                    UpdateGUIState(ref groupBoxConnectedDeviceStateP5, smode, stype, ssource, sinstance, eventcode);

                }));
            }
            else if (port == 5)
            {
                // Update GUI elements
                groupBoxConnectedDeviceStateP6.BeginInvoke((Action)(() =>
                { 
                    UpdateGUIState(ref groupBoxConnectedDeviceStateP6, smode, stype, ssource, sinstance, eventcode);

                }));
            }
            else if (port == 6)
            {
                // Update GUI elements
                groupBoxConnectedDeviceStateP7.BeginInvoke((Action)(() =>
                { 
                    UpdateGUIState(ref groupBoxConnectedDeviceStateP7, smode, stype, ssource, sinstance, eventcode);

                }));
            }
            else if (port == 7)
            {
                // Update GUI elements
                groupBoxConnectedDeviceStateP8.BeginInvoke((Action)(() =>
                { 
                    UpdateGUIState(ref groupBoxConnectedDeviceStateP8, smode, stype, ssource, sinstance, eventcode);

                }));
            }
          
            // Events are drained one at a time. While the master reports events left, another read
            // is requested for the same port, and the port is acknowledged only after the last
            // one.
            if (numberOfEventsLeft > 0)
            {
                SerialInterface.ReadEvent(port);
            }
            else
            {
                SerialInterface.AcknowledgeEvent(port);

                // On ports flagged in _LTSelected, the acknowledge is followed by queuing and
                // sending a read of index 0x20, subindex 0, with the E_ERRORSTATE request type.
                // _LTSelected and _isduqueue are indexed by the raw port byte, so both need an
                // entry for every port the master reports.
                if (_LTSelected[port])
                {
                    _isduqueue[port].ISDURequest((ushort)0x0020, 0, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_ERRORSTATE);
                    _isduqueue[port].SendRequest();
                }
            }
        }

              
        //Handlers
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Finds the control the context menu was opened on. The item must belong to a
            // ContextMenuStrip shown over a DataGridView, otherwise these casts throw. All rows of
            // that grid are then removed.
            ToolStripMenuItem senderMenuItem = (ToolStripMenuItem)sender;
            ContextMenuStrip owner = (ContextMenuStrip)senderMenuItem.Owner;
            Control sourcecontrol = owner.SourceControl;

            ((DataGridView)sourcecontrol).Rows.Clear();
        
        }

        

        /// <summary>
        /// Writes a parameter on the first port (queue 0). The 132-byte initial buffer is replaced
        /// on both input paths. If parsing fails partway, whatever array is left is never sent,
        /// because noissue is false.
        /// </summary>
        private void buttonParameterWriteP1_Click(object sender, EventArgs e)
        {
            byte[] _parameterData = new byte[132];
            byte _parameterDataLen = 0;
            UInt16 _index=0;
            byte _subindex=0;
            bool noissue = true;
            bool _success = false;

            if (checkBoxParameterCustomP1.Checked)
            {
                //
                // Custom ISDU
                //
                
                try
                {
                    // Same hex-or-decimal rule as the read handler, with base 10 given explicitly.
                    if (textBoxParameterCustomIndexP1.Text.Contains('X')||textBoxParameterCustomIndexP1.Text.Contains('x'))
                        _index = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 16);
                    else
                        _index = Convert.ToUInt16(textBoxParameterCustomIndexP1.Text, 10);
                    
                    if (textBoxParameterCustomSubIndexP1.Text.Contains('X') || textBoxParameterCustomSubIndexP1.Text.Contains('x'))
                        _subindex = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 16);
                    else
                        _subindex = Convert.ToByte(textBoxParameterCustomSubIndexP1.Text, 10);
                    

                    
                    // Data bytes are separated by spaces or commas, and each token is hex if it
                    // contains an x, otherwise decimal. For example, "0x01 2,255" becomes the
                    // bytes 0x01, 0x02 and 0xFF. An empty token, such as one produced by two
                    // separators in a row, makes the conversion throw and the whole input is
                    // rejected.
                    string[] stringbytes = textBoxParameterCustomDataP1.Text.Split(' ', ',');
                    // The array is sized to the token count, so the write length equals the number
                    // of tokens.
                    _parameterData = new byte[stringbytes.Length];
                    
                    for (int i = 0; i < stringbytes.Length; i++)
                    {
                        if (stringbytes[i].Contains('X') || stringbytes[i].Contains('x'))
                            _parameterData[i] = Convert.ToByte(stringbytes[i], 16);
                        else
                            _parameterData[i] = Convert.ToByte(stringbytes[i], 10);
                    }
                }
                catch
                {
                    noissue = false;
                }
            }
            else
            {
                //
                // Index as second part of the tree view item name
                // Subindex as value of the datagrid specified in the selected row
                //
                try
                {
                    // Index and subindex come from the tree node and the selected grid row, the
                    // same way as in the read handler.
                    _index = Convert.ToUInt16(treeViewParametersP1.SelectedNode.Text.Substring(3, 4), 16);
                    _subindex = Convert.ToByte(dataGridViewParametersP1.SelectedRows[0].Cells[0].Value);
                    String _PARAMETERVALUE = dataGridViewParametersP1.SelectedRows[0].Cells["valueP1"].Value.ToString();
                    String _PARAMETERTYPE = dataGridViewParametersP1.SelectedRows[0].Cells["typeP1"].Value.ToString();
                    
                    try
                    {
                        // When the handler is called with a string as sender, that string replaces
                        // the grid value. A control sender makes the cast throw, and the empty
                        // catch swallows it.
                        if (sender != null)
                        {
                            _PARAMETERVALUE = (string)sender;
                        }
                    }
                    catch
                    {
                    }

                    

                    // The bytes written come from the device selector's current raw value for this
                    // index and subindex, not from the grid text.
                    _parameterData = deviceSelectorP1.GetRawVariableCurrentValue(_index, _subindex, false);
                    bool _found = false;

                    _found = true;
                    // The row's rights cell must contain an uppercase 'W'. Rows without it are
                    // refused with the invalid-parameter message.
                    String _rights = dataGridViewParametersP1.SelectedRows[0].Cells["rightsP1"].Value.ToString();
                    if (!_rights.Contains('W'))
                    {
                        noissue = false;
                    }
                    
                }
                catch
                {
                    noissue = false;
                }
            }

            
            richTextBoxParametersStatusP1.Clear();
            if (noissue)
            {                
                // The data length is cast to a byte, and the hex listing below loops up to this
                // value. For example, three data bytes give 3.
                _parameterDataLen = (byte)_parameterData.Length;

                if (_index > 1)
                {
                    _isduqueue[0].ISDURequest(_index, _subindex, _parameterData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                else
                {
                    _isduqueue[0].ISDURequest(_index, _subindex, _parameterData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }

                // Send ISDU request 
                _success = _isduqueue[0].SendRequest();

                if (_success)
                {
                    // Inform user
                    richTextBoxParametersStatusP1.AppendText("✓ Write ISDU requested on index: " + _index + ", and subindex: " + _subindex + "\n");
                    // The data is shown twice, decoded as UTF-8 text and as hex. Bytes 0x41 0x42
                    // appear as "AB ( 0x41 0x42  )", and because ToString("x") does not pad, 10
                    // prints as 0xa.
                    richTextBoxParametersStatusP1.AppendText("     Data: " + Encoding.UTF8.GetString(_parameterData, 0, _parameterData.Length));
                    richTextBoxParametersStatusP1.AppendText(" ( ");
                    for (int i = 0; i < _parameterDataLen; i++)
                        richTextBoxParametersStatusP1.AppendText("0x" + _parameterData[i].ToString("x") + " ");
                    richTextBoxParametersStatusP1.AppendText(" )\n");
                }
                else
                    richTextBoxParametersStatusP1.AppendText("✕ Write ISDU request will send after finishing ongoing transfer\n");
            }
            else
                richTextBoxParametersStatusP1.AppendText("✕ Not valid parameter selected");                
        }

        

        #region other_port_4_events

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label23_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region PORT_5

        private void buttonSelectDeviceP5_Click(object sender, EventArgs e)
        {
            // Opens device selection for the fifth port.
            selectDeviceP5();
        }

        private void buttonChangeStateP5_Click(object sender, EventArgs e)
        {
            OperateP5();
        }

        /// <summary>
        /// Configures and starts the fifth port (zero-based 4) from its UI controls. Nothing
        /// happens unless the serial interface reports it is operating.
        /// </summary>
        private void OperateP5()
        {
            //Operate
            if (SerialInterface.IsOperating)
            {
                UInt16 _port = 4;
                // The operating-mode combo index is offset by 3 into E_OPERATINGMODE_t, so combo
                // item 0 maps to enum value 3. The other combos map their index to the enum value
                // directly, so their item order must match the enum order.
                SerialInterface.E_OPERATINGMODE_t _operatingMode = (SerialInterface.E_OPERATINGMODE_t)(comboBoxDCOpmodeP5.SelectedIndex + 3);
                SerialInterface.E_PORTCYCLE_t _portcycle = (SerialInterface.E_PORTCYCLE_t)comboBoxDCPortCycleP5.SelectedIndex;
                SerialInterface.E_INSPECTIONLEVEL_t _inspectionlevel = (SerialInterface.E_INSPECTIONLEVEL_t)comboBoxDCInspectionLevelP5.SelectedIndex;
                SerialInterface.E_DSACTIVATIONSTATE_t _actstate = (SerialInterface.E_DSACTIVATIONSTATE_t)comboBoxDCDSActStateP5.SelectedIndex;
                SerialInterface.E_DSENABLE_t _dsupload = (SerialInterface.E_DSENABLE_t)comboBoxDCDSUploadEnP5.SelectedIndex;
                SerialInterface.E_DSENABLE_t _dsdownload = (SerialInterface.E_DSENABLE_t)comboBoxDCDSDownloadEnP5.SelectedIndex;

                UInt32 _mincycletime;

                try
                {
                    // Empty or non-numeric cycle-time text becomes 0, which a selected device's
                    // minimum cycle time then raises.
                    _mincycletime = Convert.ToUInt32(textBoxDCCycleTimeP5.Text);
                }
                catch
                {
                    _mincycletime = 0;
                }

                // If LT port is selected, the inspection Type 1 is set
                if (_LTSelected[_port])
                {
                    // On ports flagged in _LTSelected, the user's inspection-level choice is
                    // overridden with NOCHECK.
                    _inspectionlevel = SerialInterface.E_INSPECTIONLEVEL_t.NOCHECK;
                }

                UInt16 _vendorid;
                UInt32 _deviceid;
                String _devicename;
                UInt16 _pdOut, _pdIn;

                // Without a selected device description, vendor ID, device ID and both process
                // data lengths are 0 and the name is "-".
                if (deviceSelectorP5.DeviceSelected == false)
                {
                    _vendorid = 0;
                    _deviceid = 0;
                    _devicename = "-";
                    _pdOut = 0;
                    _pdIn = 0;
                }
                else
                {
                    _pdOut = 0;
                    _pdIn = 0;
                    try
                    {
                        // Bit lengths are rounded up to whole bytes with (bitLength + 7) / 8: 12
                        // bits give 19 / 8 = 2 bytes, and 8 bits give 1. Both lengths come from
                        // the first process data entry, and if it is missing the empty catch
                        // leaves the length at 0.
                        _pdOut = (UInt16)((deviceSelectorP5.Process_Data_Collection.processdata[0].processdatain.bitLength + 7) / 8);
                    }
                    catch
                    {
                    }
                    try
                    {
                        _pdIn = (UInt16)((deviceSelectorP5.Process_Data_Collection.processdata[0].processdataout.bitLength + 7) / 8);
                    }
                    catch
                    {
                    }

                    _vendorid = Convert.ToUInt16(deviceSelectorP5.Basic.VendorID);
                    _deviceid = Convert.ToUInt32(deviceSelectorP5.Basic.DeviceID);
                    _devicename = "-";

                    // The device's minimum cycle time only raises the entered value. Entering 20
                    // with a device minimum of 50 gives 50, while entering 80 keeps 80.
                    UInt32 _mcycletime = Convert.ToUInt32(deviceSelectorP5.Basic.mincycletime);
                    if (_mcycletime > _mincycletime)
                        _mincycletime = _mcycletime;
                }
                // In the case of SIO, PDout is equal to 1 for backup/restore oriented function
                if ((_operatingMode == SerialInterface.E_OPERATINGMODE_t.DI) && (_pdIn < 1))
                {
                    // In DI mode a zero input length is raised to 1, and the DO check below does
                    // the same for the output length. Both apply even when no device is selected.
                    _pdIn = 1;
                }

                // PDin is always bigger then 1 to allow read of master events without device connected
                if ((_operatingMode == SerialInterface.E_OPERATINGMODE_t.DO) && (_pdOut < 1))
                {
                    _pdOut = 1;
                }

                // Set process data in therms of length
                SerialInterface.SetPDLength(_port, _pdOut, _pdIn);

                // Switch device's process data on/off for appropriate process data usag
                calcPDSettings(_port, _operatingMode);


                // Set UCI accordingly to the user selection and if is device connected use set recommended options
                SerialInterface.SetCnfPar(_port, _operatingMode, _portcycle, _inspectionlevel,
                                          _actstate, _dsdownload, _dsupload, _mincycletime,
                                          _vendorid, _deviceid, _devicename, _pdOut, _pdIn);

                // All four state buttons for this port are disabled as the wake-up starts, and
                // nothing in this method re-enables them.
                buttonChangeStateP5Inactive.Enabled = false;
                buttonChangeStateP5DI.Enabled = false;
                buttonChangeStateP5DO.Enabled = false;
                buttonChangeStateP5.Enabled = false;

                // The per-port wake-up counter and SIO input flag are reset before the new mode is
                // requested.
                _wakeUpPort[_port] = 0;
                _pdInSIOOn[_port] = false;

                // Set port state
                labelP5State.Text = "IO-Link (Wakeup)";
                // The label and the topology tree show the wake-up state before SetOperatingMode
                // is sent, after the length and configuration calls above.
                SetStateTreeView(_port, E_PORTSTATE_t.IO_Link_w);

                // Operate device
                SerialInterface.SetOperatingMode(_port, _operatingMode);
                
            }
        }

        /// <summary>
        /// Same read flow as the first-port handler, but it uses the P5 controls and queue index 4.
        /// </summary>
        private void buttonParameterReadP5_Click(object sender, EventArgs e)
        {
            UInt16 _index=0;
            byte _subindex=0;
            bool noissue = true;
            bool _success = false;

            if (checkBoxParameterCustomP5.Checked)
            {
                //
                // Custom ISDU
                //
                
                try
                {
                    if (textBoxParameterCustomIndexP5.Text.Contains('X') || textBoxParameterCustomIndexP5.Text.Contains('x'))
                        _index = Convert.ToUInt16(textBoxParameterCustomIndexP5.Text, 16);
                    else
                        _index = Convert.ToUInt16(textBoxParameterCustomIndexP5.Text);
                    
                    if (textBoxParameterCustomSubIndexP5.Text.Contains('X') || textBoxParameterCustomSubIndexP5.Text.Contains('x'))
                        _subindex = Convert.ToByte(textBoxParameterCustomSubIndexP5.Text, 16);
                    else
                        _subindex = Convert.ToByte(textBoxParameterCustomSubIndexP5.Text);
                }
                catch
                {
                    noissue = false;
                }
            }
            else
            {
                //
                // Index as second part of the tree view item name
                // Subindex as value of the datagrid specified in the selected row
                //
                try
                {
                    _index = Convert.ToUInt16(treeViewParametersP5.SelectedNode.Text.Substring(3, 4), 16);
                    _subindex = Convert.ToByte(dataGridViewParametersP5.SelectedRows[0].Cells[0].Value);                    
                }
                catch
                {
                    noissue = false;
                }
            }

           
            richTextBoxParametersStatusP5.Clear();
            if (noissue)
            {
                // The fifth port maps to zero-based queue index 4.
                UInt16 _port = 4;
                if (_index > 1)
                    _isduqueue[_port].ISDURequest(_index, _subindex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);
                else
                    _isduqueue[_port].ISDURequest(_index, _subindex, null, ISDUDirection_t.E_READ, ISDUReqType_t.E_USERREQUEST);

                // Send ISDU request 
                _success = _isduqueue[_port].SendRequest();

                if (_success)
                {
                    // Inform user
                    richTextBoxParametersStatusP5.AppendText("✓ Read ISDU requested on index: " + _index + ", and subindex: " + _subindex + "\n");
                }
                else
                    richTextBoxParametersStatusP5.AppendText("✕ Read ISDU request will send after the ongoing transfer is finished\n");
            }
            else
                richTextBoxParametersStatusP5.AppendText("✕ Not valid parameter selected");                
        }

        /// <summary>
        /// Same write flow as the first-port handler, but it uses the P5 controls, the P5 device
        /// selector and queue index 4.
        /// </summary>
        private void buttonParameterWriteP5_Click(object sender, EventArgs e)
        {
            byte[] _parameterData = new byte[132];
            byte _parameterDataLen = 0;
            UInt16 _index=0;
            byte _subindex=0;
            bool noissue = true;
            bool _success = false;

            if (checkBoxParameterCustomP5.Checked)
            {
                //
                // Custom ISDU
                //
                
                try
                {
                    // Unlike the first-port write, the decimal branches here use the
                    // single-argument conversion, which also parses base 10.
                    if (textBoxParameterCustomIndexP5.Text.Contains('X') || textBoxParameterCustomIndexP5.Text.Contains('x'))
                        _index = Convert.ToUInt16(textBoxParameterCustomIndexP5.Text, 16);
                    else
                        _index = Convert.ToUInt16(textBoxParameterCustomIndexP5.Text);
                    
                    if (textBoxParameterCustomSubIndexP5.Text.Contains('X') || textBoxParameterCustomSubIndexP5.Text.Contains('x'))
                        _subindex = Convert.ToByte(textBoxParameterCustomSubIndexP5.Text, 16);
                    else
                        _subindex = Convert.ToByte(textBoxParameterCustomSubIndexP5.Text);
                    

                    
                    string[] stringbytes = textBoxParameterCustomDataP5.Text.Split(' ', ',');
                    _parameterData = new byte[stringbytes.Length];
                    
                    for (int i = 0; i < stringbytes.Length; i++)
                    {
                        if (stringbytes[i].Contains('X') || stringbytes[i].Contains('x'))
                            _parameterData[i] = Convert.ToByte(stringbytes[i], 16);
                        else
                            _parameterData[i] = Convert.ToByte(stringbytes[i], 10);
                    }
                }
                catch
                {
                    noissue = false;
                }
            }
            else
            {
                //
                // Index as second part of the tree view item name
                // Subindex as value of the datagrid specified in the selected row
                //
                try
                {
                    _index = Convert.ToUInt16(treeViewParametersP5.SelectedNode.Text.Substring(3, 4), 16);
                    _subindex = Convert.ToByte(dataGridViewParametersP5.SelectedRows[0].Cells[0].Value);
                    String _PARAMETERVALUE = dataGridViewParametersP5.SelectedRows[0].Cells["valueP5"].Value.ToString();
                    String _PARAMETERTYPE = dataGridViewParametersP5.SelectedRows[0].Cells["typeP5"].Value.ToString();
                    
                    try
                    {
                        if (sender != null)
                        {
                            _PARAMETERVALUE = (string)sender;
                        }
                    }
                    catch
                    {
                    }

                    

                    // As for the first port, the bytes sent come from deviceSelectorP5's current
                    // raw value, and any string passed as sender does not change them.
                    _parameterData = deviceSelectorP5.GetRawVariableCurrentValue(_index, _subindex, false);
                    bool _found = false;

                    _found = true;
                    // Writing is allowed only if the rights cell contains 'W'.
                    String _rights = dataGridViewParametersP5.SelectedRows[0].Cells["rightsP5"].Value.ToString();
                    if (!_rights.Contains('W'))
                    {
                        noissue = false;
                    }
                    
                }
                catch
                {
                    noissue = false;
                }
            }

            
            richTextBoxParametersStatusP5.Clear();
            if (noissue)
            {
                UInt16 _port = 4;
                _parameterDataLen = (byte)_parameterData.Length;

                if (_index > 1)
                {
                    _isduqueue[_port].ISDURequest(_index, _subindex, _parameterData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }
                else
                {
                    _isduqueue[_port].ISDURequest(_index, _subindex, _parameterData, ISDUDirection_t.E_WRITE, ISDUReqType_t.E_USERREQUEST);
                }

                // Send ISDU request 
                _success = _isduqueue[_port].SendRequest();

                if (_success)
                {
                    // Inform user
                    richTextBoxParametersStatusP5.AppendText("✓ Write ISDU requested on index: " + _index + ", and subindex: " + _subindex + "\n");
                    richTextBoxParametersStatusP5.AppendText("     Data: " + Encoding.UTF8.GetString(_parameterData, 0, _parameterData.Length));
                    richTextBoxParametersStatusP5.AppendText(" ( ");
                    for (int i = 0; i < _parameterDataLen; i++)
                        richTextBoxParametersStatusP5.AppendText("0x" + _parameterData[i].ToString("x") + " ");
                    richTextBoxParametersStatusP5.AppendText(" )\n");
                }
                else
                    richTextBoxParametersStatusP5.AppendText("✕ Write ISDU request will send after finishing ongoing transfer\n");
            }
            else
                richTextBoxParametersStatusP5.AppendText("✕ Not valid parameter selected");                
        }

        private void treeViewParametersP5_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Shows details for the selected variable on zero-based port 4.
            showVariableDetails(4);
        }

        #endregion

              

        //Selecting Port with the selection of device
        private void treeViewTopology_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node belongs to a port if its own text or its parent's text is exactly "Port N".
            // Any exception, such as reading Parent on a top-level node, is swallowed and leaves
            // the current tab unchanged.
            try
            {
                if (treeViewTopology.SelectedNode.Text == "Port 1" || treeViewTopology.SelectedNode.Parent.Text == "Port 1")
                {
                    // Port N selects tab N - 1, so the tab order must follow the port order.
                    tabControl.SelectedIndex = 0;
                }
                else if (treeViewTopology.SelectedNode.Text == "Port 2" || treeViewTopology.SelectedNode.Parent.Text == "Port 2")
                {
                    tabControl.SelectedIndex = 1;
                }
                else if (treeViewTopology.SelectedNode.Text == "Port 3" || treeViewTopology.SelectedNode.Parent.Text == "Port 3")
                {
                    tabControl.SelectedIndex = 2;
                }
                else if (treeViewTopology.SelectedNode.Text == "Port 4" || treeViewTopology.SelectedNode.Parent.Text == "Port 4")
                {
                    tabControl.SelectedIndex = 3;
                }
                else if (treeViewTopology.SelectedNode.Text == "Port 5" || treeViewTopology.SelectedNode.Parent.Text == "Port 5")
                {
                    tabControl.SelectedIndex = 4;
                }
                else if (treeViewTopology.SelectedNode.Text == "Port 6" || treeViewTopology.SelectedNode.Parent.Text == "Port 6")
                {
                    tabControl.SelectedIndex = 5;
                }
                else if (treeViewTopology.SelectedNode.Text == "Port 7" || treeViewTopology.SelectedNode.Parent.Text == "Port 7")
                {
                    tabControl.SelectedIndex = 6;
                }
                else if (treeViewTopology.SelectedNode.Text == "Port 8" || treeViewTopology.SelectedNode.Parent.Text == "Port 8")
                {
                    tabControl.SelectedIndex = 7;
                }
            }
            catch
            {
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Toggles the top layout row. A positive height hides groupBox1 and collapses the row
            // to 0. Otherwise the row is set to 240 and shown, and resizeApp(true) runs only when
            // the topology menu item is unchecked.
            if (tableLayoutPanel2.RowStyles[0].Height > 0)
            {
                groupBox1.Visible = false;
                tableLayoutPanel2.RowStyles[0].Height = 0;
            }
            else
            {
                tableLayoutPanel2.RowStyles[0].Height = 240;
                groupBox1.Visible = true;

                if (!showTopologyToolStripMenuItem.Checked)
                {
                    resizeApp(true);
                }
            }

        }

        #region selectDeviceP2

        private void buttonSelectDeviceP2_Click(object sender, EventArgs e)
        {
            // Opens device selection for the second port.
            selectDeviceP2();
        }

        #endregion

       
        private void buttonSelectDeviceP3_Click(object sender, EventArgs e)
        {
            // Opens device selection for the third port.
            selectDeviceP3();
        }

        private void buttonSelectDeviceP4_Click(object sender, EventArgs e)
        {
            // Opens device selection for the fourth port.
            selectDeviceP4();
        }

        #region change_state

        private void buttonChangeStateP2_Click(object sender, EventArgs e)
        {
            // Applies and starts the second port's configuration through OperateP2.
            OperateP2();
        }
        #endregion

    }

}

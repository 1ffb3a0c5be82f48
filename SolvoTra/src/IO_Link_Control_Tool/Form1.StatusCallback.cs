/*
 * Decodes a two-byte status report for one of eight ports and turns it into UI updates and
 * follow-up reads. The first byte carries two flags, tested with masks 0x40 and 0x20. The second
 * byte packs a fault code in its high nibble and an ISDU request status in its low nibble. Each
 * port number from 0 to 7 has its own nearly identical branch, which bumps a per-port wake-up
 * counter, posts status and button changes to the UI thread, and compares the new validity flag
 * with the stored port state to either start a background info fetch or clear the port. Each
 * branch then triggers ISDU answer reads and event reads. Per-port state lives in _wakeUpPort,
 * _portStates, _isduqueue and _pdVisualisation, all indexed by the port number, and the stored
 * state is only overwritten after the comparison, so only changes trigger the start or clear work.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CT_ClassLibrary;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// statusFlags must hold at least two bytes; a shorter array throws
        /// IndexOutOfRangeException at the first masks, before any state changes. A port outside
        /// 0..7 matches no branch, so the call changes nothing. Controls are only changed inside
        /// BeginInvoke delegates, which run on the thread that owns each control. The per-port
        /// fields are read and written directly on the thread that calls this method.
        /// </summary>
        private void StatusCallback(ushort port, byte[] statusFlags)
        {
            // These three initial values are always overwritten by the decoding lines below before
            // any use.
            ObdaNia.ObdaNia.E_ISDUREQSTAT_t E_OD_STAT = 0;
            bool PD_VALID = false;
            bool EV_FLAG1 = false;

            // Worked example: statusFlags[0] = 0x60 has bits 6 and 5 set, so PD_VALID and EV_FLAG1
            // are both true. A value of 0x40 alone gives only PD_VALID, and 0x20 alone gives only
            // EV_FLAG1. Other bits of the first byte are ignored.
            PD_VALID = (statusFlags[0] & 0x40) != 0;
            EV_FLAG1 = (statusFlags[0] & 0x20) != 0;
            // The high nibble is shifted down into the fault code and the low nibble is kept as
            // the ISDU status, each cast to its enum type. Example: statusFlags[1] = 0x31 gives
            // (0x30 >> 4) = 3 for E_FAULT and 0x1 for E_OD_STAT. Both results therefore lie in
            // 0..15.
            Form1.E_FAULT_t E_FAULT = (Form1.E_FAULT_t)((statusFlags[1] & 0xF0) >> 4);
            E_OD_STAT = (ObdaNia.ObdaNia.E_ISDUREQSTAT_t)((statusFlags[1] & 0xF));

            if (port == 0) // P1
            {
                // The counter climbs by one per call and stops at 25. Any branch below that sets
                // it to 26 puts it above the limit, so from then on it is neither incremented nor
                // equal to 25 again. Example: at 24 this call makes it 25, and the test on the
                // next line then fires exactly once.
                if (_wakeUpPort[port] < 25) _wakeUpPort[port]++; // Under 25s not wake uped even if receiving a device
                // Re-enables the port's select and state buttons in two cases. The first is a
                // reported fault other than NOFAULT whose name differs from what labelDSFP1
                // currently shows. The second is the single call on which the wake-up counter has
                // just reached 25. A fault that keeps the same name as the label text does not
                // re-trigger this block.
                if ((E_FAULT != Form1.E_FAULT_t.NOFAULT && labelDSFP1.Text != E_FAULT.ToString()) || _wakeUpPort[port] == 25)
                {
                    if (_wakeUpPort[0] == 25) _wakeUpPort[0] = 26;
                    // Moving the counter to 26 stops the 25 test from matching on later calls.
                    // After that, only a new fault name can re-enable the buttons.
                    _wakeUpPort[port] = 26; // Avoid repeating this multiple times when receiving a device after boot up

                    // The delegate runs later on the UI thread and enables the three P1 buttons
                    // together.
                    groupBoxConnectedDeviceStateP1.BeginInvoke(new Action(() => { buttonSelectDeviceP1.Enabled = true; buttonChangeStateP1Inactive.Enabled = true; buttonChangeStateP1.Enabled = true; }));
                }
                // Posted on every call, whatever the flags, so the status display follows each
                // report. The lambda captures port, PD_VALID and E_FAULT, none of which change
                // after this point, so the delayed call sees this report's values.
                groupBoxConnectedDeviceStateP1.BeginInvoke(new Action(() => DisplayStatus(port, PD_VALID, E_FAULT)));

                // Rising edge: the stored state says not operating, but this report has PD_VALID
                // set. Because _portStates[port].operate is only overwritten after both edge
                // branches, a report that repeats the previous validity reaches neither branch.
                // This means the info fetch starts once per transition, not on every report.
                if ((_portStates[port].operate == false) && (PD_VALID == true))
                {
                    // Seeing the port reach the operating state ends its wake-up counting.
                    _wakeUpPort[port] = 26;
                    // Device details are fetched on a new thread that receives the port number,
                    // boxed, as its start parameter. This callback returns without waiting for
                    // that fetch to finish.
                    Thread threadGetCompleteInfo = new Thread(GetCompleteInfo);
                    threadGetCompleteInfo.Start(port);
                    // The topology tree entry for port 0 is marked IO_Link through
                    // SetStateTreeView, posted on the tree view.
                    treeViewTopology.BeginInvoke(new Action(() => SetStateTreeView(0, E_PORTSTATE_t.IO_Link)));
                    // In the operating state only the Inactive button stays enabled. Select, DI,
                    // DO and the generic state change are disabled, and the state label reads
                    // IO-Link.
                    groupBoxDeviceParametersP1.BeginInvoke(new Action(() =>
                    {
                        buttonSelectDeviceP1.Enabled = false;
                        buttonChangeStateP1Inactive.Enabled = true;
                        buttonChangeStateP1DI.Enabled = false;
                        buttonChangeStateP1DO.Enabled = false;
                        buttonChangeStateP1.Enabled = false;
                        labelP1State.Text = "IO-Link";
                        SetStateTreeView(0, E_PORTSTATE_t.IO_Link);
                    }));
                    // _pdVisualisation[port] may be null when no visualisation exists for the
                    // port. When one exists, it is told the data is now valid.
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = true;
                    }
                }
                else if ((_portStates[port].operate == true) && (PD_VALID == false))
                {
                    // Falling edge: the port was operating and this report has PD_VALID clear. The
                    // counter is parked at 26 again, the port display is cleared, and the
                    // parameter controls are disabled.
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP1.BeginInvoke(new Action(() => { Clear(port); }));
                    // The tree entry goes back to Inactive only when OperatingModes[0] is neither
                    // FIXEDMODE nor SCANMODE; in those two modes the entry keeps its current
                    // state. The mode is read when the delegate runs on the UI thread, not when
                    // the report arrives.
                    treeViewTopology.BeginInvoke(new Action(() =>
                    {
                        if ((ObdaNia.ObdaNia.OperatingModes[0] != ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE) &&
                        (ObdaNia.ObdaNia.OperatingModes[0] != ObdaNia.ObdaNia.E_OPERATINGMODE_t.SCANMODE))
                        {
                            SetStateTreeView(0, E_PORTSTATE_t.Inactive);
                        }
                    }));
                    // For P1 the parameter controls are disabled whatever the operating mode,
                    // unlike P8 further down, where this call depends on the mode.
                    groupBoxDeviceParametersP1.BeginInvoke(new Action(() => DisableControls(port)));
                    if (_pdVisualisation[port] != null)
                    {
                        // This mirrors the rising edge: an existing visualisation is marked as
                        // holding invalid data.
                        _pdVisualisation[port].PDValid = false;
                    }
                }
                // Stores this report's validity only after both edge checks. That order is what
                // lets the next call detect a change; moving this line above the checks would stop
                // either branch from ever running.
                _portStates[port].operate = PD_VALID;
                // Equivalent to E_OD_STAT being non-zero, so a zero low nibble means no ISDU
                // handling at all. Non-zero values other than OK, ALERROR and SERVICENOTAVAILABLE
                // match none of the branches below and cause no read.
                if ((statusFlags[1] & 0xF) != 0)
                {
                    if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.OK)
                    {
                        // The log line appears only when a request is in progress and the head of
                        // the queue, isdureqs[0], is a user request. The test therefore relies on
                        // the queue holding at least one entry whenever ongoing is true. The
                        // answer is read next, whether or not the line was posted.
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP1.AppendText("✓ " + "ISDU request positive, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.ALERROR)
                    {
                        // A negative outcome is handled like a positive one: an optional
                        // cross-marked log line, then the answer is still read from the device
                        // side.
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP1.AppendText("✕ " + "ISDU request negative, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.SERVICENOTAVAILABLE)
                    {
                        // Unlike the two cases above, SERVICENOTAVAILABLE only leads to a read when a request
                        // is marked ongoing.
                        if (_isduqueue[port].ongoing) ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                }
                // Event reads do not depend on the validity or ISDU handling. Any report with
                // EV_FLAG1 set triggers one, even when the port is not operating.
                if (EV_FLAG1 == true)
                {
                    ObdaNia.ObdaNia.ReadEvent(port);
                }
            }
            else if (port == 1) // P2
            {
                // P2 uses the same counting rule as P1 with its own slot, _wakeUpPort[1].
                if (_wakeUpPort[port] < 25) _wakeUpPort[port]++; // Under 25s not wake uped even if receiving a device
                // Compares against labelDSFP2, so a fault already shown under the same name on P2
                // does not re-enable the buttons.
                if ((E_FAULT != Form1.E_FAULT_t.NOFAULT && labelDSFP2.Text != E_FAULT.ToString()) || _wakeUpPort[port] == 25)
                {
                    // From here on the P2 wake-up counter stays at 26, as for P1.
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP2.BeginInvoke(new Action(() => { buttonSelectDeviceP2.Enabled = true; buttonChangeStateP2Inactive.Enabled = true; buttonChangeStateP2.Enabled = true; }));
                }
                // Posts the status display for P2 with the values captured from this report.
                groupBoxConnectedDeviceStateP2.BeginInvoke(new Action(() => DisplayStatus(port, PD_VALID, E_FAULT)));

                // Rising edge for P2. The sequence matches P1, except that the tree node is also
                // edited directly by index.
                if ((_portStates[port].operate == false) && (PD_VALID == true))
                {
                    _wakeUpPort[port] = 26;
                    Thread threadGetCompleteInfo = new Thread(GetCompleteInfo);
                    threadGetCompleteInfo.Start(port);
                    // The try surrounds only the call that posts the delegate. Any exception
                    // raised while posting is caught and ignored, so the button and visualisation
                    // updates below still happen.
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // The path Nodes[0].Nodes[0].Nodes[1].Nodes[1] picks the second child
                            // of the entry at index 1, which matches this port number. The tree
                            // must already have that shape when the delegate runs on the UI
                            // thread.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            // Green text reading IO-Link marks the operating state, and a new Font
                            // is created on each such transition.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[1].ForeColor = Color.Green;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[1].Text = "IO-Link";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // The same button layout as P1's operating state, applied to the P2 controls
                    // and the P2 state label.
                    groupBoxDeviceParametersP2.BeginInvoke(new Action(() =>
                    {
                        buttonSelectDeviceP2.Enabled = false;
                        buttonChangeStateP2Inactive.Enabled = true;
                        buttonChangeStateP2DI.Enabled = false;
                        buttonChangeStateP2DO.Enabled = false;
                        buttonChangeStateP2.Enabled = false;
                        labelP2State.Text = "IO-Link";
                        SetStateTreeView(1, E_PORTSTATE_t.IO_Link);
                    }));
                    if (_pdVisualisation[port] != null)
                    {
                        // Marks an existing P2 visualisation as valid; a null entry is skipped.
                        _pdVisualisation[port].PDValid = true;
                    }
                }
                else if ((_portStates[port].operate == true) && (PD_VALID == false))
                {
                    // Falling edge for P2. Here the tree node is set to DimGray "Inactive"
                    // whatever the operating mode, without the mode check used for P1.
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP2.BeginInvoke(new Action(() => { Clear(port); }));
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // The same node path as the rising edge, so both transitions edit one
                            // entry.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[1].ForeColor = Color.DimGray;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[1].Nodes[1].Text = "Inactive";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // Disables the P2 parameter controls once the port stops operating.
                    groupBoxDeviceParametersP2.BeginInvoke(new Action(() => DisableControls(port)));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = false;
                    }
                }
                // Stored after the edge checks for the same reason as on P1.
                _portStates[port].operate = PD_VALID;
                // The same ISDU dispatch as P1, with user-request messages written to
                // richTextBoxParametersStatusP2.
                if ((statusFlags[1] & 0xF) != 0)
                {
                    if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.OK)
                    {
                        // The positive-outcome line is logged only for an ongoing user request;
                        // the answer read that follows is unconditional.
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP2.AppendText("✓ " + "ISDU request positive, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.ALERROR)
                    {
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP2.AppendText("✕ " + "ISDU request negative, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.SERVICENOTAVAILABLE)
                    {
                        // Unlike the two branches above, this read is skipped when no request is
                        // marked ongoing.
                        if (_isduqueue[port].ongoing) ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                }
                // Any event flag on P2 triggers one event read, whatever the process-data state.
                if (EV_FLAG1 == true)
                {
                    ObdaNia.ObdaNia.ReadEvent(port);
                }
            }
            else if (port == 2) // P3
            {
                // P3 counts its wake-up calls in _wakeUpPort[2].
                if (_wakeUpPort[port] < 25) _wakeUpPort[port]++; // Under 25s not wake uped even if receiving a device
                // The fault comparison uses labelDSFP3.
                if ((E_FAULT != Form1.E_FAULT_t.NOFAULT && labelDSFP3.Text != E_FAULT.ToString()) || _wakeUpPort[port] == 25)
                {
                    _wakeUpPort[port] = 26;
                    // For P3, this block also disables buttonLTTurnOFFP3 and buttonLTTurnONP3,
                    // which no other port branch changes here.
                    groupBoxConnectedDeviceStateP3.BeginInvoke(new Action(() =>
                    {
                        buttonSelectDeviceP3.Enabled = true;
                        buttonChangeStateP3Inactive.Enabled = true;
                        buttonChangeStateP3.Enabled = true;
                        buttonLTTurnOFFP3.Enabled = false;
                        buttonLTTurnONP3.Enabled = false;
                    }));
                }
                // Posts the P3 status display on every call.
                groupBoxConnectedDeviceStateP3.BeginInvoke(new Action(() => DisplayStatus(port, PD_VALID, E_FAULT)));

                // Rising edge for P3; the fetch thread gets port 2 and the tree entry at index 2
                // is recoloured.
                if ((_portStates[port].operate == false) && (PD_VALID == true))
                {
                    _wakeUpPort[port] = 26;
                    Thread threadGetCompleteInfo = new Thread(GetCompleteInfo);
                    threadGetCompleteInfo.Start(port);
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // This node path differs from P2's only in the third index, which is
                            // the port number.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[1].ForeColor = Color.Green;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[1].Text = "IO-Link";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // In the operating state, P3 is left with only its Inactive button enabled.
                    groupBoxDeviceParametersP3.BeginInvoke(new Action(() =>
                    {
                        buttonSelectDeviceP3.Enabled = false;
                        buttonChangeStateP3Inactive.Enabled = true;
                        buttonChangeStateP3DI.Enabled = false;
                        buttonChangeStateP3DO.Enabled = false;
                        buttonChangeStateP3.Enabled = false;
                        labelP3State.Text = "IO-Link";
                        SetStateTreeView(2, E_PORTSTATE_t.IO_Link);
                    }));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = true;
                    }
                }
                else if ((_portStates[port].operate == true) && (PD_VALID == false))
                {
                    // Falling edge for P3; the captured port value 2 decides which port's display
                    // is cleared.
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP2.BeginInvoke(new Action(() => { Clear(port); }));
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // Resets the P3 tree entry to DimGray "Inactive", again without an
                            // operating-mode check.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[1].ForeColor = Color.DimGray;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[2].Nodes[1].Text = "Inactive";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // Disables the P3 parameter controls once the port stops operating.
                    groupBoxDeviceParametersP3.BeginInvoke(new Action(() => DisableControls(port)));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = false;
                    }
                }
                // Stores the P3 validity for the next comparison.
                _portStates[port].operate = PD_VALID;
                if ((statusFlags[1] & 0xF) != 0)
                {
                    if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.OK)
                    {
                        // The ongoing flag and the type of the head request are read on the
                        // calling thread when the report arrives. The text is appended later on
                        // the UI thread.
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP3.AppendText("✓ " + "ISDU request positive, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.ALERROR)
                    {
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP3.AppendText("✕ " + "ISDU request negative, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.SERVICENOTAVAILABLE)
                    {
                        if (_isduqueue[port].ongoing) ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                }
                // P3 event reads follow the same flag-only rule.
                if (EV_FLAG1 == true)
                {
                    ObdaNia.ObdaNia.ReadEvent(port);
                }
            }
            else if (port == 3) // P4
            {
                // P4's wake-up counter is _wakeUpPort[3].
                if (_wakeUpPort[port] < 25) _wakeUpPort[port]++; // Under 25s not wake uped even if receiving a device
                // The fault comparison uses labelDSFP4.
                if ((E_FAULT != Form1.E_FAULT_t.NOFAULT && labelDSFP4.Text != E_FAULT.ToString()) || _wakeUpPort[port] == 25)
                {
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP4.BeginInvoke(new Action(() => { buttonSelectDeviceP4.Enabled = true; buttonChangeStateP4Inactive.Enabled = true; buttonChangeStateP4.Enabled = true; }));
                }
                // Posts the P4 status display on every call.
                groupBoxConnectedDeviceStateP4.BeginInvoke(new Action(() => DisplayStatus(port, PD_VALID, E_FAULT)));

                // Rising edge for P4; the tree entry at index 3 is updated.
                if ((_portStates[port].operate == false) && (PD_VALID == true))
                {
                    _wakeUpPort[port] = 26;
                    Thread threadGetCompleteInfo = new Thread(GetCompleteInfo);
                    threadGetCompleteInfo.Start(port);
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // The node edit runs later on the UI thread; its path assumes at least
                            // four port entries under the first two levels.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[1].ForeColor = Color.Green;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[1].Text = "IO-Link";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // In the operating state, P4 is left with only its Inactive button enabled.
                    groupBoxDeviceParametersP4.BeginInvoke(new Action(() =>
                    {
                        buttonSelectDeviceP4.Enabled = false;
                        buttonChangeStateP4Inactive.Enabled = true;
                        buttonChangeStateP4DI.Enabled = false;
                        buttonChangeStateP4DO.Enabled = false;
                        buttonChangeStateP4.Enabled = false;
                        labelP4State.Text = "IO-Link";
                        SetStateTreeView(3, E_PORTSTATE_t.IO_Link);
                    }));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = true;
                    }
                }
                else if ((_portStates[port].operate == true) && (PD_VALID == false))
                {
                    // Falling edge for P4; the counter is parked and the captured port 3 is
                    // cleared.
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP2.BeginInvoke(new Action(() => { Clear(port); }));
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // Resets the P4 tree entry to DimGray "Inactive" without any mode
                            // check.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[1].ForeColor = Color.DimGray;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[3].Nodes[1].Text = "Inactive";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // Disables the P4 parameter controls once the port stops operating.
                    groupBoxDeviceParametersP4.BeginInvoke(new Action(() => DisableControls(port)));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = false;
                    }
                }
                // Stores the P4 validity after the edge checks.
                _portStates[port].operate = PD_VALID;
                if ((statusFlags[1] & 0xF) != 0)
                {
                    if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.OK)
                    {
                        // P4 user-request outcomes are logged to richTextBoxParametersStatusP4.
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP4.AppendText("✓ " + "ISDU request positive, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.ALERROR)
                    {
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP4.AppendText("✕ " + "ISDU request negative, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.SERVICENOTAVAILABLE)
                    {
                        if (_isduqueue[port].ongoing) ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                }
                // P4 event reads follow the same flag-only rule.
                if (EV_FLAG1 == true)
                {
                    ObdaNia.ObdaNia.ReadEvent(port);
                }
            }
            else if (port == 4) // P5
            {
                // P5 counts its wake-up calls in _wakeUpPort[4].
                if (_wakeUpPort[port] < 25) _wakeUpPort[port]++; // Under 25s not wake uped even if receiving a device
                // The fault comparison uses labelDSFP5.
                if ((E_FAULT != Form1.E_FAULT_t.NOFAULT && labelDSFP5.Text != E_FAULT.ToString()) || _wakeUpPort[port] == 25)
                {
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP5.BeginInvoke(new Action(() => { buttonSelectDeviceP5.Enabled = true; buttonChangeStateP5Inactive.Enabled = true; buttonChangeStateP5.Enabled = true; }));
                }
                groupBoxConnectedDeviceStateP1.BeginInvoke(new Action(() => DisplayStatus(port, PD_VALID, E_FAULT)));

                // Rising edge for P5; the fetch thread gets port 4 and the tree entry at index 4
                // turns green.
                if ((_portStates[port].operate == false) && (PD_VALID == true))
                {
                    _wakeUpPort[port] = 26;
                    Thread threadGetCompleteInfo = new Thread(GetCompleteInfo);
                    threadGetCompleteInfo.Start(port);
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // The node at index 4 of the port list is edited, with its second
                            // child holding the state text.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[1].ForeColor = Color.Green;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[1].Text = "IO-Link";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // In the operating state, P5 is left with only its Inactive button enabled,
                    // and SetStateTreeView receives 4.
                    groupBoxDeviceParametersP5.BeginInvoke(new Action(() =>
                    {
                        buttonSelectDeviceP5.Enabled = false;
                        buttonChangeStateP5Inactive.Enabled = true;
                        buttonChangeStateP5DI.Enabled = false;
                        buttonChangeStateP5DO.Enabled = false;
                        buttonChangeStateP5.Enabled = false;
                        labelP5State.Text = "IO-Link";
                        SetStateTreeView(4, E_PORTSTATE_t.IO_Link);
                    }));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = true;
                    }
                }
                else if ((_portStates[port].operate == true) && (PD_VALID == false))
                {
                    // Falling edge for P5; the counter is parked at 26 and the display is cleared.
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP5.BeginInvoke(new Action(() => { Clear(port); }));
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // Resets the P5 tree entry to DimGray "Inactive" whatever the
                            // operating mode.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[1].ForeColor = Color.DimGray;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[4].Nodes[1].Text = "Inactive";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // Disables the P5 parameter controls once the port stops operating.
                    groupBoxDeviceParametersP5.BeginInvoke(new Action(() => DisableControls(port)));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = false;
                    }
                }
                // Stores the P5 validity for the next comparison.
                _portStates[port].operate = PD_VALID;
                if ((statusFlags[1] & 0xF) != 0)
                {
                    if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.OK)
                    {
                        // P5 user-request outcomes are logged to richTextBoxParametersStatusP5.
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP5.AppendText("✓ " + "ISDU request positive, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.ALERROR)
                    {
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP5.AppendText("✕ " + "ISDU request negative, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.SERVICENOTAVAILABLE)
                    {
                        if (_isduqueue[port].ongoing) ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                }
                // P5 event reads follow the same flag-only rule.
                if (EV_FLAG1 == true)
                {
                    ObdaNia.ObdaNia.ReadEvent(port);
                }
            }
            else if (port == 5) // P6
            {
                // P6 counts its wake-up calls in _wakeUpPort[5].
                if (_wakeUpPort[port] < 25) _wakeUpPort[port]++; // Under 25s not wake uped even if receiving a device
                // The fault comparison uses labelDSFP6.
                if ((E_FAULT != Form1.E_FAULT_t.NOFAULT && labelDSFP6.Text != E_FAULT.ToString()) || _wakeUpPort[port] == 25)
                {
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP6.BeginInvoke(new Action(() => { buttonSelectDeviceP6.Enabled = true; buttonChangeStateP6Inactive.Enabled = true; buttonChangeStateP6.Enabled = true; }));
                }
                groupBoxConnectedDeviceStateP6.BeginInvoke(new Action(() => DisplayStatus(port, PD_VALID, E_FAULT)));

                // Rising edge for P6; the tree entry at index 5 is updated.
                if ((_portStates[port].operate == false) && (PD_VALID == true))
                {
                    _wakeUpPort[port] = 26;
                    Thread threadGetCompleteInfo = new Thread(GetCompleteInfo);
                    threadGetCompleteInfo.Start(port);
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // This path assumes at least six port entries in the topology tree.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[1].ForeColor = Color.Green;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[1].Text = "IO-Link";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // In the operating state, P6 is left with only its Inactive button enabled.
                    groupBoxDeviceParametersP6.BeginInvoke(new Action(() =>
                    {
                        buttonSelectDeviceP6.Enabled = false;
                        buttonChangeStateP6Inactive.Enabled = true;
                        buttonChangeStateP6DI.Enabled = false;
                        buttonChangeStateP6DO.Enabled = false;
                        buttonChangeStateP6.Enabled = false;
                        labelP6State.Text = "IO-Link";
                        SetStateTreeView(5, E_PORTSTATE_t.IO_Link);
                    }));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = true;
                    }
                }
                else if ((_portStates[port].operate == true) && (PD_VALID == false))
                {
                    // Falling edge for P6, handled the same way as P2 to P5.
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP6.BeginInvoke(new Action(() => { Clear(port); }));
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // Resets the P6 tree entry to DimGray "Inactive".
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[1].ForeColor = Color.DimGray;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[5].Nodes[1].Text = "Inactive";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // Disables the P6 parameter controls once the port stops operating.
                    groupBoxDeviceParametersP6.BeginInvoke(new Action(() => DisableControls(port)));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = false;
                    }
                }
                // Stores the P6 validity for the next comparison.
                _portStates[port].operate = PD_VALID;
                if ((statusFlags[1] & 0xF) != 0)
                {
                    if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.OK)
                    {
                        // P6 user-request outcomes are logged to richTextBoxParametersStatusP6.
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP6.AppendText("✓ " + "ISDU request positive, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.ALERROR)
                    {
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP6.AppendText("✕ " + "ISDU request negative, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.SERVICENOTAVAILABLE)
                    {
                        if (_isduqueue[port].ongoing) ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                }
                // P6 event reads follow the same flag-only rule.
                if (EV_FLAG1 == true)
                {
                    ObdaNia.ObdaNia.ReadEvent(port);
                }
            }
            else if (port == 6) // P7
            {
                // P7 counts its wake-up calls in _wakeUpPort[6].
                if (_wakeUpPort[port] < 25) _wakeUpPort[port]++; // Under 25s not wake uped even if receiving a device
                // The fault comparison uses labelDSFP7.
                if ((E_FAULT != Form1.E_FAULT_t.NOFAULT && labelDSFP7.Text != E_FAULT.ToString()) || _wakeUpPort[port] == 25)
                {
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP7.BeginInvoke(new Action(() => { buttonSelectDeviceP7.Enabled = true; buttonChangeStateP7Inactive.Enabled = true; buttonChangeStateP7.Enabled = true; }));
                }
                groupBoxConnectedDeviceStateP7.BeginInvoke(new Action(() => DisplayStatus(port, PD_VALID, E_FAULT)));

                // Rising edge for P7; the tree entry at index 6 is updated.
                if ((_portStates[port].operate == false) && (PD_VALID == true))
                {
                    _wakeUpPort[port] = 26;
                    Thread threadGetCompleteInfo = new Thread(GetCompleteInfo);
                    threadGetCompleteInfo.Start(port);
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // This path assumes at least seven port entries in the topology tree.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[1].ForeColor = Color.Green;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[1].Text = "IO-Link";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // In the operating state, P7 is left with only its Inactive button enabled.
                    groupBoxDeviceParametersP7.BeginInvoke(new Action(() =>
                    {
                        buttonSelectDeviceP7.Enabled = false;
                        buttonChangeStateP7Inactive.Enabled = true;
                        buttonChangeStateP7DI.Enabled = false;
                        buttonChangeStateP7DO.Enabled = false;
                        buttonChangeStateP7.Enabled = false;
                        labelP7State.Text = "IO-Link";
                        SetStateTreeView(6, E_PORTSTATE_t.IO_Link);
                    }));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = true;
                    }
                }
                else if ((_portStates[port].operate == true) && (PD_VALID == false))
                {
                    // Falling edge for P7; the counter is parked and port 6 is cleared.
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP7.BeginInvoke(new Action(() => { Clear(port); }));
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // Resets the P7 tree entry to DimGray "Inactive".
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[1].ForeColor = Color.DimGray;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[6].Nodes[1].Text = "Inactive";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // Disables the P7 parameter controls once the port stops operating.
                    groupBoxDeviceParametersP7.BeginInvoke(new Action(() => DisableControls(port)));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = false;
                    }
                }
                // Stores the P7 validity for the next comparison.
                _portStates[port].operate = PD_VALID;
                if ((statusFlags[1] & 0xF) != 0)
                {
                    if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.OK)
                    {
                        // P7 user-request outcomes are logged to richTextBoxParametersStatusP7.
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP7.AppendText("✓ " + "ISDU request positive, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.ALERROR)
                    {
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP7.AppendText("✕ " + "ISDU request negative, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.SERVICENOTAVAILABLE)
                    {
                        if (_isduqueue[port].ongoing) ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                }
                // P7 event reads follow the same flag-only rule.
                if (EV_FLAG1 == true)
                {
                    ObdaNia.ObdaNia.ReadEvent(port);
                }
            }
            else if (port == 7) // P8
            {
                // P8 counts its wake-up calls in _wakeUpPort[7], the last slot, so that array
                // needs at least eight entries.
                if (_wakeUpPort[port] < 25) _wakeUpPort[port]++; // Under 25s not wake uped even if receiving a device
                // The fault comparison uses labelDSFP8.
                if ((E_FAULT != Form1.E_FAULT_t.NOFAULT && labelDSFP8.Text != E_FAULT.ToString()) || _wakeUpPort[port] == 25)
                {
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP8.BeginInvoke(new Action(() => { buttonSelectDeviceP8.Enabled = true; buttonChangeStateP8Inactive.Enabled = true; buttonChangeStateP8.Enabled = true; }));
                }
                groupBoxConnectedDeviceStateP8.BeginInvoke(new Action(() => DisplayStatus(port, PD_VALID, E_FAULT)));

                // Rising edge for P8; the tree entry at index 7 is updated.
                if ((_portStates[port].operate == false) && (PD_VALID == true))
                {
                    _wakeUpPort[port] = 26;
                    Thread threadGetCompleteInfo = new Thread(GetCompleteInfo);
                    threadGetCompleteInfo.Start(port);
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // The deepest port index used here is 7, so the topology tree must
                            // hold eight port entries.
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[1].ForeColor = Color.Green;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[1].Text = "IO-Link";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // In the operating state, P8 is left with only its Inactive button enabled.
                    groupBoxDeviceParametersP8.BeginInvoke(new Action(() =>
                    {
                        buttonSelectDeviceP8.Enabled = false;
                        buttonChangeStateP8Inactive.Enabled = true;
                        buttonChangeStateP8DI.Enabled = false;
                        buttonChangeStateP8DO.Enabled = false;
                        buttonChangeStateP8.Enabled = false;
                        labelP8State.Text = "IO-Link";
                        SetStateTreeView(7, E_PORTSTATE_t.IO_Link);
                    }));
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = true;
                    }
                }
                else if ((_portStates[port].operate == true) && (PD_VALID == false))
                {
                    // Falling edge for P8. The tree entry is reset unconditionally, but disabling
                    // the controls depends on the mode.
                    _wakeUpPort[port] = 26;
                    groupBoxConnectedDeviceStateP8.BeginInvoke(new Action(() => { Clear(port); }));
                    try
                    {
                        treeViewTopology.BeginInvoke(new Action(() =>
                        {
                            // Resets the P8 tree entry to DimGray "Inactive".
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[1].NodeFont = new Font("Microsoft Sans Serif", 8.25F);
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[1].ForeColor = Color.DimGray;
                            treeViewTopology.Nodes[0].Nodes[0].Nodes[7].Nodes[1].Text = "Inactive";
                        }));
                    }
                    catch (Exception e)
                    {

                    }
                    // For P8 the parameter controls are disabled only when OperatingModes[7] is
                    // neither FIXEDMODE nor SCANMODE. Unlike the P1 tree check, this mode is read
                    // on the calling thread before posting.
                    if ((ObdaNia.ObdaNia.OperatingModes[7] != ObdaNia.ObdaNia.E_OPERATINGMODE_t.FIXEDMODE) &&
                    (ObdaNia.ObdaNia.OperatingModes[7] != ObdaNia.ObdaNia.E_OPERATINGMODE_t.SCANMODE))
                    {

                        groupBoxDeviceParametersP8.BeginInvoke(new Action(() => DisableControls(port)));
                    }
                    if (_pdVisualisation[port] != null)
                    {
                        _pdVisualisation[port].PDValid = false;
                    }
                }
                // Stores the P8 validity after the edge checks.
                _portStates[port].operate = PD_VALID;
                if ((statusFlags[1] & 0xF) != 0)
                {
                    if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.OK)
                    {
                        // P8 user-request outcomes are logged to richTextBoxParametersStatusP8.
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP8.AppendText("✓ " + "ISDU request positive, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.ALERROR)
                    {
                        if (_isduqueue[port].ongoing && (_isduqueue[port].isdureqs[0].reqtype == ISDUReqType_t.E_USERREQUEST)) panel7.BeginInvoke(new Action(() => { richTextBoxParametersStatusP8.AppendText("✕ " + "ISDU request negative, read it " + "\n"); })); ;
                        ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                    else if (E_OD_STAT == ObdaNia.ObdaNia.E_ISDUREQSTAT_t.SERVICENOTAVAILABLE)
                    {
                        if (_isduqueue[port].ongoing) ObdaNia.ObdaNia.ReadISDUAnswer(port);
                    }
                }
                // P8 event reads follow the same flag-only rule.
                if (EV_FLAG1 == true)
                {
                    ObdaNia.ObdaNia.ReadEvent(port);
                }
            }
        }
    }
}

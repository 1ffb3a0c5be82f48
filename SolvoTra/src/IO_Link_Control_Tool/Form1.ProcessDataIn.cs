/*
 * Shows one incoming process-data frame for one port on the form. Every call first passes the
 * bytes to that port's _pdVisualisation entry. An else-if chain on the port number then picks one
 * of eight blocks of the same shape, with port 0 driving the P1 controls through port 7 driving
 * P8. A block reads the per-port arrays _portStates, _LTSelected, _pdCollection, _pdInSIOEnabled
 * and _pdInSIOOn, decodes the bytes with the IODD parser against the description held by that
 * port's device selector, and queues label changes on the UI thread with BeginInvoke. Exceptions
 * inside a block are swallowed, leaving the display unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using IODD_PARSER_V2;
using IO_Link_Control_Tool;

using ObdaNia;


using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Compression;




namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {


        #region CALLBACK-Functions

        /// <summary>
        /// delegate callback-function
        /// drives events for communication
        /// !!!!!!!!!warning not thread safe!!!!!!
        /// </summary>
        /// <param name="port">which port (0..7)</param>
        /// <param name="pdinlength">size of the data array in bytes</param>
        /// <param name="pdin">input data</param>
        private void PDInCallback(UInt16 port, UInt16 pdinlength, byte[] pdin)
        {
            // The visualisation call has its own try. A failure there, such as a port number with
            // no entry in _pdVisualisation, is dropped, and the port-specific label updates below
            // still run.
            try
            {
                // Runs for every frame before any state check. The visualisation therefore
                // receives data even when the port is not in operate state, is marked LT, or has
                // SIO input off.
                _pdVisualisation[port].SetPDINbyte(pdin);
            }
            catch
            {
            }
            
            #region Port 1
            // Port 0 maps to the P1 controls. A port value above 7 matches none of the eight
            // branches, so for such a call only the visualisation step above is attempted.
            if (port == 0)
            {
                // Guards the whole port block. An exception ends the callback silently: from
                // indexing the state arrays, from walking the device selector's description, or
                // from calling BeginInvoke before the form has a window handle.
                try
                {
                    // Operate state selects decoding against the IODD description. When the port
                    // is not operating, only the SIO check in the else branch can change the
                    // labels.
                    if (true == _portStates[port].operate)
                    {
                        // With _LTSelected set for the port, the frame is not decoded at all. Its
                        // arrival is only used to mark the port's LT state label as OPERATE.
                        if (true == _LTSelected[port])
                        {
                            

                            // BeginInvoke posts the lambda to the thread that created the label
                            // and returns without waiting. This callback can run on another thread
                            // while the label changes happen later on the UI thread.
                            labelLTOStateP1.BeginInvoke((Action)(() => {
                                labelLTOStateP1.Text = "OPERATE";
                                labelLTOStateP1.BackColor = Color.FromArgb(216, 255, 216);
                                // Invalidate asks for a repaint, so the new text and the pale
                                // green background (red 216, green 255, blue 216) are drawn on the
                                // next paint.
                                labelLTOStateP1.Invalidate();
                            })); 

                            

                            // Ends the callback for this frame. The remaining port branches are
                            // else-if alternatives, so nothing further would run here in any case.
                            return;
                        }
                        else
                        {
                            // sdata builds the frame as hex text. Each byte is written as 0x, two
                            // uppercase hex digits and a space, so a byte of value 10 becomes
                            // "0x0A ".
                            string sdata = "";
                            // nChars is the number of bytes per text line: one byte for every 40
                            // pixels between the label's left position and the panel's width.
                            // Example: panel width 500 and label X 100 give (500 - 100) / 40 = 10.
                            int nChars = (panelPDIN1.Size.Width - labelProcessDataInP1.Location.X) / 40;
                            for (int i = 0; i < pdin.Length; i++)
                            {
                                sdata += "0x" + pdin[i].ToString("X2") + " ";
                                if (i != 0)
                                    if (i % nChars == 0)
                                    {

                                        sdata += "\n";

                                    }
                            }
                            // Requests a repaint of the P1 process-data group box through the UI
                            // thread rather than touching the control from the callback's thread.
                            groupBoxProcessDataP1.BeginInvoke((Action)(() => { groupBoxProcessDataP1.Invalidate(); }));

                            //display result
                            int numVal = _pdCollection[0];
                            // _pdCollection[0] holds the index of the process-data variant chosen
                            // for port 1. A negative value, for example -1, is clamped to 0 so the
                            // first variant is used rather than indexing before the start of the
                            // list.
                            if (numVal < 0)
                                numVal = 0;

                            // The index must lie inside the device selector's processdata list.
                            // With two variants, index 2 fails this test and the frame leaves the
                            // labels unchanged, as does an empty list.
                            if (deviceSelectorP1.Process_Data_Collection.processdata.Count > numVal)
                            {
                                // A variant whose processdatain is null has no input layout to
                                // decode against, so nothing is shown for it.
                                if (null != deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain)
                                {
                                    // A complex input is split into record items. Any other data
                                    // type is treated as one simple value by the else branch
                                    // below.
                                    if (E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX == deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.datatype)
                                    {

                                        // Only record-type complex data is shown. Any other
                                        // complex kind skips this block. The else belongs to the
                                        // outer data type test, so such input shows nothing at
                                        // all.
                                        if (E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT == deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.complexdatatype)
                                        {
                                            // Walks the record items in list order, with item n
                                            // going to row n + 1. Items past the eighth are still
                                            // decoded, but their row number matches no case in the
                                            // switch, so a record of ten items shows only its
                                            // first eight.
                                            for (int rowNum = 0; rowNum < deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item.Count; rowNum++)
                                            {

                                                // svalue is declared inside the loop so each queued
                                                // lambda captures its own string. One variable
                                                // shared by all iterations would leave every row
                                                // showing the last item's value by the time the UI
                                                // thread runs them.
                                                string svalue = "-";


                                                // The item's simple type and bit offset tell the
                                                // parser how to interpret the item and where its
                                                // bits begin within pdin.
                                                SimpleDatatypeT_t s_datatype = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].simpledatatype;
                                                ushort bitoffset = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].bitoffset;

                                                // Decodes this item from the whole frame. The same
                                                // parser method also serves the simple branch below,
                                                // there with bit offset 0.
                                                svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(s_datatype, (byte[])pdin, bitoffset);
                                                // Boolean items arrive from the parser as text. "0"
                                                // is shown as false, and any other text, such as
                                                // "1", as true.
                                                if (s_datatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                                {
                                                    if (svalue == "0")
                                                        svalue = "false";
                                                    else
                                                        svalue = "true";
                                                }

                                                // This try only covers queuing the update. An
                                                // exception thrown while the lambda runs later on
                                                // the UI thread is not caught here.
                                                try
                                                {
                                                    // row is a fresh local per iteration, so the queued
                                                    // lambda sees this item's row number. The for
                                                    // variable rowNum is a single variable for the whole
                                                    // loop and would already hold a later value when the
                                                    // UI thread runs the lambda.
                                                    int row = rowNum + 1;

                                                    // Inside the lambda, the item name is read from the
                                                    // device selector when the UI thread runs it. The
                                                    // name shown is whatever that description holds at
                                                    // that moment.
                                                    groupBoxProcessDataP1.BeginInvoke((Action)(() =>
                                                    {
                                                        {
                                                            // For port 1, each case writes both the name label
                                                            // and the value label of its row. The name comes
                                                            // from the record item at the row minus one, e.g.
                                                            // row 3 from record_item[2]. A row number outside 1
                                                            // to 8 writes nothing.
                                                            switch (row)
                                                            {
                                                                case (1):
                                                                    {
                                                                        labelProcessDataInP1Name1.Text = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[0].name.name;
                                                                        labelProcessDataInP1Value1.Text = svalue; break;
                                                                    }
                                                                case (2):
                                                                    {
                                                                        labelProcessDataInP1Name2.Text = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[1].name.name;
                                                                        labelProcessDataInP1Value2.Text = svalue; break;
                                                                    }
                                                                case (3):
                                                                    {
                                                                        labelProcessDataInP1Name3.Text = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[2].name.name;
                                                                        labelProcessDataInP1Value3.Text = svalue; break;
                                                                    }
                                                                case (4):
                                                                    {
                                                                        labelProcessDataInP1Name4.Text = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[3].name.name;
                                                                        labelProcessDataInP1Value4.Text = svalue; break;
                                                                    }
                                                                case (5):
                                                                    {
                                                                        labelProcessDataInP1Name5.Text = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[4].name.name;
                                                                        labelProcessDataInP1Value5.Text = svalue; break;
                                                                    }
                                                                case (6):
                                                                    {
                                                                        labelProcessDataInP1Name6.Text = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[5].name.name;
                                                                        labelProcessDataInP1Value6.Text = svalue; break;
                                                                    }
                                                                case (7):
                                                                    {
                                                                        labelProcessDataInP1Name7.Text = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[6].name.name;
                                                                        labelProcessDataInP1Value7.Text = svalue; break;
                                                                    }
                                                                case (8):
                                                                    {
                                                                        labelProcessDataInP1Name8.Text = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[7].name.name;
                                                                        labelProcessDataInP1Value8.Text = svalue; break;
                                                                    }

                                                            }
                                                        }
                                                    }));


                                                }
                                                catch
                                                {
                                                }







                                            }

                                        }
                                    }
                                    else //simple data type
                                    {
                                        //access the data and print data
                                        string svalue = "-";

                                        // A simple input is decoded as a single value starting at
                                        // bit 0 of pdin. It uses the input's simpledatatypet
                                        // description instead of a record item.
                                        svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet, (byte[])pdin, 0);
                                        // Applies the same boolean rule as the record branch: "0"
                                        // shows as false, anything else as true.
                                        if (deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                        {
                                            if (svalue == "0")
                                                svalue = "false";
                                            else
                                                svalue = "true";
                                        }
                                        // As in the record branch, only the posting of the update
                                        // is guarded here.
                                        try
                                        {
                                            groupBoxProcessDataP1.BeginInvoke((Action)(() =>
                                            {
                                                {

                                                    // Row 1's name label is filled from the first record
                                                    // item of the input's complex description, and its
                                                    // value label gets the decoded value.
                                                    labelProcessDataInP1Name1.Text = deviceSelectorP1.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[0].name.name;
                                                    labelProcessDataInP1Value1.Text = svalue; 


                                                    // Rows 2 to 8 are reset so a value left over from an
                                                    // earlier multi-item record layout is not shown
                                                    // beside a simple value. Of the name labels, only
                                                    // row 2 is cleared here, so names 3 to 8 keep their
                                                    // previous text.
                                                    labelProcessDataInP1Name2.Text = "-"; 

                                                    labelProcessDataInP1Value2.Text = "-";
                                                    labelProcessDataInP1Value3.Text = "-";
                                                    labelProcessDataInP1Value4.Text = "-";
                                                    labelProcessDataInP1Value5.Text = "-";
                                                    labelProcessDataInP1Value6.Text = "-";
                                                    labelProcessDataInP1Value7.Text = "-";
                                                    labelProcessDataInP1Value8.Text = "-";

                                                }
                                            })); 
                                        }
                                        catch
                                        {
                                        }



                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        
                        // Outside operate state, a frame is shown only when SIO input is both
                        // enabled and switched on for this port. Otherwise the labels keep their
                        // earlier content.
                        if ((true == _pdInSIOEnabled[port]) && (true == _pdInSIOOn[port]))
                        {
                            // data will be interpretet as byte[]

                            try {
                                // In SIO mode the bytes are not interpreted. Row 1 is named PD-In
                                // and shows how many bytes arrived, e.g. 2 for a two-byte frame,
                                // and every other name and value label is set to "-".
                                groupBoxProcessDataP1.BeginInvoke((Action)(() => {
                                    labelProcessDataInP1Name1.Text = "PD-In";
                                    labelProcessDataInP1Name2.Text = "-"; labelProcessDataInP1Name2.Text = "-"; labelProcessDataInP1Name3.Text = "-";
                                    labelProcessDataInP1Name4.Text = "-"; labelProcessDataInP1Name5.Text = "-"; labelProcessDataInP1Name6.Text = "-";
                                    labelProcessDataInP1Name7.Text = "-"; labelProcessDataInP1Name8.Text = "-";

                                    // The count comes from the array's own length, so it matches
                                    // exactly the bytes this call received.
                                    labelProcessDataInP1Value1.Text = pdin.Length.ToString();
                                    labelProcessDataInP1Value2.Text = "-"; labelProcessDataInP1Value3.Text = "-";
                                    labelProcessDataInP1Value4.Text = "-"; labelProcessDataInP1Value5.Text = "-"; labelProcessDataInP1Value6.Text = "-";
                                    labelProcessDataInP1Value7.Text = "-"; labelProcessDataInP1Value8.Text = "-";
                                }));
                            }
                            catch
                            {
                            }

                        }
                    }
                }
                catch
                {
                }
            }
            #endregion
            else if (port==1)
            {
                #region Port 2

                

                // Port 1 drives the P2 controls with the same steps as the port 1 block above: LT
                // check, operate decoding, then the SIO fallback. The differences lie in which
                // name labels the record and simple branches write.
                try
                {
                    // _portStates[1].operate decides between IODD decoding and the SIO display for
                    // the second port.
                    if (true == _portStates[port].operate)
                    {
                        // An LT-marked port only updates labelLTOStateP2. The frame content is
                        // ignored.
                        if (true == _LTSelected[port])
                        {
                            // Posted asynchronously like the other UI changes here; the callback
                            // does not wait for the label to change.
                            labelLTOStateP2.BeginInvoke((Action)(() => {
                                labelLTOStateP2.Text = "OPERATE";
                                labelLTOStateP2.BackColor = Color.FromArgb(216, 255, 216);
                                labelLTOStateP2.Invalidate();
                            }));
                            // Returns before any decoding, so an LT-marked port 2 never touches
                            // its process-data labels.
                            return;
                        }
                        else
                        {
                            string sdata = "";
                            // Bytes per hex text line for P2. For instance, panel width 380 and
                            // label X 60 give (380 - 60) / 40 = 8, so line breaks follow indices
                            // 8, 16 and so on.
                            int nChars = (panelPDIN2.Size.Width - labelProcessDataInP2.Location.X) / 40;
                            for (int i = 0; i < pdin.Length; i++)
                            {
                                sdata += "0x" + pdin[i].ToString("X2") + " ";
                                // A break needs both a non-zero index and an exact multiple of
                                // nChars. With nChars 8 and a 20-byte frame, breaks follow indices
                                // 8 and 16, giving lines of 9, 8 and 3 bytes.
                                if (i != 0)
                                    if (i % nChars == 0)
                                    {

                                        sdata += "\n";

                                    }
                            }
                            // Repaint request for the P2 group box, queued on the UI thread before
                            // the per-row updates are posted.
                            groupBoxProcessDataP2.BeginInvoke((Action)(() => { groupBoxProcessDataP2.Invalidate();}));
                            
                            //display result
                            int numVal = _pdCollection[1];
                            // Same clamp as for port 1: a negative selection index for port 2
                            // becomes 0.
                            if (numVal < 0)
                                numVal = 0;

                            // Guards the list lookup for port 2. An index equal to or above the
                            // variant count shows nothing.
                            if (deviceSelectorP2.Process_Data_Collection.processdata.Count > numVal)
                            {
                                // Variants that describe no input data are skipped, leaving the P2
                                // labels as they were.
                                if (null != deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain)
                                {
                                    // Record items are listed one per row. Non-complex inputs are
                                    // decoded as a single simple value.
                                    if (E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX == deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.datatype)
                                    {

                                        // Non-record complex inputs fall through without touching
                                        // the P2 labels.
                                        if (E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT == deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.complexdatatype)
                                        {
                                            // The loop bound is read from the description on each
                                            // pass. Each item is decoded and queued separately, so
                                            // a four-item record posts four UI updates.
                                            for (int rowNum = 0; rowNum < deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item.Count; rowNum++)
                                            {

                                                // Per-iteration variable, so each lambda keeps the
                                                // string decoded for its own item.
                                                string svalue = "-";


                                                // Type and offset come from the record item itself.
                                                // Two items with different offsets are therefore
                                                // read from different bit positions of the same
                                                // frame.
                                                SimpleDatatypeT_t s_datatype = deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].simpledatatype;
                                                ushort bitoffset = deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].bitoffset;

                                                // The cast to byte[] leaves pdin as it is; the
                                                // parameter is already a byte array.
                                                svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(s_datatype, (byte[])pdin, bitoffset);
                                                // Boolean text "0" maps to false; every other result
                                                // maps to true.
                                                if (s_datatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                                {
                                                    if (svalue == "0")
                                                        svalue = "false";
                                                    else
                                                        svalue = "true";
                                                }

                                                // Only the BeginInvoke call is inside this try.
                                                // Errors in the lambda surface later on the UI
                                                // thread.
                                                try
                                                {
                                                    // Copy of the row number made inside the loop body,
                                                    // so each lambda keeps its own value.
                                                    int row = rowNum + 1;
                                                    groupBoxProcessDataP2.BeginInvoke((Action)(() =>
                                                        {
                                                            {
                                                                // For port 2, rows 1 to 4 update only their value
                                                                // labels, so their name labels keep whatever text
                                                                // they already had. Rows 5 to 8 also set the name
                                                                // from the matching record item, e.g. row 6 from
                                                                // record_item[5].
                                                                switch (row)
                                                                {
                                                                    case (1):
                                                                        {
                                                                            labelProcessDataInP2Value1.Text = svalue; break;
                                                                        }
                                                                    case (2):
                                                                        {
                                                                            labelProcessDataInP2Value2.Text = svalue; break;
                                                                        }
                                                                    case (3):
                                                                        {
                                                                            labelProcessDataInP2Value3.Text = svalue; break;
                                                                        }
                                                                    case (4):
                                                                        {
                                                                            labelProcessDataInP2Value4.Text = svalue; break;
                                                                        }
                                                                    case (5):
                                                                        {
                                                                            labelProcessDataInP2Name5.Text = deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[4].name.name;
                                                                            labelProcessDataInP2Value5.Text = svalue; break;
                                                                        }
                                                                    case (6):
                                                                        {
                                                                            labelProcessDataInP2Name6.Text = deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[5].name.name;
                                                                            labelProcessDataInP2Value6.Text = svalue; break;
                                                                        }
                                                                    case (7):
                                                                        {
                                                                            labelProcessDataInP2Name7.Text = deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[6].name.name;
                                                                            labelProcessDataInP2Value7.Text = svalue; break;
                                                                        }
                                                                    case (8):
                                                                        {
                                                                            labelProcessDataInP2Name8.Text = deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[7].name.name;
                                                                            labelProcessDataInP2Value8.Text = svalue; break;
                                                                        }

                                                                }
                                                            }
                                                        }));


                                                }
                                                catch
                                                {
                                                }







                                            }

                                        }
                                    }
                                    else //simple data type
                                    {
                                        //access th data and print data
                                        string svalue = "-";

                                        // Simple inputs for port 2 are decoded once, from bit
                                        // offset 0 of the frame.
                                        svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet, (byte[])pdin, 0);
                                        // Boolean results become false for "0" and true otherwise,
                                        // matching the record rows.
                                        if (deviceSelectorP2.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                        {
                                            if (svalue == "0")
                                                svalue = "false";
                                            else
                                                svalue = "true";
                                        }
                                        // Guards only the posting of the simple-value update.
                                        try
                                        {


                                            // For port 2 the simple branch writes no name label.
                                            // Row 1's value gets the decoded text, rows 2 to 8 are
                                            // reset to "-", and all name labels stay as they were.
                                            groupBoxProcessDataP2.BeginInvoke((Action)(() =>
                                            {
                                                {


                                                    labelProcessDataInP2Value1.Text = svalue;


                                                    labelProcessDataInP2Value2.Text = "-";
                                                    labelProcessDataInP2Value3.Text = "-";
                                                    labelProcessDataInP2Value4.Text = "-";
                                                    labelProcessDataInP2Value5.Text = "-";
                                                    labelProcessDataInP2Value6.Text = "-";
                                                    labelProcessDataInP2Value7.Text = "-";
                                                    labelProcessDataInP2Value8.Text = "-";

                                                }
                                            }));
                                            

                                        }
                                        catch
                                        {
                                        }



                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        
                        // The SIO display for port 2 needs both _pdInSIOEnabled[1] and
                        // _pdInSIOOn[1] to be true.
                        if ((true == _pdInSIOEnabled[port]) && (true == _pdInSIOOn[port]))
                        {
                            // data will be interpretet as byte[]

                            try { 
                                // Replaces every P2 name and value with SIO placeholders and
                                // reports only the byte count in row 1; a three-byte frame shows
                                // 3.
                                groupBoxProcessDataP2.BeginInvoke((Action)(() => { 
                                    labelProcessDataInP2Name1.Text = "PD-In";
                                    labelProcessDataInP2Name2.Text = "-"; labelProcessDataInP2Name2.Text = "-"; labelProcessDataInP2Name3.Text = "-";
                                    labelProcessDataInP2Name4.Text = "-"; labelProcessDataInP2Name5.Text = "-"; labelProcessDataInP2Name6.Text = "-";
                                    labelProcessDataInP2Name7.Text = "-"; labelProcessDataInP2Name8.Text = "-";

                                    labelProcessDataInP2Value1.Text = pdin.Length.ToString();
                                    labelProcessDataInP2Value2.Text = "-"; labelProcessDataInP2Value3.Text = "-";
                                    labelProcessDataInP2Value4.Text = "-"; labelProcessDataInP2Value5.Text = "-"; labelProcessDataInP2Value6.Text = "-";
                                    labelProcessDataInP2Value7.Text = "-"; labelProcessDataInP2Value8.Text = "-";
                                }));
                            }
                            catch
                            {
                            }

                        }
                    }
                }
                catch
                {
                }

                #endregion
            }
            else if (port == 2)
            {
                #region Port 3
                // Port 2 drives the P3 controls. The steps and label handling match the port 2
                // block, with the P3 selector and labels.
                try
                {
                    // The third port's operate flag selects decoding. Otherwise the SIO branch at
                    // the end of this block applies.
                    if (true == _portStates[port].operate)
                    {
                        // For an LT-marked third port, only the LT state label changes.
                        if (true == _LTSelected[port])
                        {

                            // Sets the P3 LT label to OPERATE with the pale green background,
                            // queued on the UI thread.
                            labelLTOStateP3.BeginInvoke((Action)(() => {
                                labelLTOStateP3.Text = "OPERATE";
                                labelLTOStateP3.BackColor = Color.FromArgb(216, 255, 216);
                                labelLTOStateP3.Invalidate();
                            }));

                            // No process-data labels change for an LT-marked port 3.
                            return;
                        }
                        else
                        {
                            string sdata = "";
                            // Integer division drops any remainder. Width 450 and label X 95 give
                            // 355 / 40 = 8 bytes per line.
                            int nChars = (panelPDIN3.Size.Width - labelProcessDataInP3.Location.X) / 40;
                            for (int i = 0; i < pdin.Length; i++)
                            {
                                sdata += "0x" + pdin[i].ToString("X2") + " ";
                                // Breaks are placed after each multiple of nChars except index 0.
                                // With nChars 8, a 9-byte frame gets one break after its last
                                // byte.
                                if (i != 0)
                                    if (i % nChars == 0)
                                    {

                                        sdata += "\n";

                                    }
                            }
                            // Repaint request for the P3 group box.
                            groupBoxProcessDataP3.BeginInvoke((Action)(() => { groupBoxProcessDataP3.Invalidate();}));

                            //display result
                            int numVal = _pdCollection[2];
                            // A negative selection for port 3 is clamped to the first variant.
                            if (numVal < 0)
                                numVal = 0;

                            // The chosen variant must exist in deviceSelectorP3's list before it
                            // is read.
                            if (deviceSelectorP3.Process_Data_Collection.processdata.Count > numVal)
                            {
                                // Without an input description there is nothing to decode for port
                                // 3.
                                if (null != deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain)
                                {
                                    // Complex inputs are shown row by row; simple inputs are shown
                                    // as one value.
                                    if (E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX == deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.datatype)
                                    {

                                        // Only records are broken into rows. Other complex kinds
                                        // leave the P3 labels unchanged.
                                        if (E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT == deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.complexdatatype)
                                        {
                                            // Item index rowNum maps to P3 row rowNum + 1.
                                            for (int rowNum = 0; rowNum < deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item.Count; rowNum++)
                                            {

                                                // Fresh per iteration, so every queued update keeps
                                                // its own value.
                                                string svalue = "-";


                                                // The item's own simple type and bit offset steer
                                                // the parser.
                                                SimpleDatatypeT_t s_datatype = deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].simpledatatype;
                                                ushort bitoffset = deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].bitoffset;

                                                // Decodes this item out of the full frame at its bit
                                                // offset.
                                                svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(s_datatype, (byte[])pdin, bitoffset);
                                                // Parser text "0" becomes false; anything else
                                                // becomes true.
                                                if (s_datatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                                {
                                                    if (svalue == "0")
                                                        svalue = "false";
                                                    else
                                                        svalue = "true";
                                                }

                                                // Posting the update is guarded; the lambda's own
                                                // work is not.
                                                try
                                                {
                                                    // Per-iteration copy of the row for the lambda.
                                                    int row = rowNum + 1;
                                                    groupBoxProcessDataP3.BeginInvoke((Action)(() =>
                                                        {
                                                            {
                                                                // Rows 1 to 4 of P3 receive values only. Rows 5 to 8
                                                                // receive both name and value, e.g. row 8 takes its
                                                                // name from record_item[7]. A ninth item's row 9
                                                                // matches no case.
                                                                switch (row)
                                                                {
                                                                    case (1):
                                                                        {
                                                                            labelProcessDataInP3Value1.Text = svalue; break;
                                                                        }
                                                                    case (2):
                                                                        {
                                                                            labelProcessDataInP3Value2.Text = svalue; break;
                                                                        }
                                                                    case (3):
                                                                        {
                                                                            labelProcessDataInP3Value3.Text = svalue; break;
                                                                        }
                                                                    case (4):
                                                                        {
                                                                            labelProcessDataInP3Value4.Text = svalue; break;
                                                                        }
                                                                    case (5):
                                                                        {
                                                                            labelProcessDataInP3Name5.Text = deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[4].name.name;
                                                                            labelProcessDataInP3Value5.Text = svalue; break;
                                                                        }
                                                                    case (6):
                                                                        {
                                                                            labelProcessDataInP3Name6.Text = deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[5].name.name;
                                                                            labelProcessDataInP3Value6.Text = svalue; break;
                                                                        }
                                                                    case (7):
                                                                        {
                                                                            labelProcessDataInP3Name7.Text = deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[6].name.name;
                                                                            labelProcessDataInP3Value7.Text = svalue; break;
                                                                        }
                                                                    case (8):
                                                                        {
                                                                            labelProcessDataInP3Name8.Text = deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[7].name.name;
                                                                            labelProcessDataInP3Value8.Text = svalue; break;
                                                                        }

                                                                }
                                                            }
                                                        }));


                                                }
                                                catch
                                                {
                                                }







                                            }

                                        }
                                    }
                                    else //simple data type
                                    {
                                        //access th data and print data
                                        string svalue = "-";

                                        // A single simple value is decoded from bit 0 for port 3.
                                        svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet, (byte[])pdin, 0);
                                        // Booleans follow the same rule: "0" is false, any other
                                        // text true.
                                        if (deviceSelectorP3.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                        {
                                            if (svalue == "0")
                                                svalue = "false";
                                            else
                                                svalue = "true";
                                        }
                                        // Only the queuing of the update is guarded.
                                        try
                                        {


                                            // Only value labels change: row 1 shows the decoded
                                            // value, and rows 2 to 8 show "-".
                                            groupBoxProcessDataP3.BeginInvoke((Action)(() =>
                                            {
                                                {

                                                    labelProcessDataInP3Value1.Text = svalue;


                                                    labelProcessDataInP3Value2.Text = "-";
                                                    labelProcessDataInP3Value3.Text = "-";
                                                    labelProcessDataInP3Value4.Text = "-";
                                                    labelProcessDataInP3Value5.Text = "-";
                                                    labelProcessDataInP3Value6.Text = "-";
                                                    labelProcessDataInP3Value7.Text = "-";
                                                    labelProcessDataInP3Value8.Text = "-";

                                                }
                                            }));

                                        }
                                        catch
                                        {
                                            
                                        }



                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        
                        // Port 3 shows SIO data only when both of its SIO flags are set.
                        if ((true == _pdInSIOEnabled[port]) && (true == _pdInSIOOn[port]))
                        {
                            // data will be interpretet as byte[]

                            try { 
                                // Row 1 reports the byte count; every other P3 label becomes "-".
                                groupBoxProcessDataP3.BeginInvoke((Action)(() => { 
                                    labelProcessDataInP3Name1.Text = "PD-In";
                                    labelProcessDataInP3Name2.Text = "-"; labelProcessDataInP3Name2.Text = "-"; labelProcessDataInP3Name3.Text = "-";
                                    labelProcessDataInP3Name4.Text = "-"; labelProcessDataInP3Name5.Text = "-"; labelProcessDataInP3Name6.Text = "-";
                                    labelProcessDataInP3Name7.Text = "-"; labelProcessDataInP3Name8.Text = "-";

                                    labelProcessDataInP3Value1.Text = pdin.Length.ToString();
                                    labelProcessDataInP3Value2.Text = "-"; labelProcessDataInP3Value3.Text = "-";
                                    labelProcessDataInP3Value4.Text = "-"; labelProcessDataInP3Value5.Text = "-"; labelProcessDataInP3Value6.Text = "-";
                                    labelProcessDataInP3Value7.Text = "-"; labelProcessDataInP3Value8.Text = "-";
                                }));
                            }
                            catch
                            {
                            }

                        }
                    }
                }
                catch
                {
                }
                #endregion
            }
            else if (port == 3)
            {    
                #region Port 4
                // Port 3 drives the P4 controls. Exceptions here are caught as Exception, which
                // for ordinary managed exceptions behaves like the bare catch of the other blocks.
                try
                {
                    // Operate state for the fourth port selects IODD decoding.
                    if (true == _portStates[port].operate)
                    {
                        // An LT-marked port 4 only has its LT state label updated.
                        if (true == _LTSelected[port])
                        {
                            // Queued on the UI thread; sets OPERATE text and the pale green
                            // background.
                            labelLTOStateP4.BeginInvoke((Action)(() => {
                                labelLTOStateP4.Text = "OPERATE";
                                labelLTOStateP4.BackColor = Color.FromArgb(216, 255, 216);
                                labelLTOStateP4.Invalidate();
                            }));

                            // Leaves the callback before any P4 process-data label is touched.
                            return;
                        }
                        else
                        {
                            // Hex text for P4, built byte by byte in the same "0xNN " form as the
                            // other ports.
                            string sdata = "";
                            for (int i = 0; i < pdin.Length; i++)
                            {
                                sdata += "0x" + pdin[i].ToString("X2") + " ";
                                // For P4, nChars is computed inside the loop, once per byte, from
                                // the current panel and label geometry. While those sizes stay the
                                // same, every pass yields the same value as computing it once.
                                int nChars = (panelPDIN4.Size.Width - labelProcessDataInP4.Location.X) / 40;
                                // With nChars 6 and a 7-byte frame, a break follows index 6 only,
                                // which leaves a newline after the last byte.
                                if (i != 0)
                                    if (i % nChars == 0)
                                    {

                                        sdata += "\n";

                                    }
                            }
                            // Repaint request for the P4 group box.
                            groupBoxProcessDataP4.BeginInvoke((Action)(() => { groupBoxProcessDataP4.Invalidate();}));

                            //display result
                            int numVal = _pdCollection[3];
                            // A negative selection for port 4 is clamped to 0.
                            if (numVal < 0)
                                numVal = 0;

                            // Port 4's variant index must be below the number of variants in
                            // deviceSelectorP4.
                            if (deviceSelectorP4.Process_Data_Collection.processdata.Count > numVal)
                            {
                                // A variant without input data leaves the P4 labels alone.
                                if (null != deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain)
                                {
                                    // Complex input is shown per record item; anything else as one
                                    // value.
                                    if (E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX == deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.datatype)
                                    {

                                        // Only record-type complex input is expanded into rows.
                                        if (E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT == deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.complexdatatype)
                                        {
                                            // Each item is decoded and posted on its own. Item
                                            // index 0 lands in row 1, index 7 in row 8.
                                            for (int rowNum = 0; rowNum < deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item.Count; rowNum++)
                                            {

                                                string svalue = "-";


                                                // The item's type and bit offset locate and
                                                // interpret its bits within pdin.
                                                SimpleDatatypeT_t s_datatype = deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].simpledatatype;
                                                ushort bitoffset = deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].bitoffset;

                                                // Decodes the item from the full frame.
                                                svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(s_datatype, (byte[])pdin, bitoffset);
                                                // Boolean "0" becomes false; any other text, true.
                                                if (s_datatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                                {
                                                    if (svalue == "0")
                                                        svalue = "false";
                                                    else
                                                        svalue = "true";
                                                }

                                                // Guards posting the update only.
                                                try
                                                {
                                                    // Row number fixed per iteration for the queued
                                                    // lambda.
                                                    int row = rowNum + 1;
                                                    groupBoxProcessDataP4.BeginInvoke((Action)(() =>
                                                        {
                                                            {
                                                                // P4 rows 1 to 4 show values only. Rows 5 to 8 also
                                                                // show names taken from record_item[4] through
                                                                // record_item[7].
                                                                switch (row)
                                                                {
                                                                    case (1):
                                                                        {
                                                                            labelProcessDataInP4Value1.Text = svalue; break;
                                                                        }
                                                                    case (2):
                                                                        {
                                                                            labelProcessDataInP4Value2.Text = svalue; break;
                                                                        }
                                                                    case (3):
                                                                        {
                                                                            labelProcessDataInP4Value3.Text = svalue; break;
                                                                        }
                                                                    case (4):
                                                                        {
                                                                            labelProcessDataInP4Value4.Text = svalue; break;
                                                                        }
                                                                    case (5):
                                                                        {
                                                                            labelProcessDataInP4Name5.Text = deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[4].name.name;
                                                                            labelProcessDataInP4Value5.Text = svalue; break;
                                                                        }
                                                                    case (6):
                                                                        {
                                                                            labelProcessDataInP4Name6.Text = deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[5].name.name;
                                                                            labelProcessDataInP4Value6.Text = svalue; break;
                                                                        }
                                                                    case (7):
                                                                        {
                                                                            labelProcessDataInP4Name7.Text = deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[6].name.name;
                                                                            labelProcessDataInP4Value7.Text = svalue; break;
                                                                        }
                                                                    case (8):
                                                                        {
                                                                            labelProcessDataInP4Name8.Text = deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[7].name.name;
                                                                            labelProcessDataInP4Value8.Text = svalue; break;
                                                                        }

                                                                }
                                                            }
                                                        }));


                                                }
                                                catch
                                                {
                                                    
                                                }







                                            }

                                        }
                                    }
                                    else //simple data type
                                    {
                                        //access th data and print data
                                        string svalue = "-";

                                        // Simple input for port 4 is decoded as one value from bit
                                        // 0.
                                        svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet, (byte[])pdin, 0);
                                        // Boolean text mapped as elsewhere: "0" to false, the rest
                                        // to true.
                                        if (deviceSelectorP4.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                        {
                                            if (svalue == "0")
                                                svalue = "false";
                                            else
                                                svalue = "true";
                                        }
                                        // Guards only the BeginInvoke call.
                                        try
                                        {


                                            // Row 1's value gets the decoded text and rows 2 to 8
                                            // are reset to "-". Name labels are left as they were.
                                            groupBoxProcessDataP4.BeginInvoke((Action)(() =>
                                            {
                                                {

                                                    labelProcessDataInP4Value1.Text = svalue;


                                                    labelProcessDataInP4Value2.Text = "-";
                                                    labelProcessDataInP4Value3.Text = "-";
                                                    labelProcessDataInP4Value4.Text = "-";
                                                    labelProcessDataInP4Value5.Text = "-";
                                                    labelProcessDataInP4Value6.Text = "-";
                                                    labelProcessDataInP4Value7.Text = "-";
                                                    labelProcessDataInP4Value8.Text = "-";

                                                }
                                            }));
                                            

                                        }
                                        catch
                                        {

                                        }



                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        
                        // The SIO display for port 4 requires both SIO flags for index 3.
                        if ((true == _pdInSIOEnabled[port]) && (true == _pdInSIOOn[port]))
                        {
                            // data will be interpretet as byte[]

                            try { 
                                // Row 1 shows PD-In and the byte count; all other P4 labels show
                                // "-".
                                groupBoxProcessDataP4.BeginInvoke((Action)(() => { 
                                    labelProcessDataInP4Name1.Text = "PD-In";
                                    labelProcessDataInP4Name2.Text = "-"; labelProcessDataInP4Name2.Text = "-"; labelProcessDataInP4Name3.Text = "-";
                                    labelProcessDataInP4Name4.Text = "-"; labelProcessDataInP4Name5.Text = "-"; labelProcessDataInP4Name6.Text = "-";
                                    labelProcessDataInP4Name7.Text = "-"; labelProcessDataInP4Name8.Text = "-";

                                    labelProcessDataInP4Value1.Text = pdin.Length.ToString();
                                    labelProcessDataInP4Value2.Text = "-"; labelProcessDataInP4Value3.Text = "-";
                                    labelProcessDataInP4Value4.Text = "-"; labelProcessDataInP4Value5.Text = "-"; labelProcessDataInP4Value6.Text = "-";
                                    labelProcessDataInP4Value7.Text = "-"; labelProcessDataInP4Value8.Text = "-";
                                }));
                            }
                            catch
                            {
                            }

                        }
                    }
                }
                catch (Exception)
                {
                }

                #endregion
            }
            else if (port == 4)
            {    
                #region Port 5
                // Port 4 drives the P5 controls, following the same sequence as the blocks above.
                try
                {
                    // The fifth port's operate flag selects decoding.
                    if (true == _portStates[port].operate)
                    {
                        // An LT-marked port 5 only gets its LT state label set.
                        if (true == _LTSelected[port])
                        {
                            // Marks P5 as OPERATE on the UI thread with the pale green background.
                            labelLTOStateP5.BeginInvoke((Action)(() => {
                                labelLTOStateP5.Text = "OPERATE";
                                labelLTOStateP5.BackColor = Color.FromArgb(216, 255, 216);
                                labelLTOStateP5.Invalidate();
                            }));

                            // Nothing else is done for an LT-marked port 5.
                            return;
                        }
                        else
                        {
                            // Hex text for P5, built one byte at a time.
                            string sdata = "";
                            for (int i = 0; i < pdin.Length; i++)
                            {
                                // Port 5 formats bytes with "X", which uses only as many hex
                                // digits as the value needs. So 5 becomes "0x5 " while 200 becomes
                                // "0xC8 ".
                                sdata += "0x" + pdin[i].ToString("X") + " ";
                                // nChars is recomputed per byte here as well, using the P5 panel
                                // width and label position.
                                int nChars = (panelPDIN5.Size.Width - labelProcessDataInP5.Location.X) / 40;
                                // With nChars 4, breaks follow indices 4 and 8, so a 10-byte frame
                                // splits into lines of 5, 4 and 1 bytes.
                                if (i != 0)
                                    if (i % nChars == 0)
                                    {

                                        sdata += "\n";

                                    }
                            }
                            // Repaint request for the P5 group box.
                            groupBoxProcessDataP5.BeginInvoke((Action)(() => { groupBoxProcessDataP5.Invalidate();}));

                            //display result
                            int numVal = _pdCollection[4];
                            // A negative selection for port 5 is clamped to the first variant.
                            if (numVal < 0)
                                numVal = 0;

                            // The variant index must be below deviceSelectorP5's variant count.
                            if (deviceSelectorP5.Process_Data_Collection.processdata.Count > numVal)
                            {
                                // A variant without an input description is skipped.
                                if (null != deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain)
                                {
                                    // Complex input is split into rows; simple input is shown as
                                    // one value.
                                    if (E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX == deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.datatype)
                                    {

                                        // Only records are expanded. Other complex kinds leave P5
                                        // unchanged.
                                        if (E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT == deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.complexdatatype)
                                        {
                                            // Item rowNum goes to P5 row rowNum + 1. Items beyond
                                            // the eighth match no case below.
                                            for (int rowNum = 0; rowNum < deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item.Count; rowNum++)
                                            {

                                                string svalue = "-";


                                                // Simple type and bit offset of this item.
                                                SimpleDatatypeT_t s_datatype = deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].simpledatatype;
                                                ushort bitoffset = deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].bitoffset;

                                                // Decodes this item from pdin at its bit offset.
                                                svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(s_datatype, (byte[])pdin, bitoffset);
                                                // Boolean items show false for "0" and true
                                                // otherwise.
                                                if (s_datatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                                {
                                                    if (svalue == "0")
                                                        svalue = "false";
                                                    else
                                                        svalue = "true";
                                                }

                                                // Only the queuing is inside this try.
                                                try
                                                {
                                                    // Captured row number for this item's lambda.
                                                    int row = rowNum + 1;
                                                    groupBoxProcessDataP5.BeginInvoke((Action)(() =>
                                                        {
                                                            {
                                                                // P5 rows 1 to 4 update values only. Rows 5 to 8
                                                                // update names and values, e.g. row 5 from
                                                                // record_item[4].
                                                                switch (row)
                                                                {
                                                                    case (1):
                                                                        {
                                                                            labelProcessDataInP5Value1.Text = svalue; break;
                                                                        }
                                                                    case (2):
                                                                        {
                                                                            labelProcessDataInP5Value2.Text = svalue; break;
                                                                        }
                                                                    case (3):
                                                                        {
                                                                            labelProcessDataInP5Value3.Text = svalue; break;
                                                                        }
                                                                    case (4):
                                                                        {
                                                                            labelProcessDataInP5Value4.Text = svalue; break;
                                                                        }
                                                                    case (5):
                                                                        {
                                                                            labelProcessDataInP5Name5.Text = deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[4].name.name;
                                                                            labelProcessDataInP5Value5.Text = svalue; break;
                                                                        }
                                                                    case (6):
                                                                        {
                                                                            labelProcessDataInP5Name6.Text = deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[5].name.name;
                                                                            labelProcessDataInP5Value6.Text = svalue; break;
                                                                        }
                                                                    case (7):
                                                                        {
                                                                            labelProcessDataInP5Name7.Text = deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[6].name.name;
                                                                            labelProcessDataInP5Value7.Text = svalue; break;
                                                                        }
                                                                    case (8):
                                                                        {
                                                                            labelProcessDataInP5Name8.Text = deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[7].name.name;
                                                                            labelProcessDataInP5Value8.Text = svalue; break;
                                                                        }

                                                                }
                                                            }
                                                        }));

                                                }
                                                catch
                                                {
                                                }
                                            }

                                        }
                                    }
                                    else //simple data type
                                    {
                                        //access th data and print data
                                        string svalue = "-";

                                        // Simple input for port 5 is read as one value from bit 0.
                                        svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet, (byte[])pdin, 0);
                                        // Boolean text converted as in the record rows.
                                        if (deviceSelectorP5.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                        {
                                            if (svalue == "0")
                                                svalue = "false";
                                            else
                                                svalue = "true";
                                        }
                                        // Guards the BeginInvoke call only.
                                        try
                                        {
                                            // Row 1's value shows the decoded text, rows 2 to 8
                                            // show "-", and names are untouched.
                                            groupBoxProcessDataP5.BeginInvoke((Action)(() =>
                                            {
                                                {
                                                    labelProcessDataInP5Value1.Text = svalue;


                                                    labelProcessDataInP5Value2.Text = "-";
                                                    labelProcessDataInP5Value3.Text = "-";
                                                    labelProcessDataInP5Value4.Text = "-";
                                                    labelProcessDataInP5Value5.Text = "-";
                                                    labelProcessDataInP5Value6.Text = "-";
                                                    labelProcessDataInP5Value7.Text = "-";
                                                    labelProcessDataInP5Value8.Text = "-";

                                                }
                                            }));
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        
                        // The SIO display for port 5 requires both flags at index 4.
                        if ((true == _pdInSIOEnabled[port]) && (true == _pdInSIOOn[port]))
                        {
                            // data will be interpretet as byte[]

                            try { 
                                // Row 1 shows PD-In with the byte count; everything else on P5 is
                                // "-".
                                groupBoxProcessDataP5.BeginInvoke((Action)(() => { 
                                    labelProcessDataInP5Name1.Text = "PD-In";
                                    labelProcessDataInP5Name2.Text = "-"; labelProcessDataInP5Name2.Text = "-"; labelProcessDataInP5Name3.Text = "-";
                                    labelProcessDataInP5Name4.Text = "-"; labelProcessDataInP5Name5.Text = "-"; labelProcessDataInP5Name6.Text = "-";
                                    labelProcessDataInP5Name7.Text = "-"; labelProcessDataInP5Name8.Text = "-";

                                    labelProcessDataInP5Value1.Text = pdin.Length.ToString();
                                    labelProcessDataInP5Value2.Text = "-"; labelProcessDataInP5Value3.Text = "-";
                                    labelProcessDataInP5Value4.Text = "-"; labelProcessDataInP5Value5.Text = "-"; labelProcessDataInP5Value6.Text = "-";
                                    labelProcessDataInP5Value7.Text = "-"; labelProcessDataInP5Value8.Text = "-";
                                }));
                            }
                            catch
                            {
                            }

                        }
                    }
                }
                catch
                {
                }
                #endregion
            }
            else if (port == 5)
            {    
                #region Port 6
                // Port 5 drives the P6 controls, with nChars computed once before the loop as for
                // ports 1 to 3.
                try
                {
                    // The sixth port's operate flag selects IODD decoding.
                    if (true == _portStates[port].operate)
                    {
                        // For an LT-marked port 6, only the LT state label changes.
                        if (true == _LTSelected[port])
                        {
                            // Sets OPERATE and the pale green background on the UI thread.
                            labelLTOStateP6.BeginInvoke((Action)(() => {
                                labelLTOStateP6.Text = "OPERATE";
                                labelLTOStateP6.BackColor = Color.FromArgb(216, 255, 216);
                                labelLTOStateP6.Invalidate();
                            }));

                            // Returns before any P6 process-data label is touched.
                            return;
                        }
                        else
                        {
                            string sdata = "";
                            // Bytes per line for P6. For example, width 300 and label X 20 give
                            // 280 / 40 = 7.
                            int nChars = (panelPDIN6.Size.Width - labelProcessDataInP6.Location.X) / 40;
                            for (int i = 0; i < pdin.Length; i++)
                            {
                                sdata += "0x" + pdin[i].ToString("X2") + " ";
                                // With nChars 7, breaks follow indices 7, 14 and so on, so the
                                // first line holds 8 bytes.
                                if (i != 0)
                                    if (i % nChars == 0)
                                    {

                                        sdata += "\n";

                                    }
                            }
                            // Repaint request for the P6 group box.
                            groupBoxProcessDataP6.BeginInvoke((Action)(() => { groupBoxProcessDataP6.Invalidate();}));
                            //display result
                            int numVal = _pdCollection[5];
                            // A negative selection for port 6 becomes 0.
                            if (numVal < 0)
                                numVal = 0;

                            // The variant must exist in deviceSelectorP6's list.
                            if (deviceSelectorP6.Process_Data_Collection.processdata.Count > numVal)
                            {
                                // A variant without input data is skipped.
                                if (null != deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain)
                                {
                                    // Record rows for complex input, one value for simple input.
                                    if (E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX == deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.datatype)
                                    {

                                        // Only records are shown row by row.
                                        if (E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT == deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.complexdatatype)
                                        {
                                            // Each of the first eight items fills one P6 row, in
                                            // list order.
                                            for (int rowNum = 0; rowNum < deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item.Count; rowNum++)
                                            {

                                                string svalue = "-";


                                                // This item's simple type and bit offset.
                                                SimpleDatatypeT_t s_datatype = deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].simpledatatype;
                                                ushort bitoffset = deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].bitoffset;

                                                // Decodes the item at its offset within pdin.
                                                svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(s_datatype, (byte[])pdin, bitoffset);
                                                // Boolean "0" shows as false, anything else as true.
                                                if (s_datatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                                {
                                                    if (svalue == "0")
                                                        svalue = "false";
                                                    else
                                                        svalue = "true";
                                                }

                                                // Guards queuing only; exceptions inside the lambda
                                                // are not caught here.
                                                try
                                                {
                                                    // Captured per iteration for this item's row.
                                                    int row = rowNum + 1;
                                                    groupBoxProcessDataP6.BeginInvoke((Action)(() =>
                                                        {
                                                            {
                                                                // P6 rows 1 to 4 receive values only. Rows 5 to 8
                                                                // receive names from record_item[4] to
                                                                // record_item[7] as well.
                                                                switch (row)
                                                                {
                                                                    case (1):
                                                                        {
                                                                            labelProcessDataInP6Value1.Text = svalue; break;
                                                                        }
                                                                    case (2):
                                                                        {
                                                                            labelProcessDataInP6Value2.Text = svalue; break;
                                                                        }
                                                                    case (3):
                                                                        {
                                                                            labelProcessDataInP6Value3.Text = svalue; break;
                                                                        }
                                                                    case (4):
                                                                        {
                                                                            labelProcessDataInP6Value4.Text = svalue; break;
                                                                        }
                                                                    case (5):
                                                                        {
                                                                            labelProcessDataInP6Name5.Text = deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[4].name.name;
                                                                            labelProcessDataInP6Value5.Text = svalue; break;
                                                                        }
                                                                    case (6):
                                                                        {
                                                                            labelProcessDataInP6Name6.Text = deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[5].name.name;
                                                                            labelProcessDataInP6Value6.Text = svalue; break;
                                                                        }
                                                                    case (7):
                                                                        {
                                                                            labelProcessDataInP6Name7.Text = deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[6].name.name;
                                                                            labelProcessDataInP6Value7.Text = svalue; break;
                                                                        }
                                                                    case (8):
                                                                        {
                                                                            labelProcessDataInP6Name8.Text = deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[7].name.name;
                                                                            labelProcessDataInP6Value8.Text = svalue; break;
                                                                        }

                                                                }
                                                            }
                                                        }));


                                                }
                                                catch
                                                {
                                                }
                                            }

                                        }
                                    }
                                    else //simple data type
                                    {
                                        //access th data and print data
                                        string svalue = "-";

                                        // Simple input for port 6 is decoded from bit 0.
                                        svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet, (byte[])pdin, 0);
                                        // Boolean text converted the same way.
                                        if (deviceSelectorP6.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                        {
                                            if (svalue == "0")
                                                svalue = "false";
                                            else
                                                svalue = "true";
                                        }
                                        // Guards the posting of the update.
                                        try
                                        {


                                            // Writes the value to row 1 and "-" to rows 2 to 8,
                                            // without changing any name label.
                                            groupBoxProcessDataP6.BeginInvoke((Action)(() =>
                                            {
                                                {

                                                    labelProcessDataInP6Value1.Text = svalue;


                                                    labelProcessDataInP6Value2.Text = "-";
                                                    labelProcessDataInP6Value3.Text = "-";
                                                    labelProcessDataInP6Value4.Text = "-";
                                                    labelProcessDataInP6Value5.Text = "-";
                                                    labelProcessDataInP6Value6.Text = "-";
                                                    labelProcessDataInP6Value7.Text = "-";
                                                    labelProcessDataInP6Value8.Text = "-";

                                                }
                                            }));
                                            

                                        }
                                        catch
                                        {
                                        }

                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        
                        // SIO output for port 6 needs both flags at index 5.
                        if ((true == _pdInSIOEnabled[port]) && (true == _pdInSIOOn[port]))
                        {
                            // data will be interpretet as byte[]

                            try { 
                                // Row 1 shows PD-In and the byte count; other P6 labels become
                                // "-".
                                groupBoxProcessDataP6.BeginInvoke((Action)(() => { 
                                    labelProcessDataInP6Name1.Text = "PD-In";
                                    labelProcessDataInP6Name2.Text = "-"; labelProcessDataInP6Name2.Text = "-"; labelProcessDataInP6Name3.Text = "-";
                                    labelProcessDataInP6Name4.Text = "-"; labelProcessDataInP6Name5.Text = "-"; labelProcessDataInP6Name6.Text = "-";
                                    labelProcessDataInP6Name7.Text = "-"; labelProcessDataInP6Name8.Text = "-";

                                    labelProcessDataInP6Value1.Text = pdin.Length.ToString();
                                    labelProcessDataInP6Value2.Text = "-"; labelProcessDataInP6Value3.Text = "-";
                                    labelProcessDataInP6Value4.Text = "-"; labelProcessDataInP6Value5.Text = "-"; labelProcessDataInP6Value6.Text = "-";
                                    labelProcessDataInP6Value7.Text = "-"; labelProcessDataInP6Value8.Text = "-";
                                }));
                            }
                            catch
                            {
                            }

                        }
                    }
                }
                catch
                {
                }
                #endregion
            }
            else if (port == 6)
            {
                #region Port 7
                // Port 6 drives the P7 controls in the same pattern.
                try
                {
                    // The seventh port's operate flag selects decoding.
                    if (true == _portStates[port].operate)
                    {
                        // An LT-marked port 7 only updates its LT state label.
                        if (true == _LTSelected[port])
                        {
                            // OPERATE text and pale green background, posted to the UI thread.
                            labelLTOStateP7.BeginInvoke((Action)(() => {
                                labelLTOStateP7.Text = "OPERATE";
                                labelLTOStateP7.BackColor = Color.FromArgb(216, 255, 216);
                                labelLTOStateP7.Invalidate();
                            }));

                            // Skips all decoding for an LT-marked port 7.
                            return;
                        }
                        else
                        {
                            string sdata = "";
                            // Bytes per hex line for P7. Width 620 and label X 100 give 520 / 40 =
                            // 13.
                            int nChars = (panelPDIN7.Size.Width - labelProcessDataInP7.Location.X) / 40;
                            for (int i = 0; i < pdin.Length; i++)
                            {
                                sdata += "0x" + pdin[i].ToString("X2") + " ";
                                // With nChars 13, the first line holds indices 0 to 13, i.e. 14
                                // bytes.
                                if (i != 0)
                                    if (i % nChars == 0)
                                    {

                                        sdata += "\n";

                                    }
                            }
                            // Repaint request for the P7 group box.
                            groupBoxProcessDataP7.BeginInvoke((Action)(() => { groupBoxProcessDataP7.Invalidate();}));
                            //display result
                            int numVal = _pdCollection[6];
                            // A negative selection for port 7 is clamped to 0.
                            if (numVal < 0)
                                numVal = 0;

                            // The variant index must be below deviceSelectorP7's variant count.
                            if (deviceSelectorP7.Process_Data_Collection.processdata.Count > numVal)
                            {
                                // A variant without input data is skipped.
                                if (null != deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain)
                                {
                                    // Complex input becomes rows; simple input one value.
                                    if (E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX == deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.datatype)
                                    {

                                        // Only records are expanded into P7 rows.
                                        if (E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT == deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.complexdatatype)
                                        {
                                            // Item n maps to P7 row n + 1. Later items find no
                                            // matching case.
                                            for (int rowNum = 0; rowNum < deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item.Count; rowNum++)
                                            {

                                                string svalue = "-";


                                                // Type and bit offset for this record item.
                                                SimpleDatatypeT_t s_datatype = deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].simpledatatype;
                                                ushort bitoffset = deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].bitoffset;

                                                // Decodes this item from pdin.
                                                svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(s_datatype, (byte[])pdin, bitoffset);
                                                // Boolean text "0" gives false, other text true.
                                                if (s_datatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                                {
                                                    if (svalue == "0")
                                                        svalue = "false";
                                                    else
                                                        svalue = "true";
                                                }

                                                // Guards posting only.
                                                try
                                                {
                                                    // Row captured per iteration.
                                                    int row = rowNum + 1;
                                                    groupBoxProcessDataP7.BeginInvoke((Action)(() =>
                                                        {
                                                            {
                                                                // P7 rows 1 to 4 set values only; rows 5 to 8 set
                                                                // both the name and the value.
                                                                switch (row)
                                                                {
                                                                    case (1):
                                                                        {
                                                                            labelProcessDataInP7Value1.Text = svalue; break;
                                                                        }
                                                                    case (2):
                                                                        {
                                                                            labelProcessDataInP7Value2.Text = svalue; break;
                                                                        }
                                                                    case (3):
                                                                        {
                                                                            labelProcessDataInP7Value3.Text = svalue; break;
                                                                        }
                                                                    case (4):
                                                                        {
                                                                            labelProcessDataInP7Value4.Text = svalue; break;
                                                                        }
                                                                    case (5):
                                                                        {
                                                                            labelProcessDataInP7Name5.Text = deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[4].name.name;
                                                                            labelProcessDataInP7Value5.Text = svalue; break;
                                                                        }
                                                                    case (6):
                                                                        {
                                                                            labelProcessDataInP7Name6.Text = deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[5].name.name;
                                                                            labelProcessDataInP7Value6.Text = svalue; break;
                                                                        }
                                                                    case (7):
                                                                        {
                                                                            labelProcessDataInP7Name7.Text = deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[6].name.name;
                                                                            labelProcessDataInP7Value7.Text = svalue; break;
                                                                        }
                                                                    case (8):
                                                                        {
                                                                            labelProcessDataInP7Name8.Text = deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[7].name.name;
                                                                            labelProcessDataInP7Value8.Text = svalue; break;
                                                                        }

                                                                }
                                                            }
                                                        }));


                                                }
                                                catch
                                                {
                                                }
                                            }

                                        }
                                    }
                                    else //simple data type
                                    {
                                        //access th data and print data
                                        string svalue = "-";

                                        // Simple input for port 7 is decoded from bit 0.
                                        svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet, (byte[])pdin, 0);
                                        // Boolean mapping as above.
                                        if (deviceSelectorP7.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                        {
                                            if (svalue == "0")
                                                svalue = "false";
                                            else
                                                svalue = "true";
                                        }
                                        // Guards posting only.
                                        try
                                        {


                                            // Row 1 value gets the decoded text and rows 2 to 8
                                            // get "-". Names stay unchanged.
                                            groupBoxProcessDataP7.BeginInvoke((Action)(() =>
                                            {
                                                {

                                                    labelProcessDataInP7Value1.Text = svalue;


                                                    labelProcessDataInP7Value2.Text = "-";
                                                    labelProcessDataInP7Value3.Text = "-";
                                                    labelProcessDataInP7Value4.Text = "-";
                                                    labelProcessDataInP7Value5.Text = "-";
                                                    labelProcessDataInP7Value6.Text = "-";
                                                    labelProcessDataInP7Value7.Text = "-";
                                                    labelProcessDataInP7Value8.Text = "-";

                                                }
                                            }));

                                        }
                                        catch
                                        {
                                        }

                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        
                        // The SIO display for port 7 needs both flags at index 6.
                        if ((true == _pdInSIOEnabled[port]) && (true == _pdInSIOOn[port]))
                        {
                            // data will be interpretet as byte[]

                            try { 
                                // Row 1 shows PD-In with the byte count; all other P7 labels show
                                // "-".
                                groupBoxProcessDataP7.BeginInvoke((Action)(() => { 
                                    labelProcessDataInP7Name1.Text = "PD-In";
                                    labelProcessDataInP7Name2.Text = "-"; labelProcessDataInP7Name2.Text = "-"; labelProcessDataInP7Name3.Text = "-";
                                    labelProcessDataInP7Name4.Text = "-"; labelProcessDataInP7Name5.Text = "-"; labelProcessDataInP7Name6.Text = "-";
                                    labelProcessDataInP7Name7.Text = "-"; labelProcessDataInP7Name8.Text = "-";

                                    labelProcessDataInP7Value1.Text = pdin.Length.ToString();
                                    labelProcessDataInP7Value2.Text = "-"; labelProcessDataInP7Value3.Text = "-";
                                    labelProcessDataInP7Value4.Text = "-"; labelProcessDataInP7Value5.Text = "-"; labelProcessDataInP7Value6.Text = "-";
                                    labelProcessDataInP7Value7.Text = "-"; labelProcessDataInP7Value8.Text = "-";
                                }));
                            }
                            catch
                            {
                            }

                        }
                    }
                }
                catch
                {
                }
                #endregion
            }
            else if (port == 7)
            {
                #region Port 8
                // Port 7 drives the P8 controls, the last branch of the chain.
                try
                {
                    // The eighth port's operate flag selects decoding.
                    if (true == _portStates[port].operate)
                    {
                        // An LT-marked port 8 only updates its LT state label.
                        if (true == _LTSelected[port])
                        {
                            // OPERATE text and pale green background on the UI thread.
                            labelLTOStateP8.BeginInvoke((Action)(() => {
                                labelLTOStateP8.Text = "OPERATE";
                                labelLTOStateP8.BackColor = Color.FromArgb(216, 255, 216);
                                labelLTOStateP8.Invalidate();
                            }));

                            // Returns without touching any P8 process-data label.
                            return;
                        }
                        else
                        {
                            string sdata = "";
                            // Bytes per hex line for P8. Width 260 and label X 60 give 200 / 40 =
                            // 5.
                            int nChars = (panelPDIN8.Size.Width - labelProcessDataInP8.Location.X) / 40;
                            for (int i = 0; i < pdin.Length; i++)
                            {
                                sdata += "0x" + pdin[i].ToString("X2") + " ";
                                // With nChars 5, breaks follow indices 5, 10 and so on, so a
                                // 12-byte frame gives lines of 6, 5 and 1 bytes.
                                if (i != 0)
                                    if (i % nChars == 0)
                                    {

                                        sdata += "\n";

                                    }
                            }
                            // Repaint request for the P8 group box.
                            groupBoxProcessDataP8.BeginInvoke((Action)(() => { groupBoxProcessDataP8.Invalidate();}));
                            //display result
                            int numVal = _pdCollection[7];
                            // Same clamp, written with braces: a selection of -3 becomes 0.
                            if (numVal < 0)
                            {
                                numVal = 0;
                            }
                            // The variant index must be below deviceSelectorP8's variant count.
                            if (deviceSelectorP8.Process_Data_Collection.processdata.Count > numVal)
                            {
                                // A variant without input data is skipped.
                                if (null != deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain)
                                {
                                    // Complex input becomes rows; simple input one value.
                                    if (E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX == deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.datatype)
                                    {

                                        // Only records are expanded into P8 rows.
                                        if (E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT == deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.complexdatatype)
                                        {
                                            // Item n maps to P8 row n + 1, up to row 8.
                                            for (int rowNum = 0; rowNum < deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item.Count; rowNum++)
                                            {

                                                string svalue = "-";


                                                // This item's simple type and bit offset.
                                                SimpleDatatypeT_t s_datatype = deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].simpledatatype;
                                                ushort bitoffset = deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[rowNum].bitoffset;

                                                // Decodes this item at its offset within pdin.
                                                svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(s_datatype, (byte[])pdin, bitoffset);
                                                // Boolean "0" shows as false, anything else as true.
                                                if (s_datatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                                {
                                                    if (svalue == "0")
                                                        svalue = "false";
                                                    else
                                                        svalue = "true";
                                                }

                                                // Guards posting only.
                                                try
                                                {
                                                    // Row captured per iteration for the lambda.
                                                    int row = rowNum + 1;
                                                    groupBoxProcessDataP8.BeginInvoke((Action)(() =>
                                                        {
                                                            {
                                                                // P8 rows 1 to 4 set values only; rows 5 to 8 also
                                                                // set names from record_item[4] to record_item[7].
                                                                switch (row)
                                                                {
                                                                    case (1):
                                                                        {
                                                                            labelProcessDataInP8Value1.Text = svalue; break;
                                                                        }
                                                                    case (2):
                                                                        {
                                                                            labelProcessDataInP8Value2.Text = svalue; break;
                                                                        }
                                                                    case (3):
                                                                        {
                                                                            labelProcessDataInP8Value3.Text = svalue; break;
                                                                        }
                                                                    case (4):
                                                                        {
                                                                            labelProcessDataInP8Value4.Text = svalue; break;
                                                                        }
                                                                    case (5):
                                                                        {
                                                                            labelProcessDataInP8Name5.Text = deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[4].name.name;
                                                                            labelProcessDataInP8Value5.Text = svalue; break;
                                                                        }
                                                                    case (6):
                                                                        {
                                                                            labelProcessDataInP8Name6.Text = deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[5].name.name;
                                                                            labelProcessDataInP8Value6.Text = svalue; break;
                                                                        }
                                                                    case (7):
                                                                        {
                                                                            labelProcessDataInP8Name7.Text = deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[6].name.name;
                                                                            labelProcessDataInP8Value7.Text = svalue; break;
                                                                        }
                                                                    case (8):
                                                                        {
                                                                            labelProcessDataInP8Name8.Text = deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.complexdatatypet.recordt.record_item[7].name.name;
                                                                            labelProcessDataInP8Value8.Text = svalue; break;
                                                                        }

                                                                }
                                                            }
                                                        }));


                                                }
                                                catch
                                                {
                                                }
                                            }

                                        }
                                    }
                                    else //simple data type
                                    {
                                        //access th data and print data
                                        string svalue = "-";

                                        // Simple input for port 8 is decoded from bit 0.
                                        svalue = IODD_PARSER_V2.IODD_PARSER_V2.GetProcessDataRecordFromComplexRaw(deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet, (byte[])pdin, 0);
                                        // Boolean mapping as in the record rows.
                                        if (deviceSelectorP8.Process_Data_Collection.processdata[numVal].processdatain.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                                        {
                                            if (svalue == "0")
                                                svalue = "false";
                                            else
                                                svalue = "true";
                                        }
                                        // Guards posting only.
                                        try
                                        {


                                            // Row 1 value shows the decoded text and rows 2 to 8
                                            // show "-". Name labels are left unchanged.
                                            groupBoxProcessDataP8.BeginInvoke((Action)(() =>
                                            {
                                                {
                                                    labelProcessDataInP8Value1.Text = svalue;


                                                    labelProcessDataInP8Value2.Text = "-";
                                                    labelProcessDataInP8Value3.Text = "-";
                                                    labelProcessDataInP8Value4.Text = "-";
                                                    labelProcessDataInP8Value5.Text = "-";
                                                    labelProcessDataInP8Value6.Text = "-";
                                                    labelProcessDataInP8Value7.Text = "-";
                                                    labelProcessDataInP8Value8.Text = "-";

                                                }
                                            }));
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        
                        // The SIO display for port 8 needs both flags at index 7.
                        if ((true == _pdInSIOEnabled[port]) && (true == _pdInSIOOn[port]))
                        {
                            // data will be interpretet as byte[]

                            try { 
                                // Row 1 shows PD-In and the byte count; all other P8 labels show
                                // "-".
                                groupBoxProcessDataP8.BeginInvoke((Action)(() => { 
                                    labelProcessDataInP8Name1.Text = "PD-In";
                                    labelProcessDataInP8Name2.Text = "-"; labelProcessDataInP8Name2.Text = "-"; labelProcessDataInP8Name3.Text = "-";
                                    labelProcessDataInP8Name4.Text = "-"; labelProcessDataInP8Name5.Text = "-"; labelProcessDataInP8Name6.Text = "-";
                                    labelProcessDataInP8Name7.Text = "-"; labelProcessDataInP8Name8.Text = "-";

                                    labelProcessDataInP8Value1.Text = pdin.Length.ToString();
                                    labelProcessDataInP8Value2.Text = "-"; labelProcessDataInP8Value3.Text = "-";
                                    labelProcessDataInP8Value4.Text = "-"; labelProcessDataInP8Value5.Text = "-"; labelProcessDataInP8Value6.Text = "-";
                                    labelProcessDataInP8Value7.Text = "-"; labelProcessDataInP8Value8.Text = "-";
                                }));
                            }
                            catch
                            {
                            }

                        }
                    }
                }
                catch
                {
                }
                #endregion
            }
            
        }
            
        #endregion
    }
}

/*
 * Refills a port's process-data grid from the process data entry chosen in that port's combo box.
 * There are four methods, one per port, with identical steps and their own controls and array
 * slots. Each method clears its grid and records the chosen index in _pdCollection. It then lists
 * the input side as read-only name rows and the output side as name/value rows. When the entry has
 * input data, the port's _pdVisualisation slot gets a new VisualizationObject built from it, after
 * the previous object is flagged PDValid = false, and the plot button is enabled.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using IODD_PARSER_V2;
using ObdaNia;
using System.Windows.Forms.DataVisualization.Charting;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Port 1 fill: grid dataGridViewPDInP1, combo comboBoxPDCollectionP1, device
        /// deviceSelectorP1, and slot 0 of _pdCollection and _pdVisualisation. Every row added has
        /// three cells: a name, a value, and a third cell set to "-". The input block is written
        /// before the output block, so input rows come first.
        /// </summary>
        private void selectPDCollectionP1()
        {
             // One bold style is built per call and shared by the "Process data input" and
             // "Process data output" header rows, so headers stand apart from item rows.
             DataGridViewCellStyle cs = new DataGridViewCellStyle();
              cs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

            // Clearing first means that picking an entry, even the same one again, rebuilds the
            // listing instead of appending to the previous one.
            dataGridViewPDInP1.Rows.Clear();

            // SelectedIndex is -1 when the combo box has no selection, and Convert.ToByte then
            // throws OverflowException after the grid has already been cleared. An index above 255
            // throws the same way.
            int index = comboBoxPDCollectionP1.SelectedIndex;
            // Keeps the chosen position as a byte for port 1; for example, choosing the second
            // entry stores 1.
            _pdCollection[0] = Convert.ToByte(index);

            // The combo position is used directly as an index into processdata, so the combo
            // entries must be in the same order as that list. An entry with no input data skips
            // both the input rows and the plotter update.
            if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdatain != null)
            {
                // Header row for the input side: its name cell gets the bold style and its value
                // cell is locked, since it carries no value.
                dataGridViewPDInP1.Rows.Add("Process data input", "-", "-");
                dataGridViewPDInP1.Rows[dataGridViewPDInP1.Rows.Count - 1].Cells[0].Style = cs;
                dataGridViewPDInP1.Rows[dataGridViewPDInP1.Rows.Count - 1].Cells[1].ReadOnly = true;

                // A complex input is split into one row per record item; any other data type
                // becomes a single row named after the process data itself.
                if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdatain.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    // A record whose complex type is not E_DATA_TYPE_RECORDT adds no item rows here, so only
                    // the header shows.
                    if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        // Each record item gives one row whose name falls back to "-" when the
                        // item has no name. Input values are not listed, so each value cell here
                        // stays "-" and is locked. An empty record_item list leaves only the
                        // header.
                        for (int i = 0; i < deviceSelectorP1.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            string value = "-";

                            if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                value = deviceSelectorP1.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            dataGridViewPDInP1.Rows.Add(value, "-", "-");
                            dataGridViewPDInP1.Rows[dataGridViewPDInP1.Rows.Count - 1].Cells[1].ReadOnly = true;
                        }
                    }
                }
                else
                {
                    // Simple input: one row, named from processdatain.name, or "-" when that is
                    // null.
                    string value = "-";

                    if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdatain.name != null)
                        value = deviceSelectorP1.Process_Data_Collection.processdata[index].processdatain.name.name;

                    // As with record items, the value cell of this row stays "-" and read-only, so
                    // input data cannot be typed into the grid.
                    dataGridViewPDInP1.Rows.Add(value, "-", "-");
                    dataGridViewPDInP1.Rows[dataGridViewPDInP1.Rows.Count - 1].Cells[1].ReadOnly = true;
                }

                 // The plotter is rebuilt only inside the input branch, so an entry without input
                 // data leaves the port's previous VisualizationObject and plot button as they
                 // were.
                 try
                {
                    if (_pdVisualisation[0] != null)
                    {
                        // Marks the outgoing object PDValid = false before the slot is
                        // overwritten. If the constructor below throws, the slot keeps this object
                        // in that marked state.
                        _pdVisualisation[0].PDValid = false;
                    }

                    // The second argument is the inverse of buttonChangeStateP1.Enabled: true
                    // while that button is disabled, false while it is enabled.
                    _pdVisualisation[0] = new VisualizationObject(deviceSelectorP1.Process_Data_Collection.processdata[index].processdatain, !buttonChangeStateP1.Enabled);
                    
                    // Reached only when construction succeeds. On failure the catch shows an error
                    // box and leaves the plot button's Enabled state unchanged.
                    buttonPlotPDP1.Enabled = true;
                }
                catch
                {
                    // The catch takes any exception and only reports it, so the output rows below
                    // are still filled after a plotter failure.
                    MessageBox.Show("Can't set the process data plotter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The output side is checked independently of the input side. An entry can show input
            // only, output only, both, or an empty grid when both are null.
            if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout != null)
            {
                // Header row for the output side, styled and locked like the input header.
                dataGridViewPDInP1.Rows.Add("Process data output", "-", "-");
                dataGridViewPDInP1.Rows[dataGridViewPDInP1.Rows.Count - 1].Cells[0].Style = cs;
                dataGridViewPDInP1.Rows[dataGridViewPDInP1.Rows.Count - 1].Cells[1].ReadOnly = true;

                // Only record-type complex outputs are expanded; a complex output of another kind
                // leaves just the header row.
                if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        // Each record item becomes one row with its name and current value. These
                        // rows get no explicit ReadOnly setting, so their value cells follow the
                        // grid and column settings.
                        for (int i = 0; i < deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            string value1 = "-";
                            // "-" stays in place when the item has no current value.
                            string value2 = "-";

                            if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                value1 = deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            // GetStringCurrentValue is called only when currentValue is set; its
                            // string form is what the boolean mapping below compares.
                            if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.currentValue != null)
                                value2 = deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.GetStringCurrentValue();

                            // Boolean items get readable text: "0" becomes "false", "1" becomes
                            // "true", and any other string is shown unchanged.
                            if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                            {
                                if (value2 == "0") value2 = "false"; else if (value2 == "1") value2 = "true";
                            }
                            dataGridViewPDInP1.Rows.Add(value1, value2, "-");
                        }
                    }
                }
                else
                {
                    // Simple output: one row named from processdataout.name, with its value taken
                    // from simpledatatypet and the same boolean mapping as record items.
                    string value1 = "-";
                    string value2 = "-";

                    if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.name != null)
                        value1 = deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.name.name;

                    // When no current value is set, "-" is kept, so the output shows "-" in a cell
                    // the user can edit.
                    if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.currentValue != null)
                        value2 = deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.GetStringCurrentValue();

                    if (deviceSelectorP1.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        // Example: a boolean output whose value string is "1" is listed as "true".
                        if (value2 == "0") value2 = "false"; else if (value2 == "1") value2 = "true";
                    }

                    dataGridViewPDInP1.Rows.Add(value1, value2, "-");
                     // The value cell of the simple output row is explicitly unlocked, so the user
                     // can type a new output value into it; the header and input rows above are
                     // locked.
                     dataGridViewPDInP1.Rows[dataGridViewPDInP1.Rows.Count - 1].Cells[1].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Port 2 version of the same fill. It writes _pdCollection[1] and _pdVisualisation[1] and
        /// uses the port 2 controls.
        /// </summary>
        private void selectPDCollectionP2()
        {
             // 8.25-point bold font; only cell 0 of the two header rows receives this style.
             DataGridViewCellStyle cs = new DataGridViewCellStyle();
              cs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

            dataGridViewPDInP2.Rows.Clear();

            int index = comboBoxPDCollectionP2.SelectedIndex;
            // Example: picking the third entry in comboBoxPDCollectionP2 gives index 2, stores
            // byte 2 in _pdCollection[1], and the code below reads processdata[2] of
            // deviceSelectorP2.
            _pdCollection[1] = Convert.ToByte(index);

            // The combo position must be a valid index into the processdata of deviceSelectorP2,
            // because it is used without a bounds check.
            if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdatain != null)
            {
                dataGridViewPDInP2.Rows.Add("Process data input", "-", "-");
                dataGridViewPDInP2.Rows[dataGridViewPDInP2.Rows.Count - 1].Cells[0].Style = cs;
                dataGridViewPDInP2.Rows[dataGridViewPDInP2.Rows.Count - 1].Cells[1].ReadOnly = true;

                // Example: an input record with four items produces five rows here, the bold
                // header plus four named, read-only rows.
                if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdatain.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int i = 0; i < deviceSelectorP2.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            string value = "-";

                            if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                value = deviceSelectorP2.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            dataGridViewPDInP2.Rows.Add(value, "-", "-");
                            dataGridViewPDInP2.Rows[dataGridViewPDInP2.Rows.Count - 1].Cells[1].ReadOnly = true;
                        }
                    }
                }
                else
                {
                    // A simple port 2 input with a null name is listed as "-".
                    string value = "-";

                    if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdatain.name != null)
                        value = deviceSelectorP2.Process_Data_Collection.processdata[index].processdatain.name.name;

                    dataGridViewPDInP2.Rows.Add(value, "-", "-");
                     dataGridViewPDInP2.Rows[dataGridViewPDInP2.Rows.Count - 1].Cells[1].ReadOnly = true;
                }

                 try
                {
                    // Port 2's previous plotter object, if any, is flagged invalid before the new
                    // one takes slot 1.
                    if (_pdVisualisation[1] != null)
                    {
                        _pdVisualisation[1].PDValid = false;
                    }

                    // Port 2's change-state button drives the flag: true while disabled, false
                    // while enabled.
                    _pdVisualisation[1] = new VisualizationObject(deviceSelectorP2.Process_Data_Collection.processdata[index].processdatain, !buttonChangeStateP2.Enabled);
                    
                    buttonPlotPDP2.Enabled = true;
                }
                catch
                {
                    // After this message, _pdVisualisation[1] still refers to the old object, now
                    // marked PDValid = false, and buttonPlotPDP2 keeps its earlier Enabled state.
                    MessageBox.Show("Can't set the process data plotter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Port 2's output rows follow its input rows in the same grid.
            if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout != null)
            {
                dataGridViewPDInP2.Rows.Add("Process data output", "-", "-");
                dataGridViewPDInP2.Rows[dataGridViewPDInP2.Rows.Count - 1].Cells[0].Style = cs;
                dataGridViewPDInP2.Rows[dataGridViewPDInP2.Rows.Count - 1].Cells[1].ReadOnly = true;

                if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int i = 0; i < deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            string value1 = "-";
                            string value2 = "-";

                            if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                value1 = deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.currentValue != null)
                                value2 = deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.GetStringCurrentValue();

                            // Example: a boolean item with value "0" reads "false", while a value
                            // of "2" stays "2".
                            if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                            {
                                if (value2 == "0") value2 = "false"; else if (value2 == "1") value2 = "true";
                            }
                            dataGridViewPDInP2.Rows.Add(value1, value2, "-");
                        }
                    }
                }
                else
                {
                    string value1 = "-";
                    string value2 = "-";

                    if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.name != null)
                        value1 = deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.name.name;

                    if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.currentValue != null)
                        value2 = deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.GetStringCurrentValue();

                    if (deviceSelectorP2.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        if (value2 == "0") value2 = "false"; else if (value2 == "1") value2 = "true";
                    }

                    dataGridViewPDInP2.Rows.Add(value1, value2, "-");
                    // Port 2's simple output value cell is unlocked for editing; the record item
                    // rows above get no explicit ReadOnly setting.
                    dataGridViewPDInP2.Rows[dataGridViewPDInP2.Rows.Count - 1].Cells[1].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Port 3 version of the same fill. It writes _pdCollection[2] and _pdVisualisation[2] and
        /// uses the port 3 controls.
        /// </summary>
        private void selectPDCollectionP3()
        {
             DataGridViewCellStyle cs = new DataGridViewCellStyle();
              cs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

            dataGridViewPDInP3.Rows.Clear();

            int index = comboBoxPDCollectionP3.SelectedIndex;
            // Port 3's choice goes to _pdCollection[2]; choosing the first entry stores 0.
            _pdCollection[2] = Convert.ToByte(index);

            // With neither input nor output data in the chosen port 3 entry, the grid is left
            // empty after the clear above.
            if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdatain != null)
            {
                dataGridViewPDInP3.Rows.Add("Process data input", "-", "-");
                dataGridViewPDInP3.Rows[dataGridViewPDInP3.Rows.Count - 1].Cells[0].Style = cs;
                dataGridViewPDInP3.Rows[dataGridViewPDInP3.Rows.Count - 1].Cells[1].ReadOnly = true;

                if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdatain.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    // A complex port 3 input that is not a record adds no item rows, leaving only
                    // the header.
                    if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int i = 0; i < deviceSelectorP3.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            string value = "-";

                            if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                value = deviceSelectorP3.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            dataGridViewPDInP3.Rows.Add(value, "-", "-");
                            dataGridViewPDInP3.Rows[dataGridViewPDInP3.Rows.Count - 1].Cells[1].ReadOnly = true;
                        }
                    }
                }
                else
                {
                    string value = "-";

                    if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdatain.name != null)
                        value = deviceSelectorP3.Process_Data_Collection.processdata[index].processdatain.name.name;

                    dataGridViewPDInP3.Rows.Add(value, "-", "-");
                     dataGridViewPDInP3.Rows[dataGridViewPDInP3.Rows.Count - 1].Cells[1].ReadOnly = true;
                }

                 try
                {
                    if (_pdVisualisation[2] != null)
                    {
                        _pdVisualisation[2].PDValid = false;
                    }

                    // Slot 2 receives the new plotter built from port 3's input data, flagged by
                    // the inverse of buttonChangeStateP3.Enabled.
                    _pdVisualisation[2] = new VisualizationObject(deviceSelectorP3.Process_Data_Collection.processdata[index].processdatain, !buttonChangeStateP3.Enabled);
                    
                    // buttonPlotPDP3 is enabled only after the object above is built without an
                    // exception.
                    buttonPlotPDP3.Enabled = true;
                }
                catch
                {
                    MessageBox.Show("Can't set the process data plotter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout != null)
            {
                dataGridViewPDInP3.Rows.Add("Process data output", "-", "-");
                dataGridViewPDInP3.Rows[dataGridViewPDInP3.Rows.Count - 1].Cells[0].Style = cs;
                dataGridViewPDInP3.Rows[dataGridViewPDInP3.Rows.Count - 1].Cells[1].ReadOnly = true;

                if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    // For port 3 outputs, only records are expanded; other complex kinds show the
                    // header alone.
                    if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int i = 0; i < deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            string value1 = "-";
                            string value2 = "-";

                            if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                value1 = deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.currentValue != null)
                                value2 = deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.GetStringCurrentValue();

                            if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                            {
                                // Maps "0" and "1" to "false" and "true" for port 3 boolean record
                                // items; other strings pass through.
                                if (value2 == "0") value2 = "false"; else if (value2 == "1") value2 = "true";
                            }
                            dataGridViewPDInP3.Rows.Add(value1, value2, "-");
                        }
                    }
                }
                else
                {
                    string value1 = "-";
                    string value2 = "-";

                    if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.name != null)
                        value1 = deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.name.name;

                    if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.currentValue != null)
                        value2 = deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.GetStringCurrentValue();

                    // Example: a boolean simple output with current value "0" is shown as "false"
                    // in an editable cell.
                    if (deviceSelectorP3.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        if (value2 == "0") value2 = "false"; else if (value2 == "1") value2 = "true";
                    }

                    dataGridViewPDInP3.Rows.Add(value1, value2, "-");
                     // Unlocks the value cell of port 3's simple output row for user input.
                     dataGridViewPDInP3.Rows[dataGridViewPDInP3.Rows.Count - 1].Cells[1].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Port 4 version of the same fill. It writes _pdCollection[3] and _pdVisualisation[3] and
        /// uses the port 4 controls.
        /// </summary>
        private void selectPDCollectionP4()
        {
             DataGridViewCellStyle cs = new DataGridViewCellStyle();
              cs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

            dataGridViewPDInP4.Rows.Clear();

            int index = comboBoxPDCollectionP4.SelectedIndex;
            // Port 4's choice goes to _pdCollection[3]; a missing selection (-1) throws
            // OverflowException here.
            _pdCollection[3] = Convert.ToByte(index);

            // An entry without input data leaves _pdVisualisation[3] and buttonPlotPDP4 untouched.
            if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdatain != null)
            {
                dataGridViewPDInP4.Rows.Add("Process data input", "-", "-");
                dataGridViewPDInP4.Rows[dataGridViewPDInP4.Rows.Count - 1].Cells[0].Style = cs;
                dataGridViewPDInP4.Rows[dataGridViewPDInP4.Rows.Count - 1].Cells[1].ReadOnly = true;

                if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdatain.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int i = 0; i < deviceSelectorP4.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            string value = "-";

                            if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                value = deviceSelectorP4.Process_Data_Collection.processdata[index].processdatain.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            dataGridViewPDInP4.Rows.Add(value, "-", "-");
                            dataGridViewPDInP4.Rows[dataGridViewPDInP4.Rows.Count - 1].Cells[1].ReadOnly = true;
                        }
                    }
                }
                else
                {
                    string value = "-";

                    if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdatain.name != null)
                        value = deviceSelectorP4.Process_Data_Collection.processdata[index].processdatain.name.name;

                    dataGridViewPDInP4.Rows.Add(value, "-", "-");
                     dataGridViewPDInP4.Rows[dataGridViewPDInP4.Rows.Count - 1].Cells[1].ReadOnly = true;
                }

                 try
                {
                    // The previous port 4 plotter object is marked PDValid = false before slot 3
                    // is replaced.
                    if (_pdVisualisation[3] != null)
                    {
                        _pdVisualisation[3].PDValid = false;
                    }

                    // The flag passed is true while buttonChangeStateP4 is disabled and false
                    // while it is enabled.
                    _pdVisualisation[3] = new VisualizationObject(deviceSelectorP4.Process_Data_Collection.processdata[index].processdatain, !buttonChangeStateP4.Enabled);
                    
                    buttonPlotPDP4.Enabled = true;
                }
                catch
                {
                    MessageBox.Show("Can't set the process data plotter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Port 4's output block runs whether or not the input block or its plotter succeeded.
            if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout != null)
            {
                dataGridViewPDInP4.Rows.Add("Process data output", "-", "-");
                dataGridViewPDInP4.Rows[dataGridViewPDInP4.Rows.Count - 1].Cells[0].Style = cs;
                dataGridViewPDInP4.Rows[dataGridViewPDInP4.Rows.Count - 1].Cells[1].ReadOnly = true;

                if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int i = 0; i < deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            string value1 = "-";
                            string value2 = "-";

                            if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                value1 = deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.currentValue != null)
                                value2 = deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.GetStringCurrentValue();

                            if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.complexdatatypet.recordt.record_item[i].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                            {
                                // Boolean port 4 record items show "false" for "0" and "true" for
                                // "1"; other strings are unchanged.
                                if (value2 == "0") value2 = "false"; else if (value2 == "1") value2 = "true";
                            }
                            dataGridViewPDInP4.Rows.Add(value1, value2, "-");
                        }
                    }
                }
                else
                {
                    string value1 = "-";
                    string value2 = "-";

                    if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.name != null)
                        value1 = deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.name.name;

                    if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.currentValue != null)
                        value2 = deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.GetStringCurrentValue();

                    if (deviceSelectorP4.Process_Data_Collection.processdata[index].processdataout.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        if (value2 == "0") value2 = "false"; else if (value2 == "1") value2 = "true";
                    }

                    dataGridViewPDInP4.Rows.Add(value1, value2, "-");
                    // Only this simple output row has its value cell explicitly unlocked in port
                    // 4's grid, so its current value can be edited there.
                    dataGridViewPDInP4.Rows[dataGridViewPDInP4.Rows.Count - 1].Cells[1].ReadOnly = false;
                }
            }
        }
    }
}

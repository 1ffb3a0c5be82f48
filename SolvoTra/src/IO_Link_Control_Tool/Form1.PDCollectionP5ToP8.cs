/*
 * Rebuilds the process-data grids for ports 5 to 8 from the collection entry chosen in each port's
 * combo box, and fills the parameter trees of the first three direct-parameter pages. Each
 * selectPDCollection method stores the chosen index as a byte in the shared _pdCollection array,
 * at slot port minus one. It then lists the input side's names as read-only rows and tries to
 * replace that port's VisualizationObject in _pdVisualisation. After that it lists the output
 * side's names with their current values. Every grid row added has three cells: a name, a value
 * and a third cell that is always "-". The fill methods add one root tree node per variable,
 * standard variables before device variables, each labelled with a four-digit hex index and a
 * name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using IODD_PARSER_V2;

namespace IO_Link_Control_Tool
{
    /// <summary>
    /// Main form of the IO-Link Tool.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Select the selected collection.
        /// </summary>
        private void selectPDCollectionP5()
        {
            // One bold style object is built per call and shared by the "Process data input" and
            // "Process data output" header rows. Only column 0 of those rows gets it, so their
            // value and third cells keep the grid's default font.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

            // Clearing first means every call rebuilds the grid from scratch. Rows from a
            // previously selected collection never survive, even when the new entry has neither an
            // input nor an output.
            dataGridViewPDInP5.Rows.Clear();
            // SelectedIndex is used directly as the position in processdata, so the combo box
            // items must be in the same order as that list. With nothing selected it is -1, and
            // the next line throws.
            int i = comboBoxPDCollectionP5.SelectedIndex;
            // Convert.ToByte throws OverflowException for values outside 0 to 255. An index of -1
            // or above 255 therefore stops the method here, after the grid was cleared but before
            // any row is added.
            _pdCollection[4] = Convert.ToByte(i);
            // The input side is optional. When processdatain is null, no input header, input rows
            // or plotter object are created, and the previous _pdVisualisation[4] and plot button
            // state are left as they were.
            if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdatain != null)
            {
                // Header row: the label goes in the name column, and the value and third cells
                // hold "-" placeholders.
                dataGridViewPDInP5.Rows.Add(new object[] { "Process data input", "-", "-" });
                dataGridViewPDInP5.Rows[(dataGridViewPDInP5.Rows.Count - 1)].Cells[0].Style = style;
                // The value cell (column 1) of every input row, header included, is made
                // read-only, so input values can be shown but not typed in.
                dataGridViewPDInP5.Rows[(dataGridViewPDInP5.Rows.Count - 1)].Cells[1].ReadOnly = true;
                // A complex input is expanded into one row per record item. Any other data type
                // gives a single row named after the input itself.
                if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdatain.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    // Only record complex types are expanded. A complex type of any other kind
                    // matches neither branch, so the grid shows the header row with nothing under
                    // it, while the plotter below is still set up.
                    if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        // Rows follow record_item order. For a record with three items the grid
                        // holds the header plus three rows; an empty record gives the header
                        // alone.
                        for (int A = 0; A < deviceSelectorP5.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item.Count; A++)
                        {
                            // An item without a name object is shown as "-". When the name object
                            // exists, its name string is shown as it is.
                            string name = "-";
                            if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item[A].name != null)
                            {
                                name = deviceSelectorP5.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item[A].name.name;
                            }
                            dataGridViewPDInP5.Rows.Add(new object[] { name, "-", "-" });
                            dataGridViewPDInP5.Rows[(dataGridViewPDInP5.Rows.Count - 1)].Cells[1].ReadOnly = true;
                        }
                    }
                }
                else
                {
                    // Non-complex input: one row carrying the input's own name, or "-" when it has
                    // none. No current value is read for input rows.
                    string name = "-";
                    if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdatain.name != null)
                    {
                        name = deviceSelectorP5.Process_Data_Collection.processdata[i].processdatain.name.name;
                    }
                    dataGridViewPDInP5.Rows.Add(new object[] { name, "-", "-" });
                    dataGridViewPDInP5.Rows[(dataGridViewPDInP5.Rows.Count - 1)].Cells[1].ReadOnly = true;
                }
                // Only the plotter setup is guarded. An exception while building the rows above is
                // not caught here and leaves the grid partly filled.
                try
                {
                    // The old object for this port gets PDValid = false before the slot receives
                    // the new one. On the first call the slot is null and this step is skipped.
                    if (_pdVisualisation[4] != null)
                    {
                        _pdVisualisation[4].PDValid = false;
                    }
                    // The new object is built from the input description and the negation of
                    // buttonChangeStateP5.Enabled. It receives true when that button is disabled
                    // and false when it is enabled.
                    _pdVisualisation[4] = new VisualizationObject(
                        deviceSelectorP5.Process_Data_Collection.processdata[i].processdatain, !buttonChangeStateP5.Enabled);
                    // Reached only when construction succeeded. If the constructor throws, the
                    // slot still holds the old object, now marked invalid, and the plot button
                    // keeps its earlier state.
                    buttonPlotPDP5.Enabled = true;
                }
                catch
                {
                    // A failure is shown in a modal error box, and the method then goes on to the
                    // output side.
                    MessageBox.Show("Can't set the process data plotter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The output side is checked independently of the input side, so an entry with only an
            // output, only an input, or both is handled. Output rows are appended below any input
            // rows in the same grid.
            if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout != null)
            {
                dataGridViewPDInP5.Rows.Add(new object[] { "Process data output", "-", "-" });
                dataGridViewPDInP5.Rows[(dataGridViewPDInP5.Rows.Count - 1)].Cells[0].Style = style;
                dataGridViewPDInP5.Rows[(dataGridViewPDInP5.Rows.Count - 1)].Cells[1].ReadOnly = true;
                // As for input, only record complex types are expanded per item. Unlike input,
                // each row here also carries the item's current value.
                if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int A = 0; A < deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item.Count; A++)
                        {
                            string name = "-";
                            string value = "-";
                            if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].name != null)
                            {
                                name = deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].name.name;
                            }
                            // A null currentValue leaves the "-" placeholder. Otherwise
                            // GetStringCurrentValue supplies the text shown in the value column.
                            if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.currentValue != null)
                            {
                                value = deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.GetStringCurrentValue();
                            }
                            // Boolean items are shown as words: a value string of "0" becomes
                            // "false" and "1" becomes "true". Any other string, including the "-"
                            // placeholder, is shown unchanged.
                            if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                            {
                                if (value == "0")
                                {
                                    value = "false";
                                }
                                else if (value == "1")
                                {
                                    value = "true";
                                }
                            }
                            // These record item rows do not set ReadOnly on the value cell, so it
                            // keeps whatever the grid and column define.
                            dataGridViewPDInP5.Rows.Add(new object[] { name, value, "-" });
                        }
                    }
                }
                else
                {
                    // Non-complex output: the value comes from simpledatatypet of the output's
                    // data type, not from a record item.
                    string name = "-";
                    string value = "-";
                    if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.name != null)
                    {
                        name = deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.name.name;
                    }
                    // Without a current value, the row shows "-" in the value column.
                    if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.currentValue != null)
                    {
                        value = deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.GetStringCurrentValue();
                    }
                    // Same boolean wording as for record items: "0" shows as "false" and "1" as
                    // "true".
                    if (deviceSelectorP5.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        if (value == "0")
                        {
                            value = "false";
                        }
                        else if (value == "1")
                        {
                            value = "true";
                        }
                    }
                    // Single row for the whole output. For example, a boolean output whose current
                    // value string is "1" appears as its name, then "true", then "-".
                    dataGridViewPDInP5.Rows.Add(new object[] { name, value, "-" });
                    // This is the only row whose value cell is explicitly set writable, so a
                    // simple output's value can be edited unless the grid itself is read-only. The
                    // header and input rows above stay read-only.
                    dataGridViewPDInP5.Rows[(dataGridViewPDInP5.Rows.Count - 1)].Cells[1].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Select the selected collection.
        /// </summary>
        private void selectPDCollectionP6()
        {
            // Same as selectPDCollectionP5, but for port 6. It writes slot 5 of _pdCollection and
            // _pdVisualisation.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

            // Port 6 uses its own grid, combo box, device selector and buttons; the controls of
            // the other ports are not touched.
            dataGridViewPDInP6.Rows.Clear();
            int i = comboBoxPDCollectionP6.SelectedIndex;
            // As for port 5, a SelectedIndex of -1 or above 255 throws here, after the grid was
            // cleared and before any row is added.
            _pdCollection[5] = Convert.ToByte(i);
            if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdatain != null)
            {
                dataGridViewPDInP6.Rows.Add(new object[] { "Process data input", "-", "-" });
                dataGridViewPDInP6.Rows[(dataGridViewPDInP6.Rows.Count - 1)].Cells[0].Style = style;
                dataGridViewPDInP6.Rows[(dataGridViewPDInP6.Rows.Count - 1)].Cells[1].ReadOnly = true;
                if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdatain.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int A = 0; A < deviceSelectorP6.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item.Count; A++)
                        {
                            string name = "-";
                            if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item[A].name != null)
                            {
                                name = deviceSelectorP6.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item[A].name.name;
                            }
                            dataGridViewPDInP6.Rows.Add(new object[] { name, "-", "-" });
                            dataGridViewPDInP6.Rows[(dataGridViewPDInP6.Rows.Count - 1)].Cells[1].ReadOnly = true;
                        }
                    }
                }
                else
                {
                    string name = "-";
                    if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdatain.name != null)
                    {
                        name = deviceSelectorP6.Process_Data_Collection.processdata[i].processdatain.name.name;
                    }
                    dataGridViewPDInP6.Rows.Add(new object[] { name, "-", "-" });
                    dataGridViewPDInP6.Rows[(dataGridViewPDInP6.Rows.Count - 1)].Cells[1].ReadOnly = true;
                }
                try
                {
                    // On the first call for port 6 the slot is null and no object is flagged.
                    if (_pdVisualisation[5] != null)
                    {
                        _pdVisualisation[5].PDValid = false;
                    }
                    // Built from port 6's input description. The flag is true when
                    // buttonChangeStateP6 is disabled.
                    _pdVisualisation[5] = new VisualizationObject(
                        deviceSelectorP6.Process_Data_Collection.processdata[i].processdatain, !buttonChangeStateP6.Enabled);
                    buttonPlotPDP6.Enabled = true;
                }
                catch
                {
                    MessageBox.Show("Can't set the process data plotter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Output rows for port 6 are appended below any input rows already in
            // dataGridViewPDInP6.
            if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout != null)
            {
                dataGridViewPDInP6.Rows.Add(new object[] { "Process data output", "-", "-" });
                dataGridViewPDInP6.Rows[(dataGridViewPDInP6.Rows.Count - 1)].Cells[0].Style = style;
                dataGridViewPDInP6.Rows[(dataGridViewPDInP6.Rows.Count - 1)].Cells[1].ReadOnly = true;
                if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int A = 0; A < deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item.Count; A++)
                        {
                            string name = "-";
                            string value = "-";
                            if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].name != null)
                            {
                                name = deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].name.name;
                            }
                            // A missing current value leaves "-" in the value column.
                            if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.currentValue != null)
                            {
                                value = deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.GetStringCurrentValue();
                            }
                            // Only the strings "0" and "1" are reworded for boolean items; other
                            // values pass through unchanged.
                            if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                            {
                                if (value == "0")
                                {
                                    value = "false";
                                }
                                else if (value == "1")
                                {
                                    value = "true";
                                }
                            }
                            // No ReadOnly setting is applied to this row's value cell.
                            dataGridViewPDInP6.Rows.Add(new object[] { name, value, "-" });
                        }
                    }

                }
                else
                {
                    string name = "-";
                    string value = "-";
                    if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.name != null)
                    {
                        name = deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.name.name;
                    }
                    if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.currentValue != null)
                    {
                        value = deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.GetStringCurrentValue();
                    }
                    if (deviceSelectorP6.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        if (value == "0")
                        {
                            value = "false";
                        }
                        else if (value == "1")
                        {
                            value = "true";
                        }
                    }
                    dataGridViewPDInP6.Rows.Add(new object[] { name, value, "-" });
                    // As for port 5, the simple output row is the one row whose value cell is set
                    // writable.
                    dataGridViewPDInP6.Rows[(dataGridViewPDInP6.Rows.Count - 1)].Cells[1].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Select the selected collection.
        /// </summary>
        private void selectPDCollectionP7()
        {
            // Same as selectPDCollectionP5, but for port 7. It writes slot 6 of _pdCollection and
            // _pdVisualisation.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

            // Port 7 fills dataGridViewPDInP7 from deviceSelectorP7, using comboBoxPDCollectionP7
            // for the selection.
            dataGridViewPDInP7.Rows.Clear();
            int i = comboBoxPDCollectionP7.SelectedIndex;
            // An index outside 0 to 255 throws OverflowException here.
            _pdCollection[6] = Convert.ToByte(i);
            if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdatain != null)
            {
                dataGridViewPDInP7.Rows.Add(new object[] { "Process data input", "-", "-" });
                dataGridViewPDInP7.Rows[(dataGridViewPDInP7.Rows.Count - 1)].Cells[0].Style = style;
                dataGridViewPDInP7.Rows[(dataGridViewPDInP7.Rows.Count - 1)].Cells[1].ReadOnly = true;
                // A complex input that is not a record gets only its header row.
                if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdatain.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int A = 0; A < deviceSelectorP7.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item.Count; A++)
                        {
                            string name = "-";
                            if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item[A].name != null)
                            {
                                name = deviceSelectorP7.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item[A].name.name;
                            }
                            dataGridViewPDInP7.Rows.Add(new object[] { name, "-", "-" });
                            dataGridViewPDInP7.Rows[(dataGridViewPDInP7.Rows.Count - 1)].Cells[1].ReadOnly = true;
                        }
                    }
                }
                else
                {
                    string name = "-";
                    if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdatain.name != null)
                    {
                        name = deviceSelectorP7.Process_Data_Collection.processdata[i].processdatain.name.name;
                    }
                    dataGridViewPDInP7.Rows.Add(new object[] { name, "-", "-" });
                    dataGridViewPDInP7.Rows[(dataGridViewPDInP7.Rows.Count - 1)].Cells[1].ReadOnly = true;
                }
                try
                {
                    if (_pdVisualisation[6] != null)
                    {
                        _pdVisualisation[6].PDValid = false;
                    }
                    // The old object in slot 6 was flagged invalid just before, and the flag
                    // passed in is true when buttonChangeStateP7 is disabled.
                    _pdVisualisation[6] = new VisualizationObject(
                        deviceSelectorP7.Process_Data_Collection.processdata[i].processdatain, !buttonChangeStateP7.Enabled);
                    buttonPlotPDP7.Enabled = true;
                }
                catch
                {
                    MessageBox.Show("Can't set the process data plotter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout != null)
            {
                dataGridViewPDInP7.Rows.Add(new object[] { "Process data output", "-", "-" });
                dataGridViewPDInP7.Rows[(dataGridViewPDInP7.Rows.Count - 1)].Cells[0].Style = style;
                dataGridViewPDInP7.Rows[(dataGridViewPDInP7.Rows.Count - 1)].Cells[1].ReadOnly = true;
                if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int A = 0; A < deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item.Count; A++)
                        {
                            string name = "-";
                            string value = "-";
                            if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].name != null)
                            {
                                name = deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].name.name;
                            }
                            if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.currentValue != null)
                            {
                                value = deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.GetStringCurrentValue();
                            }
                            // Boolean record items display "false" or "true" in place of "0" or
                            // "1".
                            if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                            {
                                if (value == "0")
                                {
                                    value = "false";
                                }
                                else if (value == "1")
                                {
                                    value = "true";
                                }
                            }
                            dataGridViewPDInP7.Rows.Add(new object[] { name, value, "-" });
                        }
                    }

                }
                else
                {
                    string name = "-";
                    string value = "-";
                    if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.name != null)
                    {
                        name = deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.name.name;
                    }
                    if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.currentValue != null)
                    {
                        value = deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.GetStringCurrentValue();
                    }
                    if (deviceSelectorP7.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        if (value == "0")
                        {
                            value = "false";
                        }
                        else if (value == "1")
                        {
                            value = "true";
                        }
                    }
                    dataGridViewPDInP7.Rows.Add(new object[] { name, value, "-" });
                    // The simple output's value cell is left editable, while every input row above
                    // is read-only.
                    dataGridViewPDInP7.Rows[(dataGridViewPDInP7.Rows.Count - 1)].Cells[1].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Select the selected collection.
        /// </summary>
        private void selectPDCollectionP8()
        {
            // Same as selectPDCollectionP5, but for port 8. It writes slot 7 of _pdCollection and
            // _pdVisualisation.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

            // Port 8 fills dataGridViewPDInP8, and the rebuild starts from an empty grid as for
            // the other ports.
            dataGridViewPDInP8.Rows.Clear();
            int i = comboBoxPDCollectionP8.SelectedIndex;
            // Slot 7 is the last of the four port slots written in this file. An index of -1 or
            // above 255 throws here.
            _pdCollection[7] = Convert.ToByte(i);
            if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdatain != null)
            {
                dataGridViewPDInP8.Rows.Add(new object[] { "Process data input", "-", "-" });
                dataGridViewPDInP8.Rows[(dataGridViewPDInP8.Rows.Count - 1)].Cells[0].Style = style;
                dataGridViewPDInP8.Rows[(dataGridViewPDInP8.Rows.Count - 1)].Cells[1].ReadOnly = true;
                // The same split applies: record items give one row each, and any non-complex type
                // gives one row.
                if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdatain.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int A = 0; A < deviceSelectorP8.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item.Count; A++)
                        {
                            string name = "-";
                            if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item[A].name != null)
                            {
                                name = deviceSelectorP8.Process_Data_Collection.processdata[i].processdatain.datatype.complexdatatypet.recordt.record_item[A].name.name;
                            }
                            dataGridViewPDInP8.Rows.Add(new object[] { name, "-", "-" });
                            dataGridViewPDInP8.Rows[(dataGridViewPDInP8.Rows.Count - 1)].Cells[1].ReadOnly = true;
                        }
                    }
                }
                else
                {
                    string name = "-";
                    if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdatain.name != null)
                    {
                        name = deviceSelectorP8.Process_Data_Collection.processdata[i].processdatain.name.name;
                    }
                    dataGridViewPDInP8.Rows.Add(new object[] { name, "-", "-" });
                    dataGridViewPDInP8.Rows[(dataGridViewPDInP8.Rows.Count - 1)].Cells[1].ReadOnly = true;
                }
                try
                {
                    if (_pdVisualisation[7] != null)
                    {
                        _pdVisualisation[7].PDValid = false;
                    }
                    // The flag is true when buttonChangeStateP8 is disabled. buttonPlotPDP8 is
                    // enabled only if this constructor returns.
                    _pdVisualisation[7] = new VisualizationObject(
                        deviceSelectorP8.Process_Data_Collection.processdata[i].processdatain, !buttonChangeStateP8.Enabled);
                    buttonPlotPDP8.Enabled = true;
                }
                catch
                {
                    MessageBox.Show("Can't set the process data plotter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout != null)
            {
                dataGridViewPDInP8.Rows.Add(new object[] { "Process data output", "-", "-" });
                dataGridViewPDInP8.Rows[(dataGridViewPDInP8.Rows.Count - 1)].Cells[0].Style = style;
                dataGridViewPDInP8.Rows[(dataGridViewPDInP8.Rows.Count - 1)].Cells[1].ReadOnly = true;
                if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_DATA_TYPE_RECORDT)
                    {
                        for (int A = 0; A < deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item.Count; A++)
                        {
                            string name = "-";
                            string value = "-";
                            if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].name != null)
                            {
                                name = deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].name.name;
                            }
                            if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.currentValue != null)
                            {
                                value = deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.GetStringCurrentValue();
                            }
                            // "0" and "1" are shown as "false" and "true" for boolean record
                            // items.
                            if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.complexdatatypet.recordt.record_item[A].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                            {
                                if (value == "0")
                                {
                                    value = "false";
                                }
                                else if (value == "1")
                                {
                                    value = "true";
                                }
                            }
                            dataGridViewPDInP8.Rows.Add(new object[] { name, value, "-" });
                        }
                    }
                }
                else
                {
                    string name = "-";
                    string value = "-";
                    if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.name != null)
                    {
                        name = deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.name.name;
                    }
                    if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.currentValue != null)
                    {
                        value = deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.GetStringCurrentValue();
                    }
                    if (deviceSelectorP8.Process_Data_Collection.processdata[i].processdataout.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        if (value == "0")
                        {
                            value = "false";
                        }
                        else if (value == "1")
                        {
                            value = "true";
                        }
                    }
                    dataGridViewPDInP8.Rows.Add(new object[] { name, value, "-" });
                    // The one explicitly writable value cell in port 8's grid.
                    dataGridViewPDInP8.Rows[(dataGridViewPDInP8.Rows.Count - 1)].Cells[1].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Select the selected collection.
        /// </summary>
        private void comboBoxPDCollection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A combo box wired to this handler refreshes port 1 only, through
            // selectPDCollectionP1. The sender is not examined.
            selectPDCollectionP1();
        }

//#############################################################################
// METHODS FOR SET DIRECT PARAMTER 1 PAGE
//#############################################################################
        /// <summary>
        /// Fill the parameter tree.
        /// </summary>
        private void fillParametersP1()
        {
            // Nothing happens when no device is selected. The tree is not cleared in that case, so
            // nodes from an earlier fill stay visible.
            if (deviceSelectorP1.DeviceSelected)
            {
                // Clearing before adding keeps repeated calls from duplicating nodes.
                treeViewParametersP1.Nodes.Clear();
                // Standard variables are added first. Root node k, for k below
                // v11_standard_variables.Count, matches v11_standard_variables[k], and node Count
                // + j matches variables[j].
                for (int i = 0; i < deviceSelectorP1.v11_standard_variables.Count; i++)
                {
                    // The index is converted to a 16-bit unsigned value and written as four
                    // upper-case hex digits, so index 16 gives "(0x0010) " and 4096 gives
                    // "(0x1000) ". Convert.ToUInt16 throws OverflowException for values outside 0
                    // to 65535.
                    string text = "(0x" + Convert.ToUInt16(deviceSelectorP1.v11_standard_variables[i].std_variable.index).ToString("X4") + ") ";
                    // A missing name object gives a label such as "(0x0010) -".
                    if (deviceSelectorP1.v11_standard_variables[i].std_variable.name != null)
                    {
                        text += deviceSelectorP1.v11_standard_variables[i].std_variable.name.name;
                    }
                    else
                    {
                        text += "-";
                    }
                    // Nodes are added at the root only; no child nodes are created.
                    treeViewParametersP1.Nodes.Add(text);
                }
                // Device variables follow with the same label format, read from each entry
                // directly rather than through std_variable.
                for (int i = 0; i < deviceSelectorP1.variables.Count; i++)
                {
                    // As above, an index of 16 gives the prefix "(0x0010) ".
                    string text = "(0x" + Convert.ToUInt16(deviceSelectorP1.variables[i].index).ToString("X4") + ") ";
                    if (deviceSelectorP1.variables[i].name != null)
                    {
                        text += deviceSelectorP1.variables[i].name.name;
                    }
                    else
                    {
                        text += "-";
                    }
                    // Appended after all standard variables, so these nodes sit below them in the
                    // tree.
                    treeViewParametersP1.Nodes.Add(text);
                }
            }
        }

//#############################################################################
// METHODS FOR SET DIRECT PARAMTER 2 PAGE
//#############################################################################
        /// <summary>
        /// Fill the parameter tree.
        /// </summary>
        private void fillParametersP2()
        {
            // Same as fillParametersP1, but reads deviceSelectorP2 and fills treeViewParametersP2.
            // Without a selected device the tree keeps its old nodes.
            if (deviceSelectorP2.DeviceSelected)
            {
                treeViewParametersP2.Nodes.Clear();
                // Standard variables come first, giving the same node-to-list position mapping as
                // on page 1.
                for (int i = 0; i < deviceSelectorP2.v11_standard_variables.Count; i++)
                {
                    // Same four-digit hex label prefix, with the same 0 to 65535 range for the
                    // index.
                    string text = "(0x" + Convert.ToUInt16(deviceSelectorP2.v11_standard_variables[i].std_variable.index).ToString("X4") + ") ";
                    if (deviceSelectorP2.v11_standard_variables[i].std_variable.name != null)
                    {
                        text += deviceSelectorP2.v11_standard_variables[i].std_variable.name.name;
                    }
                    else
                    {
                        text += "-";
                    }
                    treeViewParametersP2.Nodes.Add(text);
                }
                // Device variables follow the standard ones.
                for (int i = 0; i < deviceSelectorP2.variables.Count; i++)
                {
                    string text = "(0x" + Convert.ToUInt16(deviceSelectorP2.variables[i].index).ToString("X4") + ") ";
                    if (deviceSelectorP2.variables[i].name != null)
                    {
                        text += deviceSelectorP2.variables[i].name.name;
                    }
                    else
                    {
                        text += "-";
                    }
                    treeViewParametersP2.Nodes.Add(text);
                }
            }
        }

//#############################################################################
// METHODS FOR SET DIRECT PARAMTER 3 PAGE
//#############################################################################
        /// <summary>
        /// Fill the parameter tree.
        /// </summary>
        private void fillParametersP3()
        {
            // Same as fillParametersP1, but reads deviceSelectorP3 and fills treeViewParametersP3.
            // Without a selected device nothing is changed.
            if (deviceSelectorP3.DeviceSelected)
            {
                treeViewParametersP3.Nodes.Clear();
                // Standard variables are listed before device variables here too.
                for (int i = 0; i < deviceSelectorP3.v11_standard_variables.Count; i++)
                {
                    // Index 16 gives the prefix "(0x0010) ", as on the other pages.
                    string text = "(0x" + Convert.ToUInt16(deviceSelectorP3.v11_standard_variables[i].std_variable.index).ToString("X4") + ") ";
                    if (deviceSelectorP3.v11_standard_variables[i].std_variable.name != null)
                    {
                        text += deviceSelectorP3.v11_standard_variables[i].std_variable.name.name;
                    }
                    else
                    {
                        text += "-";
                    }
                    treeViewParametersP3.Nodes.Add(text);
                }
                // Device variables follow, each labelled with its index and its name, or "-" when
                // it has no name.
                for (int i = 0; i < deviceSelectorP3.variables.Count; i++)
                {
                    string text = "(0x" + Convert.ToUInt16(deviceSelectorP3.variables[i].index).ToString("X4") + ") ";
                    if (deviceSelectorP3.variables[i].name != null)
                    {
                        text += deviceSelectorP3.variables[i].name.name;
                    }
                    else
                    {
                        text += "-";
                    }
                    treeViewParametersP3.Nodes.Add(text);
                }
            }
        }
    }
}

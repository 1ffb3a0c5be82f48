using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Diagnostics;
using System.Threading;

using IODD_PARSER_V2;

namespace IO_Link_Control_Tool {
    public partial class Form1 : Form
    {
        #region System Click Events
        private void eventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Checked == false)
            {
                // Row 2 shows the events strip on all eight port views, 23 pixels tall.
                tableLayoutPanelViewP1.RowStyles[2].Height = 23;
                tableLayoutPanelViewP2.RowStyles[2].Height = 23;
                tableLayoutPanelViewP3.RowStyles[2].Height = 23;
                tableLayoutPanelViewP4.RowStyles[2].Height = 23;
                tableLayoutPanelViewP5.RowStyles[2].Height = 23;
                tableLayoutPanelViewP6.RowStyles[2].Height = 23;
                tableLayoutPanelViewP7.RowStyles[2].Height = 23;
                tableLayoutPanelViewP8.RowStyles[2].Height = 23;

                ((ToolStripMenuItem)sender).Checked = true;
            }
            else
            {
                // Row 2 is only hidden while row 0 or row 1 of P1 is still visible, so the view
                // never collapses to nothing. P1 stands in for all eight panels, and the item
                // stays checked when nothing is hidden.
                if (tableLayoutPanelViewP1.RowStyles[0].Height != 0 || tableLayoutPanelViewP1.RowStyles[1].Height != 0)
                {
                    tableLayoutPanelViewP1.RowStyles[2].Height = 0;
                    tableLayoutPanelViewP2.RowStyles[2].Height = 0;
                    tableLayoutPanelViewP3.RowStyles[2].Height = 0;
                    tableLayoutPanelViewP4.RowStyles[2].Height = 0;
                    tableLayoutPanelViewP5.RowStyles[2].Height = 0;
                    tableLayoutPanelViewP6.RowStyles[2].Height = 0;
                    tableLayoutPanelViewP7.RowStyles[2].Height = 0;
                    tableLayoutPanelViewP8.RowStyles[2].Height = 0;

                    ((ToolStripMenuItem)sender).Checked = false;
                }
            }
        }
        
        /// <summary>
        /// ShowPlotter takes the zero-based port index, so PDP2 maps to 1 and PDP8 to 7.
        /// </summary>
        private void buttonPlotPDP2_Click (object sender, EventArgs e)
        {
            ShowPlotter(1);
        }
        private void buttonPlotPDP3_Click(object sender, EventArgs e)
        {
            ShowPlotter(2);
        }
        private void buttonPlotPDP4_Click(object sender, EventArgs e)
        {
            ShowPlotter(3);
        }
        private void buttonPlotPDP5_Click(object sender, EventArgs e)
        {
            ShowPlotter(4);
        }
        private void buttonPlotPDP6_Click(object sender, EventArgs e)
        {
            ShowPlotter(5);
        }
        private void buttonPlotPDP7_Click(object sender, EventArgs e)
        {
            ShowPlotter(6);
        }
        private void buttonPlotPDP8_Click(object sender, EventArgs e)
        {
            ShowPlotter(7);
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LTIPLocate locator = new LTIPLocate();
            locator.ShowDialog();
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A separate thread keeps the 850 ms sleeps in StartAll off the UI thread.
            Thread allThread = new Thread(new ThreadStart(StartAll));
            allThread.Start();
            
        }

        private void stopAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread stopAllThread = new Thread(new ThreadStart(StopAll));
            stopAllThread.Start();
        }

        /// <summary>
        /// This runs on a worker thread, so the sleeps do not block the UI, while BeginInvoke runs
        /// each OperateP call on the UI thread. BeginInvoke does not wait, so the sleeps only space
        /// the posts: the last port is posted about 7 × 850 = 5950 ms after the first.
        /// </summary>
        private void StartAll()
        {
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { OperateP1(); });
            Thread.Sleep(850);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { OperateP2(); });
            Thread.Sleep(850);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { OperateP3(); });
            Thread.Sleep(850);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { OperateP4(); });
            Thread.Sleep(850);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { OperateP5(); });
            Thread.Sleep(850);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { OperateP6(); });
            Thread.Sleep(850);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { OperateP7(); });
            Thread.Sleep(850);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { OperateP8(); });
        }
        /// <summary>
        /// The handlers get null sender and args, so they must not read either. With 100 ms between
        /// posts, all eight are posted within about 700 ms.
        /// </summary>
        private void StopAll()
        {
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { buttonChangeStateP1Inactive_Click(null, null); });
            Thread.Sleep(100);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { buttonChangeStateP2Inactive_Click(null, null); });
            Thread.Sleep(100);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { buttonChangeStateP3Inactive_Click(null, null); });
            Thread.Sleep(100);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { buttonChangeStateP4Inactive_Click(null, null); });
            Thread.Sleep(100);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { buttonChangeStateP5Inactive_Click(null, null); });
            Thread.Sleep(100);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { buttonChangeStateP6Inactive_Click(null, null); });
            Thread.Sleep(100);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { buttonChangeStateP7Inactive_Click(null, null); });
            Thread.Sleep(100);
            tableLayoutMainHolder.BeginInvoke((Action)delegate() { buttonChangeStateP8Inactive_Click(null, null); });
        }
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void dataGridViewPDInP1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PDparameterEditEnd(sender, e, 0, deviceSelectorP1);
        }

        /// <summary>
        /// port is the zero-based port index (0 to 7) into _pdCollection, which gives the process
        /// data entry for that port.
        /// </summary>
        private void PDparameterEditEnd(object sender, DataGridViewCellEventArgs e, ushort port, FormDeviceSelector deviceSelector)
        {
            string parameterValue = "-";

            // A combo cell holds text such as "On (1)", which splits on '(' and ')' into "On ",
            // "1" and "", so the value inside the brackets is sent. Text without brackets leaves
            // "-".
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[1].GetType() == typeof(DataGridViewComboBoxCell))
            {
                string[] temp = ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value.ToString().Split('(', ')');
                
                if (temp.Length > 2)
                {
                    parameterValue = temp[1];
                }
            }
            else
            {
                try
                {
                    // An empty cell has a null Value, so ToString throws; the catch leaves the
                    // value as "-".
                    parameterValue = ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value.ToString();
                }
                catch { }
            }
            ushort PDIstartIndex = _pdCollection[port];
            ushort PDIindex = 0;
            // PDIindex is the edited row's offset below the "Process data output" row. For
            // example, with that row at 4 and the edit at 6, PDIindex is 2. Every row's first cell
            // must hold a value, or ToString throws here. The edited row must lie below that row:
            // a negative offset makes Convert.ToUInt16 throw, and with no such row PDIindex stays
            // 0.
            for (int i = 0; i < ((DataGridView)sender).Rows.Count; i++)
            {
                if (((DataGridView)sender).Rows[i].Cells[0].Value.ToString() == "Process data output")
                {
                    PDIindex = Convert.ToUInt16(e.RowIndex - i);
                    break;
                }
            }

            // On rejection, the cell is put back to the value the device selector currently holds,
            // or "-" when it holds none.
            if (!deviceSelector.SetCurrentValue(PDIstartIndex, PDIindex, parameterValue, true))
            {
                MessageBox.Show("Entered parameter isn't valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                string parameterUpNow = "-";
                if (deviceSelector.Process_Data_Collection.processdata[PDIstartIndex].processdataout.datatype.datatype == E_DATA_TYPE_t.E_DATA_TYPE_COMPLEX)
                {
                    // Record items are indexed PDIindex - 1, because offset 0 is the "Process data
                    // output" row itself.
                    if (deviceSelector.Process_Data_Collection.processdata[PDIstartIndex].processdataout.datatype.complexdatatypet.recordt.record_item[PDIindex - 1].simpledatatype.currentValue != null)
                        parameterUpNow = deviceSelector.Process_Data_Collection.processdata[PDIstartIndex].processdataout.datatype.complexdatatypet.recordt.record_item[PDIindex - 1].simpledatatype.GetStringCurrentValue();

                    if (deviceSelector.Process_Data_Collection.processdata[PDIstartIndex].processdataout.datatype.complexdatatypet.recordt.record_item[PDIindex - 1].simpledatatype.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        // Booleans are held as "0"/"1" but shown in the grid as "false"/"true", so
                        // the restored text matches what the user sees.
                        if (parameterUpNow == "0")
                            parameterUpNow = "false";
                        else if (parameterUpNow == "1")
                            parameterUpNow = "true";
                    }
                }
                else
                {
                    if (deviceSelector.Process_Data_Collection.processdata[PDIstartIndex].processdataout.datatype.simpledatatypet.currentValue != null)
                        parameterUpNow = deviceSelector.Process_Data_Collection.processdata[PDIstartIndex].processdataout.datatype.simpledatatypet.GetStringCurrentValue();

                    if (deviceSelector.Process_Data_Collection.processdata[PDIstartIndex].processdataout.datatype.simpledatatypet.simpledatatype == E_SIMPLEDATA_TYPE_t.E_DATA_TYPE_BOOLEANT)
                    {
                        if (parameterUpNow == "0")
                            parameterUpNow = "false";
                        else if (parameterUpNow == "1")
                            parameterUpNow = "true";
                    }
                }

                ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value = parameterUpNow;
            }
        }

        private void dataGridViewPDInP2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PDparameterEditEnd(sender, e, 1, deviceSelectorP2);
        }

        private void dataGridViewPDInP3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PDparameterEditEnd(sender, e, 2, deviceSelectorP3);
        }

        private void dataGridViewPDInP4_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PDparameterEditEnd(sender, e, 3, deviceSelectorP4);
        }

        private void dataGridViewPDInP5_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PDparameterEditEnd(sender, e, 4, deviceSelectorP5);
        }

        private void dataGridViewPDInP6_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PDparameterEditEnd(sender, e, 5, deviceSelectorP6);
        }

        private void dataGridViewPDInP7_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PDparameterEditEnd(sender, e, 6, deviceSelectorP7);
        }

        private void dataGridViewPDInP8_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PDparameterEditEnd(sender, e, 7, deviceSelectorP8);
        }

        #endregion

        #region System Standard Functions
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components that need disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

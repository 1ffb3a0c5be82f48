/*
 * Part of ParameterPDForm that frees the form's resources and handles its UI events. On load it
 * hides the custom ISDU area, applies the default process data layout and fills the search box.
 * Buttons send the output process data for the tab's port marked valid or invalid, and menu items
 * switch cell tooltips and the raw value column on or off. The tooltip handler reads the value
 * state of the hovered model and shows either its allowed value ranges or its error message.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BrightIdeasSoftware;
using IO_Link_Control_Tool.PortTabPage.Classes;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.IOLink.IODD;
using WeifenLuo.WinFormsUI.Docking;
using Types = SolvoTra.IOLink.IODD.Types;
using Models = SolvoTra.IOLink.IODD.Models;

namespace IO_Link_Control_Tool.PortTabPage.Forms {
    public partial class ParameterPDForm : DockContent {
        /// <summary>
        /// Free resources
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on explicit disposal; finalizer calls with
            // disposing false skip them.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Components are freed before the base call, so they are released even if base
            // disposal throws.
            try { //ignore dispose exceptions
                base.Dispose(disposing);
            }
            catch {
            }
        }

        #region Event handlers

        private void ParameterPDForm_Load(object sender, System.EventArgs e) {
            HideCustomIsdu();
            SetDefaultProcessDataLayout();
            toolStripTextBoxSearch.Text = DefaultSearchText;
        }

        private void buttonPDOutValidP1_Click(object sender, System.EventArgs e) {
            // Sends the current output stream bytes for this tab's port with the valid flag set to
            // true.
            CIW.PD_out_set(_portTabPage.Port, true, _processDataOutStream.Stream);
        }

        private void buttonPDOutInValidP1_Click(object sender, System.EventArgs e) {
            // Same bytes as the valid button, but with the flag false, so the device gets them
            // marked invalid.
            CIW.PD_out_set(_portTabPage.Port, false, _processDataOutStream.Stream);
        }

        /// <summary>
        /// Shows tooltips, e.g. when hovering over raw or formatted data value
        /// </summary>
        private void treeListViewparameters_CellToolTipShowing(object sender, ToolTipShowingEventArgs e) {
            string title = string.Empty;
            string text = string.Empty;
            // These defaults stay in place for any model that is not a variable, record item or
            // array item.
            Types.ValueState valueState = Types.ValueState.Default;
            ToolTipControl.StandardIcons icon = ToolTipControl.StandardIcons.Info;

            if (e.Model is Models.VariableModel_t) {
                valueState = ((Models.VariableModel_t)e.Model).GetValueState();
            }
            else if (e.Model is Models.RecordItemModel_t) {
                valueState = ((Models.RecordItemModel_t)e.Model).GetValueState();
            }
            else if (e.Model is Models.ArrayItemModel_t) {
                valueState = ((Models.ArrayItemModel_t)e.Model).GetValueState();
            }

            // Only the formatted and raw value columns get a tooltip; for other columns title
            // stays empty and nothing is set below.
            if (olvColumnFormattedValue == e.Column || olvColumnRawValue == e.Column) {
                if (valueState != Types.ValueState.Error) {
                    // Starts empty so a model of any other type yields no ranges and no tooltip.
                    var valueRangeList = new List<Models.ValueRangeModel_t>();

                    if (e.Model is Models.VariableModel_t) {
                        var model = (Models.VariableModel_t)e.Model;

                        if (olvColumnRawValue == e.Column) {
                            valueRangeList = model.GetValueRanges();
                        }
                        else {
                            valueRangeList = model.GetFormattedValueRanges();
                        }
                    }
                    else if (e.Model is Models.RecordItemModel_t) {
                        var model = (Models.RecordItemModel_t)e.Model;

                        if (olvColumnRawValue == e.Column) {
                            valueRangeList = model.GetValueRanges();
                        }
                        else {
                            valueRangeList = model.GetFormattedValueRanges();
                        }
                    }
                    else if (e.Model is Models.ArrayItemModel_t) {
                        var model = (Models.ArrayItemModel_t)e.Model;

                        if (olvColumnRawValue == e.Column) {
                            valueRangeList = model.GetValueRanges();
                        }
                        else {
                            valueRangeList = model.GetFormattedValueRanges();
                        }
                    }

                    // Each range goes on its own line; two ranges give two lines, each ending with
                    // a newline.
                    if (valueRangeList.Count > 0) {
                        title = "Allowed value ranges";
                        text = string.Empty;

                        foreach (var entry in valueRangeList) {
                            text += $"{entry.ToString()}\n";
                        }
                    }
                    else {
                        // An empty title means no tooltip is shown for this cell.
                        title = string.Empty;
                    }
                }
                else {
                    title = "Error";
                    // Error is only reached for the three model types above, and their message is
                    // read through the base model type.
                    text = ((Models.AbstractModelBase_t)e.Model).ErrorMessage;
                    icon = ToolTipControl.StandardIcons.Error;
                }
            }

            // When the title is empty the event arguments are left unchanged.
            if (title != string.Empty) {
                // Caps the tooltip width at 400 so long range lists wrap instead of widening.
                e.ToolTipControl.SetMaxWidth(400);
                e.Title = title;
                e.StandardIcon = icon;
                e.Text = text;
            }
        }

        private void disableTooltipsToolStripMenuItem_Click(object sender, System.EventArgs e) {
            // The flag must match whether the handler is subscribed, otherwise it could be added
            // twice and run twice per cell.
            if (_showToolTips) {
                treeListViewParameters.CellToolTipShowing -= treeListViewparameters_CellToolTipShowing;
                tsmiShowToolTip.Checked = false;
                _showToolTips = false;
            }
            else {
                treeListViewParameters.CellToolTipShowing += treeListViewparameters_CellToolTipShowing;
                tsmiShowToolTip.Checked = true;
                _showToolTips = true;
            }
        }

        private void showRawValuesToolStripMenuItem_Click(object sender, System.EventArgs e) {
            // RebuildColumns is needed after changing IsVisible, otherwise the list keeps its old
            // column set.
            if (olvColumnRawValue.IsVisible == false) {
                olvColumnRawValue.IsVisible = true;
                showRawValuesToolStripMenuItem.Checked = true;
                treeListViewParameters.RebuildColumns();
            }
            else {
                olvColumnRawValue.IsVisible = false;
                showRawValuesToolStripMenuItem.Checked = false;
                treeListViewParameters.RebuildColumns();
            }
        }

        private void buttonDSUploadP1_Click(object sender, System.EventArgs e) {
            SendParamDownloadStoreCommand(_portTabPage.Port);
        }

        /// <summary>
        /// Initializes input and output Process Data streams 
        /// </summary>
        public void ClearProcessDataStreams(bool reset = true) {
            // With reset false the method does nothing.
            if (reset) {
                buttonPlotProcessData.Enabled = false;
                // Each list gets a new one-item root list holding the current stream object, and
                // plotting is disabled until it is enabled again.
                objectListViewPDin.Roots = new List<ProcessDataStream_t> {_processDataInStream};
                objectListViewPDout.Roots = new List<ProcessDataStream_t> {_processDataOutStream};
            }
        }

        private void radioButton1_CheckedChanged(object sender, System.EventArgs e) {
            // Any change of this radio button recomputes the IQ output data.
            SetIqOutputData();
        }

        #endregion
    }
}

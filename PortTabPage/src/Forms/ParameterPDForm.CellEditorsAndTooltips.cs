/*
 * Runs the cell editors, context menu, device writes and tooltips for the form's parameter lists.
 * The combo-box editors start on the cell's current value. When focus leaves the combo, they apply
 * the chosen text. For IODD V1.0 models and for exotic enums, the text is set on the model, which
 * is then written to the device when online or queued with AddOfflineParameter when offline. For
 * other IODD versions the text is only handed back through e.NewValue. WriteSelected sorts a model
 * by type into StandardCommands calls, and the tooltip handlers choose text by model type and
 * blank it on any exception.
 */
using BrightIdeasSoftware;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using IODD_PARSER_V2;
using PortTabPage.COMM;

namespace PortTabPage.Forms
{
    public partial class ParameterPDForm : DockContent
    {
        /// <summary>
        /// Sets up the drop-down editor for a plain variable cell and stores the combo in
        /// _iComboItems. The work of applying the chosen value is left to the LostFocus handler
        /// added below.
        /// </summary>
        private void cellEditorHandlerComboBox(object sender, CellEditEventArgs e, VariableModel_t variableModel)
        {
            e.Control.Dock = DockStyle.Fill;
            ComboBox cb = (e.Control as ComboBox);
            // DropDownList keeps the user to the listed entries, so cb.Text is always one of the
            // combo's items or empty.
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.IntegralHeight = false;

            // V1.0 models take their start value from the model's formatted value; other versions
            // use the text the editor control already holds.
            if (Globals.Instance.GetSelectedIODDModel().V10)
            {
                int index = cb.FindStringExact(variableModel.GetFormattedValue(false));
                // A value not found in the list gives -1, so the first entry is selected instead.
                // For example, a stored value missing from the enum list shows item 0.
                if (index < 0)
                    index = 0;
                cb.SelectedIndex = index;
            }
            else
            {
                int index = cb.FindStringExact(e.Control.Text);
                if (index < 0)
                    index = 0;
                cb.SelectedIndex = index;
            }

            // The chosen value is applied only when focus leaves the combo, not on each change of
            // selection.
            cb.LostFocus += delegate
            {
                string sError = string.Empty;
                // Nothing is set or written when IsValueChanged finds no difference between the
                // cell's original value and the chosen text.
                if (IsValueChanged(e.Value, cb.Text))
                {
                    if (Globals.Instance.GetSelectedIODDModel().V10)
                    {
                        // A rejected value shows SetValue's error text, and nothing is written or
                        // queued.
                        if (!variableModel.SetValue(cb.Text, out sError))
                            MessageBox.Show(sError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                        {
                            // Write the parameter in case of Online (IODD V1.0)
                            if (IsOnline())
                                WriteSelected(e.RowObject, true);
                            else
                                AddOfflineParameter(e.RowObject);
                        }
                            
                    }
                    else
                        e.NewValue = cb.Text;
                } 
            };
            _iComboItems = (Control)cb;
        }


        /// <summary>
        /// Same flow as the variable overload, but for a record item, with the model's value read
        /// and set through recordItemModel.
        /// </summary>
        private void cellEditorHandlerComboBox(object sender, CellEditEventArgs e, RecordItemModel_t recordItemModel)
        {
            e.Control.Dock = DockStyle.Fill;
            ComboBox cb = (e.Control as ComboBox);
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.IntegralHeight = false;

            if (Globals.Instance.GetSelectedIODDModel().V10)
            {
                int index = cb.FindStringExact(recordItemModel.GetFormattedValue(false));
                if (index < 0)
                    index = 0;
                cb.SelectedIndex = index;
            }
            else
            {
                int index = cb.FindStringExact(e.Control.Text);
                if (index < 0)
                    index = 0;
                cb.SelectedIndex = index;
            }
                
            cb.LostFocus += delegate
            {
                string sError = string.Empty;
                if (IsValueChanged(e.Value, cb.Text))
                {
                    if (Globals.Instance.GetSelectedIODDModel().V10)
                    {
                        if (!recordItemModel.SetValue(cb.Text, out sError))
                            MessageBox.Show(sError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                        {
                            // Write the parameter in case of Online (IODD V1.0)
                            if (IsOnline())
                            {
                                // The status box is cleared before an online write so that it
                                // shows only this write's output.
                                this.richTextBoxParametersStatusP1.ResetText();
                                // A record with sub-index access writes the edited row object;
                                // otherwise the whole owning variable is written.
                                if (recordItemModel.SubindexAccessSupported)
                                    WriteSelected(e.RowObject, true);
                                else
                                    WriteSelected(recordItemModel.VariableModel, true);
                            }
                            else
                                AddOfflineParameter(e.RowObject);
                        }
                    }
                    else
                        e.NewValue = cb.Text;
                }
            };
            _iComboItems = (Control)cb;
        }

        /// <summary>
        /// Enum editor that does not branch on the IODD version. It always sets the model through
        /// SetFormattedValue, so the chosen display text is parsed back into a value.
        /// </summary>
        private void cellEditorHandlerTextBoxExoticEnum(object sender, CellEditEventArgs e, VariableModel_t variableModel)
        {
            e.Control.Dock = DockStyle.Fill;
            ComboBox cb = (e.Control as ComboBox);
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.IntegralHeight = false;
            int index = cb.FindStringExact(variableModel.GetFormattedValue(false));
            if (index < 0)
                index = 0;
            cb.SelectedIndex = index;

            cb.LostFocus += delegate
            {
                string sError = string.Empty;
                if (IsValueChanged(e.Value, cb.Text))
                {
                    if (!variableModel.SetFormattedValue(cb.Text, out sError))
                        MessageBox.Show(sError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        // Write the parameter
                        if (IsOnline())
                        {
                            this.richTextBoxParametersStatusP1.ResetText();
                            // A write is sent online; offline, the row is queued by
                            // AddOfflineParameter instead.
                            WriteSelected(e.RowObject, true);
                        }
                        else
                            AddOfflineParameter(e.RowObject);
                    }
                }
            };
            _iComboItems = (Control)cb;
        }

        /// <summary>
        /// Record-item form of the exotic-enum editor. It pairs SetFormattedValue with the same
        /// sub-index choice of write target used by the record-item combo editor.
        /// </summary>
        private void cellEditorHandlerTextBoxExoticEnum(object sender, CellEditEventArgs e, RecordItemModel_t recordItemModel)
        {
            e.Control.Dock = DockStyle.Fill;
            ComboBox cb = (e.Control as ComboBox);
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.IntegralHeight = false;
            int index = cb.FindStringExact(recordItemModel.GetFormattedValue(false));
            if (index < 0)
                index = 0;
            cb.SelectedIndex = index;

            cb.LostFocus += delegate
            {
                if (IsValueChanged(e.Value, cb.Text))
                {
                    string sError = string.Empty;
                    if (!recordItemModel.SetFormattedValue(cb.Text, out sError))
                        MessageBox.Show(sError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        // Write the parameter
                        if (IsOnline())
                        {
                            this.richTextBoxParametersStatusP1.ResetText();
                            // Sub-index access writes only the row; without it the parent
                            // variable, and so the full record, is written.
                            if (recordItemModel.SubindexAccessSupported)
                                WriteSelected(e.RowObject, true);
                            else
                                WriteSelected(recordItemModel.VariableModel, true);
                        }                        
                        else
                            AddOfflineParameter(e.RowObject);
                    }
                }
            };
            _iComboItems = (Control)cb;
        }

        /// <summary>
        /// Attaches the direct-parameter context menu to rows of the listed model types, then sets
        /// whether its upload item can be used.
        /// </summary>
        private void treeListView1_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if (e.Model is VariableModel_t || e.Model is MenuModel_t
                || e.Model is RecordItemModel_t
                || e.Model is RecordItemInfoModel_t
                || e.Model is RecordItemInfoModel_t
                || e.Model is VariableInfoModel_t)
            {
                e.MenuStrip = contextMenuStripDirectParameterPage;
            }

            if (e.Model is MenuModel_t)
            {
                MenuModel_t menuModel = (MenuModel_t)e.Model;
                // For a menu node, upload is allowed only if the menu holds at least one writeable
                // variable; every other model type leaves it enabled.
                this.uploadToDeviceToolStripMenuItem.Enabled = menuModel.HasWriteableVariable();
            }
            else
                this.uploadToDeviceToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Context-menu action that writes the selected tree model to the device at once.
        /// </summary>
        private void uploadToDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.richTextBoxParametersStatusP1.ResetText();
            object selectedModel = this.GetSelectedModel();

            // Nothing is written without a selection, and the user is told to pick a parameter.
            if (selectedModel == null)
            {
                MessageBox.Show("Please select a valid parameter from parameter tree list.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            WriteSelected(selectedModel, true);
        }

        /// <summary>
        /// Sorts the model by type into a device write. Variables are written directly. Record
        /// items write their owning VariableModel. Info rows write their info variable, or the
        /// record-item info itself. Other model types fall through and do nothing. bWriteImmediate
        /// is passed on to StandardCommands unchanged.
        /// </summary>
        private void WriteSelected(object selectedModel, bool bWriteImmediate)
        {
            if (selectedModel == null)
            {
                MessageBox.Show("Please select a valid parameter from parameter tree list.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (selectedModel is VariableModel_t)
            {
                VariableModel_t variableModel = (VariableModel_t)selectedModel;
                _portTabPage.StandardCommands.WriteVariable(variableModel, bWriteImmediate);
            }
            else if (selectedModel is RecordItemModel_t)
            {
                RecordItemModel_t recordItemModel = (RecordItemModel_t)selectedModel;
                _portTabPage.StandardCommands.WriteVariable(recordItemModel.VariableModel, bWriteImmediate);
            }
            else if (selectedModel is VariableInfoModel_t)
            {
                VariableInfoModel_t variableInfoModel = (VariableInfoModel_t)selectedModel;
                // An info row is refused when its owning variable has no read access; the reason
                // is shown in red and nothing is sent.
                if (!variableInfoModel.VariableModel.ReadAccess)
                {
                    this.richTextBoxParametersStatusP1.ResetText();
                    this.richTextBoxParametersStatusP1.AppendText("Variable Info - ReadAccess is not supported.", Color.Red);
                    return;
                }

                VariableModel_t variableModel = variableInfoModel.InfoVariable;
                _portTabPage.StandardCommands.WriteVariable(variableModel, bWriteImmediate);
            }
            else if (selectedModel is RecordItemInfoModel_t)
            {
                RecordItemInfoModel_t recordItemInfoModel = (RecordItemInfoModel_t)selectedModel;
                
                // Record-item info rows go through three checks in order before any write: write
                // access on the info variable, a non-null info variable, and then read access.
                // These decide which write call is used.
                VariableModel_t infoVariable = recordItemInfoModel.InfoVariable;

                // A null info variable skips this check and is reported by the null check below.
                if (infoVariable != null && !(infoVariable.WriteAccess))
                {
                    this.richTextBoxParametersStatusP1.ResetText();
                    this.richTextBoxParametersStatusP1.AppendText("Variable Info - WriteAccess is not supported.", Color.Red);
                    return;
                }

                if (infoVariable == null)
                {
                    this.richTextBoxParametersStatusP1.ResetText();
                    this.richTextBoxParametersStatusP1.AppendText("Info Variable is null.", Color.Red);
                    return;
                }
                
                // The sub-index info model is preferred, and the full-index info model is used
                // only when no sub-index one exists.
                InfoModel_t infoModel = recordItemInfoModel.SubIndexInfoID;
                if (infoModel == null)
                    infoModel = recordItemInfoModel.FullIndextInfoID;

                // Clears SubindexAccessSupported on the info model's record item before the write.
                // The flag stays false on that record item afterwards.
                if (infoModel.RecordItem.SubindexAccessSupported == true)
                    infoModel.RecordItem.SubindexAccessSupported = false;

                // An info variable without read access is sent through WriteRecordItemInfo, and an
                // orange status line names it. Otherwise it is written like an ordinary variable.
                if (!recordItemInfoModel.ReadAccessOfInfoVar)
                {
                    _portTabPage.StandardCommands.WriteRecordItemInfo(infoModel, bWriteImmediate);
                    this.richTextBoxParametersStatusP1.AppendText("Writing Variable " + infoVariable.Name + " (Name@Record)", Color.DarkOrange);
                    return;
                }
                else
                {
                    _portTabPage.StandardCommands.WriteVariable(infoVariable, bWriteImmediate);
                }
            }
        }
        
        /// <summary>
        /// Uses the shared tooltip logic for the tree view.
        /// </summary>
        private void treeListView1_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            applyToolTip(e);
        }

        /// <summary>
        /// Uses the same shared tooltip logic for the data-storage list.
        /// </summary>
        private void olvDataStorage_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            applyToolTip(e);
        }

        /// <summary>
        /// Direct-parameter tooltips show names instead of values. A sub-index variable shows its
        /// parent record item's name, and an info row shows its record item's name.
        /// </summary>
        private void olvDirectParameters_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            try
            {
                if (e.Model is VariableModel_t)
                {
                    VariableModel_t variableModel = (VariableModel_t)e.Model;

                    if (variableModel.IsSubIndexAccess)
                    {
                        e.Text = variableModel.ParentRecordItem.Name.TextValue;
                    }
                    else
                    {
                        e.Text = variableModel.Name.TextValue;
                    }
                }
                else if (e.Model is RecordItemInfoModel_t)
                {
                    RecordItemInfoModel_t recordItemInfoModel = (RecordItemInfoModel_t)e.Model;

                    if (recordItemInfoModel.SubIndexInfoID != null)
                    {
                        InfoModel_t infoModel = recordItemInfoModel.SubIndexInfoID;
                        e.Text = infoModel.RecordItem.Name.TextValue;
                    }
                    else
                    {
                        // Falls back to the full-index info model when there is no sub-index one.
                        // If both are missing, the tooltip text is left as it was.
                        if (recordItemInfoModel.FullIndextInfoID != null)
                        {
                            InfoModel_t infoModel = recordItemInfoModel.FullIndextInfoID;
                            e.Text = infoModel.RecordItem.Name.TextValue;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                e.Text = string.Empty;
            }
        }
        
        /// <summary>
        /// Chooses tooltip text for the tree and data-storage lists. Sub-index variables and
        /// sub-index records show a name. Other variables and records show the formatted current
        /// value, and info rows show their record item's name.
        /// </summary>
        private void applyToolTip(ToolTipShowingEventArgs e)
        {
            try
            {
                if (e.Model is VariableModel_t)
                {
                    VariableModel_t variableModel = (VariableModel_t)e.Model;

                    if (variableModel.IsSubIndexAccess)
                    {
                        e.Text = variableModel.ParentRecordItem.Name.TextValue;
                    }
                    else
                    {
                        // Variables not reached through a sub-index show their current formatted
                        // value.
                        e.Text = variableModel.GetFormattedValue(false);
                    }
                }
                else if (e.Model is RecordItemModel_t)
                {
                    RecordItemModel_t recordItemModel = (RecordItemModel_t)e.Model;

                    if (recordItemModel.SubindexAccessSupported)
                    {
                        e.Text = recordItemModel.Name.TextValue;
                    }
                    else
                    {
                        // A record item without sub-index access shows its variable's value, but
                        // only when that variable exists; otherwise the text is left unchanged.
                        if (recordItemModel.VariableModel != null)
                        {
                            VariableModel_t variableModel = recordItemModel.VariableModel;
                            e.Text = variableModel.GetFormattedValue(false);
                        }
                    }
                }
                else if (e.Model is RecordItemInfoModel_t)
                {
                    RecordItemInfoModel_t recordItemInfoModel = (RecordItemInfoModel_t)e.Model;

                    // The sub-index info model is checked before the full-index one.
                    if (recordItemInfoModel.SubIndexInfoID != null)
                    {
                        InfoModel_t infoModel = recordItemInfoModel.SubIndexInfoID;
                        e.Text = infoModel.RecordItem.Name.TextValue;
                    }
                    else
                    {
                        if (recordItemInfoModel.FullIndextInfoID != null)
                        {
                            InfoModel_t infoModel = recordItemInfoModel.FullIndextInfoID;
                            e.Text = infoModel.RecordItem.Name.TextValue;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                e.Text = string.Empty;
            }
        }
    }
}

/*
 * Sets up the tree list that shows a device's IODD parameters as menus, variables, record items
 * and custom variables, and supplies the tooltips for it and for the process data trees.
 * InitializeParameterListview tells the tree which rows expand and what their children are, and
 * gives each column a getter that reads a row model and, for editable columns, a putter that
 * writes one. An accepted edit goes to the device through WriteSelected while IsOnline reports
 * true, and to AddOfflineParameter otherwise; the tree is then redrawn. Every column reads the
 * form's _e_nf_parameter number format and _showFormattedDSvalue flag, so a change to either shows
 * on the next refresh.
 */
#region Using Directives

using System;
using System.Linq;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using IODD_PARSER_V2;
using BrightIdeasSoftware;
using System.ComponentModel;
using PortTabPage.PortActions;

#endregion

namespace PortTabPage.Forms
{
    public partial class ParameterPDForm : DockContent
    {
        #region Public Methods
        /// <summary>
        /// Installs every event handler and column delegate of treeListView1 in one pass. The tree
        /// reads all its cell text, icons, expansion and children through these delegates, so this
        /// has to run before the tree shows parameters. Calling it a second time would subscribe
        /// the three cell-edit handlers and both tooltip handlers again, so each event would fire
        /// them twice.
        /// </summary>
        public void InitializeParameterListview()
        {
            //assign event handlers

            // Parameter
            this.treeListView1.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
            // Editing starts only on a double click, which the tooltips below point users to. The
            // starting handler runs before a cell editor opens.
            this.treeListView1.CellEditStarting += new CellEditEventHandler(treeListView_CellEditStarting);
            // The finishing handler runs when an edit is committed or cancelled. The column
            // AspectPutters below get the new value.
            this.treeListView1.CellEditFinishing += new CellEditEventHandler(treeview_CellEditFinishing);
            // Runs for each drawn cell, so cell styling can depend on the row model.
            this.treeListView1.FormatCell += new EventHandler<FormatCellEventArgs>(treeListViewStandards_FormatCell);

            // Menus always show an expander. Variables and record items ask their own model. Any
            // other row, including an object of none of these types, cannot be expanded.
            this.treeListView1.CanExpandGetter = delegate(object x) {
                if (x is MenuModel_t)
                {
                    return true;
                }

                else if (x is VariableModel_t)
                {
                    return ((VariableModel_t)x).CanExpand();
                }

                else if (x is RecordItemModel_t)
                {
                    return ((RecordItemModel_t)x).CanExpand();
                }

                else  return false;
            };

            //Childrenganzerdelegate
            this.treeListView1.ChildrenGetter = delegate(object x) {
                // Gives the children of an expanded row. A menu lists either its custom variable
                // or its parsed variables, and a variable lists its record items. A record item
                // has no children.
                if (x is MenuModel_t)
                {
                    MenuModel_t menu = (MenuModel_t)x;
                    // A menu marked as a custom variable menu shows its custom entry in place of
                    // the IODD variables.
                    if (menu.IsCustomVariable())
                    {
                        return menu.CustomVariable();
                    }
                    else
                    {
                        return menu.GetVariables();
                    }
                }

                else if (x is VariableModel_t)
                {
                    return ((VariableModel_t)x).GetRecordItems();
                }

                else if (x is RecordItemModel_t)
                {
                    // Record items are leaves, and CanExpandGetter decides first whether this
                    // getter is reached at all.
                    return null;
                }

                else return null;
            };

            //aspect getter for generic IODD-Parameter
            this.olvColumnIndex.AspectGetter = delegate(object x)
            {
                // Index column. Menus and record items leave it blank, since the index belongs to
                // the variable row above them.
                if (x is MenuModel_t)
                {
                    return string.Empty;
                }
                else if (x is CustomVariableModel_t)
                {
                    // The custom variable formats its own hex text. In decimal mode its numeric
                    // index is turned into text.
                    if (_e_nf_parameter == E_NUMBER_FORMAT_t.HEXADECIMAL) return ((CustomVariableModel_t)x).GetIndexHex(); else
                        return ((CustomVariableModel_t)x).GetIndex().ToString();
                }
                else if (x is VariableModel_t)
                {
                    // Hex mode uses the "X2" format, which pads to at least two digits. For
                    // example, index 16 shows as "0x10" and index 300 as "0x12C". Decimal mode
                    // returns the index value itself and lets the list turn it into text.
                    if (_e_nf_parameter == E_NUMBER_FORMAT_t.HEXADECIMAL) return "0x" + ((VariableModel_t)x).GetIndex().ToString("X2"); else
                        return ((VariableModel_t)x).GetIndex();
                }
                else if (x is RecordItemModel_t)
                {
                    return string.Empty;
                }

                // Only reached for a row that matches none of the four model types.
                return false;
            };

            // Only custom variable rows are meant to accept a subindex edit. The text entered is
            // handed to SetSubindex, which reports whether it could parse it.
            this.olvColumnSubindex.AspectPutter = delegate(object rowObject, object newValue)
            {
                if (!((CustomVariableModel_t)rowObject).SetSubindex(newValue.ToString()))
                {
                    // The message tells the user that hexadecimal input needs the 0x prefix, so
                    // input without it is read as decimal.
                    MessageBox.Show("Invalid index format!" + "\n" + "For hexadecimal input use the 0x prefix.", "Error!");
                }
            };

            //aspect getter for generic IODD-Parameter
            this.olvColumnSubindex.AspectGetter = delegate(object x)
            {
                // Subindex column. A plain variable is addressed as a whole and always shows
                // subindex zero, while each record item shows its own subindex.
                if (x is MenuModel_t)
                {
                    return string.Empty;
                }
                else if (x is CustomVariableModel_t)
                {
                    // CustomVariableModel_t is tested before VariableModel_t so that, if a row
                    // matches both types, the custom branch wins here and in every getter below.
                    if (_e_nf_parameter == E_NUMBER_FORMAT_t.HEXADECIMAL) return ((CustomVariableModel_t)x).GetSubindexHex(); else
                        return ((CustomVariableModel_t)x).GetSubindex().ToString();
                }
                else if (x is VariableModel_t)
                {
                    if (_e_nf_parameter == E_NUMBER_FORMAT_t.HEXADECIMAL) return "0x00"; else return "0";
                }
                else if (x is RecordItemModel_t)
                {
                    // This uses the same "X2" rule as the index column. For example, subindex 3
                    // shows as "0x03" in hex mode and "3" in decimal mode.
                    if (_e_nf_parameter == E_NUMBER_FORMAT_t.HEXADECIMAL) return "0x" + ((RecordItemModel_t)x).GetSubindex().ToString("X2"); else
                        return ((RecordItemModel_t)x).GetSubindex().ToString();
                }

                return false;
            };


            // Only custom variable rows take a new index. An edit on any other row type is
            // ignored.
            this.olvColumnIndex.AspectPutter = delegate(object rowObject, object newValue)
            {
                if (rowObject is CustomVariableModel_t)
                {
                    // SetIndex parses the text and returns false when it cannot. An invalid entry
                    // then shows only this message box.
                    if (!((CustomVariableModel_t)rowObject).SetIndex(newValue.ToString()))
                    {
                        MessageBox.Show("Invalid index format!" + "\n" + "For hexadecimal input use the 0x prefix.", "Error!");
                    };
                }

            };

            //aspect getter for generic IODD-Parameter
            this.olvColumnName.AspectGetter = delegate(object x)
            {
                // Name column. Every model type supplies its own name, and any other object gets
                // an empty string.
                if (x is MenuModel_t)
                {
                    return ((MenuModel_t)x).GetName();
                }
                else if (x is CustomVariableModel_t)
                {
                    return ((CustomVariableModel_t)x).GetName();
                }
                else if (x is VariableModel_t)
                {
                    return ((VariableModel_t)x).GetName();
                }
                else if (x is RecordItemModel_t)
                {
                    return ((RecordItemModel_t)x).GetName();
                }

                return string.Empty;
            };

            // Picks the icon in the name column from imageListParam by position. Menus use image
            // 3, and custom variables and every non-expandable row use image 2.
            this.olvColumnName.ImageGetter = delegate(object x)
            {
                if (x is MenuModel_t)
                {
                    return this.imageListParam.Images[3];
                }
                else if (x is CustomVariableModel_t)
                {
                    return this.imageListParam.Images[2];
                }
                else if (x is VariableModel_t)
                {
                    var v = (VariableModel_t)x;

                    // An expandable variable uses image 1 when its complex type is ARRAY and image
                    // 0 otherwise. A plain variable falls back to image 2.
                    if (v.CanExpand())
                    {
                        if (v.ComplexDatatype() == E_COMPLEXDATA_TYPE_t.ARRAY)
                        {
                            return this.imageListParam.Images[1];
                        }

                        else
                        {
                            return this.imageListParam.Images[0];
                        }
                    }
                    else
                    {
                        return this.imageListParam.Images[2];
                    }
                }
                else
                {
                    return this.imageListParam.Images[2];
                }
            };

            //aspect getter for generic IODD-Parameter
            this.olvColumnUnit.AspectGetter = delegate(object x)
            {
                // Unit column. Menus, custom variables and expandable variables show no unit,
                // because the unit belongs to the single values inside them.
                if (x is MenuModel_t)
                {
                    return "";
                }
                else if (x is CustomVariableModel_t)
                {
                    return string.Empty;
                }
                else if (x is VariableModel_t)
                {
                    var v = (VariableModel_t)x;

                    // For a complex variable the unit is read from each record item row instead.
                    if (v.CanExpand()) return "";

                    return v.GetUnit();
                }
                else if (x is RecordItemModel_t)
                {
                    return ((RecordItemModel_t)x).GetUnit();
                }

                return "";
            };

            //aspect getter for generic IODD-Parameter
            this.olvColumnRights.AspectGetter = delegate(object x)
            {
                // The rights column shows only an icon from ImageGetter below. The text stays
                // empty so no letters are drawn next to the icon.
                return string.Empty;
            };


            // Turns the access-right text into an image index for the rights column. For example,
            // "RW" gives 2, "RO" 1, "WO" 3, "NA" 0, and any other text gives 5.
            this.olvColumnRights.ImageGetter = delegate(object x)
            {
                // Menus and unknown rows keep this empty string and so get index 5.
                String accessRight = string.Empty;

                if (x is CustomVariableModel_t)
                {
                    // Custom variables carry no parsed access right and always show as read-write.
                    accessRight = "RW";
                }

                else if (x is VariableModel_t)
                {
                    accessRight = ((VariableModel_t)x).GetAccessRight();
                }

                else if (x is RecordItemModel_t)
                {
                    accessRight = ((RecordItemModel_t)x).GetAccessRight();
                }

                if (accessRight == "RW") return 2; else if (accessRight == "RO") return 1; else if (accessRight == "WO") return 3; else if (accessRight == "NA") return 0; else return 5;
            };

            //aspect getter for generic IODD-Parameter
            this.olvColumnType.AspectGetter = delegate(object x)
            {
                // Type column. Only parsed variables and record items have an IODD data type, and
                // all other rows show an empty cell.
                if (x is MenuModel_t)
                {
                    return string.Empty;
                }
                else if (x is CustomVariableModel_t)
                {
                    return string.Empty;
                }
                else if (x is VariableModel_t)
                {
                    return ((VariableModel_t)x).GetVariableType();
                }
                else if (x is RecordItemModel_t)
                {
                    return ((RecordItemModel_t)x).GetVariableType();
                }

                return string.Empty;
            };

            //aspect getter for generic IODD-Parameter
            this.olvColumnRawValue.AspectGetter = delegate(object x)
            {
                // Raw value column. Passing false to GetValue reads the current value, not the
                // data storage copy that the DS column asks for with true.
                if (x is MenuModel_t)
                {
                    return string.Empty;
                }
                else if (x is CustomVariableModel_t)
                {
                    return ((CustomVariableModel_t)x).GetData();
                }
                else if (x is VariableModel_t)
                {
                    VariableModel_t v = ((VariableModel_t)x);
                    // A complex variable shows its whole data block here, which the tooltip offers
                    // to open on a double click.
                    if (v.CanExpand())
                    {
                        return v.GetComplexData();
                    }
                    return v.GetValue(false);
                }
                else if (x is RecordItemModel_t)
                {
                    return ((RecordItemModel_t)x).GetValue(false);
                }

                return string.Empty;
            };

            // Commits an edit of the raw value column. The model validates and stores the text
            // first, and only a stored value is then written to the device or kept for later.
            this.olvColumnRawValue.AspectPutter = delegate(object rowObject, object newValue)
            {
                String errorString = string.Empty;

                if (rowObject is VariableModel_t)
                {

                    VariableModel_t v = ((VariableModel_t)rowObject);

                    // Complex variables are never edited here, only their record items.
                    // IsValueChanged skips the setter and any write when the text equals the
                    // current value.
                    if (!v.CanExpand() && IsValueChanged(v.GetValue(false), newValue))
                    {

                        // On failure SetValue fills errorString, and that text is shown to the
                        // user as given.
                        if (!v.SetValue(newValue.ToString(), out errorString))
                        {
                            MessageBox.Show(errorString, "Error setting the new value!");
                        }

                        else if (IsOnline())
                        {
                            // The status box is cleared before the write so that it shows only the
                            // result of this write.
                            this.richTextBoxParametersStatusP1.ResetText();
                            WriteSelected(rowObject, true); 
                        }

                        else
                        {
                            // Without a connection, the changed row is handed to
                            // AddOfflineParameter instead of being written now.
                            AddOfflineParameter(rowObject);
                        }
                    }

                    // For variables the tree is redrawn even when nothing changed, which also
                    // restores the old text after a rejected edit.
                    this.treeListView1.Refresh();
                }

                else if (rowObject is RecordItemModel_t)
                {
                    RecordItemModel_t record = ((RecordItemModel_t)rowObject);

                    // For record items the redraw happens only inside this branch, so an unchanged
                    // edit leaves the row as it is.
                    if (IsValueChanged(record.GetValue(false), newValue))
                    {

                        if (!record.SetValue(newValue.ToString(), out errorString))
                        {
                            MessageBox.Show(errorString, "Error setting the new value!");
                        }

                        else if (IsOnline())
                        {
                            this.richTextBoxParametersStatusP1.ResetText();

                            // If the device cannot address this subindex on its own, the whole
                            // parent variable is written. That write also sends the record's new
                            // value.
                            if (record.SubindexAccessSupported)
                            {
                                WriteSelected(record, true); 
                            }
                            
                            else
                            {
                                WriteSelected(record.VariableModel, true);
                            }
                            
                        }

                        else
                        {
                            // Offline the record item itself is kept, not its parent variable.
                            AddOfflineParameter(rowObject);
                        }

                        this.treeListView1.Refresh();
                    }

                }

                else if (rowObject is CustomVariableModel_t)
                {
                    // Custom variables have no validation text. SetData only reports success or
                    // failure, so the message stays generic.
                    if (!((CustomVariableModel_t)rowObject).SetData(newValue.ToString()))
                    {
                        MessageBox.Show("invalid data entries.", "Error!");
                    }

                    else if (IsOnline())
                    {
                        this.richTextBoxParametersStatusP1.ResetText();
                        WriteSelected(rowObject, true); 
                    }

                    else
                    {
                        AddOfflineParameter(rowObject);
                    }
                }
            };


            //handler to show tooltips
            this.treeListView1.CellToolTipShowing += new EventHandler<ToolTipShowingEventArgs>(treeListView1_CellToolTipShowing);

            //handler to show tooltips
            this.treeListView1.HeaderToolTipShowing += delegate(object sender, ToolTipShowingEventArgs e)
            {
                // The incoming text is kept as the tooltip title, and the column's explanation
                // becomes the body.
                String title = e.Text;
                String tooltiptext = string.Empty;

                if (e.Column == this.olvColumnName)
                    tooltiptext = "The name of the parameter from the parsed IODD.";

                else if (e.Column == this.olvColumnIndex)
                    tooltiptext = "The index of the variable from the parsed IODD.";

                else if (e.Column == this.olvColumnSubindex)
                    tooltiptext = "The subindex of the variable from the parsed IODD.";

                else if (e.Column == this.olvColumnRights)
                    tooltiptext = "The access rights of the parameter.";

                else if (e.Column == this.olvColumnType)
                    tooltiptext = "The data type of the parameter.";

                else if (e.Column == this.olvColumnUnit)
                    tooltiptext = "The unit of the parameter in the selected menu.";

                else if (e.Column == this.olvColumnRawValue)
                    tooltiptext = "The value according to the data type of the parameter.";

                else if (e.Column == this.olvColumnFormattedValue)
                    tooltiptext = "The formatted value according to the display format defined in the menu.";

                else if (e.Column == this.olvColumnDSValue)
                    tooltiptext = "The value of the parameter in the data storage.";

                // Columns that are not listed keep an empty body but still get the title and info
                // icon.
                e.Title = title;
                e.StandardIcon = ToolTipControl.StandardIcons.Info;
                // AutoPopDelay is in milliseconds, so the header tooltip closes after four
                // seconds.
                e.AutoPopDelay = 4000;
                e.Text = tooltiptext;
            };

            //aspect getter for generic IODD-Parameter
            this.olvColumnFormattedValue.AspectGetter = delegate(object x)
            {
                // Formatted value column. The custom variable formats its data using the current
                // number format, and an expandable variable shows the word "Complex" instead of a
                // value.
                if (x is MenuModel_t)
                {
                    return "";
                }
                else if (x is CustomVariableModel_t)
                {
                    return ((CustomVariableModel_t)x).GetDataFormatted(_e_nf_parameter);
                }
                else if (x is VariableModel_t)
                {
                    var v = ((VariableModel_t)x);
                    if (v.CanExpand())
                    {
                        return "Complex";
                    }
                    // false selects the current value, as in the raw column.
                    return v.GetFormattedValue(false);
                }
                else if (x is RecordItemModel_t)
                {
                    return ((RecordItemModel_t)x).GetFormattedValue(false);
                }

                return string.Empty;
            };

            // Commits an edit of the formatted value column. This follows the same path as the raw
            // value putter, but the model parses the text with its display format through
            // SetFormattedValue.
            this.olvColumnFormattedValue.AspectPutter = delegate(object rowObject, object newValue)
            {
                String errorString = string.Empty;

                if (rowObject is VariableModel_t)
                {
                    var v = ((VariableModel_t)rowObject);

                    // The change check compares against the formatted text, so retyping the
                    // displayed value does not cause a write.
                    if (!v.CanExpand() && IsValueChanged(v.GetFormattedValue(false), newValue))
                    {

                        if (!v.SetFormattedValue(newValue.ToString(), out errorString))
                        {
                            MessageBox.Show(errorString, "Error setting the new value");
                        }

                        else if (IsOnline())
                        {
                            this.richTextBoxParametersStatusP1.ResetText();

                            // Online, the variable row itself is written at once.
                            WriteSelected(rowObject, true); 
                        }

                        else
                        {
                            AddOfflineParameter(rowObject);
                        }

                        this.treeListView1.Refresh();
                    }
                }

                else if (rowObject is RecordItemModel_t)
                {
                    var v = ((RecordItemModel_t)rowObject);

                    // There is no CanExpand test here, since record items are never expandable.
                    if (IsValueChanged(v.GetFormattedValue(false), newValue))
                    {

                        if (!v.SetFormattedValue(newValue.ToString(), out errorString))
                        {
                            MessageBox.Show(errorString, "Error setting the new value");
                        }

                        else if (IsOnline())
                        {
                            this.richTextBoxParametersStatusP1.ResetText();

                            // This applies the same subindex rule as the raw value putter: the
                            // record alone if the device supports it, otherwise the whole parent
                            // variable.
                            if (v.SubindexAccessSupported)
                            {
                                WriteSelected(rowObject, true);
                            }
                            else
                            {
                                WriteSelected(v.VariableModel, true);
                            }
                        }

                        else
                        {
                            AddOfflineParameter(rowObject);
                        }

                        this.treeListView1.Refresh();
                    }
                }

                else if (rowObject is CustomVariableModel_t)
                {
                    // Custom variables accept formatted input the same way as raw input, through
                    // SetData.
                    if (!((CustomVariableModel_t)rowObject).SetData(newValue.ToString()))
                    {
                        MessageBox.Show("invalid data entries.", "Error!");
                    }

                    else if (IsOnline())
                    {
                        this.richTextBoxParametersStatusP1.ResetText();
                        WriteSelected(rowObject, true); 
                    }

                    else
                    {
                        AddOfflineParameter(rowObject);
                    }
                }

                // This last refresh runs for every row type, including custom variables and
                // rejected or unchanged edits.
                this.treeListView1.Refresh();
            };

            //aspect getter for generic IODD-Parameter
            this.olvColumnDSValue.AspectGetter = delegate(object x)
            {
                // Data storage value column. Rows without a data storage copy show NOT_IN_DS.
                // Complex variables show their data block, and other rows show the stored value as
                // formatted or raw text depending on _showFormattedDSvalue.
                if (x is MenuModel_t)
                {
                    return string.Empty;
                }
                else if (x is CustomVariableModel_t)
                {
                    return string.Empty;
                }
                else if (x is VariableModel_t)
                {
                    var v = ((VariableModel_t)x);

                    // IsDSAvailable is checked first, so a row with no stored copy never reaches
                    // GetValue(true).
                    if (v.IsDSAvailable())
                    {
                        if (v.CanExpand())
                        {
                            return v.GetComplexData();
                        }
                        else if (_showFormattedDSvalue)
                        {
                            return v.GetFormattedValue(true);
                        }
                        else
                        {
                            return v.GetValue(true);
                        }
                    }
                    else
                    {
                        return NOT_IN_DS;
                    }
                }
                else if (x is RecordItemModel_t)
                {
                    var v = ((RecordItemModel_t)x);

                    // Record items have no complex branch here, so only the formatted or raw
                    // choice applies.
                    if (v.IsDSAvailable())
                    {
                        if (_showFormattedDSvalue)
                        {
                            return v.GetFormattedValue(true);
                        }
                        else
                        {
                            return v.GetValue(true);
                        }
                    }
                    else
                    {
                        return NOT_IN_DS;
                    }
                }

                // Menus, custom variables and unknown rows leave the cell blank.
                return string.Empty;
            };

            // The tree column renderer is turned to draw expand glyphs as triangles.
            var renderer = treeListView1.TreeColumnRenderer as TreeListView.TreeRenderer;
            renderer.IsShowGlyphs = true;
            renderer.UseTriangles = true;


            // Redraws once so that rows already in the tree pick up the new delegates.
            this.treeListView1.Refresh();
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// Builds the cell tooltip text for the parameter tree from the column and row model under
        /// the mouse. A tooltip is set only when some branch chose a title, so other cells keep the
        /// list's own tooltip.
        /// </summary>
        private void treeListView1_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            String title = string.Empty;
            String tooltiptext = string.Empty;

            // On the formatted column, a read error shows the model's ErrorMessage. Any other
            // state shows the text from GetValueState.
            if (this.olvColumnFormattedValue == e.Column)
            {
                if (e.Model is VariableModel_t)
                {
                    var v = ((VariableModel_t)e.Model);
                    // The value state is read from ReferencedVariable, both for a variable and for
                    // a record item.
                    if (v.ReferencedVariable.ValueState != E_VALUE_STATE_t.READ_ERROR)
                    {
                        title = "Value state";
                        tooltiptext = v.GetValueState();
                    }
                    else
                    {
                        title = "Error";
                        tooltiptext = v.ErrorMessage;
                    }
                }
                else if (e.Model is RecordItemModel_t)
                {
                    var v = ((RecordItemModel_t)e.Model);
                    if (v.ReferencedVariable.ValueState != E_VALUE_STATE_t.READ_ERROR)
                    {
                        title = "Value state";
                        tooltiptext = v.GetValueState();
                    }
                    else
                    {
                        title = "Error";
                        tooltiptext = v.ErrorMessage;
                    }
                }
            }

            else if (this.olvColumnRawValue == e.Column)
            {
                if (e.Model is VariableModel_t)
                {
                    var v = ((VariableModel_t)e.Model);
                    if (v.ReferencedVariable.ValueState != E_VALUE_STATE_t.READ_ERROR)
                    {
                        // Without a read error, only complex variables get a hint, because only
                        // they open a raw data array on double click.
                        if (v.CanExpand())
                        {
                            title = "Hint";
                            tooltiptext = "Double click to see the raw data array.";
                        }
                    }
                    else
                    {
                        title = "Error";
                        tooltiptext = v.ErrorMessage;
                    }
                }
                else if (e.Model is RecordItemModel_t)
                {
                    var v = ((RecordItemModel_t)e.Model);
                    // On record items, this column shows a tooltip only after a read error.
                    if (v.ReferencedVariable.ValueState == E_VALUE_STATE_t.READ_ERROR)
                    {
                        title = "Error";
                        tooltiptext = v.ErrorMessage;
                    }
                }

            }

            else if (e.Column == this.olvColumnRights)
            {
                // Rights tooltips use the model's full description of the access right, since the
                // cell itself shows only an icon.
                if (e.Model is VariableModel_t)
                {
                    title = "Access rights.";
                    tooltiptext = ((VariableModel_t)e.Model).GetAccessRightDescription();
                }
                else if (e.Model is RecordItemModel_t)
                {
                    title = "Access rights.";
                    tooltiptext = ((RecordItemModel_t)e.Model).GetAccessRightDescription();
                }
            }

            else if (e.Column == this.olvColumnName)
            {
                if (e.Model is VariableModel_t)
                {
                    var v = ((VariableModel_t)e.Model);
                    // A description tooltip appears only if the IODD gives the parameter a
                    // description.
                    if (v.HasDescription())
                    {
                        title = "Description";
                        tooltiptext = v.GetDescription();
                    }
                }

                else if (e.Model is RecordItemModel_t)
                {
                    var v = ((RecordItemModel_t)e.Model);
                    if (v.HasDescription())
                    {
                        title = "Description";
                        tooltiptext = v.GetDescription();
                    }
                }
            }

            else if (e.Column == this.olvColumnDSValue)
            {
                // Every variable row gets the double-click hint here, whether or not it holds a
                // stored value.
                if (e.Model is VariableModel_t)
                {
                    title = "Hint";
                    tooltiptext = "Double click to see the raw data array.";
                }
            }

            // title doubles as the flag for whether any branch above produced a tooltip.
            if (title != string.Empty)
            {
                // Long texts such as descriptions are wrapped at 400 pixels.
                e.ToolTipControl.SetMaxWidth(400);
                e.Title = title;
                e.StandardIcon = ToolTipControl.StandardIcons.Info;
                e.Text = tooltiptext;
            }


        }

        /// <summary>
        /// Gives fixed tooltip texts for the incoming process data tree. Text in the raw column
        /// differs between the whole data stream row and typed rows.
        /// </summary>
        void PDinTreeView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            String title = string.Empty;
            String tooltiptext = string.Empty;

            if (this.olvColumnPDinRawValue == e.Column)
            {
                title = "Information";

                // A ProcessDataStream_t row stands for the whole raw input, and any other row for
                // a value decoded by its type.
                if (e.Model is ProcessDataStream_t)
                {
                    tooltiptext = "The raw incoming process data.";
                }
                else
                {
                    tooltiptext = "Process data according to the type.";
                }
            }

            else if (this.olvColumnPDinFormatted == e.Column)
            {
                title = "Information";
                tooltiptext = "Formatted process data.";
            }

            // As in the parameter tree, only a chosen title sets a tooltip.
            if (title != string.Empty)
            {
                e.ToolTipControl.SetMaxWidth(400);
                e.Title = title;
                e.StandardIcon = ToolTipControl.StandardIcons.Info;
                e.Text = tooltiptext;
            }

        }

        /// <summary>
        /// Works like the incoming handler for the outgoing process data tree. Its texts point
        /// users to double-click editing of the raw stream, the typed values and the formatted
        /// values.
        /// </summary>
        void PDoutTreeView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            String title = string.Empty;
            String tooltiptext = string.Empty;

            if (this.olvColumnPDoutRawValue == e.Column)
            {
                title = "Information";
                // The stream row edits the raw outgoing bytes, and other rows edit single typed
                // values.
                if (e.Model is ProcessDataStream_t)
                {
                    tooltiptext = "The raw outgoing process data.\nDouble click to modifie the raw outgioing data.";
                }
                else
                {
                    tooltiptext = "Double click to enter the process data out according to the type.";
                }
            }

            else if (this.olvColumnPDoutFormatted == e.Column)
            {
                title = "Information";
                tooltiptext = "Double click to enter the formatted process data out.";
            }

            // Columns not handled above get no custom tooltip.
            if (title != string.Empty)
            {
                e.ToolTipControl.SetMaxWidth(400);
                e.Title = title;
                e.StandardIcon = ToolTipControl.StandardIcons.Info;
                e.Text = tooltiptext;
            }

        }


        #endregion Event Handler

        #region Methods

        private void DisableObjects()
        {
        }

        #endregion Methods


    }
}

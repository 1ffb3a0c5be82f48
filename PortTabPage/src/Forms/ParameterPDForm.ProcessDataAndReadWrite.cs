/*
 * Shows the device's process data in two tree lists, input and output, and reads and writes single
 * parameters over the port's ISDU queue. Each tree has a stream row with variables and record
 * items under it. Per-column delegates pick their values by the row's runtime type. Committed
 * edits in the output tree go into the models, are sent with SetPDOut, and the trees are rebuilt.
 * ReadSelected and WriteSelected queue one request per model and record it in
 * _parametersReadWrite. Three builders turn the selection, or the offline edits, into lists of
 * parameters that can be read or written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using PortTabPage;
using IODD_PARSER_V2;
using System.Drawing;
using CT_ClassLibrary;
using ObdaNia;
using System.Linq;

using BrightIdeasSoftware;
using System.IO;



namespace PortTabPage.Forms
{
    public partial class ParameterPDForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Sets up the input tree as read-only. Variables and record items are handled by name, and
        /// every other row is cast to ProcessDataStream_t. No edit or cell-format handlers are
        /// attached here, unlike the output tree.
        /// </summary>
        void InitializePDINListView()
        {
            // Expand glyphs are drawn as triangles and connecting lines are hidden.
            TreeListView.TreeRenderer renderer = this.objectListViewPDin.TreeColumnRenderer;
            renderer.IsShowGlyphs = true;
            renderer.UseTriangles = true;
            renderer.IsShowLines = false;
            renderer.LinePen = new System.Drawing.Pen(Color.Black);
            objectListViewPDin.HeaderToolTipShowing += new EventHandler<ToolTipShowingEventArgs>(PDinTreeView_CellToolTipShowing);

            #region Delegates for Lazy Initialization of Tree Structure

            // Only variables and record items can report that they expand. TreeListView asks
            // ChildrenGetter only for rows this returns true for, so the stream row is always a
            // leaf.
            objectListViewPDin.CanExpandGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).CanExpand();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).CanExpand();
                return false;
            };

            // A variable's children come from GetRecordItems. Record items and any other row
            // return an empty list, which gives no children.
            objectListViewPDin.ChildrenGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetRecordItems();
                else if (x is RecordItemModel_t) return new List<string>();

                return new List<string>();
            };

            #endregion

            #region Aspect Getter Delegates

            // Any row that is neither a variable nor a record item is cast to ProcessDataStream_t.
            // A row of another type would throw an InvalidCastException here, and in every getter
            // below that uses the same fallback.
            olvColumnPDinName.AspectGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetName();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).GetName();
                else
                {
                    return ((ProcessDataStream_t)x).GetName();
                }
            };

            // Icon choice: an expandable variable of record complex type gets image 1, any other
            // expandable variable image 0, a leaf variable or record item image 2, and the stream
            // row image 3. imageList must therefore hold at least four images.
            olvColumnPDinName.ImageGetter = delegate(object x)
            {
                if (x is VariableModel_t)
                {
                    VariableModel_t model = (VariableModel_t)x;
                    if (model.CanExpand())
                    {
                        if (model.ComplexDatatype() == E_COMPLEXDATA_TYPE_t.E_COMPLEXDATA_TYPE_RECORD) return imageList.Images[1];
                        else return imageList.Images[0];
                    }
                    return imageList.Images[2];

                }
                else if (x is RecordItemModel_t) return imageList.Images[2];
                else
                {
                    return imageList.Images[3];
                }
            };

            // The stream row shows its whole stream as one string, formatted with the number
            // format held in _e_nf_processdata.
            olvColumnPDinRawValue.AspectGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetValue();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).GetValue();
                else
                {
                    return ((ProcessDataStream_t)x).GetStringStream(_e_nf_processdata);
                }
            };

            // The stream row has no formatted value, so an empty string keeps that cell blank.
            olvColumnPDinFormatted.AspectGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetFormattedValue();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).GetFormattedValue();
                else
                {
                    return string.Empty;
                }
            };

            // The stream row has no unit either; it gets an empty string here as well.
            olvColumnPDinUnit.AspectGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetUnit();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).GetUnit();
                else
                {
                    return string.Empty;
                }
            };

            #endregion
        }

        /// <summary>
        /// Supplies a plain TextBox editor for output-tree cells and decides from the column's
        /// header text which rows may be edited. Only columns whose header is exactly "Value" or
        /// "Formatted Value" are editable. Renaming either header silently turns editing off for
        /// it.
        /// </summary>
        private void objectListViewPDout_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // The flag is raised at the start of every edit attempt, including attempts cancelled
            // below.
            needUpdate = true;
            if (e.Column.Text == "Value")
            {
                if (e.RowObject is VariableModel_t)
                {
                    VariableModel_t model = (VariableModel_t)e.RowObject;
                    // An expandable variable sets e.Cancel, so its composite value is not edited
                    // as one cell.
                    if (model.CanExpand()) e.Cancel = true;
                    // The editor takes the cell's bounds and the list's font so it lies exactly
                    // over the cell. A null cell value starts as empty text instead of calling
                    // ToString on null.
                    TextBox cnt = new TextBox();
                    cnt.Bounds = e.CellBounds;
                    cnt.Font = ((ObjectListView)sender).Font;
                    cnt.BorderStyle = BorderStyle.Fixed3D;
                    if (e.Value == null) cnt.Text = string.Empty;
                    else cnt.Text = e.Value.ToString();
                    e.Control = cnt;
                }
                else if (e.RowObject is RecordItemModel_t)
                {
                    TextBox cnt = new TextBox();
                    cnt.Bounds = e.CellBounds;
                    cnt.Font = ((ObjectListView)sender).Font;
                    cnt.BorderStyle = BorderStyle.Fixed3D;
                    if (e.Value == null) cnt.Text = string.Empty;
                    else cnt.Text = e.Value.ToString();
                    e.Control = cnt;
                }
                else if (e.RowObject is ProcessDataStream_t)
                {
                    // The stream row can be edited only under "Value". The Formatted Value branch
                    // below has no stream case, so it is cancelled there.
                    TextBox cnt = new TextBox();
                    cnt.Bounds = e.CellBounds;
                    cnt.Font = ((ObjectListView)sender).Font;
                    cnt.BorderStyle = BorderStyle.Fixed3D;
                    if (e.Value == null) cnt.Text = string.Empty;
                    else cnt.Text = e.Value.ToString();
                    e.Control = cnt;
                }

            }
            else if (e.Column.Text == "Formatted Value")
            {
                if (e.RowObject is VariableModel_t)
                {
                    VariableModel_t model = (VariableModel_t)e.RowObject;
                    // Same rule as under "Value": expandable variables cannot be edited as a
                    // single formatted cell.
                    if (model.CanExpand()) e.Cancel = true;
                    TextBox cnt = new TextBox();
                    cnt.Bounds = e.CellBounds;
                    cnt.Font = ((ObjectListView)sender).Font;
                    cnt.BorderStyle = BorderStyle.Fixed3D;
                    if (e.Value == null) cnt.Text = string.Empty;
                    else cnt.Text = e.Value.ToString();
                    e.Control = cnt;
                }
                else if (e.RowObject is RecordItemModel_t)
                {
                    TextBox cnt = new TextBox();
                    cnt.Bounds = e.CellBounds;
                    cnt.Font = ((ObjectListView)sender).Font;
                    cnt.BorderStyle = BorderStyle.Fixed3D;
                    if (e.Value == null) cnt.Text = string.Empty;
                    else cnt.Text = e.Value.ToString();
                    e.Control = cnt;
                }
                else e.Cancel = true;
            }
            else e.Cancel = true;
        }

        /// <summary>
        /// Sets up the output tree with the same shape and icons as the input tree, and adds
        /// editing. CellEditStarting supplies the editor control. The AspectPutters then write the
        /// committed text into the models and send the output through SetPDOut.
        /// </summary>
        void InitializePDOUTListView()
        {
            TreeListView.TreeRenderer renderer = this.objectListViewPDout.TreeColumnRenderer;
            renderer.IsShowGlyphs = true;
            renderer.UseTriangles = true;
            renderer.IsShowLines = false;
            renderer.LinePen = new System.Drawing.Pen(Color.Black);
            objectListViewPDout.HeaderToolTipShowing += new EventHandler<ToolTipShowingEventArgs>(PDoutTreeView_CellToolTipShowing);
            // Without this handler ObjectListView would open its default editor, and the
            // header-based refusals above would not apply.
            objectListViewPDout.CellEditStarting += new CellEditEventHandler(objectListViewPDout_CellEditStarting);

            // ObjectListView raises FormatCell only when UseCellFormatEvents is true. Without this
            // line ObjectListviewPdOut_FormatCell would never run.
            objectListViewPDout.UseCellFormatEvents = true;
            objectListViewPDout.FormatCell += new EventHandler<FormatCellEventArgs>(ObjectListviewPdOut_FormatCell);


            #region Delegates for Lazy Initialization of Tree Structure

            // Same expansion rule as the input tree: only variables and record items can expand.
            objectListViewPDout.CanExpandGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).CanExpand();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).CanExpand();
                else return false;
            };

            // Record items and other rows return an empty list, so only variables show children.
            objectListViewPDout.ChildrenGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetRecordItems();
                else if (x is RecordItemModel_t) return new List<string>();
                else return new List<string>();
            };

            #endregion

            #region Aspect Getter Delegates

            // Falls back to a ProcessDataStream_t cast, like the input tree's name getter.
            olvColumnPDoutName.AspectGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetName();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).GetName();
                else
                {
                    return ((ProcessDataStream_t)x).GetName();
                }
            };

            // Same icon mapping as the input tree: image 1 for record-type expandable variables,
            // image 0 for other expandable variables, image 2 for leaves and image 3 for the
            // stream row.
            olvColumnPDoutName.ImageGetter = delegate(object x)
            {
                if (x is VariableModel_t)
                {
                    VariableModel_t model = (VariableModel_t)x;
                    if (model.CanExpand())
                    {
                        if (model.ComplexDatatype() == E_COMPLEXDATA_TYPE_t.E_COMPLEXDATA_TYPE_RECORD) return imageList.Images[1];
                        else return imageList.Images[0];
                    }
                    return imageList.Images[2];
                }
                else if (x is RecordItemModel_t) return imageList.Images[2];
                else
                {
                    return imageList.Images[3];
                }
            };

            // The stream row's raw value uses the same _e_nf_processdata number format as in the
            // input tree.
            olvColumnPDoutRawValue.AspectGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetValue();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).GetValue();
                else
                {
                    return ((ProcessDataStream_t)x).GetStringStream(_e_nf_processdata);
                }
            };

            // Runs with the editor's text when a raw-value edit is committed. For a variable or
            // record item, SetValue is tried first. On success ProcessDataOutStream is marked
            // valid, SetPDOut sends the output with false, and treeListView1 is rebuilt. On
            // failure only the returned errors are shown and nothing is sent.
            olvColumnPDoutRawValue.AspectPutter = delegate(object rowObject, object newValue)
            {
                string errors = string.Empty;

                if (rowObject is VariableModel_t)
                {
                    VariableModel_t cellModel = (VariableModel_t)rowObject;
                    if (!cellModel.SetValue(newValue.ToString(), out errors))
                    {
                        MessageBox.Show(errors, "Error setting the new value");
                    }
                    else
                    {
                        ProcessDataOutStream.Valid = true;
                        SetPDOut(_portTabPage.port, false);
                        treeListView1.BuildList();
                    }

                }
                else if (rowObject is RecordItemModel_t)
                {
                    // Record items go through the same sequence as variables, using their own
                    // SetValue.
                    RecordItemModel_t cellModel = (RecordItemModel_t)rowObject;
                    if (!cellModel.SetValue(newValue.ToString(), out errors))
                    {
                        MessageBox.Show(errors, "Error setting the new value");
                    }
                    else
                    {
                        ProcessDataOutStream.Valid = true;
                        SetPDOut(_portTabPage.port, false);
                        treeListView1.BuildList();
                    }
                }
                else
                {
                    // The stream row is parsed as a whole by SetStream. The resulting Stream bytes
                    // are then passed to TrySetPDOut. A null newValue leaves everything unchanged
                    // with no message.
                    string err = null;
                    ProcessDataStream_t model = (ProcessDataStream_t)rowObject;
                    if (newValue != null)
                    {
                        if (model.SetStream(newValue.ToString(), out err))
                        {
                            bool result = TrySetPDOut(model.Stream, out err);
                            // On success the output tree is rebuilt first, then SetPDOut is called
                            // with false. On failure the error is shown and SetPDOut is called
                            // with true instead.
                            if (result)
                            {
                                this.objectListViewPDout.BuildList();
                                SetPDOut(_portTabPage.port, false);
                            }
                            else
                            {
                                MessageBox.Show(err, "Error!");
                                SetPDOut(_portTabPage.port, true);
                            }
                        }
                        else MessageBox.Show(err, "Error!");
                    }
                }
            };

            olvColumnPDoutFormatted.AspectGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetFormattedValue();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).GetFormattedValue();
                else
                {
                    return string.Empty;
                }
            };

            // Follows the same commit path as the raw-value putter but parses with
            // SetFormattedValue. Rows that are neither variables nor record items fall through
            // untouched, since CellEditStarting already cancels them for this column.
            olvColumnPDoutFormatted.AspectPutter = delegate(object rowObject, object newValue)
            {
                string err = string.Empty;

                if (rowObject is VariableModel_t)
                {
                    VariableModel_t cellModel = (VariableModel_t)rowObject;
                    if (!cellModel.SetFormattedValue(newValue.ToString(), out err))
                    {
                        MessageBox.Show(err, "Error setting the new value");
                    }
                    else
                    {
                        ProcessDataOutStream.Valid = true;
                        SetPDOut(_portTabPage.port, false);
                        treeListView1.BuildList();
                    }

                }
                else if (rowObject is RecordItemModel_t)
                {
                    // Record items follow the same path as variables: set the formatted value,
                    // mark the stream valid, send, rebuild.
                    RecordItemModel_t cellModel = (RecordItemModel_t)rowObject;
                    if (!cellModel.SetFormattedValue(newValue.ToString(), out err))
                    {
                        MessageBox.Show(err, "Error setting the new value");
                    }
                    else
                    {
                        ProcessDataOutStream.Valid = true;
                        SetPDOut(_portTabPage.port, false);
                        treeListView1.BuildList();
                    }
                }
            };


            // The stream row shows no unit.
            olvColumnPDoutUnit.AspectGetter = delegate(object x)
            {
                if (x is VariableModel_t) return ((VariableModel_t)x).GetUnit();
                else if (x is RecordItemModel_t) return ((RecordItemModel_t)x).GetUnit();
                else
                {
                    return string.Empty;
                }
            };

            #endregion
        }


        #region Read/Write Functions

        /// <summary>
        /// Queues one ISDU read for a variable, record item or custom variable on this tab's port.
        /// The index and subindex come from the model. The model is taken out of
        /// _offlineChangedObjects and appended to _parametersReadWrite before the request is queued
        /// and sent.
        /// </summary>
        private void ReadSelected(object selectedModel)
        {
            // The animation is started only if it is not already running, so reads queued back to
            // back share one animation.
            if (!_inProgressAnimation.Running)
            {
                SetupProgressAnimation();
                _inProgressAnimation.Start();
            }

            ushort _index = 0;
            byte _sub_index = 0;
            bool start_result = false;
            if (selectedModel != null)
            {
                if (selectedModel is VariableModel_t)
                {
                    VariableModel_t cellModel = (VariableModel_t)selectedModel;
                    // The casts truncate: an index above 65535 or a subindex above 255 wraps
                    // around. For example, subindex 300 becomes 300 − 256 = 44.
                    _index = (ushort)cellModel.GetIndex();
                    // A whole variable is requested with subindex 0, which in an ISDU request
                    // addresses the entire object.
                    _sub_index = (byte)0;
                    // If CanRead refuses, the animation is stopped and nothing is queued or
                    // recorded.
                    if (!CanRead(cellModel))
                    {
                        _inProgressAnimation.Stop();
                        return;
                    }
                }
                else if (selectedModel is RecordItemModel_t)
                {
                    RecordItemModel_t cellModel = (RecordItemModel_t)selectedModel;
                    _index = (ushort)cellModel.GetIndex();
                    // A record item addresses one element of its record through its own subindex.
                    _sub_index = (byte)(cellModel.GetSubindex());
                    if (!CanRead(cellModel))
                    {
                        _inProgressAnimation.Stop();
                        return;
                    }
                }
                else if (selectedModel is CustomVariableModel_t)
                {
                    // Custom variables skip CanRead, take index and subindex from the model, and
                    // set _customRW.
                    CustomVariableModel_t cellModel = (CustomVariableModel_t)selectedModel;
                    _index = (ushort)cellModel.GetIndex();
                    _sub_index = (byte)cellModel.GetSubindex();
                    _customRW = true;
                }

                // Once it is read, the model is removed from _offlineChangedObjects. List.Remove
                // deletes only the first matching entry.
                if (_offlineChangedObjects.Exists(x => x == selectedModel))
                {
                    _offlineChangedObjects.Remove(selectedModel);
                }
                // The model is listed in _parametersReadWrite before SendRequest is called, so it
                // is already recorded when the request starts.
                _parametersReadWrite.Add(selectedModel);

                // A read request carries no data (null). The queue is chosen by the tab's port
                // number.
                _portTabPage.Properties._isduqueue[(int)_portTabPage.port].ISDURequest(_index, (ushort)_sub_index, null, ISDUDirection_t.ISDU_DIRECTION_READ, ISDUReqType_t.ISDU_REQ_TYPE_SERVICE);
                start_result = _portTabPage.Properties._isduqueue[(int)_portTabPage.port].SendRequest();
            }
            else MessageBox.Show("Nothing is selected to read.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        /// <summary>
        /// The write counterpart of ReadSelected, sending the model's current raw bytes with an
        /// ISDU write. With clearFromOffline set to false, the model stays in
        /// _offlineChangedObjects after the request is queued.
        /// </summary>
        private void WriteSelected(object selectedModel, bool clearFromOffline = true)
        {
            if (!_inProgressAnimation.Running)
            {
                SetupProgressAnimation();
                _inProgressAnimation.Start();
            }

            // This 132-byte buffer is replaced in each recognised branch by the model's own bytes.
            byte[] _data = new byte[132];
            ushort _index = 0;
            byte _sub_index = 0;
            bool start_result = false;
            if (selectedModel != null)
            {
                if (selectedModel is VariableModel_t)
                {
                    VariableModel_t cellModel = (VariableModel_t)selectedModel;
                    _index = (ushort)cellModel.GetIndex();
                    _sub_index = (byte)0;
                    // The raw bytes are fetched from deviceSelectorP1 for the index and subindex
                    // 0. The fetch happens before CanWrite is checked, and the bytes are discarded
                    // if CanWrite refuses.
                    _data = _portTabPage.deviceSelectorP1.GetRawVariableCurrentValue(_index, _sub_index);
                    if (!CanWrite(cellModel))
                    {
                        _inProgressAnimation.Stop();
                        return;
                    }
                }
                else if (selectedModel is RecordItemModel_t)
                {
                    RecordItemModel_t cellModel = (RecordItemModel_t)selectedModel;
                    _index = (ushort)cellModel.GetIndex();
                    _sub_index = (byte)(cellModel.GetSubindex());

                    // For a record item, only the bytes at its own subindex are fetched and
                    // written.
                    _data = _portTabPage.deviceSelectorP1.GetRawVariableCurrentValue(_index, _sub_index);
                    if (!CanWrite(cellModel))
                    {
                        _inProgressAnimation.Stop();
                        return;
                    }
                }
                else if (selectedModel is CustomVariableModel_t)
                {
                    CustomVariableModel_t cellModel = (CustomVariableModel_t)selectedModel;
                    _index = (ushort)cellModel.GetIndex();
                    _sub_index = (byte)cellModel.GetSubindex();
                    // Custom variables send a copy of their Data as an array and skip CanWrite.
                    _data = cellModel.Data.ToArray();
                    _customRW = true;
                }

                // Only the default call removes the model from _offlineChangedObjects here.
                if (clearFromOffline)
                {
                    if (_offlineChangedObjects.Exists(x => x == selectedModel))
                    {
                        _offlineChangedObjects.Remove(selectedModel);
                    }
                }


                _parametersReadWrite.Add(selectedModel);
                // Same queue and request type as a read, but with direction WRITE and the
                // collected bytes as payload.
                _portTabPage.Properties._isduqueue[(int)_portTabPage.port].ISDURequest(_index, (ushort)_sub_index, _data, ISDUDirection_t.ISDU_DIRECTION_WRITE, ISDUReqType_t.ISDU_REQ_TYPE_SERVICE);
                start_result = _portTabPage.Properties._isduqueue[(int)_portTabPage.port].SendRequest();

            }
            else MessageBox.Show("Nothing is selected to write.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region Selected Read/Write/Verify Data Construction

        /// <summary>
        /// Builds the list of parameters to write from the rows selected in treeListView1.
        /// Variables and record items must pass CanWrite. Custom variables are added as they are.
        /// Any other selected row is treated as a MenuModel_t and expanded into its variables.
        /// Duplicate checks compare references through Exists.
        /// </summary>
        List<object> ConstructWritableParameters()
        {
            List<object> _parameters = new List<object>();

            foreach (object model in this.treeListView1.SelectedObjects)
            {
                // Custom variables are tested first and added with no CanWrite or duplicate check.
                if (model is CustomVariableModel_t)
                {
                    _parameters.Add(model);
                }
                else if (model is VariableModel_t)
                {
                    if (CanWrite(model))
                    {
                        if (!_parameters.Exists(x => x == model))
                        {
                            // Any entry equal to this variable's ParentModel_Child is removed
                            // before the variable is added, so the two never appear together.
                            _parameters.RemoveAll(x => x == ((VariableModel_t)model).ParentModel_Child);
                            _parameters.Add(model);
                        }
                    }
                }
                else if (model is RecordItemModel_t)
                {
                    if (CanWrite(model))
                    {
                        RecordItemModel_t recorditemModel = (RecordItemModel_t)model;
                        // Items whose record allows subindex access are listed one by one.
                        // Otherwise the whole record, its VariableModel, is listed once. For
                        // example, selecting two items of such a record gives one entry: the
                        // record variable.
                        if (recorditemModel.SubindexAccessSupported)
                        {
                            if (!_parameters.Exists(x => x == recorditemModel))
                            {
                                _parameters.Add(model);
                            }
                        }
                        else
                        {
                            if (!_parameters.Exists(x => x == recorditemModel.VariableModel))
                            {
                                _parameters.Add(recorditemModel.VariableModel);
                            }
                        }
                    }
                }
                else
                {
                    // The cast throws an InvalidCastException if a selected row is not a
                    // MenuModel_t. Each of the menu's variables is then filtered like a directly
                    // selected variable.
                    foreach (VariableModel_t item in ((MenuModel_t)model).GetVariables())
                    {
                        if (item is CustomVariableModel_t)
                        {
                            _parameters.Add(model);
                        }
                        else if (item is VariableModel_t)
                        {
                            if (CanWrite(item))
                            {
                                if (!_parameters.Exists(x => x == item))
                                {
                                    // Same ParentModel_Child replacement as for directly selected
                                    // variables.
                                    _parameters.RemoveAll(x => x == ((VariableModel_t)item).ParentModel_Child);
                                    _parameters.Add(item);
                                }
                            }
                        }
                    }
                }
            }

            return _parameters;
        }

        /// <summary>
        /// Applies the same rules as ConstructWritableParameters to _offlineChangedObjects instead
        /// of the selection. It therefore gathers every offline change whether or not it is
        /// selected.
        /// </summary>
        List<object> ConstructWritableParametersOffline()
        {
            List<object> _parameters = new List<object>();

            foreach (object model in _offlineChangedObjects)
            {
                if (model is CustomVariableModel_t)
                {
                    _parameters.Add(model);
                }
                else if (model is VariableModel_t)
                {
                    if (CanWrite(model))
                    {
                        if (!_parameters.Exists(x => x == model))
                        {
                            // An offline-changed variable replaces any listed entry equal to its
                            // ParentModel_Child.
                            _parameters.RemoveAll(x => x == ((VariableModel_t)model).ParentModel_Child);
                            _parameters.Add(model);
                        }
                    }
                }
                else if (model is RecordItemModel_t)
                {
                    if (CanWrite(model))
                    {
                        RecordItemModel_t recorditemModel = (RecordItemModel_t)model;
                        // Offline record items follow the same rule: written singly with subindex
                        // access, otherwise through their whole record once.
                        if (recorditemModel.SubindexAccessSupported)
                        {
                            if (!_parameters.Exists(x => x == recorditemModel))
                            {
                                _parameters.Add(model);
                            }
                        }
                        else
                        {
                            if (!_parameters.Exists(x => x == recorditemModel.VariableModel))
                            {
                                _parameters.Add(recorditemModel.VariableModel);
                            }
                        }
                    }
                }
                else
                {
                    // A menu among the offline changes is expanded into its variables, each
                    // filtered by CanWrite.
                    foreach (VariableModel_t item in ((MenuModel_t)model).GetVariables())
                    {
                        if (item is CustomVariableModel_t)
                        {
                            _parameters.Add(model);
                        }
                        else if (item is VariableModel_t)
                        {
                            if (CanWrite(item))
                            {
                                if (!_parameters.Exists(x => x == item))
                                {
                                    _parameters.RemoveAll(x => x == ((VariableModel_t)item).ParentModel_Child);
                                    _parameters.Add(item);
                                }
                            }
                        }
                    }
                }
            }

            return _parameters;
        }

        /// <summary>
        /// The read counterpart of ConstructWritableParameters: same selection walk, duplicate
        /// checks and record collapsing, with CanRead in place of CanWrite.
        /// </summary>
        List<object> ConstructReadableParameters()
        {
            List<object> _parameters = new List<object>();

            foreach (object model in this.treeListView1.SelectedObjects)
            {
                if (model is CustomVariableModel_t)
                {
                    _parameters.Add(model);
                }
                else if (model is VariableModel_t)
                {
                    if (CanRead(model))
                    {
                        if (!_parameters.Exists(x => x == model))
                        {
                            _parameters.RemoveAll(x => x == ((VariableModel_t)model).ParentModel_Child);
                            _parameters.Add(model);
                        }
                    }
                }
                else if (model is RecordItemModel_t)
                {
                    if (CanRead(model))
                    {
                        RecordItemModel_t recorditemModel = (RecordItemModel_t)model;
                        // A record without subindex access is read as a whole, so its parent
                        // VariableModel is listed once instead of the item.
                        if (recorditemModel.SubindexAccessSupported)
                        {
                            if (!_parameters.Exists(x => x == recorditemModel))
                            {
                                _parameters.Add(model);
                            }
                        }
                        else
                        {
                            if (!_parameters.Exists(x => x == recorditemModel.VariableModel))
                            {
                                _parameters.Add(recorditemModel.VariableModel);
                            }
                        }
                    }
                }
                else
                {
                    // A selected menu contributes each of its variables that passes CanRead, after
                    // removing any entry equal to that variable's ParentModel_Child.
                    foreach (VariableModel_t item in ((MenuModel_t)model).GetVariables())
                    {
                        if (item is CustomVariableModel_t)
                        {
                            _parameters.Add(model);
                        }
                        else if (item is VariableModel_t)
                        {
                            if (CanRead(item))
                            {
                                if (!_parameters.Exists(x => x == item))
                                {
                                    _parameters.RemoveAll(x => x == ((VariableModel_t)item).ParentModel_Child);
                                    _parameters.Add(item);
                                }
                            }
                        }
                    }
                }
            }

            return _parameters;
        }
        #endregion
    }
}

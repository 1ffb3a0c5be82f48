/*
 * Sets up the three ObjectListView trees of a port's parameter and process-data form: the
 * parameter tree, the process-data-in list and the process-data-out list. Each column gets getters
 * that branch on the row's model type and read a name, index, access right, value or unit from it.
 * Edits made in cells go through AspectPutters. These store the text into the model, then either
 * send it to the device (IsduHandler for parameters, CIW.PD_out_set for process data out) or
 * record it for offline use. SetPDOut is the one path that pushes output bytes, and
 * ConstructParameters / ConstructAllParameters collect parameter models that pass a predicate,
 * from the selection or from every root row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    public partial class ParameterPDForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region *Intialization*

        /// <summary>
        /// Initialize the ObjectListView
        /// </summary>
        private void InitializeParameterListview()
        {
            // Cells open for editing only on double-click. The finishing handler attached next is
            // the same one the process-data-out list uses, so a change to it affects both lists.
            treeListViewParameters.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            treeListViewParameters.CellEditStarting += treeListView_CellEditStarting;
            treeListViewParameters.CellEditFinishing += treeview_CellEditFinishing;

            // Per-cell colouring and fonts of the parameter tree are decided in
            // treeListViewStandards_FormatCell.
            treeListViewParameters.FormatCell += treeListViewStandards_FormatCell;

            // Both tree delegates cast every row to ITreeElement without a type test, so each
            // object placed in this list, at any depth, must implement it or expanding throws
            // InvalidCastException. Childs supplies the next level, which then passes through
            // these same getters.
            treeListViewParameters.CanExpandGetter = (x => ((SolvoTra.IOLink.IODD.Models.ITreeElement)x).CanExpand());
            treeListViewParameters.ChildrenGetter = (x => ((SolvoTra.IOLink.IODD.Models.ITreeElement)x).Childs());

            #region index
            // The index is read-only. The getter compares exact runtime types instead of using is,
            // so only these four classes show an index. Menus, and any class derived from one of
            // the four, fall through to an empty string.
            olvColumnIndex.IsEditable = false;
            olvColumnIndex.AspectGetter = delegate (object rowObject)
            {
                if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.VariableModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.VariableModel_t)rowObject).Index;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.RecordItemModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.RecordItemModel_t)rowObject).Index;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ArrayItemModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.ArrayItemModel_t)rowObject).Index;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ButtonModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.ButtonModel_t)rowObject).Index;
                }

                return string.Empty;
            };
            #endregion

            #region subindex
            // Same exact-type dispatch as the index column, reading Subindex instead; rows of any
            // other type show an empty cell.
            olvColumnSubindex.IsEditable = false;
            olvColumnSubindex.AspectGetter = delegate (object rowObject)
            {
                if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.VariableModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.VariableModel_t)rowObject).Subindex;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.RecordItemModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.RecordItemModel_t)rowObject).Subindex;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ArrayItemModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.ArrayItemModel_t)rowObject).Subindex;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ButtonModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.ButtonModel_t)rowObject).Subindex;
                }

                return string.Empty;
            };
            #endregion

            #region name
            // Every row is cast to AbstractModelBase_t here without a test, so all row types,
            // menus included, must derive from it.
            olvColumnName.AspectGetter = (x => ((SolvoTra.IOLink.IODD.Models.AbstractModelBase_t)x).GetName());
            olvColumnName.IsEditable = false;
            // Icons come from imageListParam. Menus and top-level menus use image 3, and a
            // variable that has children (CanExpand true) uses image 1. A leaf variable and every
            // other row type use image 2.
            olvColumnName.ImageGetter = delegate (object x)
                {
                    if (x is SolvoTra.IOLink.IODD.Models.MenuModel_t || x is SolvoTra.IOLink.IODD.Models.TopLevelMenuModel_t)
                    {
                        return imageListParam.Images[3];
                    }
                    else if ((x is SolvoTra.IOLink.IODD.Models.VariableModel_t))
                    {
                        SolvoTra.IOLink.IODD.Models.VariableModel_t vmp = (SolvoTra.IOLink.IODD.Models.VariableModel_t)x;
                        if (vmp.CanExpand())
                        {
                            return imageListParam.Images[1];
                        }

                        return imageListParam.Images[2];
                    }
                    else
                    {
                        return imageListParam.Images[2];
                    }
                };
            #endregion

            #region unit
            // Menus are tested first, so they stay blank even if a menu class implemented
            // IDisplayFormat. Other rows show GetUnit only when they implement that interface.
            olvColumnUnit.AspectGetter = delegate (object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.MenuModel_t || x is SolvoTra.IOLink.IODD.Models.TopLevelMenuModel_t)
                {
                    return string.Empty;
                }
                else if (x is SolvoTra.IOLink.IODD.Models.IDisplayFormat)
                {
                    return ((SolvoTra.IOLink.IODD.Models.IDisplayFormat)x).GetUnit();
                }
                else
                {
                    return string.Empty;
                }
            };
            #endregion

            #region rights
            // The rights column shows no text; its only content is the icon from the ImageGetter
            // below.
            olvColumnRights.AspectGetter = delegate (object x)
            {
                return string.Empty;
            };


            // Menus, top-level menus and buttons return the integer 15 rather than an Image.
            // ObjectListView accepts either an image or an index into the list's image list.
            olvColumnRights.ImageGetter = delegate (object rowObject)
            {
                string str = string.Empty;

                if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.MenuModel_t) || 
                    rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.TopLevelMenuModel_t) ||
                    rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ButtonModel_t))
                {
                    return 15;
                }

                // Every row that is not a menu or button is cast to AbstractParameterBase_t
                // without a test. Access maps to imageListAccessRights as follows: ReadWrite to 2,
                // ReadOnly to 1, WriteOnly to 3 and SubidexAccessDenied to 0. Any other value
                // returns 15, like the menus.
                SolvoTra.IOLink.IODD.Types.Access a = ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)rowObject).GetAccessRights();
                if (a == SolvoTra.IOLink.IODD.Types.Access.ReadWrite)
                {
                    return imageListAccessRights.Images[2];
                }
                else if (a == SolvoTra.IOLink.IODD.Types.Access.ReadOnly)
                {
                    return imageListAccessRights.Images[1];
                }
                else if (a == SolvoTra.IOLink.IODD.Types.Access.WriteOnly)
                {
                    return imageListAccessRights.Images[3];
                }
                else if (a == SolvoTra.IOLink.IODD.Types.Access.SubidexAccessDenied)
                {
                    return imageListAccessRights.Images[0];
                }
                else
                {
                    return 15;
                }
            };
            #endregion

            #region type
            // Menus show no type and buttons show the literal text "Button". Everything else is
            // treated as a parameter and reports GetTypeInfo.
            olvColumnType.AspectGetter = delegate (object rowObject)
            {
                if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.MenuModel_t) || rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.TopLevelMenuModel_t))
                {
                    return string.Empty;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ButtonModel_t))
                {
                    return "Button";
                }

                return ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)rowObject).GetTypeInfo();
            };
            #endregion
            
            #region rawvalue
            // Buttons show their name in the value cell so the cell reads as the button's label.
            // Parameters show their raw value from GetValue.
            olvColumnRawValue.AspectGetter = delegate (object rowObject)
            {
                if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.MenuModel_t) || rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.TopLevelMenuModel_t))
                {
                    return string.Empty;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ButtonModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.ButtonModel_t)rowObject).GetName();
                }

                return ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)rowObject).GetValue();
            };

            // The raw-value putter runs when a raw-value cell edit is committed. Buttons and
            // non-parameter rows are ignored entirely, with no BuildList either.
            olvColumnRawValue.AspectPutter = delegate (object rowObject, Object newValue)
            {
                string str = string.Empty;

                if(rowObject is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t && rowObject.GetType() != typeof(SolvoTra.IOLink.IODD.Models.ButtonModel_t))
                {
                    SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t abp = (SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)rowObject;
                    // Only leaf parameters whose current raw value differs from the typed one (per
                    // IsValueChanged) are written. Expandable records/arrays and unchanged edits
                    // go straight to BuildList. For example, typing the value a cell already holds
                    // sends nothing.
                    if (!((SolvoTra.IOLink.IODD.Models.ITreeElement)rowObject).CanExpand() && IsValueChanged(abp.GetValue(), newValue))
                    {
                        // TrySetValue parses and stores the text; on failure str carries the
                        // reason, which is shown and nothing is sent.
                        if (!abp.TrySetValue(newValue.ToString(), out str))
                        {
                            MessageBox.Show(str, "Error setting the new value!");
                            
                        }
                        else if (IsOnline())
                        {
                            // Online path: the status box is cleared and WriteSelected is handed
                            // this row. The selection is then dropped, and IssueRequest on the
                            // port's IsduHandler runs last, after the write has been handed over.
                            this.richTextBoxParametersStatusP1.ResetText();
                            WriteSelected(rowObject, true);
                            this.treeListViewParameters.SelectedObject = null;
                            _portTabPage.IsduHandler.IssueRequest();
                        }
                        else
                        {
                            // Offline, the accepted value stays in the model and the row is only
                            // recorded through AddOfflineParameter; nothing goes to the device.
                            AddOfflineParameter(rowObject);
                        }
                    }
                    // The list is rebuilt after every parameter edit, whether it was accepted,
                    // rejected or unchanged. This redraws the cell from the model's current value,
                    // so rejected text disappears.
                    this.treeListViewParameters.BuildList();
                }
            };

            // Cell tooltips come from treeListViewparameters_CellToolTipShowing; header tooltips
            // are built inline below.
            treeListViewParameters.CellToolTipShowing += treeListViewparameters_CellToolTipShowing;

            // The tooltip title keeps the header text passed in e.Text, and the body is replaced
            // by a fixed description per column. A column not listed gets an empty body.
            // AutoPopDelay is in milliseconds, so each tooltip closes after 4 seconds.
            treeListViewParameters.HeaderToolTipShowing += delegate (Object sender, BrightIdeasSoftware.ToolTipShowingEventArgs e)
                {
                    string title = e.Text;
                    string str = string.Empty;

                    if (e.Column == this.olvColumnName)
                    {
                        str = "The name of the parameter from the parsed IODD.";
                    }
                    else if (e.Column == this.olvColumnIndex)
                    {
                        str = "The index of the variable from the parsed IODD.";
                    }
                    else if (e.Column == this.olvColumnSubindex)
                    {
                        str = "The subindex of the variable from the parsed IODD.";
                    }
                    else if (e.Column == this.olvColumnRights)
                    {
                        str = "The access rights of the parameter.";
                    }
                    else if (e.Column == this.olvColumnType)
                    {
                        str = "The data type of the parameter.";
                    }
                    else if (e.Column == this.olvColumnUnit)
                    {
                        str = "The unit of the parameter in the selected menu.";
                    }
                    else if (e.Column == this.olvColumnRawValue)
                    {
                        str = "The value according to the data type of the parameter.";
                    }
                    else if (e.Column == this.olvColumnFormattedValue)
                    {
                        str = "The formatted value according to the display format defined in the menu.";
                    }
                    else if (e.Column == this.olvColumnDSValue)
                    {
                        str = "The value of the parameter in the data storage.";
                    }

                    e.Title = title;
                    e.StandardIcon = BrightIdeasSoftware.ToolTipControl.StandardIcons.Info;
                    e.AutoPopDelay = 4000;
                    e.Text = str;

                };
                        
            #endregion

            #region value
            // Mirrors the raw-value column but reads the value through the display format
            // (GetFormattedValue); buttons again show their name.
            olvColumnFormattedValue.AspectGetter = delegate (object rowObject)
            {
                if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.MenuModel_t) || rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.TopLevelMenuModel_t))
                {
                    return string.Empty;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ButtonModel_t))
                {
                    return ((SolvoTra.IOLink.IODD.Models.ButtonModel_t)rowObject).GetName();
                }

                return ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)rowObject).GetFormattedValue();
            };

            // Same flow as the raw-value putter, except the comparison and the set both use the
            // formatted form. TrySetFormattedValue parses the text as displayed, and the result is
            // then sent or recorded offline in the same way.
            olvColumnFormattedValue.AspectPutter = delegate (object rowObject, Object newValue)
            {
                string str = string.Empty;

                if (rowObject is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t && rowObject.GetType() != typeof(SolvoTra.IOLink.IODD.Models.ButtonModel_t))
                {
                    SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t abp = (SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)rowObject;

                    if (!((SolvoTra.IOLink.IODD.Models.ITreeElement)rowObject).CanExpand() && IsValueChanged(abp.GetFormattedValue(), newValue))
                    {
                        if (!abp.TrySetFormattedValue(newValue.ToString(), out str))
                        {
                            MessageBox.Show(str, "Error setting the new value!");

                        }
                        else if (IsOnline())
                        {
                            this.richTextBoxParametersStatusP1.ResetText();
                            WriteSelected(rowObject, true);
                            this.treeListViewParameters.SelectedObject = null;
                            _portTabPage.IsduHandler.IssueRequest();
                        }
                        else
                        {
                            AddOfflineParameter(rowObject);
                        }
                    }
                    // As in the raw column, the rebuild runs for every parameter edit so the cell
                    // shows what the model holds after the attempt.
                    this.treeListViewParameters.BuildList();
                }
            };
            #endregion
            
            #region Data Storage Value
            // Data-storage column. It is blank for menus, buttons and any type other than the
            // three item models handled below.
            olvColumnDSValue.AspectGetter = delegate (object rowObject)
            {
                if ((rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.MenuModel_t) || rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.TopLevelMenuModel_t)))
                {
                    return string.Empty;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ButtonModel_t))
                {
                    return string.Empty;
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.VariableModel_t))
                {
                    SolvoTra.IOLink.IODD.Models.VariableModel_t aux = (SolvoTra.IOLink.IODD.Models.VariableModel_t)(rowObject);
                    // The state test comes before the validity test, so a parameter outside data
                    // storage shows "Not in DS" even when DataStorageValidity is Invalid. Only
                    // parameters that are in data storage show "Invalid". For example, an Invalid
                    // storage with a variable in DS shows "Invalid", and a valid storage shows
                    // GetDataStorageValue.
                    if (aux.GetDataStorageValueState() == SolvoTra.IOLink.IODD.Types.DataStorageValueState.NotInDataStorage)
                    {
                        return "Not in DS";
                    }
                    else if (this.DataStorageValidity == ParameterPDForm.DataStorageState.Invalid)
                    {
                        return "Invalid";
                    }
                    return (aux.GetDataStorageValue());
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.RecordItemModel_t))
                {
                    // Record items follow the same two-step check as variables: first the item's
                    // own state, then the form-wide validity.
                    SolvoTra.IOLink.IODD.Models.RecordItemModel_t aux = (SolvoTra.IOLink.IODD.Models.RecordItemModel_t)(rowObject);
                    if (aux.GetDataStorageValueState() == SolvoTra.IOLink.IODD.Types.DataStorageValueState.NotInDataStorage)
                    {
                        return "Not in DS";
                    }
                    else if (this.DataStorageValidity == ParameterPDForm.DataStorageState.Invalid)
                    {
                        return "Invalid";
                    }
                    return (aux.GetDataStorageValue());
                }
                else if (rowObject.GetType() == typeof(SolvoTra.IOLink.IODD.Models.ArrayItemModel_t))
                {
                    // Array items use the same order of checks as variables and record items.
                    SolvoTra.IOLink.IODD.Models.ArrayItemModel_t aux = (SolvoTra.IOLink.IODD.Models.ArrayItemModel_t)(rowObject);
                    if (aux.GetDataStorageValueState() == SolvoTra.IOLink.IODD.Types.DataStorageValueState.NotInDataStorage)
                    {
                        return "Not in DS";
                    }
                    else if (this.DataStorageValidity == ParameterPDForm.DataStorageState.Invalid)
                    {
                        return "Invalid";
                    }
                    return (aux.GetDataStorageValue());
                }
                return string.Empty;
            };

            #endregion

            // The tree column draws expand glyphs as triangles.
            BrightIdeasSoftware.TreeListView.TreeRenderer treeRenderer = this.treeListViewParameters.TreeColumnRenderer;
            treeRenderer.IsShowGlyphs = true;
            treeRenderer.UseTriangles = true;

            // Redraws the control so the new getters and renderer settings take effect.
            this.treeListViewParameters.Refresh();
        }


        /// <summary>
        /// True only when the on-the-fly menu item is checked and this port's entry in
        /// SI.OperatingModes, indexed by the port number, is FIXEDMODE or SCANMODE. With the item
        /// checked but any other mode, edits stay offline.
        /// </summary>
        private bool IsOnline()
        {
            return onTheFlyToolStripMenuItem.Checked &&
                (SolvoTra.SerialInterface.SI.OperatingModes[(int)this._portTabPage.Port] == SolvoTra.SerialInterface.E_OPERATINGMODE_t.FIXEDMODE ||
                SolvoTra.SerialInterface.SI.OperatingModes[(int)this._portTabPage.Port] == SolvoTra.SerialInterface.E_OPERATINGMODE_t.SCANMODE);
        }

        #endregion

        /// <summary>
        /// Marks the datatype of each model in _inconsistentParamSet with ValueState.Error.
        /// Variables, record items and array items are handled; entries of other types and models
        /// whose GetDatatype returns null are skipped. The tests use is, so derived classes match
        /// here, unlike the exact-type column getters.
        /// </summary>
        private void SetInconsistentParameterSet()
        {
            for (int i = 0; i < _inconsistentParamSet.Count; i++ )
            {
                if (_inconsistentParamSet[i] is SolvoTra.IOLink.IODD.Models.VariableModel_t)
                {
                    SolvoTra.IOLink.IODD.Models.VariableModel_t param = (SolvoTra.IOLink.IODD.Models.VariableModel_t)_inconsistentParamSet[i];
                    SolvoTra.IOLink.IODD.Datatypes.Datatype_t datatype = param.GetDatatype();
                    if (datatype != null)
                    {
                        datatype.SetValueState(SolvoTra.IOLink.IODD.Types.ValueState.Error, 0);
                    }
                }
                else if (_inconsistentParamSet[i] is SolvoTra.IOLink.IODD.Models.RecordItemModel_t)
                {
                    SolvoTra.IOLink.IODD.Models.RecordItemModel_t param = (SolvoTra.IOLink.IODD.Models.RecordItemModel_t)_inconsistentParamSet[i];
                    SolvoTra.IOLink.IODD.Datatypes.Datatype_t datatype = param.GetDatatype();
                    if (datatype != null)
                    {
                        datatype.SetValueState(SolvoTra.IOLink.IODD.Types.ValueState.Error, 0);
                    }
                }
                else if (_inconsistentParamSet[i] is SolvoTra.IOLink.IODD.Models.ArrayItemModel_t)
                {
                    SolvoTra.IOLink.IODD.Models.ArrayItemModel_t param = (SolvoTra.IOLink.IODD.Models.ArrayItemModel_t)_inconsistentParamSet[i];
                    SolvoTra.IOLink.IODD.Datatypes.Datatype_t datatype = param.GetDatatype();
                    if (datatype != null)
                    {
                        datatype.SetValueState(SolvoTra.IOLink.IODD.Types.ValueState.Error, 0);
                    }
                }
            }
        }

        /// <summary>
        /// The process-data-in list is display-only: no edit handlers or putters are attached. Its
        /// rows are either IODD process-data models or a ProcessDataStream_t holding the raw bytes.
        /// </summary>
        private void InitializeProcessDataInListView()
        {
            BrightIdeasSoftware.TreeListView.TreeRenderer treeRenderer = this.objectListViewPDin.TreeColumnRenderer;
            treeRenderer.IsShowGlyphs = true;
            treeRenderer.UseTriangles = true;
            // Tree connector lines are off, so the black LinePen set next is not drawn while
            // IsShowLines stays false.
            treeRenderer.IsShowLines = false;
            treeRenderer.LinePen = new Pen(Color.Black);

            // Unlike the parameter tree, these getters test the type first. A row that is not an
            // ITreeElement, such as the stream row, is a leaf and gets an empty child list.
            this.objectListViewPDin.CanExpandGetter = delegate(object x)
                {return ((x is SolvoTra.IOLink.IODD.Models.ITreeElement) && (((SolvoTra.IOLink.IODD.Models.ITreeElement)x).CanExpand()));};
            this.objectListViewPDin.ChildrenGetter = delegate(object x)
                {
                    if (x is SolvoTra.IOLink.IODD.Models.ITreeElement)
                    {
                        return ((SolvoTra.IOLink.IODD.Models.ITreeElement)x).Childs();
                    }
                    else
                    {
                        return new List<string>();
                    }
                };

            // Parameter models supply their own name; every other row is cast to
            // ProcessDataStream_t, so only those two kinds of rows may appear.
            olvColumnPDinName.AspectGetter = delegate(object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    return ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)x).GetName();
                }
                else
                {
                    return ((IO_Link_Control_Tool.PortTabPage.Classes.ProcessDataStream_t)x).GetName();
                }
            };
            // Icons from imageList work as follows. A process-data model with children uses 1 when
            // its datatype is Array_t and 0 otherwise. Leaf process data, record items and array
            // items use 2, and any other row, such as the stream, uses 3.
            olvColumnPDinName.ImageGetter = delegate(object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.ProcessDataModel_t)
                {
                    SolvoTra.IOLink.IODD.Models.ProcessDataModel_t pd = (SolvoTra.IOLink.IODD.Models.ProcessDataModel_t)x;
                    if (pd.CanExpand())
                    {
                        if (pd.GetDatatype() is SolvoTra.IOLink.IODD.Datatypes.Array_t)
                        {
                            return imageList.Images[1];
                        }
                        else
                        {
                            return imageList.Images[0];
                        }
                    }
                    else
                    {
                        return imageList.Images[2];
                    }
                }
                else if (x is SolvoTra.IOLink.IODD.Models.ProcessRecordItemDataModel_t || x is SolvoTra.IOLink.IODD.Models.ProcessArrayItemDataModel_t)
                {
                    return imageList.Images[2];
                }
                else
                {
                    return imageList.Images[3];
                }
            };

            // A stream row shows its whole byte stream as hexadecimal text; parameter rows show
            // GetValue.
            olvColumnPDinRawValue.AspectGetter = delegate(object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    return ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)x).GetValue();
                }
                else
                {
                    return ((IO_Link_Control_Tool.PortTabPage.Classes.ProcessDataStream_t)x).GetStringStream(SolvoTra.IOLink.IODD.Types.NumberFormat.Hexadecimal);
                }
            };

            // For a stream row the formatted column repeats the same hexadecimal text as the raw
            // column.
            olvColumnPDinFormatted.AspectGetter = delegate(object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    return ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)x).GetFormattedValue();
                }
                else
                {
                    return ((IO_Link_Control_Tool.PortTabPage.Classes.ProcessDataStream_t)x).GetStringStream(SolvoTra.IOLink.IODD.Types.NumberFormat.Hexadecimal);
                }
            };

            // Only rows implementing IDisplayFormat have a unit; the stream row shows an empty
            // string.
            olvColumnPDinUnit.AspectGetter = delegate (object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.IDisplayFormat)
                {
                    return ((SolvoTra.IOLink.IODD.Models.IDisplayFormat)x).GetUnit();
                }
                else
                {
                    return String.Empty;
                }
            };
        }

        /// <summary>
        /// Sends the process-data-out bytes to the device for this port and returns false only if
        /// an exception occurs. With isStreamSetted true, the bytes already held in
        /// _processDataOutStream are sent. With false, they are rebuilt from the IODD model first.
        /// </summary>
        private bool SetPDOut(bool isStreamSetted = false)
        {
            try
            {
                // With an IODD model loaded, false means GetProcessDataOut builds the bytes from
                // the current item values. Those bytes are then copied into _processDataOutStream
                // so the stream row matches what is sent.
                if (_portTabPage.IoddModel != null)
                {
                    byte[] data = new byte[132];
                    if (isStreamSetted)
                    {
                        data = _processDataOutStream.Stream;

                    }
                    else
                    {
                        data = _portTabPage.IoddModel.GetProcessDataOut();
                    }
                    // A null or empty byte array sends nothing and skips the rebuild, but the
                    // method still returns true.
                    if (data != null && data.Length != 0)
                    {
                        if (!isStreamSetted)
                        {
                            _processDataOutStream.Stream = data;
                        }
                        this.objectListViewPDout.BuildList();
                        // The list is rebuilt before sending, so the shown values match the bytes
                        // passed to CIW.PD_out_set together with the port and true.
                        SolvoTra.CommunicationInterfaceWrapper.CIW.PD_out_set(this._portTabPage.Port, true, data);
                    }
                }
                else
                {
                    // Without an IODD model the stream is the only source, whatever isStreamSetted
                    // says. A stream that is null or empty sends nothing.
                    if (_processDataOutStream.Stream != null)
                    {
                        byte[] data = new byte[132];
                        data = _processDataOutStream.Stream;
                        if (data != null && data.Length != 0)
                        {
                            this.objectListViewPDout.BuildList();
                            SolvoTra.CommunicationInterfaceWrapper.CIW.PD_out_set(this._portTabPage.Port, true, data);
                        }
                    }
                }
                // True means no exception was thrown, not that bytes were sent. Any exception from
                // building or sending shows "Invalid PD format." with its message and returns
                // false.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid PD format.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Unlike the input list, the process-data-out list is editable. Both raw and formatted
        /// values can be changed, and each accepted change is sent at once through SetPDOut.
        /// </summary>
        private void InitializeProcessDataOutListView()
        {
            BrightIdeasSoftware.TreeListView.TreeRenderer treeRenderer = this.objectListViewPDout.TreeColumnRenderer;
            treeRenderer.IsShowGlyphs = true;
            treeRenderer.UseTriangles = true;
            treeRenderer.IsShowLines = false;
            treeRenderer.LinePen = new Pen(Color.Black);

            // Edit starting has its own handler for this list. Edit finishing reuses the parameter
            // tree's handler, and cell format events are switched on for this list.
            this.objectListViewPDout.CellEditStarting += this.objectListViewPDout_CellEditStarting;
            this.objectListViewPDout.CellEditFinishing += treeview_CellEditFinishing;
            this.objectListViewPDout.UseCellFormatEvents = true;

            // Same tolerant getters as the input list, so the stream row is a leaf with an empty
            // child list.
            this.objectListViewPDout.CanExpandGetter = delegate (object x)
            { return ((x is SolvoTra.IOLink.IODD.Models.ITreeElement) && (((SolvoTra.IOLink.IODD.Models.ITreeElement)x).CanExpand())); };
            this.objectListViewPDout.ChildrenGetter = delegate (object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.ITreeElement)
                {
                    return ((SolvoTra.IOLink.IODD.Models.ITreeElement)x).Childs();
                }
                else
                {
                    return new List<string>();
                }
            };
            // Rows that are not parameter models are cast to ProcessDataStream_t, as in the input
            // list.
            olvColumnPDoutName.AspectGetter = delegate (object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    return ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)x).GetName();
                }
                else
                {
                    return ((IO_Link_Control_Tool.PortTabPage.Classes.ProcessDataStream_t)x).GetName();
                }
            };
            // Uses the same icon choice as the input list: 0 or 1 for expandable process data
            // depending on Array_t, 2 for leaves and items, 3 for the stream row.
            olvColumnPDoutName.ImageGetter = delegate (object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.ProcessDataModel_t)
                {
                    SolvoTra.IOLink.IODD.Models.ProcessDataModel_t pd = (SolvoTra.IOLink.IODD.Models.ProcessDataModel_t)x;
                    if (pd.CanExpand())
                    {
                        if (pd.GetDatatype() is SolvoTra.IOLink.IODD.Datatypes.Array_t)
                        {
                            return imageList.Images[1];
                        }
                        else
                        {
                            return imageList.Images[0];
                        }
                    }
                    else
                    {
                        return imageList.Images[2];
                    }
                }
                else if (x is SolvoTra.IOLink.IODD.Models.ProcessRecordItemDataModel_t || x is SolvoTra.IOLink.IODD.Models.ProcessArrayItemDataModel_t)
                {
                    return imageList.Images[2];
                }
                else
                {
                    return imageList.Images[3];
                }
            };
            // Only rows implementing IDisplayFormat get a unit; the stream row stays blank.
            olvColumnPDoutUnit.AspectGetter = delegate (object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.IDisplayFormat)
                {
                    return ((SolvoTra.IOLink.IODD.Models.IDisplayFormat)x).GetUnit();
                }
                else
                {
                    return string.Empty;
                }
            };

            // A stream row shows its bytes as hexadecimal text, which is also the form its putter
            // below parses back.
            olvColumnPDoutRawValue.AspectGetter = delegate (object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    return ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)x).GetValue();
                }
                else
                {
                    return ((IO_Link_Control_Tool.PortTabPage.Classes.ProcessDataStream_t)x).GetStringStream(SolvoTra.IOLink.IODD.Types.NumberFormat.Hexadecimal);
                }
            };

            // The putter has two paths: a parameter row sets one item value, while a stream row
            // sets the whole output byte stream from text.
            olvColumnPDoutRawValue.AspectPutter = delegate (object rowObject, Object newValue)
            {
                string str = String.Empty;
                if (rowObject is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t abp = (SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)rowObject;
                    // A rejected value shows the reason and returns before anything is sent.
                    if (!abp.TrySetValue(newValue.ToString(), out str))
                    {
                        MessageBox.Show(str, "Error setting the new value");
                        return;
                    }

                    // SetPDOut(false) rebuilds all output bytes from the model, including the item
                    // just changed, stores them in the stream and sends them. The list is then
                    // rebuilt once more.
                    this.SetPDOut(false);
                    this.objectListViewPDout.BuildList();
                }
                else
                {
                    // Any row that is not a parameter model is treated as the stream row. A null
                    // value leaves everything unchanged.
                    string result = null;
                    IO_Link_Control_Tool.PortTabPage.Classes.ProcessDataStream_t ps = (IO_Link_Control_Tool.PortTabPage.Classes.ProcessDataStream_t)(rowObject);
                    if (newValue != null)
                    {
                        // SetStream parses the typed text into the stream's bytes; when it fails,
                        // result holds the reason shown to the user.
                        bool streamSet = ps.SetStream(newValue.ToString(), out result);
                        if (streamSet)
                        {
                            // The parsed bytes are offered to TrySetProcessDataOut. Whether or not
                            // it accepts them, SetPDOut(true) sends the stream bytes as parsed.
                            // Only on acceptance is the list rebuilt here first.
                            streamSet = this.TrySetProcessDataOut(ps.Stream);
                            if (streamSet)
                            {
                                this.objectListViewPDout.BuildList();
                                this.SetPDOut(true);
                            }
                            else
                            {
                                this.SetPDOut(true);
                            }
                        }
                        else
                        {
                            MessageBox.Show(result, "Error!");
                        }
                    }
                }
            };

            // Stream rows have no formatted value in the output list, and the putter below ignores
            // them, so that cell cannot be edited.
            olvColumnPDoutFormatted.AspectGetter = delegate (object x)
            {
                if (x is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    return ((SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)x).GetFormattedValue();
                }
                else
                {
                    return string.Empty;
                }
            };
            // Works like the parameter path of the raw putter: a rejected formatted value shows
            // the reason and returns. An accepted one rebuilds the output bytes from the model,
            // sends them and rebuilds the list.
            olvColumnPDoutFormatted.AspectPutter = delegate (object rowObject, Object newValue)
            {
                string str = String.Empty;
                if (rowObject is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t abp = (SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)rowObject;
                    if (!abp.TrySetFormattedValue(newValue.ToString(), out str))
                    {
                        MessageBox.Show(str, "Error setting the new value");
                        return;
                    }

                    this.SetPDOut(false);
                    this.objectListViewPDout.BuildList();
                }
            };
        }

        /// <summary>
        /// Collects parameter models from the selected rows of the parameter tree that pass
        /// Condition. A selected row that is neither a button nor a parameter, such as a menu,
        /// contributes its children through the ConstructParameters overload taking a child
        /// collection, always with buttons excluded. For example, selecting a menu holding three
        /// variables with a condition accepting all three returns those three variables.
        /// </summary>
        private List<object> ConstructParameters(Func<SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t, bool> Condition,
            bool includeButton = false)
        {
            List<object> parameters = new List<object>();
            foreach (object model in this.treeListViewParameters.SelectedObjects)
            {
                // A button is a parameter model too (that can neither be read nor written), so it
                // is taken before the parameter test.
                if (includeButton && model is SolvoTra.IOLink.IODD.Models.ButtonModel_t)
                    parameters.Add(model);
                else if (model is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    // When includeButton is false, a button reaches this branch as a parameter
                    // model and is kept only if Condition accepts it.
                    SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t param = (SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)model;

                    // Exists compares references, so the same model reached twice in this loop is
                    // added once. Children added through AddRange are appended without this check.
                    if (Condition(param) && (!parameters.Exists(new Predicate<object>(x => x == model))))
                    {
                        parameters.Add(model);
                    }

                }
                else
                {
                    // Non-parameter rows are cast to ITreeElement without a test, so every such
                    // selected row must implement it.
                    parameters.AddRange(ConstructParameters(((SolvoTra.IOLink.IODD.Models.ITreeElement)model).Childs(), Condition, false));
                }
            }
            return parameters;
        }

        /// <summary>
        /// Works like ConstructParameters but walks every root object of the tree instead of the
        /// selection. It has no button switch, so a button row is treated like any parameter model
        /// and kept only if Condition accepts it.
        /// </summary>
        private List<object> ConstructAllParameters(Func<SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t, bool> Condition)
        {
            List<object> parameters = new List<object>();
            foreach (object model in this.treeListViewParameters.Objects)
            {
                if (model is SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)
                {
                    SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t param = (SolvoTra.IOLink.IODD.Models.AbstractParameterBase_t)model;

                    if (Condition(param) && (!parameters.Exists(new Predicate<object>(x => x == model))))
                    {
                        parameters.Add(model);
                    }

                }
                else
                {
                    // A root row that is not a parameter, such as a menu, contributes its children
                    // through the collection overload, with buttons excluded as in
                    // ConstructParameters.
                    parameters.AddRange(ConstructParameters(((SolvoTra.IOLink.IODD.Models.ITreeElement)model).Childs(), Condition, false));
                }
            }
            return parameters;
        }
    }
}

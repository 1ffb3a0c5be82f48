/*
 * Builds the models and layout behind the parameter tree and the process data views of one port
 * tab. It fills the tree from the standard and device variables of the loaded device description.
 * It turns the selected process data collection into input and output list models that carry
 * scaling, unit and display attributes, then sizes the input/output columns to match the
 * directions that exist. Menu handlers change the number formats, the raw-value column and the
 * on-the-fly parametrisation check marks, then rebuild the affected lists so values are shown
 * again with the new setting. Read-all may wrap the individual parameter reads in block
 * parametrisation commands and keeps the read set for a later inconsistency check. Every builder
 * reads from _portTabPage.deviceSelectorP1, so a device description must be loaded before the tree
 * or process data methods run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;

using IO_Link_Control_Tool;

using SerialCommunication;

using ChartPackage;
using IODD_PARSER_V2;
using BrightIdeasSoftware;

using PortTabPage.Forms.ParameterUi.FileTransfer;
using PortTabPage.Forms.ParameterUi.Observation;
using PortTabPage.Forms.ParameterUi.VisualElements;
using PortTabPage.Models;
using WeifenLuo.WinFormsUI.Docking;

using ReadWrite = PortTabPage.Forms.ParameterUi.ReadWrite;
using Utils = PortTabPage.Forms.ParameterUi.Utils;

namespace PortTabPage.Forms
{
    public partial class ParameterPDForm : DockContent
    {
        /// <summary>
        /// Construction parameter tree
        /// </summary>
        public void ConstructAllParameter()
        {
            // A single parameter menu becomes the only root, and every variable is added under it:
            // first all standard variables, then all device-specific ones. The tree keeps that
            // order.
            MenuModel_t menu = new MenuModel_t(E_MENU_TYPE.E_MENU_PARAMETER);

            // Standard variable entries wrap their Variable_t_v11 in std_variable, while
            // v11_variable entries are the variables themselves, so the two loops read them
            // differently.
            for (int i = 0; i < _portTabPage.deviceSelectorP1.IODD.v11_stdvariable.Count; i++)
            {
                Variable_t_v11 v = _portTabPage.deviceSelectorP1.IODD.v11_stdvariable[i].std_variable;
                menu.AddVariable(CreateVariableModel(v));
            }

            for (int i = 0; i < _portTabPage.deviceSelectorP1.IODD.v11_variable.Count; i++)
            {
                Variable_t_v11 v = _portTabPage.deviceSelectorP1.IODD.v11_variable[i];
                menu.AddVariable(CreateVariableModel(v));
            }

            // Structure setup runs before the roots are assigned, so the tree is filled only after
            // its layout has been configured for the full parameter view.
            ShowAllParamStructureSetup();

            // Assigning Roots replaces whatever menu set was shown before, including a role menu
            // set by SetRoots.
            treeListView1.Roots = new List<MenuModel_t>() { menu };
        }

        /// <summary>
        /// Toggles the raw-value column. The checked state of both menu entries follows the
        /// column's visibility rather than being flipped on its own.
        /// </summary>
        private void showRawValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!olvColumnRawValue.IsVisible)
            {
                olvColumnRawValue.IsVisible = true;
                showRawValuesToolStripMenuItem.Checked = true;
                // ObjectListView does not apply a change to a column's IsVisible until
                // RebuildColumns is called, so both branches need this call.
                treeListView1.RebuildColumns();
            }
            else
            {
                olvColumnRawValue.IsVisible = false;
                showRawValuesToolStripMenuItem.Checked = false;
                treeListView1.RebuildColumns();
            }
            // Copies the check mark to tsmiShowRaw so both menu entries show the same state after
            // the toggle.
            tsmiShowRaw.Checked = showRawValuesToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The branch is chosen by the check state at the time of the click. If the item is
        /// unchecked, offline parametrisation is started first and then the item is marked online.
        /// If it is checked, the item is only marked offline.
        /// </summary>
        private void onTheFlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!onTheFlyToolStripMenuItem.Checked)
            {
                StartOfflineParametrisation();
                SetOnline();
            }
            else
            {
                SetOffline();
            }
        }

        /// <summary>
        /// SetOnline and SetOffline both clear toolStripMenuItemParametrisationOnline. They differ
        /// only in the check mark of the on-the-fly item.
        /// </summary>
        public void SetOnline()
        {
            onTheFlyToolStripMenuItem.Checked = true;
            toolStripMenuItemParametrisationOnline.Checked = false;
        }

        public void SetOffline()
        {
            onTheFlyToolStripMenuItem.Checked = false;
            toolStripMenuItemParametrisationOnline.Checked = false;
        }

        private void radioButtonOffline_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This overload only switches the two data storage menu entries. It leaves
        /// buttonDSUploadP1 as it is.
        /// </summary>
        public void DSParameters(bool deviceSelected)
        {
            dataStorageToolStripMenuItem.Enabled = deviceSelected;
            tsmiFilterDS.Enabled = deviceSelected;
        }

        /// <summary>
        /// With a device selected, the upload button and both menu entries follow the device's data
        /// storage flag. With no device, all three are enabled.
        /// </summary>
        public void DSParameters()
        {
            if (_portTabPage.deviceSelectorP1 != null && _portTabPage.deviceSelectorP1.DeviceSelected)
            {
                buttonDSUploadP1.Enabled = _portTabPage.deviceSelectorP1.Properties.ds;
                dataStorageToolStripMenuItem.Enabled = _portTabPage.deviceSelectorP1.Properties.ds;
                tsmiFilterDS.Enabled = _portTabPage.deviceSelectorP1.Properties.ds;
            }
            else
            {
                buttonDSUploadP1.Enabled = true;
                dataStorageToolStripMenuItem.Enabled = true;
                tsmiFilterDS.Enabled = true;
            }
        }

        /// <summary>
        /// Reads every readable parameter. Before that, it rejects a multi-selection that includes
        /// a custom variable, so no command is sent in that case.
        /// </summary>
        private void btnReadAll_Click(object sender, EventArgs e)
        {
            richTextBoxParametersStatusP1.ResetText();

            //Check if a custom variable is selected
            if (treeListView1.SelectedObjects.Count > 1 && CustomVariableIsSelected())
            {
                // Returns before the tree is expanded or anything is sent to the device, leaving
                // the status box cleared.
                MessageBox.Show("A custom variable can be read as a single parameter, combination with other parameters are forbidden." +
                    "", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //Expand tree
            treeListView1.ExpandAll();

            //Determine the block parametrisation indicator
            List<object> readable_parameters = ConstructWholeReadableParameters();
            // The decision depends on the number of readable parameters. When it is true, a system
            // command with true is sent before the reads and the same command with false is sent
            // after them, so the whole read sequence is bracketed.
            bool bpa = NeedBlockParametrisation(false, readable_parameters.Count);

            if (bpa)
            {
                // The port number is cast to a byte for the system command, so port values are
                // expected to fit in 0 to 255.
                SendSystemCommand((Byte)_portTabPage.port, CT.SerialInterface.E_ISDUDIRECTION_t.E_READ, bpa);
            }

            // Parameters are read one at a time, in the order ConstructWholeReadableParameters
            // returned them.
            for (int i = 0; i < readable_parameters.Count; i++)
            {
                ReadSelected(readable_parameters[i]);
            }

            //set parameter for inconsistance check
            _inconsistentParamSet = new List<object>();
            // The snapshot is a new list holding the same parameter objects as
            // _parametersReadWrite at the end of the reads. Later adding or removing entries in
            // _parametersReadWrite does not change it.
            for (int i = 0; i < _parametersReadWrite.Count; i++)
            {
                _inconsistentParamSet.Add(_parametersReadWrite[i]);
            }
            if (bpa)
            {
                // !bpa is false at this point, so this closes the block that was opened before the
                // reads.
                SendSystemCommand((Byte)_portTabPage.port, CT.SerialInterface.E_ISDUDIRECTION_t.E_READ, !bpa);
            }
        }

        private void treeListView1_ItemActivate(object sender, EventArgs e)
        {
        }

        private void hexadecimalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The chosen format is stored in a field and BuildList redraws the tree, so every
            // displayed value is formatted again.
            _e_nf_parameter = E_NUMBER_FORMAT_t.E_HEXADECIMAL;
            treeListView1.BuildList();
        }

        private void decimalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _e_nf_parameter = E_NUMBER_FORMAT_t.E_DECIMAL;
            treeListView1.BuildList();
        }

        private void hexadecimalToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The process data format is shared by the input and output lists, so both are
            // rebuilt.
            _e_nf_processdata = E_NUMBER_FORMAT_t.E_HEXADECIMAL;
            objectListViewPDin.BuildList();
            objectListViewPDout.BuildList();
        }

        private void decimalToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            _e_nf_processdata = E_NUMBER_FORMAT_t.E_DECIMAL;
            objectListViewPDin.BuildList();
            objectListViewPDout.BuildList();
        }

        public void ResetParameters()
        {
        }

        /// <summary>
        /// Init all process data which have been imported with the IODD file
        /// </summary>
        public void initProcessDataPX()
        {
            //Set of possible pd-in and pd-out combinations

            comboBoxPDCollectionP1.Items.Clear();
            // The combo items are the collection ids in the same order as the processdata list, so
            // a combo index is also a collection index.
            for (int i = 0; i < _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata.Count; i++)
            {
                comboBoxPDCollectionP1.Items.Add(_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[i].id);
            }

            // Calls MakePDModel for the current port after the combo has been refilled.
            selectPDCollectionPX();
        }

        /// <summary>
        /// Selection change of the possibilities of pd-in and pd-out combinations
        /// </summary>
        public void selectPDCollectionPX()
        {

            MakePDModel(_portTabPage.port);

        }

        public void SetCustomData(byte[] data)
        {

        }

        /// <summary>
        /// Rebuilds both process data lists for the current collection. Each existing direction
        /// gets a stream row and a variable model, and a record type also gets one child row per
        /// record item.
        /// </summary>
        private void MakePDModel(int port)
        {
            objectListViewPDin.ClearObjects();
            objectListViewPDout.ClearObjects();

            VariableModel_t vmodel = null;
            Variable_t_v11 v11 = null;

            // The same collection index drives the combo selection, the stored per-port setting
            // and every processdata lookup below.
            int pdCollectionIndex = CheckProcessDataCollection();
            comboBoxPDCollectionP1.SelectedIndex = CheckProcessDataCollection();

            bool pdin_exists = false;
            bool pdout_exists = false;

            string id = string.Empty;
            string display_format = string.Empty;
            string gradient = string.Empty;
            string offset = string.Empty;
            string unitcode = string.Empty;
            float gradient_f = 1.0f;
            float offset_f = 0.0f;

            // The index is stored per port as a byte. Convert.ToByte throws an OverflowException
            // for values below 0 or above 255.
            _portTabPage.Properties._pdCollection[port] = Convert.ToByte(pdCollectionIndex);

            // PDIn ******************************************
            if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain != null)
            {

                // The input list roots are the shared input stream object followed by the variable
                // model built below.
                List<object> variableListPDIN = new List<object>();

                pdin_exists = true;

                variableListPDIN.Add(_processDataInStream);

                v11 = new Variable_t_v11();
                v11.data_type = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.datatype;
                v11.name = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.name;
                // The index field holds the collection index as a string. This synthetic variable
                // is not a device parameter.
                v11.index = pdCollectionIndex.ToString();

                id = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.id;

                // Passing false and -1 asks for attributes of the whole process data variable. The
                // record loop below passes true and a subindex to get the attributes of each item.
                display_format = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "DisplayFormat", false, -1);
                gradient = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "Gradient", false, -1);
                offset = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "Offset", false, -1);
                unitcode = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "UnitCode", false, -1);

                gradient_f = 1.0f;
                offset_f = 0.0f;

                // Null, "-" or an empty string keep the defaults of gradient 1 and offset 0. Other
                // text is parsed with en-US rules, so a decimal point is always a period. For
                // example, gradient "0.1" and offset "-40" give 0.1f and -40f. Only a lone "-"
                // counts as missing, not a negative number. Text that cannot be parsed throws a
                // FormatException, which is not caught here.
                if (gradient != null && gradient != "-" && gradient != "")
                {
                    gradient_f = float.Parse(gradient, CultureInfo.GetCultureInfo("en-US"));
                }

                if (offset != null && offset != "-" && offset != "")
                {
                    offset_f = float.Parse(offset, CultureInfo.GetCultureInfo("en-US"));
                }

                // The unit code text is passed as both string arguments of UnitCode_t, with 0 as
                // its number.
                vmodel = new VariableModel_t(v11, E_MENU_t.E_MENU_VARIABLE, null, offset_f, gradient_f, new UnitCode_t(0, unitcode, unitcode), display_format);

                // Check for record items
                if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.datatype.datatype == E_DATA_TYPE_t.E_COMPLEXDATA_T)
                {
                    // Only record types get child rows. Any other complex type is shown as a
                    // single variable row.
                    if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_RECORDT)
                    {
                        for (int i = 0; i < _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            ushort subindex = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.datatype.complexdatatypet.recordt.record_item[i].subindex;

                            string subindex_name = "-";
                            if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                subindex_name = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            // Attributes are looked up per subindex, so each record item can have
                            // its own format, scaling and unit, independent of the parent
                            // variable.
                            string display_format2 = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "DisplayFormat", true, subindex);
                            string gradient2 = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "Gradient", true, subindex);
                            string offset2 = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "Offset", true, subindex);
                            string unitcode2 = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "UnitCode", true, subindex);

                            string record_id = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.id;
                            float gradient2_f = 1.0f;
                            float offset2_f = 0.0f;
                            if (gradient2 != null && gradient2 != "-" && gradient2 != "")
                            {
                                gradient2_f = float.Parse(gradient2, CultureInfo.GetCultureInfo("en-US"));
                            }

                            if (offset2 != null && offset2 != "-" && offset2 != "")
                            {
                                offset2_f = float.Parse(offset2, CultureInfo.GetCultureInfo("en-US"));
                            }

                            // Each item model shares the synthetic v11 of its parent and gets its
                            // own scaling, unit and display format.
                            RecordItemModel_t ritem = new RecordItemModel_t(v11, _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain.datatype.complexdatatypet.recordt.record_item[i], null, subindex, null, offset2_f, gradient2_f, unitcode2, display_format2, true);
                            vmodel.AddRecordItemRef(ritem);
                        }
                    }
                }

                variableListPDIN.Add(vmodel);
                // Roots are replaced as a whole and then expanded, so any record items are visible
                // at once.
                objectListViewPDin.Roots = variableListPDIN;
                objectListViewPDin.ExpandAll();

                try
                {
                    // The previous visualisation is marked invalid before it is replaced.
                    if (_portTabPage._pdVisualisation != null) { _portTabPage._pdVisualisation.PDValid = false; }

                    // The second argument is true when the state-change button on the device
                    // control form is disabled.
                    _portTabPage._pdVisualisation = new VisualizationObject(
                        _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdatain,
                        !_portTabPage.deviceControlForm.buttonChangeStateP1.Enabled,
                        _portTabPage.deviceSelectorP1.UserInterface);

                    buttonPlotPDP1.Enabled = true;
                }
                catch
                {
                    // Any exception while building the visualisation only shows this message. The
                    // plot button keeps its previous enabled state.
                    System.Windows.Forms.MessageBox.Show("Can't set the process data plotter", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // PDOut ************************
            if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout != null)
            {
                List<object> variableListPDOUT = new List<object>();
                pdout_exists = true;

                // The output list has the same structure as the input list: the output stream
                // object first, then the variable model.
                variableListPDOUT.Add(_processDataOutStream);

                v11 = new Variable_t_v11();
                v11.data_type = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.datatype;
                v11.name = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.name;
                v11.index = pdCollectionIndex.ToString();

                id = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.id;

                display_format = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "DisplayFormat", false, -1);
                gradient = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "Gradient", false, -1);
                offset = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "Offset", false, -1);
                unitcode = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "UnitCode", false, -1);

                gradient_f = 1.0f;
                offset_f = 0.0f;
                if (gradient != null && gradient != "-" && gradient != "")
                {
                    gradient_f = float.Parse(gradient, CultureInfo.GetCultureInfo("en-US"));
                }

                if (offset != null && offset != "-" && offset != "")
                {
                    offset_f = float.Parse(offset, CultureInfo.GetCultureInfo("en-US"));
                }

                vmodel = new VariableModel_t(v11, E_MENU_t.E_MENU_VARIABLE, null, offset_f, gradient_f, new UnitCode_t(0, unitcode, unitcode), display_format);

                // Check for record items
                if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.datatype.datatype == E_DATA_TYPE_t.E_COMPLEXDATA_T)
                {
                    if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.datatype.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.E_RECORDT)
                    {
                        for (int i = 0; i < _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.datatype.complexdatatypet.recordt.record_item.Count; i++)
                        {
                            ushort subindex = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.datatype.complexdatatypet.recordt.record_item[i].subindex;

                            string subindex_name = "-";
                            if (_portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.datatype.complexdatatypet.recordt.record_item[i].name != null)
                                subindex_name = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.datatype.complexdatatypet.recordt.record_item[i].name.name;

                            string display_format2 = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "DisplayFormat", true, subindex);
                            string gradient2 = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "Gradient", true, subindex);
                            string offset2 = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "Offset", true, subindex);
                            string unitcode2 = _portTabPage.deviceSelectorP1.UserInterface.GetProcessData_Attribute(id, "UnitCode", true, subindex);

                            string record_id = _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.id;
                            float gradient2_f = 1.0f;
                            float offset2_f = 0.0f;

                            if (gradient2 != null && gradient2 != "-" && gradient2 != "")
                            {
                                gradient2_f = float.Parse(gradient2, CultureInfo.GetCultureInfo("en-US"));
                            }

                            if (offset2 != null && offset2 != "-" && offset2 != "")
                            {
                                offset2_f = float.Parse(offset2, CultureInfo.GetCultureInfo("en-US"));
                            }

                            RecordItemModel_t ritem = new RecordItemModel_t(v11, _portTabPage.deviceSelectorP1.Process_Data_Collection.processdata[pdCollectionIndex].processdataout.datatype.complexdatatypet.recordt.record_item[i], null, subindex, null, offset2_f, gradient2_f, unitcode2, display_format2, true);

                            vmodel.AddRecordItemRef(ritem);
                        }
                    }
                }

                variableListPDOUT.Add(vmodel);
                objectListViewPDout.Roots = variableListPDOUT;
                objectListViewPDout.ExpandAll();

                try
                {
                    // The output branch only invalidates an existing visualisation. Unlike the
                    // input branch, it does not create a new one.
                    if (_portTabPage._pdVisualisation != null) { _portTabPage._pdVisualisation.PDValid = false; }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Can't set the process data plotter", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // Input only gives the input column 100%, output only gives the output column 100%.
            // Any other case, including neither direction existing, falls to the final branch and
            // splits the width 50/50.
            if (pdin_exists && pdout_exists == false)
            {
                ShowProcessDataINGrid(panelPD1main, objectListViewPDin);
            }
            else if (pdin_exists == false && pdout_exists)
            {
                ShowProcessDataOUTGrid(panelPD1main, tlpP1Raw, objectListViewPDout);
            }
            else
            {
                ShowProcessDataINOUT(panelPD1main, objectListViewPDin, objectListViewPDout);
            }
        }

        /// <summary>
        /// With a device loaded, the roots become the menu objects for the given user role, and an
        /// unlisted role keeps the current roots but still rebuilds. Without a device, the tree is
        /// cleared and set back to the menu structure layout.
        /// </summary>
        public void SetRoots(E_MENUSET_USER_t e_userrole)
        {
            if (_portTabPage.deviceSelectorP1 != null && _portTabPage.deviceSelectorP1.DeviceSelected)
            {
                switch (e_userrole)
                {
                    case E_MENUSET_USER_t.E_MENUSET_MAINTENANCE:
                        treeListView1.Roots = _portTabPage.deviceSelectorP1.IODD.MaintenanceMenuModel._menuObjects;
                        break;
                    case E_MENUSET_USER_t.E_MENUSET_OBSERVER:
                        treeListView1.Roots = _portTabPage.deviceSelectorP1.IODD.ObserverMenuModel._menuObjects;
                        break;
                    case E_MENUSET_USER_t.E_MENUSET_SPECIALIST:
                        treeListView1.Roots = _portTabPage.deviceSelectorP1.IODD.SpecialistMenuModel._menuObjects;
                        break;
                    default:
                        break;
                }
                treeListView1.BuildList();
            }
            else
            {
                SetRoots();
                ShowMenuStructureSetup();
            }
        }

        /// <summary>
        /// Clearing Roots and calling BuildList leaves the tree empty.
        /// </summary>
        public void SetRoots()
        {
            treeListView1.Roots = null;
            treeListView1.BuildList();
        }

        /// <summary>
        /// Process data input is visible
        /// </summary>
        /// <param name="pd_mainpanel"></param>
        /// <param name="dgvPDIN"></param>
        private void ShowProcessDataINGrid(TableLayoutPanel pd_mainpanel, BrightIdeasSoftware.ObjectListView dgvPDIN)
        {
            // Column 0 of tlpINOUT holds the input list and column 1 the output list. Both widths
            // are set on every call, so switching layouts never leaves a stale value behind.
            tlpINOUT.ColumnStyles[1].Width = 0; //PDOut panel becomes 0%
            tlpINOUT.ColumnStyles[0].Width = 100; //PDIn panel  becomes 100%
            dgvPDIN.Visible = true;
        }

        /// <summary>
        /// Process data output is visible
        /// </summary>
        /// <param name="pd_mainpanel"></param>
        /// <param name="tlpHighLow"></param>
        /// <param name="dgvPDOUT"></param>
        private void ShowProcessDataOUTGrid(TableLayoutPanel pd_mainpanel, Panel tlpHighLow, BrightIdeasSoftware.ObjectListView dgvPDOUT)
        {
            // Mirror of the input-only layout: the output column takes the full width.
            tlpINOUT.ColumnStyles[0].Width = 0;
            tlpINOUT.ColumnStyles[1].Width = 100;
            dgvPDOUT.Visible = true;
        }

        private void ShowProcessDataINOUT(TableLayoutPanel pd_mainpanel, BrightIdeasSoftware.ObjectListView dgvPDIN, BrightIdeasSoftware.ObjectListView dgvPDOUT)
        {
            tlpINOUT.ColumnStyles[0].Width = 50;
            tlpINOUT.ColumnStyles[1].Width = 50;
            dgvPDIN.Visible = true;
            dgvPDOUT.Visible = true;
        }

        /// <summary>
        /// Sends SetCnfPar for ports after the given one, skipping ports marked E_NOT_AVAILABLE. In
        /// the four listed operate or DI/DO modes the loop runs from the last port down. Otherwise
        /// it runs upward from the next port. For example, with 4 ports and port 1: operate mode
        /// visits 3 then 2, other modes visit 2 then 3. The given port itself is never visited.
        /// </summary>
        public void calcPDSettings(ushort port, CT.SerialInterface.E_OPERATINGMODE_t e_operatingmode)
        {
            bool operatebool = (e_operatingmode == CT.SerialInterface.E_OPERATINGMODE_t.E_IOLINK_SM_OPERATE ||
                e_operatingmode == CT.SerialInterface.E_OPERATINGMODE_t.E_IOLINK_DI ||
                e_operatingmode == CT.SerialInterface.E_OPERATINGMODE_t.E_IOLINK_DO ||
                e_operatingmode == CT.SerialInterface.E_OPERATINGMODE_t.E_IOLINK_SDCI_OPERATE);

            if (operatebool == true)
            {
                //go down
                for (int i = CT.SerialInterface.MasterInfo.numOfPorts - 1; i > port; i--)
                {
                    // Only ports whose operating mode is not E_NOT_AVAILABLE get a configuration
                    // call.
                    if (CT.SerialInterface.OperatingModes[i] != CT.SerialInterface.E_OPERATINGMODE_t.E_NOT_AVAILABLE)
                    {
                        //calc PD from port downwards
                        CT.SerialInterface.SetCnfPar((ushort)(Byte)i);
                    }
                }
            }
            else
            {
                for (int i = port + 1; i < CT.SerialInterface.MasterInfo.numOfPorts; i++)
                {
                    if (CT.SerialInterface.OperatingModes[i] != CT.SerialInterface.E_OPERATINGMODE_t.E_NOT_AVAILABLE)
                    {
                        //calc PD from port upwards
                        CT.SerialInterface.SetCnfPar((ushort)(Byte)i);
                    }
                }
            }
        }

        public void InitializeProcessDataLayout()
        {
            // Restores the even input/output split used when both directions exist.
            tlpINOUT.ColumnStyles[0].Width = 50;
            tlpINOUT.ColumnStyles[1].Width = 50;
        }

        /// <summary>
        /// Sets the drop-down width to the widest item text measured in the combo's font. An empty
        /// combo gets a width of 0.
        /// </summary>
        private void DropDownWidth(ComboBox cb)
        {
            int maxWidth = 0;
            int temp = 0;
            foreach (var obj in cb.Items)
            {
                temp = TextRenderer.MeasureText(obj.ToString(), cb.Font).Width;
                if (temp > maxWidth)
                {
                    maxWidth = temp;
                }
            }
            cb.DropDownWidth = maxWidth;
        }

        /// <summary>
        /// The comparison uses ToString with case ignored. So "0x1A" and "0x1a" count as unchanged,
        /// as do an int 5 and the string "5". A change from or to null always counts as a change.
        /// </summary>
        private bool IsValueChanged(object oldValue, object newValue)
        {
            //return true if value is changed; false if it is the same
            if (oldValue == null && newValue == null) return false;
            if (oldValue == null && newValue != null) return true;
            if (oldValue != null && newValue == null) return true;

            return oldValue.ToString().Equals(newValue.ToString(), StringComparison.OrdinalIgnoreCase) == false ? true : false;
        }

        /// <summary>
        /// Builds a read-only text box listing each raw byte of the current or data storage value
        /// as index, hex and decimal. For example, byte 26 at position 2 becomes "data[2]: 0x1A
        /// (26)". The box is placed at the cell's position with the cell's width and a fixed height
        /// of 150, but the caller must add it to a control.
        /// </summary>
        private RichTextBox SetupTreeView(VariableModel_t variableModel, CellEditEventArgs e, bool isDataStorage = false)
        {
            // isDataStorage == false, current value
            // isDataStorage == true, data storage value
            Byte[] values = null;
            if (!isDataStorage)
                values = variableModel._referencedVariable.GetRawVariableCurrentValue();
            else
                values = variableModel._referencedVariable.GetRawVariableDSValue();

            RichTextBox editor = new RichTextBox();
            for (int i = 0; i < values.Length; i++)
            {
                editor.AppendText(string.Format("data[{0}]: 0x{1} ({2})", i.ToString(), values[i].ToString("X2"), values[i].ToString()));
                editor.AppendText("\n");
            }

            editor.Location = new Point(e.CellBounds.X, e.CellBounds.Y);
            editor.Size = new Size(e.CellBounds.Width, 150);
            editor.ReadOnly = true;
            // The caret is moved to the start so the first bytes are in view when the box is
            // shown.
            editor.SelectionStart = 0;

            return editor;
        }
    }
}

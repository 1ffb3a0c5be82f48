/*
 * Provides a dockable panel for one port where a user reads and writes device parameters in a tree
 * list and watches the process data input and output streams. The constructor builds the controls,
 * creates the two process data streams and makes each the single root of its tree list, and sets
 * both number formats to decimal. Menu handlers switch between menu structure and full parameter
 * views, filter and show data storage values, toggle tooltips, and keep paired toolbar and context
 * menu items in the same checked state. The cloning methods build per-port menus that copy another
 * port's device state, and check whether the current parameters are complete enough to be cloned.
 */
using System;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;
using IODD_PARSER_V2;
using System.Windows.Forms;
using PortTabPage.Classes;
using CT_ClassLibrary;
using System.ComponentModel;
using BrightIdeasSoftware;
using CT;

namespace PortTabPage.Forms
{
    /// <summary>
    /// The ParameterPDForm allows to read or write parameter values (ISDU content) 
    /// and continuously monitor the process data stream.
    /// </summary>
    public partial class ParameterPDForm : DockContent
    {
        private const string HIGH = "HIGH (1)";
        private const string LOW = "LOW (0)";
        public const string NOT_IN_DS = "Not in DS";
        /// <summary>
        /// Placeholder text for the parameter search box: toolStripTextBox1_Click clears it when
        /// the box still shows it, and toolStripTextBox1_Leave puts it back when the box is left
        /// empty.
        /// </summary>
        public const string SEARCH_TEXT = "Search in parameters";

        /// <summary>
        /// Owning port tab, set in the constructor; handlers use it for the port number, the device
        /// selector, the device control form and the shared port properties.
        /// </summary>
        private PortTabPage _portTabPage;
        private bool needUpdate;

        #region Properties

        public bool IsOfflineParametrisation
        {
            get { return _isOfflineParametrisation; }
            set { _isOfflineParametrisation = value; }
        }
        public bool CustomRW
        {
            get { return _customRW; }
            set { _customRW = value; }
        }

        /// <summary>
        /// Created once in the constructor, and this same instance is the only root of
        /// objectListViewPDin, so the list and the ProcessDataInStream property refer to one
        /// object.
        /// </summary>
        private ProcessDataStream_t _processDataInStream;
        public ProcessDataStream_t ProcessDataInStream
        {
            get { return _processDataInStream; }
        }
        /// <summary>
        /// Created once in the constructor as the only root of objectListViewPDout, matching the
        /// ProcessDataOutStream property.
        /// </summary>
        private ProcessDataStream_t _processDataOutStream;
        public ProcessDataStream_t ProcessDataOutStream
        {
            get { return _processDataOutStream; }
        }

        #endregion // Properties

        #region Variables

        private bool _customRW;

        /// <summary>
        /// Number formats for parameter values and for process data are kept apart; both start as
        /// decimal in the constructor.
        /// </summary>
        private E_NUMBER_FORMAT_t _e_nf_parameter;
        private E_NUMBER_FORMAT_t _e_nf_processdata;
        /// <summary>
        /// Set to false by the plain handler and true by the formatted handler for data storage
        /// values.
        /// </summary>
        private bool _showFormattedDSvalue;
        private bool _isOfflineParametrisation;
        /// <summary>
        /// Mirrors whether treeListView1_CellToolTipShowing is currently subscribed; the tooltip
        /// toggle relies on it to add the handler only once and remove it only when added.
        /// </summary>
        private bool _showToolTips;
        private bool _waitForDS;

        private List<object> _offlineChangedObjects;
        private List<object> _parametersReadWrite;
        /// <summary>
        /// Filled elsewhere and consumed by SetInconsistentParameterSet, which marks only the
        /// entries that are AbstractMenuModel.
        /// </summary>
        private List<object> _inconsistentParamSet;
        /// <summary>
        /// The three animations are built by SetupProgressAnimation at the end of the constructor.
        /// </summary>
        private Animation _inProgressAnimation;
        private Animation _successAnimation;
        private Animation _errorAnimation;

        #endregion // Variables

        #region Controls

        private System.ComponentModel.IContainer components = null;

        public TableLayoutPanel tableLayoutPanelViewP1;
        public GroupBox groupBoxParametersP1;
        public TableLayoutPanel tableLayoutPanel2;
        public TableLayoutPanel tableLayoutPanelParamsP1;
        public Panel panelPDP1;
        public GroupBox groupBoxProcessDataP1;
        public TableLayoutPanel panelPD1main;
        public Panel tlpP1Raw;
        public Label label191;
        public RadioButton radioButtonPDOutLowP1;
        public RadioButton radioButtonPDOutHighP1;
        public Button buttonSendPDOutP1Raw;
        public Button buttonSendPDOutP1;
        public Panel panel17;
        public ComboBox comboBoxPDCollectionP1;
        public Label label173;
        public TableLayoutPanel tableLayoutPanel94;
        public Panel panel27;
        public Label label30;
        public Label labelPDInValidP1;
        public Label label211;
        public TreeListView objectListViewPDin;
        public OLVColumn olvColumnPDinName;
        public OLVColumn olvColumnPDinRawValue;
        public OLVColumn olvColumnPDinFormatted;
        public OLVColumn olvColumnPDinUnit;
        public TableLayoutPanel tableLayoutPanel95;
        public TreeListView objectListViewPDout;
        public OLVColumn olvColumnPDoutName;
        public OLVColumn olvColumnPDoutRawValue;
        public OLVColumn olvColumnPDoutFormatted;
        public OLVColumn olvColumnPDoutUnit;
        public Panel panel19;
        public Button buttonPDOutValidP1;
        public Button buttonPDOutInValidP1;
        public Label label43;
        public Label label187;
        public RichTextBox richTextBoxParametersStatusP1;
        private ImageList imageList;
        public Button buttonPlotPDP1;
        private TableLayoutPanel panelPDinDI;
        private TableLayoutPanel panelPDoutDO;
        public Label lblPDinDI;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        private Panel panel2;
        private TableLayoutPanel tlpINOUT;
        private CheckBox checkBoxShowLog;
        private Panel panel4;
        public TreeListView treeListView1;
        public OLVColumn olvColumnName;
        public OLVColumn olvColumnIndex;
        public OLVColumn olvColumnSubindex;
        public OLVColumn olvColumnRights;
        public OLVColumn olvColumnType;
        public OLVColumn olvColumnRawValue;
        public OLVColumn olvColumnFormattedValue;
        public OLVColumn olvColumnUnit;
        private ToolStrip toolStrip1;
        private ToolStripTextBox toolStripTextBox1;
        /// <summary>
        /// Visibility of this column is switched by showDSValuesToolStripMenuItem_Click, which must
        /// call RebuildColumns for the change to appear.
        /// </summary>
        private OLVColumn olvColumnDSValue;
        private ImageList imageListAccessRights;
        private ImageList imageListWatch;
        private ContextMenuStrip contextMenuStripParameters;
        private ToolStripMenuItem hexadecimalToolStripMenuItem;
        private ToolStripMenuItem decimalToolStripMenuItem;
        private ContextMenuStrip contextMenuStripPD;
        private ToolStripMenuItem hexadecimalToolStripMenuItem1;
        private ToolStripMenuItem decimalToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripButton buttonDSUploadP1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripProgressBar progressBarDSDownload;
        private ImageList imageListParam;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem parameterSettingsToolStripMenuItem;
        public ToolStripMenuItem showMenuStructureToolStripMenuItem;
        public ToolStripMenuItem listAllParameterToolStripMenuItem;
        private ToolStripMenuItem dataStorageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem viewToolStripMenuItem;
        /// <summary>
        /// Kept in the same checked state as toolStripMenuItem5 by
        /// disableTooltipsToolStripMenuItem_Click.
        /// </summary>
        private ToolStripMenuItem tsmiShowToolTip;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem cloneDeviceStateToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Kept in the same checked state as toolStripMenuItem4, both set from
        /// treeListView1.IsFiltering after the filter changes.
        /// </summary>
        private ToolStripMenuItem tsmiFilterDS;
        private ToolStripMenuItem showDSValuesToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem dSValueFormatToolStripMenuItem;
        private ToolStripMenuItem plainToolStripMenuItem;
        private ToolStripMenuItem formattedParsedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem showRawValuesToolStripMenuItem;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuItem7;
        /// <summary>
        /// tsmiShowMenuStructure and tsmiListAllParam copy the checked state of
        /// showMenuStructureToolStripMenuItem and listAllParameterToolStripMenuItem in the two view
        /// setup methods.
        /// </summary>
        public ToolStripMenuItem tsmiShowMenuStructure;
        public ToolStripMenuItem tsmiListAllParam;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiShowRaw;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem tsmiShowDS;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem tsmiPlain;
        private ToolStripMenuItem tsmiFormatted;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem parametrisationToolStripMenuItem;
        private ToolStripMenuItem onTheFlyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItemParametrisationOnline;
        public ToolStripButton buttonParameterReadP1;
        private ToolStripSeparator toolStripSeparator17;
        public ToolStripButton buttonParameterWriteP1;
        public ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator18;
        public ToolStripButton btnReadAll;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panelCustomISDUP1;
        public Button btnCustomRead;
        public Button btnCustomWrite;
        private TextBox textBoxParameterCustomDataP1;
        private TextBox textBoxParameterCustomSubIndexP1;
        private TextBox textBoxParameterCustomIndexP1;
        private Label label46;
        private Label label47;
        private Label label48;
        private TableLayoutPanel tlpCustom;
        private GroupBox groupBox1;
        private ToolStripMenuItem toolStripMenuItem9;
        private Panel panel1;

        #endregion // Controls

        #region C'Tor, D'Tor

        /// <summary>
        /// InitializeComponent runs first because the list view setup and the Roots assignments
        /// below need the controls to exist.
        /// </summary>
        public ParameterPDForm(PortTabPage portTabPage)
            : base()
        {
            InitializeComponent();
            InitializeParameterListview();
            InitializePDINListView();
            InitializePDOUTListView();

            _portTabPage = portTabPage;
            _showToolTips = true;

            // intialize the process data streams
            _processDataInStream = new ProcessDataStream_t(E_PD_STREAM_t.e_pdIn);
            _processDataOutStream = new ProcessDataStream_t(E_PD_STREAM_t.e_pdOut);

            _offlineChangedObjects = new List<object>();
            _parametersReadWrite = new List<object>();
            _inconsistentParamSet = new List<object>();

            // needed to hold the streams in the ObjectListView
            objectListViewPDin.Roots = new List<ProcessDataStream_t>() { _processDataInStream };
            objectListViewPDout.Roots = new List<ProcessDataStream_t>() { _processDataOutStream };

            _e_nf_parameter = E_NUMBER_FORMAT_t.Dez;
            _e_nf_processdata = E_NUMBER_FORMAT_t.Dez;

            SetupProgressAnimation();
        }
        #endregion // C'Tor, D'Tor

        #region Event Handlers

        #region Designer Methods
        /// <summary>
        /// Asks for confirmation when the device control tab has DS activation not activated or DS
        /// download not enabled; either condition alone triggers the warning, and answering No
        /// cancels. After that, the fetch runs only when a device selector exists and its
        /// properties report DS support, otherwise a warning box is shown.
        /// </summary>
        private void btnReceiveDS_Click(object sender, System.EventArgs e)
        {
            // For example, activation state activated but download disabled still fails the second
            // test and shows the question.
            if ((_portTabPage.deviceControlForm._e_dsactivationstate == CT.SerialInterface.E_DSACTIVATIONSTATE_t.e_notactivated)
                    || (CT.SerialInterface.E_DSENABLE_t.e_enabled != _portTabPage.deviceControlForm._e_dsdownloadenable))
            {
                if (DialogResult.No == MessageBox.Show("The device was waked up with DS activation state and DS download disabled on the device control tab.\nAre you sure to fetch the DS?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    return;
                }
            }
            
            if (_portTabPage.deviceSelectorP1 != null && _portTabPage.deviceSelectorP1.Properties.ds)
            {
                // Any DS download on this port is stopped before the download store command is
                // sent to the same port.
                CT.SerialInterface.StopDownloadingDS(_portTabPage.port);
                sendParamDownloadStoreCommand(_portTabPage.port);
            }
            else
            {
                MessageBox.Show("The data storage isn't supported.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Toggles the data storage filter: if the tree is filtering the filter is removed,
        /// otherwise a new DSModelFilter is applied. Both menu items then take their checked state
        /// from IsFiltering, so they show the actual state after the change, and BuildList
        /// reapplies the list contents.
        /// </summary>
        private void showDSParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSModelFilter filter = new DSModelFilter();
            if (treeListView1.IsFiltering)
            {
                treeListView1.ModelFilter = null;
            }
            else
            {
                treeListView1.ModelFilter = filter;
            }

            toolStripMenuItem4.Checked = treeListView1.IsFiltering;
            tsmiFilterDS.Checked = treeListView1.IsFiltering;

            treeListView1.BuildList();
        }

        private void formatDSDataToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selects plain data storage values: clears the flag, makes plain and formatted mutually
        /// exclusive in the toolbar menu, then copies both states to the context menu items.
        /// </summary>
        private void accordingToTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _showFormattedDSvalue = false;

            formattedParsedToolStripMenuItem.Checked = false;
            plainToolStripMenuItem.Checked = true;

            tsmiPlain.Checked = plainToolStripMenuItem.Checked;
            tsmiFormatted.Checked = formattedParsedToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Selects formatted data storage values, with the same mutually exclusive check handling
        /// as the plain handler.
        /// </summary>
        private void showFormattedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _showFormattedDSvalue = true;

            plainToolStripMenuItem.Checked = false;
            formattedParsedToolStripMenuItem.Checked = true;

            tsmiPlain.Checked = plainToolStripMenuItem.Checked;
            tsmiFormatted.Checked = formattedParsedToolStripMenuItem.Checked;
        }

        private void cloneDeviceFromToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion // Designer

        #region Cloning
        /// <summary>
        /// Rebuilds both clone menus from scratch; clearing first keeps repeated calls from adding
        /// duplicate entries. With a single master port there is no other port to clone from, so
        /// both menus are disabled. Otherwise both menus get one "Port n" entry per other port, and
        /// both entries run the same CloneFrom from that port into the current one.
        /// </summary>
        public void SetupClonablePorts()
        {
            cloneDeviceStateToolStripMenuItem.DropDownItems.Clear();
            toolStripMenuItem6.DropDownItems.Clear();

            if (_portTabPage.Properties._selectedMasterPortNumber == 1)
            {
                cloneDeviceStateToolStripMenuItem.Enabled = false;
                toolStripMenuItem6.Enabled = false;
            }
            else
            {
                cloneDeviceStateToolStripMenuItem.Enabled = true;
                toolStripMenuItem6.Enabled = true;

                // Port indexes here are zero-based while labels are one-based; with 4 ports and
                // the current port index 1, the entries are Port 1, Port 3 and Port 4.
                for (int i = 0; i < _portTabPage.Properties._selectedMasterPortNumber; i++)
                {
                    if (i == _portTabPage.port)
                    {
                        continue;
                    }

                    ToolStripMenuItem menuItemParamForm = new ToolStripMenuItem(string.Format("Port {0}", (i + 1).ToString()));
                    ToolStripMenuItem menuItemDeviceErrorCount = new ToolStripMenuItem(string.Format("Port {0}", (i + 1).ToString()));

                    menuItemParamForm.Click += (s, o) =>
                    {
                        // The source port is read back from the label: "Port 3" splits into "Port"
                        // and "3", giving index 2.
                        int p = Convert.ToInt32(((ToolStripMenuItem)s).Text.Split(' ')[1]) - 1;
                        // CloneFrom returns null on success and an error text otherwise, which is
                        // shown as a warning.
                        String err = _portTabPage.Properties.CloneFrom((int)_portTabPage.port, p);
                        if (err != null)
                        {
                            MessageBox.Show(err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    };
                    menuItemDeviceErrorCount.Click += (s, o) =>
                    {
                        // Same parsing and cloning as the parameter form entry; both menus clone
                        // the whole device state.
                        int p = Convert.ToInt32(((ToolStripMenuItem)s).Text.Split(' ')[1]) - 1;
                        String err = _portTabPage.Properties.CloneFrom((int)_portTabPage.port, p);
                        if (err != null)
                        {
                            MessageBox.Show(err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    };

                    cloneDeviceStateToolStripMenuItem.DropDownItems.Add(menuItemParamForm);

                    toolStripMenuItem6.DropDownItems.Add(menuItemDeviceErrorCount);
                }
            }
        }


        /// <summary>
        /// Replaces the port's device selector with a new one set from the stored configuration,
        /// assigns it a clone of the stored IODD and then resets its parameter and DS values before
        /// selectDeviceP1(false) applies the selection on the device control form.
        /// </summary>
        public void SetDeviceClone(PortConfig_t portConfig)
        {
            _portTabPage.deviceSelectorP1 = new FormDeviceSelector();
            _portTabPage.deviceSelectorP1.SetDeviceSelectorProperties(portConfig.DeviceSelectorProperties);

            _portTabPage.deviceSelectorP1.IODD = IODD_PARSER_V2.IODD_PARSER_V2.Clone<IODD_PARSER_V2.IODD_PARSER_V2>(portConfig.DeviceSelectorProperties.iodd);
            _portTabPage.deviceSelectorP1.IODD.ResetParameters();
            _portTabPage.deviceSelectorP1.IODD.ResetDSValues();

            _portTabPage.deviceControlForm.selectDeviceP1(false);
        }



        /// <summary>
        /// Returns false as soon as a readable menu variable's referenced variable has a value
        /// state other than e_valueOk, and also when the tree holds exactly one menu variable in
        /// total. Non-readable variables are not checked. A tree with no variables returns true,
        /// since its count is zero, not one. Each top-level object is cast to MenuModel_t by the
        /// foreach, so any other object type throws an InvalidCastException.
        /// </summary>
        public bool CanClone()
        {
            bool ret = true;
            int nMenuStructureCount = 0;
            AbstractMenuModel refVariable = null;

            foreach (MenuModel_t recordItem in treeListView1.Objects)
            {
                foreach (VariableModel_t item in recordItem.MenuVariables)
                {
                    // The count is only complete when no break happened; when a break occurs ret
                    // is already false, so the count no longer matters.
                    nMenuStructureCount++;
                    refVariable = item;
                    if (refVariable.IsReadable() == true)
                    {
                        if (refVariable.ReferencedVariable.ValueState != E_VALUE_STATE_t.e_valueOk)
                        {
                            ret = false;
                            // Leaves the inner loop; the check after it leaves the outer loop too.
                            break;
                        }
                    }
                }

                if (!ret)
                {
                    break;
                }
            }

            // we have only one device id as an menu item without parameters
            //
            // example serial number
            //
            if (nMenuStructureCount == 1)
            {
                ret = false;
            }

            return ret;
        }
        #endregion // Cloning

        #region Methods

        /// <summary>
        /// Returns the one-based position of a model in the flattened sequence of menus, each
        /// followed by its variables. With roots A holding a1 and a2, then B: finding a2 gives 3,
        /// finding B gives 4. A menu's own variables are not counted when that menu is the match.
        /// If nothing matches, the result is the total count of menus and variables.
        /// </summary>
        private int FindIndex(object modelObject)
        {
            int iIndex = 0;
            bool found = false;
            foreach (MenuModel_t recordItem in treeListView1.Objects)
            {
                iIndex++;
                if (object.ReferenceEquals(recordItem, modelObject))
                {
                    break;
                }

                foreach (VariableModel_t item in recordItem.GetVariables())
                {
                    iIndex++;
                    if (object.ReferenceEquals(item, modelObject))
                    {
                        found = true;
                        break;
                    }
                }

                if (found)
                {
                    break;
                }
            }
            return iIndex;
        }

        /// <summary>
        /// Wraps an IODD variable in a model with offset 0, gradient 1 and no unit or format.
        /// Simple data types get no children; record types get one child per record item, and every
        /// other complex type is handled as an array with one generated child per element.
        /// </summary>
        private static VariableModel_t CreateVariableModel(Variable_t_v11 variable)
        {
            VariableModel_t var = new VariableModel_t(variable,
                E_MENU_t.e_undefined,
                variable.accessRights,
                0.0f,
                1f,
                null,
                null);

            // create the structures and arrays depending on the variable
            if (variable.data_type.datatype == E_DATA_TYPE_t.complexdatatype)
            {
                if (variable.data_type.complexdatatypet.complexdatatype == E_COMPLEXDATA_TYPE_t.recordT)
                {
                    for (int i = 0; i < variable.data_type.complexdatatypet.recordt.record_item.Count; i++)
                    {
                        // Record children use the item's own subindex and access restriction,
                        // offset 0, gradient 1 and "-" as unit.
                        RecordItemModel_t item = new RecordItemModel_t(variable,
                            variable.data_type.complexdatatypet.recordt.record_item[i],
                            var,
                            variable.data_type.complexdatatypet.recordt.record_item[i].subindex,
                            variable.data_type.complexdatatypet.recordt.record_item[i].accessrightrestriction,
                            0.0f, 1f, "-",
                            null,
                            variable.data_type.complexdatatypet.recordt.subindexaccesssupported);
                        var.AddRecordItemRef(item);
                    }
                }
                else
                {
                    int size = variable.data_type.complexdatatypet.arrayt.count;
                    for (int i = 0; i < size; i++)
                    {

                        // Arrays have no record items in the IODD, so one is synthesized per
                        // element: subindex i + 1 (element 0 becomes "Item [1]") and a cloned copy
                        // of the array's simple data type.
                        RecordItem_t recItem = new RecordItem_t();

                        recItem.subindex = (UInt16)(i + 1);
                        recItem.name = new Name_t();
                        recItem.name.name = string.Format("Item [{0}]", recItem.subindex.ToString());
                        recItem.simpledatatype = IODD_PARSER_V2.IODD_PARSER_V2.Clone<SimpleDatatypeT_t>(variable.data_type.complexdatatypet.arrayt.simpledatatype);
                        // Without subindex access the elements can be neither read nor written one
                        // by one; with it, they take the variable's own access rights.
                        if (!variable.data_type.complexdatatypet.arrayt.subindexaccesssupported)
                        {
                            recItem.accessrightrestriction = new AccessRights_t();
                            recItem.accessrightrestriction.read = false;
                            recItem.accessrightrestriction.write = false;
                        }
                        else
                        {
                            recItem.accessrightrestriction = variable.accessRights;
                        }

                        // Array children take offset, gradient, unit and display format from the
                        // parent model instead of fixed values.
                        RecordItemModel_t item = new RecordItemModel_t(variable,
                            recItem,
                            var,
                            recItem.subindex,
                            recItem.accessrightrestriction,
                            var.Offset,
                            var.Gradient,
                            var.Unitcode,
                            var.DisplayFormat(),
                            variable.data_type.complexdatatypet.arrayt.subindexaccesssupported);


                        // Copies the per-element value state; the array's ValueState list must
                        // have at least count entries or indexing throws.
                        item.ReferencedRecordItem.State = variable.data_type.complexdatatypet.arrayt.ValueState[i];

                        var.AddRecordItemRef(item);
                    }
                }
            }
            return var;
        }

        /// <summary>
        /// Marks every AbstractMenuModel in _inconsistentParamSet with the inconsistent value state
        /// and an error message; other entries are skipped, and the list is left as it is.
        /// </summary>
        private void SetInconsistentParameterSet()
        {
            for (int i = 0; i < _inconsistentParamSet.Count; i++)
            {
                if (_inconsistentParamSet[i] is AbstractMenuModel)
                {
                    AbstractMenuModel item = (AbstractMenuModel)_inconsistentParamSet[i];
                    item.ReferencedVariable.ValueState = E_VALUE_STATE_t.e_valueInconsistance;
                    item.ErrorMessage = "Parameter was in an inconsistance parameter set.";
                }
            }
        }
        #endregion // Methods

        #region OLV Events
        private void treeListView1_MouseClick(object sender, MouseEventArgs e)
        {
        }
        #endregion //OLV Events

        #region Tooltip
        /// <summary>
        /// Toggles cell tooltips by unsubscribing or subscribing the tooltip handler, with both
        /// menu items and _showToolTips updated in the same branch so they stay in step.
        /// </summary>
        private void disableTooltipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_showToolTips)
            {
                treeListView1.CellToolTipShowing -= new EventHandler<ToolTipShowingEventArgs>(treeListView1_CellToolTipShowing);
                toolStripMenuItem5.Checked = false;
                tsmiShowToolTip.Checked = false;
                _showToolTips = false;

            }
            else
            {
                treeListView1.CellToolTipShowing += new EventHandler<ToolTipShowingEventArgs>(treeListView1_CellToolTipShowing);
                toolStripMenuItem5.Checked = true;
                tsmiShowToolTip.Checked = true;
                _showToolTips = true;
            }
        }
        /// <summary>
        /// Shows or hides the data storage value column; RebuildColumns is needed in both branches
        /// for the list to redraw its columns, and the context item copies the final checked state.
        /// </summary>
        private void showDSValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!olvColumnDSValue.IsVisible)
            {
                olvColumnDSValue.IsVisible = true;
                showDSValuesToolStripMenuItem1.Checked = true;
                treeListView1.RebuildColumns();
            }
            else
            {
                olvColumnDSValue.IsVisible = false;
                showDSValuesToolStripMenuItem1.Checked = false;
                treeListView1.RebuildColumns();
            }

            tsmiShowDS.Checked = showDSValuesToolStripMenuItem1.Checked;

        }
        #endregion // Tooltip

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {
            if (toolStripTextBox1.Text.Equals(SEARCH_TEXT))
                toolStripTextBox1.Text = String.Empty;
        }

        private void toolStripTextBox1_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(toolStripTextBox1.Text))
            {
                toolStripTextBox1.Text = SEARCH_TEXT;
            }
        }
        /// <summary>
        /// With a selected device the tree roots come from the user menu set of the port
        /// properties; otherwise SetRoots runs without arguments. The view checks are updated
        /// either way.
        /// </summary>
        private void showMenuStructureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_portTabPage.deviceSelectorP1 != null && _portTabPage.deviceSelectorP1.DeviceSelected == true)
            {
                SetRoots(_portTabPage.Properties._menuSet.User);
            }
            else
            {
                SetRoots();
            }

            ShowMenuStructureSetup();
        }

        /// <summary>
        /// Marks the menu structure view as active and the full parameter list as inactive, and
        /// copies both states to the context menu items.
        /// </summary>
        public void ShowMenuStructureSetup()
        {
            showMenuStructureToolStripMenuItem.Checked = true;
            listAllParameterToolStripMenuItem.Checked = false;

            tsmiListAllParam.Checked = listAllParameterToolStripMenuItem.Checked;
            tsmiShowMenuStructure.Checked = showMenuStructureToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Opposite of ShowMenuStructureSetup: marks the full parameter list as active.
        /// </summary>
        public void ShowAllParamStructureSetup()
        {
            showMenuStructureToolStripMenuItem.Checked = false;
            listAllParameterToolStripMenuItem.Checked = true;

            tsmiListAllParam.Checked = listAllParameterToolStripMenuItem.Checked;
            tsmiShowMenuStructure.Checked = showMenuStructureToolStripMenuItem.Checked;
        }

        /// <summary>
        /// With a selected device, the full parameter list is built; without one only the menu
        /// checks switch back to the menu structure view, and the tree roots stay as they are.
        /// </summary>
        private void showALLParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_portTabPage.deviceSelectorP1 != null && _portTabPage.deviceSelectorP1.DeviceSelected == true)
            {
                ConstructAllParameter();
            }
            else
            {
                ShowMenuStructureSetup();
            }
        }
        #endregion // Event Handlers
    }
}

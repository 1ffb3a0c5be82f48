using System.Windows.Forms;

namespace PortTabPage.Forms
{
    public partial class ParameterPDForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterPDForm));
            this.tableLayoutPanelViewP1 = new TableLayoutPanel();
            this.groupBoxParametersP1 = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanelParamsP1 = new TableLayoutPanel();
            this.panel4 = new Panel();
            this.tlpCustom = new TableLayoutPanel();
            this.treeListView1 = new BrightIdeasSoftware.TreeListView();
            this.olvColumnName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnIndex = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnSubindex = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnRights = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnType = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnRawValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnFormattedValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnDSValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnUnit = new BrightIdeasSoftware.OLVColumn();
            this.imageListAccessRights = new ImageList(components);
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.richTextBoxParametersStatusP1 = new RichTextBox();
            this.panelCustomISDUP1 = new Panel();
            this.textBoxParameterCustomDataP1 = new TextBox();
            this.textBoxParameterCustomSubIndexP1 = new TextBox();
            this.textBoxParameterCustomIndexP1 = new TextBox();
            this.label46 = new Label();
            this.label47 = new Label();
            this.label48 = new Label();
            this.panel1 = new Panel();
            this.btnCustomRead = new Button();
            this.btnCustomWrite = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripTextBox1 = new ToolStripTextBox();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.parameterSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.showMenuStructureToolStripMenuItem = new ToolStripMenuItem();
            this.listAllParameterToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.showRawValuesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem9 = new ToolStripMenuItem();
            this.dataStorageToolStripMenuItem = new ToolStripMenuItem();
            this.showDSValuesToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.dSValueFormatToolStripMenuItem = new ToolStripMenuItem();
            this.plainToolStripMenuItem = new ToolStripMenuItem();
            this.formattedParsedToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.tsmiFilterDS = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsmiShowToolTip = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.cloneDeviceStateToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.parametrisationToolStripMenuItem = new ToolStripMenuItem();
            this.onTheFlyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.buttonDSUploadP1 = new ToolStripButton();
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.btnReadAll = new ToolStripButton();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.buttonParameterReadP1 = new ToolStripButton();
            this.toolStripSeparator18 = new ToolStripSeparator();
            this.buttonParameterWriteP1 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.progressBarDSDownload = new ToolStripProgressBar();
            this.panelPDP1 = new Panel();
            this.groupBoxProcessDataP1 = new GroupBox();
            this.panelPD1main = new TableLayoutPanel();
            this.panel17 = new Panel();
            this.checkBoxShowLog = new CheckBox();
            this.comboBoxPDCollectionP1 = new ComboBox();
            this.label173 = new Label();
            this.tlpINOUT = new TableLayoutPanel();
            this.tableLayoutPanel94 = new TableLayoutPanel();
            this.panel27 = new Panel();
            this.buttonPlotPDP1 = new Button();
            this.label30 = new Label();
            this.labelPDInValidP1 = new Label();
            this.label211 = new Label();
            this.panelPDinDI = new TableLayoutPanel();
            this.lblPDinDI = new Label();
            this.panel2 = new Panel();
            this.objectListViewPDin = new BrightIdeasSoftware.TreeListView();
            this.olvColumnPDinName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDinRawValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDinFormatted = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDinUnit = new BrightIdeasSoftware.OLVColumn();
            this.contextMenuStripPD = new ContextMenuStrip(components);
            this.hexadecimalToolStripMenuItem1 = new ToolStripMenuItem();
            this.decimalToolStripMenuItem1 = new ToolStripMenuItem();
            this.imageList = new ImageList(components);
            this.tableLayoutPanel95 = new TableLayoutPanel();
            this.panel19 = new Panel();
            this.buttonSendPDOutP1Raw = new Button();
            this.buttonPDOutValidP1 = new Button();
            this.buttonSendPDOutP1 = new Button();
            this.buttonPDOutInValidP1 = new Button();
            this.label43 = new Label();
            this.label187 = new Label();
            this.panelPDoutDO = new TableLayoutPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tlpP1Raw = new Panel();
            this.label191 = new Label();
            this.radioButtonPDOutLowP1 = new RadioButton();
            this.radioButtonPDOutHighP1 = new RadioButton();
            this.panel3 = new Panel();
            this.objectListViewPDout = new BrightIdeasSoftware.TreeListView();
            this.olvColumnPDoutName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDoutRawValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDoutFormatted = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDoutUnit = new BrightIdeasSoftware.OLVColumn();
            this.contextMenu = new ContextMenuStrip(components);
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.tsmiShowMenuStructure = new ToolStripMenuItem();
            this.tsmiListAllParam = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsmiShowRaw = new ToolStripMenuItem();
            this.toolStripMenuItem11 = new ToolStripMenuItem();
            this.tsmiShowDS = new ToolStripMenuItem();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.toolStripMenuItem13 = new ToolStripMenuItem();
            this.tsmiPlain = new ToolStripMenuItem();
            this.tsmiFormatted = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.toolStripMenuItemParametrisationOnline = new ToolStripMenuItem();
            this.contextMenuStripParameters = new ContextMenuStrip(components);
            this.hexadecimalToolStripMenuItem = new ToolStripMenuItem();
            this.decimalToolStripMenuItem = new ToolStripMenuItem();
            this.imageListWatch = new ImageList(components);
            this.imageListParam = new ImageList(components);
            this.tableLayoutPanelViewP1.SuspendLayout();
            this.groupBoxParametersP1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanelParamsP1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tlpCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panelCustomISDUP1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelPDP1.SuspendLayout();
            this.groupBoxProcessDataP1.SuspendLayout();
            this.panelPD1main.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tlpINOUT.SuspendLayout();
            this.tableLayoutPanel94.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panelPDinDI.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPDin)).BeginInit();
            this.contextMenuStripPD.SuspendLayout();
            this.tableLayoutPanel95.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panelPDoutDO.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpP1Raw.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPDout)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.contextMenuStripParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelViewP1
            // 
            this.tableLayoutPanelViewP1.ColumnCount = 1;
            this.tableLayoutPanelViewP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelViewP1.Controls.Add(this.groupBoxParametersP1, 0, 0);
            this.tableLayoutPanelViewP1.Controls.Add(this.panelPDP1, 0, 1);
            this.tableLayoutPanelViewP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelViewP1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelViewP1.Name = "tableLayoutPanelViewP1";
            this.tableLayoutPanelViewP1.RowCount = 2;
            this.tableLayoutPanelViewP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelViewP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelViewP1.Size = new System.Drawing.Size(1129, 691);
            this.tableLayoutPanelViewP1.TabIndex = 2;
            // 
            // groupBoxParametersP1
            // 
            this.groupBoxParametersP1.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxParametersP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxParametersP1.Name = "groupBoxParametersP1";
            this.groupBoxParametersP1.Size = new System.Drawing.Size(1123, 408);
            this.groupBoxParametersP1.TabIndex = 18;
            this.groupBoxParametersP1.TabStop = false;
            this.groupBoxParametersP1.Text = "Parameters";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanelParamsP1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1117, 389);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // tableLayoutPanelParamsP1
            // 
            this.tableLayoutPanelParamsP1.ColumnCount = 1;
            this.tableLayoutPanelParamsP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelParamsP1.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanelParamsP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParamsP1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelParamsP1.Name = "tableLayoutPanelParamsP1";
            this.tableLayoutPanelParamsP1.RowCount = 1;
            this.tableLayoutPanelParamsP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelParamsP1.Size = new System.Drawing.Size(1111, 383);
            this.tableLayoutPanelParamsP1.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tlpCustom);
            this.panel4.Controls.Add(this.toolStrip1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1111, 383);
            this.panel4.TabIndex = 5;
            // 
            // tlpCustom
            // 
            this.tlpCustom.ColumnCount = 2;
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tlpCustom.Controls.Add(this.treeListView1, 0, 0);
            this.tlpCustom.Controls.Add(this.groupBox1, 1, 0);
            this.tlpCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCustom.Location = new System.Drawing.Point(0, 25);
            this.tlpCustom.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCustom.Name = "tlpCustom";
            this.tlpCustom.RowCount = 1;
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCustom.Size = new System.Drawing.Size(1111, 358);
            this.tlpCustom.TabIndex = 1;
            // 
            // treeListView1
            // 
            this.treeListView1.AllColumns.Add(this.olvColumnName);
            this.treeListView1.AllColumns.Add(this.olvColumnIndex);
            this.treeListView1.AllColumns.Add(this.olvColumnSubindex);
            this.treeListView1.AllColumns.Add(this.olvColumnRights);
            this.treeListView1.AllColumns.Add(this.olvColumnType);
            this.treeListView1.AllColumns.Add(this.olvColumnRawValue);
            this.treeListView1.AllColumns.Add(this.olvColumnFormattedValue);
            this.treeListView1.AllColumns.Add(this.olvColumnDSValue);
            this.treeListView1.AllColumns.Add(this.olvColumnUnit);
            this.treeListView1.AllowColumnReorder = true;
            this.treeListView1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            this.treeListView1.CellEditTabChangesRows = true;
            this.treeListView1.CellEditUseWholeCell = false;
            this.treeListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnName,
            this.olvColumnIndex,
            this.olvColumnSubindex,
            this.olvColumnRights,
            this.olvColumnType,
            this.olvColumnFormattedValue,
            this.olvColumnUnit});
            this.treeListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListView1.EmptyListMsg = "IODD isn\'t opened.";
            this.treeListView1.FullRowSelect = true;
            this.treeListView1.HideSelection = false;
            this.treeListView1.Location = new System.Drawing.Point(3, 3);
            this.treeListView1.MenuLabelColumns = "";
            this.treeListView1.Name = "treeListView1";
            this.treeListView1.RowHeight = 25;
            this.treeListView1.ShowFilterMenuOnRightClick = false;
            this.treeListView1.ShowGroups = false;
            this.treeListView1.ShowSortIndicators = false;
            this.treeListView1.Size = new System.Drawing.Size(805, 352);
            this.treeListView1.SmallImageList = this.imageListAccessRights;
            this.treeListView1.TabIndex = 4;
            this.treeListView1.UseCellFormatEvents = true;
            this.treeListView1.UseCompatibleStateImageBehavior = false;
            this.treeListView1.UseFiltering = true;
            this.treeListView1.UseHotItem = true;
            this.treeListView1.UseTranslucentHotItem = true;
            this.treeListView1.UseTranslucentSelection = true;
            this.treeListView1.UseWaitCursorWhenExpanding = false;
            this.treeListView1.View = System.Windows.Forms.View.Details;
            this.treeListView1.VirtualMode = true;
            this.treeListView1.ItemActivate += new System.EventHandler(this.treeListView1_ItemActivate);
            this.treeListView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeListView1_MouseClick);
            // 
            // olvColumnName
            // 
            this.olvColumnName.AspectName = "Parameter Name";
            this.olvColumnName.IsEditable = false;
            this.olvColumnName.IsTileViewColumn = true;
            this.olvColumnName.MinimumWidth = 200;
            this.olvColumnName.Sortable = false;
            this.olvColumnName.Text = "Name";
            this.olvColumnName.UseInitialLetterForGroup = true;
            this.olvColumnName.Width = 200;
            this.olvColumnName.WordWrap = true;
            // 
            // olvColumnIndex
            // 
            this.olvColumnIndex.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.olvColumnIndex.CellEditUseWholeCell = true;
            this.olvColumnIndex.Sortable = false;
            this.olvColumnIndex.Text = "Index";
            // 
            // olvColumnSubindex
            // 
            this.olvColumnSubindex.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.olvColumnSubindex.CellEditUseWholeCell = true;
            this.olvColumnSubindex.Sortable = false;
            this.olvColumnSubindex.Text = "Subindex";
            // 
            // olvColumnRights
            // 
            this.olvColumnRights.IsEditable = false;
            this.olvColumnRights.Sortable = false;
            this.olvColumnRights.Text = "Rights";
            this.olvColumnRights.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvColumnType
            // 
            this.olvColumnType.IsEditable = false;
            this.olvColumnType.Text = "Type";
            this.olvColumnType.Width = 90;
            // 
            // olvColumnRawValue
            // 
            this.olvColumnRawValue.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.olvColumnRawValue.CellEditUseWholeCell = true;
            this.olvColumnRawValue.DisplayIndex = 5;
            this.olvColumnRawValue.IsVisible = false;
            this.olvColumnRawValue.Sortable = false;
            this.olvColumnRawValue.Text = "Raw Value";
            this.olvColumnRawValue.Width = 150;
            // 
            // olvColumnFormattedValue
            // 
            this.olvColumnFormattedValue.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.olvColumnFormattedValue.CellEditUseWholeCell = true;
            this.olvColumnFormattedValue.DisplayIndex = 6;
            this.olvColumnFormattedValue.FillsFreeSpace = true;
            this.olvColumnFormattedValue.Sortable = false;
            this.olvColumnFormattedValue.Text = "Value";
            this.olvColumnFormattedValue.Width = 200;
            // 
            // olvColumnDSValue
            // 
            this.olvColumnDSValue.DisplayIndex = 7;
            this.olvColumnDSValue.IsVisible = false;
            this.olvColumnDSValue.Sortable = false;
            this.olvColumnDSValue.Text = "Data Storage Value";
            this.olvColumnDSValue.Width = 150;
            // 
            // olvColumnUnit
            // 
            this.olvColumnUnit.DisplayIndex = 5;
            this.olvColumnUnit.IsEditable = false;
            this.olvColumnUnit.Sortable = false;
            this.olvColumnUnit.Text = "Unit";
            this.olvColumnUnit.Width = 40;
            // 
            // imageListAccessRights
            // 
            this.imageListAccessRights.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAccessRights.ImageStream")));
            this.imageListAccessRights.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAccessRights.Images.SetKeyName(0, "NA.png");
            this.imageListAccessRights.Images.SetKeyName(1, "RO.png");
            this.imageListAccessRights.Images.SetKeyName(2, "RW.png");
            this.imageListAccessRights.Images.SetKeyName(3, "WO.png");
            this.imageListAccessRights.Images.SetKeyName(4, "notavailable.png");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(814, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(294, 352);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Custom ISDU";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.richTextBoxParametersStatusP1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panelCustomISDUP1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(288, 333);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // richTextBoxParametersStatusP1
            // 
            this.richTextBoxParametersStatusP1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBoxParametersStatusP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP1.Location = new System.Drawing.Point(147, 3);
            this.richTextBoxParametersStatusP1.Name = "richTextBoxParametersStatusP1";
            this.richTextBoxParametersStatusP1.Size = new System.Drawing.Size(138, 297);
            this.richTextBoxParametersStatusP1.TabIndex = 4;
            this.richTextBoxParametersStatusP1.Text = "";
            // 
            // panelCustomISDUP1
            // 
            this.panelCustomISDUP1.Controls.Add(this.textBoxParameterCustomDataP1);
            this.panelCustomISDUP1.Controls.Add(this.textBoxParameterCustomSubIndexP1);
            this.panelCustomISDUP1.Controls.Add(this.textBoxParameterCustomIndexP1);
            this.panelCustomISDUP1.Controls.Add(this.label46);
            this.panelCustomISDUP1.Controls.Add(this.label47);
            this.panelCustomISDUP1.Controls.Add(this.label48);
            this.panelCustomISDUP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCustomISDUP1.Location = new System.Drawing.Point(3, 3);
            this.panelCustomISDUP1.Name = "panelCustomISDUP1";
            this.panelCustomISDUP1.Size = new System.Drawing.Size(138, 297);
            this.panelCustomISDUP1.TabIndex = 3;
            // 
            // textBoxParameterCustomDataP1
            // 
            this.textBoxParameterCustomDataP1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxParameterCustomDataP1.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxParameterCustomDataP1.Location = new System.Drawing.Point(59, 73);
            this.textBoxParameterCustomDataP1.Multiline = true;
            this.textBoxParameterCustomDataP1.Name = "textBoxParameterCustomDataP1";
            this.textBoxParameterCustomDataP1.Size = new System.Drawing.Size(76, 221);
            this.textBoxParameterCustomDataP1.TabIndex = 5;
            // 
            // textBoxParameterCustomSubIndexP1
            // 
            this.textBoxParameterCustomSubIndexP1.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxParameterCustomSubIndexP1.Location = new System.Drawing.Point(59, 38);
            this.textBoxParameterCustomSubIndexP1.Name = "textBoxParameterCustomSubIndexP1";
            this.textBoxParameterCustomSubIndexP1.Size = new System.Drawing.Size(150, 20);
            this.textBoxParameterCustomSubIndexP1.TabIndex = 5;
            this.textBoxParameterCustomSubIndexP1.Text = "0";
            // 
            // textBoxParameterCustomIndexP1
            // 
            this.textBoxParameterCustomIndexP1.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxParameterCustomIndexP1.Location = new System.Drawing.Point(59, 12);
            this.textBoxParameterCustomIndexP1.Name = "textBoxParameterCustomIndexP1";
            this.textBoxParameterCustomIndexP1.Size = new System.Drawing.Size(150, 20);
            this.textBoxParameterCustomIndexP1.TabIndex = 5;
            this.textBoxParameterCustomIndexP1.Text = "0";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(4, 73);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(33, 13);
            this.label46.TabIndex = 4;
            this.label46.Text = "Data:";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(4, 41);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(54, 13);
            this.label47.TabIndex = 3;
            this.label47.Text = "Subindex:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(4, 15);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(36, 13);
            this.label48.TabIndex = 3;
            this.label48.Text = "Index:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCustomRead);
            this.panel1.Controls.Add(this.btnCustomWrite);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 303);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(144, 30);
            this.panel1.TabIndex = 5;
            // 
            // btnCustomRead
            // 
            this.btnCustomRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCustomRead.Enabled = false;
            this.btnCustomRead.Location = new System.Drawing.Point(63, 4);
            this.btnCustomRead.Name = "btnCustomRead";
            this.btnCustomRead.Size = new System.Drawing.Size(75, 23);
            this.btnCustomRead.TabIndex = 8;
            this.btnCustomRead.Text = "Read";
            this.btnCustomRead.UseVisualStyleBackColor = true;
            this.btnCustomRead.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnCustomWrite
            // 
            this.btnCustomWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCustomWrite.Enabled = false;
            this.btnCustomWrite.Location = new System.Drawing.Point(-26, 4);
            this.btnCustomWrite.Name = "btnCustomWrite";
            this.btnCustomWrite.Size = new System.Drawing.Size(75, 23);
            this.btnCustomWrite.TabIndex = 9;
            this.btnCustomWrite.Text = "Write";
            this.btnCustomWrite.UseVisualStyleBackColor = true;
            this.btnCustomWrite.Click += new System.EventHandler(this.button7_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripTextBox1,
            this.toolStripSeparator7,
            this.toolStripDropDownButton1,
            this.toolStripSeparator1,
            this.buttonDSUploadP1,
            this.toolStripSeparator16,
            this.btnReadAll,
            this.toolStripSeparator17,
            this.buttonParameterReadP1,
            this.toolStripSeparator18,
            this.buttonParameterWriteP1,
            this.toolStripSeparator2,
            this.progressBarDSDownload});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1111, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(16, 22);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.AutoSize = false;
            this.toolStripTextBox1.BackColor = System.Drawing.Color.White;
            this.toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox1.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.toolStripTextBox1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Padding = new System.Windows.Forms.Padding(2);
            this.toolStripTextBox1.Size = new System.Drawing.Size(152, 23);
            this.toolStripTextBox1.Leave += new System.EventHandler(this.toolStripTextBox1_Leave);
            this.toolStripTextBox1.Click += new System.EventHandler(this.toolStripTextBox1_Click);
            this.toolStripTextBox1.TextChanged += new System.EventHandler(this.toolStripTextBox1_TextChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parameterSettingsToolStripMenuItem,
            this.dataStorageToolStripMenuItem,
            this.toolStripSeparator8,
            this.viewToolStripMenuItem,
            this.toolStripSeparator9,
            this.cloneDeviceStateToolStripMenuItem,
            this.toolStripSeparator14,
            this.parametrisationToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(67, 22);
            this.toolStripDropDownButton1.Text = "Menu";
            // 
            // parameterSettingsToolStripMenuItem
            // 
            this.parameterSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMenuStructureToolStripMenuItem,
            this.listAllParameterToolStripMenuItem,
            this.toolStripSeparator12,
            this.showRawValuesToolStripMenuItem,
            this.toolStripMenuItem9});
            this.parameterSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("parameterSettingsToolStripMenuItem.Image")));
            this.parameterSettingsToolStripMenuItem.Name = "parameterSettingsToolStripMenuItem";
            this.parameterSettingsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.parameterSettingsToolStripMenuItem.Text = "Parameter";
            // 
            // showMenuStructureToolStripMenuItem
            // 
            this.showMenuStructureToolStripMenuItem.Checked = true;
            this.showMenuStructureToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showMenuStructureToolStripMenuItem.Name = "showMenuStructureToolStripMenuItem";
            this.showMenuStructureToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.showMenuStructureToolStripMenuItem.Text = "Show menu structure";
            this.showMenuStructureToolStripMenuItem.Click += new System.EventHandler(this.showMenuStructureToolStripMenuItem_Click);
            // 
            // listAllParameterToolStripMenuItem
            // 
            this.listAllParameterToolStripMenuItem.Name = "listAllParameterToolStripMenuItem";
            this.listAllParameterToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.listAllParameterToolStripMenuItem.Text = "List all parameter";
            this.listAllParameterToolStripMenuItem.Click += new System.EventHandler(this.showALLParameterToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(184, 6);
            // 
            // showRawValuesToolStripMenuItem
            // 
            this.showRawValuesToolStripMenuItem.CheckOnClick = true;
            this.showRawValuesToolStripMenuItem.Name = "showRawValuesToolStripMenuItem";
            this.showRawValuesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.showRawValuesToolStripMenuItem.Text = "Show raw values";
            this.showRawValuesToolStripMenuItem.Click += new System.EventHandler(this.showRawValuesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItem9.Text = "Show custom ISDU";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // dataStorageToolStripMenuItem
            // 
            this.dataStorageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDSValuesToolStripMenuItem1,
            this.toolStripSeparator11,
            this.dSValueFormatToolStripMenuItem});
            this.dataStorageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dataStorageToolStripMenuItem.Image")));
            this.dataStorageToolStripMenuItem.Name = "dataStorageToolStripMenuItem";
            this.dataStorageToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.dataStorageToolStripMenuItem.Text = "Data Storage";
            // 
            // showDSValuesToolStripMenuItem1
            // 
            this.showDSValuesToolStripMenuItem1.CheckOnClick = true;
            this.showDSValuesToolStripMenuItem1.Name = "showDSValuesToolStripMenuItem1";
            this.showDSValuesToolStripMenuItem1.Size = new System.Drawing.Size(213, 22);
            this.showDSValuesToolStripMenuItem1.Text = "Show parameters DS value";
            this.showDSValuesToolStripMenuItem1.Click += new System.EventHandler(this.showDSValuesToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(210, 6);
            // 
            // dSValueFormatToolStripMenuItem
            // 
            this.dSValueFormatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plainToolStripMenuItem,
            this.formattedParsedToolStripMenuItem});
            this.dSValueFormatToolStripMenuItem.Name = "dSValueFormatToolStripMenuItem";
            this.dSValueFormatToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.dSValueFormatToolStripMenuItem.Text = "Value format";
            // 
            // plainToolStripMenuItem
            // 
            this.plainToolStripMenuItem.Checked = true;
            this.plainToolStripMenuItem.CheckOnClick = true;
            this.plainToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.plainToolStripMenuItem.Name = "plainToolStripMenuItem";
            this.plainToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.plainToolStripMenuItem.Text = "Raw";
            this.plainToolStripMenuItem.Click += new System.EventHandler(this.accordingToTypeToolStripMenuItem_Click);
            // 
            // formattedParsedToolStripMenuItem
            // 
            this.formattedParsedToolStripMenuItem.CheckOnClick = true;
            this.formattedParsedToolStripMenuItem.Name = "formattedParsedToolStripMenuItem";
            this.formattedParsedToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.formattedParsedToolStripMenuItem.Text = "Formatted (Parsed)";
            this.formattedParsedToolStripMenuItem.Click += new System.EventHandler(this.showFormattedToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(180, 6);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator5,
            this.tsmiShowToolTip});
            this.viewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("viewToolStripMenuItem.Image")));
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFilterDS});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(146, 22);
            this.toolStripMenuItem1.Text = "Filter";
            // 
            // tsmiFilterDS
            // 
            this.tsmiFilterDS.CheckOnClick = true;
            this.tsmiFilterDS.Name = "tsmiFilterDS";
            this.tsmiFilterDS.Size = new System.Drawing.Size(208, 22);
            this.tsmiFilterDS.Text = "Show only DS parameters";
            this.tsmiFilterDS.Click += new System.EventHandler(this.showDSParametersToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(143, 6);
            // 
            // tsmiShowToolTip
            // 
            this.tsmiShowToolTip.Checked = true;
            this.tsmiShowToolTip.CheckOnClick = true;
            this.tsmiShowToolTip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowToolTip.Name = "tsmiShowToolTip";
            this.tsmiShowToolTip.Size = new System.Drawing.Size(146, 22);
            this.tsmiShowToolTip.Text = "Show tooltips";
            this.tsmiShowToolTip.Click += new System.EventHandler(this.disableTooltipsToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(180, 6);
            // 
            // cloneDeviceStateToolStripMenuItem
            // 
            this.cloneDeviceStateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cloneDeviceStateToolStripMenuItem.Image")));
            this.cloneDeviceStateToolStripMenuItem.Name = "cloneDeviceStateToolStripMenuItem";
            this.cloneDeviceStateToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.cloneDeviceStateToolStripMenuItem.Text = "Copy Device State to";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(180, 6);
            // 
            // parametrisationToolStripMenuItem
            // 
            this.parametrisationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onTheFlyToolStripMenuItem});
            this.parametrisationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("parametrisationToolStripMenuItem.Image")));
            this.parametrisationToolStripMenuItem.Name = "parametrisationToolStripMenuItem";
            this.parametrisationToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.parametrisationToolStripMenuItem.Text = "Parametrisation";
            // 
            // onTheFlyToolStripMenuItem
            // 
            this.onTheFlyToolStripMenuItem.Enabled = false;
            this.onTheFlyToolStripMenuItem.Name = "onTheFlyToolStripMenuItem";
            this.onTheFlyToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.onTheFlyToolStripMenuItem.Text = "Online";
            this.onTheFlyToolStripMenuItem.ToolTipText = "If this option is selected the changed values will be automatically written to t" +
    "he device.";
            this.onTheFlyToolStripMenuItem.Click += new System.EventHandler(this.onTheFlyToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonDSUploadP1
            // 
            this.buttonDSUploadP1.Enabled = false;
            this.buttonDSUploadP1.Image = ((System.Drawing.Image)(resources.GetObject("buttonDSUploadP1.Image")));
            this.buttonDSUploadP1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDSUploadP1.Name = "buttonDSUploadP1";
            this.buttonDSUploadP1.Size = new System.Drawing.Size(73, 22);
            this.buttonDSUploadP1.Text = "Fetch DS";
            this.buttonDSUploadP1.Click += new System.EventHandler(this.btnReceiveDS_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // btnReadAll
            // 
            this.btnReadAll.Enabled = false;
            this.btnReadAll.Image = ((System.Drawing.Image)(resources.GetObject("btnReadAll.Image")));
            this.btnReadAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReadAll.Name = "btnReadAll";
            this.btnReadAll.Size = new System.Drawing.Size(70, 22);
            this.btnReadAll.Text = "Read All";
            this.btnReadAll.Click += new System.EventHandler(this.btnReadAll_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonParameterReadP1
            // 
            this.buttonParameterReadP1.Enabled = false;
            this.buttonParameterReadP1.Image = ((System.Drawing.Image)(resources.GetObject("buttonParameterReadP1.Image")));
            this.buttonParameterReadP1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonParameterReadP1.Name = "buttonParameterReadP1";
            this.buttonParameterReadP1.Size = new System.Drawing.Size(100, 22);
            this.buttonParameterReadP1.Text = "Read Selected";
            this.buttonParameterReadP1.Click += new System.EventHandler(this.buttonParameterReadP1_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonParameterWriteP1
            // 
            this.buttonParameterWriteP1.Enabled = false;
            this.buttonParameterWriteP1.Image = ((System.Drawing.Image)(resources.GetObject("buttonParameterWriteP1.Image")));
            this.buttonParameterWriteP1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonParameterWriteP1.Name = "buttonParameterWriteP1";
            this.buttonParameterWriteP1.Size = new System.Drawing.Size(102, 22);
            this.buttonParameterWriteP1.Text = "Write Selected";
            this.buttonParameterWriteP1.Click += new System.EventHandler(this.buttonParameterWriteP1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // progressBarDSDownload
            // 
            this.progressBarDSDownload.AutoSize = false;
            this.progressBarDSDownload.Name = "progressBarDSDownload";
            this.progressBarDSDownload.Size = new System.Drawing.Size(180, 18);
            this.progressBarDSDownload.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarDSDownload.Visible = false;
            // 
            // panelPDP1
            // 
            this.panelPDP1.Controls.Add(this.groupBoxProcessDataP1);
            this.panelPDP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDP1.Location = new System.Drawing.Point(3, 417);
            this.panelPDP1.Name = "panelPDP1";
            this.panelPDP1.Size = new System.Drawing.Size(1123, 271);
            this.panelPDP1.TabIndex = 19;
            // 
            // groupBoxProcessDataP1
            // 
            this.groupBoxProcessDataP1.Controls.Add(this.panelPD1main);
            this.groupBoxProcessDataP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP1.Location = new System.Drawing.Point(0, 0);
            this.groupBoxProcessDataP1.Name = "groupBoxProcessDataP1";
            this.groupBoxProcessDataP1.Size = new System.Drawing.Size(1123, 271);
            this.groupBoxProcessDataP1.TabIndex = 9;
            this.groupBoxProcessDataP1.TabStop = false;
            this.groupBoxProcessDataP1.Text = "Process Data";
            // 
            // panelPD1main
            // 
            this.panelPD1main.ColumnCount = 1;
            this.panelPD1main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPD1main.Controls.Add(this.panel17, 0, 0);
            this.panelPD1main.Controls.Add(this.tlpINOUT, 0, 1);
            this.panelPD1main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPD1main.Location = new System.Drawing.Point(3, 16);
            this.panelPD1main.Name = "panelPD1main";
            this.panelPD1main.RowCount = 2;
            this.panelPD1main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelPD1main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPD1main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelPD1main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelPD1main.Size = new System.Drawing.Size(1117, 252);
            this.panelPD1main.TabIndex = 5;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.checkBoxShowLog);
            this.panel17.Controls.Add(this.comboBoxPDCollectionP1);
            this.panel17.Controls.Add(this.label173);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Margin = new System.Windows.Forms.Padding(0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(1117, 30);
            this.panel17.TabIndex = 0;
            // 
            // checkBoxShowLog
            // 
            this.checkBoxShowLog.AutoSize = true;
            this.checkBoxShowLog.Location = new System.Drawing.Point(580, 7);
            this.checkBoxShowLog.Name = "checkBoxShowLog";
            this.checkBoxShowLog.Size = new System.Drawing.Size(90, 17);
            this.checkBoxShowLog.TabIndex = 10;
            this.checkBoxShowLog.Text = "Custom ISDU";
            this.checkBoxShowLog.UseVisualStyleBackColor = true;
            this.checkBoxShowLog.Visible = false;
            this.checkBoxShowLog.CheckedChanged += new System.EventHandler(this.checkBoxShowLog_CheckedChanged);
            // 
            // comboBoxPDCollectionP1
            // 
            this.comboBoxPDCollectionP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPDCollectionP1.Enabled = false;
            this.comboBoxPDCollectionP1.FormattingEnabled = true;
            this.comboBoxPDCollectionP1.Location = new System.Drawing.Point(125, 3);
            this.comboBoxPDCollectionP1.Name = "comboBoxPDCollectionP1";
            this.comboBoxPDCollectionP1.Size = new System.Drawing.Size(237, 21);
            this.comboBoxPDCollectionP1.TabIndex = 4;
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point(3, 3);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(120, 13);
            this.label173.TabIndex = 3;
            this.label173.Text = "Process data collection:";
            // 
            // tlpINOUT
            // 
            this.tlpINOUT.ColumnCount = 2;
            this.tlpINOUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpINOUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpINOUT.Controls.Add(this.tableLayoutPanel94, 0, 0);
            this.tlpINOUT.Controls.Add(this.tableLayoutPanel95, 1, 0);
            this.tlpINOUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpINOUT.Location = new System.Drawing.Point(3, 33);
            this.tlpINOUT.Name = "tlpINOUT";
            this.tlpINOUT.RowCount = 1;
            this.tlpINOUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpINOUT.Size = new System.Drawing.Size(1111, 216);
            this.tlpINOUT.TabIndex = 1;
            // 
            // tableLayoutPanel94
            // 
            this.tableLayoutPanel94.ColumnCount = 1;
            this.tableLayoutPanel94.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel94.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel94.Controls.Add(this.panel27, 0, 0);
            this.tableLayoutPanel94.Controls.Add(this.panelPDinDI, 0, 1);
            this.tableLayoutPanel94.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel94.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel94.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel94.Name = "tableLayoutPanel94";
            this.tableLayoutPanel94.RowCount = 2;
            this.tableLayoutPanel94.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel94.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel94.Size = new System.Drawing.Size(555, 216);
            this.tableLayoutPanel94.TabIndex = 26;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.buttonPlotPDP1);
            this.panel27.Controls.Add(this.label30);
            this.panel27.Controls.Add(this.labelPDInValidP1);
            this.panel27.Controls.Add(this.label211);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel27.Location = new System.Drawing.Point(0, 0);
            this.panel27.Margin = new System.Windows.Forms.Padding(0);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(555, 25);
            this.panel27.TabIndex = 0;
            // 
            // buttonPlotPDP1
            // 
            this.buttonPlotPDP1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPlotPDP1.Enabled = false;
            this.buttonPlotPDP1.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlotPDP1.Image")));
            this.buttonPlotPDP1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPlotPDP1.Location = new System.Drawing.Point(450, 0);
            this.buttonPlotPDP1.Name = "buttonPlotPDP1";
            this.buttonPlotPDP1.Size = new System.Drawing.Size(102, 22);
            this.buttonPlotPDP1.TabIndex = 13;
            this.buttonPlotPDP1.Text = "Plot PD in";
            this.buttonPlotPDP1.UseVisualStyleBackColor = true;
            this.buttonPlotPDP1.Click += new System.EventHandler(this.buttonPlotPDP1_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(122, 6);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(43, 13);
            this.label30.TabIndex = 19;
            this.label30.Text = "Validity:";
            // 
            // labelPDInValidP1
            // 
            this.labelPDInValidP1.AutoSize = true;
            this.labelPDInValidP1.Location = new System.Drawing.Point(186, 5);
            this.labelPDInValidP1.Name = "labelPDInValidP1";
            this.labelPDInValidP1.Size = new System.Drawing.Size(10, 13);
            this.labelPDInValidP1.TabIndex = 15;
            this.labelPDInValidP1.Text = "-";
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label211.Location = new System.Drawing.Point(3, 3);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(60, 13);
            this.label211.TabIndex = 18;
            this.label211.Text = "PD input:";
            // 
            // panelPDinDI
            // 
            this.panelPDinDI.ColumnCount = 2;
            this.panelPDinDI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPDinDI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPDinDI.Controls.Add(this.lblPDinDI, 1, 0);
            this.panelPDinDI.Controls.Add(this.panel2, 0, 0);
            this.panelPDinDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDinDI.Location = new System.Drawing.Point(0, 25);
            this.panelPDinDI.Margin = new System.Windows.Forms.Padding(0);
            this.panelPDinDI.Name = "panelPDinDI";
            this.panelPDinDI.RowCount = 1;
            this.panelPDinDI.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPDinDI.Size = new System.Drawing.Size(555, 191);
            this.panelPDinDI.TabIndex = 26;
            // 
            // lblPDinDI
            // 
            this.lblPDinDI.AutoSize = true;
            this.lblPDinDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPDinDI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPDinDI.Location = new System.Drawing.Point(280, 0);
            this.lblPDinDI.Name = "lblPDinDI";
            this.lblPDinDI.Size = new System.Drawing.Size(272, 191);
            this.lblPDinDI.TabIndex = 2;
            this.lblPDinDI.Text = "-";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.objectListViewPDin);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(271, 185);
            this.panel2.TabIndex = 3;
            // 
            // objectListViewPDin
            // 
            this.objectListViewPDin.AllColumns.Add(this.olvColumnPDinName);
            this.objectListViewPDin.AllColumns.Add(this.olvColumnPDinRawValue);
            this.objectListViewPDin.AllColumns.Add(this.olvColumnPDinFormatted);
            this.objectListViewPDin.AllColumns.Add(this.olvColumnPDinUnit);
            this.objectListViewPDin.CellEditUseWholeCell = false;
            this.objectListViewPDin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnPDinName,
            this.olvColumnPDinRawValue,
            this.olvColumnPDinFormatted,
            this.olvColumnPDinUnit});
            this.objectListViewPDin.ContextMenuStrip = this.contextMenuStripPD;
            this.objectListViewPDin.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewPDin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewPDin.FullRowSelect = true;
            this.objectListViewPDin.GridLines = true;
            this.objectListViewPDin.HeaderMaximumHeight = 18;
            this.objectListViewPDin.HeaderMinimumHeight = 18;
            this.objectListViewPDin.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListViewPDin.Location = new System.Drawing.Point(0, 0);
            this.objectListViewPDin.MultiSelect = false;
            this.objectListViewPDin.Name = "objectListViewPDin";
            this.objectListViewPDin.RowHeight = 25;
            this.objectListViewPDin.ShowGroups = false;
            this.objectListViewPDin.ShowItemToolTips = true;
            this.objectListViewPDin.Size = new System.Drawing.Size(271, 185);
            this.objectListViewPDin.SmallImageList = this.imageList;
            this.objectListViewPDin.TabIndex = 1;
            this.objectListViewPDin.UseCompatibleStateImageBehavior = false;
            this.objectListViewPDin.UseHotItem = true;
            this.objectListViewPDin.UseTranslucentHotItem = true;
            this.objectListViewPDin.UseTranslucentSelection = true;
            this.objectListViewPDin.View = System.Windows.Forms.View.Details;
            this.objectListViewPDin.VirtualMode = true;
            // 
            // olvColumnPDinName
            // 
            this.olvColumnPDinName.Groupable = false;
            this.olvColumnPDinName.Text = "Name";
            this.olvColumnPDinName.Width = 200;
            // 
            // olvColumnPDinRawValue
            // 
            this.olvColumnPDinRawValue.FillsFreeSpace = true;
            this.olvColumnPDinRawValue.Groupable = false;
            this.olvColumnPDinRawValue.Text = "Value";
            // 
            // olvColumnPDinFormatted
            // 
            this.olvColumnPDinFormatted.FillsFreeSpace = true;
            this.olvColumnPDinFormatted.Groupable = false;
            this.olvColumnPDinFormatted.Text = "Formatted Value";
            this.olvColumnPDinFormatted.Width = 100;
            // 
            // olvColumnPDinUnit
            // 
            this.olvColumnPDinUnit.Groupable = false;
            this.olvColumnPDinUnit.Text = "Unit";
            this.olvColumnPDinUnit.Width = 50;
            // 
            // contextMenuStripPD
            // 
            this.contextMenuStripPD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hexadecimalToolStripMenuItem1,
            this.decimalToolStripMenuItem1});
            this.contextMenuStripPD.Name = "contextMenuStripPD";
            this.contextMenuStripPD.Size = new System.Drawing.Size(143, 48);
            // 
            // hexadecimalToolStripMenuItem1
            // 
            this.hexadecimalToolStripMenuItem1.Name = "hexadecimalToolStripMenuItem1";
            this.hexadecimalToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.hexadecimalToolStripMenuItem1.Text = "Hexadecimal";
            this.hexadecimalToolStripMenuItem1.Click += new System.EventHandler(this.hexadecimalToolStripMenuItem1_Click);
            // 
            // decimalToolStripMenuItem1
            // 
            this.decimalToolStripMenuItem1.Name = "decimalToolStripMenuItem1";
            this.decimalToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.decimalToolStripMenuItem1.Text = "Decimal";
            this.decimalToolStripMenuItem1.Click += new System.EventHandler(this.decimalToolStripMenuItem1_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "collection.png");
            this.imageList.Images.SetKeyName(1, "array.png");
            this.imageList.Images.SetKeyName(2, "var.png");
            this.imageList.Images.SetKeyName(3, "logo_delta_it.png");
            // 
            // tableLayoutPanel95
            // 
            this.tableLayoutPanel95.ColumnCount = 1;
            this.tableLayoutPanel95.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel95.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel95.Controls.Add(this.panel19, 0, 0);
            this.tableLayoutPanel95.Controls.Add(this.panelPDoutDO, 0, 1);
            this.tableLayoutPanel95.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel95.Location = new System.Drawing.Point(555, 0);
            this.tableLayoutPanel95.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel95.Name = "tableLayoutPanel95";
            this.tableLayoutPanel95.RowCount = 2;
            this.tableLayoutPanel95.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel95.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel95.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel95.Size = new System.Drawing.Size(556, 216);
            this.tableLayoutPanel95.TabIndex = 27;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.buttonSendPDOutP1Raw);
            this.panel19.Controls.Add(this.buttonPDOutValidP1);
            this.panel19.Controls.Add(this.buttonSendPDOutP1);
            this.panel19.Controls.Add(this.buttonPDOutInValidP1);
            this.panel19.Controls.Add(this.label43);
            this.panel19.Controls.Add(this.label187);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Margin = new System.Windows.Forms.Padding(0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(556, 25);
            this.panel19.TabIndex = 1;
            // 
            // buttonSendPDOutP1Raw
            // 
            this.buttonSendPDOutP1Raw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSendPDOutP1Raw.Enabled = false;
            this.buttonSendPDOutP1Raw.Location = new System.Drawing.Point(451, 1);
            this.buttonSendPDOutP1Raw.Name = "buttonSendPDOutP1Raw";
            this.buttonSendPDOutP1Raw.Size = new System.Drawing.Size(102, 23);
            this.buttonSendPDOutP1Raw.TabIndex = 7;
            this.buttonSendPDOutP1Raw.Text = "Send Raw PD";
            this.buttonSendPDOutP1Raw.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP1Raw.Visible = false;
            this.buttonSendPDOutP1Raw.Click += new System.EventHandler(this.buttonSendPDOutP1Raw_Click);
            // 
            // buttonPDOutValidP1
            // 
            this.buttonPDOutValidP1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPDOutValidP1.Enabled = false;
            this.buttonPDOutValidP1.Location = new System.Drawing.Point(202, 2);
            this.buttonPDOutValidP1.Name = "buttonPDOutValidP1";
            this.buttonPDOutValidP1.Size = new System.Drawing.Size(50, 21);
            this.buttonPDOutValidP1.TabIndex = 14;
            this.buttonPDOutValidP1.Text = "Valid";
            this.buttonPDOutValidP1.UseVisualStyleBackColor = true;
            this.buttonPDOutValidP1.Click += new System.EventHandler(this.buttonPDOutValidP1_Click);
            // 
            // buttonSendPDOutP1
            // 
            this.buttonSendPDOutP1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSendPDOutP1.Location = new System.Drawing.Point(343, 1);
            this.buttonSendPDOutP1.Name = "buttonSendPDOutP1";
            this.buttonSendPDOutP1.Size = new System.Drawing.Size(102, 23);
            this.buttonSendPDOutP1.TabIndex = 27;
            this.buttonSendPDOutP1.Text = "Send formatted PD out";
            this.buttonSendPDOutP1.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP1.Visible = false;
            this.buttonSendPDOutP1.Click += new System.EventHandler(this.buttonSendPDOutP1_Click);
            // 
            // buttonPDOutInValidP1
            // 
            this.buttonPDOutInValidP1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPDOutInValidP1.Enabled = false;
            this.buttonPDOutInValidP1.Location = new System.Drawing.Point(146, 2);
            this.buttonPDOutInValidP1.Name = "buttonPDOutInValidP1";
            this.buttonPDOutInValidP1.Size = new System.Drawing.Size(50, 21);
            this.buttonPDOutInValidP1.TabIndex = 13;
            this.buttonPDOutInValidP1.Text = "Invalid";
            this.buttonPDOutInValidP1.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP1.Click += new System.EventHandler(this.buttonPDOutInValidP1_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(3, 3);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(68, 13);
            this.label43.TabIndex = 27;
            this.label43.Text = "PD output:";
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(70, 6);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(62, 13);
            this.label187.TabIndex = 23;
            this.label187.Text = "Set Validity:";
            // 
            // panelPDoutDO
            // 
            this.panelPDoutDO.ColumnCount = 2;
            this.panelPDoutDO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPDoutDO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPDoutDO.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.panelPDoutDO.Controls.Add(this.panel3, 0, 0);
            this.panelPDoutDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDoutDO.Location = new System.Drawing.Point(0, 25);
            this.panelPDoutDO.Margin = new System.Windows.Forms.Padding(0);
            this.panelPDoutDO.Name = "panelPDoutDO";
            this.panelPDoutDO.RowCount = 1;
            this.panelPDoutDO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPDoutDO.Size = new System.Drawing.Size(556, 191);
            this.panelPDoutDO.TabIndex = 27;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tlpP1Raw, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(278, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(278, 191);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tlpP1Raw
            // 
            this.tlpP1Raw.Controls.Add(this.label191);
            this.tlpP1Raw.Controls.Add(this.radioButtonPDOutLowP1);
            this.tlpP1Raw.Controls.Add(this.radioButtonPDOutHighP1);
            this.tlpP1Raw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpP1Raw.Location = new System.Drawing.Point(0, 0);
            this.tlpP1Raw.Margin = new System.Windows.Forms.Padding(0);
            this.tlpP1Raw.Name = "tlpP1Raw";
            this.tlpP1Raw.Size = new System.Drawing.Size(278, 95);
            this.tlpP1Raw.TabIndex = 2;
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label191.Location = new System.Drawing.Point(5, 5);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(81, 20);
            this.label191.TabIndex = 23;
            this.label191.Text = "DO level:";
            // 
            // radioButtonPDOutLowP1
            // 
            this.radioButtonPDOutLowP1.AutoSize = true;
            this.radioButtonPDOutLowP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonPDOutLowP1.Location = new System.Drawing.Point(118, 3);
            this.radioButtonPDOutLowP1.Name = "radioButtonPDOutLowP1";
            this.radioButtonPDOutLowP1.Size = new System.Drawing.Size(59, 24);
            this.radioButtonPDOutLowP1.TabIndex = 12;
            this.radioButtonPDOutLowP1.TabStop = true;
            this.radioButtonPDOutLowP1.Text = "Low";
            this.radioButtonPDOutLowP1.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP1.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP1_CheckedChanged);
            // 
            // radioButtonPDOutHighP1
            // 
            this.radioButtonPDOutHighP1.AutoSize = true;
            this.radioButtonPDOutHighP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonPDOutHighP1.Location = new System.Drawing.Point(183, 3);
            this.radioButtonPDOutHighP1.Name = "radioButtonPDOutHighP1";
            this.radioButtonPDOutHighP1.Size = new System.Drawing.Size(64, 24);
            this.radioButtonPDOutHighP1.TabIndex = 12;
            this.radioButtonPDOutHighP1.TabStop = true;
            this.radioButtonPDOutHighP1.Text = "High";
            this.radioButtonPDOutHighP1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.objectListViewPDout);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(272, 185);
            this.panel3.TabIndex = 4;
            // 
            // objectListViewPDout
            // 
            this.objectListViewPDout.AllColumns.Add(this.olvColumnPDoutName);
            this.objectListViewPDout.AllColumns.Add(this.olvColumnPDoutRawValue);
            this.objectListViewPDout.AllColumns.Add(this.olvColumnPDoutFormatted);
            this.objectListViewPDout.AllColumns.Add(this.olvColumnPDoutUnit);
            this.objectListViewPDout.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.objectListViewPDout.CellEditUseWholeCell = false;
            this.objectListViewPDout.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnPDoutName,
            this.olvColumnPDoutRawValue,
            this.olvColumnPDoutFormatted,
            this.olvColumnPDoutUnit});
            this.objectListViewPDout.ContextMenuStrip = this.contextMenuStripPD;
            this.objectListViewPDout.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewPDout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewPDout.FullRowSelect = true;
            this.objectListViewPDout.GridLines = true;
            this.objectListViewPDout.HeaderMaximumHeight = 18;
            this.objectListViewPDout.HeaderMinimumHeight = 18;
            this.objectListViewPDout.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListViewPDout.Location = new System.Drawing.Point(0, 0);
            this.objectListViewPDout.MultiSelect = false;
            this.objectListViewPDout.Name = "objectListViewPDout";
            this.objectListViewPDout.RowHeight = 25;
            this.objectListViewPDout.ShowGroups = false;
            this.objectListViewPDout.ShowItemToolTips = true;
            this.objectListViewPDout.Size = new System.Drawing.Size(272, 185);
            this.objectListViewPDout.SmallImageList = this.imageList;
            this.objectListViewPDout.TabIndex = 2;
            this.objectListViewPDout.UseCompatibleStateImageBehavior = false;
            this.objectListViewPDout.UseHotItem = true;
            this.objectListViewPDout.UseTranslucentHotItem = true;
            this.objectListViewPDout.UseTranslucentSelection = true;
            this.objectListViewPDout.View = System.Windows.Forms.View.Details;
            this.objectListViewPDout.VirtualMode = true;
            // 
            // olvColumnPDoutName
            // 
            this.olvColumnPDoutName.Groupable = false;
            this.olvColumnPDoutName.Text = "Name";
            this.olvColumnPDoutName.Width = 200;
            // 
            // olvColumnPDoutRawValue
            // 
            this.olvColumnPDoutRawValue.FillsFreeSpace = true;
            this.olvColumnPDoutRawValue.Groupable = false;
            this.olvColumnPDoutRawValue.Text = "Value";
            // 
            // olvColumnPDoutFormatted
            // 
            this.olvColumnPDoutFormatted.FillsFreeSpace = true;
            this.olvColumnPDoutFormatted.Groupable = false;
            this.olvColumnPDoutFormatted.Text = "Formatted Value";
            this.olvColumnPDoutFormatted.Width = 100;
            // 
            // olvColumnPDoutUnit
            // 
            this.olvColumnPDoutUnit.Groupable = false;
            this.olvColumnPDoutUnit.Text = "Unit";
            this.olvColumnPDoutUnit.Width = 50;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem11,
            this.toolStripSeparator4,
            this.toolStripMenuItem2,
            this.toolStripSeparator6,
            this.toolStripMenuItem6,
            this.toolStripSeparator15,
            this.toolStripMenuItem8});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(187, 132);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowMenuStructure,
            this.tsmiListAllParam,
            this.toolStripSeparator3,
            this.tsmiShowRaw});
            this.toolStripMenuItem7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem7.Image")));
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem7.Text = "Parameter";
            // 
            // tsmiShowMenuStructure
            // 
            this.tsmiShowMenuStructure.Checked = true;
            this.tsmiShowMenuStructure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowMenuStructure.Name = "tsmiShowMenuStructure";
            this.tsmiShowMenuStructure.Size = new System.Drawing.Size(187, 22);
            this.tsmiShowMenuStructure.Text = "Show menu structure";
            this.tsmiShowMenuStructure.Click += new System.EventHandler(this.showMenuStructureToolStripMenuItem_Click);
            // 
            // tsmiListAllParam
            // 
            this.tsmiListAllParam.Name = "tsmiListAllParam";
            this.tsmiListAllParam.Size = new System.Drawing.Size(187, 22);
            this.tsmiListAllParam.Text = "List all parameter";
            this.tsmiListAllParam.Click += new System.EventHandler(this.showALLParameterToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(184, 6);
            // 
            // tsmiShowRaw
            // 
            this.tsmiShowRaw.CheckOnClick = true;
            this.tsmiShowRaw.Name = "tsmiShowRaw";
            this.tsmiShowRaw.Size = new System.Drawing.Size(187, 22);
            this.tsmiShowRaw.Text = "Show raw values";
            this.tsmiShowRaw.Click += new System.EventHandler(this.showRawValuesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowDS,
            this.toolStripSeparator13,
            this.toolStripMenuItem13});
            this.toolStripMenuItem11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem11.Image")));
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem11.Text = "Data Storage";
            // 
            // tsmiShowDS
            // 
            this.tsmiShowDS.CheckOnClick = true;
            this.tsmiShowDS.Name = "tsmiShowDS";
            this.tsmiShowDS.Size = new System.Drawing.Size(213, 22);
            this.tsmiShowDS.Text = "Show parameters DS value";
            this.tsmiShowDS.Click += new System.EventHandler(this.showDSValuesToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(210, 6);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPlain,
            this.tsmiFormatted});
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(213, 22);
            this.toolStripMenuItem13.Text = "Value format";
            // 
            // tsmiPlain
            // 
            this.tsmiPlain.Checked = true;
            this.tsmiPlain.CheckOnClick = true;
            this.tsmiPlain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiPlain.Name = "tsmiPlain";
            this.tsmiPlain.Size = new System.Drawing.Size(175, 22);
            this.tsmiPlain.Text = "Raw";
            this.tsmiPlain.Click += new System.EventHandler(this.accordingToTypeToolStripMenuItem_Click);
            // 
            // tsmiFormatted
            // 
            this.tsmiFormatted.CheckOnClick = true;
            this.tsmiFormatted.Name = "tsmiFormatted";
            this.tsmiFormatted.Size = new System.Drawing.Size(175, 22);
            this.tsmiFormatted.Text = "Formatted (Parsed)";
            this.tsmiFormatted.Click += new System.EventHandler(this.showFormattedToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(183, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripSeparator10,
            this.toolStripMenuItem5});
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem2.Text = "View";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(146, 22);
            this.toolStripMenuItem3.Text = "Filter";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.CheckOnClick = true;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem4.Text = "Show only DS parameters";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.showDSParametersToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(143, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Checked = true;
            this.toolStripMenuItem5.CheckOnClick = true;
            this.toolStripMenuItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(146, 22);
            this.toolStripMenuItem5.Text = "Show tooltips";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.disableTooltipsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(183, 6);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem6.Image")));
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem6.Text = "Copy Device State to ";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(183, 6);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemParametrisationOnline});
            this.toolStripMenuItem8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem8.Image")));
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem8.Text = "Parametrisation";
            // 
            // toolStripMenuItemParametrisationOnline
            // 
            this.toolStripMenuItemParametrisationOnline.Enabled = false;
            this.toolStripMenuItemParametrisationOnline.Name = "toolStripMenuItemParametrisationOnline";
            this.toolStripMenuItemParametrisationOnline.Size = new System.Drawing.Size(109, 22);
            this.toolStripMenuItemParametrisationOnline.Text = "Online";
            this.toolStripMenuItemParametrisationOnline.ToolTipText = "If this option is selected the changed values will be automatically written to t" +
    "he device.";
            this.toolStripMenuItemParametrisationOnline.Click += new System.EventHandler(this.onTheFlyToolStripMenuItem_Click);
            // 
            // contextMenuStripParameters
            // 
            this.contextMenuStripParameters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hexadecimalToolStripMenuItem,
            this.decimalToolStripMenuItem});
            this.contextMenuStripParameters.Name = "contextMenuStrip1";
            this.contextMenuStripParameters.Size = new System.Drawing.Size(143, 48);
            // 
            // hexadecimalToolStripMenuItem
            // 
            this.hexadecimalToolStripMenuItem.Name = "hexadecimalToolStripMenuItem";
            this.hexadecimalToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.hexadecimalToolStripMenuItem.Text = "Hexadecimal";
            this.hexadecimalToolStripMenuItem.Click += new System.EventHandler(this.hexadecimalToolStripMenuItem_Click);
            // 
            // decimalToolStripMenuItem
            // 
            this.decimalToolStripMenuItem.Name = "decimalToolStripMenuItem";
            this.decimalToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.decimalToolStripMenuItem.Text = "Decimal";
            this.decimalToolStripMenuItem.Click += new System.EventHandler(this.decimalToolStripMenuItem_Click);
            // 
            // imageListWatch
            // 
            this.imageListWatch.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListWatch.ImageStream")));
            this.imageListWatch.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListWatch.Images.SetKeyName(0, "1464797245_stock_draw-rounded-rectangle.png");
            this.imageListWatch.Images.SetKeyName(1, "1464797536_processing.png");
            // 
            // imageListParam
            // 
            this.imageListParam.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListParam.ImageStream")));
            this.imageListParam.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListParam.Images.SetKeyName(0, "collection.png");
            this.imageListParam.Images.SetKeyName(1, "array.png");
            this.imageListParam.Images.SetKeyName(2, "var.png");
            this.imageListParam.Images.SetKeyName(3, "1465496987_BT_menu.png");
            this.imageListParam.Images.SetKeyName(4, "logo_delta_it.png");
            // 
            // ParameterPDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1129, 691);
            this.Controls.Add(this.tableLayoutPanelViewP1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParameterPDForm";
            this.Text = "Parameter and Process Data";
            this.Load += new System.EventHandler(this.ParameterPDForm_Load);
            this.tableLayoutPanelViewP1.ResumeLayout(false);
            this.groupBoxParametersP1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanelParamsP1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tlpCustom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panelCustomISDUP1.ResumeLayout(false);
            this.panelCustomISDUP1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelPDP1.ResumeLayout(false);
            this.groupBoxProcessDataP1.ResumeLayout(false);
            this.panelPD1main.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.tlpINOUT.ResumeLayout(false);
            this.tableLayoutPanel94.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panelPDinDI.ResumeLayout(false);
            this.panelPDinDI.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPDin)).EndInit();
            this.contextMenuStripPD.ResumeLayout(false);
            this.tableLayoutPanel95.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panelPDoutDO.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tlpP1Raw.ResumeLayout(false);
            this.tlpP1Raw.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPDout)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.contextMenuStripParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

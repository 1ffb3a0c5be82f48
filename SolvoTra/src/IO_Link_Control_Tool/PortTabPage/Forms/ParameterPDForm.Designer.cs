namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    partial class ParameterPDForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxParametersP1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelParamsP1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tlpCustom = new System.Windows.Forms.TableLayoutPanel();
            this.treeListViewParameters = new BrightIdeasSoftware.TreeListView();
            this.olvColumnName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnIndex = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnSubindex = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnRights = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnType = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnRawValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnFormattedValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnDSValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnUnit = new BrightIdeasSoftware.OLVColumn();
            this.imageListAccessRights = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBoxParametersStatusP1 = new System.Windows.Forms.RichTextBox();
            this.panelCustomISDUP1 = new System.Windows.Forms.Panel();
            this.textBoxParameterCustomDataP1 = new System.Windows.Forms.TextBox();
            this.textBoxParameterCustomSubIndexP1 = new System.Windows.Forms.TextBox();
            this.textBoxParameterCustomIndexP1 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCustomRead = new System.Windows.Forms.Button();
            this.btnCustomWrite = new System.Windows.Forms.Button();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.parameterSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMenuStructureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listAllParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.showRawValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataStorageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDSValuesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.clearDSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowToolTip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowCustomIsdu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cloneDeviceStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.parametrisationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onTheFlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bLOBTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonDSUploadP1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.btnReadAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonReadParameter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonParameterWriteP1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.progressBarDSDownload = new System.Windows.Forms.ToolStripProgressBar();
            this.groupBoxProcessDataP1 = new System.Windows.Forms.GroupBox();
            this.tabControlProcessDataLayout = new System.Windows.Forms.TabControl();
            this.tabPagePdInOut = new System.Windows.Forms.TabPage();
            this.panelPD1main = new System.Windows.Forms.TableLayoutPanel();
            this.tlpINOUT = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel94 = new System.Windows.Forms.TableLayoutPanel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.buttonPlotProcessData = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.labelPDInValidP1 = new System.Windows.Forms.Label();
            this.label211 = new System.Windows.Forms.Label();
            this.objectListViewPDin = new BrightIdeasSoftware.TreeListView();
            this.olvColumnPDinName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDinRawValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDinFormatted = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDinUnit = new BrightIdeasSoftware.OLVColumn();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tlpProcessDataOut = new System.Windows.Forms.TableLayoutPanel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.buttonPDOutValidP1 = new System.Windows.Forms.Button();
            this.buttonPDOutInValidP1 = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.label187 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonPDLoobackOFF = new System.Windows.Forms.Button();
            this.buttonPDLoopbackON = new System.Windows.Forms.Button();
            this.objectListViewPDout = new BrightIdeasSoftware.TreeListView();
            this.olvColumnPDoutName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDoutRawValue = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDoutFormatted = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPDoutUnit = new BrightIdeasSoftware.OLVColumn();
            this.tabPageDigitalInput = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPDinDI = new System.Windows.Forms.Label();
            this.tabPageDigitalOutput = new System.Windows.Forms.TabPage();
            this.label191 = new System.Windows.Forms.Label();
            this.radioButtonPDOutLowP1 = new System.Windows.Forms.RadioButton();
            this.radioButtonPDOutHighP1 = new System.Windows.Forms.RadioButton();
            this.tabPageIQDigitalInput = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblIQinDI = new System.Windows.Forms.Label();
            this.tabPageIQDigitalOutput = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonIqLow = new System.Windows.Forms.RadioButton();
            this.radioButtonIqHigh = new System.Windows.Forms.RadioButton();
            this.imageListWatch = new System.Windows.Forms.ImageList(this.components);
            this.imageListParam = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxParametersP1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanelParamsP1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tlpCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListViewParameters)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panelCustomISDUP1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.groupBoxProcessDataP1.SuspendLayout();
            this.tabControlProcessDataLayout.SuspendLayout();
            this.tabPagePdInOut.SuspendLayout();
            this.panelPD1main.SuspendLayout();
            this.tlpINOUT.SuspendLayout();
            this.tableLayoutPanel94.SuspendLayout();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPDin)).BeginInit();
            this.tlpProcessDataOut.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPDout)).BeginInit();
            this.tabPageDigitalInput.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPageDigitalOutput.SuspendLayout();
            this.tabPageIQDigitalInput.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabPageIQDigitalOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxParametersP1);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxProcessDataP1);
            this.splitContainerMain.Size = new System.Drawing.Size(1129, 691);
            this.splitContainerMain.SplitterDistance = 410;
            this.splitContainerMain.TabIndex = 0;
            // 
            // groupBoxParametersP1
            // 
            this.groupBoxParametersP1.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxParametersP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP1.Location = new System.Drawing.Point(0, 0);
            this.groupBoxParametersP1.Name = "groupBoxParametersP1";
            this.groupBoxParametersP1.Size = new System.Drawing.Size(1129, 410);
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
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1123, 391);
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
            this.tableLayoutPanelParamsP1.Size = new System.Drawing.Size(1117, 385);
            this.tableLayoutPanelParamsP1.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tlpCustom);
            this.panel4.Controls.Add(this.toolStripMenu);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1117, 385);
            this.panel4.TabIndex = 5;
            // 
            // tlpCustom
            // 
            this.tlpCustom.ColumnCount = 2;
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tlpCustom.Controls.Add(this.treeListViewParameters, 0, 0);
            this.tlpCustom.Controls.Add(this.groupBox1, 1, 0);
            this.tlpCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCustom.Location = new System.Drawing.Point(0, 25);
            this.tlpCustom.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCustom.Name = "tlpCustom";
            this.tlpCustom.RowCount = 1;
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCustom.Size = new System.Drawing.Size(1117, 360);
            this.tlpCustom.TabIndex = 1;
            // 
            // treeListViewParameters
            // 
            this.treeListViewParameters.AllColumns.Add(this.olvColumnName);
            this.treeListViewParameters.AllColumns.Add(this.olvColumnIndex);
            this.treeListViewParameters.AllColumns.Add(this.olvColumnSubindex);
            this.treeListViewParameters.AllColumns.Add(this.olvColumnRights);
            this.treeListViewParameters.AllColumns.Add(this.olvColumnType);
            this.treeListViewParameters.AllColumns.Add(this.olvColumnRawValue);
            this.treeListViewParameters.AllColumns.Add(this.olvColumnFormattedValue);
            this.treeListViewParameters.AllColumns.Add(this.olvColumnDSValue);
            this.treeListViewParameters.AllColumns.Add(this.olvColumnUnit);
            this.treeListViewParameters.CellEditUseWholeCell = false;
            this.treeListViewParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnName,
            this.olvColumnIndex,
            this.olvColumnSubindex,
            this.olvColumnRights,
            this.olvColumnType,
            this.olvColumnFormattedValue,
            this.olvColumnUnit});
            this.treeListViewParameters.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListViewParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListViewParameters.EmptyListMsg = "IODD isn\'t opened.";
            this.treeListViewParameters.FullRowSelect = true;
            this.treeListViewParameters.HideSelection = false;
            this.treeListViewParameters.Location = new System.Drawing.Point(3, 3);
            this.treeListViewParameters.Name = "treeListViewParameters";
            this.treeListViewParameters.RowHeight = 25;
            this.treeListViewParameters.ShowGroups = false;
            this.treeListViewParameters.Size = new System.Drawing.Size(1111, 354);
            this.treeListViewParameters.SmallImageList = this.imageListAccessRights;
            this.treeListViewParameters.TabIndex = 4;
            this.treeListViewParameters.UseCellFormatEvents = true;
            this.treeListViewParameters.UseCompatibleStateImageBehavior = false;
            this.treeListViewParameters.UseHotItem = true;
            this.treeListViewParameters.UseTranslucentHotItem = true;
            this.treeListViewParameters.UseTranslucentSelection = true;
            this.treeListViewParameters.View = System.Windows.Forms.View.Details;
            this.treeListViewParameters.VirtualMode = true;
            // 
            // olvColumnName
            // 
            this.olvColumnName.AspectName = "olvColumnName";
            this.olvColumnName.IsEditable = false;
            this.olvColumnName.MinimumWidth = 200;
            this.olvColumnName.Sortable = false;
            this.olvColumnName.Text = "Name";
            this.olvColumnName.Width = 260;
            // 
            // olvColumnIndex
            // 
            this.olvColumnIndex.AspectName = "olvColumnIndex";
            this.olvColumnIndex.Sortable = false;
            this.olvColumnIndex.Text = "Index";
            // 
            // olvColumnSubindex
            // 
            this.olvColumnSubindex.AspectName = "olvColumnSubindex";
            this.olvColumnSubindex.Sortable = false;
            this.olvColumnSubindex.Text = "Subindex";
            // 
            // olvColumnRights
            // 
            this.olvColumnRights.AspectName = "olvColumnRights";
            this.olvColumnRights.IsEditable = false;
            this.olvColumnRights.Sortable = false;
            this.olvColumnRights.Text = "Rights";
            this.olvColumnRights.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvColumnType
            // 
            this.olvColumnType.AspectName = "olvColumnType";
            this.olvColumnType.IsEditable = false;
            this.olvColumnType.Sortable = false;
            this.olvColumnType.Text = "Type";
            this.olvColumnType.Width = 110;
            // 
            // olvColumnRawValue
            // 
            this.olvColumnRawValue.AspectName = "olvColumnRawValue";
            this.olvColumnRawValue.IsVisible = false;
            this.olvColumnRawValue.Sortable = false;
            this.olvColumnRawValue.Text = "Raw Value";
            this.olvColumnRawValue.Width = 150;
            // 
            // olvColumnFormattedValue
            // 
            this.olvColumnFormattedValue.AspectName = "olvColumnFormattedValue";
            this.olvColumnFormattedValue.FillsFreeSpace = true;
            this.olvColumnFormattedValue.Sortable = false;
            this.olvColumnFormattedValue.Text = "Value";
            this.olvColumnFormattedValue.Width = 200;
            // 
            // olvColumnDSValue
            // 
            this.olvColumnDSValue.AspectName = "olvColumnDSValue";
            this.olvColumnDSValue.IsEditable = false;
            this.olvColumnDSValue.IsVisible = false;
            this.olvColumnDSValue.Sortable = false;
            this.olvColumnDSValue.Text = "Data Storage Value";
            this.olvColumnDSValue.Width = 150;
            // 
            // olvColumnUnit
            // 
            this.olvColumnUnit.AspectName = "olvColumnUnit";
            this.olvColumnUnit.IsEditable = false;
            this.olvColumnUnit.Sortable = false;
            this.olvColumnUnit.Text = "Unit";
            this.olvColumnUnit.Width = 50;
            // 
            // imageListAccessRights
            // 
            this.imageListAccessRights.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListAccessRights.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListAccessRights.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAccessRights.Images.Add("NA.png", new System.Drawing.Bitmap(16, 16));
            this.imageListAccessRights.Images.Add("RO.png", new System.Drawing.Bitmap(16, 16));
            this.imageListAccessRights.Images.Add("RW.png", new System.Drawing.Bitmap(16, 16));
            this.imageListAccessRights.Images.Add("WO.png", new System.Drawing.Bitmap(16, 16));
            this.imageListAccessRights.Images.Add("notavailable.png", new System.Drawing.Bitmap(16, 16));
            this.imageListAccessRights.Images.Add("valid.png", new System.Drawing.Bitmap(16, 16));
            this.imageListAccessRights.Images.Add("invalid.png", new System.Drawing.Bitmap(16, 16));
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(1117, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1, 354);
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
            this.tableLayoutPanel3.Size = new System.Drawing.Size(0, 335);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // richTextBoxParametersStatusP1
            // 
            this.richTextBoxParametersStatusP1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBoxParametersStatusP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP1.Location = new System.Drawing.Point(3, 3);
            this.richTextBoxParametersStatusP1.Name = "richTextBoxParametersStatusP1";
            this.tableLayoutPanel3.SetRowSpan(this.richTextBoxParametersStatusP1, 2);
            this.richTextBoxParametersStatusP1.Size = new System.Drawing.Size(1, 329);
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
            this.panelCustomISDUP1.Size = new System.Drawing.Size(1, 299);
            this.panelCustomISDUP1.TabIndex = 3;
            // 
            // textBoxParameterCustomDataP1
            // 
            this.textBoxParameterCustomDataP1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxParameterCustomDataP1.Location = new System.Drawing.Point(63, 64);
            this.textBoxParameterCustomDataP1.Multiline = true;
            this.textBoxParameterCustomDataP1.Name = "textBoxParameterCustomDataP1";
            this.textBoxParameterCustomDataP1.Size = new System.Drawing.Size(80, 230);
            this.textBoxParameterCustomDataP1.TabIndex = 5;
            // 
            // textBoxParameterCustomSubIndexP1
            // 
            this.textBoxParameterCustomSubIndexP1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxParameterCustomSubIndexP1.Location = new System.Drawing.Point(63, 38);
            this.textBoxParameterCustomSubIndexP1.Name = "textBoxParameterCustomSubIndexP1";
            this.textBoxParameterCustomSubIndexP1.Size = new System.Drawing.Size(80, 20);
            this.textBoxParameterCustomSubIndexP1.TabIndex = 4;
            this.textBoxParameterCustomSubIndexP1.Text = "0";
            // 
            // textBoxParameterCustomIndexP1
            // 
            this.textBoxParameterCustomIndexP1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxParameterCustomIndexP1.Location = new System.Drawing.Point(63, 12);
            this.textBoxParameterCustomIndexP1.Name = "textBoxParameterCustomIndexP1";
            this.textBoxParameterCustomIndexP1.Size = new System.Drawing.Size(80, 20);
            this.textBoxParameterCustomIndexP1.TabIndex = 3;
            this.textBoxParameterCustomIndexP1.Text = "0";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(4, 67);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(33, 13);
            this.label46.TabIndex = 2;
            this.label46.Text = "Data:";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(4, 41);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(54, 13);
            this.label47.TabIndex = 1;
            this.label47.Text = "Subindex:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(4, 15);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(36, 13);
            this.label48.TabIndex = 0;
            this.label48.Text = "Index:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCustomRead);
            this.panel1.Controls.Add(this.btnCustomWrite);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 305);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 30);
            this.panel1.TabIndex = 5;
            // 
            // btnCustomRead
            // 
            this.btnCustomRead.Enabled = false;
            this.btnCustomRead.Location = new System.Drawing.Point(3, 4);
            this.btnCustomRead.Name = "btnCustomRead";
            this.btnCustomRead.Size = new System.Drawing.Size(60, 23);
            this.btnCustomRead.TabIndex = 8;
            this.btnCustomRead.Text = "Read";
            this.btnCustomRead.UseVisualStyleBackColor = true;
            this.btnCustomRead.Click += new System.EventHandler(this.btnCustomRead_Click);
            // 
            // btnCustomWrite
            // 
            this.btnCustomWrite.Enabled = false;
            this.btnCustomWrite.Location = new System.Drawing.Point(69, 4);
            this.btnCustomWrite.Name = "btnCustomWrite";
            this.btnCustomWrite.Size = new System.Drawing.Size(60, 23);
            this.btnCustomWrite.TabIndex = 9;
            this.btnCustomWrite.Text = "Write";
            this.btnCustomWrite.UseVisualStyleBackColor = true;
            this.btnCustomWrite.Click += new System.EventHandler(this.btnCustomWrite_Click);
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripTextBoxSearch,
            this.toolStripSeparator7,
            this.toolStripDropDownButton1,
            this.toolStripSeparator1,
            this.buttonDSUploadP1,
            this.toolStripSeparator16,
            this.btnReadAll,
            this.toolStripSeparator17,
            this.buttonReadParameter,
            this.toolStripSeparator18,
            this.buttonParameterWriteP1,
            this.toolStripSeparator2,
            this.progressBarDSDownload});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(1117, 25);
            this.toolStripMenu.TabIndex = 0;
            this.toolStripMenu.Text = "toolStripMenu";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel1.Text = "Search:";
            // 
            // toolStripTextBoxSearch
            // 
            this.toolStripTextBoxSearch.AutoSize = false;
            this.toolStripTextBoxSearch.BackColor = System.Drawing.Color.White;
            this.toolStripTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxSearch.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.toolStripTextBoxSearch.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.toolStripTextBoxSearch.Name = "toolStripTextBoxSearch";
            this.toolStripTextBoxSearch.Size = new System.Drawing.Size(152, 23);
            // Mono sizes the hosted text box to nothing (1 pixel) unless it has a minimum width.
            this.toolStripTextBoxSearch.TextBox.MinimumSize = new System.Drawing.Size(152, 0);
            this.toolStripTextBoxSearch.Leave += new System.EventHandler(this.toolStripTextBox1_Leave);
            this.toolStripTextBoxSearch.Click += new System.EventHandler(this.toolStripTextBox1_Click);
            this.toolStripTextBoxSearch.TextChanged += new System.EventHandler(this.toolStripTextBoxSearch_TextChanged);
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
            this.parametrisationToolStripMenuItem,
            this.toolStripSeparator3,
            this.bLOBTransferToolStripMenuItem});
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(62, 22);
            this.toolStripDropDownButton1.Text = "Settings";
            // 
            // parameterSettingsToolStripMenuItem
            // 
            this.parameterSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMenuStructureToolStripMenuItem,
            this.listAllParameterToolStripMenuItem,
            this.toolStripSeparator12,
            this.showRawValuesToolStripMenuItem});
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
            this.listAllParameterToolStripMenuItem.Text = "List all parameters";
            this.listAllParameterToolStripMenuItem.Click += new System.EventHandler(this.showALLParameterToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(184, 6);
            // 
            // showRawValuesToolStripMenuItem
            // 
            this.showRawValuesToolStripMenuItem.Name = "showRawValuesToolStripMenuItem";
            this.showRawValuesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.showRawValuesToolStripMenuItem.Text = "Show raw values";
            this.showRawValuesToolStripMenuItem.Click += new System.EventHandler(this.showRawValuesToolStripMenuItem_Click);
            // 
            // dataStorageToolStripMenuItem
            // 
            this.dataStorageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDSValuesToolStripMenuItem1,
            this.toolStripSeparator11,
            this.clearDSToolStripMenuItem});
            this.dataStorageToolStripMenuItem.Name = "dataStorageToolStripMenuItem";
            this.dataStorageToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.dataStorageToolStripMenuItem.Text = "Data Storage";
            // 
            // showDSValuesToolStripMenuItem1
            // 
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
            // clearDSToolStripMenuItem
            // 
            this.clearDSToolStripMenuItem.Name = "clearDSToolStripMenuItem";
            this.clearDSToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.clearDSToolStripMenuItem.Text = "Clear DS";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(180, 6);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowToolTip,
            this.toolStripMenuItemShowCustomIsdu});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // tsmiShowToolTip
            // 
            this.tsmiShowToolTip.Checked = true;
            this.tsmiShowToolTip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowToolTip.Name = "tsmiShowToolTip";
            this.tsmiShowToolTip.Size = new System.Drawing.Size(180, 22);
            this.tsmiShowToolTip.Text = "Show tooltips";
            this.tsmiShowToolTip.Click += new System.EventHandler(this.disableTooltipsToolStripMenuItem_Click);
            // 
            // toolStripMenuItemShowCustomIsdu
            // 
            this.toolStripMenuItemShowCustomIsdu.Name = "toolStripMenuItemShowCustomIsdu";
            this.toolStripMenuItemShowCustomIsdu.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemShowCustomIsdu.Text = "Show custom ISDU";
            this.toolStripMenuItemShowCustomIsdu.Click += new System.EventHandler(this.toolStripMenuItemShowCustomIsdu_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(180, 6);
            // 
            // cloneDeviceStateToolStripMenuItem
            // 
            this.cloneDeviceStateToolStripMenuItem.Name = "cloneDeviceStateToolStripMenuItem";
            this.cloneDeviceStateToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.cloneDeviceStateToolStripMenuItem.Text = "Copy device state to";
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
            this.parametrisationToolStripMenuItem.Name = "parametrisationToolStripMenuItem";
            this.parametrisationToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.parametrisationToolStripMenuItem.Text = "Parametrisation";
            // 
            // onTheFlyToolStripMenuItem
            // 
            this.onTheFlyToolStripMenuItem.Enabled = false;
            this.onTheFlyToolStripMenuItem.Name = "onTheFlyToolStripMenuItem";
            this.onTheFlyToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.onTheFlyToolStripMenuItem.Text = "On the fly";
            this.onTheFlyToolStripMenuItem.ToolTipText = "If this option is selected the changed values will be automatically written to t" +
    "he device.";
            this.onTheFlyToolStripMenuItem.Click += new System.EventHandler(this.onTheFlyToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(180, 6);
            // 
            // bLOBTransferToolStripMenuItem
            // 
            this.bLOBTransferToolStripMenuItem.Enabled = false;
            this.bLOBTransferToolStripMenuItem.Name = "bLOBTransferToolStripMenuItem";
            this.bLOBTransferToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.bLOBTransferToolStripMenuItem.Text = "BLOB transfer";
            this.bLOBTransferToolStripMenuItem.Click += new System.EventHandler(this.bLOBTransferToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonDSUploadP1
            // 
            this.buttonDSUploadP1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonDSUploadP1.Enabled = false;
            this.buttonDSUploadP1.Name = "buttonDSUploadP1";
            this.buttonDSUploadP1.Size = new System.Drawing.Size(64, 22);
            this.buttonDSUploadP1.Text = "Upload DS";
            this.buttonDSUploadP1.Click += new System.EventHandler(this.btnReceiveDS_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // btnReadAll
            // 
            this.btnReadAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnReadAll.Enabled = false;
            this.btnReadAll.Name = "btnReadAll";
            this.btnReadAll.Size = new System.Drawing.Size(54, 22);
            this.btnReadAll.Text = "Read All";
            this.btnReadAll.Click += new System.EventHandler(this.btnReadAll_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonReadParameter
            // 
            this.buttonReadParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonReadParameter.Enabled = false;
            this.buttonReadParameter.Name = "buttonReadParameter";
            this.buttonReadParameter.Size = new System.Drawing.Size(84, 22);
            this.buttonReadParameter.Text = "Read Selected";
            this.buttonReadParameter.Click += new System.EventHandler(this.buttonParameterReadP1_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonParameterWriteP1
            // 
            this.buttonParameterWriteP1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonParameterWriteP1.Enabled = false;
            this.buttonParameterWriteP1.Name = "buttonParameterWriteP1";
            this.buttonParameterWriteP1.Size = new System.Drawing.Size(86, 22);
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
            // groupBoxProcessDataP1
            // 
            this.groupBoxProcessDataP1.Controls.Add(this.tabControlProcessDataLayout);
            this.groupBoxProcessDataP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP1.Location = new System.Drawing.Point(0, 0);
            this.groupBoxProcessDataP1.Name = "groupBoxProcessDataP1";
            this.groupBoxProcessDataP1.Size = new System.Drawing.Size(1129, 277);
            this.groupBoxProcessDataP1.TabIndex = 9;
            this.groupBoxProcessDataP1.TabStop = false;
            this.groupBoxProcessDataP1.Text = "Process Data";
            // 
            // tabControlProcessDataLayout
            // 
            this.tabControlProcessDataLayout.Controls.Add(this.tabPagePdInOut);
            this.tabControlProcessDataLayout.Controls.Add(this.tabPageDigitalInput);
            this.tabControlProcessDataLayout.Controls.Add(this.tabPageDigitalOutput);
            this.tabControlProcessDataLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlProcessDataLayout.Location = new System.Drawing.Point(3, 16);
            this.tabControlProcessDataLayout.Name = "tabControlProcessDataLayout";
            this.tabControlProcessDataLayout.SelectedIndex = 0;
            this.tabControlProcessDataLayout.Size = new System.Drawing.Size(1123, 258);
            this.tabControlProcessDataLayout.TabIndex = 0;
            this.tabControlProcessDataLayout.TabStop = false;
            // 
            // tabPagePdInOut
            // 
            this.tabPagePdInOut.Controls.Add(this.panelPD1main);
            this.tabPagePdInOut.Location = new System.Drawing.Point(4, 22);
            this.tabPagePdInOut.Name = "tabPagePdInOut";
            this.tabPagePdInOut.Size = new System.Drawing.Size(1115, 232);
            this.tabPagePdInOut.TabIndex = 0;
            this.tabPagePdInOut.Tag = "0";
            this.tabPagePdInOut.Text = "PD In/Out";
            this.tabPagePdInOut.UseVisualStyleBackColor = true;
            // 
            // panelPD1main
            // 
            this.panelPD1main.ColumnCount = 1;
            this.panelPD1main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPD1main.Controls.Add(this.tlpINOUT, 0, 0);
            this.panelPD1main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPD1main.Location = new System.Drawing.Point(0, 0);
            this.panelPD1main.Margin = new System.Windows.Forms.Padding(0);
            this.panelPD1main.Name = "panelPD1main";
            this.panelPD1main.RowCount = 1;
            this.panelPD1main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPD1main.Size = new System.Drawing.Size(1115, 232);
            this.panelPD1main.TabIndex = 5;
            // 
            // tlpINOUT
            // 
            this.tlpINOUT.ColumnCount = 2;
            this.tlpINOUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpINOUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpINOUT.Controls.Add(this.tableLayoutPanel94, 0, 0);
            this.tlpINOUT.Controls.Add(this.tlpProcessDataOut, 1, 0);
            this.tlpINOUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpINOUT.Location = new System.Drawing.Point(0, 0);
            this.tlpINOUT.Margin = new System.Windows.Forms.Padding(0);
            this.tlpINOUT.Name = "tlpINOUT";
            this.tlpINOUT.RowCount = 1;
            this.tlpINOUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpINOUT.Size = new System.Drawing.Size(1115, 232);
            this.tlpINOUT.TabIndex = 1;
            // 
            // tableLayoutPanel94
            // 
            this.tableLayoutPanel94.ColumnCount = 1;
            this.tableLayoutPanel94.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel94.Controls.Add(this.panel27, 0, 0);
            this.tableLayoutPanel94.Controls.Add(this.objectListViewPDin, 0, 1);
            this.tableLayoutPanel94.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel94.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel94.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel94.Name = "tableLayoutPanel94";
            this.tableLayoutPanel94.RowCount = 2;
            this.tableLayoutPanel94.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel94.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel94.Size = new System.Drawing.Size(557, 232);
            this.tableLayoutPanel94.TabIndex = 26;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.buttonPlotProcessData);
            this.panel27.Controls.Add(this.label30);
            this.panel27.Controls.Add(this.labelPDInValidP1);
            this.panel27.Controls.Add(this.label211);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel27.Location = new System.Drawing.Point(0, 0);
            this.panel27.Margin = new System.Windows.Forms.Padding(0);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(557, 30);
            this.panel27.TabIndex = 0;
            // 
            // buttonPlotProcessData
            // 
            this.buttonPlotProcessData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPlotProcessData.Enabled = false;
            this.buttonPlotProcessData.Location = new System.Drawing.Point(452, 3);
            this.buttonPlotProcessData.Name = "buttonPlotProcessData";
            this.buttonPlotProcessData.Size = new System.Drawing.Size(102, 23);
            this.buttonPlotProcessData.TabIndex = 13;
            this.buttonPlotProcessData.Text = "Plot PD in";
            this.buttonPlotProcessData.UseVisualStyleBackColor = true;
            this.buttonPlotProcessData.Click += new System.EventHandler(this.buttonPlotProcessData_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(122, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(43, 13);
            this.label30.TabIndex = 19;
            this.label30.Text = "Validity:";
            // 
            // labelPDInValidP1
            // 
            this.labelPDInValidP1.AutoSize = true;
            this.labelPDInValidP1.Location = new System.Drawing.Point(171, 8);
            this.labelPDInValidP1.Name = "labelPDInValidP1";
            this.labelPDInValidP1.Size = new System.Drawing.Size(10, 13);
            this.labelPDInValidP1.TabIndex = 15;
            this.labelPDInValidP1.Text = "-";
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label211.Location = new System.Drawing.Point(3, 8);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(60, 13);
            this.label211.TabIndex = 18;
            this.label211.Text = "PD input:";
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
            this.objectListViewPDin.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewPDin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewPDin.FullRowSelect = true;
            this.objectListViewPDin.GridLines = true;
            this.objectListViewPDin.HeaderMaximumHeight = 18;
            this.objectListViewPDin.HeaderMinimumHeight = 18;
            this.objectListViewPDin.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListViewPDin.Location = new System.Drawing.Point(3, 33);
            this.objectListViewPDin.MultiSelect = false;
            this.objectListViewPDin.Name = "objectListViewPDin";
            this.objectListViewPDin.RowHeight = 25;
            this.objectListViewPDin.ShowGroups = false;
            this.objectListViewPDin.Size = new System.Drawing.Size(551, 196);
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
            this.olvColumnPDinName.AspectName = "olvColumnPDinName";
            this.olvColumnPDinName.Groupable = false;
            this.olvColumnPDinName.IsEditable = false;
            this.olvColumnPDinName.Text = "Name";
            this.olvColumnPDinName.Width = 200;
            // 
            // olvColumnPDinRawValue
            // 
            this.olvColumnPDinRawValue.AspectName = "olvColumnPDinRawValue";
            this.olvColumnPDinRawValue.FillsFreeSpace = true;
            this.olvColumnPDinRawValue.Groupable = false;
            this.olvColumnPDinRawValue.IsEditable = false;
            this.olvColumnPDinRawValue.Text = "Value";
            this.olvColumnPDinRawValue.Width = 120;
            // 
            // olvColumnPDinFormatted
            // 
            this.olvColumnPDinFormatted.AspectName = "olvColumnPDinFormatted";
            this.olvColumnPDinFormatted.FillsFreeSpace = true;
            this.olvColumnPDinFormatted.Groupable = false;
            this.olvColumnPDinFormatted.IsEditable = false;
            this.olvColumnPDinFormatted.Text = "Formatted Value";
            this.olvColumnPDinFormatted.Width = 120;
            // 
            // olvColumnPDinUnit
            // 
            this.olvColumnPDinUnit.AspectName = "olvColumnPDinUnit";
            this.olvColumnPDinUnit.Groupable = false;
            this.olvColumnPDinUnit.IsEditable = false;
            this.olvColumnPDinUnit.Text = "Unit";
            this.olvColumnPDinUnit.Width = 50;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.Add("collection.png", new System.Drawing.Bitmap(16, 16));
            this.imageList.Images.Add("array.png", new System.Drawing.Bitmap(16, 16));
            this.imageList.Images.Add("var.png", new System.Drawing.Bitmap(16, 16));
            this.imageList.Images.Add("stream.png", new System.Drawing.Bitmap(16, 16));
            // 
            // tlpProcessDataOut
            // 
            this.tlpProcessDataOut.ColumnCount = 1;
            this.tlpProcessDataOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProcessDataOut.Controls.Add(this.panel19, 0, 0);
            this.tlpProcessDataOut.Controls.Add(this.panel2, 0, 1);
            this.tlpProcessDataOut.Controls.Add(this.objectListViewPDout, 0, 2);
            this.tlpProcessDataOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProcessDataOut.Location = new System.Drawing.Point(557, 0);
            this.tlpProcessDataOut.Margin = new System.Windows.Forms.Padding(0);
            this.tlpProcessDataOut.Name = "tlpProcessDataOut";
            this.tlpProcessDataOut.RowCount = 3;
            this.tlpProcessDataOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpProcessDataOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpProcessDataOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProcessDataOut.Size = new System.Drawing.Size(558, 232);
            this.tlpProcessDataOut.TabIndex = 27;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.buttonPDOutValidP1);
            this.panel19.Controls.Add(this.buttonPDOutInValidP1);
            this.panel19.Controls.Add(this.label43);
            this.panel19.Controls.Add(this.label187);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Margin = new System.Windows.Forms.Padding(0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(558, 30);
            this.panel19.TabIndex = 1;
            // 
            // buttonPDOutValidP1
            // 
            this.buttonPDOutValidP1.Enabled = false;
            this.buttonPDOutValidP1.Location = new System.Drawing.Point(202, 4);
            this.buttonPDOutValidP1.Name = "buttonPDOutValidP1";
            this.buttonPDOutValidP1.Size = new System.Drawing.Size(50, 23);
            this.buttonPDOutValidP1.TabIndex = 14;
            this.buttonPDOutValidP1.Text = "Valid";
            this.buttonPDOutValidP1.UseVisualStyleBackColor = true;
            this.buttonPDOutValidP1.Click += new System.EventHandler(this.buttonPDOutValidP1_Click);
            // 
            // buttonPDOutInValidP1
            // 
            this.buttonPDOutInValidP1.Enabled = false;
            this.buttonPDOutInValidP1.Location = new System.Drawing.Point(146, 4);
            this.buttonPDOutInValidP1.Name = "buttonPDOutInValidP1";
            this.buttonPDOutInValidP1.Size = new System.Drawing.Size(50, 23);
            this.buttonPDOutInValidP1.TabIndex = 13;
            this.buttonPDOutInValidP1.Text = "Invalid";
            this.buttonPDOutInValidP1.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP1.Click += new System.EventHandler(this.buttonPDOutInValidP1_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(3, 8);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(68, 13);
            this.label43.TabIndex = 27;
            this.label43.Text = "PD output:";
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(76, 8);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(62, 13);
            this.label187.TabIndex = 23;
            this.label187.Text = "Set validity:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonPDLoobackOFF);
            this.panel2.Controls.Add(this.buttonPDLoopbackON);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(558, 1);
            this.panel2.TabIndex = 2;
            // 
            // buttonPDLoobackOFF
            // 
            this.buttonPDLoobackOFF.Enabled = false;
            this.buttonPDLoobackOFF.Location = new System.Drawing.Point(114, 3);
            this.buttonPDLoobackOFF.Name = "buttonPDLoobackOFF";
            this.buttonPDLoobackOFF.Size = new System.Drawing.Size(105, 23);
            this.buttonPDLoobackOFF.TabIndex = 1;
            this.buttonPDLoobackOFF.Text = "Loopback OFF";
            this.buttonPDLoobackOFF.UseVisualStyleBackColor = true;
            this.buttonPDLoobackOFF.Visible = false;
            this.buttonPDLoobackOFF.Click += new System.EventHandler(this.buttonPDLoobackOFF_Click);
            // 
            // buttonPDLoopbackON
            // 
            this.buttonPDLoopbackON.Enabled = false;
            this.buttonPDLoopbackON.Location = new System.Drawing.Point(3, 3);
            this.buttonPDLoopbackON.Name = "buttonPDLoopbackON";
            this.buttonPDLoopbackON.Size = new System.Drawing.Size(105, 23);
            this.buttonPDLoopbackON.TabIndex = 0;
            this.buttonPDLoopbackON.Text = "Loopback ON";
            this.buttonPDLoopbackON.UseVisualStyleBackColor = true;
            this.buttonPDLoopbackON.Visible = false;
            this.buttonPDLoopbackON.Click += new System.EventHandler(this.buttonPDLoopbackON_Click);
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
            this.objectListViewPDout.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewPDout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewPDout.FullRowSelect = true;
            this.objectListViewPDout.GridLines = true;
            this.objectListViewPDout.HeaderMaximumHeight = 18;
            this.objectListViewPDout.HeaderMinimumHeight = 18;
            this.objectListViewPDout.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListViewPDout.Location = new System.Drawing.Point(3, 33);
            this.objectListViewPDout.MultiSelect = false;
            this.objectListViewPDout.Name = "objectListViewPDout";
            this.objectListViewPDout.RowHeight = 25;
            this.objectListViewPDout.ShowGroups = false;
            this.objectListViewPDout.Size = new System.Drawing.Size(552, 196);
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
            this.olvColumnPDoutName.AspectName = "olvColumnPDoutName";
            this.olvColumnPDoutName.Groupable = false;
            this.olvColumnPDoutName.IsEditable = false;
            this.olvColumnPDoutName.Text = "Name";
            this.olvColumnPDoutName.Width = 200;
            // 
            // olvColumnPDoutRawValue
            // 
            this.olvColumnPDoutRawValue.AspectName = "olvColumnPDoutRawValue";
            this.olvColumnPDoutRawValue.FillsFreeSpace = true;
            this.olvColumnPDoutRawValue.Groupable = false;
            this.olvColumnPDoutRawValue.Text = "Value";
            this.olvColumnPDoutRawValue.Width = 120;
            // 
            // olvColumnPDoutFormatted
            // 
            this.olvColumnPDoutFormatted.AspectName = "olvColumnPDoutFormatted";
            this.olvColumnPDoutFormatted.FillsFreeSpace = true;
            this.olvColumnPDoutFormatted.Groupable = false;
            this.olvColumnPDoutFormatted.Text = "Formatted Value";
            this.olvColumnPDoutFormatted.Width = 120;
            // 
            // olvColumnPDoutUnit
            // 
            this.olvColumnPDoutUnit.AspectName = "olvColumnPDoutUnit";
            this.olvColumnPDoutUnit.Groupable = false;
            this.olvColumnPDoutUnit.IsEditable = false;
            this.olvColumnPDoutUnit.Text = "Unit";
            this.olvColumnPDoutUnit.Width = 50;
            // 
            // tabPageDigitalInput
            // 
            this.tabPageDigitalInput.Controls.Add(this.tableLayoutPanel1);
            this.tabPageDigitalInput.Location = new System.Drawing.Point(4, 22);
            this.tabPageDigitalInput.Name = "tabPageDigitalInput";
            this.tabPageDigitalInput.Size = new System.Drawing.Size(1115, 232);
            this.tabPageDigitalInput.TabIndex = 1;
            this.tabPageDigitalInput.Tag = "1";
            this.tabPageDigitalInput.Text = "Digital Input";
            this.tabPageDigitalInput.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPDinDI, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1115, 232);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "DI level:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPDinDI
            // 
            this.lblPDinDI.AutoSize = true;
            this.lblPDinDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPDinDI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPDinDI.Location = new System.Drawing.Point(123, 0);
            this.lblPDinDI.Name = "lblPDinDI";
            this.lblPDinDI.Size = new System.Drawing.Size(989, 40);
            this.lblPDinDI.TabIndex = 1;
            this.lblPDinDI.Text = "-";
            this.lblPDinDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageDigitalOutput
            // 
            this.tabPageDigitalOutput.Controls.Add(this.label191);
            this.tabPageDigitalOutput.Controls.Add(this.radioButtonPDOutLowP1);
            this.tabPageDigitalOutput.Controls.Add(this.radioButtonPDOutHighP1);
            this.tabPageDigitalOutput.Location = new System.Drawing.Point(4, 22);
            this.tabPageDigitalOutput.Name = "tabPageDigitalOutput";
            this.tabPageDigitalOutput.Size = new System.Drawing.Size(1115, 232);
            this.tabPageDigitalOutput.TabIndex = 2;
            this.tabPageDigitalOutput.Tag = "2";
            this.tabPageDigitalOutput.Text = "Digital Output";
            this.tabPageDigitalOutput.UseVisualStyleBackColor = true;
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label191.Location = new System.Drawing.Point(5, 10);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(81, 20);
            this.label191.TabIndex = 0;
            this.label191.Text = "DO level:";
            // 
            // radioButtonPDOutLowP1
            // 
            this.radioButtonPDOutLowP1.AutoSize = true;
            this.radioButtonPDOutLowP1.Checked = true;
            this.radioButtonPDOutLowP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonPDOutLowP1.Location = new System.Drawing.Point(123, 8);
            this.radioButtonPDOutLowP1.Name = "radioButtonPDOutLowP1";
            this.radioButtonPDOutLowP1.Size = new System.Drawing.Size(59, 24);
            this.radioButtonPDOutLowP1.TabIndex = 1;
            this.radioButtonPDOutLowP1.TabStop = true;
            this.radioButtonPDOutLowP1.Text = "Low";
            this.radioButtonPDOutLowP1.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP1.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP1_CheckedChanged);
            // 
            // radioButtonPDOutHighP1
            // 
            this.radioButtonPDOutHighP1.AutoSize = true;
            this.radioButtonPDOutHighP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonPDOutHighP1.Location = new System.Drawing.Point(198, 8);
            this.radioButtonPDOutHighP1.Name = "radioButtonPDOutHighP1";
            this.radioButtonPDOutHighP1.Size = new System.Drawing.Size(64, 24);
            this.radioButtonPDOutHighP1.TabIndex = 2;
            this.radioButtonPDOutHighP1.Text = "High";
            this.radioButtonPDOutHighP1.UseVisualStyleBackColor = true;
            // 
            // tabPageIQDigitalInput
            // 
            this.tabPageIQDigitalInput.Controls.Add(this.tableLayoutPanel4);
            this.tabPageIQDigitalInput.Location = new System.Drawing.Point(4, 22);
            this.tabPageIQDigitalInput.Name = "tabPageIQDigitalInput";
            this.tabPageIQDigitalInput.Size = new System.Drawing.Size(1115, 232);
            this.tabPageIQDigitalInput.TabIndex = 3;
            this.tabPageIQDigitalInput.Tag = "3";
            this.tabPageIQDigitalInput.Text = "I/Q Digital Input";
            this.tabPageIQDigitalInput.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblIQinDI, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1115, 232);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 40);
            this.label2.TabIndex = 0;
            this.label2.Text = "I/Q level:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIQinDI
            // 
            this.lblIQinDI.AutoSize = true;
            this.lblIQinDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIQinDI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIQinDI.Location = new System.Drawing.Point(123, 0);
            this.lblIQinDI.Name = "lblIQinDI";
            this.lblIQinDI.Size = new System.Drawing.Size(989, 40);
            this.lblIQinDI.TabIndex = 1;
            this.lblIQinDI.Text = "-";
            this.lblIQinDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageIQDigitalOutput
            // 
            this.tabPageIQDigitalOutput.Controls.Add(this.label3);
            this.tabPageIQDigitalOutput.Controls.Add(this.radioButtonIqLow);
            this.tabPageIQDigitalOutput.Controls.Add(this.radioButtonIqHigh);
            this.tabPageIQDigitalOutput.Location = new System.Drawing.Point(4, 22);
            this.tabPageIQDigitalOutput.Name = "tabPageIQDigitalOutput";
            this.tabPageIQDigitalOutput.Size = new System.Drawing.Size(1115, 232);
            this.tabPageIQDigitalOutput.TabIndex = 4;
            this.tabPageIQDigitalOutput.Tag = "4";
            this.tabPageIQDigitalOutput.Text = "I/Q Digital Output";
            this.tabPageIQDigitalOutput.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "I/Q level:";
            // 
            // radioButtonIqLow
            // 
            this.radioButtonIqLow.AutoSize = true;
            this.radioButtonIqLow.Checked = true;
            this.radioButtonIqLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonIqLow.Location = new System.Drawing.Point(123, 8);
            this.radioButtonIqLow.Name = "radioButtonIqLow";
            this.radioButtonIqLow.Size = new System.Drawing.Size(59, 24);
            this.radioButtonIqLow.TabIndex = 1;
            this.radioButtonIqLow.TabStop = true;
            this.radioButtonIqLow.Text = "Low";
            this.radioButtonIqLow.UseVisualStyleBackColor = true;
            this.radioButtonIqLow.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButtonIqHigh
            // 
            this.radioButtonIqHigh.AutoSize = true;
            this.radioButtonIqHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonIqHigh.Location = new System.Drawing.Point(198, 8);
            this.radioButtonIqHigh.Name = "radioButtonIqHigh";
            this.radioButtonIqHigh.Size = new System.Drawing.Size(64, 24);
            this.radioButtonIqHigh.TabIndex = 2;
            this.radioButtonIqHigh.Text = "High";
            this.radioButtonIqHigh.UseVisualStyleBackColor = true;
            // 
            // imageListWatch
            // 
            this.imageListWatch.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListWatch.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListWatch.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListWatch.Images.Add("idle.png", new System.Drawing.Bitmap(16, 16));
            this.imageListWatch.Images.Add("processing.png", new System.Drawing.Bitmap(16, 16));
            // 
            // imageListParam
            // 
            this.imageListParam.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListParam.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListParam.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListParam.Images.Add("collection.png", new System.Drawing.Bitmap(16, 16));
            this.imageListParam.Images.Add("array.png", new System.Drawing.Bitmap(16, 16));
            this.imageListParam.Images.Add("var.png", new System.Drawing.Bitmap(16, 16));
            this.imageListParam.Images.Add("menu.png", new System.Drawing.Bitmap(16, 16));
            this.imageListParam.Images.Add("logo.png", new System.Drawing.Bitmap(16, 16));
            // 
            // ParameterPDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1129, 691);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.splitContainerMain);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ParameterPDForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.Text = "Parameters and Process Data";
            this.Load += new System.EventHandler(this.ParameterPDForm_Load);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxParametersP1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanelParamsP1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tlpCustom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListViewParameters)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panelCustomISDUP1.ResumeLayout(false);
            this.panelCustomISDUP1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.groupBoxProcessDataP1.ResumeLayout(false);
            this.tabControlProcessDataLayout.ResumeLayout(false);
            this.tabPagePdInOut.ResumeLayout(false);
            this.panelPD1main.ResumeLayout(false);
            this.tlpINOUT.ResumeLayout(false);
            this.tableLayoutPanel94.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPDin)).EndInit();
            this.tlpProcessDataOut.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewPDout)).EndInit();
            this.tabPageDigitalInput.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabPageDigitalOutput.ResumeLayout(false);
            this.tabPageDigitalOutput.PerformLayout();
            this.tabPageIQDigitalInput.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tabPageIQDigitalOutput.ResumeLayout(false);
            this.tabPageIQDigitalOutput.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
    }
}

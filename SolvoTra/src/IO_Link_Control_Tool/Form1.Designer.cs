namespace IO_Link_Control_Tool
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("IO-Link topology");
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutMainHolder = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewTopology = new System.Windows.Forms.TreeView();
            this.contextMenuStripTopolgy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripEvents = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pictureBoxLTDemo = new System.Windows.Forms.PictureBox();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portMasterToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.portMasterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.portMasterToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.maxim4PortMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMasterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeMasterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.setNetworkAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkPHYEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.firmwareUpgradeChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseKeyManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.masterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeDeviceFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTopologyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lT8PortMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solvoTra1PMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sT4PortMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSelectDevice = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripStatusLabelMasterStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMasterInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMasterPHYEvent = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxCommPort = new System.Windows.Forms.ComboBox();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.textBoxIPPort = new System.Windows.Forms.TextBox();
            this.comboBoxAardvarkPort = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.tabPageP1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPortP1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel40 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeviceParametersP1 = new System.Windows.Forms.GroupBox();
            this.groupBoxDeviceConfigurationP1 = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectedDeviceStateP1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDevicePort1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label35 = new System.Windows.Forms.Label();
            this.labelDPDeviceP1 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP1 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.labelDPRevP1 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.labelDPMinCTP1 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.labelDPSIOP1 = new System.Windows.Forms.Label();
            this.labelDPSPDUP1 = new System.Windows.Forms.Label();
            this.labelDPDSP1 = new System.Windows.Forms.Label();
            this.buttonSelectDeviceP1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel101 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDCP1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDCOpmodeP1 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCPortCycleP1 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCInspectionLevelP1 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSActStateP1 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSDownloadEnP1 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSUploadEnP1 = new System.Windows.Forms.ComboBox();
            this.textBoxDCCycleTimeP1 = new System.Windows.Forms.TextBox();
            this.lblOPMP1 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lblCTP1 = new System.Windows.Forms.Label();
            this.panel101 = new System.Windows.Forms.Panel();
            this.buttonChangeStateP1OFF = new System.Windows.Forms.Button();
            this.buttonChangeStateP1ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP1Inactive = new System.Windows.Forms.Button();
            this.buttonChangeStateP1DI = new System.Windows.Forms.Button();
            this.buttonChangeStateP1DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelP1State = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelDSVIDP1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelDSDIDP1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.labelDSPIDP1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelDSSNP1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.labelDSVNP1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labelDSPNP1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.labelDSCTP1 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.labelDSOP1 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelDSFP1 = new System.Windows.Forms.Label();
            this.tableLayoutPanelViewP1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxParametersP1 = new System.Windows.Forms.GroupBox();
            this.panelPDP1 = new System.Windows.Forms.Panel();
            this.groupBoxEventsP1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelParamsP1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewParametersP1 = new System.Windows.Forms.TreeView();
            this.subindexP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightsP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewParametersP1 = new System.Windows.Forms.DataGridView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.buttonParameterReadP1 = new System.Windows.Forms.Button();
            this.buttonParameterWriteP1 = new System.Windows.Forms.Button();
            this.buttonDSUploadP1 = new System.Windows.Forms.Button();
            this.checkBoxParameterCustomP1 = new System.Windows.Forms.CheckBox();
            this.label101 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomIndexP1 = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomSubIndexP1 = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomDataP1 = new System.Windows.Forms.TextBox();
            this.richTextBoxParametersStatusP1 = new System.Windows.Forms.RichTextBox();
            this.groupBoxProcessDataP1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel102 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelPDP1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label104 = new System.Windows.Forms.Label();
            this.comboBoxPDCollectionP1 = new System.Windows.Forms.ComboBox();
            this.buttonPlotPDP1 = new System.Windows.Forms.Button();
            this.pdNameP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdValueP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdUnitP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPDInP1 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel103 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPDIN1 = new System.Windows.Forms.Panel();
            this.labelProcessDataInP1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Name1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Value1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Name2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Value2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Name3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Value3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Name4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Value4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Name5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Value5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Name6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Value6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Name7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Value7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Name8 = new System.Windows.Forms.Label();
            this.labelProcessDataInP1Value8 = new System.Windows.Forms.Label();
            this.panelPDOutP1 = new System.Windows.Forms.Panel();
            this.label105 = new System.Windows.Forms.Label();
            this.textBoxProcessDataOutP1 = new System.Windows.Forms.TextBox();
            this.buttonSendPDOutP1 = new System.Windows.Forms.Button();
            this.label106 = new System.Windows.Forms.Label();
            this.buttonPDOutInValidP1 = new System.Windows.Forms.Button();
            this.radioButtonPDOutLowP1 = new System.Windows.Forms.RadioButton();
            this.radioButtonPDOutHighP1 = new System.Windows.Forms.RadioButton();
            this.panelLTParamsP1 = new System.Windows.Forms.Panel();
            this.label107 = new System.Windows.Forms.Label();
            this.labelLTOStateP1 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.labelLTPSP1 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.labelLTCTP1 = new System.Windows.Forms.Label();
            this.labelLTBP1 = new System.Windows.Forms.Label();
            this.labelLTECP1 = new System.Windows.Forms.Label();
            this.buttonLTTurnONP1 = new System.Windows.Forms.Button();
            this.buttonLTTurnOFFP1 = new System.Windows.Forms.Button();
            this.eventTimeP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventCodeP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventTypeP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventModeP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventSourceP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventInstanceP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEventsP1 = new System.Windows.Forms.DataGridView();
            this.tabPageP2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPortP2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel104 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeviceParametersP2 = new System.Windows.Forms.GroupBox();
            this.groupBoxDeviceConfigurationP2 = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectedDeviceStateP2 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDevicePort2 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel105 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel106 = new System.Windows.Forms.TableLayoutPanel();
            this.label110 = new System.Windows.Forms.Label();
            this.labelDPDeviceP2 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP2 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.labelDPRevP2 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.labelDPMinCTP2 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.labelDPSIOP2 = new System.Windows.Forms.Label();
            this.labelDPSPDUP2 = new System.Windows.Forms.Label();
            this.labelDPDSP2 = new System.Windows.Forms.Label();
            this.buttonSelectDeviceP2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel107 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDCP2 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDCOpmodeP2 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCPortCycleP2 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCInspectionLevelP2 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSActStateP2 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSDownloadEnP2 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSUploadEnP2 = new System.Windows.Forms.ComboBox();
            this.textBoxDCCycleTimeP2 = new System.Windows.Forms.TextBox();
            this.lblOPMP2 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.lblCTP2 = new System.Windows.Forms.Label();
            this.panel102 = new System.Windows.Forms.Panel();
            this.buttonChangeStateP2OFF = new System.Windows.Forms.Button();
            this.buttonChangeStateP2ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP2Inactive = new System.Windows.Forms.Button();
            this.buttonChangeStateP2DI = new System.Windows.Forms.Button();
            this.buttonChangeStateP2DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel108 = new System.Windows.Forms.TableLayoutPanel();
            this.labelP2State = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.labelDSVIDP2 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.labelDSDIDP2 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.labelDSPIDP2 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.labelDSSNP2 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.labelDSVNP2 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.labelDSPNP2 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.labelDSCTP2 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.labelDSOP2 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.labelDSFP2 = new System.Windows.Forms.Label();
            this.tableLayoutPanelViewP2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxParametersP2 = new System.Windows.Forms.GroupBox();
            this.panelPDP2 = new System.Windows.Forms.Panel();
            this.groupBoxEventsP2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelParamsP2 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewParametersP2 = new System.Windows.Forms.TreeView();
            this.subindexP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightsP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewParametersP2 = new System.Windows.Forms.DataGridView();
            this.panel8 = new System.Windows.Forms.Panel();
            this.buttonParameterReadP2 = new System.Windows.Forms.Button();
            this.buttonParameterWriteP2 = new System.Windows.Forms.Button();
            this.buttonDSUploadP2 = new System.Windows.Forms.Button();
            this.checkBoxParameterCustomP2 = new System.Windows.Forms.CheckBox();
            this.label130 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomIndexP2 = new System.Windows.Forms.TextBox();
            this.label131 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomSubIndexP2 = new System.Windows.Forms.TextBox();
            this.label132 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomDataP2 = new System.Windows.Forms.TextBox();
            this.richTextBoxParametersStatusP2 = new System.Windows.Forms.RichTextBox();
            this.groupBoxProcessDataP2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel109 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelPDP2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label133 = new System.Windows.Forms.Label();
            this.comboBoxPDCollectionP2 = new System.Windows.Forms.ComboBox();
            this.buttonPlotPDP2 = new System.Windows.Forms.Button();
            this.pdNameP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdValueP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdUnitP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPDInP2 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel110 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPDIN2 = new System.Windows.Forms.Panel();
            this.labelProcessDataInP2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Name1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Value1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Name2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Value2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Name3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Value3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Name4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Value4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Name5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Value5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Name6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Value6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Name7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Value7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Name8 = new System.Windows.Forms.Label();
            this.labelProcessDataInP2Value8 = new System.Windows.Forms.Label();
            this.panelPDOutP2 = new System.Windows.Forms.Panel();
            this.label134 = new System.Windows.Forms.Label();
            this.textBoxProcessDataOutP2 = new System.Windows.Forms.TextBox();
            this.buttonSendPDOutP2 = new System.Windows.Forms.Button();
            this.label135 = new System.Windows.Forms.Label();
            this.buttonPDOutInValidP2 = new System.Windows.Forms.Button();
            this.radioButtonPDOutLowP2 = new System.Windows.Forms.RadioButton();
            this.radioButtonPDOutHighP2 = new System.Windows.Forms.RadioButton();
            this.panelLTParamsP2 = new System.Windows.Forms.Panel();
            this.label136 = new System.Windows.Forms.Label();
            this.labelLTOStateP2 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.labelLTPSP2 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.labelLTCTP2 = new System.Windows.Forms.Label();
            this.labelLTBP2 = new System.Windows.Forms.Label();
            this.labelLTECP2 = new System.Windows.Forms.Label();
            this.buttonLTTurnONP2 = new System.Windows.Forms.Button();
            this.buttonLTTurnOFFP2 = new System.Windows.Forms.Button();
            this.eventTimeP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventCodeP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventTypeP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventModeP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventSourceP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventInstanceP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEventsP2 = new System.Windows.Forms.DataGridView();
            this.tabPageP3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPortP3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel111 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeviceParametersP3 = new System.Windows.Forms.GroupBox();
            this.groupBoxDeviceConfigurationP3 = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectedDeviceStateP3 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDevicePort3 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel112 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel113 = new System.Windows.Forms.TableLayoutPanel();
            this.label139 = new System.Windows.Forms.Label();
            this.labelDPDeviceP3 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP3 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.labelDPRevP3 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.labelDPMinCTP3 = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.labelDPSIOP3 = new System.Windows.Forms.Label();
            this.labelDPSPDUP3 = new System.Windows.Forms.Label();
            this.labelDPDSP3 = new System.Windows.Forms.Label();
            this.buttonSelectDeviceP3 = new System.Windows.Forms.Button();
            this.tableLayoutPanel114 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDCP3 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDCOpmodeP3 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCPortCycleP3 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCInspectionLevelP3 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSActStateP3 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSDownloadEnP3 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSUploadEnP3 = new System.Windows.Forms.ComboBox();
            this.textBoxDCCycleTimeP3 = new System.Windows.Forms.TextBox();
            this.lblOPMP3 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.lblCTP3 = new System.Windows.Forms.Label();
            this.panel103 = new System.Windows.Forms.Panel();
            this.buttonChangeStateP3OFF = new System.Windows.Forms.Button();
            this.buttonChangeStateP3ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP3Inactive = new System.Windows.Forms.Button();
            this.buttonChangeStateP3DI = new System.Windows.Forms.Button();
            this.buttonChangeStateP3DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP3 = new System.Windows.Forms.Button();
            this.tableLayoutPanel115 = new System.Windows.Forms.TableLayoutPanel();
            this.labelP3State = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.labelDSVIDP3 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.labelDSDIDP3 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.labelDSPIDP3 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.labelDSSNP3 = new System.Windows.Forms.Label();
            this.label153 = new System.Windows.Forms.Label();
            this.labelDSVNP3 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.labelDSPNP3 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.labelDSCTP3 = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.labelDSOP3 = new System.Windows.Forms.Label();
            this.label158 = new System.Windows.Forms.Label();
            this.labelDSFP3 = new System.Windows.Forms.Label();
            this.tableLayoutPanelViewP3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxParametersP3 = new System.Windows.Forms.GroupBox();
            this.panelPDP3 = new System.Windows.Forms.Panel();
            this.groupBoxEventsP3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelParamsP3 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewParametersP3 = new System.Windows.Forms.TreeView();
            this.subindexP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightsP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewParametersP3 = new System.Windows.Forms.DataGridView();
            this.panel9 = new System.Windows.Forms.Panel();
            this.buttonParameterReadP3 = new System.Windows.Forms.Button();
            this.buttonParameterWriteP3 = new System.Windows.Forms.Button();
            this.buttonDSUploadP3 = new System.Windows.Forms.Button();
            this.checkBoxParameterCustomP3 = new System.Windows.Forms.CheckBox();
            this.label159 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomIndexP3 = new System.Windows.Forms.TextBox();
            this.label160 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomSubIndexP3 = new System.Windows.Forms.TextBox();
            this.label161 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomDataP3 = new System.Windows.Forms.TextBox();
            this.richTextBoxParametersStatusP3 = new System.Windows.Forms.RichTextBox();
            this.groupBoxProcessDataP3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel116 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelPDP3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label162 = new System.Windows.Forms.Label();
            this.comboBoxPDCollectionP3 = new System.Windows.Forms.ComboBox();
            this.buttonPlotPDP3 = new System.Windows.Forms.Button();
            this.pdNameP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdValueP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdUnitP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPDInP3 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel117 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPDIN3 = new System.Windows.Forms.Panel();
            this.labelProcessDataInP3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Name1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Value1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Name2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Value2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Name3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Value3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Name4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Value4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Name5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Value5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Name6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Value6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Name7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Value7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Name8 = new System.Windows.Forms.Label();
            this.labelProcessDataInP3Value8 = new System.Windows.Forms.Label();
            this.panelPDOutP3 = new System.Windows.Forms.Panel();
            this.label163 = new System.Windows.Forms.Label();
            this.textBoxProcessDataOutP3 = new System.Windows.Forms.TextBox();
            this.buttonSendPDOutP3 = new System.Windows.Forms.Button();
            this.label164 = new System.Windows.Forms.Label();
            this.buttonPDOutInValidP3 = new System.Windows.Forms.Button();
            this.radioButtonPDOutLowP3 = new System.Windows.Forms.RadioButton();
            this.radioButtonPDOutHighP3 = new System.Windows.Forms.RadioButton();
            this.panelLTParamsP3 = new System.Windows.Forms.Panel();
            this.label165 = new System.Windows.Forms.Label();
            this.labelLTOStateP3 = new System.Windows.Forms.Label();
            this.label166 = new System.Windows.Forms.Label();
            this.labelLTPSP3 = new System.Windows.Forms.Label();
            this.label167 = new System.Windows.Forms.Label();
            this.labelLTCTP3 = new System.Windows.Forms.Label();
            this.labelLTBP3 = new System.Windows.Forms.Label();
            this.labelLTECP3 = new System.Windows.Forms.Label();
            this.buttonLTTurnONP3 = new System.Windows.Forms.Button();
            this.buttonLTTurnOFFP3 = new System.Windows.Forms.Button();
            this.eventTimeP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventCodeP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventTypeP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventModeP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventSourceP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventInstanceP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEventsP3 = new System.Windows.Forms.DataGridView();
            this.tabPageP4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPortP4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel118 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeviceParametersP4 = new System.Windows.Forms.GroupBox();
            this.groupBoxDeviceConfigurationP4 = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectedDeviceStateP4 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDevicePort4 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel119 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel120 = new System.Windows.Forms.TableLayoutPanel();
            this.label168 = new System.Windows.Forms.Label();
            this.labelDPDeviceP4 = new System.Windows.Forms.Label();
            this.label169 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP4 = new System.Windows.Forms.Label();
            this.label170 = new System.Windows.Forms.Label();
            this.labelDPRevP4 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.labelDPMinCTP4 = new System.Windows.Forms.Label();
            this.label172 = new System.Windows.Forms.Label();
            this.labelDPSIOP4 = new System.Windows.Forms.Label();
            this.labelDPSPDUP4 = new System.Windows.Forms.Label();
            this.labelDPDSP4 = new System.Windows.Forms.Label();
            this.buttonSelectDeviceP4 = new System.Windows.Forms.Button();
            this.tableLayoutPanel121 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDCP4 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDCOpmodeP4 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCPortCycleP4 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCInspectionLevelP4 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSActStateP4 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSDownloadEnP4 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSUploadEnP4 = new System.Windows.Forms.ComboBox();
            this.textBoxDCCycleTimeP4 = new System.Windows.Forms.TextBox();
            this.lblOPMP4 = new System.Windows.Forms.Label();
            this.label173 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.label175 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.lblCTP4 = new System.Windows.Forms.Label();
            this.panel104 = new System.Windows.Forms.Panel();
            this.buttonChangeStateP4OFF = new System.Windows.Forms.Button();
            this.buttonChangeStateP4ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP4Inactive = new System.Windows.Forms.Button();
            this.buttonChangeStateP4DI = new System.Windows.Forms.Button();
            this.buttonChangeStateP4DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP4 = new System.Windows.Forms.Button();
            this.tableLayoutPanel122 = new System.Windows.Forms.TableLayoutPanel();
            this.labelP4State = new System.Windows.Forms.Label();
            this.label178 = new System.Windows.Forms.Label();
            this.labelDSVIDP4 = new System.Windows.Forms.Label();
            this.label179 = new System.Windows.Forms.Label();
            this.labelDSDIDP4 = new System.Windows.Forms.Label();
            this.label180 = new System.Windows.Forms.Label();
            this.labelDSPIDP4 = new System.Windows.Forms.Label();
            this.label181 = new System.Windows.Forms.Label();
            this.labelDSSNP4 = new System.Windows.Forms.Label();
            this.label182 = new System.Windows.Forms.Label();
            this.labelDSVNP4 = new System.Windows.Forms.Label();
            this.label183 = new System.Windows.Forms.Label();
            this.labelDSPNP4 = new System.Windows.Forms.Label();
            this.label184 = new System.Windows.Forms.Label();
            this.labelDSCTP4 = new System.Windows.Forms.Label();
            this.label185 = new System.Windows.Forms.Label();
            this.label186 = new System.Windows.Forms.Label();
            this.labelDSOP4 = new System.Windows.Forms.Label();
            this.label187 = new System.Windows.Forms.Label();
            this.labelDSFP4 = new System.Windows.Forms.Label();
            this.tableLayoutPanelViewP4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxParametersP4 = new System.Windows.Forms.GroupBox();
            this.panelPDP4 = new System.Windows.Forms.Panel();
            this.groupBoxEventsP4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelParamsP4 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewParametersP4 = new System.Windows.Forms.TreeView();
            this.subindexP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightsP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewParametersP4 = new System.Windows.Forms.DataGridView();
            this.panel10 = new System.Windows.Forms.Panel();
            this.buttonParameterReadP4 = new System.Windows.Forms.Button();
            this.buttonParameterWriteP4 = new System.Windows.Forms.Button();
            this.buttonDSUploadP4 = new System.Windows.Forms.Button();
            this.checkBoxParameterCustomP4 = new System.Windows.Forms.CheckBox();
            this.label188 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomIndexP4 = new System.Windows.Forms.TextBox();
            this.label189 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomSubIndexP4 = new System.Windows.Forms.TextBox();
            this.label190 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomDataP4 = new System.Windows.Forms.TextBox();
            this.richTextBoxParametersStatusP4 = new System.Windows.Forms.RichTextBox();
            this.groupBoxProcessDataP4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel123 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelPDP4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label191 = new System.Windows.Forms.Label();
            this.comboBoxPDCollectionP4 = new System.Windows.Forms.ComboBox();
            this.buttonPlotPDP4 = new System.Windows.Forms.Button();
            this.pdNameP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdValueP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdUnitP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPDInP4 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel124 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPDIN4 = new System.Windows.Forms.Panel();
            this.labelProcessDataInP4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Name1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Value1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Name2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Value2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Name3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Value3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Name4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Value4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Name5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Value5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Name6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Value6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Name7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Value7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Name8 = new System.Windows.Forms.Label();
            this.labelProcessDataInP4Value8 = new System.Windows.Forms.Label();
            this.panelPDOutP4 = new System.Windows.Forms.Panel();
            this.label192 = new System.Windows.Forms.Label();
            this.textBoxProcessDataOutP4 = new System.Windows.Forms.TextBox();
            this.buttonSendPDOutP4 = new System.Windows.Forms.Button();
            this.label193 = new System.Windows.Forms.Label();
            this.buttonPDOutInValidP4 = new System.Windows.Forms.Button();
            this.radioButtonPDOutLowP4 = new System.Windows.Forms.RadioButton();
            this.radioButtonPDOutHighP4 = new System.Windows.Forms.RadioButton();
            this.panelLTParamsP4 = new System.Windows.Forms.Panel();
            this.label194 = new System.Windows.Forms.Label();
            this.labelLTOStateP4 = new System.Windows.Forms.Label();
            this.label195 = new System.Windows.Forms.Label();
            this.labelLTPSP4 = new System.Windows.Forms.Label();
            this.label196 = new System.Windows.Forms.Label();
            this.labelLTCTP4 = new System.Windows.Forms.Label();
            this.labelLTBP4 = new System.Windows.Forms.Label();
            this.labelLTECP4 = new System.Windows.Forms.Label();
            this.buttonLTTurnONP4 = new System.Windows.Forms.Button();
            this.buttonLTTurnOFFP4 = new System.Windows.Forms.Button();
            this.eventTimeP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventCodeP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventTypeP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventModeP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventSourceP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventInstanceP4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEventsP4 = new System.Windows.Forms.DataGridView();
            this.tabPageP5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPortP5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel125 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeviceParametersP5 = new System.Windows.Forms.GroupBox();
            this.groupBoxDeviceConfigurationP5 = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectedDeviceStateP5 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDevicePort5 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel126 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel127 = new System.Windows.Forms.TableLayoutPanel();
            this.label197 = new System.Windows.Forms.Label();
            this.labelDPDeviceP5 = new System.Windows.Forms.Label();
            this.label198 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP5 = new System.Windows.Forms.Label();
            this.label199 = new System.Windows.Forms.Label();
            this.labelDPRevP5 = new System.Windows.Forms.Label();
            this.label200 = new System.Windows.Forms.Label();
            this.labelDPMinCTP5 = new System.Windows.Forms.Label();
            this.label201 = new System.Windows.Forms.Label();
            this.labelDPSIOP5 = new System.Windows.Forms.Label();
            this.labelDPSPDUP5 = new System.Windows.Forms.Label();
            this.labelDPDSP5 = new System.Windows.Forms.Label();
            this.buttonSelectDeviceP5 = new System.Windows.Forms.Button();
            this.tableLayoutPanel128 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDCP5 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDCOpmodeP5 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCPortCycleP5 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCInspectionLevelP5 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSActStateP5 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSDownloadEnP5 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSUploadEnP5 = new System.Windows.Forms.ComboBox();
            this.textBoxDCCycleTimeP5 = new System.Windows.Forms.TextBox();
            this.lblOPMP5 = new System.Windows.Forms.Label();
            this.label202 = new System.Windows.Forms.Label();
            this.label203 = new System.Windows.Forms.Label();
            this.label204 = new System.Windows.Forms.Label();
            this.label205 = new System.Windows.Forms.Label();
            this.label206 = new System.Windows.Forms.Label();
            this.lblCTP5 = new System.Windows.Forms.Label();
            this.panel105 = new System.Windows.Forms.Panel();
            this.buttonChangeStateP5OFF = new System.Windows.Forms.Button();
            this.buttonChangeStateP5ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP5Inactive = new System.Windows.Forms.Button();
            this.buttonChangeStateP5DI = new System.Windows.Forms.Button();
            this.buttonChangeStateP5DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP5 = new System.Windows.Forms.Button();
            this.tableLayoutPanel129 = new System.Windows.Forms.TableLayoutPanel();
            this.labelP5State = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.labelDSVIDP5 = new System.Windows.Forms.Label();
            this.label208 = new System.Windows.Forms.Label();
            this.labelDSDIDP5 = new System.Windows.Forms.Label();
            this.label209 = new System.Windows.Forms.Label();
            this.labelDSPIDP5 = new System.Windows.Forms.Label();
            this.label210 = new System.Windows.Forms.Label();
            this.labelDSSNP5 = new System.Windows.Forms.Label();
            this.label211 = new System.Windows.Forms.Label();
            this.labelDSVNP5 = new System.Windows.Forms.Label();
            this.label212 = new System.Windows.Forms.Label();
            this.labelDSPNP5 = new System.Windows.Forms.Label();
            this.label213 = new System.Windows.Forms.Label();
            this.labelDSCTP5 = new System.Windows.Forms.Label();
            this.label214 = new System.Windows.Forms.Label();
            this.label215 = new System.Windows.Forms.Label();
            this.labelDSOP5 = new System.Windows.Forms.Label();
            this.label216 = new System.Windows.Forms.Label();
            this.labelDSFP5 = new System.Windows.Forms.Label();
            this.tableLayoutPanelViewP5 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxParametersP5 = new System.Windows.Forms.GroupBox();
            this.panelPDP5 = new System.Windows.Forms.Panel();
            this.groupBoxEventsP5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelParamsP5 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewParametersP5 = new System.Windows.Forms.TreeView();
            this.subindexP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightsP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewParametersP5 = new System.Windows.Forms.DataGridView();
            this.panel11 = new System.Windows.Forms.Panel();
            this.buttonParameterReadP5 = new System.Windows.Forms.Button();
            this.buttonParameterWriteP5 = new System.Windows.Forms.Button();
            this.buttonDSUploadP5 = new System.Windows.Forms.Button();
            this.checkBoxParameterCustomP5 = new System.Windows.Forms.CheckBox();
            this.label217 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomIndexP5 = new System.Windows.Forms.TextBox();
            this.label218 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomSubIndexP5 = new System.Windows.Forms.TextBox();
            this.label219 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomDataP5 = new System.Windows.Forms.TextBox();
            this.richTextBoxParametersStatusP5 = new System.Windows.Forms.RichTextBox();
            this.groupBoxProcessDataP5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel130 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelPDP5 = new System.Windows.Forms.FlowLayoutPanel();
            this.label220 = new System.Windows.Forms.Label();
            this.comboBoxPDCollectionP5 = new System.Windows.Forms.ComboBox();
            this.buttonPlotPDP5 = new System.Windows.Forms.Button();
            this.pdNameP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdValueP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdUnitP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPDInP5 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel131 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPDIN5 = new System.Windows.Forms.Panel();
            this.labelProcessDataInP5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Name1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Value1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Name2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Value2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Name3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Value3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Name4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Value4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Name5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Value5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Name6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Value6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Name7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Value7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Name8 = new System.Windows.Forms.Label();
            this.labelProcessDataInP5Value8 = new System.Windows.Forms.Label();
            this.panelPDOutP5 = new System.Windows.Forms.Panel();
            this.label221 = new System.Windows.Forms.Label();
            this.textBoxProcessDataOutP5 = new System.Windows.Forms.TextBox();
            this.buttonSendPDOutP5 = new System.Windows.Forms.Button();
            this.label222 = new System.Windows.Forms.Label();
            this.buttonPDOutInValidP5 = new System.Windows.Forms.Button();
            this.radioButtonPDOutLowP5 = new System.Windows.Forms.RadioButton();
            this.radioButtonPDOutHighP5 = new System.Windows.Forms.RadioButton();
            this.panelLTParamsP5 = new System.Windows.Forms.Panel();
            this.label223 = new System.Windows.Forms.Label();
            this.labelLTOStateP5 = new System.Windows.Forms.Label();
            this.label224 = new System.Windows.Forms.Label();
            this.labelLTPSP5 = new System.Windows.Forms.Label();
            this.label225 = new System.Windows.Forms.Label();
            this.labelLTCTP5 = new System.Windows.Forms.Label();
            this.labelLTBP5 = new System.Windows.Forms.Label();
            this.labelLTECP5 = new System.Windows.Forms.Label();
            this.buttonLTTurnONP5 = new System.Windows.Forms.Button();
            this.buttonLTTurnOFFP5 = new System.Windows.Forms.Button();
            this.eventTimeP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventCodeP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventTypeP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventModeP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventSourceP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventInstanceP5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEventsP5 = new System.Windows.Forms.DataGridView();
            this.tabPageP6 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPortP6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel132 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeviceParametersP6 = new System.Windows.Forms.GroupBox();
            this.groupBoxDeviceConfigurationP6 = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectedDeviceStateP6 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDevicePort6 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel133 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel134 = new System.Windows.Forms.TableLayoutPanel();
            this.label226 = new System.Windows.Forms.Label();
            this.labelDPDeviceP6 = new System.Windows.Forms.Label();
            this.label227 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP6 = new System.Windows.Forms.Label();
            this.label228 = new System.Windows.Forms.Label();
            this.labelDPRevP6 = new System.Windows.Forms.Label();
            this.label229 = new System.Windows.Forms.Label();
            this.labelDPMinCTP6 = new System.Windows.Forms.Label();
            this.label230 = new System.Windows.Forms.Label();
            this.labelDPSIOP6 = new System.Windows.Forms.Label();
            this.labelDPSPDUP6 = new System.Windows.Forms.Label();
            this.labelDPDSP6 = new System.Windows.Forms.Label();
            this.buttonSelectDeviceP6 = new System.Windows.Forms.Button();
            this.tableLayoutPanel135 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDCP6 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDCOpmodeP6 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCPortCycleP6 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCInspectionLevelP6 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSActStateP6 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSDownloadEnP6 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSUploadEnP6 = new System.Windows.Forms.ComboBox();
            this.textBoxDCCycleTimeP6 = new System.Windows.Forms.TextBox();
            this.lblOPMP6 = new System.Windows.Forms.Label();
            this.label231 = new System.Windows.Forms.Label();
            this.label232 = new System.Windows.Forms.Label();
            this.label233 = new System.Windows.Forms.Label();
            this.label234 = new System.Windows.Forms.Label();
            this.label235 = new System.Windows.Forms.Label();
            this.lblCTP6 = new System.Windows.Forms.Label();
            this.panel106 = new System.Windows.Forms.Panel();
            this.buttonChangeStateP6OFF = new System.Windows.Forms.Button();
            this.buttonChangeStateP6ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP6Inactive = new System.Windows.Forms.Button();
            this.buttonChangeStateP6DI = new System.Windows.Forms.Button();
            this.buttonChangeStateP6DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP6 = new System.Windows.Forms.Button();
            this.tableLayoutPanel136 = new System.Windows.Forms.TableLayoutPanel();
            this.labelP6State = new System.Windows.Forms.Label();
            this.label236 = new System.Windows.Forms.Label();
            this.labelDSVIDP6 = new System.Windows.Forms.Label();
            this.label237 = new System.Windows.Forms.Label();
            this.labelDSDIDP6 = new System.Windows.Forms.Label();
            this.label238 = new System.Windows.Forms.Label();
            this.labelDSPIDP6 = new System.Windows.Forms.Label();
            this.label239 = new System.Windows.Forms.Label();
            this.labelDSSNP6 = new System.Windows.Forms.Label();
            this.label240 = new System.Windows.Forms.Label();
            this.labelDSVNP6 = new System.Windows.Forms.Label();
            this.label241 = new System.Windows.Forms.Label();
            this.labelDSPNP6 = new System.Windows.Forms.Label();
            this.label242 = new System.Windows.Forms.Label();
            this.labelDSCTP6 = new System.Windows.Forms.Label();
            this.label243 = new System.Windows.Forms.Label();
            this.label244 = new System.Windows.Forms.Label();
            this.labelDSOP6 = new System.Windows.Forms.Label();
            this.label245 = new System.Windows.Forms.Label();
            this.labelDSFP6 = new System.Windows.Forms.Label();
            this.tableLayoutPanelViewP6 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxParametersP6 = new System.Windows.Forms.GroupBox();
            this.panelPDP6 = new System.Windows.Forms.Panel();
            this.groupBoxEventsP6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelParamsP6 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewParametersP6 = new System.Windows.Forms.TreeView();
            this.subindexP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightsP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewParametersP6 = new System.Windows.Forms.DataGridView();
            this.panel12 = new System.Windows.Forms.Panel();
            this.buttonParameterReadP6 = new System.Windows.Forms.Button();
            this.buttonParameterWriteP6 = new System.Windows.Forms.Button();
            this.buttonDSUploadP6 = new System.Windows.Forms.Button();
            this.checkBoxParameterCustomP6 = new System.Windows.Forms.CheckBox();
            this.label246 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomIndexP6 = new System.Windows.Forms.TextBox();
            this.label247 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomSubIndexP6 = new System.Windows.Forms.TextBox();
            this.label248 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomDataP6 = new System.Windows.Forms.TextBox();
            this.richTextBoxParametersStatusP6 = new System.Windows.Forms.RichTextBox();
            this.groupBoxProcessDataP6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel137 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelPDP6 = new System.Windows.Forms.FlowLayoutPanel();
            this.label249 = new System.Windows.Forms.Label();
            this.comboBoxPDCollectionP6 = new System.Windows.Forms.ComboBox();
            this.buttonPlotPDP6 = new System.Windows.Forms.Button();
            this.pdNameP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdValueP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdUnitP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPDInP6 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel138 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPDIN6 = new System.Windows.Forms.Panel();
            this.labelProcessDataInP6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Name1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Value1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Name2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Value2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Name3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Value3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Name4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Value4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Name5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Value5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Name6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Value6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Name7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Value7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Name8 = new System.Windows.Forms.Label();
            this.labelProcessDataInP6Value8 = new System.Windows.Forms.Label();
            this.panelPDOutP6 = new System.Windows.Forms.Panel();
            this.label250 = new System.Windows.Forms.Label();
            this.textBoxProcessDataOutP6 = new System.Windows.Forms.TextBox();
            this.buttonSendPDOutP6 = new System.Windows.Forms.Button();
            this.label251 = new System.Windows.Forms.Label();
            this.buttonPDOutInValidP6 = new System.Windows.Forms.Button();
            this.radioButtonPDOutLowP6 = new System.Windows.Forms.RadioButton();
            this.radioButtonPDOutHighP6 = new System.Windows.Forms.RadioButton();
            this.panelLTParamsP6 = new System.Windows.Forms.Panel();
            this.label252 = new System.Windows.Forms.Label();
            this.labelLTOStateP6 = new System.Windows.Forms.Label();
            this.label253 = new System.Windows.Forms.Label();
            this.labelLTPSP6 = new System.Windows.Forms.Label();
            this.label254 = new System.Windows.Forms.Label();
            this.labelLTCTP6 = new System.Windows.Forms.Label();
            this.labelLTBP6 = new System.Windows.Forms.Label();
            this.labelLTECP6 = new System.Windows.Forms.Label();
            this.buttonLTTurnONP6 = new System.Windows.Forms.Button();
            this.buttonLTTurnOFFP6 = new System.Windows.Forms.Button();
            this.eventTimeP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventCodeP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventTypeP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventModeP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventSourceP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventInstanceP6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEventsP6 = new System.Windows.Forms.DataGridView();
            this.tabPageP7 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPortP7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel139 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeviceParametersP7 = new System.Windows.Forms.GroupBox();
            this.groupBoxDeviceConfigurationP7 = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectedDeviceStateP7 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDevicePort7 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel140 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel141 = new System.Windows.Forms.TableLayoutPanel();
            this.label255 = new System.Windows.Forms.Label();
            this.labelDPDeviceP7 = new System.Windows.Forms.Label();
            this.label256 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP7 = new System.Windows.Forms.Label();
            this.label257 = new System.Windows.Forms.Label();
            this.labelDPRevP7 = new System.Windows.Forms.Label();
            this.label258 = new System.Windows.Forms.Label();
            this.labelDPMinCTP7 = new System.Windows.Forms.Label();
            this.label259 = new System.Windows.Forms.Label();
            this.labelDPSIOP7 = new System.Windows.Forms.Label();
            this.labelDPSPDUP7 = new System.Windows.Forms.Label();
            this.labelDPDSP7 = new System.Windows.Forms.Label();
            this.buttonSelectDeviceP7 = new System.Windows.Forms.Button();
            this.tableLayoutPanel142 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDCP7 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDCOpmodeP7 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCPortCycleP7 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCInspectionLevelP7 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSActStateP7 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSDownloadEnP7 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSUploadEnP7 = new System.Windows.Forms.ComboBox();
            this.textBoxDCCycleTimeP7 = new System.Windows.Forms.TextBox();
            this.lblOPMP7 = new System.Windows.Forms.Label();
            this.label260 = new System.Windows.Forms.Label();
            this.label261 = new System.Windows.Forms.Label();
            this.label262 = new System.Windows.Forms.Label();
            this.label263 = new System.Windows.Forms.Label();
            this.label264 = new System.Windows.Forms.Label();
            this.lblCTP7 = new System.Windows.Forms.Label();
            this.panel107 = new System.Windows.Forms.Panel();
            this.buttonChangeStateP7OFF = new System.Windows.Forms.Button();
            this.buttonChangeStateP7ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP7Inactive = new System.Windows.Forms.Button();
            this.buttonChangeStateP7DI = new System.Windows.Forms.Button();
            this.buttonChangeStateP7DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP7 = new System.Windows.Forms.Button();
            this.tableLayoutPanel143 = new System.Windows.Forms.TableLayoutPanel();
            this.labelP7State = new System.Windows.Forms.Label();
            this.label265 = new System.Windows.Forms.Label();
            this.labelDSVIDP7 = new System.Windows.Forms.Label();
            this.label266 = new System.Windows.Forms.Label();
            this.labelDSDIDP7 = new System.Windows.Forms.Label();
            this.label267 = new System.Windows.Forms.Label();
            this.labelDSPIDP7 = new System.Windows.Forms.Label();
            this.label268 = new System.Windows.Forms.Label();
            this.labelDSSNP7 = new System.Windows.Forms.Label();
            this.label269 = new System.Windows.Forms.Label();
            this.labelDSVNP7 = new System.Windows.Forms.Label();
            this.label270 = new System.Windows.Forms.Label();
            this.labelDSPNP7 = new System.Windows.Forms.Label();
            this.label271 = new System.Windows.Forms.Label();
            this.labelDSCTP7 = new System.Windows.Forms.Label();
            this.label272 = new System.Windows.Forms.Label();
            this.label273 = new System.Windows.Forms.Label();
            this.labelDSOP7 = new System.Windows.Forms.Label();
            this.label274 = new System.Windows.Forms.Label();
            this.labelDSFP7 = new System.Windows.Forms.Label();
            this.tableLayoutPanelViewP7 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxParametersP7 = new System.Windows.Forms.GroupBox();
            this.panelPDP7 = new System.Windows.Forms.Panel();
            this.groupBoxEventsP7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelParamsP7 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewParametersP7 = new System.Windows.Forms.TreeView();
            this.subindexP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightsP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewParametersP7 = new System.Windows.Forms.DataGridView();
            this.panel13 = new System.Windows.Forms.Panel();
            this.buttonParameterReadP7 = new System.Windows.Forms.Button();
            this.buttonParameterWriteP7 = new System.Windows.Forms.Button();
            this.buttonDSUploadP7 = new System.Windows.Forms.Button();
            this.checkBoxParameterCustomP7 = new System.Windows.Forms.CheckBox();
            this.label275 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomIndexP7 = new System.Windows.Forms.TextBox();
            this.label276 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomSubIndexP7 = new System.Windows.Forms.TextBox();
            this.label277 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomDataP7 = new System.Windows.Forms.TextBox();
            this.richTextBoxParametersStatusP7 = new System.Windows.Forms.RichTextBox();
            this.groupBoxProcessDataP7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel144 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelPDP7 = new System.Windows.Forms.FlowLayoutPanel();
            this.label278 = new System.Windows.Forms.Label();
            this.comboBoxPDCollectionP7 = new System.Windows.Forms.ComboBox();
            this.buttonPlotPDP7 = new System.Windows.Forms.Button();
            this.pdNameP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdValueP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdUnitP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPDInP7 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel145 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPDIN7 = new System.Windows.Forms.Panel();
            this.labelProcessDataInP7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Name1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Value1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Name2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Value2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Name3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Value3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Name4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Value4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Name5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Value5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Name6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Value6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Name7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Value7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Name8 = new System.Windows.Forms.Label();
            this.labelProcessDataInP7Value8 = new System.Windows.Forms.Label();
            this.panelPDOutP7 = new System.Windows.Forms.Panel();
            this.label279 = new System.Windows.Forms.Label();
            this.textBoxProcessDataOutP7 = new System.Windows.Forms.TextBox();
            this.buttonSendPDOutP7 = new System.Windows.Forms.Button();
            this.label280 = new System.Windows.Forms.Label();
            this.buttonPDOutInValidP7 = new System.Windows.Forms.Button();
            this.radioButtonPDOutLowP7 = new System.Windows.Forms.RadioButton();
            this.radioButtonPDOutHighP7 = new System.Windows.Forms.RadioButton();
            this.panelLTParamsP7 = new System.Windows.Forms.Panel();
            this.label281 = new System.Windows.Forms.Label();
            this.labelLTOStateP7 = new System.Windows.Forms.Label();
            this.label282 = new System.Windows.Forms.Label();
            this.labelLTPSP7 = new System.Windows.Forms.Label();
            this.label283 = new System.Windows.Forms.Label();
            this.labelLTCTP7 = new System.Windows.Forms.Label();
            this.labelLTBP7 = new System.Windows.Forms.Label();
            this.labelLTECP7 = new System.Windows.Forms.Label();
            this.buttonLTTurnONP7 = new System.Windows.Forms.Button();
            this.buttonLTTurnOFFP7 = new System.Windows.Forms.Button();
            this.eventTimeP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventCodeP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventTypeP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventModeP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventSourceP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventInstanceP7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEventsP7 = new System.Windows.Forms.DataGridView();
            this.tabPageP8 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPortP8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel146 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeviceParametersP8 = new System.Windows.Forms.GroupBox();
            this.groupBoxDeviceConfigurationP8 = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectedDeviceStateP8 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDevicePort8 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel147 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel148 = new System.Windows.Forms.TableLayoutPanel();
            this.label284 = new System.Windows.Forms.Label();
            this.labelDPDeviceP8 = new System.Windows.Forms.Label();
            this.label285 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP8 = new System.Windows.Forms.Label();
            this.label286 = new System.Windows.Forms.Label();
            this.labelDPRevP8 = new System.Windows.Forms.Label();
            this.label287 = new System.Windows.Forms.Label();
            this.labelDPMinCTP8 = new System.Windows.Forms.Label();
            this.label288 = new System.Windows.Forms.Label();
            this.labelDPSIOP8 = new System.Windows.Forms.Label();
            this.labelDPSPDUP8 = new System.Windows.Forms.Label();
            this.labelDPDSP8 = new System.Windows.Forms.Label();
            this.buttonSelectDeviceP8 = new System.Windows.Forms.Button();
            this.tableLayoutPanel149 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDCP8 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDCOpmodeP8 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCPortCycleP8 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCInspectionLevelP8 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSActStateP8 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSDownloadEnP8 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSUploadEnP8 = new System.Windows.Forms.ComboBox();
            this.textBoxDCCycleTimeP8 = new System.Windows.Forms.TextBox();
            this.lblOPMP8 = new System.Windows.Forms.Label();
            this.label289 = new System.Windows.Forms.Label();
            this.label290 = new System.Windows.Forms.Label();
            this.label291 = new System.Windows.Forms.Label();
            this.label292 = new System.Windows.Forms.Label();
            this.label293 = new System.Windows.Forms.Label();
            this.lblCTP8 = new System.Windows.Forms.Label();
            this.panel108 = new System.Windows.Forms.Panel();
            this.buttonChangeStateP8OFF = new System.Windows.Forms.Button();
            this.buttonChangeStateP8ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP8Inactive = new System.Windows.Forms.Button();
            this.buttonChangeStateP8DI = new System.Windows.Forms.Button();
            this.buttonChangeStateP8DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP8 = new System.Windows.Forms.Button();
            this.tableLayoutPanel150 = new System.Windows.Forms.TableLayoutPanel();
            this.labelP8State = new System.Windows.Forms.Label();
            this.label294 = new System.Windows.Forms.Label();
            this.labelDSVIDP8 = new System.Windows.Forms.Label();
            this.label295 = new System.Windows.Forms.Label();
            this.labelDSDIDP8 = new System.Windows.Forms.Label();
            this.label296 = new System.Windows.Forms.Label();
            this.labelDSPIDP8 = new System.Windows.Forms.Label();
            this.label297 = new System.Windows.Forms.Label();
            this.labelDSSNP8 = new System.Windows.Forms.Label();
            this.label298 = new System.Windows.Forms.Label();
            this.labelDSVNP8 = new System.Windows.Forms.Label();
            this.label299 = new System.Windows.Forms.Label();
            this.labelDSPNP8 = new System.Windows.Forms.Label();
            this.label300 = new System.Windows.Forms.Label();
            this.labelDSCTP8 = new System.Windows.Forms.Label();
            this.label301 = new System.Windows.Forms.Label();
            this.label302 = new System.Windows.Forms.Label();
            this.labelDSOP8 = new System.Windows.Forms.Label();
            this.label303 = new System.Windows.Forms.Label();
            this.labelDSFP8 = new System.Windows.Forms.Label();
            this.tableLayoutPanelViewP8 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxParametersP8 = new System.Windows.Forms.GroupBox();
            this.panelPDP8 = new System.Windows.Forms.Panel();
            this.groupBoxEventsP8 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelParamsP8 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewParametersP8 = new System.Windows.Forms.TreeView();
            this.subindex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightsP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewParametersP8 = new System.Windows.Forms.DataGridView();
            this.panel14 = new System.Windows.Forms.Panel();
            this.buttonParameterReadP8 = new System.Windows.Forms.Button();
            this.buttonParameterWriteP8 = new System.Windows.Forms.Button();
            this.buttonDSUploadP8 = new System.Windows.Forms.Button();
            this.checkBoxParameterCustomP8 = new System.Windows.Forms.CheckBox();
            this.label304 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomIndexP8 = new System.Windows.Forms.TextBox();
            this.label305 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomSubIndexP8 = new System.Windows.Forms.TextBox();
            this.label306 = new System.Windows.Forms.Label();
            this.textBoxParameterCustomDataP8 = new System.Windows.Forms.TextBox();
            this.richTextBoxParametersStatusP8 = new System.Windows.Forms.RichTextBox();
            this.groupBoxProcessDataP8 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel151 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelPDP8 = new System.Windows.Forms.FlowLayoutPanel();
            this.label307 = new System.Windows.Forms.Label();
            this.comboBoxPDCollectionP8 = new System.Windows.Forms.ComboBox();
            this.buttonPlotPDP8 = new System.Windows.Forms.Button();
            this.pdNameP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdValueP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pdUnitP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPDInP8 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel152 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPDIN8 = new System.Windows.Forms.Panel();
            this.labelProcessDataInP8 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Name1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Value1 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Name2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Value2 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Name3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Value3 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Name4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Value4 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Name5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Value5 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Name6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Value6 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Name7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Value7 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Name8 = new System.Windows.Forms.Label();
            this.labelProcessDataInP8Value8 = new System.Windows.Forms.Label();
            this.panelPDOutP8 = new System.Windows.Forms.Panel();
            this.label308 = new System.Windows.Forms.Label();
            this.textBoxProcessDataOutP8 = new System.Windows.Forms.TextBox();
            this.buttonSendPDOutP8 = new System.Windows.Forms.Button();
            this.label309 = new System.Windows.Forms.Label();
            this.buttonPDOutInValidP8 = new System.Windows.Forms.Button();
            this.radioButtonPDOutLowP8 = new System.Windows.Forms.RadioButton();
            this.radioButtonPDOutHighP8 = new System.Windows.Forms.RadioButton();
            this.panelLTParamsP8 = new System.Windows.Forms.Panel();
            this.label310 = new System.Windows.Forms.Label();
            this.labelLTOStateP8 = new System.Windows.Forms.Label();
            this.label311 = new System.Windows.Forms.Label();
            this.labelLTPSP8 = new System.Windows.Forms.Label();
            this.label312 = new System.Windows.Forms.Label();
            this.labelLTCTP8 = new System.Windows.Forms.Label();
            this.labelLTBP8 = new System.Windows.Forms.Label();
            this.labelLTECP8 = new System.Windows.Forms.Label();
            this.buttonLTTurnONP8 = new System.Windows.Forms.Button();
            this.buttonLTTurnOFFP8 = new System.Windows.Forms.Button();
            this.eventTimeP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventCodeP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventTypeP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventModeP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventSourceP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventInstanceP8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEventsP8 = new System.Windows.Forms.DataGridView();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutMainHolder.SuspendLayout();
            this.contextMenuStripTopolgy.SuspendLayout();
            this.contextMenuStripEvents.SuspendLayout();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLTDemo)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabPageP1.SuspendLayout();
            this.tableLayoutPanelPortP1.SuspendLayout();
            this.tableLayoutPanel40.SuspendLayout();
            this.groupBoxDeviceParametersP1.SuspendLayout();
            this.groupBoxDeviceConfigurationP1.SuspendLayout();
            this.groupBoxConnectedDeviceStateP1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort1)).BeginInit();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel101.SuspendLayout();
            this.tableLayoutPanelDCP1.SuspendLayout();
            this.panel101.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelViewP1.SuspendLayout();
            this.groupBoxParametersP1.SuspendLayout();
            this.panelPDP1.SuspendLayout();
            this.groupBoxEventsP1.SuspendLayout();
            this.tableLayoutPanelParamsP1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP1)).BeginInit();
            this.panel7.SuspendLayout();
            this.groupBoxProcessDataP1.SuspendLayout();
            this.tableLayoutPanel102.SuspendLayout();
            this.flowLayoutPanelPDP1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP1)).BeginInit();
            this.tableLayoutPanel103.SuspendLayout();
            this.panelPDIN1.SuspendLayout();
            this.panelPDOutP1.SuspendLayout();
            this.panelLTParamsP1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP1)).BeginInit();
            this.tabPageP2.SuspendLayout();
            this.tableLayoutPanelPortP2.SuspendLayout();
            this.tableLayoutPanel104.SuspendLayout();
            this.groupBoxDeviceParametersP2.SuspendLayout();
            this.groupBoxDeviceConfigurationP2.SuspendLayout();
            this.groupBoxConnectedDeviceStateP2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort2)).BeginInit();
            this.tableLayoutPanel105.SuspendLayout();
            this.tableLayoutPanel106.SuspendLayout();
            this.tableLayoutPanel107.SuspendLayout();
            this.tableLayoutPanelDCP2.SuspendLayout();
            this.panel102.SuspendLayout();
            this.tableLayoutPanel108.SuspendLayout();
            this.tableLayoutPanelViewP2.SuspendLayout();
            this.groupBoxParametersP2.SuspendLayout();
            this.panelPDP2.SuspendLayout();
            this.groupBoxEventsP2.SuspendLayout();
            this.tableLayoutPanelParamsP2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP2)).BeginInit();
            this.panel8.SuspendLayout();
            this.groupBoxProcessDataP2.SuspendLayout();
            this.tableLayoutPanel109.SuspendLayout();
            this.flowLayoutPanelPDP2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP2)).BeginInit();
            this.tableLayoutPanel110.SuspendLayout();
            this.panelPDIN2.SuspendLayout();
            this.panelPDOutP2.SuspendLayout();
            this.panelLTParamsP2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP2)).BeginInit();
            this.tabPageP3.SuspendLayout();
            this.tableLayoutPanelPortP3.SuspendLayout();
            this.tableLayoutPanel111.SuspendLayout();
            this.groupBoxDeviceParametersP3.SuspendLayout();
            this.groupBoxDeviceConfigurationP3.SuspendLayout();
            this.groupBoxConnectedDeviceStateP3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort3)).BeginInit();
            this.tableLayoutPanel112.SuspendLayout();
            this.tableLayoutPanel113.SuspendLayout();
            this.tableLayoutPanel114.SuspendLayout();
            this.tableLayoutPanelDCP3.SuspendLayout();
            this.panel103.SuspendLayout();
            this.tableLayoutPanel115.SuspendLayout();
            this.tableLayoutPanelViewP3.SuspendLayout();
            this.groupBoxParametersP3.SuspendLayout();
            this.panelPDP3.SuspendLayout();
            this.groupBoxEventsP3.SuspendLayout();
            this.tableLayoutPanelParamsP3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP3)).BeginInit();
            this.panel9.SuspendLayout();
            this.groupBoxProcessDataP3.SuspendLayout();
            this.tableLayoutPanel116.SuspendLayout();
            this.flowLayoutPanelPDP3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP3)).BeginInit();
            this.tableLayoutPanel117.SuspendLayout();
            this.panelPDIN3.SuspendLayout();
            this.panelPDOutP3.SuspendLayout();
            this.panelLTParamsP3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP3)).BeginInit();
            this.tabPageP4.SuspendLayout();
            this.tableLayoutPanelPortP4.SuspendLayout();
            this.tableLayoutPanel118.SuspendLayout();
            this.groupBoxDeviceParametersP4.SuspendLayout();
            this.groupBoxDeviceConfigurationP4.SuspendLayout();
            this.groupBoxConnectedDeviceStateP4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort4)).BeginInit();
            this.tableLayoutPanel119.SuspendLayout();
            this.tableLayoutPanel120.SuspendLayout();
            this.tableLayoutPanel121.SuspendLayout();
            this.tableLayoutPanelDCP4.SuspendLayout();
            this.panel104.SuspendLayout();
            this.tableLayoutPanel122.SuspendLayout();
            this.tableLayoutPanelViewP4.SuspendLayout();
            this.groupBoxParametersP4.SuspendLayout();
            this.panelPDP4.SuspendLayout();
            this.groupBoxEventsP4.SuspendLayout();
            this.tableLayoutPanelParamsP4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP4)).BeginInit();
            this.panel10.SuspendLayout();
            this.groupBoxProcessDataP4.SuspendLayout();
            this.tableLayoutPanel123.SuspendLayout();
            this.flowLayoutPanelPDP4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP4)).BeginInit();
            this.tableLayoutPanel124.SuspendLayout();
            this.panelPDIN4.SuspendLayout();
            this.panelPDOutP4.SuspendLayout();
            this.panelLTParamsP4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP4)).BeginInit();
            this.tabPageP5.SuspendLayout();
            this.tableLayoutPanelPortP5.SuspendLayout();
            this.tableLayoutPanel125.SuspendLayout();
            this.groupBoxDeviceParametersP5.SuspendLayout();
            this.groupBoxDeviceConfigurationP5.SuspendLayout();
            this.groupBoxConnectedDeviceStateP5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort5)).BeginInit();
            this.tableLayoutPanel126.SuspendLayout();
            this.tableLayoutPanel127.SuspendLayout();
            this.tableLayoutPanel128.SuspendLayout();
            this.tableLayoutPanelDCP5.SuspendLayout();
            this.panel105.SuspendLayout();
            this.tableLayoutPanel129.SuspendLayout();
            this.tableLayoutPanelViewP5.SuspendLayout();
            this.groupBoxParametersP5.SuspendLayout();
            this.panelPDP5.SuspendLayout();
            this.groupBoxEventsP5.SuspendLayout();
            this.tableLayoutPanelParamsP5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP5)).BeginInit();
            this.panel11.SuspendLayout();
            this.groupBoxProcessDataP5.SuspendLayout();
            this.tableLayoutPanel130.SuspendLayout();
            this.flowLayoutPanelPDP5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP5)).BeginInit();
            this.tableLayoutPanel131.SuspendLayout();
            this.panelPDIN5.SuspendLayout();
            this.panelPDOutP5.SuspendLayout();
            this.panelLTParamsP5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP5)).BeginInit();
            this.tabPageP6.SuspendLayout();
            this.tableLayoutPanelPortP6.SuspendLayout();
            this.tableLayoutPanel132.SuspendLayout();
            this.groupBoxDeviceParametersP6.SuspendLayout();
            this.groupBoxDeviceConfigurationP6.SuspendLayout();
            this.groupBoxConnectedDeviceStateP6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort6)).BeginInit();
            this.tableLayoutPanel133.SuspendLayout();
            this.tableLayoutPanel134.SuspendLayout();
            this.tableLayoutPanel135.SuspendLayout();
            this.tableLayoutPanelDCP6.SuspendLayout();
            this.panel106.SuspendLayout();
            this.tableLayoutPanel136.SuspendLayout();
            this.tableLayoutPanelViewP6.SuspendLayout();
            this.groupBoxParametersP6.SuspendLayout();
            this.panelPDP6.SuspendLayout();
            this.groupBoxEventsP6.SuspendLayout();
            this.tableLayoutPanelParamsP6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP6)).BeginInit();
            this.panel12.SuspendLayout();
            this.groupBoxProcessDataP6.SuspendLayout();
            this.tableLayoutPanel137.SuspendLayout();
            this.flowLayoutPanelPDP6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP6)).BeginInit();
            this.tableLayoutPanel138.SuspendLayout();
            this.panelPDIN6.SuspendLayout();
            this.panelPDOutP6.SuspendLayout();
            this.panelLTParamsP6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP6)).BeginInit();
            this.tabPageP7.SuspendLayout();
            this.tableLayoutPanelPortP7.SuspendLayout();
            this.tableLayoutPanel139.SuspendLayout();
            this.groupBoxDeviceParametersP7.SuspendLayout();
            this.groupBoxDeviceConfigurationP7.SuspendLayout();
            this.groupBoxConnectedDeviceStateP7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort7)).BeginInit();
            this.tableLayoutPanel140.SuspendLayout();
            this.tableLayoutPanel141.SuspendLayout();
            this.tableLayoutPanel142.SuspendLayout();
            this.tableLayoutPanelDCP7.SuspendLayout();
            this.panel107.SuspendLayout();
            this.tableLayoutPanel143.SuspendLayout();
            this.tableLayoutPanelViewP7.SuspendLayout();
            this.groupBoxParametersP7.SuspendLayout();
            this.panelPDP7.SuspendLayout();
            this.groupBoxEventsP7.SuspendLayout();
            this.tableLayoutPanelParamsP7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP7)).BeginInit();
            this.panel13.SuspendLayout();
            this.groupBoxProcessDataP7.SuspendLayout();
            this.tableLayoutPanel144.SuspendLayout();
            this.flowLayoutPanelPDP7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP7)).BeginInit();
            this.tableLayoutPanel145.SuspendLayout();
            this.panelPDIN7.SuspendLayout();
            this.panelPDOutP7.SuspendLayout();
            this.panelLTParamsP7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP7)).BeginInit();
            this.tabPageP8.SuspendLayout();
            this.tableLayoutPanelPortP8.SuspendLayout();
            this.tableLayoutPanel146.SuspendLayout();
            this.groupBoxDeviceParametersP8.SuspendLayout();
            this.groupBoxDeviceConfigurationP8.SuspendLayout();
            this.groupBoxConnectedDeviceStateP8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort8)).BeginInit();
            this.tableLayoutPanel147.SuspendLayout();
            this.tableLayoutPanel148.SuspendLayout();
            this.tableLayoutPanel149.SuspendLayout();
            this.tableLayoutPanelDCP8.SuspendLayout();
            this.panel108.SuspendLayout();
            this.tableLayoutPanel150.SuspendLayout();
            this.tableLayoutPanelViewP8.SuspendLayout();
            this.groupBoxParametersP8.SuspendLayout();
            this.panelPDP8.SuspendLayout();
            this.groupBoxEventsP8.SuspendLayout();
            this.tableLayoutPanelParamsP8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP8)).BeginInit();
            this.panel14.SuspendLayout();
            this.groupBoxProcessDataP8.SuspendLayout();
            this.tableLayoutPanel151.SuspendLayout();
            this.flowLayoutPanelPDP8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP8)).BeginInit();
            this.tableLayoutPanel152.SuspendLayout();
            this.panelPDIN8.SuspendLayout();
            this.panelPDOutP8.SuspendLayout();
            this.panelLTParamsP8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP8)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.masterToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.testsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1200, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel2);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1200, 689);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1200, 714);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Click += new System.EventHandler(this.toolStripContainer1_TopToolStripPanel_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonExit,
            this.toolStripButtonConnect,
            this.toolStripButtonDisconnect,
            this.toolStripButtonSelectDevice,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(400, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMasterStatus,
            this.toolStripStatusLabelMasterInfo,
            this.toolStripStatusLabelMasterPHYEvent});
            this.statusStrip1.Location = new System.Drawing.Point(0, 738);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1200, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutMainHolder, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connection";
            // 
            // tableLayoutMainHolder
            // 
            this.tableLayoutMainHolder.ColumnCount = 2;
            this.tableLayoutMainHolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutMainHolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMainHolder.Controls.Add(this.treeViewTopology, 0, 0);
            this.tableLayoutMainHolder.Controls.Add(this.tabControl, 1, 0);
            this.tableLayoutMainHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMainHolder.Name = "tableLayoutMainHolder";
            this.tableLayoutMainHolder.RowCount = 1;
            this.tableLayoutMainHolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMainHolder.TabIndex = 1;
            // 
            // treeViewTopology
            // 
            this.treeViewTopology.ContextMenuStrip = this.contextMenuStripTopolgy;
            this.treeViewTopology.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTopology.Name = "treeViewTopology";
            treeNode1.Name = "NodeTopology";
            treeNode1.Text = "IO-Link topology";
            this.treeViewTopology.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeViewTopology.TabIndex = 0;
            this.treeViewTopology.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTopology_AfterSelect);
            // 
            // contextMenuStripTopolgy
            // 
            this.contextMenuStripTopolgy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMasterToolStripMenuItem,
            this.removeMasterToolStripMenuItem});
            this.contextMenuStripTopolgy.Name = "contextMenuStripTopolgy";
            this.contextMenuStripTopolgy.Size = new System.Drawing.Size(150, 48);
            // 
            // contextMenuStripEvents
            // 
            this.contextMenuStripEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem});
            this.contextMenuStripEvents.Name = "contextMenuStripEvents";
            this.contextMenuStripEvents.Size = new System.Drawing.Size(102, 26);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageP1);
            this.tabControl.Controls.Add(this.tabPageP2);
            this.tabControl.Controls.Add(this.tabPageP3);
            this.tabControl.Controls.Add(this.tabPageP4);
            this.tabControl.Controls.Add(this.tabPageP5);
            this.tabControl.Controls.Add(this.tabPageP6);
            this.tabControl.Controls.Add(this.tabPageP7);
            this.tabControl.Controls.Add(this.tabPageP8);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabIndex = 1;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // pictureBoxLTDemo
            // 
            this.pictureBoxLTDemo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLTDemo.Name = "pictureBoxLTDemo";
            this.pictureBoxLTDemo.Size = new System.Drawing.Size(100, 100);
            this.pictureBoxLTDemo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLTDemo.TabStop = false;
            this.pictureBoxLTDemo.Visible = false;
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // portMasterToolStripMenuItem
            // 
            this.portMasterToolStripMenuItem.Name = "portMasterToolStripMenuItem";
            this.portMasterToolStripMenuItem.Text = "1 port master";
            this.portMasterToolStripMenuItem.Click += new System.EventHandler(this.portMasterToolStripMenuItem_Click);
            // 
            // portMasterToolStripMenuItem3
            // 
            this.portMasterToolStripMenuItem3.Name = "portMasterToolStripMenuItem3";
            this.portMasterToolStripMenuItem3.Text = "2 port master";
            this.portMasterToolStripMenuItem3.Click += new System.EventHandler(this.portMasterToolStripMenuItem3_Click);
            // 
            // portMasterToolStripMenuItem1
            // 
            this.portMasterToolStripMenuItem1.Name = "portMasterToolStripMenuItem1";
            this.portMasterToolStripMenuItem1.Text = "4 port master";
            this.portMasterToolStripMenuItem1.Click += new System.EventHandler(this.portMasterToolStripMenuItem1_Click);
            // 
            // portMasterToolStripMenuItem2
            // 
            this.portMasterToolStripMenuItem2.Name = "portMasterToolStripMenuItem2";
            this.portMasterToolStripMenuItem2.Text = "OBDEREN DC2228A (8 port master)";
            this.portMasterToolStripMenuItem2.Click += new System.EventHandler(this.portMasterToolStripMenuItem2_Click);
            // 
            // maxim4PortMasterToolStripMenuItem
            // 
            this.maxim4PortMasterToolStripMenuItem.Name = "maxim4PortMasterToolStripMenuItem";
            this.maxim4PortMasterToolStripMenuItem.Text = "Maxim 4 port master";
            this.maxim4PortMasterToolStripMenuItem.Click += new System.EventHandler(this.maxim4PortMasterToolStripMenuItem_Click);
            // 
            // addMasterToolStripMenuItem1
            // 
            this.addMasterToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portMasterToolStripMenuItem,
            this.portMasterToolStripMenuItem3,
            this.portMasterToolStripMenuItem1,
            this.portMasterToolStripMenuItem2,
            this.maxim4PortMasterToolStripMenuItem});
            this.addMasterToolStripMenuItem1.Name = "addMasterToolStripMenuItem1";
            this.addMasterToolStripMenuItem1.Text = "Add master";
            // 
            // removeMasterToolStripMenuItem1
            // 
            this.removeMasterToolStripMenuItem1.Name = "removeMasterToolStripMenuItem1";
            this.removeMasterToolStripMenuItem1.Text = "Remove master";
            this.removeMasterToolStripMenuItem1.Click += new System.EventHandler(this.removeMasterToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // setNetworkAddressToolStripMenuItem
            // 
            this.setNetworkAddressToolStripMenuItem.Enabled = false;
            this.setNetworkAddressToolStripMenuItem.Name = "setNetworkAddressToolStripMenuItem";
            this.setNetworkAddressToolStripMenuItem.Text = "Set network address";
            this.setNetworkAddressToolStripMenuItem.Click += new System.EventHandler(this.setNetworkAddressToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Text = "Find master";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // checkPHYEventsToolStripMenuItem
            // 
            this.checkPHYEventsToolStripMenuItem.Name = "checkPHYEventsToolStripMenuItem";
            this.checkPHYEventsToolStripMenuItem.Text = "Master PHY events";
            this.checkPHYEventsToolStripMenuItem.Click += new System.EventHandler(this.checkPHYEventsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // firmwareUpgradeChangeToolStripMenuItem
            // 
            this.firmwareUpgradeChangeToolStripMenuItem.Name = "firmwareUpgradeChangeToolStripMenuItem";
            this.firmwareUpgradeChangeToolStripMenuItem.Text = "Master firmware upgrade";
            this.firmwareUpgradeChangeToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpgradeChangeToolStripMenuItem_Click);
            // 
            // licenseKeyManagerToolStripMenuItem
            // 
            this.licenseKeyManagerToolStripMenuItem.Name = "licenseKeyManagerToolStripMenuItem";
            this.licenseKeyManagerToolStripMenuItem.Text = "License key manager";
            this.licenseKeyManagerToolStripMenuItem.Click += new System.EventHandler(this.licenseKeyManagerToolStripMenuItem_Click);
            // 
            // masterToolStripMenuItem
            // 
            this.masterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMasterToolStripMenuItem1,
            this.removeMasterToolStripMenuItem1,
            this.toolStripSeparator1,
            this.setNetworkAddressToolStripMenuItem,
            this.findToolStripMenuItem,
            this.checkPHYEventsToolStripMenuItem,
            this.toolStripSeparator2,
            this.firmwareUpgradeChangeToolStripMenuItem,
            this.licenseKeyManagerToolStripMenuItem});
            this.masterToolStripMenuItem.Name = "masterToolStripMenuItem";
            this.masterToolStripMenuItem.Text = "Master";
            // 
            // upgradeDeviceFirmwareToolStripMenuItem
            // 
            this.upgradeDeviceFirmwareToolStripMenuItem.Enabled = false;
            this.upgradeDeviceFirmwareToolStripMenuItem.Name = "upgradeDeviceFirmwareToolStripMenuItem";
            this.upgradeDeviceFirmwareToolStripMenuItem.Text = "Upgrade device firmware";
            this.upgradeDeviceFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeDeviceFirmwareToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upgradeDeviceFirmwareToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // showTopologyToolStripMenuItem
            // 
            this.showTopologyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showTopologyToolStripMenuItem.Checked = true;
            this.showTopologyToolStripMenuItem.Name = "showTopologyToolStripMenuItem";
            this.showTopologyToolStripMenuItem.Text = "Topology";
            this.showTopologyToolStripMenuItem.Click += new System.EventHandler(this.showTopologyToolStripMenuItem_Click);
            // 
            // parametersToolStripMenuItem
            // 
            this.parametersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.parametersToolStripMenuItem.Checked = true;
            this.parametersToolStripMenuItem.Name = "parametersToolStripMenuItem";
            this.parametersToolStripMenuItem.Text = "Parameters";
            this.parametersToolStripMenuItem.Click += new System.EventHandler(this.parametersToolStripMenuItem_Click);
            // 
            // processDataToolStripMenuItem
            // 
            this.processDataToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.processDataToolStripMenuItem.Checked = true;
            this.processDataToolStripMenuItem.Name = "processDataToolStripMenuItem";
            this.processDataToolStripMenuItem.Text = "Process data";
            this.processDataToolStripMenuItem.Click += new System.EventHandler(this.processDataToolStripMenuItem_Click);
            // 
            // eventsToolStripMenuItem
            // 
            this.eventsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.eventsToolStripMenuItem.Checked = true;
            this.eventsToolStripMenuItem.Name = "eventsToolStripMenuItem";
            this.eventsToolStripMenuItem.Text = "Events";
            this.eventsToolStripMenuItem.Click += new System.EventHandler(this.eventsToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showTopologyToolStripMenuItem,
            this.parametersToolStripMenuItem,
            this.processDataToolStripMenuItem,
            this.eventsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "View";
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Text = "Start all ports";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // stopAllToolStripMenuItem
            // 
            this.stopAllToolStripMenuItem.Name = "stopAllToolStripMenuItem";
            this.stopAllToolStripMenuItem.Text = "Stop all ports";
            this.stopAllToolStripMenuItem.Click += new System.EventHandler(this.stopAllToolStripMenuItem_Click);
            // 
            // testsToolStripMenuItem
            // 
            this.testsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem,
            this.stopAllToolStripMenuItem});
            this.testsToolStripMenuItem.Name = "testsToolStripMenuItem";
            this.testsToolStripMenuItem.Text = "Test";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // lT8PortMasterToolStripMenuItem
            // 
            this.lT8PortMasterToolStripMenuItem.Name = "lT8PortMasterToolStripMenuItem";
            this.lT8PortMasterToolStripMenuItem.Text = "1 port master";
            this.lT8PortMasterToolStripMenuItem.Click += new System.EventHandler(this.lT8PortMasterToolStripMenuItem_Click);
            // 
            // solvoTra1PMasterToolStripMenuItem
            // 
            this.solvoTra1PMasterToolStripMenuItem.Name = "solvoTra1PMasterToolStripMenuItem";
            this.solvoTra1PMasterToolStripMenuItem.Text = "4 port master";
            this.solvoTra1PMasterToolStripMenuItem.Click += new System.EventHandler(this.solvoTra1PMasterToolStripMenuItem_Click);
            // 
            // sT4PortMasterToolStripMenuItem
            // 
            this.sT4PortMasterToolStripMenuItem.Name = "sT4PortMasterToolStripMenuItem";
            this.sT4PortMasterToolStripMenuItem.Text = "OBDEREN DC2228A (8 port master)";
            this.sT4PortMasterToolStripMenuItem.Click += new System.EventHandler(this.sT4PortMasterToolStripMenuItem_Click);
            // 
            // addMasterToolStripMenuItem
            // 
            this.addMasterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lT8PortMasterToolStripMenuItem,
            this.solvoTra1PMasterToolStripMenuItem,
            this.sT4PortMasterToolStripMenuItem});
            this.addMasterToolStripMenuItem.Name = "addMasterToolStripMenuItem";
            this.addMasterToolStripMenuItem.Text = "Add master";
            // 
            // removeMasterToolStripMenuItem
            // 
            this.removeMasterToolStripMenuItem.Name = "removeMasterToolStripMenuItem";
            this.removeMasterToolStripMenuItem.Text = "Remove master";
            this.removeMasterToolStripMenuItem.Click += new System.EventHandler(this.removeMasterToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Text = "Exit";
            this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // toolStripButtonConnect
            // 
            this.toolStripButtonConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonConnect.Name = "toolStripButtonConnect";
            this.toolStripButtonConnect.Text = "Connect";
            this.toolStripButtonConnect.Click += new System.EventHandler(this.toolStripButtonConnect_Click);
            // 
            // toolStripButtonDisconnect
            // 
            this.toolStripButtonDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDisconnect.Enabled = false;
            this.toolStripButtonDisconnect.Name = "toolStripButtonDisconnect";
            this.toolStripButtonDisconnect.Text = "Disconnect";
            this.toolStripButtonDisconnect.Click += new System.EventHandler(this.toolStripButtonDisconnect_Click);
            // 
            // toolStripButtonSelectDevice
            // 
            this.toolStripButtonSelectDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSelectDevice.Name = "toolStripButtonSelectDevice";
            this.toolStripButtonSelectDevice.Text = "Select device (port 1)";
            this.toolStripButtonSelectDevice.Click += new System.EventHandler(this.toolStripButtonSelectDevice_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Connection settings";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripStatusLabelMasterStatus
            // 
            this.toolStripStatusLabelMasterStatus.Name = "toolStripStatusLabelMasterStatus";
            this.toolStripStatusLabelMasterStatus.Text = "Not connected";
            // 
            // toolStripStatusLabelMasterInfo
            // 
            this.toolStripStatusLabelMasterInfo.Name = "toolStripStatusLabelMasterInfo";
            this.toolStripStatusLabelMasterInfo.Spring = true;
            this.toolStripStatusLabelMasterInfo.Text = "";
            this.toolStripStatusLabelMasterInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelMasterPHYEvent
            // 
            this.toolStripStatusLabelMasterPHYEvent.IsLink = true;
            this.toolStripStatusLabelMasterPHYEvent.Name = "toolStripStatusLabelMasterPHYEvent";
            this.toolStripStatusLabelMasterPHYEvent.Text = "New master PHY events";
            this.toolStripStatusLabelMasterPHYEvent.Visible = false;
            this.toolStripStatusLabelMasterPHYEvent.Click += new System.EventHandler(this.checkPHYEventsToolStripMenuItem_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxCommPort, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.textBoxIPAddress, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.textBoxIPPort, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxAardvarkPort, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 1, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Interface:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "IP address:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "IP port:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Aardvark port:";
            // 
            // comboBoxCommPort
            // 
            this.comboBoxCommPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommPort.FormattingEnabled = true;
            this.comboBoxCommPort.Name = "comboBoxCommPort";
            this.comboBoxCommPort.Size = new System.Drawing.Size(200, 21);
            this.comboBoxCommPort.TabIndex = 1;
            this.comboBoxCommPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommPort_SelectedIndexChanged);
            this.comboBoxCommPort.Click += new System.EventHandler(this.comboBoxCommPort_Click);
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(200, 20);
            this.textBoxIPAddress.TabIndex = 3;
            // 
            // textBoxIPPort
            // 
            this.textBoxIPPort.Name = "textBoxIPPort";
            this.textBoxIPPort.Size = new System.Drawing.Size(200, 20);
            this.textBoxIPPort.TabIndex = 5;
            // 
            // comboBoxAardvarkPort
            // 
            this.comboBoxAardvarkPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAardvarkPort.FormattingEnabled = true;
            this.comboBoxAardvarkPort.Name = "comboBoxAardvarkPort";
            this.comboBoxAardvarkPort.Size = new System.Drawing.Size(200, 21);
            this.comboBoxAardvarkPort.TabIndex = 7;
            this.comboBoxAardvarkPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxAardvarkPort_SelectedIndexChanged);
            this.comboBoxAardvarkPort.Click += new System.EventHandler(this.comboBoxAardvarkPort_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.buttonConnect);
            this.flowLayoutPanel1.Controls.Add(this.buttonDisconnect);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.TabIndex = 0;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Enabled = false;
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(75, 23);
            this.buttonDisconnect.TabIndex = 1;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // tabPageP1
            // 
            this.tabPageP1.Controls.Add(this.tableLayoutPanelPortP1);
            this.tabPageP1.Location = new System.Drawing.Point(4, 22);
            this.tabPageP1.Name = "tabPageP1";
            this.tabPageP1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageP1.Size = new System.Drawing.Size(960, 640);
            this.tabPageP1.TabIndex = 0;
            this.tabPageP1.Text = "Port 1";
            this.tabPageP1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPortP1
            // 
            this.tableLayoutPanelPortP1.ColumnCount = 2;
            this.tableLayoutPanelPortP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanelPortP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP1.Controls.Add(this.tableLayoutPanel40, 0, 0);
            this.tableLayoutPanelPortP1.Controls.Add(this.tableLayoutPanelViewP1, 1, 0);
            this.tableLayoutPanelPortP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPortP1.Name = "tableLayoutPanelPortP1";
            this.tableLayoutPanelPortP1.RowCount = 1;
            this.tableLayoutPanelPortP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP1.TabIndex = 0;
            // 
            // tableLayoutPanel40
            // 
            this.tableLayoutPanel40.AutoScroll = true;
            this.tableLayoutPanel40.ColumnCount = 1;
            this.tableLayoutPanel40.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel40.Controls.Add(this.groupBoxDeviceParametersP1, 0, 0);
            this.tableLayoutPanel40.Controls.Add(this.groupBoxDeviceConfigurationP1, 0, 1);
            this.tableLayoutPanel40.Controls.Add(this.groupBoxConnectedDeviceStateP1, 0, 2);
            this.tableLayoutPanel40.Controls.Add(this.pictureBoxDevicePort1, 0, 3);
            this.tableLayoutPanel40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel40.Name = "tableLayoutPanel40";
            this.tableLayoutPanel40.RowCount = 4;
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel40.TabIndex = 0;
            // 
            // groupBoxDeviceParametersP1
            // 
            this.groupBoxDeviceParametersP1.Controls.Add(this.tableLayoutPanel11);
            this.groupBoxDeviceParametersP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP1.Name = "groupBoxDeviceParametersP1";
            this.groupBoxDeviceParametersP1.TabIndex = 0;
            this.groupBoxDeviceParametersP1.TabStop = false;
            this.groupBoxDeviceParametersP1.Text = "Device parameters";
            // 
            // groupBoxDeviceConfigurationP1
            // 
            this.groupBoxDeviceConfigurationP1.Controls.Add(this.tableLayoutPanel101);
            this.groupBoxDeviceConfigurationP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP1.Name = "groupBoxDeviceConfigurationP1";
            this.groupBoxDeviceConfigurationP1.TabIndex = 1;
            this.groupBoxDeviceConfigurationP1.TabStop = false;
            this.groupBoxDeviceConfigurationP1.Text = "Device configuration";
            // 
            // groupBoxConnectedDeviceStateP1
            // 
            this.groupBoxConnectedDeviceStateP1.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxConnectedDeviceStateP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnectedDeviceStateP1.Name = "groupBoxConnectedDeviceStateP1";
            this.groupBoxConnectedDeviceStateP1.TabIndex = 2;
            this.groupBoxConnectedDeviceStateP1.TabStop = false;
            this.groupBoxConnectedDeviceStateP1.Text = "Connected device state";
            // 
            // pictureBoxDevicePort1
            // 
            this.pictureBoxDevicePort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDevicePort1.Name = "pictureBoxDevicePort1";
            this.pictureBoxDevicePort1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDevicePort1.TabIndex = 3;
            this.pictureBoxDevicePort1.TabStop = false;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.label35, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.labelDPDeviceP1, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.label36, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.labelDPIOLRevP1, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.label37, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.labelDPRevP1, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.label39, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.labelDPMinCTP1, 1, 3);
            this.tableLayoutPanel11.Controls.Add(this.label41, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel6, 1, 4);
            this.tableLayoutPanel11.Controls.Add(this.buttonSelectDeviceP1, 0, 5);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 6;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel11.SetColumnSpan(this.buttonSelectDeviceP1, 2);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.Controls.Add(this.labelDPSIOP1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelDPSPDUP1, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelDPDSP1, 2, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.TabIndex = 9;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Name = "label35";
            this.label35.TabIndex = 0;
            this.label35.Text = "Device:";
            // 
            // labelDPDeviceP1
            // 
            this.labelDPDeviceP1.AutoSize = true;
            this.labelDPDeviceP1.Name = "labelDPDeviceP1";
            this.labelDPDeviceP1.TabIndex = 1;
            this.labelDPDeviceP1.Text = "-";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Name = "label36";
            this.label36.TabIndex = 2;
            this.label36.Text = "IO-Link revision:";
            // 
            // labelDPIOLRevP1
            // 
            this.labelDPIOLRevP1.AutoSize = true;
            this.labelDPIOLRevP1.Name = "labelDPIOLRevP1";
            this.labelDPIOLRevP1.TabIndex = 3;
            this.labelDPIOLRevP1.Text = "-";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Name = "label37";
            this.label37.TabIndex = 4;
            this.label37.Text = "Bit rate:";
            // 
            // labelDPRevP1
            // 
            this.labelDPRevP1.AutoSize = true;
            this.labelDPRevP1.Name = "labelDPRevP1";
            this.labelDPRevP1.TabIndex = 5;
            this.labelDPRevP1.Text = "-";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Name = "label39";
            this.label39.TabIndex = 6;
            this.label39.Text = "Min cycle time:";
            // 
            // labelDPMinCTP1
            // 
            this.labelDPMinCTP1.AutoSize = true;
            this.labelDPMinCTP1.Name = "labelDPMinCTP1";
            this.labelDPMinCTP1.TabIndex = 7;
            this.labelDPMinCTP1.Text = "-";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Name = "label41";
            this.label41.TabIndex = 8;
            this.label41.Text = "SIO / ISDU / DS:";
            // 
            // labelDPSIOP1
            // 
            this.labelDPSIOP1.AutoSize = true;
            this.labelDPSIOP1.Name = "labelDPSIOP1";
            this.labelDPSIOP1.TabIndex = 0;
            this.labelDPSIOP1.Text = "-";
            // 
            // labelDPSPDUP1
            // 
            this.labelDPSPDUP1.AutoSize = true;
            this.labelDPSPDUP1.Name = "labelDPSPDUP1";
            this.labelDPSPDUP1.TabIndex = 1;
            this.labelDPSPDUP1.Text = "-";
            // 
            // labelDPDSP1
            // 
            this.labelDPDSP1.AutoSize = true;
            this.labelDPDSP1.Name = "labelDPDSP1";
            this.labelDPDSP1.TabIndex = 2;
            this.labelDPDSP1.Text = "-";
            // 
            // buttonSelectDeviceP1
            // 
            this.buttonSelectDeviceP1.Name = "buttonSelectDeviceP1";
            this.buttonSelectDeviceP1.Size = new System.Drawing.Size(230, 23);
            this.buttonSelectDeviceP1.TabIndex = 10;
            this.buttonSelectDeviceP1.Text = "Select device";
            this.buttonSelectDeviceP1.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP1.Click += new System.EventHandler(this.buttonSelectDevice_Click);
            // 
            // tableLayoutPanel101
            // 
            this.tableLayoutPanel101.ColumnCount = 1;
            this.tableLayoutPanel101.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel101.Controls.Add(this.tableLayoutPanelDCP1, 0, 0);
            this.tableLayoutPanel101.Controls.Add(this.panel101, 0, 1);
            this.tableLayoutPanel101.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel101.Name = "tableLayoutPanel101";
            this.tableLayoutPanel101.RowCount = 2;
            this.tableLayoutPanel101.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel101.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel101.TabIndex = 0;
            // 
            // tableLayoutPanelDCP1
            // 
            this.tableLayoutPanelDCP1.ColumnCount = 2;
            this.tableLayoutPanelDCP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP1.Controls.Add(this.lblOPMP1, 0, 0);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCOpmodeP1, 1, 0);
            this.tableLayoutPanelDCP1.Controls.Add(this.label92, 0, 1);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCPortCycleP1, 1, 1);
            this.tableLayoutPanelDCP1.Controls.Add(this.label87, 0, 2);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCInspectionLevelP1, 1, 2);
            this.tableLayoutPanelDCP1.Controls.Add(this.label96, 0, 3);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCDSActStateP1, 1, 3);
            this.tableLayoutPanelDCP1.Controls.Add(this.label95, 0, 4);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCDSDownloadEnP1, 1, 4);
            this.tableLayoutPanelDCP1.Controls.Add(this.label54, 0, 5);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCDSUploadEnP1, 1, 5);
            this.tableLayoutPanelDCP1.Controls.Add(this.lblCTP1, 0, 6);
            this.tableLayoutPanelDCP1.Controls.Add(this.textBoxDCCycleTimeP1, 1, 6);
            this.tableLayoutPanelDCP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDCP1.Name = "tableLayoutPanelDCP1";
            this.tableLayoutPanelDCP1.RowCount = 7;
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP1.TabIndex = 0;
            // 
            // comboBoxDCOpmodeP1
            // 
            this.comboBoxDCOpmodeP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCOpmodeP1.FormattingEnabled = true;
            this.comboBoxDCOpmodeP1.Items.AddRange(new object[] {
            "IO-Link manual (fixed mode)",
            "IO-Link autostart (scan mode)"});
            this.comboBoxDCOpmodeP1.Name = "comboBoxDCOpmodeP1";
            this.comboBoxDCOpmodeP1.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCOpmodeP1.TabIndex = 1;
            // 
            // comboBoxDCPortCycleP1
            // 
            this.comboBoxDCPortCycleP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCPortCycleP1.FormattingEnabled = true;
            this.comboBoxDCPortCycleP1.Items.AddRange(new object[] {
            "FREE RUNNING",
            "FIXED VALUE",
            "MESSAGE SYNC"});
            this.comboBoxDCPortCycleP1.Name = "comboBoxDCPortCycleP1";
            this.comboBoxDCPortCycleP1.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCPortCycleP1.TabIndex = 3;
            // 
            // comboBoxDCInspectionLevelP1
            // 
            this.comboBoxDCInspectionLevelP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCInspectionLevelP1.FormattingEnabled = true;
            this.comboBoxDCInspectionLevelP1.Items.AddRange(new object[] {
            "NO CHECK",
            "TYPE COMP",
            "IDENTICAL"});
            this.comboBoxDCInspectionLevelP1.Name = "comboBoxDCInspectionLevelP1";
            this.comboBoxDCInspectionLevelP1.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCInspectionLevelP1.TabIndex = 5;
            // 
            // comboBoxDCDSActStateP1
            // 
            this.comboBoxDCDSActStateP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSActStateP1.FormattingEnabled = true;
            this.comboBoxDCDSActStateP1.Items.AddRange(new object[] {
            "DS DISABLED",
            "DS ENABLED",
            "DS CLEARED"});
            this.comboBoxDCDSActStateP1.Name = "comboBoxDCDSActStateP1";
            this.comboBoxDCDSActStateP1.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSActStateP1.TabIndex = 7;
            // 
            // comboBoxDCDSDownloadEnP1
            // 
            this.comboBoxDCDSDownloadEnP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSDownloadEnP1.FormattingEnabled = true;
            this.comboBoxDCDSDownloadEnP1.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSDownloadEnP1.Name = "comboBoxDCDSDownloadEnP1";
            this.comboBoxDCDSDownloadEnP1.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSDownloadEnP1.TabIndex = 9;
            // 
            // comboBoxDCDSUploadEnP1
            // 
            this.comboBoxDCDSUploadEnP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSUploadEnP1.FormattingEnabled = true;
            this.comboBoxDCDSUploadEnP1.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSUploadEnP1.Name = "comboBoxDCDSUploadEnP1";
            this.comboBoxDCDSUploadEnP1.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSUploadEnP1.TabIndex = 11;
            // 
            // textBoxDCCycleTimeP1
            // 
            this.textBoxDCCycleTimeP1.Name = "textBoxDCCycleTimeP1";
            this.textBoxDCCycleTimeP1.Size = new System.Drawing.Size(120, 20);
            this.textBoxDCCycleTimeP1.TabIndex = 13;
            this.textBoxDCCycleTimeP1.Text = "-";
            // 
            // lblOPMP1
            // 
            this.lblOPMP1.AutoSize = true;
            this.lblOPMP1.Name = "lblOPMP1";
            this.lblOPMP1.TabIndex = 0;
            this.lblOPMP1.Text = "Operating mode:";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Name = "label92";
            this.label92.TabIndex = 2;
            this.label92.Text = "Port cycle:";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Name = "label87";
            this.label87.TabIndex = 4;
            this.label87.Text = "Inspection level:";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Name = "label96";
            this.label96.TabIndex = 6;
            this.label96.Text = "DS activation state:";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Name = "label95";
            this.label95.TabIndex = 8;
            this.label95.Text = "DS download enable:";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Name = "label54";
            this.label54.TabIndex = 10;
            this.label54.Text = "DS upload enable:";
            // 
            // lblCTP1
            // 
            this.lblCTP1.AutoSize = true;
            this.lblCTP1.Name = "lblCTP1";
            this.lblCTP1.TabIndex = 12;
            this.lblCTP1.Text = "Cycle time (µs):";
            // 
            // panel101
            // 
            this.panel101.Controls.Add(this.buttonChangeStateP1OFF);
            this.panel101.Controls.Add(this.buttonChangeStateP1ON);
            this.panel101.Controls.Add(this.buttonChangeStateP1Inactive);
            this.panel101.Controls.Add(this.buttonChangeStateP1DI);
            this.panel101.Controls.Add(this.buttonChangeStateP1DO);
            this.panel101.Controls.Add(this.buttonChangeStateP1);
            this.panel101.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel101.Name = "panel101";
            this.panel101.TabIndex = 1;
            // 
            // buttonChangeStateP1OFF
            // 
            this.buttonChangeStateP1OFF.Enabled = false;
            this.buttonChangeStateP1OFF.Location = new System.Drawing.Point(3, 3);
            this.buttonChangeStateP1OFF.Name = "buttonChangeStateP1OFF";
            this.buttonChangeStateP1OFF.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP1OFF.TabIndex = 0;
            this.buttonChangeStateP1OFF.Text = "Power OFF";
            this.buttonChangeStateP1OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1OFF.Click += new System.EventHandler(this.buttonChangeStateP1OFF_Click);
            // 
            // buttonChangeStateP1ON
            // 
            this.buttonChangeStateP1ON.Enabled = false;
            this.buttonChangeStateP1ON.Location = new System.Drawing.Point(122, 3);
            this.buttonChangeStateP1ON.Name = "buttonChangeStateP1ON";
            this.buttonChangeStateP1ON.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP1ON.TabIndex = 1;
            this.buttonChangeStateP1ON.Text = "Power ON";
            this.buttonChangeStateP1ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1ON.Click += new System.EventHandler(this.buttonChangeStateP1ON_Click);
            // 
            // buttonChangeStateP1Inactive
            // 
            this.buttonChangeStateP1Inactive.Enabled = false;
            this.buttonChangeStateP1Inactive.Location = new System.Drawing.Point(3, 32);
            this.buttonChangeStateP1Inactive.Name = "buttonChangeStateP1Inactive";
            this.buttonChangeStateP1Inactive.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP1Inactive.TabIndex = 2;
            this.buttonChangeStateP1Inactive.Text = "Inactive";
            this.buttonChangeStateP1Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1Inactive.Click += new System.EventHandler(this.buttonChangeStateP1Inactive_Click);
            // 
            // buttonChangeStateP1DI
            // 
            this.buttonChangeStateP1DI.Enabled = false;
            this.buttonChangeStateP1DI.Location = new System.Drawing.Point(62, 32);
            this.buttonChangeStateP1DI.Name = "buttonChangeStateP1DI";
            this.buttonChangeStateP1DI.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP1DI.TabIndex = 3;
            this.buttonChangeStateP1DI.Text = "DI";
            this.buttonChangeStateP1DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1DI.Click += new System.EventHandler(this.buttonChangeStateP1DI_Click);
            // 
            // buttonChangeStateP1DO
            // 
            this.buttonChangeStateP1DO.Enabled = false;
            this.buttonChangeStateP1DO.Location = new System.Drawing.Point(121, 32);
            this.buttonChangeStateP1DO.Name = "buttonChangeStateP1DO";
            this.buttonChangeStateP1DO.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP1DO.TabIndex = 4;
            this.buttonChangeStateP1DO.Text = "DO";
            this.buttonChangeStateP1DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1DO.Click += new System.EventHandler(this.buttonChangeStateP1DO_Click);
            // 
            // buttonChangeStateP1
            // 
            this.buttonChangeStateP1.Enabled = false;
            this.buttonChangeStateP1.Location = new System.Drawing.Point(180, 32);
            this.buttonChangeStateP1.Name = "buttonChangeStateP1";
            this.buttonChangeStateP1.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP1.TabIndex = 5;
            this.buttonChangeStateP1.Text = "IO-Link";
            this.buttonChangeStateP1.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1.Click += new System.EventHandler(this.buttonChangeState_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDSVIDP1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDSDIDP1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDSPIDP1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDSSNP1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelDSVNP1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelDSPNP1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelDSCTP1, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label22, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelP1State, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label23, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelDSOP1, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label24, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelDSFP1, 1, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // labelP1State
            // 
            this.labelP1State.AutoSize = true;
            this.labelP1State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP1State.Name = "labelP1State";
            this.labelP1State.TabIndex = 15;
            this.labelP1State.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "Vendor ID:";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // labelDSVIDP1
            // 
            this.labelDSVIDP1.AutoSize = true;
            this.labelDSVIDP1.Name = "labelDSVIDP1";
            this.labelDSVIDP1.TabIndex = 1;
            this.labelDSVIDP1.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.TabIndex = 2;
            this.label7.Text = "Device ID:";
            // 
            // labelDSDIDP1
            // 
            this.labelDSDIDP1.AutoSize = true;
            this.labelDSDIDP1.Name = "labelDSDIDP1";
            this.labelDSDIDP1.TabIndex = 3;
            this.labelDSDIDP1.Text = "-";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.TabIndex = 4;
            this.label14.Text = "Product ID:";
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // labelDSPIDP1
            // 
            this.labelDSPIDP1.AutoSize = true;
            this.labelDSPIDP1.Name = "labelDSPIDP1";
            this.labelDSPIDP1.TabIndex = 5;
            this.labelDSPIDP1.Text = "-";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.TabIndex = 6;
            this.label15.Text = "Serial number:";
            // 
            // labelDSSNP1
            // 
            this.labelDSSNP1.AutoSize = true;
            this.labelDSSNP1.Name = "labelDSSNP1";
            this.labelDSSNP1.TabIndex = 7;
            this.labelDSSNP1.Text = "-";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.TabIndex = 8;
            this.label16.Text = "Vendor name:";
            // 
            // labelDSVNP1
            // 
            this.labelDSVNP1.AutoSize = true;
            this.labelDSVNP1.Name = "labelDSVNP1";
            this.labelDSVNP1.TabIndex = 9;
            this.labelDSVNP1.Text = "-";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.TabIndex = 10;
            this.label17.Text = "Product name:";
            // 
            // labelDSPNP1
            // 
            this.labelDSPNP1.AutoSize = true;
            this.labelDSPNP1.Name = "labelDSPNP1";
            this.labelDSPNP1.TabIndex = 11;
            this.labelDSPNP1.Text = "-";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.TabIndex = 12;
            this.label19.Text = "Cycle time:";
            // 
            // labelDSCTP1
            // 
            this.labelDSCTP1.AutoSize = true;
            this.labelDSCTP1.Name = "labelDSCTP1";
            this.labelDSCTP1.TabIndex = 13;
            this.labelDSCTP1.Text = "-";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.TabIndex = 14;
            this.label22.Text = "Port state:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.TabIndex = 16;
            this.label23.Text = "Operate in IO-Link:";
            this.label23.Click += new System.EventHandler(this.label23_Click);
            // 
            // labelDSOP1
            // 
            this.labelDSOP1.AutoSize = true;
            this.labelDSOP1.Name = "labelDSOP1";
            this.labelDSOP1.TabIndex = 17;
            this.labelDSOP1.Text = "-";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.TabIndex = 18;
            this.label24.Text = "Fault:";
            // 
            // labelDSFP1
            // 
            this.labelDSFP1.AutoSize = true;
            this.labelDSFP1.Name = "labelDSFP1";
            this.labelDSFP1.TabIndex = 19;
            this.labelDSFP1.Text = "-";
            // 
            // tableLayoutPanelViewP1
            // 
            this.tableLayoutPanelViewP1.ColumnCount = 1;
            this.tableLayoutPanelViewP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelViewP1.Controls.Add(this.groupBoxParametersP1, 0, 0);
            this.tableLayoutPanelViewP1.Controls.Add(this.panelPDP1, 0, 1);
            this.tableLayoutPanelViewP1.Controls.Add(this.groupBoxEventsP1, 0, 2);
            this.tableLayoutPanelViewP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelViewP1.Name = "tableLayoutPanelViewP1";
            this.tableLayoutPanelViewP1.RowCount = 3;
            this.tableLayoutPanelViewP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanelViewP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelViewP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanelViewP1.TabIndex = 1;
            // 
            // groupBoxParametersP1
            // 
            this.groupBoxParametersP1.Controls.Add(this.tableLayoutPanelParamsP1);
            this.groupBoxParametersP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP1.Name = "groupBoxParametersP1";
            this.groupBoxParametersP1.TabIndex = 0;
            this.groupBoxParametersP1.TabStop = false;
            this.groupBoxParametersP1.Text = "Parameters";
            // 
            // panelPDP1
            // 
            this.panelPDP1.Controls.Add(this.groupBoxProcessDataP1);
            this.panelPDP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDP1.Name = "panelPDP1";
            this.panelPDP1.TabIndex = 1;
            // 
            // groupBoxEventsP1
            // 
            this.groupBoxEventsP1.Controls.Add(this.dataGridViewEventsP1);
            this.groupBoxEventsP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEventsP1.Name = "groupBoxEventsP1";
            this.groupBoxEventsP1.TabIndex = 2;
            this.groupBoxEventsP1.TabStop = false;
            this.groupBoxEventsP1.Text = "Events";
            // 
            // tableLayoutPanelParamsP1
            // 
            this.tableLayoutPanelParamsP1.ColumnCount = 2;
            this.tableLayoutPanelParamsP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelParamsP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelParamsP1.Controls.Add(this.treeViewParametersP1, 0, 0);
            this.tableLayoutPanelParamsP1.Controls.Add(this.dataGridViewParametersP1, 1, 0);
            this.tableLayoutPanelParamsP1.Controls.Add(this.panel7, 0, 1);
            this.tableLayoutPanelParamsP1.Controls.Add(this.richTextBoxParametersStatusP1, 1, 1);
            this.tableLayoutPanelParamsP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParamsP1.Name = "tableLayoutPanelParamsP1";
            this.tableLayoutPanelParamsP1.RowCount = 2;
            this.tableLayoutPanelParamsP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP1.TabIndex = 0;
            // 
            // treeViewParametersP1
            // 
            this.treeViewParametersP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewParametersP1.HideSelection = false;
            this.treeViewParametersP1.Name = "treeViewParametersP1";
            this.treeViewParametersP1.TabIndex = 0;
            this.treeViewParametersP1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewParameters_AfterSelect);
            // 
            // subindexP1
            // 
            this.subindexP1.HeaderText = "Subindex";
            this.subindexP1.Name = "subindexP1";
            this.subindexP1.ReadOnly = true;
            this.subindexP1.Width = 60;
            // 
            // nameP1
            // 
            this.nameP1.HeaderText = "Name";
            this.nameP1.Name = "nameP1";
            this.nameP1.ReadOnly = true;
            this.nameP1.Width = 150;
            // 
            // rightsP1
            // 
            this.rightsP1.HeaderText = "Rights";
            this.rightsP1.Name = "rightsP1";
            this.rightsP1.ReadOnly = true;
            this.rightsP1.Width = 45;
            // 
            // typeP1
            // 
            this.typeP1.HeaderText = "Type";
            this.typeP1.Name = "typeP1";
            this.typeP1.ReadOnly = true;
            this.typeP1.Width = 80;
            // 
            // valueP1
            // 
            this.valueP1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueP1.HeaderText = "Value";
            this.valueP1.Name = "valueP1";
            // 
            // dataGridViewParametersP1
            // 
            this.dataGridViewParametersP1.AllowUserToAddRows = false;
            this.dataGridViewParametersP1.AllowUserToDeleteRows = false;
            this.dataGridViewParametersP1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParametersP1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subindexP1,
            this.nameP1,
            this.rightsP1,
            this.typeP1,
            this.valueP1});
            this.dataGridViewParametersP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParametersP1.MultiSelect = false;
            this.dataGridViewParametersP1.Name = "dataGridViewParametersP1";
            this.dataGridViewParametersP1.RowHeadersVisible = false;
            this.dataGridViewParametersP1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewParametersP1.TabIndex = 1;
            this.dataGridViewParametersP1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParametersP1_CellEndEdit);
            this.dataGridViewParametersP1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewParametersPX_EditingControlShowing);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.buttonParameterReadP1);
            this.panel7.Controls.Add(this.buttonParameterWriteP1);
            this.panel7.Controls.Add(this.buttonDSUploadP1);
            this.panel7.Controls.Add(this.checkBoxParameterCustomP1);
            this.panel7.Controls.Add(this.label101);
            this.panel7.Controls.Add(this.textBoxParameterCustomIndexP1);
            this.panel7.Controls.Add(this.label102);
            this.panel7.Controls.Add(this.textBoxParameterCustomSubIndexP1);
            this.panel7.Controls.Add(this.label103);
            this.panel7.Controls.Add(this.textBoxParameterCustomDataP1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Name = "panel7";
            this.panel7.TabIndex = 2;
            // 
            // buttonParameterReadP1
            // 
            this.buttonParameterReadP1.Enabled = false;
            this.buttonParameterReadP1.Location = new System.Drawing.Point(3, 3);
            this.buttonParameterReadP1.Name = "buttonParameterReadP1";
            this.buttonParameterReadP1.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterReadP1.TabIndex = 0;
            this.buttonParameterReadP1.Text = "Read";
            this.buttonParameterReadP1.UseVisualStyleBackColor = true;
            this.buttonParameterReadP1.Click += new System.EventHandler(this.buttonParameterRead_Click);
            // 
            // buttonParameterWriteP1
            // 
            this.buttonParameterWriteP1.Enabled = false;
            this.buttonParameterWriteP1.Location = new System.Drawing.Point(66, 3);
            this.buttonParameterWriteP1.Name = "buttonParameterWriteP1";
            this.buttonParameterWriteP1.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterWriteP1.TabIndex = 1;
            this.buttonParameterWriteP1.Text = "Write";
            this.buttonParameterWriteP1.UseVisualStyleBackColor = true;
            this.buttonParameterWriteP1.Click += new System.EventHandler(this.buttonParameterWriteP1_Click);
            // 
            // buttonDSUploadP1
            // 
            this.buttonDSUploadP1.Enabled = false;
            this.buttonDSUploadP1.Location = new System.Drawing.Point(129, 3);
            this.buttonDSUploadP1.Name = "buttonDSUploadP1";
            this.buttonDSUploadP1.Size = new System.Drawing.Size(75, 23);
            this.buttonDSUploadP1.TabIndex = 2;
            this.buttonDSUploadP1.Text = "DS upload";
            this.buttonDSUploadP1.UseVisualStyleBackColor = true;
            this.buttonDSUploadP1.Click += new System.EventHandler(this.buttonDSUploadP1_Click);
            // 
            // checkBoxParameterCustomP1
            // 
            this.checkBoxParameterCustomP1.AutoSize = true;
            this.checkBoxParameterCustomP1.Location = new System.Drawing.Point(3, 34);
            this.checkBoxParameterCustomP1.Name = "checkBoxParameterCustomP1";
            this.checkBoxParameterCustomP1.TabIndex = 3;
            this.checkBoxParameterCustomP1.Text = "Custom index";
            this.checkBoxParameterCustomP1.UseVisualStyleBackColor = true;
            this.checkBoxParameterCustomP1.CheckedChanged += new System.EventHandler(this.checkBoxParameterCustomP1_CheckedChanged);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(3, 61);
            this.label101.Name = "label101";
            this.label101.TabIndex = 4;
            this.label101.Text = "Index:";
            // 
            // textBoxParameterCustomIndexP1
            // 
            this.textBoxParameterCustomIndexP1.Location = new System.Drawing.Point(70, 58);
            this.textBoxParameterCustomIndexP1.Name = "textBoxParameterCustomIndexP1";
            this.textBoxParameterCustomIndexP1.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomIndexP1.TabIndex = 5;
            this.textBoxParameterCustomIndexP1.Text = "0";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(3, 85);
            this.label102.Name = "label102";
            this.label102.TabIndex = 6;
            this.label102.Text = "Subindex:";
            // 
            // textBoxParameterCustomSubIndexP1
            // 
            this.textBoxParameterCustomSubIndexP1.Location = new System.Drawing.Point(70, 82);
            this.textBoxParameterCustomSubIndexP1.Name = "textBoxParameterCustomSubIndexP1";
            this.textBoxParameterCustomSubIndexP1.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomSubIndexP1.TabIndex = 7;
            this.textBoxParameterCustomSubIndexP1.Text = "0";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(3, 109);
            this.label103.Name = "label103";
            this.label103.TabIndex = 8;
            this.label103.Text = "Data:";
            // 
            // textBoxParameterCustomDataP1
            // 
            this.textBoxParameterCustomDataP1.Location = new System.Drawing.Point(70, 106);
            this.textBoxParameterCustomDataP1.Name = "textBoxParameterCustomDataP1";
            this.textBoxParameterCustomDataP1.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomDataP1.TabIndex = 9;
            this.textBoxParameterCustomDataP1.Text = "";
            // 
            // richTextBoxParametersStatusP1
            // 
            this.richTextBoxParametersStatusP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP1.Name = "richTextBoxParametersStatusP1";
            this.richTextBoxParametersStatusP1.ReadOnly = true;
            this.richTextBoxParametersStatusP1.TabIndex = 3;
            this.richTextBoxParametersStatusP1.Text = "";
            // 
            // groupBoxProcessDataP1
            // 
            this.groupBoxProcessDataP1.Controls.Add(this.tableLayoutPanel102);
            this.groupBoxProcessDataP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP1.Name = "groupBoxProcessDataP1";
            this.groupBoxProcessDataP1.TabIndex = 0;
            this.groupBoxProcessDataP1.TabStop = false;
            this.groupBoxProcessDataP1.Text = "Process data";
            // 
            // tableLayoutPanel102
            // 
            this.tableLayoutPanel102.ColumnCount = 2;
            this.tableLayoutPanel102.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel102.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel102.Controls.Add(this.flowLayoutPanelPDP1, 0, 0);
            this.tableLayoutPanel102.Controls.Add(this.dataGridViewPDInP1, 0, 1);
            this.tableLayoutPanel102.Controls.Add(this.tableLayoutPanel103, 1, 1);
            this.tableLayoutPanel102.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel102.Name = "tableLayoutPanel102";
            this.tableLayoutPanel102.RowCount = 2;
            this.tableLayoutPanel102.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel102.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel102.SetColumnSpan(this.flowLayoutPanelPDP1, 2);
            this.tableLayoutPanel102.TabIndex = 0;
            // 
            // flowLayoutPanelPDP1
            // 
            this.flowLayoutPanelPDP1.Controls.Add(this.label104);
            this.flowLayoutPanelPDP1.Controls.Add(this.comboBoxPDCollectionP1);
            this.flowLayoutPanelPDP1.Controls.Add(this.buttonPlotPDP1);
            this.flowLayoutPanelPDP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelPDP1.Name = "flowLayoutPanelPDP1";
            this.flowLayoutPanelPDP1.TabIndex = 0;
            // 
            // label104
            // 
            this.label104.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label104.AutoSize = true;
            this.label104.Name = "label104";
            this.label104.TabIndex = 0;
            this.label104.Text = "Process data collection:";
            // 
            // comboBoxPDCollectionP1
            // 
            this.comboBoxPDCollectionP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPDCollectionP1.FormattingEnabled = true;
            this.comboBoxPDCollectionP1.Name = "comboBoxPDCollectionP1";
            this.comboBoxPDCollectionP1.Size = new System.Drawing.Size(250, 21);
            this.comboBoxPDCollectionP1.TabIndex = 1;
            this.comboBoxPDCollectionP1.SelectedIndexChanged += new System.EventHandler(this.comboBoxPDCollection_SelectedIndexChanged);
            // 
            // buttonPlotPDP1
            // 
            this.buttonPlotPDP1.Enabled = false;
            this.buttonPlotPDP1.Name = "buttonPlotPDP1";
            this.buttonPlotPDP1.Size = new System.Drawing.Size(75, 23);
            this.buttonPlotPDP1.TabIndex = 2;
            this.buttonPlotPDP1.Text = "Plot";
            this.buttonPlotPDP1.UseVisualStyleBackColor = true;
            this.buttonPlotPDP1.Click += new System.EventHandler(this.button6_Click_1);
            // 
            // pdNameP1
            // 
            this.pdNameP1.HeaderText = "Name";
            this.pdNameP1.Name = "pdNameP1";
            this.pdNameP1.ReadOnly = true;
            this.pdNameP1.Width = 150;
            // 
            // pdValueP1
            // 
            this.pdValueP1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pdValueP1.HeaderText = "Value";
            this.pdValueP1.Name = "pdValueP1";
            // 
            // pdUnitP1
            // 
            this.pdUnitP1.HeaderText = "Unit";
            this.pdUnitP1.Name = "pdUnitP1";
            this.pdUnitP1.ReadOnly = true;
            this.pdUnitP1.Width = 60;
            // 
            // dataGridViewPDInP1
            // 
            this.dataGridViewPDInP1.AllowUserToAddRows = false;
            this.dataGridViewPDInP1.AllowUserToDeleteRows = false;
            this.dataGridViewPDInP1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPDInP1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pdNameP1,
            this.pdValueP1,
            this.pdUnitP1});
            this.dataGridViewPDInP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPDInP1.Name = "dataGridViewPDInP1";
            this.dataGridViewPDInP1.RowHeadersVisible = false;
            this.dataGridViewPDInP1.TabIndex = 1;
            this.dataGridViewPDInP1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPDInP1_CellEndEdit);
            // 
            // tableLayoutPanel103
            // 
            this.tableLayoutPanel103.ColumnCount = 1;
            this.tableLayoutPanel103.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel103.Controls.Add(this.panelPDIN1, 0, 0);
            this.tableLayoutPanel103.Controls.Add(this.panelPDOutP1, 0, 1);
            this.tableLayoutPanel103.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel103.Name = "tableLayoutPanel103";
            this.tableLayoutPanel103.RowCount = 2;
            this.tableLayoutPanel103.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel103.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel103.TabIndex = 2;
            // 
            // panelPDIN1
            // 
            this.panelPDIN1.AutoScroll = true;
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Name1);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Value1);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Name2);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Value2);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Name3);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Value3);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Name4);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Value4);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Name5);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Value5);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Name6);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Value6);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Name7);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Value7);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Name8);
            this.panelPDIN1.Controls.Add(this.labelProcessDataInP1Value8);
            this.panelPDIN1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDIN1.Name = "panelPDIN1";
            this.panelPDIN1.Size = new System.Drawing.Size(420, 150);
            this.panelPDIN1.TabIndex = 0;
            // 
            // labelProcessDataInP1
            // 
            this.labelProcessDataInP1.AutoSize = true;
            this.labelProcessDataInP1.Location = new System.Drawing.Point(3, 3);
            this.labelProcessDataInP1.Name = "labelProcessDataInP1";
            this.labelProcessDataInP1.TabIndex = 0;
            this.labelProcessDataInP1.Text = "-";
            // 
            // labelProcessDataInP1Name1
            // 
            this.labelProcessDataInP1Name1.AutoSize = true;
            this.labelProcessDataInP1Name1.Location = new System.Drawing.Point(3, 24);
            this.labelProcessDataInP1Name1.Name = "labelProcessDataInP1Name1";
            this.labelProcessDataInP1Name1.TabIndex = 1;
            this.labelProcessDataInP1Name1.Text = "";
            // 
            // labelProcessDataInP1Value1
            // 
            this.labelProcessDataInP1Value1.AutoSize = true;
            this.labelProcessDataInP1Value1.Location = new System.Drawing.Point(200, 24);
            this.labelProcessDataInP1Value1.Name = "labelProcessDataInP1Value1";
            this.labelProcessDataInP1Value1.TabIndex = 2;
            this.labelProcessDataInP1Value1.Text = "";
            // 
            // labelProcessDataInP1Name2
            // 
            this.labelProcessDataInP1Name2.AutoSize = true;
            this.labelProcessDataInP1Name2.Location = new System.Drawing.Point(3, 40);
            this.labelProcessDataInP1Name2.Name = "labelProcessDataInP1Name2";
            this.labelProcessDataInP1Name2.TabIndex = 3;
            this.labelProcessDataInP1Name2.Text = "";
            // 
            // labelProcessDataInP1Value2
            // 
            this.labelProcessDataInP1Value2.AutoSize = true;
            this.labelProcessDataInP1Value2.Location = new System.Drawing.Point(200, 40);
            this.labelProcessDataInP1Value2.Name = "labelProcessDataInP1Value2";
            this.labelProcessDataInP1Value2.TabIndex = 4;
            this.labelProcessDataInP1Value2.Text = "";
            // 
            // labelProcessDataInP1Name3
            // 
            this.labelProcessDataInP1Name3.AutoSize = true;
            this.labelProcessDataInP1Name3.Location = new System.Drawing.Point(3, 56);
            this.labelProcessDataInP1Name3.Name = "labelProcessDataInP1Name3";
            this.labelProcessDataInP1Name3.TabIndex = 5;
            this.labelProcessDataInP1Name3.Text = "";
            // 
            // labelProcessDataInP1Value3
            // 
            this.labelProcessDataInP1Value3.AutoSize = true;
            this.labelProcessDataInP1Value3.Location = new System.Drawing.Point(200, 56);
            this.labelProcessDataInP1Value3.Name = "labelProcessDataInP1Value3";
            this.labelProcessDataInP1Value3.TabIndex = 6;
            this.labelProcessDataInP1Value3.Text = "";
            // 
            // labelProcessDataInP1Name4
            // 
            this.labelProcessDataInP1Name4.AutoSize = true;
            this.labelProcessDataInP1Name4.Location = new System.Drawing.Point(3, 72);
            this.labelProcessDataInP1Name4.Name = "labelProcessDataInP1Name4";
            this.labelProcessDataInP1Name4.TabIndex = 7;
            this.labelProcessDataInP1Name4.Text = "";
            // 
            // labelProcessDataInP1Value4
            // 
            this.labelProcessDataInP1Value4.AutoSize = true;
            this.labelProcessDataInP1Value4.Location = new System.Drawing.Point(200, 72);
            this.labelProcessDataInP1Value4.Name = "labelProcessDataInP1Value4";
            this.labelProcessDataInP1Value4.TabIndex = 8;
            this.labelProcessDataInP1Value4.Text = "";
            // 
            // labelProcessDataInP1Name5
            // 
            this.labelProcessDataInP1Name5.AutoSize = true;
            this.labelProcessDataInP1Name5.Location = new System.Drawing.Point(3, 88);
            this.labelProcessDataInP1Name5.Name = "labelProcessDataInP1Name5";
            this.labelProcessDataInP1Name5.TabIndex = 9;
            this.labelProcessDataInP1Name5.Text = "";
            // 
            // labelProcessDataInP1Value5
            // 
            this.labelProcessDataInP1Value5.AutoSize = true;
            this.labelProcessDataInP1Value5.Location = new System.Drawing.Point(200, 88);
            this.labelProcessDataInP1Value5.Name = "labelProcessDataInP1Value5";
            this.labelProcessDataInP1Value5.TabIndex = 10;
            this.labelProcessDataInP1Value5.Text = "";
            // 
            // labelProcessDataInP1Name6
            // 
            this.labelProcessDataInP1Name6.AutoSize = true;
            this.labelProcessDataInP1Name6.Location = new System.Drawing.Point(3, 104);
            this.labelProcessDataInP1Name6.Name = "labelProcessDataInP1Name6";
            this.labelProcessDataInP1Name6.TabIndex = 11;
            this.labelProcessDataInP1Name6.Text = "";
            // 
            // labelProcessDataInP1Value6
            // 
            this.labelProcessDataInP1Value6.AutoSize = true;
            this.labelProcessDataInP1Value6.Location = new System.Drawing.Point(200, 104);
            this.labelProcessDataInP1Value6.Name = "labelProcessDataInP1Value6";
            this.labelProcessDataInP1Value6.TabIndex = 12;
            this.labelProcessDataInP1Value6.Text = "";
            // 
            // labelProcessDataInP1Name7
            // 
            this.labelProcessDataInP1Name7.AutoSize = true;
            this.labelProcessDataInP1Name7.Location = new System.Drawing.Point(3, 120);
            this.labelProcessDataInP1Name7.Name = "labelProcessDataInP1Name7";
            this.labelProcessDataInP1Name7.TabIndex = 13;
            this.labelProcessDataInP1Name7.Text = "";
            // 
            // labelProcessDataInP1Value7
            // 
            this.labelProcessDataInP1Value7.AutoSize = true;
            this.labelProcessDataInP1Value7.Location = new System.Drawing.Point(200, 120);
            this.labelProcessDataInP1Value7.Name = "labelProcessDataInP1Value7";
            this.labelProcessDataInP1Value7.TabIndex = 14;
            this.labelProcessDataInP1Value7.Text = "";
            // 
            // labelProcessDataInP1Name8
            // 
            this.labelProcessDataInP1Name8.AutoSize = true;
            this.labelProcessDataInP1Name8.Location = new System.Drawing.Point(3, 136);
            this.labelProcessDataInP1Name8.Name = "labelProcessDataInP1Name8";
            this.labelProcessDataInP1Name8.TabIndex = 15;
            this.labelProcessDataInP1Name8.Text = "";
            // 
            // labelProcessDataInP1Value8
            // 
            this.labelProcessDataInP1Value8.AutoSize = true;
            this.labelProcessDataInP1Value8.Location = new System.Drawing.Point(200, 136);
            this.labelProcessDataInP1Value8.Name = "labelProcessDataInP1Value8";
            this.labelProcessDataInP1Value8.TabIndex = 16;
            this.labelProcessDataInP1Value8.Text = "";
            // 
            // panelPDOutP1
            // 
            this.panelPDOutP1.Controls.Add(this.label105);
            this.panelPDOutP1.Controls.Add(this.textBoxProcessDataOutP1);
            this.panelPDOutP1.Controls.Add(this.buttonSendPDOutP1);
            this.panelPDOutP1.Controls.Add(this.label106);
            this.panelPDOutP1.Controls.Add(this.buttonPDOutInValidP1);
            this.panelPDOutP1.Controls.Add(this.radioButtonPDOutLowP1);
            this.panelPDOutP1.Controls.Add(this.radioButtonPDOutHighP1);
            this.panelPDOutP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDOutP1.Name = "panelPDOutP1";
            this.panelPDOutP1.TabIndex = 1;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(3, 6);
            this.label105.Name = "label105";
            this.label105.TabIndex = 0;
            this.label105.Text = "Process data out (hex):";
            // 
            // textBoxProcessDataOutP1
            // 
            this.textBoxProcessDataOutP1.Location = new System.Drawing.Point(130, 3);
            this.textBoxProcessDataOutP1.Name = "textBoxProcessDataOutP1";
            this.textBoxProcessDataOutP1.Size = new System.Drawing.Size(110, 20);
            this.textBoxProcessDataOutP1.TabIndex = 1;
            this.textBoxProcessDataOutP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProcessDataOutP1_KeyPress);
            // 
            // buttonSendPDOutP1
            // 
            this.buttonSendPDOutP1.Location = new System.Drawing.Point(246, 2);
            this.buttonSendPDOutP1.Name = "buttonSendPDOutP1";
            this.buttonSendPDOutP1.Size = new System.Drawing.Size(95, 23);
            this.buttonSendPDOutP1.TabIndex = 2;
            this.buttonSendPDOutP1.Text = "Send";
            this.buttonSendPDOutP1.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP1.Click += new System.EventHandler(this.buttonSendPDOutP1_Click);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(3, 33);
            this.label106.Name = "label106";
            this.label106.TabIndex = 3;
            this.label106.Text = "SIO output:";
            // 
            // buttonPDOutInValidP1
            // 
            this.buttonPDOutInValidP1.Location = new System.Drawing.Point(246, 29);
            this.buttonPDOutInValidP1.Name = "buttonPDOutInValidP1";
            this.buttonPDOutInValidP1.Size = new System.Drawing.Size(95, 23);
            this.buttonPDOutInValidP1.TabIndex = 4;
            this.buttonPDOutInValidP1.Text = "PD out invalid";
            this.buttonPDOutInValidP1.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP1.Click += new System.EventHandler(this.button7_Click);
            // 
            // radioButtonPDOutLowP1
            // 
            this.radioButtonPDOutLowP1.Checked = true;
            this.radioButtonPDOutLowP1.Location = new System.Drawing.Point(130, 31);
            this.radioButtonPDOutLowP1.Name = "radioButtonPDOutLowP1";
            this.radioButtonPDOutLowP1.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutLowP1.TabIndex = 5;
            this.radioButtonPDOutLowP1.TabStop = true;
            this.radioButtonPDOutLowP1.Text = "Low";
            this.radioButtonPDOutLowP1.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP1.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP1_CheckedChanged);
            // 
            // radioButtonPDOutHighP1
            // 
            this.radioButtonPDOutHighP1.Location = new System.Drawing.Point(200, 31);
            this.radioButtonPDOutHighP1.Name = "radioButtonPDOutHighP1";
            this.radioButtonPDOutHighP1.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutHighP1.TabIndex = 6;
            this.radioButtonPDOutHighP1.TabStop = true;
            this.radioButtonPDOutHighP1.Text = "High";
            this.radioButtonPDOutHighP1.UseVisualStyleBackColor = true;
            // 
            // panelLTParamsP1
            // 
            this.panelLTParamsP1.Controls.Add(this.label107);
            this.panelLTParamsP1.Controls.Add(this.labelLTOStateP1);
            this.panelLTParamsP1.Controls.Add(this.label108);
            this.panelLTParamsP1.Controls.Add(this.labelLTPSP1);
            this.panelLTParamsP1.Controls.Add(this.label109);
            this.panelLTParamsP1.Controls.Add(this.labelLTCTP1);
            this.panelLTParamsP1.Controls.Add(this.labelLTBP1);
            this.panelLTParamsP1.Controls.Add(this.labelLTECP1);
            this.panelLTParamsP1.Controls.Add(this.buttonLTTurnONP1);
            this.panelLTParamsP1.Controls.Add(this.buttonLTTurnOFFP1);
            this.panelLTParamsP1.Location = new System.Drawing.Point(0, 0);
            this.panelLTParamsP1.Name = "panelLTParamsP1";
            this.panelLTParamsP1.Size = new System.Drawing.Size(600, 100);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(3, 6);
            this.label107.Name = "label107";
            this.label107.TabIndex = 0;
            this.label107.Text = "Operate state:";
            // 
            // labelLTOStateP1
            // 
            this.labelLTOStateP1.AutoSize = true;
            this.labelLTOStateP1.Location = new System.Drawing.Point(100, 6);
            this.labelLTOStateP1.Name = "labelLTOStateP1";
            this.labelLTOStateP1.TabIndex = 1;
            this.labelLTOStateP1.Text = "-";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(3, 28);
            this.label108.Name = "label108";
            this.label108.TabIndex = 2;
            this.label108.Text = "Plug status:";
            // 
            // labelLTPSP1
            // 
            this.labelLTPSP1.AutoSize = true;
            this.labelLTPSP1.Location = new System.Drawing.Point(100, 28);
            this.labelLTPSP1.Name = "labelLTPSP1";
            this.labelLTPSP1.TabIndex = 3;
            this.labelLTPSP1.Text = "-";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(3, 50);
            this.label109.Name = "label109";
            this.label109.TabIndex = 4;
            this.label109.Text = "Cycle time:";
            // 
            // labelLTCTP1
            // 
            this.labelLTCTP1.AutoSize = true;
            this.labelLTCTP1.Location = new System.Drawing.Point(100, 50);
            this.labelLTCTP1.Name = "labelLTCTP1";
            this.labelLTCTP1.TabIndex = 5;
            this.labelLTCTP1.Text = "-";
            // 
            // labelLTBP1
            // 
            this.labelLTBP1.AutoSize = true;
            this.labelLTBP1.Location = new System.Drawing.Point(260, 6);
            this.labelLTBP1.Name = "labelLTBP1";
            this.labelLTBP1.TabIndex = 6;
            this.labelLTBP1.Text = "Bulb: -";
            // 
            // labelLTECP1
            // 
            this.labelLTECP1.AutoSize = true;
            this.labelLTECP1.Location = new System.Drawing.Point(260, 28);
            this.labelLTECP1.Name = "labelLTECP1";
            this.labelLTECP1.TabIndex = 7;
            this.labelLTECP1.Text = "Encoder error: -";
            // 
            // buttonLTTurnONP1
            // 
            this.buttonLTTurnONP1.Enabled = false;
            this.buttonLTTurnONP1.Location = new System.Drawing.Point(400, 3);
            this.buttonLTTurnONP1.Name = "buttonLTTurnONP1";
            this.buttonLTTurnONP1.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnONP1.TabIndex = 8;
            this.buttonLTTurnONP1.Text = "Bulb ON";
            this.buttonLTTurnONP1.UseVisualStyleBackColor = true;
            this.buttonLTTurnONP1.Click += new System.EventHandler(this.buttonLTTurnONP1_Click);
            // 
            // buttonLTTurnOFFP1
            // 
            this.buttonLTTurnOFFP1.Enabled = false;
            this.buttonLTTurnOFFP1.Location = new System.Drawing.Point(400, 32);
            this.buttonLTTurnOFFP1.Name = "buttonLTTurnOFFP1";
            this.buttonLTTurnOFFP1.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnOFFP1.TabIndex = 9;
            this.buttonLTTurnOFFP1.Text = "Bulb OFF";
            this.buttonLTTurnOFFP1.UseVisualStyleBackColor = true;
            this.buttonLTTurnOFFP1.Click += new System.EventHandler(this.buttonLTTurnOFFP1_Click);
            // 
            // eventTimeP1
            // 
            this.eventTimeP1.HeaderText = "Time";
            this.eventTimeP1.Name = "eventTimeP1";
            this.eventTimeP1.Width = 70;
            // 
            // eventCodeP1
            // 
            this.eventCodeP1.HeaderText = "Code";
            this.eventCodeP1.Name = "eventCodeP1";
            this.eventCodeP1.Width = 60;
            // 
            // eventTypeP1
            // 
            this.eventTypeP1.HeaderText = "Type";
            this.eventTypeP1.Name = "eventTypeP1";
            this.eventTypeP1.Width = 90;
            // 
            // eventModeP1
            // 
            this.eventModeP1.HeaderText = "Mode";
            this.eventModeP1.Name = "eventModeP1";
            this.eventModeP1.Width = 120;
            // 
            // eventSourceP1
            // 
            this.eventSourceP1.HeaderText = "Source";
            this.eventSourceP1.Name = "eventSourceP1";
            this.eventSourceP1.Width = 120;
            // 
            // eventInstanceP1
            // 
            this.eventInstanceP1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.eventInstanceP1.HeaderText = "Instance";
            this.eventInstanceP1.Name = "eventInstanceP1";
            // 
            // dataGridViewEventsP1
            // 
            this.dataGridViewEventsP1.AllowUserToAddRows = false;
            this.dataGridViewEventsP1.AllowUserToDeleteRows = false;
            this.dataGridViewEventsP1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEventsP1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventTimeP1,
            this.eventCodeP1,
            this.eventTypeP1,
            this.eventModeP1,
            this.eventSourceP1,
            this.eventInstanceP1});
            this.dataGridViewEventsP1.ContextMenuStrip = this.contextMenuStripEvents;
            this.dataGridViewEventsP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEventsP1.Name = "dataGridViewEventsP1";
            this.dataGridViewEventsP1.ReadOnly = true;
            this.dataGridViewEventsP1.RowHeadersVisible = false;
            this.dataGridViewEventsP1.TabIndex = 0;
            // 
            // tabPageP2
            // 
            this.tabPageP2.Controls.Add(this.tableLayoutPanelPortP2);
            this.tabPageP2.Location = new System.Drawing.Point(4, 22);
            this.tabPageP2.Name = "tabPageP2";
            this.tabPageP2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageP2.Size = new System.Drawing.Size(960, 640);
            this.tabPageP2.TabIndex = 1;
            this.tabPageP2.Text = "Port 2";
            this.tabPageP2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPortP2
            // 
            this.tableLayoutPanelPortP2.ColumnCount = 2;
            this.tableLayoutPanelPortP2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanelPortP2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP2.Controls.Add(this.tableLayoutPanel104, 0, 0);
            this.tableLayoutPanelPortP2.Controls.Add(this.tableLayoutPanelViewP2, 1, 0);
            this.tableLayoutPanelPortP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPortP2.Name = "tableLayoutPanelPortP2";
            this.tableLayoutPanelPortP2.RowCount = 1;
            this.tableLayoutPanelPortP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP2.TabIndex = 0;
            // 
            // tableLayoutPanel104
            // 
            this.tableLayoutPanel104.AutoScroll = true;
            this.tableLayoutPanel104.ColumnCount = 1;
            this.tableLayoutPanel104.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel104.Controls.Add(this.groupBoxDeviceParametersP2, 0, 0);
            this.tableLayoutPanel104.Controls.Add(this.groupBoxDeviceConfigurationP2, 0, 1);
            this.tableLayoutPanel104.Controls.Add(this.groupBoxConnectedDeviceStateP2, 0, 2);
            this.tableLayoutPanel104.Controls.Add(this.pictureBoxDevicePort2, 0, 3);
            this.tableLayoutPanel104.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel104.Name = "tableLayoutPanel104";
            this.tableLayoutPanel104.RowCount = 4;
            this.tableLayoutPanel104.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel104.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel104.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel104.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel104.TabIndex = 0;
            // 
            // groupBoxDeviceParametersP2
            // 
            this.groupBoxDeviceParametersP2.Controls.Add(this.tableLayoutPanel105);
            this.groupBoxDeviceParametersP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP2.Name = "groupBoxDeviceParametersP2";
            this.groupBoxDeviceParametersP2.TabIndex = 0;
            this.groupBoxDeviceParametersP2.TabStop = false;
            this.groupBoxDeviceParametersP2.Text = "Device parameters";
            // 
            // groupBoxDeviceConfigurationP2
            // 
            this.groupBoxDeviceConfigurationP2.Controls.Add(this.tableLayoutPanel107);
            this.groupBoxDeviceConfigurationP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP2.Name = "groupBoxDeviceConfigurationP2";
            this.groupBoxDeviceConfigurationP2.TabIndex = 1;
            this.groupBoxDeviceConfigurationP2.TabStop = false;
            this.groupBoxDeviceConfigurationP2.Text = "Device configuration";
            // 
            // groupBoxConnectedDeviceStateP2
            // 
            this.groupBoxConnectedDeviceStateP2.Controls.Add(this.tableLayoutPanel108);
            this.groupBoxConnectedDeviceStateP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnectedDeviceStateP2.Name = "groupBoxConnectedDeviceStateP2";
            this.groupBoxConnectedDeviceStateP2.TabIndex = 2;
            this.groupBoxConnectedDeviceStateP2.TabStop = false;
            this.groupBoxConnectedDeviceStateP2.Text = "Connected device state";
            // 
            // pictureBoxDevicePort2
            // 
            this.pictureBoxDevicePort2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDevicePort2.Name = "pictureBoxDevicePort2";
            this.pictureBoxDevicePort2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDevicePort2.TabIndex = 3;
            this.pictureBoxDevicePort2.TabStop = false;
            // 
            // tableLayoutPanel105
            // 
            this.tableLayoutPanel105.ColumnCount = 2;
            this.tableLayoutPanel105.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel105.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel105.Controls.Add(this.label110, 0, 0);
            this.tableLayoutPanel105.Controls.Add(this.labelDPDeviceP2, 1, 0);
            this.tableLayoutPanel105.Controls.Add(this.label111, 0, 1);
            this.tableLayoutPanel105.Controls.Add(this.labelDPIOLRevP2, 1, 1);
            this.tableLayoutPanel105.Controls.Add(this.label112, 0, 2);
            this.tableLayoutPanel105.Controls.Add(this.labelDPRevP2, 1, 2);
            this.tableLayoutPanel105.Controls.Add(this.label113, 0, 3);
            this.tableLayoutPanel105.Controls.Add(this.labelDPMinCTP2, 1, 3);
            this.tableLayoutPanel105.Controls.Add(this.label114, 0, 4);
            this.tableLayoutPanel105.Controls.Add(this.tableLayoutPanel106, 1, 4);
            this.tableLayoutPanel105.Controls.Add(this.buttonSelectDeviceP2, 0, 5);
            this.tableLayoutPanel105.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel105.Name = "tableLayoutPanel105";
            this.tableLayoutPanel105.RowCount = 6;
            this.tableLayoutPanel105.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel105.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel105.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel105.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel105.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel105.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel105.SetColumnSpan(this.buttonSelectDeviceP2, 2);
            this.tableLayoutPanel105.TabIndex = 0;
            // 
            // tableLayoutPanel106
            // 
            this.tableLayoutPanel106.ColumnCount = 3;
            this.tableLayoutPanel106.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel106.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel106.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel106.Controls.Add(this.labelDPSIOP2, 0, 0);
            this.tableLayoutPanel106.Controls.Add(this.labelDPSPDUP2, 1, 0);
            this.tableLayoutPanel106.Controls.Add(this.labelDPDSP2, 2, 0);
            this.tableLayoutPanel106.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel106.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel106.Name = "tableLayoutPanel106";
            this.tableLayoutPanel106.RowCount = 1;
            this.tableLayoutPanel106.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel106.TabIndex = 9;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Name = "label110";
            this.label110.TabIndex = 0;
            this.label110.Text = "Device:";
            // 
            // labelDPDeviceP2
            // 
            this.labelDPDeviceP2.AutoSize = true;
            this.labelDPDeviceP2.Name = "labelDPDeviceP2";
            this.labelDPDeviceP2.TabIndex = 1;
            this.labelDPDeviceP2.Text = "-";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Name = "label111";
            this.label111.TabIndex = 2;
            this.label111.Text = "IO-Link revision:";
            // 
            // labelDPIOLRevP2
            // 
            this.labelDPIOLRevP2.AutoSize = true;
            this.labelDPIOLRevP2.Name = "labelDPIOLRevP2";
            this.labelDPIOLRevP2.TabIndex = 3;
            this.labelDPIOLRevP2.Text = "-";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Name = "label112";
            this.label112.TabIndex = 4;
            this.label112.Text = "Bit rate:";
            // 
            // labelDPRevP2
            // 
            this.labelDPRevP2.AutoSize = true;
            this.labelDPRevP2.Name = "labelDPRevP2";
            this.labelDPRevP2.TabIndex = 5;
            this.labelDPRevP2.Text = "-";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Name = "label113";
            this.label113.TabIndex = 6;
            this.label113.Text = "Min cycle time:";
            // 
            // labelDPMinCTP2
            // 
            this.labelDPMinCTP2.AutoSize = true;
            this.labelDPMinCTP2.Name = "labelDPMinCTP2";
            this.labelDPMinCTP2.TabIndex = 7;
            this.labelDPMinCTP2.Text = "-";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Name = "label114";
            this.label114.TabIndex = 8;
            this.label114.Text = "SIO / ISDU / DS:";
            // 
            // labelDPSIOP2
            // 
            this.labelDPSIOP2.AutoSize = true;
            this.labelDPSIOP2.Name = "labelDPSIOP2";
            this.labelDPSIOP2.TabIndex = 0;
            this.labelDPSIOP2.Text = "-";
            // 
            // labelDPSPDUP2
            // 
            this.labelDPSPDUP2.AutoSize = true;
            this.labelDPSPDUP2.Name = "labelDPSPDUP2";
            this.labelDPSPDUP2.TabIndex = 1;
            this.labelDPSPDUP2.Text = "-";
            // 
            // labelDPDSP2
            // 
            this.labelDPDSP2.AutoSize = true;
            this.labelDPDSP2.Name = "labelDPDSP2";
            this.labelDPDSP2.TabIndex = 2;
            this.labelDPDSP2.Text = "-";
            // 
            // buttonSelectDeviceP2
            // 
            this.buttonSelectDeviceP2.Name = "buttonSelectDeviceP2";
            this.buttonSelectDeviceP2.Size = new System.Drawing.Size(230, 23);
            this.buttonSelectDeviceP2.TabIndex = 10;
            this.buttonSelectDeviceP2.Text = "Select device";
            this.buttonSelectDeviceP2.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP2.Click += new System.EventHandler(this.buttonSelectDeviceP2_Click);
            // 
            // tableLayoutPanel107
            // 
            this.tableLayoutPanel107.ColumnCount = 1;
            this.tableLayoutPanel107.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel107.Controls.Add(this.tableLayoutPanelDCP2, 0, 0);
            this.tableLayoutPanel107.Controls.Add(this.panel102, 0, 1);
            this.tableLayoutPanel107.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel107.Name = "tableLayoutPanel107";
            this.tableLayoutPanel107.RowCount = 2;
            this.tableLayoutPanel107.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel107.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel107.TabIndex = 0;
            // 
            // tableLayoutPanelDCP2
            // 
            this.tableLayoutPanelDCP2.ColumnCount = 2;
            this.tableLayoutPanelDCP2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP2.Controls.Add(this.lblOPMP2, 0, 0);
            this.tableLayoutPanelDCP2.Controls.Add(this.comboBoxDCOpmodeP2, 1, 0);
            this.tableLayoutPanelDCP2.Controls.Add(this.label115, 0, 1);
            this.tableLayoutPanelDCP2.Controls.Add(this.comboBoxDCPortCycleP2, 1, 1);
            this.tableLayoutPanelDCP2.Controls.Add(this.label116, 0, 2);
            this.tableLayoutPanelDCP2.Controls.Add(this.comboBoxDCInspectionLevelP2, 1, 2);
            this.tableLayoutPanelDCP2.Controls.Add(this.label117, 0, 3);
            this.tableLayoutPanelDCP2.Controls.Add(this.comboBoxDCDSActStateP2, 1, 3);
            this.tableLayoutPanelDCP2.Controls.Add(this.label118, 0, 4);
            this.tableLayoutPanelDCP2.Controls.Add(this.comboBoxDCDSDownloadEnP2, 1, 4);
            this.tableLayoutPanelDCP2.Controls.Add(this.label119, 0, 5);
            this.tableLayoutPanelDCP2.Controls.Add(this.comboBoxDCDSUploadEnP2, 1, 5);
            this.tableLayoutPanelDCP2.Controls.Add(this.lblCTP2, 0, 6);
            this.tableLayoutPanelDCP2.Controls.Add(this.textBoxDCCycleTimeP2, 1, 6);
            this.tableLayoutPanelDCP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDCP2.Name = "tableLayoutPanelDCP2";
            this.tableLayoutPanelDCP2.RowCount = 7;
            this.tableLayoutPanelDCP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP2.TabIndex = 0;
            // 
            // comboBoxDCOpmodeP2
            // 
            this.comboBoxDCOpmodeP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCOpmodeP2.FormattingEnabled = true;
            this.comboBoxDCOpmodeP2.Items.AddRange(new object[] {
            "IO-Link manual (fixed mode)",
            "IO-Link autostart (scan mode)"});
            this.comboBoxDCOpmodeP2.Name = "comboBoxDCOpmodeP2";
            this.comboBoxDCOpmodeP2.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCOpmodeP2.TabIndex = 1;
            // 
            // comboBoxDCPortCycleP2
            // 
            this.comboBoxDCPortCycleP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCPortCycleP2.FormattingEnabled = true;
            this.comboBoxDCPortCycleP2.Items.AddRange(new object[] {
            "FREE RUNNING",
            "FIXED VALUE",
            "MESSAGE SYNC"});
            this.comboBoxDCPortCycleP2.Name = "comboBoxDCPortCycleP2";
            this.comboBoxDCPortCycleP2.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCPortCycleP2.TabIndex = 3;
            // 
            // comboBoxDCInspectionLevelP2
            // 
            this.comboBoxDCInspectionLevelP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCInspectionLevelP2.FormattingEnabled = true;
            this.comboBoxDCInspectionLevelP2.Items.AddRange(new object[] {
            "NO CHECK",
            "TYPE COMP",
            "IDENTICAL"});
            this.comboBoxDCInspectionLevelP2.Name = "comboBoxDCInspectionLevelP2";
            this.comboBoxDCInspectionLevelP2.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCInspectionLevelP2.TabIndex = 5;
            // 
            // comboBoxDCDSActStateP2
            // 
            this.comboBoxDCDSActStateP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSActStateP2.FormattingEnabled = true;
            this.comboBoxDCDSActStateP2.Items.AddRange(new object[] {
            "DS DISABLED",
            "DS ENABLED",
            "DS CLEARED"});
            this.comboBoxDCDSActStateP2.Name = "comboBoxDCDSActStateP2";
            this.comboBoxDCDSActStateP2.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSActStateP2.TabIndex = 7;
            // 
            // comboBoxDCDSDownloadEnP2
            // 
            this.comboBoxDCDSDownloadEnP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSDownloadEnP2.FormattingEnabled = true;
            this.comboBoxDCDSDownloadEnP2.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSDownloadEnP2.Name = "comboBoxDCDSDownloadEnP2";
            this.comboBoxDCDSDownloadEnP2.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSDownloadEnP2.TabIndex = 9;
            // 
            // comboBoxDCDSUploadEnP2
            // 
            this.comboBoxDCDSUploadEnP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSUploadEnP2.FormattingEnabled = true;
            this.comboBoxDCDSUploadEnP2.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSUploadEnP2.Name = "comboBoxDCDSUploadEnP2";
            this.comboBoxDCDSUploadEnP2.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSUploadEnP2.TabIndex = 11;
            // 
            // textBoxDCCycleTimeP2
            // 
            this.textBoxDCCycleTimeP2.Name = "textBoxDCCycleTimeP2";
            this.textBoxDCCycleTimeP2.Size = new System.Drawing.Size(120, 20);
            this.textBoxDCCycleTimeP2.TabIndex = 13;
            this.textBoxDCCycleTimeP2.Text = "-";
            // 
            // lblOPMP2
            // 
            this.lblOPMP2.AutoSize = true;
            this.lblOPMP2.Name = "lblOPMP2";
            this.lblOPMP2.TabIndex = 0;
            this.lblOPMP2.Text = "Operating mode:";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Name = "label115";
            this.label115.TabIndex = 2;
            this.label115.Text = "Port cycle:";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Name = "label116";
            this.label116.TabIndex = 4;
            this.label116.Text = "Inspection level:";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Name = "label117";
            this.label117.TabIndex = 6;
            this.label117.Text = "DS activation state:";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Name = "label118";
            this.label118.TabIndex = 8;
            this.label118.Text = "DS download enable:";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Name = "label119";
            this.label119.TabIndex = 10;
            this.label119.Text = "DS upload enable:";
            // 
            // lblCTP2
            // 
            this.lblCTP2.AutoSize = true;
            this.lblCTP2.Name = "lblCTP2";
            this.lblCTP2.TabIndex = 12;
            this.lblCTP2.Text = "Cycle time (µs):";
            // 
            // panel102
            // 
            this.panel102.Controls.Add(this.buttonChangeStateP2OFF);
            this.panel102.Controls.Add(this.buttonChangeStateP2ON);
            this.panel102.Controls.Add(this.buttonChangeStateP2Inactive);
            this.panel102.Controls.Add(this.buttonChangeStateP2DI);
            this.panel102.Controls.Add(this.buttonChangeStateP2DO);
            this.panel102.Controls.Add(this.buttonChangeStateP2);
            this.panel102.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel102.Name = "panel102";
            this.panel102.TabIndex = 1;
            // 
            // buttonChangeStateP2OFF
            // 
            this.buttonChangeStateP2OFF.Enabled = false;
            this.buttonChangeStateP2OFF.Location = new System.Drawing.Point(3, 3);
            this.buttonChangeStateP2OFF.Name = "buttonChangeStateP2OFF";
            this.buttonChangeStateP2OFF.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP2OFF.TabIndex = 0;
            this.buttonChangeStateP2OFF.Text = "Power OFF";
            this.buttonChangeStateP2OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP2OFF.Click += new System.EventHandler(this.buttonChangeStateP2OFF_Click);
            // 
            // buttonChangeStateP2ON
            // 
            this.buttonChangeStateP2ON.Enabled = false;
            this.buttonChangeStateP2ON.Location = new System.Drawing.Point(122, 3);
            this.buttonChangeStateP2ON.Name = "buttonChangeStateP2ON";
            this.buttonChangeStateP2ON.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP2ON.TabIndex = 1;
            this.buttonChangeStateP2ON.Text = "Power ON";
            this.buttonChangeStateP2ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP2ON.Click += new System.EventHandler(this.buttonChangeStateP2ON_Click);
            // 
            // buttonChangeStateP2Inactive
            // 
            this.buttonChangeStateP2Inactive.Enabled = false;
            this.buttonChangeStateP2Inactive.Location = new System.Drawing.Point(3, 32);
            this.buttonChangeStateP2Inactive.Name = "buttonChangeStateP2Inactive";
            this.buttonChangeStateP2Inactive.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP2Inactive.TabIndex = 2;
            this.buttonChangeStateP2Inactive.Text = "Inactive";
            this.buttonChangeStateP2Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP2Inactive.Click += new System.EventHandler(this.buttonChangeStateP2Inactive_Click);
            // 
            // buttonChangeStateP2DI
            // 
            this.buttonChangeStateP2DI.Enabled = false;
            this.buttonChangeStateP2DI.Location = new System.Drawing.Point(62, 32);
            this.buttonChangeStateP2DI.Name = "buttonChangeStateP2DI";
            this.buttonChangeStateP2DI.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP2DI.TabIndex = 3;
            this.buttonChangeStateP2DI.Text = "DI";
            this.buttonChangeStateP2DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP2DI.Click += new System.EventHandler(this.buttonChangeStateP2DI_Click);
            // 
            // buttonChangeStateP2DO
            // 
            this.buttonChangeStateP2DO.Enabled = false;
            this.buttonChangeStateP2DO.Location = new System.Drawing.Point(121, 32);
            this.buttonChangeStateP2DO.Name = "buttonChangeStateP2DO";
            this.buttonChangeStateP2DO.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP2DO.TabIndex = 4;
            this.buttonChangeStateP2DO.Text = "DO";
            this.buttonChangeStateP2DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP2DO.Click += new System.EventHandler(this.buttonChangeStateP2DO_Click);
            // 
            // buttonChangeStateP2
            // 
            this.buttonChangeStateP2.Enabled = false;
            this.buttonChangeStateP2.Location = new System.Drawing.Point(180, 32);
            this.buttonChangeStateP2.Name = "buttonChangeStateP2";
            this.buttonChangeStateP2.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP2.TabIndex = 5;
            this.buttonChangeStateP2.Text = "IO-Link";
            this.buttonChangeStateP2.UseVisualStyleBackColor = true;
            this.buttonChangeStateP2.Click += new System.EventHandler(this.buttonChangeStateP2_Click);
            // 
            // tableLayoutPanel108
            // 
            this.tableLayoutPanel108.ColumnCount = 2;
            this.tableLayoutPanel108.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel108.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel108.Controls.Add(this.label120, 0, 0);
            this.tableLayoutPanel108.Controls.Add(this.labelDSVIDP2, 1, 0);
            this.tableLayoutPanel108.Controls.Add(this.label121, 0, 1);
            this.tableLayoutPanel108.Controls.Add(this.labelDSDIDP2, 1, 1);
            this.tableLayoutPanel108.Controls.Add(this.label122, 0, 2);
            this.tableLayoutPanel108.Controls.Add(this.labelDSPIDP2, 1, 2);
            this.tableLayoutPanel108.Controls.Add(this.label123, 0, 3);
            this.tableLayoutPanel108.Controls.Add(this.labelDSSNP2, 1, 3);
            this.tableLayoutPanel108.Controls.Add(this.label124, 0, 4);
            this.tableLayoutPanel108.Controls.Add(this.labelDSVNP2, 1, 4);
            this.tableLayoutPanel108.Controls.Add(this.label125, 0, 5);
            this.tableLayoutPanel108.Controls.Add(this.labelDSPNP2, 1, 5);
            this.tableLayoutPanel108.Controls.Add(this.label126, 0, 6);
            this.tableLayoutPanel108.Controls.Add(this.labelDSCTP2, 1, 6);
            this.tableLayoutPanel108.Controls.Add(this.label127, 0, 7);
            this.tableLayoutPanel108.Controls.Add(this.labelP2State, 1, 7);
            this.tableLayoutPanel108.Controls.Add(this.label128, 0, 8);
            this.tableLayoutPanel108.Controls.Add(this.labelDSOP2, 1, 8);
            this.tableLayoutPanel108.Controls.Add(this.label129, 0, 9);
            this.tableLayoutPanel108.Controls.Add(this.labelDSFP2, 1, 9);
            this.tableLayoutPanel108.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel108.Name = "tableLayoutPanel108";
            this.tableLayoutPanel108.RowCount = 10;
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel108.TabIndex = 0;
            // 
            // labelP2State
            // 
            this.labelP2State.AutoSize = true;
            this.labelP2State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP2State.Name = "labelP2State";
            this.labelP2State.TabIndex = 15;
            this.labelP2State.Text = "-";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Name = "label120";
            this.label120.TabIndex = 0;
            this.label120.Text = "Vendor ID:";
            // 
            // labelDSVIDP2
            // 
            this.labelDSVIDP2.AutoSize = true;
            this.labelDSVIDP2.Name = "labelDSVIDP2";
            this.labelDSVIDP2.TabIndex = 1;
            this.labelDSVIDP2.Text = "-";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Name = "label121";
            this.label121.TabIndex = 2;
            this.label121.Text = "Device ID:";
            // 
            // labelDSDIDP2
            // 
            this.labelDSDIDP2.AutoSize = true;
            this.labelDSDIDP2.Name = "labelDSDIDP2";
            this.labelDSDIDP2.TabIndex = 3;
            this.labelDSDIDP2.Text = "-";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Name = "label122";
            this.label122.TabIndex = 4;
            this.label122.Text = "Product ID:";
            // 
            // labelDSPIDP2
            // 
            this.labelDSPIDP2.AutoSize = true;
            this.labelDSPIDP2.Name = "labelDSPIDP2";
            this.labelDSPIDP2.TabIndex = 5;
            this.labelDSPIDP2.Text = "-";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Name = "label123";
            this.label123.TabIndex = 6;
            this.label123.Text = "Serial number:";
            // 
            // labelDSSNP2
            // 
            this.labelDSSNP2.AutoSize = true;
            this.labelDSSNP2.Name = "labelDSSNP2";
            this.labelDSSNP2.TabIndex = 7;
            this.labelDSSNP2.Text = "-";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Name = "label124";
            this.label124.TabIndex = 8;
            this.label124.Text = "Vendor name:";
            // 
            // labelDSVNP2
            // 
            this.labelDSVNP2.AutoSize = true;
            this.labelDSVNP2.Name = "labelDSVNP2";
            this.labelDSVNP2.TabIndex = 9;
            this.labelDSVNP2.Text = "-";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Name = "label125";
            this.label125.TabIndex = 10;
            this.label125.Text = "Product name:";
            // 
            // labelDSPNP2
            // 
            this.labelDSPNP2.AutoSize = true;
            this.labelDSPNP2.Name = "labelDSPNP2";
            this.labelDSPNP2.TabIndex = 11;
            this.labelDSPNP2.Text = "-";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Name = "label126";
            this.label126.TabIndex = 12;
            this.label126.Text = "Cycle time:";
            // 
            // labelDSCTP2
            // 
            this.labelDSCTP2.AutoSize = true;
            this.labelDSCTP2.Name = "labelDSCTP2";
            this.labelDSCTP2.TabIndex = 13;
            this.labelDSCTP2.Text = "-";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Name = "label127";
            this.label127.TabIndex = 14;
            this.label127.Text = "Port state:";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Name = "label128";
            this.label128.TabIndex = 16;
            this.label128.Text = "Operate in IO-Link:";
            // 
            // labelDSOP2
            // 
            this.labelDSOP2.AutoSize = true;
            this.labelDSOP2.Name = "labelDSOP2";
            this.labelDSOP2.TabIndex = 17;
            this.labelDSOP2.Text = "-";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Name = "label129";
            this.label129.TabIndex = 18;
            this.label129.Text = "Fault:";
            // 
            // labelDSFP2
            // 
            this.labelDSFP2.AutoSize = true;
            this.labelDSFP2.Name = "labelDSFP2";
            this.labelDSFP2.TabIndex = 19;
            this.labelDSFP2.Text = "-";
            // 
            // tableLayoutPanelViewP2
            // 
            this.tableLayoutPanelViewP2.ColumnCount = 1;
            this.tableLayoutPanelViewP2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelViewP2.Controls.Add(this.groupBoxParametersP2, 0, 0);
            this.tableLayoutPanelViewP2.Controls.Add(this.panelPDP2, 0, 1);
            this.tableLayoutPanelViewP2.Controls.Add(this.groupBoxEventsP2, 0, 2);
            this.tableLayoutPanelViewP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelViewP2.Name = "tableLayoutPanelViewP2";
            this.tableLayoutPanelViewP2.RowCount = 3;
            this.tableLayoutPanelViewP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanelViewP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelViewP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanelViewP2.TabIndex = 1;
            // 
            // groupBoxParametersP2
            // 
            this.groupBoxParametersP2.Controls.Add(this.tableLayoutPanelParamsP2);
            this.groupBoxParametersP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP2.Name = "groupBoxParametersP2";
            this.groupBoxParametersP2.TabIndex = 0;
            this.groupBoxParametersP2.TabStop = false;
            this.groupBoxParametersP2.Text = "Parameters";
            // 
            // panelPDP2
            // 
            this.panelPDP2.Controls.Add(this.groupBoxProcessDataP2);
            this.panelPDP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDP2.Name = "panelPDP2";
            this.panelPDP2.TabIndex = 1;
            // 
            // groupBoxEventsP2
            // 
            this.groupBoxEventsP2.Controls.Add(this.dataGridViewEventsP2);
            this.groupBoxEventsP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEventsP2.Name = "groupBoxEventsP2";
            this.groupBoxEventsP2.TabIndex = 2;
            this.groupBoxEventsP2.TabStop = false;
            this.groupBoxEventsP2.Text = "Events";
            // 
            // tableLayoutPanelParamsP2
            // 
            this.tableLayoutPanelParamsP2.ColumnCount = 2;
            this.tableLayoutPanelParamsP2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelParamsP2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelParamsP2.Controls.Add(this.treeViewParametersP2, 0, 0);
            this.tableLayoutPanelParamsP2.Controls.Add(this.dataGridViewParametersP2, 1, 0);
            this.tableLayoutPanelParamsP2.Controls.Add(this.panel8, 0, 1);
            this.tableLayoutPanelParamsP2.Controls.Add(this.richTextBoxParametersStatusP2, 1, 1);
            this.tableLayoutPanelParamsP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParamsP2.Name = "tableLayoutPanelParamsP2";
            this.tableLayoutPanelParamsP2.RowCount = 2;
            this.tableLayoutPanelParamsP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP2.TabIndex = 0;
            // 
            // treeViewParametersP2
            // 
            this.treeViewParametersP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewParametersP2.HideSelection = false;
            this.treeViewParametersP2.Name = "treeViewParametersP2";
            this.treeViewParametersP2.TabIndex = 0;
            this.treeViewParametersP2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewParametersP2_AfterSelect);
            // 
            // subindexP2
            // 
            this.subindexP2.HeaderText = "Subindex";
            this.subindexP2.Name = "subindexP2";
            this.subindexP2.ReadOnly = true;
            this.subindexP2.Width = 60;
            // 
            // nameP2
            // 
            this.nameP2.HeaderText = "Name";
            this.nameP2.Name = "nameP2";
            this.nameP2.ReadOnly = true;
            this.nameP2.Width = 150;
            // 
            // rightsP2
            // 
            this.rightsP2.HeaderText = "Rights";
            this.rightsP2.Name = "rightsP2";
            this.rightsP2.ReadOnly = true;
            this.rightsP2.Width = 45;
            // 
            // typeP2
            // 
            this.typeP2.HeaderText = "Type";
            this.typeP2.Name = "typeP2";
            this.typeP2.ReadOnly = true;
            this.typeP2.Width = 80;
            // 
            // valueP2
            // 
            this.valueP2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueP2.HeaderText = "Value";
            this.valueP2.Name = "valueP2";
            // 
            // dataGridViewParametersP2
            // 
            this.dataGridViewParametersP2.AllowUserToAddRows = false;
            this.dataGridViewParametersP2.AllowUserToDeleteRows = false;
            this.dataGridViewParametersP2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParametersP2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subindexP2,
            this.nameP2,
            this.rightsP2,
            this.typeP2,
            this.valueP2});
            this.dataGridViewParametersP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParametersP2.MultiSelect = false;
            this.dataGridViewParametersP2.Name = "dataGridViewParametersP2";
            this.dataGridViewParametersP2.RowHeadersVisible = false;
            this.dataGridViewParametersP2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewParametersP2.TabIndex = 1;
            this.dataGridViewParametersP2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParametersP2_CellEndEdit);
            this.dataGridViewParametersP2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewParametersPX_EditingControlShowing);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.buttonParameterReadP2);
            this.panel8.Controls.Add(this.buttonParameterWriteP2);
            this.panel8.Controls.Add(this.buttonDSUploadP2);
            this.panel8.Controls.Add(this.checkBoxParameterCustomP2);
            this.panel8.Controls.Add(this.label130);
            this.panel8.Controls.Add(this.textBoxParameterCustomIndexP2);
            this.panel8.Controls.Add(this.label131);
            this.panel8.Controls.Add(this.textBoxParameterCustomSubIndexP2);
            this.panel8.Controls.Add(this.label132);
            this.panel8.Controls.Add(this.textBoxParameterCustomDataP2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 2;
            // 
            // buttonParameterReadP2
            // 
            this.buttonParameterReadP2.Enabled = false;
            this.buttonParameterReadP2.Location = new System.Drawing.Point(3, 3);
            this.buttonParameterReadP2.Name = "buttonParameterReadP2";
            this.buttonParameterReadP2.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterReadP2.TabIndex = 0;
            this.buttonParameterReadP2.Text = "Read";
            this.buttonParameterReadP2.UseVisualStyleBackColor = true;
            this.buttonParameterReadP2.Click += new System.EventHandler(this.buttonParameterReadP2_Click);
            // 
            // buttonParameterWriteP2
            // 
            this.buttonParameterWriteP2.Enabled = false;
            this.buttonParameterWriteP2.Location = new System.Drawing.Point(66, 3);
            this.buttonParameterWriteP2.Name = "buttonParameterWriteP2";
            this.buttonParameterWriteP2.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterWriteP2.TabIndex = 1;
            this.buttonParameterWriteP2.Text = "Write";
            this.buttonParameterWriteP2.UseVisualStyleBackColor = true;
            this.buttonParameterWriteP2.Click += new System.EventHandler(this.buttonParameterWriteP2_Click);
            // 
            // buttonDSUploadP2
            // 
            this.buttonDSUploadP2.Enabled = false;
            this.buttonDSUploadP2.Location = new System.Drawing.Point(129, 3);
            this.buttonDSUploadP2.Name = "buttonDSUploadP2";
            this.buttonDSUploadP2.Size = new System.Drawing.Size(75, 23);
            this.buttonDSUploadP2.TabIndex = 2;
            this.buttonDSUploadP2.Text = "DS upload";
            this.buttonDSUploadP2.UseVisualStyleBackColor = true;
            this.buttonDSUploadP2.Click += new System.EventHandler(this.buttonDSUploadP2_Click);
            // 
            // checkBoxParameterCustomP2
            // 
            this.checkBoxParameterCustomP2.AutoSize = true;
            this.checkBoxParameterCustomP2.Location = new System.Drawing.Point(3, 34);
            this.checkBoxParameterCustomP2.Name = "checkBoxParameterCustomP2";
            this.checkBoxParameterCustomP2.TabIndex = 3;
            this.checkBoxParameterCustomP2.Text = "Custom index";
            this.checkBoxParameterCustomP2.UseVisualStyleBackColor = true;
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(3, 61);
            this.label130.Name = "label130";
            this.label130.TabIndex = 4;
            this.label130.Text = "Index:";
            // 
            // textBoxParameterCustomIndexP2
            // 
            this.textBoxParameterCustomIndexP2.Location = new System.Drawing.Point(70, 58);
            this.textBoxParameterCustomIndexP2.Name = "textBoxParameterCustomIndexP2";
            this.textBoxParameterCustomIndexP2.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomIndexP2.TabIndex = 5;
            this.textBoxParameterCustomIndexP2.Text = "0";
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(3, 85);
            this.label131.Name = "label131";
            this.label131.TabIndex = 6;
            this.label131.Text = "Subindex:";
            // 
            // textBoxParameterCustomSubIndexP2
            // 
            this.textBoxParameterCustomSubIndexP2.Location = new System.Drawing.Point(70, 82);
            this.textBoxParameterCustomSubIndexP2.Name = "textBoxParameterCustomSubIndexP2";
            this.textBoxParameterCustomSubIndexP2.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomSubIndexP2.TabIndex = 7;
            this.textBoxParameterCustomSubIndexP2.Text = "0";
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(3, 109);
            this.label132.Name = "label132";
            this.label132.TabIndex = 8;
            this.label132.Text = "Data:";
            // 
            // textBoxParameterCustomDataP2
            // 
            this.textBoxParameterCustomDataP2.Location = new System.Drawing.Point(70, 106);
            this.textBoxParameterCustomDataP2.Name = "textBoxParameterCustomDataP2";
            this.textBoxParameterCustomDataP2.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomDataP2.TabIndex = 9;
            this.textBoxParameterCustomDataP2.Text = "";
            // 
            // richTextBoxParametersStatusP2
            // 
            this.richTextBoxParametersStatusP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP2.Name = "richTextBoxParametersStatusP2";
            this.richTextBoxParametersStatusP2.ReadOnly = true;
            this.richTextBoxParametersStatusP2.TabIndex = 3;
            this.richTextBoxParametersStatusP2.Text = "";
            // 
            // groupBoxProcessDataP2
            // 
            this.groupBoxProcessDataP2.Controls.Add(this.tableLayoutPanel109);
            this.groupBoxProcessDataP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP2.Name = "groupBoxProcessDataP2";
            this.groupBoxProcessDataP2.TabIndex = 0;
            this.groupBoxProcessDataP2.TabStop = false;
            this.groupBoxProcessDataP2.Text = "Process data";
            // 
            // tableLayoutPanel109
            // 
            this.tableLayoutPanel109.ColumnCount = 2;
            this.tableLayoutPanel109.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel109.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel109.Controls.Add(this.flowLayoutPanelPDP2, 0, 0);
            this.tableLayoutPanel109.Controls.Add(this.dataGridViewPDInP2, 0, 1);
            this.tableLayoutPanel109.Controls.Add(this.tableLayoutPanel110, 1, 1);
            this.tableLayoutPanel109.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel109.Name = "tableLayoutPanel109";
            this.tableLayoutPanel109.RowCount = 2;
            this.tableLayoutPanel109.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel109.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel109.SetColumnSpan(this.flowLayoutPanelPDP2, 2);
            this.tableLayoutPanel109.TabIndex = 0;
            // 
            // flowLayoutPanelPDP2
            // 
            this.flowLayoutPanelPDP2.Controls.Add(this.label133);
            this.flowLayoutPanelPDP2.Controls.Add(this.comboBoxPDCollectionP2);
            this.flowLayoutPanelPDP2.Controls.Add(this.buttonPlotPDP2);
            this.flowLayoutPanelPDP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelPDP2.Name = "flowLayoutPanelPDP2";
            this.flowLayoutPanelPDP2.TabIndex = 0;
            // 
            // label133
            // 
            this.label133.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label133.AutoSize = true;
            this.label133.Name = "label133";
            this.label133.TabIndex = 0;
            this.label133.Text = "Process data collection:";
            // 
            // comboBoxPDCollectionP2
            // 
            this.comboBoxPDCollectionP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPDCollectionP2.FormattingEnabled = true;
            this.comboBoxPDCollectionP2.Name = "comboBoxPDCollectionP2";
            this.comboBoxPDCollectionP2.Size = new System.Drawing.Size(250, 21);
            this.comboBoxPDCollectionP2.TabIndex = 1;
            this.comboBoxPDCollectionP2.SelectedIndexChanged += new System.EventHandler(this.comboBoxPDCollectionP2_SelectedIndexChanged);
            // 
            // buttonPlotPDP2
            // 
            this.buttonPlotPDP2.Enabled = false;
            this.buttonPlotPDP2.Name = "buttonPlotPDP2";
            this.buttonPlotPDP2.Size = new System.Drawing.Size(75, 23);
            this.buttonPlotPDP2.TabIndex = 2;
            this.buttonPlotPDP2.Text = "Plot";
            this.buttonPlotPDP2.UseVisualStyleBackColor = true;
            this.buttonPlotPDP2.Click += new System.EventHandler(this.buttonPlotPDP2_Click);
            // 
            // pdNameP2
            // 
            this.pdNameP2.HeaderText = "Name";
            this.pdNameP2.Name = "pdNameP2";
            this.pdNameP2.ReadOnly = true;
            this.pdNameP2.Width = 150;
            // 
            // pdValueP2
            // 
            this.pdValueP2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pdValueP2.HeaderText = "Value";
            this.pdValueP2.Name = "pdValueP2";
            // 
            // pdUnitP2
            // 
            this.pdUnitP2.HeaderText = "Unit";
            this.pdUnitP2.Name = "pdUnitP2";
            this.pdUnitP2.ReadOnly = true;
            this.pdUnitP2.Width = 60;
            // 
            // dataGridViewPDInP2
            // 
            this.dataGridViewPDInP2.AllowUserToAddRows = false;
            this.dataGridViewPDInP2.AllowUserToDeleteRows = false;
            this.dataGridViewPDInP2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPDInP2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pdNameP2,
            this.pdValueP2,
            this.pdUnitP2});
            this.dataGridViewPDInP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPDInP2.Name = "dataGridViewPDInP2";
            this.dataGridViewPDInP2.RowHeadersVisible = false;
            this.dataGridViewPDInP2.TabIndex = 1;
            this.dataGridViewPDInP2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPDInP2_CellEndEdit);
            // 
            // tableLayoutPanel110
            // 
            this.tableLayoutPanel110.ColumnCount = 1;
            this.tableLayoutPanel110.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel110.Controls.Add(this.panelPDIN2, 0, 0);
            this.tableLayoutPanel110.Controls.Add(this.panelPDOutP2, 0, 1);
            this.tableLayoutPanel110.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel110.Name = "tableLayoutPanel110";
            this.tableLayoutPanel110.RowCount = 2;
            this.tableLayoutPanel110.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel110.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel110.TabIndex = 2;
            // 
            // panelPDIN2
            // 
            this.panelPDIN2.AutoScroll = true;
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Name1);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Value1);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Name2);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Value2);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Name3);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Value3);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Name4);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Value4);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Name5);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Value5);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Name6);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Value6);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Name7);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Value7);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Name8);
            this.panelPDIN2.Controls.Add(this.labelProcessDataInP2Value8);
            this.panelPDIN2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDIN2.Name = "panelPDIN2";
            this.panelPDIN2.Size = new System.Drawing.Size(420, 150);
            this.panelPDIN2.TabIndex = 0;
            // 
            // labelProcessDataInP2
            // 
            this.labelProcessDataInP2.AutoSize = true;
            this.labelProcessDataInP2.Location = new System.Drawing.Point(3, 3);
            this.labelProcessDataInP2.Name = "labelProcessDataInP2";
            this.labelProcessDataInP2.TabIndex = 0;
            this.labelProcessDataInP2.Text = "-";
            // 
            // labelProcessDataInP2Name1
            // 
            this.labelProcessDataInP2Name1.AutoSize = true;
            this.labelProcessDataInP2Name1.Location = new System.Drawing.Point(3, 24);
            this.labelProcessDataInP2Name1.Name = "labelProcessDataInP2Name1";
            this.labelProcessDataInP2Name1.TabIndex = 1;
            this.labelProcessDataInP2Name1.Text = "";
            // 
            // labelProcessDataInP2Value1
            // 
            this.labelProcessDataInP2Value1.AutoSize = true;
            this.labelProcessDataInP2Value1.Location = new System.Drawing.Point(200, 24);
            this.labelProcessDataInP2Value1.Name = "labelProcessDataInP2Value1";
            this.labelProcessDataInP2Value1.TabIndex = 2;
            this.labelProcessDataInP2Value1.Text = "";
            // 
            // labelProcessDataInP2Name2
            // 
            this.labelProcessDataInP2Name2.AutoSize = true;
            this.labelProcessDataInP2Name2.Location = new System.Drawing.Point(3, 40);
            this.labelProcessDataInP2Name2.Name = "labelProcessDataInP2Name2";
            this.labelProcessDataInP2Name2.TabIndex = 3;
            this.labelProcessDataInP2Name2.Text = "";
            // 
            // labelProcessDataInP2Value2
            // 
            this.labelProcessDataInP2Value2.AutoSize = true;
            this.labelProcessDataInP2Value2.Location = new System.Drawing.Point(200, 40);
            this.labelProcessDataInP2Value2.Name = "labelProcessDataInP2Value2";
            this.labelProcessDataInP2Value2.TabIndex = 4;
            this.labelProcessDataInP2Value2.Text = "";
            // 
            // labelProcessDataInP2Name3
            // 
            this.labelProcessDataInP2Name3.AutoSize = true;
            this.labelProcessDataInP2Name3.Location = new System.Drawing.Point(3, 56);
            this.labelProcessDataInP2Name3.Name = "labelProcessDataInP2Name3";
            this.labelProcessDataInP2Name3.TabIndex = 5;
            this.labelProcessDataInP2Name3.Text = "";
            // 
            // labelProcessDataInP2Value3
            // 
            this.labelProcessDataInP2Value3.AutoSize = true;
            this.labelProcessDataInP2Value3.Location = new System.Drawing.Point(200, 56);
            this.labelProcessDataInP2Value3.Name = "labelProcessDataInP2Value3";
            this.labelProcessDataInP2Value3.TabIndex = 6;
            this.labelProcessDataInP2Value3.Text = "";
            // 
            // labelProcessDataInP2Name4
            // 
            this.labelProcessDataInP2Name4.AutoSize = true;
            this.labelProcessDataInP2Name4.Location = new System.Drawing.Point(3, 72);
            this.labelProcessDataInP2Name4.Name = "labelProcessDataInP2Name4";
            this.labelProcessDataInP2Name4.TabIndex = 7;
            this.labelProcessDataInP2Name4.Text = "";
            // 
            // labelProcessDataInP2Value4
            // 
            this.labelProcessDataInP2Value4.AutoSize = true;
            this.labelProcessDataInP2Value4.Location = new System.Drawing.Point(200, 72);
            this.labelProcessDataInP2Value4.Name = "labelProcessDataInP2Value4";
            this.labelProcessDataInP2Value4.TabIndex = 8;
            this.labelProcessDataInP2Value4.Text = "";
            // 
            // labelProcessDataInP2Name5
            // 
            this.labelProcessDataInP2Name5.AutoSize = true;
            this.labelProcessDataInP2Name5.Location = new System.Drawing.Point(3, 88);
            this.labelProcessDataInP2Name5.Name = "labelProcessDataInP2Name5";
            this.labelProcessDataInP2Name5.TabIndex = 9;
            this.labelProcessDataInP2Name5.Text = "";
            // 
            // labelProcessDataInP2Value5
            // 
            this.labelProcessDataInP2Value5.AutoSize = true;
            this.labelProcessDataInP2Value5.Location = new System.Drawing.Point(200, 88);
            this.labelProcessDataInP2Value5.Name = "labelProcessDataInP2Value5";
            this.labelProcessDataInP2Value5.TabIndex = 10;
            this.labelProcessDataInP2Value5.Text = "";
            // 
            // labelProcessDataInP2Name6
            // 
            this.labelProcessDataInP2Name6.AutoSize = true;
            this.labelProcessDataInP2Name6.Location = new System.Drawing.Point(3, 104);
            this.labelProcessDataInP2Name6.Name = "labelProcessDataInP2Name6";
            this.labelProcessDataInP2Name6.TabIndex = 11;
            this.labelProcessDataInP2Name6.Text = "";
            // 
            // labelProcessDataInP2Value6
            // 
            this.labelProcessDataInP2Value6.AutoSize = true;
            this.labelProcessDataInP2Value6.Location = new System.Drawing.Point(200, 104);
            this.labelProcessDataInP2Value6.Name = "labelProcessDataInP2Value6";
            this.labelProcessDataInP2Value6.TabIndex = 12;
            this.labelProcessDataInP2Value6.Text = "";
            // 
            // labelProcessDataInP2Name7
            // 
            this.labelProcessDataInP2Name7.AutoSize = true;
            this.labelProcessDataInP2Name7.Location = new System.Drawing.Point(3, 120);
            this.labelProcessDataInP2Name7.Name = "labelProcessDataInP2Name7";
            this.labelProcessDataInP2Name7.TabIndex = 13;
            this.labelProcessDataInP2Name7.Text = "";
            // 
            // labelProcessDataInP2Value7
            // 
            this.labelProcessDataInP2Value7.AutoSize = true;
            this.labelProcessDataInP2Value7.Location = new System.Drawing.Point(200, 120);
            this.labelProcessDataInP2Value7.Name = "labelProcessDataInP2Value7";
            this.labelProcessDataInP2Value7.TabIndex = 14;
            this.labelProcessDataInP2Value7.Text = "";
            // 
            // labelProcessDataInP2Name8
            // 
            this.labelProcessDataInP2Name8.AutoSize = true;
            this.labelProcessDataInP2Name8.Location = new System.Drawing.Point(3, 136);
            this.labelProcessDataInP2Name8.Name = "labelProcessDataInP2Name8";
            this.labelProcessDataInP2Name8.TabIndex = 15;
            this.labelProcessDataInP2Name8.Text = "";
            // 
            // labelProcessDataInP2Value8
            // 
            this.labelProcessDataInP2Value8.AutoSize = true;
            this.labelProcessDataInP2Value8.Location = new System.Drawing.Point(200, 136);
            this.labelProcessDataInP2Value8.Name = "labelProcessDataInP2Value8";
            this.labelProcessDataInP2Value8.TabIndex = 16;
            this.labelProcessDataInP2Value8.Text = "";
            // 
            // panelPDOutP2
            // 
            this.panelPDOutP2.Controls.Add(this.label134);
            this.panelPDOutP2.Controls.Add(this.textBoxProcessDataOutP2);
            this.panelPDOutP2.Controls.Add(this.buttonSendPDOutP2);
            this.panelPDOutP2.Controls.Add(this.label135);
            this.panelPDOutP2.Controls.Add(this.buttonPDOutInValidP2);
            this.panelPDOutP2.Controls.Add(this.radioButtonPDOutLowP2);
            this.panelPDOutP2.Controls.Add(this.radioButtonPDOutHighP2);
            this.panelPDOutP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDOutP2.Name = "panelPDOutP2";
            this.panelPDOutP2.TabIndex = 1;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(3, 6);
            this.label134.Name = "label134";
            this.label134.TabIndex = 0;
            this.label134.Text = "Process data out (hex):";
            // 
            // textBoxProcessDataOutP2
            // 
            this.textBoxProcessDataOutP2.Location = new System.Drawing.Point(130, 3);
            this.textBoxProcessDataOutP2.Name = "textBoxProcessDataOutP2";
            this.textBoxProcessDataOutP2.Size = new System.Drawing.Size(110, 20);
            this.textBoxProcessDataOutP2.TabIndex = 1;
            this.textBoxProcessDataOutP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProcessDataOutP2_KeyPress);
            // 
            // buttonSendPDOutP2
            // 
            this.buttonSendPDOutP2.Location = new System.Drawing.Point(246, 2);
            this.buttonSendPDOutP2.Name = "buttonSendPDOutP2";
            this.buttonSendPDOutP2.Size = new System.Drawing.Size(95, 23);
            this.buttonSendPDOutP2.TabIndex = 2;
            this.buttonSendPDOutP2.Text = "Send";
            this.buttonSendPDOutP2.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP2.Click += new System.EventHandler(this.buttonSendPDOutP2_Click);
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(3, 33);
            this.label135.Name = "label135";
            this.label135.TabIndex = 3;
            this.label135.Text = "SIO output:";
            // 
            // buttonPDOutInValidP2
            // 
            this.buttonPDOutInValidP2.Location = new System.Drawing.Point(246, 29);
            this.buttonPDOutInValidP2.Name = "buttonPDOutInValidP2";
            this.buttonPDOutInValidP2.Size = new System.Drawing.Size(95, 23);
            this.buttonPDOutInValidP2.TabIndex = 4;
            this.buttonPDOutInValidP2.Text = "PD out invalid";
            this.buttonPDOutInValidP2.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP2.Click += new System.EventHandler(this.buttonPDOutValid2_Click);
            // 
            // radioButtonPDOutLowP2
            // 
            this.radioButtonPDOutLowP2.Checked = true;
            this.radioButtonPDOutLowP2.Location = new System.Drawing.Point(130, 31);
            this.radioButtonPDOutLowP2.Name = "radioButtonPDOutLowP2";
            this.radioButtonPDOutLowP2.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutLowP2.TabIndex = 5;
            this.radioButtonPDOutLowP2.TabStop = true;
            this.radioButtonPDOutLowP2.Text = "Low";
            this.radioButtonPDOutLowP2.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP2.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP2_CheckedChanged);
            // 
            // radioButtonPDOutHighP2
            // 
            this.radioButtonPDOutHighP2.Location = new System.Drawing.Point(200, 31);
            this.radioButtonPDOutHighP2.Name = "radioButtonPDOutHighP2";
            this.radioButtonPDOutHighP2.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutHighP2.TabIndex = 6;
            this.radioButtonPDOutHighP2.TabStop = true;
            this.radioButtonPDOutHighP2.Text = "High";
            this.radioButtonPDOutHighP2.UseVisualStyleBackColor = true;
            // 
            // panelLTParamsP2
            // 
            this.panelLTParamsP2.Controls.Add(this.label136);
            this.panelLTParamsP2.Controls.Add(this.labelLTOStateP2);
            this.panelLTParamsP2.Controls.Add(this.label137);
            this.panelLTParamsP2.Controls.Add(this.labelLTPSP2);
            this.panelLTParamsP2.Controls.Add(this.label138);
            this.panelLTParamsP2.Controls.Add(this.labelLTCTP2);
            this.panelLTParamsP2.Controls.Add(this.labelLTBP2);
            this.panelLTParamsP2.Controls.Add(this.labelLTECP2);
            this.panelLTParamsP2.Controls.Add(this.buttonLTTurnONP2);
            this.panelLTParamsP2.Controls.Add(this.buttonLTTurnOFFP2);
            this.panelLTParamsP2.Location = new System.Drawing.Point(0, 0);
            this.panelLTParamsP2.Name = "panelLTParamsP2";
            this.panelLTParamsP2.Size = new System.Drawing.Size(600, 100);
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(3, 6);
            this.label136.Name = "label136";
            this.label136.TabIndex = 0;
            this.label136.Text = "Operate state:";
            // 
            // labelLTOStateP2
            // 
            this.labelLTOStateP2.AutoSize = true;
            this.labelLTOStateP2.Location = new System.Drawing.Point(100, 6);
            this.labelLTOStateP2.Name = "labelLTOStateP2";
            this.labelLTOStateP2.TabIndex = 1;
            this.labelLTOStateP2.Text = "-";
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(3, 28);
            this.label137.Name = "label137";
            this.label137.TabIndex = 2;
            this.label137.Text = "Plug status:";
            // 
            // labelLTPSP2
            // 
            this.labelLTPSP2.AutoSize = true;
            this.labelLTPSP2.Location = new System.Drawing.Point(100, 28);
            this.labelLTPSP2.Name = "labelLTPSP2";
            this.labelLTPSP2.TabIndex = 3;
            this.labelLTPSP2.Text = "-";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(3, 50);
            this.label138.Name = "label138";
            this.label138.TabIndex = 4;
            this.label138.Text = "Cycle time:";
            // 
            // labelLTCTP2
            // 
            this.labelLTCTP2.AutoSize = true;
            this.labelLTCTP2.Location = new System.Drawing.Point(100, 50);
            this.labelLTCTP2.Name = "labelLTCTP2";
            this.labelLTCTP2.TabIndex = 5;
            this.labelLTCTP2.Text = "-";
            // 
            // labelLTBP2
            // 
            this.labelLTBP2.AutoSize = true;
            this.labelLTBP2.Location = new System.Drawing.Point(260, 6);
            this.labelLTBP2.Name = "labelLTBP2";
            this.labelLTBP2.TabIndex = 6;
            this.labelLTBP2.Text = "Bulb: -";
            // 
            // labelLTECP2
            // 
            this.labelLTECP2.AutoSize = true;
            this.labelLTECP2.Location = new System.Drawing.Point(260, 28);
            this.labelLTECP2.Name = "labelLTECP2";
            this.labelLTECP2.TabIndex = 7;
            this.labelLTECP2.Text = "Encoder error: -";
            // 
            // buttonLTTurnONP2
            // 
            this.buttonLTTurnONP2.Enabled = false;
            this.buttonLTTurnONP2.Location = new System.Drawing.Point(400, 3);
            this.buttonLTTurnONP2.Name = "buttonLTTurnONP2";
            this.buttonLTTurnONP2.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnONP2.TabIndex = 8;
            this.buttonLTTurnONP2.Text = "Bulb ON";
            this.buttonLTTurnONP2.UseVisualStyleBackColor = true;
            this.buttonLTTurnONP2.Click += new System.EventHandler(this.buttonLTTurnONP2_Click);
            // 
            // buttonLTTurnOFFP2
            // 
            this.buttonLTTurnOFFP2.Enabled = false;
            this.buttonLTTurnOFFP2.Location = new System.Drawing.Point(400, 32);
            this.buttonLTTurnOFFP2.Name = "buttonLTTurnOFFP2";
            this.buttonLTTurnOFFP2.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnOFFP2.TabIndex = 9;
            this.buttonLTTurnOFFP2.Text = "Bulb OFF";
            this.buttonLTTurnOFFP2.UseVisualStyleBackColor = true;
            this.buttonLTTurnOFFP2.Click += new System.EventHandler(this.buttonLTTurnOFFP2_Click);
            // 
            // eventTimeP2
            // 
            this.eventTimeP2.HeaderText = "Time";
            this.eventTimeP2.Name = "eventTimeP2";
            this.eventTimeP2.Width = 70;
            // 
            // eventCodeP2
            // 
            this.eventCodeP2.HeaderText = "Code";
            this.eventCodeP2.Name = "eventCodeP2";
            this.eventCodeP2.Width = 60;
            // 
            // eventTypeP2
            // 
            this.eventTypeP2.HeaderText = "Type";
            this.eventTypeP2.Name = "eventTypeP2";
            this.eventTypeP2.Width = 90;
            // 
            // eventModeP2
            // 
            this.eventModeP2.HeaderText = "Mode";
            this.eventModeP2.Name = "eventModeP2";
            this.eventModeP2.Width = 120;
            // 
            // eventSourceP2
            // 
            this.eventSourceP2.HeaderText = "Source";
            this.eventSourceP2.Name = "eventSourceP2";
            this.eventSourceP2.Width = 120;
            // 
            // eventInstanceP2
            // 
            this.eventInstanceP2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.eventInstanceP2.HeaderText = "Instance";
            this.eventInstanceP2.Name = "eventInstanceP2";
            // 
            // dataGridViewEventsP2
            // 
            this.dataGridViewEventsP2.AllowUserToAddRows = false;
            this.dataGridViewEventsP2.AllowUserToDeleteRows = false;
            this.dataGridViewEventsP2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEventsP2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventTimeP2,
            this.eventCodeP2,
            this.eventTypeP2,
            this.eventModeP2,
            this.eventSourceP2,
            this.eventInstanceP2});
            this.dataGridViewEventsP2.ContextMenuStrip = this.contextMenuStripEvents;
            this.dataGridViewEventsP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEventsP2.Name = "dataGridViewEventsP2";
            this.dataGridViewEventsP2.ReadOnly = true;
            this.dataGridViewEventsP2.RowHeadersVisible = false;
            this.dataGridViewEventsP2.TabIndex = 0;
            // 
            // tabPageP3
            // 
            this.tabPageP3.Controls.Add(this.tableLayoutPanelPortP3);
            this.tabPageP3.Location = new System.Drawing.Point(4, 22);
            this.tabPageP3.Name = "tabPageP3";
            this.tabPageP3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageP3.Size = new System.Drawing.Size(960, 640);
            this.tabPageP3.TabIndex = 2;
            this.tabPageP3.Text = "Port 3";
            this.tabPageP3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPortP3
            // 
            this.tableLayoutPanelPortP3.ColumnCount = 2;
            this.tableLayoutPanelPortP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanelPortP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP3.Controls.Add(this.tableLayoutPanel111, 0, 0);
            this.tableLayoutPanelPortP3.Controls.Add(this.tableLayoutPanelViewP3, 1, 0);
            this.tableLayoutPanelPortP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPortP3.Name = "tableLayoutPanelPortP3";
            this.tableLayoutPanelPortP3.RowCount = 1;
            this.tableLayoutPanelPortP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP3.TabIndex = 0;
            // 
            // tableLayoutPanel111
            // 
            this.tableLayoutPanel111.AutoScroll = true;
            this.tableLayoutPanel111.ColumnCount = 1;
            this.tableLayoutPanel111.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel111.Controls.Add(this.groupBoxDeviceParametersP3, 0, 0);
            this.tableLayoutPanel111.Controls.Add(this.groupBoxDeviceConfigurationP3, 0, 1);
            this.tableLayoutPanel111.Controls.Add(this.groupBoxConnectedDeviceStateP3, 0, 2);
            this.tableLayoutPanel111.Controls.Add(this.pictureBoxDevicePort3, 0, 3);
            this.tableLayoutPanel111.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel111.Name = "tableLayoutPanel111";
            this.tableLayoutPanel111.RowCount = 4;
            this.tableLayoutPanel111.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel111.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel111.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel111.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel111.TabIndex = 0;
            // 
            // groupBoxDeviceParametersP3
            // 
            this.groupBoxDeviceParametersP3.Controls.Add(this.tableLayoutPanel112);
            this.groupBoxDeviceParametersP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP3.Name = "groupBoxDeviceParametersP3";
            this.groupBoxDeviceParametersP3.TabIndex = 0;
            this.groupBoxDeviceParametersP3.TabStop = false;
            this.groupBoxDeviceParametersP3.Text = "Device parameters";
            // 
            // groupBoxDeviceConfigurationP3
            // 
            this.groupBoxDeviceConfigurationP3.Controls.Add(this.tableLayoutPanel114);
            this.groupBoxDeviceConfigurationP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP3.Name = "groupBoxDeviceConfigurationP3";
            this.groupBoxDeviceConfigurationP3.TabIndex = 1;
            this.groupBoxDeviceConfigurationP3.TabStop = false;
            this.groupBoxDeviceConfigurationP3.Text = "Device configuration";
            // 
            // groupBoxConnectedDeviceStateP3
            // 
            this.groupBoxConnectedDeviceStateP3.Controls.Add(this.tableLayoutPanel115);
            this.groupBoxConnectedDeviceStateP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnectedDeviceStateP3.Name = "groupBoxConnectedDeviceStateP3";
            this.groupBoxConnectedDeviceStateP3.TabIndex = 2;
            this.groupBoxConnectedDeviceStateP3.TabStop = false;
            this.groupBoxConnectedDeviceStateP3.Text = "Connected device state";
            // 
            // pictureBoxDevicePort3
            // 
            this.pictureBoxDevicePort3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDevicePort3.Name = "pictureBoxDevicePort3";
            this.pictureBoxDevicePort3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDevicePort3.TabIndex = 3;
            this.pictureBoxDevicePort3.TabStop = false;
            // 
            // tableLayoutPanel112
            // 
            this.tableLayoutPanel112.ColumnCount = 2;
            this.tableLayoutPanel112.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel112.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel112.Controls.Add(this.label139, 0, 0);
            this.tableLayoutPanel112.Controls.Add(this.labelDPDeviceP3, 1, 0);
            this.tableLayoutPanel112.Controls.Add(this.label140, 0, 1);
            this.tableLayoutPanel112.Controls.Add(this.labelDPIOLRevP3, 1, 1);
            this.tableLayoutPanel112.Controls.Add(this.label141, 0, 2);
            this.tableLayoutPanel112.Controls.Add(this.labelDPRevP3, 1, 2);
            this.tableLayoutPanel112.Controls.Add(this.label142, 0, 3);
            this.tableLayoutPanel112.Controls.Add(this.labelDPMinCTP3, 1, 3);
            this.tableLayoutPanel112.Controls.Add(this.label143, 0, 4);
            this.tableLayoutPanel112.Controls.Add(this.tableLayoutPanel113, 1, 4);
            this.tableLayoutPanel112.Controls.Add(this.buttonSelectDeviceP3, 0, 5);
            this.tableLayoutPanel112.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel112.Name = "tableLayoutPanel112";
            this.tableLayoutPanel112.RowCount = 6;
            this.tableLayoutPanel112.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel112.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel112.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel112.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel112.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel112.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel112.SetColumnSpan(this.buttonSelectDeviceP3, 2);
            this.tableLayoutPanel112.TabIndex = 0;
            // 
            // tableLayoutPanel113
            // 
            this.tableLayoutPanel113.ColumnCount = 3;
            this.tableLayoutPanel113.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel113.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel113.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel113.Controls.Add(this.labelDPSIOP3, 0, 0);
            this.tableLayoutPanel113.Controls.Add(this.labelDPSPDUP3, 1, 0);
            this.tableLayoutPanel113.Controls.Add(this.labelDPDSP3, 2, 0);
            this.tableLayoutPanel113.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel113.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel113.Name = "tableLayoutPanel113";
            this.tableLayoutPanel113.RowCount = 1;
            this.tableLayoutPanel113.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel113.TabIndex = 9;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Name = "label139";
            this.label139.TabIndex = 0;
            this.label139.Text = "Device:";
            // 
            // labelDPDeviceP3
            // 
            this.labelDPDeviceP3.AutoSize = true;
            this.labelDPDeviceP3.Name = "labelDPDeviceP3";
            this.labelDPDeviceP3.TabIndex = 1;
            this.labelDPDeviceP3.Text = "-";
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Name = "label140";
            this.label140.TabIndex = 2;
            this.label140.Text = "IO-Link revision:";
            // 
            // labelDPIOLRevP3
            // 
            this.labelDPIOLRevP3.AutoSize = true;
            this.labelDPIOLRevP3.Name = "labelDPIOLRevP3";
            this.labelDPIOLRevP3.TabIndex = 3;
            this.labelDPIOLRevP3.Text = "-";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Name = "label141";
            this.label141.TabIndex = 4;
            this.label141.Text = "Bit rate:";
            // 
            // labelDPRevP3
            // 
            this.labelDPRevP3.AutoSize = true;
            this.labelDPRevP3.Name = "labelDPRevP3";
            this.labelDPRevP3.TabIndex = 5;
            this.labelDPRevP3.Text = "-";
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Name = "label142";
            this.label142.TabIndex = 6;
            this.label142.Text = "Min cycle time:";
            // 
            // labelDPMinCTP3
            // 
            this.labelDPMinCTP3.AutoSize = true;
            this.labelDPMinCTP3.Name = "labelDPMinCTP3";
            this.labelDPMinCTP3.TabIndex = 7;
            this.labelDPMinCTP3.Text = "-";
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Name = "label143";
            this.label143.TabIndex = 8;
            this.label143.Text = "SIO / ISDU / DS:";
            // 
            // labelDPSIOP3
            // 
            this.labelDPSIOP3.AutoSize = true;
            this.labelDPSIOP3.Name = "labelDPSIOP3";
            this.labelDPSIOP3.TabIndex = 0;
            this.labelDPSIOP3.Text = "-";
            // 
            // labelDPSPDUP3
            // 
            this.labelDPSPDUP3.AutoSize = true;
            this.labelDPSPDUP3.Name = "labelDPSPDUP3";
            this.labelDPSPDUP3.TabIndex = 1;
            this.labelDPSPDUP3.Text = "-";
            // 
            // labelDPDSP3
            // 
            this.labelDPDSP3.AutoSize = true;
            this.labelDPDSP3.Name = "labelDPDSP3";
            this.labelDPDSP3.TabIndex = 2;
            this.labelDPDSP3.Text = "-";
            // 
            // buttonSelectDeviceP3
            // 
            this.buttonSelectDeviceP3.Name = "buttonSelectDeviceP3";
            this.buttonSelectDeviceP3.Size = new System.Drawing.Size(230, 23);
            this.buttonSelectDeviceP3.TabIndex = 10;
            this.buttonSelectDeviceP3.Text = "Select device";
            this.buttonSelectDeviceP3.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP3.Click += new System.EventHandler(this.buttonSelectDeviceP3_Click);
            // 
            // tableLayoutPanel114
            // 
            this.tableLayoutPanel114.ColumnCount = 1;
            this.tableLayoutPanel114.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel114.Controls.Add(this.tableLayoutPanelDCP3, 0, 0);
            this.tableLayoutPanel114.Controls.Add(this.panel103, 0, 1);
            this.tableLayoutPanel114.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel114.Name = "tableLayoutPanel114";
            this.tableLayoutPanel114.RowCount = 2;
            this.tableLayoutPanel114.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel114.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel114.TabIndex = 0;
            // 
            // tableLayoutPanelDCP3
            // 
            this.tableLayoutPanelDCP3.ColumnCount = 2;
            this.tableLayoutPanelDCP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP3.Controls.Add(this.lblOPMP3, 0, 0);
            this.tableLayoutPanelDCP3.Controls.Add(this.comboBoxDCOpmodeP3, 1, 0);
            this.tableLayoutPanelDCP3.Controls.Add(this.label144, 0, 1);
            this.tableLayoutPanelDCP3.Controls.Add(this.comboBoxDCPortCycleP3, 1, 1);
            this.tableLayoutPanelDCP3.Controls.Add(this.label145, 0, 2);
            this.tableLayoutPanelDCP3.Controls.Add(this.comboBoxDCInspectionLevelP3, 1, 2);
            this.tableLayoutPanelDCP3.Controls.Add(this.label146, 0, 3);
            this.tableLayoutPanelDCP3.Controls.Add(this.comboBoxDCDSActStateP3, 1, 3);
            this.tableLayoutPanelDCP3.Controls.Add(this.label147, 0, 4);
            this.tableLayoutPanelDCP3.Controls.Add(this.comboBoxDCDSDownloadEnP3, 1, 4);
            this.tableLayoutPanelDCP3.Controls.Add(this.label148, 0, 5);
            this.tableLayoutPanelDCP3.Controls.Add(this.comboBoxDCDSUploadEnP3, 1, 5);
            this.tableLayoutPanelDCP3.Controls.Add(this.lblCTP3, 0, 6);
            this.tableLayoutPanelDCP3.Controls.Add(this.textBoxDCCycleTimeP3, 1, 6);
            this.tableLayoutPanelDCP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDCP3.Name = "tableLayoutPanelDCP3";
            this.tableLayoutPanelDCP3.RowCount = 7;
            this.tableLayoutPanelDCP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP3.TabIndex = 0;
            // 
            // comboBoxDCOpmodeP3
            // 
            this.comboBoxDCOpmodeP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCOpmodeP3.FormattingEnabled = true;
            this.comboBoxDCOpmodeP3.Items.AddRange(new object[] {
            "IO-Link manual (fixed mode)",
            "IO-Link autostart (scan mode)"});
            this.comboBoxDCOpmodeP3.Name = "comboBoxDCOpmodeP3";
            this.comboBoxDCOpmodeP3.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCOpmodeP3.TabIndex = 1;
            // 
            // comboBoxDCPortCycleP3
            // 
            this.comboBoxDCPortCycleP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCPortCycleP3.FormattingEnabled = true;
            this.comboBoxDCPortCycleP3.Items.AddRange(new object[] {
            "FREE RUNNING",
            "FIXED VALUE",
            "MESSAGE SYNC"});
            this.comboBoxDCPortCycleP3.Name = "comboBoxDCPortCycleP3";
            this.comboBoxDCPortCycleP3.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCPortCycleP3.TabIndex = 3;
            // 
            // comboBoxDCInspectionLevelP3
            // 
            this.comboBoxDCInspectionLevelP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCInspectionLevelP3.FormattingEnabled = true;
            this.comboBoxDCInspectionLevelP3.Items.AddRange(new object[] {
            "NO CHECK",
            "TYPE COMP",
            "IDENTICAL"});
            this.comboBoxDCInspectionLevelP3.Name = "comboBoxDCInspectionLevelP3";
            this.comboBoxDCInspectionLevelP3.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCInspectionLevelP3.TabIndex = 5;
            // 
            // comboBoxDCDSActStateP3
            // 
            this.comboBoxDCDSActStateP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSActStateP3.FormattingEnabled = true;
            this.comboBoxDCDSActStateP3.Items.AddRange(new object[] {
            "DS DISABLED",
            "DS ENABLED",
            "DS CLEARED"});
            this.comboBoxDCDSActStateP3.Name = "comboBoxDCDSActStateP3";
            this.comboBoxDCDSActStateP3.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSActStateP3.TabIndex = 7;
            // 
            // comboBoxDCDSDownloadEnP3
            // 
            this.comboBoxDCDSDownloadEnP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSDownloadEnP3.FormattingEnabled = true;
            this.comboBoxDCDSDownloadEnP3.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSDownloadEnP3.Name = "comboBoxDCDSDownloadEnP3";
            this.comboBoxDCDSDownloadEnP3.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSDownloadEnP3.TabIndex = 9;
            // 
            // comboBoxDCDSUploadEnP3
            // 
            this.comboBoxDCDSUploadEnP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSUploadEnP3.FormattingEnabled = true;
            this.comboBoxDCDSUploadEnP3.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSUploadEnP3.Name = "comboBoxDCDSUploadEnP3";
            this.comboBoxDCDSUploadEnP3.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSUploadEnP3.TabIndex = 11;
            // 
            // textBoxDCCycleTimeP3
            // 
            this.textBoxDCCycleTimeP3.Name = "textBoxDCCycleTimeP3";
            this.textBoxDCCycleTimeP3.Size = new System.Drawing.Size(120, 20);
            this.textBoxDCCycleTimeP3.TabIndex = 13;
            this.textBoxDCCycleTimeP3.Text = "-";
            // 
            // lblOPMP3
            // 
            this.lblOPMP3.AutoSize = true;
            this.lblOPMP3.Name = "lblOPMP3";
            this.lblOPMP3.TabIndex = 0;
            this.lblOPMP3.Text = "Operating mode:";
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Name = "label144";
            this.label144.TabIndex = 2;
            this.label144.Text = "Port cycle:";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Name = "label145";
            this.label145.TabIndex = 4;
            this.label145.Text = "Inspection level:";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Name = "label146";
            this.label146.TabIndex = 6;
            this.label146.Text = "DS activation state:";
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Name = "label147";
            this.label147.TabIndex = 8;
            this.label147.Text = "DS download enable:";
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Name = "label148";
            this.label148.TabIndex = 10;
            this.label148.Text = "DS upload enable:";
            // 
            // lblCTP3
            // 
            this.lblCTP3.AutoSize = true;
            this.lblCTP3.Name = "lblCTP3";
            this.lblCTP3.TabIndex = 12;
            this.lblCTP3.Text = "Cycle time (µs):";
            // 
            // panel103
            // 
            this.panel103.Controls.Add(this.buttonChangeStateP3OFF);
            this.panel103.Controls.Add(this.buttonChangeStateP3ON);
            this.panel103.Controls.Add(this.buttonChangeStateP3Inactive);
            this.panel103.Controls.Add(this.buttonChangeStateP3DI);
            this.panel103.Controls.Add(this.buttonChangeStateP3DO);
            this.panel103.Controls.Add(this.buttonChangeStateP3);
            this.panel103.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel103.Name = "panel103";
            this.panel103.TabIndex = 1;
            // 
            // buttonChangeStateP3OFF
            // 
            this.buttonChangeStateP3OFF.Enabled = false;
            this.buttonChangeStateP3OFF.Location = new System.Drawing.Point(3, 3);
            this.buttonChangeStateP3OFF.Name = "buttonChangeStateP3OFF";
            this.buttonChangeStateP3OFF.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP3OFF.TabIndex = 0;
            this.buttonChangeStateP3OFF.Text = "Power OFF";
            this.buttonChangeStateP3OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP3OFF.Click += new System.EventHandler(this.buttonChangeStateP3OFF_Click);
            // 
            // buttonChangeStateP3ON
            // 
            this.buttonChangeStateP3ON.Enabled = false;
            this.buttonChangeStateP3ON.Location = new System.Drawing.Point(122, 3);
            this.buttonChangeStateP3ON.Name = "buttonChangeStateP3ON";
            this.buttonChangeStateP3ON.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP3ON.TabIndex = 1;
            this.buttonChangeStateP3ON.Text = "Power ON";
            this.buttonChangeStateP3ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP3ON.Click += new System.EventHandler(this.buttonChangeStateP3ON_Click);
            // 
            // buttonChangeStateP3Inactive
            // 
            this.buttonChangeStateP3Inactive.Enabled = false;
            this.buttonChangeStateP3Inactive.Location = new System.Drawing.Point(3, 32);
            this.buttonChangeStateP3Inactive.Name = "buttonChangeStateP3Inactive";
            this.buttonChangeStateP3Inactive.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP3Inactive.TabIndex = 2;
            this.buttonChangeStateP3Inactive.Text = "Inactive";
            this.buttonChangeStateP3Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP3Inactive.Click += new System.EventHandler(this.buttonChangeStateP3Inactive_Click);
            // 
            // buttonChangeStateP3DI
            // 
            this.buttonChangeStateP3DI.Enabled = false;
            this.buttonChangeStateP3DI.Location = new System.Drawing.Point(62, 32);
            this.buttonChangeStateP3DI.Name = "buttonChangeStateP3DI";
            this.buttonChangeStateP3DI.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP3DI.TabIndex = 3;
            this.buttonChangeStateP3DI.Text = "DI";
            this.buttonChangeStateP3DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP3DI.Click += new System.EventHandler(this.buttonChangeStateP3DI_Click);
            // 
            // buttonChangeStateP3DO
            // 
            this.buttonChangeStateP3DO.Enabled = false;
            this.buttonChangeStateP3DO.Location = new System.Drawing.Point(121, 32);
            this.buttonChangeStateP3DO.Name = "buttonChangeStateP3DO";
            this.buttonChangeStateP3DO.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP3DO.TabIndex = 4;
            this.buttonChangeStateP3DO.Text = "DO";
            this.buttonChangeStateP3DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP3DO.Click += new System.EventHandler(this.buttonChangeStateP3DO_Click);
            // 
            // buttonChangeStateP3
            // 
            this.buttonChangeStateP3.Enabled = false;
            this.buttonChangeStateP3.Location = new System.Drawing.Point(180, 32);
            this.buttonChangeStateP3.Name = "buttonChangeStateP3";
            this.buttonChangeStateP3.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP3.TabIndex = 5;
            this.buttonChangeStateP3.Text = "IO-Link";
            this.buttonChangeStateP3.UseVisualStyleBackColor = true;
            this.buttonChangeStateP3.Click += new System.EventHandler(this.buttonChangeStateP3_Click);
            // 
            // tableLayoutPanel115
            // 
            this.tableLayoutPanel115.ColumnCount = 2;
            this.tableLayoutPanel115.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel115.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel115.Controls.Add(this.label149, 0, 0);
            this.tableLayoutPanel115.Controls.Add(this.labelDSVIDP3, 1, 0);
            this.tableLayoutPanel115.Controls.Add(this.label150, 0, 1);
            this.tableLayoutPanel115.Controls.Add(this.labelDSDIDP3, 1, 1);
            this.tableLayoutPanel115.Controls.Add(this.label151, 0, 2);
            this.tableLayoutPanel115.Controls.Add(this.labelDSPIDP3, 1, 2);
            this.tableLayoutPanel115.Controls.Add(this.label152, 0, 3);
            this.tableLayoutPanel115.Controls.Add(this.labelDSSNP3, 1, 3);
            this.tableLayoutPanel115.Controls.Add(this.label153, 0, 4);
            this.tableLayoutPanel115.Controls.Add(this.labelDSVNP3, 1, 4);
            this.tableLayoutPanel115.Controls.Add(this.label154, 0, 5);
            this.tableLayoutPanel115.Controls.Add(this.labelDSPNP3, 1, 5);
            this.tableLayoutPanel115.Controls.Add(this.label155, 0, 6);
            this.tableLayoutPanel115.Controls.Add(this.labelDSCTP3, 1, 6);
            this.tableLayoutPanel115.Controls.Add(this.label156, 0, 7);
            this.tableLayoutPanel115.Controls.Add(this.labelP3State, 1, 7);
            this.tableLayoutPanel115.Controls.Add(this.label157, 0, 8);
            this.tableLayoutPanel115.Controls.Add(this.labelDSOP3, 1, 8);
            this.tableLayoutPanel115.Controls.Add(this.label158, 0, 9);
            this.tableLayoutPanel115.Controls.Add(this.labelDSFP3, 1, 9);
            this.tableLayoutPanel115.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel115.Name = "tableLayoutPanel115";
            this.tableLayoutPanel115.RowCount = 10;
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel115.TabIndex = 0;
            // 
            // labelP3State
            // 
            this.labelP3State.AutoSize = true;
            this.labelP3State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP3State.Name = "labelP3State";
            this.labelP3State.TabIndex = 15;
            this.labelP3State.Text = "-";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Name = "label149";
            this.label149.TabIndex = 0;
            this.label149.Text = "Vendor ID:";
            // 
            // labelDSVIDP3
            // 
            this.labelDSVIDP3.AutoSize = true;
            this.labelDSVIDP3.Name = "labelDSVIDP3";
            this.labelDSVIDP3.TabIndex = 1;
            this.labelDSVIDP3.Text = "-";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Name = "label150";
            this.label150.TabIndex = 2;
            this.label150.Text = "Device ID:";
            // 
            // labelDSDIDP3
            // 
            this.labelDSDIDP3.AutoSize = true;
            this.labelDSDIDP3.Name = "labelDSDIDP3";
            this.labelDSDIDP3.TabIndex = 3;
            this.labelDSDIDP3.Text = "-";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Name = "label151";
            this.label151.TabIndex = 4;
            this.label151.Text = "Product ID:";
            // 
            // labelDSPIDP3
            // 
            this.labelDSPIDP3.AutoSize = true;
            this.labelDSPIDP3.Name = "labelDSPIDP3";
            this.labelDSPIDP3.TabIndex = 5;
            this.labelDSPIDP3.Text = "-";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Name = "label152";
            this.label152.TabIndex = 6;
            this.label152.Text = "Serial number:";
            // 
            // labelDSSNP3
            // 
            this.labelDSSNP3.AutoSize = true;
            this.labelDSSNP3.Name = "labelDSSNP3";
            this.labelDSSNP3.TabIndex = 7;
            this.labelDSSNP3.Text = "-";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Name = "label153";
            this.label153.TabIndex = 8;
            this.label153.Text = "Vendor name:";
            // 
            // labelDSVNP3
            // 
            this.labelDSVNP3.AutoSize = true;
            this.labelDSVNP3.Name = "labelDSVNP3";
            this.labelDSVNP3.TabIndex = 9;
            this.labelDSVNP3.Text = "-";
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Name = "label154";
            this.label154.TabIndex = 10;
            this.label154.Text = "Product name:";
            // 
            // labelDSPNP3
            // 
            this.labelDSPNP3.AutoSize = true;
            this.labelDSPNP3.Name = "labelDSPNP3";
            this.labelDSPNP3.TabIndex = 11;
            this.labelDSPNP3.Text = "-";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Name = "label155";
            this.label155.TabIndex = 12;
            this.label155.Text = "Cycle time:";
            // 
            // labelDSCTP3
            // 
            this.labelDSCTP3.AutoSize = true;
            this.labelDSCTP3.Name = "labelDSCTP3";
            this.labelDSCTP3.TabIndex = 13;
            this.labelDSCTP3.Text = "-";
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Name = "label156";
            this.label156.TabIndex = 14;
            this.label156.Text = "Port state:";
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Name = "label157";
            this.label157.TabIndex = 16;
            this.label157.Text = "Operate in IO-Link:";
            // 
            // labelDSOP3
            // 
            this.labelDSOP3.AutoSize = true;
            this.labelDSOP3.Name = "labelDSOP3";
            this.labelDSOP3.TabIndex = 17;
            this.labelDSOP3.Text = "-";
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Name = "label158";
            this.label158.TabIndex = 18;
            this.label158.Text = "Fault:";
            // 
            // labelDSFP3
            // 
            this.labelDSFP3.AutoSize = true;
            this.labelDSFP3.Name = "labelDSFP3";
            this.labelDSFP3.TabIndex = 19;
            this.labelDSFP3.Text = "-";
            // 
            // tableLayoutPanelViewP3
            // 
            this.tableLayoutPanelViewP3.ColumnCount = 1;
            this.tableLayoutPanelViewP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelViewP3.Controls.Add(this.groupBoxParametersP3, 0, 0);
            this.tableLayoutPanelViewP3.Controls.Add(this.panelPDP3, 0, 1);
            this.tableLayoutPanelViewP3.Controls.Add(this.groupBoxEventsP3, 0, 2);
            this.tableLayoutPanelViewP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelViewP3.Name = "tableLayoutPanelViewP3";
            this.tableLayoutPanelViewP3.RowCount = 3;
            this.tableLayoutPanelViewP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanelViewP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelViewP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanelViewP3.TabIndex = 1;
            // 
            // groupBoxParametersP3
            // 
            this.groupBoxParametersP3.Controls.Add(this.tableLayoutPanelParamsP3);
            this.groupBoxParametersP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP3.Name = "groupBoxParametersP3";
            this.groupBoxParametersP3.TabIndex = 0;
            this.groupBoxParametersP3.TabStop = false;
            this.groupBoxParametersP3.Text = "Parameters";
            // 
            // panelPDP3
            // 
            this.panelPDP3.Controls.Add(this.groupBoxProcessDataP3);
            this.panelPDP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDP3.Name = "panelPDP3";
            this.panelPDP3.TabIndex = 1;
            // 
            // groupBoxEventsP3
            // 
            this.groupBoxEventsP3.Controls.Add(this.dataGridViewEventsP3);
            this.groupBoxEventsP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEventsP3.Name = "groupBoxEventsP3";
            this.groupBoxEventsP3.TabIndex = 2;
            this.groupBoxEventsP3.TabStop = false;
            this.groupBoxEventsP3.Text = "Events";
            // 
            // tableLayoutPanelParamsP3
            // 
            this.tableLayoutPanelParamsP3.ColumnCount = 2;
            this.tableLayoutPanelParamsP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelParamsP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelParamsP3.Controls.Add(this.treeViewParametersP3, 0, 0);
            this.tableLayoutPanelParamsP3.Controls.Add(this.dataGridViewParametersP3, 1, 0);
            this.tableLayoutPanelParamsP3.Controls.Add(this.panel9, 0, 1);
            this.tableLayoutPanelParamsP3.Controls.Add(this.richTextBoxParametersStatusP3, 1, 1);
            this.tableLayoutPanelParamsP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParamsP3.Name = "tableLayoutPanelParamsP3";
            this.tableLayoutPanelParamsP3.RowCount = 2;
            this.tableLayoutPanelParamsP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP3.TabIndex = 0;
            // 
            // treeViewParametersP3
            // 
            this.treeViewParametersP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewParametersP3.HideSelection = false;
            this.treeViewParametersP3.Name = "treeViewParametersP3";
            this.treeViewParametersP3.TabIndex = 0;
            this.treeViewParametersP3.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewParametersP3_AfterSelect);
            // 
            // subindexP3
            // 
            this.subindexP3.HeaderText = "Subindex";
            this.subindexP3.Name = "subindexP3";
            this.subindexP3.ReadOnly = true;
            this.subindexP3.Width = 60;
            // 
            // nameP3
            // 
            this.nameP3.HeaderText = "Name";
            this.nameP3.Name = "nameP3";
            this.nameP3.ReadOnly = true;
            this.nameP3.Width = 150;
            // 
            // rightsP3
            // 
            this.rightsP3.HeaderText = "Rights";
            this.rightsP3.Name = "rightsP3";
            this.rightsP3.ReadOnly = true;
            this.rightsP3.Width = 45;
            // 
            // typeP3
            // 
            this.typeP3.HeaderText = "Type";
            this.typeP3.Name = "typeP3";
            this.typeP3.ReadOnly = true;
            this.typeP3.Width = 80;
            // 
            // valueP3
            // 
            this.valueP3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueP3.HeaderText = "Value";
            this.valueP3.Name = "valueP3";
            // 
            // dataGridViewParametersP3
            // 
            this.dataGridViewParametersP3.AllowUserToAddRows = false;
            this.dataGridViewParametersP3.AllowUserToDeleteRows = false;
            this.dataGridViewParametersP3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParametersP3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subindexP3,
            this.nameP3,
            this.rightsP3,
            this.typeP3,
            this.valueP3});
            this.dataGridViewParametersP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParametersP3.MultiSelect = false;
            this.dataGridViewParametersP3.Name = "dataGridViewParametersP3";
            this.dataGridViewParametersP3.RowHeadersVisible = false;
            this.dataGridViewParametersP3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewParametersP3.TabIndex = 1;
            this.dataGridViewParametersP3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParametersP3_CellEndEdit);
            this.dataGridViewParametersP3.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewParametersPX_EditingControlShowing);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.buttonParameterReadP3);
            this.panel9.Controls.Add(this.buttonParameterWriteP3);
            this.panel9.Controls.Add(this.buttonDSUploadP3);
            this.panel9.Controls.Add(this.checkBoxParameterCustomP3);
            this.panel9.Controls.Add(this.label159);
            this.panel9.Controls.Add(this.textBoxParameterCustomIndexP3);
            this.panel9.Controls.Add(this.label160);
            this.panel9.Controls.Add(this.textBoxParameterCustomSubIndexP3);
            this.panel9.Controls.Add(this.label161);
            this.panel9.Controls.Add(this.textBoxParameterCustomDataP3);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Name = "panel9";
            this.panel9.TabIndex = 2;
            // 
            // buttonParameterReadP3
            // 
            this.buttonParameterReadP3.Enabled = false;
            this.buttonParameterReadP3.Location = new System.Drawing.Point(3, 3);
            this.buttonParameterReadP3.Name = "buttonParameterReadP3";
            this.buttonParameterReadP3.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterReadP3.TabIndex = 0;
            this.buttonParameterReadP3.Text = "Read";
            this.buttonParameterReadP3.UseVisualStyleBackColor = true;
            this.buttonParameterReadP3.Click += new System.EventHandler(this.buttonParameterReadP3_Click);
            // 
            // buttonParameterWriteP3
            // 
            this.buttonParameterWriteP3.Enabled = false;
            this.buttonParameterWriteP3.Location = new System.Drawing.Point(66, 3);
            this.buttonParameterWriteP3.Name = "buttonParameterWriteP3";
            this.buttonParameterWriteP3.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterWriteP3.TabIndex = 1;
            this.buttonParameterWriteP3.Text = "Write";
            this.buttonParameterWriteP3.UseVisualStyleBackColor = true;
            this.buttonParameterWriteP3.Click += new System.EventHandler(this.buttonParameterWriteP3_Click);
            // 
            // buttonDSUploadP3
            // 
            this.buttonDSUploadP3.Enabled = false;
            this.buttonDSUploadP3.Location = new System.Drawing.Point(129, 3);
            this.buttonDSUploadP3.Name = "buttonDSUploadP3";
            this.buttonDSUploadP3.Size = new System.Drawing.Size(75, 23);
            this.buttonDSUploadP3.TabIndex = 2;
            this.buttonDSUploadP3.Text = "DS upload";
            this.buttonDSUploadP3.UseVisualStyleBackColor = true;
            this.buttonDSUploadP3.Click += new System.EventHandler(this.buttonDSUploadP3_Click);
            // 
            // checkBoxParameterCustomP3
            // 
            this.checkBoxParameterCustomP3.AutoSize = true;
            this.checkBoxParameterCustomP3.Location = new System.Drawing.Point(3, 34);
            this.checkBoxParameterCustomP3.Name = "checkBoxParameterCustomP3";
            this.checkBoxParameterCustomP3.TabIndex = 3;
            this.checkBoxParameterCustomP3.Text = "Custom index";
            this.checkBoxParameterCustomP3.UseVisualStyleBackColor = true;
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(3, 61);
            this.label159.Name = "label159";
            this.label159.TabIndex = 4;
            this.label159.Text = "Index:";
            // 
            // textBoxParameterCustomIndexP3
            // 
            this.textBoxParameterCustomIndexP3.Location = new System.Drawing.Point(70, 58);
            this.textBoxParameterCustomIndexP3.Name = "textBoxParameterCustomIndexP3";
            this.textBoxParameterCustomIndexP3.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomIndexP3.TabIndex = 5;
            this.textBoxParameterCustomIndexP3.Text = "0";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(3, 85);
            this.label160.Name = "label160";
            this.label160.TabIndex = 6;
            this.label160.Text = "Subindex:";
            // 
            // textBoxParameterCustomSubIndexP3
            // 
            this.textBoxParameterCustomSubIndexP3.Location = new System.Drawing.Point(70, 82);
            this.textBoxParameterCustomSubIndexP3.Name = "textBoxParameterCustomSubIndexP3";
            this.textBoxParameterCustomSubIndexP3.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomSubIndexP3.TabIndex = 7;
            this.textBoxParameterCustomSubIndexP3.Text = "0";
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(3, 109);
            this.label161.Name = "label161";
            this.label161.TabIndex = 8;
            this.label161.Text = "Data:";
            // 
            // textBoxParameterCustomDataP3
            // 
            this.textBoxParameterCustomDataP3.Location = new System.Drawing.Point(70, 106);
            this.textBoxParameterCustomDataP3.Name = "textBoxParameterCustomDataP3";
            this.textBoxParameterCustomDataP3.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomDataP3.TabIndex = 9;
            this.textBoxParameterCustomDataP3.Text = "";
            // 
            // richTextBoxParametersStatusP3
            // 
            this.richTextBoxParametersStatusP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP3.Name = "richTextBoxParametersStatusP3";
            this.richTextBoxParametersStatusP3.ReadOnly = true;
            this.richTextBoxParametersStatusP3.TabIndex = 3;
            this.richTextBoxParametersStatusP3.Text = "";
            // 
            // groupBoxProcessDataP3
            // 
            this.groupBoxProcessDataP3.Controls.Add(this.tableLayoutPanel116);
            this.groupBoxProcessDataP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP3.Name = "groupBoxProcessDataP3";
            this.groupBoxProcessDataP3.TabIndex = 0;
            this.groupBoxProcessDataP3.TabStop = false;
            this.groupBoxProcessDataP3.Text = "Process data";
            // 
            // tableLayoutPanel116
            // 
            this.tableLayoutPanel116.ColumnCount = 2;
            this.tableLayoutPanel116.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel116.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel116.Controls.Add(this.flowLayoutPanelPDP3, 0, 0);
            this.tableLayoutPanel116.Controls.Add(this.dataGridViewPDInP3, 0, 1);
            this.tableLayoutPanel116.Controls.Add(this.tableLayoutPanel117, 1, 1);
            this.tableLayoutPanel116.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel116.Name = "tableLayoutPanel116";
            this.tableLayoutPanel116.RowCount = 2;
            this.tableLayoutPanel116.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel116.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel116.SetColumnSpan(this.flowLayoutPanelPDP3, 2);
            this.tableLayoutPanel116.TabIndex = 0;
            // 
            // flowLayoutPanelPDP3
            // 
            this.flowLayoutPanelPDP3.Controls.Add(this.label162);
            this.flowLayoutPanelPDP3.Controls.Add(this.comboBoxPDCollectionP3);
            this.flowLayoutPanelPDP3.Controls.Add(this.buttonPlotPDP3);
            this.flowLayoutPanelPDP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelPDP3.Name = "flowLayoutPanelPDP3";
            this.flowLayoutPanelPDP3.TabIndex = 0;
            // 
            // label162
            // 
            this.label162.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label162.AutoSize = true;
            this.label162.Name = "label162";
            this.label162.TabIndex = 0;
            this.label162.Text = "Process data collection:";
            // 
            // comboBoxPDCollectionP3
            // 
            this.comboBoxPDCollectionP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPDCollectionP3.FormattingEnabled = true;
            this.comboBoxPDCollectionP3.Name = "comboBoxPDCollectionP3";
            this.comboBoxPDCollectionP3.Size = new System.Drawing.Size(250, 21);
            this.comboBoxPDCollectionP3.TabIndex = 1;
            this.comboBoxPDCollectionP3.SelectedIndexChanged += new System.EventHandler(this.comboBoxPDCollectionP3_SelectedIndexChanged);
            // 
            // buttonPlotPDP3
            // 
            this.buttonPlotPDP3.Enabled = false;
            this.buttonPlotPDP3.Name = "buttonPlotPDP3";
            this.buttonPlotPDP3.Size = new System.Drawing.Size(75, 23);
            this.buttonPlotPDP3.TabIndex = 2;
            this.buttonPlotPDP3.Text = "Plot";
            this.buttonPlotPDP3.UseVisualStyleBackColor = true;
            this.buttonPlotPDP3.Click += new System.EventHandler(this.buttonPlotPDP3_Click);
            // 
            // pdNameP3
            // 
            this.pdNameP3.HeaderText = "Name";
            this.pdNameP3.Name = "pdNameP3";
            this.pdNameP3.ReadOnly = true;
            this.pdNameP3.Width = 150;
            // 
            // pdValueP3
            // 
            this.pdValueP3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pdValueP3.HeaderText = "Value";
            this.pdValueP3.Name = "pdValueP3";
            // 
            // pdUnitP3
            // 
            this.pdUnitP3.HeaderText = "Unit";
            this.pdUnitP3.Name = "pdUnitP3";
            this.pdUnitP3.ReadOnly = true;
            this.pdUnitP3.Width = 60;
            // 
            // dataGridViewPDInP3
            // 
            this.dataGridViewPDInP3.AllowUserToAddRows = false;
            this.dataGridViewPDInP3.AllowUserToDeleteRows = false;
            this.dataGridViewPDInP3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPDInP3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pdNameP3,
            this.pdValueP3,
            this.pdUnitP3});
            this.dataGridViewPDInP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPDInP3.Name = "dataGridViewPDInP3";
            this.dataGridViewPDInP3.RowHeadersVisible = false;
            this.dataGridViewPDInP3.TabIndex = 1;
            this.dataGridViewPDInP3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPDInP3_CellEndEdit);
            // 
            // tableLayoutPanel117
            // 
            this.tableLayoutPanel117.ColumnCount = 1;
            this.tableLayoutPanel117.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel117.Controls.Add(this.panelPDIN3, 0, 0);
            this.tableLayoutPanel117.Controls.Add(this.panelPDOutP3, 0, 1);
            this.tableLayoutPanel117.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel117.Name = "tableLayoutPanel117";
            this.tableLayoutPanel117.RowCount = 2;
            this.tableLayoutPanel117.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel117.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel117.TabIndex = 2;
            // 
            // panelPDIN3
            // 
            this.panelPDIN3.AutoScroll = true;
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Name1);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Value1);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Name2);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Value2);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Name3);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Value3);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Name4);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Value4);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Name5);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Value5);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Name6);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Value6);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Name7);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Value7);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Name8);
            this.panelPDIN3.Controls.Add(this.labelProcessDataInP3Value8);
            this.panelPDIN3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDIN3.Name = "panelPDIN3";
            this.panelPDIN3.Size = new System.Drawing.Size(420, 150);
            this.panelPDIN3.TabIndex = 0;
            // 
            // labelProcessDataInP3
            // 
            this.labelProcessDataInP3.AutoSize = true;
            this.labelProcessDataInP3.Location = new System.Drawing.Point(3, 3);
            this.labelProcessDataInP3.Name = "labelProcessDataInP3";
            this.labelProcessDataInP3.TabIndex = 0;
            this.labelProcessDataInP3.Text = "-";
            // 
            // labelProcessDataInP3Name1
            // 
            this.labelProcessDataInP3Name1.AutoSize = true;
            this.labelProcessDataInP3Name1.Location = new System.Drawing.Point(3, 24);
            this.labelProcessDataInP3Name1.Name = "labelProcessDataInP3Name1";
            this.labelProcessDataInP3Name1.TabIndex = 1;
            this.labelProcessDataInP3Name1.Text = "";
            // 
            // labelProcessDataInP3Value1
            // 
            this.labelProcessDataInP3Value1.AutoSize = true;
            this.labelProcessDataInP3Value1.Location = new System.Drawing.Point(200, 24);
            this.labelProcessDataInP3Value1.Name = "labelProcessDataInP3Value1";
            this.labelProcessDataInP3Value1.TabIndex = 2;
            this.labelProcessDataInP3Value1.Text = "";
            // 
            // labelProcessDataInP3Name2
            // 
            this.labelProcessDataInP3Name2.AutoSize = true;
            this.labelProcessDataInP3Name2.Location = new System.Drawing.Point(3, 40);
            this.labelProcessDataInP3Name2.Name = "labelProcessDataInP3Name2";
            this.labelProcessDataInP3Name2.TabIndex = 3;
            this.labelProcessDataInP3Name2.Text = "";
            // 
            // labelProcessDataInP3Value2
            // 
            this.labelProcessDataInP3Value2.AutoSize = true;
            this.labelProcessDataInP3Value2.Location = new System.Drawing.Point(200, 40);
            this.labelProcessDataInP3Value2.Name = "labelProcessDataInP3Value2";
            this.labelProcessDataInP3Value2.TabIndex = 4;
            this.labelProcessDataInP3Value2.Text = "";
            // 
            // labelProcessDataInP3Name3
            // 
            this.labelProcessDataInP3Name3.AutoSize = true;
            this.labelProcessDataInP3Name3.Location = new System.Drawing.Point(3, 56);
            this.labelProcessDataInP3Name3.Name = "labelProcessDataInP3Name3";
            this.labelProcessDataInP3Name3.TabIndex = 5;
            this.labelProcessDataInP3Name3.Text = "";
            // 
            // labelProcessDataInP3Value3
            // 
            this.labelProcessDataInP3Value3.AutoSize = true;
            this.labelProcessDataInP3Value3.Location = new System.Drawing.Point(200, 56);
            this.labelProcessDataInP3Value3.Name = "labelProcessDataInP3Value3";
            this.labelProcessDataInP3Value3.TabIndex = 6;
            this.labelProcessDataInP3Value3.Text = "";
            // 
            // labelProcessDataInP3Name4
            // 
            this.labelProcessDataInP3Name4.AutoSize = true;
            this.labelProcessDataInP3Name4.Location = new System.Drawing.Point(3, 72);
            this.labelProcessDataInP3Name4.Name = "labelProcessDataInP3Name4";
            this.labelProcessDataInP3Name4.TabIndex = 7;
            this.labelProcessDataInP3Name4.Text = "";
            // 
            // labelProcessDataInP3Value4
            // 
            this.labelProcessDataInP3Value4.AutoSize = true;
            this.labelProcessDataInP3Value4.Location = new System.Drawing.Point(200, 72);
            this.labelProcessDataInP3Value4.Name = "labelProcessDataInP3Value4";
            this.labelProcessDataInP3Value4.TabIndex = 8;
            this.labelProcessDataInP3Value4.Text = "";
            // 
            // labelProcessDataInP3Name5
            // 
            this.labelProcessDataInP3Name5.AutoSize = true;
            this.labelProcessDataInP3Name5.Location = new System.Drawing.Point(3, 88);
            this.labelProcessDataInP3Name5.Name = "labelProcessDataInP3Name5";
            this.labelProcessDataInP3Name5.TabIndex = 9;
            this.labelProcessDataInP3Name5.Text = "";
            // 
            // labelProcessDataInP3Value5
            // 
            this.labelProcessDataInP3Value5.AutoSize = true;
            this.labelProcessDataInP3Value5.Location = new System.Drawing.Point(200, 88);
            this.labelProcessDataInP3Value5.Name = "labelProcessDataInP3Value5";
            this.labelProcessDataInP3Value5.TabIndex = 10;
            this.labelProcessDataInP3Value5.Text = "";
            // 
            // labelProcessDataInP3Name6
            // 
            this.labelProcessDataInP3Name6.AutoSize = true;
            this.labelProcessDataInP3Name6.Location = new System.Drawing.Point(3, 104);
            this.labelProcessDataInP3Name6.Name = "labelProcessDataInP3Name6";
            this.labelProcessDataInP3Name6.TabIndex = 11;
            this.labelProcessDataInP3Name6.Text = "";
            // 
            // labelProcessDataInP3Value6
            // 
            this.labelProcessDataInP3Value6.AutoSize = true;
            this.labelProcessDataInP3Value6.Location = new System.Drawing.Point(200, 104);
            this.labelProcessDataInP3Value6.Name = "labelProcessDataInP3Value6";
            this.labelProcessDataInP3Value6.TabIndex = 12;
            this.labelProcessDataInP3Value6.Text = "";
            // 
            // labelProcessDataInP3Name7
            // 
            this.labelProcessDataInP3Name7.AutoSize = true;
            this.labelProcessDataInP3Name7.Location = new System.Drawing.Point(3, 120);
            this.labelProcessDataInP3Name7.Name = "labelProcessDataInP3Name7";
            this.labelProcessDataInP3Name7.TabIndex = 13;
            this.labelProcessDataInP3Name7.Text = "";
            // 
            // labelProcessDataInP3Value7
            // 
            this.labelProcessDataInP3Value7.AutoSize = true;
            this.labelProcessDataInP3Value7.Location = new System.Drawing.Point(200, 120);
            this.labelProcessDataInP3Value7.Name = "labelProcessDataInP3Value7";
            this.labelProcessDataInP3Value7.TabIndex = 14;
            this.labelProcessDataInP3Value7.Text = "";
            // 
            // labelProcessDataInP3Name8
            // 
            this.labelProcessDataInP3Name8.AutoSize = true;
            this.labelProcessDataInP3Name8.Location = new System.Drawing.Point(3, 136);
            this.labelProcessDataInP3Name8.Name = "labelProcessDataInP3Name8";
            this.labelProcessDataInP3Name8.TabIndex = 15;
            this.labelProcessDataInP3Name8.Text = "";
            // 
            // labelProcessDataInP3Value8
            // 
            this.labelProcessDataInP3Value8.AutoSize = true;
            this.labelProcessDataInP3Value8.Location = new System.Drawing.Point(200, 136);
            this.labelProcessDataInP3Value8.Name = "labelProcessDataInP3Value8";
            this.labelProcessDataInP3Value8.TabIndex = 16;
            this.labelProcessDataInP3Value8.Text = "";
            // 
            // panelPDOutP3
            // 
            this.panelPDOutP3.Controls.Add(this.label163);
            this.panelPDOutP3.Controls.Add(this.textBoxProcessDataOutP3);
            this.panelPDOutP3.Controls.Add(this.buttonSendPDOutP3);
            this.panelPDOutP3.Controls.Add(this.label164);
            this.panelPDOutP3.Controls.Add(this.buttonPDOutInValidP3);
            this.panelPDOutP3.Controls.Add(this.radioButtonPDOutLowP3);
            this.panelPDOutP3.Controls.Add(this.radioButtonPDOutHighP3);
            this.panelPDOutP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDOutP3.Name = "panelPDOutP3";
            this.panelPDOutP3.TabIndex = 1;
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(3, 6);
            this.label163.Name = "label163";
            this.label163.TabIndex = 0;
            this.label163.Text = "Process data out (hex):";
            // 
            // textBoxProcessDataOutP3
            // 
            this.textBoxProcessDataOutP3.Location = new System.Drawing.Point(130, 3);
            this.textBoxProcessDataOutP3.Name = "textBoxProcessDataOutP3";
            this.textBoxProcessDataOutP3.Size = new System.Drawing.Size(110, 20);
            this.textBoxProcessDataOutP3.TabIndex = 1;
            this.textBoxProcessDataOutP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProcessDataOutP3_KeyPress);
            // 
            // buttonSendPDOutP3
            // 
            this.buttonSendPDOutP3.Location = new System.Drawing.Point(246, 2);
            this.buttonSendPDOutP3.Name = "buttonSendPDOutP3";
            this.buttonSendPDOutP3.Size = new System.Drawing.Size(95, 23);
            this.buttonSendPDOutP3.TabIndex = 2;
            this.buttonSendPDOutP3.Text = "Send";
            this.buttonSendPDOutP3.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP3.Click += new System.EventHandler(this.buttonSendPDOutP3_Click);
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point(3, 33);
            this.label164.Name = "label164";
            this.label164.TabIndex = 3;
            this.label164.Text = "SIO output:";
            // 
            // buttonPDOutInValidP3
            // 
            this.buttonPDOutInValidP3.Location = new System.Drawing.Point(246, 29);
            this.buttonPDOutInValidP3.Name = "buttonPDOutInValidP3";
            this.buttonPDOutInValidP3.Size = new System.Drawing.Size(95, 23);
            this.buttonPDOutInValidP3.TabIndex = 4;
            this.buttonPDOutInValidP3.Text = "PD out invalid";
            this.buttonPDOutInValidP3.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP3.Click += new System.EventHandler(this.buttonSetPDOutValid3_Click);
            // 
            // radioButtonPDOutLowP3
            // 
            this.radioButtonPDOutLowP3.Checked = true;
            this.radioButtonPDOutLowP3.Location = new System.Drawing.Point(130, 31);
            this.radioButtonPDOutLowP3.Name = "radioButtonPDOutLowP3";
            this.radioButtonPDOutLowP3.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutLowP3.TabIndex = 5;
            this.radioButtonPDOutLowP3.TabStop = true;
            this.radioButtonPDOutLowP3.Text = "Low";
            this.radioButtonPDOutLowP3.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP3.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP3_CheckedChanged);
            // 
            // radioButtonPDOutHighP3
            // 
            this.radioButtonPDOutHighP3.Location = new System.Drawing.Point(200, 31);
            this.radioButtonPDOutHighP3.Name = "radioButtonPDOutHighP3";
            this.radioButtonPDOutHighP3.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutHighP3.TabIndex = 6;
            this.radioButtonPDOutHighP3.TabStop = true;
            this.radioButtonPDOutHighP3.Text = "High";
            this.radioButtonPDOutHighP3.UseVisualStyleBackColor = true;
            // 
            // panelLTParamsP3
            // 
            this.panelLTParamsP3.Controls.Add(this.label165);
            this.panelLTParamsP3.Controls.Add(this.labelLTOStateP3);
            this.panelLTParamsP3.Controls.Add(this.label166);
            this.panelLTParamsP3.Controls.Add(this.labelLTPSP3);
            this.panelLTParamsP3.Controls.Add(this.label167);
            this.panelLTParamsP3.Controls.Add(this.labelLTCTP3);
            this.panelLTParamsP3.Controls.Add(this.labelLTBP3);
            this.panelLTParamsP3.Controls.Add(this.labelLTECP3);
            this.panelLTParamsP3.Controls.Add(this.buttonLTTurnONP3);
            this.panelLTParamsP3.Controls.Add(this.buttonLTTurnOFFP3);
            this.panelLTParamsP3.Location = new System.Drawing.Point(0, 0);
            this.panelLTParamsP3.Name = "panelLTParamsP3";
            this.panelLTParamsP3.Size = new System.Drawing.Size(600, 100);
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point(3, 6);
            this.label165.Name = "label165";
            this.label165.TabIndex = 0;
            this.label165.Text = "Operate state:";
            // 
            // labelLTOStateP3
            // 
            this.labelLTOStateP3.AutoSize = true;
            this.labelLTOStateP3.Location = new System.Drawing.Point(100, 6);
            this.labelLTOStateP3.Name = "labelLTOStateP3";
            this.labelLTOStateP3.TabIndex = 1;
            this.labelLTOStateP3.Text = "-";
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(3, 28);
            this.label166.Name = "label166";
            this.label166.TabIndex = 2;
            this.label166.Text = "Plug status:";
            // 
            // labelLTPSP3
            // 
            this.labelLTPSP3.AutoSize = true;
            this.labelLTPSP3.Location = new System.Drawing.Point(100, 28);
            this.labelLTPSP3.Name = "labelLTPSP3";
            this.labelLTPSP3.TabIndex = 3;
            this.labelLTPSP3.Text = "-";
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(3, 50);
            this.label167.Name = "label167";
            this.label167.TabIndex = 4;
            this.label167.Text = "Cycle time:";
            // 
            // labelLTCTP3
            // 
            this.labelLTCTP3.AutoSize = true;
            this.labelLTCTP3.Location = new System.Drawing.Point(100, 50);
            this.labelLTCTP3.Name = "labelLTCTP3";
            this.labelLTCTP3.TabIndex = 5;
            this.labelLTCTP3.Text = "-";
            // 
            // labelLTBP3
            // 
            this.labelLTBP3.AutoSize = true;
            this.labelLTBP3.Location = new System.Drawing.Point(260, 6);
            this.labelLTBP3.Name = "labelLTBP3";
            this.labelLTBP3.TabIndex = 6;
            this.labelLTBP3.Text = "Bulb: -";
            // 
            // labelLTECP3
            // 
            this.labelLTECP3.AutoSize = true;
            this.labelLTECP3.Location = new System.Drawing.Point(260, 28);
            this.labelLTECP3.Name = "labelLTECP3";
            this.labelLTECP3.TabIndex = 7;
            this.labelLTECP3.Text = "Encoder error: -";
            // 
            // buttonLTTurnONP3
            // 
            this.buttonLTTurnONP3.Enabled = false;
            this.buttonLTTurnONP3.Location = new System.Drawing.Point(400, 3);
            this.buttonLTTurnONP3.Name = "buttonLTTurnONP3";
            this.buttonLTTurnONP3.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnONP3.TabIndex = 8;
            this.buttonLTTurnONP3.Text = "Bulb ON";
            this.buttonLTTurnONP3.UseVisualStyleBackColor = true;
            this.buttonLTTurnONP3.Click += new System.EventHandler(this.buttonLTTurnONP3_Click);
            // 
            // buttonLTTurnOFFP3
            // 
            this.buttonLTTurnOFFP3.Enabled = false;
            this.buttonLTTurnOFFP3.Location = new System.Drawing.Point(400, 32);
            this.buttonLTTurnOFFP3.Name = "buttonLTTurnOFFP3";
            this.buttonLTTurnOFFP3.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnOFFP3.TabIndex = 9;
            this.buttonLTTurnOFFP3.Text = "Bulb OFF";
            this.buttonLTTurnOFFP3.UseVisualStyleBackColor = true;
            this.buttonLTTurnOFFP3.Click += new System.EventHandler(this.buttonLTTurnOFFP3_Click);
            // 
            // eventTimeP3
            // 
            this.eventTimeP3.HeaderText = "Time";
            this.eventTimeP3.Name = "eventTimeP3";
            this.eventTimeP3.Width = 70;
            // 
            // eventCodeP3
            // 
            this.eventCodeP3.HeaderText = "Code";
            this.eventCodeP3.Name = "eventCodeP3";
            this.eventCodeP3.Width = 60;
            // 
            // eventTypeP3
            // 
            this.eventTypeP3.HeaderText = "Type";
            this.eventTypeP3.Name = "eventTypeP3";
            this.eventTypeP3.Width = 90;
            // 
            // eventModeP3
            // 
            this.eventModeP3.HeaderText = "Mode";
            this.eventModeP3.Name = "eventModeP3";
            this.eventModeP3.Width = 120;
            // 
            // eventSourceP3
            // 
            this.eventSourceP3.HeaderText = "Source";
            this.eventSourceP3.Name = "eventSourceP3";
            this.eventSourceP3.Width = 120;
            // 
            // eventInstanceP3
            // 
            this.eventInstanceP3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.eventInstanceP3.HeaderText = "Instance";
            this.eventInstanceP3.Name = "eventInstanceP3";
            // 
            // dataGridViewEventsP3
            // 
            this.dataGridViewEventsP3.AllowUserToAddRows = false;
            this.dataGridViewEventsP3.AllowUserToDeleteRows = false;
            this.dataGridViewEventsP3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEventsP3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventTimeP3,
            this.eventCodeP3,
            this.eventTypeP3,
            this.eventModeP3,
            this.eventSourceP3,
            this.eventInstanceP3});
            this.dataGridViewEventsP3.ContextMenuStrip = this.contextMenuStripEvents;
            this.dataGridViewEventsP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEventsP3.Name = "dataGridViewEventsP3";
            this.dataGridViewEventsP3.ReadOnly = true;
            this.dataGridViewEventsP3.RowHeadersVisible = false;
            this.dataGridViewEventsP3.TabIndex = 0;
            // 
            // tabPageP4
            // 
            this.tabPageP4.Controls.Add(this.tableLayoutPanelPortP4);
            this.tabPageP4.Location = new System.Drawing.Point(4, 22);
            this.tabPageP4.Name = "tabPageP4";
            this.tabPageP4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageP4.Size = new System.Drawing.Size(960, 640);
            this.tabPageP4.TabIndex = 3;
            this.tabPageP4.Text = "Port 4";
            this.tabPageP4.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPortP4
            // 
            this.tableLayoutPanelPortP4.ColumnCount = 2;
            this.tableLayoutPanelPortP4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanelPortP4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP4.Controls.Add(this.tableLayoutPanel118, 0, 0);
            this.tableLayoutPanelPortP4.Controls.Add(this.tableLayoutPanelViewP4, 1, 0);
            this.tableLayoutPanelPortP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPortP4.Name = "tableLayoutPanelPortP4";
            this.tableLayoutPanelPortP4.RowCount = 1;
            this.tableLayoutPanelPortP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP4.TabIndex = 0;
            // 
            // tableLayoutPanel118
            // 
            this.tableLayoutPanel118.AutoScroll = true;
            this.tableLayoutPanel118.ColumnCount = 1;
            this.tableLayoutPanel118.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel118.Controls.Add(this.groupBoxDeviceParametersP4, 0, 0);
            this.tableLayoutPanel118.Controls.Add(this.groupBoxDeviceConfigurationP4, 0, 1);
            this.tableLayoutPanel118.Controls.Add(this.groupBoxConnectedDeviceStateP4, 0, 2);
            this.tableLayoutPanel118.Controls.Add(this.pictureBoxDevicePort4, 0, 3);
            this.tableLayoutPanel118.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel118.Name = "tableLayoutPanel118";
            this.tableLayoutPanel118.RowCount = 4;
            this.tableLayoutPanel118.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel118.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel118.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel118.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel118.TabIndex = 0;
            // 
            // groupBoxDeviceParametersP4
            // 
            this.groupBoxDeviceParametersP4.Controls.Add(this.tableLayoutPanel119);
            this.groupBoxDeviceParametersP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP4.Name = "groupBoxDeviceParametersP4";
            this.groupBoxDeviceParametersP4.TabIndex = 0;
            this.groupBoxDeviceParametersP4.TabStop = false;
            this.groupBoxDeviceParametersP4.Text = "Device parameters";
            // 
            // groupBoxDeviceConfigurationP4
            // 
            this.groupBoxDeviceConfigurationP4.Controls.Add(this.tableLayoutPanel121);
            this.groupBoxDeviceConfigurationP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP4.Name = "groupBoxDeviceConfigurationP4";
            this.groupBoxDeviceConfigurationP4.TabIndex = 1;
            this.groupBoxDeviceConfigurationP4.TabStop = false;
            this.groupBoxDeviceConfigurationP4.Text = "Device configuration";
            // 
            // groupBoxConnectedDeviceStateP4
            // 
            this.groupBoxConnectedDeviceStateP4.Controls.Add(this.tableLayoutPanel122);
            this.groupBoxConnectedDeviceStateP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnectedDeviceStateP4.Name = "groupBoxConnectedDeviceStateP4";
            this.groupBoxConnectedDeviceStateP4.TabIndex = 2;
            this.groupBoxConnectedDeviceStateP4.TabStop = false;
            this.groupBoxConnectedDeviceStateP4.Text = "Connected device state";
            // 
            // pictureBoxDevicePort4
            // 
            this.pictureBoxDevicePort4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDevicePort4.Name = "pictureBoxDevicePort4";
            this.pictureBoxDevicePort4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDevicePort4.TabIndex = 3;
            this.pictureBoxDevicePort4.TabStop = false;
            // 
            // tableLayoutPanel119
            // 
            this.tableLayoutPanel119.ColumnCount = 2;
            this.tableLayoutPanel119.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel119.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel119.Controls.Add(this.label168, 0, 0);
            this.tableLayoutPanel119.Controls.Add(this.labelDPDeviceP4, 1, 0);
            this.tableLayoutPanel119.Controls.Add(this.label169, 0, 1);
            this.tableLayoutPanel119.Controls.Add(this.labelDPIOLRevP4, 1, 1);
            this.tableLayoutPanel119.Controls.Add(this.label170, 0, 2);
            this.tableLayoutPanel119.Controls.Add(this.labelDPRevP4, 1, 2);
            this.tableLayoutPanel119.Controls.Add(this.label171, 0, 3);
            this.tableLayoutPanel119.Controls.Add(this.labelDPMinCTP4, 1, 3);
            this.tableLayoutPanel119.Controls.Add(this.label172, 0, 4);
            this.tableLayoutPanel119.Controls.Add(this.tableLayoutPanel120, 1, 4);
            this.tableLayoutPanel119.Controls.Add(this.buttonSelectDeviceP4, 0, 5);
            this.tableLayoutPanel119.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel119.Name = "tableLayoutPanel119";
            this.tableLayoutPanel119.RowCount = 6;
            this.tableLayoutPanel119.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel119.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel119.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel119.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel119.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel119.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel119.SetColumnSpan(this.buttonSelectDeviceP4, 2);
            this.tableLayoutPanel119.TabIndex = 0;
            // 
            // tableLayoutPanel120
            // 
            this.tableLayoutPanel120.ColumnCount = 3;
            this.tableLayoutPanel120.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel120.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel120.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel120.Controls.Add(this.labelDPSIOP4, 0, 0);
            this.tableLayoutPanel120.Controls.Add(this.labelDPSPDUP4, 1, 0);
            this.tableLayoutPanel120.Controls.Add(this.labelDPDSP4, 2, 0);
            this.tableLayoutPanel120.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel120.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel120.Name = "tableLayoutPanel120";
            this.tableLayoutPanel120.RowCount = 1;
            this.tableLayoutPanel120.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel120.TabIndex = 9;
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Name = "label168";
            this.label168.TabIndex = 0;
            this.label168.Text = "Device:";
            // 
            // labelDPDeviceP4
            // 
            this.labelDPDeviceP4.AutoSize = true;
            this.labelDPDeviceP4.Name = "labelDPDeviceP4";
            this.labelDPDeviceP4.TabIndex = 1;
            this.labelDPDeviceP4.Text = "-";
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.Name = "label169";
            this.label169.TabIndex = 2;
            this.label169.Text = "IO-Link revision:";
            // 
            // labelDPIOLRevP4
            // 
            this.labelDPIOLRevP4.AutoSize = true;
            this.labelDPIOLRevP4.Name = "labelDPIOLRevP4";
            this.labelDPIOLRevP4.TabIndex = 3;
            this.labelDPIOLRevP4.Text = "-";
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Name = "label170";
            this.label170.TabIndex = 4;
            this.label170.Text = "Bit rate:";
            // 
            // labelDPRevP4
            // 
            this.labelDPRevP4.AutoSize = true;
            this.labelDPRevP4.Name = "labelDPRevP4";
            this.labelDPRevP4.TabIndex = 5;
            this.labelDPRevP4.Text = "-";
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Name = "label171";
            this.label171.TabIndex = 6;
            this.label171.Text = "Min cycle time:";
            // 
            // labelDPMinCTP4
            // 
            this.labelDPMinCTP4.AutoSize = true;
            this.labelDPMinCTP4.Name = "labelDPMinCTP4";
            this.labelDPMinCTP4.TabIndex = 7;
            this.labelDPMinCTP4.Text = "-";
            // 
            // label172
            // 
            this.label172.AutoSize = true;
            this.label172.Name = "label172";
            this.label172.TabIndex = 8;
            this.label172.Text = "SIO / ISDU / DS:";
            // 
            // labelDPSIOP4
            // 
            this.labelDPSIOP4.AutoSize = true;
            this.labelDPSIOP4.Name = "labelDPSIOP4";
            this.labelDPSIOP4.TabIndex = 0;
            this.labelDPSIOP4.Text = "-";
            // 
            // labelDPSPDUP4
            // 
            this.labelDPSPDUP4.AutoSize = true;
            this.labelDPSPDUP4.Name = "labelDPSPDUP4";
            this.labelDPSPDUP4.TabIndex = 1;
            this.labelDPSPDUP4.Text = "-";
            // 
            // labelDPDSP4
            // 
            this.labelDPDSP4.AutoSize = true;
            this.labelDPDSP4.Name = "labelDPDSP4";
            this.labelDPDSP4.TabIndex = 2;
            this.labelDPDSP4.Text = "-";
            // 
            // buttonSelectDeviceP4
            // 
            this.buttonSelectDeviceP4.Name = "buttonSelectDeviceP4";
            this.buttonSelectDeviceP4.Size = new System.Drawing.Size(230, 23);
            this.buttonSelectDeviceP4.TabIndex = 10;
            this.buttonSelectDeviceP4.Text = "Select device";
            this.buttonSelectDeviceP4.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP4.Click += new System.EventHandler(this.buttonSelectDeviceP4_Click);
            // 
            // tableLayoutPanel121
            // 
            this.tableLayoutPanel121.ColumnCount = 1;
            this.tableLayoutPanel121.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel121.Controls.Add(this.tableLayoutPanelDCP4, 0, 0);
            this.tableLayoutPanel121.Controls.Add(this.panel104, 0, 1);
            this.tableLayoutPanel121.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel121.Name = "tableLayoutPanel121";
            this.tableLayoutPanel121.RowCount = 2;
            this.tableLayoutPanel121.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel121.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel121.TabIndex = 0;
            // 
            // tableLayoutPanelDCP4
            // 
            this.tableLayoutPanelDCP4.ColumnCount = 2;
            this.tableLayoutPanelDCP4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP4.Controls.Add(this.lblOPMP4, 0, 0);
            this.tableLayoutPanelDCP4.Controls.Add(this.comboBoxDCOpmodeP4, 1, 0);
            this.tableLayoutPanelDCP4.Controls.Add(this.label173, 0, 1);
            this.tableLayoutPanelDCP4.Controls.Add(this.comboBoxDCPortCycleP4, 1, 1);
            this.tableLayoutPanelDCP4.Controls.Add(this.label174, 0, 2);
            this.tableLayoutPanelDCP4.Controls.Add(this.comboBoxDCInspectionLevelP4, 1, 2);
            this.tableLayoutPanelDCP4.Controls.Add(this.label175, 0, 3);
            this.tableLayoutPanelDCP4.Controls.Add(this.comboBoxDCDSActStateP4, 1, 3);
            this.tableLayoutPanelDCP4.Controls.Add(this.label176, 0, 4);
            this.tableLayoutPanelDCP4.Controls.Add(this.comboBoxDCDSDownloadEnP4, 1, 4);
            this.tableLayoutPanelDCP4.Controls.Add(this.label177, 0, 5);
            this.tableLayoutPanelDCP4.Controls.Add(this.comboBoxDCDSUploadEnP4, 1, 5);
            this.tableLayoutPanelDCP4.Controls.Add(this.lblCTP4, 0, 6);
            this.tableLayoutPanelDCP4.Controls.Add(this.textBoxDCCycleTimeP4, 1, 6);
            this.tableLayoutPanelDCP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDCP4.Name = "tableLayoutPanelDCP4";
            this.tableLayoutPanelDCP4.RowCount = 7;
            this.tableLayoutPanelDCP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP4.TabIndex = 0;
            // 
            // comboBoxDCOpmodeP4
            // 
            this.comboBoxDCOpmodeP4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCOpmodeP4.FormattingEnabled = true;
            this.comboBoxDCOpmodeP4.Items.AddRange(new object[] {
            "IO-Link manual (fixed mode)",
            "IO-Link autostart (scan mode)"});
            this.comboBoxDCOpmodeP4.Name = "comboBoxDCOpmodeP4";
            this.comboBoxDCOpmodeP4.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCOpmodeP4.TabIndex = 1;
            // 
            // comboBoxDCPortCycleP4
            // 
            this.comboBoxDCPortCycleP4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCPortCycleP4.FormattingEnabled = true;
            this.comboBoxDCPortCycleP4.Items.AddRange(new object[] {
            "FREE RUNNING",
            "FIXED VALUE",
            "MESSAGE SYNC"});
            this.comboBoxDCPortCycleP4.Name = "comboBoxDCPortCycleP4";
            this.comboBoxDCPortCycleP4.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCPortCycleP4.TabIndex = 3;
            // 
            // comboBoxDCInspectionLevelP4
            // 
            this.comboBoxDCInspectionLevelP4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCInspectionLevelP4.FormattingEnabled = true;
            this.comboBoxDCInspectionLevelP4.Items.AddRange(new object[] {
            "NO CHECK",
            "TYPE COMP",
            "IDENTICAL"});
            this.comboBoxDCInspectionLevelP4.Name = "comboBoxDCInspectionLevelP4";
            this.comboBoxDCInspectionLevelP4.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCInspectionLevelP4.TabIndex = 5;
            // 
            // comboBoxDCDSActStateP4
            // 
            this.comboBoxDCDSActStateP4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSActStateP4.FormattingEnabled = true;
            this.comboBoxDCDSActStateP4.Items.AddRange(new object[] {
            "DS DISABLED",
            "DS ENABLED",
            "DS CLEARED"});
            this.comboBoxDCDSActStateP4.Name = "comboBoxDCDSActStateP4";
            this.comboBoxDCDSActStateP4.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSActStateP4.TabIndex = 7;
            // 
            // comboBoxDCDSDownloadEnP4
            // 
            this.comboBoxDCDSDownloadEnP4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSDownloadEnP4.FormattingEnabled = true;
            this.comboBoxDCDSDownloadEnP4.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSDownloadEnP4.Name = "comboBoxDCDSDownloadEnP4";
            this.comboBoxDCDSDownloadEnP4.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSDownloadEnP4.TabIndex = 9;
            // 
            // comboBoxDCDSUploadEnP4
            // 
            this.comboBoxDCDSUploadEnP4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSUploadEnP4.FormattingEnabled = true;
            this.comboBoxDCDSUploadEnP4.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSUploadEnP4.Name = "comboBoxDCDSUploadEnP4";
            this.comboBoxDCDSUploadEnP4.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSUploadEnP4.TabIndex = 11;
            // 
            // textBoxDCCycleTimeP4
            // 
            this.textBoxDCCycleTimeP4.Name = "textBoxDCCycleTimeP4";
            this.textBoxDCCycleTimeP4.Size = new System.Drawing.Size(120, 20);
            this.textBoxDCCycleTimeP4.TabIndex = 13;
            this.textBoxDCCycleTimeP4.Text = "-";
            // 
            // lblOPMP4
            // 
            this.lblOPMP4.AutoSize = true;
            this.lblOPMP4.Name = "lblOPMP4";
            this.lblOPMP4.TabIndex = 0;
            this.lblOPMP4.Text = "Operating mode:";
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.Name = "label173";
            this.label173.TabIndex = 2;
            this.label173.Text = "Port cycle:";
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Name = "label174";
            this.label174.TabIndex = 4;
            this.label174.Text = "Inspection level:";
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.Name = "label175";
            this.label175.TabIndex = 6;
            this.label175.Text = "DS activation state:";
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Name = "label176";
            this.label176.TabIndex = 8;
            this.label176.Text = "DS download enable:";
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Name = "label177";
            this.label177.TabIndex = 10;
            this.label177.Text = "DS upload enable:";
            // 
            // lblCTP4
            // 
            this.lblCTP4.AutoSize = true;
            this.lblCTP4.Name = "lblCTP4";
            this.lblCTP4.TabIndex = 12;
            this.lblCTP4.Text = "Cycle time (µs):";
            // 
            // panel104
            // 
            this.panel104.Controls.Add(this.buttonChangeStateP4OFF);
            this.panel104.Controls.Add(this.buttonChangeStateP4ON);
            this.panel104.Controls.Add(this.buttonChangeStateP4Inactive);
            this.panel104.Controls.Add(this.buttonChangeStateP4DI);
            this.panel104.Controls.Add(this.buttonChangeStateP4DO);
            this.panel104.Controls.Add(this.buttonChangeStateP4);
            this.panel104.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel104.Name = "panel104";
            this.panel104.TabIndex = 1;
            // 
            // buttonChangeStateP4OFF
            // 
            this.buttonChangeStateP4OFF.Enabled = false;
            this.buttonChangeStateP4OFF.Location = new System.Drawing.Point(3, 3);
            this.buttonChangeStateP4OFF.Name = "buttonChangeStateP4OFF";
            this.buttonChangeStateP4OFF.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP4OFF.TabIndex = 0;
            this.buttonChangeStateP4OFF.Text = "Power OFF";
            this.buttonChangeStateP4OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP4OFF.Click += new System.EventHandler(this.buttonChangeStateP4OFF_Click);
            // 
            // buttonChangeStateP4ON
            // 
            this.buttonChangeStateP4ON.Enabled = false;
            this.buttonChangeStateP4ON.Location = new System.Drawing.Point(122, 3);
            this.buttonChangeStateP4ON.Name = "buttonChangeStateP4ON";
            this.buttonChangeStateP4ON.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP4ON.TabIndex = 1;
            this.buttonChangeStateP4ON.Text = "Power ON";
            this.buttonChangeStateP4ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP4ON.Click += new System.EventHandler(this.buttonChangeStateP4ON_Click);
            // 
            // buttonChangeStateP4Inactive
            // 
            this.buttonChangeStateP4Inactive.Enabled = false;
            this.buttonChangeStateP4Inactive.Location = new System.Drawing.Point(3, 32);
            this.buttonChangeStateP4Inactive.Name = "buttonChangeStateP4Inactive";
            this.buttonChangeStateP4Inactive.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP4Inactive.TabIndex = 2;
            this.buttonChangeStateP4Inactive.Text = "Inactive";
            this.buttonChangeStateP4Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP4Inactive.Click += new System.EventHandler(this.buttonChangeStateP4Inactive_Click);
            // 
            // buttonChangeStateP4DI
            // 
            this.buttonChangeStateP4DI.Enabled = false;
            this.buttonChangeStateP4DI.Location = new System.Drawing.Point(62, 32);
            this.buttonChangeStateP4DI.Name = "buttonChangeStateP4DI";
            this.buttonChangeStateP4DI.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP4DI.TabIndex = 3;
            this.buttonChangeStateP4DI.Text = "DI";
            this.buttonChangeStateP4DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP4DI.Click += new System.EventHandler(this.buttonChangeStateP4DI_Click);
            // 
            // buttonChangeStateP4DO
            // 
            this.buttonChangeStateP4DO.Enabled = false;
            this.buttonChangeStateP4DO.Location = new System.Drawing.Point(121, 32);
            this.buttonChangeStateP4DO.Name = "buttonChangeStateP4DO";
            this.buttonChangeStateP4DO.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP4DO.TabIndex = 4;
            this.buttonChangeStateP4DO.Text = "DO";
            this.buttonChangeStateP4DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP4DO.Click += new System.EventHandler(this.buttonChangeStateP4DO_Click);
            // 
            // buttonChangeStateP4
            // 
            this.buttonChangeStateP4.Enabled = false;
            this.buttonChangeStateP4.Location = new System.Drawing.Point(180, 32);
            this.buttonChangeStateP4.Name = "buttonChangeStateP4";
            this.buttonChangeStateP4.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP4.TabIndex = 5;
            this.buttonChangeStateP4.Text = "IO-Link";
            this.buttonChangeStateP4.UseVisualStyleBackColor = true;
            this.buttonChangeStateP4.Click += new System.EventHandler(this.buttonChangeStateP4_Click);
            // 
            // tableLayoutPanel122
            // 
            this.tableLayoutPanel122.ColumnCount = 2;
            this.tableLayoutPanel122.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel122.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel122.Controls.Add(this.label178, 0, 0);
            this.tableLayoutPanel122.Controls.Add(this.labelDSVIDP4, 1, 0);
            this.tableLayoutPanel122.Controls.Add(this.label179, 0, 1);
            this.tableLayoutPanel122.Controls.Add(this.labelDSDIDP4, 1, 1);
            this.tableLayoutPanel122.Controls.Add(this.label180, 0, 2);
            this.tableLayoutPanel122.Controls.Add(this.labelDSPIDP4, 1, 2);
            this.tableLayoutPanel122.Controls.Add(this.label181, 0, 3);
            this.tableLayoutPanel122.Controls.Add(this.labelDSSNP4, 1, 3);
            this.tableLayoutPanel122.Controls.Add(this.label182, 0, 4);
            this.tableLayoutPanel122.Controls.Add(this.labelDSVNP4, 1, 4);
            this.tableLayoutPanel122.Controls.Add(this.label183, 0, 5);
            this.tableLayoutPanel122.Controls.Add(this.labelDSPNP4, 1, 5);
            this.tableLayoutPanel122.Controls.Add(this.label184, 0, 6);
            this.tableLayoutPanel122.Controls.Add(this.labelDSCTP4, 1, 6);
            this.tableLayoutPanel122.Controls.Add(this.label185, 0, 7);
            this.tableLayoutPanel122.Controls.Add(this.labelP4State, 1, 7);
            this.tableLayoutPanel122.Controls.Add(this.label186, 0, 8);
            this.tableLayoutPanel122.Controls.Add(this.labelDSOP4, 1, 8);
            this.tableLayoutPanel122.Controls.Add(this.label187, 0, 9);
            this.tableLayoutPanel122.Controls.Add(this.labelDSFP4, 1, 9);
            this.tableLayoutPanel122.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel122.Name = "tableLayoutPanel122";
            this.tableLayoutPanel122.RowCount = 10;
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel122.TabIndex = 0;
            // 
            // labelP4State
            // 
            this.labelP4State.AutoSize = true;
            this.labelP4State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP4State.Name = "labelP4State";
            this.labelP4State.TabIndex = 15;
            this.labelP4State.Text = "-";
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.Name = "label178";
            this.label178.TabIndex = 0;
            this.label178.Text = "Vendor ID:";
            // 
            // labelDSVIDP4
            // 
            this.labelDSVIDP4.AutoSize = true;
            this.labelDSVIDP4.Name = "labelDSVIDP4";
            this.labelDSVIDP4.TabIndex = 1;
            this.labelDSVIDP4.Text = "-";
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Name = "label179";
            this.label179.TabIndex = 2;
            this.label179.Text = "Device ID:";
            // 
            // labelDSDIDP4
            // 
            this.labelDSDIDP4.AutoSize = true;
            this.labelDSDIDP4.Name = "labelDSDIDP4";
            this.labelDSDIDP4.TabIndex = 3;
            this.labelDSDIDP4.Text = "-";
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Name = "label180";
            this.label180.TabIndex = 4;
            this.label180.Text = "Product ID:";
            // 
            // labelDSPIDP4
            // 
            this.labelDSPIDP4.AutoSize = true;
            this.labelDSPIDP4.Name = "labelDSPIDP4";
            this.labelDSPIDP4.TabIndex = 5;
            this.labelDSPIDP4.Text = "-";
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Name = "label181";
            this.label181.TabIndex = 6;
            this.label181.Text = "Serial number:";
            // 
            // labelDSSNP4
            // 
            this.labelDSSNP4.AutoSize = true;
            this.labelDSSNP4.Name = "labelDSSNP4";
            this.labelDSSNP4.TabIndex = 7;
            this.labelDSSNP4.Text = "-";
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Name = "label182";
            this.label182.TabIndex = 8;
            this.label182.Text = "Vendor name:";
            // 
            // labelDSVNP4
            // 
            this.labelDSVNP4.AutoSize = true;
            this.labelDSVNP4.Name = "labelDSVNP4";
            this.labelDSVNP4.TabIndex = 9;
            this.labelDSVNP4.Text = "-";
            // 
            // label183
            // 
            this.label183.AutoSize = true;
            this.label183.Name = "label183";
            this.label183.TabIndex = 10;
            this.label183.Text = "Product name:";
            // 
            // labelDSPNP4
            // 
            this.labelDSPNP4.AutoSize = true;
            this.labelDSPNP4.Name = "labelDSPNP4";
            this.labelDSPNP4.TabIndex = 11;
            this.labelDSPNP4.Text = "-";
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Name = "label184";
            this.label184.TabIndex = 12;
            this.label184.Text = "Cycle time:";
            // 
            // labelDSCTP4
            // 
            this.labelDSCTP4.AutoSize = true;
            this.labelDSCTP4.Name = "labelDSCTP4";
            this.labelDSCTP4.TabIndex = 13;
            this.labelDSCTP4.Text = "-";
            // 
            // label185
            // 
            this.label185.AutoSize = true;
            this.label185.Name = "label185";
            this.label185.TabIndex = 14;
            this.label185.Text = "Port state:";
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Name = "label186";
            this.label186.TabIndex = 16;
            this.label186.Text = "Operate in IO-Link:";
            // 
            // labelDSOP4
            // 
            this.labelDSOP4.AutoSize = true;
            this.labelDSOP4.Name = "labelDSOP4";
            this.labelDSOP4.TabIndex = 17;
            this.labelDSOP4.Text = "-";
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Name = "label187";
            this.label187.TabIndex = 18;
            this.label187.Text = "Fault:";
            // 
            // labelDSFP4
            // 
            this.labelDSFP4.AutoSize = true;
            this.labelDSFP4.Name = "labelDSFP4";
            this.labelDSFP4.TabIndex = 19;
            this.labelDSFP4.Text = "-";
            // 
            // tableLayoutPanelViewP4
            // 
            this.tableLayoutPanelViewP4.ColumnCount = 1;
            this.tableLayoutPanelViewP4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelViewP4.Controls.Add(this.groupBoxParametersP4, 0, 0);
            this.tableLayoutPanelViewP4.Controls.Add(this.panelPDP4, 0, 1);
            this.tableLayoutPanelViewP4.Controls.Add(this.groupBoxEventsP4, 0, 2);
            this.tableLayoutPanelViewP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelViewP4.Name = "tableLayoutPanelViewP4";
            this.tableLayoutPanelViewP4.RowCount = 3;
            this.tableLayoutPanelViewP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanelViewP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelViewP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanelViewP4.TabIndex = 1;
            // 
            // groupBoxParametersP4
            // 
            this.groupBoxParametersP4.Controls.Add(this.tableLayoutPanelParamsP4);
            this.groupBoxParametersP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP4.Name = "groupBoxParametersP4";
            this.groupBoxParametersP4.TabIndex = 0;
            this.groupBoxParametersP4.TabStop = false;
            this.groupBoxParametersP4.Text = "Parameters";
            // 
            // panelPDP4
            // 
            this.panelPDP4.Controls.Add(this.groupBoxProcessDataP4);
            this.panelPDP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDP4.Name = "panelPDP4";
            this.panelPDP4.TabIndex = 1;
            // 
            // groupBoxEventsP4
            // 
            this.groupBoxEventsP4.Controls.Add(this.dataGridViewEventsP4);
            this.groupBoxEventsP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEventsP4.Name = "groupBoxEventsP4";
            this.groupBoxEventsP4.TabIndex = 2;
            this.groupBoxEventsP4.TabStop = false;
            this.groupBoxEventsP4.Text = "Events";
            // 
            // tableLayoutPanelParamsP4
            // 
            this.tableLayoutPanelParamsP4.ColumnCount = 2;
            this.tableLayoutPanelParamsP4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelParamsP4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelParamsP4.Controls.Add(this.treeViewParametersP4, 0, 0);
            this.tableLayoutPanelParamsP4.Controls.Add(this.dataGridViewParametersP4, 1, 0);
            this.tableLayoutPanelParamsP4.Controls.Add(this.panel10, 0, 1);
            this.tableLayoutPanelParamsP4.Controls.Add(this.richTextBoxParametersStatusP4, 1, 1);
            this.tableLayoutPanelParamsP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParamsP4.Name = "tableLayoutPanelParamsP4";
            this.tableLayoutPanelParamsP4.RowCount = 2;
            this.tableLayoutPanelParamsP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP4.TabIndex = 0;
            // 
            // treeViewParametersP4
            // 
            this.treeViewParametersP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewParametersP4.HideSelection = false;
            this.treeViewParametersP4.Name = "treeViewParametersP4";
            this.treeViewParametersP4.TabIndex = 0;
            this.treeViewParametersP4.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewParametersP4_AfterSelect);
            // 
            // subindexP4
            // 
            this.subindexP4.HeaderText = "Subindex";
            this.subindexP4.Name = "subindexP4";
            this.subindexP4.ReadOnly = true;
            this.subindexP4.Width = 60;
            // 
            // nameP4
            // 
            this.nameP4.HeaderText = "Name";
            this.nameP4.Name = "nameP4";
            this.nameP4.ReadOnly = true;
            this.nameP4.Width = 150;
            // 
            // rightsP4
            // 
            this.rightsP4.HeaderText = "Rights";
            this.rightsP4.Name = "rightsP4";
            this.rightsP4.ReadOnly = true;
            this.rightsP4.Width = 45;
            // 
            // typeP4
            // 
            this.typeP4.HeaderText = "Type";
            this.typeP4.Name = "typeP4";
            this.typeP4.ReadOnly = true;
            this.typeP4.Width = 80;
            // 
            // valueP4
            // 
            this.valueP4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueP4.HeaderText = "Value";
            this.valueP4.Name = "valueP4";
            // 
            // dataGridViewParametersP4
            // 
            this.dataGridViewParametersP4.AllowUserToAddRows = false;
            this.dataGridViewParametersP4.AllowUserToDeleteRows = false;
            this.dataGridViewParametersP4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParametersP4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subindexP4,
            this.nameP4,
            this.rightsP4,
            this.typeP4,
            this.valueP4});
            this.dataGridViewParametersP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParametersP4.MultiSelect = false;
            this.dataGridViewParametersP4.Name = "dataGridViewParametersP4";
            this.dataGridViewParametersP4.RowHeadersVisible = false;
            this.dataGridViewParametersP4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewParametersP4.TabIndex = 1;
            this.dataGridViewParametersP4.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParametersP4_CellEndEdit);
            this.dataGridViewParametersP4.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewParametersPX_EditingControlShowing);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.buttonParameterReadP4);
            this.panel10.Controls.Add(this.buttonParameterWriteP4);
            this.panel10.Controls.Add(this.buttonDSUploadP4);
            this.panel10.Controls.Add(this.checkBoxParameterCustomP4);
            this.panel10.Controls.Add(this.label188);
            this.panel10.Controls.Add(this.textBoxParameterCustomIndexP4);
            this.panel10.Controls.Add(this.label189);
            this.panel10.Controls.Add(this.textBoxParameterCustomSubIndexP4);
            this.panel10.Controls.Add(this.label190);
            this.panel10.Controls.Add(this.textBoxParameterCustomDataP4);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Name = "panel10";
            this.panel10.TabIndex = 2;
            // 
            // buttonParameterReadP4
            // 
            this.buttonParameterReadP4.Enabled = false;
            this.buttonParameterReadP4.Location = new System.Drawing.Point(3, 3);
            this.buttonParameterReadP4.Name = "buttonParameterReadP4";
            this.buttonParameterReadP4.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterReadP4.TabIndex = 0;
            this.buttonParameterReadP4.Text = "Read";
            this.buttonParameterReadP4.UseVisualStyleBackColor = true;
            this.buttonParameterReadP4.Click += new System.EventHandler(this.buttonParameterReadP4_Click);
            // 
            // buttonParameterWriteP4
            // 
            this.buttonParameterWriteP4.Enabled = false;
            this.buttonParameterWriteP4.Location = new System.Drawing.Point(66, 3);
            this.buttonParameterWriteP4.Name = "buttonParameterWriteP4";
            this.buttonParameterWriteP4.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterWriteP4.TabIndex = 1;
            this.buttonParameterWriteP4.Text = "Write";
            this.buttonParameterWriteP4.UseVisualStyleBackColor = true;
            this.buttonParameterWriteP4.Click += new System.EventHandler(this.buttonParameterWriteP4_Click);
            // 
            // buttonDSUploadP4
            // 
            this.buttonDSUploadP4.Enabled = false;
            this.buttonDSUploadP4.Location = new System.Drawing.Point(129, 3);
            this.buttonDSUploadP4.Name = "buttonDSUploadP4";
            this.buttonDSUploadP4.Size = new System.Drawing.Size(75, 23);
            this.buttonDSUploadP4.TabIndex = 2;
            this.buttonDSUploadP4.Text = "DS upload";
            this.buttonDSUploadP4.UseVisualStyleBackColor = true;
            this.buttonDSUploadP4.Click += new System.EventHandler(this.buttonDSUploadP4_Click);
            // 
            // checkBoxParameterCustomP4
            // 
            this.checkBoxParameterCustomP4.AutoSize = true;
            this.checkBoxParameterCustomP4.Location = new System.Drawing.Point(3, 34);
            this.checkBoxParameterCustomP4.Name = "checkBoxParameterCustomP4";
            this.checkBoxParameterCustomP4.TabIndex = 3;
            this.checkBoxParameterCustomP4.Text = "Custom index";
            this.checkBoxParameterCustomP4.UseVisualStyleBackColor = true;
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Location = new System.Drawing.Point(3, 61);
            this.label188.Name = "label188";
            this.label188.TabIndex = 4;
            this.label188.Text = "Index:";
            // 
            // textBoxParameterCustomIndexP4
            // 
            this.textBoxParameterCustomIndexP4.Location = new System.Drawing.Point(70, 58);
            this.textBoxParameterCustomIndexP4.Name = "textBoxParameterCustomIndexP4";
            this.textBoxParameterCustomIndexP4.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomIndexP4.TabIndex = 5;
            this.textBoxParameterCustomIndexP4.Text = "0";
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.Location = new System.Drawing.Point(3, 85);
            this.label189.Name = "label189";
            this.label189.TabIndex = 6;
            this.label189.Text = "Subindex:";
            // 
            // textBoxParameterCustomSubIndexP4
            // 
            this.textBoxParameterCustomSubIndexP4.Location = new System.Drawing.Point(70, 82);
            this.textBoxParameterCustomSubIndexP4.Name = "textBoxParameterCustomSubIndexP4";
            this.textBoxParameterCustomSubIndexP4.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomSubIndexP4.TabIndex = 7;
            this.textBoxParameterCustomSubIndexP4.Text = "0";
            // 
            // label190
            // 
            this.label190.AutoSize = true;
            this.label190.Location = new System.Drawing.Point(3, 109);
            this.label190.Name = "label190";
            this.label190.TabIndex = 8;
            this.label190.Text = "Data:";
            // 
            // textBoxParameterCustomDataP4
            // 
            this.textBoxParameterCustomDataP4.Location = new System.Drawing.Point(70, 106);
            this.textBoxParameterCustomDataP4.Name = "textBoxParameterCustomDataP4";
            this.textBoxParameterCustomDataP4.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomDataP4.TabIndex = 9;
            this.textBoxParameterCustomDataP4.Text = "";
            // 
            // richTextBoxParametersStatusP4
            // 
            this.richTextBoxParametersStatusP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP4.Name = "richTextBoxParametersStatusP4";
            this.richTextBoxParametersStatusP4.ReadOnly = true;
            this.richTextBoxParametersStatusP4.TabIndex = 3;
            this.richTextBoxParametersStatusP4.Text = "";
            // 
            // groupBoxProcessDataP4
            // 
            this.groupBoxProcessDataP4.Controls.Add(this.tableLayoutPanel123);
            this.groupBoxProcessDataP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP4.Name = "groupBoxProcessDataP4";
            this.groupBoxProcessDataP4.TabIndex = 0;
            this.groupBoxProcessDataP4.TabStop = false;
            this.groupBoxProcessDataP4.Text = "Process data";
            // 
            // tableLayoutPanel123
            // 
            this.tableLayoutPanel123.ColumnCount = 2;
            this.tableLayoutPanel123.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel123.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel123.Controls.Add(this.flowLayoutPanelPDP4, 0, 0);
            this.tableLayoutPanel123.Controls.Add(this.dataGridViewPDInP4, 0, 1);
            this.tableLayoutPanel123.Controls.Add(this.tableLayoutPanel124, 1, 1);
            this.tableLayoutPanel123.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel123.Name = "tableLayoutPanel123";
            this.tableLayoutPanel123.RowCount = 2;
            this.tableLayoutPanel123.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel123.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel123.SetColumnSpan(this.flowLayoutPanelPDP4, 2);
            this.tableLayoutPanel123.TabIndex = 0;
            // 
            // flowLayoutPanelPDP4
            // 
            this.flowLayoutPanelPDP4.Controls.Add(this.label191);
            this.flowLayoutPanelPDP4.Controls.Add(this.comboBoxPDCollectionP4);
            this.flowLayoutPanelPDP4.Controls.Add(this.buttonPlotPDP4);
            this.flowLayoutPanelPDP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelPDP4.Name = "flowLayoutPanelPDP4";
            this.flowLayoutPanelPDP4.TabIndex = 0;
            // 
            // label191
            // 
            this.label191.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label191.AutoSize = true;
            this.label191.Name = "label191";
            this.label191.TabIndex = 0;
            this.label191.Text = "Process data collection:";
            // 
            // comboBoxPDCollectionP4
            // 
            this.comboBoxPDCollectionP4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPDCollectionP4.FormattingEnabled = true;
            this.comboBoxPDCollectionP4.Name = "comboBoxPDCollectionP4";
            this.comboBoxPDCollectionP4.Size = new System.Drawing.Size(250, 21);
            this.comboBoxPDCollectionP4.TabIndex = 1;
            this.comboBoxPDCollectionP4.SelectedIndexChanged += new System.EventHandler(this.comboBoxPDCollectionP4_SelectedIndexChanged);
            // 
            // buttonPlotPDP4
            // 
            this.buttonPlotPDP4.Enabled = false;
            this.buttonPlotPDP4.Name = "buttonPlotPDP4";
            this.buttonPlotPDP4.Size = new System.Drawing.Size(75, 23);
            this.buttonPlotPDP4.TabIndex = 2;
            this.buttonPlotPDP4.Text = "Plot";
            this.buttonPlotPDP4.UseVisualStyleBackColor = true;
            this.buttonPlotPDP4.Click += new System.EventHandler(this.buttonPlotPDP4_Click);
            // 
            // pdNameP4
            // 
            this.pdNameP4.HeaderText = "Name";
            this.pdNameP4.Name = "pdNameP4";
            this.pdNameP4.ReadOnly = true;
            this.pdNameP4.Width = 150;
            // 
            // pdValueP4
            // 
            this.pdValueP4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pdValueP4.HeaderText = "Value";
            this.pdValueP4.Name = "pdValueP4";
            // 
            // pdUnitP4
            // 
            this.pdUnitP4.HeaderText = "Unit";
            this.pdUnitP4.Name = "pdUnitP4";
            this.pdUnitP4.ReadOnly = true;
            this.pdUnitP4.Width = 60;
            // 
            // dataGridViewPDInP4
            // 
            this.dataGridViewPDInP4.AllowUserToAddRows = false;
            this.dataGridViewPDInP4.AllowUserToDeleteRows = false;
            this.dataGridViewPDInP4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPDInP4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pdNameP4,
            this.pdValueP4,
            this.pdUnitP4});
            this.dataGridViewPDInP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPDInP4.Name = "dataGridViewPDInP4";
            this.dataGridViewPDInP4.RowHeadersVisible = false;
            this.dataGridViewPDInP4.TabIndex = 1;
            this.dataGridViewPDInP4.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPDInP4_CellEndEdit);
            // 
            // tableLayoutPanel124
            // 
            this.tableLayoutPanel124.ColumnCount = 1;
            this.tableLayoutPanel124.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel124.Controls.Add(this.panelPDIN4, 0, 0);
            this.tableLayoutPanel124.Controls.Add(this.panelPDOutP4, 0, 1);
            this.tableLayoutPanel124.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel124.Name = "tableLayoutPanel124";
            this.tableLayoutPanel124.RowCount = 2;
            this.tableLayoutPanel124.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel124.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel124.TabIndex = 2;
            // 
            // panelPDIN4
            // 
            this.panelPDIN4.AutoScroll = true;
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Name1);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Value1);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Name2);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Value2);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Name3);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Value3);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Name4);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Value4);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Name5);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Value5);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Name6);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Value6);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Name7);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Value7);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Name8);
            this.panelPDIN4.Controls.Add(this.labelProcessDataInP4Value8);
            this.panelPDIN4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDIN4.Name = "panelPDIN4";
            this.panelPDIN4.Size = new System.Drawing.Size(420, 150);
            this.panelPDIN4.TabIndex = 0;
            // 
            // labelProcessDataInP4
            // 
            this.labelProcessDataInP4.AutoSize = true;
            this.labelProcessDataInP4.Location = new System.Drawing.Point(3, 3);
            this.labelProcessDataInP4.Name = "labelProcessDataInP4";
            this.labelProcessDataInP4.TabIndex = 0;
            this.labelProcessDataInP4.Text = "-";
            // 
            // labelProcessDataInP4Name1
            // 
            this.labelProcessDataInP4Name1.AutoSize = true;
            this.labelProcessDataInP4Name1.Location = new System.Drawing.Point(3, 24);
            this.labelProcessDataInP4Name1.Name = "labelProcessDataInP4Name1";
            this.labelProcessDataInP4Name1.TabIndex = 1;
            this.labelProcessDataInP4Name1.Text = "";
            // 
            // labelProcessDataInP4Value1
            // 
            this.labelProcessDataInP4Value1.AutoSize = true;
            this.labelProcessDataInP4Value1.Location = new System.Drawing.Point(200, 24);
            this.labelProcessDataInP4Value1.Name = "labelProcessDataInP4Value1";
            this.labelProcessDataInP4Value1.TabIndex = 2;
            this.labelProcessDataInP4Value1.Text = "";
            // 
            // labelProcessDataInP4Name2
            // 
            this.labelProcessDataInP4Name2.AutoSize = true;
            this.labelProcessDataInP4Name2.Location = new System.Drawing.Point(3, 40);
            this.labelProcessDataInP4Name2.Name = "labelProcessDataInP4Name2";
            this.labelProcessDataInP4Name2.TabIndex = 3;
            this.labelProcessDataInP4Name2.Text = "";
            // 
            // labelProcessDataInP4Value2
            // 
            this.labelProcessDataInP4Value2.AutoSize = true;
            this.labelProcessDataInP4Value2.Location = new System.Drawing.Point(200, 40);
            this.labelProcessDataInP4Value2.Name = "labelProcessDataInP4Value2";
            this.labelProcessDataInP4Value2.TabIndex = 4;
            this.labelProcessDataInP4Value2.Text = "";
            // 
            // labelProcessDataInP4Name3
            // 
            this.labelProcessDataInP4Name3.AutoSize = true;
            this.labelProcessDataInP4Name3.Location = new System.Drawing.Point(3, 56);
            this.labelProcessDataInP4Name3.Name = "labelProcessDataInP4Name3";
            this.labelProcessDataInP4Name3.TabIndex = 5;
            this.labelProcessDataInP4Name3.Text = "";
            // 
            // labelProcessDataInP4Value3
            // 
            this.labelProcessDataInP4Value3.AutoSize = true;
            this.labelProcessDataInP4Value3.Location = new System.Drawing.Point(200, 56);
            this.labelProcessDataInP4Value3.Name = "labelProcessDataInP4Value3";
            this.labelProcessDataInP4Value3.TabIndex = 6;
            this.labelProcessDataInP4Value3.Text = "";
            // 
            // labelProcessDataInP4Name4
            // 
            this.labelProcessDataInP4Name4.AutoSize = true;
            this.labelProcessDataInP4Name4.Location = new System.Drawing.Point(3, 72);
            this.labelProcessDataInP4Name4.Name = "labelProcessDataInP4Name4";
            this.labelProcessDataInP4Name4.TabIndex = 7;
            this.labelProcessDataInP4Name4.Text = "";
            // 
            // labelProcessDataInP4Value4
            // 
            this.labelProcessDataInP4Value4.AutoSize = true;
            this.labelProcessDataInP4Value4.Location = new System.Drawing.Point(200, 72);
            this.labelProcessDataInP4Value4.Name = "labelProcessDataInP4Value4";
            this.labelProcessDataInP4Value4.TabIndex = 8;
            this.labelProcessDataInP4Value4.Text = "";
            // 
            // labelProcessDataInP4Name5
            // 
            this.labelProcessDataInP4Name5.AutoSize = true;
            this.labelProcessDataInP4Name5.Location = new System.Drawing.Point(3, 88);
            this.labelProcessDataInP4Name5.Name = "labelProcessDataInP4Name5";
            this.labelProcessDataInP4Name5.TabIndex = 9;
            this.labelProcessDataInP4Name5.Text = "";
            // 
            // labelProcessDataInP4Value5
            // 
            this.labelProcessDataInP4Value5.AutoSize = true;
            this.labelProcessDataInP4Value5.Location = new System.Drawing.Point(200, 88);
            this.labelProcessDataInP4Value5.Name = "labelProcessDataInP4Value5";
            this.labelProcessDataInP4Value5.TabIndex = 10;
            this.labelProcessDataInP4Value5.Text = "";
            // 
            // labelProcessDataInP4Name6
            // 
            this.labelProcessDataInP4Name6.AutoSize = true;
            this.labelProcessDataInP4Name6.Location = new System.Drawing.Point(3, 104);
            this.labelProcessDataInP4Name6.Name = "labelProcessDataInP4Name6";
            this.labelProcessDataInP4Name6.TabIndex = 11;
            this.labelProcessDataInP4Name6.Text = "";
            // 
            // labelProcessDataInP4Value6
            // 
            this.labelProcessDataInP4Value6.AutoSize = true;
            this.labelProcessDataInP4Value6.Location = new System.Drawing.Point(200, 104);
            this.labelProcessDataInP4Value6.Name = "labelProcessDataInP4Value6";
            this.labelProcessDataInP4Value6.TabIndex = 12;
            this.labelProcessDataInP4Value6.Text = "";
            // 
            // labelProcessDataInP4Name7
            // 
            this.labelProcessDataInP4Name7.AutoSize = true;
            this.labelProcessDataInP4Name7.Location = new System.Drawing.Point(3, 120);
            this.labelProcessDataInP4Name7.Name = "labelProcessDataInP4Name7";
            this.labelProcessDataInP4Name7.TabIndex = 13;
            this.labelProcessDataInP4Name7.Text = "";
            // 
            // labelProcessDataInP4Value7
            // 
            this.labelProcessDataInP4Value7.AutoSize = true;
            this.labelProcessDataInP4Value7.Location = new System.Drawing.Point(200, 120);
            this.labelProcessDataInP4Value7.Name = "labelProcessDataInP4Value7";
            this.labelProcessDataInP4Value7.TabIndex = 14;
            this.labelProcessDataInP4Value7.Text = "";
            // 
            // labelProcessDataInP4Name8
            // 
            this.labelProcessDataInP4Name8.AutoSize = true;
            this.labelProcessDataInP4Name8.Location = new System.Drawing.Point(3, 136);
            this.labelProcessDataInP4Name8.Name = "labelProcessDataInP4Name8";
            this.labelProcessDataInP4Name8.TabIndex = 15;
            this.labelProcessDataInP4Name8.Text = "";
            // 
            // labelProcessDataInP4Value8
            // 
            this.labelProcessDataInP4Value8.AutoSize = true;
            this.labelProcessDataInP4Value8.Location = new System.Drawing.Point(200, 136);
            this.labelProcessDataInP4Value8.Name = "labelProcessDataInP4Value8";
            this.labelProcessDataInP4Value8.TabIndex = 16;
            this.labelProcessDataInP4Value8.Text = "";
            // 
            // panelPDOutP4
            // 
            this.panelPDOutP4.Controls.Add(this.label192);
            this.panelPDOutP4.Controls.Add(this.textBoxProcessDataOutP4);
            this.panelPDOutP4.Controls.Add(this.buttonSendPDOutP4);
            this.panelPDOutP4.Controls.Add(this.label193);
            this.panelPDOutP4.Controls.Add(this.buttonPDOutInValidP4);
            this.panelPDOutP4.Controls.Add(this.radioButtonPDOutLowP4);
            this.panelPDOutP4.Controls.Add(this.radioButtonPDOutHighP4);
            this.panelPDOutP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDOutP4.Name = "panelPDOutP4";
            this.panelPDOutP4.TabIndex = 1;
            // 
            // label192
            // 
            this.label192.AutoSize = true;
            this.label192.Location = new System.Drawing.Point(3, 6);
            this.label192.Name = "label192";
            this.label192.TabIndex = 0;
            this.label192.Text = "Process data out (hex):";
            // 
            // textBoxProcessDataOutP4
            // 
            this.textBoxProcessDataOutP4.Location = new System.Drawing.Point(130, 3);
            this.textBoxProcessDataOutP4.Name = "textBoxProcessDataOutP4";
            this.textBoxProcessDataOutP4.Size = new System.Drawing.Size(110, 20);
            this.textBoxProcessDataOutP4.TabIndex = 1;
            this.textBoxProcessDataOutP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProcessDataOutP4_KeyPress);
            // 
            // buttonSendPDOutP4
            // 
            this.buttonSendPDOutP4.Location = new System.Drawing.Point(246, 2);
            this.buttonSendPDOutP4.Name = "buttonSendPDOutP4";
            this.buttonSendPDOutP4.Size = new System.Drawing.Size(95, 23);
            this.buttonSendPDOutP4.TabIndex = 2;
            this.buttonSendPDOutP4.Text = "Send";
            this.buttonSendPDOutP4.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP4.Click += new System.EventHandler(this.buttonSendPDOutP4_Click);
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.Location = new System.Drawing.Point(3, 33);
            this.label193.Name = "label193";
            this.label193.TabIndex = 3;
            this.label193.Text = "SIO output:";
            // 
            // buttonPDOutInValidP4
            // 
            this.buttonPDOutInValidP4.Location = new System.Drawing.Point(246, 29);
            this.buttonPDOutInValidP4.Name = "buttonPDOutInValidP4";
            this.buttonPDOutInValidP4.Size = new System.Drawing.Size(95, 23);
            this.buttonPDOutInValidP4.TabIndex = 4;
            this.buttonPDOutInValidP4.Text = "PD out invalid";
            this.buttonPDOutInValidP4.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP4.Click += new System.EventHandler(this.buttonSetPDOutValid4_Click);
            // 
            // radioButtonPDOutLowP4
            // 
            this.radioButtonPDOutLowP4.Checked = true;
            this.radioButtonPDOutLowP4.Location = new System.Drawing.Point(130, 31);
            this.radioButtonPDOutLowP4.Name = "radioButtonPDOutLowP4";
            this.radioButtonPDOutLowP4.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutLowP4.TabIndex = 5;
            this.radioButtonPDOutLowP4.TabStop = true;
            this.radioButtonPDOutLowP4.Text = "Low";
            this.radioButtonPDOutLowP4.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP4.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP4_CheckedChanged);
            // 
            // radioButtonPDOutHighP4
            // 
            this.radioButtonPDOutHighP4.Location = new System.Drawing.Point(200, 31);
            this.radioButtonPDOutHighP4.Name = "radioButtonPDOutHighP4";
            this.radioButtonPDOutHighP4.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutHighP4.TabIndex = 6;
            this.radioButtonPDOutHighP4.TabStop = true;
            this.radioButtonPDOutHighP4.Text = "High";
            this.radioButtonPDOutHighP4.UseVisualStyleBackColor = true;
            // 
            // panelLTParamsP4
            // 
            this.panelLTParamsP4.Controls.Add(this.label194);
            this.panelLTParamsP4.Controls.Add(this.labelLTOStateP4);
            this.panelLTParamsP4.Controls.Add(this.label195);
            this.panelLTParamsP4.Controls.Add(this.labelLTPSP4);
            this.panelLTParamsP4.Controls.Add(this.label196);
            this.panelLTParamsP4.Controls.Add(this.labelLTCTP4);
            this.panelLTParamsP4.Controls.Add(this.labelLTBP4);
            this.panelLTParamsP4.Controls.Add(this.labelLTECP4);
            this.panelLTParamsP4.Controls.Add(this.buttonLTTurnONP4);
            this.panelLTParamsP4.Controls.Add(this.buttonLTTurnOFFP4);
            this.panelLTParamsP4.Location = new System.Drawing.Point(0, 0);
            this.panelLTParamsP4.Name = "panelLTParamsP4";
            this.panelLTParamsP4.Size = new System.Drawing.Size(600, 100);
            // 
            // label194
            // 
            this.label194.AutoSize = true;
            this.label194.Location = new System.Drawing.Point(3, 6);
            this.label194.Name = "label194";
            this.label194.TabIndex = 0;
            this.label194.Text = "Operate state:";
            // 
            // labelLTOStateP4
            // 
            this.labelLTOStateP4.AutoSize = true;
            this.labelLTOStateP4.Location = new System.Drawing.Point(100, 6);
            this.labelLTOStateP4.Name = "labelLTOStateP4";
            this.labelLTOStateP4.TabIndex = 1;
            this.labelLTOStateP4.Text = "-";
            // 
            // label195
            // 
            this.label195.AutoSize = true;
            this.label195.Location = new System.Drawing.Point(3, 28);
            this.label195.Name = "label195";
            this.label195.TabIndex = 2;
            this.label195.Text = "Plug status:";
            // 
            // labelLTPSP4
            // 
            this.labelLTPSP4.AutoSize = true;
            this.labelLTPSP4.Location = new System.Drawing.Point(100, 28);
            this.labelLTPSP4.Name = "labelLTPSP4";
            this.labelLTPSP4.TabIndex = 3;
            this.labelLTPSP4.Text = "-";
            // 
            // label196
            // 
            this.label196.AutoSize = true;
            this.label196.Location = new System.Drawing.Point(3, 50);
            this.label196.Name = "label196";
            this.label196.TabIndex = 4;
            this.label196.Text = "Cycle time:";
            // 
            // labelLTCTP4
            // 
            this.labelLTCTP4.AutoSize = true;
            this.labelLTCTP4.Location = new System.Drawing.Point(100, 50);
            this.labelLTCTP4.Name = "labelLTCTP4";
            this.labelLTCTP4.TabIndex = 5;
            this.labelLTCTP4.Text = "-";
            // 
            // labelLTBP4
            // 
            this.labelLTBP4.AutoSize = true;
            this.labelLTBP4.Location = new System.Drawing.Point(260, 6);
            this.labelLTBP4.Name = "labelLTBP4";
            this.labelLTBP4.TabIndex = 6;
            this.labelLTBP4.Text = "Bulb: -";
            // 
            // labelLTECP4
            // 
            this.labelLTECP4.AutoSize = true;
            this.labelLTECP4.Location = new System.Drawing.Point(260, 28);
            this.labelLTECP4.Name = "labelLTECP4";
            this.labelLTECP4.TabIndex = 7;
            this.labelLTECP4.Text = "Encoder error: -";
            // 
            // buttonLTTurnONP4
            // 
            this.buttonLTTurnONP4.Enabled = false;
            this.buttonLTTurnONP4.Location = new System.Drawing.Point(400, 3);
            this.buttonLTTurnONP4.Name = "buttonLTTurnONP4";
            this.buttonLTTurnONP4.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnONP4.TabIndex = 8;
            this.buttonLTTurnONP4.Text = "Bulb ON";
            this.buttonLTTurnONP4.UseVisualStyleBackColor = true;
            this.buttonLTTurnONP4.Click += new System.EventHandler(this.buttonLTTurnONP4_Click);
            // 
            // buttonLTTurnOFFP4
            // 
            this.buttonLTTurnOFFP4.Enabled = false;
            this.buttonLTTurnOFFP4.Location = new System.Drawing.Point(400, 32);
            this.buttonLTTurnOFFP4.Name = "buttonLTTurnOFFP4";
            this.buttonLTTurnOFFP4.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnOFFP4.TabIndex = 9;
            this.buttonLTTurnOFFP4.Text = "Bulb OFF";
            this.buttonLTTurnOFFP4.UseVisualStyleBackColor = true;
            this.buttonLTTurnOFFP4.Click += new System.EventHandler(this.buttonLTTurnOFFP4_Click);
            // 
            // eventTimeP4
            // 
            this.eventTimeP4.HeaderText = "Time";
            this.eventTimeP4.Name = "eventTimeP4";
            this.eventTimeP4.Width = 70;
            // 
            // eventCodeP4
            // 
            this.eventCodeP4.HeaderText = "Code";
            this.eventCodeP4.Name = "eventCodeP4";
            this.eventCodeP4.Width = 60;
            // 
            // eventTypeP4
            // 
            this.eventTypeP4.HeaderText = "Type";
            this.eventTypeP4.Name = "eventTypeP4";
            this.eventTypeP4.Width = 90;
            // 
            // eventModeP4
            // 
            this.eventModeP4.HeaderText = "Mode";
            this.eventModeP4.Name = "eventModeP4";
            this.eventModeP4.Width = 120;
            // 
            // eventSourceP4
            // 
            this.eventSourceP4.HeaderText = "Source";
            this.eventSourceP4.Name = "eventSourceP4";
            this.eventSourceP4.Width = 120;
            // 
            // eventInstanceP4
            // 
            this.eventInstanceP4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.eventInstanceP4.HeaderText = "Instance";
            this.eventInstanceP4.Name = "eventInstanceP4";
            // 
            // dataGridViewEventsP4
            // 
            this.dataGridViewEventsP4.AllowUserToAddRows = false;
            this.dataGridViewEventsP4.AllowUserToDeleteRows = false;
            this.dataGridViewEventsP4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEventsP4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventTimeP4,
            this.eventCodeP4,
            this.eventTypeP4,
            this.eventModeP4,
            this.eventSourceP4,
            this.eventInstanceP4});
            this.dataGridViewEventsP4.ContextMenuStrip = this.contextMenuStripEvents;
            this.dataGridViewEventsP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEventsP4.Name = "dataGridViewEventsP4";
            this.dataGridViewEventsP4.ReadOnly = true;
            this.dataGridViewEventsP4.RowHeadersVisible = false;
            this.dataGridViewEventsP4.TabIndex = 0;
            // 
            // tabPageP5
            // 
            this.tabPageP5.Controls.Add(this.tableLayoutPanelPortP5);
            this.tabPageP5.Location = new System.Drawing.Point(4, 22);
            this.tabPageP5.Name = "tabPageP5";
            this.tabPageP5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageP5.Size = new System.Drawing.Size(960, 640);
            this.tabPageP5.TabIndex = 4;
            this.tabPageP5.Text = "Port 5";
            this.tabPageP5.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPortP5
            // 
            this.tableLayoutPanelPortP5.ColumnCount = 2;
            this.tableLayoutPanelPortP5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanelPortP5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP5.Controls.Add(this.tableLayoutPanel125, 0, 0);
            this.tableLayoutPanelPortP5.Controls.Add(this.tableLayoutPanelViewP5, 1, 0);
            this.tableLayoutPanelPortP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPortP5.Name = "tableLayoutPanelPortP5";
            this.tableLayoutPanelPortP5.RowCount = 1;
            this.tableLayoutPanelPortP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP5.TabIndex = 0;
            // 
            // tableLayoutPanel125
            // 
            this.tableLayoutPanel125.AutoScroll = true;
            this.tableLayoutPanel125.ColumnCount = 1;
            this.tableLayoutPanel125.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel125.Controls.Add(this.groupBoxDeviceParametersP5, 0, 0);
            this.tableLayoutPanel125.Controls.Add(this.groupBoxDeviceConfigurationP5, 0, 1);
            this.tableLayoutPanel125.Controls.Add(this.groupBoxConnectedDeviceStateP5, 0, 2);
            this.tableLayoutPanel125.Controls.Add(this.pictureBoxDevicePort5, 0, 3);
            this.tableLayoutPanel125.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel125.Name = "tableLayoutPanel125";
            this.tableLayoutPanel125.RowCount = 4;
            this.tableLayoutPanel125.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel125.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel125.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel125.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel125.TabIndex = 0;
            // 
            // groupBoxDeviceParametersP5
            // 
            this.groupBoxDeviceParametersP5.Controls.Add(this.tableLayoutPanel126);
            this.groupBoxDeviceParametersP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP5.Name = "groupBoxDeviceParametersP5";
            this.groupBoxDeviceParametersP5.TabIndex = 0;
            this.groupBoxDeviceParametersP5.TabStop = false;
            this.groupBoxDeviceParametersP5.Text = "Device parameters";
            // 
            // groupBoxDeviceConfigurationP5
            // 
            this.groupBoxDeviceConfigurationP5.Controls.Add(this.tableLayoutPanel128);
            this.groupBoxDeviceConfigurationP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP5.Name = "groupBoxDeviceConfigurationP5";
            this.groupBoxDeviceConfigurationP5.TabIndex = 1;
            this.groupBoxDeviceConfigurationP5.TabStop = false;
            this.groupBoxDeviceConfigurationP5.Text = "Device configuration";
            // 
            // groupBoxConnectedDeviceStateP5
            // 
            this.groupBoxConnectedDeviceStateP5.Controls.Add(this.tableLayoutPanel129);
            this.groupBoxConnectedDeviceStateP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnectedDeviceStateP5.Name = "groupBoxConnectedDeviceStateP5";
            this.groupBoxConnectedDeviceStateP5.TabIndex = 2;
            this.groupBoxConnectedDeviceStateP5.TabStop = false;
            this.groupBoxConnectedDeviceStateP5.Text = "Connected device state";
            // 
            // pictureBoxDevicePort5
            // 
            this.pictureBoxDevicePort5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDevicePort5.Name = "pictureBoxDevicePort5";
            this.pictureBoxDevicePort5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDevicePort5.TabIndex = 3;
            this.pictureBoxDevicePort5.TabStop = false;
            // 
            // tableLayoutPanel126
            // 
            this.tableLayoutPanel126.ColumnCount = 2;
            this.tableLayoutPanel126.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel126.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel126.Controls.Add(this.label197, 0, 0);
            this.tableLayoutPanel126.Controls.Add(this.labelDPDeviceP5, 1, 0);
            this.tableLayoutPanel126.Controls.Add(this.label198, 0, 1);
            this.tableLayoutPanel126.Controls.Add(this.labelDPIOLRevP5, 1, 1);
            this.tableLayoutPanel126.Controls.Add(this.label199, 0, 2);
            this.tableLayoutPanel126.Controls.Add(this.labelDPRevP5, 1, 2);
            this.tableLayoutPanel126.Controls.Add(this.label200, 0, 3);
            this.tableLayoutPanel126.Controls.Add(this.labelDPMinCTP5, 1, 3);
            this.tableLayoutPanel126.Controls.Add(this.label201, 0, 4);
            this.tableLayoutPanel126.Controls.Add(this.tableLayoutPanel127, 1, 4);
            this.tableLayoutPanel126.Controls.Add(this.buttonSelectDeviceP5, 0, 5);
            this.tableLayoutPanel126.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel126.Name = "tableLayoutPanel126";
            this.tableLayoutPanel126.RowCount = 6;
            this.tableLayoutPanel126.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel126.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel126.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel126.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel126.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel126.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel126.SetColumnSpan(this.buttonSelectDeviceP5, 2);
            this.tableLayoutPanel126.TabIndex = 0;
            // 
            // tableLayoutPanel127
            // 
            this.tableLayoutPanel127.ColumnCount = 3;
            this.tableLayoutPanel127.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel127.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel127.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel127.Controls.Add(this.labelDPSIOP5, 0, 0);
            this.tableLayoutPanel127.Controls.Add(this.labelDPSPDUP5, 1, 0);
            this.tableLayoutPanel127.Controls.Add(this.labelDPDSP5, 2, 0);
            this.tableLayoutPanel127.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel127.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel127.Name = "tableLayoutPanel127";
            this.tableLayoutPanel127.RowCount = 1;
            this.tableLayoutPanel127.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel127.TabIndex = 9;
            // 
            // label197
            // 
            this.label197.AutoSize = true;
            this.label197.Name = "label197";
            this.label197.TabIndex = 0;
            this.label197.Text = "Device:";
            // 
            // labelDPDeviceP5
            // 
            this.labelDPDeviceP5.AutoSize = true;
            this.labelDPDeviceP5.Name = "labelDPDeviceP5";
            this.labelDPDeviceP5.TabIndex = 1;
            this.labelDPDeviceP5.Text = "-";
            // 
            // label198
            // 
            this.label198.AutoSize = true;
            this.label198.Name = "label198";
            this.label198.TabIndex = 2;
            this.label198.Text = "IO-Link revision:";
            // 
            // labelDPIOLRevP5
            // 
            this.labelDPIOLRevP5.AutoSize = true;
            this.labelDPIOLRevP5.Name = "labelDPIOLRevP5";
            this.labelDPIOLRevP5.TabIndex = 3;
            this.labelDPIOLRevP5.Text = "-";
            // 
            // label199
            // 
            this.label199.AutoSize = true;
            this.label199.Name = "label199";
            this.label199.TabIndex = 4;
            this.label199.Text = "Bit rate:";
            // 
            // labelDPRevP5
            // 
            this.labelDPRevP5.AutoSize = true;
            this.labelDPRevP5.Name = "labelDPRevP5";
            this.labelDPRevP5.TabIndex = 5;
            this.labelDPRevP5.Text = "-";
            // 
            // label200
            // 
            this.label200.AutoSize = true;
            this.label200.Name = "label200";
            this.label200.TabIndex = 6;
            this.label200.Text = "Min cycle time:";
            // 
            // labelDPMinCTP5
            // 
            this.labelDPMinCTP5.AutoSize = true;
            this.labelDPMinCTP5.Name = "labelDPMinCTP5";
            this.labelDPMinCTP5.TabIndex = 7;
            this.labelDPMinCTP5.Text = "-";
            // 
            // label201
            // 
            this.label201.AutoSize = true;
            this.label201.Name = "label201";
            this.label201.TabIndex = 8;
            this.label201.Text = "SIO / ISDU / DS:";
            // 
            // labelDPSIOP5
            // 
            this.labelDPSIOP5.AutoSize = true;
            this.labelDPSIOP5.Name = "labelDPSIOP5";
            this.labelDPSIOP5.TabIndex = 0;
            this.labelDPSIOP5.Text = "-";
            // 
            // labelDPSPDUP5
            // 
            this.labelDPSPDUP5.AutoSize = true;
            this.labelDPSPDUP5.Name = "labelDPSPDUP5";
            this.labelDPSPDUP5.TabIndex = 1;
            this.labelDPSPDUP5.Text = "-";
            // 
            // labelDPDSP5
            // 
            this.labelDPDSP5.AutoSize = true;
            this.labelDPDSP5.Name = "labelDPDSP5";
            this.labelDPDSP5.TabIndex = 2;
            this.labelDPDSP5.Text = "-";
            // 
            // buttonSelectDeviceP5
            // 
            this.buttonSelectDeviceP5.Name = "buttonSelectDeviceP5";
            this.buttonSelectDeviceP5.Size = new System.Drawing.Size(230, 23);
            this.buttonSelectDeviceP5.TabIndex = 10;
            this.buttonSelectDeviceP5.Text = "Select device";
            this.buttonSelectDeviceP5.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP5.Click += new System.EventHandler(this.buttonSelectDeviceP5_Click);
            // 
            // tableLayoutPanel128
            // 
            this.tableLayoutPanel128.ColumnCount = 1;
            this.tableLayoutPanel128.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel128.Controls.Add(this.tableLayoutPanelDCP5, 0, 0);
            this.tableLayoutPanel128.Controls.Add(this.panel105, 0, 1);
            this.tableLayoutPanel128.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel128.Name = "tableLayoutPanel128";
            this.tableLayoutPanel128.RowCount = 2;
            this.tableLayoutPanel128.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel128.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel128.TabIndex = 0;
            // 
            // tableLayoutPanelDCP5
            // 
            this.tableLayoutPanelDCP5.ColumnCount = 2;
            this.tableLayoutPanelDCP5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP5.Controls.Add(this.lblOPMP5, 0, 0);
            this.tableLayoutPanelDCP5.Controls.Add(this.comboBoxDCOpmodeP5, 1, 0);
            this.tableLayoutPanelDCP5.Controls.Add(this.label202, 0, 1);
            this.tableLayoutPanelDCP5.Controls.Add(this.comboBoxDCPortCycleP5, 1, 1);
            this.tableLayoutPanelDCP5.Controls.Add(this.label203, 0, 2);
            this.tableLayoutPanelDCP5.Controls.Add(this.comboBoxDCInspectionLevelP5, 1, 2);
            this.tableLayoutPanelDCP5.Controls.Add(this.label204, 0, 3);
            this.tableLayoutPanelDCP5.Controls.Add(this.comboBoxDCDSActStateP5, 1, 3);
            this.tableLayoutPanelDCP5.Controls.Add(this.label205, 0, 4);
            this.tableLayoutPanelDCP5.Controls.Add(this.comboBoxDCDSDownloadEnP5, 1, 4);
            this.tableLayoutPanelDCP5.Controls.Add(this.label206, 0, 5);
            this.tableLayoutPanelDCP5.Controls.Add(this.comboBoxDCDSUploadEnP5, 1, 5);
            this.tableLayoutPanelDCP5.Controls.Add(this.lblCTP5, 0, 6);
            this.tableLayoutPanelDCP5.Controls.Add(this.textBoxDCCycleTimeP5, 1, 6);
            this.tableLayoutPanelDCP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDCP5.Name = "tableLayoutPanelDCP5";
            this.tableLayoutPanelDCP5.RowCount = 7;
            this.tableLayoutPanelDCP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP5.TabIndex = 0;
            // 
            // comboBoxDCOpmodeP5
            // 
            this.comboBoxDCOpmodeP5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCOpmodeP5.FormattingEnabled = true;
            this.comboBoxDCOpmodeP5.Items.AddRange(new object[] {
            "IO-Link manual (fixed mode)",
            "IO-Link autostart (scan mode)"});
            this.comboBoxDCOpmodeP5.Name = "comboBoxDCOpmodeP5";
            this.comboBoxDCOpmodeP5.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCOpmodeP5.TabIndex = 1;
            // 
            // comboBoxDCPortCycleP5
            // 
            this.comboBoxDCPortCycleP5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCPortCycleP5.FormattingEnabled = true;
            this.comboBoxDCPortCycleP5.Items.AddRange(new object[] {
            "FREE RUNNING",
            "FIXED VALUE",
            "MESSAGE SYNC"});
            this.comboBoxDCPortCycleP5.Name = "comboBoxDCPortCycleP5";
            this.comboBoxDCPortCycleP5.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCPortCycleP5.TabIndex = 3;
            // 
            // comboBoxDCInspectionLevelP5
            // 
            this.comboBoxDCInspectionLevelP5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCInspectionLevelP5.FormattingEnabled = true;
            this.comboBoxDCInspectionLevelP5.Items.AddRange(new object[] {
            "NO CHECK",
            "TYPE COMP",
            "IDENTICAL"});
            this.comboBoxDCInspectionLevelP5.Name = "comboBoxDCInspectionLevelP5";
            this.comboBoxDCInspectionLevelP5.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCInspectionLevelP5.TabIndex = 5;
            // 
            // comboBoxDCDSActStateP5
            // 
            this.comboBoxDCDSActStateP5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSActStateP5.FormattingEnabled = true;
            this.comboBoxDCDSActStateP5.Items.AddRange(new object[] {
            "DS DISABLED",
            "DS ENABLED",
            "DS CLEARED"});
            this.comboBoxDCDSActStateP5.Name = "comboBoxDCDSActStateP5";
            this.comboBoxDCDSActStateP5.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSActStateP5.TabIndex = 7;
            // 
            // comboBoxDCDSDownloadEnP5
            // 
            this.comboBoxDCDSDownloadEnP5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSDownloadEnP5.FormattingEnabled = true;
            this.comboBoxDCDSDownloadEnP5.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSDownloadEnP5.Name = "comboBoxDCDSDownloadEnP5";
            this.comboBoxDCDSDownloadEnP5.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSDownloadEnP5.TabIndex = 9;
            // 
            // comboBoxDCDSUploadEnP5
            // 
            this.comboBoxDCDSUploadEnP5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSUploadEnP5.FormattingEnabled = true;
            this.comboBoxDCDSUploadEnP5.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSUploadEnP5.Name = "comboBoxDCDSUploadEnP5";
            this.comboBoxDCDSUploadEnP5.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSUploadEnP5.TabIndex = 11;
            // 
            // textBoxDCCycleTimeP5
            // 
            this.textBoxDCCycleTimeP5.Name = "textBoxDCCycleTimeP5";
            this.textBoxDCCycleTimeP5.Size = new System.Drawing.Size(120, 20);
            this.textBoxDCCycleTimeP5.TabIndex = 13;
            this.textBoxDCCycleTimeP5.Text = "-";
            // 
            // lblOPMP5
            // 
            this.lblOPMP5.AutoSize = true;
            this.lblOPMP5.Name = "lblOPMP5";
            this.lblOPMP5.TabIndex = 0;
            this.lblOPMP5.Text = "Operating mode:";
            // 
            // label202
            // 
            this.label202.AutoSize = true;
            this.label202.Name = "label202";
            this.label202.TabIndex = 2;
            this.label202.Text = "Port cycle:";
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.Name = "label203";
            this.label203.TabIndex = 4;
            this.label203.Text = "Inspection level:";
            // 
            // label204
            // 
            this.label204.AutoSize = true;
            this.label204.Name = "label204";
            this.label204.TabIndex = 6;
            this.label204.Text = "DS activation state:";
            // 
            // label205
            // 
            this.label205.AutoSize = true;
            this.label205.Name = "label205";
            this.label205.TabIndex = 8;
            this.label205.Text = "DS download enable:";
            // 
            // label206
            // 
            this.label206.AutoSize = true;
            this.label206.Name = "label206";
            this.label206.TabIndex = 10;
            this.label206.Text = "DS upload enable:";
            // 
            // lblCTP5
            // 
            this.lblCTP5.AutoSize = true;
            this.lblCTP5.Name = "lblCTP5";
            this.lblCTP5.TabIndex = 12;
            this.lblCTP5.Text = "Cycle time (µs):";
            // 
            // panel105
            // 
            this.panel105.Controls.Add(this.buttonChangeStateP5OFF);
            this.panel105.Controls.Add(this.buttonChangeStateP5ON);
            this.panel105.Controls.Add(this.buttonChangeStateP5Inactive);
            this.panel105.Controls.Add(this.buttonChangeStateP5DI);
            this.panel105.Controls.Add(this.buttonChangeStateP5DO);
            this.panel105.Controls.Add(this.buttonChangeStateP5);
            this.panel105.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel105.Name = "panel105";
            this.panel105.TabIndex = 1;
            // 
            // buttonChangeStateP5OFF
            // 
            this.buttonChangeStateP5OFF.Enabled = false;
            this.buttonChangeStateP5OFF.Location = new System.Drawing.Point(3, 3);
            this.buttonChangeStateP5OFF.Name = "buttonChangeStateP5OFF";
            this.buttonChangeStateP5OFF.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP5OFF.TabIndex = 0;
            this.buttonChangeStateP5OFF.Text = "Power OFF";
            this.buttonChangeStateP5OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP5OFF.Click += new System.EventHandler(this.buttonChangeStateP5OFF_Click);
            // 
            // buttonChangeStateP5ON
            // 
            this.buttonChangeStateP5ON.Enabled = false;
            this.buttonChangeStateP5ON.Location = new System.Drawing.Point(122, 3);
            this.buttonChangeStateP5ON.Name = "buttonChangeStateP5ON";
            this.buttonChangeStateP5ON.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP5ON.TabIndex = 1;
            this.buttonChangeStateP5ON.Text = "Power ON";
            this.buttonChangeStateP5ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP5ON.Click += new System.EventHandler(this.buttonChangeStateP5ON_Click);
            // 
            // buttonChangeStateP5Inactive
            // 
            this.buttonChangeStateP5Inactive.Enabled = false;
            this.buttonChangeStateP5Inactive.Location = new System.Drawing.Point(3, 32);
            this.buttonChangeStateP5Inactive.Name = "buttonChangeStateP5Inactive";
            this.buttonChangeStateP5Inactive.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP5Inactive.TabIndex = 2;
            this.buttonChangeStateP5Inactive.Text = "Inactive";
            this.buttonChangeStateP5Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP5Inactive.Click += new System.EventHandler(this.buttonChangeStateP5Inactive_Click);
            // 
            // buttonChangeStateP5DI
            // 
            this.buttonChangeStateP5DI.Enabled = false;
            this.buttonChangeStateP5DI.Location = new System.Drawing.Point(62, 32);
            this.buttonChangeStateP5DI.Name = "buttonChangeStateP5DI";
            this.buttonChangeStateP5DI.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP5DI.TabIndex = 3;
            this.buttonChangeStateP5DI.Text = "DI";
            this.buttonChangeStateP5DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP5DI.Click += new System.EventHandler(this.buttonChangeStateP5DI_Click);
            // 
            // buttonChangeStateP5DO
            // 
            this.buttonChangeStateP5DO.Enabled = false;
            this.buttonChangeStateP5DO.Location = new System.Drawing.Point(121, 32);
            this.buttonChangeStateP5DO.Name = "buttonChangeStateP5DO";
            this.buttonChangeStateP5DO.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP5DO.TabIndex = 4;
            this.buttonChangeStateP5DO.Text = "DO";
            this.buttonChangeStateP5DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP5DO.Click += new System.EventHandler(this.buttonChangeStateP5DO_Click);
            // 
            // buttonChangeStateP5
            // 
            this.buttonChangeStateP5.Enabled = false;
            this.buttonChangeStateP5.Location = new System.Drawing.Point(180, 32);
            this.buttonChangeStateP5.Name = "buttonChangeStateP5";
            this.buttonChangeStateP5.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP5.TabIndex = 5;
            this.buttonChangeStateP5.Text = "IO-Link";
            this.buttonChangeStateP5.UseVisualStyleBackColor = true;
            this.buttonChangeStateP5.Click += new System.EventHandler(this.buttonChangeStateP5_Click);
            // 
            // tableLayoutPanel129
            // 
            this.tableLayoutPanel129.ColumnCount = 2;
            this.tableLayoutPanel129.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel129.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel129.Controls.Add(this.label207, 0, 0);
            this.tableLayoutPanel129.Controls.Add(this.labelDSVIDP5, 1, 0);
            this.tableLayoutPanel129.Controls.Add(this.label208, 0, 1);
            this.tableLayoutPanel129.Controls.Add(this.labelDSDIDP5, 1, 1);
            this.tableLayoutPanel129.Controls.Add(this.label209, 0, 2);
            this.tableLayoutPanel129.Controls.Add(this.labelDSPIDP5, 1, 2);
            this.tableLayoutPanel129.Controls.Add(this.label210, 0, 3);
            this.tableLayoutPanel129.Controls.Add(this.labelDSSNP5, 1, 3);
            this.tableLayoutPanel129.Controls.Add(this.label211, 0, 4);
            this.tableLayoutPanel129.Controls.Add(this.labelDSVNP5, 1, 4);
            this.tableLayoutPanel129.Controls.Add(this.label212, 0, 5);
            this.tableLayoutPanel129.Controls.Add(this.labelDSPNP5, 1, 5);
            this.tableLayoutPanel129.Controls.Add(this.label213, 0, 6);
            this.tableLayoutPanel129.Controls.Add(this.labelDSCTP5, 1, 6);
            this.tableLayoutPanel129.Controls.Add(this.label214, 0, 7);
            this.tableLayoutPanel129.Controls.Add(this.labelP5State, 1, 7);
            this.tableLayoutPanel129.Controls.Add(this.label215, 0, 8);
            this.tableLayoutPanel129.Controls.Add(this.labelDSOP5, 1, 8);
            this.tableLayoutPanel129.Controls.Add(this.label216, 0, 9);
            this.tableLayoutPanel129.Controls.Add(this.labelDSFP5, 1, 9);
            this.tableLayoutPanel129.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel129.Name = "tableLayoutPanel129";
            this.tableLayoutPanel129.RowCount = 10;
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel129.TabIndex = 0;
            // 
            // labelP5State
            // 
            this.labelP5State.AutoSize = true;
            this.labelP5State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP5State.Name = "labelP5State";
            this.labelP5State.TabIndex = 15;
            this.labelP5State.Text = "-";
            // 
            // label207
            // 
            this.label207.AutoSize = true;
            this.label207.Name = "label207";
            this.label207.TabIndex = 0;
            this.label207.Text = "Vendor ID:";
            // 
            // labelDSVIDP5
            // 
            this.labelDSVIDP5.AutoSize = true;
            this.labelDSVIDP5.Name = "labelDSVIDP5";
            this.labelDSVIDP5.TabIndex = 1;
            this.labelDSVIDP5.Text = "-";
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.Name = "label208";
            this.label208.TabIndex = 2;
            this.label208.Text = "Device ID:";
            // 
            // labelDSDIDP5
            // 
            this.labelDSDIDP5.AutoSize = true;
            this.labelDSDIDP5.Name = "labelDSDIDP5";
            this.labelDSDIDP5.TabIndex = 3;
            this.labelDSDIDP5.Text = "-";
            // 
            // label209
            // 
            this.label209.AutoSize = true;
            this.label209.Name = "label209";
            this.label209.TabIndex = 4;
            this.label209.Text = "Product ID:";
            // 
            // labelDSPIDP5
            // 
            this.labelDSPIDP5.AutoSize = true;
            this.labelDSPIDP5.Name = "labelDSPIDP5";
            this.labelDSPIDP5.TabIndex = 5;
            this.labelDSPIDP5.Text = "-";
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.Name = "label210";
            this.label210.TabIndex = 6;
            this.label210.Text = "Serial number:";
            // 
            // labelDSSNP5
            // 
            this.labelDSSNP5.AutoSize = true;
            this.labelDSSNP5.Name = "labelDSSNP5";
            this.labelDSSNP5.TabIndex = 7;
            this.labelDSSNP5.Text = "-";
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Name = "label211";
            this.label211.TabIndex = 8;
            this.label211.Text = "Vendor name:";
            // 
            // labelDSVNP5
            // 
            this.labelDSVNP5.AutoSize = true;
            this.labelDSVNP5.Name = "labelDSVNP5";
            this.labelDSVNP5.TabIndex = 9;
            this.labelDSVNP5.Text = "-";
            // 
            // label212
            // 
            this.label212.AutoSize = true;
            this.label212.Name = "label212";
            this.label212.TabIndex = 10;
            this.label212.Text = "Product name:";
            // 
            // labelDSPNP5
            // 
            this.labelDSPNP5.AutoSize = true;
            this.labelDSPNP5.Name = "labelDSPNP5";
            this.labelDSPNP5.TabIndex = 11;
            this.labelDSPNP5.Text = "-";
            // 
            // label213
            // 
            this.label213.AutoSize = true;
            this.label213.Name = "label213";
            this.label213.TabIndex = 12;
            this.label213.Text = "Cycle time:";
            // 
            // labelDSCTP5
            // 
            this.labelDSCTP5.AutoSize = true;
            this.labelDSCTP5.Name = "labelDSCTP5";
            this.labelDSCTP5.TabIndex = 13;
            this.labelDSCTP5.Text = "-";
            // 
            // label214
            // 
            this.label214.AutoSize = true;
            this.label214.Name = "label214";
            this.label214.TabIndex = 14;
            this.label214.Text = "Port state:";
            // 
            // label215
            // 
            this.label215.AutoSize = true;
            this.label215.Name = "label215";
            this.label215.TabIndex = 16;
            this.label215.Text = "Operate in IO-Link:";
            // 
            // labelDSOP5
            // 
            this.labelDSOP5.AutoSize = true;
            this.labelDSOP5.Name = "labelDSOP5";
            this.labelDSOP5.TabIndex = 17;
            this.labelDSOP5.Text = "-";
            // 
            // label216
            // 
            this.label216.AutoSize = true;
            this.label216.Name = "label216";
            this.label216.TabIndex = 18;
            this.label216.Text = "Fault:";
            // 
            // labelDSFP5
            // 
            this.labelDSFP5.AutoSize = true;
            this.labelDSFP5.Name = "labelDSFP5";
            this.labelDSFP5.TabIndex = 19;
            this.labelDSFP5.Text = "-";
            // 
            // tableLayoutPanelViewP5
            // 
            this.tableLayoutPanelViewP5.ColumnCount = 1;
            this.tableLayoutPanelViewP5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelViewP5.Controls.Add(this.groupBoxParametersP5, 0, 0);
            this.tableLayoutPanelViewP5.Controls.Add(this.panelPDP5, 0, 1);
            this.tableLayoutPanelViewP5.Controls.Add(this.groupBoxEventsP5, 0, 2);
            this.tableLayoutPanelViewP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelViewP5.Name = "tableLayoutPanelViewP5";
            this.tableLayoutPanelViewP5.RowCount = 3;
            this.tableLayoutPanelViewP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanelViewP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelViewP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanelViewP5.TabIndex = 1;
            // 
            // groupBoxParametersP5
            // 
            this.groupBoxParametersP5.Controls.Add(this.tableLayoutPanelParamsP5);
            this.groupBoxParametersP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP5.Name = "groupBoxParametersP5";
            this.groupBoxParametersP5.TabIndex = 0;
            this.groupBoxParametersP5.TabStop = false;
            this.groupBoxParametersP5.Text = "Parameters";
            // 
            // panelPDP5
            // 
            this.panelPDP5.Controls.Add(this.groupBoxProcessDataP5);
            this.panelPDP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDP5.Name = "panelPDP5";
            this.panelPDP5.TabIndex = 1;
            // 
            // groupBoxEventsP5
            // 
            this.groupBoxEventsP5.Controls.Add(this.dataGridViewEventsP5);
            this.groupBoxEventsP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEventsP5.Name = "groupBoxEventsP5";
            this.groupBoxEventsP5.TabIndex = 2;
            this.groupBoxEventsP5.TabStop = false;
            this.groupBoxEventsP5.Text = "Events";
            // 
            // tableLayoutPanelParamsP5
            // 
            this.tableLayoutPanelParamsP5.ColumnCount = 2;
            this.tableLayoutPanelParamsP5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelParamsP5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelParamsP5.Controls.Add(this.treeViewParametersP5, 0, 0);
            this.tableLayoutPanelParamsP5.Controls.Add(this.dataGridViewParametersP5, 1, 0);
            this.tableLayoutPanelParamsP5.Controls.Add(this.panel11, 0, 1);
            this.tableLayoutPanelParamsP5.Controls.Add(this.richTextBoxParametersStatusP5, 1, 1);
            this.tableLayoutPanelParamsP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParamsP5.Name = "tableLayoutPanelParamsP5";
            this.tableLayoutPanelParamsP5.RowCount = 2;
            this.tableLayoutPanelParamsP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP5.TabIndex = 0;
            // 
            // treeViewParametersP5
            // 
            this.treeViewParametersP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewParametersP5.HideSelection = false;
            this.treeViewParametersP5.Name = "treeViewParametersP5";
            this.treeViewParametersP5.TabIndex = 0;
            this.treeViewParametersP5.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewParametersP5_AfterSelect);
            // 
            // subindexP5
            // 
            this.subindexP5.HeaderText = "Subindex";
            this.subindexP5.Name = "subindexP5";
            this.subindexP5.ReadOnly = true;
            this.subindexP5.Width = 60;
            // 
            // nameP5
            // 
            this.nameP5.HeaderText = "Name";
            this.nameP5.Name = "nameP5";
            this.nameP5.ReadOnly = true;
            this.nameP5.Width = 150;
            // 
            // rightsP5
            // 
            this.rightsP5.HeaderText = "Rights";
            this.rightsP5.Name = "rightsP5";
            this.rightsP5.ReadOnly = true;
            this.rightsP5.Width = 45;
            // 
            // typeP5
            // 
            this.typeP5.HeaderText = "Type";
            this.typeP5.Name = "typeP5";
            this.typeP5.ReadOnly = true;
            this.typeP5.Width = 80;
            // 
            // valueP5
            // 
            this.valueP5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueP5.HeaderText = "Value";
            this.valueP5.Name = "valueP5";
            // 
            // dataGridViewParametersP5
            // 
            this.dataGridViewParametersP5.AllowUserToAddRows = false;
            this.dataGridViewParametersP5.AllowUserToDeleteRows = false;
            this.dataGridViewParametersP5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParametersP5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subindexP5,
            this.nameP5,
            this.rightsP5,
            this.typeP5,
            this.valueP5});
            this.dataGridViewParametersP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParametersP5.MultiSelect = false;
            this.dataGridViewParametersP5.Name = "dataGridViewParametersP5";
            this.dataGridViewParametersP5.RowHeadersVisible = false;
            this.dataGridViewParametersP5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewParametersP5.TabIndex = 1;
            this.dataGridViewParametersP5.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParametersP5_CellEndEdit);
            this.dataGridViewParametersP5.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewParametersPX_EditingControlShowing);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.buttonParameterReadP5);
            this.panel11.Controls.Add(this.buttonParameterWriteP5);
            this.panel11.Controls.Add(this.buttonDSUploadP5);
            this.panel11.Controls.Add(this.checkBoxParameterCustomP5);
            this.panel11.Controls.Add(this.label217);
            this.panel11.Controls.Add(this.textBoxParameterCustomIndexP5);
            this.panel11.Controls.Add(this.label218);
            this.panel11.Controls.Add(this.textBoxParameterCustomSubIndexP5);
            this.panel11.Controls.Add(this.label219);
            this.panel11.Controls.Add(this.textBoxParameterCustomDataP5);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Name = "panel11";
            this.panel11.TabIndex = 2;
            // 
            // buttonParameterReadP5
            // 
            this.buttonParameterReadP5.Enabled = false;
            this.buttonParameterReadP5.Location = new System.Drawing.Point(3, 3);
            this.buttonParameterReadP5.Name = "buttonParameterReadP5";
            this.buttonParameterReadP5.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterReadP5.TabIndex = 0;
            this.buttonParameterReadP5.Text = "Read";
            this.buttonParameterReadP5.UseVisualStyleBackColor = true;
            this.buttonParameterReadP5.Click += new System.EventHandler(this.buttonParameterReadP5_Click);
            // 
            // buttonParameterWriteP5
            // 
            this.buttonParameterWriteP5.Enabled = false;
            this.buttonParameterWriteP5.Location = new System.Drawing.Point(66, 3);
            this.buttonParameterWriteP5.Name = "buttonParameterWriteP5";
            this.buttonParameterWriteP5.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterWriteP5.TabIndex = 1;
            this.buttonParameterWriteP5.Text = "Write";
            this.buttonParameterWriteP5.UseVisualStyleBackColor = true;
            this.buttonParameterWriteP5.Click += new System.EventHandler(this.buttonParameterWriteP5_Click);
            // 
            // buttonDSUploadP5
            // 
            this.buttonDSUploadP5.Enabled = false;
            this.buttonDSUploadP5.Location = new System.Drawing.Point(129, 3);
            this.buttonDSUploadP5.Name = "buttonDSUploadP5";
            this.buttonDSUploadP5.Size = new System.Drawing.Size(75, 23);
            this.buttonDSUploadP5.TabIndex = 2;
            this.buttonDSUploadP5.Text = "DS upload";
            this.buttonDSUploadP5.UseVisualStyleBackColor = true;
            this.buttonDSUploadP5.Click += new System.EventHandler(this.buttonDSUploadP5_Click);
            // 
            // checkBoxParameterCustomP5
            // 
            this.checkBoxParameterCustomP5.AutoSize = true;
            this.checkBoxParameterCustomP5.Location = new System.Drawing.Point(3, 34);
            this.checkBoxParameterCustomP5.Name = "checkBoxParameterCustomP5";
            this.checkBoxParameterCustomP5.TabIndex = 3;
            this.checkBoxParameterCustomP5.Text = "Custom index";
            this.checkBoxParameterCustomP5.UseVisualStyleBackColor = true;
            // 
            // label217
            // 
            this.label217.AutoSize = true;
            this.label217.Location = new System.Drawing.Point(3, 61);
            this.label217.Name = "label217";
            this.label217.TabIndex = 4;
            this.label217.Text = "Index:";
            // 
            // textBoxParameterCustomIndexP5
            // 
            this.textBoxParameterCustomIndexP5.Location = new System.Drawing.Point(70, 58);
            this.textBoxParameterCustomIndexP5.Name = "textBoxParameterCustomIndexP5";
            this.textBoxParameterCustomIndexP5.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomIndexP5.TabIndex = 5;
            this.textBoxParameterCustomIndexP5.Text = "0";
            // 
            // label218
            // 
            this.label218.AutoSize = true;
            this.label218.Location = new System.Drawing.Point(3, 85);
            this.label218.Name = "label218";
            this.label218.TabIndex = 6;
            this.label218.Text = "Subindex:";
            // 
            // textBoxParameterCustomSubIndexP5
            // 
            this.textBoxParameterCustomSubIndexP5.Location = new System.Drawing.Point(70, 82);
            this.textBoxParameterCustomSubIndexP5.Name = "textBoxParameterCustomSubIndexP5";
            this.textBoxParameterCustomSubIndexP5.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomSubIndexP5.TabIndex = 7;
            this.textBoxParameterCustomSubIndexP5.Text = "0";
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point(3, 109);
            this.label219.Name = "label219";
            this.label219.TabIndex = 8;
            this.label219.Text = "Data:";
            // 
            // textBoxParameterCustomDataP5
            // 
            this.textBoxParameterCustomDataP5.Location = new System.Drawing.Point(70, 106);
            this.textBoxParameterCustomDataP5.Name = "textBoxParameterCustomDataP5";
            this.textBoxParameterCustomDataP5.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomDataP5.TabIndex = 9;
            this.textBoxParameterCustomDataP5.Text = "";
            // 
            // richTextBoxParametersStatusP5
            // 
            this.richTextBoxParametersStatusP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP5.Name = "richTextBoxParametersStatusP5";
            this.richTextBoxParametersStatusP5.ReadOnly = true;
            this.richTextBoxParametersStatusP5.TabIndex = 3;
            this.richTextBoxParametersStatusP5.Text = "";
            // 
            // groupBoxProcessDataP5
            // 
            this.groupBoxProcessDataP5.Controls.Add(this.tableLayoutPanel130);
            this.groupBoxProcessDataP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP5.Name = "groupBoxProcessDataP5";
            this.groupBoxProcessDataP5.TabIndex = 0;
            this.groupBoxProcessDataP5.TabStop = false;
            this.groupBoxProcessDataP5.Text = "Process data";
            // 
            // tableLayoutPanel130
            // 
            this.tableLayoutPanel130.ColumnCount = 2;
            this.tableLayoutPanel130.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel130.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel130.Controls.Add(this.flowLayoutPanelPDP5, 0, 0);
            this.tableLayoutPanel130.Controls.Add(this.dataGridViewPDInP5, 0, 1);
            this.tableLayoutPanel130.Controls.Add(this.tableLayoutPanel131, 1, 1);
            this.tableLayoutPanel130.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel130.Name = "tableLayoutPanel130";
            this.tableLayoutPanel130.RowCount = 2;
            this.tableLayoutPanel130.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel130.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel130.SetColumnSpan(this.flowLayoutPanelPDP5, 2);
            this.tableLayoutPanel130.TabIndex = 0;
            // 
            // flowLayoutPanelPDP5
            // 
            this.flowLayoutPanelPDP5.Controls.Add(this.label220);
            this.flowLayoutPanelPDP5.Controls.Add(this.comboBoxPDCollectionP5);
            this.flowLayoutPanelPDP5.Controls.Add(this.buttonPlotPDP5);
            this.flowLayoutPanelPDP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelPDP5.Name = "flowLayoutPanelPDP5";
            this.flowLayoutPanelPDP5.TabIndex = 0;
            // 
            // label220
            // 
            this.label220.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label220.AutoSize = true;
            this.label220.Name = "label220";
            this.label220.TabIndex = 0;
            this.label220.Text = "Process data collection:";
            // 
            // comboBoxPDCollectionP5
            // 
            this.comboBoxPDCollectionP5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPDCollectionP5.FormattingEnabled = true;
            this.comboBoxPDCollectionP5.Name = "comboBoxPDCollectionP5";
            this.comboBoxPDCollectionP5.Size = new System.Drawing.Size(250, 21);
            this.comboBoxPDCollectionP5.TabIndex = 1;
            this.comboBoxPDCollectionP5.SelectedIndexChanged += new System.EventHandler(this.comboBoxPDCollectionP5_SelectedIndexChanged);
            // 
            // buttonPlotPDP5
            // 
            this.buttonPlotPDP5.Enabled = false;
            this.buttonPlotPDP5.Name = "buttonPlotPDP5";
            this.buttonPlotPDP5.Size = new System.Drawing.Size(75, 23);
            this.buttonPlotPDP5.TabIndex = 2;
            this.buttonPlotPDP5.Text = "Plot";
            this.buttonPlotPDP5.UseVisualStyleBackColor = true;
            this.buttonPlotPDP5.Click += new System.EventHandler(this.buttonPlotPDP5_Click);
            // 
            // pdNameP5
            // 
            this.pdNameP5.HeaderText = "Name";
            this.pdNameP5.Name = "pdNameP5";
            this.pdNameP5.ReadOnly = true;
            this.pdNameP5.Width = 150;
            // 
            // pdValueP5
            // 
            this.pdValueP5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pdValueP5.HeaderText = "Value";
            this.pdValueP5.Name = "pdValueP5";
            // 
            // pdUnitP5
            // 
            this.pdUnitP5.HeaderText = "Unit";
            this.pdUnitP5.Name = "pdUnitP5";
            this.pdUnitP5.ReadOnly = true;
            this.pdUnitP5.Width = 60;
            // 
            // dataGridViewPDInP5
            // 
            this.dataGridViewPDInP5.AllowUserToAddRows = false;
            this.dataGridViewPDInP5.AllowUserToDeleteRows = false;
            this.dataGridViewPDInP5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPDInP5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pdNameP5,
            this.pdValueP5,
            this.pdUnitP5});
            this.dataGridViewPDInP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPDInP5.Name = "dataGridViewPDInP5";
            this.dataGridViewPDInP5.RowHeadersVisible = false;
            this.dataGridViewPDInP5.TabIndex = 1;
            this.dataGridViewPDInP5.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPDInP5_CellEndEdit);
            // 
            // tableLayoutPanel131
            // 
            this.tableLayoutPanel131.ColumnCount = 1;
            this.tableLayoutPanel131.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel131.Controls.Add(this.panelPDIN5, 0, 0);
            this.tableLayoutPanel131.Controls.Add(this.panelPDOutP5, 0, 1);
            this.tableLayoutPanel131.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel131.Name = "tableLayoutPanel131";
            this.tableLayoutPanel131.RowCount = 2;
            this.tableLayoutPanel131.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel131.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel131.TabIndex = 2;
            // 
            // panelPDIN5
            // 
            this.panelPDIN5.AutoScroll = true;
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Name1);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Value1);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Name2);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Value2);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Name3);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Value3);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Name4);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Value4);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Name5);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Value5);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Name6);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Value6);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Name7);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Value7);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Name8);
            this.panelPDIN5.Controls.Add(this.labelProcessDataInP5Value8);
            this.panelPDIN5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDIN5.Name = "panelPDIN5";
            this.panelPDIN5.Size = new System.Drawing.Size(420, 150);
            this.panelPDIN5.TabIndex = 0;
            // 
            // labelProcessDataInP5
            // 
            this.labelProcessDataInP5.AutoSize = true;
            this.labelProcessDataInP5.Location = new System.Drawing.Point(3, 3);
            this.labelProcessDataInP5.Name = "labelProcessDataInP5";
            this.labelProcessDataInP5.TabIndex = 0;
            this.labelProcessDataInP5.Text = "-";
            // 
            // labelProcessDataInP5Name1
            // 
            this.labelProcessDataInP5Name1.AutoSize = true;
            this.labelProcessDataInP5Name1.Location = new System.Drawing.Point(3, 24);
            this.labelProcessDataInP5Name1.Name = "labelProcessDataInP5Name1";
            this.labelProcessDataInP5Name1.TabIndex = 1;
            this.labelProcessDataInP5Name1.Text = "";
            // 
            // labelProcessDataInP5Value1
            // 
            this.labelProcessDataInP5Value1.AutoSize = true;
            this.labelProcessDataInP5Value1.Location = new System.Drawing.Point(200, 24);
            this.labelProcessDataInP5Value1.Name = "labelProcessDataInP5Value1";
            this.labelProcessDataInP5Value1.TabIndex = 2;
            this.labelProcessDataInP5Value1.Text = "";
            // 
            // labelProcessDataInP5Name2
            // 
            this.labelProcessDataInP5Name2.AutoSize = true;
            this.labelProcessDataInP5Name2.Location = new System.Drawing.Point(3, 40);
            this.labelProcessDataInP5Name2.Name = "labelProcessDataInP5Name2";
            this.labelProcessDataInP5Name2.TabIndex = 3;
            this.labelProcessDataInP5Name2.Text = "";
            // 
            // labelProcessDataInP5Value2
            // 
            this.labelProcessDataInP5Value2.AutoSize = true;
            this.labelProcessDataInP5Value2.Location = new System.Drawing.Point(200, 40);
            this.labelProcessDataInP5Value2.Name = "labelProcessDataInP5Value2";
            this.labelProcessDataInP5Value2.TabIndex = 4;
            this.labelProcessDataInP5Value2.Text = "";
            // 
            // labelProcessDataInP5Name3
            // 
            this.labelProcessDataInP5Name3.AutoSize = true;
            this.labelProcessDataInP5Name3.Location = new System.Drawing.Point(3, 56);
            this.labelProcessDataInP5Name3.Name = "labelProcessDataInP5Name3";
            this.labelProcessDataInP5Name3.TabIndex = 5;
            this.labelProcessDataInP5Name3.Text = "";
            // 
            // labelProcessDataInP5Value3
            // 
            this.labelProcessDataInP5Value3.AutoSize = true;
            this.labelProcessDataInP5Value3.Location = new System.Drawing.Point(200, 56);
            this.labelProcessDataInP5Value3.Name = "labelProcessDataInP5Value3";
            this.labelProcessDataInP5Value3.TabIndex = 6;
            this.labelProcessDataInP5Value3.Text = "";
            // 
            // labelProcessDataInP5Name4
            // 
            this.labelProcessDataInP5Name4.AutoSize = true;
            this.labelProcessDataInP5Name4.Location = new System.Drawing.Point(3, 72);
            this.labelProcessDataInP5Name4.Name = "labelProcessDataInP5Name4";
            this.labelProcessDataInP5Name4.TabIndex = 7;
            this.labelProcessDataInP5Name4.Text = "";
            // 
            // labelProcessDataInP5Value4
            // 
            this.labelProcessDataInP5Value4.AutoSize = true;
            this.labelProcessDataInP5Value4.Location = new System.Drawing.Point(200, 72);
            this.labelProcessDataInP5Value4.Name = "labelProcessDataInP5Value4";
            this.labelProcessDataInP5Value4.TabIndex = 8;
            this.labelProcessDataInP5Value4.Text = "";
            // 
            // labelProcessDataInP5Name5
            // 
            this.labelProcessDataInP5Name5.AutoSize = true;
            this.labelProcessDataInP5Name5.Location = new System.Drawing.Point(3, 88);
            this.labelProcessDataInP5Name5.Name = "labelProcessDataInP5Name5";
            this.labelProcessDataInP5Name5.TabIndex = 9;
            this.labelProcessDataInP5Name5.Text = "";
            // 
            // labelProcessDataInP5Value5
            // 
            this.labelProcessDataInP5Value5.AutoSize = true;
            this.labelProcessDataInP5Value5.Location = new System.Drawing.Point(200, 88);
            this.labelProcessDataInP5Value5.Name = "labelProcessDataInP5Value5";
            this.labelProcessDataInP5Value5.TabIndex = 10;
            this.labelProcessDataInP5Value5.Text = "";
            // 
            // labelProcessDataInP5Name6
            // 
            this.labelProcessDataInP5Name6.AutoSize = true;
            this.labelProcessDataInP5Name6.Location = new System.Drawing.Point(3, 104);
            this.labelProcessDataInP5Name6.Name = "labelProcessDataInP5Name6";
            this.labelProcessDataInP5Name6.TabIndex = 11;
            this.labelProcessDataInP5Name6.Text = "";
            // 
            // labelProcessDataInP5Value6
            // 
            this.labelProcessDataInP5Value6.AutoSize = true;
            this.labelProcessDataInP5Value6.Location = new System.Drawing.Point(200, 104);
            this.labelProcessDataInP5Value6.Name = "labelProcessDataInP5Value6";
            this.labelProcessDataInP5Value6.TabIndex = 12;
            this.labelProcessDataInP5Value6.Text = "";
            // 
            // labelProcessDataInP5Name7
            // 
            this.labelProcessDataInP5Name7.AutoSize = true;
            this.labelProcessDataInP5Name7.Location = new System.Drawing.Point(3, 120);
            this.labelProcessDataInP5Name7.Name = "labelProcessDataInP5Name7";
            this.labelProcessDataInP5Name7.TabIndex = 13;
            this.labelProcessDataInP5Name7.Text = "";
            // 
            // labelProcessDataInP5Value7
            // 
            this.labelProcessDataInP5Value7.AutoSize = true;
            this.labelProcessDataInP5Value7.Location = new System.Drawing.Point(200, 120);
            this.labelProcessDataInP5Value7.Name = "labelProcessDataInP5Value7";
            this.labelProcessDataInP5Value7.TabIndex = 14;
            this.labelProcessDataInP5Value7.Text = "";
            // 
            // labelProcessDataInP5Name8
            // 
            this.labelProcessDataInP5Name8.AutoSize = true;
            this.labelProcessDataInP5Name8.Location = new System.Drawing.Point(3, 136);
            this.labelProcessDataInP5Name8.Name = "labelProcessDataInP5Name8";
            this.labelProcessDataInP5Name8.TabIndex = 15;
            this.labelProcessDataInP5Name8.Text = "";
            // 
            // labelProcessDataInP5Value8
            // 
            this.labelProcessDataInP5Value8.AutoSize = true;
            this.labelProcessDataInP5Value8.Location = new System.Drawing.Point(200, 136);
            this.labelProcessDataInP5Value8.Name = "labelProcessDataInP5Value8";
            this.labelProcessDataInP5Value8.TabIndex = 16;
            this.labelProcessDataInP5Value8.Text = "";
            // 
            // panelPDOutP5
            // 
            this.panelPDOutP5.Controls.Add(this.label221);
            this.panelPDOutP5.Controls.Add(this.textBoxProcessDataOutP5);
            this.panelPDOutP5.Controls.Add(this.buttonSendPDOutP5);
            this.panelPDOutP5.Controls.Add(this.label222);
            this.panelPDOutP5.Controls.Add(this.buttonPDOutInValidP5);
            this.panelPDOutP5.Controls.Add(this.radioButtonPDOutLowP5);
            this.panelPDOutP5.Controls.Add(this.radioButtonPDOutHighP5);
            this.panelPDOutP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDOutP5.Name = "panelPDOutP5";
            this.panelPDOutP5.TabIndex = 1;
            // 
            // label221
            // 
            this.label221.AutoSize = true;
            this.label221.Location = new System.Drawing.Point(3, 6);
            this.label221.Name = "label221";
            this.label221.TabIndex = 0;
            this.label221.Text = "Process data out (hex):";
            // 
            // textBoxProcessDataOutP5
            // 
            this.textBoxProcessDataOutP5.Location = new System.Drawing.Point(130, 3);
            this.textBoxProcessDataOutP5.Name = "textBoxProcessDataOutP5";
            this.textBoxProcessDataOutP5.Size = new System.Drawing.Size(110, 20);
            this.textBoxProcessDataOutP5.TabIndex = 1;
            this.textBoxProcessDataOutP5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProcessDataOutP5_KeyPress);
            // 
            // buttonSendPDOutP5
            // 
            this.buttonSendPDOutP5.Location = new System.Drawing.Point(246, 2);
            this.buttonSendPDOutP5.Name = "buttonSendPDOutP5";
            this.buttonSendPDOutP5.Size = new System.Drawing.Size(95, 23);
            this.buttonSendPDOutP5.TabIndex = 2;
            this.buttonSendPDOutP5.Text = "Send";
            this.buttonSendPDOutP5.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP5.Click += new System.EventHandler(this.buttonSendPDOutP5_Click);
            // 
            // label222
            // 
            this.label222.AutoSize = true;
            this.label222.Location = new System.Drawing.Point(3, 33);
            this.label222.Name = "label222";
            this.label222.TabIndex = 3;
            this.label222.Text = "SIO output:";
            // 
            // buttonPDOutInValidP5
            // 
            this.buttonPDOutInValidP5.Location = new System.Drawing.Point(246, 29);
            this.buttonPDOutInValidP5.Name = "buttonPDOutInValidP5";
            this.buttonPDOutInValidP5.Size = new System.Drawing.Size(95, 23);
            this.buttonPDOutInValidP5.TabIndex = 4;
            this.buttonPDOutInValidP5.Text = "PD out invalid";
            this.buttonPDOutInValidP5.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP5.Click += new System.EventHandler(this.buttonSetPDOutValid5_Click);
            // 
            // radioButtonPDOutLowP5
            // 
            this.radioButtonPDOutLowP5.Checked = true;
            this.radioButtonPDOutLowP5.Location = new System.Drawing.Point(130, 31);
            this.radioButtonPDOutLowP5.Name = "radioButtonPDOutLowP5";
            this.radioButtonPDOutLowP5.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutLowP5.TabIndex = 5;
            this.radioButtonPDOutLowP5.TabStop = true;
            this.radioButtonPDOutLowP5.Text = "Low";
            this.radioButtonPDOutLowP5.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP5.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP5_CheckedChanged);
            // 
            // radioButtonPDOutHighP5
            // 
            this.radioButtonPDOutHighP5.Location = new System.Drawing.Point(200, 31);
            this.radioButtonPDOutHighP5.Name = "radioButtonPDOutHighP5";
            this.radioButtonPDOutHighP5.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutHighP5.TabIndex = 6;
            this.radioButtonPDOutHighP5.TabStop = true;
            this.radioButtonPDOutHighP5.Text = "High";
            this.radioButtonPDOutHighP5.UseVisualStyleBackColor = true;
            // 
            // panelLTParamsP5
            // 
            this.panelLTParamsP5.Controls.Add(this.label223);
            this.panelLTParamsP5.Controls.Add(this.labelLTOStateP5);
            this.panelLTParamsP5.Controls.Add(this.label224);
            this.panelLTParamsP5.Controls.Add(this.labelLTPSP5);
            this.panelLTParamsP5.Controls.Add(this.label225);
            this.panelLTParamsP5.Controls.Add(this.labelLTCTP5);
            this.panelLTParamsP5.Controls.Add(this.labelLTBP5);
            this.panelLTParamsP5.Controls.Add(this.labelLTECP5);
            this.panelLTParamsP5.Controls.Add(this.buttonLTTurnONP5);
            this.panelLTParamsP5.Controls.Add(this.buttonLTTurnOFFP5);
            this.panelLTParamsP5.Location = new System.Drawing.Point(0, 0);
            this.panelLTParamsP5.Name = "panelLTParamsP5";
            this.panelLTParamsP5.Size = new System.Drawing.Size(600, 100);
            // 
            // label223
            // 
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(3, 6);
            this.label223.Name = "label223";
            this.label223.TabIndex = 0;
            this.label223.Text = "Operate state:";
            // 
            // labelLTOStateP5
            // 
            this.labelLTOStateP5.AutoSize = true;
            this.labelLTOStateP5.Location = new System.Drawing.Point(100, 6);
            this.labelLTOStateP5.Name = "labelLTOStateP5";
            this.labelLTOStateP5.TabIndex = 1;
            this.labelLTOStateP5.Text = "-";
            // 
            // label224
            // 
            this.label224.AutoSize = true;
            this.label224.Location = new System.Drawing.Point(3, 28);
            this.label224.Name = "label224";
            this.label224.TabIndex = 2;
            this.label224.Text = "Plug status:";
            // 
            // labelLTPSP5
            // 
            this.labelLTPSP5.AutoSize = true;
            this.labelLTPSP5.Location = new System.Drawing.Point(100, 28);
            this.labelLTPSP5.Name = "labelLTPSP5";
            this.labelLTPSP5.TabIndex = 3;
            this.labelLTPSP5.Text = "-";
            // 
            // label225
            // 
            this.label225.AutoSize = true;
            this.label225.Location = new System.Drawing.Point(3, 50);
            this.label225.Name = "label225";
            this.label225.TabIndex = 4;
            this.label225.Text = "Cycle time:";
            // 
            // labelLTCTP5
            // 
            this.labelLTCTP5.AutoSize = true;
            this.labelLTCTP5.Location = new System.Drawing.Point(100, 50);
            this.labelLTCTP5.Name = "labelLTCTP5";
            this.labelLTCTP5.TabIndex = 5;
            this.labelLTCTP5.Text = "-";
            // 
            // labelLTBP5
            // 
            this.labelLTBP5.AutoSize = true;
            this.labelLTBP5.Location = new System.Drawing.Point(260, 6);
            this.labelLTBP5.Name = "labelLTBP5";
            this.labelLTBP5.TabIndex = 6;
            this.labelLTBP5.Text = "Bulb: -";
            // 
            // labelLTECP5
            // 
            this.labelLTECP5.AutoSize = true;
            this.labelLTECP5.Location = new System.Drawing.Point(260, 28);
            this.labelLTECP5.Name = "labelLTECP5";
            this.labelLTECP5.TabIndex = 7;
            this.labelLTECP5.Text = "Encoder error: -";
            // 
            // buttonLTTurnONP5
            // 
            this.buttonLTTurnONP5.Enabled = false;
            this.buttonLTTurnONP5.Location = new System.Drawing.Point(400, 3);
            this.buttonLTTurnONP5.Name = "buttonLTTurnONP5";
            this.buttonLTTurnONP5.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnONP5.TabIndex = 8;
            this.buttonLTTurnONP5.Text = "Bulb ON";
            this.buttonLTTurnONP5.UseVisualStyleBackColor = true;
            this.buttonLTTurnONP5.Click += new System.EventHandler(this.buttonLTTurnONP5_Click);
            // 
            // buttonLTTurnOFFP5
            // 
            this.buttonLTTurnOFFP5.Enabled = false;
            this.buttonLTTurnOFFP5.Location = new System.Drawing.Point(400, 32);
            this.buttonLTTurnOFFP5.Name = "buttonLTTurnOFFP5";
            this.buttonLTTurnOFFP5.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnOFFP5.TabIndex = 9;
            this.buttonLTTurnOFFP5.Text = "Bulb OFF";
            this.buttonLTTurnOFFP5.UseVisualStyleBackColor = true;
            this.buttonLTTurnOFFP5.Click += new System.EventHandler(this.buttonLTTurnOFFP5_Click);
            // 
            // eventTimeP5
            // 
            this.eventTimeP5.HeaderText = "Time";
            this.eventTimeP5.Name = "eventTimeP5";
            this.eventTimeP5.Width = 70;
            // 
            // eventCodeP5
            // 
            this.eventCodeP5.HeaderText = "Code";
            this.eventCodeP5.Name = "eventCodeP5";
            this.eventCodeP5.Width = 60;
            // 
            // eventTypeP5
            // 
            this.eventTypeP5.HeaderText = "Type";
            this.eventTypeP5.Name = "eventTypeP5";
            this.eventTypeP5.Width = 90;
            // 
            // eventModeP5
            // 
            this.eventModeP5.HeaderText = "Mode";
            this.eventModeP5.Name = "eventModeP5";
            this.eventModeP5.Width = 120;
            // 
            // eventSourceP5
            // 
            this.eventSourceP5.HeaderText = "Source";
            this.eventSourceP5.Name = "eventSourceP5";
            this.eventSourceP5.Width = 120;
            // 
            // eventInstanceP5
            // 
            this.eventInstanceP5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.eventInstanceP5.HeaderText = "Instance";
            this.eventInstanceP5.Name = "eventInstanceP5";
            // 
            // dataGridViewEventsP5
            // 
            this.dataGridViewEventsP5.AllowUserToAddRows = false;
            this.dataGridViewEventsP5.AllowUserToDeleteRows = false;
            this.dataGridViewEventsP5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEventsP5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventTimeP5,
            this.eventCodeP5,
            this.eventTypeP5,
            this.eventModeP5,
            this.eventSourceP5,
            this.eventInstanceP5});
            this.dataGridViewEventsP5.ContextMenuStrip = this.contextMenuStripEvents;
            this.dataGridViewEventsP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEventsP5.Name = "dataGridViewEventsP5";
            this.dataGridViewEventsP5.ReadOnly = true;
            this.dataGridViewEventsP5.RowHeadersVisible = false;
            this.dataGridViewEventsP5.TabIndex = 0;
            // 
            // tabPageP6
            // 
            this.tabPageP6.Controls.Add(this.tableLayoutPanelPortP6);
            this.tabPageP6.Location = new System.Drawing.Point(4, 22);
            this.tabPageP6.Name = "tabPageP6";
            this.tabPageP6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageP6.Size = new System.Drawing.Size(960, 640);
            this.tabPageP6.TabIndex = 5;
            this.tabPageP6.Text = "Port 6";
            this.tabPageP6.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPortP6
            // 
            this.tableLayoutPanelPortP6.ColumnCount = 2;
            this.tableLayoutPanelPortP6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanelPortP6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP6.Controls.Add(this.tableLayoutPanel132, 0, 0);
            this.tableLayoutPanelPortP6.Controls.Add(this.tableLayoutPanelViewP6, 1, 0);
            this.tableLayoutPanelPortP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPortP6.Name = "tableLayoutPanelPortP6";
            this.tableLayoutPanelPortP6.RowCount = 1;
            this.tableLayoutPanelPortP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP6.TabIndex = 0;
            // 
            // tableLayoutPanel132
            // 
            this.tableLayoutPanel132.AutoScroll = true;
            this.tableLayoutPanel132.ColumnCount = 1;
            this.tableLayoutPanel132.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel132.Controls.Add(this.groupBoxDeviceParametersP6, 0, 0);
            this.tableLayoutPanel132.Controls.Add(this.groupBoxDeviceConfigurationP6, 0, 1);
            this.tableLayoutPanel132.Controls.Add(this.groupBoxConnectedDeviceStateP6, 0, 2);
            this.tableLayoutPanel132.Controls.Add(this.pictureBoxDevicePort6, 0, 3);
            this.tableLayoutPanel132.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel132.Name = "tableLayoutPanel132";
            this.tableLayoutPanel132.RowCount = 4;
            this.tableLayoutPanel132.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel132.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel132.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel132.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel132.TabIndex = 0;
            // 
            // groupBoxDeviceParametersP6
            // 
            this.groupBoxDeviceParametersP6.Controls.Add(this.tableLayoutPanel133);
            this.groupBoxDeviceParametersP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP6.Name = "groupBoxDeviceParametersP6";
            this.groupBoxDeviceParametersP6.TabIndex = 0;
            this.groupBoxDeviceParametersP6.TabStop = false;
            this.groupBoxDeviceParametersP6.Text = "Device parameters";
            // 
            // groupBoxDeviceConfigurationP6
            // 
            this.groupBoxDeviceConfigurationP6.Controls.Add(this.tableLayoutPanel135);
            this.groupBoxDeviceConfigurationP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP6.Name = "groupBoxDeviceConfigurationP6";
            this.groupBoxDeviceConfigurationP6.TabIndex = 1;
            this.groupBoxDeviceConfigurationP6.TabStop = false;
            this.groupBoxDeviceConfigurationP6.Text = "Device configuration";
            // 
            // groupBoxConnectedDeviceStateP6
            // 
            this.groupBoxConnectedDeviceStateP6.Controls.Add(this.tableLayoutPanel136);
            this.groupBoxConnectedDeviceStateP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnectedDeviceStateP6.Name = "groupBoxConnectedDeviceStateP6";
            this.groupBoxConnectedDeviceStateP6.TabIndex = 2;
            this.groupBoxConnectedDeviceStateP6.TabStop = false;
            this.groupBoxConnectedDeviceStateP6.Text = "Connected device state";
            // 
            // pictureBoxDevicePort6
            // 
            this.pictureBoxDevicePort6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDevicePort6.Name = "pictureBoxDevicePort6";
            this.pictureBoxDevicePort6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDevicePort6.TabIndex = 3;
            this.pictureBoxDevicePort6.TabStop = false;
            // 
            // tableLayoutPanel133
            // 
            this.tableLayoutPanel133.ColumnCount = 2;
            this.tableLayoutPanel133.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel133.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel133.Controls.Add(this.label226, 0, 0);
            this.tableLayoutPanel133.Controls.Add(this.labelDPDeviceP6, 1, 0);
            this.tableLayoutPanel133.Controls.Add(this.label227, 0, 1);
            this.tableLayoutPanel133.Controls.Add(this.labelDPIOLRevP6, 1, 1);
            this.tableLayoutPanel133.Controls.Add(this.label228, 0, 2);
            this.tableLayoutPanel133.Controls.Add(this.labelDPRevP6, 1, 2);
            this.tableLayoutPanel133.Controls.Add(this.label229, 0, 3);
            this.tableLayoutPanel133.Controls.Add(this.labelDPMinCTP6, 1, 3);
            this.tableLayoutPanel133.Controls.Add(this.label230, 0, 4);
            this.tableLayoutPanel133.Controls.Add(this.tableLayoutPanel134, 1, 4);
            this.tableLayoutPanel133.Controls.Add(this.buttonSelectDeviceP6, 0, 5);
            this.tableLayoutPanel133.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel133.Name = "tableLayoutPanel133";
            this.tableLayoutPanel133.RowCount = 6;
            this.tableLayoutPanel133.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel133.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel133.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel133.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel133.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel133.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel133.SetColumnSpan(this.buttonSelectDeviceP6, 2);
            this.tableLayoutPanel133.TabIndex = 0;
            // 
            // tableLayoutPanel134
            // 
            this.tableLayoutPanel134.ColumnCount = 3;
            this.tableLayoutPanel134.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel134.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel134.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel134.Controls.Add(this.labelDPSIOP6, 0, 0);
            this.tableLayoutPanel134.Controls.Add(this.labelDPSPDUP6, 1, 0);
            this.tableLayoutPanel134.Controls.Add(this.labelDPDSP6, 2, 0);
            this.tableLayoutPanel134.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel134.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel134.Name = "tableLayoutPanel134";
            this.tableLayoutPanel134.RowCount = 1;
            this.tableLayoutPanel134.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel134.TabIndex = 9;
            // 
            // label226
            // 
            this.label226.AutoSize = true;
            this.label226.Name = "label226";
            this.label226.TabIndex = 0;
            this.label226.Text = "Device:";
            // 
            // labelDPDeviceP6
            // 
            this.labelDPDeviceP6.AutoSize = true;
            this.labelDPDeviceP6.Name = "labelDPDeviceP6";
            this.labelDPDeviceP6.TabIndex = 1;
            this.labelDPDeviceP6.Text = "-";
            // 
            // label227
            // 
            this.label227.AutoSize = true;
            this.label227.Name = "label227";
            this.label227.TabIndex = 2;
            this.label227.Text = "IO-Link revision:";
            // 
            // labelDPIOLRevP6
            // 
            this.labelDPIOLRevP6.AutoSize = true;
            this.labelDPIOLRevP6.Name = "labelDPIOLRevP6";
            this.labelDPIOLRevP6.TabIndex = 3;
            this.labelDPIOLRevP6.Text = "-";
            // 
            // label228
            // 
            this.label228.AutoSize = true;
            this.label228.Name = "label228";
            this.label228.TabIndex = 4;
            this.label228.Text = "Bit rate:";
            // 
            // labelDPRevP6
            // 
            this.labelDPRevP6.AutoSize = true;
            this.labelDPRevP6.Name = "labelDPRevP6";
            this.labelDPRevP6.TabIndex = 5;
            this.labelDPRevP6.Text = "-";
            // 
            // label229
            // 
            this.label229.AutoSize = true;
            this.label229.Name = "label229";
            this.label229.TabIndex = 6;
            this.label229.Text = "Min cycle time:";
            // 
            // labelDPMinCTP6
            // 
            this.labelDPMinCTP6.AutoSize = true;
            this.labelDPMinCTP6.Name = "labelDPMinCTP6";
            this.labelDPMinCTP6.TabIndex = 7;
            this.labelDPMinCTP6.Text = "-";
            // 
            // label230
            // 
            this.label230.AutoSize = true;
            this.label230.Name = "label230";
            this.label230.TabIndex = 8;
            this.label230.Text = "SIO / ISDU / DS:";
            // 
            // labelDPSIOP6
            // 
            this.labelDPSIOP6.AutoSize = true;
            this.labelDPSIOP6.Name = "labelDPSIOP6";
            this.labelDPSIOP6.TabIndex = 0;
            this.labelDPSIOP6.Text = "-";
            // 
            // labelDPSPDUP6
            // 
            this.labelDPSPDUP6.AutoSize = true;
            this.labelDPSPDUP6.Name = "labelDPSPDUP6";
            this.labelDPSPDUP6.TabIndex = 1;
            this.labelDPSPDUP6.Text = "-";
            // 
            // labelDPDSP6
            // 
            this.labelDPDSP6.AutoSize = true;
            this.labelDPDSP6.Name = "labelDPDSP6";
            this.labelDPDSP6.TabIndex = 2;
            this.labelDPDSP6.Text = "-";
            // 
            // buttonSelectDeviceP6
            // 
            this.buttonSelectDeviceP6.Name = "buttonSelectDeviceP6";
            this.buttonSelectDeviceP6.Size = new System.Drawing.Size(230, 23);
            this.buttonSelectDeviceP6.TabIndex = 10;
            this.buttonSelectDeviceP6.Text = "Select device";
            this.buttonSelectDeviceP6.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP6.Click += new System.EventHandler(this.buttonSelectDeviceP6_Click);
            // 
            // tableLayoutPanel135
            // 
            this.tableLayoutPanel135.ColumnCount = 1;
            this.tableLayoutPanel135.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel135.Controls.Add(this.tableLayoutPanelDCP6, 0, 0);
            this.tableLayoutPanel135.Controls.Add(this.panel106, 0, 1);
            this.tableLayoutPanel135.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel135.Name = "tableLayoutPanel135";
            this.tableLayoutPanel135.RowCount = 2;
            this.tableLayoutPanel135.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel135.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel135.TabIndex = 0;
            // 
            // tableLayoutPanelDCP6
            // 
            this.tableLayoutPanelDCP6.ColumnCount = 2;
            this.tableLayoutPanelDCP6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP6.Controls.Add(this.lblOPMP6, 0, 0);
            this.tableLayoutPanelDCP6.Controls.Add(this.comboBoxDCOpmodeP6, 1, 0);
            this.tableLayoutPanelDCP6.Controls.Add(this.label231, 0, 1);
            this.tableLayoutPanelDCP6.Controls.Add(this.comboBoxDCPortCycleP6, 1, 1);
            this.tableLayoutPanelDCP6.Controls.Add(this.label232, 0, 2);
            this.tableLayoutPanelDCP6.Controls.Add(this.comboBoxDCInspectionLevelP6, 1, 2);
            this.tableLayoutPanelDCP6.Controls.Add(this.label233, 0, 3);
            this.tableLayoutPanelDCP6.Controls.Add(this.comboBoxDCDSActStateP6, 1, 3);
            this.tableLayoutPanelDCP6.Controls.Add(this.label234, 0, 4);
            this.tableLayoutPanelDCP6.Controls.Add(this.comboBoxDCDSDownloadEnP6, 1, 4);
            this.tableLayoutPanelDCP6.Controls.Add(this.label235, 0, 5);
            this.tableLayoutPanelDCP6.Controls.Add(this.comboBoxDCDSUploadEnP6, 1, 5);
            this.tableLayoutPanelDCP6.Controls.Add(this.lblCTP6, 0, 6);
            this.tableLayoutPanelDCP6.Controls.Add(this.textBoxDCCycleTimeP6, 1, 6);
            this.tableLayoutPanelDCP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDCP6.Name = "tableLayoutPanelDCP6";
            this.tableLayoutPanelDCP6.RowCount = 7;
            this.tableLayoutPanelDCP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP6.TabIndex = 0;
            // 
            // comboBoxDCOpmodeP6
            // 
            this.comboBoxDCOpmodeP6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCOpmodeP6.FormattingEnabled = true;
            this.comboBoxDCOpmodeP6.Items.AddRange(new object[] {
            "IO-Link manual (fixed mode)",
            "IO-Link autostart (scan mode)"});
            this.comboBoxDCOpmodeP6.Name = "comboBoxDCOpmodeP6";
            this.comboBoxDCOpmodeP6.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCOpmodeP6.TabIndex = 1;
            // 
            // comboBoxDCPortCycleP6
            // 
            this.comboBoxDCPortCycleP6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCPortCycleP6.FormattingEnabled = true;
            this.comboBoxDCPortCycleP6.Items.AddRange(new object[] {
            "FREE RUNNING",
            "FIXED VALUE",
            "MESSAGE SYNC"});
            this.comboBoxDCPortCycleP6.Name = "comboBoxDCPortCycleP6";
            this.comboBoxDCPortCycleP6.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCPortCycleP6.TabIndex = 3;
            // 
            // comboBoxDCInspectionLevelP6
            // 
            this.comboBoxDCInspectionLevelP6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCInspectionLevelP6.FormattingEnabled = true;
            this.comboBoxDCInspectionLevelP6.Items.AddRange(new object[] {
            "NO CHECK",
            "TYPE COMP",
            "IDENTICAL"});
            this.comboBoxDCInspectionLevelP6.Name = "comboBoxDCInspectionLevelP6";
            this.comboBoxDCInspectionLevelP6.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCInspectionLevelP6.TabIndex = 5;
            // 
            // comboBoxDCDSActStateP6
            // 
            this.comboBoxDCDSActStateP6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSActStateP6.FormattingEnabled = true;
            this.comboBoxDCDSActStateP6.Items.AddRange(new object[] {
            "DS DISABLED",
            "DS ENABLED",
            "DS CLEARED"});
            this.comboBoxDCDSActStateP6.Name = "comboBoxDCDSActStateP6";
            this.comboBoxDCDSActStateP6.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSActStateP6.TabIndex = 7;
            // 
            // comboBoxDCDSDownloadEnP6
            // 
            this.comboBoxDCDSDownloadEnP6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSDownloadEnP6.FormattingEnabled = true;
            this.comboBoxDCDSDownloadEnP6.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSDownloadEnP6.Name = "comboBoxDCDSDownloadEnP6";
            this.comboBoxDCDSDownloadEnP6.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSDownloadEnP6.TabIndex = 9;
            // 
            // comboBoxDCDSUploadEnP6
            // 
            this.comboBoxDCDSUploadEnP6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSUploadEnP6.FormattingEnabled = true;
            this.comboBoxDCDSUploadEnP6.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSUploadEnP6.Name = "comboBoxDCDSUploadEnP6";
            this.comboBoxDCDSUploadEnP6.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSUploadEnP6.TabIndex = 11;
            // 
            // textBoxDCCycleTimeP6
            // 
            this.textBoxDCCycleTimeP6.Name = "textBoxDCCycleTimeP6";
            this.textBoxDCCycleTimeP6.Size = new System.Drawing.Size(120, 20);
            this.textBoxDCCycleTimeP6.TabIndex = 13;
            this.textBoxDCCycleTimeP6.Text = "-";
            // 
            // lblOPMP6
            // 
            this.lblOPMP6.AutoSize = true;
            this.lblOPMP6.Name = "lblOPMP6";
            this.lblOPMP6.TabIndex = 0;
            this.lblOPMP6.Text = "Operating mode:";
            // 
            // label231
            // 
            this.label231.AutoSize = true;
            this.label231.Name = "label231";
            this.label231.TabIndex = 2;
            this.label231.Text = "Port cycle:";
            // 
            // label232
            // 
            this.label232.AutoSize = true;
            this.label232.Name = "label232";
            this.label232.TabIndex = 4;
            this.label232.Text = "Inspection level:";
            // 
            // label233
            // 
            this.label233.AutoSize = true;
            this.label233.Name = "label233";
            this.label233.TabIndex = 6;
            this.label233.Text = "DS activation state:";
            // 
            // label234
            // 
            this.label234.AutoSize = true;
            this.label234.Name = "label234";
            this.label234.TabIndex = 8;
            this.label234.Text = "DS download enable:";
            // 
            // label235
            // 
            this.label235.AutoSize = true;
            this.label235.Name = "label235";
            this.label235.TabIndex = 10;
            this.label235.Text = "DS upload enable:";
            // 
            // lblCTP6
            // 
            this.lblCTP6.AutoSize = true;
            this.lblCTP6.Name = "lblCTP6";
            this.lblCTP6.TabIndex = 12;
            this.lblCTP6.Text = "Cycle time (µs):";
            // 
            // panel106
            // 
            this.panel106.Controls.Add(this.buttonChangeStateP6OFF);
            this.panel106.Controls.Add(this.buttonChangeStateP6ON);
            this.panel106.Controls.Add(this.buttonChangeStateP6Inactive);
            this.panel106.Controls.Add(this.buttonChangeStateP6DI);
            this.panel106.Controls.Add(this.buttonChangeStateP6DO);
            this.panel106.Controls.Add(this.buttonChangeStateP6);
            this.panel106.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel106.Name = "panel106";
            this.panel106.TabIndex = 1;
            // 
            // buttonChangeStateP6OFF
            // 
            this.buttonChangeStateP6OFF.Enabled = false;
            this.buttonChangeStateP6OFF.Location = new System.Drawing.Point(3, 3);
            this.buttonChangeStateP6OFF.Name = "buttonChangeStateP6OFF";
            this.buttonChangeStateP6OFF.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP6OFF.TabIndex = 0;
            this.buttonChangeStateP6OFF.Text = "Power OFF";
            this.buttonChangeStateP6OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP6OFF.Click += new System.EventHandler(this.buttonChangeStateP6OFF_Click);
            // 
            // buttonChangeStateP6ON
            // 
            this.buttonChangeStateP6ON.Enabled = false;
            this.buttonChangeStateP6ON.Location = new System.Drawing.Point(122, 3);
            this.buttonChangeStateP6ON.Name = "buttonChangeStateP6ON";
            this.buttonChangeStateP6ON.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP6ON.TabIndex = 1;
            this.buttonChangeStateP6ON.Text = "Power ON";
            this.buttonChangeStateP6ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP6ON.Click += new System.EventHandler(this.buttonChangeStateP6ON_Click);
            // 
            // buttonChangeStateP6Inactive
            // 
            this.buttonChangeStateP6Inactive.Enabled = false;
            this.buttonChangeStateP6Inactive.Location = new System.Drawing.Point(3, 32);
            this.buttonChangeStateP6Inactive.Name = "buttonChangeStateP6Inactive";
            this.buttonChangeStateP6Inactive.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP6Inactive.TabIndex = 2;
            this.buttonChangeStateP6Inactive.Text = "Inactive";
            this.buttonChangeStateP6Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP6Inactive.Click += new System.EventHandler(this.buttonChangeStateP6Inactive_Click);
            // 
            // buttonChangeStateP6DI
            // 
            this.buttonChangeStateP6DI.Enabled = false;
            this.buttonChangeStateP6DI.Location = new System.Drawing.Point(62, 32);
            this.buttonChangeStateP6DI.Name = "buttonChangeStateP6DI";
            this.buttonChangeStateP6DI.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP6DI.TabIndex = 3;
            this.buttonChangeStateP6DI.Text = "DI";
            this.buttonChangeStateP6DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP6DI.Click += new System.EventHandler(this.buttonChangeStateP6DI_Click);
            // 
            // buttonChangeStateP6DO
            // 
            this.buttonChangeStateP6DO.Enabled = false;
            this.buttonChangeStateP6DO.Location = new System.Drawing.Point(121, 32);
            this.buttonChangeStateP6DO.Name = "buttonChangeStateP6DO";
            this.buttonChangeStateP6DO.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP6DO.TabIndex = 4;
            this.buttonChangeStateP6DO.Text = "DO";
            this.buttonChangeStateP6DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP6DO.Click += new System.EventHandler(this.buttonChangeStateP6DO_Click);
            // 
            // buttonChangeStateP6
            // 
            this.buttonChangeStateP6.Enabled = false;
            this.buttonChangeStateP6.Location = new System.Drawing.Point(180, 32);
            this.buttonChangeStateP6.Name = "buttonChangeStateP6";
            this.buttonChangeStateP6.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP6.TabIndex = 5;
            this.buttonChangeStateP6.Text = "IO-Link";
            this.buttonChangeStateP6.UseVisualStyleBackColor = true;
            this.buttonChangeStateP6.Click += new System.EventHandler(this.buttonChangeStateP6_Click);
            // 
            // tableLayoutPanel136
            // 
            this.tableLayoutPanel136.ColumnCount = 2;
            this.tableLayoutPanel136.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel136.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel136.Controls.Add(this.label236, 0, 0);
            this.tableLayoutPanel136.Controls.Add(this.labelDSVIDP6, 1, 0);
            this.tableLayoutPanel136.Controls.Add(this.label237, 0, 1);
            this.tableLayoutPanel136.Controls.Add(this.labelDSDIDP6, 1, 1);
            this.tableLayoutPanel136.Controls.Add(this.label238, 0, 2);
            this.tableLayoutPanel136.Controls.Add(this.labelDSPIDP6, 1, 2);
            this.tableLayoutPanel136.Controls.Add(this.label239, 0, 3);
            this.tableLayoutPanel136.Controls.Add(this.labelDSSNP6, 1, 3);
            this.tableLayoutPanel136.Controls.Add(this.label240, 0, 4);
            this.tableLayoutPanel136.Controls.Add(this.labelDSVNP6, 1, 4);
            this.tableLayoutPanel136.Controls.Add(this.label241, 0, 5);
            this.tableLayoutPanel136.Controls.Add(this.labelDSPNP6, 1, 5);
            this.tableLayoutPanel136.Controls.Add(this.label242, 0, 6);
            this.tableLayoutPanel136.Controls.Add(this.labelDSCTP6, 1, 6);
            this.tableLayoutPanel136.Controls.Add(this.label243, 0, 7);
            this.tableLayoutPanel136.Controls.Add(this.labelP6State, 1, 7);
            this.tableLayoutPanel136.Controls.Add(this.label244, 0, 8);
            this.tableLayoutPanel136.Controls.Add(this.labelDSOP6, 1, 8);
            this.tableLayoutPanel136.Controls.Add(this.label245, 0, 9);
            this.tableLayoutPanel136.Controls.Add(this.labelDSFP6, 1, 9);
            this.tableLayoutPanel136.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel136.Name = "tableLayoutPanel136";
            this.tableLayoutPanel136.RowCount = 10;
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel136.TabIndex = 0;
            // 
            // labelP6State
            // 
            this.labelP6State.AutoSize = true;
            this.labelP6State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP6State.Name = "labelP6State";
            this.labelP6State.TabIndex = 15;
            this.labelP6State.Text = "-";
            // 
            // label236
            // 
            this.label236.AutoSize = true;
            this.label236.Name = "label236";
            this.label236.TabIndex = 0;
            this.label236.Text = "Vendor ID:";
            // 
            // labelDSVIDP6
            // 
            this.labelDSVIDP6.AutoSize = true;
            this.labelDSVIDP6.Name = "labelDSVIDP6";
            this.labelDSVIDP6.TabIndex = 1;
            this.labelDSVIDP6.Text = "-";
            // 
            // label237
            // 
            this.label237.AutoSize = true;
            this.label237.Name = "label237";
            this.label237.TabIndex = 2;
            this.label237.Text = "Device ID:";
            // 
            // labelDSDIDP6
            // 
            this.labelDSDIDP6.AutoSize = true;
            this.labelDSDIDP6.Name = "labelDSDIDP6";
            this.labelDSDIDP6.TabIndex = 3;
            this.labelDSDIDP6.Text = "-";
            // 
            // label238
            // 
            this.label238.AutoSize = true;
            this.label238.Name = "label238";
            this.label238.TabIndex = 4;
            this.label238.Text = "Product ID:";
            // 
            // labelDSPIDP6
            // 
            this.labelDSPIDP6.AutoSize = true;
            this.labelDSPIDP6.Name = "labelDSPIDP6";
            this.labelDSPIDP6.TabIndex = 5;
            this.labelDSPIDP6.Text = "-";
            // 
            // label239
            // 
            this.label239.AutoSize = true;
            this.label239.Name = "label239";
            this.label239.TabIndex = 6;
            this.label239.Text = "Serial number:";
            // 
            // labelDSSNP6
            // 
            this.labelDSSNP6.AutoSize = true;
            this.labelDSSNP6.Name = "labelDSSNP6";
            this.labelDSSNP6.TabIndex = 7;
            this.labelDSSNP6.Text = "-";
            // 
            // label240
            // 
            this.label240.AutoSize = true;
            this.label240.Name = "label240";
            this.label240.TabIndex = 8;
            this.label240.Text = "Vendor name:";
            // 
            // labelDSVNP6
            // 
            this.labelDSVNP6.AutoSize = true;
            this.labelDSVNP6.Name = "labelDSVNP6";
            this.labelDSVNP6.TabIndex = 9;
            this.labelDSVNP6.Text = "-";
            // 
            // label241
            // 
            this.label241.AutoSize = true;
            this.label241.Name = "label241";
            this.label241.TabIndex = 10;
            this.label241.Text = "Product name:";
            // 
            // labelDSPNP6
            // 
            this.labelDSPNP6.AutoSize = true;
            this.labelDSPNP6.Name = "labelDSPNP6";
            this.labelDSPNP6.TabIndex = 11;
            this.labelDSPNP6.Text = "-";
            // 
            // label242
            // 
            this.label242.AutoSize = true;
            this.label242.Name = "label242";
            this.label242.TabIndex = 12;
            this.label242.Text = "Cycle time:";
            // 
            // labelDSCTP6
            // 
            this.labelDSCTP6.AutoSize = true;
            this.labelDSCTP6.Name = "labelDSCTP6";
            this.labelDSCTP6.TabIndex = 13;
            this.labelDSCTP6.Text = "-";
            // 
            // label243
            // 
            this.label243.AutoSize = true;
            this.label243.Name = "label243";
            this.label243.TabIndex = 14;
            this.label243.Text = "Port state:";
            // 
            // label244
            // 
            this.label244.AutoSize = true;
            this.label244.Name = "label244";
            this.label244.TabIndex = 16;
            this.label244.Text = "Operate in IO-Link:";
            // 
            // labelDSOP6
            // 
            this.labelDSOP6.AutoSize = true;
            this.labelDSOP6.Name = "labelDSOP6";
            this.labelDSOP6.TabIndex = 17;
            this.labelDSOP6.Text = "-";
            // 
            // label245
            // 
            this.label245.AutoSize = true;
            this.label245.Name = "label245";
            this.label245.TabIndex = 18;
            this.label245.Text = "Fault:";
            // 
            // labelDSFP6
            // 
            this.labelDSFP6.AutoSize = true;
            this.labelDSFP6.Name = "labelDSFP6";
            this.labelDSFP6.TabIndex = 19;
            this.labelDSFP6.Text = "-";
            // 
            // tableLayoutPanelViewP6
            // 
            this.tableLayoutPanelViewP6.ColumnCount = 1;
            this.tableLayoutPanelViewP6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelViewP6.Controls.Add(this.groupBoxParametersP6, 0, 0);
            this.tableLayoutPanelViewP6.Controls.Add(this.panelPDP6, 0, 1);
            this.tableLayoutPanelViewP6.Controls.Add(this.groupBoxEventsP6, 0, 2);
            this.tableLayoutPanelViewP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelViewP6.Name = "tableLayoutPanelViewP6";
            this.tableLayoutPanelViewP6.RowCount = 3;
            this.tableLayoutPanelViewP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanelViewP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelViewP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanelViewP6.TabIndex = 1;
            // 
            // groupBoxParametersP6
            // 
            this.groupBoxParametersP6.Controls.Add(this.tableLayoutPanelParamsP6);
            this.groupBoxParametersP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP6.Name = "groupBoxParametersP6";
            this.groupBoxParametersP6.TabIndex = 0;
            this.groupBoxParametersP6.TabStop = false;
            this.groupBoxParametersP6.Text = "Parameters";
            // 
            // panelPDP6
            // 
            this.panelPDP6.Controls.Add(this.groupBoxProcessDataP6);
            this.panelPDP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDP6.Name = "panelPDP6";
            this.panelPDP6.TabIndex = 1;
            // 
            // groupBoxEventsP6
            // 
            this.groupBoxEventsP6.Controls.Add(this.dataGridViewEventsP6);
            this.groupBoxEventsP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEventsP6.Name = "groupBoxEventsP6";
            this.groupBoxEventsP6.TabIndex = 2;
            this.groupBoxEventsP6.TabStop = false;
            this.groupBoxEventsP6.Text = "Events";
            // 
            // tableLayoutPanelParamsP6
            // 
            this.tableLayoutPanelParamsP6.ColumnCount = 2;
            this.tableLayoutPanelParamsP6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelParamsP6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelParamsP6.Controls.Add(this.treeViewParametersP6, 0, 0);
            this.tableLayoutPanelParamsP6.Controls.Add(this.dataGridViewParametersP6, 1, 0);
            this.tableLayoutPanelParamsP6.Controls.Add(this.panel12, 0, 1);
            this.tableLayoutPanelParamsP6.Controls.Add(this.richTextBoxParametersStatusP6, 1, 1);
            this.tableLayoutPanelParamsP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParamsP6.Name = "tableLayoutPanelParamsP6";
            this.tableLayoutPanelParamsP6.RowCount = 2;
            this.tableLayoutPanelParamsP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP6.TabIndex = 0;
            // 
            // treeViewParametersP6
            // 
            this.treeViewParametersP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewParametersP6.HideSelection = false;
            this.treeViewParametersP6.Name = "treeViewParametersP6";
            this.treeViewParametersP6.TabIndex = 0;
            this.treeViewParametersP6.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewParametersP6_AfterSelect);
            // 
            // subindexP6
            // 
            this.subindexP6.HeaderText = "Subindex";
            this.subindexP6.Name = "subindexP6";
            this.subindexP6.ReadOnly = true;
            this.subindexP6.Width = 60;
            // 
            // nameP6
            // 
            this.nameP6.HeaderText = "Name";
            this.nameP6.Name = "nameP6";
            this.nameP6.ReadOnly = true;
            this.nameP6.Width = 150;
            // 
            // rightsP6
            // 
            this.rightsP6.HeaderText = "Rights";
            this.rightsP6.Name = "rightsP6";
            this.rightsP6.ReadOnly = true;
            this.rightsP6.Width = 45;
            // 
            // typeP6
            // 
            this.typeP6.HeaderText = "Type";
            this.typeP6.Name = "typeP6";
            this.typeP6.ReadOnly = true;
            this.typeP6.Width = 80;
            // 
            // valueP6
            // 
            this.valueP6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueP6.HeaderText = "Value";
            this.valueP6.Name = "valueP6";
            // 
            // dataGridViewParametersP6
            // 
            this.dataGridViewParametersP6.AllowUserToAddRows = false;
            this.dataGridViewParametersP6.AllowUserToDeleteRows = false;
            this.dataGridViewParametersP6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParametersP6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subindexP6,
            this.nameP6,
            this.rightsP6,
            this.typeP6,
            this.valueP6});
            this.dataGridViewParametersP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParametersP6.MultiSelect = false;
            this.dataGridViewParametersP6.Name = "dataGridViewParametersP6";
            this.dataGridViewParametersP6.RowHeadersVisible = false;
            this.dataGridViewParametersP6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewParametersP6.TabIndex = 1;
            this.dataGridViewParametersP6.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParametersP6_CellEndEdit);
            this.dataGridViewParametersP6.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewParametersPX_EditingControlShowing);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.buttonParameterReadP6);
            this.panel12.Controls.Add(this.buttonParameterWriteP6);
            this.panel12.Controls.Add(this.buttonDSUploadP6);
            this.panel12.Controls.Add(this.checkBoxParameterCustomP6);
            this.panel12.Controls.Add(this.label246);
            this.panel12.Controls.Add(this.textBoxParameterCustomIndexP6);
            this.panel12.Controls.Add(this.label247);
            this.panel12.Controls.Add(this.textBoxParameterCustomSubIndexP6);
            this.panel12.Controls.Add(this.label248);
            this.panel12.Controls.Add(this.textBoxParameterCustomDataP6);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Name = "panel12";
            this.panel12.TabIndex = 2;
            // 
            // buttonParameterReadP6
            // 
            this.buttonParameterReadP6.Enabled = false;
            this.buttonParameterReadP6.Location = new System.Drawing.Point(3, 3);
            this.buttonParameterReadP6.Name = "buttonParameterReadP6";
            this.buttonParameterReadP6.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterReadP6.TabIndex = 0;
            this.buttonParameterReadP6.Text = "Read";
            this.buttonParameterReadP6.UseVisualStyleBackColor = true;
            this.buttonParameterReadP6.Click += new System.EventHandler(this.buttonParameterReadP6_Click);
            // 
            // buttonParameterWriteP6
            // 
            this.buttonParameterWriteP6.Enabled = false;
            this.buttonParameterWriteP6.Location = new System.Drawing.Point(66, 3);
            this.buttonParameterWriteP6.Name = "buttonParameterWriteP6";
            this.buttonParameterWriteP6.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterWriteP6.TabIndex = 1;
            this.buttonParameterWriteP6.Text = "Write";
            this.buttonParameterWriteP6.UseVisualStyleBackColor = true;
            this.buttonParameterWriteP6.Click += new System.EventHandler(this.buttonParameterWriteP6_Click);
            // 
            // buttonDSUploadP6
            // 
            this.buttonDSUploadP6.Enabled = false;
            this.buttonDSUploadP6.Location = new System.Drawing.Point(129, 3);
            this.buttonDSUploadP6.Name = "buttonDSUploadP6";
            this.buttonDSUploadP6.Size = new System.Drawing.Size(75, 23);
            this.buttonDSUploadP6.TabIndex = 2;
            this.buttonDSUploadP6.Text = "DS upload";
            this.buttonDSUploadP6.UseVisualStyleBackColor = true;
            this.buttonDSUploadP6.Click += new System.EventHandler(this.buttonDSUploadP6_Click);
            // 
            // checkBoxParameterCustomP6
            // 
            this.checkBoxParameterCustomP6.AutoSize = true;
            this.checkBoxParameterCustomP6.Location = new System.Drawing.Point(3, 34);
            this.checkBoxParameterCustomP6.Name = "checkBoxParameterCustomP6";
            this.checkBoxParameterCustomP6.TabIndex = 3;
            this.checkBoxParameterCustomP6.Text = "Custom index";
            this.checkBoxParameterCustomP6.UseVisualStyleBackColor = true;
            // 
            // label246
            // 
            this.label246.AutoSize = true;
            this.label246.Location = new System.Drawing.Point(3, 61);
            this.label246.Name = "label246";
            this.label246.TabIndex = 4;
            this.label246.Text = "Index:";
            // 
            // textBoxParameterCustomIndexP6
            // 
            this.textBoxParameterCustomIndexP6.Location = new System.Drawing.Point(70, 58);
            this.textBoxParameterCustomIndexP6.Name = "textBoxParameterCustomIndexP6";
            this.textBoxParameterCustomIndexP6.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomIndexP6.TabIndex = 5;
            this.textBoxParameterCustomIndexP6.Text = "0";
            // 
            // label247
            // 
            this.label247.AutoSize = true;
            this.label247.Location = new System.Drawing.Point(3, 85);
            this.label247.Name = "label247";
            this.label247.TabIndex = 6;
            this.label247.Text = "Subindex:";
            // 
            // textBoxParameterCustomSubIndexP6
            // 
            this.textBoxParameterCustomSubIndexP6.Location = new System.Drawing.Point(70, 82);
            this.textBoxParameterCustomSubIndexP6.Name = "textBoxParameterCustomSubIndexP6";
            this.textBoxParameterCustomSubIndexP6.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomSubIndexP6.TabIndex = 7;
            this.textBoxParameterCustomSubIndexP6.Text = "0";
            // 
            // label248
            // 
            this.label248.AutoSize = true;
            this.label248.Location = new System.Drawing.Point(3, 109);
            this.label248.Name = "label248";
            this.label248.TabIndex = 8;
            this.label248.Text = "Data:";
            // 
            // textBoxParameterCustomDataP6
            // 
            this.textBoxParameterCustomDataP6.Location = new System.Drawing.Point(70, 106);
            this.textBoxParameterCustomDataP6.Name = "textBoxParameterCustomDataP6";
            this.textBoxParameterCustomDataP6.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomDataP6.TabIndex = 9;
            this.textBoxParameterCustomDataP6.Text = "";
            // 
            // richTextBoxParametersStatusP6
            // 
            this.richTextBoxParametersStatusP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP6.Name = "richTextBoxParametersStatusP6";
            this.richTextBoxParametersStatusP6.ReadOnly = true;
            this.richTextBoxParametersStatusP6.TabIndex = 3;
            this.richTextBoxParametersStatusP6.Text = "";
            // 
            // groupBoxProcessDataP6
            // 
            this.groupBoxProcessDataP6.Controls.Add(this.tableLayoutPanel137);
            this.groupBoxProcessDataP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP6.Name = "groupBoxProcessDataP6";
            this.groupBoxProcessDataP6.TabIndex = 0;
            this.groupBoxProcessDataP6.TabStop = false;
            this.groupBoxProcessDataP6.Text = "Process data";
            // 
            // tableLayoutPanel137
            // 
            this.tableLayoutPanel137.ColumnCount = 2;
            this.tableLayoutPanel137.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel137.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel137.Controls.Add(this.flowLayoutPanelPDP6, 0, 0);
            this.tableLayoutPanel137.Controls.Add(this.dataGridViewPDInP6, 0, 1);
            this.tableLayoutPanel137.Controls.Add(this.tableLayoutPanel138, 1, 1);
            this.tableLayoutPanel137.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel137.Name = "tableLayoutPanel137";
            this.tableLayoutPanel137.RowCount = 2;
            this.tableLayoutPanel137.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel137.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel137.SetColumnSpan(this.flowLayoutPanelPDP6, 2);
            this.tableLayoutPanel137.TabIndex = 0;
            // 
            // flowLayoutPanelPDP6
            // 
            this.flowLayoutPanelPDP6.Controls.Add(this.label249);
            this.flowLayoutPanelPDP6.Controls.Add(this.comboBoxPDCollectionP6);
            this.flowLayoutPanelPDP6.Controls.Add(this.buttonPlotPDP6);
            this.flowLayoutPanelPDP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelPDP6.Name = "flowLayoutPanelPDP6";
            this.flowLayoutPanelPDP6.TabIndex = 0;
            // 
            // label249
            // 
            this.label249.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label249.AutoSize = true;
            this.label249.Name = "label249";
            this.label249.TabIndex = 0;
            this.label249.Text = "Process data collection:";
            // 
            // comboBoxPDCollectionP6
            // 
            this.comboBoxPDCollectionP6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPDCollectionP6.FormattingEnabled = true;
            this.comboBoxPDCollectionP6.Name = "comboBoxPDCollectionP6";
            this.comboBoxPDCollectionP6.Size = new System.Drawing.Size(250, 21);
            this.comboBoxPDCollectionP6.TabIndex = 1;
            this.comboBoxPDCollectionP6.SelectedIndexChanged += new System.EventHandler(this.comboBoxPDCollectionP6_SelectedIndexChanged);
            // 
            // buttonPlotPDP6
            // 
            this.buttonPlotPDP6.Enabled = false;
            this.buttonPlotPDP6.Name = "buttonPlotPDP6";
            this.buttonPlotPDP6.Size = new System.Drawing.Size(75, 23);
            this.buttonPlotPDP6.TabIndex = 2;
            this.buttonPlotPDP6.Text = "Plot";
            this.buttonPlotPDP6.UseVisualStyleBackColor = true;
            this.buttonPlotPDP6.Click += new System.EventHandler(this.buttonPlotPDP6_Click);
            // 
            // pdNameP6
            // 
            this.pdNameP6.HeaderText = "Name";
            this.pdNameP6.Name = "pdNameP6";
            this.pdNameP6.ReadOnly = true;
            this.pdNameP6.Width = 150;
            // 
            // pdValueP6
            // 
            this.pdValueP6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pdValueP6.HeaderText = "Value";
            this.pdValueP6.Name = "pdValueP6";
            // 
            // pdUnitP6
            // 
            this.pdUnitP6.HeaderText = "Unit";
            this.pdUnitP6.Name = "pdUnitP6";
            this.pdUnitP6.ReadOnly = true;
            this.pdUnitP6.Width = 60;
            // 
            // dataGridViewPDInP6
            // 
            this.dataGridViewPDInP6.AllowUserToAddRows = false;
            this.dataGridViewPDInP6.AllowUserToDeleteRows = false;
            this.dataGridViewPDInP6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPDInP6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pdNameP6,
            this.pdValueP6,
            this.pdUnitP6});
            this.dataGridViewPDInP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPDInP6.Name = "dataGridViewPDInP6";
            this.dataGridViewPDInP6.RowHeadersVisible = false;
            this.dataGridViewPDInP6.TabIndex = 1;
            this.dataGridViewPDInP6.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPDInP6_CellEndEdit);
            // 
            // tableLayoutPanel138
            // 
            this.tableLayoutPanel138.ColumnCount = 1;
            this.tableLayoutPanel138.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel138.Controls.Add(this.panelPDIN6, 0, 0);
            this.tableLayoutPanel138.Controls.Add(this.panelPDOutP6, 0, 1);
            this.tableLayoutPanel138.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel138.Name = "tableLayoutPanel138";
            this.tableLayoutPanel138.RowCount = 2;
            this.tableLayoutPanel138.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel138.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel138.TabIndex = 2;
            // 
            // panelPDIN6
            // 
            this.panelPDIN6.AutoScroll = true;
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Name1);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Value1);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Name2);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Value2);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Name3);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Value3);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Name4);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Value4);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Name5);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Value5);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Name6);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Value6);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Name7);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Value7);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Name8);
            this.panelPDIN6.Controls.Add(this.labelProcessDataInP6Value8);
            this.panelPDIN6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDIN6.Name = "panelPDIN6";
            this.panelPDIN6.Size = new System.Drawing.Size(420, 150);
            this.panelPDIN6.TabIndex = 0;
            // 
            // labelProcessDataInP6
            // 
            this.labelProcessDataInP6.AutoSize = true;
            this.labelProcessDataInP6.Location = new System.Drawing.Point(3, 3);
            this.labelProcessDataInP6.Name = "labelProcessDataInP6";
            this.labelProcessDataInP6.TabIndex = 0;
            this.labelProcessDataInP6.Text = "-";
            // 
            // labelProcessDataInP6Name1
            // 
            this.labelProcessDataInP6Name1.AutoSize = true;
            this.labelProcessDataInP6Name1.Location = new System.Drawing.Point(3, 24);
            this.labelProcessDataInP6Name1.Name = "labelProcessDataInP6Name1";
            this.labelProcessDataInP6Name1.TabIndex = 1;
            this.labelProcessDataInP6Name1.Text = "";
            // 
            // labelProcessDataInP6Value1
            // 
            this.labelProcessDataInP6Value1.AutoSize = true;
            this.labelProcessDataInP6Value1.Location = new System.Drawing.Point(200, 24);
            this.labelProcessDataInP6Value1.Name = "labelProcessDataInP6Value1";
            this.labelProcessDataInP6Value1.TabIndex = 2;
            this.labelProcessDataInP6Value1.Text = "";
            // 
            // labelProcessDataInP6Name2
            // 
            this.labelProcessDataInP6Name2.AutoSize = true;
            this.labelProcessDataInP6Name2.Location = new System.Drawing.Point(3, 40);
            this.labelProcessDataInP6Name2.Name = "labelProcessDataInP6Name2";
            this.labelProcessDataInP6Name2.TabIndex = 3;
            this.labelProcessDataInP6Name2.Text = "";
            // 
            // labelProcessDataInP6Value2
            // 
            this.labelProcessDataInP6Value2.AutoSize = true;
            this.labelProcessDataInP6Value2.Location = new System.Drawing.Point(200, 40);
            this.labelProcessDataInP6Value2.Name = "labelProcessDataInP6Value2";
            this.labelProcessDataInP6Value2.TabIndex = 4;
            this.labelProcessDataInP6Value2.Text = "";
            // 
            // labelProcessDataInP6Name3
            // 
            this.labelProcessDataInP6Name3.AutoSize = true;
            this.labelProcessDataInP6Name3.Location = new System.Drawing.Point(3, 56);
            this.labelProcessDataInP6Name3.Name = "labelProcessDataInP6Name3";
            this.labelProcessDataInP6Name3.TabIndex = 5;
            this.labelProcessDataInP6Name3.Text = "";
            // 
            // labelProcessDataInP6Value3
            // 
            this.labelProcessDataInP6Value3.AutoSize = true;
            this.labelProcessDataInP6Value3.Location = new System.Drawing.Point(200, 56);
            this.labelProcessDataInP6Value3.Name = "labelProcessDataInP6Value3";
            this.labelProcessDataInP6Value3.TabIndex = 6;
            this.labelProcessDataInP6Value3.Text = "";
            // 
            // labelProcessDataInP6Name4
            // 
            this.labelProcessDataInP6Name4.AutoSize = true;
            this.labelProcessDataInP6Name4.Location = new System.Drawing.Point(3, 72);
            this.labelProcessDataInP6Name4.Name = "labelProcessDataInP6Name4";
            this.labelProcessDataInP6Name4.TabIndex = 7;
            this.labelProcessDataInP6Name4.Text = "";
            // 
            // labelProcessDataInP6Value4
            // 
            this.labelProcessDataInP6Value4.AutoSize = true;
            this.labelProcessDataInP6Value4.Location = new System.Drawing.Point(200, 72);
            this.labelProcessDataInP6Value4.Name = "labelProcessDataInP6Value4";
            this.labelProcessDataInP6Value4.TabIndex = 8;
            this.labelProcessDataInP6Value4.Text = "";
            // 
            // labelProcessDataInP6Name5
            // 
            this.labelProcessDataInP6Name5.AutoSize = true;
            this.labelProcessDataInP6Name5.Location = new System.Drawing.Point(3, 88);
            this.labelProcessDataInP6Name5.Name = "labelProcessDataInP6Name5";
            this.labelProcessDataInP6Name5.TabIndex = 9;
            this.labelProcessDataInP6Name5.Text = "";
            // 
            // labelProcessDataInP6Value5
            // 
            this.labelProcessDataInP6Value5.AutoSize = true;
            this.labelProcessDataInP6Value5.Location = new System.Drawing.Point(200, 88);
            this.labelProcessDataInP6Value5.Name = "labelProcessDataInP6Value5";
            this.labelProcessDataInP6Value5.TabIndex = 10;
            this.labelProcessDataInP6Value5.Text = "";
            // 
            // labelProcessDataInP6Name6
            // 
            this.labelProcessDataInP6Name6.AutoSize = true;
            this.labelProcessDataInP6Name6.Location = new System.Drawing.Point(3, 104);
            this.labelProcessDataInP6Name6.Name = "labelProcessDataInP6Name6";
            this.labelProcessDataInP6Name6.TabIndex = 11;
            this.labelProcessDataInP6Name6.Text = "";
            // 
            // labelProcessDataInP6Value6
            // 
            this.labelProcessDataInP6Value6.AutoSize = true;
            this.labelProcessDataInP6Value6.Location = new System.Drawing.Point(200, 104);
            this.labelProcessDataInP6Value6.Name = "labelProcessDataInP6Value6";
            this.labelProcessDataInP6Value6.TabIndex = 12;
            this.labelProcessDataInP6Value6.Text = "";
            // 
            // labelProcessDataInP6Name7
            // 
            this.labelProcessDataInP6Name7.AutoSize = true;
            this.labelProcessDataInP6Name7.Location = new System.Drawing.Point(3, 120);
            this.labelProcessDataInP6Name7.Name = "labelProcessDataInP6Name7";
            this.labelProcessDataInP6Name7.TabIndex = 13;
            this.labelProcessDataInP6Name7.Text = "";
            // 
            // labelProcessDataInP6Value7
            // 
            this.labelProcessDataInP6Value7.AutoSize = true;
            this.labelProcessDataInP6Value7.Location = new System.Drawing.Point(200, 120);
            this.labelProcessDataInP6Value7.Name = "labelProcessDataInP6Value7";
            this.labelProcessDataInP6Value7.TabIndex = 14;
            this.labelProcessDataInP6Value7.Text = "";
            // 
            // labelProcessDataInP6Name8
            // 
            this.labelProcessDataInP6Name8.AutoSize = true;
            this.labelProcessDataInP6Name8.Location = new System.Drawing.Point(3, 136);
            this.labelProcessDataInP6Name8.Name = "labelProcessDataInP6Name8";
            this.labelProcessDataInP6Name8.TabIndex = 15;
            this.labelProcessDataInP6Name8.Text = "";
            // 
            // labelProcessDataInP6Value8
            // 
            this.labelProcessDataInP6Value8.AutoSize = true;
            this.labelProcessDataInP6Value8.Location = new System.Drawing.Point(200, 136);
            this.labelProcessDataInP6Value8.Name = "labelProcessDataInP6Value8";
            this.labelProcessDataInP6Value8.TabIndex = 16;
            this.labelProcessDataInP6Value8.Text = "";
            // 
            // panelPDOutP6
            // 
            this.panelPDOutP6.Controls.Add(this.label250);
            this.panelPDOutP6.Controls.Add(this.textBoxProcessDataOutP6);
            this.panelPDOutP6.Controls.Add(this.buttonSendPDOutP6);
            this.panelPDOutP6.Controls.Add(this.label251);
            this.panelPDOutP6.Controls.Add(this.buttonPDOutInValidP6);
            this.panelPDOutP6.Controls.Add(this.radioButtonPDOutLowP6);
            this.panelPDOutP6.Controls.Add(this.radioButtonPDOutHighP6);
            this.panelPDOutP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDOutP6.Name = "panelPDOutP6";
            this.panelPDOutP6.TabIndex = 1;
            // 
            // label250
            // 
            this.label250.AutoSize = true;
            this.label250.Location = new System.Drawing.Point(3, 6);
            this.label250.Name = "label250";
            this.label250.TabIndex = 0;
            this.label250.Text = "Process data out (hex):";
            // 
            // textBoxProcessDataOutP6
            // 
            this.textBoxProcessDataOutP6.Location = new System.Drawing.Point(130, 3);
            this.textBoxProcessDataOutP6.Name = "textBoxProcessDataOutP6";
            this.textBoxProcessDataOutP6.Size = new System.Drawing.Size(110, 20);
            this.textBoxProcessDataOutP6.TabIndex = 1;
            this.textBoxProcessDataOutP6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProcessDataOutP6_KeyPress);
            // 
            // buttonSendPDOutP6
            // 
            this.buttonSendPDOutP6.Location = new System.Drawing.Point(246, 2);
            this.buttonSendPDOutP6.Name = "buttonSendPDOutP6";
            this.buttonSendPDOutP6.Size = new System.Drawing.Size(95, 23);
            this.buttonSendPDOutP6.TabIndex = 2;
            this.buttonSendPDOutP6.Text = "Send";
            this.buttonSendPDOutP6.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP6.Click += new System.EventHandler(this.buttonSendPDOutP6_Click);
            // 
            // label251
            // 
            this.label251.AutoSize = true;
            this.label251.Location = new System.Drawing.Point(3, 33);
            this.label251.Name = "label251";
            this.label251.TabIndex = 3;
            this.label251.Text = "SIO output:";
            // 
            // buttonPDOutInValidP6
            // 
            this.buttonPDOutInValidP6.Location = new System.Drawing.Point(246, 29);
            this.buttonPDOutInValidP6.Name = "buttonPDOutInValidP6";
            this.buttonPDOutInValidP6.Size = new System.Drawing.Size(95, 23);
            this.buttonPDOutInValidP6.TabIndex = 4;
            this.buttonPDOutInValidP6.Text = "PD out invalid";
            this.buttonPDOutInValidP6.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP6.Click += new System.EventHandler(this.buttonSetPDOutValid6_Click);
            // 
            // radioButtonPDOutLowP6
            // 
            this.radioButtonPDOutLowP6.Checked = true;
            this.radioButtonPDOutLowP6.Location = new System.Drawing.Point(130, 31);
            this.radioButtonPDOutLowP6.Name = "radioButtonPDOutLowP6";
            this.radioButtonPDOutLowP6.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutLowP6.TabIndex = 5;
            this.radioButtonPDOutLowP6.TabStop = true;
            this.radioButtonPDOutLowP6.Text = "Low";
            this.radioButtonPDOutLowP6.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP6.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP6_CheckedChanged);
            // 
            // radioButtonPDOutHighP6
            // 
            this.radioButtonPDOutHighP6.Location = new System.Drawing.Point(200, 31);
            this.radioButtonPDOutHighP6.Name = "radioButtonPDOutHighP6";
            this.radioButtonPDOutHighP6.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutHighP6.TabIndex = 6;
            this.radioButtonPDOutHighP6.TabStop = true;
            this.radioButtonPDOutHighP6.Text = "High";
            this.radioButtonPDOutHighP6.UseVisualStyleBackColor = true;
            // 
            // panelLTParamsP6
            // 
            this.panelLTParamsP6.Controls.Add(this.label252);
            this.panelLTParamsP6.Controls.Add(this.labelLTOStateP6);
            this.panelLTParamsP6.Controls.Add(this.label253);
            this.panelLTParamsP6.Controls.Add(this.labelLTPSP6);
            this.panelLTParamsP6.Controls.Add(this.label254);
            this.panelLTParamsP6.Controls.Add(this.labelLTCTP6);
            this.panelLTParamsP6.Controls.Add(this.labelLTBP6);
            this.panelLTParamsP6.Controls.Add(this.labelLTECP6);
            this.panelLTParamsP6.Controls.Add(this.buttonLTTurnONP6);
            this.panelLTParamsP6.Controls.Add(this.buttonLTTurnOFFP6);
            this.panelLTParamsP6.Location = new System.Drawing.Point(0, 0);
            this.panelLTParamsP6.Name = "panelLTParamsP6";
            this.panelLTParamsP6.Size = new System.Drawing.Size(600, 100);
            // 
            // label252
            // 
            this.label252.AutoSize = true;
            this.label252.Location = new System.Drawing.Point(3, 6);
            this.label252.Name = "label252";
            this.label252.TabIndex = 0;
            this.label252.Text = "Operate state:";
            // 
            // labelLTOStateP6
            // 
            this.labelLTOStateP6.AutoSize = true;
            this.labelLTOStateP6.Location = new System.Drawing.Point(100, 6);
            this.labelLTOStateP6.Name = "labelLTOStateP6";
            this.labelLTOStateP6.TabIndex = 1;
            this.labelLTOStateP6.Text = "-";
            // 
            // label253
            // 
            this.label253.AutoSize = true;
            this.label253.Location = new System.Drawing.Point(3, 28);
            this.label253.Name = "label253";
            this.label253.TabIndex = 2;
            this.label253.Text = "Plug status:";
            // 
            // labelLTPSP6
            // 
            this.labelLTPSP6.AutoSize = true;
            this.labelLTPSP6.Location = new System.Drawing.Point(100, 28);
            this.labelLTPSP6.Name = "labelLTPSP6";
            this.labelLTPSP6.TabIndex = 3;
            this.labelLTPSP6.Text = "-";
            // 
            // label254
            // 
            this.label254.AutoSize = true;
            this.label254.Location = new System.Drawing.Point(3, 50);
            this.label254.Name = "label254";
            this.label254.TabIndex = 4;
            this.label254.Text = "Cycle time:";
            // 
            // labelLTCTP6
            // 
            this.labelLTCTP6.AutoSize = true;
            this.labelLTCTP6.Location = new System.Drawing.Point(100, 50);
            this.labelLTCTP6.Name = "labelLTCTP6";
            this.labelLTCTP6.TabIndex = 5;
            this.labelLTCTP6.Text = "-";
            // 
            // labelLTBP6
            // 
            this.labelLTBP6.AutoSize = true;
            this.labelLTBP6.Location = new System.Drawing.Point(260, 6);
            this.labelLTBP6.Name = "labelLTBP6";
            this.labelLTBP6.TabIndex = 6;
            this.labelLTBP6.Text = "Bulb: -";
            // 
            // labelLTECP6
            // 
            this.labelLTECP6.AutoSize = true;
            this.labelLTECP6.Location = new System.Drawing.Point(260, 28);
            this.labelLTECP6.Name = "labelLTECP6";
            this.labelLTECP6.TabIndex = 7;
            this.labelLTECP6.Text = "Encoder error: -";
            // 
            // buttonLTTurnONP6
            // 
            this.buttonLTTurnONP6.Enabled = false;
            this.buttonLTTurnONP6.Location = new System.Drawing.Point(400, 3);
            this.buttonLTTurnONP6.Name = "buttonLTTurnONP6";
            this.buttonLTTurnONP6.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnONP6.TabIndex = 8;
            this.buttonLTTurnONP6.Text = "Bulb ON";
            this.buttonLTTurnONP6.UseVisualStyleBackColor = true;
            this.buttonLTTurnONP6.Click += new System.EventHandler(this.buttonLTTurnONP6_Click);
            // 
            // buttonLTTurnOFFP6
            // 
            this.buttonLTTurnOFFP6.Enabled = false;
            this.buttonLTTurnOFFP6.Location = new System.Drawing.Point(400, 32);
            this.buttonLTTurnOFFP6.Name = "buttonLTTurnOFFP6";
            this.buttonLTTurnOFFP6.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnOFFP6.TabIndex = 9;
            this.buttonLTTurnOFFP6.Text = "Bulb OFF";
            this.buttonLTTurnOFFP6.UseVisualStyleBackColor = true;
            this.buttonLTTurnOFFP6.Click += new System.EventHandler(this.buttonLTTurnOFFP6_Click);
            // 
            // eventTimeP6
            // 
            this.eventTimeP6.HeaderText = "Time";
            this.eventTimeP6.Name = "eventTimeP6";
            this.eventTimeP6.Width = 70;
            // 
            // eventCodeP6
            // 
            this.eventCodeP6.HeaderText = "Code";
            this.eventCodeP6.Name = "eventCodeP6";
            this.eventCodeP6.Width = 60;
            // 
            // eventTypeP6
            // 
            this.eventTypeP6.HeaderText = "Type";
            this.eventTypeP6.Name = "eventTypeP6";
            this.eventTypeP6.Width = 90;
            // 
            // eventModeP6
            // 
            this.eventModeP6.HeaderText = "Mode";
            this.eventModeP6.Name = "eventModeP6";
            this.eventModeP6.Width = 120;
            // 
            // eventSourceP6
            // 
            this.eventSourceP6.HeaderText = "Source";
            this.eventSourceP6.Name = "eventSourceP6";
            this.eventSourceP6.Width = 120;
            // 
            // eventInstanceP6
            // 
            this.eventInstanceP6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.eventInstanceP6.HeaderText = "Instance";
            this.eventInstanceP6.Name = "eventInstanceP6";
            // 
            // dataGridViewEventsP6
            // 
            this.dataGridViewEventsP6.AllowUserToAddRows = false;
            this.dataGridViewEventsP6.AllowUserToDeleteRows = false;
            this.dataGridViewEventsP6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEventsP6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventTimeP6,
            this.eventCodeP6,
            this.eventTypeP6,
            this.eventModeP6,
            this.eventSourceP6,
            this.eventInstanceP6});
            this.dataGridViewEventsP6.ContextMenuStrip = this.contextMenuStripEvents;
            this.dataGridViewEventsP6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEventsP6.Name = "dataGridViewEventsP6";
            this.dataGridViewEventsP6.ReadOnly = true;
            this.dataGridViewEventsP6.RowHeadersVisible = false;
            this.dataGridViewEventsP6.TabIndex = 0;
            // 
            // tabPageP7
            // 
            this.tabPageP7.Controls.Add(this.tableLayoutPanelPortP7);
            this.tabPageP7.Location = new System.Drawing.Point(4, 22);
            this.tabPageP7.Name = "tabPageP7";
            this.tabPageP7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageP7.Size = new System.Drawing.Size(960, 640);
            this.tabPageP7.TabIndex = 6;
            this.tabPageP7.Text = "Port 7";
            this.tabPageP7.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPortP7
            // 
            this.tableLayoutPanelPortP7.ColumnCount = 2;
            this.tableLayoutPanelPortP7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanelPortP7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP7.Controls.Add(this.tableLayoutPanel139, 0, 0);
            this.tableLayoutPanelPortP7.Controls.Add(this.tableLayoutPanelViewP7, 1, 0);
            this.tableLayoutPanelPortP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPortP7.Name = "tableLayoutPanelPortP7";
            this.tableLayoutPanelPortP7.RowCount = 1;
            this.tableLayoutPanelPortP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP7.TabIndex = 0;
            // 
            // tableLayoutPanel139
            // 
            this.tableLayoutPanel139.AutoScroll = true;
            this.tableLayoutPanel139.ColumnCount = 1;
            this.tableLayoutPanel139.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel139.Controls.Add(this.groupBoxDeviceParametersP7, 0, 0);
            this.tableLayoutPanel139.Controls.Add(this.groupBoxDeviceConfigurationP7, 0, 1);
            this.tableLayoutPanel139.Controls.Add(this.groupBoxConnectedDeviceStateP7, 0, 2);
            this.tableLayoutPanel139.Controls.Add(this.pictureBoxDevicePort7, 0, 3);
            this.tableLayoutPanel139.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel139.Name = "tableLayoutPanel139";
            this.tableLayoutPanel139.RowCount = 4;
            this.tableLayoutPanel139.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel139.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel139.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel139.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel139.TabIndex = 0;
            // 
            // groupBoxDeviceParametersP7
            // 
            this.groupBoxDeviceParametersP7.Controls.Add(this.tableLayoutPanel140);
            this.groupBoxDeviceParametersP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP7.Name = "groupBoxDeviceParametersP7";
            this.groupBoxDeviceParametersP7.TabIndex = 0;
            this.groupBoxDeviceParametersP7.TabStop = false;
            this.groupBoxDeviceParametersP7.Text = "Device parameters";
            // 
            // groupBoxDeviceConfigurationP7
            // 
            this.groupBoxDeviceConfigurationP7.Controls.Add(this.tableLayoutPanel142);
            this.groupBoxDeviceConfigurationP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP7.Name = "groupBoxDeviceConfigurationP7";
            this.groupBoxDeviceConfigurationP7.TabIndex = 1;
            this.groupBoxDeviceConfigurationP7.TabStop = false;
            this.groupBoxDeviceConfigurationP7.Text = "Device configuration";
            // 
            // groupBoxConnectedDeviceStateP7
            // 
            this.groupBoxConnectedDeviceStateP7.Controls.Add(this.tableLayoutPanel143);
            this.groupBoxConnectedDeviceStateP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnectedDeviceStateP7.Name = "groupBoxConnectedDeviceStateP7";
            this.groupBoxConnectedDeviceStateP7.TabIndex = 2;
            this.groupBoxConnectedDeviceStateP7.TabStop = false;
            this.groupBoxConnectedDeviceStateP7.Text = "Connected device state";
            // 
            // pictureBoxDevicePort7
            // 
            this.pictureBoxDevicePort7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDevicePort7.Name = "pictureBoxDevicePort7";
            this.pictureBoxDevicePort7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDevicePort7.TabIndex = 3;
            this.pictureBoxDevicePort7.TabStop = false;
            // 
            // tableLayoutPanel140
            // 
            this.tableLayoutPanel140.ColumnCount = 2;
            this.tableLayoutPanel140.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel140.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel140.Controls.Add(this.label255, 0, 0);
            this.tableLayoutPanel140.Controls.Add(this.labelDPDeviceP7, 1, 0);
            this.tableLayoutPanel140.Controls.Add(this.label256, 0, 1);
            this.tableLayoutPanel140.Controls.Add(this.labelDPIOLRevP7, 1, 1);
            this.tableLayoutPanel140.Controls.Add(this.label257, 0, 2);
            this.tableLayoutPanel140.Controls.Add(this.labelDPRevP7, 1, 2);
            this.tableLayoutPanel140.Controls.Add(this.label258, 0, 3);
            this.tableLayoutPanel140.Controls.Add(this.labelDPMinCTP7, 1, 3);
            this.tableLayoutPanel140.Controls.Add(this.label259, 0, 4);
            this.tableLayoutPanel140.Controls.Add(this.tableLayoutPanel141, 1, 4);
            this.tableLayoutPanel140.Controls.Add(this.buttonSelectDeviceP7, 0, 5);
            this.tableLayoutPanel140.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel140.Name = "tableLayoutPanel140";
            this.tableLayoutPanel140.RowCount = 6;
            this.tableLayoutPanel140.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel140.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel140.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel140.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel140.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel140.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel140.SetColumnSpan(this.buttonSelectDeviceP7, 2);
            this.tableLayoutPanel140.TabIndex = 0;
            // 
            // tableLayoutPanel141
            // 
            this.tableLayoutPanel141.ColumnCount = 3;
            this.tableLayoutPanel141.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel141.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel141.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel141.Controls.Add(this.labelDPSIOP7, 0, 0);
            this.tableLayoutPanel141.Controls.Add(this.labelDPSPDUP7, 1, 0);
            this.tableLayoutPanel141.Controls.Add(this.labelDPDSP7, 2, 0);
            this.tableLayoutPanel141.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel141.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel141.Name = "tableLayoutPanel141";
            this.tableLayoutPanel141.RowCount = 1;
            this.tableLayoutPanel141.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel141.TabIndex = 9;
            // 
            // label255
            // 
            this.label255.AutoSize = true;
            this.label255.Name = "label255";
            this.label255.TabIndex = 0;
            this.label255.Text = "Device:";
            // 
            // labelDPDeviceP7
            // 
            this.labelDPDeviceP7.AutoSize = true;
            this.labelDPDeviceP7.Name = "labelDPDeviceP7";
            this.labelDPDeviceP7.TabIndex = 1;
            this.labelDPDeviceP7.Text = "-";
            // 
            // label256
            // 
            this.label256.AutoSize = true;
            this.label256.Name = "label256";
            this.label256.TabIndex = 2;
            this.label256.Text = "IO-Link revision:";
            // 
            // labelDPIOLRevP7
            // 
            this.labelDPIOLRevP7.AutoSize = true;
            this.labelDPIOLRevP7.Name = "labelDPIOLRevP7";
            this.labelDPIOLRevP7.TabIndex = 3;
            this.labelDPIOLRevP7.Text = "-";
            // 
            // label257
            // 
            this.label257.AutoSize = true;
            this.label257.Name = "label257";
            this.label257.TabIndex = 4;
            this.label257.Text = "Bit rate:";
            // 
            // labelDPRevP7
            // 
            this.labelDPRevP7.AutoSize = true;
            this.labelDPRevP7.Name = "labelDPRevP7";
            this.labelDPRevP7.TabIndex = 5;
            this.labelDPRevP7.Text = "-";
            // 
            // label258
            // 
            this.label258.AutoSize = true;
            this.label258.Name = "label258";
            this.label258.TabIndex = 6;
            this.label258.Text = "Min cycle time:";
            // 
            // labelDPMinCTP7
            // 
            this.labelDPMinCTP7.AutoSize = true;
            this.labelDPMinCTP7.Name = "labelDPMinCTP7";
            this.labelDPMinCTP7.TabIndex = 7;
            this.labelDPMinCTP7.Text = "-";
            // 
            // label259
            // 
            this.label259.AutoSize = true;
            this.label259.Name = "label259";
            this.label259.TabIndex = 8;
            this.label259.Text = "SIO / ISDU / DS:";
            // 
            // labelDPSIOP7
            // 
            this.labelDPSIOP7.AutoSize = true;
            this.labelDPSIOP7.Name = "labelDPSIOP7";
            this.labelDPSIOP7.TabIndex = 0;
            this.labelDPSIOP7.Text = "-";
            // 
            // labelDPSPDUP7
            // 
            this.labelDPSPDUP7.AutoSize = true;
            this.labelDPSPDUP7.Name = "labelDPSPDUP7";
            this.labelDPSPDUP7.TabIndex = 1;
            this.labelDPSPDUP7.Text = "-";
            // 
            // labelDPDSP7
            // 
            this.labelDPDSP7.AutoSize = true;
            this.labelDPDSP7.Name = "labelDPDSP7";
            this.labelDPDSP7.TabIndex = 2;
            this.labelDPDSP7.Text = "-";
            // 
            // buttonSelectDeviceP7
            // 
            this.buttonSelectDeviceP7.Name = "buttonSelectDeviceP7";
            this.buttonSelectDeviceP7.Size = new System.Drawing.Size(230, 23);
            this.buttonSelectDeviceP7.TabIndex = 10;
            this.buttonSelectDeviceP7.Text = "Select device";
            this.buttonSelectDeviceP7.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP7.Click += new System.EventHandler(this.buttonSelectDeviceP7_Click);
            // 
            // tableLayoutPanel142
            // 
            this.tableLayoutPanel142.ColumnCount = 1;
            this.tableLayoutPanel142.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel142.Controls.Add(this.tableLayoutPanelDCP7, 0, 0);
            this.tableLayoutPanel142.Controls.Add(this.panel107, 0, 1);
            this.tableLayoutPanel142.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel142.Name = "tableLayoutPanel142";
            this.tableLayoutPanel142.RowCount = 2;
            this.tableLayoutPanel142.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel142.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel142.TabIndex = 0;
            // 
            // tableLayoutPanelDCP7
            // 
            this.tableLayoutPanelDCP7.ColumnCount = 2;
            this.tableLayoutPanelDCP7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP7.Controls.Add(this.lblOPMP7, 0, 0);
            this.tableLayoutPanelDCP7.Controls.Add(this.comboBoxDCOpmodeP7, 1, 0);
            this.tableLayoutPanelDCP7.Controls.Add(this.label260, 0, 1);
            this.tableLayoutPanelDCP7.Controls.Add(this.comboBoxDCPortCycleP7, 1, 1);
            this.tableLayoutPanelDCP7.Controls.Add(this.label261, 0, 2);
            this.tableLayoutPanelDCP7.Controls.Add(this.comboBoxDCInspectionLevelP7, 1, 2);
            this.tableLayoutPanelDCP7.Controls.Add(this.label262, 0, 3);
            this.tableLayoutPanelDCP7.Controls.Add(this.comboBoxDCDSActStateP7, 1, 3);
            this.tableLayoutPanelDCP7.Controls.Add(this.label263, 0, 4);
            this.tableLayoutPanelDCP7.Controls.Add(this.comboBoxDCDSDownloadEnP7, 1, 4);
            this.tableLayoutPanelDCP7.Controls.Add(this.label264, 0, 5);
            this.tableLayoutPanelDCP7.Controls.Add(this.comboBoxDCDSUploadEnP7, 1, 5);
            this.tableLayoutPanelDCP7.Controls.Add(this.lblCTP7, 0, 6);
            this.tableLayoutPanelDCP7.Controls.Add(this.textBoxDCCycleTimeP7, 1, 6);
            this.tableLayoutPanelDCP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDCP7.Name = "tableLayoutPanelDCP7";
            this.tableLayoutPanelDCP7.RowCount = 7;
            this.tableLayoutPanelDCP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP7.TabIndex = 0;
            // 
            // comboBoxDCOpmodeP7
            // 
            this.comboBoxDCOpmodeP7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCOpmodeP7.FormattingEnabled = true;
            this.comboBoxDCOpmodeP7.Items.AddRange(new object[] {
            "IO-Link manual (fixed mode)",
            "IO-Link autostart (scan mode)"});
            this.comboBoxDCOpmodeP7.Name = "comboBoxDCOpmodeP7";
            this.comboBoxDCOpmodeP7.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCOpmodeP7.TabIndex = 1;
            // 
            // comboBoxDCPortCycleP7
            // 
            this.comboBoxDCPortCycleP7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCPortCycleP7.FormattingEnabled = true;
            this.comboBoxDCPortCycleP7.Items.AddRange(new object[] {
            "FREE RUNNING",
            "FIXED VALUE",
            "MESSAGE SYNC"});
            this.comboBoxDCPortCycleP7.Name = "comboBoxDCPortCycleP7";
            this.comboBoxDCPortCycleP7.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCPortCycleP7.TabIndex = 3;
            // 
            // comboBoxDCInspectionLevelP7
            // 
            this.comboBoxDCInspectionLevelP7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCInspectionLevelP7.FormattingEnabled = true;
            this.comboBoxDCInspectionLevelP7.Items.AddRange(new object[] {
            "NO CHECK",
            "TYPE COMP",
            "IDENTICAL"});
            this.comboBoxDCInspectionLevelP7.Name = "comboBoxDCInspectionLevelP7";
            this.comboBoxDCInspectionLevelP7.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCInspectionLevelP7.TabIndex = 5;
            // 
            // comboBoxDCDSActStateP7
            // 
            this.comboBoxDCDSActStateP7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSActStateP7.FormattingEnabled = true;
            this.comboBoxDCDSActStateP7.Items.AddRange(new object[] {
            "DS DISABLED",
            "DS ENABLED",
            "DS CLEARED"});
            this.comboBoxDCDSActStateP7.Name = "comboBoxDCDSActStateP7";
            this.comboBoxDCDSActStateP7.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSActStateP7.TabIndex = 7;
            // 
            // comboBoxDCDSDownloadEnP7
            // 
            this.comboBoxDCDSDownloadEnP7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSDownloadEnP7.FormattingEnabled = true;
            this.comboBoxDCDSDownloadEnP7.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSDownloadEnP7.Name = "comboBoxDCDSDownloadEnP7";
            this.comboBoxDCDSDownloadEnP7.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSDownloadEnP7.TabIndex = 9;
            // 
            // comboBoxDCDSUploadEnP7
            // 
            this.comboBoxDCDSUploadEnP7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSUploadEnP7.FormattingEnabled = true;
            this.comboBoxDCDSUploadEnP7.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSUploadEnP7.Name = "comboBoxDCDSUploadEnP7";
            this.comboBoxDCDSUploadEnP7.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSUploadEnP7.TabIndex = 11;
            // 
            // textBoxDCCycleTimeP7
            // 
            this.textBoxDCCycleTimeP7.Name = "textBoxDCCycleTimeP7";
            this.textBoxDCCycleTimeP7.Size = new System.Drawing.Size(120, 20);
            this.textBoxDCCycleTimeP7.TabIndex = 13;
            this.textBoxDCCycleTimeP7.Text = "-";
            // 
            // lblOPMP7
            // 
            this.lblOPMP7.AutoSize = true;
            this.lblOPMP7.Name = "lblOPMP7";
            this.lblOPMP7.TabIndex = 0;
            this.lblOPMP7.Text = "Operating mode:";
            // 
            // label260
            // 
            this.label260.AutoSize = true;
            this.label260.Name = "label260";
            this.label260.TabIndex = 2;
            this.label260.Text = "Port cycle:";
            // 
            // label261
            // 
            this.label261.AutoSize = true;
            this.label261.Name = "label261";
            this.label261.TabIndex = 4;
            this.label261.Text = "Inspection level:";
            // 
            // label262
            // 
            this.label262.AutoSize = true;
            this.label262.Name = "label262";
            this.label262.TabIndex = 6;
            this.label262.Text = "DS activation state:";
            // 
            // label263
            // 
            this.label263.AutoSize = true;
            this.label263.Name = "label263";
            this.label263.TabIndex = 8;
            this.label263.Text = "DS download enable:";
            // 
            // label264
            // 
            this.label264.AutoSize = true;
            this.label264.Name = "label264";
            this.label264.TabIndex = 10;
            this.label264.Text = "DS upload enable:";
            // 
            // lblCTP7
            // 
            this.lblCTP7.AutoSize = true;
            this.lblCTP7.Name = "lblCTP7";
            this.lblCTP7.TabIndex = 12;
            this.lblCTP7.Text = "Cycle time (µs):";
            // 
            // panel107
            // 
            this.panel107.Controls.Add(this.buttonChangeStateP7OFF);
            this.panel107.Controls.Add(this.buttonChangeStateP7ON);
            this.panel107.Controls.Add(this.buttonChangeStateP7Inactive);
            this.panel107.Controls.Add(this.buttonChangeStateP7DI);
            this.panel107.Controls.Add(this.buttonChangeStateP7DO);
            this.panel107.Controls.Add(this.buttonChangeStateP7);
            this.panel107.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel107.Name = "panel107";
            this.panel107.TabIndex = 1;
            // 
            // buttonChangeStateP7OFF
            // 
            this.buttonChangeStateP7OFF.Enabled = false;
            this.buttonChangeStateP7OFF.Location = new System.Drawing.Point(3, 3);
            this.buttonChangeStateP7OFF.Name = "buttonChangeStateP7OFF";
            this.buttonChangeStateP7OFF.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP7OFF.TabIndex = 0;
            this.buttonChangeStateP7OFF.Text = "Power OFF";
            this.buttonChangeStateP7OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP7OFF.Click += new System.EventHandler(this.buttonChangeStateP7OFF_Click);
            // 
            // buttonChangeStateP7ON
            // 
            this.buttonChangeStateP7ON.Enabled = false;
            this.buttonChangeStateP7ON.Location = new System.Drawing.Point(122, 3);
            this.buttonChangeStateP7ON.Name = "buttonChangeStateP7ON";
            this.buttonChangeStateP7ON.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP7ON.TabIndex = 1;
            this.buttonChangeStateP7ON.Text = "Power ON";
            this.buttonChangeStateP7ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP7ON.Click += new System.EventHandler(this.buttonChangeStateP7ON_Click);
            // 
            // buttonChangeStateP7Inactive
            // 
            this.buttonChangeStateP7Inactive.Enabled = false;
            this.buttonChangeStateP7Inactive.Location = new System.Drawing.Point(3, 32);
            this.buttonChangeStateP7Inactive.Name = "buttonChangeStateP7Inactive";
            this.buttonChangeStateP7Inactive.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP7Inactive.TabIndex = 2;
            this.buttonChangeStateP7Inactive.Text = "Inactive";
            this.buttonChangeStateP7Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP7Inactive.Click += new System.EventHandler(this.buttonChangeStateP7Inactive_Click);
            // 
            // buttonChangeStateP7DI
            // 
            this.buttonChangeStateP7DI.Enabled = false;
            this.buttonChangeStateP7DI.Location = new System.Drawing.Point(62, 32);
            this.buttonChangeStateP7DI.Name = "buttonChangeStateP7DI";
            this.buttonChangeStateP7DI.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP7DI.TabIndex = 3;
            this.buttonChangeStateP7DI.Text = "DI";
            this.buttonChangeStateP7DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP7DI.Click += new System.EventHandler(this.buttonChangeStateP7DI_Click);
            // 
            // buttonChangeStateP7DO
            // 
            this.buttonChangeStateP7DO.Enabled = false;
            this.buttonChangeStateP7DO.Location = new System.Drawing.Point(121, 32);
            this.buttonChangeStateP7DO.Name = "buttonChangeStateP7DO";
            this.buttonChangeStateP7DO.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP7DO.TabIndex = 4;
            this.buttonChangeStateP7DO.Text = "DO";
            this.buttonChangeStateP7DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP7DO.Click += new System.EventHandler(this.buttonChangeStateP7DO_Click);
            // 
            // buttonChangeStateP7
            // 
            this.buttonChangeStateP7.Enabled = false;
            this.buttonChangeStateP7.Location = new System.Drawing.Point(180, 32);
            this.buttonChangeStateP7.Name = "buttonChangeStateP7";
            this.buttonChangeStateP7.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP7.TabIndex = 5;
            this.buttonChangeStateP7.Text = "IO-Link";
            this.buttonChangeStateP7.UseVisualStyleBackColor = true;
            this.buttonChangeStateP7.Click += new System.EventHandler(this.buttonChangeStateP7_Click);
            // 
            // tableLayoutPanel143
            // 
            this.tableLayoutPanel143.ColumnCount = 2;
            this.tableLayoutPanel143.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel143.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel143.Controls.Add(this.label265, 0, 0);
            this.tableLayoutPanel143.Controls.Add(this.labelDSVIDP7, 1, 0);
            this.tableLayoutPanel143.Controls.Add(this.label266, 0, 1);
            this.tableLayoutPanel143.Controls.Add(this.labelDSDIDP7, 1, 1);
            this.tableLayoutPanel143.Controls.Add(this.label267, 0, 2);
            this.tableLayoutPanel143.Controls.Add(this.labelDSPIDP7, 1, 2);
            this.tableLayoutPanel143.Controls.Add(this.label268, 0, 3);
            this.tableLayoutPanel143.Controls.Add(this.labelDSSNP7, 1, 3);
            this.tableLayoutPanel143.Controls.Add(this.label269, 0, 4);
            this.tableLayoutPanel143.Controls.Add(this.labelDSVNP7, 1, 4);
            this.tableLayoutPanel143.Controls.Add(this.label270, 0, 5);
            this.tableLayoutPanel143.Controls.Add(this.labelDSPNP7, 1, 5);
            this.tableLayoutPanel143.Controls.Add(this.label271, 0, 6);
            this.tableLayoutPanel143.Controls.Add(this.labelDSCTP7, 1, 6);
            this.tableLayoutPanel143.Controls.Add(this.label272, 0, 7);
            this.tableLayoutPanel143.Controls.Add(this.labelP7State, 1, 7);
            this.tableLayoutPanel143.Controls.Add(this.label273, 0, 8);
            this.tableLayoutPanel143.Controls.Add(this.labelDSOP7, 1, 8);
            this.tableLayoutPanel143.Controls.Add(this.label274, 0, 9);
            this.tableLayoutPanel143.Controls.Add(this.labelDSFP7, 1, 9);
            this.tableLayoutPanel143.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel143.Name = "tableLayoutPanel143";
            this.tableLayoutPanel143.RowCount = 10;
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel143.TabIndex = 0;
            // 
            // labelP7State
            // 
            this.labelP7State.AutoSize = true;
            this.labelP7State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP7State.Name = "labelP7State";
            this.labelP7State.TabIndex = 15;
            this.labelP7State.Text = "-";
            // 
            // label265
            // 
            this.label265.AutoSize = true;
            this.label265.Name = "label265";
            this.label265.TabIndex = 0;
            this.label265.Text = "Vendor ID:";
            // 
            // labelDSVIDP7
            // 
            this.labelDSVIDP7.AutoSize = true;
            this.labelDSVIDP7.Name = "labelDSVIDP7";
            this.labelDSVIDP7.TabIndex = 1;
            this.labelDSVIDP7.Text = "-";
            // 
            // label266
            // 
            this.label266.AutoSize = true;
            this.label266.Name = "label266";
            this.label266.TabIndex = 2;
            this.label266.Text = "Device ID:";
            // 
            // labelDSDIDP7
            // 
            this.labelDSDIDP7.AutoSize = true;
            this.labelDSDIDP7.Name = "labelDSDIDP7";
            this.labelDSDIDP7.TabIndex = 3;
            this.labelDSDIDP7.Text = "-";
            // 
            // label267
            // 
            this.label267.AutoSize = true;
            this.label267.Name = "label267";
            this.label267.TabIndex = 4;
            this.label267.Text = "Product ID:";
            // 
            // labelDSPIDP7
            // 
            this.labelDSPIDP7.AutoSize = true;
            this.labelDSPIDP7.Name = "labelDSPIDP7";
            this.labelDSPIDP7.TabIndex = 5;
            this.labelDSPIDP7.Text = "-";
            // 
            // label268
            // 
            this.label268.AutoSize = true;
            this.label268.Name = "label268";
            this.label268.TabIndex = 6;
            this.label268.Text = "Serial number:";
            // 
            // labelDSSNP7
            // 
            this.labelDSSNP7.AutoSize = true;
            this.labelDSSNP7.Name = "labelDSSNP7";
            this.labelDSSNP7.TabIndex = 7;
            this.labelDSSNP7.Text = "-";
            // 
            // label269
            // 
            this.label269.AutoSize = true;
            this.label269.Name = "label269";
            this.label269.TabIndex = 8;
            this.label269.Text = "Vendor name:";
            // 
            // labelDSVNP7
            // 
            this.labelDSVNP7.AutoSize = true;
            this.labelDSVNP7.Name = "labelDSVNP7";
            this.labelDSVNP7.TabIndex = 9;
            this.labelDSVNP7.Text = "-";
            // 
            // label270
            // 
            this.label270.AutoSize = true;
            this.label270.Name = "label270";
            this.label270.TabIndex = 10;
            this.label270.Text = "Product name:";
            // 
            // labelDSPNP7
            // 
            this.labelDSPNP7.AutoSize = true;
            this.labelDSPNP7.Name = "labelDSPNP7";
            this.labelDSPNP7.TabIndex = 11;
            this.labelDSPNP7.Text = "-";
            // 
            // label271
            // 
            this.label271.AutoSize = true;
            this.label271.Name = "label271";
            this.label271.TabIndex = 12;
            this.label271.Text = "Cycle time:";
            // 
            // labelDSCTP7
            // 
            this.labelDSCTP7.AutoSize = true;
            this.labelDSCTP7.Name = "labelDSCTP7";
            this.labelDSCTP7.TabIndex = 13;
            this.labelDSCTP7.Text = "-";
            // 
            // label272
            // 
            this.label272.AutoSize = true;
            this.label272.Name = "label272";
            this.label272.TabIndex = 14;
            this.label272.Text = "Port state:";
            // 
            // label273
            // 
            this.label273.AutoSize = true;
            this.label273.Name = "label273";
            this.label273.TabIndex = 16;
            this.label273.Text = "Operate in IO-Link:";
            // 
            // labelDSOP7
            // 
            this.labelDSOP7.AutoSize = true;
            this.labelDSOP7.Name = "labelDSOP7";
            this.labelDSOP7.TabIndex = 17;
            this.labelDSOP7.Text = "-";
            // 
            // label274
            // 
            this.label274.AutoSize = true;
            this.label274.Name = "label274";
            this.label274.TabIndex = 18;
            this.label274.Text = "Fault:";
            // 
            // labelDSFP7
            // 
            this.labelDSFP7.AutoSize = true;
            this.labelDSFP7.Name = "labelDSFP7";
            this.labelDSFP7.TabIndex = 19;
            this.labelDSFP7.Text = "-";
            // 
            // tableLayoutPanelViewP7
            // 
            this.tableLayoutPanelViewP7.ColumnCount = 1;
            this.tableLayoutPanelViewP7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelViewP7.Controls.Add(this.groupBoxParametersP7, 0, 0);
            this.tableLayoutPanelViewP7.Controls.Add(this.panelPDP7, 0, 1);
            this.tableLayoutPanelViewP7.Controls.Add(this.groupBoxEventsP7, 0, 2);
            this.tableLayoutPanelViewP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelViewP7.Name = "tableLayoutPanelViewP7";
            this.tableLayoutPanelViewP7.RowCount = 3;
            this.tableLayoutPanelViewP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanelViewP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelViewP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanelViewP7.TabIndex = 1;
            // 
            // groupBoxParametersP7
            // 
            this.groupBoxParametersP7.Controls.Add(this.tableLayoutPanelParamsP7);
            this.groupBoxParametersP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP7.Name = "groupBoxParametersP7";
            this.groupBoxParametersP7.TabIndex = 0;
            this.groupBoxParametersP7.TabStop = false;
            this.groupBoxParametersP7.Text = "Parameters";
            // 
            // panelPDP7
            // 
            this.panelPDP7.Controls.Add(this.groupBoxProcessDataP7);
            this.panelPDP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDP7.Name = "panelPDP7";
            this.panelPDP7.TabIndex = 1;
            // 
            // groupBoxEventsP7
            // 
            this.groupBoxEventsP7.Controls.Add(this.dataGridViewEventsP7);
            this.groupBoxEventsP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEventsP7.Name = "groupBoxEventsP7";
            this.groupBoxEventsP7.TabIndex = 2;
            this.groupBoxEventsP7.TabStop = false;
            this.groupBoxEventsP7.Text = "Events";
            // 
            // tableLayoutPanelParamsP7
            // 
            this.tableLayoutPanelParamsP7.ColumnCount = 2;
            this.tableLayoutPanelParamsP7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelParamsP7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelParamsP7.Controls.Add(this.treeViewParametersP7, 0, 0);
            this.tableLayoutPanelParamsP7.Controls.Add(this.dataGridViewParametersP7, 1, 0);
            this.tableLayoutPanelParamsP7.Controls.Add(this.panel13, 0, 1);
            this.tableLayoutPanelParamsP7.Controls.Add(this.richTextBoxParametersStatusP7, 1, 1);
            this.tableLayoutPanelParamsP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParamsP7.Name = "tableLayoutPanelParamsP7";
            this.tableLayoutPanelParamsP7.RowCount = 2;
            this.tableLayoutPanelParamsP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP7.TabIndex = 0;
            // 
            // treeViewParametersP7
            // 
            this.treeViewParametersP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewParametersP7.HideSelection = false;
            this.treeViewParametersP7.Name = "treeViewParametersP7";
            this.treeViewParametersP7.TabIndex = 0;
            this.treeViewParametersP7.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewParametersP7_AfterSelect);
            // 
            // subindexP7
            // 
            this.subindexP7.HeaderText = "Subindex";
            this.subindexP7.Name = "subindexP7";
            this.subindexP7.ReadOnly = true;
            this.subindexP7.Width = 60;
            // 
            // nameP7
            // 
            this.nameP7.HeaderText = "Name";
            this.nameP7.Name = "nameP7";
            this.nameP7.ReadOnly = true;
            this.nameP7.Width = 150;
            // 
            // rightsP7
            // 
            this.rightsP7.HeaderText = "Rights";
            this.rightsP7.Name = "rightsP7";
            this.rightsP7.ReadOnly = true;
            this.rightsP7.Width = 45;
            // 
            // typeP7
            // 
            this.typeP7.HeaderText = "Type";
            this.typeP7.Name = "typeP7";
            this.typeP7.ReadOnly = true;
            this.typeP7.Width = 80;
            // 
            // valueP7
            // 
            this.valueP7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueP7.HeaderText = "Value";
            this.valueP7.Name = "valueP7";
            // 
            // dataGridViewParametersP7
            // 
            this.dataGridViewParametersP7.AllowUserToAddRows = false;
            this.dataGridViewParametersP7.AllowUserToDeleteRows = false;
            this.dataGridViewParametersP7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParametersP7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subindexP7,
            this.nameP7,
            this.rightsP7,
            this.typeP7,
            this.valueP7});
            this.dataGridViewParametersP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParametersP7.MultiSelect = false;
            this.dataGridViewParametersP7.Name = "dataGridViewParametersP7";
            this.dataGridViewParametersP7.RowHeadersVisible = false;
            this.dataGridViewParametersP7.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewParametersP7.TabIndex = 1;
            this.dataGridViewParametersP7.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParametersP7_CellEndEdit);
            this.dataGridViewParametersP7.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewParametersPX_EditingControlShowing);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.buttonParameterReadP7);
            this.panel13.Controls.Add(this.buttonParameterWriteP7);
            this.panel13.Controls.Add(this.buttonDSUploadP7);
            this.panel13.Controls.Add(this.checkBoxParameterCustomP7);
            this.panel13.Controls.Add(this.label275);
            this.panel13.Controls.Add(this.textBoxParameterCustomIndexP7);
            this.panel13.Controls.Add(this.label276);
            this.panel13.Controls.Add(this.textBoxParameterCustomSubIndexP7);
            this.panel13.Controls.Add(this.label277);
            this.panel13.Controls.Add(this.textBoxParameterCustomDataP7);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Name = "panel13";
            this.panel13.TabIndex = 2;
            // 
            // buttonParameterReadP7
            // 
            this.buttonParameterReadP7.Enabled = false;
            this.buttonParameterReadP7.Location = new System.Drawing.Point(3, 3);
            this.buttonParameterReadP7.Name = "buttonParameterReadP7";
            this.buttonParameterReadP7.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterReadP7.TabIndex = 0;
            this.buttonParameterReadP7.Text = "Read";
            this.buttonParameterReadP7.UseVisualStyleBackColor = true;
            this.buttonParameterReadP7.Click += new System.EventHandler(this.buttonParameterReadP7_Click);
            // 
            // buttonParameterWriteP7
            // 
            this.buttonParameterWriteP7.Enabled = false;
            this.buttonParameterWriteP7.Location = new System.Drawing.Point(66, 3);
            this.buttonParameterWriteP7.Name = "buttonParameterWriteP7";
            this.buttonParameterWriteP7.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterWriteP7.TabIndex = 1;
            this.buttonParameterWriteP7.Text = "Write";
            this.buttonParameterWriteP7.UseVisualStyleBackColor = true;
            this.buttonParameterWriteP7.Click += new System.EventHandler(this.buttonParameterWriteP7_Click);
            // 
            // buttonDSUploadP7
            // 
            this.buttonDSUploadP7.Enabled = false;
            this.buttonDSUploadP7.Location = new System.Drawing.Point(129, 3);
            this.buttonDSUploadP7.Name = "buttonDSUploadP7";
            this.buttonDSUploadP7.Size = new System.Drawing.Size(75, 23);
            this.buttonDSUploadP7.TabIndex = 2;
            this.buttonDSUploadP7.Text = "DS upload";
            this.buttonDSUploadP7.UseVisualStyleBackColor = true;
            this.buttonDSUploadP7.Click += new System.EventHandler(this.buttonDSUploadP7_Click);
            // 
            // checkBoxParameterCustomP7
            // 
            this.checkBoxParameterCustomP7.AutoSize = true;
            this.checkBoxParameterCustomP7.Location = new System.Drawing.Point(3, 34);
            this.checkBoxParameterCustomP7.Name = "checkBoxParameterCustomP7";
            this.checkBoxParameterCustomP7.TabIndex = 3;
            this.checkBoxParameterCustomP7.Text = "Custom index";
            this.checkBoxParameterCustomP7.UseVisualStyleBackColor = true;
            // 
            // label275
            // 
            this.label275.AutoSize = true;
            this.label275.Location = new System.Drawing.Point(3, 61);
            this.label275.Name = "label275";
            this.label275.TabIndex = 4;
            this.label275.Text = "Index:";
            // 
            // textBoxParameterCustomIndexP7
            // 
            this.textBoxParameterCustomIndexP7.Location = new System.Drawing.Point(70, 58);
            this.textBoxParameterCustomIndexP7.Name = "textBoxParameterCustomIndexP7";
            this.textBoxParameterCustomIndexP7.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomIndexP7.TabIndex = 5;
            this.textBoxParameterCustomIndexP7.Text = "0";
            // 
            // label276
            // 
            this.label276.AutoSize = true;
            this.label276.Location = new System.Drawing.Point(3, 85);
            this.label276.Name = "label276";
            this.label276.TabIndex = 6;
            this.label276.Text = "Subindex:";
            // 
            // textBoxParameterCustomSubIndexP7
            // 
            this.textBoxParameterCustomSubIndexP7.Location = new System.Drawing.Point(70, 82);
            this.textBoxParameterCustomSubIndexP7.Name = "textBoxParameterCustomSubIndexP7";
            this.textBoxParameterCustomSubIndexP7.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomSubIndexP7.TabIndex = 7;
            this.textBoxParameterCustomSubIndexP7.Text = "0";
            // 
            // label277
            // 
            this.label277.AutoSize = true;
            this.label277.Location = new System.Drawing.Point(3, 109);
            this.label277.Name = "label277";
            this.label277.TabIndex = 8;
            this.label277.Text = "Data:";
            // 
            // textBoxParameterCustomDataP7
            // 
            this.textBoxParameterCustomDataP7.Location = new System.Drawing.Point(70, 106);
            this.textBoxParameterCustomDataP7.Name = "textBoxParameterCustomDataP7";
            this.textBoxParameterCustomDataP7.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomDataP7.TabIndex = 9;
            this.textBoxParameterCustomDataP7.Text = "";
            // 
            // richTextBoxParametersStatusP7
            // 
            this.richTextBoxParametersStatusP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP7.Name = "richTextBoxParametersStatusP7";
            this.richTextBoxParametersStatusP7.ReadOnly = true;
            this.richTextBoxParametersStatusP7.TabIndex = 3;
            this.richTextBoxParametersStatusP7.Text = "";
            // 
            // groupBoxProcessDataP7
            // 
            this.groupBoxProcessDataP7.Controls.Add(this.tableLayoutPanel144);
            this.groupBoxProcessDataP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP7.Name = "groupBoxProcessDataP7";
            this.groupBoxProcessDataP7.TabIndex = 0;
            this.groupBoxProcessDataP7.TabStop = false;
            this.groupBoxProcessDataP7.Text = "Process data";
            // 
            // tableLayoutPanel144
            // 
            this.tableLayoutPanel144.ColumnCount = 2;
            this.tableLayoutPanel144.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel144.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel144.Controls.Add(this.flowLayoutPanelPDP7, 0, 0);
            this.tableLayoutPanel144.Controls.Add(this.dataGridViewPDInP7, 0, 1);
            this.tableLayoutPanel144.Controls.Add(this.tableLayoutPanel145, 1, 1);
            this.tableLayoutPanel144.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel144.Name = "tableLayoutPanel144";
            this.tableLayoutPanel144.RowCount = 2;
            this.tableLayoutPanel144.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel144.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel144.SetColumnSpan(this.flowLayoutPanelPDP7, 2);
            this.tableLayoutPanel144.TabIndex = 0;
            // 
            // flowLayoutPanelPDP7
            // 
            this.flowLayoutPanelPDP7.Controls.Add(this.label278);
            this.flowLayoutPanelPDP7.Controls.Add(this.comboBoxPDCollectionP7);
            this.flowLayoutPanelPDP7.Controls.Add(this.buttonPlotPDP7);
            this.flowLayoutPanelPDP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelPDP7.Name = "flowLayoutPanelPDP7";
            this.flowLayoutPanelPDP7.TabIndex = 0;
            // 
            // label278
            // 
            this.label278.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label278.AutoSize = true;
            this.label278.Name = "label278";
            this.label278.TabIndex = 0;
            this.label278.Text = "Process data collection:";
            // 
            // comboBoxPDCollectionP7
            // 
            this.comboBoxPDCollectionP7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPDCollectionP7.FormattingEnabled = true;
            this.comboBoxPDCollectionP7.Name = "comboBoxPDCollectionP7";
            this.comboBoxPDCollectionP7.Size = new System.Drawing.Size(250, 21);
            this.comboBoxPDCollectionP7.TabIndex = 1;
            this.comboBoxPDCollectionP7.SelectedIndexChanged += new System.EventHandler(this.comboBoxPDCollectionP7_SelectedIndexChanged);
            // 
            // buttonPlotPDP7
            // 
            this.buttonPlotPDP7.Enabled = false;
            this.buttonPlotPDP7.Name = "buttonPlotPDP7";
            this.buttonPlotPDP7.Size = new System.Drawing.Size(75, 23);
            this.buttonPlotPDP7.TabIndex = 2;
            this.buttonPlotPDP7.Text = "Plot";
            this.buttonPlotPDP7.UseVisualStyleBackColor = true;
            this.buttonPlotPDP7.Click += new System.EventHandler(this.buttonPlotPDP7_Click);
            // 
            // pdNameP7
            // 
            this.pdNameP7.HeaderText = "Name";
            this.pdNameP7.Name = "pdNameP7";
            this.pdNameP7.ReadOnly = true;
            this.pdNameP7.Width = 150;
            // 
            // pdValueP7
            // 
            this.pdValueP7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pdValueP7.HeaderText = "Value";
            this.pdValueP7.Name = "pdValueP7";
            // 
            // pdUnitP7
            // 
            this.pdUnitP7.HeaderText = "Unit";
            this.pdUnitP7.Name = "pdUnitP7";
            this.pdUnitP7.ReadOnly = true;
            this.pdUnitP7.Width = 60;
            // 
            // dataGridViewPDInP7
            // 
            this.dataGridViewPDInP7.AllowUserToAddRows = false;
            this.dataGridViewPDInP7.AllowUserToDeleteRows = false;
            this.dataGridViewPDInP7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPDInP7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pdNameP7,
            this.pdValueP7,
            this.pdUnitP7});
            this.dataGridViewPDInP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPDInP7.Name = "dataGridViewPDInP7";
            this.dataGridViewPDInP7.RowHeadersVisible = false;
            this.dataGridViewPDInP7.TabIndex = 1;
            this.dataGridViewPDInP7.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPDInP7_CellEndEdit);
            // 
            // tableLayoutPanel145
            // 
            this.tableLayoutPanel145.ColumnCount = 1;
            this.tableLayoutPanel145.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel145.Controls.Add(this.panelPDIN7, 0, 0);
            this.tableLayoutPanel145.Controls.Add(this.panelPDOutP7, 0, 1);
            this.tableLayoutPanel145.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel145.Name = "tableLayoutPanel145";
            this.tableLayoutPanel145.RowCount = 2;
            this.tableLayoutPanel145.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel145.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel145.TabIndex = 2;
            // 
            // panelPDIN7
            // 
            this.panelPDIN7.AutoScroll = true;
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Name1);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Value1);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Name2);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Value2);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Name3);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Value3);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Name4);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Value4);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Name5);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Value5);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Name6);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Value6);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Name7);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Value7);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Name8);
            this.panelPDIN7.Controls.Add(this.labelProcessDataInP7Value8);
            this.panelPDIN7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDIN7.Name = "panelPDIN7";
            this.panelPDIN7.Size = new System.Drawing.Size(420, 150);
            this.panelPDIN7.TabIndex = 0;
            // 
            // labelProcessDataInP7
            // 
            this.labelProcessDataInP7.AutoSize = true;
            this.labelProcessDataInP7.Location = new System.Drawing.Point(3, 3);
            this.labelProcessDataInP7.Name = "labelProcessDataInP7";
            this.labelProcessDataInP7.TabIndex = 0;
            this.labelProcessDataInP7.Text = "-";
            // 
            // labelProcessDataInP7Name1
            // 
            this.labelProcessDataInP7Name1.AutoSize = true;
            this.labelProcessDataInP7Name1.Location = new System.Drawing.Point(3, 24);
            this.labelProcessDataInP7Name1.Name = "labelProcessDataInP7Name1";
            this.labelProcessDataInP7Name1.TabIndex = 1;
            this.labelProcessDataInP7Name1.Text = "";
            // 
            // labelProcessDataInP7Value1
            // 
            this.labelProcessDataInP7Value1.AutoSize = true;
            this.labelProcessDataInP7Value1.Location = new System.Drawing.Point(200, 24);
            this.labelProcessDataInP7Value1.Name = "labelProcessDataInP7Value1";
            this.labelProcessDataInP7Value1.TabIndex = 2;
            this.labelProcessDataInP7Value1.Text = "";
            // 
            // labelProcessDataInP7Name2
            // 
            this.labelProcessDataInP7Name2.AutoSize = true;
            this.labelProcessDataInP7Name2.Location = new System.Drawing.Point(3, 40);
            this.labelProcessDataInP7Name2.Name = "labelProcessDataInP7Name2";
            this.labelProcessDataInP7Name2.TabIndex = 3;
            this.labelProcessDataInP7Name2.Text = "";
            // 
            // labelProcessDataInP7Value2
            // 
            this.labelProcessDataInP7Value2.AutoSize = true;
            this.labelProcessDataInP7Value2.Location = new System.Drawing.Point(200, 40);
            this.labelProcessDataInP7Value2.Name = "labelProcessDataInP7Value2";
            this.labelProcessDataInP7Value2.TabIndex = 4;
            this.labelProcessDataInP7Value2.Text = "";
            // 
            // labelProcessDataInP7Name3
            // 
            this.labelProcessDataInP7Name3.AutoSize = true;
            this.labelProcessDataInP7Name3.Location = new System.Drawing.Point(3, 56);
            this.labelProcessDataInP7Name3.Name = "labelProcessDataInP7Name3";
            this.labelProcessDataInP7Name3.TabIndex = 5;
            this.labelProcessDataInP7Name3.Text = "";
            // 
            // labelProcessDataInP7Value3
            // 
            this.labelProcessDataInP7Value3.AutoSize = true;
            this.labelProcessDataInP7Value3.Location = new System.Drawing.Point(200, 56);
            this.labelProcessDataInP7Value3.Name = "labelProcessDataInP7Value3";
            this.labelProcessDataInP7Value3.TabIndex = 6;
            this.labelProcessDataInP7Value3.Text = "";
            // 
            // labelProcessDataInP7Name4
            // 
            this.labelProcessDataInP7Name4.AutoSize = true;
            this.labelProcessDataInP7Name4.Location = new System.Drawing.Point(3, 72);
            this.labelProcessDataInP7Name4.Name = "labelProcessDataInP7Name4";
            this.labelProcessDataInP7Name4.TabIndex = 7;
            this.labelProcessDataInP7Name4.Text = "";
            // 
            // labelProcessDataInP7Value4
            // 
            this.labelProcessDataInP7Value4.AutoSize = true;
            this.labelProcessDataInP7Value4.Location = new System.Drawing.Point(200, 72);
            this.labelProcessDataInP7Value4.Name = "labelProcessDataInP7Value4";
            this.labelProcessDataInP7Value4.TabIndex = 8;
            this.labelProcessDataInP7Value4.Text = "";
            // 
            // labelProcessDataInP7Name5
            // 
            this.labelProcessDataInP7Name5.AutoSize = true;
            this.labelProcessDataInP7Name5.Location = new System.Drawing.Point(3, 88);
            this.labelProcessDataInP7Name5.Name = "labelProcessDataInP7Name5";
            this.labelProcessDataInP7Name5.TabIndex = 9;
            this.labelProcessDataInP7Name5.Text = "";
            // 
            // labelProcessDataInP7Value5
            // 
            this.labelProcessDataInP7Value5.AutoSize = true;
            this.labelProcessDataInP7Value5.Location = new System.Drawing.Point(200, 88);
            this.labelProcessDataInP7Value5.Name = "labelProcessDataInP7Value5";
            this.labelProcessDataInP7Value5.TabIndex = 10;
            this.labelProcessDataInP7Value5.Text = "";
            // 
            // labelProcessDataInP7Name6
            // 
            this.labelProcessDataInP7Name6.AutoSize = true;
            this.labelProcessDataInP7Name6.Location = new System.Drawing.Point(3, 104);
            this.labelProcessDataInP7Name6.Name = "labelProcessDataInP7Name6";
            this.labelProcessDataInP7Name6.TabIndex = 11;
            this.labelProcessDataInP7Name6.Text = "";
            // 
            // labelProcessDataInP7Value6
            // 
            this.labelProcessDataInP7Value6.AutoSize = true;
            this.labelProcessDataInP7Value6.Location = new System.Drawing.Point(200, 104);
            this.labelProcessDataInP7Value6.Name = "labelProcessDataInP7Value6";
            this.labelProcessDataInP7Value6.TabIndex = 12;
            this.labelProcessDataInP7Value6.Text = "";
            // 
            // labelProcessDataInP7Name7
            // 
            this.labelProcessDataInP7Name7.AutoSize = true;
            this.labelProcessDataInP7Name7.Location = new System.Drawing.Point(3, 120);
            this.labelProcessDataInP7Name7.Name = "labelProcessDataInP7Name7";
            this.labelProcessDataInP7Name7.TabIndex = 13;
            this.labelProcessDataInP7Name7.Text = "";
            // 
            // labelProcessDataInP7Value7
            // 
            this.labelProcessDataInP7Value7.AutoSize = true;
            this.labelProcessDataInP7Value7.Location = new System.Drawing.Point(200, 120);
            this.labelProcessDataInP7Value7.Name = "labelProcessDataInP7Value7";
            this.labelProcessDataInP7Value7.TabIndex = 14;
            this.labelProcessDataInP7Value7.Text = "";
            // 
            // labelProcessDataInP7Name8
            // 
            this.labelProcessDataInP7Name8.AutoSize = true;
            this.labelProcessDataInP7Name8.Location = new System.Drawing.Point(3, 136);
            this.labelProcessDataInP7Name8.Name = "labelProcessDataInP7Name8";
            this.labelProcessDataInP7Name8.TabIndex = 15;
            this.labelProcessDataInP7Name8.Text = "";
            // 
            // labelProcessDataInP7Value8
            // 
            this.labelProcessDataInP7Value8.AutoSize = true;
            this.labelProcessDataInP7Value8.Location = new System.Drawing.Point(200, 136);
            this.labelProcessDataInP7Value8.Name = "labelProcessDataInP7Value8";
            this.labelProcessDataInP7Value8.TabIndex = 16;
            this.labelProcessDataInP7Value8.Text = "";
            // 
            // panelPDOutP7
            // 
            this.panelPDOutP7.Controls.Add(this.label279);
            this.panelPDOutP7.Controls.Add(this.textBoxProcessDataOutP7);
            this.panelPDOutP7.Controls.Add(this.buttonSendPDOutP7);
            this.panelPDOutP7.Controls.Add(this.label280);
            this.panelPDOutP7.Controls.Add(this.buttonPDOutInValidP7);
            this.panelPDOutP7.Controls.Add(this.radioButtonPDOutLowP7);
            this.panelPDOutP7.Controls.Add(this.radioButtonPDOutHighP7);
            this.panelPDOutP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDOutP7.Name = "panelPDOutP7";
            this.panelPDOutP7.TabIndex = 1;
            // 
            // label279
            // 
            this.label279.AutoSize = true;
            this.label279.Location = new System.Drawing.Point(3, 6);
            this.label279.Name = "label279";
            this.label279.TabIndex = 0;
            this.label279.Text = "Process data out (hex):";
            // 
            // textBoxProcessDataOutP7
            // 
            this.textBoxProcessDataOutP7.Location = new System.Drawing.Point(130, 3);
            this.textBoxProcessDataOutP7.Name = "textBoxProcessDataOutP7";
            this.textBoxProcessDataOutP7.Size = new System.Drawing.Size(110, 20);
            this.textBoxProcessDataOutP7.TabIndex = 1;
            this.textBoxProcessDataOutP7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProcessDataOutP7_KeyPress);
            // 
            // buttonSendPDOutP7
            // 
            this.buttonSendPDOutP7.Location = new System.Drawing.Point(246, 2);
            this.buttonSendPDOutP7.Name = "buttonSendPDOutP7";
            this.buttonSendPDOutP7.Size = new System.Drawing.Size(95, 23);
            this.buttonSendPDOutP7.TabIndex = 2;
            this.buttonSendPDOutP7.Text = "Send";
            this.buttonSendPDOutP7.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP7.Click += new System.EventHandler(this.buttonSendPDOutP7_Click);
            // 
            // label280
            // 
            this.label280.AutoSize = true;
            this.label280.Location = new System.Drawing.Point(3, 33);
            this.label280.Name = "label280";
            this.label280.TabIndex = 3;
            this.label280.Text = "SIO output:";
            // 
            // buttonPDOutInValidP7
            // 
            this.buttonPDOutInValidP7.Location = new System.Drawing.Point(246, 29);
            this.buttonPDOutInValidP7.Name = "buttonPDOutInValidP7";
            this.buttonPDOutInValidP7.Size = new System.Drawing.Size(95, 23);
            this.buttonPDOutInValidP7.TabIndex = 4;
            this.buttonPDOutInValidP7.Text = "PD out invalid";
            this.buttonPDOutInValidP7.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP7.Click += new System.EventHandler(this.buttonSetPDOutValid7_Click);
            // 
            // radioButtonPDOutLowP7
            // 
            this.radioButtonPDOutLowP7.Checked = true;
            this.radioButtonPDOutLowP7.Location = new System.Drawing.Point(130, 31);
            this.radioButtonPDOutLowP7.Name = "radioButtonPDOutLowP7";
            this.radioButtonPDOutLowP7.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutLowP7.TabIndex = 5;
            this.radioButtonPDOutLowP7.TabStop = true;
            this.radioButtonPDOutLowP7.Text = "Low";
            this.radioButtonPDOutLowP7.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP7.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP7_CheckedChanged);
            // 
            // radioButtonPDOutHighP7
            // 
            this.radioButtonPDOutHighP7.Location = new System.Drawing.Point(200, 31);
            this.radioButtonPDOutHighP7.Name = "radioButtonPDOutHighP7";
            this.radioButtonPDOutHighP7.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutHighP7.TabIndex = 6;
            this.radioButtonPDOutHighP7.TabStop = true;
            this.radioButtonPDOutHighP7.Text = "High";
            this.radioButtonPDOutHighP7.UseVisualStyleBackColor = true;
            // 
            // panelLTParamsP7
            // 
            this.panelLTParamsP7.Controls.Add(this.label281);
            this.panelLTParamsP7.Controls.Add(this.labelLTOStateP7);
            this.panelLTParamsP7.Controls.Add(this.label282);
            this.panelLTParamsP7.Controls.Add(this.labelLTPSP7);
            this.panelLTParamsP7.Controls.Add(this.label283);
            this.panelLTParamsP7.Controls.Add(this.labelLTCTP7);
            this.panelLTParamsP7.Controls.Add(this.labelLTBP7);
            this.panelLTParamsP7.Controls.Add(this.labelLTECP7);
            this.panelLTParamsP7.Controls.Add(this.buttonLTTurnONP7);
            this.panelLTParamsP7.Controls.Add(this.buttonLTTurnOFFP7);
            this.panelLTParamsP7.Location = new System.Drawing.Point(0, 0);
            this.panelLTParamsP7.Name = "panelLTParamsP7";
            this.panelLTParamsP7.Size = new System.Drawing.Size(600, 100);
            // 
            // label281
            // 
            this.label281.AutoSize = true;
            this.label281.Location = new System.Drawing.Point(3, 6);
            this.label281.Name = "label281";
            this.label281.TabIndex = 0;
            this.label281.Text = "Operate state:";
            // 
            // labelLTOStateP7
            // 
            this.labelLTOStateP7.AutoSize = true;
            this.labelLTOStateP7.Location = new System.Drawing.Point(100, 6);
            this.labelLTOStateP7.Name = "labelLTOStateP7";
            this.labelLTOStateP7.TabIndex = 1;
            this.labelLTOStateP7.Text = "-";
            // 
            // label282
            // 
            this.label282.AutoSize = true;
            this.label282.Location = new System.Drawing.Point(3, 28);
            this.label282.Name = "label282";
            this.label282.TabIndex = 2;
            this.label282.Text = "Plug status:";
            // 
            // labelLTPSP7
            // 
            this.labelLTPSP7.AutoSize = true;
            this.labelLTPSP7.Location = new System.Drawing.Point(100, 28);
            this.labelLTPSP7.Name = "labelLTPSP7";
            this.labelLTPSP7.TabIndex = 3;
            this.labelLTPSP7.Text = "-";
            // 
            // label283
            // 
            this.label283.AutoSize = true;
            this.label283.Location = new System.Drawing.Point(3, 50);
            this.label283.Name = "label283";
            this.label283.TabIndex = 4;
            this.label283.Text = "Cycle time:";
            // 
            // labelLTCTP7
            // 
            this.labelLTCTP7.AutoSize = true;
            this.labelLTCTP7.Location = new System.Drawing.Point(100, 50);
            this.labelLTCTP7.Name = "labelLTCTP7";
            this.labelLTCTP7.TabIndex = 5;
            this.labelLTCTP7.Text = "-";
            // 
            // labelLTBP7
            // 
            this.labelLTBP7.AutoSize = true;
            this.labelLTBP7.Location = new System.Drawing.Point(260, 6);
            this.labelLTBP7.Name = "labelLTBP7";
            this.labelLTBP7.TabIndex = 6;
            this.labelLTBP7.Text = "Bulb: -";
            // 
            // labelLTECP7
            // 
            this.labelLTECP7.AutoSize = true;
            this.labelLTECP7.Location = new System.Drawing.Point(260, 28);
            this.labelLTECP7.Name = "labelLTECP7";
            this.labelLTECP7.TabIndex = 7;
            this.labelLTECP7.Text = "Encoder error: -";
            // 
            // buttonLTTurnONP7
            // 
            this.buttonLTTurnONP7.Enabled = false;
            this.buttonLTTurnONP7.Location = new System.Drawing.Point(400, 3);
            this.buttonLTTurnONP7.Name = "buttonLTTurnONP7";
            this.buttonLTTurnONP7.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnONP7.TabIndex = 8;
            this.buttonLTTurnONP7.Text = "Bulb ON";
            this.buttonLTTurnONP7.UseVisualStyleBackColor = true;
            this.buttonLTTurnONP7.Click += new System.EventHandler(this.buttonLTTurnONP7_Click);
            // 
            // buttonLTTurnOFFP7
            // 
            this.buttonLTTurnOFFP7.Enabled = false;
            this.buttonLTTurnOFFP7.Location = new System.Drawing.Point(400, 32);
            this.buttonLTTurnOFFP7.Name = "buttonLTTurnOFFP7";
            this.buttonLTTurnOFFP7.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnOFFP7.TabIndex = 9;
            this.buttonLTTurnOFFP7.Text = "Bulb OFF";
            this.buttonLTTurnOFFP7.UseVisualStyleBackColor = true;
            this.buttonLTTurnOFFP7.Click += new System.EventHandler(this.buttonLTTurnOFFP7_Click);
            // 
            // eventTimeP7
            // 
            this.eventTimeP7.HeaderText = "Time";
            this.eventTimeP7.Name = "eventTimeP7";
            this.eventTimeP7.Width = 70;
            // 
            // eventCodeP7
            // 
            this.eventCodeP7.HeaderText = "Code";
            this.eventCodeP7.Name = "eventCodeP7";
            this.eventCodeP7.Width = 60;
            // 
            // eventTypeP7
            // 
            this.eventTypeP7.HeaderText = "Type";
            this.eventTypeP7.Name = "eventTypeP7";
            this.eventTypeP7.Width = 90;
            // 
            // eventModeP7
            // 
            this.eventModeP7.HeaderText = "Mode";
            this.eventModeP7.Name = "eventModeP7";
            this.eventModeP7.Width = 120;
            // 
            // eventSourceP7
            // 
            this.eventSourceP7.HeaderText = "Source";
            this.eventSourceP7.Name = "eventSourceP7";
            this.eventSourceP7.Width = 120;
            // 
            // eventInstanceP7
            // 
            this.eventInstanceP7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.eventInstanceP7.HeaderText = "Instance";
            this.eventInstanceP7.Name = "eventInstanceP7";
            // 
            // dataGridViewEventsP7
            // 
            this.dataGridViewEventsP7.AllowUserToAddRows = false;
            this.dataGridViewEventsP7.AllowUserToDeleteRows = false;
            this.dataGridViewEventsP7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEventsP7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventTimeP7,
            this.eventCodeP7,
            this.eventTypeP7,
            this.eventModeP7,
            this.eventSourceP7,
            this.eventInstanceP7});
            this.dataGridViewEventsP7.ContextMenuStrip = this.contextMenuStripEvents;
            this.dataGridViewEventsP7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEventsP7.Name = "dataGridViewEventsP7";
            this.dataGridViewEventsP7.ReadOnly = true;
            this.dataGridViewEventsP7.RowHeadersVisible = false;
            this.dataGridViewEventsP7.TabIndex = 0;
            // 
            // tabPageP8
            // 
            this.tabPageP8.Controls.Add(this.tableLayoutPanelPortP8);
            this.tabPageP8.Location = new System.Drawing.Point(4, 22);
            this.tabPageP8.Name = "tabPageP8";
            this.tabPageP8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageP8.Size = new System.Drawing.Size(960, 640);
            this.tabPageP8.TabIndex = 7;
            this.tabPageP8.Text = "Port 8";
            this.tabPageP8.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPortP8
            // 
            this.tableLayoutPanelPortP8.ColumnCount = 2;
            this.tableLayoutPanelPortP8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanelPortP8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP8.Controls.Add(this.tableLayoutPanel146, 0, 0);
            this.tableLayoutPanelPortP8.Controls.Add(this.tableLayoutPanelViewP8, 1, 0);
            this.tableLayoutPanelPortP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPortP8.Name = "tableLayoutPanelPortP8";
            this.tableLayoutPanelPortP8.RowCount = 1;
            this.tableLayoutPanelPortP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPortP8.TabIndex = 0;
            // 
            // tableLayoutPanel146
            // 
            this.tableLayoutPanel146.AutoScroll = true;
            this.tableLayoutPanel146.ColumnCount = 1;
            this.tableLayoutPanel146.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel146.Controls.Add(this.groupBoxDeviceParametersP8, 0, 0);
            this.tableLayoutPanel146.Controls.Add(this.groupBoxDeviceConfigurationP8, 0, 1);
            this.tableLayoutPanel146.Controls.Add(this.groupBoxConnectedDeviceStateP8, 0, 2);
            this.tableLayoutPanel146.Controls.Add(this.pictureBoxDevicePort8, 0, 3);
            this.tableLayoutPanel146.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel146.Name = "tableLayoutPanel146";
            this.tableLayoutPanel146.RowCount = 4;
            this.tableLayoutPanel146.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel146.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel146.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel146.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel146.TabIndex = 0;
            // 
            // groupBoxDeviceParametersP8
            // 
            this.groupBoxDeviceParametersP8.Controls.Add(this.tableLayoutPanel147);
            this.groupBoxDeviceParametersP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP8.Name = "groupBoxDeviceParametersP8";
            this.groupBoxDeviceParametersP8.TabIndex = 0;
            this.groupBoxDeviceParametersP8.TabStop = false;
            this.groupBoxDeviceParametersP8.Text = "Device parameters";
            // 
            // groupBoxDeviceConfigurationP8
            // 
            this.groupBoxDeviceConfigurationP8.Controls.Add(this.tableLayoutPanel149);
            this.groupBoxDeviceConfigurationP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP8.Name = "groupBoxDeviceConfigurationP8";
            this.groupBoxDeviceConfigurationP8.TabIndex = 1;
            this.groupBoxDeviceConfigurationP8.TabStop = false;
            this.groupBoxDeviceConfigurationP8.Text = "Device configuration";
            // 
            // groupBoxConnectedDeviceStateP8
            // 
            this.groupBoxConnectedDeviceStateP8.Controls.Add(this.tableLayoutPanel150);
            this.groupBoxConnectedDeviceStateP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConnectedDeviceStateP8.Name = "groupBoxConnectedDeviceStateP8";
            this.groupBoxConnectedDeviceStateP8.TabIndex = 2;
            this.groupBoxConnectedDeviceStateP8.TabStop = false;
            this.groupBoxConnectedDeviceStateP8.Text = "Connected device state";
            // 
            // pictureBoxDevicePort8
            // 
            this.pictureBoxDevicePort8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDevicePort8.Name = "pictureBoxDevicePort8";
            this.pictureBoxDevicePort8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDevicePort8.TabIndex = 3;
            this.pictureBoxDevicePort8.TabStop = false;
            // 
            // tableLayoutPanel147
            // 
            this.tableLayoutPanel147.ColumnCount = 2;
            this.tableLayoutPanel147.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel147.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel147.Controls.Add(this.label284, 0, 0);
            this.tableLayoutPanel147.Controls.Add(this.labelDPDeviceP8, 1, 0);
            this.tableLayoutPanel147.Controls.Add(this.label285, 0, 1);
            this.tableLayoutPanel147.Controls.Add(this.labelDPIOLRevP8, 1, 1);
            this.tableLayoutPanel147.Controls.Add(this.label286, 0, 2);
            this.tableLayoutPanel147.Controls.Add(this.labelDPRevP8, 1, 2);
            this.tableLayoutPanel147.Controls.Add(this.label287, 0, 3);
            this.tableLayoutPanel147.Controls.Add(this.labelDPMinCTP8, 1, 3);
            this.tableLayoutPanel147.Controls.Add(this.label288, 0, 4);
            this.tableLayoutPanel147.Controls.Add(this.tableLayoutPanel148, 1, 4);
            this.tableLayoutPanel147.Controls.Add(this.buttonSelectDeviceP8, 0, 5);
            this.tableLayoutPanel147.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel147.Name = "tableLayoutPanel147";
            this.tableLayoutPanel147.RowCount = 6;
            this.tableLayoutPanel147.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel147.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel147.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel147.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel147.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel147.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel147.SetColumnSpan(this.buttonSelectDeviceP8, 2);
            this.tableLayoutPanel147.TabIndex = 0;
            // 
            // tableLayoutPanel148
            // 
            this.tableLayoutPanel148.ColumnCount = 3;
            this.tableLayoutPanel148.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel148.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel148.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel148.Controls.Add(this.labelDPSIOP8, 0, 0);
            this.tableLayoutPanel148.Controls.Add(this.labelDPSPDUP8, 1, 0);
            this.tableLayoutPanel148.Controls.Add(this.labelDPDSP8, 2, 0);
            this.tableLayoutPanel148.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel148.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel148.Name = "tableLayoutPanel148";
            this.tableLayoutPanel148.RowCount = 1;
            this.tableLayoutPanel148.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel148.TabIndex = 9;
            // 
            // label284
            // 
            this.label284.AutoSize = true;
            this.label284.Name = "label284";
            this.label284.TabIndex = 0;
            this.label284.Text = "Device:";
            // 
            // labelDPDeviceP8
            // 
            this.labelDPDeviceP8.AutoSize = true;
            this.labelDPDeviceP8.Name = "labelDPDeviceP8";
            this.labelDPDeviceP8.TabIndex = 1;
            this.labelDPDeviceP8.Text = "-";
            // 
            // label285
            // 
            this.label285.AutoSize = true;
            this.label285.Name = "label285";
            this.label285.TabIndex = 2;
            this.label285.Text = "IO-Link revision:";
            // 
            // labelDPIOLRevP8
            // 
            this.labelDPIOLRevP8.AutoSize = true;
            this.labelDPIOLRevP8.Name = "labelDPIOLRevP8";
            this.labelDPIOLRevP8.TabIndex = 3;
            this.labelDPIOLRevP8.Text = "-";
            // 
            // label286
            // 
            this.label286.AutoSize = true;
            this.label286.Name = "label286";
            this.label286.TabIndex = 4;
            this.label286.Text = "Bit rate:";
            // 
            // labelDPRevP8
            // 
            this.labelDPRevP8.AutoSize = true;
            this.labelDPRevP8.Name = "labelDPRevP8";
            this.labelDPRevP8.TabIndex = 5;
            this.labelDPRevP8.Text = "-";
            // 
            // label287
            // 
            this.label287.AutoSize = true;
            this.label287.Name = "label287";
            this.label287.TabIndex = 6;
            this.label287.Text = "Min cycle time:";
            // 
            // labelDPMinCTP8
            // 
            this.labelDPMinCTP8.AutoSize = true;
            this.labelDPMinCTP8.Name = "labelDPMinCTP8";
            this.labelDPMinCTP8.TabIndex = 7;
            this.labelDPMinCTP8.Text = "-";
            // 
            // label288
            // 
            this.label288.AutoSize = true;
            this.label288.Name = "label288";
            this.label288.TabIndex = 8;
            this.label288.Text = "SIO / ISDU / DS:";
            // 
            // labelDPSIOP8
            // 
            this.labelDPSIOP8.AutoSize = true;
            this.labelDPSIOP8.Name = "labelDPSIOP8";
            this.labelDPSIOP8.TabIndex = 0;
            this.labelDPSIOP8.Text = "-";
            // 
            // labelDPSPDUP8
            // 
            this.labelDPSPDUP8.AutoSize = true;
            this.labelDPSPDUP8.Name = "labelDPSPDUP8";
            this.labelDPSPDUP8.TabIndex = 1;
            this.labelDPSPDUP8.Text = "-";
            // 
            // labelDPDSP8
            // 
            this.labelDPDSP8.AutoSize = true;
            this.labelDPDSP8.Name = "labelDPDSP8";
            this.labelDPDSP8.TabIndex = 2;
            this.labelDPDSP8.Text = "-";
            // 
            // buttonSelectDeviceP8
            // 
            this.buttonSelectDeviceP8.Name = "buttonSelectDeviceP8";
            this.buttonSelectDeviceP8.Size = new System.Drawing.Size(230, 23);
            this.buttonSelectDeviceP8.TabIndex = 10;
            this.buttonSelectDeviceP8.Text = "Select device";
            this.buttonSelectDeviceP8.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP8.Click += new System.EventHandler(this.buttonSelectDeviceP8_Click);
            // 
            // tableLayoutPanel149
            // 
            this.tableLayoutPanel149.ColumnCount = 1;
            this.tableLayoutPanel149.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel149.Controls.Add(this.tableLayoutPanelDCP8, 0, 0);
            this.tableLayoutPanel149.Controls.Add(this.panel108, 0, 1);
            this.tableLayoutPanel149.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel149.Name = "tableLayoutPanel149";
            this.tableLayoutPanel149.RowCount = 2;
            this.tableLayoutPanel149.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel149.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel149.TabIndex = 0;
            // 
            // tableLayoutPanelDCP8
            // 
            this.tableLayoutPanelDCP8.ColumnCount = 2;
            this.tableLayoutPanelDCP8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDCP8.Controls.Add(this.lblOPMP8, 0, 0);
            this.tableLayoutPanelDCP8.Controls.Add(this.comboBoxDCOpmodeP8, 1, 0);
            this.tableLayoutPanelDCP8.Controls.Add(this.label289, 0, 1);
            this.tableLayoutPanelDCP8.Controls.Add(this.comboBoxDCPortCycleP8, 1, 1);
            this.tableLayoutPanelDCP8.Controls.Add(this.label290, 0, 2);
            this.tableLayoutPanelDCP8.Controls.Add(this.comboBoxDCInspectionLevelP8, 1, 2);
            this.tableLayoutPanelDCP8.Controls.Add(this.label291, 0, 3);
            this.tableLayoutPanelDCP8.Controls.Add(this.comboBoxDCDSActStateP8, 1, 3);
            this.tableLayoutPanelDCP8.Controls.Add(this.label292, 0, 4);
            this.tableLayoutPanelDCP8.Controls.Add(this.comboBoxDCDSDownloadEnP8, 1, 4);
            this.tableLayoutPanelDCP8.Controls.Add(this.label293, 0, 5);
            this.tableLayoutPanelDCP8.Controls.Add(this.comboBoxDCDSUploadEnP8, 1, 5);
            this.tableLayoutPanelDCP8.Controls.Add(this.lblCTP8, 0, 6);
            this.tableLayoutPanelDCP8.Controls.Add(this.textBoxDCCycleTimeP8, 1, 6);
            this.tableLayoutPanelDCP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDCP8.Name = "tableLayoutPanelDCP8";
            this.tableLayoutPanelDCP8.RowCount = 7;
            this.tableLayoutPanelDCP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelDCP8.TabIndex = 0;
            // 
            // comboBoxDCOpmodeP8
            // 
            this.comboBoxDCOpmodeP8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCOpmodeP8.FormattingEnabled = true;
            this.comboBoxDCOpmodeP8.Items.AddRange(new object[] {
            "IO-Link manual (fixed mode)",
            "IO-Link autostart (scan mode)"});
            this.comboBoxDCOpmodeP8.Name = "comboBoxDCOpmodeP8";
            this.comboBoxDCOpmodeP8.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCOpmodeP8.TabIndex = 1;
            // 
            // comboBoxDCPortCycleP8
            // 
            this.comboBoxDCPortCycleP8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCPortCycleP8.FormattingEnabled = true;
            this.comboBoxDCPortCycleP8.Items.AddRange(new object[] {
            "FREE RUNNING",
            "FIXED VALUE",
            "MESSAGE SYNC"});
            this.comboBoxDCPortCycleP8.Name = "comboBoxDCPortCycleP8";
            this.comboBoxDCPortCycleP8.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCPortCycleP8.TabIndex = 3;
            // 
            // comboBoxDCInspectionLevelP8
            // 
            this.comboBoxDCInspectionLevelP8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCInspectionLevelP8.FormattingEnabled = true;
            this.comboBoxDCInspectionLevelP8.Items.AddRange(new object[] {
            "NO CHECK",
            "TYPE COMP",
            "IDENTICAL"});
            this.comboBoxDCInspectionLevelP8.Name = "comboBoxDCInspectionLevelP8";
            this.comboBoxDCInspectionLevelP8.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCInspectionLevelP8.TabIndex = 5;
            // 
            // comboBoxDCDSActStateP8
            // 
            this.comboBoxDCDSActStateP8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSActStateP8.FormattingEnabled = true;
            this.comboBoxDCDSActStateP8.Items.AddRange(new object[] {
            "DS DISABLED",
            "DS ENABLED",
            "DS CLEARED"});
            this.comboBoxDCDSActStateP8.Name = "comboBoxDCDSActStateP8";
            this.comboBoxDCDSActStateP8.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSActStateP8.TabIndex = 7;
            // 
            // comboBoxDCDSDownloadEnP8
            // 
            this.comboBoxDCDSDownloadEnP8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSDownloadEnP8.FormattingEnabled = true;
            this.comboBoxDCDSDownloadEnP8.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSDownloadEnP8.Name = "comboBoxDCDSDownloadEnP8";
            this.comboBoxDCDSDownloadEnP8.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSDownloadEnP8.TabIndex = 9;
            // 
            // comboBoxDCDSUploadEnP8
            // 
            this.comboBoxDCDSUploadEnP8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSUploadEnP8.FormattingEnabled = true;
            this.comboBoxDCDSUploadEnP8.Items.AddRange(new object[] {
            "ENABLE",
            "DISABLE"});
            this.comboBoxDCDSUploadEnP8.Name = "comboBoxDCDSUploadEnP8";
            this.comboBoxDCDSUploadEnP8.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDCDSUploadEnP8.TabIndex = 11;
            // 
            // textBoxDCCycleTimeP8
            // 
            this.textBoxDCCycleTimeP8.Name = "textBoxDCCycleTimeP8";
            this.textBoxDCCycleTimeP8.Size = new System.Drawing.Size(120, 20);
            this.textBoxDCCycleTimeP8.TabIndex = 13;
            this.textBoxDCCycleTimeP8.Text = "-";
            // 
            // lblOPMP8
            // 
            this.lblOPMP8.AutoSize = true;
            this.lblOPMP8.Name = "lblOPMP8";
            this.lblOPMP8.TabIndex = 0;
            this.lblOPMP8.Text = "Operating mode:";
            // 
            // label289
            // 
            this.label289.AutoSize = true;
            this.label289.Name = "label289";
            this.label289.TabIndex = 2;
            this.label289.Text = "Port cycle:";
            // 
            // label290
            // 
            this.label290.AutoSize = true;
            this.label290.Name = "label290";
            this.label290.TabIndex = 4;
            this.label290.Text = "Inspection level:";
            // 
            // label291
            // 
            this.label291.AutoSize = true;
            this.label291.Name = "label291";
            this.label291.TabIndex = 6;
            this.label291.Text = "DS activation state:";
            // 
            // label292
            // 
            this.label292.AutoSize = true;
            this.label292.Name = "label292";
            this.label292.TabIndex = 8;
            this.label292.Text = "DS download enable:";
            // 
            // label293
            // 
            this.label293.AutoSize = true;
            this.label293.Name = "label293";
            this.label293.TabIndex = 10;
            this.label293.Text = "DS upload enable:";
            // 
            // lblCTP8
            // 
            this.lblCTP8.AutoSize = true;
            this.lblCTP8.Name = "lblCTP8";
            this.lblCTP8.TabIndex = 12;
            this.lblCTP8.Text = "Cycle time (µs):";
            // 
            // panel108
            // 
            this.panel108.Controls.Add(this.buttonChangeStateP8OFF);
            this.panel108.Controls.Add(this.buttonChangeStateP8ON);
            this.panel108.Controls.Add(this.buttonChangeStateP8Inactive);
            this.panel108.Controls.Add(this.buttonChangeStateP8DI);
            this.panel108.Controls.Add(this.buttonChangeStateP8DO);
            this.panel108.Controls.Add(this.buttonChangeStateP8);
            this.panel108.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel108.Name = "panel108";
            this.panel108.TabIndex = 1;
            // 
            // buttonChangeStateP8OFF
            // 
            this.buttonChangeStateP8OFF.Enabled = false;
            this.buttonChangeStateP8OFF.Location = new System.Drawing.Point(3, 3);
            this.buttonChangeStateP8OFF.Name = "buttonChangeStateP8OFF";
            this.buttonChangeStateP8OFF.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP8OFF.TabIndex = 0;
            this.buttonChangeStateP8OFF.Text = "Power OFF";
            this.buttonChangeStateP8OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP8OFF.Click += new System.EventHandler(this.buttonChangeStateP8OFF_Click);
            // 
            // buttonChangeStateP8ON
            // 
            this.buttonChangeStateP8ON.Enabled = false;
            this.buttonChangeStateP8ON.Location = new System.Drawing.Point(122, 3);
            this.buttonChangeStateP8ON.Name = "buttonChangeStateP8ON";
            this.buttonChangeStateP8ON.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP8ON.TabIndex = 1;
            this.buttonChangeStateP8ON.Text = "Power ON";
            this.buttonChangeStateP8ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP8ON.Click += new System.EventHandler(this.buttonChangeStateP8ON_Click);
            // 
            // buttonChangeStateP8Inactive
            // 
            this.buttonChangeStateP8Inactive.Enabled = false;
            this.buttonChangeStateP8Inactive.Location = new System.Drawing.Point(3, 32);
            this.buttonChangeStateP8Inactive.Name = "buttonChangeStateP8Inactive";
            this.buttonChangeStateP8Inactive.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP8Inactive.TabIndex = 2;
            this.buttonChangeStateP8Inactive.Text = "Inactive";
            this.buttonChangeStateP8Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP8Inactive.Click += new System.EventHandler(this.buttonChangeStateP8Inactive_Click);
            // 
            // buttonChangeStateP8DI
            // 
            this.buttonChangeStateP8DI.Enabled = false;
            this.buttonChangeStateP8DI.Location = new System.Drawing.Point(62, 32);
            this.buttonChangeStateP8DI.Name = "buttonChangeStateP8DI";
            this.buttonChangeStateP8DI.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP8DI.TabIndex = 3;
            this.buttonChangeStateP8DI.Text = "DI";
            this.buttonChangeStateP8DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP8DI.Click += new System.EventHandler(this.buttonChangeStateP8DI_Click);
            // 
            // buttonChangeStateP8DO
            // 
            this.buttonChangeStateP8DO.Enabled = false;
            this.buttonChangeStateP8DO.Location = new System.Drawing.Point(121, 32);
            this.buttonChangeStateP8DO.Name = "buttonChangeStateP8DO";
            this.buttonChangeStateP8DO.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP8DO.TabIndex = 4;
            this.buttonChangeStateP8DO.Text = "DO";
            this.buttonChangeStateP8DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP8DO.Click += new System.EventHandler(this.buttonChangeStateP8DO_Click);
            // 
            // buttonChangeStateP8
            // 
            this.buttonChangeStateP8.Enabled = false;
            this.buttonChangeStateP8.Location = new System.Drawing.Point(180, 32);
            this.buttonChangeStateP8.Name = "buttonChangeStateP8";
            this.buttonChangeStateP8.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP8.TabIndex = 5;
            this.buttonChangeStateP8.Text = "IO-Link";
            this.buttonChangeStateP8.UseVisualStyleBackColor = true;
            this.buttonChangeStateP8.Click += new System.EventHandler(this.buttonChangeStateP8_Click);
            // 
            // tableLayoutPanel150
            // 
            this.tableLayoutPanel150.ColumnCount = 2;
            this.tableLayoutPanel150.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel150.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel150.Controls.Add(this.label294, 0, 0);
            this.tableLayoutPanel150.Controls.Add(this.labelDSVIDP8, 1, 0);
            this.tableLayoutPanel150.Controls.Add(this.label295, 0, 1);
            this.tableLayoutPanel150.Controls.Add(this.labelDSDIDP8, 1, 1);
            this.tableLayoutPanel150.Controls.Add(this.label296, 0, 2);
            this.tableLayoutPanel150.Controls.Add(this.labelDSPIDP8, 1, 2);
            this.tableLayoutPanel150.Controls.Add(this.label297, 0, 3);
            this.tableLayoutPanel150.Controls.Add(this.labelDSSNP8, 1, 3);
            this.tableLayoutPanel150.Controls.Add(this.label298, 0, 4);
            this.tableLayoutPanel150.Controls.Add(this.labelDSVNP8, 1, 4);
            this.tableLayoutPanel150.Controls.Add(this.label299, 0, 5);
            this.tableLayoutPanel150.Controls.Add(this.labelDSPNP8, 1, 5);
            this.tableLayoutPanel150.Controls.Add(this.label300, 0, 6);
            this.tableLayoutPanel150.Controls.Add(this.labelDSCTP8, 1, 6);
            this.tableLayoutPanel150.Controls.Add(this.label301, 0, 7);
            this.tableLayoutPanel150.Controls.Add(this.labelP8State, 1, 7);
            this.tableLayoutPanel150.Controls.Add(this.label302, 0, 8);
            this.tableLayoutPanel150.Controls.Add(this.labelDSOP8, 1, 8);
            this.tableLayoutPanel150.Controls.Add(this.label303, 0, 9);
            this.tableLayoutPanel150.Controls.Add(this.labelDSFP8, 1, 9);
            this.tableLayoutPanel150.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel150.Name = "tableLayoutPanel150";
            this.tableLayoutPanel150.RowCount = 10;
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel150.TabIndex = 0;
            // 
            // labelP8State
            // 
            this.labelP8State.AutoSize = true;
            this.labelP8State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP8State.Name = "labelP8State";
            this.labelP8State.TabIndex = 15;
            this.labelP8State.Text = "-";
            // 
            // label294
            // 
            this.label294.AutoSize = true;
            this.label294.Name = "label294";
            this.label294.TabIndex = 0;
            this.label294.Text = "Vendor ID:";
            // 
            // labelDSVIDP8
            // 
            this.labelDSVIDP8.AutoSize = true;
            this.labelDSVIDP8.Name = "labelDSVIDP8";
            this.labelDSVIDP8.TabIndex = 1;
            this.labelDSVIDP8.Text = "-";
            // 
            // label295
            // 
            this.label295.AutoSize = true;
            this.label295.Name = "label295";
            this.label295.TabIndex = 2;
            this.label295.Text = "Device ID:";
            // 
            // labelDSDIDP8
            // 
            this.labelDSDIDP8.AutoSize = true;
            this.labelDSDIDP8.Name = "labelDSDIDP8";
            this.labelDSDIDP8.TabIndex = 3;
            this.labelDSDIDP8.Text = "-";
            // 
            // label296
            // 
            this.label296.AutoSize = true;
            this.label296.Name = "label296";
            this.label296.TabIndex = 4;
            this.label296.Text = "Product ID:";
            // 
            // labelDSPIDP8
            // 
            this.labelDSPIDP8.AutoSize = true;
            this.labelDSPIDP8.Name = "labelDSPIDP8";
            this.labelDSPIDP8.TabIndex = 5;
            this.labelDSPIDP8.Text = "-";
            // 
            // label297
            // 
            this.label297.AutoSize = true;
            this.label297.Name = "label297";
            this.label297.TabIndex = 6;
            this.label297.Text = "Serial number:";
            // 
            // labelDSSNP8
            // 
            this.labelDSSNP8.AutoSize = true;
            this.labelDSSNP8.Name = "labelDSSNP8";
            this.labelDSSNP8.TabIndex = 7;
            this.labelDSSNP8.Text = "-";
            // 
            // label298
            // 
            this.label298.AutoSize = true;
            this.label298.Name = "label298";
            this.label298.TabIndex = 8;
            this.label298.Text = "Vendor name:";
            // 
            // labelDSVNP8
            // 
            this.labelDSVNP8.AutoSize = true;
            this.labelDSVNP8.Name = "labelDSVNP8";
            this.labelDSVNP8.TabIndex = 9;
            this.labelDSVNP8.Text = "-";
            // 
            // label299
            // 
            this.label299.AutoSize = true;
            this.label299.Name = "label299";
            this.label299.TabIndex = 10;
            this.label299.Text = "Product name:";
            // 
            // labelDSPNP8
            // 
            this.labelDSPNP8.AutoSize = true;
            this.labelDSPNP8.Name = "labelDSPNP8";
            this.labelDSPNP8.TabIndex = 11;
            this.labelDSPNP8.Text = "-";
            // 
            // label300
            // 
            this.label300.AutoSize = true;
            this.label300.Name = "label300";
            this.label300.TabIndex = 12;
            this.label300.Text = "Cycle time:";
            // 
            // labelDSCTP8
            // 
            this.labelDSCTP8.AutoSize = true;
            this.labelDSCTP8.Name = "labelDSCTP8";
            this.labelDSCTP8.TabIndex = 13;
            this.labelDSCTP8.Text = "-";
            // 
            // label301
            // 
            this.label301.AutoSize = true;
            this.label301.Name = "label301";
            this.label301.TabIndex = 14;
            this.label301.Text = "Port state:";
            // 
            // label302
            // 
            this.label302.AutoSize = true;
            this.label302.Name = "label302";
            this.label302.TabIndex = 16;
            this.label302.Text = "Operate in IO-Link:";
            // 
            // labelDSOP8
            // 
            this.labelDSOP8.AutoSize = true;
            this.labelDSOP8.Name = "labelDSOP8";
            this.labelDSOP8.TabIndex = 17;
            this.labelDSOP8.Text = "-";
            // 
            // label303
            // 
            this.label303.AutoSize = true;
            this.label303.Name = "label303";
            this.label303.TabIndex = 18;
            this.label303.Text = "Fault:";
            // 
            // labelDSFP8
            // 
            this.labelDSFP8.AutoSize = true;
            this.labelDSFP8.Name = "labelDSFP8";
            this.labelDSFP8.TabIndex = 19;
            this.labelDSFP8.Text = "-";
            // 
            // tableLayoutPanelViewP8
            // 
            this.tableLayoutPanelViewP8.ColumnCount = 1;
            this.tableLayoutPanelViewP8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelViewP8.Controls.Add(this.groupBoxParametersP8, 0, 0);
            this.tableLayoutPanelViewP8.Controls.Add(this.panelPDP8, 0, 1);
            this.tableLayoutPanelViewP8.Controls.Add(this.groupBoxEventsP8, 0, 2);
            this.tableLayoutPanelViewP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelViewP8.Name = "tableLayoutPanelViewP8";
            this.tableLayoutPanelViewP8.RowCount = 3;
            this.tableLayoutPanelViewP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanelViewP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelViewP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanelViewP8.TabIndex = 1;
            // 
            // groupBoxParametersP8
            // 
            this.groupBoxParametersP8.Controls.Add(this.tableLayoutPanelParamsP8);
            this.groupBoxParametersP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParametersP8.Name = "groupBoxParametersP8";
            this.groupBoxParametersP8.TabIndex = 0;
            this.groupBoxParametersP8.TabStop = false;
            this.groupBoxParametersP8.Text = "Parameters";
            // 
            // panelPDP8
            // 
            this.panelPDP8.Controls.Add(this.groupBoxProcessDataP8);
            this.panelPDP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDP8.Name = "panelPDP8";
            this.panelPDP8.TabIndex = 1;
            // 
            // groupBoxEventsP8
            // 
            this.groupBoxEventsP8.Controls.Add(this.dataGridViewEventsP8);
            this.groupBoxEventsP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEventsP8.Name = "groupBoxEventsP8";
            this.groupBoxEventsP8.TabIndex = 2;
            this.groupBoxEventsP8.TabStop = false;
            this.groupBoxEventsP8.Text = "Events";
            // 
            // tableLayoutPanelParamsP8
            // 
            this.tableLayoutPanelParamsP8.ColumnCount = 2;
            this.tableLayoutPanelParamsP8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelParamsP8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelParamsP8.Controls.Add(this.treeViewParametersP8, 0, 0);
            this.tableLayoutPanelParamsP8.Controls.Add(this.dataGridViewParametersP8, 1, 0);
            this.tableLayoutPanelParamsP8.Controls.Add(this.panel14, 0, 1);
            this.tableLayoutPanelParamsP8.Controls.Add(this.richTextBoxParametersStatusP8, 1, 1);
            this.tableLayoutPanelParamsP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParamsP8.Name = "tableLayoutPanelParamsP8";
            this.tableLayoutPanelParamsP8.RowCount = 2;
            this.tableLayoutPanelParamsP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParamsP8.TabIndex = 0;
            // 
            // treeViewParametersP8
            // 
            this.treeViewParametersP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewParametersP8.HideSelection = false;
            this.treeViewParametersP8.Name = "treeViewParametersP8";
            this.treeViewParametersP8.TabIndex = 0;
            this.treeViewParametersP8.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewParametersP8_AfterSelect);
            // 
            // subindex
            // 
            this.subindex.HeaderText = "Subindex";
            this.subindex.Name = "subindex";
            this.subindex.ReadOnly = true;
            this.subindex.Width = 60;
            // 
            // name
            // 
            this.name.HeaderText = "Name";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 150;
            // 
            // rightsP8
            // 
            this.rightsP8.HeaderText = "Rights";
            this.rightsP8.Name = "rightsP8";
            this.rightsP8.ReadOnly = true;
            this.rightsP8.Width = 45;
            // 
            // typeP8
            // 
            this.typeP8.HeaderText = "Type";
            this.typeP8.Name = "typeP8";
            this.typeP8.ReadOnly = true;
            this.typeP8.Width = 80;
            // 
            // valueP8
            // 
            this.valueP8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueP8.HeaderText = "Value";
            this.valueP8.Name = "valueP8";
            // 
            // dataGridViewParametersP8
            // 
            this.dataGridViewParametersP8.AllowUserToAddRows = false;
            this.dataGridViewParametersP8.AllowUserToDeleteRows = false;
            this.dataGridViewParametersP8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParametersP8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subindex,
            this.name,
            this.rightsP8,
            this.typeP8,
            this.valueP8});
            this.dataGridViewParametersP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParametersP8.MultiSelect = false;
            this.dataGridViewParametersP8.Name = "dataGridViewParametersP8";
            this.dataGridViewParametersP8.RowHeadersVisible = false;
            this.dataGridViewParametersP8.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewParametersP8.TabIndex = 1;
            this.dataGridViewParametersP8.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParametersP8_CellEndEdit);
            this.dataGridViewParametersP8.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewParametersPX_EditingControlShowing);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.buttonParameterReadP8);
            this.panel14.Controls.Add(this.buttonParameterWriteP8);
            this.panel14.Controls.Add(this.buttonDSUploadP8);
            this.panel14.Controls.Add(this.checkBoxParameterCustomP8);
            this.panel14.Controls.Add(this.label304);
            this.panel14.Controls.Add(this.textBoxParameterCustomIndexP8);
            this.panel14.Controls.Add(this.label305);
            this.panel14.Controls.Add(this.textBoxParameterCustomSubIndexP8);
            this.panel14.Controls.Add(this.label306);
            this.panel14.Controls.Add(this.textBoxParameterCustomDataP8);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Name = "panel14";
            this.panel14.TabIndex = 2;
            // 
            // buttonParameterReadP8
            // 
            this.buttonParameterReadP8.Enabled = false;
            this.buttonParameterReadP8.Location = new System.Drawing.Point(3, 3);
            this.buttonParameterReadP8.Name = "buttonParameterReadP8";
            this.buttonParameterReadP8.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterReadP8.TabIndex = 0;
            this.buttonParameterReadP8.Text = "Read";
            this.buttonParameterReadP8.UseVisualStyleBackColor = true;
            this.buttonParameterReadP8.Click += new System.EventHandler(this.buttonParameterReadP8_Click);
            // 
            // buttonParameterWriteP8
            // 
            this.buttonParameterWriteP8.Enabled = false;
            this.buttonParameterWriteP8.Location = new System.Drawing.Point(66, 3);
            this.buttonParameterWriteP8.Name = "buttonParameterWriteP8";
            this.buttonParameterWriteP8.Size = new System.Drawing.Size(60, 23);
            this.buttonParameterWriteP8.TabIndex = 1;
            this.buttonParameterWriteP8.Text = "Write";
            this.buttonParameterWriteP8.UseVisualStyleBackColor = true;
            this.buttonParameterWriteP8.Click += new System.EventHandler(this.buttonParameterWriteP8_Click);
            // 
            // buttonDSUploadP8
            // 
            this.buttonDSUploadP8.Enabled = false;
            this.buttonDSUploadP8.Location = new System.Drawing.Point(129, 3);
            this.buttonDSUploadP8.Name = "buttonDSUploadP8";
            this.buttonDSUploadP8.Size = new System.Drawing.Size(75, 23);
            this.buttonDSUploadP8.TabIndex = 2;
            this.buttonDSUploadP8.Text = "DS upload";
            this.buttonDSUploadP8.UseVisualStyleBackColor = true;
            this.buttonDSUploadP8.Click += new System.EventHandler(this.buttonDSUploadP8_Click);
            // 
            // checkBoxParameterCustomP8
            // 
            this.checkBoxParameterCustomP8.AutoSize = true;
            this.checkBoxParameterCustomP8.Location = new System.Drawing.Point(3, 34);
            this.checkBoxParameterCustomP8.Name = "checkBoxParameterCustomP8";
            this.checkBoxParameterCustomP8.TabIndex = 3;
            this.checkBoxParameterCustomP8.Text = "Custom index";
            this.checkBoxParameterCustomP8.UseVisualStyleBackColor = true;
            // 
            // label304
            // 
            this.label304.AutoSize = true;
            this.label304.Location = new System.Drawing.Point(3, 61);
            this.label304.Name = "label304";
            this.label304.TabIndex = 4;
            this.label304.Text = "Index:";
            // 
            // textBoxParameterCustomIndexP8
            // 
            this.textBoxParameterCustomIndexP8.Location = new System.Drawing.Point(70, 58);
            this.textBoxParameterCustomIndexP8.Name = "textBoxParameterCustomIndexP8";
            this.textBoxParameterCustomIndexP8.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomIndexP8.TabIndex = 5;
            this.textBoxParameterCustomIndexP8.Text = "0";
            // 
            // label305
            // 
            this.label305.AutoSize = true;
            this.label305.Location = new System.Drawing.Point(3, 85);
            this.label305.Name = "label305";
            this.label305.TabIndex = 6;
            this.label305.Text = "Subindex:";
            // 
            // textBoxParameterCustomSubIndexP8
            // 
            this.textBoxParameterCustomSubIndexP8.Location = new System.Drawing.Point(70, 82);
            this.textBoxParameterCustomSubIndexP8.Name = "textBoxParameterCustomSubIndexP8";
            this.textBoxParameterCustomSubIndexP8.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomSubIndexP8.TabIndex = 7;
            this.textBoxParameterCustomSubIndexP8.Text = "0";
            // 
            // label306
            // 
            this.label306.AutoSize = true;
            this.label306.Location = new System.Drawing.Point(3, 109);
            this.label306.Name = "label306";
            this.label306.TabIndex = 8;
            this.label306.Text = "Data:";
            // 
            // textBoxParameterCustomDataP8
            // 
            this.textBoxParameterCustomDataP8.Location = new System.Drawing.Point(70, 106);
            this.textBoxParameterCustomDataP8.Name = "textBoxParameterCustomDataP8";
            this.textBoxParameterCustomDataP8.Size = new System.Drawing.Size(134, 20);
            this.textBoxParameterCustomDataP8.TabIndex = 9;
            this.textBoxParameterCustomDataP8.Text = "";
            // 
            // richTextBoxParametersStatusP8
            // 
            this.richTextBoxParametersStatusP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxParametersStatusP8.Name = "richTextBoxParametersStatusP8";
            this.richTextBoxParametersStatusP8.ReadOnly = true;
            this.richTextBoxParametersStatusP8.TabIndex = 3;
            this.richTextBoxParametersStatusP8.Text = "";
            // 
            // groupBoxProcessDataP8
            // 
            this.groupBoxProcessDataP8.Controls.Add(this.tableLayoutPanel151);
            this.groupBoxProcessDataP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProcessDataP8.Name = "groupBoxProcessDataP8";
            this.groupBoxProcessDataP8.TabIndex = 0;
            this.groupBoxProcessDataP8.TabStop = false;
            this.groupBoxProcessDataP8.Text = "Process data";
            // 
            // tableLayoutPanel151
            // 
            this.tableLayoutPanel151.ColumnCount = 2;
            this.tableLayoutPanel151.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel151.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel151.Controls.Add(this.flowLayoutPanelPDP8, 0, 0);
            this.tableLayoutPanel151.Controls.Add(this.dataGridViewPDInP8, 0, 1);
            this.tableLayoutPanel151.Controls.Add(this.tableLayoutPanel152, 1, 1);
            this.tableLayoutPanel151.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel151.Name = "tableLayoutPanel151";
            this.tableLayoutPanel151.RowCount = 2;
            this.tableLayoutPanel151.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel151.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel151.SetColumnSpan(this.flowLayoutPanelPDP8, 2);
            this.tableLayoutPanel151.TabIndex = 0;
            // 
            // flowLayoutPanelPDP8
            // 
            this.flowLayoutPanelPDP8.Controls.Add(this.label307);
            this.flowLayoutPanelPDP8.Controls.Add(this.comboBoxPDCollectionP8);
            this.flowLayoutPanelPDP8.Controls.Add(this.buttonPlotPDP8);
            this.flowLayoutPanelPDP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelPDP8.Name = "flowLayoutPanelPDP8";
            this.flowLayoutPanelPDP8.TabIndex = 0;
            // 
            // label307
            // 
            this.label307.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label307.AutoSize = true;
            this.label307.Name = "label307";
            this.label307.TabIndex = 0;
            this.label307.Text = "Process data collection:";
            // 
            // comboBoxPDCollectionP8
            // 
            this.comboBoxPDCollectionP8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPDCollectionP8.FormattingEnabled = true;
            this.comboBoxPDCollectionP8.Name = "comboBoxPDCollectionP8";
            this.comboBoxPDCollectionP8.Size = new System.Drawing.Size(250, 21);
            this.comboBoxPDCollectionP8.TabIndex = 1;
            this.comboBoxPDCollectionP8.SelectedIndexChanged += new System.EventHandler(this.comboBoxPDCollectionP8_SelectedIndexChanged);
            // 
            // buttonPlotPDP8
            // 
            this.buttonPlotPDP8.Enabled = false;
            this.buttonPlotPDP8.Name = "buttonPlotPDP8";
            this.buttonPlotPDP8.Size = new System.Drawing.Size(75, 23);
            this.buttonPlotPDP8.TabIndex = 2;
            this.buttonPlotPDP8.Text = "Plot";
            this.buttonPlotPDP8.UseVisualStyleBackColor = true;
            this.buttonPlotPDP8.Click += new System.EventHandler(this.buttonPlotPDP8_Click);
            // 
            // pdNameP8
            // 
            this.pdNameP8.HeaderText = "Name";
            this.pdNameP8.Name = "pdNameP8";
            this.pdNameP8.ReadOnly = true;
            this.pdNameP8.Width = 150;
            // 
            // pdValueP8
            // 
            this.pdValueP8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pdValueP8.HeaderText = "Value";
            this.pdValueP8.Name = "pdValueP8";
            // 
            // pdUnitP8
            // 
            this.pdUnitP8.HeaderText = "Unit";
            this.pdUnitP8.Name = "pdUnitP8";
            this.pdUnitP8.ReadOnly = true;
            this.pdUnitP8.Width = 60;
            // 
            // dataGridViewPDInP8
            // 
            this.dataGridViewPDInP8.AllowUserToAddRows = false;
            this.dataGridViewPDInP8.AllowUserToDeleteRows = false;
            this.dataGridViewPDInP8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPDInP8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pdNameP8,
            this.pdValueP8,
            this.pdUnitP8});
            this.dataGridViewPDInP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPDInP8.Name = "dataGridViewPDInP8";
            this.dataGridViewPDInP8.RowHeadersVisible = false;
            this.dataGridViewPDInP8.TabIndex = 1;
            this.dataGridViewPDInP8.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPDInP8_CellEndEdit);
            // 
            // tableLayoutPanel152
            // 
            this.tableLayoutPanel152.ColumnCount = 1;
            this.tableLayoutPanel152.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel152.Controls.Add(this.panelPDIN8, 0, 0);
            this.tableLayoutPanel152.Controls.Add(this.panelPDOutP8, 0, 1);
            this.tableLayoutPanel152.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel152.Name = "tableLayoutPanel152";
            this.tableLayoutPanel152.RowCount = 2;
            this.tableLayoutPanel152.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel152.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel152.TabIndex = 2;
            // 
            // panelPDIN8
            // 
            this.panelPDIN8.AutoScroll = true;
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Name1);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Value1);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Name2);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Value2);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Name3);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Value3);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Name4);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Value4);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Name5);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Value5);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Name6);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Value6);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Name7);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Value7);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Name8);
            this.panelPDIN8.Controls.Add(this.labelProcessDataInP8Value8);
            this.panelPDIN8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDIN8.Name = "panelPDIN8";
            this.panelPDIN8.Size = new System.Drawing.Size(420, 150);
            this.panelPDIN8.TabIndex = 0;
            // 
            // labelProcessDataInP8
            // 
            this.labelProcessDataInP8.AutoSize = true;
            this.labelProcessDataInP8.Location = new System.Drawing.Point(3, 3);
            this.labelProcessDataInP8.Name = "labelProcessDataInP8";
            this.labelProcessDataInP8.TabIndex = 0;
            this.labelProcessDataInP8.Text = "-";
            // 
            // labelProcessDataInP8Name1
            // 
            this.labelProcessDataInP8Name1.AutoSize = true;
            this.labelProcessDataInP8Name1.Location = new System.Drawing.Point(3, 24);
            this.labelProcessDataInP8Name1.Name = "labelProcessDataInP8Name1";
            this.labelProcessDataInP8Name1.TabIndex = 1;
            this.labelProcessDataInP8Name1.Text = "";
            // 
            // labelProcessDataInP8Value1
            // 
            this.labelProcessDataInP8Value1.AutoSize = true;
            this.labelProcessDataInP8Value1.Location = new System.Drawing.Point(200, 24);
            this.labelProcessDataInP8Value1.Name = "labelProcessDataInP8Value1";
            this.labelProcessDataInP8Value1.TabIndex = 2;
            this.labelProcessDataInP8Value1.Text = "";
            // 
            // labelProcessDataInP8Name2
            // 
            this.labelProcessDataInP8Name2.AutoSize = true;
            this.labelProcessDataInP8Name2.Location = new System.Drawing.Point(3, 40);
            this.labelProcessDataInP8Name2.Name = "labelProcessDataInP8Name2";
            this.labelProcessDataInP8Name2.TabIndex = 3;
            this.labelProcessDataInP8Name2.Text = "";
            // 
            // labelProcessDataInP8Value2
            // 
            this.labelProcessDataInP8Value2.AutoSize = true;
            this.labelProcessDataInP8Value2.Location = new System.Drawing.Point(200, 40);
            this.labelProcessDataInP8Value2.Name = "labelProcessDataInP8Value2";
            this.labelProcessDataInP8Value2.TabIndex = 4;
            this.labelProcessDataInP8Value2.Text = "";
            // 
            // labelProcessDataInP8Name3
            // 
            this.labelProcessDataInP8Name3.AutoSize = true;
            this.labelProcessDataInP8Name3.Location = new System.Drawing.Point(3, 56);
            this.labelProcessDataInP8Name3.Name = "labelProcessDataInP8Name3";
            this.labelProcessDataInP8Name3.TabIndex = 5;
            this.labelProcessDataInP8Name3.Text = "";
            // 
            // labelProcessDataInP8Value3
            // 
            this.labelProcessDataInP8Value3.AutoSize = true;
            this.labelProcessDataInP8Value3.Location = new System.Drawing.Point(200, 56);
            this.labelProcessDataInP8Value3.Name = "labelProcessDataInP8Value3";
            this.labelProcessDataInP8Value3.TabIndex = 6;
            this.labelProcessDataInP8Value3.Text = "";
            // 
            // labelProcessDataInP8Name4
            // 
            this.labelProcessDataInP8Name4.AutoSize = true;
            this.labelProcessDataInP8Name4.Location = new System.Drawing.Point(3, 72);
            this.labelProcessDataInP8Name4.Name = "labelProcessDataInP8Name4";
            this.labelProcessDataInP8Name4.TabIndex = 7;
            this.labelProcessDataInP8Name4.Text = "";
            // 
            // labelProcessDataInP8Value4
            // 
            this.labelProcessDataInP8Value4.AutoSize = true;
            this.labelProcessDataInP8Value4.Location = new System.Drawing.Point(200, 72);
            this.labelProcessDataInP8Value4.Name = "labelProcessDataInP8Value4";
            this.labelProcessDataInP8Value4.TabIndex = 8;
            this.labelProcessDataInP8Value4.Text = "";
            // 
            // labelProcessDataInP8Name5
            // 
            this.labelProcessDataInP8Name5.AutoSize = true;
            this.labelProcessDataInP8Name5.Location = new System.Drawing.Point(3, 88);
            this.labelProcessDataInP8Name5.Name = "labelProcessDataInP8Name5";
            this.labelProcessDataInP8Name5.TabIndex = 9;
            this.labelProcessDataInP8Name5.Text = "";
            // 
            // labelProcessDataInP8Value5
            // 
            this.labelProcessDataInP8Value5.AutoSize = true;
            this.labelProcessDataInP8Value5.Location = new System.Drawing.Point(200, 88);
            this.labelProcessDataInP8Value5.Name = "labelProcessDataInP8Value5";
            this.labelProcessDataInP8Value5.TabIndex = 10;
            this.labelProcessDataInP8Value5.Text = "";
            // 
            // labelProcessDataInP8Name6
            // 
            this.labelProcessDataInP8Name6.AutoSize = true;
            this.labelProcessDataInP8Name6.Location = new System.Drawing.Point(3, 104);
            this.labelProcessDataInP8Name6.Name = "labelProcessDataInP8Name6";
            this.labelProcessDataInP8Name6.TabIndex = 11;
            this.labelProcessDataInP8Name6.Text = "";
            // 
            // labelProcessDataInP8Value6
            // 
            this.labelProcessDataInP8Value6.AutoSize = true;
            this.labelProcessDataInP8Value6.Location = new System.Drawing.Point(200, 104);
            this.labelProcessDataInP8Value6.Name = "labelProcessDataInP8Value6";
            this.labelProcessDataInP8Value6.TabIndex = 12;
            this.labelProcessDataInP8Value6.Text = "";
            // 
            // labelProcessDataInP8Name7
            // 
            this.labelProcessDataInP8Name7.AutoSize = true;
            this.labelProcessDataInP8Name7.Location = new System.Drawing.Point(3, 120);
            this.labelProcessDataInP8Name7.Name = "labelProcessDataInP8Name7";
            this.labelProcessDataInP8Name7.TabIndex = 13;
            this.labelProcessDataInP8Name7.Text = "";
            // 
            // labelProcessDataInP8Value7
            // 
            this.labelProcessDataInP8Value7.AutoSize = true;
            this.labelProcessDataInP8Value7.Location = new System.Drawing.Point(200, 120);
            this.labelProcessDataInP8Value7.Name = "labelProcessDataInP8Value7";
            this.labelProcessDataInP8Value7.TabIndex = 14;
            this.labelProcessDataInP8Value7.Text = "";
            // 
            // labelProcessDataInP8Name8
            // 
            this.labelProcessDataInP8Name8.AutoSize = true;
            this.labelProcessDataInP8Name8.Location = new System.Drawing.Point(3, 136);
            this.labelProcessDataInP8Name8.Name = "labelProcessDataInP8Name8";
            this.labelProcessDataInP8Name8.TabIndex = 15;
            this.labelProcessDataInP8Name8.Text = "";
            // 
            // labelProcessDataInP8Value8
            // 
            this.labelProcessDataInP8Value8.AutoSize = true;
            this.labelProcessDataInP8Value8.Location = new System.Drawing.Point(200, 136);
            this.labelProcessDataInP8Value8.Name = "labelProcessDataInP8Value8";
            this.labelProcessDataInP8Value8.TabIndex = 16;
            this.labelProcessDataInP8Value8.Text = "";
            // 
            // panelPDOutP8
            // 
            this.panelPDOutP8.Controls.Add(this.label308);
            this.panelPDOutP8.Controls.Add(this.textBoxProcessDataOutP8);
            this.panelPDOutP8.Controls.Add(this.buttonSendPDOutP8);
            this.panelPDOutP8.Controls.Add(this.label309);
            this.panelPDOutP8.Controls.Add(this.buttonPDOutInValidP8);
            this.panelPDOutP8.Controls.Add(this.radioButtonPDOutLowP8);
            this.panelPDOutP8.Controls.Add(this.radioButtonPDOutHighP8);
            this.panelPDOutP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPDOutP8.Name = "panelPDOutP8";
            this.panelPDOutP8.TabIndex = 1;
            // 
            // label308
            // 
            this.label308.AutoSize = true;
            this.label308.Location = new System.Drawing.Point(3, 6);
            this.label308.Name = "label308";
            this.label308.TabIndex = 0;
            this.label308.Text = "Process data out (hex):";
            // 
            // textBoxProcessDataOutP8
            // 
            this.textBoxProcessDataOutP8.Location = new System.Drawing.Point(130, 3);
            this.textBoxProcessDataOutP8.Name = "textBoxProcessDataOutP8";
            this.textBoxProcessDataOutP8.Size = new System.Drawing.Size(110, 20);
            this.textBoxProcessDataOutP8.TabIndex = 1;
            this.textBoxProcessDataOutP8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProcessDataOutP8_KeyPress);
            // 
            // buttonSendPDOutP8
            // 
            this.buttonSendPDOutP8.Location = new System.Drawing.Point(246, 2);
            this.buttonSendPDOutP8.Name = "buttonSendPDOutP8";
            this.buttonSendPDOutP8.Size = new System.Drawing.Size(95, 23);
            this.buttonSendPDOutP8.TabIndex = 2;
            this.buttonSendPDOutP8.Text = "Send";
            this.buttonSendPDOutP8.UseVisualStyleBackColor = true;
            this.buttonSendPDOutP8.Click += new System.EventHandler(this.buttonSendPDOutP8_Click);
            // 
            // label309
            // 
            this.label309.AutoSize = true;
            this.label309.Location = new System.Drawing.Point(3, 33);
            this.label309.Name = "label309";
            this.label309.TabIndex = 3;
            this.label309.Text = "SIO output:";
            // 
            // buttonPDOutInValidP8
            // 
            this.buttonPDOutInValidP8.Location = new System.Drawing.Point(246, 29);
            this.buttonPDOutInValidP8.Name = "buttonPDOutInValidP8";
            this.buttonPDOutInValidP8.Size = new System.Drawing.Size(95, 23);
            this.buttonPDOutInValidP8.TabIndex = 4;
            this.buttonPDOutInValidP8.Text = "PD out invalid";
            this.buttonPDOutInValidP8.UseVisualStyleBackColor = true;
            this.buttonPDOutInValidP8.Click += new System.EventHandler(this.button6_Click);
            // 
            // radioButtonPDOutLowP8
            // 
            this.radioButtonPDOutLowP8.Checked = true;
            this.radioButtonPDOutLowP8.Location = new System.Drawing.Point(130, 31);
            this.radioButtonPDOutLowP8.Name = "radioButtonPDOutLowP8";
            this.radioButtonPDOutLowP8.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutLowP8.TabIndex = 5;
            this.radioButtonPDOutLowP8.TabStop = true;
            this.radioButtonPDOutLowP8.Text = "Low";
            this.radioButtonPDOutLowP8.UseVisualStyleBackColor = true;
            this.radioButtonPDOutLowP8.CheckedChanged += new System.EventHandler(this.radioButtonPDOutLowP8_CheckedChanged);
            // 
            // radioButtonPDOutHighP8
            // 
            this.radioButtonPDOutHighP8.Location = new System.Drawing.Point(200, 31);
            this.radioButtonPDOutHighP8.Name = "radioButtonPDOutHighP8";
            this.radioButtonPDOutHighP8.Size = new System.Drawing.Size(60, 17);
            this.radioButtonPDOutHighP8.TabIndex = 6;
            this.radioButtonPDOutHighP8.TabStop = true;
            this.radioButtonPDOutHighP8.Text = "High";
            this.radioButtonPDOutHighP8.UseVisualStyleBackColor = true;
            // 
            // panelLTParamsP8
            // 
            this.panelLTParamsP8.Controls.Add(this.label310);
            this.panelLTParamsP8.Controls.Add(this.labelLTOStateP8);
            this.panelLTParamsP8.Controls.Add(this.label311);
            this.panelLTParamsP8.Controls.Add(this.labelLTPSP8);
            this.panelLTParamsP8.Controls.Add(this.label312);
            this.panelLTParamsP8.Controls.Add(this.labelLTCTP8);
            this.panelLTParamsP8.Controls.Add(this.labelLTBP8);
            this.panelLTParamsP8.Controls.Add(this.labelLTECP8);
            this.panelLTParamsP8.Controls.Add(this.buttonLTTurnONP8);
            this.panelLTParamsP8.Controls.Add(this.buttonLTTurnOFFP8);
            this.panelLTParamsP8.Location = new System.Drawing.Point(0, 0);
            this.panelLTParamsP8.Name = "panelLTParamsP8";
            this.panelLTParamsP8.Size = new System.Drawing.Size(600, 100);
            // 
            // label310
            // 
            this.label310.AutoSize = true;
            this.label310.Location = new System.Drawing.Point(3, 6);
            this.label310.Name = "label310";
            this.label310.TabIndex = 0;
            this.label310.Text = "Operate state:";
            // 
            // labelLTOStateP8
            // 
            this.labelLTOStateP8.AutoSize = true;
            this.labelLTOStateP8.Location = new System.Drawing.Point(100, 6);
            this.labelLTOStateP8.Name = "labelLTOStateP8";
            this.labelLTOStateP8.TabIndex = 1;
            this.labelLTOStateP8.Text = "-";
            // 
            // label311
            // 
            this.label311.AutoSize = true;
            this.label311.Location = new System.Drawing.Point(3, 28);
            this.label311.Name = "label311";
            this.label311.TabIndex = 2;
            this.label311.Text = "Plug status:";
            // 
            // labelLTPSP8
            // 
            this.labelLTPSP8.AutoSize = true;
            this.labelLTPSP8.Location = new System.Drawing.Point(100, 28);
            this.labelLTPSP8.Name = "labelLTPSP8";
            this.labelLTPSP8.TabIndex = 3;
            this.labelLTPSP8.Text = "-";
            // 
            // label312
            // 
            this.label312.AutoSize = true;
            this.label312.Location = new System.Drawing.Point(3, 50);
            this.label312.Name = "label312";
            this.label312.TabIndex = 4;
            this.label312.Text = "Cycle time:";
            // 
            // labelLTCTP8
            // 
            this.labelLTCTP8.AutoSize = true;
            this.labelLTCTP8.Location = new System.Drawing.Point(100, 50);
            this.labelLTCTP8.Name = "labelLTCTP8";
            this.labelLTCTP8.TabIndex = 5;
            this.labelLTCTP8.Text = "-";
            // 
            // labelLTBP8
            // 
            this.labelLTBP8.AutoSize = true;
            this.labelLTBP8.Location = new System.Drawing.Point(260, 6);
            this.labelLTBP8.Name = "labelLTBP8";
            this.labelLTBP8.TabIndex = 6;
            this.labelLTBP8.Text = "Bulb: -";
            // 
            // labelLTECP8
            // 
            this.labelLTECP8.AutoSize = true;
            this.labelLTECP8.Location = new System.Drawing.Point(260, 28);
            this.labelLTECP8.Name = "labelLTECP8";
            this.labelLTECP8.TabIndex = 7;
            this.labelLTECP8.Text = "Encoder error: -";
            // 
            // buttonLTTurnONP8
            // 
            this.buttonLTTurnONP8.Enabled = false;
            this.buttonLTTurnONP8.Location = new System.Drawing.Point(400, 3);
            this.buttonLTTurnONP8.Name = "buttonLTTurnONP8";
            this.buttonLTTurnONP8.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnONP8.TabIndex = 8;
            this.buttonLTTurnONP8.Text = "Bulb ON";
            this.buttonLTTurnONP8.UseVisualStyleBackColor = true;
            this.buttonLTTurnONP8.Click += new System.EventHandler(this.buttonLTTurnONP8_Click);
            // 
            // buttonLTTurnOFFP8
            // 
            this.buttonLTTurnOFFP8.Enabled = false;
            this.buttonLTTurnOFFP8.Location = new System.Drawing.Point(400, 32);
            this.buttonLTTurnOFFP8.Name = "buttonLTTurnOFFP8";
            this.buttonLTTurnOFFP8.Size = new System.Drawing.Size(75, 23);
            this.buttonLTTurnOFFP8.TabIndex = 9;
            this.buttonLTTurnOFFP8.Text = "Bulb OFF";
            this.buttonLTTurnOFFP8.UseVisualStyleBackColor = true;
            this.buttonLTTurnOFFP8.Click += new System.EventHandler(this.buttonLTTurnOFFP8_Click);
            // 
            // eventTimeP8
            // 
            this.eventTimeP8.HeaderText = "Time";
            this.eventTimeP8.Name = "eventTimeP8";
            this.eventTimeP8.Width = 70;
            // 
            // eventCodeP8
            // 
            this.eventCodeP8.HeaderText = "Code";
            this.eventCodeP8.Name = "eventCodeP8";
            this.eventCodeP8.Width = 60;
            // 
            // eventTypeP8
            // 
            this.eventTypeP8.HeaderText = "Type";
            this.eventTypeP8.Name = "eventTypeP8";
            this.eventTypeP8.Width = 90;
            // 
            // eventModeP8
            // 
            this.eventModeP8.HeaderText = "Mode";
            this.eventModeP8.Name = "eventModeP8";
            this.eventModeP8.Width = 120;
            // 
            // eventSourceP8
            // 
            this.eventSourceP8.HeaderText = "Source";
            this.eventSourceP8.Name = "eventSourceP8";
            this.eventSourceP8.Width = 120;
            // 
            // eventInstanceP8
            // 
            this.eventInstanceP8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.eventInstanceP8.HeaderText = "Instance";
            this.eventInstanceP8.Name = "eventInstanceP8";
            // 
            // dataGridViewEventsP8
            // 
            this.dataGridViewEventsP8.AllowUserToAddRows = false;
            this.dataGridViewEventsP8.AllowUserToDeleteRows = false;
            this.dataGridViewEventsP8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEventsP8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventTimeP8,
            this.eventCodeP8,
            this.eventTypeP8,
            this.eventModeP8,
            this.eventSourceP8,
            this.eventInstanceP8});
            this.dataGridViewEventsP8.ContextMenuStrip = this.contextMenuStripEvents;
            this.dataGridViewEventsP8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEventsP8.Name = "dataGridViewEventsP8";
            this.dataGridViewEventsP8.ReadOnly = true;
            this.dataGridViewEventsP8.RowHeadersVisible = false;
            this.dataGridViewEventsP8.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pictureBoxLTDemo);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IO-Link Control Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP8)).EndInit();
            this.panelLTParamsP8.ResumeLayout(false);
            this.panelLTParamsP8.PerformLayout();
            this.panelPDOutP8.ResumeLayout(false);
            this.panelPDOutP8.PerformLayout();
            this.panelPDIN8.ResumeLayout(false);
            this.panelPDIN8.PerformLayout();
            this.tableLayoutPanel152.ResumeLayout(false);
            this.tableLayoutPanel152.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP8)).EndInit();
            this.flowLayoutPanelPDP8.ResumeLayout(false);
            this.flowLayoutPanelPDP8.PerformLayout();
            this.tableLayoutPanel151.ResumeLayout(false);
            this.tableLayoutPanel151.PerformLayout();
            this.groupBoxProcessDataP8.ResumeLayout(false);
            this.groupBoxProcessDataP8.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP8)).EndInit();
            this.tableLayoutPanelParamsP8.ResumeLayout(false);
            this.tableLayoutPanelParamsP8.PerformLayout();
            this.groupBoxEventsP8.ResumeLayout(false);
            this.groupBoxEventsP8.PerformLayout();
            this.panelPDP8.ResumeLayout(false);
            this.panelPDP8.PerformLayout();
            this.groupBoxParametersP8.ResumeLayout(false);
            this.groupBoxParametersP8.PerformLayout();
            this.tableLayoutPanelViewP8.ResumeLayout(false);
            this.tableLayoutPanelViewP8.PerformLayout();
            this.tableLayoutPanel150.ResumeLayout(false);
            this.tableLayoutPanel150.PerformLayout();
            this.panel108.ResumeLayout(false);
            this.panel108.PerformLayout();
            this.tableLayoutPanelDCP8.ResumeLayout(false);
            this.tableLayoutPanelDCP8.PerformLayout();
            this.tableLayoutPanel149.ResumeLayout(false);
            this.tableLayoutPanel149.PerformLayout();
            this.tableLayoutPanel148.ResumeLayout(false);
            this.tableLayoutPanel148.PerformLayout();
            this.tableLayoutPanel147.ResumeLayout(false);
            this.tableLayoutPanel147.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort8)).EndInit();
            this.groupBoxConnectedDeviceStateP8.ResumeLayout(false);
            this.groupBoxConnectedDeviceStateP8.PerformLayout();
            this.groupBoxDeviceConfigurationP8.ResumeLayout(false);
            this.groupBoxDeviceConfigurationP8.PerformLayout();
            this.groupBoxDeviceParametersP8.ResumeLayout(false);
            this.groupBoxDeviceParametersP8.PerformLayout();
            this.tableLayoutPanel146.ResumeLayout(false);
            this.tableLayoutPanel146.PerformLayout();
            this.tableLayoutPanelPortP8.ResumeLayout(false);
            this.tableLayoutPanelPortP8.PerformLayout();
            this.tabPageP8.ResumeLayout(false);
            this.tabPageP8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP7)).EndInit();
            this.panelLTParamsP7.ResumeLayout(false);
            this.panelLTParamsP7.PerformLayout();
            this.panelPDOutP7.ResumeLayout(false);
            this.panelPDOutP7.PerformLayout();
            this.panelPDIN7.ResumeLayout(false);
            this.panelPDIN7.PerformLayout();
            this.tableLayoutPanel145.ResumeLayout(false);
            this.tableLayoutPanel145.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP7)).EndInit();
            this.flowLayoutPanelPDP7.ResumeLayout(false);
            this.flowLayoutPanelPDP7.PerformLayout();
            this.tableLayoutPanel144.ResumeLayout(false);
            this.tableLayoutPanel144.PerformLayout();
            this.groupBoxProcessDataP7.ResumeLayout(false);
            this.groupBoxProcessDataP7.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP7)).EndInit();
            this.tableLayoutPanelParamsP7.ResumeLayout(false);
            this.tableLayoutPanelParamsP7.PerformLayout();
            this.groupBoxEventsP7.ResumeLayout(false);
            this.groupBoxEventsP7.PerformLayout();
            this.panelPDP7.ResumeLayout(false);
            this.panelPDP7.PerformLayout();
            this.groupBoxParametersP7.ResumeLayout(false);
            this.groupBoxParametersP7.PerformLayout();
            this.tableLayoutPanelViewP7.ResumeLayout(false);
            this.tableLayoutPanelViewP7.PerformLayout();
            this.tableLayoutPanel143.ResumeLayout(false);
            this.tableLayoutPanel143.PerformLayout();
            this.panel107.ResumeLayout(false);
            this.panel107.PerformLayout();
            this.tableLayoutPanelDCP7.ResumeLayout(false);
            this.tableLayoutPanelDCP7.PerformLayout();
            this.tableLayoutPanel142.ResumeLayout(false);
            this.tableLayoutPanel142.PerformLayout();
            this.tableLayoutPanel141.ResumeLayout(false);
            this.tableLayoutPanel141.PerformLayout();
            this.tableLayoutPanel140.ResumeLayout(false);
            this.tableLayoutPanel140.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort7)).EndInit();
            this.groupBoxConnectedDeviceStateP7.ResumeLayout(false);
            this.groupBoxConnectedDeviceStateP7.PerformLayout();
            this.groupBoxDeviceConfigurationP7.ResumeLayout(false);
            this.groupBoxDeviceConfigurationP7.PerformLayout();
            this.groupBoxDeviceParametersP7.ResumeLayout(false);
            this.groupBoxDeviceParametersP7.PerformLayout();
            this.tableLayoutPanel139.ResumeLayout(false);
            this.tableLayoutPanel139.PerformLayout();
            this.tableLayoutPanelPortP7.ResumeLayout(false);
            this.tableLayoutPanelPortP7.PerformLayout();
            this.tabPageP7.ResumeLayout(false);
            this.tabPageP7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP6)).EndInit();
            this.panelLTParamsP6.ResumeLayout(false);
            this.panelLTParamsP6.PerformLayout();
            this.panelPDOutP6.ResumeLayout(false);
            this.panelPDOutP6.PerformLayout();
            this.panelPDIN6.ResumeLayout(false);
            this.panelPDIN6.PerformLayout();
            this.tableLayoutPanel138.ResumeLayout(false);
            this.tableLayoutPanel138.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP6)).EndInit();
            this.flowLayoutPanelPDP6.ResumeLayout(false);
            this.flowLayoutPanelPDP6.PerformLayout();
            this.tableLayoutPanel137.ResumeLayout(false);
            this.tableLayoutPanel137.PerformLayout();
            this.groupBoxProcessDataP6.ResumeLayout(false);
            this.groupBoxProcessDataP6.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP6)).EndInit();
            this.tableLayoutPanelParamsP6.ResumeLayout(false);
            this.tableLayoutPanelParamsP6.PerformLayout();
            this.groupBoxEventsP6.ResumeLayout(false);
            this.groupBoxEventsP6.PerformLayout();
            this.panelPDP6.ResumeLayout(false);
            this.panelPDP6.PerformLayout();
            this.groupBoxParametersP6.ResumeLayout(false);
            this.groupBoxParametersP6.PerformLayout();
            this.tableLayoutPanelViewP6.ResumeLayout(false);
            this.tableLayoutPanelViewP6.PerformLayout();
            this.tableLayoutPanel136.ResumeLayout(false);
            this.tableLayoutPanel136.PerformLayout();
            this.panel106.ResumeLayout(false);
            this.panel106.PerformLayout();
            this.tableLayoutPanelDCP6.ResumeLayout(false);
            this.tableLayoutPanelDCP6.PerformLayout();
            this.tableLayoutPanel135.ResumeLayout(false);
            this.tableLayoutPanel135.PerformLayout();
            this.tableLayoutPanel134.ResumeLayout(false);
            this.tableLayoutPanel134.PerformLayout();
            this.tableLayoutPanel133.ResumeLayout(false);
            this.tableLayoutPanel133.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort6)).EndInit();
            this.groupBoxConnectedDeviceStateP6.ResumeLayout(false);
            this.groupBoxConnectedDeviceStateP6.PerformLayout();
            this.groupBoxDeviceConfigurationP6.ResumeLayout(false);
            this.groupBoxDeviceConfigurationP6.PerformLayout();
            this.groupBoxDeviceParametersP6.ResumeLayout(false);
            this.groupBoxDeviceParametersP6.PerformLayout();
            this.tableLayoutPanel132.ResumeLayout(false);
            this.tableLayoutPanel132.PerformLayout();
            this.tableLayoutPanelPortP6.ResumeLayout(false);
            this.tableLayoutPanelPortP6.PerformLayout();
            this.tabPageP6.ResumeLayout(false);
            this.tabPageP6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP5)).EndInit();
            this.panelLTParamsP5.ResumeLayout(false);
            this.panelLTParamsP5.PerformLayout();
            this.panelPDOutP5.ResumeLayout(false);
            this.panelPDOutP5.PerformLayout();
            this.panelPDIN5.ResumeLayout(false);
            this.panelPDIN5.PerformLayout();
            this.tableLayoutPanel131.ResumeLayout(false);
            this.tableLayoutPanel131.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP5)).EndInit();
            this.flowLayoutPanelPDP5.ResumeLayout(false);
            this.flowLayoutPanelPDP5.PerformLayout();
            this.tableLayoutPanel130.ResumeLayout(false);
            this.tableLayoutPanel130.PerformLayout();
            this.groupBoxProcessDataP5.ResumeLayout(false);
            this.groupBoxProcessDataP5.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP5)).EndInit();
            this.tableLayoutPanelParamsP5.ResumeLayout(false);
            this.tableLayoutPanelParamsP5.PerformLayout();
            this.groupBoxEventsP5.ResumeLayout(false);
            this.groupBoxEventsP5.PerformLayout();
            this.panelPDP5.ResumeLayout(false);
            this.panelPDP5.PerformLayout();
            this.groupBoxParametersP5.ResumeLayout(false);
            this.groupBoxParametersP5.PerformLayout();
            this.tableLayoutPanelViewP5.ResumeLayout(false);
            this.tableLayoutPanelViewP5.PerformLayout();
            this.tableLayoutPanel129.ResumeLayout(false);
            this.tableLayoutPanel129.PerformLayout();
            this.panel105.ResumeLayout(false);
            this.panel105.PerformLayout();
            this.tableLayoutPanelDCP5.ResumeLayout(false);
            this.tableLayoutPanelDCP5.PerformLayout();
            this.tableLayoutPanel128.ResumeLayout(false);
            this.tableLayoutPanel128.PerformLayout();
            this.tableLayoutPanel127.ResumeLayout(false);
            this.tableLayoutPanel127.PerformLayout();
            this.tableLayoutPanel126.ResumeLayout(false);
            this.tableLayoutPanel126.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort5)).EndInit();
            this.groupBoxConnectedDeviceStateP5.ResumeLayout(false);
            this.groupBoxConnectedDeviceStateP5.PerformLayout();
            this.groupBoxDeviceConfigurationP5.ResumeLayout(false);
            this.groupBoxDeviceConfigurationP5.PerformLayout();
            this.groupBoxDeviceParametersP5.ResumeLayout(false);
            this.groupBoxDeviceParametersP5.PerformLayout();
            this.tableLayoutPanel125.ResumeLayout(false);
            this.tableLayoutPanel125.PerformLayout();
            this.tableLayoutPanelPortP5.ResumeLayout(false);
            this.tableLayoutPanelPortP5.PerformLayout();
            this.tabPageP5.ResumeLayout(false);
            this.tabPageP5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP4)).EndInit();
            this.panelLTParamsP4.ResumeLayout(false);
            this.panelLTParamsP4.PerformLayout();
            this.panelPDOutP4.ResumeLayout(false);
            this.panelPDOutP4.PerformLayout();
            this.panelPDIN4.ResumeLayout(false);
            this.panelPDIN4.PerformLayout();
            this.tableLayoutPanel124.ResumeLayout(false);
            this.tableLayoutPanel124.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP4)).EndInit();
            this.flowLayoutPanelPDP4.ResumeLayout(false);
            this.flowLayoutPanelPDP4.PerformLayout();
            this.tableLayoutPanel123.ResumeLayout(false);
            this.tableLayoutPanel123.PerformLayout();
            this.groupBoxProcessDataP4.ResumeLayout(false);
            this.groupBoxProcessDataP4.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP4)).EndInit();
            this.tableLayoutPanelParamsP4.ResumeLayout(false);
            this.tableLayoutPanelParamsP4.PerformLayout();
            this.groupBoxEventsP4.ResumeLayout(false);
            this.groupBoxEventsP4.PerformLayout();
            this.panelPDP4.ResumeLayout(false);
            this.panelPDP4.PerformLayout();
            this.groupBoxParametersP4.ResumeLayout(false);
            this.groupBoxParametersP4.PerformLayout();
            this.tableLayoutPanelViewP4.ResumeLayout(false);
            this.tableLayoutPanelViewP4.PerformLayout();
            this.tableLayoutPanel122.ResumeLayout(false);
            this.tableLayoutPanel122.PerformLayout();
            this.panel104.ResumeLayout(false);
            this.panel104.PerformLayout();
            this.tableLayoutPanelDCP4.ResumeLayout(false);
            this.tableLayoutPanelDCP4.PerformLayout();
            this.tableLayoutPanel121.ResumeLayout(false);
            this.tableLayoutPanel121.PerformLayout();
            this.tableLayoutPanel120.ResumeLayout(false);
            this.tableLayoutPanel120.PerformLayout();
            this.tableLayoutPanel119.ResumeLayout(false);
            this.tableLayoutPanel119.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort4)).EndInit();
            this.groupBoxConnectedDeviceStateP4.ResumeLayout(false);
            this.groupBoxConnectedDeviceStateP4.PerformLayout();
            this.groupBoxDeviceConfigurationP4.ResumeLayout(false);
            this.groupBoxDeviceConfigurationP4.PerformLayout();
            this.groupBoxDeviceParametersP4.ResumeLayout(false);
            this.groupBoxDeviceParametersP4.PerformLayout();
            this.tableLayoutPanel118.ResumeLayout(false);
            this.tableLayoutPanel118.PerformLayout();
            this.tableLayoutPanelPortP4.ResumeLayout(false);
            this.tableLayoutPanelPortP4.PerformLayout();
            this.tabPageP4.ResumeLayout(false);
            this.tabPageP4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP3)).EndInit();
            this.panelLTParamsP3.ResumeLayout(false);
            this.panelLTParamsP3.PerformLayout();
            this.panelPDOutP3.ResumeLayout(false);
            this.panelPDOutP3.PerformLayout();
            this.panelPDIN3.ResumeLayout(false);
            this.panelPDIN3.PerformLayout();
            this.tableLayoutPanel117.ResumeLayout(false);
            this.tableLayoutPanel117.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP3)).EndInit();
            this.flowLayoutPanelPDP3.ResumeLayout(false);
            this.flowLayoutPanelPDP3.PerformLayout();
            this.tableLayoutPanel116.ResumeLayout(false);
            this.tableLayoutPanel116.PerformLayout();
            this.groupBoxProcessDataP3.ResumeLayout(false);
            this.groupBoxProcessDataP3.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP3)).EndInit();
            this.tableLayoutPanelParamsP3.ResumeLayout(false);
            this.tableLayoutPanelParamsP3.PerformLayout();
            this.groupBoxEventsP3.ResumeLayout(false);
            this.groupBoxEventsP3.PerformLayout();
            this.panelPDP3.ResumeLayout(false);
            this.panelPDP3.PerformLayout();
            this.groupBoxParametersP3.ResumeLayout(false);
            this.groupBoxParametersP3.PerformLayout();
            this.tableLayoutPanelViewP3.ResumeLayout(false);
            this.tableLayoutPanelViewP3.PerformLayout();
            this.tableLayoutPanel115.ResumeLayout(false);
            this.tableLayoutPanel115.PerformLayout();
            this.panel103.ResumeLayout(false);
            this.panel103.PerformLayout();
            this.tableLayoutPanelDCP3.ResumeLayout(false);
            this.tableLayoutPanelDCP3.PerformLayout();
            this.tableLayoutPanel114.ResumeLayout(false);
            this.tableLayoutPanel114.PerformLayout();
            this.tableLayoutPanel113.ResumeLayout(false);
            this.tableLayoutPanel113.PerformLayout();
            this.tableLayoutPanel112.ResumeLayout(false);
            this.tableLayoutPanel112.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort3)).EndInit();
            this.groupBoxConnectedDeviceStateP3.ResumeLayout(false);
            this.groupBoxConnectedDeviceStateP3.PerformLayout();
            this.groupBoxDeviceConfigurationP3.ResumeLayout(false);
            this.groupBoxDeviceConfigurationP3.PerformLayout();
            this.groupBoxDeviceParametersP3.ResumeLayout(false);
            this.groupBoxDeviceParametersP3.PerformLayout();
            this.tableLayoutPanel111.ResumeLayout(false);
            this.tableLayoutPanel111.PerformLayout();
            this.tableLayoutPanelPortP3.ResumeLayout(false);
            this.tableLayoutPanelPortP3.PerformLayout();
            this.tabPageP3.ResumeLayout(false);
            this.tabPageP3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP2)).EndInit();
            this.panelLTParamsP2.ResumeLayout(false);
            this.panelLTParamsP2.PerformLayout();
            this.panelPDOutP2.ResumeLayout(false);
            this.panelPDOutP2.PerformLayout();
            this.panelPDIN2.ResumeLayout(false);
            this.panelPDIN2.PerformLayout();
            this.tableLayoutPanel110.ResumeLayout(false);
            this.tableLayoutPanel110.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP2)).EndInit();
            this.flowLayoutPanelPDP2.ResumeLayout(false);
            this.flowLayoutPanelPDP2.PerformLayout();
            this.tableLayoutPanel109.ResumeLayout(false);
            this.tableLayoutPanel109.PerformLayout();
            this.groupBoxProcessDataP2.ResumeLayout(false);
            this.groupBoxProcessDataP2.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP2)).EndInit();
            this.tableLayoutPanelParamsP2.ResumeLayout(false);
            this.tableLayoutPanelParamsP2.PerformLayout();
            this.groupBoxEventsP2.ResumeLayout(false);
            this.groupBoxEventsP2.PerformLayout();
            this.panelPDP2.ResumeLayout(false);
            this.panelPDP2.PerformLayout();
            this.groupBoxParametersP2.ResumeLayout(false);
            this.groupBoxParametersP2.PerformLayout();
            this.tableLayoutPanelViewP2.ResumeLayout(false);
            this.tableLayoutPanelViewP2.PerformLayout();
            this.tableLayoutPanel108.ResumeLayout(false);
            this.tableLayoutPanel108.PerformLayout();
            this.panel102.ResumeLayout(false);
            this.panel102.PerformLayout();
            this.tableLayoutPanelDCP2.ResumeLayout(false);
            this.tableLayoutPanelDCP2.PerformLayout();
            this.tableLayoutPanel107.ResumeLayout(false);
            this.tableLayoutPanel107.PerformLayout();
            this.tableLayoutPanel106.ResumeLayout(false);
            this.tableLayoutPanel106.PerformLayout();
            this.tableLayoutPanel105.ResumeLayout(false);
            this.tableLayoutPanel105.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort2)).EndInit();
            this.groupBoxConnectedDeviceStateP2.ResumeLayout(false);
            this.groupBoxConnectedDeviceStateP2.PerformLayout();
            this.groupBoxDeviceConfigurationP2.ResumeLayout(false);
            this.groupBoxDeviceConfigurationP2.PerformLayout();
            this.groupBoxDeviceParametersP2.ResumeLayout(false);
            this.groupBoxDeviceParametersP2.PerformLayout();
            this.tableLayoutPanel104.ResumeLayout(false);
            this.tableLayoutPanel104.PerformLayout();
            this.tableLayoutPanelPortP2.ResumeLayout(false);
            this.tableLayoutPanelPortP2.PerformLayout();
            this.tabPageP2.ResumeLayout(false);
            this.tabPageP2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEventsP1)).EndInit();
            this.panelLTParamsP1.ResumeLayout(false);
            this.panelLTParamsP1.PerformLayout();
            this.panelPDOutP1.ResumeLayout(false);
            this.panelPDOutP1.PerformLayout();
            this.panelPDIN1.ResumeLayout(false);
            this.panelPDIN1.PerformLayout();
            this.tableLayoutPanel103.ResumeLayout(false);
            this.tableLayoutPanel103.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPDInP1)).EndInit();
            this.flowLayoutPanelPDP1.ResumeLayout(false);
            this.flowLayoutPanelPDP1.PerformLayout();
            this.tableLayoutPanel102.ResumeLayout(false);
            this.tableLayoutPanel102.PerformLayout();
            this.groupBoxProcessDataP1.ResumeLayout(false);
            this.groupBoxProcessDataP1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParametersP1)).EndInit();
            this.tableLayoutPanelParamsP1.ResumeLayout(false);
            this.tableLayoutPanelParamsP1.PerformLayout();
            this.groupBoxEventsP1.ResumeLayout(false);
            this.groupBoxEventsP1.PerformLayout();
            this.panelPDP1.ResumeLayout(false);
            this.panelPDP1.PerformLayout();
            this.groupBoxParametersP1.ResumeLayout(false);
            this.groupBoxParametersP1.PerformLayout();
            this.tableLayoutPanelViewP1.ResumeLayout(false);
            this.tableLayoutPanelViewP1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel101.ResumeLayout(false);
            this.panel101.PerformLayout();
            this.tableLayoutPanelDCP1.ResumeLayout(false);
            this.tableLayoutPanelDCP1.PerformLayout();
            this.tableLayoutPanel101.ResumeLayout(false);
            this.tableLayoutPanel101.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort1)).EndInit();
            this.groupBoxConnectedDeviceStateP1.ResumeLayout(false);
            this.groupBoxConnectedDeviceStateP1.PerformLayout();
            this.groupBoxDeviceConfigurationP1.ResumeLayout(false);
            this.groupBoxDeviceConfigurationP1.PerformLayout();
            this.groupBoxDeviceParametersP1.ResumeLayout(false);
            this.groupBoxDeviceParametersP1.PerformLayout();
            this.tableLayoutPanel40.ResumeLayout(false);
            this.tableLayoutPanel40.PerformLayout();
            this.tableLayoutPanelPortP1.ResumeLayout(false);
            this.tableLayoutPanelPortP1.PerformLayout();
            this.tabPageP1.ResumeLayout(false);
            this.tabPageP1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLTDemo)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.contextMenuStripEvents.ResumeLayout(false);
            this.contextMenuStripTopolgy.ResumeLayout(false);
            this.tableLayoutMainHolder.ResumeLayout(false);
            this.tableLayoutMainHolder.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMainHolder;
        private System.Windows.Forms.TreeView treeViewTopology;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTopolgy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripEvents;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.PictureBox pictureBoxLTDemo;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portMasterToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem portMasterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem portMasterToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem maxim4PortMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMasterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeMasterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem setNetworkAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkPHYEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpgradeChangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseKeyManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem masterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeDeviceFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showTopologyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lT8PortMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem solvoTra1PMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sT4PortMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.ToolStripButton toolStripButtonConnect;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisconnect;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectDevice;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMasterStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMasterInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMasterPHYEvent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxCommPort;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.TextBox textBoxIPPort;
        private System.Windows.Forms.ComboBox comboBoxAardvarkPort;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.TabPage tabPageP1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPortP1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel40;
        private System.Windows.Forms.GroupBox groupBoxDeviceParametersP1;
        private System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP1;
        private System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP1;
        private System.Windows.Forms.PictureBox pictureBoxDevicePort1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label labelDPDeviceP1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label labelDPIOLRevP1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label labelDPRevP1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label labelDPMinCTP1;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label labelDPSIOP1;
        private System.Windows.Forms.Label labelDPSPDUP1;
        private System.Windows.Forms.Label labelDPDSP1;
        private System.Windows.Forms.Button buttonSelectDeviceP1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel101;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDCP1;
        private System.Windows.Forms.ComboBox comboBoxDCOpmodeP1;
        private System.Windows.Forms.ComboBox comboBoxDCPortCycleP1;
        private System.Windows.Forms.ComboBox comboBoxDCInspectionLevelP1;
        private System.Windows.Forms.ComboBox comboBoxDCDSActStateP1;
        private System.Windows.Forms.ComboBox comboBoxDCDSDownloadEnP1;
        private System.Windows.Forms.ComboBox comboBoxDCDSUploadEnP1;
        private System.Windows.Forms.TextBox textBoxDCCycleTimeP1;
        private System.Windows.Forms.Label lblOPMP1;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblCTP1;
        private System.Windows.Forms.Panel panel101;
        private System.Windows.Forms.Button buttonChangeStateP1OFF;
        private System.Windows.Forms.Button buttonChangeStateP1ON;
        private System.Windows.Forms.Button buttonChangeStateP1Inactive;
        private System.Windows.Forms.Button buttonChangeStateP1DI;
        private System.Windows.Forms.Button buttonChangeStateP1DO;
        private System.Windows.Forms.Button buttonChangeStateP1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelP1State;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelDSVIDP1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelDSDIDP1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labelDSPIDP1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label labelDSSNP1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelDSVNP1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labelDSPNP1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labelDSCTP1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label labelDSOP1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelDSFP1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelViewP1;
        private System.Windows.Forms.GroupBox groupBoxParametersP1;
        private System.Windows.Forms.Panel panelPDP1;
        private System.Windows.Forms.GroupBox groupBoxEventsP1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamsP1;
        private System.Windows.Forms.TreeView treeViewParametersP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn subindexP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightsP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueP1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button buttonParameterReadP1;
        private System.Windows.Forms.Button buttonParameterWriteP1;
        private System.Windows.Forms.Button buttonDSUploadP1;
        private System.Windows.Forms.CheckBox checkBoxParameterCustomP1;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox textBoxParameterCustomIndexP1;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox textBoxParameterCustomSubIndexP1;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox textBoxParameterCustomDataP1;
        private System.Windows.Forms.RichTextBox richTextBoxParametersStatusP1;
        private System.Windows.Forms.GroupBox groupBoxProcessDataP1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel102;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPDP1;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.ComboBox comboBoxPDCollectionP1;
        private System.Windows.Forms.Button buttonPlotPDP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdNameP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdValueP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdUnitP1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel103;
        private System.Windows.Forms.Panel panelPDIN1;
        private System.Windows.Forms.Label labelProcessDataInP1;
        private System.Windows.Forms.Label labelProcessDataInP1Name1;
        private System.Windows.Forms.Label labelProcessDataInP1Value1;
        private System.Windows.Forms.Label labelProcessDataInP1Name2;
        private System.Windows.Forms.Label labelProcessDataInP1Value2;
        private System.Windows.Forms.Label labelProcessDataInP1Name3;
        private System.Windows.Forms.Label labelProcessDataInP1Value3;
        private System.Windows.Forms.Label labelProcessDataInP1Name4;
        private System.Windows.Forms.Label labelProcessDataInP1Value4;
        private System.Windows.Forms.Label labelProcessDataInP1Name5;
        private System.Windows.Forms.Label labelProcessDataInP1Value5;
        private System.Windows.Forms.Label labelProcessDataInP1Name6;
        private System.Windows.Forms.Label labelProcessDataInP1Value6;
        private System.Windows.Forms.Label labelProcessDataInP1Name7;
        private System.Windows.Forms.Label labelProcessDataInP1Value7;
        private System.Windows.Forms.Label labelProcessDataInP1Name8;
        private System.Windows.Forms.Label labelProcessDataInP1Value8;
        private System.Windows.Forms.Panel panelPDOutP1;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Panel panelLTParamsP1;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label labelLTOStateP1;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label labelLTPSP1;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label labelLTCTP1;
        private System.Windows.Forms.Button buttonLTTurnONP1;
        private System.Windows.Forms.Button buttonLTTurnOFFP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTimeP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventCodeP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTypeP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventModeP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventSourceP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventInstanceP1;
        private System.Windows.Forms.DataGridView dataGridViewEventsP1;
        private System.Windows.Forms.TabPage tabPageP2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPortP2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel104;
        private System.Windows.Forms.GroupBox groupBoxDeviceParametersP2;
        private System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP2;
        private System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP2;
        private System.Windows.Forms.PictureBox pictureBoxDevicePort2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel105;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel106;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label labelDPDeviceP2;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label labelDPIOLRevP2;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label labelDPRevP2;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label labelDPMinCTP2;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label labelDPSIOP2;
        private System.Windows.Forms.Label labelDPSPDUP2;
        private System.Windows.Forms.Label labelDPDSP2;
        private System.Windows.Forms.Button buttonSelectDeviceP2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel107;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDCP2;
        private System.Windows.Forms.ComboBox comboBoxDCOpmodeP2;
        private System.Windows.Forms.ComboBox comboBoxDCPortCycleP2;
        private System.Windows.Forms.ComboBox comboBoxDCInspectionLevelP2;
        private System.Windows.Forms.ComboBox comboBoxDCDSActStateP2;
        private System.Windows.Forms.ComboBox comboBoxDCDSDownloadEnP2;
        private System.Windows.Forms.ComboBox comboBoxDCDSUploadEnP2;
        private System.Windows.Forms.TextBox textBoxDCCycleTimeP2;
        private System.Windows.Forms.Label lblOPMP2;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label lblCTP2;
        private System.Windows.Forms.Panel panel102;
        private System.Windows.Forms.Button buttonChangeStateP2OFF;
        private System.Windows.Forms.Button buttonChangeStateP2ON;
        private System.Windows.Forms.Button buttonChangeStateP2Inactive;
        private System.Windows.Forms.Button buttonChangeStateP2DI;
        private System.Windows.Forms.Button buttonChangeStateP2DO;
        private System.Windows.Forms.Button buttonChangeStateP2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel108;
        private System.Windows.Forms.Label labelP2State;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label labelDSVIDP2;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label labelDSDIDP2;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label labelDSPIDP2;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label labelDSSNP2;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label labelDSVNP2;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label labelDSPNP2;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label labelDSCTP2;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label labelDSOP2;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label labelDSFP2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelViewP2;
        private System.Windows.Forms.GroupBox groupBoxParametersP2;
        private System.Windows.Forms.Panel panelPDP2;
        private System.Windows.Forms.GroupBox groupBoxEventsP2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamsP2;
        private System.Windows.Forms.TreeView treeViewParametersP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn subindexP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightsP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueP2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button buttonParameterReadP2;
        private System.Windows.Forms.Button buttonParameterWriteP2;
        private System.Windows.Forms.Button buttonDSUploadP2;
        private System.Windows.Forms.CheckBox checkBoxParameterCustomP2;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.TextBox textBoxParameterCustomIndexP2;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.TextBox textBoxParameterCustomSubIndexP2;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox textBoxParameterCustomDataP2;
        private System.Windows.Forms.RichTextBox richTextBoxParametersStatusP2;
        private System.Windows.Forms.GroupBox groupBoxProcessDataP2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel109;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPDP2;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.ComboBox comboBoxPDCollectionP2;
        private System.Windows.Forms.Button buttonPlotPDP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdNameP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdValueP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdUnitP2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel110;
        private System.Windows.Forms.Panel panelPDIN2;
        private System.Windows.Forms.Label labelProcessDataInP2;
        private System.Windows.Forms.Label labelProcessDataInP2Name1;
        private System.Windows.Forms.Label labelProcessDataInP2Value1;
        private System.Windows.Forms.Label labelProcessDataInP2Name2;
        private System.Windows.Forms.Label labelProcessDataInP2Value2;
        private System.Windows.Forms.Label labelProcessDataInP2Name3;
        private System.Windows.Forms.Label labelProcessDataInP2Value3;
        private System.Windows.Forms.Label labelProcessDataInP2Name4;
        private System.Windows.Forms.Label labelProcessDataInP2Value4;
        private System.Windows.Forms.Label labelProcessDataInP2Name5;
        private System.Windows.Forms.Label labelProcessDataInP2Value5;
        private System.Windows.Forms.Label labelProcessDataInP2Name6;
        private System.Windows.Forms.Label labelProcessDataInP2Value6;
        private System.Windows.Forms.Label labelProcessDataInP2Name7;
        private System.Windows.Forms.Label labelProcessDataInP2Value7;
        private System.Windows.Forms.Label labelProcessDataInP2Name8;
        private System.Windows.Forms.Label labelProcessDataInP2Value8;
        private System.Windows.Forms.Panel panelPDOutP2;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Panel panelLTParamsP2;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label labelLTOStateP2;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label labelLTPSP2;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label labelLTCTP2;
        private System.Windows.Forms.Button buttonLTTurnONP2;
        private System.Windows.Forms.Button buttonLTTurnOFFP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTimeP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventCodeP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTypeP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventModeP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventSourceP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventInstanceP2;
        private System.Windows.Forms.DataGridView dataGridViewEventsP2;
        private System.Windows.Forms.TabPage tabPageP3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPortP3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel111;
        private System.Windows.Forms.GroupBox groupBoxDeviceParametersP3;
        private System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP3;
        private System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP3;
        private System.Windows.Forms.PictureBox pictureBoxDevicePort3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel112;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel113;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label labelDPDeviceP3;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label labelDPIOLRevP3;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label labelDPRevP3;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label labelDPMinCTP3;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label labelDPSIOP3;
        private System.Windows.Forms.Label labelDPSPDUP3;
        private System.Windows.Forms.Label labelDPDSP3;
        private System.Windows.Forms.Button buttonSelectDeviceP3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel114;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDCP3;
        private System.Windows.Forms.ComboBox comboBoxDCOpmodeP3;
        private System.Windows.Forms.ComboBox comboBoxDCPortCycleP3;
        private System.Windows.Forms.ComboBox comboBoxDCInspectionLevelP3;
        private System.Windows.Forms.ComboBox comboBoxDCDSActStateP3;
        private System.Windows.Forms.ComboBox comboBoxDCDSDownloadEnP3;
        private System.Windows.Forms.ComboBox comboBoxDCDSUploadEnP3;
        private System.Windows.Forms.TextBox textBoxDCCycleTimeP3;
        private System.Windows.Forms.Label lblOPMP3;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label lblCTP3;
        private System.Windows.Forms.Panel panel103;
        private System.Windows.Forms.Button buttonChangeStateP3OFF;
        private System.Windows.Forms.Button buttonChangeStateP3ON;
        private System.Windows.Forms.Button buttonChangeStateP3Inactive;
        private System.Windows.Forms.Button buttonChangeStateP3DI;
        private System.Windows.Forms.Button buttonChangeStateP3DO;
        private System.Windows.Forms.Button buttonChangeStateP3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel115;
        private System.Windows.Forms.Label labelP3State;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label labelDSVIDP3;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label labelDSDIDP3;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label labelDSPIDP3;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label labelDSSNP3;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label labelDSVNP3;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Label labelDSPNP3;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label labelDSCTP3;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label labelDSOP3;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label labelDSFP3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelViewP3;
        private System.Windows.Forms.GroupBox groupBoxParametersP3;
        private System.Windows.Forms.Panel panelPDP3;
        private System.Windows.Forms.GroupBox groupBoxEventsP3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamsP3;
        private System.Windows.Forms.TreeView treeViewParametersP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn subindexP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightsP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueP3;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button buttonParameterReadP3;
        private System.Windows.Forms.Button buttonParameterWriteP3;
        private System.Windows.Forms.Button buttonDSUploadP3;
        private System.Windows.Forms.CheckBox checkBoxParameterCustomP3;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.TextBox textBoxParameterCustomIndexP3;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.TextBox textBoxParameterCustomSubIndexP3;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox textBoxParameterCustomDataP3;
        private System.Windows.Forms.RichTextBox richTextBoxParametersStatusP3;
        private System.Windows.Forms.GroupBox groupBoxProcessDataP3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel116;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPDP3;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.ComboBox comboBoxPDCollectionP3;
        private System.Windows.Forms.Button buttonPlotPDP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdNameP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdValueP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdUnitP3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel117;
        private System.Windows.Forms.Panel panelPDIN3;
        private System.Windows.Forms.Label labelProcessDataInP3;
        private System.Windows.Forms.Label labelProcessDataInP3Name1;
        private System.Windows.Forms.Label labelProcessDataInP3Value1;
        private System.Windows.Forms.Label labelProcessDataInP3Name2;
        private System.Windows.Forms.Label labelProcessDataInP3Value2;
        private System.Windows.Forms.Label labelProcessDataInP3Name3;
        private System.Windows.Forms.Label labelProcessDataInP3Value3;
        private System.Windows.Forms.Label labelProcessDataInP3Name4;
        private System.Windows.Forms.Label labelProcessDataInP3Value4;
        private System.Windows.Forms.Label labelProcessDataInP3Name5;
        private System.Windows.Forms.Label labelProcessDataInP3Value5;
        private System.Windows.Forms.Label labelProcessDataInP3Name6;
        private System.Windows.Forms.Label labelProcessDataInP3Value6;
        private System.Windows.Forms.Label labelProcessDataInP3Name7;
        private System.Windows.Forms.Label labelProcessDataInP3Value7;
        private System.Windows.Forms.Label labelProcessDataInP3Name8;
        private System.Windows.Forms.Label labelProcessDataInP3Value8;
        private System.Windows.Forms.Panel panelPDOutP3;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.Panel panelLTParamsP3;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.Label labelLTOStateP3;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.Label labelLTPSP3;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.Label labelLTCTP3;
        private System.Windows.Forms.Button buttonLTTurnONP3;
        private System.Windows.Forms.Button buttonLTTurnOFFP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTimeP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventCodeP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTypeP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventModeP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventSourceP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventInstanceP3;
        private System.Windows.Forms.DataGridView dataGridViewEventsP3;
        private System.Windows.Forms.TabPage tabPageP4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPortP4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel118;
        private System.Windows.Forms.GroupBox groupBoxDeviceParametersP4;
        private System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP4;
        private System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP4;
        private System.Windows.Forms.PictureBox pictureBoxDevicePort4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel119;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel120;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.Label labelDPDeviceP4;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.Label labelDPIOLRevP4;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.Label labelDPRevP4;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.Label labelDPMinCTP4;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.Label labelDPSIOP4;
        private System.Windows.Forms.Label labelDPSPDUP4;
        private System.Windows.Forms.Label labelDPDSP4;
        private System.Windows.Forms.Button buttonSelectDeviceP4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel121;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDCP4;
        private System.Windows.Forms.ComboBox comboBoxDCOpmodeP4;
        private System.Windows.Forms.ComboBox comboBoxDCPortCycleP4;
        private System.Windows.Forms.ComboBox comboBoxDCInspectionLevelP4;
        private System.Windows.Forms.ComboBox comboBoxDCDSActStateP4;
        private System.Windows.Forms.ComboBox comboBoxDCDSDownloadEnP4;
        private System.Windows.Forms.ComboBox comboBoxDCDSUploadEnP4;
        private System.Windows.Forms.TextBox textBoxDCCycleTimeP4;
        private System.Windows.Forms.Label lblOPMP4;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Label lblCTP4;
        private System.Windows.Forms.Panel panel104;
        private System.Windows.Forms.Button buttonChangeStateP4OFF;
        private System.Windows.Forms.Button buttonChangeStateP4ON;
        private System.Windows.Forms.Button buttonChangeStateP4Inactive;
        private System.Windows.Forms.Button buttonChangeStateP4DI;
        private System.Windows.Forms.Button buttonChangeStateP4DO;
        private System.Windows.Forms.Button buttonChangeStateP4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel122;
        private System.Windows.Forms.Label labelP4State;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.Label labelDSVIDP4;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.Label labelDSDIDP4;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.Label labelDSPIDP4;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label labelDSSNP4;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.Label labelDSVNP4;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.Label labelDSPNP4;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.Label labelDSCTP4;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.Label labelDSOP4;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.Label labelDSFP4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelViewP4;
        private System.Windows.Forms.GroupBox groupBoxParametersP4;
        private System.Windows.Forms.Panel panelPDP4;
        private System.Windows.Forms.GroupBox groupBoxEventsP4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamsP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn subindexP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightsP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueP4;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button buttonParameterReadP4;
        private System.Windows.Forms.Button buttonParameterWriteP4;
        private System.Windows.Forms.Button buttonDSUploadP4;
        private System.Windows.Forms.CheckBox checkBoxParameterCustomP4;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.TextBox textBoxParameterCustomIndexP4;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.TextBox textBoxParameterCustomSubIndexP4;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.TextBox textBoxParameterCustomDataP4;
        private System.Windows.Forms.RichTextBox richTextBoxParametersStatusP4;
        private System.Windows.Forms.GroupBox groupBoxProcessDataP4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel123;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPDP4;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.ComboBox comboBoxPDCollectionP4;
        private System.Windows.Forms.Button buttonPlotPDP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdNameP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdValueP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdUnitP4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel124;
        private System.Windows.Forms.Panel panelPDIN4;
        private System.Windows.Forms.Label labelProcessDataInP4;
        private System.Windows.Forms.Label labelProcessDataInP4Name1;
        private System.Windows.Forms.Label labelProcessDataInP4Value1;
        private System.Windows.Forms.Label labelProcessDataInP4Name2;
        private System.Windows.Forms.Label labelProcessDataInP4Value2;
        private System.Windows.Forms.Label labelProcessDataInP4Name3;
        private System.Windows.Forms.Label labelProcessDataInP4Value3;
        private System.Windows.Forms.Label labelProcessDataInP4Name4;
        private System.Windows.Forms.Label labelProcessDataInP4Value4;
        private System.Windows.Forms.Label labelProcessDataInP4Name5;
        private System.Windows.Forms.Label labelProcessDataInP4Value5;
        private System.Windows.Forms.Label labelProcessDataInP4Name6;
        private System.Windows.Forms.Label labelProcessDataInP4Value6;
        private System.Windows.Forms.Label labelProcessDataInP4Name7;
        private System.Windows.Forms.Label labelProcessDataInP4Value7;
        private System.Windows.Forms.Label labelProcessDataInP4Name8;
        private System.Windows.Forms.Label labelProcessDataInP4Value8;
        private System.Windows.Forms.Panel panelPDOutP4;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Panel panelLTParamsP4;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Label labelLTOStateP4;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.Label labelLTPSP4;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.Label labelLTCTP4;
        private System.Windows.Forms.Button buttonLTTurnONP4;
        private System.Windows.Forms.Button buttonLTTurnOFFP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTimeP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventCodeP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTypeP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventModeP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventSourceP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventInstanceP4;
        private System.Windows.Forms.DataGridView dataGridViewEventsP4;
        private System.Windows.Forms.TabPage tabPageP5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPortP5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel125;
        private System.Windows.Forms.GroupBox groupBoxDeviceParametersP5;
        private System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP5;
        private System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP5;
        private System.Windows.Forms.PictureBox pictureBoxDevicePort5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel126;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel127;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.Label labelDPDeviceP5;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.Label labelDPIOLRevP5;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.Label labelDPRevP5;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.Label labelDPMinCTP5;
        private System.Windows.Forms.Label label201;
        private System.Windows.Forms.Label labelDPSIOP5;
        private System.Windows.Forms.Label labelDPSPDUP5;
        private System.Windows.Forms.Label labelDPDSP5;
        private System.Windows.Forms.Button buttonSelectDeviceP5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel128;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDCP5;
        private System.Windows.Forms.ComboBox comboBoxDCOpmodeP5;
        private System.Windows.Forms.ComboBox comboBoxDCPortCycleP5;
        private System.Windows.Forms.ComboBox comboBoxDCInspectionLevelP5;
        private System.Windows.Forms.ComboBox comboBoxDCDSActStateP5;
        private System.Windows.Forms.ComboBox comboBoxDCDSDownloadEnP5;
        private System.Windows.Forms.ComboBox comboBoxDCDSUploadEnP5;
        private System.Windows.Forms.TextBox textBoxDCCycleTimeP5;
        private System.Windows.Forms.Label lblOPMP5;
        private System.Windows.Forms.Label label202;
        private System.Windows.Forms.Label label203;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Label lblCTP5;
        private System.Windows.Forms.Panel panel105;
        private System.Windows.Forms.Button buttonChangeStateP5OFF;
        private System.Windows.Forms.Button buttonChangeStateP5ON;
        private System.Windows.Forms.Button buttonChangeStateP5Inactive;
        private System.Windows.Forms.Button buttonChangeStateP5DI;
        private System.Windows.Forms.Button buttonChangeStateP5DO;
        private System.Windows.Forms.Button buttonChangeStateP5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel129;
        private System.Windows.Forms.Label labelP5State;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.Label labelDSVIDP5;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.Label labelDSDIDP5;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.Label labelDSPIDP5;
        private System.Windows.Forms.Label label210;
        private System.Windows.Forms.Label labelDSSNP5;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.Label labelDSVNP5;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.Label labelDSPNP5;
        private System.Windows.Forms.Label label213;
        private System.Windows.Forms.Label labelDSCTP5;
        private System.Windows.Forms.Label label214;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.Label labelDSOP5;
        private System.Windows.Forms.Label label216;
        private System.Windows.Forms.Label labelDSFP5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelViewP5;
        private System.Windows.Forms.GroupBox groupBoxParametersP5;
        private System.Windows.Forms.Panel panelPDP5;
        private System.Windows.Forms.GroupBox groupBoxEventsP5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamsP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn subindexP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightsP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueP5;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button buttonParameterReadP5;
        private System.Windows.Forms.Button buttonParameterWriteP5;
        private System.Windows.Forms.Button buttonDSUploadP5;
        private System.Windows.Forms.CheckBox checkBoxParameterCustomP5;
        private System.Windows.Forms.Label label217;
        private System.Windows.Forms.TextBox textBoxParameterCustomIndexP5;
        private System.Windows.Forms.Label label218;
        private System.Windows.Forms.TextBox textBoxParameterCustomSubIndexP5;
        private System.Windows.Forms.Label label219;
        private System.Windows.Forms.TextBox textBoxParameterCustomDataP5;
        private System.Windows.Forms.RichTextBox richTextBoxParametersStatusP5;
        private System.Windows.Forms.GroupBox groupBoxProcessDataP5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel130;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPDP5;
        private System.Windows.Forms.Label label220;
        private System.Windows.Forms.ComboBox comboBoxPDCollectionP5;
        private System.Windows.Forms.Button buttonPlotPDP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdNameP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdValueP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdUnitP5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel131;
        private System.Windows.Forms.Panel panelPDIN5;
        private System.Windows.Forms.Label labelProcessDataInP5;
        private System.Windows.Forms.Label labelProcessDataInP5Name1;
        private System.Windows.Forms.Label labelProcessDataInP5Value1;
        private System.Windows.Forms.Label labelProcessDataInP5Name2;
        private System.Windows.Forms.Label labelProcessDataInP5Value2;
        private System.Windows.Forms.Label labelProcessDataInP5Name3;
        private System.Windows.Forms.Label labelProcessDataInP5Value3;
        private System.Windows.Forms.Label labelProcessDataInP5Name4;
        private System.Windows.Forms.Label labelProcessDataInP5Value4;
        private System.Windows.Forms.Label labelProcessDataInP5Name5;
        private System.Windows.Forms.Label labelProcessDataInP5Value5;
        private System.Windows.Forms.Label labelProcessDataInP5Name6;
        private System.Windows.Forms.Label labelProcessDataInP5Value6;
        private System.Windows.Forms.Label labelProcessDataInP5Name7;
        private System.Windows.Forms.Label labelProcessDataInP5Value7;
        private System.Windows.Forms.Label labelProcessDataInP5Name8;
        private System.Windows.Forms.Label labelProcessDataInP5Value8;
        private System.Windows.Forms.Panel panelPDOutP5;
        private System.Windows.Forms.Label label221;
        private System.Windows.Forms.Label label222;
        private System.Windows.Forms.Panel panelLTParamsP5;
        private System.Windows.Forms.Label label223;
        private System.Windows.Forms.Label labelLTOStateP5;
        private System.Windows.Forms.Label label224;
        private System.Windows.Forms.Label labelLTPSP5;
        private System.Windows.Forms.Label label225;
        private System.Windows.Forms.Label labelLTCTP5;
        private System.Windows.Forms.Button buttonLTTurnONP5;
        private System.Windows.Forms.Button buttonLTTurnOFFP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTimeP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventCodeP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTypeP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventModeP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventSourceP5;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventInstanceP5;
        private System.Windows.Forms.DataGridView dataGridViewEventsP5;
        private System.Windows.Forms.TabPage tabPageP6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPortP6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel132;
        private System.Windows.Forms.GroupBox groupBoxDeviceParametersP6;
        private System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP6;
        private System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP6;
        private System.Windows.Forms.PictureBox pictureBoxDevicePort6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel133;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel134;
        private System.Windows.Forms.Label label226;
        private System.Windows.Forms.Label labelDPDeviceP6;
        private System.Windows.Forms.Label label227;
        private System.Windows.Forms.Label labelDPIOLRevP6;
        private System.Windows.Forms.Label label228;
        private System.Windows.Forms.Label labelDPRevP6;
        private System.Windows.Forms.Label label229;
        private System.Windows.Forms.Label labelDPMinCTP6;
        private System.Windows.Forms.Label label230;
        private System.Windows.Forms.Label labelDPSIOP6;
        private System.Windows.Forms.Label labelDPSPDUP6;
        private System.Windows.Forms.Label labelDPDSP6;
        private System.Windows.Forms.Button buttonSelectDeviceP6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel135;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDCP6;
        private System.Windows.Forms.ComboBox comboBoxDCOpmodeP6;
        private System.Windows.Forms.ComboBox comboBoxDCPortCycleP6;
        private System.Windows.Forms.ComboBox comboBoxDCInspectionLevelP6;
        private System.Windows.Forms.ComboBox comboBoxDCDSActStateP6;
        private System.Windows.Forms.ComboBox comboBoxDCDSDownloadEnP6;
        private System.Windows.Forms.ComboBox comboBoxDCDSUploadEnP6;
        private System.Windows.Forms.TextBox textBoxDCCycleTimeP6;
        private System.Windows.Forms.Label lblOPMP6;
        private System.Windows.Forms.Label label231;
        private System.Windows.Forms.Label label232;
        private System.Windows.Forms.Label label233;
        private System.Windows.Forms.Label label234;
        private System.Windows.Forms.Label label235;
        private System.Windows.Forms.Label lblCTP6;
        private System.Windows.Forms.Panel panel106;
        private System.Windows.Forms.Button buttonChangeStateP6OFF;
        private System.Windows.Forms.Button buttonChangeStateP6ON;
        private System.Windows.Forms.Button buttonChangeStateP6Inactive;
        private System.Windows.Forms.Button buttonChangeStateP6DI;
        private System.Windows.Forms.Button buttonChangeStateP6DO;
        private System.Windows.Forms.Button buttonChangeStateP6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel136;
        private System.Windows.Forms.Label labelP6State;
        private System.Windows.Forms.Label label236;
        private System.Windows.Forms.Label labelDSVIDP6;
        private System.Windows.Forms.Label label237;
        private System.Windows.Forms.Label labelDSDIDP6;
        private System.Windows.Forms.Label label238;
        private System.Windows.Forms.Label labelDSPIDP6;
        private System.Windows.Forms.Label label239;
        private System.Windows.Forms.Label labelDSSNP6;
        private System.Windows.Forms.Label label240;
        private System.Windows.Forms.Label labelDSVNP6;
        private System.Windows.Forms.Label label241;
        private System.Windows.Forms.Label labelDSPNP6;
        private System.Windows.Forms.Label label242;
        private System.Windows.Forms.Label labelDSCTP6;
        private System.Windows.Forms.Label label243;
        private System.Windows.Forms.Label label244;
        private System.Windows.Forms.Label labelDSOP6;
        private System.Windows.Forms.Label label245;
        private System.Windows.Forms.Label labelDSFP6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelViewP6;
        private System.Windows.Forms.GroupBox groupBoxParametersP6;
        private System.Windows.Forms.Panel panelPDP6;
        private System.Windows.Forms.GroupBox groupBoxEventsP6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamsP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn subindexP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightsP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueP6;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button buttonParameterReadP6;
        private System.Windows.Forms.Button buttonParameterWriteP6;
        private System.Windows.Forms.Button buttonDSUploadP6;
        private System.Windows.Forms.CheckBox checkBoxParameterCustomP6;
        private System.Windows.Forms.Label label246;
        private System.Windows.Forms.TextBox textBoxParameterCustomIndexP6;
        private System.Windows.Forms.Label label247;
        private System.Windows.Forms.TextBox textBoxParameterCustomSubIndexP6;
        private System.Windows.Forms.Label label248;
        private System.Windows.Forms.TextBox textBoxParameterCustomDataP6;
        private System.Windows.Forms.RichTextBox richTextBoxParametersStatusP6;
        private System.Windows.Forms.GroupBox groupBoxProcessDataP6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel137;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPDP6;
        private System.Windows.Forms.Label label249;
        private System.Windows.Forms.ComboBox comboBoxPDCollectionP6;
        private System.Windows.Forms.Button buttonPlotPDP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdNameP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdValueP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdUnitP6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel138;
        private System.Windows.Forms.Panel panelPDIN6;
        private System.Windows.Forms.Label labelProcessDataInP6;
        private System.Windows.Forms.Label labelProcessDataInP6Name1;
        private System.Windows.Forms.Label labelProcessDataInP6Value1;
        private System.Windows.Forms.Label labelProcessDataInP6Name2;
        private System.Windows.Forms.Label labelProcessDataInP6Value2;
        private System.Windows.Forms.Label labelProcessDataInP6Name3;
        private System.Windows.Forms.Label labelProcessDataInP6Value3;
        private System.Windows.Forms.Label labelProcessDataInP6Name4;
        private System.Windows.Forms.Label labelProcessDataInP6Value4;
        private System.Windows.Forms.Label labelProcessDataInP6Name5;
        private System.Windows.Forms.Label labelProcessDataInP6Value5;
        private System.Windows.Forms.Label labelProcessDataInP6Name6;
        private System.Windows.Forms.Label labelProcessDataInP6Value6;
        private System.Windows.Forms.Label labelProcessDataInP6Name7;
        private System.Windows.Forms.Label labelProcessDataInP6Value7;
        private System.Windows.Forms.Label labelProcessDataInP6Name8;
        private System.Windows.Forms.Label labelProcessDataInP6Value8;
        private System.Windows.Forms.Panel panelPDOutP6;
        private System.Windows.Forms.Label label250;
        private System.Windows.Forms.Label label251;
        private System.Windows.Forms.Panel panelLTParamsP6;
        private System.Windows.Forms.Label label252;
        private System.Windows.Forms.Label labelLTOStateP6;
        private System.Windows.Forms.Label label253;
        private System.Windows.Forms.Label labelLTPSP6;
        private System.Windows.Forms.Label label254;
        private System.Windows.Forms.Label labelLTCTP6;
        private System.Windows.Forms.Button buttonLTTurnONP6;
        private System.Windows.Forms.Button buttonLTTurnOFFP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTimeP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventCodeP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTypeP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventModeP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventSourceP6;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventInstanceP6;
        private System.Windows.Forms.DataGridView dataGridViewEventsP6;
        private System.Windows.Forms.TabPage tabPageP7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPortP7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel139;
        private System.Windows.Forms.GroupBox groupBoxDeviceParametersP7;
        private System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP7;
        private System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP7;
        private System.Windows.Forms.PictureBox pictureBoxDevicePort7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel140;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel141;
        private System.Windows.Forms.Label label255;
        private System.Windows.Forms.Label labelDPDeviceP7;
        private System.Windows.Forms.Label label256;
        private System.Windows.Forms.Label labelDPIOLRevP7;
        private System.Windows.Forms.Label label257;
        private System.Windows.Forms.Label labelDPRevP7;
        private System.Windows.Forms.Label label258;
        private System.Windows.Forms.Label labelDPMinCTP7;
        private System.Windows.Forms.Label label259;
        private System.Windows.Forms.Label labelDPSIOP7;
        private System.Windows.Forms.Label labelDPSPDUP7;
        private System.Windows.Forms.Label labelDPDSP7;
        private System.Windows.Forms.Button buttonSelectDeviceP7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel142;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDCP7;
        private System.Windows.Forms.Label lblOPMP7;
        private System.Windows.Forms.Label label260;
        private System.Windows.Forms.Label label261;
        private System.Windows.Forms.Label label262;
        private System.Windows.Forms.Label label263;
        private System.Windows.Forms.Label label264;
        private System.Windows.Forms.Label lblCTP7;
        private System.Windows.Forms.Panel panel107;
        private System.Windows.Forms.Button buttonChangeStateP7OFF;
        private System.Windows.Forms.Button buttonChangeStateP7ON;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel143;
        private System.Windows.Forms.Label label265;
        private System.Windows.Forms.Label labelDSVIDP7;
        private System.Windows.Forms.Label label266;
        private System.Windows.Forms.Label labelDSDIDP7;
        private System.Windows.Forms.Label label267;
        private System.Windows.Forms.Label labelDSPIDP7;
        private System.Windows.Forms.Label label268;
        private System.Windows.Forms.Label labelDSSNP7;
        private System.Windows.Forms.Label label269;
        private System.Windows.Forms.Label labelDSVNP7;
        private System.Windows.Forms.Label label270;
        private System.Windows.Forms.Label labelDSPNP7;
        private System.Windows.Forms.Label label271;
        private System.Windows.Forms.Label labelDSCTP7;
        private System.Windows.Forms.Label label272;
        private System.Windows.Forms.Label label273;
        private System.Windows.Forms.Label labelDSOP7;
        private System.Windows.Forms.Label label274;
        private System.Windows.Forms.Label labelDSFP7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelViewP7;
        private System.Windows.Forms.GroupBox groupBoxParametersP7;
        private System.Windows.Forms.Panel panelPDP7;
        private System.Windows.Forms.GroupBox groupBoxEventsP7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamsP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn subindexP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightsP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueP7;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Button buttonParameterReadP7;
        private System.Windows.Forms.Button buttonParameterWriteP7;
        private System.Windows.Forms.Button buttonDSUploadP7;
        private System.Windows.Forms.Label label275;
        private System.Windows.Forms.Label label276;
        private System.Windows.Forms.Label label277;
        private System.Windows.Forms.TextBox textBoxParameterCustomDataP7;
        private System.Windows.Forms.GroupBox groupBoxProcessDataP7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel144;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPDP7;
        private System.Windows.Forms.Label label278;
        private System.Windows.Forms.ComboBox comboBoxPDCollectionP7;
        private System.Windows.Forms.Button buttonPlotPDP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdNameP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdValueP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdUnitP7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel145;
        private System.Windows.Forms.Panel panelPDIN7;
        private System.Windows.Forms.Label labelProcessDataInP7;
        private System.Windows.Forms.Label labelProcessDataInP7Name1;
        private System.Windows.Forms.Label labelProcessDataInP7Value1;
        private System.Windows.Forms.Label labelProcessDataInP7Name2;
        private System.Windows.Forms.Label labelProcessDataInP7Value2;
        private System.Windows.Forms.Label labelProcessDataInP7Name3;
        private System.Windows.Forms.Label labelProcessDataInP7Value3;
        private System.Windows.Forms.Label labelProcessDataInP7Name4;
        private System.Windows.Forms.Label labelProcessDataInP7Value4;
        private System.Windows.Forms.Label labelProcessDataInP7Name5;
        private System.Windows.Forms.Label labelProcessDataInP7Value5;
        private System.Windows.Forms.Label labelProcessDataInP7Name6;
        private System.Windows.Forms.Label labelProcessDataInP7Value6;
        private System.Windows.Forms.Label labelProcessDataInP7Name7;
        private System.Windows.Forms.Label labelProcessDataInP7Value7;
        private System.Windows.Forms.Label labelProcessDataInP7Name8;
        private System.Windows.Forms.Label labelProcessDataInP7Value8;
        private System.Windows.Forms.Panel panelPDOutP7;
        private System.Windows.Forms.Label label279;
        private System.Windows.Forms.Label label280;
        private System.Windows.Forms.Panel panelLTParamsP7;
        private System.Windows.Forms.Label label281;
        private System.Windows.Forms.Label labelLTOStateP7;
        private System.Windows.Forms.Label label282;
        private System.Windows.Forms.Label labelLTPSP7;
        private System.Windows.Forms.Label label283;
        private System.Windows.Forms.Label labelLTCTP7;
        private System.Windows.Forms.Button buttonLTTurnONP7;
        private System.Windows.Forms.Button buttonLTTurnOFFP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTimeP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventCodeP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTypeP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventModeP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventSourceP7;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventInstanceP7;
        private System.Windows.Forms.DataGridView dataGridViewEventsP7;
        private System.Windows.Forms.TabPage tabPageP8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPortP8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel146;
        private System.Windows.Forms.GroupBox groupBoxDeviceParametersP8;
        private System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP8;
        private System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP8;
        private System.Windows.Forms.PictureBox pictureBoxDevicePort8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel147;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel148;
        private System.Windows.Forms.Label label284;
        private System.Windows.Forms.Label labelDPDeviceP8;
        private System.Windows.Forms.Label label285;
        private System.Windows.Forms.Label labelDPIOLRevP8;
        private System.Windows.Forms.Label label286;
        private System.Windows.Forms.Label labelDPRevP8;
        private System.Windows.Forms.Label label287;
        private System.Windows.Forms.Label labelDPMinCTP8;
        private System.Windows.Forms.Label label288;
        private System.Windows.Forms.Label labelDPSIOP8;
        private System.Windows.Forms.Label labelDPSPDUP8;
        private System.Windows.Forms.Label labelDPDSP8;
        private System.Windows.Forms.Button buttonSelectDeviceP8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel149;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDCP8;
        private System.Windows.Forms.ComboBox comboBoxDCOpmodeP8;
        private System.Windows.Forms.ComboBox comboBoxDCPortCycleP8;
        private System.Windows.Forms.ComboBox comboBoxDCInspectionLevelP8;
        private System.Windows.Forms.ComboBox comboBoxDCDSActStateP8;
        private System.Windows.Forms.ComboBox comboBoxDCDSDownloadEnP8;
        private System.Windows.Forms.ComboBox comboBoxDCDSUploadEnP8;
        private System.Windows.Forms.TextBox textBoxDCCycleTimeP8;
        private System.Windows.Forms.Label lblOPMP8;
        private System.Windows.Forms.Label label289;
        private System.Windows.Forms.Label label290;
        private System.Windows.Forms.Label label291;
        private System.Windows.Forms.Label label292;
        private System.Windows.Forms.Label label293;
        private System.Windows.Forms.Label lblCTP8;
        private System.Windows.Forms.Panel panel108;
        private System.Windows.Forms.Button buttonChangeStateP8OFF;
        private System.Windows.Forms.Button buttonChangeStateP8ON;
        private System.Windows.Forms.Button buttonChangeStateP8Inactive;
        private System.Windows.Forms.Button buttonChangeStateP8DI;
        private System.Windows.Forms.Button buttonChangeStateP8DO;
        private System.Windows.Forms.Button buttonChangeStateP8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel150;
        private System.Windows.Forms.Label labelP8State;
        private System.Windows.Forms.Label label294;
        private System.Windows.Forms.Label labelDSVIDP8;
        private System.Windows.Forms.Label label295;
        private System.Windows.Forms.Label labelDSDIDP8;
        private System.Windows.Forms.Label label296;
        private System.Windows.Forms.Label labelDSPIDP8;
        private System.Windows.Forms.Label label297;
        private System.Windows.Forms.Label labelDSSNP8;
        private System.Windows.Forms.Label label298;
        private System.Windows.Forms.Label labelDSVNP8;
        private System.Windows.Forms.Label label299;
        private System.Windows.Forms.Label labelDSPNP8;
        private System.Windows.Forms.Label label300;
        private System.Windows.Forms.Label labelDSCTP8;
        private System.Windows.Forms.Label label301;
        private System.Windows.Forms.Label label302;
        private System.Windows.Forms.Label labelDSOP8;
        private System.Windows.Forms.Label label303;
        private System.Windows.Forms.Label labelDSFP8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelViewP8;
        private System.Windows.Forms.GroupBox groupBoxParametersP8;
        private System.Windows.Forms.Panel panelPDP8;
        private System.Windows.Forms.GroupBox groupBoxEventsP8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamsP8;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button buttonParameterReadP8;
        private System.Windows.Forms.Button buttonParameterWriteP8;
        private System.Windows.Forms.Button buttonDSUploadP8;
        private System.Windows.Forms.Label label304;
        private System.Windows.Forms.Label label305;
        private System.Windows.Forms.Label label306;
        private System.Windows.Forms.GroupBox groupBoxProcessDataP8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel151;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPDP8;
        private System.Windows.Forms.Label label307;
        private System.Windows.Forms.ComboBox comboBoxPDCollectionP8;
        private System.Windows.Forms.Button buttonPlotPDP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdNameP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdValueP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn pdUnitP8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel152;
        private System.Windows.Forms.Panel panelPDIN8;
        private System.Windows.Forms.Label labelProcessDataInP8;
        private System.Windows.Forms.Label labelProcessDataInP8Name1;
        private System.Windows.Forms.Label labelProcessDataInP8Value1;
        private System.Windows.Forms.Label labelProcessDataInP8Name2;
        private System.Windows.Forms.Label labelProcessDataInP8Value2;
        private System.Windows.Forms.Label labelProcessDataInP8Name3;
        private System.Windows.Forms.Label labelProcessDataInP8Value3;
        private System.Windows.Forms.Label labelProcessDataInP8Name4;
        private System.Windows.Forms.Label labelProcessDataInP8Value4;
        private System.Windows.Forms.Label labelProcessDataInP8Name5;
        private System.Windows.Forms.Label labelProcessDataInP8Value5;
        private System.Windows.Forms.Label labelProcessDataInP8Name6;
        private System.Windows.Forms.Label labelProcessDataInP8Value6;
        private System.Windows.Forms.Label labelProcessDataInP8Name7;
        private System.Windows.Forms.Label labelProcessDataInP8Value7;
        private System.Windows.Forms.Label labelProcessDataInP8Name8;
        private System.Windows.Forms.Label labelProcessDataInP8Value8;
        private System.Windows.Forms.Panel panelPDOutP8;
        private System.Windows.Forms.Label label308;
        private System.Windows.Forms.Label label309;
        private System.Windows.Forms.Panel panelLTParamsP8;
        private System.Windows.Forms.Label label310;
        private System.Windows.Forms.Label labelLTOStateP8;
        private System.Windows.Forms.Label label311;
        private System.Windows.Forms.Label labelLTPSP8;
        private System.Windows.Forms.Label label312;
        private System.Windows.Forms.Label labelLTCTP8;
        private System.Windows.Forms.Button buttonLTTurnONP8;
        private System.Windows.Forms.Button buttonLTTurnOFFP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTimeP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventCodeP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTypeP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventModeP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventSourceP8;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventInstanceP8;
        private System.Windows.Forms.DataGridView dataGridViewEventsP8;
    }
}

namespace PortTabPage.Forms
{
    partial class DeviceControlForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceControlForm));
            this.tableLayoutPanel40 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeviceParametersP1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.labelDPDeviceP1 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP1 = new System.Windows.Forms.Label();
            this.labelDPRevP1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel38 = new System.Windows.Forms.TableLayoutPanel();
            this.label41 = new System.Windows.Forms.Label();
            this.labelDPMinCTP1 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDPDSP1 = new System.Windows.Forms.Label();
            this.labelDPSPDUP1 = new System.Windows.Forms.Label();
            this.labelDPSIOP1 = new System.Windows.Forms.Label();
            this.buttonSelectDeviceP1 = new System.Windows.Forms.Button();
            this.groupBoxDeviceConfigurationP1 = new System.Windows.Forms.GroupBox();
            this.buttonChangeStateP1ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP1OFF = new System.Windows.Forms.Button();
            this.buttonChangeStateP1DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP1DI = new System.Windows.Forms.Button();
            this.buttonChangeStateP1Inactive = new System.Windows.Forms.Button();
            this.tableLayoutPanelDCP1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOPMP1 = new System.Windows.Forms.Label();
            this.comboBoxDCOpmodeP1 = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.comboBoxDCPortCycleP1 = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.comboBoxDCInspectionLevelP1 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSActStateP1 = new System.Windows.Forms.ComboBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lblCTP1 = new System.Windows.Forms.Label();
            this.comboBoxDCDSDownloadEnP1 = new System.Windows.Forms.ComboBox();
            this.comboBoxDCDSUploadEnP1 = new System.Windows.Forms.ComboBox();
            this.textBoxDCCycleTimeP1 = new System.Windows.Forms.TextBox();
            this.buttonChangeStateP1 = new System.Windows.Forms.Button();
            this.groupBoxConnectedDeviceStateP1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelDSVIDP1 = new System.Windows.Forms.Label();
            this.labelDSDIDP1 = new System.Windows.Forms.Label();
            this.labelDSPIDP1 = new System.Windows.Forms.Label();
            this.labelDSSNP1 = new System.Windows.Forms.Label();
            this.labelDSVNP1 = new System.Windows.Forms.Label();
            this.labelDSPNP1 = new System.Windows.Forms.Label();
            this.labelDSCTP1 = new System.Windows.Forms.Label();
            this.labelP1State = new System.Windows.Forms.Label();
            this.labelDSOP1 = new System.Windows.Forms.Label();
            this.labelDSFP1 = new System.Windows.Forms.Label();
            this.pictureBoxDevicePort1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel40.SuspendLayout();
            this.groupBoxDeviceParametersP1.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel38.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBoxDeviceConfigurationP1.SuspendLayout();
            this.tableLayoutPanelDCP1.SuspendLayout();
            this.groupBoxConnectedDeviceStateP1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort1)).BeginInit();
            this.SuspendLayout();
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
            this.tableLayoutPanel40.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel40.Name = "tableLayoutPanel40";
            this.tableLayoutPanel40.RowCount = 4;
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 224F));
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 215F));
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel40.Size = new System.Drawing.Size(262, 733);
            this.tableLayoutPanel40.TabIndex = 1;
            // 
            // groupBoxDeviceParametersP1
            // 
            this.groupBoxDeviceParametersP1.Controls.Add(this.tableLayoutPanel11);
            this.groupBoxDeviceParametersP1.Controls.Add(this.buttonSelectDeviceP1);
            this.groupBoxDeviceParametersP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDeviceParametersP1.Name = "groupBoxDeviceParametersP1";
            this.groupBoxDeviceParametersP1.Size = new System.Drawing.Size(256, 141);
            this.groupBoxDeviceParametersP1.TabIndex = 16;
            this.groupBoxDeviceParametersP1.TabStop = false;
            this.groupBoxDeviceParametersP1.Text = "Device parameters";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.label35, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.label36, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.label37, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.labelDPDeviceP1, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.labelDPIOLRevP1, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.labelDPRevP1, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel38, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.labelDPMinCTP1, 1, 3);
            this.tableLayoutPanel11.Controls.Add(this.label39, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel6, 1, 4);
            this.tableLayoutPanel11.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 5;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(238, 96);
            this.tableLayoutPanel11.TabIndex = 2;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(3, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(44, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Device:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(3, 19);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(83, 13);
            this.label36.TabIndex = 1;
            this.label36.Text = "IO-Link revision:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(3, 38);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(43, 13);
            this.label37.TabIndex = 1;
            this.label37.Text = "Bit rate:";
            // 
            // labelDPDeviceP1
            // 
            this.labelDPDeviceP1.AutoSize = true;
            this.labelDPDeviceP1.Location = new System.Drawing.Point(128, 0);
            this.labelDPDeviceP1.Name = "labelDPDeviceP1";
            this.labelDPDeviceP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPDeviceP1.TabIndex = 7;
            this.labelDPDeviceP1.Text = "-";
            // 
            // labelDPIOLRevP1
            // 
            this.labelDPIOLRevP1.AutoSize = true;
            this.labelDPIOLRevP1.Location = new System.Drawing.Point(128, 19);
            this.labelDPIOLRevP1.Name = "labelDPIOLRevP1";
            this.labelDPIOLRevP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPIOLRevP1.TabIndex = 7;
            this.labelDPIOLRevP1.Text = "-";
            // 
            // labelDPRevP1
            // 
            this.labelDPRevP1.AutoSize = true;
            this.labelDPRevP1.Location = new System.Drawing.Point(128, 38);
            this.labelDPRevP1.Name = "labelDPRevP1";
            this.labelDPRevP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPRevP1.TabIndex = 7;
            this.labelDPRevP1.Text = "-";
            // 
            // tableLayoutPanel38
            // 
            this.tableLayoutPanel38.ColumnCount = 1;
            this.tableLayoutPanel38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel38.Controls.Add(this.label41, 0, 0);
            this.tableLayoutPanel38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel38.Location = new System.Drawing.Point(3, 79);
            this.tableLayoutPanel38.Name = "tableLayoutPanel38";
            this.tableLayoutPanel38.RowCount = 1;
            this.tableLayoutPanel38.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel38.Size = new System.Drawing.Size(119, 14);
            this.tableLayoutPanel38.TabIndex = 9;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(3, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(91, 13);
            this.label41.TabIndex = 1;
            this.label41.Text = "SIO / ISDU / DS:";
            // 
            // labelDPMinCTP1
            // 
            this.labelDPMinCTP1.AutoSize = true;
            this.labelDPMinCTP1.Location = new System.Drawing.Point(128, 57);
            this.labelDPMinCTP1.Name = "labelDPMinCTP1";
            this.labelDPMinCTP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPMinCTP1.TabIndex = 7;
            this.labelDPMinCTP1.Text = "-";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(3, 57);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(77, 13);
            this.label39.TabIndex = 1;
            this.label39.Text = "Min cycle time:";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.Controls.Add(this.labelDPDSP1, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelDPSPDUP1, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelDPSIOP1, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(128, 79);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(107, 14);
            this.tableLayoutPanel6.TabIndex = 8;
            // 
            // labelDPDSP1
            // 
            this.labelDPDSP1.AutoSize = true;
            this.labelDPDSP1.Location = new System.Drawing.Point(73, 0);
            this.labelDPDSP1.Name = "labelDPDSP1";
            this.labelDPDSP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPDSP1.TabIndex = 7;
            this.labelDPDSP1.Text = "-";
            // 
            // labelDPSPDUP1
            // 
            this.labelDPSPDUP1.AutoSize = true;
            this.labelDPSPDUP1.Location = new System.Drawing.Point(38, 0);
            this.labelDPSPDUP1.Name = "labelDPSPDUP1";
            this.labelDPSPDUP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPSPDUP1.TabIndex = 7;
            this.labelDPSPDUP1.Text = "-";
            // 
            // labelDPSIOP1
            // 
            this.labelDPSIOP1.AutoSize = true;
            this.labelDPSIOP1.Location = new System.Drawing.Point(3, 0);
            this.labelDPSIOP1.Name = "labelDPSIOP1";
            this.labelDPSIOP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPSIOP1.TabIndex = 7;
            this.labelDPSIOP1.Text = "-";
            // 
            // buttonSelectDeviceP1
            // 
            this.buttonSelectDeviceP1.Location = new System.Drawing.Point(6, 113);
            this.buttonSelectDeviceP1.Name = "buttonSelectDeviceP1";
            this.buttonSelectDeviceP1.Size = new System.Drawing.Size(238, 23);
            this.buttonSelectDeviceP1.TabIndex = 3;
            this.buttonSelectDeviceP1.Text = "Select device";
            this.buttonSelectDeviceP1.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP1.Click += new System.EventHandler(this.buttonSelectDeviceP1_Click);
            // 
            // groupBoxDeviceConfigurationP1
            // 
            this.groupBoxDeviceConfigurationP1.Controls.Add(this.buttonChangeStateP1ON);
            this.groupBoxDeviceConfigurationP1.Controls.Add(this.buttonChangeStateP1OFF);
            this.groupBoxDeviceConfigurationP1.Controls.Add(this.buttonChangeStateP1DO);
            this.groupBoxDeviceConfigurationP1.Controls.Add(this.buttonChangeStateP1DI);
            this.groupBoxDeviceConfigurationP1.Controls.Add(this.buttonChangeStateP1Inactive);
            this.groupBoxDeviceConfigurationP1.Controls.Add(this.tableLayoutPanelDCP1);
            this.groupBoxDeviceConfigurationP1.Controls.Add(this.buttonChangeStateP1);
            this.groupBoxDeviceConfigurationP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP1.Location = new System.Drawing.Point(3, 150);
            this.groupBoxDeviceConfigurationP1.Name = "groupBoxDeviceConfigurationP1";
            this.groupBoxDeviceConfigurationP1.Size = new System.Drawing.Size(256, 218);
            this.groupBoxDeviceConfigurationP1.TabIndex = 0;
            this.groupBoxDeviceConfigurationP1.TabStop = false;
            this.groupBoxDeviceConfigurationP1.Text = "Device configuration";
            // 
            // buttonChangeStateP1ON
            // 
            this.buttonChangeStateP1ON.Enabled = false;
            this.buttonChangeStateP1ON.Location = new System.Drawing.Point(132, 167);
            this.buttonChangeStateP1ON.Name = "buttonChangeStateP1ON";
            this.buttonChangeStateP1ON.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP1ON.TabIndex = 6;
            this.buttonChangeStateP1ON.Text = "Power ON";
            this.buttonChangeStateP1ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1ON.Click += new System.EventHandler(this.buttonChangeStateP1ON_Click);
            // 
            // buttonChangeStateP1OFF
            // 
            this.buttonChangeStateP1OFF.Enabled = false;
            this.buttonChangeStateP1OFF.Location = new System.Drawing.Point(12, 167);
            this.buttonChangeStateP1OFF.Name = "buttonChangeStateP1OFF";
            this.buttonChangeStateP1OFF.Size = new System.Drawing.Size(113, 23);
            this.buttonChangeStateP1OFF.TabIndex = 5;
            this.buttonChangeStateP1OFF.Text = "Power OFF";
            this.buttonChangeStateP1OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1OFF.Click += new System.EventHandler(this.buttonChangeStateP1OFF_Click);
            // 
            // buttonChangeStateP1DO
            // 
            this.buttonChangeStateP1DO.Enabled = false;
            this.buttonChangeStateP1DO.Location = new System.Drawing.Point(131, 190);
            this.buttonChangeStateP1DO.Name = "buttonChangeStateP1DO";
            this.buttonChangeStateP1DO.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP1DO.TabIndex = 4;
            this.buttonChangeStateP1DO.Text = "DO";
            this.buttonChangeStateP1DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1DO.Click += new System.EventHandler(this.buttonChangeStateP1DO_Click);
            // 
            // buttonChangeStateP1DI
            // 
            this.buttonChangeStateP1DI.Enabled = false;
            this.buttonChangeStateP1DI.Location = new System.Drawing.Point(69, 190);
            this.buttonChangeStateP1DI.Name = "buttonChangeStateP1DI";
            this.buttonChangeStateP1DI.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP1DI.TabIndex = 4;
            this.buttonChangeStateP1DI.Text = "DI";
            this.buttonChangeStateP1DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1DI.Click += new System.EventHandler(this.buttonChangeStateP1DI_Click);
            // 
            // buttonChangeStateP1Inactive
            // 
            this.buttonChangeStateP1Inactive.Enabled = false;
            this.buttonChangeStateP1Inactive.Location = new System.Drawing.Point(12, 190);
            this.buttonChangeStateP1Inactive.Name = "buttonChangeStateP1Inactive";
            this.buttonChangeStateP1Inactive.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP1Inactive.TabIndex = 4;
            this.buttonChangeStateP1Inactive.Text = "Inactive";
            this.buttonChangeStateP1Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1Inactive.Click += new System.EventHandler(this.buttonChangeStateP1Inactive_Click);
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
            this.tableLayoutPanelDCP1.Controls.Add(this.label96, 0, 3);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCInspectionLevelP1, 1, 2);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCDSActStateP1, 1, 3);
            this.tableLayoutPanelDCP1.Controls.Add(this.label95, 0, 4);
            this.tableLayoutPanelDCP1.Controls.Add(this.label54, 0, 5);
            this.tableLayoutPanelDCP1.Controls.Add(this.lblCTP1, 0, 6);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCDSDownloadEnP1, 1, 4);
            this.tableLayoutPanelDCP1.Controls.Add(this.comboBoxDCDSUploadEnP1, 1, 5);
            this.tableLayoutPanelDCP1.Controls.Add(this.textBoxDCCycleTimeP1, 1, 6);
            this.tableLayoutPanelDCP1.Location = new System.Drawing.Point(10, 15);
            this.tableLayoutPanelDCP1.Name = "tableLayoutPanelDCP1";
            this.tableLayoutPanelDCP1.RowCount = 7;
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanelDCP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanelDCP1.Size = new System.Drawing.Size(237, 151);
            this.tableLayoutPanelDCP1.TabIndex = 1;
            // 
            // lblOPMP1
            // 
            this.lblOPMP1.AutoSize = true;
            this.lblOPMP1.Location = new System.Drawing.Point(3, 0);
            this.lblOPMP1.Name = "lblOPMP1";
            this.lblOPMP1.Size = new System.Drawing.Size(85, 13);
            this.lblOPMP1.TabIndex = 2;
            this.lblOPMP1.Text = "Operating mode:";
            // 
            // comboBoxDCOpmodeP1
            // 
            this.comboBoxDCOpmodeP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCOpmodeP1.FormattingEnabled = true;
            this.comboBoxDCOpmodeP1.Items.AddRange(new object[] {
            "FIXEDMODE",
            "SCANMODE"});
            this.comboBoxDCOpmodeP1.Location = new System.Drawing.Point(121, 3);
            this.comboBoxDCOpmodeP1.Name = "comboBoxDCOpmodeP1";
            this.comboBoxDCOpmodeP1.Size = new System.Drawing.Size(113, 21);
            this.comboBoxDCOpmodeP1.TabIndex = 8;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(3, 21);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(57, 13);
            this.label92.TabIndex = 4;
            this.label92.Text = "Port cycle:";
            // 
            // comboBoxDCPortCycleP1
            // 
            this.comboBoxDCPortCycleP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCPortCycleP1.FormattingEnabled = true;
            this.comboBoxDCPortCycleP1.Items.AddRange(new object[] {
            "FREE RUNNING",
            "FIXED VALUE",
            "MESSAGE SYNC"});
            this.comboBoxDCPortCycleP1.Location = new System.Drawing.Point(121, 24);
            this.comboBoxDCPortCycleP1.Name = "comboBoxDCPortCycleP1";
            this.comboBoxDCPortCycleP1.Size = new System.Drawing.Size(113, 21);
            this.comboBoxDCPortCycleP1.TabIndex = 10;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(3, 42);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(84, 13);
            this.label87.TabIndex = 34;
            this.label87.Text = "Inspection level:";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(3, 63);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(100, 13);
            this.label96.TabIndex = 36;
            this.label96.Text = "DS activation state:";
            // 
            // comboBoxDCInspectionLevelP1
            // 
            this.comboBoxDCInspectionLevelP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCInspectionLevelP1.FormattingEnabled = true;
            this.comboBoxDCInspectionLevelP1.Items.AddRange(new object[] {
            "NO CHECK",
            "TYPE COMP",
            "IDENTICAL"});
            this.comboBoxDCInspectionLevelP1.Location = new System.Drawing.Point(121, 45);
            this.comboBoxDCInspectionLevelP1.Name = "comboBoxDCInspectionLevelP1";
            this.comboBoxDCInspectionLevelP1.Size = new System.Drawing.Size(113, 21);
            this.comboBoxDCInspectionLevelP1.TabIndex = 27;
            // 
            // comboBoxDCDSActStateP1
            // 
            this.comboBoxDCDSActStateP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSActStateP1.FormattingEnabled = true;
            this.comboBoxDCDSActStateP1.Items.AddRange(new object[] {
            "DS DISABLED",
            "DS ENABLED",
            "DS CLEARED"});
            this.comboBoxDCDSActStateP1.Location = new System.Drawing.Point(121, 66);
            this.comboBoxDCDSActStateP1.Name = "comboBoxDCDSActStateP1";
            this.comboBoxDCDSActStateP1.Size = new System.Drawing.Size(113, 21);
            this.comboBoxDCDSActStateP1.TabIndex = 28;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(3, 84);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(109, 13);
            this.label95.TabIndex = 35;
            this.label95.Text = "DS download enable:";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(3, 105);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(95, 13);
            this.label54.TabIndex = 37;
            this.label54.Text = "DS upload enable:";
            // 
            // lblCTP1
            // 
            this.lblCTP1.AutoSize = true;
            this.lblCTP1.Location = new System.Drawing.Point(3, 126);
            this.lblCTP1.Name = "lblCTP1";
            this.lblCTP1.Size = new System.Drawing.Size(78, 13);
            this.lblCTP1.TabIndex = 6;
            this.lblCTP1.Text = "Cycle time (µs):";
            // 
            // comboBoxDCDSDownloadEnP1
            // 
            this.comboBoxDCDSDownloadEnP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSDownloadEnP1.FormattingEnabled = true;
            this.comboBoxDCDSDownloadEnP1.Items.AddRange(new object[] {
            "DISABLE",
            "ENABLE"});
            this.comboBoxDCDSDownloadEnP1.Location = new System.Drawing.Point(121, 87);
            this.comboBoxDCDSDownloadEnP1.Name = "comboBoxDCDSDownloadEnP1";
            this.comboBoxDCDSDownloadEnP1.Size = new System.Drawing.Size(113, 21);
            this.comboBoxDCDSDownloadEnP1.TabIndex = 29;
            // 
            // comboBoxDCDSUploadEnP1
            // 
            this.comboBoxDCDSUploadEnP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCDSUploadEnP1.FormattingEnabled = true;
            this.comboBoxDCDSUploadEnP1.Items.AddRange(new object[] {
            "DISABLE",
            "ENABLE"});
            this.comboBoxDCDSUploadEnP1.Location = new System.Drawing.Point(121, 108);
            this.comboBoxDCDSUploadEnP1.Name = "comboBoxDCDSUploadEnP1";
            this.comboBoxDCDSUploadEnP1.Size = new System.Drawing.Size(113, 21);
            this.comboBoxDCDSUploadEnP1.TabIndex = 30;
            // 
            // textBoxDCCycleTimeP1
            // 
            this.textBoxDCCycleTimeP1.Location = new System.Drawing.Point(121, 129);
            this.textBoxDCCycleTimeP1.Name = "textBoxDCCycleTimeP1";
            this.textBoxDCCycleTimeP1.Size = new System.Drawing.Size(113, 20);
            this.textBoxDCCycleTimeP1.TabIndex = 11;
            // 
            // buttonChangeStateP1
            // 
            this.buttonChangeStateP1.Enabled = false;
            this.buttonChangeStateP1.Location = new System.Drawing.Point(189, 190);
            this.buttonChangeStateP1.Name = "buttonChangeStateP1";
            this.buttonChangeStateP1.Size = new System.Drawing.Size(55, 23);
            this.buttonChangeStateP1.TabIndex = 3;
            this.buttonChangeStateP1.Text = "IO-Link";
            this.buttonChangeStateP1.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1.Click += new System.EventHandler(this.buttonChangeStateP1_Click);
            // 
            // groupBoxConnectedDeviceStateP1
            // 
            this.groupBoxConnectedDeviceStateP1.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxConnectedDeviceStateP1.Location = new System.Drawing.Point(3, 374);
            this.groupBoxConnectedDeviceStateP1.Name = "groupBoxConnectedDeviceStateP1";
            this.groupBoxConnectedDeviceStateP1.Size = new System.Drawing.Size(251, 209);
            this.groupBoxConnectedDeviceStateP1.TabIndex = 4;
            this.groupBoxConnectedDeviceStateP1.TabStop = false;
            this.groupBoxConnectedDeviceStateP1.Text = "Connected device state";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label22, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label23, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.label24, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelDSVIDP1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDSDIDP1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDSPIDP1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDSSNP1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDSVNP1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelDSPNP1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelDSCTP1, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelP1State, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelDSOP1, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelDSFP1, 1, 9);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 16);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(237, 190);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Vendor ID:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Device ID:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 34;
            this.label14.Text = "Product ID:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 57);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 13);
            this.label15.TabIndex = 36;
            this.label15.Text = "Serial number:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 76);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 13);
            this.label16.TabIndex = 35;
            this.label16.Text = "Vendor name:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 95);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(76, 13);
            this.label17.TabIndex = 37;
            this.label17.Text = "Product name:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 114);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(58, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "Cycle time:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 133);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(55, 13);
            this.label22.TabIndex = 6;
            this.label22.Text = "Port state:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 152);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(96, 13);
            this.label23.TabIndex = 6;
            this.label23.Text = "Operate in IO-Link:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 171);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(33, 13);
            this.label24.TabIndex = 6;
            this.label24.Text = "Fault:";
            // 
            // labelDSVIDP1
            // 
            this.labelDSVIDP1.AutoSize = true;
            this.labelDSVIDP1.Location = new System.Drawing.Point(121, 0);
            this.labelDSVIDP1.Name = "labelDSVIDP1";
            this.labelDSVIDP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSVIDP1.TabIndex = 7;
            this.labelDSVIDP1.Text = "-";
            // 
            // labelDSDIDP1
            // 
            this.labelDSDIDP1.AutoSize = true;
            this.labelDSDIDP1.Location = new System.Drawing.Point(121, 19);
            this.labelDSDIDP1.Name = "labelDSDIDP1";
            this.labelDSDIDP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSDIDP1.TabIndex = 7;
            this.labelDSDIDP1.Text = "-";
            // 
            // labelDSPIDP1
            // 
            this.labelDSPIDP1.AutoSize = true;
            this.labelDSPIDP1.Location = new System.Drawing.Point(121, 38);
            this.labelDSPIDP1.Name = "labelDSPIDP1";
            this.labelDSPIDP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSPIDP1.TabIndex = 7;
            this.labelDSPIDP1.Text = "-";
            // 
            // labelDSSNP1
            // 
            this.labelDSSNP1.AutoSize = true;
            this.labelDSSNP1.Location = new System.Drawing.Point(121, 57);
            this.labelDSSNP1.Name = "labelDSSNP1";
            this.labelDSSNP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSSNP1.TabIndex = 7;
            this.labelDSSNP1.Text = "-";
            // 
            // labelDSVNP1
            // 
            this.labelDSVNP1.AutoSize = true;
            this.labelDSVNP1.Location = new System.Drawing.Point(121, 76);
            this.labelDSVNP1.Name = "labelDSVNP1";
            this.labelDSVNP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSVNP1.TabIndex = 7;
            this.labelDSVNP1.Text = "-";
            // 
            // labelDSPNP1
            // 
            this.labelDSPNP1.AutoSize = true;
            this.labelDSPNP1.Location = new System.Drawing.Point(121, 95);
            this.labelDSPNP1.Name = "labelDSPNP1";
            this.labelDSPNP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSPNP1.TabIndex = 7;
            this.labelDSPNP1.Text = "-";
            // 
            // labelDSCTP1
            // 
            this.labelDSCTP1.AutoSize = true;
            this.labelDSCTP1.Location = new System.Drawing.Point(121, 114);
            this.labelDSCTP1.Name = "labelDSCTP1";
            this.labelDSCTP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSCTP1.TabIndex = 7;
            this.labelDSCTP1.Text = "-";
            // 
            // labelP1State
            // 
            this.labelP1State.AutoSize = true;
            this.labelP1State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP1State.Location = new System.Drawing.Point(121, 133);
            this.labelP1State.Name = "labelP1State";
            this.labelP1State.Size = new System.Drawing.Size(11, 13);
            this.labelP1State.TabIndex = 7;
            this.labelP1State.Text = "-";
            // 
            // labelDSOP1
            // 
            this.labelDSOP1.AutoSize = true;
            this.labelDSOP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDSOP1.Location = new System.Drawing.Point(121, 152);
            this.labelDSOP1.Name = "labelDSOP1";
            this.labelDSOP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSOP1.TabIndex = 7;
            this.labelDSOP1.Text = "-";
            // 
            // labelDSFP1
            // 
            this.labelDSFP1.AutoSize = true;
            this.labelDSFP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDSFP1.Location = new System.Drawing.Point(121, 171);
            this.labelDSFP1.Name = "labelDSFP1";
            this.labelDSFP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSFP1.TabIndex = 7;
            this.labelDSFP1.Text = "-";
            // 
            // pictureBoxDevicePort1
            // 
            this.pictureBoxDevicePort1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxDevicePort1.Location = new System.Drawing.Point(56, 589);
            this.pictureBoxDevicePort1.Name = "pictureBoxDevicePort1";
            this.pictureBoxDevicePort1.Size = new System.Drawing.Size(150, 144);
            this.pictureBoxDevicePort1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDevicePort1.TabIndex = 17;
            this.pictureBoxDevicePort1.TabStop = false;
            // 
            // DeviceControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(262, 733);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.tableLayoutPanel40);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeviceControlForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide;
            this.Text = "Device Control";
            this.Load += new System.EventHandler(this.DeviceControlForm_Load);
            this.tableLayoutPanel40.ResumeLayout(false);
            this.groupBoxDeviceParametersP1.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel38.ResumeLayout(false);
            this.tableLayoutPanel38.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.groupBoxDeviceConfigurationP1.ResumeLayout(false);
            this.tableLayoutPanelDCP1.ResumeLayout(false);
            this.tableLayoutPanelDCP1.PerformLayout();
            this.groupBoxConnectedDeviceStateP1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel40;
        public System.Windows.Forms.GroupBox groupBoxDeviceParametersP1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        public System.Windows.Forms.Label label35;
        public System.Windows.Forms.Label label36;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label labelDPDeviceP1;
        public System.Windows.Forms.Label labelDPIOLRevP1;
        public System.Windows.Forms.Label labelDPRevP1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel38;
        public System.Windows.Forms.Label label41;
        public System.Windows.Forms.Label labelDPMinCTP1;
        public System.Windows.Forms.Label label39;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        public System.Windows.Forms.Label labelDPDSP1;
        public System.Windows.Forms.Label labelDPSPDUP1;
        public System.Windows.Forms.Label labelDPSIOP1;
        public System.Windows.Forms.Button buttonSelectDeviceP1;
        public System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP1;
        public System.Windows.Forms.Button buttonChangeStateP1ON;
        public System.Windows.Forms.Button buttonChangeStateP1OFF;
        public System.Windows.Forms.Button buttonChangeStateP1DO;
        public System.Windows.Forms.Button buttonChangeStateP1DI;
        public System.Windows.Forms.Button buttonChangeStateP1Inactive;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanelDCP1;
        public System.Windows.Forms.Label lblOPMP1;
        public System.Windows.Forms.ComboBox comboBoxDCOpmodeP1;
        public System.Windows.Forms.Label label92;
        public System.Windows.Forms.ComboBox comboBoxDCPortCycleP1;
        public System.Windows.Forms.Label label87;
        public System.Windows.Forms.Label label96;
        public System.Windows.Forms.ComboBox comboBoxDCInspectionLevelP1;
        public System.Windows.Forms.ComboBox comboBoxDCDSActStateP1;
        public System.Windows.Forms.Label label95;
        public System.Windows.Forms.Label label54;
        public System.Windows.Forms.Label lblCTP1;
        public System.Windows.Forms.ComboBox comboBoxDCDSDownloadEnP1;
        public System.Windows.Forms.ComboBox comboBoxDCDSUploadEnP1;
        public System.Windows.Forms.TextBox textBoxDCCycleTimeP1;
        public System.Windows.Forms.Button buttonChangeStateP1;
        public System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.Label labelDSVIDP1;
        public System.Windows.Forms.Label labelDSDIDP1;
        public System.Windows.Forms.Label labelDSPIDP1;
        public System.Windows.Forms.Label labelDSSNP1;
        public System.Windows.Forms.Label labelDSVNP1;
        public System.Windows.Forms.Label labelDSPNP1;
        public System.Windows.Forms.Label labelDSCTP1;
        public System.Windows.Forms.Label labelP1State;
        public System.Windows.Forms.Label labelDSOP1;
        public System.Windows.Forms.Label labelDSFP1;
        public System.Windows.Forms.PictureBox pictureBoxDevicePort1;
    }
}

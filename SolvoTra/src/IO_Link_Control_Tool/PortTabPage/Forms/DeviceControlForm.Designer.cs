namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    partial class DeviceControlForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSelectDeviceP1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDPDSP1 = new System.Windows.Forms.Label();
            this.labelDPSPDUP1 = new System.Windows.Forms.Label();
            this.labelDPSIOP1 = new System.Windows.Forms.Label();
            this.labelDPDeviceP1 = new System.Windows.Forms.Label();
            this.labelDPRevP1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDevicePort1 = new System.Windows.Forms.PictureBox();
            this.labelDPMinCTP1 = new System.Windows.Forms.Label();
            this.labelDPIOLRevP1 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBoxDeviceConfigurationP1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonChangeStateP1 = new System.Windows.Forms.Button();
            this.buttonChangeStateP1DO = new System.Windows.Forms.Button();
            this.buttonChangeStateP1ON = new System.Windows.Forms.Button();
            this.buttonChangeStateP1DI = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonChangeStateP1Inactive = new System.Windows.Forms.Button();
            this.buttonChangeStateP1OFF = new System.Windows.Forms.Button();
            this.buttonAdvanceConfiguration = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonIQBehavior = new System.Windows.Forms.Button();
            this.groupBoxConnectedDeviceStateP1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelIOLinkRevision = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.labelDSVIDP1 = new System.Windows.Forms.Label();
            this.labelDSDIDP1 = new System.Windows.Forms.Label();
            this.labelDSPIDP1 = new System.Windows.Forms.Label();
            this.labelDSSNP1 = new System.Windows.Forms.Label();
            this.labelDSVNP1 = new System.Windows.Forms.Label();
            this.labelDSPNP1 = new System.Windows.Forms.Label();
            this.labelDSCTP1 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelDSFP1 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.labelDSOP1 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelP1State = new System.Windows.Forms.Label();
            this.tableLayoutPanel40.SuspendLayout();
            this.groupBoxDeviceParametersP1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort1)).BeginInit();
            this.groupBoxDeviceConfigurationP1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxConnectedDeviceStateP1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.tableLayoutPanel40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel40.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel40.Name = "tableLayoutPanel40";
            this.tableLayoutPanel40.RowCount = 3;
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 247F));
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.tableLayoutPanel40.Size = new System.Drawing.Size(382, 727);
            this.tableLayoutPanel40.TabIndex = 1;
            // 
            // groupBoxDeviceParametersP1
            // 
            this.groupBoxDeviceParametersP1.Controls.Add(this.tableLayoutPanel3);
            this.groupBoxDeviceParametersP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceParametersP1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDeviceParametersP1.Name = "groupBoxDeviceParametersP1";
            this.groupBoxDeviceParametersP1.Size = new System.Drawing.Size(376, 241);
            this.groupBoxDeviceParametersP1.TabIndex = 16;
            this.groupBoxDeviceParametersP1.TabStop = false;
            this.groupBoxDeviceParametersP1.Text = "Device info";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.buttonSelectDeviceP1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(370, 222);
            this.tableLayoutPanel3.TabIndex = 9;
            // 
            // buttonSelectDeviceP1
            // 
            this.buttonSelectDeviceP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSelectDeviceP1.Location = new System.Drawing.Point(2, 194);
            this.buttonSelectDeviceP1.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSelectDeviceP1.Name = "buttonSelectDeviceP1";
            this.buttonSelectDeviceP1.Size = new System.Drawing.Size(366, 26);
            this.buttonSelectDeviceP1.TabIndex = 3;
            this.buttonSelectDeviceP1.Text = "Select device";
            this.buttonSelectDeviceP1.UseVisualStyleBackColor = true;
            this.buttonSelectDeviceP1.Click += new System.EventHandler(this.buttonSelectDeviceP1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.tableLayoutPanel6);
            this.panel1.Controls.Add(this.labelDPDeviceP1);
            this.panel1.Controls.Add(this.labelDPRevP1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.labelDPMinCTP1);
            this.panel1.Controls.Add(this.labelDPIOLRevP1);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 192);
            this.panel1.TabIndex = 4;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(5, 167);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(107, 13);
            this.label41.TabIndex = 1;
            this.label41.Text = "SIO / ISDU / DS:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(10, 6);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(51, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Device:";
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
            this.tableLayoutPanel6.Location = new System.Drawing.Point(136, 166);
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
            // labelDPDeviceP1
            // 
            this.labelDPDeviceP1.AutoSize = true;
            this.labelDPDeviceP1.Location = new System.Drawing.Point(67, 6);
            this.labelDPDeviceP1.Name = "labelDPDeviceP1";
            this.labelDPDeviceP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPDeviceP1.TabIndex = 7;
            this.labelDPDeviceP1.Text = "-";
            // 
            // labelDPRevP1
            // 
            this.labelDPRevP1.AutoSize = true;
            this.labelDPRevP1.Location = new System.Drawing.Point(162, 100);
            this.labelDPRevP1.Name = "labelDPRevP1";
            this.labelDPRevP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPRevP1.TabIndex = 7;
            this.labelDPRevP1.Text = "-";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBoxDevicePort1);
            this.groupBox1.Location = new System.Drawing.Point(5, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(132, 132);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Image";
            // 
            // pictureBoxDevicePort1
            // 
            this.pictureBoxDevicePort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDevicePort1.Location = new System.Drawing.Point(3, 16);
            this.pictureBoxDevicePort1.Name = "pictureBoxDevicePort1";
            this.pictureBoxDevicePort1.Size = new System.Drawing.Size(126, 113);
            this.pictureBoxDevicePort1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDevicePort1.TabIndex = 17;
            this.pictureBoxDevicePort1.TabStop = false;
            // 
            // labelDPMinCTP1
            // 
            this.labelDPMinCTP1.AutoSize = true;
            this.labelDPMinCTP1.Location = new System.Drawing.Point(162, 141);
            this.labelDPMinCTP1.Name = "labelDPMinCTP1";
            this.labelDPMinCTP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPMinCTP1.TabIndex = 7;
            this.labelDPMinCTP1.Text = "-";
            // 
            // labelDPIOLRevP1
            // 
            this.labelDPIOLRevP1.AutoSize = true;
            this.labelDPIOLRevP1.Location = new System.Drawing.Point(162, 61);
            this.labelDPIOLRevP1.Name = "labelDPIOLRevP1";
            this.labelDPIOLRevP1.Size = new System.Drawing.Size(10, 13);
            this.labelDPIOLRevP1.TabIndex = 7;
            this.labelDPIOLRevP1.Text = "-";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(143, 79);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(52, 13);
            this.label37.TabIndex = 1;
            this.label37.Text = "Bit rate:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(143, 38);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 13);
            this.label36.TabIndex = 1;
            this.label36.Text = "IO-Link revision:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(143, 120);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(92, 13);
            this.label39.TabIndex = 1;
            this.label39.Text = "Min cycle time:";
            // 
            // groupBoxDeviceConfigurationP1
            // 
            this.groupBoxDeviceConfigurationP1.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxDeviceConfigurationP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDeviceConfigurationP1.Location = new System.Drawing.Point(3, 250);
            this.groupBoxDeviceConfigurationP1.Name = "groupBoxDeviceConfigurationP1";
            this.groupBoxDeviceConfigurationP1.Size = new System.Drawing.Size(376, 144);
            this.groupBoxDeviceConfigurationP1.TabIndex = 0;
            this.groupBoxDeviceConfigurationP1.TabStop = false;
            this.groupBoxDeviceConfigurationP1.Text = "Port Control";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.buttonChangeStateP1, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.buttonChangeStateP1DO, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.buttonChangeStateP1ON, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.buttonChangeStateP1DI, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonChangeStateP1Inactive, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.buttonChangeStateP1OFF, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.buttonAdvanceConfiguration, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonIQBehavior, 3, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.07692F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.07692F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.92308F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.92308F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(370, 125);
            this.tableLayoutPanel2.TabIndex = 18;
            // 
            // buttonChangeStateP1
            // 
            this.buttonChangeStateP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonChangeStateP1.Enabled = false;
            this.buttonChangeStateP1.Location = new System.Drawing.Point(279, 92);
            this.buttonChangeStateP1.Name = "buttonChangeStateP1";
            this.buttonChangeStateP1.Size = new System.Drawing.Size(88, 30);
            this.buttonChangeStateP1.TabIndex = 3;
            this.buttonChangeStateP1.Text = "IO-Link";
            this.buttonChangeStateP1.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1.Click += new System.EventHandler(this.buttonChangeStateP1_Click);
            // 
            // buttonChangeStateP1DO
            // 
            this.buttonChangeStateP1DO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonChangeStateP1DO.Enabled = false;
            this.buttonChangeStateP1DO.Location = new System.Drawing.Point(187, 92);
            this.buttonChangeStateP1DO.Name = "buttonChangeStateP1DO";
            this.buttonChangeStateP1DO.Size = new System.Drawing.Size(86, 30);
            this.buttonChangeStateP1DO.TabIndex = 4;
            this.buttonChangeStateP1DO.Text = "DO";
            this.buttonChangeStateP1DO.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1DO.Click += new System.EventHandler(this.buttonChangeStateP1DO_Click);
            // 
            // buttonChangeStateP1ON
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.buttonChangeStateP1ON, 2);
            this.buttonChangeStateP1ON.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonChangeStateP1ON.Enabled = false;
            this.buttonChangeStateP1ON.Location = new System.Drawing.Point(187, 59);
            this.buttonChangeStateP1ON.Name = "buttonChangeStateP1ON";
            this.buttonChangeStateP1ON.Size = new System.Drawing.Size(180, 27);
            this.buttonChangeStateP1ON.TabIndex = 6;
            this.buttonChangeStateP1ON.Text = "Power ON";
            this.buttonChangeStateP1ON.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1ON.Click += new System.EventHandler(this.buttonChangeStateP1ON_Click);
            // 
            // buttonChangeStateP1DI
            // 
            this.buttonChangeStateP1DI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonChangeStateP1DI.Enabled = false;
            this.buttonChangeStateP1DI.Location = new System.Drawing.Point(95, 92);
            this.buttonChangeStateP1DI.Name = "buttonChangeStateP1DI";
            this.buttonChangeStateP1DI.Size = new System.Drawing.Size(86, 30);
            this.buttonChangeStateP1DI.TabIndex = 4;
            this.buttonChangeStateP1DI.Text = "DI";
            this.buttonChangeStateP1DI.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1DI.Click += new System.EventHandler(this.buttonChangeStateP1DI_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.label1, 2);
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Advance configuration:";
            // 
            // buttonChangeStateP1Inactive
            // 
            this.buttonChangeStateP1Inactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonChangeStateP1Inactive.Enabled = false;
            this.buttonChangeStateP1Inactive.Location = new System.Drawing.Point(3, 92);
            this.buttonChangeStateP1Inactive.Name = "buttonChangeStateP1Inactive";
            this.buttonChangeStateP1Inactive.Size = new System.Drawing.Size(86, 30);
            this.buttonChangeStateP1Inactive.TabIndex = 4;
            this.buttonChangeStateP1Inactive.Text = "Inactive";
            this.buttonChangeStateP1Inactive.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1Inactive.Click += new System.EventHandler(this.buttonChangeStateP1Inactive_Click);
            // 
            // buttonChangeStateP1OFF
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.buttonChangeStateP1OFF, 2);
            this.buttonChangeStateP1OFF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonChangeStateP1OFF.Enabled = false;
            this.buttonChangeStateP1OFF.Location = new System.Drawing.Point(3, 59);
            this.buttonChangeStateP1OFF.Name = "buttonChangeStateP1OFF";
            this.buttonChangeStateP1OFF.Size = new System.Drawing.Size(178, 27);
            this.buttonChangeStateP1OFF.TabIndex = 5;
            this.buttonChangeStateP1OFF.Text = "Power OFF";
            this.buttonChangeStateP1OFF.UseVisualStyleBackColor = true;
            this.buttonChangeStateP1OFF.Click += new System.EventHandler(this.buttonChangeStateP1OFF_Click);
            // 
            // buttonAdvanceConfiguration
            // 
            this.buttonAdvanceConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdvanceConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdvanceConfiguration.Image")));
            this.buttonAdvanceConfiguration.Location = new System.Drawing.Point(333, 1);
            this.buttonAdvanceConfiguration.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.buttonAdvanceConfiguration.Name = "buttonAdvanceConfiguration";
            this.buttonAdvanceConfiguration.Size = new System.Drawing.Size(34, 25);
            this.buttonAdvanceConfiguration.TabIndex = 8;
            this.buttonAdvanceConfiguration.UseVisualStyleBackColor = true;
            this.buttonAdvanceConfiguration.Click += new System.EventHandler(this.buttonAdvanceConfiguration_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.label3, 2);
            this.label3.Location = new System.Drawing.Point(3, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "IQ Behavior:";
            // 
            // buttonIQBehavior
            // 
            this.buttonIQBehavior.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonIQBehavior.Enabled = false;
            this.buttonIQBehavior.Image = ((System.Drawing.Image)(resources.GetObject("buttonIQBehavior.Image")));
            this.buttonIQBehavior.Location = new System.Drawing.Point(333, 29);
            this.buttonIQBehavior.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.buttonIQBehavior.Name = "buttonIQBehavior";
            this.buttonIQBehavior.Size = new System.Drawing.Size(34, 25);
            this.buttonIQBehavior.TabIndex = 10;
            this.buttonIQBehavior.UseVisualStyleBackColor = true;
            this.buttonIQBehavior.Click += new System.EventHandler(this.buttonIQBehavior_Click);
            // 
            // groupBoxConnectedDeviceStateP1
            // 
            this.groupBoxConnectedDeviceStateP1.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxConnectedDeviceStateP1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxConnectedDeviceStateP1.Location = new System.Drawing.Point(3, 400);
            this.groupBoxConnectedDeviceStateP1.Name = "groupBoxConnectedDeviceStateP1";
            this.groupBoxConnectedDeviceStateP1.Size = new System.Drawing.Size(376, 270);
            this.groupBoxConnectedDeviceStateP1.TabIndex = 17;
            this.groupBoxConnectedDeviceStateP1.TabStop = false;
            this.groupBoxConnectedDeviceStateP1.Text = "Connected device state";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelIOLinkRevision, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelDSVIDP1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDSDIDP1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDSPIDP1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDSSNP1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDSVNP1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelDSPNP1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelDSCTP1, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label24, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelDSFP1, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.label23, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelDSOP1, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.label22, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelP1State, 1, 8);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(370, 248);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // labelIOLinkRevision
            // 
            this.labelIOLinkRevision.AutoSize = true;
            this.labelIOLinkRevision.Location = new System.Drawing.Point(188, 154);
            this.labelIOLinkRevision.Name = "labelIOLinkRevision";
            this.labelIOLinkRevision.Size = new System.Drawing.Size(10, 13);
            this.labelIOLinkRevision.TabIndex = 38;
            this.labelIOLinkRevision.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "IO-Link Revision:";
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
            this.label7.Location = new System.Drawing.Point(3, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Device ID:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 34;
            this.label14.Text = "Product ID:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 66);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 13);
            this.label15.TabIndex = 36;
            this.label15.Text = "Serial number:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 88);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 13);
            this.label16.TabIndex = 35;
            this.label16.Text = "Vendor name:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 110);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(76, 13);
            this.label17.TabIndex = 37;
            this.label17.Text = "Product name:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 132);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(58, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "Cycle time:";
            // 
            // labelDSVIDP1
            // 
            this.labelDSVIDP1.AutoSize = true;
            this.labelDSVIDP1.Location = new System.Drawing.Point(188, 0);
            this.labelDSVIDP1.Name = "labelDSVIDP1";
            this.labelDSVIDP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSVIDP1.TabIndex = 7;
            this.labelDSVIDP1.Text = "-";
            // 
            // labelDSDIDP1
            // 
            this.labelDSDIDP1.AutoSize = true;
            this.labelDSDIDP1.Location = new System.Drawing.Point(188, 22);
            this.labelDSDIDP1.Name = "labelDSDIDP1";
            this.labelDSDIDP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSDIDP1.TabIndex = 7;
            this.labelDSDIDP1.Text = "-";
            // 
            // labelDSPIDP1
            // 
            this.labelDSPIDP1.AutoSize = true;
            this.labelDSPIDP1.Location = new System.Drawing.Point(188, 44);
            this.labelDSPIDP1.Name = "labelDSPIDP1";
            this.labelDSPIDP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSPIDP1.TabIndex = 7;
            this.labelDSPIDP1.Text = "-";
            // 
            // labelDSSNP1
            // 
            this.labelDSSNP1.AutoSize = true;
            this.labelDSSNP1.Location = new System.Drawing.Point(188, 66);
            this.labelDSSNP1.Name = "labelDSSNP1";
            this.labelDSSNP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSSNP1.TabIndex = 7;
            this.labelDSSNP1.Text = "-";
            // 
            // labelDSVNP1
            // 
            this.labelDSVNP1.AutoSize = true;
            this.labelDSVNP1.Location = new System.Drawing.Point(188, 88);
            this.labelDSVNP1.Name = "labelDSVNP1";
            this.labelDSVNP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSVNP1.TabIndex = 7;
            this.labelDSVNP1.Text = "-";
            // 
            // labelDSPNP1
            // 
            this.labelDSPNP1.AutoSize = true;
            this.labelDSPNP1.Location = new System.Drawing.Point(188, 110);
            this.labelDSPNP1.Name = "labelDSPNP1";
            this.labelDSPNP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSPNP1.TabIndex = 7;
            this.labelDSPNP1.Text = "-";
            // 
            // labelDSCTP1
            // 
            this.labelDSCTP1.AutoSize = true;
            this.labelDSCTP1.Location = new System.Drawing.Point(188, 132);
            this.labelDSCTP1.Name = "labelDSCTP1";
            this.labelDSCTP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSCTP1.TabIndex = 7;
            this.labelDSCTP1.Text = "-";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 220);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(33, 13);
            this.label24.TabIndex = 6;
            this.label24.Text = "Fault:";
            // 
            // labelDSFP1
            // 
            this.labelDSFP1.AutoSize = true;
            this.labelDSFP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDSFP1.Location = new System.Drawing.Point(188, 220);
            this.labelDSFP1.Name = "labelDSFP1";
            this.labelDSFP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSFP1.TabIndex = 7;
            this.labelDSFP1.Text = "-";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 198);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(96, 13);
            this.label23.TabIndex = 6;
            this.label23.Text = "Operate in IO-Link:";
            // 
            // labelDSOP1
            // 
            this.labelDSOP1.AutoSize = true;
            this.labelDSOP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDSOP1.Location = new System.Drawing.Point(188, 198);
            this.labelDSOP1.Name = "labelDSOP1";
            this.labelDSOP1.Size = new System.Drawing.Size(10, 13);
            this.labelDSOP1.TabIndex = 7;
            this.labelDSOP1.Text = "-";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 176);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(55, 13);
            this.label22.TabIndex = 6;
            this.label22.Text = "Port state:";
            // 
            // labelP1State
            // 
            this.labelP1State.AutoSize = true;
            this.labelP1State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP1State.Location = new System.Drawing.Point(188, 176);
            this.labelP1State.Name = "labelP1State";
            this.labelP1State.Size = new System.Drawing.Size(11, 13);
            this.labelP1State.TabIndex = 7;
            this.labelP1State.Text = "-";
            // 
            // DeviceControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(382, 727);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.tableLayoutPanel40);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeviceControlForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide;
            this.Text = "Device Control";
            this.tableLayoutPanel40.ResumeLayout(false);
            this.groupBoxDeviceParametersP1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDevicePort1)).EndInit();
            this.groupBoxDeviceConfigurationP1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxConnectedDeviceStateP1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel40;
        public System.Windows.Forms.GroupBox groupBoxDeviceParametersP1;
        public System.Windows.Forms.Label label35;
        public System.Windows.Forms.Label label36;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label labelDPDeviceP1;
        public System.Windows.Forms.Label labelDPIOLRevP1;
        public System.Windows.Forms.Label labelDPRevP1;
        public System.Windows.Forms.Label label41;
        public System.Windows.Forms.Label labelDPMinCTP1;
        public System.Windows.Forms.Label label39;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        public System.Windows.Forms.Label labelDPDSP1;
        public System.Windows.Forms.Label labelDPSPDUP1;
        public System.Windows.Forms.Label labelDPSIOP1;
        public System.Windows.Forms.Button buttonSelectDeviceP1;
        public System.Windows.Forms.PictureBox pictureBoxDevicePort1;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.GroupBox groupBoxDeviceConfigurationP1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public System.Windows.Forms.Button buttonChangeStateP1;
        public System.Windows.Forms.Button buttonChangeStateP1DO;
        public System.Windows.Forms.Button buttonChangeStateP1ON;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button buttonChangeStateP1Inactive;
        public System.Windows.Forms.Button buttonChangeStateP1OFF;
        private System.Windows.Forms.Button buttonAdvanceConfiguration;
        public System.Windows.Forms.GroupBox groupBoxConnectedDeviceStateP1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label19;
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
        public System.Windows.Forms.Label label22;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label labelIOLinkRevision;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button buttonChangeStateP1DI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonIQBehavior;
    }
}

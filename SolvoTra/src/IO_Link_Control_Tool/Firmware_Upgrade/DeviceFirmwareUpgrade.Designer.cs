namespace IO_Link_Control_Tool
{
    partial class DeviceFirmwareUpgrade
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceFirmwareUpgrade));
            this.tabControlWizard = new System.Windows.Forms.TabControl();
            this.tabPageStep1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.openedFileTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxPN = new System.Windows.Forms.PictureBox();
            this.pictureBoxPI = new System.Windows.Forms.PictureBox();
            this.pictureBoxVN = new System.Windows.Forms.PictureBox();
            this.pictureBoxFW = new System.Windows.Forms.PictureBox();
            this.txtDeviceVendorID = new System.Windows.Forms.TextBox();
            this.vendorNameLabel = new System.Windows.Forms.Label();
            this.productNameLabel = new System.Windows.Forms.Label();
            this.txtDeviceHWIDKey = new System.Windows.Forms.TextBox();
            this.comboBoxHWIDKeys = new System.Windows.Forms.ComboBox();
            this.txtDeviceVendorName = new System.Windows.Forms.TextBox();
            this.txtfwVendorName = new System.Windows.Forms.TextBox();
            this.deviceMatedataLabel = new System.Windows.Forms.Label();
            this.metadataLabel = new System.Windows.Forms.Label();
            this.firmwareMetadataLabel = new System.Windows.Forms.Label();
            this.txtfwRevision = new System.Windows.Forms.TextBox();
            this.txtDeviceRevision = new System.Windows.Forms.TextBox();
            this.firmwareRevisionLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.txtfwVersion = new System.Windows.Forms.TextBox();
            this.releasedLabel = new System.Windows.Forms.Label();
            this.txtfwReleaseDate = new System.Windows.Forms.TextBox();
            this.txtfwProductID = new System.Windows.Forms.TextBox();
            this.txtDeviceProductID = new System.Windows.Forms.TextBox();
            this.productIDLabel = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.txtfwCopyright = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.txtfwDescription = new System.Windows.Forms.TextBox();
            this.txtfwVendorId = new System.Windows.Forms.TextBox();
            this.vendorIDLabel = new System.Windows.Forms.Label();
            this.pictureBoxVendorID = new System.Windows.Forms.PictureBox();
            this.pictureBoxHWIdKey = new System.Windows.Forms.PictureBox();
            this.txtDeviceProductName = new System.Windows.Forms.TextBox();
            this.txtfwProductName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonOpenFirmware = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonStep1Next = new System.Windows.Forms.Button();
            this.tabPageStep2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBoxPassword = new System.Windows.Forms.PictureBox();
            this.checkBoxPassword = new System.Windows.Forms.CheckBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonNextStep2 = new System.Windows.Forms.Button();
            this.tabPageStep3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.uploadProgressBar = new System.Windows.Forms.ProgressBar();
            this.isduBox = new System.Windows.Forms.GroupBox();
            this.isduMessagesRichTextBox = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.buttonStartFirmwareDownload = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tabControlWizard.SuspendLayout();
            this.tabPageStep1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVendorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHWIdKey)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPageStep2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPassword)).BeginInit();
            this.panel4.SuspendLayout();
            this.tabPageStep3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.isduBox.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlWizard
            // 
            this.tabControlWizard.Controls.Add(this.tabPageStep1);
            this.tabControlWizard.Controls.Add(this.tabPageStep2);
            this.tabControlWizard.Controls.Add(this.tabPageStep3);
            this.tabControlWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlWizard.Location = new System.Drawing.Point(0, 0);
            this.tabControlWizard.Name = "tabControlWizard";
            this.tabControlWizard.SelectedIndex = 0;
            this.tabControlWizard.Size = new System.Drawing.Size(595, 406);
            this.tabControlWizard.TabIndex = 0;
            // 
            // tabPageStep1
            // 
            this.tabPageStep1.Controls.Add(this.tableLayoutPanel2);
            this.tabPageStep1.Location = new System.Drawing.Point(4, 22);
            this.tabPageStep1.Name = "tabPageStep1";
            this.tabPageStep1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep1.Size = new System.Drawing.Size(587, 380);
            this.tabPageStep1.TabIndex = 0;
            this.tabPageStep1.Text = "Open IO-Link Firmware";
            this.tabPageStep1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(581, 374);
            this.tableLayoutPanel2.TabIndex = 24;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.openedFileTextBox);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.buttonOpenFirmware);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(581, 344);
            this.panel1.TabIndex = 0;
            // 
            // openedFileTextBox
            // 
            this.openedFileTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.openedFileTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.openedFileTextBox.Location = new System.Drawing.Point(107, 6);
            this.openedFileTextBox.Name = "openedFileTextBox";
            this.openedFileTextBox.ReadOnly = true;
            this.openedFileTextBox.Size = new System.Drawing.Size(463, 20);
            this.openedFileTextBox.TabIndex = 44;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(5, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(571, 308);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Identification parameters:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.91209F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.38462F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.7033F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxPN, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxPI, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxVN, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxFW, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceVendorID, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.vendorNameLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.productNameLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceHWIDKey, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxHWIDKeys, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceVendorName, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtfwVendorName, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.deviceMatedataLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.metadataLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.firmwareMetadataLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtfwRevision, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceRevision, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.firmwareRevisionLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.versionLabel, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtfwVersion, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.releasedLabel, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtfwReleaseDate, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtfwProductID, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceProductID, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.productIDLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.copyrightLabel, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.txtfwCopyright, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtfwDescription, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtfwVendorId, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.vendorIDLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxVendorID, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxHWIdKey, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceProductName, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtfwProductName, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(556, 285);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // pictureBoxPN
            // 
            this.pictureBoxPN.Location = new System.Drawing.Point(491, 153);
            this.pictureBoxPN.Name = "pictureBoxPN";
            this.pictureBoxPN.Size = new System.Drawing.Size(28, 19);
            this.pictureBoxPN.TabIndex = 46;
            this.pictureBoxPN.TabStop = false;
            // 
            // pictureBoxPI
            // 
            this.pictureBoxPI.Location = new System.Drawing.Point(491, 128);
            this.pictureBoxPI.Name = "pictureBoxPI";
            this.pictureBoxPI.Size = new System.Drawing.Size(28, 19);
            this.pictureBoxPI.TabIndex = 46;
            this.pictureBoxPI.TabStop = false;
            // 
            // pictureBoxVN
            // 
            this.pictureBoxVN.Location = new System.Drawing.Point(491, 103);
            this.pictureBoxVN.Name = "pictureBoxVN";
            this.pictureBoxVN.Size = new System.Drawing.Size(28, 19);
            this.pictureBoxVN.TabIndex = 46;
            this.pictureBoxVN.TabStop = false;
            // 
            // pictureBoxFW
            // 
            this.pictureBoxFW.Location = new System.Drawing.Point(491, 78);
            this.pictureBoxFW.Name = "pictureBoxFW";
            this.pictureBoxFW.Size = new System.Drawing.Size(28, 19);
            this.pictureBoxFW.TabIndex = 46;
            this.pictureBoxFW.TabStop = false;
            // 
            // txtDeviceVendorID
            // 
            this.txtDeviceVendorID.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDeviceVendorID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeviceVendorID.Location = new System.Drawing.Point(312, 28);
            this.txtDeviceVendorID.Name = "txtDeviceVendorID";
            this.txtDeviceVendorID.ReadOnly = true;
            this.txtDeviceVendorID.Size = new System.Drawing.Size(173, 20);
            this.txtDeviceVendorID.TabIndex = 40;
            this.txtDeviceVendorID.Text = "-";
            // 
            // vendorNameLabel
            // 
            this.vendorNameLabel.AutoSize = true;
            this.vendorNameLabel.Location = new System.Drawing.Point(3, 100);
            this.vendorNameLabel.Name = "vendorNameLabel";
            this.vendorNameLabel.Size = new System.Drawing.Size(73, 13);
            this.vendorNameLabel.TabIndex = 13;
            this.vendorNameLabel.Text = "Vendor name:";
            // 
            // productNameLabel
            // 
            this.productNameLabel.AutoSize = true;
            this.productNameLabel.Location = new System.Drawing.Point(3, 150);
            this.productNameLabel.Name = "productNameLabel";
            this.productNameLabel.Size = new System.Drawing.Size(76, 13);
            this.productNameLabel.TabIndex = 9;
            this.productNameLabel.Text = "Product name:";
            // 
            // txtDeviceHWIDKey
            // 
            this.txtDeviceHWIDKey.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDeviceHWIDKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeviceHWIDKey.Location = new System.Drawing.Point(312, 53);
            this.txtDeviceHWIDKey.Name = "txtDeviceHWIDKey";
            this.txtDeviceHWIDKey.ReadOnly = true;
            this.txtDeviceHWIDKey.Size = new System.Drawing.Size(173, 20);
            this.txtDeviceHWIDKey.TabIndex = 42;
            this.txtDeviceHWIDKey.Text = "-";
            // 
            // comboBoxHWIDKeys
            // 
            this.comboBoxHWIDKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxHWIDKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHWIDKeys.FormattingEnabled = true;
            this.comboBoxHWIDKeys.Location = new System.Drawing.Point(139, 53);
            this.comboBoxHWIDKeys.Name = "comboBoxHWIDKeys";
            this.comboBoxHWIDKeys.Size = new System.Drawing.Size(167, 21);
            this.comboBoxHWIDKeys.TabIndex = 43;
            // 
            // txtDeviceVendorName
            // 
            this.txtDeviceVendorName.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDeviceVendorName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeviceVendorName.Location = new System.Drawing.Point(312, 103);
            this.txtDeviceVendorName.Name = "txtDeviceVendorName";
            this.txtDeviceVendorName.ReadOnly = true;
            this.txtDeviceVendorName.Size = new System.Drawing.Size(173, 20);
            this.txtDeviceVendorName.TabIndex = 33;
            this.txtDeviceVendorName.Text = "-";
            // 
            // txtfwVendorName
            // 
            this.txtfwVendorName.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtfwVendorName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtfwVendorName.Location = new System.Drawing.Point(139, 103);
            this.txtfwVendorName.Name = "txtfwVendorName";
            this.txtfwVendorName.ReadOnly = true;
            this.txtfwVendorName.Size = new System.Drawing.Size(167, 20);
            this.txtfwVendorName.TabIndex = 4;
            this.txtfwVendorName.Text = "-";
            // 
            // deviceMatedataLabel
            // 
            this.deviceMatedataLabel.AutoSize = true;
            this.deviceMatedataLabel.Location = new System.Drawing.Point(312, 0);
            this.deviceMatedataLabel.Name = "deviceMatedataLabel";
            this.deviceMatedataLabel.Size = new System.Drawing.Size(44, 13);
            this.deviceMatedataLabel.TabIndex = 30;
            this.deviceMatedataLabel.Text = "Device:";
            // 
            // metadataLabel
            // 
            this.metadataLabel.AutoSize = true;
            this.metadataLabel.Location = new System.Drawing.Point(3, 0);
            this.metadataLabel.Name = "metadataLabel";
            this.metadataLabel.Size = new System.Drawing.Size(52, 13);
            this.metadataLabel.TabIndex = 31;
            this.metadataLabel.Text = "Metadata";
            // 
            // firmwareMetadataLabel
            // 
            this.firmwareMetadataLabel.AutoSize = true;
            this.firmwareMetadataLabel.Location = new System.Drawing.Point(139, 0);
            this.firmwareMetadataLabel.Name = "firmwareMetadataLabel";
            this.firmwareMetadataLabel.Size = new System.Drawing.Size(52, 13);
            this.firmwareMetadataLabel.TabIndex = 32;
            this.firmwareMetadataLabel.Text = "Firmware:";
            // 
            // txtfwRevision
            // 
            this.txtfwRevision.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtfwRevision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtfwRevision.Location = new System.Drawing.Point(139, 78);
            this.txtfwRevision.Name = "txtfwRevision";
            this.txtfwRevision.ReadOnly = true;
            this.txtfwRevision.Size = new System.Drawing.Size(167, 20);
            this.txtfwRevision.TabIndex = 6;
            // 
            // txtDeviceRevision
            // 
            this.txtDeviceRevision.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDeviceRevision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeviceRevision.Location = new System.Drawing.Point(312, 78);
            this.txtDeviceRevision.Name = "txtDeviceRevision";
            this.txtDeviceRevision.ReadOnly = true;
            this.txtDeviceRevision.Size = new System.Drawing.Size(173, 20);
            this.txtDeviceRevision.TabIndex = 39;
            this.txtDeviceRevision.Text = "-";
            // 
            // firmwareRevisionLabel
            // 
            this.firmwareRevisionLabel.AutoSize = true;
            this.firmwareRevisionLabel.Location = new System.Drawing.Point(3, 75);
            this.firmwareRevisionLabel.Name = "firmwareRevisionLabel";
            this.firmwareRevisionLabel.Size = new System.Drawing.Size(89, 13);
            this.firmwareRevisionLabel.TabIndex = 15;
            this.firmwareRevisionLabel.Text = "Firmware version:";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(3, 175);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(45, 13);
            this.versionLabel.TabIndex = 12;
            this.versionLabel.Text = "Version:";
            // 
            // txtfwVersion
            // 
            this.txtfwVersion.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtfwVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtfwVersion.Location = new System.Drawing.Point(139, 178);
            this.txtfwVersion.Name = "txtfwVersion";
            this.txtfwVersion.ReadOnly = true;
            this.txtfwVersion.Size = new System.Drawing.Size(167, 20);
            this.txtfwVersion.TabIndex = 3;
            this.txtfwVersion.Text = "-";
            // 
            // releasedLabel
            // 
            this.releasedLabel.AutoSize = true;
            this.releasedLabel.Location = new System.Drawing.Point(3, 200);
            this.releasedLabel.Name = "releasedLabel";
            this.releasedLabel.Size = new System.Drawing.Size(55, 13);
            this.releasedLabel.TabIndex = 11;
            this.releasedLabel.Text = "Released:";
            // 
            // txtfwReleaseDate
            // 
            this.txtfwReleaseDate.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtfwReleaseDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtfwReleaseDate.Location = new System.Drawing.Point(139, 203);
            this.txtfwReleaseDate.Name = "txtfwReleaseDate";
            this.txtfwReleaseDate.ReadOnly = true;
            this.txtfwReleaseDate.Size = new System.Drawing.Size(167, 20);
            this.txtfwReleaseDate.TabIndex = 2;
            this.txtfwReleaseDate.Text = "-";
            // 
            // txtfwProductID
            // 
            this.txtfwProductID.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtfwProductID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtfwProductID.Location = new System.Drawing.Point(139, 128);
            this.txtfwProductID.Name = "txtfwProductID";
            this.txtfwProductID.ReadOnly = true;
            this.txtfwProductID.Size = new System.Drawing.Size(167, 20);
            this.txtfwProductID.TabIndex = 1;
            // 
            // txtDeviceProductID
            // 
            this.txtDeviceProductID.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDeviceProductID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeviceProductID.Location = new System.Drawing.Point(312, 128);
            this.txtDeviceProductID.Name = "txtDeviceProductID";
            this.txtDeviceProductID.ReadOnly = true;
            this.txtDeviceProductID.Size = new System.Drawing.Size(173, 20);
            this.txtDeviceProductID.TabIndex = 41;
            this.txtDeviceProductID.Text = "-";
            // 
            // productIDLabel
            // 
            this.productIDLabel.AutoSize = true;
            this.productIDLabel.Location = new System.Drawing.Point(3, 125);
            this.productIDLabel.Name = "productIDLabel";
            this.productIDLabel.Size = new System.Drawing.Size(61, 13);
            this.productIDLabel.TabIndex = 10;
            this.productIDLabel.Text = "Product ID:";
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.AutoSize = true;
            this.copyrightLabel.Location = new System.Drawing.Point(3, 225);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new System.Drawing.Size(54, 13);
            this.copyrightLabel.TabIndex = 16;
            this.copyrightLabel.Text = "Copyright:";
            // 
            // txtfwCopyright
            // 
            this.txtfwCopyright.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtfwCopyright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtfwCopyright.Location = new System.Drawing.Point(139, 228);
            this.txtfwCopyright.Name = "txtfwCopyright";
            this.txtfwCopyright.ReadOnly = true;
            this.txtfwCopyright.Size = new System.Drawing.Size(167, 20);
            this.txtfwCopyright.TabIndex = 7;
            this.txtfwCopyright.Text = "-";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(3, 250);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(63, 13);
            this.descriptionLabel.TabIndex = 17;
            this.descriptionLabel.Text = "Description:";
            // 
            // txtfwDescription
            // 
            this.txtfwDescription.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtfwDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtfwDescription.Location = new System.Drawing.Point(139, 253);
            this.txtfwDescription.Name = "txtfwDescription";
            this.txtfwDescription.ReadOnly = true;
            this.txtfwDescription.Size = new System.Drawing.Size(167, 20);
            this.txtfwDescription.TabIndex = 44;
            this.txtfwDescription.Text = "-";
            // 
            // txtfwVendorId
            // 
            this.txtfwVendorId.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtfwVendorId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtfwVendorId.Location = new System.Drawing.Point(139, 28);
            this.txtfwVendorId.Name = "txtfwVendorId";
            this.txtfwVendorId.ReadOnly = true;
            this.txtfwVendorId.Size = new System.Drawing.Size(167, 20);
            this.txtfwVendorId.TabIndex = 5;
            // 
            // vendorIDLabel
            // 
            this.vendorIDLabel.AutoSize = true;
            this.vendorIDLabel.Location = new System.Drawing.Point(3, 25);
            this.vendorIDLabel.Name = "vendorIDLabel";
            this.vendorIDLabel.Size = new System.Drawing.Size(58, 13);
            this.vendorIDLabel.TabIndex = 14;
            this.vendorIDLabel.Text = "Vendor ID:";
            // 
            // pictureBoxVendorID
            // 
            this.pictureBoxVendorID.Location = new System.Drawing.Point(491, 28);
            this.pictureBoxVendorID.Name = "pictureBoxVendorID";
            this.pictureBoxVendorID.Size = new System.Drawing.Size(28, 19);
            this.pictureBoxVendorID.TabIndex = 2;
            this.pictureBoxVendorID.TabStop = false;
            // 
            // pictureBoxHWIdKey
            // 
            this.pictureBoxHWIdKey.Location = new System.Drawing.Point(491, 53);
            this.pictureBoxHWIdKey.Name = "pictureBoxHWIdKey";
            this.pictureBoxHWIdKey.Size = new System.Drawing.Size(28, 19);
            this.pictureBoxHWIdKey.TabIndex = 45;
            this.pictureBoxHWIdKey.TabStop = false;
            // 
            // txtDeviceProductName
            // 
            this.txtDeviceProductName.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtDeviceProductName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeviceProductName.Location = new System.Drawing.Point(312, 153);
            this.txtDeviceProductName.Name = "txtDeviceProductName";
            this.txtDeviceProductName.ReadOnly = true;
            this.txtDeviceProductName.Size = new System.Drawing.Size(173, 20);
            this.txtDeviceProductName.TabIndex = 34;
            this.txtDeviceProductName.Text = "-";
            // 
            // txtfwProductName
            // 
            this.txtfwProductName.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtfwProductName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtfwProductName.Location = new System.Drawing.Point(139, 153);
            this.txtfwProductName.Name = "txtfwProductName";
            this.txtfwProductName.ReadOnly = true;
            this.txtfwProductName.Size = new System.Drawing.Size(167, 20);
            this.txtfwProductName.TabIndex = 0;
            this.txtfwProductName.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "HW_ID_Key:";
            // 
            // buttonOpenFirmware
            // 
            this.buttonOpenFirmware.Location = new System.Drawing.Point(5, 4);
            this.buttonOpenFirmware.Name = "buttonOpenFirmware";
            this.buttonOpenFirmware.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenFirmware.TabIndex = 25;
            this.buttonOpenFirmware.Text = "Open";
            this.buttonOpenFirmware.UseVisualStyleBackColor = true;
            this.buttonOpenFirmware.Click += new System.EventHandler(this.buttonOpenFirmware_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.labelStatus);
            this.panel2.Controls.Add(this.buttonStep1Next);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 344);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(581, 30);
            this.panel2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Status:";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(69, 9);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(0, 13);
            this.labelStatus.TabIndex = 1;
            // 
            // buttonStep1Next
            // 
            this.buttonStep1Next.Location = new System.Drawing.Point(501, 3);
            this.buttonStep1Next.Name = "buttonStep1Next";
            this.buttonStep1Next.Size = new System.Drawing.Size(75, 23);
            this.buttonStep1Next.TabIndex = 0;
            this.buttonStep1Next.Text = "Next";
            this.buttonStep1Next.UseVisualStyleBackColor = true;
            this.buttonStep1Next.Click += new System.EventHandler(this.buttonStep1Next_Click);
            // 
            // tabPageStep2
            // 
            this.tabPageStep2.Controls.Add(this.tableLayoutPanel3);
            this.tabPageStep2.Location = new System.Drawing.Point(4, 22);
            this.tabPageStep2.Name = "tabPageStep2";
            this.tabPageStep2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep2.Size = new System.Drawing.Size(587, 380);
            this.tabPageStep2.TabIndex = 1;
            this.tabPageStep2.Text = "Password checking";
            this.tabPageStep2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(581, 374);
            this.tableLayoutPanel3.TabIndex = 25;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pictureBoxPassword);
            this.panel3.Controls.Add(this.checkBoxPassword);
            this.panel3.Controls.Add(this.textBoxPassword);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(581, 344);
            this.panel3.TabIndex = 0;
            // 
            // pictureBoxPassword
            // 
            this.pictureBoxPassword.Location = new System.Drawing.Point(503, 32);
            this.pictureBoxPassword.Name = "pictureBoxPassword";
            this.pictureBoxPassword.Size = new System.Drawing.Size(28, 20);
            this.pictureBoxPassword.TabIndex = 47;
            this.pictureBoxPassword.TabStop = false;
            // 
            // checkBoxPassword
            // 
            this.checkBoxPassword.AutoSize = true;
            this.checkBoxPassword.Location = new System.Drawing.Point(10, 58);
            this.checkBoxPassword.Name = "checkBoxPassword";
            this.checkBoxPassword.Size = new System.Drawing.Size(101, 17);
            this.checkBoxPassword.TabIndex = 2;
            this.checkBoxPassword.Text = "Show password";
            this.checkBoxPassword.UseVisualStyleBackColor = true;
            this.checkBoxPassword.CheckedChanged += new System.EventHandler(this.checkBoxPassword_CheckedChanged);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(10, 32);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(487, 20);
            this.textBoxPassword.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Password:";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.buttonNextStep2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 344);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(581, 30);
            this.panel4.TabIndex = 1;
            // 
            // buttonNextStep2
            // 
            this.buttonNextStep2.Location = new System.Drawing.Point(501, 3);
            this.buttonNextStep2.Name = "buttonNextStep2";
            this.buttonNextStep2.Size = new System.Drawing.Size(75, 23);
            this.buttonNextStep2.TabIndex = 0;
            this.buttonNextStep2.Text = "Next";
            this.buttonNextStep2.UseVisualStyleBackColor = true;
            this.buttonNextStep2.Click += new System.EventHandler(this.buttonNextStep2_Click);
            // 
            // tabPageStep3
            // 
            this.tabPageStep3.Controls.Add(this.tableLayoutPanel4);
            this.tabPageStep3.Location = new System.Drawing.Point(4, 22);
            this.tabPageStep3.Name = "tabPageStep3";
            this.tabPageStep3.Size = new System.Drawing.Size(587, 380);
            this.tabPageStep3.TabIndex = 2;
            this.tabPageStep3.Text = "Download";
            this.tabPageStep3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel6, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(587, 380);
            this.tableLayoutPanel4.TabIndex = 25;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.uploadProgressBar);
            this.panel5.Controls.Add(this.isduBox);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(587, 350);
            this.panel5.TabIndex = 0;
            // 
            // uploadProgressBar
            // 
            this.uploadProgressBar.Location = new System.Drawing.Point(6, 322);
            this.uploadProgressBar.Name = "uploadProgressBar";
            this.uploadProgressBar.Size = new System.Drawing.Size(572, 23);
            this.uploadProgressBar.TabIndex = 32;
            // 
            // isduBox
            // 
            this.isduBox.Controls.Add(this.isduMessagesRichTextBox);
            this.isduBox.Location = new System.Drawing.Point(0, 0);
            this.isduBox.Name = "isduBox";
            this.isduBox.Size = new System.Drawing.Size(587, 318);
            this.isduBox.TabIndex = 31;
            this.isduBox.TabStop = false;
            this.isduBox.Text = "Log";
            // 
            // isduMessagesRichTextBox
            // 
            this.isduMessagesRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.isduMessagesRichTextBox.BackColor = System.Drawing.Color.White;
            this.isduMessagesRichTextBox.Location = new System.Drawing.Point(6, 19);
            this.isduMessagesRichTextBox.Name = "isduMessagesRichTextBox";
            this.isduMessagesRichTextBox.ReadOnly = true;
            this.isduMessagesRichTextBox.Size = new System.Drawing.Size(572, 293);
            this.isduMessagesRichTextBox.TabIndex = 1;
            this.isduMessagesRichTextBox.Text = "";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            this.panel6.Controls.Add(this.buttonStartFirmwareDownload);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 350);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(587, 30);
            this.panel6.TabIndex = 1;
            // 
            // buttonStartFirmwareDownload
            // 
            this.buttonStartFirmwareDownload.Location = new System.Drawing.Point(501, 3);
            this.buttonStartFirmwareDownload.Name = "buttonStartFirmwareDownload";
            this.buttonStartFirmwareDownload.Size = new System.Drawing.Size(75, 23);
            this.buttonStartFirmwareDownload.TabIndex = 0;
            this.buttonStartFirmwareDownload.Text = "Download";
            this.buttonStartFirmwareDownload.UseVisualStyleBackColor = true;
            this.buttonStartFirmwareDownload.Click += new System.EventHandler(this.buttonStartFirmwareDownload_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ok.png");
            this.imageList.Images.SetKeyName(1, "notok.png");
            // 
            // DeviceFirmwareUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 406);
            this.Controls.Add(this.tabControlWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DeviceFirmwareUpgrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware Upgrade";
            this.Load += new System.EventHandler(this.DeviceFirmwareUpgrade_Load);
            this.tabControlWizard.ResumeLayout(false);
            this.tabPageStep1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVendorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHWIdKey)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageStep2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPassword)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tabPageStep3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.isduBox.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlWizard;
        private System.Windows.Forms.TabPage tabPageStep1;
        private System.Windows.Forms.Button buttonStep1Next;
        private System.Windows.Forms.TabPage tabPageStep2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonOpenFirmware;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBoxPN;
        private System.Windows.Forms.PictureBox pictureBoxPI;
        private System.Windows.Forms.PictureBox pictureBoxVN;
        private System.Windows.Forms.PictureBox pictureBoxFW;
        private System.Windows.Forms.TextBox txtDeviceVendorID;
        private System.Windows.Forms.Label vendorNameLabel;
        private System.Windows.Forms.Label productNameLabel;
        private System.Windows.Forms.TextBox txtDeviceHWIDKey;
        private System.Windows.Forms.ComboBox comboBoxHWIDKeys;
        private System.Windows.Forms.TextBox txtDeviceVendorName;
        private System.Windows.Forms.TextBox txtfwVendorName;
        private System.Windows.Forms.Label deviceMatedataLabel;
        private System.Windows.Forms.Label metadataLabel;
        private System.Windows.Forms.Label firmwareMetadataLabel;
        private System.Windows.Forms.TextBox txtfwRevision;
        private System.Windows.Forms.TextBox txtDeviceRevision;
        private System.Windows.Forms.Label firmwareRevisionLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.TextBox txtfwVersion;
        private System.Windows.Forms.Label releasedLabel;
        private System.Windows.Forms.TextBox txtfwReleaseDate;
        private System.Windows.Forms.TextBox txtfwProductID;
        private System.Windows.Forms.TextBox txtDeviceProductID;
        private System.Windows.Forms.Label productIDLabel;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.TextBox txtfwCopyright;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox txtfwDescription;
        private System.Windows.Forms.TextBox txtfwVendorId;
        private System.Windows.Forms.Label vendorIDLabel;
        private System.Windows.Forms.PictureBox pictureBoxVendorID;
        private System.Windows.Forms.PictureBox pictureBoxHWIdKey;
        private System.Windows.Forms.TextBox txtDeviceProductName;
        private System.Windows.Forms.TextBox txtfwProductName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TextBox openedFileTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBoxPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button buttonNextStep2;
        private System.Windows.Forms.PictureBox pictureBoxPassword;
        private System.Windows.Forms.TabPage tabPageStep3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button buttonStartFirmwareDownload;
        private System.Windows.Forms.GroupBox isduBox;
        private System.Windows.Forms.RichTextBox isduMessagesRichTextBox;
        private System.Windows.Forms.ProgressBar uploadProgressBar;
    }
}

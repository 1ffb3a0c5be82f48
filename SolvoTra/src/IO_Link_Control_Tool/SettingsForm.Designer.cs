namespace IO_Link_Control_Tool
{
    partial class SettingsForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.checkBoxEMCTestMode = new System.Windows.Forms.CheckBox();
            this.checkBoxParamDownloadStore = new System.Windows.Forms.CheckBox();
            this.groupBoxPanels = new System.Windows.Forms.GroupBox();
            this.checkBoxPinDeviceControl = new System.Windows.Forms.CheckBox();
            this.checkBoxPinEvents = new System.Windows.Forms.CheckBox();
            this.groupBoxMaxim = new System.Windows.Forms.GroupBox();
            this.checkBoxMaximMaster = new System.Windows.Forms.CheckBox();
            this.dataGridViewMaxim = new System.Windows.Forms.DataGridView();
            this.columnPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDISensorType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnDOSensorType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.groupBoxFiles = new System.Windows.Forms.GroupBox();
            this.labelIolfwLocation = new System.Windows.Forms.Label();
            this.textBoxIolfwLocation = new System.Windows.Forms.TextBox();
            this.buttonIolfwLocation = new System.Windows.Forms.Button();
            this.labelCheckerV10 = new System.Windows.Forms.Label();
            this.textBoxCheckerV10 = new System.Windows.Forms.TextBox();
            this.buttonCheckerV10 = new System.Windows.Forms.Button();
            this.labelCheckerV11 = new System.Windows.Forms.Label();
            this.textBoxCheckerV11 = new System.Windows.Forms.TextBox();
            this.buttonCheckerV11 = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxGeneral.SuspendLayout();
            this.groupBoxPanels.SuspendLayout();
            this.groupBoxMaxim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaxim)).BeginInit();
            this.groupBoxFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.checkBoxEMCTestMode);
            this.groupBoxGeneral.Controls.Add(this.checkBoxParamDownloadStore);
            this.groupBoxGeneral.Location = new System.Drawing.Point(12, 12);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(436, 70);
            this.groupBoxGeneral.TabIndex = 0;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "General";
            // 
            // checkBoxEMCTestMode
            // 
            this.checkBoxEMCTestMode.AutoSize = true;
            this.checkBoxEMCTestMode.Location = new System.Drawing.Point(10, 20);
            this.checkBoxEMCTestMode.Name = "checkBoxEMCTestMode";
            this.checkBoxEMCTestMode.Size = new System.Drawing.Size(255, 17);
            this.checkBoxEMCTestMode.TabIndex = 0;
            this.checkBoxEMCTestMode.Text = "EMC test mode (process data loopback buttons)";
            this.checkBoxEMCTestMode.UseVisualStyleBackColor = true;
            // 
            // checkBoxParamDownloadStore
            // 
            this.checkBoxParamDownloadStore.AutoSize = true;
            this.checkBoxParamDownloadStore.Location = new System.Drawing.Point(10, 43);
            this.checkBoxParamDownloadStore.Name = "checkBoxParamDownloadStore";
            this.checkBoxParamDownloadStore.Size = new System.Drawing.Size(330, 17);
            this.checkBoxParamDownloadStore.TabIndex = 1;
            this.checkBoxParamDownloadStore.Text = "End a block parameter download with a store (data storage)";
            this.checkBoxParamDownloadStore.UseVisualStyleBackColor = true;
            // 
            // groupBoxPanels
            // 
            this.groupBoxPanels.Controls.Add(this.checkBoxPinDeviceControl);
            this.groupBoxPanels.Controls.Add(this.checkBoxPinEvents);
            this.groupBoxPanels.Location = new System.Drawing.Point(12, 88);
            this.groupBoxPanels.Name = "groupBoxPanels";
            this.groupBoxPanels.Size = new System.Drawing.Size(436, 70);
            this.groupBoxPanels.TabIndex = 1;
            this.groupBoxPanels.TabStop = false;
            this.groupBoxPanels.Text = "Panels at start";
            // 
            // checkBoxPinDeviceControl
            // 
            this.checkBoxPinDeviceControl.AutoSize = true;
            this.checkBoxPinDeviceControl.Location = new System.Drawing.Point(10, 20);
            this.checkBoxPinDeviceControl.Name = "checkBoxPinDeviceControl";
            this.checkBoxPinDeviceControl.Size = new System.Drawing.Size(180, 17);
            this.checkBoxPinDeviceControl.TabIndex = 0;
            this.checkBoxPinDeviceControl.Text = "Pin the device control panels";
            this.checkBoxPinDeviceControl.UseVisualStyleBackColor = true;
            // 
            // checkBoxPinEvents
            // 
            this.checkBoxPinEvents.AutoSize = true;
            this.checkBoxPinEvents.Location = new System.Drawing.Point(10, 43);
            this.checkBoxPinEvents.Name = "checkBoxPinEvents";
            this.checkBoxPinEvents.Size = new System.Drawing.Size(134, 17);
            this.checkBoxPinEvents.TabIndex = 1;
            this.checkBoxPinEvents.Text = "Pin the event panels";
            this.checkBoxPinEvents.UseVisualStyleBackColor = true;
            // 
            // groupBoxMaxim
            // 
            this.groupBoxMaxim.Controls.Add(this.checkBoxMaximMaster);
            this.groupBoxMaxim.Controls.Add(this.dataGridViewMaxim);
            this.groupBoxMaxim.Location = new System.Drawing.Point(12, 164);
            this.groupBoxMaxim.Name = "groupBoxMaxim";
            this.groupBoxMaxim.Size = new System.Drawing.Size(436, 258);
            this.groupBoxMaxim.TabIndex = 2;
            this.groupBoxMaxim.TabStop = false;
            this.groupBoxMaxim.Text = "MAX14819 master";
            // 
            // checkBoxMaximMaster
            // 
            this.checkBoxMaximMaster.AutoSize = true;
            this.checkBoxMaximMaster.Location = new System.Drawing.Point(10, 20);
            this.checkBoxMaximMaster.Name = "checkBoxMaximMaster";
            this.checkBoxMaximMaster.Size = new System.Drawing.Size(330, 17);
            this.checkBoxMaximMaster.TabIndex = 0;
            this.checkBoxMaximMaster.Text = "Set the SIO sensor types below when a port goes to DI or DO";
            this.checkBoxMaximMaster.UseVisualStyleBackColor = true;
            this.checkBoxMaximMaster.CheckedChanged += new System.EventHandler(this.checkBoxMaximMaster_CheckedChanged);
            // 
            // dataGridViewMaxim
            // 
            this.dataGridViewMaxim.AllowUserToAddRows = false;
            this.dataGridViewMaxim.AllowUserToDeleteRows = false;
            this.dataGridViewMaxim.AllowUserToResizeRows = false;
            this.dataGridViewMaxim.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMaxim.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnPort,
            this.columnDISensorType,
            this.columnDOSensorType});
            this.dataGridViewMaxim.Location = new System.Drawing.Point(10, 45);
            this.dataGridViewMaxim.Name = "dataGridViewMaxim";
            this.dataGridViewMaxim.RowHeadersVisible = false;
            this.dataGridViewMaxim.Size = new System.Drawing.Size(416, 203);
            this.dataGridViewMaxim.TabIndex = 1;
            // 
            // columnPort
            // 
            this.columnPort.HeaderText = "Port";
            this.columnPort.Name = "columnPort";
            this.columnPort.ReadOnly = true;
            this.columnPort.Width = 92;
            // 
            // columnDISensorType
            // 
            this.columnDISensorType.HeaderText = "DI sensor type";
            this.columnDISensorType.Name = "columnDISensorType";
            this.columnDISensorType.Width = 160;
            // 
            // columnDOSensorType
            // 
            this.columnDOSensorType.HeaderText = "DO sensor type";
            this.columnDOSensorType.Name = "columnDOSensorType";
            this.columnDOSensorType.Width = 160;
            // 
            // groupBoxFiles
            // 
            this.groupBoxFiles.Controls.Add(this.labelIolfwLocation);
            this.groupBoxFiles.Controls.Add(this.textBoxIolfwLocation);
            this.groupBoxFiles.Controls.Add(this.buttonIolfwLocation);
            this.groupBoxFiles.Controls.Add(this.labelCheckerV10);
            this.groupBoxFiles.Controls.Add(this.textBoxCheckerV10);
            this.groupBoxFiles.Controls.Add(this.buttonCheckerV10);
            this.groupBoxFiles.Controls.Add(this.labelCheckerV11);
            this.groupBoxFiles.Controls.Add(this.textBoxCheckerV11);
            this.groupBoxFiles.Controls.Add(this.buttonCheckerV11);
            this.groupBoxFiles.Location = new System.Drawing.Point(12, 428);
            this.groupBoxFiles.Name = "groupBoxFiles";
            this.groupBoxFiles.Size = new System.Drawing.Size(436, 116);
            this.groupBoxFiles.TabIndex = 3;
            this.groupBoxFiles.TabStop = false;
            this.groupBoxFiles.Text = "Folders and programs";
            // 
            // labelIolfwLocation
            // 
            this.labelIolfwLocation.AutoSize = true;
            this.labelIolfwLocation.Location = new System.Drawing.Point(7, 20);
            this.labelIolfwLocation.Name = "labelIolfwLocation";
            this.labelIolfwLocation.Size = new System.Drawing.Size(236, 13);
            this.labelIolfwLocation.TabIndex = 0;
            this.labelIolfwLocation.Text = "Folder for unpacking device firmware files (.iolfw):";
            // 
            // textBoxIolfwLocation
            // 
            this.textBoxIolfwLocation.Location = new System.Drawing.Point(10, 37);
            this.textBoxIolfwLocation.Name = "textBoxIolfwLocation";
            this.textBoxIolfwLocation.Size = new System.Drawing.Size(380, 20);
            this.textBoxIolfwLocation.TabIndex = 1;
            // 
            // buttonIolfwLocation
            // 
            this.buttonIolfwLocation.Location = new System.Drawing.Point(396, 35);
            this.buttonIolfwLocation.Name = "buttonIolfwLocation";
            this.buttonIolfwLocation.Size = new System.Drawing.Size(30, 23);
            this.buttonIolfwLocation.TabIndex = 2;
            this.buttonIolfwLocation.Text = "...";
            this.buttonIolfwLocation.UseVisualStyleBackColor = true;
            this.buttonIolfwLocation.Click += new System.EventHandler(this.buttonIolfwLocation_Click);
            // 
            // labelCheckerV10
            // 
            this.labelCheckerV10.AutoSize = true;
            this.labelCheckerV10.Location = new System.Drawing.Point(7, 64);
            this.labelCheckerV10.Name = "labelCheckerV10";
            this.labelCheckerV10.Size = new System.Drawing.Size(109, 13);
            this.labelCheckerV10.TabIndex = 3;
            this.labelCheckerV10.Text = "IODD checker V1.0.1:";
            // 
            // textBoxCheckerV10
            // 
            this.textBoxCheckerV10.Location = new System.Drawing.Point(125, 61);
            this.textBoxCheckerV10.Name = "textBoxCheckerV10";
            this.textBoxCheckerV10.Size = new System.Drawing.Size(265, 20);
            this.textBoxCheckerV10.TabIndex = 4;
            // 
            // buttonCheckerV10
            // 
            this.buttonCheckerV10.Location = new System.Drawing.Point(396, 59);
            this.buttonCheckerV10.Name = "buttonCheckerV10";
            this.buttonCheckerV10.Size = new System.Drawing.Size(30, 23);
            this.buttonCheckerV10.TabIndex = 5;
            this.buttonCheckerV10.Text = "...";
            this.buttonCheckerV10.UseVisualStyleBackColor = true;
            this.buttonCheckerV10.Click += new System.EventHandler(this.buttonCheckerV10_Click);
            // 
            // labelCheckerV11
            // 
            this.labelCheckerV11.AutoSize = true;
            this.labelCheckerV11.Location = new System.Drawing.Point(7, 90);
            this.labelCheckerV11.Name = "labelCheckerV11";
            this.labelCheckerV11.Size = new System.Drawing.Size(97, 13);
            this.labelCheckerV11.TabIndex = 6;
            this.labelCheckerV11.Text = "IODD checker V1.1:";
            // 
            // textBoxCheckerV11
            // 
            this.textBoxCheckerV11.Location = new System.Drawing.Point(125, 87);
            this.textBoxCheckerV11.Name = "textBoxCheckerV11";
            this.textBoxCheckerV11.Size = new System.Drawing.Size(265, 20);
            this.textBoxCheckerV11.TabIndex = 7;
            // 
            // buttonCheckerV11
            // 
            this.buttonCheckerV11.Location = new System.Drawing.Point(396, 85);
            this.buttonCheckerV11.Name = "buttonCheckerV11";
            this.buttonCheckerV11.Size = new System.Drawing.Size(30, 23);
            this.buttonCheckerV11.TabIndex = 8;
            this.buttonCheckerV11.Text = "...";
            this.buttonCheckerV11.UseVisualStyleBackColor = true;
            this.buttonCheckerV11.Click += new System.EventHandler(this.buttonCheckerV11_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(292, 554);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(373, 554);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(460, 589);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxFiles);
            this.Controls.Add(this.groupBoxMaxim);
            this.Controls.Add(this.groupBoxPanels);
            this.Controls.Add(this.groupBoxGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.groupBoxPanels.ResumeLayout(false);
            this.groupBoxPanels.PerformLayout();
            this.groupBoxMaxim.ResumeLayout(false);
            this.groupBoxMaxim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaxim)).EndInit();
            this.groupBoxFiles.ResumeLayout(false);
            this.groupBoxFiles.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxGeneral;
        private System.Windows.Forms.CheckBox checkBoxEMCTestMode;
        private System.Windows.Forms.CheckBox checkBoxParamDownloadStore;
        private System.Windows.Forms.GroupBox groupBoxPanels;
        private System.Windows.Forms.CheckBox checkBoxPinDeviceControl;
        private System.Windows.Forms.CheckBox checkBoxPinEvents;
        private System.Windows.Forms.GroupBox groupBoxMaxim;
        private System.Windows.Forms.CheckBox checkBoxMaximMaster;
        private System.Windows.Forms.DataGridView dataGridViewMaxim;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPort;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnDISensorType;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnDOSensorType;
        private System.Windows.Forms.GroupBox groupBoxFiles;
        private System.Windows.Forms.Label labelIolfwLocation;
        private System.Windows.Forms.TextBox textBoxIolfwLocation;
        private System.Windows.Forms.Button buttonIolfwLocation;
        private System.Windows.Forms.Label labelCheckerV10;
        private System.Windows.Forms.TextBox textBoxCheckerV10;
        private System.Windows.Forms.Button buttonCheckerV10;
        private System.Windows.Forms.Label labelCheckerV11;
        private System.Windows.Forms.TextBox textBoxCheckerV11;
        private System.Windows.Forms.Button buttonCheckerV11;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}

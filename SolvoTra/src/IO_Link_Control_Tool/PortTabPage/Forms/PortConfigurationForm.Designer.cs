namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    partial class PortConfigurationForm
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
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelTargetMode = new System.Windows.Forms.Label();
            this.comboBoxTargetMode = new System.Windows.Forms.ComboBox();
            this.labelBackupLevel = new System.Windows.Forms.Label();
            this.comboBoxBackupLevel = new System.Windows.Forms.ComboBox();
            this.labelPortCycle = new System.Windows.Forms.Label();
            this.comboBoxPortCycle = new System.Windows.Forms.ComboBox();
            this.labelCycleTime = new System.Windows.Forms.Label();
            this.textBoxCycleTime = new System.Windows.Forms.TextBox();
            this.labelCycleTimeUnit = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.Controls.Add(this.labelTargetMode, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxTargetMode, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelBackupLevel, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxBackupLevel, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelPortCycle, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxPortCycle, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelCycleTime, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxCycleTime, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.labelCycleTimeUnit, 2, 3);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(344, 126);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // labelTargetMode
            // 
            this.labelTargetMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTargetMode.AutoSize = true;
            this.labelTargetMode.Location = new System.Drawing.Point(9, 13);
            this.labelTargetMode.Name = "labelTargetMode";
            this.labelTargetMode.Size = new System.Drawing.Size(68, 13);
            this.labelTargetMode.TabIndex = 0;
            this.labelTargetMode.Text = "Target mode:";
            // 
            // comboBoxTargetMode
            // 
            this.comboBoxTargetMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxTargetMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetMode.FormattingEnabled = true;
            this.comboBoxTargetMode.Items.AddRange(new object[] {
            "Scan (no check)",
            "Fixed, type compatible",
            "Fixed, identical"});
            this.comboBoxTargetMode.Location = new System.Drawing.Point(109, 9);
            this.comboBoxTargetMode.Name = "comboBoxTargetMode";
            this.comboBoxTargetMode.Size = new System.Drawing.Size(196, 21);
            this.comboBoxTargetMode.TabIndex = 1;
            // 
            // labelBackupLevel
            // 
            this.labelBackupLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBackupLevel.AutoSize = true;
            this.labelBackupLevel.Location = new System.Drawing.Point(9, 41);
            this.labelBackupLevel.Name = "labelBackupLevel";
            this.labelBackupLevel.Size = new System.Drawing.Size(72, 13);
            this.labelBackupLevel.TabIndex = 2;
            this.labelBackupLevel.Text = "Backup level:";
            // 
            // comboBoxBackupLevel
            // 
            this.comboBoxBackupLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxBackupLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBackupLevel.FormattingEnabled = true;
            this.comboBoxBackupLevel.Items.AddRange(new object[] {
            "Disabled",
            "Backup and restore",
            "Restore"});
            this.comboBoxBackupLevel.Location = new System.Drawing.Point(109, 37);
            this.comboBoxBackupLevel.Name = "comboBoxBackupLevel";
            this.comboBoxBackupLevel.Size = new System.Drawing.Size(196, 21);
            this.comboBoxBackupLevel.TabIndex = 3;
            // 
            // labelPortCycle
            // 
            this.labelPortCycle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPortCycle.AutoSize = true;
            this.labelPortCycle.Location = new System.Drawing.Point(9, 69);
            this.labelPortCycle.Name = "labelPortCycle";
            this.labelPortCycle.Size = new System.Drawing.Size(58, 13);
            this.labelPortCycle.TabIndex = 4;
            this.labelPortCycle.Text = "Port cycle:";
            // 
            // comboBoxPortCycle
            // 
            this.comboBoxPortCycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxPortCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortCycle.FormattingEnabled = true;
            this.comboBoxPortCycle.Items.AddRange(new object[] {
            "Free running",
            "Fixed value",
            "Message synchronous"});
            this.comboBoxPortCycle.Location = new System.Drawing.Point(109, 65);
            this.comboBoxPortCycle.Name = "comboBoxPortCycle";
            this.comboBoxPortCycle.Size = new System.Drawing.Size(196, 21);
            this.comboBoxPortCycle.TabIndex = 5;
            // 
            // labelCycleTime
            // 
            this.labelCycleTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCycleTime.AutoSize = true;
            this.labelCycleTime.Location = new System.Drawing.Point(9, 97);
            this.labelCycleTime.Name = "labelCycleTime";
            this.labelCycleTime.Size = new System.Drawing.Size(59, 13);
            this.labelCycleTime.TabIndex = 6;
            this.labelCycleTime.Text = "Cycle time:";
            // 
            // textBoxCycleTime
            // 
            this.textBoxCycleTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCycleTime.Location = new System.Drawing.Point(109, 93);
            this.textBoxCycleTime.Name = "textBoxCycleTime";
            this.textBoxCycleTime.Size = new System.Drawing.Size(196, 20);
            this.textBoxCycleTime.TabIndex = 7;
            // 
            // labelCycleTimeUnit
            // 
            this.labelCycleTimeUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCycleTimeUnit.AutoSize = true;
            this.labelCycleTimeUnit.Location = new System.Drawing.Point(311, 97);
            this.labelCycleTimeUnit.Name = "labelCycleTimeUnit";
            this.labelCycleTimeUnit.Size = new System.Drawing.Size(18, 13);
            this.labelCycleTimeUnit.TabIndex = 8;
            this.labelCycleTimeUnit.Text = "µs";
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(176, 136);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(257, 136);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // PortConfigurationForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(344, 171);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortConfigurationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced port configuration";
            this.Shown += new System.EventHandler(this.PortConfigurationForm_Shown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Label labelTargetMode;
        private System.Windows.Forms.ComboBox comboBoxTargetMode;
        private System.Windows.Forms.Label labelBackupLevel;
        private System.Windows.Forms.ComboBox comboBoxBackupLevel;
        private System.Windows.Forms.Label labelPortCycle;
        private System.Windows.Forms.ComboBox comboBoxPortCycle;
        private System.Windows.Forms.Label labelCycleTime;
        private System.Windows.Forms.TextBox textBoxCycleTime;
        private System.Windows.Forms.Label labelCycleTimeUnit;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}

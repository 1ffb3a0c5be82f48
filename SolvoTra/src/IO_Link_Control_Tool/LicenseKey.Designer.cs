namespace IO_Link_Control_Tool
{
    partial class LicenseKey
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
            this.groupBoxMaster = new System.Windows.Forms.GroupBox();
            this.labelChipId = new System.Windows.Forms.Label();
            this.textBoxChipId = new System.Windows.Forms.TextBox();
            this.labelUsedKey = new System.Windows.Forms.Label();
            this.textBoxUsedKey = new System.Windows.Forms.TextBox();
            this.labelRemainingTime = new System.Windows.Forms.Label();
            this.textBoxRemainingTime = new System.Windows.Forms.TextBox();
            this.labelKey = new System.Windows.Forms.Label();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxMaster.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMaster
            // 
            this.groupBoxMaster.Controls.Add(this.labelChipId);
            this.groupBoxMaster.Controls.Add(this.textBoxChipId);
            this.groupBoxMaster.Controls.Add(this.labelUsedKey);
            this.groupBoxMaster.Controls.Add(this.textBoxUsedKey);
            this.groupBoxMaster.Controls.Add(this.labelRemainingTime);
            this.groupBoxMaster.Controls.Add(this.textBoxRemainingTime);
            this.groupBoxMaster.Location = new System.Drawing.Point(12, 12);
            this.groupBoxMaster.Name = "groupBoxMaster";
            this.groupBoxMaster.Size = new System.Drawing.Size(396, 104);
            this.groupBoxMaster.TabIndex = 0;
            this.groupBoxMaster.TabStop = false;
            this.groupBoxMaster.Text = "Master";
            // 
            // labelChipId
            // 
            this.labelChipId.AutoSize = true;
            this.labelChipId.Location = new System.Drawing.Point(6, 22);
            this.labelChipId.Name = "labelChipId";
            this.labelChipId.Size = new System.Drawing.Size(46, 13);
            this.labelChipId.TabIndex = 0;
            this.labelChipId.Text = "Chip ID:";
            // 
            // textBoxChipId
            // 
            this.textBoxChipId.Location = new System.Drawing.Point(110, 19);
            this.textBoxChipId.Name = "textBoxChipId";
            this.textBoxChipId.ReadOnly = true;
            this.textBoxChipId.Size = new System.Drawing.Size(280, 20);
            this.textBoxChipId.TabIndex = 1;
            // 
            // labelUsedKey
            // 
            this.labelUsedKey.AutoSize = true;
            this.labelUsedKey.Location = new System.Drawing.Point(6, 48);
            this.labelUsedKey.Name = "labelUsedKey";
            this.labelUsedKey.Size = new System.Drawing.Size(58, 13);
            this.labelUsedKey.TabIndex = 2;
            this.labelUsedKey.Text = "Key in use:";
            // 
            // textBoxUsedKey
            // 
            this.textBoxUsedKey.Location = new System.Drawing.Point(110, 45);
            this.textBoxUsedKey.Name = "textBoxUsedKey";
            this.textBoxUsedKey.ReadOnly = true;
            this.textBoxUsedKey.Size = new System.Drawing.Size(280, 20);
            this.textBoxUsedKey.TabIndex = 3;
            // 
            // labelRemainingTime
            // 
            this.labelRemainingTime.AutoSize = true;
            this.labelRemainingTime.Location = new System.Drawing.Point(6, 74);
            this.labelRemainingTime.Name = "labelRemainingTime";
            this.labelRemainingTime.Size = new System.Drawing.Size(82, 13);
            this.labelRemainingTime.TabIndex = 4;
            this.labelRemainingTime.Text = "Remaining time:";
            // 
            // textBoxRemainingTime
            // 
            this.textBoxRemainingTime.Location = new System.Drawing.Point(110, 71);
            this.textBoxRemainingTime.Name = "textBoxRemainingTime";
            this.textBoxRemainingTime.ReadOnly = true;
            this.textBoxRemainingTime.Size = new System.Drawing.Size(280, 20);
            this.textBoxRemainingTime.TabIndex = 5;
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.Location = new System.Drawing.Point(12, 128);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(183, 13);
            this.labelKey.TabIndex = 1;
            this.labelKey.Text = "Licence key (24 hexadecimal digits):";
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new System.Drawing.Point(12, 146);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(396, 20);
            this.textBoxKey.TabIndex = 2;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(252, 180);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(75, 23);
            this.buttonSend.TabIndex = 3;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(333, 180);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // LicenseKey
            // 
            this.AcceptButton = this.buttonSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(420, 215);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.groupBoxMaster);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseKey";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licence key";
            this.Load += new System.EventHandler(this.LicenseKey_Load);
            this.groupBoxMaster.ResumeLayout(false);
            this.groupBoxMaster.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMaster;
        private System.Windows.Forms.Label labelChipId;
        private System.Windows.Forms.TextBox textBoxChipId;
        private System.Windows.Forms.Label labelUsedKey;
        private System.Windows.Forms.TextBox textBoxUsedKey;
        private System.Windows.Forms.Label labelRemainingTime;
        private System.Windows.Forms.TextBox textBoxRemainingTime;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonClose;
    }
}

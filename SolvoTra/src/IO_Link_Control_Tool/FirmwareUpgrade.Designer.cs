namespace IO_Link_Control_Tool
{
	partial class FirmwareUpgrade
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
			this.richTextBoxLog = new System.Windows.Forms.RichTextBox();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonUpgrade = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.checkBoxWithoutChecking = new System.Windows.Forms.CheckBox();
			this.checkBoxDataLength = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// richTextBoxLog
			// 
			this.richTextBoxLog.Location = new System.Drawing.Point(12, 12);
			this.richTextBoxLog.Name = "richTextBoxLog";
			this.richTextBoxLog.Size = new System.Drawing.Size(380, 410);
			this.richTextBoxLog.TabIndex = 0;
			this.richTextBoxLog.Text = "";
			// 
			// buttonOpen
			// 
			this.buttonOpen.Location = new System.Drawing.Point(12, 454);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(75, 23);
			this.buttonOpen.TabIndex = 1;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonUpgrade
			// 
			this.buttonUpgrade.Enabled = false;
			this.buttonUpgrade.Location = new System.Drawing.Point(93, 454);
			this.buttonUpgrade.Name = "buttonUpgrade";
			this.buttonUpgrade.Size = new System.Drawing.Size(75, 23);
			this.buttonUpgrade.TabIndex = 2;
			this.buttonUpgrade.Text = "Update";
			this.buttonUpgrade.UseVisualStyleBackColor = true;
			this.buttonUpgrade.Click += new System.EventHandler(this.buttonUpgrade_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(317, 454);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// checkBoxWithoutChecking
			// 
			this.checkBoxWithoutChecking.AutoSize = true;
			this.checkBoxWithoutChecking.Location = new System.Drawing.Point(12, 429);
			this.checkBoxWithoutChecking.Name = "checkBoxWithoutChecking";
			this.checkBoxWithoutChecking.Size = new System.Drawing.Size(110, 17);
			this.checkBoxWithoutChecking.TabIndex = 4;
			this.checkBoxWithoutChecking.Text = "Without checking";
			this.checkBoxWithoutChecking.UseVisualStyleBackColor = true;
			this.checkBoxWithoutChecking.CheckedChanged += new System.EventHandler(this.checkBoxWithoutChecking_CheckedChanged);
			// 
			// checkBoxDataLength
			// 
			this.checkBoxDataLength.AutoSize = true;
			this.checkBoxDataLength.Location = new System.Drawing.Point(129, 429);
			this.checkBoxDataLength.Name = "checkBoxDataLength";
			this.checkBoxDataLength.Size = new System.Drawing.Size(139, 17);
			this.checkBoxDataLength.TabIndex = 5;
			this.checkBoxDataLength.Text = "128B data per telegram ";
			this.checkBoxDataLength.UseVisualStyleBackColor = true;
			// 
			// FirmwareUpgrade
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(404, 483);
			this.ControlBox = false;
			this.Controls.Add(this.checkBoxDataLength);
			this.Controls.Add(this.checkBoxWithoutChecking);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonUpgrade);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.richTextBoxLog);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FirmwareUpgrade";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Firmware update";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.RichTextBox richTextBoxLog;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonUpgrade;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.CheckBox checkBoxWithoutChecking;
		private System.Windows.Forms.CheckBox checkBoxDataLength;
	}
}

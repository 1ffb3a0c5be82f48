namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    partial class IQBehaviorForm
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
            this.groupBoxBehavior = new System.Windows.Forms.GroupBox();
            this.radioButtonDigitalOutput = new System.Windows.Forms.RadioButton();
            this.radioButtonDigitalInput = new System.Windows.Forms.RadioButton();
            this.radioButtonNotUsed = new System.Windows.Forms.RadioButton();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxBehavior.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBehavior
            // 
            this.groupBoxBehavior.Controls.Add(this.radioButtonDigitalOutput);
            this.groupBoxBehavior.Controls.Add(this.radioButtonDigitalInput);
            this.groupBoxBehavior.Controls.Add(this.radioButtonNotUsed);
            this.groupBoxBehavior.Location = new System.Drawing.Point(12, 12);
            this.groupBoxBehavior.Name = "groupBoxBehavior";
            this.groupBoxBehavior.Size = new System.Drawing.Size(236, 96);
            this.groupBoxBehavior.TabIndex = 0;
            this.groupBoxBehavior.TabStop = false;
            this.groupBoxBehavior.Text = "I/Q line";
            // 
            // radioButtonDigitalOutput
            // 
            this.radioButtonDigitalOutput.AutoSize = true;
            this.radioButtonDigitalOutput.Location = new System.Drawing.Point(12, 68);
            this.radioButtonDigitalOutput.Name = "radioButtonDigitalOutput";
            this.radioButtonDigitalOutput.Size = new System.Drawing.Size(88, 17);
            this.radioButtonDigitalOutput.TabIndex = 2;
            this.radioButtonDigitalOutput.Text = "Digital output";
            this.radioButtonDigitalOutput.UseVisualStyleBackColor = true;
            // 
            // radioButtonDigitalInput
            // 
            this.radioButtonDigitalInput.AutoSize = true;
            this.radioButtonDigitalInput.Location = new System.Drawing.Point(12, 45);
            this.radioButtonDigitalInput.Name = "radioButtonDigitalInput";
            this.radioButtonDigitalInput.Size = new System.Drawing.Size(81, 17);
            this.radioButtonDigitalInput.TabIndex = 1;
            this.radioButtonDigitalInput.Text = "Digital input";
            this.radioButtonDigitalInput.UseVisualStyleBackColor = true;
            // 
            // radioButtonNotUsed
            // 
            this.radioButtonNotUsed.AutoSize = true;
            this.radioButtonNotUsed.Checked = true;
            this.radioButtonNotUsed.Location = new System.Drawing.Point(12, 22);
            this.radioButtonNotUsed.Name = "radioButtonNotUsed";
            this.radioButtonNotUsed.Size = new System.Drawing.Size(68, 17);
            this.radioButtonNotUsed.TabIndex = 0;
            this.radioButtonNotUsed.TabStop = true;
            this.radioButtonNotUsed.Text = "Not used";
            this.radioButtonNotUsed.UseVisualStyleBackColor = true;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(92, 118);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 1;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(173, 118);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // IQBehaviorForm
            // 
            this.AcceptButton = this.buttonApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(260, 153);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxBehavior);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IQBehaviorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "I/Q behavior";
            this.Shown += new System.EventHandler(this.IQBehaviorForm_Shown);
            this.groupBoxBehavior.ResumeLayout(false);
            this.groupBoxBehavior.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxBehavior;
        private System.Windows.Forms.RadioButton radioButtonDigitalOutput;
        private System.Windows.Forms.RadioButton radioButtonDigitalInput;
        private System.Windows.Forms.RadioButton radioButtonNotUsed;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
    }
}

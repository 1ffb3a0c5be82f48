namespace IO_Link_Control_Tool.User_Controls
{
    partial class PortSIOConfigurationControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelLines = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxCQLine = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelCQ = new System.Windows.Forms.TableLayoutPanel();
            this.labelCQInputMode = new System.Windows.Forms.Label();
            this.comboBoxCQInputMode = new System.Windows.Forms.ComboBox();
            this.labelCQCurrentStrength = new System.Windows.Forms.Label();
            this.comboBoxCQCurrentStrength = new System.Windows.Forms.ComboBox();
            this.labelCQThreshold = new System.Windows.Forms.Label();
            this.comboBoxCQThreshold = new System.Windows.Forms.ComboBox();
            this.labelCQOutputMode = new System.Windows.Forms.Label();
            this.comboBoxCQOutputMode = new System.Windows.Forms.ComboBox();
            this.labelCQSlope = new System.Windows.Forms.Label();
            this.comboBoxCQSlope = new System.Windows.Forms.ComboBox();
            this.groupBoxIQLine = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelIQ = new System.Windows.Forms.TableLayoutPanel();
            this.labelIQInputMode = new System.Windows.Forms.Label();
            this.comboBoxIQInputMode = new System.Windows.Forms.ComboBox();
            this.labelIQCurrentStrength = new System.Windows.Forms.Label();
            this.comboBoxIQCurrentStrength = new System.Windows.Forms.ComboBox();
            this.labelIQThreshold = new System.Windows.Forms.Label();
            this.comboBoxIQThreshold = new System.Windows.Forms.ComboBox();
            this.labelIQOutputMode = new System.Windows.Forms.Label();
            this.comboBoxIQOutputMode = new System.Windows.Forms.ComboBox();
            this.labelIQSlope = new System.Windows.Forms.Label();
            this.comboBoxIQSlope = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelLines.SuspendLayout();
            this.groupBoxCQLine.SuspendLayout();
            this.tableLayoutPanelCQ.SuspendLayout();
            this.groupBoxIQLine.SuspendLayout();
            this.tableLayoutPanelIQ.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelLines
            // 
            this.tableLayoutPanelLines.ColumnCount = 2;
            this.tableLayoutPanelLines.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLines.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLines.Controls.Add(this.groupBoxCQLine, 0, 0);
            this.tableLayoutPanelLines.Controls.Add(this.groupBoxIQLine, 1, 0);
            this.tableLayoutPanelLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLines.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelLines.Name = "tableLayoutPanelLines";
            this.tableLayoutPanelLines.RowCount = 1;
            this.tableLayoutPanelLines.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLines.Size = new System.Drawing.Size(560, 180);
            this.tableLayoutPanelLines.TabIndex = 0;
            // 
            // groupBoxCQLine
            // 
            this.groupBoxCQLine.Controls.Add(this.tableLayoutPanelCQ);
            this.groupBoxCQLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCQLine.Location = new System.Drawing.Point(3, 3);
            this.groupBoxCQLine.Name = "groupBoxCQLine";
            this.groupBoxCQLine.Size = new System.Drawing.Size(274, 174);
            this.groupBoxCQLine.TabIndex = 0;
            this.groupBoxCQLine.TabStop = false;
            this.groupBoxCQLine.Text = "C/Q line";
            // 
            // tableLayoutPanelCQ
            // 
            this.tableLayoutPanelCQ.ColumnCount = 2;
            this.tableLayoutPanelCQ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanelCQ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCQ.Controls.Add(this.labelCQInputMode, 0, 0);
            this.tableLayoutPanelCQ.Controls.Add(this.comboBoxCQInputMode, 1, 0);
            this.tableLayoutPanelCQ.Controls.Add(this.labelCQCurrentStrength, 0, 1);
            this.tableLayoutPanelCQ.Controls.Add(this.comboBoxCQCurrentStrength, 1, 1);
            this.tableLayoutPanelCQ.Controls.Add(this.labelCQThreshold, 0, 2);
            this.tableLayoutPanelCQ.Controls.Add(this.comboBoxCQThreshold, 1, 2);
            this.tableLayoutPanelCQ.Controls.Add(this.labelCQOutputMode, 0, 3);
            this.tableLayoutPanelCQ.Controls.Add(this.comboBoxCQOutputMode, 1, 3);
            this.tableLayoutPanelCQ.Controls.Add(this.labelCQSlope, 0, 4);
            this.tableLayoutPanelCQ.Controls.Add(this.comboBoxCQSlope, 1, 4);
            this.tableLayoutPanelCQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCQ.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelCQ.Name = "tableLayoutPanelCQ";
            this.tableLayoutPanelCQ.RowCount = 6;
            this.tableLayoutPanelCQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelCQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelCQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelCQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelCQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelCQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCQ.Size = new System.Drawing.Size(268, 155);
            this.tableLayoutPanelCQ.TabIndex = 0;
            // 
            // labelCQInputMode
            // 
            this.labelCQInputMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCQInputMode.AutoSize = true;
            this.labelCQInputMode.Location = new System.Drawing.Point(3, 7);
            this.labelCQInputMode.Name = "labelCQInputMode";
            this.labelCQInputMode.Size = new System.Drawing.Size(80, 13);
            this.labelCQInputMode.TabIndex = 0;
            this.labelCQInputMode.Text = "Input mode:";
            // 
            // comboBoxCQInputMode
            // 
            this.comboBoxCQInputMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxCQInputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCQInputMode.FormattingEnabled = true;
            this.comboBoxCQInputMode.Location = new System.Drawing.Point(98, 3);
            this.comboBoxCQInputMode.Name = "comboBoxCQInputMode";
            this.comboBoxCQInputMode.Size = new System.Drawing.Size(167, 21);
            this.comboBoxCQInputMode.TabIndex = 1;
            this.comboBoxCQInputMode.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // labelCQCurrentStrength
            // 
            this.labelCQCurrentStrength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCQCurrentStrength.AutoSize = true;
            this.labelCQCurrentStrength.Location = new System.Drawing.Point(3, 35);
            this.labelCQCurrentStrength.Name = "labelCQCurrentStrength";
            this.labelCQCurrentStrength.Size = new System.Drawing.Size(80, 13);
            this.labelCQCurrentStrength.TabIndex = 2;
            this.labelCQCurrentStrength.Text = "Input current:";
            // 
            // comboBoxCQCurrentStrength
            // 
            this.comboBoxCQCurrentStrength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxCQCurrentStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCQCurrentStrength.FormattingEnabled = true;
            this.comboBoxCQCurrentStrength.Location = new System.Drawing.Point(98, 31);
            this.comboBoxCQCurrentStrength.Name = "comboBoxCQCurrentStrength";
            this.comboBoxCQCurrentStrength.Size = new System.Drawing.Size(167, 21);
            this.comboBoxCQCurrentStrength.TabIndex = 3;
            this.comboBoxCQCurrentStrength.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // labelCQThreshold
            // 
            this.labelCQThreshold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCQThreshold.AutoSize = true;
            this.labelCQThreshold.Location = new System.Drawing.Point(3, 63);
            this.labelCQThreshold.Name = "labelCQThreshold";
            this.labelCQThreshold.Size = new System.Drawing.Size(80, 13);
            this.labelCQThreshold.TabIndex = 4;
            this.labelCQThreshold.Text = "Input threshold:";
            // 
            // comboBoxCQThreshold
            // 
            this.comboBoxCQThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxCQThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCQThreshold.FormattingEnabled = true;
            this.comboBoxCQThreshold.Location = new System.Drawing.Point(98, 59);
            this.comboBoxCQThreshold.Name = "comboBoxCQThreshold";
            this.comboBoxCQThreshold.Size = new System.Drawing.Size(167, 21);
            this.comboBoxCQThreshold.TabIndex = 5;
            this.comboBoxCQThreshold.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // labelCQOutputMode
            // 
            this.labelCQOutputMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCQOutputMode.AutoSize = true;
            this.labelCQOutputMode.Location = new System.Drawing.Point(3, 91);
            this.labelCQOutputMode.Name = "labelCQOutputMode";
            this.labelCQOutputMode.Size = new System.Drawing.Size(80, 13);
            this.labelCQOutputMode.TabIndex = 6;
            this.labelCQOutputMode.Text = "Output mode:";
            // 
            // comboBoxCQOutputMode
            // 
            this.comboBoxCQOutputMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxCQOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCQOutputMode.FormattingEnabled = true;
            this.comboBoxCQOutputMode.Location = new System.Drawing.Point(98, 87);
            this.comboBoxCQOutputMode.Name = "comboBoxCQOutputMode";
            this.comboBoxCQOutputMode.Size = new System.Drawing.Size(167, 21);
            this.comboBoxCQOutputMode.TabIndex = 7;
            this.comboBoxCQOutputMode.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // labelCQSlope
            // 
            this.labelCQSlope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCQSlope.AutoSize = true;
            this.labelCQSlope.Location = new System.Drawing.Point(3, 119);
            this.labelCQSlope.Name = "labelCQSlope";
            this.labelCQSlope.Size = new System.Drawing.Size(80, 13);
            this.labelCQSlope.TabIndex = 8;
            this.labelCQSlope.Text = "Output slope:";
            // 
            // comboBoxCQSlope
            // 
            this.comboBoxCQSlope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxCQSlope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCQSlope.FormattingEnabled = true;
            this.comboBoxCQSlope.Location = new System.Drawing.Point(98, 115);
            this.comboBoxCQSlope.Name = "comboBoxCQSlope";
            this.comboBoxCQSlope.Size = new System.Drawing.Size(167, 21);
            this.comboBoxCQSlope.TabIndex = 9;
            this.comboBoxCQSlope.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // groupBoxIQLine
            // 
            this.groupBoxIQLine.Controls.Add(this.tableLayoutPanelIQ);
            this.groupBoxIQLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxIQLine.Location = new System.Drawing.Point(283, 3);
            this.groupBoxIQLine.Name = "groupBoxIQLine";
            this.groupBoxIQLine.Size = new System.Drawing.Size(274, 174);
            this.groupBoxIQLine.TabIndex = 1;
            this.groupBoxIQLine.TabStop = false;
            this.groupBoxIQLine.Text = "I/Q line";
            // 
            // tableLayoutPanelIQ
            // 
            this.tableLayoutPanelIQ.ColumnCount = 2;
            this.tableLayoutPanelIQ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanelIQ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelIQ.Controls.Add(this.labelIQInputMode, 0, 0);
            this.tableLayoutPanelIQ.Controls.Add(this.comboBoxIQInputMode, 1, 0);
            this.tableLayoutPanelIQ.Controls.Add(this.labelIQCurrentStrength, 0, 1);
            this.tableLayoutPanelIQ.Controls.Add(this.comboBoxIQCurrentStrength, 1, 1);
            this.tableLayoutPanelIQ.Controls.Add(this.labelIQThreshold, 0, 2);
            this.tableLayoutPanelIQ.Controls.Add(this.comboBoxIQThreshold, 1, 2);
            this.tableLayoutPanelIQ.Controls.Add(this.labelIQOutputMode, 0, 3);
            this.tableLayoutPanelIQ.Controls.Add(this.comboBoxIQOutputMode, 1, 3);
            this.tableLayoutPanelIQ.Controls.Add(this.labelIQSlope, 0, 4);
            this.tableLayoutPanelIQ.Controls.Add(this.comboBoxIQSlope, 1, 4);
            this.tableLayoutPanelIQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelIQ.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelIQ.Name = "tableLayoutPanelIQ";
            this.tableLayoutPanelIQ.RowCount = 6;
            this.tableLayoutPanelIQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelIQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelIQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelIQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelIQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelIQ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelIQ.Size = new System.Drawing.Size(268, 155);
            this.tableLayoutPanelIQ.TabIndex = 0;
            // 
            // labelIQInputMode
            // 
            this.labelIQInputMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIQInputMode.AutoSize = true;
            this.labelIQInputMode.Location = new System.Drawing.Point(3, 7);
            this.labelIQInputMode.Name = "labelIQInputMode";
            this.labelIQInputMode.Size = new System.Drawing.Size(80, 13);
            this.labelIQInputMode.TabIndex = 0;
            this.labelIQInputMode.Text = "Input mode:";
            // 
            // comboBoxIQInputMode
            // 
            this.comboBoxIQInputMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxIQInputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIQInputMode.FormattingEnabled = true;
            this.comboBoxIQInputMode.Location = new System.Drawing.Point(98, 3);
            this.comboBoxIQInputMode.Name = "comboBoxIQInputMode";
            this.comboBoxIQInputMode.Size = new System.Drawing.Size(167, 21);
            this.comboBoxIQInputMode.TabIndex = 1;
            this.comboBoxIQInputMode.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // labelIQCurrentStrength
            // 
            this.labelIQCurrentStrength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIQCurrentStrength.AutoSize = true;
            this.labelIQCurrentStrength.Location = new System.Drawing.Point(3, 35);
            this.labelIQCurrentStrength.Name = "labelIQCurrentStrength";
            this.labelIQCurrentStrength.Size = new System.Drawing.Size(80, 13);
            this.labelIQCurrentStrength.TabIndex = 2;
            this.labelIQCurrentStrength.Text = "Input current:";
            // 
            // comboBoxIQCurrentStrength
            // 
            this.comboBoxIQCurrentStrength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxIQCurrentStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIQCurrentStrength.FormattingEnabled = true;
            this.comboBoxIQCurrentStrength.Location = new System.Drawing.Point(98, 31);
            this.comboBoxIQCurrentStrength.Name = "comboBoxIQCurrentStrength";
            this.comboBoxIQCurrentStrength.Size = new System.Drawing.Size(167, 21);
            this.comboBoxIQCurrentStrength.TabIndex = 3;
            this.comboBoxIQCurrentStrength.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // labelIQThreshold
            // 
            this.labelIQThreshold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIQThreshold.AutoSize = true;
            this.labelIQThreshold.Location = new System.Drawing.Point(3, 63);
            this.labelIQThreshold.Name = "labelIQThreshold";
            this.labelIQThreshold.Size = new System.Drawing.Size(80, 13);
            this.labelIQThreshold.TabIndex = 4;
            this.labelIQThreshold.Text = "Input threshold:";
            // 
            // comboBoxIQThreshold
            // 
            this.comboBoxIQThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxIQThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIQThreshold.FormattingEnabled = true;
            this.comboBoxIQThreshold.Location = new System.Drawing.Point(98, 59);
            this.comboBoxIQThreshold.Name = "comboBoxIQThreshold";
            this.comboBoxIQThreshold.Size = new System.Drawing.Size(167, 21);
            this.comboBoxIQThreshold.TabIndex = 5;
            this.comboBoxIQThreshold.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // labelIQOutputMode
            // 
            this.labelIQOutputMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIQOutputMode.AutoSize = true;
            this.labelIQOutputMode.Location = new System.Drawing.Point(3, 91);
            this.labelIQOutputMode.Name = "labelIQOutputMode";
            this.labelIQOutputMode.Size = new System.Drawing.Size(80, 13);
            this.labelIQOutputMode.TabIndex = 6;
            this.labelIQOutputMode.Text = "Output mode:";
            // 
            // comboBoxIQOutputMode
            // 
            this.comboBoxIQOutputMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxIQOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIQOutputMode.FormattingEnabled = true;
            this.comboBoxIQOutputMode.Location = new System.Drawing.Point(98, 87);
            this.comboBoxIQOutputMode.Name = "comboBoxIQOutputMode";
            this.comboBoxIQOutputMode.Size = new System.Drawing.Size(167, 21);
            this.comboBoxIQOutputMode.TabIndex = 7;
            this.comboBoxIQOutputMode.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // labelIQSlope
            // 
            this.labelIQSlope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIQSlope.AutoSize = true;
            this.labelIQSlope.Location = new System.Drawing.Point(3, 119);
            this.labelIQSlope.Name = "labelIQSlope";
            this.labelIQSlope.Size = new System.Drawing.Size(80, 13);
            this.labelIQSlope.TabIndex = 8;
            this.labelIQSlope.Text = "Output slope:";
            // 
            // comboBoxIQSlope
            // 
            this.comboBoxIQSlope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxIQSlope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIQSlope.FormattingEnabled = true;
            this.comboBoxIQSlope.Location = new System.Drawing.Point(98, 115);
            this.comboBoxIQSlope.Name = "comboBoxIQSlope";
            this.comboBoxIQSlope.Size = new System.Drawing.Size(167, 21);
            this.comboBoxIQSlope.TabIndex = 9;
            this.comboBoxIQSlope.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_Format);
            // 
            // PortSIOConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelLines);
            this.Name = "PortSIOConfigurationControl";
            this.Size = new System.Drawing.Size(560, 180);
            this.tableLayoutPanelLines.ResumeLayout(false);
            this.groupBoxCQLine.ResumeLayout(false);
            this.tableLayoutPanelCQ.ResumeLayout(false);
            this.tableLayoutPanelCQ.PerformLayout();
            this.groupBoxIQLine.ResumeLayout(false);
            this.tableLayoutPanelIQ.ResumeLayout(false);
            this.tableLayoutPanelIQ.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLines;
        private System.Windows.Forms.GroupBox groupBoxCQLine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCQ;
        private System.Windows.Forms.Label labelCQInputMode;
        private System.Windows.Forms.ComboBox comboBoxCQInputMode;
        private System.Windows.Forms.Label labelCQCurrentStrength;
        private System.Windows.Forms.ComboBox comboBoxCQCurrentStrength;
        private System.Windows.Forms.Label labelCQThreshold;
        private System.Windows.Forms.ComboBox comboBoxCQThreshold;
        private System.Windows.Forms.Label labelCQOutputMode;
        private System.Windows.Forms.ComboBox comboBoxCQOutputMode;
        private System.Windows.Forms.Label labelCQSlope;
        private System.Windows.Forms.ComboBox comboBoxCQSlope;
        private System.Windows.Forms.GroupBox groupBoxIQLine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelIQ;
        private System.Windows.Forms.Label labelIQInputMode;
        private System.Windows.Forms.ComboBox comboBoxIQInputMode;
        private System.Windows.Forms.Label labelIQCurrentStrength;
        private System.Windows.Forms.ComboBox comboBoxIQCurrentStrength;
        private System.Windows.Forms.Label labelIQThreshold;
        private System.Windows.Forms.ComboBox comboBoxIQThreshold;
        private System.Windows.Forms.Label labelIQOutputMode;
        private System.Windows.Forms.ComboBox comboBoxIQOutputMode;
        private System.Windows.Forms.Label labelIQSlope;
        private System.Windows.Forms.ComboBox comboBoxIQSlope;
    }
}

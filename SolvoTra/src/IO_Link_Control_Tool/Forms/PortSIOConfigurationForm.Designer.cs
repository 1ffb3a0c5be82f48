namespace IO_Link_Control_Tool.Forms
{
    partial class PortSIOConfigurationForm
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
            this.components = new System.ComponentModel.Container();
            this.TableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonUpdate = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonConfigure = new System.Windows.Forms.Button();
            this.TabControlPorts = new System.Windows.Forms.TabControl();
            this.TabPagePort1 = new System.Windows.Forms.TabPage();
            this.TabPagePort2 = new System.Windows.Forms.TabPage();
            this.TabPagePort3 = new System.Windows.Forms.TabPage();
            this.TabPagePort4 = new System.Windows.Forms.TabPage();
            this.TabPagePort5 = new System.Windows.Forms.TabPage();
            this.TabPagePort6 = new System.Windows.Forms.TabPage();
            this.TabPagePort7 = new System.Windows.Forms.TabPage();
            this.TabPagePort8 = new System.Windows.Forms.TabPage();
            this.LabelError = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.TabControlPorts.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanelMain
            // 
            this.TableLayoutPanelMain.ColumnCount = 1;
            this.TableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelMain.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.TableLayoutPanelMain.Controls.Add(this.TabControlPorts, 0, 1);
            this.TableLayoutPanelMain.Controls.Add(this.LabelError, 0, 0);
            this.TableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanelMain.Name = "TableLayoutPanelMain";
            this.TableLayoutPanelMain.RowCount = 3;
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.TableLayoutPanelMain.Size = new System.Drawing.Size(531, 645);
            this.TableLayoutPanelMain.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.ButtonUpdate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ButtonClose, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ButtonConfigure, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 613);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(531, 32);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // ButtonUpdate
            // 
            this.ButtonUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonUpdate.Location = new System.Drawing.Point(180, 3);
            this.ButtonUpdate.Name = "ButtonUpdate";
            this.ButtonUpdate.Size = new System.Drawing.Size(171, 26);
            this.ButtonUpdate.TabIndex = 2;
            this.ButtonUpdate.Text = "Refresh Port Configuration";
            this.toolTip1.SetToolTip(this.ButtonUpdate, "Refresh the SIO configuration for the selected port.");
            this.ButtonUpdate.UseVisualStyleBackColor = true;
            this.ButtonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonClose.Location = new System.Drawing.Point(3, 3);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(171, 26);
            this.ButtonClose.TabIndex = 1;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // ButtonConfigure
            // 
            this.ButtonConfigure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonConfigure.Location = new System.Drawing.Point(357, 3);
            this.ButtonConfigure.Name = "ButtonConfigure";
            this.ButtonConfigure.Size = new System.Drawing.Size(171, 26);
            this.ButtonConfigure.TabIndex = 0;
            this.ButtonConfigure.Text = "Send Port Configuration";
            this.toolTip1.SetToolTip(this.ButtonConfigure, "Send the SIO configuration for the selected port.");
            this.ButtonConfigure.UseVisualStyleBackColor = true;
            this.ButtonConfigure.Click += new System.EventHandler(this.ButtonConfigure_Click);
            // 
            // TabControlPorts
            // 
            this.TabControlPorts.Controls.Add(this.TabPagePort1);
            this.TabControlPorts.Controls.Add(this.TabPagePort2);
            this.TabControlPorts.Controls.Add(this.TabPagePort3);
            this.TabControlPorts.Controls.Add(this.TabPagePort4);
            this.TabControlPorts.Controls.Add(this.TabPagePort5);
            this.TabControlPorts.Controls.Add(this.TabPagePort6);
            this.TabControlPorts.Controls.Add(this.TabPagePort7);
            this.TabControlPorts.Controls.Add(this.TabPagePort8);
            this.TabControlPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlPorts.Location = new System.Drawing.Point(3, 31);
            this.TabControlPorts.Name = "TabControlPorts";
            this.TabControlPorts.SelectedIndex = 0;
            this.TabControlPorts.Size = new System.Drawing.Size(525, 579);
            this.TabControlPorts.TabIndex = 0;
            // 
            // TabPagePort1
            // 
            this.TabPagePort1.Location = new System.Drawing.Point(4, 22);
            this.TabPagePort1.Name = "TabPagePort1";
            this.TabPagePort1.Size = new System.Drawing.Size(517, 553);
            this.TabPagePort1.TabIndex = 0;
            this.TabPagePort1.Text = "Port 1";
            this.TabPagePort1.UseVisualStyleBackColor = true;
            // 
            // TabPagePort2
            // 
            this.TabPagePort2.Location = new System.Drawing.Point(4, 22);
            this.TabPagePort2.Name = "TabPagePort2";
            this.TabPagePort2.Size = new System.Drawing.Size(447, 357);
            this.TabPagePort2.TabIndex = 1;
            this.TabPagePort2.Text = "Port 2";
            this.TabPagePort2.UseVisualStyleBackColor = true;
            // 
            // TabPagePort3
            // 
            this.TabPagePort3.Location = new System.Drawing.Point(4, 22);
            this.TabPagePort3.Name = "TabPagePort3";
            this.TabPagePort3.Size = new System.Drawing.Size(447, 357);
            this.TabPagePort3.TabIndex = 4;
            this.TabPagePort3.Text = "Port 3";
            this.TabPagePort3.UseVisualStyleBackColor = true;
            // 
            // TabPagePort4
            // 
            this.TabPagePort4.Location = new System.Drawing.Point(4, 22);
            this.TabPagePort4.Name = "TabPagePort4";
            this.TabPagePort4.Size = new System.Drawing.Size(447, 357);
            this.TabPagePort4.TabIndex = 5;
            this.TabPagePort4.Text = "Port 4";
            this.TabPagePort4.UseVisualStyleBackColor = true;
            // 
            // TabPagePort5
            // 
            this.TabPagePort5.Location = new System.Drawing.Point(4, 22);
            this.TabPagePort5.Name = "TabPagePort5";
            this.TabPagePort5.Size = new System.Drawing.Size(447, 357);
            this.TabPagePort5.TabIndex = 6;
            this.TabPagePort5.Text = "Port 5";
            this.TabPagePort5.UseVisualStyleBackColor = true;
            // 
            // TabPagePort6
            // 
            this.TabPagePort6.Location = new System.Drawing.Point(4, 22);
            this.TabPagePort6.Name = "TabPagePort6";
            this.TabPagePort6.Size = new System.Drawing.Size(447, 357);
            this.TabPagePort6.TabIndex = 7;
            this.TabPagePort6.Text = "Port 6";
            this.TabPagePort6.UseVisualStyleBackColor = true;
            // 
            // TabPagePort7
            // 
            this.TabPagePort7.Location = new System.Drawing.Point(4, 22);
            this.TabPagePort7.Name = "TabPagePort7";
            this.TabPagePort7.Size = new System.Drawing.Size(447, 357);
            this.TabPagePort7.TabIndex = 8;
            this.TabPagePort7.Text = "Port 7";
            this.TabPagePort7.UseVisualStyleBackColor = true;
            // 
            // TabPagePort8
            // 
            this.TabPagePort8.Location = new System.Drawing.Point(4, 22);
            this.TabPagePort8.Name = "TabPagePort8";
            this.TabPagePort8.Size = new System.Drawing.Size(447, 357);
            this.TabPagePort8.TabIndex = 9;
            this.TabPagePort8.Text = "Port 8";
            this.TabPagePort8.UseVisualStyleBackColor = true;
            // 
            // LabelError
            // 
            this.LabelError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelError.AutoSize = true;
            this.LabelError.ForeColor = System.Drawing.Color.Red;
            this.LabelError.Location = new System.Drawing.Point(3, 7);
            this.LabelError.Name = "LabelError";
            this.LabelError.Size = new System.Drawing.Size(234, 13);
            this.LabelError.TabIndex = 2;
            this.LabelError.Text = "SIO Configuration is not available for the Master!";
            // 
            // PortSIOConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 645);
            this.Controls.Add(this.TableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(547, 684);
            this.Name = "PortSIOConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SIO Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PortSIOConfigurationForm_FormClosing);
            this.Load += new System.EventHandler(this.PortSIOConfigurationForm_Load);
            this.TableLayoutPanelMain.ResumeLayout(false);
            this.TableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.TabControlPorts.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelMain;
        private System.Windows.Forms.TabControl TabControlPorts;
        private System.Windows.Forms.TabPage TabPagePort1;
        private System.Windows.Forms.TabPage TabPagePort2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button ButtonConfigure;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.TabPage TabPagePort3;
        private System.Windows.Forms.TabPage TabPagePort4;
        private System.Windows.Forms.TabPage TabPagePort5;
        private System.Windows.Forms.TabPage TabPagePort6;
        private System.Windows.Forms.TabPage TabPagePort7;
        private System.Windows.Forms.TabPage TabPagePort8;
        private System.Windows.Forms.Label LabelError;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button ButtonUpdate;
    }
}

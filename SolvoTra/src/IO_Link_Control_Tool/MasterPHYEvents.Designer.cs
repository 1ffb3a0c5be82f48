namespace IO_Link_Control_Tool
{
    partial class MasterPHYEvents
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

        private void InitializeComponent()
        {
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.dataGridViewPHYEvents = new System.Windows.Forms.DataGridView();
            this.time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phy_event = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPHYEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(464, 468);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(383, 468);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 1;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // dataGridViewPHYEvents
            // 
            this.dataGridViewPHYEvents.AllowUserToAddRows = false;
            this.dataGridViewPHYEvents.AllowUserToDeleteRows = false;
            this.dataGridViewPHYEvents.AllowUserToOrderColumns = true;
            this.dataGridViewPHYEvents.AllowUserToResizeColumns = false;
            this.dataGridViewPHYEvents.AllowUserToResizeRows = false;
            this.dataGridViewPHYEvents.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dataGridViewPHYEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPHYEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.time,
            this.phy_event});
            this.dataGridViewPHYEvents.Location = new System.Drawing.Point(7, 6);
            this.dataGridViewPHYEvents.MultiSelect = false;
            this.dataGridViewPHYEvents.Name = "dataGridViewPHYEvents";
            this.dataGridViewPHYEvents.RowHeadersVisible = false;
            this.dataGridViewPHYEvents.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPHYEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPHYEvents.ShowCellErrors = false;
            this.dataGridViewPHYEvents.ShowCellToolTips = false;
            this.dataGridViewPHYEvents.ShowEditingIcon = false;
            this.dataGridViewPHYEvents.ShowRowErrors = false;
            this.dataGridViewPHYEvents.Size = new System.Drawing.Size(532, 456);
            this.dataGridViewPHYEvents.TabIndex = 2;
            // 
            // time
            // 
            this.time.HeaderText = "Time";
            this.time.Name = "time";
            this.time.Width = 70;
            // 
            // phy_event
            // 
            this.phy_event.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.phy_event.HeaderText = "Event";
            this.phy_event.Name = "phy_event";
            // 
            // MasterPHYEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 497);
            this.Controls.Add(this.dataGridViewPHYEvents);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MasterPHYEvents";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Master PHY events";
            this.Load += new System.EventHandler(this.MasterPHYEvents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPHYEvents)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.DataGridView dataGridViewPHYEvents;
        private System.Windows.Forms.DataGridViewTextBoxColumn time;
        private System.Windows.Forms.DataGridViewTextBoxColumn phy_event;
    }
}

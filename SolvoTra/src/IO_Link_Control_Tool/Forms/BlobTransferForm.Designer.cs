namespace IO_Link_Control_Tool.Forms
{
    partial class BlobTransferForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlobTransferForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ComboBoxBlobIds = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ButtonSelectBlob = new System.Windows.Forms.Button();
            this.TextBoxOpenedBlob = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ObjectListViewData = new BrightIdeasSoftware.FastObjectListView();
            this.OlvColumnData = new BrightIdeasSoftware.OLVColumn();
            this.LabelLength = new System.Windows.Forms.Label();
            this.ButtonSaveData = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonStart = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObjectListViewData)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.groupBox4, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(800, 450);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ComboBoxBlobIds);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(794, 54);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "BLOB Ids";
            // 
            // ComboBoxBlobIds
            // 
            this.ComboBoxBlobIds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxBlobIds.FormattingEnabled = true;
            this.ComboBoxBlobIds.Location = new System.Drawing.Point(116, 22);
            this.ComboBoxBlobIds.Name = "ComboBoxBlobIds";
            this.ComboBoxBlobIds.Size = new System.Drawing.Size(299, 21);
            this.ComboBoxBlobIds.TabIndex = 1;
            this.ComboBoxBlobIds.SelectedIndexChanged += new System.EventHandler(this.ComboBoxBlobIds_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Available BLOB Ids:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ButtonSelectBlob);
            this.groupBox2.Controls.Add(this.TextBoxOpenedBlob);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 63);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(794, 60);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "BLOB File";
            // 
            // ButtonSelectBlob
            // 
            this.ButtonSelectBlob.Location = new System.Drawing.Point(713, 21);
            this.ButtonSelectBlob.Name = "ButtonSelectBlob";
            this.ButtonSelectBlob.Size = new System.Drawing.Size(75, 23);
            this.ButtonSelectBlob.TabIndex = 3;
            this.ButtonSelectBlob.Text = "Select...";
            this.ButtonSelectBlob.UseVisualStyleBackColor = true;
            this.ButtonSelectBlob.Click += new System.EventHandler(this.ButtonSelectBlob_Click);
            // 
            // TextBoxOpenedBlob
            // 
            this.TextBoxOpenedBlob.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.TextBoxOpenedBlob.Location = new System.Drawing.Point(116, 23);
            this.TextBoxOpenedBlob.Name = "TextBoxOpenedBlob";
            this.TextBoxOpenedBlob.ReadOnly = true;
            this.TextBoxOpenedBlob.Size = new System.Drawing.Size(568, 20);
            this.TextBoxOpenedBlob.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Select a file:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 129);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(794, 288);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Data";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.Controls.Add(this.ObjectListViewData, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LabelLength, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ButtonSaveData, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(788, 269);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // ObjectListViewData
            // 
            this.ObjectListViewData.AllColumns.Add(this.OlvColumnData);
            this.ObjectListViewData.CellEditUseWholeCell = false;
            this.ObjectListViewData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.OlvColumnData});
            this.tableLayoutPanel1.SetColumnSpan(this.ObjectListViewData, 2);
            this.ObjectListViewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObjectListViewData.FullRowSelect = true;
            this.ObjectListViewData.GridLines = true;
            this.ObjectListViewData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ObjectListViewData.Location = new System.Drawing.Point(3, 35);
            this.ObjectListViewData.Name = "ObjectListViewData";
            this.ObjectListViewData.ShowGroups = false;
            this.ObjectListViewData.Size = new System.Drawing.Size(782, 231);
            this.ObjectListViewData.TabIndex = 0;
            this.ObjectListViewData.UseCompatibleStateImageBehavior = false;
            this.ObjectListViewData.UseHotItem = true;
            this.ObjectListViewData.UseTranslucentHotItem = true;
            this.ObjectListViewData.UseTranslucentSelection = true;
            this.ObjectListViewData.View = System.Windows.Forms.View.Details;
            this.ObjectListViewData.VirtualMode = true;
            // 
            // OlvColumnData
            // 
            this.OlvColumnData.FillsFreeSpace = true;
            // 
            // LabelLength
            // 
            this.LabelLength.AutoSize = true;
            this.LabelLength.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelLength.Location = new System.Drawing.Point(3, 0);
            this.LabelLength.Name = "LabelLength";
            this.LabelLength.Size = new System.Drawing.Size(75, 32);
            this.LabelLength.TabIndex = 1;
            this.LabelLength.Text = "Length: 0 byte";
            this.LabelLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButtonSaveData
            // 
            this.ButtonSaveData.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonSaveData.Location = new System.Drawing.Point(710, 3);
            this.ButtonSaveData.Name = "ButtonSaveData";
            this.ButtonSaveData.Size = new System.Drawing.Size(75, 26);
            this.ButtonSaveData.TabIndex = 2;
            this.ButtonSaveData.Text = "Save";
            this.ButtonSaveData.UseVisualStyleBackColor = true;
            this.ButtonSaveData.Click += new System.EventHandler(this.ButtonSaveData_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.ProgressBar, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ButtonStart, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.ButtonClose, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 420);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(800, 30);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // ButtonClose
            // 
            this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonClose.Location = new System.Drawing.Point(622, 3);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(75, 24);
            this.ButtonClose.TabIndex = 1;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // ButtonStart
            // 
            this.ButtonStart.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonStart.Enabled = false;
            this.ButtonStart.Location = new System.Drawing.Point(722, 3);
            this.ButtonStart.Name = "ButtonStart";
            this.ButtonStart.Size = new System.Drawing.Size(75, 24);
            this.ButtonStart.TabIndex = 0;
            this.ButtonStart.Text = "Start";
            this.ButtonStart.UseVisualStyleBackColor = true;
            this.ButtonStart.Click += new System.EventHandler(this.ButtonStart_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Text = "notifyIcon1";
            this.notifyIcon.Visible = true;
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_BalloonTipClicked);
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressBar.Location = new System.Drawing.Point(10, 5);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(580, 20);
            this.ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ProgressBar.TabIndex = 4;
            this.ProgressBar.Visible = false;
            // 
            // BlobTransferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlobTransferForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BLOB Transfer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BlobTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.BlobTransferForm_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObjectListViewData)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox ComboBoxBlobIds;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button ButtonSelectBlob;
        private System.Windows.Forms.TextBox TextBoxOpenedBlob;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Button ButtonStart;
        private BrightIdeasSoftware.FastObjectListView ObjectListViewData;
        private BrightIdeasSoftware.OLVColumn OlvColumnData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label LabelLength;
        private System.Windows.Forms.Button ButtonSaveData;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ProgressBar ProgressBar;
    }
}

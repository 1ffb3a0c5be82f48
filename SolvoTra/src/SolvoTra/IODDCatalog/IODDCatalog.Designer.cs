namespace IODD_Catalog
{
    partial class IODDCatalog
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
            this.treeViewCatalog = new System.Windows.Forms.TreeView();
            this.listBoxVariants = new System.Windows.Forms.ListBox();
            this.pictureBoxSymbol = new System.Windows.Forms.PictureBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelVendorId = new System.Windows.Forms.Label();
            this.textBoxVendorId = new System.Windows.Forms.TextBox();
            this.labelDeviceId = new System.Windows.Forms.Label();
            this.textBoxDeviceId = new System.Windows.Forms.TextBox();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol)).BeginInit();
            this.SuspendLayout();
            //
            // treeViewCatalog
            //
            this.treeViewCatalog.HideSelection = false;
            this.treeViewCatalog.Location = new System.Drawing.Point(12, 12);
            this.treeViewCatalog.Name = "treeViewCatalog";
            this.treeViewCatalog.Size = new System.Drawing.Size(300, 330);
            this.treeViewCatalog.TabIndex = 0;
            this.treeViewCatalog.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCatalog_AfterSelect);
            //
            // listBoxVariants
            //
            this.listBoxVariants.Location = new System.Drawing.Point(324, 12);
            this.listBoxVariants.Name = "listBoxVariants";
            this.listBoxVariants.Size = new System.Drawing.Size(260, 134);
            this.listBoxVariants.TabIndex = 1;
            this.listBoxVariants.SelectedIndexChanged += new System.EventHandler(this.listBoxVariants_SelectedIndexChanged);
            //
            // pictureBoxSymbol
            //
            this.pictureBoxSymbol.Location = new System.Drawing.Point(324, 156);
            this.pictureBoxSymbol.Name = "pictureBoxSymbol";
            this.pictureBoxSymbol.Size = new System.Drawing.Size(260, 186);
            this.pictureBoxSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSymbol.TabStop = false;
            //
            // buttonImport
            //
            this.buttonImport.Location = new System.Drawing.Point(12, 352);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(120, 25);
            this.buttonImport.TabIndex = 2;
            this.buttonImport.Text = "Import IODD...";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            //
            // buttonDelete
            //
            this.buttonDelete.Location = new System.Drawing.Point(142, 352);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(120, 25);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            //
            // labelVendorId
            //
            this.labelVendorId.Location = new System.Drawing.Point(12, 392);
            this.labelVendorId.Name = "labelVendorId";
            this.labelVendorId.Size = new System.Drawing.Size(70, 20);
            this.labelVendorId.Text = "Vendor ID:";
            //
            // textBoxVendorId
            //
            this.textBoxVendorId.Location = new System.Drawing.Point(84, 389);
            this.textBoxVendorId.Name = "textBoxVendorId";
            this.textBoxVendorId.Size = new System.Drawing.Size(90, 20);
            this.textBoxVendorId.TabIndex = 4;
            //
            // labelDeviceId
            //
            this.labelDeviceId.Location = new System.Drawing.Point(184, 392);
            this.labelDeviceId.Name = "labelDeviceId";
            this.labelDeviceId.Size = new System.Drawing.Size(70, 20);
            this.labelDeviceId.Text = "Device ID:";
            //
            // textBoxDeviceId
            //
            this.textBoxDeviceId.Location = new System.Drawing.Point(256, 389);
            this.textBoxDeviceId.Name = "textBoxDeviceId";
            this.textBoxDeviceId.Size = new System.Drawing.Size(90, 20);
            this.textBoxDeviceId.TabIndex = 5;
            //
            // buttonDownload
            //
            this.buttonDownload.Location = new System.Drawing.Point(356, 387);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(120, 25);
            this.buttonDownload.TabIndex = 6;
            this.buttonDownload.Text = "Download IODD";
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            //
            // labelStatus
            //
            this.labelStatus.Location = new System.Drawing.Point(12, 424);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(572, 20);
            //
            // buttonSelect
            //
            this.buttonSelect.Location = new System.Drawing.Point(378, 452);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(100, 25);
            this.buttonSelect.TabIndex = 7;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(484, 452);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 25);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            //
            // IODDCatalog
            //
            this.AcceptButton = this.buttonSelect;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(596, 489);
            this.Controls.Add(this.treeViewCatalog);
            this.Controls.Add(this.listBoxVariants);
            this.Controls.Add(this.pictureBoxSymbol);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.labelVendorId);
            this.Controls.Add(this.textBoxVendorId);
            this.Controls.Add(this.labelDeviceId);
            this.Controls.Add(this.textBoxDeviceId);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IODDCatalog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IO-Link devices catalog";
            this.Load += new System.EventHandler(this.IODDCatalog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSymbol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView treeViewCatalog;
        private System.Windows.Forms.ListBox listBoxVariants;
        private System.Windows.Forms.PictureBox pictureBoxSymbol;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label labelVendorId;
        private System.Windows.Forms.TextBox textBoxVendorId;
        private System.Windows.Forms.Label labelDeviceId;
        private System.Windows.Forms.TextBox textBoxDeviceId;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Button buttonCancel;
    }
}

namespace IO_Link_Control_Tool
{
  partial class IPSettings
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
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.radioButtonFIXIP = new System.Windows.Forms.RadioButton();
      this.radioButtonDHCP = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.textBoxIP = new System.Windows.Forms.TextBox();
      this.buttonSet = new System.Windows.Forms.Button();
      this.buttonClose = new System.Windows.Forms.Button();
      this.groupBoxAddress = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.textBoxMACADDRESS = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox1.SuspendLayout();
      this.groupBoxAddress.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.radioButtonFIXIP);
      this.groupBox1.Controls.Add(this.radioButtonDHCP);
      this.groupBox1.Location = new System.Drawing.Point(12, 58);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(219, 77);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "IP address";
      // 
      // radioButtonFIXIP
      // 
      this.radioButtonFIXIP.AutoSize = true;
      this.radioButtonFIXIP.Location = new System.Drawing.Point(16, 47);
      this.radioButtonFIXIP.Name = "radioButtonFIXIP";
      this.radioButtonFIXIP.Size = new System.Drawing.Size(122, 17);
      this.radioButtonFIXIP.TabIndex = 1;
      this.radioButtonFIXIP.TabStop = true;
      this.radioButtonFIXIP.Text = "Use fixed IP address";
      this.radioButtonFIXIP.UseVisualStyleBackColor = true;
      // 
      // radioButtonDHCP
      // 
      this.radioButtonDHCP.AutoSize = true;
      this.radioButtonDHCP.Location = new System.Drawing.Point(16, 23);
      this.radioButtonDHCP.Name = "radioButtonDHCP";
      this.radioButtonDHCP.Size = new System.Drawing.Size(188, 17);
      this.radioButtonDHCP.TabIndex = 0;
      this.radioButtonDHCP.TabStop = true;
      this.radioButtonDHCP.Text = "Get the address from DHCP server";
      this.radioButtonDHCP.UseVisualStyleBackColor = true;
      this.radioButtonDHCP.CheckedChanged += new System.EventHandler(this.radioButtonDHCP_CheckedChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(13, 30);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(88, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Fixed IP address:";
      // 
      // textBoxIP
      // 
      this.textBoxIP.Location = new System.Drawing.Point(107, 27);
      this.textBoxIP.Name = "textBoxIP";
      this.textBoxIP.Size = new System.Drawing.Size(106, 20);
      this.textBoxIP.TabIndex = 2;
      // 
      // buttonSet
      // 
      this.buttonSet.Location = new System.Drawing.Point(123, 206);
      this.buttonSet.Name = "buttonSet";
      this.buttonSet.Size = new System.Drawing.Size(108, 23);
      this.buttonSet.TabIndex = 3;
      this.buttonSet.Text = "Set";
      this.buttonSet.UseVisualStyleBackColor = true;
      this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
      // 
      // buttonClose
      // 
      this.buttonClose.Location = new System.Drawing.Point(12, 206);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(105, 23);
      this.buttonClose.TabIndex = 3;
      this.buttonClose.Text = "Cancel";
      this.buttonClose.UseVisualStyleBackColor = true;
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // groupBoxAddress
      // 
      this.groupBoxAddress.Controls.Add(this.label1);
      this.groupBoxAddress.Controls.Add(this.textBoxIP);
      this.groupBoxAddress.Location = new System.Drawing.Point(12, 137);
      this.groupBoxAddress.Name = "groupBoxAddress";
      this.groupBoxAddress.Size = new System.Drawing.Size(219, 63);
      this.groupBoxAddress.TabIndex = 4;
      this.groupBoxAddress.TabStop = false;
      this.groupBoxAddress.Text = "Address";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.textBoxMACADDRESS);
      this.groupBox2.Controls.Add(this.label2);
      this.groupBox2.Location = new System.Drawing.Point(13, 3);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(218, 51);
      this.groupBox2.TabIndex = 5;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "MAC address";
      // 
      // textBoxMACADDRESS
      // 
      this.textBoxMACADDRESS.Enabled = false;
      this.textBoxMACADDRESS.Location = new System.Drawing.Point(93, 21);
      this.textBoxMACADDRESS.Name = "textBoxMACADDRESS";
      this.textBoxMACADDRESS.Size = new System.Drawing.Size(119, 20);
      this.textBoxMACADDRESS.TabIndex = 1;
      this.textBoxMACADDRESS.Text = "XX-XX-XX-XX-XX-XX";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(15, 24);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(73, 13);
      this.label2.TabIndex = 0;
      this.label2.Text = "MAC address:";
      // 
      // IPSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(242, 238);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBoxAddress);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.buttonSet);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "IPSettings";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Master IP settings";
      this.Load += new System.EventHandler(this.IPSettings_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBoxAddress.ResumeLayout(false);
      this.groupBoxAddress.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton radioButtonFIXIP;
    private System.Windows.Forms.RadioButton radioButtonDHCP;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxIP;
    private System.Windows.Forms.Button buttonSet;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.GroupBox groupBoxAddress;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.TextBox textBoxMACADDRESS;
    private System.Windows.Forms.Label label2;
  }
}

namespace RDAdminPro
{
  partial class frmAbout
  {
    private Telerik.WinControls.UI.RadLabel lblName;
    private Telerik.WinControls.UI.RadLabel lblVersion;
    private Telerik.WinControls.UI.RadButton btnOK;

    private void InitializeComponent()
    {
      this.lblName = new Telerik.WinControls.UI.RadLabel();
      this.lblVersion = new Telerik.WinControls.UI.RadLabel();
      this.btnOK = new Telerik.WinControls.UI.RadButton();
      this.SuspendLayout();
      // 
      // lblName
      // 
      this.lblName.Location = new System.Drawing.Point(12, 12);
      this.lblName.Size = new System.Drawing.Size(260, 20);
      // 
      // lblVersion
      // 
      this.lblVersion.Location = new System.Drawing.Point(12, 40);
      this.lblVersion.Size = new System.Drawing.Size(260, 20);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(197, 72);
      this.btnOK.Size = new System.Drawing.Size(75, 24);
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // frmAbout
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnOK;
      this.ClientSize = new System.Drawing.Size(284, 108);
      this.Controls.Add(this.lblName);
      this.Controls.Add(this.lblVersion);
      this.Controls.Add(this.btnOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About RD Admin Pro";
      this.ResumeLayout(false);
    }
  }
}

namespace RDAdminPro
{
  partial class frmUpdate
  {
    private Telerik.WinControls.UI.RadLabel lblVersion;
    private Telerik.WinControls.UI.RadButton btnCheck;
    private Telerik.WinControls.UI.RadLabel lblResult;
    private Telerik.WinControls.UI.RadButton btnClose;

    private void InitializeComponent()
    {
      this.lblVersion = new Telerik.WinControls.UI.RadLabel();
      this.btnCheck = new Telerik.WinControls.UI.RadButton();
      this.lblResult = new Telerik.WinControls.UI.RadLabel();
      this.btnClose = new Telerik.WinControls.UI.RadButton();
      this.SuspendLayout();
      // 
      // lblVersion
      // 
      this.lblVersion.Location = new System.Drawing.Point(12, 12);
      this.lblVersion.Size = new System.Drawing.Size(300, 20);
      // 
      // btnCheck
      // 
      this.btnCheck.Location = new System.Drawing.Point(12, 40);
      this.btnCheck.Size = new System.Drawing.Size(140, 24);
      this.btnCheck.Text = "Check for updates";
      this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
      // 
      // lblResult
      // 
      this.lblResult.Location = new System.Drawing.Point(12, 72);
      this.lblResult.Size = new System.Drawing.Size(300, 36);
      // 
      // btnClose
      // 
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(237, 114);
      this.btnClose.Size = new System.Drawing.Size(75, 24);
      this.btnClose.Text = "Close";
      // 
      // frmUpdate
      // 
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(324, 150);
      this.Controls.Add(this.lblVersion);
      this.Controls.Add(this.btnCheck);
      this.Controls.Add(this.lblResult);
      this.Controls.Add(this.btnClose);
      this.Text = "Update";
      this.ResumeLayout(false);
    }
  }
}

namespace RDAdminPro
{
  partial class frmSplash
  {
    private Telerik.WinControls.UI.RadLabel lblWait;

    private void InitializeComponent()
    {
      this.lblWait = new Telerik.WinControls.UI.RadLabel();
      this.SuspendLayout();
      // 
      // lblWait
      // 
      this.lblWait.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblWait.Text = "Working, please wait...";
      this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // frmSplash
      // 
      this.ClientSize = new System.Drawing.Size(260, 70);
      this.Controls.Add(this.lblWait);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.ResumeLayout(false);
    }
  }
}

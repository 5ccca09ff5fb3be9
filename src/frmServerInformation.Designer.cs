namespace RDAdminPro
{
  partial class frmServerInformation
  {
    private void InitializeComponent()
    {
      this.gridInfo = new Telerik.WinControls.UI.RadGridView();
      this.btnClose = new Telerik.WinControls.UI.RadButton();
      this.SuspendLayout();
      // 
      // gridInfo
      // 
      this.gridInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.gridInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      // 
      // btnClose
      // 
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnClose.Text = "Close";
      // 
      // frmServerInformation
      // 
      this.AcceptButton = this.btnClose;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(584, 458);
      this.Controls.Add(this.gridInfo);
      this.Controls.Add(this.btnClose);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Server Information";
      this.ResumeLayout(false);
    }

    private Telerik.WinControls.UI.RadGridView gridInfo;
    private Telerik.WinControls.UI.RadButton btnClose;
  }
}

namespace RDAdminPro
{
  partial class frmProcesses
  {
    private Telerik.WinControls.UI.RadGridView gridProcesses;

    private void InitializeComponent()
    {
      this.gridProcesses = new Telerik.WinControls.UI.RadGridView();
      this.SuspendLayout();
      // 
      // gridProcesses
      // 
      this.gridProcesses.Dock = System.Windows.Forms.DockStyle.Fill;
      // 
      // frmProcesses
      // 
      this.ClientSize = new System.Drawing.Size(560, 420);
      this.Controls.Add(this.gridProcesses);
      this.Text = "Processes";
      this.ResumeLayout(false);
    }
  }
}

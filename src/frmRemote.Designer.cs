namespace RDAdminPro
{
  partial class frmRemote
  {
    private AxMSTSCLib.AxMsRdpClient rdpClient;

    private void InitializeComponent()
    {
      this.rdpClient = new AxMSTSCLib.AxMsRdpClient();
      this.SuspendLayout();
      // 
      // rdpClient
      // 
      this.rdpClient.Dock = System.Windows.Forms.DockStyle.Fill;
      // 
      // frmRemote
      // 
      this.ClientSize = new System.Drawing.Size(800, 600);
      this.Controls.Add(this.rdpClient);
      this.Shown += new System.EventHandler(this.frmRemote_Shown);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRemote_FormClosed);
      this.ResumeLayout(false);
    }
  }
}

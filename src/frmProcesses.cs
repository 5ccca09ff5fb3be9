/*
 * Grid window listing processes either for a whole host or for one session.
 */
using Cassia;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public partial class frmProcesses : RadForm
  {
    #region ** constructor ** //
    public frmProcesses(string host)
    {
      InitializeComponent();
      ITerminalServer server = new TerminalServicesManager().GetRemoteServer(host);
      // The connection opened here is closed in finally, even when GetProcesses throws, so the
      // grid holds data fetched before closing.
      server.Open();
      try
      {
        gridProcesses.DataSource = server.GetProcesses();
      }
      finally
      {
        server.Close();
      }
      Text = "Processes on " + host;
    }

    public frmProcesses(ITerminalServicesSession session)
    {
      InitializeComponent();
      gridProcesses.DataSource = session.GetProcesses();
      Text = "Processes of " + session.UserName;
    }
    #endregion
  }
}

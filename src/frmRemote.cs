/*
 * Hosts a remote desktop client for one host: the server is set on construction, the connection
 * starts once the form is shown, and closing disconnects.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public partial class frmRemote : RadForm
  {
    #region ** constructor ** //
    public frmRemote(string host)
    {
      InitializeComponent();
      Text = host;
      rdpClient.Server = host;
    }
    #endregion

    #region ** events ** //
    void frmRemote_Shown(object sender, EventArgs e)
    {
      try
      {
        rdpClient.Connect();
      }
      catch (Exception ex)
      {
        // Errors are reported, and the window stays open without a connection.
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }

    void frmRemote_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (rdpClient.Connected)
        rdpClient.Disconnect();
    }
    #endregion
  }
}

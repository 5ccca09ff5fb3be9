/*
 * Shows the running version and, on request, runs the auto-updater and reports in a label whether
 * anything was installed.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using KnightsWarriorAutoupdater;

namespace RDAdminPro
{
  public partial class frmUpdate : RadForm
  {
    #region ** constructor ** //
    public frmUpdate()
    {
      InitializeComponent();
      lblVersion.Text = "Version " + typeof(frmUpdate).Assembly.GetName().Version;
    }

    #endregion

    #region ** events ** //
    void btnCheck_Click(object sender, EventArgs e)
    {
      AutoUpdater updater = new AutoUpdater();
      try
      {
        updater.Update();
        // Updated decides the message after Update returns without throwing.
        lblResult.Text = updater.Updated ? "Updated: the new version runs at the next start." : "No update was installed.";
      }
      catch (Exception ex)
      {
        lblResult.Text = "The update failed.";
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
        // A failed rollback is ignored, so the update error already shown stays the one the user
        // sees.
        try
        {
          updater.RollBack();
        }
        catch (Exception)
        {
        }
      }
    }

    #endregion
  }
}

/*
 * Borderless wait window managed through one static instance: ShowSplashScreen opens it and
 * CloseForm closes it.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public partial class frmSplash : RadForm
  {
    private static frmSplash _splash;

    #region ** constructor ** //
    public frmSplash()
    {
      InitializeComponent();
    }
    #endregion

    #region ** methods ** //
    public static void ShowSplashScreen()
    {
      // Repeated calls are ignored while one splash is open.
      if (_splash != null)
        return;
      _splash = new frmSplash();
      _splash.Show();
      // Shown on the UI thread right before blocking work: paint it now.
      Application.DoEvents();
      _splash.Refresh();
    }

    public static void CloseForm()
    {
      if (_splash == null)
        return;
      _splash.Close();
      // Clearing the field lets the next ShowSplashScreen create a new one.
      _splash = null;
    }
    #endregion
  }
}

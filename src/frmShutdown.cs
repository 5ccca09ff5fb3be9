/*
 * Lets the user pick a ShutdownType from all values of that enum.
 */
using System;
using System.Windows.Forms;
using Cassia;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public partial class frmShutdown : RadForm
  {
    #region ** constructor ** //
    public frmShutdown()
    {
      InitializeComponent();
      cbType.DataSource = Enum.GetValues(typeof(ShutdownType));
    }
    #endregion

    #region ** methods ** //
    public ShutdownType? GetShutDownType()
    {
      // Null signals a cancel or a close; OK returns the selected enum value, unboxed.
      if (DialogResult != DialogResult.OK)
        return null;
      return (ShutdownType?)cbType.SelectedItem;
    }
    #endregion
  }
}

/*
 * Credentials dialog that edits a caller's User object: it prefills from that object, and on OK
 * its FormClosed handler writes the typed values back into it.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public partial class frmUser : RadForm
  {
    #region ** fields ** //
    private User user;
    private bool cancelled;
    #endregion

    #region ** constructor ** //
    public frmUser(ref User user)
    {
      InitializeComponent();
      this.user = user;
      // The user must not be null, because its properties are read at once.
      txtUser.Text = user.UserName;
      txtPassword.Text = user.Password;
      this.FormClosed += new FormClosedEventHandler(frmUser_FormClosed);
    }
    #endregion

    #region ** methods ** //
    public string GetUserName()
    {
      return cancelled ? "" : user.UserName;
    }

    public string GetPassword()
    {
      return cancelled ? "" : user.Password;
    }
    #endregion

    #region ** events ** //
    void frmUser_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Any close other than OK counts as cancel, so the getters then return empty strings.
      cancelled = DialogResult != DialogResult.OK;
      if (!cancelled)
      {
        // kept in the shared User so the next request offers it again
        user.UserName = txtUser.Text;
        user.Password = txtPassword.Text;
      }
    }
    #endregion
  }
}

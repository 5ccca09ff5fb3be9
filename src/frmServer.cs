/*
 * Dialog asking for a server's display name and host; the second constructor relabels it and the
 * setters prefill the fields.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public partial class frmServer : RadForm
  {
    #region ** constructor ** //
    public frmServer()
    {
      InitializeComponent();
    }

    public frmServer(string text, string caption) : this()
    {
      lblText.Text = text;
      Text = caption;
    }
    #endregion

    #region ** properties ** //
    public string DisplayName
    {
      // Cancel yields an empty string here and in Host, regardless of what was typed.
      get { return DialogResult == DialogResult.Cancel ? "" : txtDisplayName.Text; }
      set { txtDisplayName.Text = value; }
    }

    public string Host
    {
      get { return DialogResult == DialogResult.Cancel ? "" : txtHost.Text; }
      set { txtHost.Text = value; }
    }
    #endregion
  }
}

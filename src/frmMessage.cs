/*
 * Dialog that gathers a message, caption and icon to send, plus buttons and a timeout when asking
 * a question; callers read the choices after it closes.
 */
using System;
using System.Windows.Forms;
using Cassia;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public partial class frmMessage : RadForm
  {
    #region ** constructor ** //
    public frmMessage(bool question)
    {
      InitializeComponent();
      cbIcon.DataSource = Enum.GetValues(typeof(RemoteMessageBoxIcon));
      cbButtons.DataSource = Enum.GetValues(typeof(RemoteMessageBoxButtons));
      lblButtons.Visible = cbButtons.Visible = lblTimeout.Visible = numTimeout.Visible = question;
      // Without the question rows, the form shrinks by 52 pixels: two rows at the 26-pixel spacing
      // between the Buttons and Timeout rows.
      if (question)
        Text = "Ask question";
      else
        Height -= 52;
    }
    #endregion

    #region ** properties ** //
    public string MessageText
    {
      get { return DialogResult == DialogResult.Cancel ? "" : txtMessage.Text; }
    }

    public string MessageCaption
    {
      get { return txtCaption.Text; }
    }

    public RemoteMessageBoxIcon MessageIcon
    {
      get { return (RemoteMessageBoxIcon)cbIcon.SelectedItem; }
    }
    #endregion

    #region ** methods ** //
    public RemoteMessageBoxButtons GetMessageBoxButton()
    {
      return (RemoteMessageBoxButtons)cbButtons.SelectedItem;
    }

    public int GetTimeout()
    {
      // The control's Maximum caps the value at 3600 seconds.
      return (int)numTimeout.Value;
    }
    #endregion
  }
}

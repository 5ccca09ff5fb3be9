/*
 * Shows a modal prompt with one text box and returns what the user typed.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public partial class RadInputBox : RadForm
  {
    #region ** constructor ** //
    public RadInputBox()
    {
      InitializeComponent();
    }
    #endregion

    #region ** methods ** //
    public static string Show(string prompt, string title, string defaultText)
    {
      using (RadInputBox box = new RadInputBox())
      {
        box.lblPrompt.Text = prompt;
        box.Text = title;
        box.txtInput.Text = defaultText;
        // Any result other than OK yields an empty string, the same value as an empty entry.
        return box.ShowDialog() == DialogResult.OK ? box.txtInput.Text : "";
      }
    }
    #endregion
  }
}

using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  partial class RadInputBox
  {
    private RadLabel lblPrompt;
    private RadTextBox txtInput;
    private RadButton btnOk;
    private RadButton btnCancel;

    private void InitializeComponent()
    {
      this.lblPrompt = new RadLabel();
      this.txtInput = new RadTextBox();
      this.btnOk = new RadButton();
      this.btnCancel = new RadButton();
      // 
      // lblPrompt
      // 
      this.lblPrompt.AutoSize = true;
      this.lblPrompt.Location = new Point(12, 12);
      this.lblPrompt.Name = "lblPrompt";
      // 
      // txtInput
      // 
      this.txtInput.Location = new Point(12, 36);
      this.txtInput.Name = "txtInput";
      this.txtInput.Size = new Size(260, 20);
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = DialogResult.OK;
      this.btnOk.Location = new Point(116, 66);
      this.btnOk.Name = "btnOk";
      this.btnOk.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(197, 66);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Text = "Cancel";
      // 
      // RadInputBox
      // 
      this.AcceptButton = this.btnOk;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(284, 101);
      this.Controls.AddRange(new Control[] { this.lblPrompt, this.txtInput, this.btnOk, this.btnCancel });
    }
  }
}

using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  partial class frmMessage
  {
    private RadLabel lblMessage;
    private RadTextBox txtMessage;
    private RadLabel lblCaption;
    private RadTextBox txtCaption;
    private RadLabel lblIcon;
    private ComboBox cbIcon;
    private RadLabel lblButtons;
    private ComboBox cbButtons;
    private RadLabel lblTimeout;
    private NumericUpDown numTimeout;
    private RadButton btnOk;
    private RadButton btnCancel;

    private void InitializeComponent()
    {
      this.lblMessage = new RadLabel();
      this.txtMessage = new RadTextBox();
      this.lblCaption = new RadLabel();
      this.txtCaption = new RadTextBox();
      this.lblIcon = new RadLabel();
      this.cbIcon = new ComboBox();
      this.lblButtons = new RadLabel();
      this.cbButtons = new ComboBox();
      this.lblTimeout = new RadLabel();
      this.numTimeout = new NumericUpDown();
      this.btnOk = new RadButton();
      this.btnCancel = new RadButton();
      // 
      // lblMessage
      // 
      this.lblMessage.Location = new Point(12, 15);
      this.lblMessage.Text = "Message:";
      // 
      // txtMessage
      // 
      this.txtMessage.Location = new Point(115, 12);
      this.txtMessage.Multiline = true;
      this.txtMessage.Name = "txtMessage";
      this.txtMessage.Size = new Size(233, 50);
      // 
      // lblCaption
      // 
      this.lblCaption.Location = new Point(12, 71);
      this.lblCaption.Text = "Caption:";
      // 
      // txtCaption
      // 
      this.txtCaption.Location = new Point(115, 68);
      this.txtCaption.Name = "txtCaption";
      this.txtCaption.Size = new Size(150, 20);
      // 
      // lblIcon
      // 
      this.lblIcon.Location = new Point(12, 97);
      this.lblIcon.Text = "Icon:";
      // 
      // cbIcon
      // 
      this.cbIcon.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbIcon.Location = new Point(115, 94);
      this.cbIcon.Name = "cbIcon";
      // 
      // lblButtons
      // 
      this.lblButtons.Location = new Point(12, 123);
      this.lblButtons.Text = "Buttons:";
      // 
      // cbButtons
      // 
      this.cbButtons.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbButtons.Location = new Point(115, 120);
      this.cbButtons.Name = "cbButtons";
      // 
      // lblTimeout
      // 
      this.lblTimeout.Location = new Point(12, 149);
      this.lblTimeout.Text = "Timeout (s):";
      // 
      // numTimeout
      // 
      this.numTimeout.Location = new Point(115, 146);
      this.numTimeout.Maximum = 3600;
      this.numTimeout.Name = "numTimeout";
      this.numTimeout.Value = 30;
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = DialogResult.OK;
      this.btnOk.Location = new Point(273, 66);
      this.btnOk.Name = "btnOk";
      this.btnOk.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(273, 93);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Text = "Cancel";
      // 
      // frmMessage
      // 
      this.AcceptButton = this.btnOk;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(360, 179);
      this.Controls.AddRange(new Control[] { this.lblMessage, this.txtMessage, this.lblCaption, this.txtCaption, this.lblIcon, this.cbIcon,
        this.lblButtons, this.cbButtons, this.lblTimeout, this.numTimeout, this.btnOk, this.btnCancel });
      this.Text = "Send message";
    }
  }
}

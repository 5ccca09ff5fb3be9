using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  partial class frmServer
  {
    private RadLabel lblText;
    private RadLabel lblDisplayName;
    private RadTextBox txtDisplayName;
    private RadLabel lblHost;
    private RadTextBox txtHost;
    private RadButton btnOk;
    private RadButton btnCancel;

    private void InitializeComponent()
    {
      this.lblText = new RadLabel();
      this.lblDisplayName = new RadLabel();
      this.txtDisplayName = new RadTextBox();
      this.lblHost = new RadLabel();
      this.txtHost = new RadTextBox();
      this.btnOk = new RadButton();
      this.btnCancel = new RadButton();
      // 
      // lblText
      // 
      this.lblText.AutoSize = true;
      this.lblText.Location = new Point(12, 12);
      this.lblText.Name = "lblText";
      this.lblText.Text = "Enter the properties of the new server";
      // 
      // lblDisplayName
      // 
      this.lblDisplayName.Location = new Point(12, 43);
      this.lblDisplayName.Text = "Display name:";
      // 
      // txtDisplayName
      // 
      this.txtDisplayName.Location = new Point(115, 40);
      this.txtDisplayName.Name = "txtDisplayName";
      this.txtDisplayName.Size = new Size(157, 20);
      // 
      // lblHost
      // 
      this.lblHost.Location = new Point(12, 71);
      this.lblHost.Text = "Host:";
      // 
      // txtHost
      // 
      this.txtHost.Location = new Point(115, 68);
      this.txtHost.Name = "txtHost";
      this.txtHost.Size = new Size(157, 20);
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = DialogResult.OK;
      this.btnOk.Location = new Point(116, 100);
      this.btnOk.Name = "btnOk";
      this.btnOk.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(197, 100);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Text = "Cancel";
      // 
      // frmServer
      // 
      this.AcceptButton = this.btnOk;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(284, 135);
      this.Controls.AddRange(new Control[] { this.lblText, this.lblDisplayName, this.txtDisplayName, this.lblHost, this.txtHost, this.btnOk, this.btnCancel });
      this.Text = "New server";
    }
  }
}

using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  partial class frmShutdown
  {
    private ComboBox cbType;
    private RadButton btnOk;
    private RadButton btnCancel;

    private void InitializeComponent()
    {
      this.cbType = new ComboBox();
      this.btnOk = new RadButton();
      this.btnCancel = new RadButton();
      // 
      // cbType
      // 
      this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbType.Location = new Point(12, 12);
      this.cbType.Name = "cbType";
      this.cbType.Size = new Size(260, 21);
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = DialogResult.OK;
      this.btnOk.Location = new Point(116, 44);
      this.btnOk.Name = "btnOk";
      this.btnOk.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(197, 44);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Text = "Cancel";
      // 
      // frmShutdown
      // 
      this.AcceptButton = this.btnOk;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(284, 79);
      this.Controls.AddRange(new Control[] { this.cbType, this.btnOk, this.btnCancel });
      this.Text = "Kind of shutdown";
    }
  }
}

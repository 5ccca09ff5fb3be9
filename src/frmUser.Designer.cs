namespace RDAdminPro
{
  partial class frmUser
  {
    private void InitializeComponent()
    {
      this.lblUser = new Telerik.WinControls.UI.RadLabel();
      this.txtUser = new Telerik.WinControls.UI.RadTextBox();
      this.lblPassword = new Telerik.WinControls.UI.RadLabel();
      this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
      this.btnOK = new Telerik.WinControls.UI.RadButton();
      this.btnCancel = new Telerik.WinControls.UI.RadButton();
      this.SuspendLayout();
      // 
      // lblUser
      // 
      this.lblUser.Location = new System.Drawing.Point(12, 15);
      this.lblUser.Text = "User name:";
      // 
      // txtUser
      // 
      this.txtUser.Location = new System.Drawing.Point(100, 12);
      this.txtUser.Size = new System.Drawing.Size(180, 20);
      // 
      // lblPassword
      // 
      this.lblPassword.Location = new System.Drawing.Point(12, 45);
      this.lblPassword.Text = "Password:";
      // 
      // txtPassword
      // 
      this.txtPassword.Location = new System.Drawing.Point(100, 42);
      this.txtPassword.PasswordChar = '*';
      this.txtPassword.Size = new System.Drawing.Size(180, 20);
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(100, 76);
      this.btnOK.Size = new System.Drawing.Size(85, 24);
      this.btnOK.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(195, 76);
      this.btnCancel.Size = new System.Drawing.Size(85, 24);
      this.btnCancel.Text = "Cancel";
      // 
      // frmUser
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(294, 112);
      this.Controls.Add(this.lblUser);
      this.Controls.Add(this.txtUser);
      this.Controls.Add(this.lblPassword);
      this.Controls.Add(this.txtPassword);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Server credentials";
      this.ResumeLayout(false);
    }

    private Telerik.WinControls.UI.RadLabel lblUser;
    private Telerik.WinControls.UI.RadTextBox txtUser;
    private Telerik.WinControls.UI.RadLabel lblPassword;
    private Telerik.WinControls.UI.RadTextBox txtPassword;
    private Telerik.WinControls.UI.RadButton btnOK;
    private Telerik.WinControls.UI.RadButton btnCancel;
  }
}

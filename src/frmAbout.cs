/*
 * About dialog showing the executing assembly's name and version, read by reflection when
 * constructed; OK closes it.
 */
using System;
using System.Reflection;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public partial class frmAbout : RadForm
  {
    #region ** constructor ** //
    public frmAbout()
    {
      InitializeComponent();
      AssemblyName name = Assembly.GetExecutingAssembly().GetName();
      lblName.Text = name.Name;
      // The version prints as four parts, for example Version 1.2.0.0.
      lblVersion.Text = "Version " + name.Version;
    }
    #endregion

    #region ** events ** //
    void btnOK_Click(object sender, EventArgs e)
    {
      Close();
    }
    #endregion
  }
}

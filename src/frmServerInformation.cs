/*
 * Shows a list of name and value pairs as rows of a grid, one row per SysInfoParam.
 */
using System.Collections.Generic;
using Telerik.WinControls.UI;

namespace RDAdminPro
{
  public class SysInfoParam
  {
    public SysInfoParam(string name, string value)
    {
      Name = name;
      Value = value;
    }

    /// <summary>
    /// Private setters keep each pair fixed after construction.
    /// </summary>
    public string Name { get; private set; }
    public string Value { get; private set; }
  }

  public partial class frmServerInformation : RadForm
  {
    #region ** constructor ** //
    public frmServerInformation(List<SysInfoParam> sysparams)
    {
      InitializeComponent();
      gridInfo.DataSource = sysparams;
    }
    #endregion
  }
}

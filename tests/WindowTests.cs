/*
 * Check the about window's version label, and that no splash window stays open after loading
 * sessions, after a failed lookup and after an empty domain scan.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RDAdminPro.Tests
{
  public class WindowTests : Ui
  {
    [Fact]
    public void InfoOpensTheAboutWindow()
    {
      Start();
      Click("miInfo");
      frmAbout about = Application.OpenForms.OfType<frmAbout>().Single();
      Assert.Equal("Version " + typeof(frmMain).Assembly.GetName().Version, Field<Control>("lblVersion", about).Text);
    }

    [Fact]
    public void NoSplashIsLeftAfterWork()
    {
      Start();
      Field<TextBox>("txtServer").Text = "ts01";
      Answer(Field<Button>("btnGetSessions").PerformClick);
      Field<TextBox>("txtServer").Text = "nosuchserver";
      Answer(Field<Button>("btnGetSessions").PerformClick, Reply(DialogResult.OK));
      Tree.SelectedNode = Tree.Nodes[0];
      bool splashBehind = true;
      // Sampled while the domain report dialog is still open.
      Click("itmAddDomain", Ok("txtInput", "nowhere"), f => { splashBehind = Application.OpenForms.OfType<frmSplash>().Any(); f.Close(); });
      Assert.False(splashBehind);
      Assert.Empty(Application.OpenForms.OfType<frmSplash>());
    }
  }
}

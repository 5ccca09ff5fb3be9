/*
 * Drive the server commands of the main window's tree context menu against the localhost node, and
 * check their effects through the session grid, the dialogs that open and the texts recorded in
 * Said. Each test starts the window, selects the node and clicks a menu item by its field name.
 * The dialogs that follow are answered in the order they appear. Information wraps the info
 * command so that its last answer captures the info grid's data source before closing that window.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace RDAdminPro.Tests
{
  public class ServerTests : Ui
  {
    /// <summary>
    /// First child of the first root node, which holds localhost right after Start.
    /// </summary>
    RadTreeNode Localhost { get { return Tree.Nodes[0].Nodes[0]; } }

    void GetSessions(params System.Action<Form>[] answers)
    {
      Answer(Field<Button>("btnGetSessions").PerformClick, answers);
    }

    [Fact]
    public void ShutdownAfterAChoiceOnly()
    {
      Start();
      Tree.SelectedNode = Localhost;
      Click("itmShutdown", Reply(DialogResult.No));
      // Yes to the confirmation and then Cancel on the shutdown-type dialog must leave all three
      // sessions in place.
      Click("itmShutdown", Reply(DialogResult.Yes), Reply(DialogResult.Cancel));
      GetSessions();
      Assert.Equal(3, Sessions.Count);
      Click("itmShutdown", Reply(DialogResult.Yes), f => { Field<ComboBox>("cbType", f).SelectedItem = Cassia.ShutdownType.PowerOff; f.AcceptButton.PerformClick(); });
      // After a power-off the refresh raises one dialog, answered OK, and the grid is left empty.
      GetSessions(Reply(DialogResult.OK));
      Assert.Empty(Sessions);
      Assert.Contains("unavailable: localhost", Said.Last());
    }

    [Fact]
    public void ShowProcessesOfTheServer()
    {
      Start();
      Tree.SelectedNode = Localhost;
      int rows = 0;
      Click("itmProcesses", f => { rows = ((DataGridView)Field<RadGridView>("gridProcesses", f)).Rows.Count; f.Close(); });
      Assert.Equal(5, rows);
    }

    [Fact]
    public void RemoteConnectFromTheTreeAndTheToolbar()
    {
      Start();
      Tree.SelectedNode = Localhost;
      Click("itmRemote");
      // A blank host opens no window, so only the two connections asserted below remain.
      Field<TextBox>("txtServer").Text = " ";
      Field<Button>("btnConnect").PerformClick();
      Field<TextBox>("txtServer").Text = "ts01";
      Field<Button>("btnConnect").PerformClick();
      // Lets the new remote windows process pending messages before their texts are read.
      Application.DoEvents();
      Assert.Equal(new[] { "Connected to localhost", "Connected to ts01" },
        Application.OpenForms.OfType<frmRemote>().Select(f => Field<Control>("rdpClient", f).Text));
    }

    List<SysInfoParam> Information(params System.Action<Form>[] answers)
    {
      // Stays null if the info window never opens.
      List<SysInfoParam> shown = null;
      // The caller's answers go first, for dialogs such as the credential prompt; the appended
      // answer handles the info window itself.
      Click("itmInfo", answers.Concat(new System.Action<Form>[] { f => { shown = (List<SysInfoParam>)Field<RadGridView>("gridInfo", f).DataSource; f.Close(); } }).ToArray());
      return shown;
    }

    [Fact]
    public void ServerInformationOfThisMachineInKilobytes()
    {
      Start();
      Tree.SelectedNode = Localhost;
      Localhost.ToolTipText = System.Net.Dns.GetHostName();
      // Keeps the first value of each name, so a name listed more than once does not make
      // ToDictionary throw.
      Dictionary<string, string> rows = Information().GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First().Value);
      // The expected total comes from the Linux memory table and is reformatted with en-US group
      // separators, so 16384000 becomes "16,384,000 Kb".
      string total = Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+) kB").Groups[1].Value;
      Assert.Equal(long.Parse(total).ToString("N0", new System.Globalization.CultureInfo("en-US")) + " Kb", rows["Total Physical Memory"]);
      Assert.Equal(System.Net.Dns.GetHostName(), rows["System Name"]);
      Assert.Equal("/", rows["Logical Drive"]);
    }

    [Fact]
    public void OtherHostsAskForCredentialsOnce()
    {
      Start();
      Tree.SelectedNode = Localhost;
      // A host other than this machine makes the info command prompt for credentials.
      Localhost.ToolTipText = "127.0.0.2";
      Assert.Contains(Information(Ok("txtUser", "admin", "txtPassword", "secret")), p => p.Name == "OS Name");
      string offered = null;
      // The second prompt is prefilled with the user typed the first time.
      Information(f => { offered = Field<TextBox>("txtUser", f).Text; f.AcceptButton.PerformClick(); });
      Assert.Equal("admin", offered);

      int before = Said.Count;
      // An empty user ends the command after the credentials dialog, with no further dialog
      // recorded.
      Click("itmInfo", Ok("txtUser", ""));
      Assert.Equal(new[] { "Server credentials" }, Said.Skip(before));
      Localhost.ToolTipText = "203.0.113.9";
      Click("itmInfo", Ok("txtUser", "admin"), Reply(DialogResult.OK), f => f.Close());
      Assert.Contains("Error getting system information!", Said);
    }
  }
}

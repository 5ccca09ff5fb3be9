using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RDAdminPro.Tests
{
  public class SessionTests : Ui
  {
    [Fact]
    public void StartShowsTheSessionsOfLocalhost()
    {
      Start();
      Assert.Equal(new[] { "alice", "bob", "carol" }, Sessions.Select(s => s.UserName));
      Assert.Equal("localhost", Tree.Nodes[0].Nodes[0].ToolTipText);
    }

    [Fact]
    public void GetSessionsOfTheTypedServerAndOfAnUnknownOne()
    {
      Start();
      Field<TextBox>("txtServer").Text = "ts01";
      Answer(Field<Button>("btnGetSessions").PerformClick);
      Assert.Equal("dave", Sessions.Single().UserName);
      Field<TextBox>("txtServer").Text = "nosuchserver";
      Answer(Field<Button>("btnGetSessions").PerformClick, Reply(DialogResult.OK));
      Assert.Contains("nosuchserver", Said.Single());
      Assert.Null(Grid.DataSource);
    }
  }
}

/*
 * Exercise the session grid: listing the sessions of localhost, of a typed server and of an
 * unknown one, and the grid's context menu commands for logoff, disconnect, messages, questions
 * and processes. Item opens the menu the way a right-click does on the chosen rows, so each
 * command acts on exactly those sessions. Refresh reloads the grid so the test can read the
 * outcome. Confirmations are answered through Answer, in the order the dialogs open.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cassia;
using Telerik.WinControls.UI;
using Xunit;

namespace RDAdminPro.Tests
{
  public class SessionTests : Ui
  {
    [Fact]
    public void StartShowsTheSessionsOfLocalhost()
    {
      // Even without default.xml, the start raises no dialog.
      File.Delete("default.xml");
      Start();
      Assert.Empty(Said);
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
      // The unknown server yields one dialog naming it and leaves the grid without a data source.
      Answer(Field<Button>("btnGetSessions").PerformClick, Reply(DialogResult.OK));
      Assert.Contains("nosuchserver", Said.Single());
      Assert.Null(Grid.DataSource);
    }

    /// <summary>Selects the rows and right-clicks the grid; returns the item of the menu it opens.</summary>
    ToolStripItem Item(string text, params int[] rows)
    {
      Grid.ClearSelection();
      foreach (int row in rows)
        ((DataGridView)Grid).Rows[row].Selected = true;
      RadContextMenu menu = null;
      // Captures the menu the grid builds while it opens.
      ContextMenuOpeningEventHandler opening = (s, e) => menu = e.ContextMenu;
      Grid.ContextMenuOpening += opening;
      // OnMouseUp is protected, so reflection raises the right-button release at point (5, 5) that
      // opens the menu.
      typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(Grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
      Grid.ContextMenuOpening -= opening;
      // Closes the menu once it has opened; its items stay readable. Single throws unless exactly
      // one item has the text.
      menu.Close();
      return menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
    }

    void Refresh()
    {
      Answer(Field<Button>("btnGetSessions").PerformClick);
    }

    [Fact]
    public void LogoffOneAndSeveralSessions()
    {
      Start();
      // Row 2 is carol, and No keeps her; Yes on row 1 logs bob off.
      Answer(Item("Logoff session", 2).PerformClick, Reply(DialogResult.No));
      Answer(Item("Logoff session", 1).PerformClick, Reply(DialogResult.Yes));
      Refresh();
      Assert.Equal(new[] { "alice", "carol" }, Sessions.Select(s => s.UserName));
      Answer(Item("Logoff session", 0, 1).PerformClick, Reply(DialogResult.Yes));
      Refresh();
      Assert.Empty(Sessions);
    }

    [Fact]
    public void DisconnectOneAndSeveralSessions()
    {
      Start();
      Answer(Item("Disconnect session", 0).PerformClick, Reply(DialogResult.Yes));
      Refresh();
      Assert.Equal(ConnectionState.Disconnected, Sessions[0].ConnectionState);
      Assert.Equal(ConnectionState.Active, Sessions[1].ConnectionState);
      Answer(Item("Disconnect session", 1, 2).PerformClick, Reply(DialogResult.Yes));
      Refresh();
      Assert.All(Sessions, s => Assert.Equal(ConnectionState.Disconnected, s.ConnectionState));
    }

    [Fact]
    public void SendMessageToSeveralSessions()
    {
      Start();
      Answer(Item("Send message", 0).PerformClick, Reply(DialogResult.Cancel));
      Answer(Item("Send message", 0, 1).PerformClick, Ok("txtMessage", "Backup at noon", "txtCaption", "Admin"));
      // Each of the two selected sessions gets its own window, titled with the caption and holding
      // the message as its only label.
      Assert.Equal(2, Application.OpenForms.Cast<Form>().Count(f => f.Text == "Admin" && f.Controls.OfType<Label>().Single().Text == "Backup at noon"));
    }

    [Fact]
    public void AskQuestionShowsTheAnswerWithTheUserName()
    {
      Start();
      // Disabled while more than one row is selected.
      Assert.False(Item("Ask question", 0, 1).Enabled);
      bool[] onWorker = new bool[2];
      Answer(() =>
      {
        Item("Ask question", 1).PerformClick();
        // Pumps messages for up to 20 seconds until three dialogs have been recorded, because the
        // answer arrives after the question window.
        DateTime end = DateTime.Now.AddSeconds(20);
        while (Said.Count < 3 && DateTime.Now < end)
          Application.DoEvents();
      }, f => { onWorker[0] = f.InvokeRequired; Field<NumericUpDown>("numTimeout", f).Value = 1; Ok("txtMessage", "Restart now?", "txtCaption", "Admin")(f); },
        Reply(DialogResult.Yes), f => { onWorker[1] = f.InvokeRequired; f.DialogResult = DialogResult.OK; });
      Assert.Equal(new[] { "Admin", "Yes" }, Said.Skip(1));
      // Both the question window and the final answer dialog were created on the UI thread.
      Assert.Equal(new[] { false, false }, onWorker);
    }

    [Fact]
    public void ShowSessionProcesses()
    {
      Start();
      Assert.False(Item("Show session processes", 0, 1).Enabled);
      string[] names = null;
      Answer(Item("Show session processes", 0).PerformClick, f =>
      {
        names = ((DataGridView)Field<RadGridView>("gridProcesses", f)).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ProcessName"].Value).ToArray();
        f.Close();
      });
      Assert.Equal(new[] { "explorer.exe", "winword.exe" }, names);
    }
  }
}

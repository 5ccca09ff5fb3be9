/*
 * Check the server tree: adding groups, servers and domains, editing and deleting nodes, the
 * enabled state of the shared context menu for each kind of node, loading sessions from a node,
 * search filtering, and saving the tree across restarts. AddServer selects a parent, fills the add
 * dialog and returns the new last child. Several checks read the underlying WinForms TreeView,
 * which shows only the filtered nodes, while the RadTreeView's Nodes still hold the full tree.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace RDAdminPro.Tests
{
  public class TreeTests : Ui
  {
    RadTreeNode Root { get { return Tree.Nodes[0]; } }

    RadTreeNode AddServer(RadTreeNode parent, string name, string host)
    {
      Tree.SelectedNode = parent;
      Click("itmAdd", Ok("txtDisplayName", name, "txtHost", host));
      // New servers are appended as the parent's last child.
      return parent.Nodes.Last();
    }

    [Fact]
    public void NewGroupNewServerEditAndDelete()
    {
      Start();
      Tree.SelectedNode = Root;
      Click("itmAddGroup", Ok("txtInput", "Office"));
      RadTreeNode group = Root.Nodes.Last();
      RadTreeNode server = AddServer(group, "First", "ts01");
      // Both the tooltip and the tag hold the host.
      Assert.Equal(new object[] { "First", "ts01", "ts01", "Screen1_16.png" }, new[] { server.Text, server.ToolTipText, server.Tag, server.ImageKey });

      Tree.SelectedNode = server;
      Click("itmEdit", Ok("txtDisplayName", "Second", "txtHost", "ts02"));
      Assert.Equal(new object[] { "Second", "ts02", "ts02" }, new[] { server.Text, server.ToolTipText, server.Tag });
      Tree.SelectedNode = group;
      // Groups are renamed through a single input field rather than the server dialog.
      Click("itmEdit", Ok("txtInput", "Branch"));
      Assert.Equal("Branch", group.Text);

      Tree.SelectedNode = server;
      Click("itmDel", Reply(DialogResult.No));
      Click("itmDel", Reply(DialogResult.Yes));
      Assert.Empty(group.Nodes);
    }

    [Fact]
    public void CancelledDialogsChangeNothing()
    {
      Start();
      RadTreeNode localhost = Root.Nodes[0];
      Tree.SelectedNode = Root;
      Click("itmAddGroup", Reply(DialogResult.Cancel));
      Click("itmAdd", Reply(DialogResult.Cancel));
      Tree.SelectedNode = localhost;
      Click("itmEdit", Reply(DialogResult.Cancel));
      // Root still holds only the original localhost node.
      Assert.Same(localhost, Root.Nodes.Single());
      Assert.Equal("localhost", localhost.Text);
    }

    [Fact]
    public void MenuItemsFollowTheNodeType()
    {
      Start();
      RadContextMenu menu = Open(Root);
      // Eleven items in all; Open returns the same menu object each time, so this menu is read
      // again below for the domain and server nodes.
      Assert.Equal(new[] { false, true, true, false, true, false, false, true, false, false, false }, menu.Items.Cast<ToolStripItem>().Select(i => i.Enabled));
      Tree.SelectedNode = Root;
      // The OK answers the report shown after the domain is scanned.
      Click("itmAddDomain", Ok("txtInput", "contoso"), Reply(DialogResult.OK));
      Open(Root.Nodes.Last());
      Assert.Equal(new[] { false, true, true, true, false, false, false, false, true, false, false }, menu.Items.Cast<ToolStripItem>().Select(i => i.Enabled));
      Open(Root.Nodes[0]);
      Assert.Equal(new[] { true, false, false, true, true, true, true, false, false, true, true }, menu.Items.Cast<ToolStripItem>().Select(i => i.Enabled));
    }

    [Fact]
    public void GetSessionsFromTheMenuAndByDoubleClick()
    {
      Start();
      Tree.SelectedNode = AddServer(Root, "Terminal", "ts01");
      Click("miConnectSessions");
      Assert.Equal("dave", Sessions.Single().UserName);
      Tree.SelectedNode = Root.Nodes[0];
      // The TreeView node shown for the selection, which the double-click handler receives.
      TreeNode shown = ((TreeView)Tree).SelectedNode;
      typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(Tree, new object[] { new TreeNodeMouseClickEventArgs(shown, MouseButtons.Left, 2, 0, 0) });
      Assert.Equal("localhost", Field<TextBox>("txtServer").Text);
      Assert.Equal(3, Sessions.Count);
    }

    [Fact]
    public void AddDomainListsItsServersAndRefreshMergesSorted()
    {
      Start();
      Tree.SelectedNode = Root;
      Click("itmAddDomain", Ok("txtInput", "nowhere"), Reply(DialogResult.OK));
      Assert.Equal("No servers found.", Said.Last());
      Click("itmAddDomain", Ok("txtInput", "contoso"), Reply(DialogResult.OK));
      Assert.Equal("Found 3 new server.", Said.Last());
      RadTreeNode domain = Root.Nodes.Last();
      Assert.Equal(new[] { "ts01", "ts02", "ts03" }, domain.Nodes.Select(n => n.ToolTipText));

      // Removes ts02, then moves ts03 to the front, leaving ts03 and ts01.
      domain.Nodes[1].Remove();
      RadTreeNode last = domain.Nodes[1];
      last.Remove();
      domain.Nodes.Insert(0, last);
      Tree.SelectedNode = domain;
      Click("itmDomainrefresh", Reply(DialogResult.OK));
      // Only ts02 is new, and the refresh puts the children back in sorted order.
      Assert.Equal("Found 1 new server.", Said.Last());
      Assert.Equal(new[] { "ts01", "ts02", "ts03" }, domain.Nodes.Select(n => n.Text));

      domain.Text = "gone";
      // A domain that no longer resolves raises a prompt, and Yes removes it from the tree.
      Click("itmDomainrefresh", Reply(DialogResult.Yes));
      Assert.DoesNotContain(domain, Root.Nodes);
    }

    [Fact]
    public void SearchFiltersTheShownNodes()
    {
      Start();
      AddServer(Root, "Terminal", "ts01");
      Field<TextBox>("txtNodeSearch").Text = "TERM";
      TreeNode shown = ((TreeView)Tree).Nodes[0];
      // Matching ignores case and hides localhost from the view only.
      Assert.Equal(new[] { "Terminal" }, shown.Nodes.Cast<TreeNode>().Select(n => n.Text));
      Assert.Equal(2, Root.Nodes.Count);
      Field<TextBox>("txtNodeSearch").Text = "";
      Assert.Equal(2, ((TreeView)Tree).Nodes[0].Nodes.Count);
    }

    [Fact]
    public void TheTreeComesBackAfterARestart()
    {
      Start();
      AddServer(Root, "Terminal", "ts01");
      // The filter is left active at close, to show that the saved tree is still complete.
      Field<TextBox>("txtNodeSearch").Text = "local";
      Main.Close();
      Assert.True(File.Exists("server.xml"));
      Start();
      RadTreeNode server = Root.Nodes.Last();
      Assert.Equal(new[] { "localhost", "Terminal" }, Root.Nodes.Select(n => n.Text));
      Assert.Equal("ts01", server.ToolTipText);
      // Loaded server nodes get the window's tree context menu.
      Assert.Same(Field<RadContextMenu>("treeviewContextMenu"), server.ContextMenu);
    }
  }
}

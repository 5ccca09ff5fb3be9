/*
 * Main window of a Remote Desktop Services admin tool, built on the Cassia terminal-services
 * library and Telerik WinForms controls. The left tree holds groups, domains and servers, is read
 * from server.xml at startup and written back on close, and a node's kind is known only from its
 * ImageKey, which drives both menu enabling and editing. The shared _Server is the connection
 * whose sessions fill the grid: every handler that switches servers closes it, opens a new one
 * from a host string and then calls SetSessions to rebind the grid. Grid actions find sessions by
 * using a selected row's Index as a position in the bound session list. The constructor also runs
 * the auto-updater, and closing saves the grid layout that SetSessions reloads.
 */
using System;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using Cassia;
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Management;
using System.Threading.Tasks;
using KnightsWarriorAutoupdater;

namespace RDAdminPro
{
  public partial class frmMain : RadForm
  {
    #region ** constants ** //
    /// <summary>
    /// ImageKey of group nodes and of the root "Server" node. It is a const so it can serve as a
    /// case label in itmEdit_Click and treeServer_ContextMenuOpeningNeeded.
    /// </summary>
    private const string IMG_GLOBE = "Globe_16.png";
    /// <summary>
    /// ImageKey of server nodes. Server nodes keep their host name in both ToolTipText and Tag, and
    /// the handlers read ToolTipText.
    /// </summary>
    private const string IMG_SERVER = "Screen1_16.png";
    /// <summary>
    /// ImageKey of domain nodes made by itmAddDomain_Click. itmDomainrefresh_Click uses such a
    /// node's Text as the domain name.
    /// </summary>
    private const string IMG_GROUP = "Group1_16.png";
    #endregion  

    #region ** fields ** //
    /// <summary>
    /// The open connection whose sessions are bound to the grid. It is replaced by Close,
    /// GetRemoteServer and Open in that order, so only one connection is open at a time.
    /// </summary>
    private ITerminalServer _Server;
    /// <summary>
    /// Creates the connection objects and enumerates a domain's servers for the domain handlers.
    /// </summary>
    private ITerminalServicesManager _Manager = new TerminalServicesManager();
    /// <summary>
    /// Filled once in the constructor. Membership decides whether itmInfo_Click asks for
    /// credentials.
    /// </summary>
    private IList<string> _host;
    /// <summary>
    /// Passed by ref to each frmUser login dialog so entered credentials can carry over between
    /// Server Information requests.
    /// </summary>
    private User user = new User();
    private System.Threading.Tasks.Task update;

    #endregion

    #region ** constructor **//
    /// <summary>
    /// Every step sits in one try block, so an exception, for example from the name lookups, skips
    /// all later steps, including the menu wiring, the tree load and the update check, and shows
    /// only its message.
    /// </summary>
    public frmMain()
    {
      try
      {
        InitializeComponent();
        // Names by which the local machine is recognised: the two loopback forms, the host name
        // and the first resolved address, all in lower case. itmInfo_Click compares the selected
        // host, lowered, against this list.
        this._host = new List<String>();
        _host.Add("localhost");
        _host.Add("127.0.0.1");
        string localhostname = Dns.GetHostName();
        _host.Add(localhostname.ToLower());
        // Only the first resolved address is added. A host reached by any other of its addresses
        // is treated as remote.
        IPHostEntry ipentry = Dns.GetHostByName(localhostname);
        _host.Add(ipentry.AddressList[0].ToString());

        // The context-menu items are wired here in code. The designer wires only the toolbar,
        // grid, tree and main menu events.
        this.miConnectSessions.Click += new EventHandler(miConnectSessions_Click);
        this.itmAddGroup.Click += new EventHandler(itmAddGroup_Click);
        this.itmAdd.Click += new EventHandler(itmAdd_Click);
        this.itmDel.Click += new EventHandler(itmDel_Click);
        this.itmEdit.Click += new EventHandler(itmEdit_Click);
        this.itmShutdown.Click += new EventHandler(itmShutdown_Click);
        this.itmProcesses.Click += new EventHandler(itmProcesses_Click);
        this.itmAddDomain.Click += new EventHandler(itmAddDomain_Click);
        this.itmDomainrefresh.Click += new EventHandler(itmDomainrefresh_Click);
        this.itmRemote.Click += new EventHandler(itmRemote_Click);
        this.itmInfo.Click += new EventHandler(itmInfo_Click);

        this.WindowState = FormWindowState.Maximized;

        //Load servers from xml
        if (System.IO.File.Exists("server.xml"))
        {
          // The file is relative to the working directory. Loaded nodes then pass through
          // RestoreTree so they get the shared context menu back.
          treeServer.LoadXML("server.xml", new Type[0]);
          if (treeServer.Nodes.Count > 0)
          {
            // Only the first root is restored, matching the single "Server" root the designer
            // creates.
            RestoreTree(treeServer.Nodes[0]);    
          }           
        }
        // At startup this connects to the host in txtServer, which the designer sets to
        // "localhost", not to a node of the loaded tree.
        _Server = _Manager.GetRemoteServer(txtServer.Text);
        _Server.Open();
        SetSessions();

        //First check for component update
        bool rollback = false;
        // Any exception from Update sets rollback, and the finally block then calls RollBack. The
        // specific catch clauses must come before catch (Exception), and they differ only in the
        // message shown.
        IAutoUpdater updater = new KnightsWarriorAutoupdater.AutoUpdater();

        try
        {
          // Creating an empty file named "noupdate" in the working directory skips the update
          // check.
          if (!System.IO.File.Exists("noupdate"))
          {
            updater.Update();
          }
        }
        catch (WebException)
        {
          System.Windows.Forms.MessageBox.Show("Can not find the specified resource");
          rollback = true;
        }
        catch (System.Xml.XmlException)
        {
          rollback = true;
          System.Windows.Forms.MessageBox.Show("Download the upgrade file error");
        }
        catch (NotSupportedException)
        {
          rollback = true;
          System.Windows.Forms.MessageBox.Show("Upgrade address configuration error");
        }
        catch (ArgumentException)
        {
          rollback = true;
          System.Windows.Forms.MessageBox.Show("Download the upgrade file error");
        }
        catch (Exception)
        {
          rollback = true;
          System.Windows.Forms.MessageBox.Show("An error occurred during the upgrade process");
        }
        finally
        {
          if (rollback)
          {
            try
            {
              // A failing rollback is ignored so the constructor can finish.
              updater.RollBack();
            }
            catch (Exception)
            {
            }
          }
        }
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }

    #endregion

    #region ** methods **
    /// <summary>
    /// Recursive, depth first. LoadXML gives nodes without the shared menu, so the menu is
    /// reattached here, and each non-null Tag is copied into ToolTipText because the server
    /// handlers read the host from ToolTipText. The try sits inside every call, so a failure in one
    /// subtree shows a message while its siblings are still processed.
    /// </summary>
    public void RestoreTree(RadTreeNode node)
    {
      try
      {
        RadTreeNodeCollection nodes = node.Nodes;
        // Set on every node, not only servers, because the opening handler then enables items by
        // node kind.
        node.ContextMenu = treeviewContextMenu;
        if (node.Tag != null)
        {
          node.ToolTipText = node.Tag.ToString();
        }
        foreach (RadTreeNode tn in nodes)
        {
          RestoreTree(tn);
        }
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }               
    }

    /// <summary>
    /// Binds the sessions of _Server to the grid, sizes the columns to fit, and then applies any
    /// saved layout. Callers must open _Server first.
    /// </summary>
    public void SetSessions()
    {
      try
      {
        // The list is bound as it is. GetSelectedSession and the logoff, disconnect and message
        // handlers cast DataSource back to IList<ITerminalServicesSession> and index it by row.
        this.radGridView1.DataSource = _Server.GetSessions();
        foreach (var c in this.radGridView1.Columns)
          c.BestFit();
        string filename = "default.xml";
        // The saved layout is loaded after binding so its column settings override the BestFit
        // widths. Until the first close has saved one, the BestFit widths stay. If the file is
        // unreadable, the catch clears the grid.
        if (System.IO.File.Exists(filename))
          radGridView1.LoadLayout(filename);   
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "", MessageBoxButtons.OK, RadMessageIcon.Error);         
        // On failure the grid is left empty rather than showing sessions of an earlier server.
        this.radGridView1.DataSource = null;
      }
    }
    #endregion

    #region " events "

    #region ** toolbar **
    /// <summary>
    /// Reconnects to whatever host is typed in txtServer. The splash is hidden on both the success
    /// and the error path.
    /// </summary>
    void btnGetSessions_Click(object sender, EventArgs e)
    {
      try
      {
        ShowSplashLoader();
        // The old connection is closed before the replacement is opened. If GetRemoteServer or
        // Open then throws, _Server still refers to the closed one.
        _Server.Close();
        _Server = _Manager.GetRemoteServer(txtServer.Text);
        _Server.Open();
        SetSessions();
        HideSplashLoader();
      }
      catch (Exception ex)
      {
        HideSplashLoader();
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }

    /// <summary>
    /// Saves the grid layout to default.xml for the next SetSessions, clears the search filter on
    /// the tree, and writes the tree to server.xml for the next startup.
    /// </summary>
    void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      try
      {
        string filename = "default.xml";
        radGridView1.SaveLayout(filename);
        // clear filtering
        this.txtServer.Text = "";
        // The tree filter is set by txtNodeSearch_TextChanged, and this clears it before SaveXML.
        treeServer.Filter = "";
        // save server list 
        treeServer.SaveXML("server.xml", new Type[0]);
        //unregister eventhandler
        this.miConnectSessions.Click -= new EventHandler(miConnectSessions_Click);
        // Eight of the eleven menu handlers are detached here. itmDomainrefresh, itmRemote and
        // itmInfo keep theirs.
        this.itmAddGroup.Click -= new EventHandler(itmAddGroup_Click);
        this.itmAdd.Click -= new EventHandler(itmAdd_Click);
        this.itmDel.Click -= new EventHandler(itmDel_Click);
        this.itmEdit.Click -= new EventHandler(itmEdit_Click);
        this.itmShutdown.Click -= new EventHandler(itmShutdown_Click);
        this.itmProcesses.Click -= new EventHandler(itmProcesses_Click);
        this.itmAddDomain.Click -= new EventHandler(itmAddDomain_Click);
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }
    #endregion

    #region ** context menu events **

    /// <summary>
    /// Same reconnect as the toolbar button, but the host comes from the selected tree node, and
    /// txtServer is updated to show it.
    /// </summary>
    void miConnectSessions_Click(object sender, EventArgs e)
    {
      try
      {
        ShowSplashLoader();
        _Server.Close();
        // The host is read from ToolTipText, which itmAdd_Click, itmEdit_Click and RestoreTree
        // keep equal to the host.
        txtServer.Text = treeServer.SelectedNode.ToolTipText;
        _Server = _Manager.GetRemoteServer(txtServer.Text);
        _Server.Open();
        SetSessions();
        HideSplashLoader();
      }
      catch (Exception ex)
      {
        HideSplashLoader();
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }

    /// <summary>
    /// Adds a child group under the selected node. A blank or cancelled name adds nothing.
    /// </summary>
    void itmAddGroup_Click(object sender, EventArgs e)
    {
      try
      {
        string groupname = RadInputBox.Show("Please enter the name of the group!", "Create new group", "");    
        if (!string.IsNullOrWhiteSpace(groupname))
        {
          // Groups get IMG_GLOBE and no Tag or tooltip. The ImageKey alone marks the node as a
          // group for the menu logic.
          RadTreeNode newgroup = new RadTreeNode();
          newgroup.Text = groupname;
          newgroup.ImageKey = IMG_GLOBE;
          newgroup.ContextMenu = this.treeviewContextMenu;
          // The selected node is the one the context menu was opened on. The menu enabling allows
          // this only on group and domain nodes.
          treeServer.SelectedNode.Nodes.Add(newgroup);
          treeServer.SelectedNode.ExpandAll();
        }
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }

    /// <summary>
    /// Opens the update dialog modally from the main menu.
    /// </summary>
    void miUpdate_Click(object sender, EventArgs e)
    {

      frmUpdate updateForm = new frmUpdate();
      updateForm.ShowDialog();      
    }

    /// <summary>
    /// Shows frmServer modally, and once it closes reads Host and DisplayName from it. A server
    /// node is added only when both are non-blank, so cancelling with empty fields adds nothing.
    /// </summary>
    void itmAdd_Click(object sender, EventArgs e)
    {
      try
      {
        frmServer edit = new frmServer();
        edit.ShowDialog();
        string host = edit.Host;
        string DisplayName = edit.DisplayName;
        edit.Close();
        if (!string.IsNullOrWhiteSpace(DisplayName) && !string.IsNullOrWhiteSpace(host))
        {
          RadTreeNode newserver = new RadTreeNode();
          newserver.Text = DisplayName;
          newserver.ToolTipText = host;
          newserver.ImageKey = IMG_SERVER;
          // Tag holds the host as well as ToolTipText, so that RestoreTree can rebuild the tooltip
          // after a reload from server.xml.
          newserver.Tag = host;
          newserver.ContextMenu = this.treeviewContextMenu;
          treeServer.SelectedNode.Nodes.Add(newserver);
          treeServer.SelectedNode.ExpandAll();
        }
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }

    /// <summary>
    /// Removal takes the node and its whole subtree. The menu logic disables Delete on the root
    /// node.
    /// </summary>
    void itmDel_Click(object sender, EventArgs e)
    {
      try
      {
        DialogResult result;
        result = RadMessageBox.Show("Are you sure to delete this node?", "Delete node", MessageBoxButtons.YesNo, RadMessageIcon.Question);
        if (result == DialogResult.Yes)
          treeServer.SelectedNode.Remove();
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);  
      }
    }

    /// <summary>
    /// Editing depends on the node kind. Server nodes reopen frmServer with their current values,
    /// groups get a rename prompt, and domain nodes (IMG_GROUP) fall through to default and are
    /// left unchanged.
    /// </summary>
    void itmEdit_Click(object sender, EventArgs e)
    {
      try
      {
        frmServer edit;
        switch (treeServer.SelectedNode.ImageKey)
        {
          case IMG_SERVER:
            edit = new frmServer("Edit your server properies", "Edit server");
            edit.DisplayName = treeServer.SelectedNode.Text;
            edit.Host = treeServer.SelectedNode.ToolTipText;
            edit.ShowDialog();
            string DisplayName = edit.DisplayName;
            string host = edit.Host;
            // Blank fields leave the node as it was, and Text, ToolTipText and Tag are changed
            // together so the host stays consistent.
            if (!string.IsNullOrWhiteSpace(DisplayName) && !string.IsNullOrWhiteSpace(host))
            {
              treeServer.SelectedNode.Text = DisplayName;
              treeServer.SelectedNode.ToolTipText = host;
              treeServer.SelectedNode.Tag = host;
            }
            break;

          case IMG_GLOBE:
            string group = RadInputBox.Show("Please enter the new name of the group!", "Edit group", "");
            if (!string.IsNullOrWhiteSpace(group))
            {
              treeServer.SelectedNode.Text = group;
              treeServer.SelectedNode.ExpandAll();
            }
            break;

          default:
            break;
        }
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }

    /// <summary>
    /// Shutdown takes two confirmations: the yes/no box, then the frmShutdown dialog, where a null
    /// GetShutDownType result means nothing is done.
    /// </summary>
    void itmShutdown_Click(object sender, EventArgs e)
    {
      DialogResult result;
      result = RadMessageBox.Show("Shutdown the server.\r\nAre you sure?", "shutdown", MessageBoxButtons.YesNo, RadMessageIcon.Question);
      if (result == DialogResult.Yes)
      {
        frmShutdown shut = new frmShutdown();
        shut.ShowDialog();
        try
        {          
          ShutdownType? type = shut.GetShutDownType();
          if (type.HasValue)
          {
            _Server.Close();
            // The shared connection is moved to the selected server to send the shutdown.
            // Afterwards _Server points there, while txtServer and the grid still show the earlier
            // server until the next reconnect.
            _Server = _Manager.GetRemoteServer(treeServer.SelectedNode.ToolTipText);
            _Server.Open();
            _Server.Shutdown(type.Value);
            shut.Close();
          } 
        }
        catch (Exception ex)
        {
          RadMessageBox.Show(ex.Message, "shutdown", MessageBoxButtons.OK, RadMessageIcon.Error);
          shut.Close();
        }
      }      
    }

    /// <summary>
    /// Opens the process list for the selected server's host. miProcesses_Click passes a session to
    /// frmProcesses instead.
    /// </summary>
    void itmProcesses_Click(object sender, EventArgs e)
    {
      try
      {
        frmProcesses pcs = new frmProcesses(treeServer.SelectedNode.ToolTipText);
        pcs.ShowDialog();
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);  
      }
    }

    /// <summary>
    /// Asks for a domain name, enumerates its terminal servers through _Manager, and adds a domain
    /// node holding one server node per result under the selected node.
    /// </summary>
    void itmAddDomain_Click(object sender, EventArgs e)
    {
      try
      {
        string domainname = RadInputBox.Show("Please enter the domain name!", "Add domain", "");
        if (!string.IsNullOrWhiteSpace(domainname))
        {
          RadTreeNode newgroup = new RadTreeNode();
          newgroup.Text = domainname;
          // Domain nodes use IMG_GROUP, which is what enables Refresh Domain on them and disables
          // Edit.
          newgroup.ImageKey = IMG_GROUP;
          newgroup.ContextMenu = this.treeviewContextMenu;
          ShowSplashLoader();
          // This call blocks the UI thread while the splash is shown. A null or empty result adds
          // no node at all.
          IList<ITerminalServer> servers = _Manager.GetServers(domainname);
          if (servers == null || servers.Count == 0)
          {
            HideSplashLoader();
            RadMessageBox.Show("No servers found.", "Add domain", MessageBoxButtons.OK, RadMessageIcon.Error);  
          }
          else
          {
            // The domain node is attached only after servers were found, so a failed lookup leaves
            // the tree unchanged.
            treeServer.SelectedNode.Nodes.Add(newgroup);
            foreach (ITerminalServer s in servers)
            {
              RadTreeNode subnode = new RadTreeNode();
              subnode.Text = s.ServerName;
              subnode.ToolTipText = s.ServerName;
              subnode.ImageKey = IMG_SERVER;
              subnode.Tag = s.ServerName;
              subnode.ContextMenu = this.treeviewContextMenu;
              newgroup.Nodes.Add(subnode);
            }
            newgroup.ExpandAll();
            HideSplashLoader();
            RadMessageBox.Show(string.Format("Found {0} new server.", servers.Count), "Add domain", MessageBoxButtons.OK, RadMessageIcon.Info);
          }
        }
      }
      catch (Exception ex)
      {
        HideSplashLoader();
        RadMessageBox.Show(ex.Message, "Add domain", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
      
    }

    /// <summary>
    /// Re-enumerates the domain named by the selected node's Text, adds servers not yet present,
    /// and sorts all children by Text. When nothing is found, the user can delete the domain node.
    /// </summary>
    void itmDomainrefresh_Click(object sender, EventArgs e)
    {
      try
      {
        ShowSplashLoader();
        IList<ITerminalServer> servers = _Manager.GetServers(treeServer.SelectedNode.Text);
        if (servers == null || servers.Count == 0)
        {
          HideSplashLoader();
          DialogResult result;
          result = RadMessageBox.Show("No servers found.\r\nDelete this domain?", "Refresh domain", MessageBoxButtons.YesNo, RadMessageIcon.Question);
          if (result == DialogResult.Yes)
          {
            treeServer.SelectedNode.Remove();
          }
        }
        else
        {
          List<RadTreeNode> newservers = new List<RadTreeNode>();
          bool newnode;
          foreach(ITerminalServer s in servers)
          {
            newnode = true;
            // A server counts as present when any existing child's ToolTipText equals its
            // ServerName exactly (case-sensitive), so renamed nodes are still matched by host.
            foreach(RadTreeNode n in treeServer.SelectedNode.Nodes)
            {
              if (n.ToolTipText == s.ServerName)
                newnode = false;
            }
            if (newnode)
            {
              RadTreeNode subnode = new RadTreeNode();
              subnode.Text = s.ServerName;
              subnode.ToolTipText = s.ServerName;
              subnode.ImageKey = IMG_SERVER;
              subnode.Tag = s.ServerName;
              subnode.ContextMenu = this.treeviewContextMenu;
              newservers.Add(subnode);
            }
          }
          // Example: children "b" and "d" with servers b and c found gives one new node, c, so
          // number is 1, and after sorting the children are b, c, d.
          int number = newservers.Count;
          treeServer.SelectedNode.Nodes.AddRange(newservers);
          // ToList materializes the sorted order before Clear. With the lazy OrderBy alone,
          // clearing first would leave nothing to add back.
          newservers = treeServer.SelectedNode.Nodes.OrderBy(s => s.Text).ToList();
          treeServer.SelectedNode.Nodes.Clear();
          treeServer.SelectedNode.Nodes.AddRange(newservers);
          treeServer.SelectedNode.ExpandAll();
          HideSplashLoader();
          RadMessageBox.Show(string.Format("Found {0} new server.", number), "Refresh domain", MessageBoxButtons.OK, RadMessageIcon.Info);
        }
      }
      catch (Exception ex)
      {
        HideSplashLoader();
        RadMessageBox.Show(ex.Message, "Refresh domain", MessageBoxButtons.OK, RadMessageIcon.Error);         
      }
    }


    /// <summary>
    /// Opens a non-modal remote desktop window for the selected server's host.
    /// </summary>
    void itmRemote_Click(object sender, EventArgs e)
    {
      frmRemote rdpForm = new frmRemote(treeServer.SelectedNode.ToolTipText);
      rdpForm.Show();
    }

    /// <summary>
    /// Collects system information for the selected server and shows it as name/value rows in
    /// frmServerInformation. Remote hosts need credentials from frmUser, and local ones are queried
    /// without them.
    /// </summary>
    void itmInfo_Click(object sender, EventArgs e)
    {
      frmUser login = new frmUser(ref user);

      String strUser = login.GetUserName();
      String strPass = login.GetPassword();

      // Local detection lowers the tooltip and looks it up in _host. Example: "LOCALHOST" becomes
      // "localhost" and matches, so no login is shown, while "SRV01" does not match and opens the
      // dialog.
      if (!_host.Contains(treeServer.SelectedNode.ToolTipText.ToLower()))
      {
        login.ShowDialog();
        strUser = login.GetUserName();
        strPass = login.GetPassword();
      }
      else
      {
        // These values only get past the non-blank check below. The local branch calls SI.Get with
        // the host alone and never passes them.
        strUser = "a";
        strPass = "a";
      }

      // A cancelled or blank login skips the query entirely.
      if (!string.IsNullOrWhiteSpace(strUser) && !string.IsNullOrWhiteSpace(strPass))
      {
        try
        {
          ShowSplashLoader();
          SystemInformation SI = new SystemInformation();
          List<SysInfoParam> sysparams = new List<SysInfoParam>();
          SystemInformation.Status query;
          // get the system information from server.
          if (!_host.Contains(treeServer.SelectedNode.ToolTipText.ToLower()))
          {
            query = SI.Get(treeServer.SelectedNode.ToolTipText, strUser, strPass);
          }
          else
          {
            query = SI.Get(treeServer.SelectedNode.ToolTipText);
          }

          // On a failed query the error box is followed by the information form with an empty
          // list, because the form is shown after either branch.
          if (query != SystemInformation.Status.Success)
          {
            RadMessageBox.Show("Error getting system information!", "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);  
          }
          else
          {
            sysparams.Add(new SysInfoParam("BIOS Version", SI.Bios));
            sysparams.Add(new SysInfoParam("OS Name", SI.OSName));
            sysparams.Add(new SysInfoParam("Version", SI.OSVersion.description));
            sysparams.Add(new SysInfoParam("OS Manufacturer", SI.OSManufacturer));
            sysparams.Add(new SysInfoParam("System Name", SI.ComputerName));
            sysparams.Add(new SysInfoParam("Time Zone", SI.Timezone.standardname));
            sysparams.Add(new SysInfoParam("Windows Directory", SI.WindowsDirectory));
            sysparams.Add(new SysInfoParam("Total Physical Memory", formatsize(SI.TotalPhysicalMemory)));
            sysparams.Add(new SysInfoParam("Available Physical Memory", formatsize(SI.FreePhysicalMemory)));
            sysparams.Add(new SysInfoParam("Total Virtual Memory", formatsize(SI.TotalVirtualMemory)));
            sysparams.Add(new SysInfoParam("Available Virtual Memory", formatsize(SI.FreeVirtualMemory)));
            sysparams.Add(new SysInfoParam("Page File Space", formatsize(SI.PageFileSize)));
            sysparams.Add(new SysInfoParam("System Manufacturer", SI.SystemManufacturer));
            sysparams.Add(new SysInfoParam("System Model", SI.SystemModel));
            sysparams.Add(new SysInfoParam("System Type", SI.SystemType));
            sysparams.Add(new SysInfoParam("Domain", SI.Domain));

            // One "Processor" row per processor. Each drive adds five rows, its name followed by
            // indented size, free space, type name and file system.
            for (uint i = 0; i < SI.NumberOfProcessors; i++)
            {
              sysparams.Add(new SysInfoParam("Processor", SI.Processors[i].name));
            }

            for (int i = 0; i < SI.LogicalDrives.Length; i++)
            {
              sysparams.Add(new SysInfoParam("Logical Drive", SI.LogicalDrives[i].name));
              sysparams.Add(new SysInfoParam("    -Size", formatsize(SI.LogicalDrives[i].size)));
              sysparams.Add(new SysInfoParam("    -Free Space", formatsize(SI.LogicalDrives[i].freespace)));
              sysparams.Add(new SysInfoParam("    -Type", Enum.GetName(typeof(SystemInformation.DriveTypes), SI.LogicalDrives[i].drivetype)));
              sysparams.Add(new SysInfoParam("    -File System", SI.LogicalDrives[i].filesystem));
            }
          }
          // Only WMI and access errors are caught below, and both hide the splash before
          // reporting.
          HideSplashLoader();
          frmServerInformation si = new frmServerInformation(sysparams);
          si.ShowDialog();

        }
        catch (ManagementException mpe)
        {
          HideSplashLoader();
          System.Windows.Forms.MessageBox.Show("An error occured while querying for WMI data: " + mpe.Message);
        }
        catch (UnauthorizedAccessException uae)
        {
          HideSplashLoader();
          System.Windows.Forms.MessageBox.Show("Connection error (user name or password might be incorrect): " + uae.Message);
        }
      }
    }

    /// <summary>
    /// Formats a count with en-US thousands separators and no decimals and appends " Kb" without
    /// converting the value. Example: 8388608 gives "8,388,608 Kb".
    /// </summary>
    string formatsize(ulong bytes)
    {

      // A new CultureInfo is not read-only, so its NumberFormat can be changed here without
      // touching the current culture.
      NumberFormatInfo f = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
      f.NumberDecimalDigits = 0;

      return bytes.ToString("N", f) + " Kb";
    }


    /// <summary>
    /// Grid menu handler that opens the process list for the first selected session. The grid menu
    /// disables it when more than one row is selected.
    /// </summary>
    void miProcesses_Click(object sender, EventArgs e)
    {
      try
      {
        frmProcesses pcs = new frmProcesses(GetSelectedSession());
        pcs.ShowDialog();
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);  
      }
    }

    void treeView1_NodeDoubleClicked(object sender, RadTreeViewEventArgs e)
    {
    }

    /// <summary>
    /// Enables the tree menu items by the selected node's kind. The indices follow the designer's
    /// item order: 0 Get Sessions, 1 New Group, 2 New Server, 3 Delete, 4 Edit, 5 Shutdown, 6 Show
    /// Processes, 7 Add Domain, 8 Refresh Domain, 9 Remote connect, 10 Server Information.
    /// </summary>
    void treeServer_ContextMenuOpeningNeeded(object sender, CancelEventArgs e)
    {
      
      // Delete and Edit are reset first because single cases turn them off, and without the reset
      // that state would carry into the next opening on another node kind.
      treeviewContextMenu.Items[3].Enabled = true;
      treeviewContextMenu.Items[4].Enabled = true;
      switch (treeServer.SelectedNode.ImageKey)
      {
        case IMG_GLOBE:
          treeviewContextMenu.Items[0].Enabled = false;
          treeviewContextMenu.Items[1].Enabled = true;
          treeviewContextMenu.Items[2].Enabled = true;
          treeviewContextMenu.Items[5].Enabled = false;
          treeviewContextMenu.Items[6].Enabled = false;
          treeviewContextMenu.Items[7].Enabled = true;
          treeviewContextMenu.Items[8].Enabled = false;
          treeviewContextMenu.Items[9].Enabled = false;
          treeviewContextMenu.Items[10].Enabled = false;
          
          // The top root cannot be deleted.
          if (treeServer.SelectedNode.Equals(treeServer.Nodes[0]))
            treeviewContextMenu.Items[3].Enabled = false;
          break;

        // Server nodes allow every server action plus Delete and Edit, but cannot hold children.
        case IMG_SERVER:
          treeviewContextMenu.Items[0].Enabled = true;
          treeviewContextMenu.Items[1].Enabled = false;
          treeviewContextMenu.Items[2].Enabled = false;
          treeviewContextMenu.Items[5].Enabled = true;
          treeviewContextMenu.Items[6].Enabled = true;
          treeviewContextMenu.Items[7].Enabled = false;
          treeviewContextMenu.Items[8].Enabled = false;
          treeviewContextMenu.Items[9].Enabled = true;
          treeviewContextMenu.Items[10].Enabled = true;
          break;

        // Domain nodes can take groups and servers and be refreshed or deleted, but not edited.
        case IMG_GROUP:
          treeviewContextMenu.Items[0].Enabled = false;
          treeviewContextMenu.Items[1].Enabled = true;
          treeviewContextMenu.Items[2].Enabled = true;
          treeviewContextMenu.Items[4].Enabled = false;
          treeviewContextMenu.Items[5].Enabled = false;
          treeviewContextMenu.Items[6].Enabled = false;
          treeviewContextMenu.Items[7].Enabled = false;
          treeviewContextMenu.Items[8].Enabled = true;
          treeviewContextMenu.Items[9].Enabled = false;
          treeviewContextMenu.Items[10].Enabled = false;
          break;

        // Nodes with any other ImageKey keep whatever items were enabled by the last opening,
        // apart from the reset of Delete and Edit.
        default:
          break;
      }
    }

    /// <summary>
    /// Double-clicking a server node reconnects to it like Get Sessions. The splash is shown for
    /// every node and hidden again at once for non-server nodes.
    /// </summary>
    void treeServer_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
    {
      try
      {
        ShowSplashLoader();
        if (treeServer.SelectedNode.ImageKey == IMG_SERVER)
        {
          _Server.Close();
          txtServer.Text = treeServer.SelectedNode.ToolTipText;
          _Server = _Manager.GetRemoteServer(txtServer.Text);
          _Server.Open();
          SetSessions();
          HideSplashLoader();
        }
        else
        {
          HideSplashLoader();        
        }
      }
      catch (Exception ex)
      {
        HideSplashLoader();
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);  
      }
    }

    #endregion

    #region ** sessions grid events **
    /// <summary>
    /// Adds session actions to the grid's context menu each time it opens. Logoff, disconnect and
    /// message handle several selected rows, while question and processes use GetSelectedSession
    /// and are disabled when more than one row is selected.
    /// </summary>
    void _Grid_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
    {
      e.ContextMenu.ImageList = imageList1;

      RadMenuItem itmLogoff = new RadMenuItem();
      itmLogoff.Text = "Logoff session";
      itmLogoff.Click += new EventHandler(itmLogoff_Click);
      itmLogoff.ImageKey = "Chat_Cancel_16.png";

      RadMenuItem itmDisconnect = new RadMenuItem();
      itmDisconnect.Text = "Disconnect session";
      itmDisconnect.Click += new EventHandler(itmDisconnect_Click);
      itmDisconnect.ImageKey = "Chat_Remove_16.png";

      RadMenuSeparatorItem itmSeparator1 = new RadMenuSeparatorItem();

      e.ContextMenu.Items.Add(itmSeparator1);
      e.ContextMenu.Items.Add(itmLogoff);
      e.ContextMenu.Items.Add(itmDisconnect);

      RadMenuItem itmMessage = new RadMenuItem();
      itmMessage.Text = "Send message";
      itmMessage.Click += new EventHandler(itmMessage_Click);
      itmMessage.ImageIndex = 31;
      e.ContextMenu.Items.Add(itmMessage);

      RadMenuItem itmQuestion = new RadMenuItem();
      itmQuestion.Text = "Ask question";
      itmQuestion.Click += new EventHandler(itmQuestion_Click);
      itmQuestion.ImageIndex = 32;
      e.ContextMenu.Items.Add(itmQuestion);

      RadMenuSeparatorItem itmSeparator2 = new RadMenuSeparatorItem();
      e.ContextMenu.Items.Add(itmSeparator2);

      RadMenuItem itmProcesses = new RadMenuItem();
      itmProcesses.Text = "Show session processes";
      itmProcesses.Click += new EventHandler(miProcesses_Click);
      itmProcesses.ImageIndex = 21;
      e.ContextMenu.Items.Add(itmProcesses);

      // Only the row count is checked. With no row selected the items stay enabled, and the
      // handlers' catch reports the failed index.
      if (this.radGridView1.SelectedRows.Count > 1)
      {
        itmProcesses.Enabled = false;
      }
      else
      {
        itmProcesses.Enabled = true;
      }
      itmQuestion.Enabled = itmProcesses.Enabled;
    }

    /// <summary>
    /// Maps the first selected row to its session by using the row's Index as a position in the
    /// bound list. It returns null after showing the error when the cast or the index fails, for
    /// example when DataSource was set to null.
    /// </summary>
    ITerminalServicesSession GetSelectedSession()
    {
      try
      {
        IList<ITerminalServicesSession> sessions = this.radGridView1.DataSource as IList<ITerminalServicesSession>;
        //get the currently selected session.
        return sessions[this.radGridView1.SelectedRows[0].Index];
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
        return null;
      }
    }

    /// <summary>
    /// Logs off every selected session, or only the first selected one, after confirmation. The
    /// grid is not reloaded afterwards, so it shows the old state until the next reconnect.
    /// </summary>
    void itmLogoff_Click(object sender, EventArgs e)
    {
      try
      {
        // The multi-row branch indexes the bound list with each selected row's Index, the same
        // mapping GetSelectedSession uses.
        if (this.radGridView1.SelectedRows.Count > 1)
        {
          DialogResult result;
          result = RadMessageBox.Show("Are you sure that you want to close this sessions?", "Close sessions", MessageBoxButtons.YesNo, RadMessageIcon.Question);
          if (result == DialogResult.Yes)
          {
            IList<ITerminalServicesSession> sessions = this.radGridView1.DataSource as IList<ITerminalServicesSession>;
            foreach (GridViewRowInfo row in this.radGridView1.SelectedRows)
            {
              ITerminalServicesSession currentSession = sessions[row.Index];
              currentSession.Logoff();
            }
          }
        }
        else
        {
          DialogResult result;
          result = RadMessageBox.Show("Are you sure that you want to close this session?", "Close session", MessageBoxButtons.YesNo, RadMessageIcon.Question);
          if (result == DialogResult.Yes)
          {
            IList<ITerminalServicesSession> sessions = this.radGridView1.DataSource as IList<ITerminalServicesSession>;
            //get the currently selected session.
            ITerminalServicesSession currentSession = sessions[this.radGridView1.SelectedRows[0].Index];
            currentSession.Logoff();
          }
        }
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);  
      }
    }

    /// <summary>
    /// Same flow as itmLogoff_Click, but each chosen session is disconnected instead of logged off.
    /// </summary>
    void itmDisconnect_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.radGridView1.SelectedRows.Count > 1)
        {
          DialogResult result;
          result = RadMessageBox.Show("Are you sure that you want to disconnect this sessions?", "Disconnect sessions", MessageBoxButtons.YesNo, RadMessageIcon.Question);
          if (result == DialogResult.Yes)
          {
            IList<ITerminalServicesSession> sessions = this.radGridView1.DataSource as IList<ITerminalServicesSession>;
            foreach (GridViewRowInfo row in this.radGridView1.SelectedRows)
            {
              ITerminalServicesSession currentSession = sessions[row.Index];
              currentSession.Disconnect();
            }
          }
        }
        else
        {
          DialogResult result;
          result = RadMessageBox.Show("Are you sure that you want to disconnect this session?", "Disconnect session", MessageBoxButtons.YesNo, RadMessageIcon.Question);
          if (result == DialogResult.Yes)
          {
            IList<ITerminalServicesSession> sessions = this.radGridView1.DataSource as IList<ITerminalServicesSession>;
            //get the currently selected session.
            ITerminalServicesSession currentSession = sessions[this.radGridView1.SelectedRows[0].Index];
            currentSession.Disconnect();
          }
        }
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);  
      }
    }

    /// <summary>
    /// Sends one message to every selected session without waiting for replies. The dialog is
    /// created with false, so it does not collect question settings.
    /// </summary>
    void itmMessage_Click(object sender, EventArgs e)
    {
      try
      {
        frmMessage msg = new frmMessage(false);
        msg.ShowDialog();
        string message = msg.MessageText;

        if (!string.IsNullOrWhiteSpace(message))
        {
          if (this.radGridView1.SelectedRows.Count > 1)
          {
            IList<ITerminalServicesSession> sessions = this.radGridView1.DataSource as IList<ITerminalServicesSession>;
            foreach (GridViewRowInfo row in this.radGridView1.SelectedRows)
            {
              ITerminalServicesSession currentSession = sessions[row.Index];
              currentSession.MessageBox(message, msg.MessageCaption, msg.MessageIcon);
            }
          }
          else
          {
            ITerminalServicesSession currentSession = GetSelectedSession();
            currentSession.MessageBox(message, msg.MessageCaption, msg.MessageIcon);
          }
        }
        msg.Close();
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);  
      }
    }

    void itmQuestion_Click(object sender, EventArgs e)
    {
      // The call waits for the user's answer until the timeout. AskQuestion runs that wait on a
      // worker task and keeps the dialogs and the grid on the UI thread.
      AskQuestion();
    }

    /// <summary>
    /// async void so the UI thread stays free while MessageBox waits for a reply. The await resumes
    /// on the UI thread, so the result box and msg.Close run there. The try block is needed here,
    /// because an exception rethrown at the await would otherwise escape an async void method.
    /// </summary>
    async void AskQuestion()
    {
      try
      {
        frmMessage msg = new frmMessage(true);
        msg.ShowDialog();
        string message = msg.MessageText;

        if (!string.IsNullOrWhiteSpace(message))
        {
          ITerminalServicesSession currentSession = GetSelectedSession();
          // The last argument makes the call wait for a reply. The timeout comes from the dialog
          // in seconds. The result is shown with the responding user's name. The dialog's values are
          // read here, on the UI thread, before the wait.
          string caption = msg.MessageCaption;
          RemoteMessageBoxButtons buttons = msg.GetMessageBoxButton();
          RemoteMessageBoxIcon icon = msg.MessageIcon;
          TimeSpan timeout = TimeSpan.FromSeconds(msg.GetTimeout());
          // Only the session lookup and the reply wait run on the worker task. currentSession is
          // captured, so a later change of grid selection does not affect this call.
          RemoteMessageBoxResult response = await Task.Factory.StartNew(() => currentSession.MessageBox(message, caption, buttons, icon,
            RemoteMessageBoxDefaultButton.Button1, RemoteMessageBoxOptions.RightAlign, timeout, true));
          MessageBox.Show(response.ToString(), "Response from: " + currentSession.UserName);
        }
        msg.Close();
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message, "RD Admin Pro", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }
    
    #endregion

    /// <summary>
    /// Filters the server tree live as the search text changes. The close handler clears the
    /// filter.
    /// </summary>
    void txtNodeSearch_TextChanged(object sender, EventArgs e)
    {
      treeServer.Filter = txtNodeSearch.Text;
    }

    /// <summary>
    /// Main-menu Info item, which opens the About window non-modally.
    /// </summary>
    void itmAbout_Click(object sender, EventArgs e)
    {
      frmAbout about = new frmAbout();
      about.Show();
    }
    
    /// <summary>
    /// The toolbar's remote desktop button uses the host typed in txtServer, not the selected tree
    /// node, and ignores blank input.
    /// </summary>
    void itmConnect_Click(object sender, EventArgs e)
    {
      if (!string.IsNullOrWhiteSpace(txtServer.Text))
      {
        frmRemote rdpForm = new frmRemote(txtServer.Text);
        rdpForm.Show();
      }
    }

    /// <summary>
    /// Shows the shared splash form. Handlers that call this call HideSplashLoader on both the
    /// success and the error path.
    /// </summary>
    private void ShowSplashLoader()
    {
      ShowSplash();
    }

    private void ShowSplash()
    {
      frmSplash.ShowSplashScreen();
    }

    /// <summary>
    /// Closes the splash opened by ShowSplashLoader through frmSplash's static method.
    /// </summary>
    private void HideSplashLoader()
    {
      frmSplash.CloseForm();
    }
    #endregion
  }
}

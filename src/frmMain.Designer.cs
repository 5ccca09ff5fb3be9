namespace RDAdminPro
{
  partial class frmMain
  {
    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadGridView radGridView1;
    private Telerik.WinControls.UI.RadTextBox txtServer;
    private Telerik.WinControls.UI.RadLabel radLabel1;
    private Telerik.WinControls.UI.RadButton btnGetSessions;
    private System.Windows.Forms.ImageList imageList1;
    private Telerik.WinControls.UI.RadContextMenu treeviewContextMenu;
    private Telerik.WinControls.UI.RadTreeView treeServer;
    private Telerik.WinControls.UI.RadMenuItem miConnectSessions;
    private Telerik.WinControls.UI.RadMenuItem itmAddGroup;
    private Telerik.WinControls.UI.RadMenuItem itmAdd;
    private System.Windows.Forms.PictureBox pictureBox1;
    private Telerik.WinControls.UI.RadMenuItem itmDel;
    private Telerik.WinControls.UI.RadMenuItem itmEdit;
    private Telerik.WinControls.UI.RadMenuItem itmShutdown;
    private Telerik.WinControls.UI.RadMenuItem itmProcesses;
    private Telerik.WinControls.UI.RadMenuItem itmAddDomain;
    private Telerik.WinControls.UI.RadTextBox txtNodeSearch;
    private System.Windows.Forms.PictureBox pictureBox2;
    private Telerik.WinControls.UI.RadMenuItem itmDomainrefresh;
    private Telerik.WinControls.UI.RadMenuItem itmRemote;
    private Telerik.WinControls.UI.RadMenu radMenu1;
    private Telerik.WinControls.UI.RadMenuItem miInfo;
    private Telerik.WinControls.UI.RadButton btnConnect;
    private Telerik.WinControls.UI.RadMenuItem itmInfo;
    private Telerik.WinControls.UI.RadMenuItem miUpdate;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      Telerik.WinControls.UI.RadTreeNode radTreeNode3 = new Telerik.WinControls.UI.RadTreeNode();
      Telerik.WinControls.UI.RadTreeNode radTreeNode4 = new Telerik.WinControls.UI.RadTreeNode();
      this.treeviewContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.miConnectSessions = new Telerik.WinControls.UI.RadMenuItem();
      this.itmAddGroup = new Telerik.WinControls.UI.RadMenuItem();
      this.itmAdd = new Telerik.WinControls.UI.RadMenuItem();
      this.itmDel = new Telerik.WinControls.UI.RadMenuItem();
      this.itmEdit = new Telerik.WinControls.UI.RadMenuItem();
      this.itmShutdown = new Telerik.WinControls.UI.RadMenuItem();
      this.itmProcesses = new Telerik.WinControls.UI.RadMenuItem();
      this.itmAddDomain = new Telerik.WinControls.UI.RadMenuItem();
      this.itmDomainrefresh = new Telerik.WinControls.UI.RadMenuItem();
      this.itmRemote = new Telerik.WinControls.UI.RadMenuItem();
      this.itmInfo = new Telerik.WinControls.UI.RadMenuItem();
      this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
      this.txtServer = new Telerik.WinControls.UI.RadTextBox();
      this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
      this.btnGetSessions = new Telerik.WinControls.UI.RadButton();
      this.treeServer = new Telerik.WinControls.UI.RadTreeView();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.txtNodeSearch = new Telerik.WinControls.UI.RadTextBox();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
      this.miInfo = new Telerik.WinControls.UI.RadMenuItem();
      this.btnConnect = new Telerik.WinControls.UI.RadButton();
      this.miUpdate = new Telerik.WinControls.UI.RadMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnGetSessions)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.treeServer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNodeSearch)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnConnect)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // treeviewContextMenu
      // 
      this.treeviewContextMenu.ImageList = this.imageList1;
      this.treeviewContextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.miConnectSessions,
            this.itmAddGroup,
            this.itmAdd,
            this.itmDel,
            this.itmEdit,
            this.itmShutdown,
            this.itmProcesses,
            this.itmAddDomain,
            this.itmDomainrefresh,
            this.itmRemote,
            this.itmInfo});
      this.treeviewContextMenu.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.treeServer_ContextMenuOpeningNeeded);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "fork_14x16.png");
      this.imageList1.Images.SetKeyName(1, "folder_fill_16x16.png");
      this.imageList1.Images.SetKeyName(2, "move_alt2_16x16.png");
      this.imageList1.Images.SetKeyName(3, "Globe_16.png");
      this.imageList1.Images.SetKeyName(4, "Globe_Add_16.png");
      this.imageList1.Images.SetKeyName(5, "Globe_Cancel_16.png");
      this.imageList1.Images.SetKeyName(6, "Globe_Config_16.png");
      this.imageList1.Images.SetKeyName(7, "Globe_Info_16.png");
      this.imageList1.Images.SetKeyName(8, "Group1_Add_16.png");
      this.imageList1.Images.SetKeyName(9, "Action Add_16.png");
      this.imageList1.Images.SetKeyName(10, "Action Remove_16.png");
      this.imageList1.Images.SetKeyName(11, "Global Config_16.png");
      this.imageList1.Images.SetKeyName(12, "Screen1_16.png");
      this.imageList1.Images.SetKeyName(13, "Gear3_16.png");
      this.imageList1.Images.SetKeyName(14, "Screen1_Add_16.png");
      this.imageList1.Images.SetKeyName(15, "Gear3_Zoom_16.png");
      this.imageList1.Images.SetKeyName(16, "Gears3_16.png");
      this.imageList1.Images.SetKeyName(17, "Gears3_Doc_16.png");
      this.imageList1.Images.SetKeyName(18, "Group1_16.png");
      this.imageList1.Images.SetKeyName(19, "Screen1_16.png");
      this.imageList1.Images.SetKeyName(20, "Screen1_Add_16.png");
      this.imageList1.Images.SetKeyName(21, "Gear3_Zoom_16.png");
      this.imageList1.Images.SetKeyName(22, "Burn_16.png");
      this.imageList1.Images.SetKeyName(23, "Cancel3_16.png");
      this.imageList1.Images.SetKeyName(24, "Chat_16.png");
      this.imageList1.Images.SetKeyName(25, "Chat_Question_16.png");
      this.imageList1.Images.SetKeyName(26, "Chat_Remove_16.png");
      this.imageList1.Images.SetKeyName(27, "Chat_Zoom_16.png");
      this.imageList1.Images.SetKeyName(28, "Group1_Info_16.png");
      this.imageList1.Images.SetKeyName(29, "App-remote-icon16.png");
      this.imageList1.Images.SetKeyName(30, "Chat_Remove_16.png");
      this.imageList1.Images.SetKeyName(31, "Communication_Info_16.png");
      this.imageList1.Images.SetKeyName(32, "Communication_Question_16.png");
      this.imageList1.Images.SetKeyName(33, "Screen1_Info_16.png");
      this.imageList1.Images.SetKeyName(34, "Chat_Cancel_16.png");
      // 
      // miConnectSessions
      // 
      this.miConnectSessions.AccessibleDescription = "Connect";
      this.miConnectSessions.AccessibleName = "Connect";
      this.miConnectSessions.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem1.Image")));
      this.miConnectSessions.ImageIndex = 27;
      this.miConnectSessions.Name = "radMenuItem1";
      this.miConnectSessions.Text = "Get Sessions";
      this.miConnectSessions.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmAddGroup
      // 
      this.itmAddGroup.AccessibleDescription = "New Group";
      this.itmAddGroup.AccessibleName = "New Group";
      this.itmAddGroup.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem2.Image")));
      this.itmAddGroup.ImageIndex = 8;
      this.itmAddGroup.Name = "radMenuItem2";
      this.itmAddGroup.Text = "New Group";
      this.itmAddGroup.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmAdd
      // 
      this.itmAdd.AccessibleDescription = "New Server";
      this.itmAdd.AccessibleName = "New Server";
      this.itmAdd.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem3.Image")));
      this.itmAdd.ImageIndex = 14;
      this.itmAdd.Name = "radMenuItem3";
      this.itmAdd.Text = "New Server";
      this.itmAdd.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmDel
      // 
      this.itmDel.AccessibleDescription = "Delete";
      this.itmDel.AccessibleName = "Delete";
      this.itmDel.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem4.Image")));
      this.itmDel.ImageIndex = 10;
      this.itmDel.Name = "radMenuItem4";
      this.itmDel.Text = "Delete";
      this.itmDel.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmEdit
      // 
      this.itmEdit.AccessibleDescription = "Edit";
      this.itmEdit.AccessibleName = "Edit";
      this.itmEdit.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem5.Image")));
      this.itmEdit.ImageIndex = 13;
      this.itmEdit.Name = "radMenuItem5";
      this.itmEdit.Text = "Edit";
      this.itmEdit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmShutdown
      // 
      this.itmShutdown.AccessibleDescription = "Shutdown";
      this.itmShutdown.AccessibleName = "Shutdown";
      this.itmShutdown.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem6.Image")));
      this.itmShutdown.ImageIndex = 23;
      this.itmShutdown.Name = "radMenuItem6";
      this.itmShutdown.Text = "Shutdown";
      this.itmShutdown.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmProcesses
      // 
      this.itmProcesses.AccessibleDescription = "Show Processes";
      this.itmProcesses.AccessibleName = "Show Processes";
      this.itmProcesses.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem7.Image")));
      this.itmProcesses.ImageIndex = 21;
      this.itmProcesses.Name = "radMenuItem7";
      this.itmProcesses.Text = "Show Processes";
      this.itmProcesses.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmAddDomain
      // 
      this.itmAddDomain.AccessibleDescription = "Add Domain";
      this.itmAddDomain.AccessibleName = "Add Domain";
      this.itmAddDomain.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem8.Image")));
      this.itmAddDomain.ImageIndex = 4;
      this.itmAddDomain.Name = "radMenuItem8";
      this.itmAddDomain.Text = "Add Domain";
      this.itmAddDomain.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmDomainrefresh
      // 
      this.itmDomainrefresh.AccessibleDescription = "Refresh Domain";
      this.itmDomainrefresh.AccessibleName = "Refresh Domain";
      this.itmDomainrefresh.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem9.Image")));
      this.itmDomainrefresh.ImageIndex = 28;
      this.itmDomainrefresh.Name = "radMenuItem9";
      this.itmDomainrefresh.Text = "Refresh Domain";
      this.itmDomainrefresh.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmRemote
      // 
      this.itmRemote.AccessibleDescription = "RDP Connect";
      this.itmRemote.AccessibleName = "RDP Connect";
      this.itmRemote.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem10.Image")));
      this.itmRemote.ImageIndex = 29;
      this.itmRemote.Name = "radMenuItem10";
      this.itmRemote.Text = "Remote connect";
      this.itmRemote.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // itmInfo
      // 
      this.itmInfo.AccessibleDescription = "Server Information";
      this.itmInfo.AccessibleName = "Server Information";
      this.itmInfo.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItem11.Image")));
      this.itmInfo.ImageIndex = 33;
      this.itmInfo.Name = "radMenuItem11";
      this.itmInfo.Text = "Server Information";
      this.itmInfo.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // radGridView1
      // 
      this.radGridView1.AllowShowFocusCues = true;
      this.radGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.radGridView1.AutoGenerateHierarchy = true;
      this.radGridView1.AutoScroll = true;
      this.radGridView1.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
      this.radGridView1.ColumnChooserSortOrder = Telerik.WinControls.UI.RadSortOrder.Ascending;
      this.radGridView1.Cursor = System.Windows.Forms.Cursors.Default;
      this.radGridView1.EnableAnalytics = false;
      this.radGridView1.EnableGestures = false;
      this.radGridView1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.radGridView1.ForeColor = System.Drawing.Color.Black;
      this.radGridView1.ImageList = this.imageList1;
      this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.radGridView1.Location = new System.Drawing.Point(236, 64);
      this.radGridView1.MasterTemplate.AllowAddNewRow = false;
      this.radGridView1.MasterTemplate.AllowDeleteRow = false;
      this.radGridView1.MasterTemplate.AllowEditRow = false;
      this.radGridView1.MasterTemplate.AllowSearchRow = true;
      this.radGridView1.MasterTemplate.AutoExpandGroups = true;
      this.radGridView1.MasterTemplate.EnableAlternatingRowColor = true;
      this.radGridView1.MasterTemplate.MultiSelect = true;
      this.radGridView1.MasterTemplate.SearchRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
      this.radGridView1.Name = "radGridView1";
      this.radGridView1.ReadOnly = true;
      this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.radGridView1.Size = new System.Drawing.Size(551, 275);
      this.radGridView1.TabIndex = 0;
      this.radGridView1.Text = "radGridView1";
      this.radGridView1.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this._Grid_ContextMenuOpening);
      // 
      // txtServer
      // 
      this.txtServer.Location = new System.Drawing.Point(97, 34);
      this.txtServer.Name = "txtServer";
      this.txtServer.Size = new System.Drawing.Size(185, 20);
      this.txtServer.TabIndex = 1;
      this.txtServer.Text = "localhost";
      this.txtServer.ThemeName = "ControlDefault";
      // 
      // radLabel1
      // 
      this.radLabel1.Location = new System.Drawing.Point(54, 34);
      this.radLabel1.Name = "radLabel1";
      this.radLabel1.Size = new System.Drawing.Size(40, 18);
      this.radLabel1.TabIndex = 2;
      this.radLabel1.Text = "Server:";
      // 
      // btnGetSessions
      // 
      this.btnGetSessions.ImageIndex = 27;
      this.btnGetSessions.ImageList = this.imageList1;
      this.btnGetSessions.Location = new System.Drawing.Point(288, 32);
      this.btnGetSessions.Name = "btnGetSessions";
      this.btnGetSessions.Size = new System.Drawing.Size(107, 24);
      this.btnGetSessions.TabIndex = 3;
      this.btnGetSessions.Text = "&Get sessions";
      this.btnGetSessions.Click += new System.EventHandler(this.btnGetSessions_Click);
      // 
      // treeServer
      // 
      this.treeServer.AllowDragDrop = true;
      this.treeServer.AllowDrop = true;
      this.treeServer.AllowPlusMinusAnimation = true;
      this.treeServer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.treeServer.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
      this.treeServer.Cursor = System.Windows.Forms.Cursors.Default;
      this.treeServer.EnableAnalytics = false;
      this.treeServer.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.treeServer.ForeColor = System.Drawing.Color.Black;
      this.treeServer.ImageList = this.imageList1;
      this.treeServer.Location = new System.Drawing.Point(12, 64);
      this.treeServer.Name = "radTreeView1";
      radTreeNode3.ContextMenu = this.treeviewContextMenu;
      radTreeNode3.Expanded = true;
      radTreeNode3.Image = ((System.Drawing.Image)(resources.GetObject("radTreeNode3.Image")));
      radTreeNode3.ImageKey = "Globe_16.png";
      radTreeNode3.Name = "Server";
      radTreeNode4.ContextMenu = this.treeviewContextMenu;
      radTreeNode4.Expanded = true;
      radTreeNode4.Image = ((System.Drawing.Image)(resources.GetObject("radTreeNode4.Image")));
      radTreeNode4.ImageKey = "Screen1_16.png";
      radTreeNode4.Name = "localhost";
      radTreeNode4.Text = "localhost";
      radTreeNode4.ToolTipText = "localhost";
      radTreeNode3.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode4});
      radTreeNode3.Text = "Server";
      this.treeServer.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode3});
      this.treeServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.treeServer.ShowNodeToolTips = true;
      this.treeServer.Size = new System.Drawing.Size(218, 246);
      this.treeServer.SpacingBetweenNodes = -1;
      this.treeServer.TabIndex = 1;
      this.treeServer.Text = "radTreeView1";
      this.treeServer.NodeMouseDoubleClick += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.treeServer_NodeMouseDoubleClick);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(12, 23);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(36, 34);
      this.pictureBox1.TabIndex = 4;
      this.pictureBox1.TabStop = false;
      // 
      // txtNodeSearch
      // 
      this.txtNodeSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.txtNodeSearch.EnableAnalytics = false;
      this.txtNodeSearch.ImageList = this.imageList1;
      this.txtNodeSearch.Location = new System.Drawing.Point(37, 316);
      this.txtNodeSearch.Name = "txtNodeSearch";
      this.txtNodeSearch.Size = new System.Drawing.Size(193, 20);
      this.txtNodeSearch.TabIndex = 1;
      this.txtNodeSearch.TextChanged += new System.EventHandler(this.txtNodeSearch_TextChanged);
      // 
      // pictureBox2
      // 
      this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
      this.pictureBox2.Location = new System.Drawing.Point(14, 320);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(16, 20);
      this.pictureBox2.TabIndex = 1;
      this.pictureBox2.TabStop = false;
      // 
      // radMenu1
      // 
      this.radMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.miUpdate,
            this.miInfo});
      this.radMenu1.Location = new System.Drawing.Point(0, 0);
      this.radMenu1.Name = "radMenu1";
      this.radMenu1.Size = new System.Drawing.Size(799, 20);
      this.radMenu1.TabIndex = 5;
      this.radMenu1.Text = "radMenu1";
      // 
      // miInfo
      // 
      this.miInfo.AccessibleDescription = "&Info";
      this.miInfo.AccessibleName = "&Info";
      this.miInfo.Name = "miInfo";
      this.miInfo.Text = "&Info";
      this.miInfo.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.miInfo.Click += new System.EventHandler(this.itmAbout_Click);
      // 
      // btnConnect
      // 
      this.btnConnect.ImageIndex = 29;
      this.btnConnect.ImageList = this.imageList1;
      this.btnConnect.Location = new System.Drawing.Point(401, 32);
      this.btnConnect.Name = "btnConnect";
      this.btnConnect.Size = new System.Drawing.Size(129, 24);
      this.btnConnect.TabIndex = 4;
      this.btnConnect.Text = "&Connect to server";
      this.btnConnect.Click += new System.EventHandler(this.itmConnect_Click);
      // 
      // miUpdate
      // 
      this.miUpdate.AccessibleDescription = "&Update";
      this.miUpdate.AccessibleName = "&Update";
      this.miUpdate.Name = "miUpdate";
      this.miUpdate.Text = "&Update";
      this.miUpdate.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.miUpdate.Click += new System.EventHandler(this.miUpdate_Click);
      // 
      // frmMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(799, 360);
      this.Controls.Add(this.btnConnect);
      this.Controls.Add(this.radMenu1);
      this.Controls.Add(this.pictureBox2);
      this.Controls.Add(this.txtNodeSearch);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.treeServer);
      this.Controls.Add(this.btnGetSessions);
      this.Controls.Add(this.radLabel1);
      this.Controls.Add(this.txtServer);
      this.Controls.Add(this.radGridView1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmMain";
      this.RootElement.ApplyShapeToControl = true;
      this.Text = "RD Admin Pro";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
      ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnGetSessions)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.treeServer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNodeSearch)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnConnect)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

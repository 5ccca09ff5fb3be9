// Stand-in for the Telerik UI for WinForms controls, built on the Windows Forms controls: only the
// members that the program uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Telerik.WinControls
{
  public enum ElementVisibility { Visible, Hidden, Collapsed }
  public enum RadMessageIcon { Info = 64, Question = 32, Exclamation = 48, Error = 16 }

  public class RadItem : ToolStripMenuItem
  {
  }

  public static class RadMessageBox
  {
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
    {
      return MessageBox.Show(text, caption, buttons, (MessageBoxIcon)icon);
    }
  }
}

namespace Telerik.WinControls.UI
{
  public enum RadSortOrder { Ascending, Descending }
  public enum SystemRowPosition { Top, Bottom }

  public class RootRadElement
  {
    public bool ApplyShapeToControl { get; set; }
  }

  public class RadForm : Form, ISupportInitialize
  {
    public RootRadElement RootElement { get; } = new RootRadElement();
    /// <summary>
    /// ThemeName and RootElement are only stored and change nothing on screen, unlike Telerik,
    /// where a theme name restyles the form.
    /// </summary>
    public string ThemeName { get; set; }
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
  }

  public class RadTextBox : TextBox, ISupportInitialize
  {
    public string ThemeName { get; set; }
    public bool EnableAnalytics { get; set; }
    public ImageList ImageList { get; set; }
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
  }

  public class RadLabel : Label, ISupportInitialize
  {
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
  }

  public class RadButton : Button, ISupportInitialize
  {
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
  }

  public class RadMenuItem : RadItem
  {
    /// <summary>
    /// Hidden and Collapsed both remove the item here, and the getter reports Collapsed for either,
    /// while in Telerik a Hidden item keeps its space.
    /// </summary>
    public ElementVisibility Visibility
    {
      get { return Available ? ElementVisibility.Visible : ElementVisibility.Collapsed; }
      set { Available = value == ElementVisibility.Visible; }
    }
  }

  public class RadMenuSeparatorItem : RadItem
  {
    public RadMenuSeparatorItem()
    {
      Enabled = false;
    }

    public override Size GetPreferredSize(Size constrainingSize)
    {
      return new Size(base.GetPreferredSize(constrainingSize).Width, 7);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      e.Graphics.DrawLine(SystemPens.ControlDark, 28, 3, Width - 2, 3);
    }
  }

  public class RadMenu : MenuStrip, ISupportInitialize
  {
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
  }

  public class RadContextMenu : ContextMenuStrip
  {
    public RadContextMenu() { }
    public RadContextMenu(IContainer container) : base(container) { }

    public event CancelEventHandler DropDownOpening
    {
      add { Opening += value; }
      remove { Opening -= value; }
    }
  }

  public class ContextMenuOpeningEventArgs : CancelEventArgs
  {
    public ContextMenuOpeningEventArgs(RadContextMenu menu)
    {
      ContextMenu = menu;
    }

    public RadContextMenu ContextMenu { get; private set; }
  }

  public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

  #region ** grid ** //
  public class GridViewRowInfo
  {
    public GridViewRowInfo(int index)
    {
      Index = index;
    }

    public int Index { get; private set; }
  }

  public class GridViewTemplate : ISupportInitialize
  {
    readonly DataGridView grid;

    public GridViewTemplate(DataGridView grid)
    {
      this.grid = grid;
    }

    public bool AllowAddNewRow { get { return grid.AllowUserToAddRows; } set { grid.AllowUserToAddRows = value; } }
    public bool AllowDeleteRow { get { return grid.AllowUserToDeleteRows; } set { grid.AllowUserToDeleteRows = value; } }
    public bool AllowEditRow { get { return !grid.ReadOnly; } set { grid.ReadOnly = !value; } }
    public bool MultiSelect { get { return grid.MultiSelect; } set { grid.MultiSelect = value; } }
    /// <summary>
    /// These four settings are only stored: no search row, grouping or alternating row colour
    /// appears, as they would in a Telerik grid.
    /// </summary>
    public bool AllowSearchRow { get; set; }
    public bool AutoExpandGroups { get; set; }
    public bool EnableAlternatingRowColor { get; set; }
    public SystemRowPosition SearchRowPosition { get; set; }
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
  }

  public static class GridViewColumnExtensions
  {
    public static void BestFit(this DataGridViewColumn column)
    {
      column.DataGridView.AutoResizeColumn(column.Index, DataGridViewAutoSizeColumnMode.AllCells);
    }
  }

  public class RadGridView : DataGridView
  {
    public RadGridView()
    {
      MasterTemplate = new GridViewTemplate(this);
      SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      ReadOnly = true;
      AllowUserToAddRows = false;
      RowHeadersVisible = false;
    }

    public GridViewTemplate MasterTemplate { get; private set; }
    public bool AllowShowFocusCues { get; set; }
    public bool AutoGenerateHierarchy { get; set; }
    public bool AutoScroll { get; set; }
    public RadSortOrder ColumnChooserSortOrder { get; set; }
    public bool EnableAnalytics { get; set; }
    public bool EnableGestures { get; set; }
    public ImageList ImageList { get; set; }

    public new IEnumerable<DataGridViewColumn> Columns
    {
      get { return base.Columns.Cast<DataGridViewColumn>(); }
    }

    /// <summary>
    /// Each call builds new row objects that carry only the row's index, unlike Telerik, which
    /// returns the grid's own row objects.
    /// </summary>
    public new IList<GridViewRowInfo> SelectedRows
    {
      get { return base.SelectedRows.Cast<DataGridViewRow>().Select(r => new GridViewRowInfo(r.Index)).ToList(); }
    }

    public event ContextMenuOpeningEventHandler ContextMenuOpening;

    protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !Rows[e.RowIndex].Selected)
      {
        ClearSelection();
        Rows[e.RowIndex].Selected = true;
      }
      base.OnCellMouseDown(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      if (e.Button != MouseButtons.Right)
        return;
      // The menu handed to handlers starts empty and cannot be replaced, as its setter is private,
      // whereas the Telerik grid offers its default menu items in it.
      ContextMenuOpeningEventArgs args = new ContextMenuOpeningEventArgs(new RadContextMenu());
      ContextMenuOpening?.Invoke(this, args);
      if (!args.Cancel)
        args.ContextMenu.Show(this, e.Location);
    }

    /// <summary>
    /// Writes each column's name, width, order and visibility.
    /// </summary>
    public void SaveLayout(string fileName)
    {
      new XElement("GridLayout", Columns.Select(c => new XElement("Column", new XAttribute("Name", c.Name),
        new XAttribute("Width", c.Width), new XAttribute("DisplayIndex", c.DisplayIndex), new XAttribute("Visible", c.Visible)))).Save(fileName);
    }

    public void LoadLayout(string fileName)
    {
      foreach (XElement saved in XElement.Load(fileName).Elements("Column").OrderBy(c => (int)c.Attribute("DisplayIndex")))
      {
        DataGridViewColumn column = base.Columns[(string)saved.Attribute("Name")];
        if (column != null)
        {
          column.Width = (int)saved.Attribute("Width");
          column.DisplayIndex = Math.Min((int)saved.Attribute("DisplayIndex"), base.Columns.Count - 1);
          column.Visible = (bool)saved.Attribute("Visible");
        }
      }
    }
  }
  #endregion

  #region ** tree ** //
  public class RadTreeViewEventArgs : EventArgs
  {
    public RadTreeViewEventArgs(RadTreeNode node)
    {
      Node = node;
    }

    public RadTreeNode Node { get; private set; }
  }

  public class RadTreeNodeCollection : Collection<RadTreeNode>
  {
    readonly RadTreeNode owner;
    readonly RadTreeView tree;

    internal RadTreeNodeCollection(RadTreeNode owner, RadTreeView tree)
    {
      this.owner = owner;
      this.tree = tree;
    }

    internal RadTreeView TreeView { get { return owner != null ? owner.TreeView : tree; } }

    public void AddRange(IEnumerable<RadTreeNode> nodes)
    {
      foreach (RadTreeNode node in nodes.ToList())
        Add(node);
    }

    protected override void InsertItem(int index, RadTreeNode item)
    {
      item.Owner = this;
      base.InsertItem(index, item);
      TreeView?.Rebuild();
    }

    protected override void RemoveItem(int index)
    {
      base.RemoveItem(index);
      TreeView?.Rebuild();
    }

    protected override void ClearItems()
    {
      base.ClearItems();
      TreeView?.Rebuild();
    }
  }

  public class RadTreeNode
  {
    string text, toolTipText, imageKey;
    internal bool expanded;

    public RadTreeNode()
    {
      Nodes = new RadTreeNodeCollection(this, null);
    }

    internal RadTreeNodeCollection Owner { get; set; }
    public RadTreeView TreeView { get { return Owner?.TreeView; } }
    public RadTreeNodeCollection Nodes { get; private set; }
    public string Name { get; set; }
    public object Tag { get; set; }
    public Image Image { get; set; }
    public RadContextMenu ContextMenu { get; set; }
    public string Text { get { return text; } set { text = value; Changed(); } }
    public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Changed(); } }
    public string ImageKey { get { return imageKey; } set { imageKey = value; Changed(); } }
    public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }

    void Changed()
    {
      TreeView?.Rebuild();
    }

    public void ExpandAll()
    {
      expanded = true;
      foreach (RadTreeNode node in Nodes)
        node.ExpandAll();
      Changed();
    }

    public void Remove()
    {
      Owner?.Remove(this);
    }
  }

  /// <summary>
  /// Holds the nodes in <see cref="Nodes"/> and shows those that pass <see cref="Filter"/> as Windows
  /// Forms tree nodes, built anew after every change.
  /// </summary>
  public class RadTreeView : TreeView, ISupportInitialize
  {
    string filter = "";
    bool building;

    public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);

    public RadTreeView()
    {
      Nodes = new RadTreeNodeCollection(null, this);
    }

    public new RadTreeNodeCollection Nodes { get; private set; }
    public bool AllowDragDrop { get; set; }
    public bool AllowPlusMinusAnimation { get; set; }
    public bool EnableAnalytics { get; set; }
    public int SpacingBetweenNodes { get; set; }
    public new event TreeViewEventHandler NodeMouseDoubleClick;

    public new RadTreeNode SelectedNode
    {
      get { return base.SelectedNode?.Tag as RadTreeNode; }
      set { base.SelectedNode = Find(base.Nodes, value); }
    }

    public string Filter
    {
      get { return filter; }
      set { filter = value ?? ""; Rebuild(); }
    }

    bool Shown(RadTreeNode node)
    {
      return node.Text != null && node.Text.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0 || node.Nodes.Any(Shown);
    }

    static TreeNode Find(TreeNodeCollection view, RadTreeNode node)
    {
      foreach (TreeNode shown in view)
      {
        TreeNode found = shown.Tag == node ? shown : Find(shown.Nodes, node);
        if (found != null)
          return found;
      }
      return null;
    }

    internal void Rebuild()
    {
      RadTreeNode selected = SelectedNode;
      building = true;
      BeginUpdate();
      base.Nodes.Clear();
      Fill(base.Nodes, Nodes);
      SelectedNode = selected;
      EndUpdate();
      building = false;
    }

    void Fill(TreeNodeCollection view, IEnumerable<RadTreeNode> nodes)
    {
      foreach (RadTreeNode node in nodes.Where(Shown))
      {
        TreeNode shown = view.Add(node.Name, node.Text, node.ImageKey, node.ImageKey);
        shown.Tag = node;
        shown.ToolTipText = node.ToolTipText;
        Fill(shown.Nodes, node.Nodes);
        if (node.Expanded)
          shown.Expand();
      }
    }

    protected override void OnAfterExpand(TreeViewEventArgs e)
    {
      if (!building)
        ((RadTreeNode)e.Node.Tag).expanded = true;
      base.OnAfterExpand(e);
    }

    protected override void OnAfterCollapse(TreeViewEventArgs e)
    {
      if (!building)
        ((RadTreeNode)e.Node.Tag).expanded = false;
      base.OnAfterCollapse(e);
    }

    protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
    {
      base.OnNodeMouseClick(e);
      if (e.Button == MouseButtons.Right)
      {
        base.SelectedNode = e.Node;
        ((RadTreeNode)e.Node.Tag).ContextMenu?.Show(this, e.Location);
      }
    }

    protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
    {
      base.OnNodeMouseDoubleClick(e);
      NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs((RadTreeNode)e.Node.Tag));
    }

    /// <summary>
    /// Writes the whole tree: each node's Text, Name, ImageKey, Tag as text, Expanded and children.
    /// </summary>
    public void SaveXML(string fileName, Type[] extraTypes)
    {
      // extraTypes is ignored and each Tag is written as its text, so it loads back as a string,
      // whereas Telerik serializes tags of the given types.
      new XElement("TreeView", Nodes.Select(Save)).Save(fileName);
    }

    static XElement Save(RadTreeNode node)
    {
      return new XElement("Node", new XAttribute("Text", node.Text ?? ""), new XAttribute("Expanded", node.Expanded),
        node.Name == null ? null : new XAttribute("Name", node.Name), node.ImageKey == null ? null : new XAttribute("ImageKey", node.ImageKey),
        node.Tag == null ? null : new XAttribute("Tag", node.Tag), node.Nodes.Select(Save));
    }

    public void LoadXML(string fileName, Type[] extraTypes)
    {
      XElement saved = XElement.Load(fileName);
      Nodes.Clear();
      Nodes.AddRange(saved.Elements("Node").Select(Load));
    }

    static RadTreeNode Load(XElement saved)
    {
      // A Node element without an Expanded attribute throws on the bool cast, and a null Text
      // comes back as an empty string.
      RadTreeNode node = new RadTreeNode { Text = (string)saved.Attribute("Text"), Name = (string)saved.Attribute("Name"),
        ImageKey = (string)saved.Attribute("ImageKey"), Tag = (string)saved.Attribute("Tag"), Expanded = (bool)saved.Attribute("Expanded") };
      node.Nodes.AddRange(saved.Elements("Node").Select(Load));
      return node;
    }

    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
  }
  #endregion
}

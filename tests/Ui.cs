using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cassia;
using RDAdminPro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RDAdminPro.Tests
{
  /// <summary>
  /// Runs frmMain as Program starts it, in a fresh working folder, on a fresh terminal-server world,
  /// and answers the modal dialogs that its handlers open.
  /// </summary>
  public abstract class Ui : IDisposable
  {
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    protected readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    /// <summary>The text of every dialog answered, in order.</summary>
    protected readonly List<string> Said = new List<string>();
    protected frmMain Main;

    protected Ui()
    {
      Directory.CreateDirectory(Dir);
      File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "default.xml"), Path.Combine(Dir, "default.xml"));
      File.WriteAllText(Path.Combine(Dir, "noupdate"), "");
      Environment.CurrentDirectory = Dir;
      typeof(TerminalServicesManager).GetField("world", Any).SetValue(null, null);
    }

    protected frmMain Start(params Action<Form>[] answers)
    {
      Answer(() => Main = new frmMain(), answers);
      Main.Show();
      Application.DoEvents();
      return Main;
    }

    protected T Field<T>(string name, object owner = null)
    {
      owner = owner ?? Main;
      return (T)owner.GetType().GetField(name, Any).GetValue(owner);
    }

    protected Telerik.WinControls.UI.RadTreeView Tree { get { return Field<Telerik.WinControls.UI.RadTreeView>("treeServer"); } }
    protected Telerik.WinControls.UI.RadGridView Grid { get { return Field<Telerik.WinControls.UI.RadGridView>("radGridView1"); } }

    /// <summary>Selects the node and opens its context menu, as a right-click does.</summary>
    protected Telerik.WinControls.UI.RadContextMenu Open(Telerik.WinControls.UI.RadTreeNode node)
    {
      Tree.SelectedNode = node;
      node.ContextMenu.Show(Tree, System.Drawing.Point.Empty);
      node.ContextMenu.Close();
      return node.ContextMenu;
    }

    protected IList<ITerminalServicesSession> Sessions
    {
      get { return (IList<ITerminalServicesSession>)Grid.DataSource ?? new ITerminalServicesSession[0]; }
    }

    /// <summary>Clicks a menu item of frmMain's fields, answering the dialogs it opens in order.</summary>
    protected void Click(string item, params Action<Form>[] answers)
    {
      Answer(Field<ToolStripItem>(item).PerformClick, answers);
    }

    /// <summary>
    /// Runs the action; each modal dialog it opens is recorded in Said and handed to the next answer.
    /// A dialog beyond the answers is cancelled, so a test never hangs on it.
    /// </summary>
    protected void Answer(Action run, params Action<Form>[] answers)
    {
      Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
      HashSet<Form> seen = new HashSet<Form>();
      using (Timer timer = new Timer { Interval = 50 })
      {
        timer.Tick += (s, e) =>
        {
          Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
          if (dialog == null)
            return;
          seen.Add(dialog);
          Said.Add(dialog.GetType().GetField("msgbox_text", Any)?.GetValue(dialog) as string ?? dialog.Text);
          (queue.Count > 0 ? queue.Dequeue() : Reply(DialogResult.Cancel))(dialog);
        };
        timer.Start();
        run();
      }
      Assert.Empty(queue);
    }

    /// <summary>Types each value into the dialog's control named before it, then presses the dialog's OK.</summary>
    protected Action<Form> Ok(params string[] fields)
    {
      return f =>
      {
        for (int i = 0; i < fields.Length; i += 2)
          Field<Control>(fields[i], f).Text = fields[i + 1];
        f.AcceptButton.PerformClick();
      };
    }

    protected static Action<Form> Reply(DialogResult result)
    {
      return f => f.DialogResult = result;
    }

    public virtual void Dispose()
    {
      foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        form.Close();
      Environment.CurrentDirectory = Path.GetTempPath();
      Directory.Delete(Dir, true);
    }
  }
}

// Stand-in for the Cassia library and the Remote Desktop servers it talks to. The servers, their
// sessions and processes come from servers.xml beside the program, read once a run; what one
// connection changes (log off, disconnect, shutdown), the next one sees.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Cassia
{
  public enum ShutdownType { LogoffAllSessions = 1, Shutdown = 2, Reboot = 4, PowerOff = 8 }
  public enum ConnectionState { Active, Connected, ConnectQuery, Shadowing, Disconnected, Idle, Listening, Reset, Down, Initializing }
  public enum RemoteMessageBoxButtons { Ok = 0, OkCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5 }
  public enum RemoteMessageBoxIcon { None = 0, Error = 0x10, Question = 0x20, Warning = 0x30, Information = 0x40 }
  public enum RemoteMessageBoxDefaultButton { Button1 = 0, Button2 = 0x100, Button3 = 0x200 }
  public enum RemoteMessageBoxOptions { None = 0, RightAlign = 0x80000, RtlReading = 0x100000 }
  public enum RemoteMessageBoxResult { Ok = 1, Cancel = 2, Abort = 3, Retry = 4, Ignore = 5, Yes = 6, No = 7, Timeout = 32000 }

  public interface ITerminalServicesManager
  {
    ITerminalServer GetRemoteServer(string serverName);
    IList<ITerminalServer> GetServers(string domainName);
  }

  public interface ITerminalServer
  {
    string ServerName { get; }
    void Open();
    void Close();
    IList<ITerminalServicesSession> GetSessions();
    IList<ITerminalServicesProcess> GetProcesses();
    void Shutdown(ShutdownType type);
  }

  public interface ITerminalServicesSession
  {
    int SessionId { get; }
    string UserName { get; }
    string DomainName { get; }
    ConnectionState ConnectionState { get; }
    string ClientName { get; }
    string WindowStationName { get; }
    DateTime? LoginTime { get; }
    IList<ITerminalServicesProcess> GetProcesses();
    void Logoff();
    void Disconnect();
    void MessageBox(string text, string caption, RemoteMessageBoxIcon icon);
    RemoteMessageBoxResult MessageBox(string text, string caption, RemoteMessageBoxButtons buttons, RemoteMessageBoxIcon icon,
      RemoteMessageBoxDefaultButton defaultButton, RemoteMessageBoxOptions options, TimeSpan timeout, bool synchronous);
  }

  public interface ITerminalServicesProcess
  {
    int ProcessId { get; }
    string ProcessName { get; }
    int SessionId { get; }
    string UserName { get; }
  }

  public class TerminalServicesManager : ITerminalServicesManager
  {
    static XElement world;

    internal static XElement World
    {
      get { return world ?? (world = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servers.xml"))); }
    }

    public ITerminalServer GetRemoteServer(string serverName)
    {
      return new TerminalServer(serverName);
    }

    public IList<ITerminalServer> GetServers(string domainName)
    {
      return World.Elements("Server").Where(s => string.Equals((string)s.Attribute("Domain"), domainName, StringComparison.OrdinalIgnoreCase))
        .Select(s => (ITerminalServer)new TerminalServer((string)s.Attribute("Name"))).ToList();
    }
  }

  class TerminalServer : ITerminalServer
  {
    bool open;

    public TerminalServer(string name)
    {
      ServerName = name;
    }

    public string ServerName { get; private set; }

    // Like the Windows call, opening only records the server: an unknown or shut down server fails
    // at its first query.
    public void Open()
    {
      open = true;
    }

    public void Close()
    {
      open = false;
    }

    XElement Data
    {
      get
      {
        if (!open)
          throw new InvalidOperationException("The connection to " + ServerName + " is not open.");
        return TerminalServicesManager.World.Elements("Server").FirstOrDefault(s => s.Attribute("Down") == null
          && string.Equals((string)s.Attribute("Name"), ServerName, StringComparison.OrdinalIgnoreCase))
          ?? throw new InvalidOperationException("The RPC server is unavailable: " + ServerName);
      }
    }

    public IList<ITerminalServicesSession> GetSessions()
    {
      return Data.Elements("Session").Select(s => (ITerminalServicesSession)new Session(s)).ToList();
    }

    public IList<ITerminalServicesProcess> GetProcesses()
    {
      return Data.Descendants("Process").Select(p => (ITerminalServicesProcess)new Process(p)).ToList();
    }

    public void Shutdown(ShutdownType type)
    {
      XElement server = Data;
      server.Elements("Session").Remove();
      if (type == ShutdownType.Shutdown || type == ShutdownType.PowerOff)
        server.SetAttributeValue("Down", true);
    }
  }

  class Session : ITerminalServicesSession
  {
    readonly XElement data;

    public Session(XElement data)
    {
      this.data = data;
    }

    public int SessionId { get { return (int)data.Attribute("SessionId"); } }
    public string UserName { get { return (string)data.Attribute("UserName"); } }
    public string DomainName { get { return (string)data.Attribute("DomainName"); } }
    public ConnectionState ConnectionState { get { return (ConnectionState)Enum.Parse(typeof(ConnectionState), (string)data.Attribute("ConnectionState")); } }
    public string ClientName { get { return (string)data.Attribute("ClientName"); } }
    public string WindowStationName { get { return (string)data.Attribute("WindowStationName"); } }
    public DateTime? LoginTime { get { return (DateTime?)data.Attribute("LoginTime"); } }

    public IList<ITerminalServicesProcess> GetProcesses()
    {
      return data.Elements("Process").Select(p => (ITerminalServicesProcess)new Process(p)).ToList();
    }

    public void Logoff()
    {
      data.Remove();
    }

    public void Disconnect()
    {
      data.SetAttributeValue("ConnectionState", ConnectionState.Disconnected);
    }

    // The session's desktop is this display: the message is a window of its own.
    public void MessageBox(string text, string caption, RemoteMessageBoxIcon icon)
    {
      Box(text, caption, RemoteMessageBoxButtons.Ok, icon).Show();
    }

    /// <summary>
    /// The synchronous argument is ignored: this stub always waits on the dialog, while Cassia with
    /// synchronous false returns at once without the user's answer. The defaultButton and options
    /// arguments are also dropped here, whereas Cassia passes them on to the remote message box.
    /// </summary>
    public RemoteMessageBoxResult MessageBox(string text, string caption, RemoteMessageBoxButtons buttons, RemoteMessageBoxIcon icon,
      RemoteMessageBoxDefaultButton defaultButton, RemoteMessageBoxOptions options, TimeSpan timeout, bool synchronous)
    {
      Form box = Box(text, caption, buttons, icon);
      bool timedOut = false;
      using (Timer timer = new Timer())
      {
        timer.Tick += (s, e) => { timedOut = true; box.Close(); };
        timer.Interval = (int)Math.Max(1, timeout.TotalMilliseconds);
        timer.Enabled = timeout > TimeSpan.Zero;
        DialogResult result = box.ShowDialog();
        return timedOut ? RemoteMessageBoxResult.Timeout : (RemoteMessageBoxResult)result;
      }
    }

    static readonly DialogResult[][] Buttons = {
      new[] { DialogResult.OK }, new[] { DialogResult.OK, DialogResult.Cancel },
      new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore },
      new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
      new[] { DialogResult.Yes, DialogResult.No }, new[] { DialogResult.Retry, DialogResult.Cancel } };

    static Form Box(string text, string caption, RemoteMessageBoxButtons buttons, RemoteMessageBoxIcon icon)
    {
      Form box = new Form { Text = caption, Size = new Size(360, 160), StartPosition = FormStartPosition.CenterScreen };
      Icon image = icon == RemoteMessageBoxIcon.Error ? SystemIcons.Error : icon == RemoteMessageBoxIcon.Question ? SystemIcons.Question
        : icon == RemoteMessageBoxIcon.Warning ? SystemIcons.Warning : icon == RemoteMessageBoxIcon.Information ? SystemIcons.Information : null;
      FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
      foreach (DialogResult r in Buttons[(int)buttons].Reverse())
      {
        Button button = new Button { Text = r.ToString(), DialogResult = r };
        button.Click += (s, e) => box.Close();
        row.Controls.Add(button);
      }
      box.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(8) });
      box.Controls.Add(new PictureBox { Image = image == null ? null : image.ToBitmap(), Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage });
      box.Controls.Add(row);
      return box;
    }
  }

  class Process : ITerminalServicesProcess
  {
    readonly XElement data;

    public Process(XElement data)
    {
      this.data = data;
    }

    // A process inside a session element takes its session's id and user.
    string Get(string name)
    {
      return (string)data.Attribute(name) ?? (string)data.Parent.Attribute(name);
    }

    public int ProcessId { get { return int.Parse(Get("ProcessId")); } }
    public string ProcessName { get { return Get("ProcessName"); } }
    public int SessionId { get { return int.Parse(Get("SessionId")); } }
    public string UserName { get { return Get("UserName"); } }
  }
}

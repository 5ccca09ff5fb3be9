/*
 * Test the update check that runs at start-up and from the update menu, against a local HTTP
 * server that serves the update list and files. The constructor points the updater config at a
 * free loopback port and removes the noupdate marker so the start-up check runs. Dispose restores
 * the config and deletes the downloaded files. Serve must be called before the check for anything
 * to answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace RDAdminPro.Tests
{
  public class UpdateTests : Ui
  {
    readonly string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoUpdater.config");
    readonly string notes = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notes.txt");
    readonly string saved;
    readonly string url;
    HttpListener listener;

    public UpdateTests()
    {
      saved = File.ReadAllText(config);
      // Binding to port 0 lets the system pick a free port, which is then released so HttpListener
      // can take it.
      TcpListener free = new TcpListener(IPAddress.Loopback, 0);
      free.Start();
      url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
      free.Stop();
      XElement settings = XElement.Parse(saved);
      settings.SetAttributeValue("Url", url + "list.xml");
      settings.Save(config);
      // Ui writes this marker; without it the check runs on Start.
      File.Delete("noupdate");
    }

    void Serve(Dictionary<string, string> files)
    {
      listener = new HttpListener();
      listener.Prefixes.Add(url);
      listener.Start();
      Task.Run(() =>
      {
        while (listener.IsListening)
        {
          // Answers each request with the text stored under its path.
          HttpListenerContext request = listener.GetContext();
          byte[] body = Encoding.UTF8.GetBytes(files[request.Request.Url.AbsolutePath]);
          request.Response.OutputStream.Write(body, 0, body.Length);
          request.Response.Close();
        }
      });
    }

    [Fact]
    public void StartUpCheckDownloadsANewerFileAndKeepsTheOldOne()
    {
      File.WriteAllText(notes, "old");
      Serve(new Dictionary<string, string> {
        { "/list.xml", "<UpdateList><File Path=\"notes.txt\" Url=\"" + url + "notes.txt\" Version=\"1.0.0.1\" /></UpdateList>" },
        { "/notes.txt", "new" } });
      // Yes accepts the offered update, and sessions still load afterwards.
      Start(Reply(DialogResult.Yes));
      Assert.Equal(new[] { "new", "old" }, new[] { File.ReadAllText(notes), File.ReadAllText(notes + ".bak") });
      Assert.Equal("1.0.0.1", XElement.Load(config).Elements("File").Single(f => (string)f.Attribute("Path") == "notes.txt").Attribute("Version").Value);
      Assert.Equal(3, Sessions.Count);
    }

    [Fact]
    public void StartUpCheckReportsAnUnreachableOrMalformedList()
    {
      // Nothing listens yet, so the check reports the missing list.
      Start(Reply(DialogResult.OK));
      Assert.Equal(new[] { "Can not find the specified resource" }, Said);
      Assert.Equal(3, Sessions.Count);
      Main.Close();
      Serve(new Dictionary<string, string> { { "/list.xml", "<UpdateList>" } });
      Start(Reply(DialogResult.OK));
      Assert.Equal("Download the upgrade file error", Said.Last());
    }

    [Fact]
    public void UpdateMenuRunsTheCheckOnDemand()
    {
      // Restores the marker so that only the menu runs the check.
      File.WriteAllText("noupdate", "");
      Start();
      Serve(new Dictionary<string, string> { { "/list.xml", "<UpdateList />" } });
      string result = null;
      Click("miUpdate", f => { Field<Button>("btnCheck", f).PerformClick(); result = Field<Label>("lblResult", f).Text; f.Close(); });
      Assert.Equal("No update was installed.", result);
    }

    public override void Dispose()
    {
      listener?.Close();
      File.WriteAllText(config, saved);
      File.Delete(notes);
      File.Delete(notes + ".bak");
      base.Dispose();
    }
  }
}

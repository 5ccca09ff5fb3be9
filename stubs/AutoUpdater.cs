// Stand-in for the KnightsWarriorAutoupdater library: compares the program's files with an update list
// served over HTTP and replaces those that are newer there, keeping each old copy as name.bak.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace KnightsWarriorAutoupdater
{
  public interface IAutoUpdater
  {
    void Update();
    void RollBack();
  }

  public class AutoUpdater : IAutoUpdater
  {
    private readonly string dir = AppDomain.CurrentDomain.BaseDirectory;
    private readonly List<string> kept = new List<string>();

    public bool Updated { get; private set; }

    // AutoUpdater.config: <Config Url="update list"><File Path="name" Version="1.0.0.0" /></Config>
    // update list: <UpdateList><File Path="name" Url="download URL" Version="1.0.0.1" /></UpdateList>
    public void Update()
    {
      string configPath = Path.Combine(dir, "AutoUpdater.config");
      XmlDocument config = new XmlDocument();
      config.Load(configPath);
      Dictionary<string, XmlElement> local = new Dictionary<string, XmlElement>();
      foreach (XmlElement file in config.GetElementsByTagName("File"))
      {
        local[file.GetAttribute("Path")] = file;
      }

      XmlDocument list = new XmlDocument();
      list.Load(config.DocumentElement.GetAttribute("Url"));
      List<XmlElement> newer = new List<XmlElement>();
      string names = "";
      foreach (XmlElement file in list.GetElementsByTagName("File"))
      {
        string path = file.GetAttribute("Path");
        if (!local.ContainsKey(path))
        {
          local[path] = config.CreateElement("File");
          local[path].SetAttribute("Path", path);
          local[path].SetAttribute("Version", "0.0");
          config.DocumentElement.AppendChild(local[path]);
        }
        if (new Version(file.GetAttribute("Version")) > new Version(local[path].GetAttribute("Version")))
        {
          newer.Add(file);
          names += "\n" + path + " " + file.GetAttribute("Version");
        }
      }
      if (newer.Count == 0 || MessageBox.Show("Newer versions are available:" + names +
        "\n\nDownload them now? They take effect at the next start.", "Update",
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
      {
        return;
      }

      WebClient client = new WebClient();
      foreach (XmlElement file in newer)
      {
        string path = file.GetAttribute("Path");
        string target = Path.Combine(dir, path);
        if (File.Exists(target))
        {
          File.Delete(target + ".bak");
          File.Move(target, target + ".bak");
          kept.Add(target);
        }
        client.DownloadFile(file.GetAttribute("Url"), target);
        local[path].SetAttribute("Version", file.GetAttribute("Version"));
      }
      config.Save(configPath);
      kept.Clear();
      Updated = true;
    }

    public void RollBack()
    {
      foreach (string target in kept)
      {
        File.Delete(target);
        File.Move(target + ".bak", target);
      }
      kept.Clear();
    }
  }
}

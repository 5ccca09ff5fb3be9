// Stand-in for System.Management (WMI client), as far as SystemInformation uses it. It answers the
// six Win32_ classes below from this machine for hosts resolving to one of its addresses; any other
// host fails as an unreachable server. What the machine does not tell is null or 0.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace System.Management
{
  public class ManagementException : Exception
  {
    public ManagementException(string message) : base(message)
    {
    }
  }

  public class ConnectionOptions
  {
    public string Username { get; set; }
    public string Password { get; set; }
  }

  public class ObjectQuery
  {
    public ObjectQuery(string query)
    {
      QueryString = query;
    }

    public string QueryString { get; set; }
  }

  public class ManagementBaseObject
  {
    internal Dictionary<string, object> Properties = new Dictionary<string, object>();

    public object this[string propertyName]
    {
      get
      {
        object v;
        if (!Properties.TryGetValue(propertyName, out v))
        {
          throw new ManagementException("Not found");
        }
        return v;
      }
    }
  }

  public class ManagementObjectCollection : List<ManagementBaseObject>
  {
  }

  public class ManagementScope
  {
    private string host;

    /// <summary>
    /// The options are not kept, so user name and password play no part here, while WMI uses them
    /// for a remote host and refuses them on a local connection.
    /// </summary>
    public ManagementScope(string path, ConnectionOptions options)
    {
      host = path.TrimStart('\\').Split('\\')[0];
    }

    public bool IsConnected { get; private set; }

    public void Connect()
    {
      IEnumerable<IPAddress> own = NetworkInterface.GetAllNetworkInterfaces()
        .SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(u => u.Address);
      try
      {
        IsConnected = Dns.GetHostAddresses(host).Any(a => IPAddress.IsLoopback(a) || own.Contains(a));
        if (IsConnected)
        {
          return;
        }
      }
      catch (Exception)
      {
      }
      throw new COMException("The RPC server is unavailable.", unchecked((int)0x800706BA));
    }
  }

  public class ManagementObjectSearcher
  {
    private ManagementScope scope;
    private ObjectQuery query;

    public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
    {
      this.scope = scope;
      this.query = query;
    }

    public ManagementObjectCollection Get()
    {
      if (!scope.IsConnected)
      {
        scope.Connect();
      }
      ManagementObjectCollection list = new ManagementObjectCollection();
      string dmi = "/sys/class/dmi/id/";
      // Only the last space-separated word of the query is taken as the class, so the selected
      // property list is ignored and a query ending in a WHERE clause fails here as an invalid
      // class, where WMI would filter the rows by it.
      switch (query.QueryString.Split(' ').Last())
      {
        case "Win32_BIOS":
          list.Add(Bag("Manufacturer", Read(dmi + "bios_vendor"), "SMBIOSBIOSVersion", Read(dmi + "bios_version")));
          break;
        case "Win32_OperatingSystem":
          string os = Read("/etc/os-release");
          // memory figures in KB, as WMI gives them
          list.Add(Bag("Caption", Field(os, "PRETTY_NAME", '='), "Version", Read("/proc/sys/kernel/osrelease"),
            "Manufacturer", Field(os, "VENDOR_NAME", '='), "WindowsDirectory", null,
            "FreePhysicalMemory", Mem("MemAvailable"), "TotalVirtualMemorySize", Mem("MemTotal") + Mem("SwapTotal"),
            "FreeVirtualMemory", Mem("MemAvailable") + Mem("SwapFree"), "SizeStoredInPagingFiles", Mem("SwapTotal")));
          break;
        case "Win32_ComputerSystem":
          string domain = Read("/proc/sys/kernel/domainname");
          list.Add(Bag("Name", Dns.GetHostName(), "TotalPhysicalMemory", Mem("MemTotal") * 1024,
            "Manufacturer", Read(dmi + "sys_vendor"), "Model", Read(dmi + "product_name"),
            "SystemType", Read("/proc/sys/kernel/arch"), "Domain", domain == "(none)" ? null : domain));
          break;
        case "Win32_Processor":
          // one per physical package, as Win32_Processor; one per CPU when the package is not told
          foreach (var cpu in (Read("/proc/cpuinfo") ?? "").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries)
            .Where(b => Field(b, "processor", ':') != null)
            .GroupBy(b => Field(b, "physical id", ':') ?? Field(b, "processor", ':')))
          {
            list.Add(Bag("Name", Field(cpu.First(), "model name", ':')));
          }
          break;
        case "Win32_LogicalDisk":
          string[] mounts = (Read("/proc/mounts") ?? "").Split('\n');
          foreach (DriveInfo d in DriveInfo.GetDrives())
          {
            string[] m = mounts.Select(l => l.Split(' ')).LastOrDefault(f => f.Length > 2 && f[1] == d.Name);
            // System.IO.DriveType has the numbers of WMI's DriveType
            list.Add(Bag("Name", d.Name, "Size", (ulong)d.TotalSize, "FreeSpace", (ulong)d.TotalFreeSpace,
              "DriveType", (uint)d.DriveType, "FileSystem", m == null ? d.DriveFormat : m[2]));
          }
          break;
        case "Win32_TimeZone":
          list.Add(Bag("StandardName", TimeZoneInfo.Local.StandardName));
          break;
        default:
          throw new ManagementException("Invalid class");
      }
      return list;
    }

    static ManagementBaseObject Bag(params object[] pairs)
    {
      ManagementBaseObject mo = new ManagementBaseObject();
      for (int i = 0; i < pairs.Length; i += 2)
      {
        mo.Properties[(string)pairs[i]] = pairs[i + 1];
      }
      return mo;
    }

    static string Read(string path)
    {
      try
      {
        return File.ReadAllText(path).Trim();
      }
      catch (Exception)
      {
        return null;
      }
    }

    static string Field(string text, string key, char sep)
    {
      foreach (string l in (text ?? "").Split('\n'))
      {
        int i = l.IndexOf(sep);
        if (i > 0 && l.Substring(0, i).Trim() == key)
        {
          return l.Substring(i + 1).Trim().Trim('"');
        }
      }
      return null;
    }

    static ulong Mem(string key)
    {
      string v = Field(Read("/proc/meminfo"), key, ':');
      return v == null ? 0 : ulong.Parse(v.Split(' ')[0]);
    }
  }
}

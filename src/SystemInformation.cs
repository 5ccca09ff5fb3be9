/*
 * Collects a hardware and operating system summary of one host over WMI. Get connects a
 * ManagementScope to the host's root\cimv2 namespace and keeps it in a field. It then runs one
 * SELECT per WMI class through Query and copies each result into the public fields. Query reads
 * that stored scope, so Get must assign it before querying. Access and WMI errors reach the
 * caller; other failures become a Status value.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;

namespace RDAdminPro
{
  public class SystemInformation
  {
    #region ** types ** //
    public enum Status
    {
      Success,
      Unreachable,
      Failed
    }

    /// <summary>
    /// The cast in Get maps the numeric DriveType code by position, so these members must stay in
    /// this order.
    /// </summary>
    public enum DriveTypes
    {
      Unknown,
      NoRootDirectory,
      RemovableDisk,
      LocalDisk,
      NetworkDrive,
      CompactDisc,
      RAMDisk
    }

    public class OSVersionInfo
    {
      public string description;
    }

    public class TimezoneInfo
    {
      public string standardname;
    }

    public class Processor
    {
      public string name;
    }

    public class LogicalDrive
    {
      public string name;
      public ulong size;
      public ulong freespace;
      public DriveTypes drivetype;
      public string filesystem;
    }
    #endregion

    #region ** fields ** //
    public string Bios, OSName, OSManufacturer, ComputerName, WindowsDirectory;
    public string SystemManufacturer, SystemModel, SystemType, Domain;
    public OSVersionInfo OSVersion = new OSVersionInfo();
    public TimezoneInfo Timezone = new TimezoneInfo();
    // sizes in KB
    public ulong TotalPhysicalMemory, FreePhysicalMemory, TotalVirtualMemory, FreeVirtualMemory, PageFileSize;
    public uint NumberOfProcessors;
    public Processor[] Processors = new Processor[0];
    public LogicalDrive[] LogicalDrives = new LogicalDrive[0];
    /// <summary>
    /// Set by Get, read by Query.
    /// </summary>
    private ManagementScope scope;
    #endregion

    #region ** methods ** //
    public Status Get(string host)
    {
      // A null user means no credentials are set, so the connection uses the caller's own
      // identity.
      return Get(host, null, null);
    }

    // ManagementException and UnauthorizedAccessException reach the caller (frmMain reports them).
    public Status Get(string host, string user, string password)
    {
      try
      {
        ConnectionOptions options = new ConnectionOptions();
        if (user != null)
        {
          options.Username = user;
          options.Password = password;
        }
        scope = new ManagementScope(@"\\" + host + @"\root\cimv2", options);
        scope.Connect();

        // If a class returns several instances, each loop overwrites the fields, so the last
        // instance wins.
        foreach (ManagementBaseObject mo in Query("Win32_BIOS"))
        {
          Bios = (mo["Manufacturer"] + " " + mo["SMBIOSBIOSVersion"]).Trim();
        }
        foreach (ManagementBaseObject mo in Query("Win32_OperatingSystem"))
        {
          OSName = mo["Caption"] as string;
          OSVersion.description = mo["Version"] as string;
          OSManufacturer = mo["Manufacturer"] as string;
          WindowsDirectory = mo["WindowsDirectory"] as string;
          // Win32_OperatingSystem gives these in KB already
          FreePhysicalMemory = Convert.ToUInt64(mo["FreePhysicalMemory"]);
          TotalVirtualMemory = Convert.ToUInt64(mo["TotalVirtualMemorySize"]);
          FreeVirtualMemory = Convert.ToUInt64(mo["FreeVirtualMemory"]);
          PageFileSize = Convert.ToUInt64(mo["SizeStoredInPagingFiles"]);
        }
        foreach (ManagementBaseObject mo in Query("Win32_ComputerSystem"))
        {
          ComputerName = mo["Name"] as string;
          // Win32_ComputerSystem reports bytes, and dividing by 1024 matches the KB fields; for
          // example, 8589934592 bytes becomes 8388608 KB.
          TotalPhysicalMemory = Convert.ToUInt64(mo["TotalPhysicalMemory"]) / 1024;
          SystemManufacturer = mo["Manufacturer"] as string;
          SystemModel = mo["Model"] as string;
          SystemType = mo["SystemType"] as string;
          Domain = mo["Domain"] as string;
        }
        List<Processor> cpus = new List<Processor>();
        foreach (ManagementBaseObject mo in Query("Win32_Processor"))
        {
          // Appending an empty string turns a null Name into an empty string before Trim.
          cpus.Add(new Processor { name = (mo["Name"] + "").Trim() });
        }
        Processors = cpus.ToArray();
        NumberOfProcessors = (uint)Processors.Length;
        List<LogicalDrive> drives = new List<LogicalDrive>();
        foreach (ManagementBaseObject mo in Query("Win32_LogicalDisk"))
        {
          // Convert.ToUInt64 turns a null Size or FreeSpace, such as on a drive without media,
          // into 0.
          drives.Add(new LogicalDrive
          {
            name = mo["Name"] as string,
            size = Convert.ToUInt64(mo["Size"]) / 1024,
            freespace = Convert.ToUInt64(mo["FreeSpace"]) / 1024,
            drivetype = (DriveTypes)Convert.ToUInt32(mo["DriveType"]),
            filesystem = mo["FileSystem"] as string
          });
        }
        LogicalDrives = drives.ToArray();
        foreach (ManagementBaseObject mo in Query("Win32_TimeZone"))
        {
          Timezone.standardname = mo["StandardName"] as string;
        }
        return Status.Success;
      }
      catch (ManagementException)
      {
        // Rethrown so the general catch below does not turn these into Status.Failed; keep these
        // clauses above it.
        throw;
      }
      catch (UnauthorizedAccessException)
      {
        throw;
      }
      catch (COMException ex) when ((uint)ex.ErrorCode == 0x800706BA)
      {
        // A COMException with this one error code counts as unreachable; any other COMException
        // falls through to Failed.
        return Status.Unreachable;
      }
      catch (Exception)
      {
        // Fields filled by earlier queries in this call keep their new values when a later step
        // fails.
        return Status.Failed;
      }
    }

    private ManagementObjectCollection Query(string wmiclass)
    {
      return new ManagementObjectSearcher(scope, new ObjectQuery("SELECT * FROM " + wmiclass)).Get();
    }
    #endregion
  }
}

// Stand-in for WMI (System.Management): WMI does not exist under Mono on Linux. Only the members
// that PCB Maker calls: ManagementObjectSearcher(query), Get() and the objects' indexer. It answers
// "SELECT <property> FROM <class>" from this machine: network MAC addresses, /proc/cpuinfo and
// /sys/class/dmi/id.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementBaseObject(string propertyName, object value)
        {
            properties[propertyName] = value;
        }

        public object this[string propertyName]
        {
            // A property name the object does not hold gives null in this stub, unlike
            // System.Management, which throws a ManagementException.
            get { return properties.TryGetValue(propertyName, out object value) ? value : null; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string propertyName, object value) : base(propertyName, value) { }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count { get { return objects.Count; } }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match match = Regex.Match(queryString, @"SELECT\s+(\w+)\s+FROM\s+(\w+)", RegexOptions.IgnoreCase);
            if (!match.Success)
                throw new ManagementException("Invalid query");
            string propertyName = match.Groups[1].Value;
            // Values that are null or empty are dropped here, so an instance whose property is
            // unset is left out of the collection, whereas WMI returns it with a null property
            // value.
            List<ManagementObject> objects = Values(match.Groups[2].Value, propertyName)
                .Where(v => !string.IsNullOrEmpty(v))
                .Select(v => new ManagementObject(propertyName, v)).ToList();
            return new ManagementObjectCollection(objects);
        }

        private static IEnumerable<string> Values(string className, string propertyName)
        {
            switch (className.ToLowerInvariant() + "." + propertyName.ToLowerInvariant())
            {
                case "win32_networkadapterconfiguration.macaddress":
                    return NetworkInterface.GetAllNetworkInterfaces()
                        .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        .Select(n => string.Join(":", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))));
                case "win32_processor.processorid":
                    return new[] { CpuInfo("cpu family") + "-" + CpuInfo("model") + "-" + CpuInfo("stepping") };
                case "win32_processor.name":
                    return new[] { CpuInfo("model name") };
                case "win32_processor.manufacturer":
                    return new[] { CpuInfo("vendor_id") };
                case "win32_bios.manufacturer":
                    return new[] { Dmi("bios_vendor") };
                case "win32_bios.smbiosbiosversion":
                case "win32_bios.version":
                    return new[] { Dmi("bios_version") };
                case "win32_bios.releasedate":
                    return new[] { Dmi("bios_date") };
                case "win32_diskdrive.model":
                    return Directory.Exists("/sys/block")
                        ? Directory.GetDirectories("/sys/block").Select(d => ReadFile(Path.Combine(d, "device", "model")))
                        : Enumerable.Empty<string>();
                case "win32_baseboard.manufacturer":
                    return new[] { Dmi("board_vendor") };
                case "win32_baseboard.name":
                    return new[] { Dmi("board_name") };
                case "win32_baseboard.serialnumber":
                    return new[] { Dmi("board_serial") };
                default:
                    return Enumerable.Empty<string>();
            }
        }

        private static string CpuInfo(string key)
        {
            string text = ReadFile("/proc/cpuinfo");
            Match match = Regex.Match(text, "^" + Regex.Escape(key) + @"\s*:\s*(.*)$", RegexOptions.Multiline);
            return match.Success ? match.Groups[1].Value.Trim() : null;
        }

        private static string Dmi(string name)
        {
            return ReadFile("/sys/class/dmi/id/" + name);
        }

        private static string ReadFile(string path)
        {
            try { return File.ReadAllText(path).Trim(); }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Dispose has an empty body in this stub and releases nothing.
        /// </summary>
        public void Dispose() { }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }
}

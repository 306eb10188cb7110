// Stand-in for System.Management (WMI), which Mono lacks: the queries ClassHardware and ClassSoftware
// run, answered from what Linux shows of this machine (/proc/cpuinfo, /sys/class/net, /sys/block,
// /sys/class/dmi/id, /etc/os-release). A property Linux does not show is null, as WMI gives it.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _Properties;

        internal ManagementObject(Dictionary<string, object> properties) { _Properties = properties; }

        /// <summary>An object path such as win32_logicaldisk.deviceid='C:'.</summary>
        public ManagementObject(string path) { _Properties = new Dictionary<string, object>(); }

        /// <summary>Linux keeps no volume serial number (win32_logicaldisk): its properties stay null.</summary>
        public void Get() { }

        public object this[string propertyName]
        {
            // A property name the object lacks gives null in this stub, where System.Management
            // throws a ManagementException (Not found).
            get { object v; return _Properties.TryGetValue(propertyName, out v) ? v : null; }
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>
    {
        private readonly List<ManagementObject> _Items;
        internal ManagementObjectCollection(List<ManagementObject> items) { _Items = items; }
        public IEnumerator<ManagementObject> GetEnumerator() { return _Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _Items.GetEnumerator(); }
    }

    public class ManagementObjectSearcher
    {
        private readonly string _Class;

        public ManagementObjectSearcher(string queryString)
        {
            _Class = Regex.Match(queryString, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        /// <summary>
        /// The scope is ignored in this stub; System.Management runs the query in the WMI namespace
        /// that the scope names.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString) : this(queryString) { }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(Wmi.Query(_Class).Select(p => new ManagementObject(p)).ToList());
        }
    }

    internal static class Wmi
    {
        internal static IEnumerable<Dictionary<string, object>> Query(string wmiClass)
        {
            bool dmi = Directory.Exists("/sys/class/dmi/id");
            // A class not handled below yields no objects in this stub, where WMI reports an
            // invalid class.
            switch (wmiClass.ToLowerInvariant())
            {
                case "win32_processor":
                    yield return Props("Name", ProcessorName(), "ProcessorID", ProcessorId());
                    break;
                case "win32_networkadapter":
                    // adapters in interface order; the loopback has no MAC address
                    foreach (string dir in Directory.GetDirectories("/sys/class/net").OrderBy(d => int.Parse(Read(d + "/ifindex") ?? "0")))
                    {
                        string mac = (Read(dir + "/address") ?? "").ToUpperInvariant();
                        yield return Props("MACAddress", mac == "" || mac.Trim('0', ':') == "" ? null : mac);
                    }
                    break;
                case "win32_physicalmedia":
                case "win32_diskdrive":
                    // block devices backed by a device (not loop, ram or zram); the MBR signature
                    // cannot be read without root, so Signature stays null as for GPT disks
                    foreach (string dir in Directory.GetDirectories("/sys/block").Where(d => Directory.Exists(d + "/device")).OrderBy(d => d))
                        yield return Props("SerialNumber", Read(dir + "/device/serial") ?? Read(dir + "/serial"), "Signature", null);
                    break;
                case "win32_bios":
                    if (dmi) yield return Props("SerialNumber", Dmi("product_serial"), "ReleaseDate", BiosDate(Dmi("bios_date")));
                    break;
                case "win32_baseboard":
                    if (dmi) yield return Props("Manufacturer", Dmi("board_vendor"), "Product", Dmi("board_name"), "SerialNumber", Dmi("board_serial"));
                    break;
                case "win32_videocontroller":
                    if (Directory.Exists("/sys/class/drm"))
                        foreach (string dir in Directory.GetDirectories("/sys/class/drm").Where(d => Regex.IsMatch(Path.GetFileName(d), @"^card\d+$")))
                            yield return Props("Caption", Regex.Match(Read(dir + "/device/uevent") ?? "", @"DRIVER=(\S+)").Groups[1].Value);
                    break;
                case "win32_operatingsystem":
                    Match name = Regex.Match(Read("/etc/os-release") ?? "", "^PRETTY_NAME=\"?([^\"\n]*)", RegexOptions.Multiline);
                    yield return Props("Caption", name.Success ? name.Groups[1].Value : "Linux",
                        "Version", Read("/proc/sys/kernel/osrelease"), "SerialNumber", Read("/etc/machine-id"));
                    break;
            }
        }

        private static Dictionary<string, object> Props(params object[] pairs)
        {
            Dictionary<string, object> d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < pairs.Length; i += 2) d[(string)pairs[i]] = pairs[i + 1];
            return d;
        }

        private static string Read(string path)
        {
            try { return File.Exists(path) ? File.ReadAllText(path).Trim() : null; }
            catch (IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }
        }

        /// <summary>A DMI field; one only root may read (the serials) gives "" as WMI gives a blank field.</summary>
        private static string Dmi(string field)
        {
            string path = "/sys/class/dmi/id/" + field;
            return File.Exists(path) ? Read(path) ?? "" : null;
        }

        /// <summary>DMI's MM/DD/YYYY as WMI's YYYYMMDD000000.000000+000.</summary>
        private static string BiosDate(string date)
        {
            Match m = Regex.Match(date ?? "", @"^(\d\d)/(\d\d)/(\d{4})$");
            return m.Success ? m.Groups[3].Value + m.Groups[1].Value + m.Groups[2].Value + "000000.000000+000" : null;
        }

        private static Dictionary<string, string> Cpu()
        {
            // the first processor's fields
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (string line in (Read("/proc/cpuinfo") ?? "").Split('\n').TakeWhile(l => l.Trim() != ""))
            {
                int c = line.IndexOf(':');
                if (c > 0) d[line.Substring(0, c).Trim()] = line.Substring(c + 1).Trim();
            }
            return d;
        }

        private static string ProcessorName()
        {
            Dictionary<string, string> cpu = Cpu();
            string s;
            if (cpu.TryGetValue("model name", out s)) return s;
            cpu.TryGetValue("CPU implementer", out s);
            string part;
            cpu.TryGetValue("CPU part", out part);
            return "CPU implementer " + s + ", part " + part;
        }

        /// <summary>
        /// As WMI's ProcessorId: the processor signature and features, 16 hex digits. On x86 the
        /// CPUID(1) EDX flags and EAX signature rebuilt from /proc/cpuinfo; on ARM the MIDR register.
        /// </summary>
        private static string ProcessorId()
        {
            string midr = Read("/sys/devices/system/cpu/cpu0/regs/identification/midr_el1");
            if (midr != null) return Convert.ToUInt64(midr, 16).ToString("X16");
            Dictionary<string, string> cpu = Cpu();
            string[] edxFlags = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep", "mtrr", "pge", "mca", "cmov",
                "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };
            string flags;
            cpu.TryGetValue("flags", out flags);
            List<string> have = (flags ?? "").Split(' ').ToList();
            uint edx = 0;
            for (int i = 0; i < 32; i++) if (edxFlags[i] != "" && have.Contains(edxFlags[i])) edx |= 1u << i;
            Func<string, uint> f = k => { string v; return cpu.TryGetValue(k, out v) ? uint.Parse(v) : 0; };
            uint family = f("cpu family"), model = f("model"), stepping = f("stepping");
            uint eax = stepping | (model & 0xF) << 4 | Math.Min(family, 15) << 8 | (model >> 4) << 16 | (family > 15 ? family - 15 : 0) << 20;
            return edx.ToString("X8") + eax.ToString("X8");
        }
    }
}

/*
 * Reports fixed and runtime details about the program and the host machine through static
 * read-only properties that share no state. Version is built from the running assembly's version
 * number. OSName, OSVersion and SN each run their own WMI query against Win32_OperatingSystem
 * every time they are read, with nothing cached, and return one property of the result as text.
 */
using System;
using System.Management;
using System.Reflection;

namespace Comp
{
    public class ClassSoftware
    {
        public static string Soft
        {
            get
            {
                return "Component-2014";
            }
        }
        public static string Version
        {
            get
            {
                Version Ver = Assembly.GetExecutingAssembly().GetName().Version;
                string Number = Ver.Major.ToString() + "." + Ver.Minor.ToString() + "." + Ver.Build.ToString();
                return Number;
            }
        }
        public static string OSName
        {
            get
            {
                // Stays empty if the query returns no objects; otherwise the loop keeps the value
                // from the last object enumerated.
                string Result = "";
                ManagementObjectSearcher QuerySearch = new ManagementObjectSearcher(
                   "root\\CIMV2",
                   "SELECT * FROM Win32_OperatingSystem");
                foreach (ManagementObject WmiObject in QuerySearch.Get())
                {
                    Result = WmiObject["Caption"].ToString();
                }
                return Result;
            }
        }

        public static string OSVersion
        {
            get
            {
                string Result = "";
                ManagementObjectSearcher QuerySearch = new ManagementObjectSearcher(
                   "root\\CIMV2",
                   "SELECT * FROM Win32_OperatingSystem");
                foreach (ManagementObject WmiObject in QuerySearch.Get())
                {
                    Result = WmiObject["Version"].ToString();
                }
                return Result;
            }
        }

        public static string SN
        {
            get
            {
                string Result = "";
                // This is the same query as OSName and OSVersion, reading the SerialNumber
                // property with the same empty-or-last-value behaviour.
                ManagementObjectSearcher QuerySearch = new ManagementObjectSearcher(
                   "root\\CIMV2",
                   "SELECT * FROM Win32_OperatingSystem");
                foreach (ManagementObject WmiObject in QuerySearch.Get())
                {
                    Result = WmiObject["SerialNumber"].ToString();
                }
                return Result;
            }
        }
    }
}

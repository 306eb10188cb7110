/*
 * Reads identifiers of the local machine through WMI queries from System.Management: disk serial
 * and signature, system volume serial, processor ID, BIOS serial and release date, and a network
 * adapter MAC address. The constructor sets every field to an empty string. Start then calls the
 * getters one after another and stores their results, so the read-only properties stay empty until
 * Start has run. The MAC address Start picks depends on FormMain.Conf.Adapter. Most helpers are
 * static and can be called without an instance; they differ in whether they keep the first, the
 * last or the n-th matching WMI object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management;
using System.Text;

namespace Comp
{
    /// <summary>
    /// Действия с оборудованием
    /// </summary>
    public class ClassHardware
    {
        /// <summary>
        /// Cached results of Start; the properties below only return these fields and never query
        /// WMI themselves.
        /// </summary>
        private string _DiskSerialNumber;
        private string _VolumeSerialNumber;       
        private string _DiskDriveSignature;
        private string _ProcessorID;
        private string _BIOSSerialNumber;
        private string _BIOSReleaseDate;
        private string _MACAddress;

        /// <summary>
        /// Серийный номер интерфейса
        /// </summary>
        public string DiskSerialNumber
        {
            get { return _DiskSerialNumber; }
        }
        /// <summary>
        /// Серийный номер тома
        /// </summary>
        public string VolumeSerialNumber
        {
            get { return _VolumeSerialNumber; }
        }
        /// <summary>
        /// Сигнатура интерфейса
        /// </summary>
        public string DiskDriveSignature
        {
            get { return _DiskDriveSignature; }
        }
        /// <summary>
        /// ID процессора
        /// </summary>
        public string ProcessorID
        {
            get { return _ProcessorID; }
        }
        /// <summary>
        /// Серийный номер BIOS
        /// </summary>
        public string BIOSSerialNumber
        {
            get { return _BIOSSerialNumber; }
        }
        /// <summary>
        /// Дата выпуска BIOS
        /// </summary>
        public string BIOSReleaseDate
        {
            get { return _BIOSReleaseDate; }
        }
        /// <summary>
        /// МАС-адрес сетевой платы
        /// </summary>
        public string MACAddress
        {
            get { return _MACAddress; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ClassHardware()
        {
            _DiskSerialNumber = "";
            _VolumeSerialNumber = "";           
            _DiskDriveSignature = "";
            _ProcessorID = "";
            _BIOSSerialNumber = "";
            _BIOSReleaseDate = "";
            _MACAddress = "";
            
        }

        /// <summary>
        /// Определить все параметры
        /// </summary>
        public void Start()
        {
            // Each call runs its own WMI query. An exception in one call stops Start and leaves
            // the remaining fields at their previous values.
            _DiskSerialNumber = GetDiskSerialNumber();
            _VolumeSerialNumber = GetVolumeSerialNumber();            
            _DiskDriveSignature = GetDiskDriveSignature();
            _ProcessorID = GetProcessorID();
            _BIOSSerialNumber = GetBIOSSerialNumber();
            _BIOSReleaseDate = GetBIOSReleaseDate();
            // The configured adapter number is used as a 1-based position among adapters that
            // report a MAC, as described at GetMACAddress.
            _MACAddress = GetMACAddress(FormMain.Conf.Adapter);
        }
        /// <summary>
        /// Получить серийный номер интерфейса
        /// </summary>
        /// <returns>Cерийный номер</returns>
        public string GetDiskSerialNumber()
        {
            // Returns the first non-null SerialNumber, then "-" and the number of media visited up
            // to and including it. A serial on the second entry gives "<serial>-2"; if none of
            // three entries has one, the result is "-3".
            string s = "";
            int i = 0;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                i++;
                if (queryObj["SerialNumber"] != null)
                {
                    s = queryObj["SerialNumber"].ToString();
                    break;
                }
            }
            return s + "-" + i.ToString();
        }
        /// <summary>
        /// Получить серийный номер тома
        /// </summary>
        /// <returns>Cерийный номер</returns>
        public static string GetVolumeSerialNumber()
        {            
            string s = "";
            // The drive letter is the first character of the system folder path, so a system
            // folder on C: queries win32_logicaldisk with deviceid 'C:'.
            string Drive = Environment.GetFolderPath(Environment.SpecialFolder.System).Substring(0, 1);                       
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid='" + Drive + ":'");
            // Get loads the object's properties from WMI before the indexer reads
            // VolumeSerialNumber.
            disk.Get();
            s = disk["VolumeSerialNumber"].ToString();
            return s;
        }
        /// <summary>
        /// Получить сигнатуру интерфейса
        /// </summary>
        /// <returns>Сигнатура</returns>
        public static string GetDiskDriveSignature()
        {
            string s = "";
            // Same scheme as GetDiskSerialNumber: the first non-null Signature, "-" and the count
            // of drives visited, so no signature on two drives gives "-2".
            int i = 0;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                i++;
                if (queryObj["Signature"] != null)
                {
                    s = queryObj["Signature"].ToString();
                    break;
                }
            }
            return s + "-" + i.ToString();
        }
        /// <summary>
        /// Получить название процессора
        /// </summary>
        /// <returns>Название процессора</returns>
        public static string GetProcessorName()
        {
            string s = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                // With several processors, each one overwrites s, so the last processor's Name is
                // returned.
                s = queryObj["Name"].ToString();
            }
            return s;
        }
        /// <summary>
        /// Получить ID процессора
        /// </summary>
        /// <returns>ID процессора</returns>
        public static string GetProcessorID()
        {
            string s = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                // When there are several processors, the last one that reports an ID wins.
                if (queryObj["ProcessorID"] != null)
                {
                    s = queryObj["ProcessorID"].ToString();
                }
            }
            return s;
        }
        /// <summary>
        /// Получить серийный номер BIOS компьютера
        /// </summary>
        /// <returns>Серийный номер BIOS</returns>
        public static string GetBIOSSerialNumber()
        {
            string s = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BIOS");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                // Keeps the SerialNumber of the last BIOS object that reports one, or an empty
                // string if none does.
                if (queryObj["SerialNumber"] != null)
                {
                    s = queryObj["SerialNumber"].ToString();                
                }
            }
            return s;
        }
        /// <summary>
        /// Получить дату обновления BIOS
        /// </summary>
        /// <returns>Дата BIOS</returns>
        public static string GetBIOSReleaseDate()
        {
            string s = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BIOS");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                if (queryObj["ReleaseDate"] != null)
                {
                    s = queryObj["ReleaseDate"].ToString();
                    // формат даты:  "YYYYMMDD000000.000000+000"
                    if (s.Length > 8)
                    {
                        // Keeps the first 8 characters, the YYYYMMDD part. Values of 8 characters
                        // or fewer are returned unchanged.
                        s = s.Substring(0, 8);
                    }                    
                }
            }
            return s;
        }
        /// <summary>
        /// Получить МАС-адрес сетевой платы
        /// </summary>
        /// <param name="SN">Порядковый номер для нескольких плат</param>
        /// <returns>МАС-адрес</returns>
        public static string GetMACAddress(int SN)
        {
            string s = "";
            // i counts only adapters that report a MAC, so SN is a 1-based position among them:
            // with three such adapters, SN 2 returns the second. For SN 0, a negative SN or one
            // beyond the count, the loop never breaks and the last MAC is returned. With no
            // adapters the result is empty.
            int i = 0;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                if (queryObj["MACAddress"] != null)
                {
                    i++;
                    s = queryObj["MACAddress"].ToString();
                    if (i == SN)
                    {
                        break;
                    }                                       
                }                
            }
            return s;
        }
        /// <summary>
        /// Получить список МАС-адресов сетевой платы (всех подключений)
        /// </summary>
        /// <param name="MACList">Возвращаемый список строк с MAC-адресами </param>
        public static void GetMACAddressList(List<string> MACList)
        {
            string s;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                if (queryObj["MACAddress"] != null)
                {                    
                    s = queryObj["MACAddress"].ToString();
                    // Appends to the caller's list without clearing it, so two calls on one list
                    // repeat the addresses. The list must not be null.
                    MACList.Add(s);                    
                }
            }
        }
        /// <summary>
        /// Получить производителя материнской платы
        /// </summary>
        /// <returns>Производитель платы</returns>
        public static string GetBoardManufacturer()
        {
            string s = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                // Every baseboard object overwrites s, so the last one's Manufacturer is returned;
                // GetBoardModel and GetBoardSN follow the same pattern.
                s = queryObj["Manufacturer"].ToString();
            }
            return s;
        }
        /// <summary>
        /// Получить модель материнской платы
        /// </summary>
        /// <returns>Модель материнской платы</returns>
        public static string GetBoardModel()
        {
            string s = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                s = queryObj["Product"].ToString();
            }
            return s;
        }
        /// <summary>
        /// Получить серийный номер материнской платы
        /// </summary>
        /// <returns>Серийный номер материнской платы</returns>
        public static string GetBoardSN()
        {
            string s = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                s = queryObj["SerialNumber"].ToString();
            }
            return s;
        }
        /// <summary>
        /// Получить информацию о видеокарте
        /// </summary>
        /// <returns>Название видеокарты</returns>
        public static string GetVideoCard()
        {
            string s = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                // The last video controller's Caption is returned when several are present.
                s = queryObj["Caption"].ToString();
            }
            return s;
        }

        /// <summary>
        /// Преобразовать HEX-строку в ASCII строку
        /// </summary>
        /// <param name="hex">HEX-строка</param>
        /// <returns>ASCII строка</returns>
        private static string HexToString(string hex)
        {
            StringBuilder sb = new StringBuilder();
            // Reads two characters at a time: a pair such as "4A" is parsed as hexadecimal 74 and
            // appended as the character with that code. The bound hex.Length - 2 drops an odd
            // trailing character, and an empty string gives an empty result.
            for (int i = 0; i <= hex.Length - 2; i += 2)
            {
                sb.Append(Convert.ToString(Convert.ToChar(int.Parse(hex.Substring(i, 2), NumberStyles.HexNumber))));
            }
            return sb.ToString();
        }
    }  
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Comp
{
    /// <summary>
    /// Класс содержит статические члены для управления лицензиями.
    /// </summary>
    public static class ClassLic
    {
        /// <summary>
        /// Состояние активации лицензии.
        /// </summary>
        public enum eState
        { 
            /// <summary>
            /// Состояние активации лицензии не определено.
            /// </summary>
            Unknown,
            /// <summary>
            /// Запрошеный код регистрации неверный.
            /// </summary>
            FaultCode,
            /// <summary>
            /// Запрошеный пользовательский ключ неверный.
            /// </summary>
            FaultKey,
            /// <summary>
            /// Запрошеный пользовательский ключ отозван.
            /// </summary>
            CancelKey,
            /// <summary>
            /// Запрошеная версия лицензии активирована.
            /// </summary>
            OK
        };
        /// <summary>
        /// Варианты лицензий.
        /// </summary>
        public enum eLic
        {
            /// <summary>
            /// Бесплатная версия.
            /// </summary>
            Free,
            /// <summary>
            /// Профессиональная версия.
            /// </summary>
            Pro,
            // Уровни других версий с ограничениями; в этой версии ограничена бесплатная
            Base = Free,
            Demo = Free,
            Trial = Free,
            NoADM = Free
        };

        // Имена уровня без лицензии в других версиях; в этой версии это бесплатная
        public static class LicType { public const eLic Free = eLic.Free; }
        public static class Licence { public const eLic OFF = eLic.Free; }
        public static class enLic { public const eLic Null = eLic.Free; }

        /// <summary>
        /// Возможности, доступные только с профессиональной лицензией.
        /// </summary>
        public static bool CanExport { get { return _Lic == eLic.Pro; } }
        public static bool CanImport { get { return _Lic == eLic.Pro; } }
        public static bool CanBarcode { get { return _Lic == eLic.Pro; } }
        public static bool CanTask { get { return _Lic == eLic.Pro; } }

        /// <summary>
        /// Код активации этого компьютера (код бесплатной лицензии).
        /// </summary>
        public static string ActivationCode_2 { get { return _FreeLicense.Code; } }

        private const string FileName = "Lic.xml"; //Название файла лицензий в папке с программой.
        private static eState _State; //Состояние активации.
        private static eLic _Lic; //Текущий уровень лицензии.
        private static List<string> _Cancels; //Список отозванных лицензий.
        private static ClassLicense _FreeLicense; //Лицензия бесплатной версии.
        private static ClassLicenses _ProLicenses; //Список профессиональных лицензий.
        private static ClassLicense _ActiveLicense; //Активная лицензия.

        /// <summary>
        /// Тип состояния активации.
        /// </summary>
        public static eState State { get { return _State; } }
        /// <summary>
        /// Текущий тип лицензии для пользователя.
        /// </summary>
        public static eLic Lic { get { return _Lic; } }
        /// <summary>
        /// Свойства бесплатной лицензии.
        /// </summary>
        public static ClassLicense FreeLicense { get { return _FreeLicense; } }
        /// <summary>
        /// Свойства профессиональных лицензий.
        /// </summary>
        public static ClassLicenses ProLicenses { get { return _ProLicenses; } }
        /// <summary>
        /// Свойства активной лицензии.
        /// </summary>
        public static ClassLicense ActiveLicense { get { return _ActiveLicense; } }

        /// <summary>
        /// Статический конструктор объекта.
        /// </summary>
        static ClassLic()
        {
            _State = eState.Unknown;
            _Lic = eLic.Free;

            //Создание списка отозванных лицензий.
            _Cancels = new List<string>();

            _Cancels.Add("CP05-3847-422C-0062");
            _Cancels.Add("CP06-4A6C-5B2E-687F");
            _Cancels.Add("CP11-126A-5F26-3D01");
            _Cancels.Add("CP22-141A-7D03-3A13");
            _Cancels.Add("CP26-1E34-0613-2040");
            _Cancels.Add("CP2A-0C24-6159-1970");
            _Cancels.Add("CP2A-1168-6631-2545");
            _Cancels.Add("CP2A-2556-2B6A-554D");
            _Cancels.Add("CP31-0833-1725-077D");
            _Cancels.Add("CP46-453D-627D-444D");
            _Cancels.Add("CP55-3200-0A6B-2E2D");
            _Cancels.Add("CP63-0D36-3C24-1251");
            _Cancels.Add("CP68-6C67-7717-0800");
            _Cancels.Add("CP6A-5416-2455-5D70");
            _Cancels.Add("CP70-6930-6276-7F27");
            _Cancels.Add("CP78-7622-404D-2C41");

            //Создание объекта лицензии.
            _FreeLicense = new ClassLicense();
            
            //Создание объекта профессиональных лицензий.
            _ProLicenses = new ClassLicenses();

            //Указатель на активную лицензию.
            _ActiveLicense = _FreeLicense;
        }

        /// <summary>
        /// Максимальное число шаблонов продуктов. При активированной лицензии равно максимальному числу элементов типа int.
        /// </summary>
        public static int MaxProducts
        {
           get
            {
                switch (_Lic)
                {
                    case eLic.Free: return 5;
                    case eLic.Pro: return int.MaxValue;
                    default: return 0;
                }
            }
        }
        /// <summary>
        /// Максимальное число хранилищ. При активированной лицензии равно максимальному числу элементов типа int.
        /// </summary>
        public static int MaxStores
        {
            get
            {
                switch (_Lic)
                {
                    case eLic.Free: return 7;
                    case eLic.Pro: return int.MaxValue;
                    default: return 0;
                }
            }
        }
        /// <summary>
        /// Максимальное число компонентов хранящихся на складах. При активированной лицензии равно максимальному числу элементов типа int.
        /// </summary>
        public static int MaxStockComps
        {
            get
            {
                switch (_Lic)
                {
                    case eLic.Free: return 70;
                    case eLic.Pro: return int.MaxValue;
                    default: return 0;
                }
            }
        }
        /// <summary>
        /// Максимальное количество деталей на каждом хранилище. При активированной лицензии равно максимальному числу элементов типа int.
        /// </summary>
        public static int MaxStockCount
        {
            get
            {
                switch (_Lic)
                {
                    case eLic.Free: return 1000;
                    case eLic.Pro: return int.MaxValue;
                    default: return 0;
                }
            }
        }

        /// <summary>
        /// Возвращает уникальный код регистрации для текущего "Железа".
        /// </summary>
        public static string GenerateCode()
        {
            string CPU = ClassHardware.GetProcessorID();
            string MAC = ClassHardware.GetMACAddress(FormMain.Conf.Adapter);

            string Str = CPU + MAC; //Строка содержит Номер проццессора и Мак адрес

            string MD5str = ClassMD5.GetHash(Str);  //Ключ в формате MD5Hash

            string ID = "";
            for (int i = 1; i <= MD5str.Length; i++)
            {
                if (i % 2 == 0) ID = ID + MD5str.Substring(MD5str.Length - i, 1);
                if ((i % 8 == 0) && (i < MD5str.Length)) ID = ID + "-";
            }

            return ID;//Уникальны идентификатор оборудования: CPU + MAC
        }

        /// <summary>
        /// Генерирует ключ активации ПО для указанной строки кода аппаратного обеспечения с указанной лицензией.
        /// </summary>
        public static string GenerateKey(string Str, eLic Lic)
        {
            MD5 md5 = new MD5CryptoServiceProvider();

            byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(Str);
            byte[] Hash = md5.ComputeHash(Bytes);
            int i;
            for (i = 0; i < Hash.Length; i++) Hash[i] = (byte)(Hash[Hash.Length - i - 1] >> (int)Lic);

            string Key = "";

            switch (Lic)
            {
                case eLic.Free: Key = "CF"; break;
                case eLic.Pro: Key = "CP"; break;
            }
        
            for (i = 1; i <= 7; i++)
            {
                if (Key.Replace("-", "").Length % 4 == 0) Key = Key + "-";
                byte B = Hash[i - 1];
                Key = Key + B.ToString("X2");
            }
            return Key;
        }

        /// <summary>
        /// Сравнивает код и ключ активации для текущего типа лицензии. Возвращает true при совпадении и false при не совпадении.
        /// </summary>
        public static bool Verify(string Code, string Key)
        {
            if (Key == "") return true; //Пустой ключ не проверяется.

            string Code1 = GenerateCode();
            if (Code1 != Code)
            {
                _State = eState.FaultCode;
                return false;
            }

            eLic Lic = eLic.Free;

            switch (Key.Substring(0, 2))
            {
                case "CF": Lic = eLic.Free; break;
                case "CP": Lic = eLic.Pro; break;
            }

            string Key1 = GenerateKey(Code, Lic);
            StringComparer s = StringComparer.OrdinalIgnoreCase;
            if ((s.Compare(Key1, Key) != 0))
            {
                _State = eState.FaultKey;
                return false;
            }

            if (_Cancels.Contains(Key))
            {
                _State = eState.CancelKey;
                return false;
            }

            _Lic = Lic;

            return true;
        }

        /// <summary>
        /// Сравнивает пользовательский ключ активации с ключом, сгенерированным из кода регистрации. Возвращает true при совпадении и false при не совпадении.
        /// </summary>
        public static bool Verify(string Key)
        {
            
            string Key1 = GenerateKey(_FreeLicense.Code, eLic.Pro); //Генерирование ключа активации из кода на основе профессиональной лицензии.

            StringComparer s = StringComparer.OrdinalIgnoreCase;
            if (s.Compare(Key1, Key) != 0) return false; //Проверка на соответствие сгенерированного ключа введенному пользователем.

            if (_Cancels.Contains(Key)) return false; //Проверка ключа на наличие в списке отозванных лицензий с предотвращением активации.
            return true;
        }

        /// <summary>
        /// Загружает из файла список лицензий. Возвращает true при успешной загрузке.
        /// </summary>
        public static bool Load()
        {
            if (!File.Exists(Application.StartupPath + @"\" + FileName)) return false; //Проверка наличия файла лицензий.
            XmlSerializer xmlserializer = new XmlSerializer(typeof(ClassLicenses));
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            TextReader textreader = new StreamReader(Application.StartupPath + @"\" + FileName);
            try
            {
                XmlReader xmlreader = XmlReader.Create(textreader, settings);
                _ProLicenses = xmlserializer.Deserialize(xmlreader) as ClassLicenses; //Десериализация списка лицензий. 
            }
            catch
            { }
            
            textreader.Close();
            return true;
        }

        /// <summary>
        /// Сохраняет список лицензий. Возвращает true при успешном сохранении.
        /// </summary>
        public static bool Save()
        {
            try
            {
                XmlSerializer xmlserializer = new XmlSerializer(typeof(ClassLicenses)); // Создание объекта для сериализации списка лицензий.
                TextWriter textwriter = new StreamWriter(Application.StartupPath + @"\" + FileName);
                xmlserializer.Serialize(textwriter, _ProLicenses);
                textwriter.Close();
            }
            catch
            {
                return false; //В случае ошибки возвращается false.
            }
            return true;
        }

        /// <summary>
        /// Получение и сохранение кода регистрации бесплатной лицензии.
        /// </summary>
        public static void GenerateID()
        {
            _FreeLicense.Code = GenerateCode(); //Получение и сохранение кода.
        }

        /// <summary>
        /// Сравнивает коды и ключи из списков лицензий. Выбирает активную лицензию и устанавливает соответствующий уровень доступа.
        /// </summary>
        public static void Select()
        {
            for (int i = 0; i < _ProLicenses.Licenses.Count; i++)
            {
                if (_ProLicenses.Licenses[i].Code == _FreeLicense.Code)
                {
                    //При обнаружении совпадения при сравнении кодов в списке профессиональных лицензии и бесплатном коде далее идет проверка ключа.
                    bool V = Verify(_ProLicenses.Licenses[i].Key);
                    if (V)
                    {
                        _ProLicenses.Licenses[i].State = ClassLoc.Str("Active");
                        _ActiveLicense = _ProLicenses.Licenses[i];
                        _Lic = eLic.Pro;
                    }
                    else
                    {
                        _ProLicenses.Licenses[i].State = ClassLoc.Str("Incorrect");
                    }
                }
                else
                {
                    _ProLicenses.Licenses[i].State = ClassLoc.Str("Inactive");
                }

            }

            if (_Lic != eLic.Pro)
            {
                _FreeLicense.State = ClassLoc.Str("Active");
            }

        }

        /// <summary>
        /// Вызывает метод Load на загрузку списка активных лицензий из файла, метод GenerateID на присвоение коду регистрации аппаратного обеспечения и метод Select на проверку активации.
        /// </summary>
        public static void Init()
        {
            Load();
            GenerateID();
            Select();
        }
    }
}

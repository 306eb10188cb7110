using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Torlafen
{
    /// <summary>
    /// Класс для работы с лицензированием профессиональной версии RalnoNor
    /// </summary>
    public static class ClassLic
    {
        #region Нитерфейсная часть модуля

        /// <summary>
        /// Состояние системы
        /// </summary>
        public enum eState
        {
            /// <summary>
            /// Unknown (0) is the default of _State and holds until CheckKey or Load sets another
            /// value.
            /// </summary>
            Unknown     = 0,    // Состояние неизвестно
            LicFileNo   = 1,    // В папке исполняемого файла нет лицензии
            LicFileErr  = 2,    // Ошибка в формате лицензионного файла
            FaultKey    = 3,    // Ложный лицензионный ключ
            CancelKey   = 4,    // Отозванный лицензионный ключ
            OK          = 5,    // все OK
        }

        /// <summary>
        /// Имя лицензионного файла
        /// </summary>
        public const string FileName = "TorlafenReport.lic";

        /// <summary>
        /// база данных для отозванных ключей
        /// </summary>
        private static List<string> _Cancels = new List<string>();

        /// <summary>
        /// Текущее состояние лицензии
        /// </summary>
        private static eState _State;

        /// <summary>
        /// Статус рперсионному функционалунного функционала
        /// </summary>
        private static bool _Pro;

        /// <summary>
        /// данные о лицензии
        /// </summary>
        private static ClassLicense _License;

        #endregion;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        static ClassLic()
        {
            _Cancels.Add(""); // группа отозванных ключей
            _License = new ClassLicense();
        }

        #region Внешние функции (доступны извне)

        /// <summary>
        /// Состояние системы
        /// </summary>
        public static eState State
        {
            get { return _State; }
        }

        /// <summary>
        /// Статус рперсионному функционалу
        /// </summary>
        public static bool Pro
        {
            get { return _Pro; }
        }

        /// <summary>
        /// Данные о лицензии
        /// </summary>
        public static ClassLicense License
        {
            get { return _License; }
        }

        /// <summary>
        /// Функция генерации ключа
        /// </summary>
        /// <param name="License">параметры (ФИО, Email, Дата)</param>
        /// <returns>Код ключа</returns>
        public static string GenerateKey(ClassLicense License)
        {
            // The key depends only on Holder, Email and the date as yyyy-MM-dd, joined with no
            // separator; the stored Key itself is not an input.
            string formatText = License.Holder + License.Email + License.Date.ToString("yyyy-MM-dd");

            // Получение хеша
            MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
            byte[] dataByte = Encoding.UTF8.GetBytes(formatText);
            byte[] hashByte = provider.ComputeHash(dataByte);

            // Формирование ключа лицензии
            string newKey = "";
            // MD5 yields 16 bytes, each written as two hex digits, so the key is 32 digits in four
            // groups of 8 joined by three dashes, 35 characters in all.
            for (int i = 1; i <= hashByte.Length; i++)
            {
                byte hb = hashByte[i - 1];
                newKey += hb.ToString("X2");

                // выводим разделитель
                switch (i)
                {
                    // Bytes 4, 8 and 12 break out of the switch to reach the dash; every other
                    // byte continues and gets no dash.
                    case 4: break;
                    case 8: break;
                    case 12: break;
                    default: continue;
                }
                newKey += "-";

            }
            return newKey;
        }

        /// <summary>
        /// Функция верификации лицензионного ключа
        /// </summary>
        /// <param name="Key">Проверяемый лицензионный ключ</param>
        /// <returns>true - ключ подлинный, false - хреновый</returns>
        public static bool Verify(string Key)
        { 
            // сгенерировать код ключа
            string newKey = GenerateKey(_License);

            // сравнение
            if (StringComparer.OrdinalIgnoreCase.Compare(newKey, Key) != 0)
                return false; // не совпали (< и > ;-)

            // проверка ключа по отозванным
            if (_Cancels.Contains(Key))
                return false; 

            return true; // совпали (== ;-)
        }

        #endregion;

        #region Внутренние функции (видны только внутри модуля)

        /// <summary>
        /// Чтение файла с лицензией
        /// </summary>
        private static bool Load()
        {
            // получение полного имени в папке с файлом исполняемым
            string FullPath = Application.StartupPath + "\\" + FileName;

            // проверка на наличие такового файла
            if (!File.Exists(FullPath)) 
            { _State = eState.LicFileNo; return false; }

            // загрузка
            XmlSerializer SerializerProject = new XmlSerializer(typeof(ClassLicense));
            TextReader rdr = new StreamReader(FullPath);
            // Any deserialization error marks the file as badly formatted.
            try 
            { _License = SerializerProject.Deserialize(rdr) as ClassLicense; }
            catch 
            { _State = eState.LicFileErr; return false; }
            rdr.Close();

            return true;
        }

        /// <summary>
        /// Функция проверки профессиональной версии
        /// </summary>
        public static bool CheckKey()
        {
            // попытка чтения файла с лицензией в текущую папку
            if (!Load()) 
                return false; // Ошибка - нет файола или в неправильном формате

            // верификация ключа
            if (!Verify(_License.Key))
            { _State = eState.FaultKey; return false; }

            // проверка ключа по отозванным
            if (_Cancels.Contains(_License.Key))
            { _State = eState.CancelKey; return false; }

            // установка приметов версии ==================
            _State = eState.OK;
            // This is the only place _Pro is set, and only after every check has passed.
            _Pro = true;

            return true;
        }

        #endregion;
    }
}

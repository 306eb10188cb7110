namespace Torlafen
{
    public class ClassLib
    {
        private static bool _Pro;

        /// <summary>
        /// Версия Professional
        /// </summary>
        /// <remarks>
        /// true - есть коммерческая версия
        /// </remarks>
        public static bool Pro { get { return _Pro; } }

        /// <summary>
        /// Инициализация
        /// </summary>
        /// <param name="Lang">
        /// Выбор языка интерфейса: "ru" - русский, "en" - английский
        /// </param >
        public static void Init(string Lang)
        {
            ClassLoc.Lang = Lang;
            // Pro becomes true only when CheckKey finds a license file whose key matches;
            // otherwise it stays false.
            _Pro = ClassLic.CheckKey();
        }
    }
}

using System;
using System.Windows.Forms;
using System.IO;

namespace Comp
{
    /// <summary>
    /// Класс - протокол работы программы
    /// </summary>
    public class ClassLog
    {

        // Журнал
        static StreamWriter f;

        /// <summary>
        /// Записывает строку в протокол
        /// </summary>
        public static void Write(string s)
        {
            // The file is opened on the first write.
            if (f == null)
                Open();

            // If opening failed, the line is dropped and the next Write tries to open again.
            if (f == null)
                return;

            f.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + ": " + s);
        }

        /// <summary>
        /// Записывает строку в протокол, если в настройках включен подробный протокол
        /// </summary>
        public static void WriteEx(string s)
        {
            if (ClassConfig.glLog)
                Write(s);
        }

        /// <summary>
        /// Открывает протокол
        /// </summary>
        static void Open()
        {
            // The log sits next to the executable and is appended to, not overwritten.
            string s = Application.StartupPath + "\\Comp.log";

            try
            {
                // Запись начала работы программы в протокол
                f = new StreamWriter(s, true);
                f.AutoFlush = true; // нужно для того, чтобы сразу отображать записи в файле
            }
            catch
            {
            }
        }
    }
    
}

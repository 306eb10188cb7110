using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Comp
{
    public static class ClassLoc
    {
        /// <summary>
        /// Строки, которые формы берут по номеру через S(int)
        /// </summary>
        public enum Loc
        {
            SAVE_IN_FILE,
            SAVE_AS_CSV,
            SAVE_AS_XML,
            POSITIONS,
            ORDER,
            PERIOD,
            DATE_FROM,
            NO_DATE_CAPTION,
            PROVIDER_CAPTION,
            DOC_IN_DEL_WARNING_A,
            DOC_IN_DEL_WARNING_B,
            DOC_IN_DEL_WARNING_C,
            WARNING_RUN_TRIAL
        }

        private static ResourceManager ResEN = new ResourceManager("Comp.Strings-EN", typeof(ClassLoc).Assembly);
        private static ResourceManager ResRU = new ResourceManager("Comp.Strings-RU", typeof(ClassLoc).Assembly);

        /// <summary>
        /// Lang 1 forces English and 2 Russian; any other value follows the system culture, and
        /// cultures other than en or ru fall back to English.
        /// </summary>
        public static string Lang
        {
            get
            {
                if (ClassUI.UI.Lang == 1)
                    return "en";
                else if (ClassUI.UI.Lang == 2)
                    return "ru";
                else
                {
                    if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "en")
                        return "en";
                    else if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ru")
                        return "ru";
                    else
                        // default language
                        return "en";
                }
            }
        }

        public static string Str(string StrName)
        {
            if (Lang == "en")
                return ResEN.GetString(StrName);
            else if (Lang == "ru")
                return ResRU.GetString(StrName);
            else
                return "";
        }

        /// <summary>
        /// St takes an inline pair, Russian before the first '|' and English after it; text without
        /// '|' is returned unchanged.
        /// </summary>
        public static string St(string StrName)
        {
            int iPos = StrName.IndexOf("|");
            if (iPos == -1)
                return StrName;

            if (Lang == "ru")
                return StrName.Substring(0, iPos);
            else if (Lang == "en")
                return StrName.Substring(iPos + 1);
            else
                return StrName;
        }
    
        /// <summary>
        /// Строка по русскому тексту: русский текст и есть ключ. Таблицы переводов для этих
        /// строк нет, поэтому текст возвращается как есть.
        /// </summary>
        public static string S(string Text)
        {
            return Text;
        }

        /// <summary>
        /// Строка по номеру. Таблицы номеров нет, поэтому возвращается сам номер.
        /// </summary>
        public static string S(int ID)
        {
            return ID.ToString();
        }

        /// <summary>
        /// Строка по номеру с запасным текстом: запасной текст, а если он пуст - сам номер.
        /// </summary>
        public static string S(int ID, string Default)
        {
            if (string.IsNullOrEmpty(Default))
                return S(ID);
            return Default;
        }

        /// <summary>
        /// Переводит надписи формы, ее элементов и пунктов меню и панелей через S(string)
        /// </summary>
        public static void Translate(Form form)
        {
            form.Text = S(form.Text);
            Translate(form.Controls);
        }

        private static void Translate(Control.ControlCollection Controls)
        {
            foreach (Control control in Controls)
            {
                if (control is ToolStrip)
                    Translate(((ToolStrip)control).Items);
                else if (control is Label || control is ButtonBase || control is GroupBox || control is TabPage)
                    control.Text = S(control.Text);
                Translate(control.Controls);
            }
        }

        private static void Translate(ToolStripItemCollection Items)
        {
            foreach (ToolStripItem item in Items)
            {
                item.Text = S(item.Text);
                if (item is ToolStripDropDownItem)
                    Translate(((ToolStripDropDownItem)item).DropDownItems);
            }
        }
    }

    /// <summary>
    /// Сообщения, на которые формы поздней версии ссылаются по номеру (как ClassLoc.Loc; таблицы
    /// номеров нет)
    /// </summary>
    public enum eMess
    {
        Mess_Unavailable
    }
}

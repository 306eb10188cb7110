using System;
using System.Globalization;
using System.Resources;

namespace Comp
{
    public static class ClassLoc
    {
        private static ResourceManager ResEN = new ResourceManager("Comp.Strings-EN", typeof(FormMain).Assembly);
        private static ResourceManager ResRU = new ResourceManager("Comp.Strings-RU", typeof(FormMain).Assembly);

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
    }
}

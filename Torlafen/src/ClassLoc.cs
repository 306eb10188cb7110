/*
 * Keeps the interface language and picks the Russian or English half of "Russian|English" strings.
 */
using System;
using System.Globalization;

namespace Torlafen
{
    public static class ClassLoc
    {
        private static string _Lang;

        public static string Lang
        {
            set 
            {
                // An empty value takes the current culture when it is English or Russian; for any
                // other culture the previous language stays.
                if (value == "")
                {
                    if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "en") _Lang = "en";
                    if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ru") _Lang = "ru";
                }
                else
                    _Lang = value;
            }
            get { return _Lang; }
        }



        static ClassLoc()
        {
            Lang = "en";
        }

        public static string St(string StrName)
        {
            // Text before the bar is Russian and text after it is English; a string without a bar,
            // or any other language, is returned unchanged.
            int j = StrName.IndexOf("|");
            if (j == -1) return StrName;
            else if (Lang == "ru")
                return StrName.Substring(0, j);
            else if (Lang == "en")
                return StrName.Substring(j + 1);
            return StrName;
        }

    }
}

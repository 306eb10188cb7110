using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Работа с функциональными клавишами: поиск функции по клавише, обозначение клавиши,
    /// назначение клавиши функции.
    /// </summary>
    public static class ClassFuncKeys
    {
        /// <summary>
        /// Функции, которым можно назначить клавишу, в порядке строк окна FormFuncKeys
        /// </summary>
        public static enumFunction[] eFunctions = new enumFunction[]
        {
            enumFunction.eFuncOpenComp,
            enumFunction.eFuncOpenStock,
            enumFunction.eFuncOpenLog,
            enumFunction.eFuncMenuView,
            enumFunction.eFuncMenuAdd,
            enumFunction.eFuncMenuFind,
            enumFunction.eFuncMenuSelect
        };

        /// <summary>
        /// Функция, которой назначена клавиша; eFuncNone, если такой нет
        /// </summary>
        public static enumFunction CheckKey(ClassFKeys FKeys, Keys Key)
        {
            if (FKeys == null || Key == Keys.None)
                return enumFunction.eFuncNone;
            foreach (enumFunction f in eFunctions)
            {
                if (GetKey(FKeys, f) == Key)
                    return f;
            }
            return enumFunction.eFuncNone;
        }

        /// <summary>
        /// Обозначение клавиши, назначенной функции ("" - не назначена)
        /// </summary>
        public static string GetSymbolByFunction(ClassFKeys FKeys, enumFunction Function)
        {
            return GetKeySymbol(GetKey(FKeys, Function));
        }

        /// <summary>
        /// Обозначение функциональной клавиши F1..F12; для прочих клавиш "" (их назначить нельзя)
        /// </summary>
        public static string GetKeySymbol(Keys Key)
        {
            if (Key >= Keys.F1 && Key <= Keys.F12)
                return Key.ToString();
            return "";
        }

        /// <summary>
        /// Назначает клавишу функции
        /// </summary>
        public static void SetKey(ClassFKeys FKeys, enumFunction Function, Keys Key)
        {
            switch (Function)
            {
                case enumFunction.eFuncOpenComp: FKeys.OpenComp = Key; break;
                case enumFunction.eFuncOpenStock: FKeys.OpenStock = Key; break;
                case enumFunction.eFuncOpenLog: FKeys.OpenLog = Key; break;
                case enumFunction.eFuncMenuView: FKeys.MenuView = Key; break;
                case enumFunction.eFuncMenuAdd: FKeys.MenuAdd = Key; break;
                case enumFunction.eFuncMenuFind: FKeys.MenuFind = Key; break;
                case enumFunction.eFuncMenuSelect: FKeys.MenuSelect = Key; break;
            }
        }

        private static Keys GetKey(ClassFKeys FKeys, enumFunction Function)
        {
            switch (Function)
            {
                case enumFunction.eFuncOpenComp: return FKeys.OpenComp;
                case enumFunction.eFuncOpenStock: return FKeys.OpenStock;
                case enumFunction.eFuncOpenLog: return FKeys.OpenLog;
                case enumFunction.eFuncMenuView: return FKeys.MenuView;
                case enumFunction.eFuncMenuAdd: return FKeys.MenuAdd;
                case enumFunction.eFuncMenuFind: return FKeys.MenuFind;
                case enumFunction.eFuncMenuSelect: return FKeys.MenuSelect;
                default: return Keys.None;
            }
        }
    }
}

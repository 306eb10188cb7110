/*
 * Stores the key assigned to each of seven program functions as a Keys value. ClassFuncKeys reads
 * and writes these properties by function. Its CheckKey treats Keys.None as meaning no key, so a
 * fresh set matches no function.
 */
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Функциональные клавиши, назначенные функциям программы (хранятся в Comp.xml).
    /// Новый набор - без назначенных клавиш.
    /// </summary>
    public class ClassFKeys
    {
        public Keys OpenComp { get; set; }
        public Keys OpenStock { get; set; }
        public Keys OpenLog { get; set; }
        public Keys MenuView { get; set; }
        public Keys MenuAdd { get; set; }
        public Keys MenuFind { get; set; }
        public Keys MenuSelect { get; set; }

        public ClassFKeys()
        {
            OpenComp = Keys.None;
            OpenStock = Keys.None;
            OpenLog = Keys.None;
            MenuView = Keys.None;
            MenuAdd = Keys.None;
            MenuFind = Keys.None;
            MenuSelect = Keys.None;
        }
    }
}

/*
 * Holds one currency record: an id, a name of up to 20 characters, and a symbol and code of up to
 * 3 characters each. The setters cut longer input down to these limits.
 */
using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Класс Валюта
    /// </summary>
    public class ClassCurrency
    {
        private int _ID;                            // ID
        private string _Name;                       // Наименование валюты
        private string _Symbol;                     // Символ
        private string _Code;                       // Код
        

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                // A 25-character name keeps characters 0 through 19. The value must not be null,
                // because Length is read first.
                if (_Name.Length > 20) _Name = _Name.Remove(20);
            }
        }

        public string Symbol 
        {
            get { return _Symbol; }
            set
            {
                _Symbol = value;
                // Symbol and Code share the 3-character cap, so "ABCD" becomes "ABC".
                if (_Symbol.Length > 3) _Symbol = _Symbol.Remove(3);
            }
        }

        public string Code
        {
            get { return _Code; }
            set
            {
                _Code = value;
                if (_Code.Length > 3) _Code = _Code.Remove(3);
            }
        }

        //конструктор который создаёт пустую запись
        public ClassCurrency()
        {
            // Assigns the fields directly and skips the setters, so the name returned by
            // ClassLoc.S is stored without the 20-character cut.
            _ID = 0;
            _Name = ClassLoc.S(401011, "");
            _Symbol = "AAA";
            _Code = "000";
        }
    }
}

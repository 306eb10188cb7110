/*
 * Holds one parameter: an identifier, a name cut to 20 characters, a symbol cut to 3, and a unit,
 * and builds display strings from them. FullName joins name and symbol only when the ID is
 * nonzero. UnitName gives the unit's name only when the unit's ID is nonzero. The constructor
 * fills every field with an empty string or a new unit, so these getters can read the fields of a
 * fresh object without null checks.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    public class ClassNParam
    {
        /// <summary>
        /// Идентификатор параметра.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Имя параметра.
        /// </summary>
        private string _Name;

        /// <summary>
        /// Обозначение параметра.
        /// </summary>
        private string _Symbol;

        /// <summary>
        /// Единица параметра.
        /// </summary>
        private ClassUnit _Unit;

        /// <summary>
        /// Идентификатор параметра.
        /// </summary>
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// Имя параметра.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                // Only the first 20 characters are kept, so a 25-character name loses its last 5.
                if (_Name.Length > 20)
                {
                    _Name = _Name.Remove(20);
                }
            }
        }

        /// <summary>
        /// Обозначение параметра.
        /// </summary>
        public string Symbol
        {
            get
            {
                return _Symbol;
            }
            set
            {
                _Symbol = value;
                // Only the first three characters are kept, so "kOhm" is stored as "kOh".
                if (_Symbol.Length > 3)
                {
                    _Symbol = _Symbol.Remove(3);
                }
            }
        }

        /// <summary>
        /// Единица параметра.
        /// </summary>
        public ClassUnit Unit
        {
            get
            {
                return _Unit;
            }
            set
            {
                _Unit = value;
            }
        }

        /// <summary>
        /// Полное имя параметра с обозначением.
        /// </summary>
        public string FullName
        {
            get
            {
                // ID 0 gives an empty full name even when a name and symbol were set.
                if (_ID == 0)
                {
                    return "";
                }
                else
                {
                    string Name = _Name;
                    // Trim makes a symbol of only spaces count as absent, so "Voltage" with symbol
                    // " " yields "Voltage", while symbol "U" yields "Voltage, U".
                    if (_Symbol.Trim() != "")
                    {
                        Name = Name + ", " + _Symbol;
                    }
                    return Name;
                }
            }
        }

        /// <summary>
        /// Имя единицы параметра.
        /// </summary>
        public string UnitName
        {
            get
            {
                // A unit whose ID is 0 yields an empty string, whatever name it holds.
                if (_Unit.ID != 0)
                {
                    return _Unit.Name;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <returns>none.</returns>
        public ClassNParam()
        {
            _ID = 0;
            _Name = "";
            _Symbol = "";
            _Unit = new ClassUnit();
        }
    }
}

/*
 * Describes one inventory record: its number, date, note, responsible person, store and state,
 * along with display strings derived from them. The Num and Note setters cut values down to 10 and
 * 40 characters. The constructor sets today's date, the Unknown state and new person and store
 * objects. Clone makes a shallow copy, so copies share the same Person and Store instances.
 */
using System;
using System.Collections.Generic;

namespace Comp
{    
    /// <summary>
    /// Таблица Inventory
    /// Содержит информацию об инвентаризации
    /// </summary>
    public class ClassInventory : ICloneable
    {
        public enum enumState
        {
            Unknown,
            Created,
            Started,
            Finished
        }

        private int _SN;
        private int _ID;
        private string _Num;
        private DateTime _Data;
        private string _Note;
        private ClassPerson _Person;
        private ClassStore _Store;
        private enumState _State;

        // Порядковый номер
        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
        }

        // ID номер
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        // Номер
        public string Num
        {
            get { return _Num; }
            // The value must not be null, because its Length is read. Example: a 12-character
            // number keeps only its first 10 characters.
            set { _Num = value; if (_Num.Length > 10) { _Num = _Num.Remove(10); } }
        }

        // Дата
        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        // Примечания
        public string Note
        {
            get { return _Note; }
            // Same rule as Num, with a limit of 40 characters.
            set { _Note = value; if (_Note.Length > 40) { _Note = _Note.Remove(40); } }
        }

        // Ответственное лицо
        public ClassPerson Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        // Склад
        public ClassStore Store
        {
            get { return _Store; }
            set { _Store = value; }
        }

        // Состояние инвентаризации
        public enumState State
        {
            get { return _State; }
            set { _State = value; }
        }

        // ФИО
        public string PersonFIO
        {
            // A person ID of zero means no person is assigned, so an empty string is shown.
            get { if (_Person.ID == 0) return ""; return _Person.FIO; }
        }

        // Склад
        public string StoreName
        {
            // A store ID of zero shows as an empty name.
            get { if (_Store.ID == 0) return ""; return _Store.FullName; }
        }

        // Состояние инвентаризации
        public string StateName
        {
            get { return GetStateName(_State); }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ClassInventory()
        {
            _SN = 0;
            _ID = 0;
            _Num = "";
            // Only the date part of the local current time is kept.
            _Data = DateTime.Now.Date;
            _Note = "";
            _Person = new ClassPerson();
            _Store = new ClassStore();
            _State = enumState.Unknown;
        }

        /// <summary>
        /// Клонирование
        /// </summary>
        public object Clone()
        {
            // Shallow copy: reference fields such as Person and Store point to the same objects as
            // the original.
            return MemberwiseClone();
        }

        /// <summary>
        /// Получение текстового описания состояния
        /// </summary>
        public static string GetStateName(enumState newState)
        {
            // Unknown, and any value not listed, maps to an empty string.
            switch (newState)
            {
                case enumState.Created:
                    return ClassLoc.S("Ожидается");
                case enumState.Started:
                    return ClassLoc.S("Проводится");
                case enumState.Finished:
                    return ClassLoc.S("Завершена");
                default:
                    return "";                    
            }
        }                
    } // Конец ClassInventory
} // Конец Comp

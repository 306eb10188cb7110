/*
 * Класс - Хранилище
 * 
 * ClassStore.cs
 * 2008.11.01
 * 2008.12.07 - свойства из полей
 * 2009.04.14 - локализация
 * 2012.04.20 - переименована свойство Unit -> Block, CheckUnit -> Full
 */

using System.Collections.Generic;
using System.ComponentModel;
using Torlafen;

namespace Comp
{
    /// <summary>
    /// Хранилище
    /// </summary>
    public class ClassStore : GlobalizedObject, System.ICloneable
    {
        int _ID;
        int _Parent;
        string _Name;
        string _Description;
        int _Volume;
        bool _Full;
        bool _Block;

        /// <summary>
        /// ID
        /// </summary>
        [Browsable(false)]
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
        /// ID родительского класса
        /// </summary>
        [Browsable(false)]
        public int Parent
        {
            get
            {
                return _Parent;
            }
            set
            {
                _Parent = value;
            }
        }
        
        /// <summary>
        /// Наименование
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
                // Names longer than 20 characters are cut to their first 20, so
                // "ABCDEFGHIJKLMNOPQRSTUVWXY" (25) is stored as "ABCDEFGHIJKLMNOPQRST". A null
                // value throws here, before any truncation.
                if (_Name.Length > 20)
                {
                    _Name = _Name.Remove(20);
                }

            }
        }

        /// <summary>
        /// Описание
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        /// <summary>
        /// Объем
        /// </summary>
        public int Volume
        {
            get
            {
                return _Volume;
            }
            set
            {
                _Volume = value;
            }
        }

        /// <summary>
        /// Полный
        /// </summary>
        [TypeConverter(typeof(ClassConvertBool))]
        public bool Full
        {
            get
            {
                return _Full;
            }
            set
            {
                _Full = value;
            }
        }

        /// <summary>
        /// Заблокирован
        /// </summary>
        [TypeConverter(typeof(ClassConvertBool))]
        public bool Block
        {
            get
            {
                return _Block;
            }
            set
            {
                _Block = value;
            }
        }

        /// <summary>
        /// Defaults give an unsaved store with ID 0, parent 0, empty description, zero volume, and
        /// neither full nor blocked.
        /// </summary>
        /// <summary>
        /// Полное имя: имена родительских секций и имя секции через разделитель из настроек
        /// </summary>
        [Browsable(false)]
        public string FullName
        {
            get
            {
                string s = _Name;
                int parent = _Parent;
                while (parent != 0)
                {
                    ClassStore obj = FormMain.DBase.Stores.Find(parent);
                    if (obj == null)
                        return s;
                    s = obj.Name + FormMain.Conf.SymDel + s;
                    parent = obj.Parent;
                }
                return s;
            }
        }

        /// <summary>
        /// Входит ли секция StoreID в этот склад (это сама секция или одна из ее подсекций)
        /// </summary>
        public bool IsIncludedStore(int StoreID)
        {
            return StoreID == _ID || ClassStores.GetSubSections(_ID).Contains(StoreID);
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public ClassStore()
        {
            _ID = 0;
            _Parent = 0;
            // A new store starts with a localized default name, which bypasses the setter and its
            // 20-character limit.
            _Name = ClassLoc.Str("NewStorage");
            _Description = "";
            _Volume = 0;
            _Full = false;
            _Block = false;
        }
    }
}

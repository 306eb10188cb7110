/*
 * Represents one serial-numbered unit: the planned product and customer, the person who entered
 * it, a life-cycle state, a location and photos. StateNames holds one label per eState value, in
 * the same order, and StateName indexes into it with a bounds check. The name getters return an
 * empty string while the referenced object still has ID 0, which is the state the constructor
 * leaves it in. The static GetDigitSuffix pulls the trailing run of digits out of a serial-number
 * string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Класс серийного номера
    /// </summary>
    public class ClassSN
    {
        /// <summary>
        /// Each entry is matched to an eState value by position, so this array and the enum must
        /// change together.
        /// </summary>
        public static string[] StateNames = { "Нет данных", "В производстве", "На складе", "Отгружено", "В ремонте", "Списано" };

        /// <summary>
        /// The values are implicit, from Unknown = 0 to Dispose = 5, which are the StateNames
        /// indexes.
        /// </summary>
        public enum eState
        {
            Unknown, ///< Нет данных
            Production, ///< В производстве
            Stock, ///< На складе
            Sold, ///< Отгружено
            Repair, ///< В ремонте
            Dispose ///< Списано
        };

        private Int32 _SN; ///< Строка документа отгрузки (документа прихода)
        private Int32 _ID;  ///< Идентификатор серийного номера
        private DateTime _Data; ///< Дата ввода серийного номера
        private string _SerialNumber; ///< Серийный номер (сгенерированный с учетом правил)
        private ClassProduct _Product; ///< Планируемое изделие
        private ClassProvider _Customer; ///< Планируемый покупатель
        private ClassPerson _Person; ///< Пользователь внесший запись
        private string _Note; ///< Примечание
        private DateTime? _SaleDate; ///< Планируемая дата продажи
        private eState _State; ///< Состояние
        private ClassStore _Store; ///< Расположение
        private ClassList<ClassPhoto> _Photos; ///< Фото изделия

        #region Свойства

        public Int32 SN
        {
            get
            {
                return _SN;
            }
            set
            {
                _SN = value;
            }
        }

        public Int32 ID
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

        public DateTime Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                _SerialNumber = value;
                // The serial number is cut to 20 characters on assignment.
                if (_SerialNumber.Length > 20)
                {
                    _SerialNumber = _SerialNumber.Remove(20);
                }
            }
        }

        public ClassProduct Product
        {
            get
            {
                return _Product;
            }
            set
            {
                _Product = value;
            }
        }

        public ClassProvider Customer
        {
            get
            {
                return _Customer;
            }
            set
            {
                _Customer = value;
            }
        }

        public ClassPerson Person
        {
            get
            {
                return _Person;
            }
            set
            {
                _Person = value;
            }
        }

        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
                // The note is capped at 100 characters here.
                if (_Note.Length > 100)
                {
                    _Note = _Note.Remove(100);
                }
            }
        }

        public DateTime? SaleDate
        {
            get
            {
                return _SaleDate;
            }
            set
            {
                // Left null by the constructor; null means no planned sale date.
                _SaleDate = value;
            }
        }

        public eState State
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
            }
        }

        public ClassStore Store
        {
            get
            {
                return _Store;
            }
            set
            {
                _Store = value;
            }
        }

        public ClassList<ClassPhoto> Photos
        {
            get
            {
                return _Photos;
            }
            set
            {
                _Photos = value;
            }
        }

        #endregion

        /// <summary>
        /// Название продукта
        /// </summary>
        public string ProductName
        {
            get
            {
                // Product, person and customer are created blank, so these getters check ID 0 and
                // not null.
                if (_Product.ID != 0)
                {
                    return _Product.Name;
                }
                return "";
            }
        }

        /// <summary>
        /// Полное название продукта
        /// </summary>
        public string ProductLongName
        {
            get
            {
                if (_Product.ID != 0)
                {
                    return _Product.Description;
                }
                return "";
            }
        }

        /// <summary>
        /// Ф.И.О.
        /// </summary>
        public string PersonFIO
        {
            get
            {
                if (_Person.ID != 0)
                {
                    return _Person.FIO;
                }
                return "";
            }
        }

        /// <summary>
        /// Клиент
        /// </summary>
        public string CustomerName
        {
            get
            {
                if (_Customer.ID != 0)
                {
                    return _Customer.Name;
                }
                return "";
            }
        }

        public string StateName
        {
            get
            {
                // An eState can hold any int through a cast, so the range check returns an empty
                // string instead of throwing for values outside 0 to 5.
                if ((int)_State >= 0 && (int)_State < StateNames.Length)
                {
                    return StateNames[(int)_State];
                }
                return "";
            }
        }

        /// <summary>
        /// Возвращает полное место расположения (склад, секция, полка)
        /// </summary>
        /// <returns>строка</returns>
        public string StoreFullName
        {
            get
            {
                // This getter also checks for null, because the public setter accepts any value.
                if (_Store != null && _Store.ID != 0)
                {
                    return _Store.FullName;
                }
                return "";
            }
        }

        public Int32 PhotosCount
        {
            get
            {
                // Starts at 0, because the constructor creates an empty photo list.
                return _Photos.Count;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ClassSN()
        {
            _SN = 0;
            _ID = 0;
            // Date only; the time of day is dropped.
            _Data = DateTime.Now.Date;
            _SerialNumber = "";
            _Product = new ClassProduct();
            _Person = new ClassPerson();
            _Customer = new ClassProvider();
            _Note = "";
            _State = eState.Unknown;
            _Store = new ClassStore();
            _Photos = new ClassList<ClassPhoto>();
        }

        /// <summary>
        /// Возвращает цифровой суффикс серийного номера
        /// </summary>
        public static string GetDigitSuffix(string FullSN)
        {
            // An empty input returns an empty suffix at once.
            if (FullSN == "")
            {
                return "";
            }

            string str = "";

            // Walks backward from the last character and puts each digit in front of the result
            // until the first non-digit. "AB-0123" gives "0123", "12X" gives "", and an all-digit
            // string comes back whole.
            for (int i = FullSN.Length; i > 0; i--)
            {
                if (!Char.IsDigit(FullSN, i-1))
                {
                    break;
                }

                str = FullSN.Substring(i-1, 1) + str;
            }

            return str;
        }
    };
}

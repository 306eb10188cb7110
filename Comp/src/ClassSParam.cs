using System.Collections.Generic;

namespace Comp
{
    public class ClassSParam
    {
        /// <summary>
        /// Идентификатор строки параметров.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Имя строки параметров.
        /// </summary>
        private string _Name;

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        private ClassNParam _Par0;

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        private ClassNParam _Par1;

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        private ClassNParam _Par2;

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        private ClassNParam _Par3;

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        private ClassNParam _Par4;

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        private ClassNParam _Par5;


        /// <summary>
        /// Идентификатор строки параметров.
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
        /// Имя строки параметров.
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
                if (_Name.Length > 25)
                {
                    _Name = _Name.Remove(25);
                }
            }
        }

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        public ClassNParam Par0
        {
            get
            {
                return _Par0;
            }
            set
            {
                _Par0 = value;
            }
        }

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        public ClassNParam Par1
        {
            get
            {
                return _Par1;
            }
            set
            {
                _Par1 = value;
            }
        }

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        public ClassNParam Par2
        {
            get
            {
                return _Par2;
            }
            set
            {
                _Par2 = value;
            }
        }

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        public ClassNParam Par3
        {
            get
            {
                return _Par3;
            }
            set
            {
                _Par3 = value;
            }
        }

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        public ClassNParam Par4
        {
            get
            {
                return _Par4;
            }
            set
            {
                _Par4 = value;
            }
        }

        /// <summary>
        /// Параметр строки параметров.
        /// </summary>
        public ClassNParam Par5
        {
            get
            {
                return _Par5;
            }
            set
            {
                _Par5 = value;
            }
        }

        /// <summary>
        /// Имя параметра строки параметров.
        /// </summary>
        public string Par0Name
        {
            get
            {
                return _Par0.Name;
            }
        }

        /// <summary>
        /// Имя параметра строки параметров.
        /// </summary>
        public string Par1Name
        {
            get
            {
                return _Par1.Name;
            }
        }

        /// <summary>
        /// Имя параметра строки параметров.
        /// </summary>
        public string Par2Name
        {
            get
            {
                return _Par2.Name;
            }
        }

        /// <summary>
        /// Имя параметра строки параметров.
        /// </summary>
        public string Par3Name
        {
            get
            {
                return _Par3.Name;
            }
        }

        /// <summary>
        /// Имя параметра строки параметров.
        /// </summary>
        public string Par4Name
        {
            get
            {
                return _Par4.Name;
            }
        }

        /// <summary>
        /// Имя параметра строки параметров.
        /// </summary>
        public string Par5Name
        {
            get
            {
                return _Par5.Name;
            }
        }


        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <returns>none.</returns>
        public ClassSParam()
        {
            _ID = 0;
            _Name = "";
            _Par0 = new ClassNParam();
            _Par1 = new ClassNParam();
            _Par2 = new ClassNParam();
            _Par3 = new ClassNParam();
            _Par4 = new ClassNParam();
            _Par5 = new ClassNParam();
        }

        /// <summary>
        /// Получить строку параметров по идентификатору.
        /// </summary>
        /// <returns>none.</returns>
        public static ClassSParam GetSParByID(int ID)
        {
            foreach (var item in FormMain.DBase.SParams)
            {
                if (item.ID == ID)
                {
                    return item;
                }
            }

            return null;
        }
    }
}

using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Класс статуса записи.
    /// </summary>
    public class ClassStatus
    {
        /// <summary>
        /// Идентификатор статуса позиции заказа на производство.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Наименование статуса.
        /// </summary>
        private string _Name;

        /// <summary>
        /// Цвет выделения для статуса.
        /// </summary>
       private int? _Color;

        /// <summary>
        /// Категория статуса. 0 - компонент, 1 - позиция заказа.
        /// </summary>
        private int _Kind;

        /// <summary>
        /// Идентификатор статуса позиции заказа на производство.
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
        /// Наименование статуса.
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
                if (_Name.Length > 30)
                {
                    _Name = _Name.Remove(30);
                }
            }
        }

        /// <summary>
        /// Цвет выделения для статуса.
        /// </summary>
        public int? Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
            }
        }

        /// <summary>
        /// Категория статуса. 0 - компонент, 1 - позиция заказа.
        /// </summary>
        public int Kind
        {
            get
            {
                return _Kind;
            }
            set
            {
                _Kind = value;
            }
        }

        /// <summary>
        /// Представление цвета выделения для статуса 16-м числом.
        /// </summary>
        public string HexColor
        {
            get
            {
                if (_Color != null)
                {
                    return _Color.Value.ToString("X4");
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Категория статуса. 0 - компонент, 1 - позиция заказа.
        /// </summary>
        public string KindName
        {
            get
            {
                if (_Kind == 0) return ClassLoc.S("Компонент");
                if (_Kind == 1) return ClassLoc.S("Позиция заказа");
                return "";
            }
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <returns>none.</returns>
        public ClassStatus()
        {
            _ID = 0;
            _Name = ClassLoc.S(401051, "");
            _Kind = 0;
        }
    }
}

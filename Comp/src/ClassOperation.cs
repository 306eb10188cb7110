using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Операция расчета стоимости.
    /// </summary>
    public class ClassOperation
    {
        /// <summary>
        /// Идентификатор операция расчета стоимости.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Наименование операции.
        /// </summary>
        private string _Name;

        /// <summary>
        /// Код операции.
        /// </summary>
        private string _Code;

        /// <summary>
        /// Идентификатор родительской операции.
        /// </summary>
        private int _Parent;

        /// <summary>
        /// Идентификатор операция расчета стоимости.
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Наименование операции.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                if (_Name.Length > 200)
                {
                    _Name = _Name.Remove(200);
                }
            }
        }

        /// <summary>
        /// Код операции.
        /// </summary>
        public string Code
        {
            get { return _Code; }
            set
            {
                _Code = value;
                if (_Code.Length > 4)
                {
                    _Code = _Code.Remove(4);
                }
            }
        }

        /// <summary>
        /// Идентификатор родительской операции.
        /// </summary>
        public int Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <returns>none.</returns>
        public ClassOperation()
        {
            _ID = 0;
            _Name = ClassLoc.S(401049, "");
            _Code = "0000";
            _Parent = 0;
        }
    }
}

using System;

namespace Comp
{
    /// <summary>
    /// Класс периодического правила создания документа.
    /// </summary>
    public class ClassPeriod
    {
        /// <summary>
        /// Список имен периодических правил.
        /// </summary>
        static string[] _PeriodListRU = new string[] { "однократно",
                                                       "ежемесячно",
                                                       "ежегодно" };

        /// <summary>
        /// Список имен периодических правил.
        /// </summary>
        static string[] _PeriodListEN = new string[] { "once",
                                                       "monthly",
                                                       "annually" };

        /// <summary>
        /// Индекс периодического правила.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Признак периодического правила.
        /// </summary>
        private bool _IsPeriod;

        /// <summary>
        /// Дата начала периода.
        /// </summary>
        private DateTime _DateBegin;

        /// <summary>
        /// Дата окончания периода.
        /// </summary>
        private DateTime _DateEnd;

        /// <summary>
        /// Индекс периодического правила.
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
        /// Признак периодического правила.
        /// </summary>
        public bool IsPeriod
        {
            get
            {
                return _IsPeriod;
            }
            set
            {
                _IsPeriod = value;
            }
        }

        /// <summary>
        /// Дата начала периода.
        /// </summary>
        public DateTime DateBegin
        {
            get
            {
                return _DateBegin;
            }
            set
            {
                _DateBegin = value;
            }
        }

        /// <summary>
        /// Дата окончания периода.
        /// </summary>
        public DateTime DateEnd
        {
            get
            {
                return _DateEnd;
            }
            set
            {
                _DateEnd = value;
            }
        }

        /// <summary>
        /// Имя периодического правила.
        /// </summary>
        public string Name
        {
            get
            {
                if (ClassLoc.Lang == "en")
                {
                    return _PeriodListEN[_ID];
                }
                else
                {
                    return _PeriodListRU[_ID];
                }
            }
        }

        /// <summary>
        /// Список имен периодических правил.
        /// </summary>
        public static string[] PeriodList
        {
            get
            {
                if (ClassLoc.Lang == "en")
                {
                    return _PeriodListEN;
                }
                else
                {
                    return _PeriodListRU;
                }
            }
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <returns>none.</returns>
        public ClassPeriod()
        {
            _ID = 0;
            _IsPeriod = false;
            _DateBegin = DateTime.Now.Date;
            _DateEnd = DateTime.Now.Date;
        }
    }
}

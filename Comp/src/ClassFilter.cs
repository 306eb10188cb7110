namespace Comp
{
    /// <summary>
    /// Класс - фильтр поиска
    /// </summary>
    public class ClassFilter
    {

        /// <summary>
        /// Each Is* flag switches a condition, and the value after it holds that condition's value.
        /// The value stays stored while its flag is false.
        /// </summary>
        bool _IsName; // условие по имени
        public bool IsName // условие по имени
        {
            get { return _IsName; }
            set { _IsName = value; }
        }

        string _CompName; // маска для имени
        public string CompName
        {
            get { return _CompName; }
            set { _CompName = value; }
        }

        /// <summary>
        /// Pairs with CompID.
        /// </summary>
        bool _IsComp; // условие по шифру
        public bool IsComp
        {
            get { return _IsComp; }
            set { _IsComp = value; }
        }

        int _CompID; // ID компонента
        public int CompID
        {
            get { return _CompID; }
            set { _CompID = value; }
        }

        /// <summary>
        /// Pairs with GroupID and GroupName; GroupSubset extends the condition to subgroups.
        /// </summary>
        bool _IsGroup; // условие по группе
        public bool IsGroup
        {
            get { return _IsGroup; }
            set { _IsGroup = value; }
        }

        int _GroupID; // ID группы
        public int GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }

        string _GroupName; // наименование группы
        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

        bool _GroupSubset; // включая подгруппы
        public bool GroupSubset
        {
            get { return _GroupSubset; }
            set { _GroupSubset = value; }
        }

        /// <summary>
        /// Pairs with StoreID and StoreName; StoreSubset extends the condition to nested storage
        /// zones.
        /// </summary>
        bool _IsStore; // условие по складу
        public bool IsStore
        {
            get { return _IsStore; }
            set { _IsStore = value; }
        }

        int _StoreID; // ID склада
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }

        string _StoreName; // наименование склада
        public string StoreName
        {
            get { return _StoreName; }
            set { _StoreName = value; }
        }

        bool _StoreSubset; // включая подкладские зоны
        public bool StoreSubset
        {
            get { return _StoreSubset; }
            set { _StoreSubset = value; }
        }

        // условие по тексту в наименовании, коде, номере по каталогу, маркировке и описании
        public bool IsFullText { get; set; }
        public string FullText { get; set; }

        // условие по периоду
        public bool IsPeriod { get; set; }
        public System.DateTime DTBegin { get; set; }
        public System.DateTime DTEnd { get; set; }

        // условие по сумме
        public bool IsAmount { get; set; }
        public decimal AmountMin { get; set; }
        public decimal AmountMax { get; set; }

        /// <summary>
        /// Ни одно условие не задано
        /// </summary>
        public bool IsNull
        {
            get { return !(_IsName || _IsComp || _IsGroup || _IsStore || IsFullText || IsPeriod || IsAmount); }
        }

        Sort _SortOrder; // сортировка
        public Sort SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }

        /// <summary>
        /// Сортировка
        /// </summary>
        public enum Sort
        {
            /// <summary>
            /// По наименованию
            /// </summary>
            ByName,
            
            /// <summary>
            /// По группе
            /// </summary>
            ByGroup,

            // По наименованию компонента - то же, что ByName
            ByComponent = ByName,
            ByComp = ByName
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ClassFilter()
        {
            // A new filter has every condition off, IDs at 0 and names as empty strings rather
            // than null, so text fields can be read without a null check.
            _IsName = false;
            _CompName = "";
            _IsComp = false;
            _CompID = 0;
            _IsGroup = false;
            _GroupID = 0;
            _GroupName = "";
            _GroupSubset = false;
            _IsStore = false;
            _StoreID = 0;
            _StoreName = "";
            _StoreSubset = false;
            FullText = "";
            // Sorting by name is the default.
            _SortOrder = Sort.ByName;
        }
    }
}

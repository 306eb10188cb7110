/*
 * Holds a counterparty record, a vendor or customer, edited through a property grid.
 * Browsable(false) members stay out of the grid but keep their values, and ID is shown read-only.
 * The constructor sets every string member to an empty string and creates a fresh ClassStore, so a
 * new record has no null text and a store of its own. Info composes a one-line description, and
 * Clone yields a shallow copy.
 */
using System.ComponentModel;
using Torlafen;

namespace Comp
{
    public class ClassProvider : GlobalizedObject, System.ICloneable
    {
        private int _ID;
        private string _Name;
        private string _FullName;
        private string _City;
        private string _Address;
        private string _Site;
        private string _Login;
        private string _Password;
        private int _Summa;

        /// <summary>
        /// Вид контрагента при выборе: все, поставщики, покупатели
        /// </summary>
        public enum eType
        {
            All,
            Vendor,
            Customer
        }

        /// <summary>
        /// ReadOnly keeps ID from being edited in the property grid, while code can still set it.
        /// </summary>
        [ReadOnly(true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public string Site
        {
            get { return _Site; }
            set { _Site = value; }
        }

        public string Login
        {
            get { return _Login; }
            set { _Login = value; }
        }
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        public int Summa
        {
            get { return _Summa; }
            set { _Summa = value; }
        }

        [Browsable(false)]
        public string Phone { get; set; }
        // Реквизиты: ИНН, КПП, плательщик НДС
        [Browsable(false)]
        public string INN { get; set; }
        [Browsable(false)]
        public string KPP { get; set; }
        [Browsable(false)]
        public bool VAT { get; set; }
        [Browsable(false)]
        public string Bank { get; set; }
        [Browsable(false)]
        public string Account { get; set; }
        [Browsable(false)]
        public string Email { get; set; }
        [Browsable(false)]
        public string Note { get; set; }
        // Вид контрагента (eType) числом, как он хранится в столбце Type
        [Browsable(false)]
        public int iType { get; set; }

        // Склад (секция), закрепленный за контрагентом
        [Browsable(false)]
        public ClassStore Store { get; set; }

        /// <summary>
        /// Реквизиты одной строкой: полное наименование (или наименование), город, адрес, телефон
        /// </summary>
        [Browsable(false)]
        public string Info
        {
            get
            {
                // An empty FullName falls back to Name, and null or empty parts are skipped: Name
                // Alfa, FullName empty, City Kazan, Address empty and Phone 123 give "Alfa, Kazan,
                // 123".
                string s = _FullName != "" ? _FullName : _Name;
                foreach (string part in new string[] { _City, _Address, Phone })
                    if (!string.IsNullOrEmpty(part)) s += ", " + part;
                return s;
            }
        }

        public object Clone()
        {
            // MemberwiseClone copies fields one level deep, so the clone shares this record's
            // Store object; a change to that store through either record shows in both.
            return this.MemberwiseClone();
        }

        public ClassProvider()
        {
            _ID = 0;
            _Name = ClassLoc.Str("NewVendor");
            _FullName = "";
            _City = "";
            _Address = "";
            _Site = "";
            _Login = "";
            _Password = "";
            _Summa = 0;
            Phone = "";
            INN = "";
            KPP = "";
            Bank = "";
            Account = "";
            Email = "";
            Note = "";
            // Store is the only reference-type member built here, so each new record gets a
            // separate store instead of null.
            Store = new ClassStore();
        }
    }
}

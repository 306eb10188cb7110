/*
 * Bundles one set of filter and selection values: the chosen document, component, order and item
 * IDs, a sort order, up to two date periods, an owner, a store, an event, a document-presence
 * flag, a state and a full-text filter. Nearly all members are plain properties with no checks on
 * their values. The constructor zeroes the IDs, creates empty provider, product and customer-order
 * objects, blanks the text fields and sets the second period to the current moment.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Comp
{
    public class ClassFilterRec
    {
        /// <summary>
        /// An unset SortOrder holds ByDate, because it is the first member and so the enum's zero
        /// value.
        /// </summary>
        public enum EnumSort
        {
            ByDate,
            ByName
        }

        /// <summary>
        /// DocAll is the zero value, so it is what an unset DocFlag holds.
        /// </summary>
        public enum EnumDoc
        {
            DocAll,
            DocWith,
            DocWithout
        }
        //выбранный id в гриде основания
        private int _DocID;
        public int DocID
        {
            get { return _DocID; }
            set { _DocID = value; }
        }


        //выбранный компонент в гриде плана и в гриде остатков
        private int _CompID;
        public int CompID
        {
            get { return _CompID; }
            set { _CompID = value; }
        }

        public string CompName { get; set; }

        //сортировка
        public EnumSort SortOrder { get; set; }


        //граница периода расчёта
        private bool _IsPeriod;
        public bool IsPeriod
        {
            get { return _IsPeriod; }
            set { _IsPeriod = value; }
        }
        private DateTime _DTBegin;
        public DateTime DTBegin
        {
            get { return _DTBegin; }
            set { _DTBegin = value; }
        }
        private DateTime _DTEnd;
        public DateTime DTEnd
        {
            get { return _DTEnd; }
            set { _DTEnd = value; }
        }
        //владелец
        public int UserID { get; set; }
        //событие
        public ClassRec.enumEvent Event { get; set; }
        //данные реквизитов
        public string UserName { get; set; }
        public int StoreID { get; set; }
        public string StoreName { get; set; }
        public EnumDoc DocFlag { get; set; }

        // Отбор по состоянию (-1 - все)
        public int State { get; set; }
        public ClassProvider Provider { get; set; }
        public ClassProduct Product { get; set; }
        public ClassCustomerOrder CustomerOrder { get; set; }
        public int Order { get; set; }
        public int OrderID { get; set; }
        // Список ID заказов через запятую
        public string Orders { get; set; }
        public int ItemID { get; set; }
        public int ReserveID { get; set; }
        // Отбор по тексту
        public bool IsFullText { get; set; }
        public string FullText { get; set; }
        // Второй период
        public bool IsPeriod_2 { get; set; }
        public DateTime DTBegin_2 { get; set; }
        public DateTime DTEnd_2 { get; set; }




        /// <summary>
        /// DTBegin and DTEnd are not assigned here and stay at DateTime.MinValue, while both bounds
        /// of the second period start at the current moment; State stays 0, so the -1 "all" value
        /// must be set explicitly.
        /// </summary>
        public ClassFilterRec()
        {
            _DocID = 0;
            _CompID = 0;
            _IsPeriod = false;
            this.UserID = 0;
            this.Event = 0;
            this.StoreID = 0;
            this.Provider = new ClassProvider();
            this.Product = new ClassProduct();
            this.CustomerOrder = new ClassCustomerOrder();
            this.Orders = "";
            this.FullText = "";
            this.DTBegin_2 = DateTime.Now;
            this.DTEnd_2 = DateTime.Now;
        }
    }
}

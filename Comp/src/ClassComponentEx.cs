/*
 * Extends a component record with stock, price and reservation quantities, and derives from them
 * sums, a sale price, a purchase quantity and shortfalls. Many inputs come from ClassComponent:
 * QtyRequired, OrderedQty, QtyStock, Multiple, PriceMethod and PriceValue. SalePrice reads the
 * static ClassConfig.glPriceProcent, so a config must have set that value first. GetStoredList and
 * FindPrice read the database through FormMain.DBase, and MergeDuplicates combines lists of these
 * objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Comp
{
    public class ClassComponentEx : ClassComponent
    {
        private int _StockID;
        private decimal _Num;
        private DateTime _Data;
        private string _ProviderName;
        private int _PrioritySection;

        public int StockID
        {
            get { return _StockID; }
            set { _StockID = value; }
        }

        public decimal Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        public float Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public override string ProviderName
        {
            get { return _ProviderName; }
            set { _ProviderName = value; }
        }

        public int PrioritySection
        {
            get { return _PrioritySection; }
            set { _PrioritySection = value; }
        }

        /// <summary>
        /// Num is cast to float before it is multiplied. For example, Num 3 and Price 2.5 give 7.5,
        /// which sSumma shows as "7.50".
        /// </summary>
        public float Summa
        {
            get { return (float)_Num * _Price; }
        }

        public string sPrice
        {
            get { return _Price.ToString("0.00"); }
        }

        public string sSumma
        {
            get { return ((float)_Num * _Price).ToString("0.00"); }
        }

        public float SalePrice
        {
            get
            {
                switch (PriceMethod)
                {
                    // This is a percent markup: with glPriceProcent 20 and Price 10, the result is
                    // (1 + 0.2) * 10 = 12.
                    case ClassComponent.ePriceMethod.StandardProcent: return (1 + ClassConfig.glPriceProcent / 100f) * _Price;
                    case ClassComponent.ePriceMethod.SpecialProcent : return (1 + (float)PriceValue / 100f) * _Price;

                    case ClassComponent.ePriceMethod.FixPrice       : return PriceValue;
                    
                    default:
                        return _Price;
                }
            }
        }

		/// <summary>
		/// Rounds Num up to a whole multiple of Multiple, which must not be zero because the
		/// remainder divides by it. Example: Num 25 with Multiple 10 leaves 5, so T = 2 + 1 = 3 and
		/// the result is 30. Num 20 leaves 0 and is returned as 20. A fractional Num of 20.5 also
		/// becomes 30.
		/// </summary>
		public int PurchaseNum
        {
            get
            {
                decimal Ostatok = _Num % Multiple;
                if (Ostatok == 0)
                    return (int)_Num;

                int T = (int)(_Num / Multiple) + 1;
                int Num = T * Multiple;

                return Num;
            }
		}

        // Количества по заказам и резервам (подбор, комплектация)
        public decimal ReservedQty { get; set; }
        public decimal ReservedOrderQty { get; set; }
        public decimal ReservedSectionQty { get; set; }
        public decimal ReservedAllQty { get; set; }
        public decimal IssuedQty { get; set; }
        public decimal ReceivedQty { get; set; }
        public decimal AltStockQty { get; set; }
        public decimal QtyStockAll { get; set; }
        public DateTime? DateDelivery { get; set; }
        public DateTime InventoryDate { get; set; }
        public List<int> ProductIDs { get; set; }
        public List<string> ProductionOrders { get; set; }

        // Резервирование: свободно, добавить в резерв, строки склада компонента
        public decimal QtyAvailable { get; set; }
        public decimal QtyAdd { get; set; }
        public List<ClassComponentEx> Stocks { get; set; }

        /// <summary>
        /// Сколько еще зарезервировать: потребность без выданного и зарезервированного, не меньше 0
        /// </summary>
        public decimal QtyNeedReserve
        {
            get
            {
                // Example: required 10, issued 3 and reserved 4 give 3. With 8 reserved, the
                // result of -1 is clamped to 0.
                decimal qty = QtyRequired - IssuedQty - ReservedQty;
                return qty > 0 ? qty : 0;
            }
        }

        /// <summary>
        /// Строки складов с этим компонентом
        /// </summary>
        public List<ClassComponentEx> GetStoredList()
        {
            ClassFilter filter = new ClassFilter();
            filter.IsComp = true;
            // The filter selects stock rows by this component's ID. The database call fills the
            // BindingList, which is then copied into a plain List.
            filter.CompID = ID;
            BindingList<ClassComponentEx> list = new BindingList<ClassComponentEx>();
            FormMain.DBase.StocksLoadByFilter(filter, list);
            return new List<ClassComponentEx>(list);
        }

        /// <summary>
        /// Цена и поставщик по последнему поступлению (от поставщика Provider, если он задан)
        /// </summary>
        public bool FindPrice(ClassProvider Provider)
        {
            ClassRec rec = new ClassRec();
            // A null Provider is passed as ID 0. When the call returns false, Price and
            // ProviderName keep their previous values.
            if (!FormMain.DBase.RecLoadForPrice(ID, Provider == null ? 0 : Provider.ID, rec))
                return false;
            Price = rec.Price;
            ProviderName = rec.Comp.ProviderName;
            return true;
        }

        /// <summary>
        /// Свободный остаток строки склада: количество без резерва
        /// </summary>
        public decimal AvailableQty
        {
            // The result is not clamped, so reserving more than Num gives a negative value.
            get { return _Num - ReservedQty; }
        }

        /// <summary>
        /// Сколько заказать: потребность (Num) без свободного остатка, ожидаемого по заказам
        /// и уже списанного; не меньше 0
        /// </summary>
        public decimal ForOrderQty
        {
            get
            {
                // Example: Num 100, QtyStock 40, ReservedSectionQty 15 and ReservedQty 5 give
                // uncommited 10, so free stock is 30. OrderedQty 50 less ReceivedQty 20 gives
                // expected 30. With IssuedQty 10, the result is 100 - 30 - 30 - 10 = 30.
                decimal uncommited = ReservedSectionQty - ReservedQty;
                if (uncommited < 0)
                    uncommited = 0;
                decimal expected = OrderedQty - ReceivedQty;
                if (expected < 0)
                    expected = 0;
                decimal diff = _Num - (QtyStock - uncommited) - expected - IssuedQty;
                return diff > 0 ? diff : 0;
            }
        }

        /// <summary>
        /// Объединяет строки одного компонента, суммируя количество
        /// </summary>
        public static List<ClassComponentEx> MergeDuplicates(List<ClassComponentEx> Comps)
        {
            List<ClassComponentEx> res = new List<ClassComponentEx>();
            foreach (ClassComponentEx comp in Comps)
            {
                // The first object with each ID stays in the result as the same instance as in
                // Comps, so later duplicates add their Num into that input object. The result
                // keeps first-occurrence order, and an empty list gives an empty result. Each Find
                // scans the result list, so the cost grows with the square of the count.
                ClassComponentEx same = res.Find(x => x.ID == comp.ID);
                if (same != null)
                    same.Num += comp.Num;
                else
                    res.Add(comp);
            }
            return res;
        }

        public ClassComponentEx()
        {
            Reset();
        }

        public ClassComponentEx(ClassComponent obj) : base(obj)
        {
            // Reset runs after the base copy, so SN, Num, the price and the provider name of the
            // new object start at zero or empty, whatever obj held.
            Reset();
        }

        private void Reset()
        {
            SN = 0;
            _StockID = 0;
            _Num = 0;
            _Price = 0;
            _ProviderName = "";
            _PrioritySection = 0;
            ProductIDs = new List<int>();
            ProductionOrders = new List<string>();
            Stocks = new List<ClassComponentEx>();
        }

    }  
}

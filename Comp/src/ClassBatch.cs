/*
 * Models a production batch: a product, a quantity, a customer, a production order and a route
 * map, plus the list of material positions needed to make it. Calc rebuilds that list from the
 * product specification and fills each position's stock, issued, ordered and received amounts from
 * database queries keyed by the batch ID, so those figures are looked up under whatever ID the
 * batch holds at the time. GetQtyReq and GetQtyOrder only read the list that the last Calc
 * produced. BatchesLoad and FindParentProduct take objects from the shared ClassCash caches, so
 * batches point to the same production order and product instances as the rest of the program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public class ClassBatch
    {
        /// <summary>
        /// Indexed by the integer value of enumProduction, so the names must stay in the order
        /// Unknown = 0, NotFinished = 1, Finished = 2; StateName depends on this.
        /// </summary>
        public static string[] StateNames = new string[] { "Нет данных", "Не завершено", "Завершено" };

        public string LastOperationName { get; set; }

        public ClassList<ClassBatchPos> BatchPos { get { return _BatchPos; } }

        public enum enumProduction  // Статус производства
        {
            Unknown = 0,
            NotFinished = 1,
            Finished = 2,
            /// <summary>
            /// Shares the value 0 with Unknown, so a filter built from pAll cannot be told apart
            /// from Unknown by its value.
            /// </summary>
            pAll = Unknown // отбор без состояния - все
        }

        private int _SN, _ID;
        private DateTime _Data;
        private string _Num;
        private ClassProduct _Product;
        private int _Qty;
        private string _Note;
        private ClassProvider _Customer;
        private enumProduction _State;
        private DateTime _DataP;
        private int _Priority;
        private ClassList<ClassBatchPos> _BatchPos;
        private ClassKit _ProdOrder;
        private ClassProduct _ParentProduct;
        private ClassRouteMap _Map;
        
        // Получение значений свойств
        public int SN               // ПОРЯДКОВЫЙ НОМЕР
        {
            set { _SN = value; }
            get { return _SN; }
        }
        public int ID               // УНИКАЛЬНЫЙ НОМЕР
        {
            set { _ID = value; }
            get { return _ID; }
        }

        public DateTime Data        // ДАТА
        {
            set { _Data = value; }
            get { return _Data; }
        }
        public string Num           // НОМЕР
        {
            set
            {
                _Num = value;
                // Values longer than 12 characters are silently cut to their first 12.
                if (_Num.Length > 12) _Num = _Num.Remove(12);
            }
            get { return _Num; }
        }
        public ClassProduct Product      // ИЗДЕЛИЕ
        {
            set { _Product = value; }
            get { return _Product; }
        }
        public int Qty              // КОЛИЧЕСТВО
        {
            set { _Qty = value; }
            get { return _Qty; }
        }
        public string Note          // ПРИМЕЧАНИЕ
        {
            set
            {
                _Note = value;
                // Values longer than 30 characters are silently cut to their first 30.
                if (_Note.Length > 30) _Note = _Note.Remove(30);
            }
            get { return _Note; }
        }
        public enumProduction State // СТАТУС ПРОИЗВОДСТВА
        {
            set { _State = value; }
            get { return _State; }
        }
        public ClassProvider Customer    // ЗАКАЗЧИК
        {
            set { _Customer = value; }
            get { return _Customer; }
        }
        public DateTime DataP       // ПЛАНИРУЕМАЯ ДАТА РЕАЛИЗАЦИИ
        {
            set { _DataP = value; }
            get { return _DataP; }
        }
        public int Priority         // ПРИОРИТЕТ
        {
            set { _Priority = value; }
            get { return _Priority; }
        }
        public ClassKit ProdOrder   // Производственный заказ
        {
            set { _ProdOrder = value; }
            get { return _ProdOrder; }
        }
        public ClassRouteMap Map    // MAP маршрутной карты
        {
            set { _Map = value; }
            get { return _Map; }
        }

        // Properties
        public string ProductDes
        {
            get
            {
                // A product with ID 0 is treated as no product and yields an empty string; this
                // property returns Name, while ProductName below returns Description.
                if (_Product.ID != 0) return _Product.Name;
                return "";
            }
        }
        public string ProductName
        {
            get
            {
                if (_Product.ID != 0) return _Product.Description;
                return "";
            }
        }
        public string CustomerName
        {
            get
            {
                if (_Customer.ID != 0) return _Customer.Name;
                return "";
            }
        }
        public decimal LaborTime
        {
            get
            {
                if (_Map.ID == 0) return 0m;
                // Setup time plus per-unit time multiplied by the batch quantity, for example Tpz
                // 2, Tst 0.5 and Qty 10 give 2 + 5 = 7; GetLaborTime uses the same formula with a
                // given size.
                return _Map.Tpz + _Map.Tst * _Qty;
            }
        }
        public string StateName
        {
            // Casts the state to an index into StateNames, which works for the three defined enum
            // values.
            get { return StateNames[(int)_State]; }
        }
        public string OrderName
        {
            get
            {
                if (_ProdOrder.ID == 0) return "";
                return _ProdOrder.Name;
            }
        }
        public string ParentProductDes
        {
            get
            {
                // _ParentProduct stays null until FindParentProduct finds a parent, so null is
                // shown as an empty string.
                if (_ParentProduct == null) return "";
                return _ParentProduct.Name;
            }
        }
        public string ParentProductName
        {
            get
            {
                if (_ParentProduct == null) return "";
                return _ParentProduct.Description;
            }
        }
        public string RouteMapName
        {
            get
            {
                if (_Map.ID == 0) return "";
                return _Map.FullInfo;
            }
        }

        // Конструктор
        public ClassBatch()
        {
            _BatchPos = new ClassList<ClassBatchPos>();
            // Defaults are today's date for both dates, quantity 1, priority 1 and state Unknown,
            // and each related object is created new so that the ID checks in the display
            // properties have an object to read.
            _SN = 0; _ID = 0; _Data = DateTime.Now.Date; _Product = new ClassProduct(); _Qty = 1;
            _Note = ""; _Customer = new ClassProvider(); _State = enumProduction.Unknown;
            _DataP = DateTime.Now.Date; _Priority = 1; _ProdOrder = new ClassKit();
            _Map = new ClassRouteMap();
        }

        public void Calc() // Расчёт позиций партии
        {
            // Positions are rebuilt from scratch on each call, so the earlier list is discarded.
            _BatchPos.Clear();
            // Without a product there is no specification, so the list is left empty.
            if (_Product.ID == 0) return;
            var spec = _Product.GetSpec();
            foreach (var item in spec)
            {
                var Pos = new ClassBatchPos();
                // The number is taken from the current count before the type check, and skipped
                // items are never added, so SN runs 1, 2, 3 with no gaps.
                Pos.SN = _BatchPos.Count + 1;
                if (item is ClassProduct) Pos.Product = (ClassProduct)item;
                else if (item is ClassComponent) Pos.Comp = (ClassComponent)item;
                else continue;
                // This is the quantity for one product unit; the second pass scales it by the
                // batch size.
                Pos.BatchQty = item.QtyRequired; // Количество из спецификации
                _BatchPos.Add(Pos);
            }
            for(int i=0;i<_BatchPos.Count;i++)
            {
                var Pos = _BatchPos[i];
                // For example, 2 per unit in a batch of 5 gives 10.
                Pos.BatchQty = Pos.BatchQty * _Qty;
                // Расчет напрямую из БД
                if (Pos.Comp.ID != 0)
                {
                    // For a component, stock comes from the component stock count, the issued
                    // amount is the query result for code 2 minus the result for code 3, and the
                    // ordered and received amounts are those recorded for this batch; every query
                    // uses _ID.
                    Pos.StockQty = FormMain.DBase.StockCompCount(Pos.Comp.ID);
                    Pos.ProductQty = FormMain.DBase.RecsGetQtyIssuedOnBatch(_ID, Pos.Comp.ID, 2) - FormMain.DBase.RecsGetQtyIssuedOnBatch(_ID, Pos.Comp.ID, 3);
                    Pos.OrderedQty = FormMain.DBase.OrderPosGetQtyOrderedByBatch(_ID, Pos.Comp.ID);
                    Pos.ReceivedQty = FormMain.DBase.RecsGetQtyReceivedOnBatch(_ID, Pos.Comp.ID, 0);
                }
                if (Pos.Product.ID != 0)
                {
                    // For a product position, stock comes from the product itself, and the same
                    // batch queries run with component ID 0 and the product ID as an extra
                    // argument.
                    Pos.StockQty = Pos.Product.GetStoredQty();
                    Pos.ProductQty = FormMain.DBase.RecsGetQtyIssuedOnBatch(_ID, 0, 2, Pos.Product.ID) - FormMain.DBase.RecsGetQtyIssuedOnBatch(_ID, 0, 3, Pos.Product.ID);
                    Pos.OrderedQty = FormMain.DBase.OrderPosGetQtyOrderedByBatch(_ID, 0, Pos.Product.ID);
                    Pos.ReceivedQty = FormMain.DBase.RecsGetQtyReceivedOnBatch(_ID, 0, Pos.Product.ID);
                }
            }
        }
        /// <summary>
        /// Counts the positions that still need something (RequestQty above 0) rather than summing
        /// quantities, and reflects the list from the last Calc.
        /// </summary>
        public int GetQtyReq()
        {
            int Ret = 0;
            for (int i = 0; i < _BatchPos.Count; i++)
                if (_BatchPos[i].RequestQty > 0) Ret++;
            return Ret;
        }
        /// <summary>
        /// Counts the positions whose OrderQty is above 0, that is, those not covered by stock and
        /// expected deliveries.
        /// </summary>
        public int GetQtyOrder()
        {
            int Ret = 0;
            for (int i = 0; i < _BatchPos.Count; i++)
                if (_BatchPos[i].OrderQty > 0) Ret++;
            return Ret;
        }

        public void FindParentProduct()
        {
            // Reset first so that a failed search leaves no parent from an earlier call.
            _ParentProduct = null;
            if (_Product == null) return;
            foreach (var structure in ClassCash.ProductStructures)
            {
                // Takes the first structure entry that lists this product under a nonzero parent
                // whose parent exists in the cached product list; the cache is read as it is and
                // is not refreshed here.
                if (structure.Product.ID == _Product.ID && structure.ParentID != 0)
                {
                    var product = ClassCash.Products.FirstOrDefault(x => x.ID == structure.ParentID);
                    if (product != null)
                    {
                        _ParentProduct = product;
                        break;
                    }
                }
            }
        }

        // Возвращает трудоемкость в чел.час. для изделий размера Size
        // Если маршрутная карта не указана, то возвращает 0.
        public decimal GetLaborTime(int Size)
        {
            // A map with ID 0 means no route map, so labor time is 0; LaborTime shows a worked
            // example of the formula.
            if (_Map.ID == 0) return 0m;
            return _Map.Tpz + _Map.Tst * Size; 
        }

        public ClassRouteMap GetActiveRouteMap()
        {
            // The cache is refreshed first so that a newly approved map can be found.
            ClassCash.RefreshRouteMaps();
            // Repair orders need a repair map, and every other purpose needs a map that is not for
            // repair.
            var flagRepair = _ProdOrder.Purpose == ClassKit.enumPurpose.Repair;
            // Takes the first approved map matching this product and the repair flag, or null when
            // there is none.
            var activeMap = ClassCash.RouteMaps.FirstOrDefault(x => x.Product.ID == _Product.ID
                                                                    && x.State == ClassRouteMap.eState.Approved
                                                && x.Repair == flagRepair);
            if (activeMap != null)
            {
                return activeMap;
            }
            return null;
        }

        public static void BatchesLoad(ClassFilterRec Filter, ClassList<ClassBatch> Batches, ClassBatch.enumProduction State)
        {
            // Fills Batches from the database using the filter and state.
            FormMain.DBase.BatchesLoad(Filter, Batches, State);
            foreach(var item in Batches)
            {
                // Replaces each loaded production order with the cached instance of the same ID so
                // batches share objects with the cache, and keeps the loaded one when the cache
                // has no match.
                var oldOrder = ClassCash.ProdOrders.FirstOrDefault(x => x.ID == item.ProdOrder.ID);
                if (oldOrder != null) item.ProdOrder = oldOrder;
            }
        }

    }
}

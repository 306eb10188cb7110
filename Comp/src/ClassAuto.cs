/*
 * Decides which stock rows a kit draws a component from and records the plan as ClassRec issue
 * lines. Callers make one instance per kit or set of client orders, then call Find or FindEx for
 * each bill-of-materials position. Each call appends lines to Recs and sets Result. When the
 * component's own stock falls short, both methods try its alternates, either one that covers the
 * whole need alone or several whose stocks are pooled. The stock list and its totals are shared
 * fields that every stock lookup overwrites, so the order of lookups and allocations inside Find
 * matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;

namespace Comp
{
    public class ClassAuto
    {
        private ClassDB DB;

        /// <summary>
        /// Working stock list. FindStocks and FindStocksEx rebuild it, AddRecs and AddRecsEx read
        /// it, and Find sometimes points it at the pooled or base list before allocating.
        /// </summary>
        private BindingList<ClassComponentEx> _Stocks;
        /// <summary>
        /// Base component's stock list, saved before the alternate loop overwrites _Stocks. It is
        /// the fallback when no partial alternate adds any rows.
        /// </summary>
        private BindingList<ClassComponentEx> _BaseStocks;
        /// <summary>
        /// Stock rows of every partial alternate found during one Find call, added by AddStocks and
        /// reset at the start of each call.
        /// </summary>
        private BindingList<ClassComponentEx> _AllStocks;
        /// <summary>
        /// Sums over the current _Stocks: physical quantity, available quantity, and, in
        /// FindStocksEx only, the quantity reserved for this kit or its customer order.
        /// </summary>
        private decimal _QtyStocks;
        private decimal _QtyAvailable;
        private decimal _QtyResOrder;

        /// <summary>
        /// Issue lines from every Find or FindEx call on this instance. The list is never cleared,
        /// so SN keeps counting upward across calls.
        /// </summary>
        private BindingList<ClassRec> _Recs;
        public BindingList<ClassRec> Recs
        {
            get { return _Recs; }
        }

        private ClassList<ClassAlt> _Alts;
        /// <summary>
        /// NotComplete shares the value of NotEnough, so the two compare equal.
        /// </summary>
        public enum enumResult : int { Absent, NotEnough, Enough, NotComplete = NotEnough };
        // Имя результата "не найдено" в других версиях
        public static class eResult { public const enumResult NotFound = enumResult.Absent; }
        private enumResult _Result;
        public enumResult Result
        {
            get {return _Result;}
        }
        /// <summary>
        /// Set to true when an alternate is used and never set back to false, so once true it stays
        /// true for later calls on the same instance.
        /// </summary>
        private bool _FlagAlt = false;
        public bool FlagAlt
        {
            get { return _FlagAlt; }
        }

        private ClassComponent BaseComp;
        /// <summary>
        /// Total requirement of the current call, copied into QtyReq of every line, including lines
        /// that cover only part of it.
        /// </summary>
        private decimal _QtyBOM;
        private ClassKit _Kit;
        private List<ClassCustomerOrder> _ClientOrders;

        /// <summary>
        /// Either argument may be null; the store choice and the reserve adjustments are then
        /// skipped. Refreshing the reserve cache here gives FindStocks and FindStocksEx current
        /// ResItems.
        /// </summary>
        public ClassAuto(ClassKit newKit = null, List<ClassCustomerOrder> newClientOrders = null)
        {
            _Kit = newKit;
            _ClientOrders = newClientOrders;
            DB = FormMain.DBase;
            _BaseStocks = new BindingList<ClassComponentEx>();
            _AllStocks = new BindingList<ClassComponentEx>();
            _Recs = new BindingList<ClassRec>();
            ClassCash.RefreshResItems();
        }

        /// <summary>
        /// Loads the component's stocks into a new _Stocks and recomputes _QtyStocks and
        /// _QtyAvailable. For rows that are partly reserved, it reduces ReservedQty by this kit's
        /// own active reserve on that row before summing.
        /// </summary>
        private BindingList<ClassComponentEx> FindStocks(int CompID)
        {
            _Stocks = new BindingList<ClassComponentEx>();
            ClassFilter Filter = new ClassFilter();
            Filter.IsComp = true;
            Filter.CompID = CompID;
            
            if (FormMain.Settings.Separate)
            {
                int SpecialStoreID = 0;
                // Store choice only applies when stores are kept separate. The kit customer's
                // store is checked first, and the first client order's store, or failing that its
                // customer's store, overrides it because it is checked later.
                if (_Kit != null && _Kit.ID != 0 && _Kit.Customer.ID != 0)
                {
                    DB.ProviderLoad(_Kit.Customer);
                    if (_Kit.Customer.Store.ID != 0)
                        SpecialStoreID = _Kit.Customer.Store.ID;
                }
                if (_ClientOrders != null && _ClientOrders.Count != 0)
                {
                    if (_ClientOrders[0].Store.ID != 0)
                        SpecialStoreID = _ClientOrders[0].Store.ID;
                    else
                    {
                        DB.ProviderLoad(_ClientOrders[0].Customer);
                        if (_ClientOrders[0].Customer.Store.ID != 0)
                            SpecialStoreID = _ClientOrders[0].Customer.Store.ID;
                    }
                }

                // With no store found, the filter stays on the component alone and stocks from all
                // stores are loaded.
                if (SpecialStoreID != 0)
                {
                    Filter.IsStore = true;
                    Filter.StoreSubset = true;
                    Filter.StoreID = SpecialStoreID;
                }
            }

            DB.StocksLoadByFilter(Filter, _Stocks, false);

            _QtyStocks = 0;
            _QtyAvailable = 0;
            for (int i =0; i < _Stocks.Count; i++)
            {
                _QtyStocks += _Stocks[i].Num;

                // Only rows with some reservation against them are checked, and only when a kit is
                // set. Just the first matching reserve item with state 1 is used.
                if ((_Stocks[i].AvailableQty < _Stocks[i].Num) && (_Kit != null))
                {
                    var item = ClassCash.ResItems.FirstOrDefault(x => x.Comp.ID == _Stocks[i].ID && 
                        x.Reserve.State == 1 &&
                        x.Reserve.Order.ID == _Kit.ID &&
                        x.Comp.StockID == _Stocks[i].StockID);
                    if (item != null)
                    {
                        // With ReservedQty 10 and an item of 4, ReservedQty becomes 6; with an
                        // item of 12 it drops to 0 rather than going negative.
                        if (_Stocks[i].ReservedQty > item.Qty)
                        {
                            _Stocks[i].ReservedQty -= item.Qty;
                        }
                        else
                        {
                            _Stocks[i].ReservedQty = 0;
                        }
                    }
                }

                // Summed after the ReservedQty adjustment above.
                _QtyAvailable += _Stocks[i].AvailableQty;
            }
            return _Stocks;
        }

        /// <summary>
        /// Variant of FindStocks for FindEx. It loads every stock of the component, keeps only rows
        /// in the chosen store, and moves rows reserved for this kit or its customer order to the
        /// front. It also totals the order reservations in _QtyResOrder.
        /// </summary>
        private BindingList<ClassComponentEx> FindStocksEx(int CompID)
        {
            _Stocks = new BindingList<ClassComponentEx>();
            ClassFilter Filter = new ClassFilter();
            Filter.IsComp = true;
            Filter.CompID = CompID;

            DB.StocksLoadByFilter(Filter, _Stocks, false);
 
            // Here client orders take precedence and the kit's customer is checked only when there
            // are none. The filtering happens in memory through IsIncludedStore, not in the
            // database query.
            if (FormMain.Settings.Separate)
            {
                ClassStore SpecialStore = null;

                if (_ClientOrders != null && _ClientOrders.Count != 0)
                {
                    if (_ClientOrders[0].Store.ID != 0)
                        SpecialStore = _ClientOrders[0].Store;
                    else
                    {
                        DB.ProviderLoad(_ClientOrders[0].Customer);
                        if (_ClientOrders[0].Customer.Store.ID != 0)
                            SpecialStore = _ClientOrders[0].Customer.Store;
                    }
                }
                else
                {
                    if (_Kit != null && _Kit.ID != 0 && _Kit.Customer.ID != 0)
                    {
                        DB.ProviderLoad(_Kit.Customer);
                        if (_Kit.Customer.Store.ID != 0)
                            SpecialStore = _Kit.Customer.Store;
                    }
                }

                if (SpecialStore != null)
                {
                    var sel1 = _Stocks.Where(x =>
                        SpecialStore.IsIncludedStore(x.Store.ID) == true);
                    _Stocks = new ClassList<ClassComponentEx>(sel1.ToList());
                }
            }
            BindingList<ClassComponentEx> NewStocks = new BindingList<ClassComponentEx>();

            // Reserve items for this kit add to ReservedOrderQty on the matching stock row, and
            // each row goes into NewStocks once. Unlike FindStocks, the reserve state is not
            // checked here.
            if (_Kit != null && _Kit.ID != 0)
            {
                var sel2 = ClassCash.ResItems.Where(x => x.Comp.ID == CompID && x.Reserve.Order.ID == _Kit.ID);
                foreach (var item in sel2)
                {
                    var tmpStock = _Stocks.FirstOrDefault(x => x.StockID == item.Comp.StockID);
                    if (tmpStock != null)
                    {
                        tmpStock.ReservedOrderQty += item.Qty;
                        if (!NewStocks.Contains(tmpStock))
                        {
                            NewStocks.Add(tmpStock);
                        }
                    }
                }
            }


            // Same for reserve items tied to the kit's customer order, so a row reserved both ways
            // accumulates both quantities.
            if (_Kit != null && _Kit.CustomerOrder.ID != 0)
            {
                var sel2 = ClassCash.ResItems.Where(x => x.Comp.ID == CompID && x.Reserve.ClientOrder.ID == _Kit.CustomerOrder.ID);
                foreach (var item in sel2)
                {
                    var tmpStock = _Stocks.FirstOrDefault(x => x.StockID == item.Comp.StockID);
                    if (tmpStock != null)
                    {
                        tmpStock.ReservedOrderQty += item.Qty;
                        if (!NewStocks.Contains(tmpStock))
                        {
                            NewStocks.Add(tmpStock);
                        }
                    }
                }
            }

            // Rows with no order reservation follow, in load order, so AddRecsEx visits reserved
            // rows first.
            foreach (var s in _Stocks)
            {
                if (!NewStocks.Contains(s))
                {
                    NewStocks.Add(s);
                }
            }
            _Stocks = NewStocks;


            _QtyStocks = 0;
            _QtyAvailable = 0;
            _QtyResOrder = 0;
            for (int i = 0; i < _Stocks.Count; i++)
            {
                _QtyStocks += _Stocks[i].Num;                
                _QtyAvailable += _Stocks[i].AvailableQty;
                // Capped at the row's quantity, so a row of 5 with 7 reserved counts as 5 in
                // _QtyResOrder.
                if (_Stocks[i].ReservedOrderQty > _Stocks[i].Num)
                    _Stocks[i].ReservedOrderQty = (int)_Stocks[i].Num;

                _QtyResOrder += _Stocks[i].ReservedOrderQty;
            }
            return _Stocks;
        }

        /// <summary>
        /// Adds the current _Stocks rows to the pool; Find calls it once for each partial alternate
        /// that has stock.
        /// </summary>
        private void AddStocks()
        {
            for (int i = 0; i < _Stocks.Count; i++)
            {
                _AllStocks.Add(_Stocks[i]);
            }
        }

        /// <summary>
        /// Greedy allocation through _Stocks in list order. Each row takes the smaller of the
        /// remaining need and its available quantity, and a line is written for every row visited.
        /// With a need of 10 and available 4, 3 and 8, the lines are 4, 3 and 3. If stock runs out
        /// first, every row gets a line and the remainder stays unissued. A need of 0 still writes
        /// one line with Num 0.
        /// </summary>
        private void AddRecs(decimal QtyBOM, bool Alternative, bool NotEnough = false)
        {
            decimal c;
            for (int i = 0; i < _Stocks.Count; i++)
            {
                if (QtyBOM > _Stocks[i].AvailableQty)
                {
                    c = _Stocks[i].AvailableQty;
                }
                else
                {
                    c = QtyBOM;
                }
                QtyBOM -= c;

                ClassRec r = new ClassRec();
                r.EventCode = ClassRec.enumEvent.Issue;
                // Line numbers start at 1 and continue from the lines already in Recs.
                r.SN = _Recs.Count + 1;
                r.QtyReq = _QtyBOM;
                r.Qty = _Stocks[i].Num;
                r.QtyResAll = _Stocks[i].ReservedQty;
                r.QtyResOrder = _Stocks[i].ReservedOrderQty;
                r.QtyAvailable = _Stocks[i].AvailableQty;

                r.Num = c;
                r.Comp = _Stocks[i];
                r.Unit = _Stocks[i].Unit;
                r.Price = _Stocks[i].Price;
                r.Alternative = Alternative;
                r.NotEnough = NotEnough;
                if (Alternative == true)
                {
                    r.BaseComp = BaseComp;
                }
                _Recs.Add(r);

                // Stops as soon as the need is met, so later rows get no line.
                if (QtyBOM == 0)
                    break;

            }
        }

        /// <summary>
        /// Allocation for FindEx. Each row first covers its own order reservation, then gives extra
        /// only for the part of the need that reservations on later rows cannot cover. This keeps
        /// later reserved rows from being passed over.
        /// </summary>
        private void AddRecsEx(decimal QtyBOM, bool Alternative, bool NotEnough = false)
        {
            for (int i = 0; i < _Stocks.Count; i++)
            {
                // After this, _QtyResOrder holds the reservations on the rows still to come.
                _QtyResOrder -= _Stocks[i].ReservedOrderQty;

                decimal c = _Stocks[i].ReservedOrderQty;
                if (QtyBOM < _Stocks[i].ReservedOrderQty)
                    c = QtyBOM;

                if (c > _Stocks[i].AvailableQty)
                    c = _Stocks[i].AvailableQty;


                // d1 is the row's spare stock after its reservation. d2 is the need left after
                // this row and all later reservations; the row adds the smaller of the two.
                decimal d1 = _Stocks[i].AvailableQty - c;
                if (d1 < 0)
                    d1 = 0;

                decimal d2 = QtyBOM - c - _QtyResOrder;
                if (d2 < 0)
                    d2 = 0;                              

                // With a need of 10, row A (reserved 3, available 5), row B (reserved 4, available
                // 4) and row C (0, 6): A gives 3 + min(2, 10-3-4) = 5, B gives 4 + min(0, 1) = 4,
                // and C gives 0 + min(6, 1) = 1.
                if (d1 > d2)
                {
                    c += d2;
                }
                else
                {
                    c += d1;
                }
                if (c < 0)
                    c = 0;
                QtyBOM -= c;

                ClassRec r = new ClassRec();
                r.EventCode = ClassRec.enumEvent.Issue;
                r.SN = _Recs.Count + 1;
                r.QtyReq = _QtyBOM;
                r.Qty = _Stocks[i].Num;
                r.QtyResAll = _Stocks[i].ReservedQty;
                r.QtyResOrder = _Stocks[i].ReservedOrderQty;
                r.QtyAvailable = _Stocks[i].AvailableQty;

                r.Num = c;
                r.Comp = _Stocks[i];
                r.Unit = _Stocks[i].Unit;
                r.Price = _Stocks[i].Price;
                r.Alternative = Alternative;
                r.NotEnough = NotEnough;
                if (Alternative == true)
                {
                    r.BaseComp = BaseComp;
                }
                _Recs.Add(r);
                // Uses <= so that a need pushed below zero also ends the loop.
                if (QtyBOM <= 0)
                    break;
            }
        }
        
        /// <summary>
        /// Writes a single placeholder line for a component with no usable stock. It copies the
        /// component's identity from the database, sets every quantity and the price to 0, and
        /// marks the line NotEnough.
        /// </summary>
        private void AddRecZero(ClassComponent comp, decimal QtyReq)
        {
            DB.ComponentLoad(comp);
            ClassRec r = new ClassRec();
            r.EventCode = ClassRec.enumEvent.Issue;
            r.SN = _Recs.Count + 1;
            r.Qty = 0;
            r.QtyReq = QtyReq;
            r.Num = 0;
            r.Price = 0;
            r.Comp.ID = comp.ID;
            r.Comp.Name = comp.Name;
            r.Comp.Code = comp.Code;
            r.Comp.Body.ID = comp.Body.ID;
            r.Comp.Body.Name = comp.Body.Name;
            r.Comp.ManufactName = comp.ManufactName;
            r.Comp.Store = comp.Store;
            r.Comp.StockID = 0;
            r.Comp.Unit.ID = comp.Unit.ID;
            r.Comp.Unit.Symbol = comp.Unit.Symbol;
            r.Unit = r.Comp.Unit;
            r.Alternative = false;
            r.NotEnough = true;
            _Recs.Add(r);
        }

        /// <summary>
        /// Plans one position. If the base stock covers QtyBOM, it issues from base stock and
        /// returns Enough. Otherwise it tries the alternates, and with none available it issues
        /// what base stock exists as NotEnough, or writes a zero line as Absent.
        /// </summary>
        public void Find(ClassComponent Comp, int ProductID, int PosID, decimal QtyBOM)
        {
            BaseComp = Comp;
            _QtyBOM = QtyBOM;
            _AllStocks = new BindingList<ClassComponentEx>();
            // найти остатки по имеющейся позиции
            FindStocks(Comp.ID);

            // если недостаточно, искать альтернативу

            if (QtyBOM > _QtyAvailable)
            {
                // The base component's available quantity, used later to split the issue between
                // alternates and the base component.
                decimal QtyEnough = _QtyAvailable;
                _Alts = ClassAlt.Load(Comp.ID, ProductID, PosID);


                if (_Alts.Count > 0)
                {
                    // Saved because each FindStocks call on an alternate replaces _Stocks.
                    _BaseStocks = _Stocks;
                    // The running total starts with the base stock, so partial alternates only
                    // need to cover the shortfall.
                    decimal AltQtyAvailable = _QtyAvailable;
                    for (int i = 0; i < _Alts.Count; i++)
                    {
                        FindStocks(_Alts[i].AltComp.ID);

                        // Alternates with no available stock are skipped entirely and add nothing
                        // to the pool.
                        if (_QtyAvailable == 0)
                            continue;
                        // An all-quantity alternate is used only if it covers the whole need
                        // alone. If it falls short, its stock is ignored and not added to the
                        // running total.
                        if (_Alts[i].AllQty)
                        {
                            if (_QtyAvailable >= QtyBOM)
                            {
                                // альтернатива полностью заменяет имеющийся
                                AddRecs(QtyBOM, true);
                                _Result = enumResult.Enough;
                                _FlagAlt = true;
                                return;
                            }
                        }
                        else
                        {
                            // альтернативу можно использовать так-как есть, частично
                            _FlagAlt = true;
                            AddStocks(); // накопить остатки в сквозном списке
                            AltQtyAvailable += _QtyAvailable;
                            // With a need of 10 and base stock 4, a first partial alternate with 3
                            // brings the total to 7, and a second with 5 brings it to 12. The
                            // alternates then issue 6 (3 and 3), and the base component issues its
                            // 4.
                            if (AltQtyAvailable >= QtyBOM)
                            {
                                // альтернативы хватило на весь расход
                                _Stocks = _AllStocks;
                                AddRecs(QtyBOM - QtyEnough, true);
                                if (QtyEnough > 0)
                                {
                                    // Reloaded because _Stocks now points at the pooled alternate
                                    // rows. The reload also refreshes the shared totals.
                                    FindStocks(Comp.ID);
                                    AddRecs(QtyEnough, false);
                                }
                                _Result = enumResult.Enough;
                                return;
                            }
                        }
                    }
                    // Positive whenever the base component or any partial alternate has stock. All
                    // of that stock is issued and the result is NotEnough.
                    if (AltQtyAvailable > 0)
                    {
                        // альтернативы частично хватило
                        _Stocks = _AllStocks;
                        // Base rows are used only when no partial alternate added rows, yet these
                        // lines are still marked as alternatives.
                        if (_Stocks.Count == 0 && _BaseStocks.Count != 0)
                            _Stocks = _BaseStocks;
                        AddRecs(QtyBOM, true, true);
                        _Result = enumResult.NotEnough;
                        return;
                    }
                    // альтернативу использовать нельзя
                    AddRecZero(Comp, QtyBOM);
                    _Result = enumResult.Absent;
                    return;
                }

                // Reached only when the component has no alternates at all.
                if (_QtyAvailable > 0)
                {
                    // есть немного своего, альтернативу искать не стали
                    AddRecs(QtyBOM, false, true);
                    _Result = enumResult.NotEnough;
                    return;
                }
                AddRecZero(Comp, QtyBOM);
                _Result = enumResult.Absent;
                return;
            }
            AddRecs(QtyBOM, false);
            _Result = enumResult.Enough;
        }

        /// <summary>
        /// Same decision path as Find. The base component's stocks come from FindStocksEx, and
        /// AddRecsEx allocates them when no alternate is involved. The alternates and the base
        /// reload in the pooled branch still go through FindStocks and AddRecs.
        /// </summary>
        public void FindEx(ClassComponent Comp, int ProductID, int PosID, decimal QtyBOM)
        {
            BaseComp = Comp;
            _QtyBOM = QtyBOM;
            _AllStocks = new BindingList<ClassComponentEx>();
            // найти остатки по имеющейся позиции
            FindStocksEx(Comp.ID);

            // если недостаточно, искать альтернативу

            if (QtyBOM > _QtyAvailable)
            {
                decimal QtyEnough = _QtyAvailable;
                _Alts = ClassAlt.Load(Comp.ID, ProductID, PosID);


                if (_Alts.Count > 0)
                {
                    _BaseStocks = _Stocks;
                    decimal AltQtyAvailable = _QtyAvailable;
                    for (int i = 0; i < _Alts.Count; i++)
                    {
                        // Alternates are looked up without the order-reservation ordering that the
                        // base component gets.
                        FindStocks(_Alts[i].AltComp.ID);

                        if (_QtyAvailable == 0)
                            continue;
                        if (_Alts[i].AllQty)
                        {
                            if (_QtyAvailable >= QtyBOM)
                            {
                                // альтернатива полностью заменяет имеющийся
                                AddRecs(QtyBOM, true);
                                _Result = enumResult.Enough;
                                _FlagAlt = true;
                                return;
                            }
                        }
                        else
                        {
                            // альтернативу можно использовать так-как есть, частично
                            _FlagAlt = true;
                            AddStocks(); // накопить остатки в сквозном списке
                            AltQtyAvailable += _QtyAvailable;
                            if (AltQtyAvailable >= QtyBOM)
                            {
                                // альтернативы хватило на весь расход
                                _Stocks = _AllStocks;
                                AddRecs(QtyBOM - QtyEnough, true);
                                if (QtyEnough > 0)
                                {
                                    FindStocks(Comp.ID);
                                    AddRecs(QtyEnough, false);
                                }
                                _Result = enumResult.Enough;
                                return;
                            }
                        }
                    }
                    if (AltQtyAvailable > 0)
                    {
                        // альтернативы частично хватило
                        _Stocks = _AllStocks;
                        if (_Stocks.Count == 0 && _BaseStocks.Count != 0)
                            _Stocks = _BaseStocks;
                        AddRecs(QtyBOM, true, true);
                        _Result = enumResult.NotEnough;
                        return;
                    }
                    // альтернативу использовать нельзя
                    AddRecZero(Comp, QtyBOM);
                    _Result = enumResult.Absent;
                    return;
                }


                // As in Find, this branch is reached only when no alternates exist; here AddRecsEx
                // issues the partial base stock.
                if (_QtyAvailable > 0)
                {
                    // есть немного своего, альтернативу искать не стали
                    AddRecsEx(QtyBOM, false, true);
                    _Result = enumResult.NotEnough;
                    return;
                }
                AddRecZero(Comp, QtyBOM);
                _Result = enumResult.Absent;
                return;

            }
            AddRecsEx(QtyBOM, false);
            _Result = enumResult.Enough;
        }

        /// <summary>
        /// Loads the stock rows of every alternate of CompID into AltStocks through one shared
        /// filter, optionally limited to StoreID. Alternates are loaded with position 0, whatever
        /// PositionID is passed in.
        /// </summary>
        public static void GetAltStocks(int CompID, int ProductID, int PositionID, int StoreID, ClassList<ClassComponentEx> AltStocks)
        {
            ClassLog.WriteEx("GetAltStocks Loading");
            ClassList<ClassAlt> Alts = ClassAlt.Load(CompID, ProductID, 0);

            ClassFilter Filter = new ClassFilter();
            if (StoreID != 0)
            {                
                Filter.IsStore = true;
                Filter.StoreSubset = true;
                Filter.StoreID = StoreID;
            }
            Filter.IsComp = true;
            foreach (var a in Alts)
            {
                Filter.CompID = a.AltComp.ID;
                // Only CompID changes between iterations, so the store restriction applies to
                // every alternate.
                FormMain.DBase.StocksLoadByFilter(Filter, AltStocks, true);
            }            
            ClassLog.WriteEx("GetAltStocks Loaded");
        }

        /// <summary>
        /// Sums the available quantity over all alternate stock rows; it returns 0 when there are
        /// no alternates or no stock.
        /// </summary>
        public static decimal GetAltStocksQty(int CompID, int ProductID = 0, int StoreID = 0)
        {
            decimal Qty = 0;
            ClassList<ClassComponentEx> AltStocks = new ClassList<ClassComponentEx>();
            GetAltStocks(CompID, ProductID, 0, StoreID, AltStocks);
            foreach (var r in AltStocks)
            {
                Qty += r.AvailableQty;
            }
            return Qty;
        }
    }
}

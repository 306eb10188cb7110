using System;
using System.Collections.Generic;
using System.Linq;

namespace Comp
{
    /// <summary>
    /// Класс списка компонентов для планирования произодства.
    /// </summary>
    public class ClassPP
    {
        /// <summary>
        /// База данных.
        /// </summary>
        ClassDB DB;

        /// <summary>
        /// Список компонентов для производства.
        /// </summary>
        ClassList<ClassComponentEx> _PPItems;

        /// <summary>
        /// Список контрагентов, для которых будет рассчитываться спецификация.
        /// </summary>
        List<ClassProvider> _Clients;

        /// <summary>
        /// Список складов, в которых будет вестись поиск количества и резервов.
        /// </summary>
        List<ClassStore> _Stores;

        /// <summary>
        /// Список заказов на сборку.
        /// </summary>
        List<ClassKit> _Orders;

        /// <summary>
        /// Список компонентов для производства.
        /// </summary>
        public ClassList<ClassComponentEx> PPItems
        {
            get
            {
                return _PPItems;
            }
        }

        /// <summary>
        /// Режим расчета. 1 - по всем заказам для контрагентов, 2 - по списку заказов, 3 - по одному заказу контрагента.
        /// </summary>
        int _Mode;

        /// <summary>
        /// Список ид складов, в котором будет вестись поиск доступного количества.
        /// </summary>
        List<int> _SubStoresID;

        /// <summary>
        /// заказ контрагента, для которого расчитывается спецификация.
        /// </summary>
        ClassCustomerOrder _ClientOrder;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <returns>none.</returns>
        public ClassPP()
        {
            DB = FormMain.DBase;
            _PPItems = new ClassList<ClassComponentEx>();
            ClassCash.RefreshComponents();
            ClassCash.RefreshResItems();
            ClassCash.RefreshClientOrderPos();
        }

        /// <summary>
        /// Выполнить расчет.
        /// </summary>
        /// <param name="dt">Дата окончания плана сборки.</param>
        /// <returns>none.</returns>
        public void Calc(int newMode, DateTime dt, List<ClassKit> lstOrders, ClassCustomerOrder ClientOrder, List<ClassProvider> clients = null)
        {
            ClassLog.WriteEx("ClassPP.Calc()<");

            _Mode = newMode;
            _ClientOrder = ClientOrder;

            // Устанавливаем список контрагентов.
            List<ClassKit> Orders;
            if (_Mode == 1)
            {
                if (clients != null)
                {
                    _Clients = clients;
                }
                else
                {
                    _Clients = new List<ClassProvider>();
                }
                if (_Clients.Count == 0)
                {
                    _Clients.Add(new ClassProvider());
                }

                // Получаем список всех заказов на сборку в учетной стадии.
                ClassList<ClassKit> lstKits = new ClassList<ClassKit>();
                ClassFilterRec flt = new ClassFilterRec();
                flt.State = 1;
                DB.KitsLoad(flt, lstKits);
                Orders = lstKits.ToList();
            }
            else if (_Mode == 2)
            {
                // Устанавливаем список контрагентов для заказов из списка заказов.
                _Clients = new List<ClassProvider>();
                Orders = lstOrders;

                foreach (ClassKit item in lstOrders)
                {
                    if (item.Customer.ID != 0)
                    {
                        ClassProvider Provider = DB.Providers.FirstOrDefault(x => x.ID == item.Customer.ID);
                        if (Provider != null)
                        {
                            item.Customer.Store.ID = Provider.Store.ID;
                        }

                        if (!_Clients.Exists(x => x.ID == item.Customer.ID))
                        {
                            _Clients.Add(item.Customer);
                        }
                    }
                }
            }
            else if (_Mode == 3)// Устанавливаем список контрагентов для одного заказа
            {
                _Clients = new List<ClassProvider>();
                _Clients.Add(ClientOrder.Customer);
                Orders = new List<ClassKit>();
            }
            else
            {
                return;
            }

            _PPItems.Clear();
            _Orders = new List<ClassKit>();

            // Для каждого проекта выполняем сквозной расчет необходимого количества.
            if (Orders.Count > 0)
            {
                foreach (ClassKit order in Orders)
                {
                    // Проверяем дату плана запуска.
                    if (_Mode == 1)
                    {
                        if (order.DataPlan > dt ||
                            (_Clients.Count == 1 && _Clients[0].ID != 0 && order.Customer.ID != _Clients[0].ID) ||
                            (_Clients.Count > 1 && !_Clients.Exists(x => x.ID == order.Customer.ID)))
                        {
                            continue;
                        }
                    }

                    // Добавляем заказ в список рассматриваемых.
                    _Orders.Add(order);
                    // Получаем список собираемых компонентов по заказу.
                    foreach (ClassComponentEx comp in order.GetComps(FormMain.Settings.SemiGoods))
                    {
                        ClassComponentEx DB = _PPItems.FirstOrDefault(x => x.ID == comp.ID);
                        if (DB == null) // Если нету - добавляем.
                        {
                            _PPItems.Add(comp);
                            comp.ProductionOrders.Add(order.Name);
                        }
                        else // Если есть - обновляем расчетное количество.
                        {
                            DB.Num = DB.Num + comp.Num;
                            DB.ProductionOrders.Add(order.Name);
                            foreach (Int32 prod in comp.ProductIDs)
                            {
                                if (!DB.ProductIDs.Contains(prod))
                                {
                                    DB.ProductIDs.Add(prod);
                                }

                            }
                        }
                    }
                }
            }
            else
            {
                foreach (ClassComponentEx comp in ClientOrder.GetComps(FormMain.Settings.SemiGoods))
                {
                    ClassComponentEx DB = _PPItems.FirstOrDefault(x => x.ID == comp.ID);
                    if (DB == null) // Если нету - добавляем.
                    {
                        _PPItems.Add(comp);
                    }
                    else // Если есть - обновляем расчетное количество.
                    {
                        DB.Num = DB.Num + comp.Num;
                    }
                }
            }

            // Сортируем список компонентов.
            List<ClassComponentEx> SortedItems = _PPItems.OrderBy(x => x.Name).ToList();
            _PPItems = new ClassList<ClassComponentEx>(SortedItems);

            // Определяем дополнительные параметры для каждого компонента.
            int SN = 0;
            foreach (ClassComponentEx comp in _PPItems)
            {
                SN++;
                comp.SN = SN;

                // Список доступных складов.
                _Stores = new List<ClassStore>();

                // Определяем наличие в выбранных складах.
                CalcStockQty(comp);
                // Определяем заказанное количество.
                CalcOrderedQty(comp);
                // Определяем выданное под сборку количество.
                CalcIssuedQty(comp, dt);
                
                // Формируем список складов, в котором будут искаться резервы.
                _SubStoresID = new List<int>();
                foreach (ClassStore item in _Stores)
                {
                    _SubStoresID.Add(item.ID);
                    foreach (int section in ClassStores.GetSubSections(item.ID))
                    {
                        if (!_SubStoresID.Exists(x => x == section))
                        {
                            _SubStoresID.Add(section);
                        }
                    }
                }

                // Определяем резервы под сборку.
                CalcReservedQty(comp);

                ClassComponent DBC = ClassCash.Components.FirstOrDefault(x => x.ID == comp.ID);
                if (DBC != null)
                {
                    comp.Unit = DBC.Unit;
                }
                // Определяем дату поставки по заказам контрагентов.
                CalcDateDelivery(comp);
            }
            ClassLog.WriteEx("ClassPP.Calc()>");
        }

        /// <summary>
        /// Вычисляет количество на складах.
        /// </summary>
        /// <param name="comp">Компонент для поиска на складах.</param>
        /// <returns>none</returns>        
        private void CalcStockQty(ClassComponentEx comp)
        {
            ClassLog.WriteEx("ClassPP.CalcStockQty()< ID=" + comp.ID);
            // Получаем идентификатор компонента.
            int ProductID = 0;
            if (comp.ProductIDs.Count > 0)
            {
                ProductID = comp.ProductIDs[0];
            }
            
            // Определяем общее количество компонента.
            decimal QtyAll = DB.StockCompCount(comp.ID, 0);

            // Определяем наличие компонентов на складах.
            if (FormMain.Settings.Separate)
            {
                if (_ClientOrder.ID != 0)
                {
                    comp.QtyStock = DB.StockCompCount(comp.ID, _ClientOrder.Store.ID);
                    comp.AltStockQty = ClassAuto.GetAltStocksQty(comp.ID, ProductID, _ClientOrder.Store.ID);
                }
                else
                {
                    foreach (ClassProvider client in _Clients)
                    {
                        if (client.Store.ID == 0)
                        {
                            comp.QtyStock = DB.StockCompCount(comp.ID, 0);
                            comp.AltStockQty = ClassAuto.GetAltStocksQty(comp.ID, ProductID, 0);
                            break;
                        }
                        else if (!_Stores.Exists(x => x.ID == client.Store.ID))
                        {
                            _Stores.Add(client.Store);
                            comp.QtyStock = comp.QtyStock + DB.StockCompCount(comp.ID, client.Store.ID);
                            comp.AltStockQty = comp.AltStockQty + ClassAuto.GetAltStocksQty(comp.ID, ProductID, client.Store.ID);
                        }
                    }
                }
            }
            else
            {
                comp.QtyStock = QtyAll;
                comp.AltStockQty = ClassAuto.GetAltStocksQty(comp.ID, ProductID, 0);
            }

            // Устанавливаем общее ко-во.
            comp.QtyStockAll = QtyAll;

            ClassLog.WriteEx("ClassPP.CalcStockQty()>");
        }

        /// <summary>
        /// Вычисляет размещенное ко-во в заказах поставки.
        /// </summary>
        /// <param name="comp">Компонент для размещения в заказах поставки.</param>
        /// <returns>none</returns>
        private void CalcOrderedQty(ClassComponentEx comp)
        {
            ClassLog.WriteEx("ClassPP.CalcOrderedQty()<");

            if (FormMain.Settings.Separate)
            {
                foreach (ClassProvider client in _Clients)
                {
                    comp.OrderedQty = comp.OrderedQty + DB.OrderPosGetQtyOrdered(comp.ID, client.ID);
                    comp.ReceivedQty = comp.ReceivedQty + DB.RecsGetQtyReceivedOnOrders(comp.ID, client.ID);
                }
            }
            else
            {
                comp.OrderedQty = DB.OrderPosGetQtyOrdered(comp.ID, 0);
                comp.ReceivedQty = DB.RecsGetQtyReceivedOnOrders(comp.ID, 0);
            }

            ClassLog.WriteEx("ClassPP.CalcOrderedQty()>");
        }

        /// <summary>
        /// Вычисляет выданное под сборку ко-во.
        /// </summary>
        /// <param name="comp">Компонент для размещения в заказах поставки.</param>
        /// <param name="dt">Дата окончания плана запуска.</param>
        /// <returns>none</returns>
        private void CalcIssuedQty(ClassComponentEx comp, DateTime dt)
        {
            ClassLog.WriteEx("ClassPP.CalcIssuedQty()<");

            if (_Mode == 1)
            {
                foreach (ClassProvider client in _Clients)
                {
                    comp.IssuedQty = comp.IssuedQty + DB.RecsGetQtyIssuedOnOrders(comp.ID, dt, client.ID, 0, 1, 2);
                    comp.IssuedQty = comp.IssuedQty - DB.RecsGetQtyIssuedOnOrders(comp.ID, dt, client.ID, 0, 1, 3);
                }
            }
            else
            {
                foreach (ClassKit order in _Orders)
                {
                    comp.IssuedQty = comp.IssuedQty + DB.RecsGetQtyIssuedOnOrders(comp.ID, null, 0, order.ID, 1, 2);
                    comp.IssuedQty = comp.IssuedQty - DB.RecsGetQtyIssuedOnOrders(comp.ID, null, 0, order.ID, 1, 3);
                }

            }

            ClassLog.WriteEx("ClassPP.CalcIssuedQty()>");
        }

        /// <summary>
        /// Вычисляет резервы под сборку.
        /// </summary>
        /// <param name="comp">Компонент для поиска в резервах.</param>
        /// <returns>none</returns>
        private void CalcReservedQty(ClassComponentEx comp)
        {
            comp.ReservedQty = 0;
            comp.ReservedAllQty = 0;
            comp.ReservedSectionQty = 0;

            foreach (ClassResItem item in ClassCash.ResItems.Where(x => x.Reserve.State == 1 && x.Comp.ID == comp.ID))
            {
                if (_Orders.Exists(x => x.ID == item.Reserve.Order.ID) || (_ClientOrder.ID != 0 && item.Reserve.ClientOrder.ID == _ClientOrder.ID))
                {
                    comp.ReservedQty = comp.ReservedQty + item.Qty;
                }

                if (FormMain.Settings.Separate)
                {
                    if (_SubStoresID.Exists(x => x == item.Comp.Store.ID))
                    {
                        comp.ReservedSectionQty = comp.ReservedSectionQty + item.Qty;
                    }
                }
                else
                {
                    comp.ReservedSectionQty = comp.ReservedSectionQty + item.Qty;
                }

                comp.ReservedAllQty = comp.ReservedAllQty + item.Qty;
            }
        }

        /// <summary>
        /// Определяет дату поставки по позициям заказов контрагентов.
        /// </summary>
        /// <param name="comp">Компонент для поиска в позициях заказов.</param>
        /// <returns>none</returns>
        private void CalcDateDelivery(ClassComponentEx comp)
        {
            foreach (ClassOrderPos item in ClassCash.ClientOrderPos.Where(x => x.Comp.ID == comp.ID).OrderBy(x => x.DataD).ToList())
            {
                comp.DateDelivery = item.DataD;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace Comp
{
    public class ClassPPEx
    {
        private ClassDB DB;
        private ClassList<ClassCardComplectPos> _Items;

        private List<ClassProvider> _Clients;
        private List<ClassStore> _Stores;
        private List<ClassKit> _Orders;
        private int _Mode;
        private List<int> _SubStoresID;

        private ClassCustomerOrder _ClientOrder;

        public ClassList<ClassCardComplectPos> Items
        {
            get
            {
                return _Items;
            }
        }

        public ClassPPEx()
        {
            DB = FormMain.DBase;

            _Items = new ClassList<ClassCardComplectPos>();

            ClassCash.RefreshComponents();
            ClassCash.RefreshResItems();
            ClassCash.RefreshClientOrderPos();
        }

        public void Calc(int newMode, DateTime dt, List<ClassKit> lstOrders, ClassCustomerOrder ClientOrder, List<ClassProvider> clients = null)
        {
            ClassLog.WriteEx("ClassPP.Calc()<");
            _Mode = newMode;
            _ClientOrder = ClientOrder;

            List<ClassKit> lstDocOrders;
            if (_Mode == 1)//введенные пользователем заказы на производства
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

                ClassList<ClassKit> CmsKits = new ClassList<ClassKit>();
                ClassFilterRec FRec = new ClassFilterRec();
                FRec.State = 1;
                DB.KitsLoad(FRec, CmsKits);
                 
                lstDocOrders = CmsKits.ToList<ClassKit>();
            }
            else if (_Mode == 2)//список заказов в Планировщике
            {
                _Clients = new List<ClassProvider>();
                lstDocOrders = lstOrders;
                foreach (ClassKit item in lstOrders)
                {
                    if (item.Customer.ID != 0)
                    {
                        ClassProvider customer = DB.Providers.FirstOrDefault(x => x.ID == item.Customer.ID);
                        if (customer != null)
                        {
                            item.Customer.Store.ID = customer.Store.ID;
                        }
                        if (_Clients.Exists(x => x.ID == item.Customer.ID) == false)
                        {
                            _Clients.Add(item.Customer);
                        }
                    }
                }
            }
            else if (_Mode == 3)
            {
                 
                _Clients = new List<ClassProvider>();
                lstDocOrders = new List<ClassKit>();
            }
            else
            {
                return;
            }
             
            _Items.Clear(); 
            _Orders = new List<ClassKit>();
             
            if (lstDocOrders.Count > 0)
            {
                foreach (ClassKit order in lstDocOrders)
                {
                    if (_Mode == 1)
                    {
                        if (order.DataPlan > dt)
                        {
                            continue;
                        }
                        if ((_Clients.Count == 1) && (_Clients[0].ID != 0) && (order.Customer.ID != _Clients[0].ID))
                        {
                            continue;
                        }
                        if ((_Clients.Count > 1) && (_Clients.Exists(x => x.ID == order.Customer.ID) == false))
                        {
                            continue;
                        }
                    }

                    _Orders.Add(order); 

                    foreach (ClassItem item in order.GetSpecAll())
                    {
                        ClassCardComplectPos SubItem = _Items.FirstOrDefault(x => x.Comp.ID == item.ID && item is ClassComponentEx || x.Product.ID == item.ID && item is ClassProduct);
                        if (SubItem == null)
                        {
                            SubItem = new ClassCardComplectPos();
                            if (item is ClassComponentEx)
                            {
                                SubItem.Comp = (ClassComponentEx)item;
                            }
                            if (item is ClassProduct)
                            {
                                SubItem.Product = (ClassProduct)item;
                            }
                            SubItem.BOMQty = item.QtyRequired;
                            SubItem.ProductionOrders.Add(order.Name);
                            _Items.Add(SubItem);
                        }
                        else
                        {
                            SubItem.BOMQty += item.QtyRequired;
                            SubItem.ProductionOrders.Add(order.Name);
                            foreach (int prodID in SubItem.ProductIDs)
                            {
                                if (SubItem.ProductIDs.Contains(prodID) == false)
                                {
                                    SubItem.ProductIDs.Add(prodID);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (ClassItem item in ClientOrder.GetSpecAll())
                {
                    ClassCardComplectPos SubItem = _Items.FirstOrDefault(x => x.Comp.ID == item.ID && item is ClassComponentEx || x.Product.ID == item.ID && item is ClassProduct);

                    if (SubItem == null)
                    {
                        SubItem = new ClassCardComplectPos();
                        if (item is ClassComponentEx)
                        {
                            SubItem.Comp = (ClassComponentEx)item;
                        }
                        if (item is ClassProduct)
                        {
                            SubItem.Product = (ClassProduct)item;
                        }
                        SubItem.BOMQty = item.QtyRequired;
                        _Items.Add(SubItem);
                    }
                    else
                    {
                        SubItem.BOMQty += item.QtyRequired;
                    }
                }
            }

            List<ClassCardComplectPos> lstItemsSorted = _Items.OrderBy(x => x.ItemName).ToList();
            _Items = new ClassList<ClassCardComplectPos>(lstItemsSorted);

            int I = 0;
            foreach (ClassCardComplectPos item in _Items)
            {
                I += 1;
                item.SN = I;
                if (item.Comp.ID != 0)
                {
                    _Stores = new List<ClassStore>();

                    CalcStockQty(item);
                    CalcOrderedQty(item);
                    CalcIssuedQty(item, dt);

                    _SubStoresID = new List<int>();
                    foreach (ClassStore store in _Stores)
                    {
                        _SubStoresID.Add(store.ID);
                        foreach (int section in ClassStores.GetSubSections(store.ID))
                        {
                            if (_SubStoresID.Exists(x => x == section) == false)
                            {
                                _SubStoresID.Add(section);
                            }
                        }
                    }
                    CalcReservedQty(item);

                    ClassComponent Component = ClassCash.Components.FirstOrDefault(x => x.ID == item.Comp.ID);
                    if (Component != null)
                    {
                        item.Comp.Unit = Component.Unit;
                    }

                    CalcDateDelivery(item);
                }

                if (item.Product.ID != 0)
                {
                    item.QtyStockAll = item.QtyStock = item.Product.GetStoredQty(false);
                    item.OrderedQty = item.Product.GetOrderedQty();
                    item.ReceivedQty = 0;
                    item.IssuedQty = 0;

                    CalcDateDeliveryProduct(item);
                }
                ClassLog.WriteEx("ClassPP.Calc()>");
            }
        }

        private void CalcStockQty(ClassCardComplectPos item)
        {
            ClassLog.WriteEx("ClassPP.CalcStockQty()<");
            int ProductID = 0;
            if (item.ProductIDs.Count > 0)
            {
                ProductID = item.ProductIDs[0];
            }
            decimal StockQtyAll = DB.StockCompCount(item.Comp.ID, 0);
            if (FormMain.Settings.Separate)
            {
                if (_ClientOrder.ID != 0)
                {
                    item.QtyStock = DB.StockCompCount(item.Comp.ID, _ClientOrder.Store.ID);
                    item.AltStockQty = ClassAuto.GetAltStocksQty(item.Comp.ID, ProductID, _ClientOrder.Store.ID);
                }
                else
                {
                    foreach (ClassProvider client in _Clients)
                    {
                        if (client.Store.ID == 0)
                        {
                            item.QtyStock = DB.StockCompCount(item.Comp.ID, 0);
                            item.AltStockQty = ClassAuto.GetAltStocksQty(item.Comp.ID, ProductID, 0);
                            break;
                        }
                        else
                        {
                            if (_Stores.Exists(x => x.ID == client.Store.ID) == false)
                            {
                                _Stores.Add(client.Store);
                                item.QtyStock += DB.StockCompCount(item.Comp.ID, client.Store.ID);
                                item.AltStockQty += ClassAuto.GetAltStocksQty(item.Comp.ID, ProductID, client.Store.ID);
                            }
                        }
                    }
                }
            }
            else
            {
                item.QtyStock = StockQtyAll;
                item.AltStockQty = ClassAuto.GetAltStocksQty(item.Comp.ID, ProductID, 0);
            }

            item.QtyStockAll = StockQtyAll;
            ClassLog.WriteEx("ClassPP.CalcStockQty()>");
        }

        private void CalcOrderedQty(ClassCardComplectPos item)
        {
            ClassLog.WriteEx("ClassPP.CalcOrderedQty()<");
            if (FormMain.Settings.Separate)
            {
                foreach (ClassProvider client in _Clients)
                {
                    item.OrderedQty += DB.OrderPosGetQtyOrdered(item.Comp.ID, client.ID);
                    item.ReceivedQty += DB.RecsGetQtyReceivedOnOrders(item.Comp.ID, client.ID);
                }
            }
            else
            {
                item.OrderedQty = DB.OrderPosGetQtyOrdered(item.Comp.ID, 0);
                item.ReceivedQty = DB.RecsGetQtyReceivedOnOrders(item.Comp.ID, 0);
            }

            ClassLog.WriteEx("ClassPP.CalcOrderedQty()>");
        }

        private void CalcIssuedQty(ClassCardComplectPos item, DateTime dt)
        {
            ClassLog.WriteEx("ClassPP.CalcIssuedQty()<");
            if (_Mode == 1)
            {
                foreach (ClassProvider client in _Clients)
                {
                    item.IssuedQty += DB.RecsGetQtyIssuedOnOrders(item.Comp.ID, dt, client.ID, 0, 1, 2, 0);
                    item.IssuedQty -= DB.RecsGetQtyIssuedOnOrders(item.Comp.ID, dt, client.ID, 0, 1, 3, 0);
                }
            }
            else
            {
                foreach (ClassKit order in _Orders)
                {
                    item.IssuedQty += DB.RecsGetQtyIssuedOnOrders(item.Comp.ID, null, 0, order.ID, 1, 2, 0);
                    item.IssuedQty -= DB.RecsGetQtyIssuedOnOrders(item.Comp.ID, null, 0, order.ID, 1, 3, 0);
                }
            }
            ClassLog.WriteEx("ClassPP.CalcIssuedQty()>");
        }

        private void CalcReservedQty(ClassCardComplectPos item)
        {
            item.ReservedQty = 0;
            item.ReservedAllQty = 0;
            item.ReservedSectionQty = 0;
            foreach (ClassResItem res in ClassCash.ResItems.Where(x => x.Reserve.State == 1
                                                                      && x.Comp.ID == item.Comp.ID))
            {
                if (_Orders.Exists(x => x.ID == res.Reserve.Order.ID)) // резерв на вручную выбранные заказы
                {
                    item.ReservedQty += res.Qty;
                }

                if (FormMain.Settings.Separate)
                {
                    if (_SubStoresID.Exists(x => x == res.Comp.Store.ID))
                    {
                        item.ReservedSectionQty += res.Qty;
                    }
                }
                else
                {
                    item.ReservedSectionQty += res.Qty;
                }

                item.ReservedAllQty += res.Qty;
            }
        }

        private void CalcDateDelivery(ClassCardComplectPos item)
        {
            foreach (ClassOrderPos find in ClassCash.ClientOrderPos.Where(x => x.Comp.ID == item.Comp.ID).OrderBy(x => x.DataD).ToList())
            {
                item.DateDelivery = find.DataD;
            }
        }

        private void CalcDateDeliveryProduct(ClassCardComplectPos item)
        {
            foreach (ClassOrderPos find in ClassCash.ClientOrderPos.Where(x => (x.Item != null) &&(x.Item is ClassProduct) && (x.Item.ID == item.Product.ID)).OrderBy(x => x.DataD).ToList())
            {
                item.DateDelivery = find.DataD;
            }
        }
    }
}

/*
 * Models a customer order and its line items, and builds derived material lists from the database.
 * ClassCustomerOrder holds the header data, with length-capped text setters and a numeric state
 * whose display name comes from GetStateName. GetComps, GetSpec and GetSpecAll reload the order's
 * positions from FormMain.DBase by _ID rather than reading the in-memory Positions list, then
 * expand product positions into their parts scaled by quantity. GetIssuedComps and
 * GetReservedComps total quantities per component ID from linked documents and reservations.
 * ClassCustomerOrderPos is one order line that refers to a product, a component or both, each
 * recognised by a non-zero ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Comp
{
        public class ClassCustomerOrder : ICloneable
        {

            /// <summary>
            /// Database key of the order; GetComps, GetSpec, GetSpecAll, GetIssuedComps and
            /// GetReservedComps all filter by it, so it must be set before they are called.
            /// </summary>
            int _ID;
            int _SN;
            string _Number;
            DateTime _Data;
            DateTime _DeliveryData;
            DateTime? _DatePay;
            DateTime? _DateFinished;
            ClassProvider _Customer;
            /// <summary>
            /// State code read by GetStateName; codes 0 to 11 have names, any other code gives an
            /// empty StateName.
            /// </summary>
            int _State;
            string _Note;
            decimal _Amount;
            string _Contract;
            /// <summary>
            /// Count shown by sSuppOrdersQty; zero or negative values select the alternative
            /// localized text instead of a number.
            /// </summary>
            int _SuppOrdersQty;
            ClassStore _Store;
            ClassPerson _Person;
            string _Path;

            /// <summary>
            /// In-memory lines read by PositionsList; the database-backed methods below load
            /// positions themselves and do not read this list.
            /// </summary>
            List<ClassCustomerOrderPos> _Positions;

            /// <summary>
            /// Kept in step with GetStateName, which names exactly the codes 0 through 11; adding a
            /// state means changing both.
            /// </summary>
            public static int GetStatesCount()
            {
                return 12;
            }
            public static string GetStateName(int N)
            {
                // Each known code maps to a localized label; an unknown code falls through to an
                // empty string rather than throwing.
                switch (N)
                {
                    case 0: return ClassLoc.S("Создан");
                    case 1: return ClassLoc.S("На оплате");
                    case 2: return ClassLoc.S("Оплачен");
                    case 3: return ClassLoc.S("На комплектации");
                    case 4: return ClassLoc.S("В производстве");
                    case 5: return ClassLoc.S("На складе");
                    case 6: return ClassLoc.S("Готов к отгрузке");
                    case 7: return ClassLoc.S("Отгружен");
                    case 8: return ClassLoc.S("Отменен");
                    case 9: return ClassLoc.S("Оформление");
                    case 10: return ClassLoc.S("Корректировка");
                    case 11: return ClassLoc.S("Частично оплачен");
                    default: return "";
                }
            }

            public int SN
            {
                get { return _SN; }
                set { _SN = value; }

            }

            public int ID
            {
                get { return _ID; }
                set { _ID = value; }
            }


            public string Number
            {
                get { return _Number; }
                set
                {
                    _Number = value;
                    // Caps the stored number at 50 characters, so a 60-character value keeps its
                    // first 50; the value must not be null because its Length is read.
                    if (_Number.Length > 50) _Number = _Number.Remove(50);
                }
            }

            public DateTime Data
            {
                get { return _Data; }
                set { _Data = value; }
            }

            public DateTime DeliveryData
            {
                get { return _DeliveryData; }
                set { _DeliveryData = value; }
            }
            public DateTime? DatePay
            {
                get { return _DatePay; }
                set { _DatePay = value; }
            }

            public DateTime? DateFinished
            {
                get { return _DateFinished; }
                set { _DateFinished = value; }
            }
            public ClassProvider Customer
            {
                get { return _Customer; }
                set { _Customer = value; }
            }


            public int State
            {
                get { return _State; }
                set { _State = value; }

            }

            public string Note
            {
                get { return _Note; }
                set
                {
                    _Note = value;
                    // Same cap pattern as Number, with a limit of 100 characters.
                    if (_Note.Length > 100) _Note = _Note.Remove(100); ;
                }
            }




            public decimal Amount
            {
                get { return _Amount; }
                set { _Amount = value; }
            }


            public string Contract
            {
                get { return _Contract; }
                set
                {
                    _Contract = value;
                    // Same cap pattern, limit 30 characters.
                    if (_Contract.Length > 30) _Contract = _Contract.Remove(30);
                }
            }

            public int SuppOrdersQty
            {
                get { return _SuppOrdersQty; }
                set { _SuppOrdersQty = value; }
            }

            public ClassStore Store
            {
                get { return _Store; }
                set { _Store = value; }
            }

            public ClassPerson Person
            {
                get { return _Person; }
                set { _Person = value; }
            }
            public string Path
            {
                get { return _Path; }
                set
                {
                    _Path = value;
                    // Same cap pattern, limit 255 characters.
                    if (_Path.Length > 255) _Path = _Path.Remove(255);
                }

            }


            public List<ClassCustomerOrderPos> Positions
            {
                get { return _Positions; }
                set { _Positions = value; }
            }





            public string CustomerName
            {
                get
                {
                    // An ID of 0 is taken as no customer chosen, so an empty string is returned
                    // instead of whatever Name holds.
                    if (_Customer.ID == 0) return "";
                    return _Customer.Name;

                }
            }
            public string CustomerPhone
            {
                get
                {
                    if (_Customer.ID == 0) return "";
                    return _Customer.Phone;

                }
            }

            public string StateName
            {
                get { return GetStateName(_State); }
            }
            public string FullName
            {
                // Joins the number, a localized connecting word and the order date in the current
                // culture's short date format.
                get { return _Number + " " + ClassLoc.S(121001) + " " + _Data.ToShortDateString(); }
            }

            public string sSuppOrdersQty
            {
                get
                {
                    if(_SuppOrdersQty<= 0) return ClassLoc.S(402004);
                    else return _SuppOrdersQty.ToString() + " " + ClassLoc.S(402003);
                }
            }

            public string PersonFIO
            {
                get
                {
                    // Same rule as CustomerName: a person with ID 0 gives an empty string.
                    if (_Person.ID == 0) return "";
                    return _Person.FIO;

                }
            }

            public string PositionsList
            {
                get
                {
                    // Builds one line per position from code, name, quantity in the configured
                    // QtyFormat and a localized unit word, separated by Environment.NewLine; an
                    // empty list gives an empty string.
                    string S = "";
                    foreach (ClassCustomerOrderPos P in _Positions)
                    {
                        if (S != "") S = S + Environment.NewLine;
                        S = S + P.ItemCode + " " + P.ItemName + " - " + P.Qty.ToString(FormMain.Conf.QtyFormat) + " " + ClassLoc.S("шт");
                    }
                    return S;

                }
            }



            /// <summary>
            /// Both dates start at today's date at midnight, the optional dates at null and State
            /// at 9; the referenced objects are created fresh so that the ID checks in
            /// CustomerName, PersonFIO and the other getters do not meet null.
            /// </summary>
            public ClassCustomerOrder()
            {
                _SN = 0;
                _ID = 0;
                _Number = "";
                _Data = DateTime.Now.Date;
                _DeliveryData = DateTime.Now.Date;
                _DatePay = null;
                _DateFinished = null;
                _Customer = new ClassProvider();
                _State = 9;
                _Note = "";
                _Amount = 0;
                _Contract = "";
                _SuppOrdersQty = 0;
                _Store = new ClassStore();
                _Person = new ClassPerson();
                _Path = "";

                _Positions = new List<ClassCustomerOrderPos>();
            }

            /// <summary>
            /// Получить список Компонентов/СИ, входящих в заказ
            /// </summary>
            public List<ClassComponentEx> GetComps(bool WithSemi = false)
            {
                List<ClassComponentEx> Comps = new List<ClassComponentEx>();
                var poss = new ClassList<ClassCustomerOrderPos>();

                // Positions come from the database filtered by this order's ID, so unsaved changes
                // in Positions are not seen here.
                ClassFilterRec F = new ClassFilterRec();
                F.Order = _ID;
                FormMain.DBase.CustomerOrderPosLoad(F, poss);

                foreach (ClassCustomerOrderPos C in poss)
                {
                    
                    if (C.IsProduct == true)
                    {
                        // A product is expanded through GetESI_Comps with the quantity cast to
                        // int, which drops any fraction, e.g. 2.5 becomes 2.
                        var List = C.Product.GetESI_Comps(WithSemi, (int)C.Qty, 0);
                        Comps.AddRange(List);
                    }
                    else
                    {
                    if (C.IsComponent == true)
                    {
                        // Uses the cached component instance with the same ID when one exists, so
                        // the result carries the cache's data; otherwise the position's own object
                        // is wrapped.
                        var comp = ClassCash.Components.FirstOrDefault(x => x.ID == C.Comp.ID);
                        if (comp != null)
                        {
                            C.Comp = comp;
                        }
                        ClassComponentEx CC = new ClassComponentEx(C.Comp);
                        // Num holds the ordered quantity of a directly listed component.
                        CC.Num = C.Qty;
                        Comps.Add(CC);
                    }
                }

                }

            // Entries repeated across several positions or product breakdowns are merged, then the
            // list is sorted by name.
            Comps = ClassComponentEx.MergeDuplicates(Comps);
            Comps = Comps.OrderBy(x => x.Name).ToList();

            return Comps;
            }

            /// <summary>
            /// Cборка спецификации всех покупных изделий для выполнения данного заказа
            /// </summary>
            public ClassList<ClassItem> GetSpec()
            {
                ClassList<ClassItem> List = new ClassList<ClassItem>();
                ClassList<ClassCustomerOrderPos> ThisOrderPositions = new ClassList<ClassCustomerOrderPos>();
                FormMain.DBase.CustomerOrderPosLoad(new ClassFilterRec() { Order = _ID }, ThisOrderPositions);

                foreach (ClassCustomerOrderPos P in ThisOrderPositions)
                {
                    if (P.IsProduct == true)
                    {
                        // Copies the product's purchased-item specification into a new list before
                        // its quantities are scaled.
                        var ProductSpec = new ClassList<ClassItem>(P.Product.GetSpecPurchased());
                        foreach (ClassItem T in ProductSpec)
                        {
                            // Per-unit quantities are scaled by the position's quantity, e.g. 2
                            // per unit times 3 units gives 6; an item already in List that Find
                            // matches receives the sum instead of a second entry.
                            T.QtyRequired = T.QtyRequired * P.Qty;
                            var In = T.Find(List.ToList());
                            if (In != null) In.QtyRequired = In.QtyRequired + T.QtyRequired;
                            else List.Add(T);
                        } 
                    }
                    else
                    {
                        if (P.IsComponent==true)
                        {

                            ClassComponentEx C = new ClassComponentEx(P.Comp);
                            C.QtyRequired = P.Qty;
                            // Component positions are appended without the Find merge, so a
                            // component that also appears in a product's specification can occur
                            // twice.
                            List.Add(C);
                        }
                    }
                }



                return List;
            }

            /// <summary>
            /// Cборка спецификации на сборки для выполнения данного заказа
            /// </summary>
            public ClassList<ClassItem> GetSpecAll()
            {
                ClassList<ClassItem> List = new ClassList<ClassItem>();
                ClassList<ClassCustomerOrderPos> ThisOrderPositions = new ClassList<ClassCustomerOrderPos>();
               FormMain.DBase.CustomerOrderPosLoad(new ClassFilterRec() { Order = _ID }, ThisOrderPositions);

                foreach (ClassCustomerOrderPos P in ThisOrderPositions)
                {
                    // Only product positions contribute here; component positions are ignored,
                    // unlike in GetSpec.
                    if (P.IsProduct == true)
                    {
                        var ProductSpec = new ClassList<ClassItem>(P.Product.GetSpecAll());
                        foreach (ClassItem T in ProductSpec)
                        {
                            T.QtyRequired = T.QtyRequired * P.Qty;
                            var In = T.Find(List.ToList());
                            if (In != null) In.QtyRequired = In.QtyRequired + T.QtyRequired;
                            else List.Add(T);
                        }
                    }
                }

                return List;
            }
            public object Clone()
            {
                // Shallow copy: reference fields such as Positions, Customer, Store and Person are
                // shared with the original.
                return this.MemberwiseClone();
            }

            /// <summary>
            /// Извлечь информацию о выданных позициях заказа
            /// </summary>
            public List<ClassComponentEx> GetIssuedComps()
            {
                List<ClassComponentEx> comps = new List<ClassComponentEx>();
          
                var docs_orders= new List<ClassLinkDocOrder>();
                 // Loads the documents linked to this order, then the records of each document.
                 FormMain.DBase.LinkDocOrdersLoad(0, _ID, docs_orders);
                foreach (ClassLinkDocOrder DC in docs_orders)
                {
                    BindingList<ClassRec> recs = new BindingList<ClassRec>();
                    FormMain.DBase.RecsLoad(DC.Doc.ID, recs);
                    foreach (ClassRec rec in recs)
                    {
                        // Records without a component (ID 0) are skipped.
                        if (rec.Comp.ID != 0)
                        {
                            // Totals per component ID: the first record's component object is
                            // added with IssuedQty set to its Num, and later records add to it,
                            // e.g. Num 3 and 4 for one ID give 7.
                            var A = comps.FirstOrDefault(x => x.ID == rec.Comp.ID);
                            if (A != null)
                            {
                                A.IssuedQty += rec.Num;
                            }
                            else
                            {
                                rec.Comp.IssuedQty = rec.Num;
                                comps.Add(rec.Comp);
                            }
                        }
                    }


                }

                return comps;
            }

            public List<ClassComponentEx> GetReservedComps()
            {
                List<ClassComponentEx> comps = new List<ClassComponentEx>();
                ClassFilterRec F = new ClassFilterRec();
                // Reservations are filtered by this order's ID through the filter's CustomerOrder.
                F.CustomerOrder.ID = _ID;
                ClassList<ClassResItem> L = new ClassList<ClassResItem>();
                FormMain.DBase.ResPosLoad(F, L);

                foreach (ClassResItem item in L)
                {
                    // Sums Qty per component ID the same way GetIssuedComps does; the first item's
                    // Comp object becomes the entry and carries the total in ReservedQty.
                    var A = comps.FirstOrDefault(x => x.ID == item.Comp.ID);
                    if (A != null)
                    {
                        A.ReservedQty += item.Qty;
                    }
                    else
                    {
                        item.Comp.ReservedQty = item.Qty;
                        comps.Add(item.Comp);
                    }
                }

                return comps;

            }
             /// <summary>
             /// Fills _Recs with the combined delivery lines of a set of orders: every position is
             /// loaded with an empty filter, and only those whose order ID appears in _Orders are
             /// kept.
             /// </summary>
             public static void GetDeliveryItems(BindingList<ClassCustomerOrder> _Orders, ClassList<ClassCustomerOrderPos> _Recs)
            {
                ClassFilterRec F = new ClassFilterRec();
                ClassList<ClassCustomerOrderPos> Poss = new ClassList<ClassCustomerOrderPos>();
                  FormMain.DBase.CustomerOrderPosLoad(F, Poss);

                // _Recs is cleared first, so each call replaces its contents.
                _Recs.Clear();

                foreach (ClassCustomerOrderPos c in Poss)
                {
                    var A = _Orders.FirstOrDefault(x => x.ID == c.Order.ID);
                    if (A == null) continue;

                    // Lines are grouped by the pair of component ID and product ID; the first
                    // matching position object is added itself and later matches add their Qty to
                    // it, so that object's Qty changes.
                    var B = _Recs.FirstOrDefault(x => x.Comp.ID == c.Comp.ID && x.Product.ID == c.Product.ID);
                    if (B != null)
                    {
                        B.Qty += c.Qty;
                    }
                    else
                    {
                        _Recs.Add(c);
                    }
                }

                // After the component cache is refreshed, each line with a component is pointed at
                // the cached instance of that ID when one is found.
                ClassCash.RefreshComponents();
                foreach (ClassCustomerOrderPos c in _Recs)
                {
                    if (c.Comp.ID != 0)
                    {
                        var com = ClassCash.Components.FirstOrDefault(x => x.ID == c.Comp.ID);

                        if (com != null)
                        {
                            c.Comp = com;
                        }

                    }
                }

            }
        }



    /// <summary>
    /// Позиция заказа покупателя
    /// </summary>

    public class ClassCustomerOrderPos
    {

            int _SN;
            int _ID;
            ClassCustomerOrder _Order;
            ClassProduct _Product;
            decimal _Qty;
            /// <summary>
            /// Stored as float; Amount converts it to decimal before multiplying.
            /// </summary>
            float _Price;
            ClassComponent _Comp;

            public int SN
            {
                get { return _SN; }
                set { _SN = value; }
            }
            public int ID
            {
                get { return _ID; }
                set { _ID = value; }

            }

            public ClassCustomerOrder Order
            {
                get { return _Order; }
                set { _Order = value; }
            }

            public ClassProduct Product
            {
                get { return _Product; }
                set { _Product = value; }
            }
             
            public decimal Qty
            {
                get { return _Qty; }
                set { _Qty = value; }
            }


            public float Price
            {
                get { return _Price; }
                set { _Price = value; }
            }

            public ClassComponent Comp
            {
                get { return _Comp; }
                set { _Comp = value; }
            }

            public decimal Amount
            {
                // Quantity times price, e.g. Qty 3 and Price 2.5 give 7.5.
                get { return _Qty * (decimal)_Price; }
            }


            public string ItemName
            {
                get
                {
                    // A product takes precedence over a component when both IDs are non-zero; if
                    // neither is set the result is an empty string.
                    if (_Product.ID != 0) return _Product.Description;
                    if (_Comp.ID != 0) return _Comp.Name;
                    return "";
                }
            }
            public string ItemCode
            {
                get
                {
                    // The code comes from the product's Name, or else from the component's Code.
                    if (_Product.ID != 0) return _Product.Name;
                    if (_Comp.ID != 0) return _Comp.Code;
                    return "";
                }

            }

            public string sUnit
            {
                get
                {
                    if (_Product.ID != 0) return _Product.sUnit;
                    if (_Comp.ID != 0) return _Comp.sUnit;
                    return "";
                }

            }

            /// <summary>
            /// IsProduct and IsComponent are checked separately and both can be true; GetComps and
            /// GetSpec then treat the line as a product only.
            /// </summary>
            public bool IsProduct
            {
                get
                {
                    return _Product.ID != 0;
                }

            }

            public bool IsComponent
            {
                get
                {
                    return _Comp.ID != 0;
                }
            }

            /// <summary>
            /// Quantity defaults to 1, and the referenced objects are created fresh so that
            /// ItemName, IsProduct and the other ID checks can run on a new line.
            /// </summary>
            public ClassCustomerOrderPos()
            {
                _SN = 0;
                _ID = 0;
                _Order = new ClassCustomerOrder();
                _Product = new ClassProduct();
                _Qty = 1;
                _Price = 0;
                _Comp = new ClassComponent(); 
            }

    }
}

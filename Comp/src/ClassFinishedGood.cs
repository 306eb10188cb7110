/*
 * Holds one finished-goods receipt line: a product, a quantity, the person, the store, a reason
 * code, a production order (ClassKit) and a batch. The string properties turn the referenced
 * objects into display text, and return an empty string when the order or batch has ID 0.
 * IsOverQty first loads the order's lines through FormMain.DBase.ComplexLoad, then refreshes
 * ClassCash.FinishedGoods, and compares the planned quantity against what other receipts for the
 * same order and product already hold. The constructor creates blank referenced objects, so the
 * getters can read them straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Comp
{
    /// <summary>
    /// Класс документа оприходования готовой продукции со склада произовдства
    /// </summary>
    public class ClassFinishedGood
    {
        private Int32 _SN;
        private Int32 _ID;
        private DateTime _Data;
        private ClassProduct _Product;
        private Int32 _Qty;
        private ClassPerson _Person;
        private string _Note;
        private ClassStore _Store;
        private Int32 _Reason;
        private ClassKit _ProdOrder;
        private ClassBatch _Batch;
        private string _DocN;

        public Int32 SN
        {
            get
            {
                return _SN;
            }
            set
            {
                _SN = value;
            }
        }

        public Int32 ID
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

        public DateTime Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        public ClassProduct Product
        {
            get
            {
                return _Product;
            }
            set
            {
                _Product = value;
            }
        }

        public Int32 Qty
        {
            get
            {
                return _Qty;
            }
            set
            {
                _Qty = value;
            }
        }

        public ClassPerson Person
        {
            get
            {
                return _Person;
            }
            set
            {
                _Person = value;
            }
        }

        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
                // Cut to at most 50 characters on every assignment; Remove(50) keeps indexes 0 to
                // 49, so a 60-character note keeps its first 50.
                if (_Note.Length > 50)
                {
                    _Note = _Note.Remove(50);
                }
            }
        }

        public ClassStore Store
        {
            get
            {
                return _Store;
            }
            set
            {
                _Store = value;
            }
        }


        public Int32 Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                _Reason = value;
            }
        }

        // Детали строки документа
        public string ProductFullName
        {
            get
            {
                // Reads straight through _Product, which the constructor sets to a blank
                // ClassProduct rather than null.
                return _Product.FullName;
            }
        }

        public string PersonFIO
        {
            get
            {
                return _Person.FIO;
            }
        }

        public ClassKit ProdOrder
        {
            get
            {
                return _ProdOrder;
            }
            set
            {
                _ProdOrder = value;
            }
        }

        public ClassBatch Batch
        {
            get
            {
                return _Batch;
            }
            set
            {
                _Batch = value;
            }
        }


        public string ProdOrderName
        {
            get
            {
                // ID 0 marks an order that was never chosen (the constructor's blank ClassKit), so
                // no name is shown.
                if (_ProdOrder.ID == 0)
                {
                    return "";
                }
                return _ProdOrder.Name;
            }
        }

        public string BatchNum
        {
            get
            {
                // Same rule as ProdOrderName: a batch with ID 0 counts as unset and shows as an
                // empty string.
                if (_Batch.ID == 0)
                {
                    return "";
                }
                return _Batch.Num;
            }
        }

        public string DocN
        {
            get
            {
                return _DocN;
            }
            set
            {
                _DocN = value;
                // The document number is capped at 20 characters, in the same way as Note.
                if (_DocN.Length > 20)
                {
                    _DocN = _DocN.Remove(20);
                }
            }
        }

        public ClassFinishedGood()
        {
            _SN = 0;
            _ID = 0;
            // Takes only the date part, so the default is midnight of the current day.
            _Data = DateTime.Now.Date;
            _Product = new ClassProduct();
            // A new receipt starts at a quantity of 1, not 0.
            _Qty = 1;
            _Person = new ClassPerson();
            _Note = "";
            _Store = new ClassStore();
            _Reason = 0;
            _ProdOrder = new ClassKit();
            _Batch = new ClassBatch();
            _DocN = "";
        }

        public bool IsOverQty()
        {
            // A receipt without a production order has no planned limit, so it can never be over.
            if (_ProdOrder.ID == 0)
            {
                return false;
            }

            BindingList<ClassComplex> L = new BindingList<ClassComplex>();
            // Fills L with the lines of this production order; only lines for the receipt's
            // product are used below.
            FormMain.DBase.ComplexLoad(_ProdOrder.ID, L);

            var complistQry = from compList in L
                              where compList.Product.ID == _Product.ID
                              select compList;

            // The same product can appear on several order lines, so the limit is their sum; lines
            // with Num 3 and 2 give maxQty 5.
            int maxQty = 0;
            foreach (var post in complistQry)
            {
                maxQty = maxQty + post.Num;
            }

            // The cache is refreshed before the query so that receipts saved elsewhere are
            // counted.
            ClassCash.RefreshFinishedGoods();
            // Skipping good.ID == _ID keeps an edited receipt's stored quantity from being counted
            // twice, because its new quantity is added separately as _Qty.
            var finishedgoodQry = from good in ClassCash.FinishedGoods
                                  where good.ProdOrder.ID == _ProdOrder.ID
                                  && good.Product.ID == _Product.ID
                                  && good.ID != _ID
                                  select good;

            int fact = 0;

            foreach (var item in finishedgoodQry)
            {
                fact = fact + item.Qty;
            }

            // Equal to the limit is allowed: with maxQty 5 and fact 3, _Qty 2 gives 5 (false),
            // while _Qty 3 gives 6 (true).
            if ((_Qty + fact) > maxQty)
            {
                return true;
            }

            return false;
        }
    }
}

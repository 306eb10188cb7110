/*
 * Describes one shipment line of finished goods: a priced product (ClassProductEx), a quantity, a
 * customer order, a production order, a store, a shipment kind and a serial-number object. The
 * read-only properties turn these into display values, and Amount is quantity times the product
 * price. KindName gives a label for each eKind value, and Unknown gets an empty string. The
 * constructor fills every reference with a blank object, so the getters can read through them
 * without null checks.
 */
using System;

namespace Comp
{
    /// <summary>
    /// Документ отгрузки готовой продукции со склада
    /// </summary>
    public class ClassShipmentGood
    {
        /// <summary>
        /// None of these labels covers Unknown, so StateNames[i] matches eKind value i + 1; for
        /// example, index 0 is Sell.
        /// </summary>
        public static string[] StateNames = {"На сторону", "В производство", "В брак"};
        /// <summary>
        /// The extra first entry shifts the others by one, so StateNamesAll[k] for k from 1 to 3
        /// matches eKind value k.
        /// </summary>
        public static string[] StateNamesAll = { "Все", "На сторону", "В производство", "В брак" };

        /// <summary>
        /// Implicit values from 0 to 3; Unknown is 0 and is the constructor's default.
        /// </summary>
        public enum eKind
        {
            Unknown, ///< Нет данных
            Sell, ///< На сторону покупателя по продаже
            Production, ///< В производство
            Reject ///< В брак
        };

        private Int32 _SN;
        private Int32 _ID;
        private DateTime _Data;
        private ClassProductEx _Product;
        private Int32 _Qty;
        private ClassCustomerOrder _CustomerOrder;
        private ClassKit _ProdOrder;
        private ClassStore _Store;
        private eKind _Kind;
        private string _Note;
        private ClassSN _ObjSN;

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

        public ClassProductEx Product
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

        public ClassCustomerOrder CustomerOrder
        {
            get
            {
                return _CustomerOrder;
            }
            set
            {
                _CustomerOrder = value;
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

        public eKind Kind
        {
            get
            {
                return _Kind;
            }
            set
            {
                _Kind = value;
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
                // Stored as given; this setter applies no length limit.
                _Note = value;
            }
        }

        public ClassSN ObjSN
        {
            get
            {
                return _ObjSN;
            }
            set
            {
                _ObjSN = value;
            }
        }

        public string ProductFullName
        {
            get
            {
                return _Product.FullName;
            }
        }

        public string OrderNumber
        {
            get
            {
                // Both order getters read through _CustomerOrder, which starts as a blank
                // ClassCustomerOrder.
                return _CustomerOrder.Number;
            }
        }

        public string CustomerName
        {
            get
            {
                return _CustomerOrder.CustomerName;
            }
        }

        /// <summary>
        /// Цена товара
        /// </summary>
        public float Price
        {
            get
            {
                // The price comes from the product object, so changing the product changes the
                // line's price.
                return _Product.Price;
            }
        }

        /// <summary>
        /// Сумма по строке: Цена * Количество
        /// </summary>
        public float Amount
        {
            get
            {
                // Int times float gives a float: 4 units at 2.5 give 10.
                return _Qty * _Product.Price;
            }
        }

        public string ProdOrderName
        {
            get
            {
                // ID 0 means no production order or store is chosen, so an empty string is shown.
                if (_ProdOrder.ID == 0)
                {
                    return "";
                }
                return _ProdOrder.Name;
            }
        }

        public string StoreName
        {
            get
            {
                if (_Store.ID == 0)
                {
                    return "";
                }
                return _Store.Name;
            }
        }

        public string SerialNumber
        {
            get
            {
                // Empty until a real ClassSN is assigned, because the constructor's blank ClassSN
                // starts with "".
                return _ObjSN.SerialNumber;
            }
        }

        public string KindName
        {
            get
            {
                // The labels go through ClassLoc.S; Unknown and any value outside the enum both
                // give an empty string.
                switch (Kind)
                {
                    case eKind.Unknown: return "";
                    case eKind.Sell: return ClassLoc.S("На сторону");
                    case eKind.Production: return ClassLoc.S("В производство");
                    case eKind.Reject: return ClassLoc.S("В брак");
                    default: return "";
                }
            }
        }

        public ClassShipmentGood()
        {
            _SN = 0;
            _ID = 0;
            _Data = DateTime.Now.Date;
            _Product = new ClassProductEx();
            // A new shipment line starts with a quantity of 1.
            _Qty = 1;
            _CustomerOrder = new ClassCustomerOrder();
            _ProdOrder = new ClassKit();
            _Store = new ClassStore();
            _Kind = eKind.Unknown;
            _Note = "";
            _ObjSN = new ClassSN();
        }
    }
}

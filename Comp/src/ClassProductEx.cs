/*
 * Extends ClassProduct with a store and a goods ID, for product rows tied to a storage place. Its
 * computed properties combine the stock quantity with Price, Qty and QtyProduced from the base
 * class: Amount gives the value of the stock, QtyLack gives the shortfall, and GetBOM builds the
 * BOM for Qty units. The copy constructor carries over only ID, Name, Description and Qty from the
 * source product.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Класс карточка товара со складом и с номером цены
    /// </summary>
    public class ClassProductEx : ClassProduct
    {
        private Int32 _GoodID;
        private ClassStore _Store;

        public Int32 GoodID
        {
            get
            {
                return _GoodID;
            }
            set
            {
                _GoodID = value;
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

        /// <summary>
        /// The override reads and writes the inherited _QtyStock field directly, with no extra
        /// logic.
        /// </summary>
        public override Decimal QtyStock
        {
            get
            {
                return _QtyStock;
            }
            set
            {
                _QtyStock = value;
            }
        }

        public string StoreName
        {
            get
            {
                // A store with ID 0 means no store is set, so both name getters return an empty
                // string.
                if (_Store.ID != 0)
                {
                    return _Store.Name;
                }
                return "";
            }
        }

        public override string StoreFullName
        {
            get
            {
                if (_Store.ID != 0)
                {
                    return _Store.FullName;
                }
                return "";
            }
        }

        public Int32 StoreID
        {
            get
            {
                // Returns 0 while no store is assigned, because the constructor creates a blank
                // ClassStore.
                return _Store.ID;
            }
        }

        /// <summary>
        /// Стоимость товара в наличии
        /// </summary>
        public float Amount
        {
            get
            {
                // QtyStock is a decimal and is cast to float to multiply by the float Price; a
                // stock of 3 at 12.5 gives 37.5.
                return (float)QtyStock * Price;
            }
        }

        /// <summary>
        /// Недополученное кол-во из заказов поставщику = Кол-во к поставке - остаток на складе
        /// </summary>
        public Int32 QtyLack
        {
            get
            {
                // The (Int32) cast cuts any fractional stock toward zero: Qty 10, stock 3.7 and
                // produced 2 give 10 − 3 − 2 = 5. The result goes negative when stock plus
                // produced exceeds Qty.
                return Qty - (Int32)QtyStock - QtyProduced;
            }
        }

        /// <summary>
        /// Строки действующего перечня элементов на Qty изделий (без входящих изделий)
        /// </summary>
        public List<ClassBOM> GetBOM()
        {
            // Passes the current Qty, so change Qty before calling if the lines should be scaled
            // to a different count.
            return GetESI_BOM(false, Qty, 1);
        }

        public ClassProductEx()
        {
            _GoodID = 0;
            _Store = new ClassStore();
            _QtyStock = 0;
        }

        public ClassProductEx(ClassProduct obj)
        {
            _GoodID = 0;
            _Store = new ClassStore();
            _QtyStock = 0;

            // Only these four members are copied; every other base property keeps its default from
            // the base constructor.
            ID = obj.ID;
            Name = obj.Name;
            Description = obj.Description;
            Qty = obj.Qty;
        }
    }
}

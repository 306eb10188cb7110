/*
 * Holds one position of a summary card: a component or a product, with its BOM quantity and the
 * stock, reserve, order, receipt and issue figures that the caller fills in. The name, code and
 * unit getters prefer the component when its ID is non-zero, then the product, and otherwise give
 * an empty string. ExpectedQty and ForOrderQty are worked out again on every read from the
 * settable quantities, so all of those figures must be filled in before the derived values are
 * read. The constructor creates the component, product and list objects, so the getters can
 * dereference them without null checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Comp
{
    /// <summary>
    /// Таблица NomenTo
    /// Позиция карточки сводной ведомости
    /// </summary>
    public class ClassCardComplectPos
    {
        int _SN;
        ClassComponent _Comp;
        decimal _BOMQty;
        ClassProduct _Product;
        List<string> _ProductionOrders;
        List<int> _ProductIDs;

        /// <summary>
        /// Остаток по разделу на складе
        /// </summary>
        public decimal QtyStock { get; set; }

        /// <summary>
        /// Остаток в алтернативной единице
        /// </summary>
        public decimal AltStockQty { get; set; }

        /// <summary>
        /// Остаток всего на складе
        /// </summary>
        public decimal QtyStockAll { get; set; }

        /// <summary>
        /// Необходимое количество
        /// </summary>
        public decimal OrderedQty { get; set; }

        /// <summary>
        /// Принято на склад
        /// </summary>
        public decimal ReceivedQty { get; set; }

        /// <summary>
        /// Списано со склада
        /// </summary>
        public decimal IssuedQty { get; set; }

        /// <summary>
        /// Резерв по разделу
        /// </summary>
        public decimal ReservedQty { get; set; }

        /// <summary>
        /// Резерв в текущем разделе
        /// </summary>
        public decimal ReservedSectionQty { get; set; }

        /// <summary>
        /// Резерв всего
        /// </summary>
        public decimal ReservedAllQty { get; set; }

        /// <summary>
        /// Дата поставки
        /// </summary>
        public DateTime? DateDelivery { get; set; }
                
        // Порядковый номер
        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
        }

        // Компонент
        public ClassComponent Comp
        {
            get { return _Comp; }
            set { _Comp = value; }
        }

        // Спец. количество
        public decimal BOMQty
        {
            get { return _BOMQty; }
            set { _BOMQty = value; }
        }

        // Изделие
        public ClassProduct Product
        {
            get { return _Product; }
            set { _Product = value; }
        }

        public List<string> ProductionOrders
        {
            get { return _ProductionOrders; }
            set { _ProductionOrders = value; }
        }

        public List<int> ProductIDs
        {
            get { return _ProductIDs; }
            set { _ProductIDs = value; }
        }

        // Наименование
        public string ItemName
        {
            get
            {
                // The component takes precedence: if both the component and the product have
                // non-zero IDs, the component name is shown.
                if (_Comp.ID != 0)
                    return _Comp.Name;
                if (_Product.ID != 0)
                    return _Product.Description;
                return "";
            }
        }

        // Код(шифр)
        public string ItemCode
        {
            get
            {
                if (_Comp.ID != 0)
                    return _Comp.Code;
                if (_Product.ID != 0)
                    return _Product.Name;
                return "";
            }
        }

        // Единица измерения
        public string sUnit
        { 
            get {
                if (_Comp.ID != 0)
                    return _Comp.sUnit;
                // Product positions get a fixed localized unit string rather than a unit read from
                // the product.
                if (_Product.ID != 0)
                    return ClassLoc.S("шт");
                return "";
            }
        }

        // Количество заказов, объединенных в позиции        
        public int OrdersCount
        {
            get
            {
                // An empty list still counts as one order. For example, 0 orders gives 1 and 3
                // orders gives 3.
                if (_ProductionOrders.Count > 0)
                    return _ProductionOrders.Count;
                return 1;
            }
        }
        
        /// <summary>
        /// Ожидаемое количество
        /// </summary>
        public decimal ExpectedQty
        {
            get
            {
                // Example: an OrderedQty of 10 with a ReceivedQty of 4 gives 6. If more than was
                // ordered arrives, such as 12, the result is clamped to 0.
                decimal diff = this.OrderedQty - this.ReceivedQty;
                if (diff > 0)
                    return diff;                    
                return 0;
            }
        }

        /// <summary>
        /// Количество по заказу
        /// </summary>
        public decimal ForOrderQty
        {
            get
            {
                // This is the part of the current-section reserve that goes beyond the section
                // reserve. It is clamped at 0 so that it can only lower the usable stock, never
                // raise it.
                decimal uncommitedReservedSectionQty = this.ReservedSectionQty - this.ReservedQty;

                if (uncommitedReservedSectionQty < 0)
                    uncommitedReservedSectionQty = 0;

                // Example: BOMQty 20, QtyStock 8, ReservedSectionQty 5 and ReservedQty 3 give an
                // uncommitted amount of 2 and usable stock of 6. With ExpectedQty 4 and IssuedQty
                // 3, the result is 20-6-4-3 = 7. A negative result returns 0.
                decimal diff = this.BOMQty - (this.QtyStock - uncommitedReservedSectionQty) - this.ExpectedQty - this.IssuedQty;
                if (diff > 0)
                    return diff;
                return 0;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ClassCardComplectPos()
        {
            _SN = 0;
            _Comp = new ClassComponent();
            _BOMQty = 0;
            _Product = new ClassProduct();
            _ProductionOrders = new List<string>();
            _ProductIDs = new List<int>();
        }
    } // Конец класса ClassCardComplectPos
} // Конец Comp

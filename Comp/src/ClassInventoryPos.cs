/*
 * Describes one line of an inventory: the store, the item (a component or a product), the quantity
 * on record (QtyDoc) and the counted quantity (QtyFact). The item getters pick the component when
 * its ID is nonzero, otherwise the product, otherwise return "". QtyMinus and QtyPlus split the
 * difference between the two quantities into a shortage and a surplus, and neither is ever
 * negative. The constructor fills every reference with a new object, and Clone copies shallowly.
 */
using System;

namespace Comp
{
    public class ClassInventoryPos : ICloneable
    {
        private int _SN;
        private int _ID;
        private ClassInventory _Inventory;
        private ClassStore _Store;
        private ClassComponent _Comp;
        private ClassProduct _Product;
        private decimal _QtyDoc;
        private decimal _QtyFact;
        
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
        public ClassInventory Inventory
        {
            get { return _Inventory; }
            set { _Inventory = value; }
        }
        public ClassStore Store
        {
            get { return _Store; }
            set { _Store = value;}
        }
        public ClassComponent Comp
        {
            get { return _Comp; }
            set { _Comp = value; }
        }
        public ClassProduct Product
        {
            get { return _Product; }
            set { _Product = value; }
        }
        public decimal QtyDoc
        {
            get { return _QtyDoc; }
            set { _QtyDoc = value; }
        }
        public decimal QtyFact
        {
            get { return _QtyFact; }
            set { _QtyFact = value; }
        }


        public string ItemName
        {
            get 
            {
                // The component takes priority: when both Comp and Product have nonzero IDs, every
                // item getter shows the component's data.
                if (_Comp.ID != 0)
                    return _Comp.Name;
                // For a product, ItemName takes its Description while ItemCode below takes its
                // Name.
                if (_Product.ID != 0)
                    return _Product.Description;
                return "";
            }
        }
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
        public string PartNumber
        {
            get
            {
                if (_Comp.ID != 0)
                    return _Comp.PartNumber;
                if (_Product.ID != 0)
                    return _Product.PartNumber;
                return "";
            }
        }
        public string sUnit
        {
            get 
            {
                if (_Comp.ID != 0)
                    return _Comp.sUnit;
                if (Product.ID != 0)
                    return _Product.sUnit;
                return "";
            }
        }

        public string StoreName
        {
            get
            {
                // A store with ID 0 gives "" instead of reading FullName.
                if (_Store.ID == 0)
                    return "";
                return _Store.FullName;
            }
        }
        public decimal QtyMinus
        {
            get 
            {
                // Shortage: QtyDoc 10 and QtyFact 7 give 3; equal quantities or a surplus give 0.
                if (_QtyDoc - _QtyFact > 0)
                    return _QtyDoc - _QtyFact;
                return 0;
            }
        }
        public decimal QtyPlus
        {
            get
            {
                // Surplus: QtyDoc 5 and QtyFact 8 give 3, while QtyMinus gives 0 for the same
                // pair.
                if (_QtyFact - _QtyDoc > 0)
                    return _QtyFact - _QtyDoc;
                return 0;
            }
        }

        /// <summary>
        /// Every reference starts as a new object with ID 0 presumably set by its own constructor,
        /// which the getters above treat as unset.
        /// </summary>
        public ClassInventoryPos()
        {
            _SN = 0;
            _ID = 0;
            _Inventory = new ClassInventory();
            _Store = new ClassStore();
            _Comp = new ClassComponent();
            _Product = new ClassProduct();
            _QtyDoc = 0;
            _QtyFact = 0;
        }

        public object Clone()
        {
            // Inventory, Store, Comp and Product are shared between the clone and the original;
            // only the quantities and integers are independent.
            return MemberwiseClone();
        }
    }
}

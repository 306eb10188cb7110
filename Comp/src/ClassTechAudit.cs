/*
 * Forms one row of a labor report that links a main product, a product, a ClassTechProc, a
 * quantity and a ClassTechProcOp, with two labor values kept as ready-made strings. Each reference
 * getter returns "" when the object has ID 0, so empty parts of a row show as blanks. sQty shows a
 * number, or the localized "Итого" label when Qty is 0. Note shows the localized "Кооп." label
 * only for an operation whose Coop flag is set. The constructor starts Qty at 1 and fills every
 * reference with a new object; Clone copies shallowly.
 */
using System;

namespace Comp
{
    public class ClassTechAudit : ICloneable
    {
        private ClassProduct _MainProduct;
        private ClassProduct _Product;
        private ClassTechProc _TP;
        private int _Qty;
        private ClassTechProcOp _Operation;
        private string _LaborUnit;
        private string _LaborAll;

        public ClassProduct MainProduct
        {
            get { return _MainProduct; }
            set { _MainProduct = value; }
        }
        public ClassProduct Product
        {
            get { return _Product; }
            set { _Product = value; }
        }
        public ClassTechProc TP
        {
            get { return _TP; }
            set { _TP = value; }
        }
        public int Qty
        {
            get { return _Qty; }
            set { _Qty = value; }
        }
        public ClassTechProcOp Operation
        {
            get { return _Operation; }
            set { _Operation = value; }
        }
        public string LaborUnit
        {
            get { return _LaborUnit; }
            set { _LaborUnit = value; }
        }
        public string LaborAll
        {
            get { return _LaborAll; }
            set { _LaborAll = value; }
        }

        public string MainProductInfo
        {
            get
            {
                if (_MainProduct.ID == 0)
                    return "";
                // Name and Description are joined with one space, e.g. "X-1" and "Pump" give "X-1
                // Pump".
                return _MainProduct.Name + " " + _MainProduct.Description;
            }
        }
        public string ProductDes
        {
            get
            {
                if (_Product.ID == 0)
                    return "";
                // ProductDes returns the product's Name, while ProductName below returns its
                // Description.
                return _Product.Name;
            }
        }
        public string ProductName
        {
            get
            {
                if (_Product.ID == 0)
                    return "";
                return _Product.Description;
            }
        }
        public string DesTD
        {
            get
            {
                if (_TP.ID == 0)
                    return "";
                // The TP getters check TP.ID before reading Des or ActInfo, like the product
                // getters.
                return _TP.Des;
            }
        }
        public string ActTP
        {
            get
            {
                if (_TP.ID == 0)
                    return "";
                return _TP.ActInfo;
            }
        }
        public string ActH
        {
            get { return ""; }
        }
        public string ActN
        {
            get { return ""; }
        }

        public string sQty
        {
            get
            {
                // Qty 0 takes the label branch, so rows with Qty 0 show the "Итого" text; Qty 4
                // shows "4".
                if (Qty == 0)
                    return ClassLoc.S("Итого");
                return Qty.ToString();
            }
        }
        public string OperationNum
        {
            get
            {
                if (_Operation.ID == 0)
                    return "";
                // The three operation getters share the same ID 0 check, so a row with no
                // operation shows blanks in those columns.
                return _Operation.Num;
            }
        }
        public string OperationCode
        {
            get
            {
                if (_Operation.ID == 0)
                    return "";
                return _Operation.OperationCode;
            }
        }
        public string OperationName
        {
            get
            {
                if (_Operation.ID == 0)
                    return "";
                return _Operation.OperationName;
            }
        }
        public string Note
        {
            get
            {
                // This getter checks only the Coop flag and not the operation's ID.
                if (!_Operation.Coop)
                    return "";
                return ClassLoc.S("Кооп.");
            }
        }


        public ClassTechAudit()
        {
            _MainProduct = new ClassProduct();
            _Product = new ClassProduct();
            _TP = new ClassTechProc();
            // Qty starts at 1, so a new row shows "1" in sQty rather than the label used for 0.
            _Qty = 1;
            _Operation = new ClassTechProcOp();
            _LaborUnit = "";
            _LaborAll = "";
        }

        public object Clone()
        {
            // MainProduct, Product, TP and Operation are shared between the clone and the
            // original.
            return MemberwiseClone();
        }
    }
}

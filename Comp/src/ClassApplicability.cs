/*
 * Pairs a position text and a decimal quantity with one ClassProduct, along with an integer
 * Products count and BOM id and modification numbers. The read-only properties turn an unset
 * product (ID 0) or a zero BomMod into empty strings, so a grid bound to them shows blanks instead
 * of zeros or placeholder data.
 */
namespace Comp
{
    public class ClassApplicability
    {
        private int _SN;
        private string _Position;
        private int _Products;
        private decimal _Qty;
        private ClassProduct _Product;

        public int BomID { get; set; } = 0;
        public int BomMod { get; set; } = 0;
        
        public int SN
        {
            get { return _SN;}
            set { _SN = value;}
        }
        public string Position
        {
            get { return _Position;}
            set { _Position = value;}
        }
        public int Products
        {
            get { return _Products;}
            set { _Products = value;}
        }
        public decimal Qty
        {
            get { return _Qty;}
            set { _Qty = value;}
        }
        public ClassProduct Product
        {
            get { return _Product;}
            set { _Product = value;}
        }


        public string ProductName
        {
            get
            {
                // ID 0 marks the empty product the constructor creates; its Name is not read then.
                if (_Product.ID != 0)
                    return _Product.Name;
                return "";
            }
        }

        public string ProductDescription
        {
            get
            {
                if (_Product.ID != 0)
                    return _Product.Description;
                return "";
            }
        }

        public string ProductProject
        {
            get
            {
                if (_Product.ID != 0)
                    return _Product.Project;
                return "";
            }
        }


        public string Edition
        {
            get
            {
                // BomMod 0 shows as ""; BomMod 3 shows "3".
                if (BomMod != 0)
                    return BomMod.ToString();
                return "";
            }
        }

        /// <summary>
        /// Products and Qty start at 0 and _Product at a new ClassProduct, so the Product* getters
        /// can read ID without a null check unless a caller sets Product to null.
        /// </summary>
        public ClassApplicability()
        {
            _SN = 0;
            _Position = "";
            _Products = 0;
            _Qty = 0;
            _Product = new ClassProduct();
        }
    }
}

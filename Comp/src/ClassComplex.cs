/*
 * Holds one numbered position of a kit: serial and record IDs, a quantity, the product it refers
 * to and a version of the product's electronic structure. ProductID, ProductName and
 * ProductDescription keep no values of their own and read and write the Product object. The
 * System.ComponentModel attributes control what a property grid shows: Browsable false hides a
 * property, and ReadOnly true shows it without letting it be edited.
 */
using System.ComponentModel;
using Torlafen;

namespace Comp
{
    public class ClassComplex : GlobalizedObject 
    {
        #region Attributes
        
        private int _SN;
        private int _ID;
        private int _KitID;
        private int _Num;

        #endregion

        #region Properties
        [ReadOnly(true)]
        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
        }

        [Browsable(false)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [Browsable(false)]
        public int KitID
        {
            get { return _KitID; }
            set { _KitID = value; }
        }

        /// <summary>
        /// This property reads and writes through Product, so it throws if Product has been set to
        /// null.
        /// </summary>
        [Browsable(false)]
        public int ProductID
        {
            get { return Product.ID; }
            set { Product.ID = value; }
        }

        [ReadOnly(true)]
        public string ProductName
        {
            get { return Product.Name; }
            set { Product.Name = value; }
        }

        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        // Изделие позиции (его ID и наименование - ProductID и ProductName)
        [Browsable(false)]
        public ClassProduct Product { get; set; }
        [Browsable(false)]
        public string ProductDescription { get { return Product.Description; } }
        // Версия электронной структуры изделия
        [Browsable(false)]
        public ClassEsiInfo ESI { get; set; }
        [Browsable(false)]
        public int QtyProduced { get; set; }

        #endregion

        #region Constructors

        public ClassComplex()
        {
            _SN = 0;
            _ID = 0;
            _KitID = 0;
            // Product must exist before the next line runs, because the ProductName setter writes
            // into Product.Name.
            Product = new ClassProduct();
            ProductName = "";
            ESI = new ClassEsiInfo();
            _Num = 0;
        }

        #endregion
    }
}

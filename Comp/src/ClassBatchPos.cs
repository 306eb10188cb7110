/*
 * Holds one material line of a batch, either a component or a product, with the amounts that Calc
 * fills in, and derives from them what is still needed, what is expected and what must still be
 * ordered.
 */
using System.Windows.Forms;

namespace Comp
{
    public class ClassBatchPos
    {
        public int SN { get; set; }
        public ClassComponent Comp { get; set; }
        public decimal BatchQty { get; set; }
        public decimal ProductQty { get; set; }
        public decimal StockQty { get; set; }
        public decimal OrderedQty { get; set; }
        public decimal ReceivedQty { get; set; }
        public ClassProduct Product { get; set; }

        // Properties
        public decimal RequestQty
        {
            get {
                // What is still to be provided: the required amount minus what has already been
                // issued, never below 0.
                decimal result = BatchQty - ProductQty;
                if (result > 0) return result;
                return 0;
            }
                    }
        public decimal OrderQty
        {
            get
            {
                // For example, BatchQty 10 and ProductQty 3 give RequestQty 7; with StockQty 2,
                // OrderedQty 4 and ReceivedQty 1, ExpectedQty is 3 and OrderQty is 7 - 2 - 3 = 2.
                decimal result = RequestQty - StockQty - ExpectedQty;
                if (result > 0) return result;
                return 0;
            }
        }
        public decimal ExpectedQty
        {
            get
            {
                decimal result = OrderedQty - ReceivedQty;
                if (result > 0) return result;
                return 0;
            }
        }

        public string ItemName
        {
            get
            {
                // The component name takes priority; a product line shows the product's
                // Description.
                if (Comp.ID != 0) return Comp.Name;
                if (Product.ID != 0) return Product.Description;
                return "";
            }
        }

        // Конструктор

        public ClassBatchPos()
        {
            SN = 0; Comp = new ClassComponent();
            BatchQty = 0; ProductQty = 0; StockQty = 0;
            OrderedQty = 0; ReceivedQty = 0;
            Product = new ClassProduct();
        }
    }
}

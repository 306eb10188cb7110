/*
 * Holds one row of a journal summary report: a product and component with position, counts, vendor
 * and unit, plus incoming and outgoing quantities and sums. The name properties read and write
 * straight through to the nested Product and Comp objects.
 */
namespace Comp
{
    /// <summary>
    /// Строка сводного отчета по журналу: применяемость компонента в изделиях
    /// или обороты (приход / расход) по поставщику, изделию, компоненту
    /// </summary>
    public class ClassRecPrim
    {
        public int SN { get; set; }
        public int BomID { get; set; }
        public string Position { get; set; }
        public int Products { get; set; }
        public decimal Count { get; set; }
        public ClassProduct Product { get; set; }
        public ClassComponent Comp { get; set; }
        public string VendorName { get; set; }
        public string sUnit { get; set; }

        // Обороты
        public int CountIn { get; set; }
        public float SummaIn { get; set; }
        public int CountOut { get; set; }
        public float SummaOut { get; set; }

        /// <summary>
        /// Reads and writes Product.Name directly, so it throws if Product has been set to null;
        /// the constructor creates an empty product so a new row works.
        /// </summary>
        public string ProductName
        {
            get { return Product.Name; }
            set { Product.Name = value; }
        }

        public string CompName
        {
            get { return Comp.Name; }
            set { Comp.Name = value; }
        }

        public string BodyName
        {
            get { return Comp.BodyName; }
            set { Comp.Body.Name = value; }
        }

        /// <summary>
        /// Strings start empty and the nested objects are created here, so the name properties work
        /// on a fresh row.
        /// </summary>
        public ClassRecPrim()
        {
            Position = "";
            Product = new ClassProduct();
            Comp = new ClassComponent();
            VendorName = "";
            sUnit = "";
        }
    }
}

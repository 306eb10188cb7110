namespace Comp
{
    /// <summary>
    /// Позиция корректировочной накладной: запись журнала с прежними и новыми количеством и ценой
    /// </summary>
    public class ClassCorrPos
    {
        public int SN { get; set; }
        public int ID { get; set; }
        public ClassCorrInv CorrInv { get; set; }
        public ClassRec Rec { get; set; }
        public decimal OldQty { get; set; }
        public decimal NewQty { get; set; }
        public float OldPrice { get; set; }
        public float NewPrice { get; set; }

        public string RecItemName { get { return Rec.ItemName; } }

        public ClassCorrPos()
        {
            CorrInv = new ClassCorrInv();
            Rec = new ClassRec();
        }
    }
}

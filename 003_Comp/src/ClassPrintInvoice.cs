using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Счет на оплату заказа клиента по шаблону отчета (Config.ReportInvoice): реквизиты
    /// организации и покупателя, позиции заказа, итог с НДС и прописью.
    /// </summary>
    public class ClassPrintInvoice : ClassPrint
    {
        private ClassCustomerOrder Order;
        private List<ClassCustomerOrderPos> Recs;
        private decimal Summa;

        private void Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Number") { Value = Order.Number; }
            if (Field == "Date") { Value = Order.Data.ToShortDateString(); }
            if (Field == "OrgName") { Value = FormMain.Settings.OrgName; }
            if (Field == "OKPO") { Value = FormMain.Settings.OKPO; }
            if (Field == "Customer") { Value = Order.Customer.Info; }
            if (Field == "CustomerName") { Value = Order.Customer.Name; }
            if (Field == "CustomerINN") { Value = Order.Customer.INN; }
            if (Field == "CustomerKPP") { Value = Order.Customer.KPP; }
            if (Field == "Contract") { Value = Order.Contract; }
            if (Field == "Total") { Value = Summa.ToString("0.00"); }
            if (Field == "VAT") { Value = (FormMain.Settings.VAT != 0 ? ((Summa * (decimal)FormMain.Settings.VAT) / (decimal)100).ToString("0.00") : "-"); }
            if (Field == "TotalAmountString") { Value = ClassSumma.GetLongString(Summa.ToString()); }
        }

        private void Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN") { Value = Recs[RowIndex].SN.ToString(); }
            if (Field == "Code") { Value = Recs[RowIndex].ItemCode; }
            if (Field == "Name") { Value = Recs[RowIndex].ItemName; }
            if (Field == "UOM") { Value = ClassLoc.S(402003, "шт"); }
            if (Field == "Qty") { Value = Recs[RowIndex].Qty.ToString(FormMain.Conf.QtyFormat); }
            if (Field == "Price") { Value = Recs[RowIndex].Price.ToString(FormMain.Conf.PriceFormat); }
            if (Field == "Amount") { Value = Recs[RowIndex].Amount.ToString("0.00"); }
        }

        /// <summary>
        /// Preview of the invoice; false - no printer
        /// </summary>
        public bool Print(Torlafen.Report objReport, ClassCustomerOrder objOrder, List<ClassCustomerOrderPos> objRecs)
        {
            Order = objOrder;
            Recs = objRecs;
            Summa = 0;
            foreach (ClassCustomerOrderPos Pos in Recs) Summa += Pos.Qty * (decimal)Pos.Price;

            Torlafen.ClassDocument D = new Torlafen.ClassDocument();
            D.Rep = objReport;
            D.RowCount = Recs.Count;
            D.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(Doc_EventFieldReport);
            D.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(Doc_EventFieldTable);
            return ShowReport(D, true);
        }
    }
}

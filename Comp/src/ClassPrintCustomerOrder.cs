/*
 * Prints a customer order with its positions and money totals. Print stores the order, the
 * positions and the report layout, sums quantity times price over all positions into Summa, then
 * shows a modal preview of _Doc's document. During rendering the handlers fill header fields from
 * the order and Summa, and table cells from the position at each row. A replacement toolbar button
 * sends printing through a printer dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;

namespace Comp
{
    public class ClassPrintCustomerOrder : ClassPrint
    {
        private ClassCustomerOrder Order;
        private List<ClassCustomerOrderPos> Recs;
        /// <summary>
        /// Set only in Print and read by the Total, VAT, TotalQty and TotalAmountString fields, so
        /// those always reflect the positions passed to the last Print call.
        /// </summary>
        private decimal Summa;
        private Torlafen.ClassDocument _Doc;

        public ClassPrintCustomerOrder()
        {
            _Doc = new Torlafen.ClassDocument();
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Number") { Value = Order.Number; }
            if (Field == "Date") { Value = Order.Data.ToShortDateString(); }
            if (Field == "DateDelivery") { Value = Order.DeliveryData.ToShortDateString(); }
            if (Field == "Customer") { Value = Order.Customer.Info; }
            if (Field == "CustomerName") { Value = Order.Customer.Name; }
            if (Field == "Contract") { Value = Order.Contract; }
            if (Field == "Manager") { Value = Order.PersonFIO; }
            if (Field == "Note") { Value = Order.Note; }
            if (Field == "Total") { Value = Summa.ToString("0.00"); }
            // VAT is taken as a percentage of Summa: Summa 25.00 with a VAT setting of 20 gives
            // 5.00, while a setting of 0 prints a dash instead of 0.00.
            if (Field == "VAT") { Value = (FormMain.Settings.VAT != 0 ? ((Summa * FormMain.Settings.VAT) / 100).ToString("0.00") : "-"); }
            // Combines the number of positions with the total: two positions summing to 25.00
            // print the count 2 followed by 25.00.
            if (Field == "TotalQty") { Value = Recs.Count.ToString() + ", на сумму " + Summa.ToString("0.00") + " руб."; }
            if (Field == "TotalAmountString") { Value = ClassSumma.GetLongString(Summa.ToString()); }
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN") { Value = Recs[RowIndex].SN.ToString(); }
            if (Field == "Code") { Value = Recs[RowIndex].ItemCode; }
            if (Field == "Name") { Value = Recs[RowIndex].ItemName; }
            // The unit is the same fixed text on every row, whatever the position.
            if (Field == "UOM") { Value = ClassLoc.S(402003, "шт"); }
            if (Field == "Qty") { Value = Recs[RowIndex].Qty.ToString(FormMain.Conf.QtyFormat); }
            if (Field == "Price") { Value = Recs[RowIndex].Price.ToString(FormMain.Conf.PriceFormat); }
            // Amount is read from the position itself, not from the Qty times Price product that
            // Summa is built from.
            if (Field == "Amount") { Value = Recs[RowIndex].Amount.ToString("0.00"); }
        }

        public bool Print(Torlafen.Report objReport, ClassCustomerOrder objOrder, List<ClassCustomerOrderPos> objRecs)
        {
            _Doc.Rep = objReport;
            // RowCount comes from the same list the table handler indexes, which keeps each
            // RowIndex inside Recs.
            _Doc.RowCount = objRecs.Count;
            Order = objOrder;
            Recs = objRecs;

            Summa = 0;
            for (int i = 0; i < Recs.Count; i++)
            {
                // Price is cast to decimal so the product stays in decimal arithmetic: Qty 2 at
                // 10.50 plus Qty 1 at 4 gives 25.00, and no positions leave 0.
                Summa = Summa + (Recs[i].Qty * (decimal)Recs[i].Price);
            }

            PrintPreviewDialog Dlg = new PrintPreviewDialog();
            ToolStripButton Btn = new ToolStripButton();
            Btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Btn.Image = ((ToolStrip)Dlg.Controls[1]).ImageList.Images[0];
            Btn.ToolTipText = ClassLoc.S(187003, "Печать") + "...";
            Btn.Click += new EventHandler(btnPrint_Click);
            ((ToolStrip)Dlg.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)Dlg.Controls[1]).Items.Insert(0, Btn);
            Dlg.Width = 860;
            Dlg.Height = 660;
            Dlg.UseAntiAlias = true;
            Dlg.PrintPreviewControl.Zoom = 1;
            Dlg.Document = _Doc.Document;

            try
            {
                // False means invalid printer settings or an exception while showing the preview;
                // true comes only after the modal preview closes.
                if (Dlg.Document.PrinterSettings.IsValid)
                    Dlg.ShowDialog();
                else
                    return (false);
            }
            catch
            {
                return (false);
            }
            return (true);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog Dlg = new PrintDialog();
            Dlg.Document = _Doc.Document;
            // Cancelling the printer dialog skips printing; exceptions from printing stop inside
            // this handler.
            if (Dlg.ShowDialog() != DialogResult.OK) return;

            try
            {
                if (Dlg.Document.PrinterSettings.IsValid)
                    _Doc.Document.Print();
            }
            catch { }
        }
    }
}

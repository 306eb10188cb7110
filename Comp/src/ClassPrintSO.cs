/*
 * Prints a supplier order through a report template. Print stores the order, its lines and their
 * total in fields, then shows a preview whose document calls back into two handlers for each named
 * field. _Doc_EventFieldReport fills header fields from the order and the precomputed total, and
 * _Doc_EventFieldTable fills each row from the line at RowIndex. The preview's first toolbar item
 * is swapped for a button that opens a printer dialog before printing.
 */
using Torlafen;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    public class ClassPrintSO : ClassPrint
    {
        private ClassOrder Order;
        private List<ClassOrderPos> Recs;
        private float Summa;

        private ClassDocument _Doc;

        public ClassPrintSO()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        /// <summary>
        /// Field names not matched here leave Value as the template supplied it.
        /// </summary>
        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "OrderNumber") Value = Order.Num;
            if (Field == "VendorName") Value = Order.ProviderName;
            if (Field == "OrderDate") Value = Order.Data.ToShortDateString();
            if (Field == "DeliveryDate") Value = Order.DataD.ToShortDateString();
            if (Field == "Total") Value = Summa.ToString("0.00");
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN") Value = Recs[RowIndex].SN.ToString();
            if (Field == "CompName") Value = Recs[RowIndex].ItemName;
            if (Field == "CompCode") Value = Recs[RowIndex].ItemCode;
            if (Field == "Size") Value = Recs[RowIndex].BodyName;
            if (Field == "Manufacturer") Value = Recs[RowIndex].ManufactName;
            if (Field == "PartNumber") Value = Recs[RowIndex].PartNumber;
            if (Field == "CompOrderCode") Value = Recs[RowIndex].CompOrderCode;
            if (Field == "UOM") Value = Recs[RowIndex].sUnit;
            if (Field == "Qty") Value = Recs[RowIndex].QtyOrdered.ToString();
            if (Field == "Price") Value = Recs[RowIndex].Price.ToString(FormMain.Conf.PriceFormat);
            // Row amount is quantity times price, formatted to two decimals, e.g. 3 × 2.5 gives
            // 7.50.
            if (Field == "Amount") Value = ((float)Recs[RowIndex].QtyOrdered * Recs[RowIndex].Price).ToString("0.00");
        }

        public bool Print(Torlafen.Report objReport, ClassOrder objOrder, List<ClassOrderPos> objRecs)
        {
            _Doc.Rep = objReport;
            // RowCount tells the document how many rows to request from the table handler, so it
            // must match Recs.
            _Doc.RowCount = objRecs.Count;
            Order = objOrder;
            Recs = objRecs;
            // Reset before summing because the same instance can be reused for another order.
            Summa = 0;
            for (int i = 0; i < Recs.Count; i++) Summa += (float)Recs[i].QtyOrdered * Recs[i].Price;

            PrintPreviewDialog V = new PrintPreviewDialog();
            
            ToolStripButton b = new ToolStripButton();
            b.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // The replacement button reuses the image of the preview toolbar's first item and then
            // takes its slot at index 0.
            b.Image = ((ToolStrip)V.Controls[1]).ImageList.Images[0];
            b.ToolTipText = ClassLoc.S(187003, "") + "...";
            b.Click += new System.EventHandler(btnPrint_Click);
            ((ToolStrip)V.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)V.Controls[1]).Items.Insert(0, b);

            V.UseAntiAlias = true;
            if (objReport.Page.Orientation == ClassPage.ePage.Landscape)
            {
                V.Width = 950;
                V.Height = 670;
                V.PrintPreviewControl.Zoom = 0.8;
            }
            else
            {
                V.Width = 860;
                V.Height = 660;
                V.PrintPreviewControl.Zoom = 1;
            }
            V.Document = _Doc.Document;
            try
            {
                // Returns false when no valid printer is configured or showing the preview throws;
                // closing the preview normally returns true.
                if (V.Document.PrinterSettings.IsValid)
                    V.ShowDialog();
                else
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // A cancelled dialog prints nothing, and errors raised while printing are caught and
            // ignored.
            PrintDialog PD = new PrintDialog();
            PD.Document = _Doc.Document;
            if (PD.ShowDialog() != DialogResult.OK) return;
            try
            {
                if (PD.Document.PrinterSettings.IsValid)
                    _Doc.Document.Print();
            }
            catch
            {
            }
        }
    }
}

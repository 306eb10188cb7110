/*
 * Prints a production list of finished goods for a period. The records passed to Print become
 * table rows, while the period text and the quantity and amount totals fill report fields. Print
 * computes the totals once before showing the preview, and both event handlers read the stored
 * fields, so they depend on Print having run. The preview's first toolbar button is swapped for
 * one that opens a print dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Torlafen;

namespace Comp
{
    public class ClassPrintProduction : ClassPrint
    {
        private ClassDocument _Doc;
        private string Period;
        /// <summary>
        /// Table row i reads Recs[i], and RowCount is set to the list's count so that indices stay
        /// in range.
        /// </summary>
        private List<ClassFinishedGood> Recs;
        
        private decimal Qty;
        private float Amount;

        public ClassPrintProduction()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Period")
                Value = Period;

            if (Field == "TotalQty")
                Value = Qty.ToString(FormMain.Conf.QtyFormat);

            if (Field == "TotalAmount")
                Value = Amount.ToString("0.00");
        }

        /// <summary>
        /// Each value comes from Recs[RowIndex]. The row Amount is recomputed as quantity times
        /// product price with two decimals, using the same product price that feeds the total.
        /// </summary>
        void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN")
                Value = Recs[RowIndex].SN.ToString();

            if (Field == "Data")
                Value = Recs[RowIndex].Data.ToShortDateString();

            if (Field == "Des")
                Value = Recs[RowIndex].Product.Name;

            if (Field == "Name")
                Value = Recs[RowIndex].Product.Description;

            if (Field == "Qty")
                Value = Recs[RowIndex].Qty.ToString(FormMain.Conf.QtyFormat);

            if (Field == "Price")
                Value = Recs[RowIndex].Product.Price.ToString(FormMain.Conf.PriceFormat);

            if (Field == "Amount")
                Value = (Recs[RowIndex].Qty * Recs[RowIndex].Product.Price).ToString("0.00");
        }

        public bool Print(Torlafen.Report objReport, string newPeriod, List<ClassFinishedGood> newRecs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = newRecs.Count;
            Period = newPeriod;
            Recs = newRecs;

            // The totals are reset before summing so a second Print on the same instance does not
            // add to the old values. For example, rows of 2 at price 1.50 and 3 at price 2.00 give
            // Qty 5 and Amount 9, printed as "9.00". An empty list leaves both totals at zero.
            Qty = 0;
            Amount = 0;
            for (int i = 0; i < Recs.Count; i++)
            {
                Qty += Recs[i].Qty;
                Amount += Recs[i].Qty * Recs[i].Product.Price;
            }

            PrintPreviewDialog d = new PrintPreviewDialog();

            ToolStripButton btn = new ToolStripButton();

            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btn.Image = ((ToolStrip)d.Controls[1]).ImageList.Images[0];
            btn.ToolTipText = ClassLoc.S(187003) + "...";
            btn.Click += new EventHandler(btnPrint_Click);

            ((ToolStrip)d.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)d.Controls[1]).Items.Insert(0, btn);

            d.UseAntiAlias = true;
            d.Document = _Doc.Document;

            if (objReport.Page.Orientation == ClassPage.ePage.Landscape)
            {
                d.Width = 950;
                d.Height = 750 - 80;
                d.PrintPreviewControl.Zoom = 0.8;
            }
            else
            {
                d.Width = 860;
                d.Height = 750 - 90;
                d.PrintPreviewControl.Zoom = 1;
            }

            try
            {
                // Returns false for invalid printer settings or an exception, and true after the
                // preview is closed.
                if (d.Document.PrinterSettings.IsValid == true)
                    d.ShowDialog();
                else
                    return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prints the same document through a standard print dialog. Cancelling returns early, and
        /// printing errors are swallowed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog printWindow = new PrintDialog();

            printWindow.Document = _Doc.Document;

            if (printWindow.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                if (printWindow.Document.PrinterSettings.IsValid == true)
                    _Doc.Document.Print();
            }
            catch
            {
            }
        }
    }
}

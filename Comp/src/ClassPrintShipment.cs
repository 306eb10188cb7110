/*
 * Prints shipped goods for one period, with totals of quantity and amount. Print stores the period
 * and rows and computes both totals in one pass. It then opens a preview sized by page
 * orientation. ClassDocument's events read the stored values while rendering. The toolbar's first
 * item is replaced by a button that prints the same document through PrintDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Npgsql;
using MySql.Data.MySqlClient;
using System.Web.Script.Serialization;
using Torlafen;

namespace Comp
{
    public class ClassPrintShipment : ClassPrint
    {
        private ClassDocument _Doc;
        private string Period;
        private List<ClassShipmentGood> Recs;
        /// <summary>
        /// Total quantity over all rows, filled by Print.
        /// </summary>
        private decimal Qty;
        /// <summary>
        /// Total of quantity times product price over all rows, filled by Print.
        /// </summary>
        private float Amount;

        public ClassPrintShipment()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Period") Value = Period;
            // TotalQty uses the configured quantity format; TotalAmount is always two decimals.
            if (Field == "TotalQty") Value = Qty.ToString(FormMain.Conf.QtyFormat);
            if (Field == "TotalAmount") Value = Amount.ToString("0.00");
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN") Value = Recs[RowIndex].SN.ToString();
            if (Field == "Data") Value = Recs[RowIndex].Data.ToShortDateString();
            // Des shows the product's Name and Name shows its Description.
            if (Field == "Des") Value = Recs[RowIndex].Product.Name;
            if (Field == "Name") Value = Recs[RowIndex].Product.Description;
            if (Field == "Qty") Value = Recs[RowIndex].Qty.ToString(FormMain.Conf.QtyFormat);
            if (Field == "Price") Value = Recs[RowIndex].Product.Price.ToString(FormMain.Conf.PriceFormat);
            // The row amount is recomputed from quantity and product price, e.g. 3 at 2.5 gives
            // "7.50".
            if (Field == "Amount") Value = (Recs[RowIndex].Qty * Recs[RowIndex].Product.Price).ToString("0.00");
        }

        public bool Print(Report objReport, string newPeriod, List<ClassShipmentGood> newRecs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = newRecs.Count;
            Period = newPeriod;
            Recs = newRecs;

            Qty = 0;
            Amount = 0;
            // Example: rows (qty 2, price 10) and (qty 1, price 5.5) give Qty 3 and Amount 25.5,
            // printed as "25.50".
            for (int i = 0; i < Recs.Count; i++)
            {
                Qty += Recs[i].Qty;
                Amount += Recs[i].Qty * Recs[i].Product.Price;
            }

            PrintPreviewDialog pPrintPreview = new PrintPreviewDialog();
            ToolStripButton btnPrint = new ToolStripButton();
            btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnPrint.Image = ((ToolStrip)pPrintPreview.Controls[1]).ImageList.Images[0];
            btnPrint.ToolTipText = ClassLoc.S(187003) + "...";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            ((ToolStrip)pPrintPreview.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)pPrintPreview.Controls[1]).Items.Insert(0, btnPrint);

            pPrintPreview.UseAntiAlias = true;
            pPrintPreview.Document = _Doc.Document;
            // Portrait pages get a 950 by 670 window at 80% zoom; other orientations 860 by 660 at
            // 100%.
            if (objReport.Page.Orientation == ClassPage.ePage.Portrait)
            {
                pPrintPreview.Width = 950;
                pPrintPreview.Height = 670;
                pPrintPreview.PrintPreviewControl.Zoom = 0.8;
            }
            else
            {
                pPrintPreview.Width = 860;
                pPrintPreview.Height = 660;
                pPrintPreview.PrintPreviewControl.Zoom = 1.0;
            }
            try
            {
                if (pPrintPreview.Document.PrinterSettings.IsValid)
                    pPrintPreview.ShowDialog();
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
        /// Prints the shared document after OK in PrintDialog with valid settings; exceptions are
        /// caught and ignored.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog pPrintDialog = new PrintDialog();
            pPrintDialog.Document = _Doc.Document;
            if (pPrintDialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                if (pPrintDialog.Document.PrinterSettings.IsValid)
                    _Doc.Document.Print();
            }
            catch { }
        }
    }
}

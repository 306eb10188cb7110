/*
 * Prints the lines of an order. Header fields come from a ClassOrder and table rows from its
 * ClassOrderPos list. Print stores both, adds quantity times price into Summa, and opens a preview
 * sized by page orientation. The preview's first toolbar item is replaced by a button that opens
 * PrintDialog. ClassDocument raises the field events while rendering and reads the stored order
 * and rows through them.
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
    public class ClassPrintSOItems : ClassPrint
    {
        private ClassOrder Order;
        private List<ClassOrderPos> Recs;
        /// <summary>
        /// Order total in float, refilled on each Print call.
        /// </summary>
        private float Summa;

        private ClassDocument _Doc;

        public ClassPrintSOItems()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            // Order-level fields; both dates use the culture's short date format.
            if (Field == "OrderNumber") Value = Order.Num;
            if (Field == "VendorName") Value = Order.ProviderName;
            if (Field == "OrderDate") Value = Order.Data.ToShortDateString();
            if (Field == "DeliveryDate") Value = Order.DataD.ToShortDateString();
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            // The row number comes from the record's own SN, not from RowIndex, so it follows the
            // numbering stored on the order lines.
            if (Field == "SN") Value = Recs[RowIndex].SN.ToString();
            if (Field == "CompName") Value = Recs[RowIndex].ItemName;
            if (Field == "CompCode") Value = Recs[RowIndex].ItemCode;
            if (Field == "Size") Value = Recs[RowIndex].BodyName;
            if (Field == "Manufacturer") Value = Recs[RowIndex].ManufactName;
            if (Field == "PartNumber") Value = Recs[RowIndex].PartNumber;
            if (Field == "CompOrderCode") Value = Recs[RowIndex].CompOrderCode;
            if (Field == "UOM") Value = Recs[RowIndex].sUnit;
            if (Field == "Qty") Value = Recs[RowIndex].QtyOrdered.ToString();
        }

        public bool Print(Report objReport, ClassOrder objOrder, List<ClassOrderPos> objRecs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objRecs.Count;
            Order = objOrder;
            Recs = objRecs;
            Summa = 0;
            int i;
            for (i = 0; i < Recs.Count; i++)
                Summa += (float)Recs[i].QtyOrdered * Recs[i].Price;

            PrintPreviewDialog pPrintPreview = new PrintPreviewDialog();
            ToolStripButton btnPrint = new ToolStripButton();
            btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnPrint.Image = ((ToolStrip)pPrintPreview.Controls[1]).ImageList.Images[0];
            btnPrint.ToolTipText = ClassLoc.S(187003) + "...";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            ((ToolStrip)pPrintPreview.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)pPrintPreview.Controls[1]).Items.Insert(0, btnPrint);

            pPrintPreview.UseAntiAlias = true;
            // Portrait pages get 950 by 670 at 80% zoom; other orientations get 860 by 660 at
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
            pPrintPreview.Document = _Doc.Document;
            // An invalid printer or an exception while showing the preview returns false; a closed
            // window returns true.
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
        /// Opens PrintDialog on the same document and prints only after OK with valid settings;
        /// exceptions are caught and ignored.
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

/*
 * Prints the operations of a tech card for one product, with a total duration. Print stores the
 * product text and rows and sums decDuration into TotalDuration. It then shows a preview sized by
 * page orientation. ClassDocument's field events read these stored values while rendering. The
 * preview's first toolbar item is swapped for a button that prints the same document through
 * PrintDialog.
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
    public class ClassPrintTimeProduction : ClassPrint
    {
        private ClassDocument _Doc;
        private string Product;
        private List<ClassTechCardPos> Recs;
        /// <summary>
        /// Sum of every row's decDuration, refilled on each Print call.
        /// </summary>
        private decimal TotalDuration;

        public ClassPrintTimeProduction()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Product") Value = Product;
            if (Field == "TotalDuration") Value = TotalDuration.ToString("0.000");
            // TotalMin is TotalDuration times 60. Example: 0.375 gives "0.375" for TotalDuration
            // and "22.5" for TotalMin.
            if (Field == "TotalMin") Value = (TotalDuration * 60).ToString("0.0");
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            // The row number comes from each record's Position, not from RowIndex.
            if (Field == "SN") Value = Recs[RowIndex].Position.ToString();
            if (Field == "Code") Value = Recs[RowIndex].OperationCode;
            if (Field == "Name") Value = Recs[RowIndex].OperationName;
            if (Field == "Duration") Value = Recs[RowIndex].decDuration.ToString("0.000");
            // DurationMin is assigned as stored; only Duration is formatted here, to three
            // decimals.
            if (Field == "DurationMin") Value = Recs[RowIndex].DurationMin;
        }

        public bool Print(Report objReport, string newProduct, List<ClassTechCardPos> newRecs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = newRecs.Count;
            Product = newProduct;
            Recs = newRecs;

            TotalDuration = 0;
            // Example: durations 0.250 and 0.125 give TotalDuration 0.375.
            for (int i = 0; i < Recs.Count; i++)
                TotalDuration += Recs[i].decDuration;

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
        /// Prints the shared document only after OK in PrintDialog with valid settings; exceptions
        /// are caught and ignored.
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

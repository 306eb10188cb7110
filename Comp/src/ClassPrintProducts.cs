/*
 * Prints a list of products, one table row per ClassProductEx, showing two descriptive fields and
 * the full store name. Print stores the list and sets the row count to its size before showing a
 * preview. The preview's first toolbar button opens a print dialog.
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
    public class ClassPrintProducts : ClassPrint
    {
        private ClassDocument _Doc;
        private List<ClassProductEx> Products;

        public ClassPrintProducts()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        /// <summary>
        /// Left empty, so any report-level field keeps the value the document passed in.
        /// </summary>
        void _Doc_EventFieldReport(string Field, ref string Value)
        {
        }

        /// <summary>
        /// Reads Products[RowIndex], so RowCount must match the list's count, which Print ensures.
        /// Unknown field names leave Value unchanged.
        /// </summary>
        void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "Des")
                Value = Products[RowIndex].Name;

            if (Field == "Name")
                Value = Products[RowIndex].Description;

            if (Field == "Store")
                Value = Products[RowIndex].StoreFullName;
        }

        public bool Print(Torlafen.Report objReport, List<ClassProductEx> objProducts)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objProducts.Count;
            Products = objProducts;

            PrintPreviewDialog d = new PrintPreviewDialog();

            ToolStripButton btn = new ToolStripButton();

            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // The replacement button keeps the original button's image but calls btnPrint_Click.
            btn.Image = ((ToolStrip)d.Controls[1]).ImageList.Images[0];
            btn.ToolTipText = ClassLoc.S(187003) + "...";
            btn.Click += new EventHandler(btnPrint_Click);

            ((ToolStrip)d.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)d.Controls[1]).Items.Insert(0, btn);

            // Uses a fixed 860 by 660 preview at full zoom regardless of page orientation.
            d.Width = 860;
            d.Height = 660;
            d.UseAntiAlias = true;
            d.PrintPreviewControl.Zoom = 1;
            d.Document = _Doc.Document;
            
            try
            {
                // Returns false when the printer settings are invalid or the preview throws, and
                // true after it closes.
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
        /// Opens a print dialog for the same document. Cancelling skips printing, and exceptions
        /// while printing are discarded.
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

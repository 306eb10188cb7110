/*
 * Prints rows of ClassSN records, each with a barcode built from its product and serial number.
 * Print stores the list and row count on the shared ClassDocument and opens a preview with a
 * replacement print button. ClassDocument then asks the handlers for each row's fields and barcode
 * text while it renders.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Web.Script.Serialization;
using Npgsql;
using Torlafen;

namespace Comp
{
    public class ClassPrintSN:ClassPrint
    {
        private ClassDocument _Doc;

        /// <summary>
        /// Set by Print; each handler indexes it by RowIndex.
        /// </summary>
        List<ClassSN> SNs;

        public ClassPrintSN()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
            _Doc.EventBarcode += new ClassDocument.EventHandlerBarcode(_Doc_EventBarcode);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            // Two-line value: the product description, a line break, then the record's
            // ProductName.
            if (Field == "ProductName") Value = SNs[RowIndex].Product.Description + System.Environment.NewLine + SNs[RowIndex].ProductName;
            if (Field == "SerialNumber") Value = SNs[RowIndex].SerialNumber;
            // The date uses the current culture's short date format.
            if (Field == "Data") Value = SNs[RowIndex].Data.ToShortDateString();
            if (Field == "Note") Value = SNs[RowIndex].Product.Note;
        }

        /// <summary>
        /// Barcode text is the product's QRCode with the serial number appended, e.g. "ABC" and
        /// "0042" give "ABC0042".
        /// </summary>
        private void _Doc_EventBarcode(int RowIndex, ref string Value)
        {
            Value = SNs[RowIndex].Product.QRCode + SNs[RowIndex].SerialNumber;
        }

        /// <summary>
        /// Returns false when the printer settings are invalid or the preview throws; otherwise
        /// returns true after the window closes.
        /// </summary>
        public bool Print(Report objReport, List<ClassSN> objSNs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objSNs.Count;
            SNs = objSNs;

            PrintPreviewDialog pPrintPreview = new PrintPreviewDialog();
            ToolStripButton btnPrint = new ToolStripButton();
            btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Swaps the toolbar's first item for a button with the same icon that prints through
            // btnPrint_Click.
            btnPrint.Image = ((ToolStrip)pPrintPreview.Controls[1]).ImageList.Images[0];
            btnPrint.ToolTipText = ClassLoc.S(187003) + "...";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            ((ToolStrip)pPrintPreview.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)pPrintPreview.Controls[1]).Items.Insert(0, btnPrint);

            pPrintPreview.Width = 860;
            pPrintPreview.Height = 660;
            pPrintPreview.UseAntiAlias = true;
            pPrintPreview.PrintPreviewControl.Zoom = 1.0;
            pPrintPreview.Document = _Doc.Document;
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
        /// Prints the shared document only after OK in PrintDialog and with valid settings; any
        /// exception is caught and ignored.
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

/*
 * Fills a report layout from a list of ClassComponentEx items and shows it in a print preview
 * window whose print button is replaced. The constructor subscribes to the field, table and
 * barcode events of one ClassDocument. Print stores the report, row count and list, and the
 * handlers then answer each event by reading the row at RowIndex. The same ClassDocument.Document
 * serves both the preview and the print dialog, so the stored list must be set by Print before the
 * button can print anything.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Data;
using System.Web.Script.Serialization;
using Npgsql;
using Torlafen;

namespace Comp
{
    public class ClassPrintBL : ClassPrint
    {
        private ClassDocument _Doc;
        /// <summary>
        /// Set by Print and read by every row handler; it stays null until Print has run.
        /// </summary>
        List<ClassComponentEx> Comps;

        public ClassPrintBL()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
            _Doc.EventBarcode += new ClassDocument.EventHandlerBarcode(_Doc_EventBarcode);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
        }

        /// <summary>
        /// Known field names get fixed formatting first. Then any public property whose name equals
        /// Field can override that value. Example: a Single property holding 3.456 gives "3.46". A
        /// matching property of an unlisted type makes the method return, leaving Value as it was.
        /// </summary>
        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "CompName") Value = Comps[RowIndex].Name;
            if (Field == "Qty") Value = Comps[RowIndex].Num.ToString(FormMain.Conf.QtyFormat);
            if (Field == "Price") Value = Comps[RowIndex].Price.ToString(FormMain.Conf.PriceFormat);
            if (Field == "UOM") Value = Comps[RowIndex].sUnit;

            foreach (System.Reflection.PropertyInfo p in Comps[RowIndex].GetType().GetProperties())
            {
                if (p.Name != Field) continue;
                String propertyTypeName = p.PropertyType.Name;
                if (propertyTypeName == "String" || propertyTypeName == "Int32" || propertyTypeName == "DateTime")
                    Value = p.GetValue(Comps[RowIndex], null).ToString();
                else if (propertyTypeName == "Single")
                    Value = ((float)p.GetValue(Comps[RowIndex], null)).ToString("0.00");
                else if (propertyTypeName == "Decimal")
                    Value = ((decimal)p.GetValue(Comps[RowIndex], null)).ToString(FormMain.Conf.QtyFormat);
                else
                    return;
                // Only the first property with the matching name is used.
                break;
            }
        }

        /// <summary>
        /// A non-empty QRCode wins; an empty one falls back to the item's Code.
        /// </summary>
        private void _Doc_EventBarcode(int RowIndex, ref string Value)
        {
            if (Comps[RowIndex].QRCode != "")
                Value = Comps[RowIndex].QRCode;
            else
                Value = Comps[RowIndex].Code;
        }

        /// <summary>
        /// Returns false when the printer settings are invalid or showing the preview throws;
        /// otherwise returns true after the preview window is closed.
        /// </summary>
        public bool Print(Report objReport, List<ClassComponentEx> objComps)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objComps.Count;
            Comps = objComps;

            PrintPreviewDialog pPrintPreview = new PrintPreviewDialog();
            ToolStripButton btnPrint = new ToolStripButton();
            btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Borrows the toolstrip's first icon for the new button, then swaps the toolstrip's
            // first item for it, so printing goes through btnPrint_Click and its PrintDialog.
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
                // The preview is shown only when the document's printer settings are valid;
                // otherwise the call ends with false before any window appears.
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
        /// Lets the user pick a printer for the same document. Cancelling does nothing, and an
        /// exception while printing is caught and ignored.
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

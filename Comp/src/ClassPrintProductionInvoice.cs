/*
 * Prints a finished-goods document that always has exactly one table row. Print stores the
 * document and report layout, sets RowCount to 1, sizes the preview window by page orientation and
 * shows it modally. The handlers fill every header and table field from that single document, so
 * RowIndex is never read. Printing from the preview goes through a printer dialog opened by the
 * replacement toolbar button.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Npgsql;

namespace Comp
{
    public class ClassPrintProductionInvoice : ClassPrint
    {
        private ClassFinishedGood Nacl;
        private Torlafen.ClassDocument _Doc;

        public ClassPrintProductionInvoice()
        {
            _Doc = new Torlafen.ClassDocument();
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            // Both header values come from the document that Print stores, so Print has to run
            // first.
            if (Field == "Num") { Value = Nacl.DocN; }
            if (Field == "Date") { Value = Nacl.Data.ToShortDateString(); }
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            // With a single row the serial number is always the fixed text 1.
            if (Field == "SN") { Value = "1"; }
            // Des takes the product's name and Name takes its description.
            if (Field == "Des") { Value = Nacl.Product.Name; }
            if (Field == "Name") { Value = Nacl.Product.Description; }
            if (Field == "Batch") { Value = Nacl.Batch.Num; }
            if (Field == "Order") { Value = Nacl.ProdOrder.Name; }
            if (Field == "Storage") { Value = Nacl.Store.FullName; }
            if (Field == "UOM") { Value = ClassLoc.S("шт"); }
            if (Field == "Qty") { Value = Nacl.Qty.ToString(); }
        }

        public bool Print(Torlafen.Report objReport, ClassFinishedGood objNacl)
        {
            _Doc.Rep = objReport;
            // A fixed count of one row, matching the table handler, which answers every cell from
            // Nacl.
            _Doc.RowCount = 1;
            Nacl = objNacl;

            PrintPreviewDialog Dlg = new PrintPreviewDialog();
            ToolStripButton Btn = new ToolStripButton();
            Btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Btn.Image = ((ToolStrip)Dlg.Controls[1]).ImageList.Images[0];
            Btn.ToolTipText = ClassLoc.S(187003, "Печать") + "...";
            Btn.Click += new EventHandler(btnPrint_Click);
            ((ToolStrip)Dlg.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)Dlg.Controls[1]).Items.Insert(0, Btn);
            Dlg.UseAntiAlias = true;
            Dlg.Document = _Doc.Document;

            // Landscape pages get a 950 by 670 window at zoom 0.8; any other orientation keeps 860
            // by 660 at zoom 1.
            if (objReport.Page.Orientation == Torlafen.ClassPage.ePage.Landscape)
            {
                Dlg.Width = 950;
                Dlg.Height = 670;
                Dlg.PrintPreviewControl.Zoom = 0.8;
            }
            else
            {
                Dlg.Width = 860;
                Dlg.Height = 660;
                Dlg.PrintPreviewControl.Zoom = 1;
            }

            try
            {
                // False for invalid printer settings or an exception while showing the preview;
                // true once the preview closes.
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
            // Cancelling the printer dialog skips printing; exceptions from printing stop here.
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

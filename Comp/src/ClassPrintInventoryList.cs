/*
 * Prints an inventory sheet that lists, for each position, its store, the quantity on record and
 * the quantity found. Print stores the inventory document, its positions and the report layout,
 * then opens a modal preview of _Doc's document. While it renders, the handlers fill header fields
 * from the inventory and table cells from the position at the row index. The replacement toolbar
 * button prints the same document after a printer dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Comp
{
    public class ClassPrintInventoryList : ClassPrint
    {
        private ClassInventory Inv;
        private List<ClassInventoryPos> Recs;
        private Torlafen.ClassDocument _Doc;

        public ClassPrintInventoryList()
        {
            _Doc = new Torlafen.ClassDocument();
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            // Header values come from the inventory object Print stored, so these lines need Print
            // to have run first.
            if (Field == "Number") { Value = Inv.Num; }
            if (Field == "Date") { Value = Inv.Data.ToShortDateString(); }
            if (Field == "Person") { Value = Inv.PersonFIO; }
            if (Field == "Comment") { Value = Inv.Note; }
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN") { Value = Recs[RowIndex].SN.ToString(); }
            // The Des column is filled with the item code.
            if (Field == "Des") { Value = Recs[RowIndex].ItemCode; }
            if (Field == "Name") { Value = Recs[RowIndex].ItemName; }
            if (Field == "Store") { Value = Recs[RowIndex].StoreName; }
            // Both quantity columns use the same configured quantity format.
            if (Field == "QtyDoc") { Value = Recs[RowIndex].QtyDoc.ToString(FormMain.Conf.QtyFormat); }
            if (Field == "QtyFact") { Value = Recs[RowIndex].QtyFact.ToString(FormMain.Conf.QtyFormat); }
        }

        public bool Print(Torlafen.Report objReport, ClassInventory objInv, List<ClassInventoryPos> objRecs)
        {
            _Doc.Rep = objReport;
            // RowCount comes from the same list the table handler indexes, which keeps each
            // RowIndex inside Recs.
            _Doc.RowCount = objRecs.Count;
            Inv = objInv;
            Recs = objRecs;

            PrintPreviewDialog Dlg = new PrintPreviewDialog();
            ToolStripButton Btn = new ToolStripButton();
            Btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Reuses the first image of the ToolStrip at Controls index 1, so the button keeps the
            // look of the item it replaces at position 0.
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
                // False for invalid printer settings or an exception while showing the preview;
                // true after the modal preview closes.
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
            // Printing happens only when the printer dialog returns OK, and exceptions from it are
            // caught here.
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

/*
 * Prints a component's applicability list. Print stores the component, its usage records and the
 * report layout, finds the largest quantity among the records, and opens a modal print preview of
 * _Doc's document. While the document renders, the two handlers answer its field requests from
 * that stored state. The preview's first toolbar button is replaced by one that opens a printer
 * dialog before printing the same document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Comp
{
    public class ClassPrintApplicability : ClassPrint
    {
        private ClassConfig Config;
        private List<ClassApplicability> Recs;
        private ClassItem _Item;
        private decimal MaxCount;
        private Torlafen.ClassDocument _Doc;

        public ClassPrintApplicability(ClassConfig objConfig)
        {
            Config = objConfig;
            _Doc = new Torlafen.ClassDocument();
            // Both handlers read fields that only Print assigns, so Print must run before the
            // document asks for any value.
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        /// <summary>
        /// A field name that matches none of these leaves Value as it was passed in.
        /// </summary>
        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "CompDes") { Value = _Item.NomNumberDes; }
            if (Field == "CompName") { Value = _Item.ItemName; }
            if (Field == "MaxQty") { Value = MaxCount.ToString(); }
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            // RowIndex indexes Recs directly, so it must stay below Recs.Count, the value Print
            // gives RowCount.
            if (Field == "SN") { Value = Recs[RowIndex].SN.ToString(); }
            if (Field == "ProductDes") { Value = Recs[RowIndex].ProductName; }
            if (Field == "ProductName") { Value = Recs[RowIndex].ProductDescription; }
            if (Field == "Ref") { Value = Recs[RowIndex].Position; }
            if (Field == "Qty") { Value = Recs[RowIndex].Qty.ToString(FormMain.Conf.QtyFormat); }
        }

        public bool Print(Torlafen.Report objReport, ClassItem newItem, List<ClassApplicability> objRecs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objRecs.Count;
            _Item = newItem;
            Recs = objRecs;

            // Largest Qty over all records: quantities 2, 5 and 3 give 5, and an empty list leaves
            // 0.
            MaxCount = 0;
            for (int i = 0; i < Recs.Count; i++)
            {
                if (Recs[i].Qty > MaxCount) MaxCount = Recs[i].Qty;
            }

            PrintPreviewDialog Dlg = new PrintPreviewDialog();
            ToolStripButton Btn = new ToolStripButton();
            Btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Takes the ToolStrip at Controls index 1 and reuses its first image, so the new
            // button looks like the item it replaces at position 0.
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
                // False means invalid printer settings or an exception while showing the preview;
                // true is returned only after the modal preview closes.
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
            // A cancelled printer dialog prints nothing, and any exception from printing is caught
            // here and goes no further.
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

/*
 * Prints a label for one production order held as a ClassKit. Unlike its neighbours, it answers
 * only table-field events, and Print sets exactly one row. Every field, including the order number
 * and dates, therefore comes from that single row, with RowIndex ignored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Torlafen;

namespace Comp
{
    public class ClassPrintProductionOrderLabel : ClassPrint
    {
        private ClassDocument _Doc;
        private ClassKit _Order;

        public ClassPrintProductionOrderLabel()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "OrderNum")
                Value = _Order.Name;

            if (Field == "DateOrder")
                Value = _Order.Data.ToShortDateString();

            if (Field == "PersonInit")
                Value = _Order.PersonFIO;

            if (Field == "PersonWork")
                Value = _Order.ExecPersonFIO;

            // Nullable plan and actual dates print as an empty string when unset, and otherwise as
            // a short date.
            if (Field == "DatePlan")
                Value = _Order.DataPlan == null ? "" : _Order.DataPlan.Value.ToShortDateString();

            if (Field == "DateFact")
                Value = _Order.DataFact == null ? "" : _Order.DataFact.Value.ToShortDateString();

            if (Field == "Description")
                Value = _Order.Description;
        }

        public bool Print(Torlafen.Report objReport, ClassKit objOrder)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = 1;
            _Order = objOrder;

            PrintPreviewDialog d = new PrintPreviewDialog();

            ToolStripButton btn = new ToolStripButton();

            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // The new button copies the existing first button's image before that button is
            // removed, then takes its place at index 0.
            btn.Image = ((ToolStrip)d.Controls[1]).ImageList.Images[0];
            btn.ToolTipText = ClassLoc.S(187003) + "...";
            btn.Click += new EventHandler(btnPrint_Click);

            ((ToolStrip)d.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)d.Controls[1]).Items.Insert(0, btn);

            // Uses a small fixed 420 by 340 preview at full zoom, whatever the page orientation.
            d.Width = 420;
            d.Height = 340;
            d.UseAntiAlias = true;
            d.PrintPreviewControl.Zoom = 1;
            d.Document = _Doc.Document;
            
            try
            {
                // Returns false for invalid printer settings or an exception from the preview, and
                // true once the preview closes.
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
        /// Prints through a standard dialog. Cancelling does nothing, and exceptions are ignored.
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

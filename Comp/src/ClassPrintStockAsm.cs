/*
 * Prints a stock listing of assemblies, with a criteria caption and totals in the report header.
 * Print stores the criteria and rows and accumulates total stock quantity and amount. It then
 * shows a preview whose document pulls header values from _Doc_EventFieldReport and each row's
 * cells from _Doc_EventFieldTable. The first preview toolbar item is replaced by a button that
 * asks for a printer before printing.
 */
using Torlafen;
using System;
using System.Windows.Forms;

namespace Comp
{
    public class ClassPrintStockAsm : ClassPrint
    {
        private ClassDocument _Doc;
        private string sCriteria;
        private ClassList<ClassProductEx> _Recs;
        private int TotalQty;
        private float TotalAmount;

        public ClassPrintStockAsm()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Criteria") Value = sCriteria;
            if (Field == "TotalQty") Value = TotalQty.ToString();
            if (Field == "TotalAmount") Value = TotalAmount.ToString("0.00");
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN") Value = _Recs[RowIndex].SN.ToString();
            if (Field == "RefDes") Value = _Recs[RowIndex].Name;
            if (Field == "Name") Value = _Recs[RowIndex].Description;
            // A required quantity of zero prints as a blank cell rather than 0.
            if (Field == "QtyReq")
            {
                if (_Recs[RowIndex].Qty != 0)
                    Value = _Recs[RowIndex].Qty.ToString();
                else
                    Value = "";
            }
            // When a required quantity exists, the stock figure is bracketed: Qty 4 with QtyStock
            // 10 shows [10], while Qty 0 shows a plain 10.
            if (Field == "QtyStock")
            {
                if (_Recs[RowIndex].Qty == 0)
                    Value = _Recs[RowIndex].QtyStock.ToString();
                else
                    Value = "[" + _Recs[RowIndex].QtyStock.ToString() + "]";
            }
            // Unit price uses the configured price format, while Amount always uses two decimals.
            if (Field == "Price") Value = _Recs[RowIndex].Price.ToString(FormMain.Conf.PriceFormat);
            if (Field == "Amount") Value = _Recs[RowIndex].Amount.ToString("0.00");
            if (Field == "Storage") Value = _Recs[RowIndex].StoreFullName;
        }

        public bool Print(Torlafen.Report objReport, string newCriteria, ClassList<ClassProductEx> objRecs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objRecs.Count;
            sCriteria = newCriteria;
            _Recs = objRecs;
            for (int i = 0; i < _Recs.Count; i++)
            {
                // The int cast truncates each row's stock toward zero before it is added to the
                // total.
                TotalQty += (int)_Recs[i].QtyStock;
                TotalAmount += _Recs[i].Amount;
            }

            PrintPreviewDialog V = new PrintPreviewDialog();

            ToolStripButton b = new ToolStripButton();
            b.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // The replacement button takes the image of the toolbar's first item and then its
            // place at index 0.
            b.Image = ((ToolStrip)V.Controls[1]).ImageList.Images[0];
            b.ToolTipText = ClassLoc.S(187003, "") + "...";
            b.Click += new System.EventHandler(btnPrint_Click);
            ((ToolStrip)V.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)V.Controls[1]).Items.Insert(0, b);

            V.UseAntiAlias = true;
            V.Document = _Doc.Document;
            if (objReport.Page.Orientation == ClassPage.ePage.Landscape)
            {
                V.Width = 950;
                V.Height = 670;
                V.PrintPreviewControl.Zoom = 0.8;
            }
            else
            {
                V.Width = 860;
                V.Height = 660;
                V.PrintPreviewControl.Zoom = 1;
            }
            try
            {
                // False means no valid printer or an exception while showing the preview;
                // otherwise the result is true.
                if (V.Document.PrinterSettings.IsValid)
                    V.ShowDialog();
                else
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            PrintDialog PD = new PrintDialog();
            PD.Document = _Doc.Document;
            // Cancelling the dialog prints nothing; printing errors are caught and ignored.
            if (PD.ShowDialog() != DialogResult.OK) return;
            try
            {
                if (PD.Document.PrinterSettings.IsValid)
                    _Doc.Document.Print();
            }
            catch
            {
            }
        }
    }
}

/*
 * Shows a report in a print preview window and lets the user print it from there. Print hands the
 * report, the row count and the position list to a ClassDocument, then opens a PrintPreviewDialog
 * on that document. While the document renders, it raises EventFieldTable for table cells, and the
 * handler fills each cell from the position at that row. The preview's first toolbar button is
 * swapped for one that opens a PrintDialog before printing.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using Torlafen;

namespace Comp
{
    public class ClassPrintVedSpec : ClassPrint
    {
        private ClassDocument _Doc;

        private ClassList<ClassVedSpecPos> _Positions;
        private ClassProduct Product;

        public ClassPrintVedSpec()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += _Doc_EventFieldReport;
            _Doc.EventFieldTable += _Doc_EventFieldTable;
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            
        }

        /// <summary>
        /// Each matching field name overwrites Value with data from the position at RowIndex. For
        /// Qty and Total, a zero leaves Value as it was passed in, so a quantity of 0 does not
        /// print as "0".
        /// </summary>
        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN")
            {
                Value = _Positions[RowIndex].SN.ToString();
            }
            if (Field == "ProductDes")
            {
                Value = _Positions[RowIndex].ProductDes;
            }
            if (Field == "ProductName")
            {
                Value = _Positions[RowIndex].ProductName;
            }
            if (Field == "ParentDes")
            {
                Value = _Positions[RowIndex].ParentDes;
            }
            if (Field == "Qty" && _Positions[RowIndex].Qty != 0)
            {
                Value = _Positions[RowIndex].Qty.ToString();
            }
            if (Field == "Total" && _Positions[RowIndex].Total != 0)
            {
                Value = _Positions[RowIndex].Total.ToString();
            }
        }

        public bool Print(Torlafen.Report objReport, ClassProduct objProduct, ClassList<ClassVedSpecPos> objPositions)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objPositions.Count;
            this.Product = objProduct;
            // The positions must be stored before the dialog shows, because the table handler
            // reads them during rendering.
            this._Positions = objPositions;

            // PrintPreviewDialog
            PrintPreviewDialog dlg = new PrintPreviewDialog();

            // ToolStripButton for Print
            var tb1 = new ToolStripButton() { DisplayStyle = ToolStripItemDisplayStyle.Image };
            // The toolbar is taken to be dlg.Controls[1]. The new button reuses the image of its
            // first item, and that item is then replaced by the new button.
            tb1.Image = ((ToolStrip)dlg.Controls[1]).ImageList.Images[0];
            tb1.ToolTipText = ClassLoc.S(187003, "") + "...";
            tb1.Click += new EventHandler(btnPrint_Click);

            // Insert ToolStripButton
            ((ToolStrip)dlg.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)dlg.Controls[1]).Items.Insert(0, tb1);

            // PrintPreviewDialog setings
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1.0;
            dlg.Document = _Doc.Document;

            // Check for valid print settings
            try
            { 
                // Returns false if the printer settings are invalid or reading them throws.
                // Returns true only after the preview has been shown and closed.
                if (dlg.Document.PrinterSettings.IsValid == true)
                {
                    // Preview
                    dlg.ShowDialog();
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        // PrintPreviewControl button click
        void btnPrint_Click(object sender, EventArgs e)
        {
           
            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.Document = _Doc.Document;

            if (dlgPrint.ShowDialog() != DialogResult.OK)
                return; // Cancel

            // Printing errors are swallowed, so the preview stays open with no message shown.
            try
            {
                if (dlgPrint.Document.PrinterSettings.IsValid == true)
                {
                    _Doc.Document.Print();
                }
            }
            catch
            {
                // Printing error
            }
        }

    }
}

/*
 * Prints a card for one ClassTechProcOp by answering a ClassDocument's report-field events from
 * the operation that Print stores. Each known field name maps to a property of the operation or of
 * its route map, with time values shown to three decimals. RowCount is zero, so there are no table
 * rows. The preview toolbar's first button is replaced by one that opens a print dialog for the
 * same document.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Torlafen;

namespace Comp
{
    public class ClassPrintOperationCard : ClassPrint
    {
        private ClassDocument _Doc;
        /// <summary>
        /// Has no value until Print assigns it, and the field handler reads it on every request.
        /// </summary>
        private ClassTechProcOp _Operation;

        public ClassPrintOperationCard()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
        }

        /// <summary>
        /// Each name is tested separately with no early return, so at most one assignment matches
        /// and an unknown name leaves Value unchanged. Map fields are read through _Operation.Map,
        /// so the operation must carry its route map.
        /// </summary>
        void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "MapNum")
                Value = _Operation.Map.Num;

            if (Field == "MapVersion")
                Value = _Operation.Map.Version;

            if (Field == "OperationNum")
                Value = _Operation.Num;

            if (Field == "SN")
                Value = _Operation.SN.ToString();

            if (Field == "ProductDes")
                Value = _Operation.Map.ProductDes;

            if (Field == "ProductName")
                Value = _Operation.Map.ProductName;

            if (Field == "Dept")
                Value = _Operation.DeptName;

            if (Field == "OperationName")
                Value = _Operation.OperationName;

            if (Field == "Labors")
                Value = _Operation.LaborDetails;

            // Tst through Tcycle use a fixed three-decimal format; for example, 1.5 prints as
            // "1.500" and 0.12345 as "0.123".
            if (Field == "Tst")
                Value = _Operation.Tst.ToString("0.000");

            if (Field == "Top")
                Value = _Operation.Top.ToString("0.000");

            if (Field == "Tosn")
                Value = _Operation.Tosn.ToString("0.000");

            if (Field == "Tvsp")
                Value = _Operation.Tvsp.ToString("0.000");

            if (Field == "Tpz")
                Value = _Operation.Tpz.ToString("0.000");

            if (Field == "Toto")
                Value = _Operation.Toto.ToString("0.000");

            if (Field == "Tcycle")
                Value = _Operation.Tcycle.ToString("0.000");

            if (Field == "Content")
                Value = _Operation.Content;

            if (Field == "Equipments")
                Value = _Operation.EquipmentNames;

            if (Field == "Tools")
                Value = _Operation.ToolsNames;

            if (Field == "Fixtures")
                Value = _Operation.FixturesNames;

            if (Field == "Measures")
                Value = _Operation.MeasuresNames;

            if (Field == "Materials")
                Value = _Operation.MaterialsDetailsForPrint;
        }
        
        /// <summary>
        /// Returns false if the printer settings are invalid or the preview throws. Otherwise it
        /// returns true after the preview closes, regardless of whether the user printed.
        /// </summary>
        public bool Print(Torlafen.Report objReport, ClassTechProcOp objOperation)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = 0;
            _Operation = objOperation;

            PrintPreviewDialog d = new PrintPreviewDialog();

            ToolStripButton btn = new ToolStripButton();

            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // The replacement button reuses the image of the toolbar's first button, taking the
            // preview form's second control to be the toolbar.
            btn.Image = ((ToolStrip)d.Controls[1]).ImageList.Images[0];
            btn.ToolTipText = ClassLoc.S(187003) + "...";
            btn.Click += new EventHandler(btnPrint_Click);

            ((ToolStrip)d.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)d.Controls[1]).Items.Insert(0, btn);

            d.UseAntiAlias = true;
            d.Document = _Doc.Document;

            // Landscape gives 950 by 670 at 80% zoom; portrait gives 860 by 660 at 100%.
            if (objReport.Page.Orientation == ClassPage.ePage.Landscape)
            {
                d.Width = 950;
                d.Height = 750 - 80;
                d.PrintPreviewControl.Zoom = 0.8;
            }
            else
            {
                d.Width = 860;
                d.Height = 750 - 90;
                d.PrintPreviewControl.Zoom = 1;
            }

            try
            {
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
        /// Opens a standard print dialog bound to the shared document. Cancelling does nothing, and
        /// any failure while printing is silently ignored.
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

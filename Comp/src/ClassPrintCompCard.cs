/*
 * Prints a card for one component through a ClassDocument whose events are answered from the
 * component that Print stores. The field handler uses reflection to find a public property of the
 * component whose name matches the requested field, then formats it by its type. The barcode
 * handler supplies the QR code, or the component code when the QR code is empty. The first button
 * on the preview toolbar is replaced by one that opens a print dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Reflection;
using Torlafen;

namespace Comp
{
    public class ClassPrintCompCard : ClassPrint
    {
        private ClassDocument _Doc;
        private ClassComponent _Comp;

        public ClassPrintCompCard()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventBarcode += new ClassDocument.EventHandlerBarcode(_Doc_EventBarcode);
        }

        /// <summary>
        /// Scans the component's public properties for an exact name match and returns after the
        /// first one. For example, a Single of 3.14159 becomes "3.14", and a Decimal uses the
        /// configured quantity format. Properties of any other type, and names with no match, leave
        /// Value as the caller passed it.
        /// </summary>
        void _Doc_EventFieldReport(string Field, ref string Value)
        {
            foreach (PropertyInfo p in _Comp.GetType().GetProperties())
                if (p.Name == Field)
                {
                    switch (p.PropertyType.Name)
                    {
                        case "String":
                        case "Int32":
                        case "DateTime":
                            Value = p.GetValue(_Comp, null).ToString();
                            return;
                        case "Single":
                            Value = ((Single)p.GetValue(_Comp, null)).ToString("0.00");
                            return;
                        case "Decimal":
                            Value = ((Decimal)p.GetValue(_Comp, null)).ToString(FormMain.Conf.QtyFormat);
                            return;
                        default:
                            return;
                    }
                }
        }

        private void _Doc_EventBarcode(int RowIndex, ref string Value)
        {
            if (_Comp.QRCode != "")
                Value = _Comp.QRCode;
            else
                Value = _Comp.Code;
        }

        /// <summary>
        /// RowCount 0 means the card has no table rows. Returns false when the printer settings are
        /// invalid or showing the preview throws, and true once the preview closes, whether or not
        /// anything was printed.
        /// </summary>
        public bool Print(Torlafen.Report objReport, ClassComponent objComp)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = 0;
            _Comp = objComp;

            PrintPreviewDialog d = new PrintPreviewDialog();

            ToolStripButton btn = new ToolStripButton();

            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Takes the image of the toolbar's existing first button, treating control 1 of the
            // preview form as that toolbar, so the replacement looks the same but calls
            // btnPrint_Click.
            btn.Image = ((ToolStrip)d.Controls[1]).ImageList.Images[0];
            btn.ToolTipText = ClassLoc.S(187003) + "...";
            btn.Click += new EventHandler(btnPrint_Click);

            ((ToolStrip)d.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)d.Controls[1]).Items.Insert(0, btn);

            d.UseAntiAlias = true;
            d.Document = _Doc.Document;

            // Landscape gives a 950 by 670 window at 80% zoom; portrait gives 860 by 660 at full
            // zoom.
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
        /// Opens a standard print dialog bound to the same document. Cancelling does nothing, and
        /// any exception while printing is silently discarded.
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

/*
 * Lays out where one component is used, with one row per record showing number, product, reference
 * designators and quantity. The list is either drawn page by page with GDI+ or filled into a
 * report template. Preview and Print store the caption and the records in fields that
 * doc_PrintPage reads later. Page and Index carry over between pages, so a long list continues
 * where the previous page stopped. The template overload instead gives the records to the Torlafen
 * document and supplies field values through the two event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Prints the applicability of one component: the products it is used in, with reference
    /// designators and quantity; drawn directly (Preview/Print) or through a report template.
    /// </summary>
    public class ClassPrintPr : ClassPrint
    {
        private PrintDocument doc;
        private PrintPreviewDialog dlg;
        private ClassConfig Config;
        private Torlafen.ClassDocument _Doc;

        /// <summary>
        /// Every entry point sets Caption and Recs before any dialog opens, because both page
        /// drawing and the template events read them.
        /// </summary>
        List<ClassRecPrim> Recs;
        string Caption;

        public ClassPrintPr(ClassConfig objConfig)
        {
            Config = objConfig;

            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            // PaperSize takes hundredths of an inch, so 826 × 1169 is A4, about 210 × 297 mm.
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.St("Применяемость компонента|Component Applicability");

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1;
            dlg.Document = doc;

            _Doc = new Torlafen.ClassDocument();
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resetting here makes each print or preview start again from page 1 and the first
            // record, because the preview dialog prints the document again each time it renders
            // it.
            Page = 0;
            Index = 0;
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            // All coordinates below are millimetres measured from the page corner.
            g.PageUnit = GraphicsUnit.Millimeter;
            Page++;

            int y = 20;

            string cr = CopyRight;
            if (Config.DocColon != "")
                cr = Config.DocColon;
            DrawText(g, cr, f8, b, new RectangleF(100, y - 3, 100, 3), sfr);

            g.DrawLine(p, 25, y, 200, y);

            int y2 = 5;

            // Only the first page carries the top text, the title and the component name, so its
            // table starts lower, at y = 70 rather than 43 on later pages.
            if (Page == 1)
            {
                y += 10;
                DrawText(g, Config.DocTop, f8b, b, new RectangleF(100, y, 100, y2), sfr);
                y += 10;
                DrawText(g, ClassLoc.St("Применяемость компонента|Component Applicability").ToUpper(), f10b, b, 70, y);
                y += 7;
                DrawText(g, ClassLoc.Str("Component") + ": " + Caption, f8b, b, new RectangleF(25, y, 175, y2), sfl);
            }

            y += 9;
            g.DrawLine(p, 25, y, 200, y);

            y += 3;
            DrawText(g, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, y, 15, y2), sfc);
            DrawText(g, ClassLoc.Str("Product"), f8b, b, new RectangleF(45, y, 60, y2), sfl);
            DrawText(g, ClassLoc.Str("RefDes"), f8b, b, new RectangleF(110, y, 50, y2), sfl);
            DrawText(g, ClassLoc.Str("Qty"), f8b, b, new RectangleF(165, y, 15, y2), sfc);

            y += 5;
            g.DrawLine(p, 25, y, 200, y);

            y += 6;
            // Rows continue from Index, 7 mm apart, and a page ends once y reaches 260. On page 1
            // that happens after 28 rows (70 + 28 × 7 = 266), and on later pages after 31 rows (43
            // + 31 × 7 = 260). Index is then set to the first row of the next page.
            for (int i = Index; i < Recs.Count; i++)
            {
                DrawText(g, Recs[i].SN.ToString(), f8, b, new RectangleF(25, y, 15, y2), sfc);
                DrawText(g, Recs[i].ProductName, f8, b, new RectangleF(45, y, 60, y2), sfl);
                DrawText(g, Recs[i].Position, f8, b, new RectangleF(110, y, 50, y2), sfl);
                DrawText(g, Recs[i].Count.ToString(), f8, b, new RectangleF(165, y, 15, y2), sfc);

                y += 7;
                if (y >= 260)
                {
                    Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }

            // The closing line and the DocBottom text appear only after the last row of the list.
            if (!e.HasMorePages)
            {
                g.DrawLine(p, 25, y, 200, y);

                y += 15;
                DrawText(g, Config.DocBottom, f8b, b, new RectangleF(100, y, 100, y2), sfl);
            }

            // The footer line and the page number sit at a fixed 270 mm on every page.
            y = 270;
            g.DrawLine(p, 25, y, 200, y);

            y += 2;
            DrawText(g, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(180, y, 20, y2), sfr);
        }

        public bool Preview(string newCaption, List<ClassRecPrim> objRecs)
        {
            Caption = newCaption;
            Recs = objRecs;

            try
            {
                // An invalid printer setup, or any exception while the preview is shown, returns
                // false.
                if (doc.PrinterSettings.IsValid)
                    dlg.ShowDialog();
                else
                    return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        public bool Print(string newCaption, List<ClassRecPrim> objRecs)
        {
            Caption = newCaption;
            Recs = objRecs;

            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.Document = doc;

            DialogResult res = dlgPrint.ShowDialog();
            // Cancelling the printer dialog returns true without printing; only an invalid printer
            // or an exception returns false.
            if (res != DialogResult.OK)
                return true;

            try
            {
                if (doc.PrinterSettings.IsValid)
                    doc.Print();
                else
                    return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "CompName") Value = Caption;
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN") Value = Recs[RowIndex].SN.ToString();
            if (Field == "ProductDes") Value = Recs[RowIndex].ProductName;
            if (Field == "ProductName") Value = Recs[RowIndex].Product.Description;
            if (Field == "Ref") Value = Recs[RowIndex].Position;
            // The quantity uses the number format from the configuration, and a field name not
            // listed here leaves Value unchanged.
            if (Field == "Qty") Value = Recs[RowIndex].Count.ToString(Config.QtyFormat);
        }

        /// <summary>
        /// Through a report template: preview, or print after the printer dialog
        /// </summary>
        public bool Print(bool OnlyPreview, Torlafen.Report objReport, string newCaption, List<ClassRecPrim> objRecs)
        {
            _Doc.Rep = objReport;
            // RowCount sets how many table rows the template asks for, and the table handler uses
            // RowIndex to index Recs, so both must come from the same list.
            _Doc.RowCount = objRecs.Count;
            Caption = newCaption;
            Recs = objRecs;

            if (OnlyPreview)
            {
                // The preview uses a new dialog on the template document, with the same size as
                // the dialog for direct drawing.
                PrintPreviewDialog V = new PrintPreviewDialog();
                V.Width = 860;
                V.Height = 660;
                V.UseAntiAlias = true;
                V.Document = _Doc.Document;
                try
                {
                    if (V.Document.PrinterSettings.IsValid)
                        V.ShowDialog();
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                PrintDialog D = new PrintDialog();
                D.Document = _Doc.Document;
                // As with direct printing, cancelling the dialog returns true.
                if (D.ShowDialog() != DialogResult.OK)
                    return true;
                try
                {
                    if (D.Document.PrinterSettings.IsValid)
                        _Doc.Document.Print();
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
    }
}

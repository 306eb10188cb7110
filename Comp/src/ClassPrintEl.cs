/*
 * Prints and previews a product's bill of materials in two ways. Preview and the first Print take
 * ClassComplect rows and draw pages by hand through the PrintDocument's BeginPrint and PrintPage
 * events. The second Print hands a report template and ClassBOM rows to Torlafen.ClassDocument,
 * which asks for each value through two field callbacks. Both paths keep the product and rows in
 * fields set before the dialog opens. Page, Index and Count carry over between the PrintPage calls
 * of one run.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Comp
{
    public class ClassPrintEl : ClassPrint
    {
        PrintDocument doc;
        PrintPreviewDialog dlg;

        ClassProduct Product;
        List<ClassComplect> Complects;
        List<ClassBOM> BOMs;

        ClassConfig Config;

        int Count = 0;

        public ClassPrintEl(ClassConfig objConfig)
        {
            Config = objConfig;

            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);

            // PaperSize takes hundredths of an inch, so 826 by 1169 is A4 at 8.26 by 11.69 inches.
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.Str("BOM");

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1.0;
            dlg.Document = doc;
        }

        void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            // The dialogs render the document again for each preview or print run, so the counters
            // restart here; without this, page numbers, the resume row and the total would
            // continue from the previous run.
            Page = 0;
            Index = 0;
            Count = 0;
        }

        void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // All coordinates below are millimetres on the page.
            g.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

            Page++;

            int y = 20;

            string strCopyStr = CopyRight;
            // A non-empty DocColon setting replaces the default top-line text.
            if (Config.DocColon != "") strCopyStr = Config.DocColon;

            DrawText(g, strCopyStr, f8, b, new RectangleF(100, y - 3, 100, 3), sfr);

            g.DrawLine(p, 25, y, 200, y);

            int h = 5;

            // Only the first page gets the heading block, which pushes the table down: its rows
            // start at y 73 there and at y 43 on later pages.
            if (Page == 1)
            {
                y += 10;
                DrawText(g, Config.DocTop, f8b, b, new RectangleF(100, y, 100, h), sfr);

                y += 10;
                DrawText(g, ClassLoc.Str("BOM").ToUpper(), f10b, b, 80, y);

                y += 10;
                DrawText(g, ClassLoc.Str("Product") + ":", f8b, b, 25, y);
                DrawText(g, Product.Name, f8b, b, new RectangleF(50, y, 70, h), sfl);
            }

            y += 9;
            g.DrawLine(p, 25, y, 200, y);

            y += 3;
            DrawText(g, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, y, 15, h), sfc);

            DrawText(g, ClassLoc.Str("RefDes"), f8b, b, new RectangleF(45, y, 30, h), sfl);
            DrawText(g, ClassLoc.Str("Name_BOM"), f8b, b, new RectangleF(80, y, 60, h), sfc);
            DrawText(g, ClassLoc.Str("Qty"), f8b, b, new RectangleF(145, y, 15, h), sfc);
            DrawText(g, ClassLoc.Str("Note"), f8b, b, new RectangleF(165, y, 30, h), sfc);

            y += 5;
            g.DrawLine(p, 25, y, 200, y);

            y += 6;

            int i;
            for (i = Index; i < Complects.Count; i++)
            {
                DrawText(g, Complects[i].SN.ToString(), f8, b, new RectangleF(25, y, 15, h), sfc);

                DrawText(g, Complects[i].Position, f8, b, new RectangleF(45, y, 30, h), sfl);
                DrawText(g, Complects[i].PartName, f8, b, new RectangleF(80, y, 60, h), sfl);
                DrawText(g, Complects[i].Num.ToString(), f8, b, new RectangleF(145, y, 15, h), sfc);
                DrawText(g, Complects[i].Note, f8, b, new RectangleF(165, y, 30, h), sfl);

                Count += Complects[i].Num;

                y += 7;

                // A page breaks once y reaches 260. First-page rows start at 73 and step 7, so 27
                // fit (73 + 27×7 = 262); later pages start at 43, so 31 fit. Index records where
                // the next page resumes. If the break falls after the last row, one more page
                // prints only the headers and the total.
                if ( y >= 260 )
                {
                    Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }

            // The closing line, total and DocBottom appear only on the last page. Count is the sum
            // of Num over the rows of every page, not the number of rows.
            if ( !e.HasMorePages )
            {
                g.DrawLine(p, 25, y, 200, y);

                y += 4;

                string strTotal = ClassLoc.Str("Total_BOM")+ ": " + Count.ToString() + " " + ClassLoc.Str("Items_BOM");
                DrawText(g, strTotal, f8b, b, 25, y);
                y += 15;
                DrawText(g, Config.DocBottom, f8b, b, new RectangleF(100, y, 100, h), sfl);
            }

            // The footer line and page number sit at a fixed 270 mm on every page.
            y = 270;
            g.DrawLine(p, 25, y, 200, y);

            y += 2;
            DrawText(g, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(180, y, 20, h), sfr);
        }

        public bool Preview(ClassProduct objProduct, List<ClassComplect> objComplects)
        {
            Product = objProduct;
            Complects = objComplects;

            try
            {
                // Returns false when no valid printer is set up or the dialog throws, and true
                // once the preview closes.
                if (doc.PrinterSettings.IsValid)
                {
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

        public bool Print(ClassProduct objProduct, List<ClassComplect> objComplects)
        {
            Product = objProduct;
            Complects = objComplects;

            // This local dialog hides the preview dialog field of the same name.
            PrintDialog dlg = new PrintDialog();
            dlg.Document = doc;

            DialogResult r = dlg.ShowDialog();
            // Cancelling the print dialog returns true, so callers see false only for an invalid
            // printer or an exception.
            if (r != DialogResult.OK)
            {
                return true;
            }

            try
            {
                if (doc.PrinterSettings.IsValid)
                {
                    doc.Print();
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

        /// <summary>
        /// Перечень элементов версии перечня (позиции ClassBOM) по шаблону отчета: предпросмотр,
        /// из которого можно печатать; false - принтер недоступен.
        /// </summary>
        public bool Print(Torlafen.Report objReport, ClassProduct objProduct, List<ClassBOM> objBOMs)
        {
            Product = objProduct;
            BOMs = objBOMs;

            Torlafen.ClassDocument D = new Torlafen.ClassDocument();
            D.Rep = objReport;
            // D_EventFieldTable indexes BOMs by RowIndex, so RowCount must equal BOMs.Count.
            D.RowCount = BOMs.Count;
            D.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(D_EventFieldReport);
            D.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(D_EventFieldTable);

            PrintPreviewDialog V = new PrintPreviewDialog();
            V.Width = 860;
            V.Height = 660;
            V.UseAntiAlias = true;
            V.Document = D.Document;
            try
            {
                // An invalid printer aborts before the preview opens.
                if (!V.Document.PrinterSettings.IsValid) return false;
                V.ShowDialog();
            }
            catch
            {
                return false;
            }
            return true;
        }

        void D_EventFieldReport(string Field, ref string Value)
        {
            // Field names that match nothing leave Value as the document passed it.
            if (Field == "Product") Value = Product.Name;
            if (Field == "ProductName") Value = Product.Description;
        }

        void D_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            ClassBOM R = BOMs[RowIndex];
            if (Field == "SN") Value = R.RowSN.ToString();
            if (Field == "Pos") Value = R.Position;
            if (Field == "Name") Value = R.PartName;
            if (Field == "Code") Value = R.CompCode;
            if (Field == "Qty") Value = R.Num.ToString();
            if (Field == "UOM") Value = R.sUnit;
            if (Field == "Note") Value = R.Note;
        }
    }
}

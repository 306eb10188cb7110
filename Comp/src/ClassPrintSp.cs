/*
 * Draws a printed report of per-product consumption records with a running quantity and amount
 * total. Preview or Print stores the period caption and the record list, and then the
 * PrintDocument raises BeginPrint, which resets the counters, and PrintPage once per page.
 * PrintPage draws the header, the column headings and rows starting at Index, and stops when the
 * page is full. Index, Page, Count and Summa carry state from one page to the next. The grand
 * total and the bottom text are drawn only on the last page.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Предназначен для печати отчета списка продуктов.
    /// </summary>
    public class ClassPrintSp : ClassPrint
    {
        /// <summary>
        /// Shared by Preview and Print, so both go through the same BeginPrint and PrintPage
        /// handlers.
        /// </summary>
        private PrintDocument doc;
        private PrintPreviewDialog dlg;
        private ClassConfig Config;
        private List<ClassRecPrim> Recs;
        /// <summary>
        /// Set by Preview or Print before printing starts. Count and Summa are running totals kept
        /// across pages.
        /// </summary>
        string CaptionPeriod;
        int Count;
        float Summa;

        public ClassPrintSp(ClassConfig objConfig)
        {
            Config = objConfig; //Запоминаем конфигурацию

            doc = new PrintDocument();
            doc.BeginPrint +=new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            
            // PaperSize takes hundredths of an inch, so 826 by 1169 is about 210 by 297 mm.
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169); 
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.Str("ConsumptionForProducts");

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1.0D;
            dlg.Document = doc;
        }

        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Runs at the start of each print or preview pass. Without this reset, a second
            // preview would start at the old Index and add to the old totals.
            Page = 0;
            Index = 0;
            Count = 0;
            Summa = 0.0F;
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics gr = e.Graphics;
            gr.PageUnit = GraphicsUnit.Millimeter;

            // Incremented first, so the first page is 1 and the page-1 header check below works.
            Page = Page + 1;

            int Y = 20;
            string Title = CopyRight;
            if (Config.DocColon != "") Title = Config.DocColon;

            DrawText(gr, Title, f8, b, new RectangleF(100, Y - 3, 100, 3), sfr);

            gr.DrawLine(p, 25, Y, 200, Y);
            
            //Высота строки
            int H = 5;

            // Only page 1 gets the title block. The first row is then at Y=73 on page 1 and at
            // Y=43 on later pages.
            if (Page == 1)
            {
                Y = Y + 10;
                DrawText(gr, Config.DocTop, f8b, b, new RectangleF(100, Y, 100, H), sfr);

                Y = Y + 10;
                DrawText(gr, ClassLoc.Str("ConsumptionForProducts").ToUpper(), f10b, b, 70, Y);

                Y = Y + 10;
                DrawText(gr, CaptionPeriod, f8b, b, 25, Y);
            }

            Y = Y + 9;
            gr.DrawLine(p, 25, Y, 200, Y);
            Y = Y + 3;
            DrawText(gr, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, Y, 15, H), sfc);
            DrawText(gr, ClassLoc.Str("Product"), f8b, b, new RectangleF(45, Y, 50, H), sfl);
            DrawText(gr, ClassLoc.Str("Qty"), f8b, b, new RectangleF(115, Y, 15, H), sfc);
            DrawText(gr, ClassLoc.Str("Total"), f8b, b, new RectangleF(135, Y, 20, H), sfr);

            Y = Y + 5;
            gr.DrawLine(p, 25, Y, 200, Y);
            Y = Y + 6;

            // Each row takes 7 mm and rows stop once Y reaches 260. Page 1 holds 27 rows
            // (73+7·27=262), and later pages hold 31 (43+7·31=260). If the page break comes on the
            // last record, the next page has only headings and totals.
            for (int i = Index; i < Recs.Count; i++)
            {
                DrawText(gr, Recs[i].SN.ToString(), f8, b, new RectangleF(25, Y, 15, H), sfc);
                DrawText(gr, Recs[i].ProductName, f8, b, new RectangleF(45, Y, 50, H), sfl);
                DrawText(gr, Recs[i].CountOut.ToString(), f8, b, new RectangleF(115, Y, 15, H), sfc);
                DrawText(gr, Recs[i].SummaOut.ToString("0.00"), f8, b, new RectangleF(135, Y, 20, H), sfr);

                Count = Count + Recs[i].CountOut;
                Summa = Summa + Recs[i].SummaOut;

                Y = Y + 7;

                if (Y >= 260)
                {
                    Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }

            // HasMorePages starts false on each call, so this block runs only on the page where
            // the records run out.
            if (!e.HasMorePages)
            {
                gr.DrawLine(p, 25, Y, 200, Y);
                Y = Y + 4;
                DrawText(gr, ClassLoc.Str("Total") + ":", f8b, b, 25, Y);
                DrawText(gr, Count.ToString(), f8b, b, new RectangleF(115, Y, 15, H), sfc);
                DrawText(gr, Summa.ToString("0.00"), f8b, b, new RectangleF(135, Y, 20, H), sfr);

                Y = Y + 15;
                DrawText(gr, Config.DocBottom, f8b, b, new RectangleF(100, Y, 100, H), sfl);
            }

            // The footer rule and page number sit at a fixed 270 mm, wherever the table ended.
            Y = 270;
            gr.DrawLine(p, 25, Y, 200, Y);
            Y = Y + 2;
            DrawText(gr, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(180, Y, 20, H), sfr);
        }

        public bool Preview(string newCaptionPeriod, List<ClassRecPrim> objRecs)
        {
            CaptionPeriod = newCaptionPeriod;
            Recs = objRecs;

            try
            {
                // The preview dialog renders the pages itself, which fires BeginPrint and
                // PrintPage.
                if (doc.PrinterSettings.IsValid) dlg.ShowDialog();
                else return false;
            }
            catch
            {
                return false;
            }

            return true;

        }

        public bool Print(string newCaptionPeriod, List<ClassRecPrim> objRecs)
        {
            CaptionPeriod = newCaptionPeriod;
            Recs = objRecs;

            PrintDialog dlg = new PrintDialog();
            dlg.Document = doc;
            DialogResult res = dlg.ShowDialog();
            // Cancelling the dialog returns true, so false means only invalid printer settings or
            // an exception.
            if (res != DialogResult.OK) return true;

            try
            {
                if (doc.PrinterSettings.IsValid) doc.Print();
                else return false;
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}

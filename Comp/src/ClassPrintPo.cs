/*
 * Prints and previews a report of receipts from suppliers. The report has one row per ClassRecPrim
 * with its number, vendor, item count, quantity and sum, followed by grand totals. Preview or
 * Print stores the period caption and the record list, then passes the PrintDocument to a dialog.
 * The document then raises BeginPrint once and PrintPage once per page. BeginPrint resets the page
 * counter, the resume index and the running totals that PrintPage shares across pages, so each
 * preview or print pass starts from the first record with zero totals.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Comp
{
    public class ClassPrintPo : ClassPrint
    {
        PrintDocument doc;
        PrintPreviewDialog dlg;
        ClassConfig Config;

        List<ClassRecPrim> Recs;
        string CaptionPeriod;
        /// <summary>
        /// Running quantity and sum totals. They are accumulated row by row across all pages and
        /// printed only on the last page.
        /// </summary>
        int Count;
        float Summa;

        public ClassPrintPo(ClassConfig objConfig)
        {
            Config = objConfig;
            doc = new PrintDocument();
            doc.BeginPrint += doc_BeginPrint;
            doc.PrintPage += doc_PrintPage;

            // Paper size is in hundredths of an inch, so 826 x 1169 means 8.26 x 11.69 inches,
            // which is A4 portrait.
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.Str("ReceiptsFromSuppliers");

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1.0;
            dlg.Document = doc;
        }

        /// <summary>
        /// Runs before the first page of every preview or print pass. Without this reset, a second
        /// pass would resume at the old Index and add to the previous totals.
        /// </summary>
        void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            Page = 0;
            Index = 0;
            Count = 0;
            Summa = 0.0f;
        }

        void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics f = e.Graphics;
            // All coordinates below are millimetres from the top-left of the page, and the body
            // runs from x 25 to 200.
            f.PageUnit = GraphicsUnit.Millimeter;
            Page++;
            int Y = 20;

            string str = CopyRight;
            if (Config.DocColon != "")
                str = Config.DocColon;
            DrawText(f, str, f8, b, new RectangleF(100, Y - 3, 100, 3), sfr);
            f.DrawLine(p, 25, Y, 200, Y);
            int h = 5;

            // Only the first page carries the DocTop text, the report title and the period
            // caption, which push the table header 30 mm lower.
            if (Page == 1)
            {
                Y += 10;
                DrawText(f, Config.DocTop, f8b, b, new RectangleF(100, Y, 100, h), sfr);

                Y += 10;
                DrawText(f, ClassLoc.Str("ReceiptsComponentsSuppliers").ToUpper(),
                    f10b, b, 60, Y);
                Y += 10;
                DrawText(f, CaptionPeriod, f8b, b, 25, Y);
            }

            Y += 9;
            f.DrawLine(p, 25, Y, 200, Y);

            Y += 3;
            DrawText(f, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, Y, 15, h), sfc);
            DrawText(f, ClassLoc.Str("Vendor"), f8b, b, new RectangleF(45, Y, 50, h), sfl);
            DrawText(f, ClassLoc.Str("Items_"), f8b, b, new RectangleF(100, Y, 20, h), sfc);
            DrawText(f, ClassLoc.Str("Qty"), f8b, b, new RectangleF(135, Y, 15, h), sfc);
            DrawText(f, ClassLoc.Str("Total"), f8b, b, new RectangleF(155, Y, 20, h), sfr);
            Y += 5;
            f.DrawLine(p, 25, Y, 200, Y);

            // Rows start at Y 73 on the first page (20+10+10+10+9+3+5+6) and at Y 43 on later
            // pages.
            Y += 6;

            // Resumes at Index, the first record not yet printed. Each row takes 7 mm and adds its
            // quantity and sum to the totals.
            for (int i = Index; i < Recs.Count; i++)
            {
                DrawText(f, Recs[i].SN.ToString(), f8, b, new RectangleF(25, Y, 15, h), sfc);
                DrawText(f, Recs[i].VendorName, f8, b, new RectangleF(45, Y, 50, h), sfl);
                DrawText(f, Recs[i].Count.ToString(), f8, b, new RectangleF(100, Y, 20, h), sfc);
                DrawText(f, Recs[i].CountIn.ToString(), f8, b, new RectangleF(135, Y, 15, h), sfc);
                DrawText(f, Recs[i].SummaIn.ToString("0.00"), f8, b, new RectangleF(155, Y, 20, h), sfr);
                Count += Recs[i].CountIn;
                Summa += Recs[i].SummaIn;

                Y += 7;
                // From Y 73, the 27th row pushes Y to 262, and from Y 43 the 31st row reaches
                // exactly 260. So the first page holds 27 rows and later pages hold 31. The test
                // comes after the row is drawn, so when the last record fills a page, one more
                // page follows with only the header and the totals.
                if (Y >= 260)
                {
                    Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }

            // HasMorePages stays false unless the loop broke, so the totals and DocBottom appear
            // only after the last record.
            if (e.HasMorePages == false)
            {
                f.DrawLine(p, 25, Y, 200, Y);
                Y += 4;
                DrawText(f, ClassLoc.Str("Total") + ":", f8b, b, 25, Y);
                DrawText(f, Count.ToString(), f8b, b, new RectangleF(135, Y, 15, h), sfc);
                DrawText(f, Summa.ToString("0.00"), f8b, b, new RectangleF(155, Y, 20, h), sfr);

                Y += 15;
                DrawText(f, Config.DocBottom, f8b, b, new RectangleF(100, Y, 100, h), sfl);
            }

            // The footer rule and page number sit at a fixed Y of 270 on every page, below the 260
            // limit used for rows.
            Y = 270;
            f.DrawLine(p, 25, Y, 200, Y);
            Y += 2;
            DrawText(f, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(180, Y, 20, h), sfr);
        }

        /// <summary>
        /// Returns false when the printer settings are invalid or showing the preview throws.
        /// Otherwise it returns true once the dialog closes.
        /// </summary>
        public bool Preview(string newCaptionPeriod, List<ClassRecPrim> objRecs)
        {
            CaptionPeriod = newCaptionPeriod;
            Recs = objRecs;
            try
            {
                if (doc.PrinterSettings.IsValid == true)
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

        public bool Print(string newCaptionPeriod, List<ClassRecPrim> objRecs)
        {
            CaptionPeriod = newCaptionPeriod;
            Recs = objRecs;
            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.Document = doc;
            DialogResult ret = dlgPrint.ShowDialog();
            // Cancelling the printer dialog returns true, the same as a finished print. False
            // comes only from invalid settings or an exception from Print.
            if (ret != DialogResult.OK)
                return true;
            try
            {
                if (doc.PrinterSettings.IsValid == true)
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
    }
}

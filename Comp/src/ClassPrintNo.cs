/*
 * Prints or previews a supplies report as a five-column table on A4, measured in millimetres.
 * Preview and Print store the captions and records, and then the PrintDocument drives the work.
 * BeginPrint resets the page, record index and totals. Each PrintPage call draws a header, resumes
 * the rows from Index and breaks to a new page once the row position reaches 260 mm. Running
 * totals build up across pages and are printed only below the last row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Comp
{
    public class ClassPrintNo : ClassPrint
    {

        private PrintDocument doc;
        private PrintPreviewDialog dlg;

        private ClassConfig Config;

        private List<ClassRec> Recs;
        private String CaptionProvider;
        private String CaptionPeriod;

        /// <summary>
        /// Positions counts each change of component from one row to the next. Count sums
        /// quantities cast to int, and Summa sums Num times Price as a float.
        /// </summary>
        private int Positions;
        private int Count;
        private float Summa;

        public ClassPrintNo(ClassConfig objConfig)
        {
            this.Config = objConfig;
            this.doc = new PrintDocument();
            this.doc.BeginPrint += new PrintEventHandler(this.doc_BeginPrint);
            this.doc.PrintPage += new PrintPageEventHandler(this.doc_PrintPage);
            // PaperSize is in hundredths of an inch, so 826 by 1169 is about 210 by 297 mm.
            this.doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            this.doc.DefaultPageSettings.Landscape = false;
            this.doc.DocumentName = ClassLoc.Str("RangeOfSupplies");
            this.dlg = new PrintPreviewDialog();
            this.dlg.Width = 860;
            this.dlg.Height = 660;
            this.dlg.UseAntiAlias = true;
            this.dlg.PrintPreviewControl.Zoom = 1.0;
            this.dlg.Document = this.doc;
        }

        /// <summary>
        /// This runs at the start of every print or preview pass. Without the reset, printing after
        /// a preview would resume from the old Index and keep adding to the old totals.
        /// </summary>
        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            this.Page = 0;
            this.Index = 0;
            this.Positions = 0;
            this.Count = 0;
            this.Summa = 0;
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            // All coordinates below are millimetres, and the body spans x 25 to 200.
            g.PageUnit = GraphicsUnit.Millimeter;

            this.Page++;

            Single y = 20;

            String s = CopyRight;
            if (this.Config.DocColon != "")
            {
                s = this.Config.DocColon;
            }

            DrawText(g, s, f8, b, new RectangleF(100, y - 3, 100, 3), this.sfr);

            g.DrawLine(this.p, 25, y, 200, y);

            Int32 h = 5;

            // Only the first page has the title block, so its table header starts at y 59 (20 + 30
            // + 9), while later pages start at y 29.
            if (this.Page == 1)
            {
                y += 10;
                DrawText(g, this.Config.DocTop, f8b, b, new RectangleF(100, y, 100, h), this.sfr);

                y += 10;
                DrawText(g, ClassLoc.Str("RangeOfSupplies").ToUpper(), f10b, b, 80, y);

                y += 10;
                DrawText(g, ClassLoc.Str("Vendor") + ": " + this.CaptionProvider, f8b, b, new RectangleF(25, y, 75, h), this.sfl);
                DrawText(g, this.CaptionPeriod, f8b, b, new RectangleF(100, y, 100, h), this.sfr);
            }

            y += 9;
            g.DrawLine(this.p, 25, y, 200, y);

            y += 3;
            DrawText(g, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, y, 15, h), this.sfc);
            DrawText(g, ClassLoc.Str("ComponentName"), f8b, b, new RectangleF(45, y, 60, h), this.sfl);
            DrawText(g, ClassLoc.Str("Qty"), f8b, b, new RectangleF(110, y, 15, h), this.sfc);
            DrawText(g, ClassLoc.Str("Price"), f8b, b, new RectangleF(130, y, 20, h), this.sfr);
            DrawText(g, ClassLoc.Str("Total"), f8b, b, new RectangleF(155, y, 20, h), this.sfr);

            y += 5;
            g.DrawLine(this.p, 25, y, 200, y);

            y += 6;
            // comp starts from the previous page's last row, so a component that carries over a
            // page break is not counted again.
            String comp = this.Index > 0 ? this.Recs[this.Index - 1].CompName : "";

            for (Int32 i = this.Index; i < this.Recs.Count; i++)
            {
                DrawText(g, this.Recs[i].SN.ToString(), f8, b, new RectangleF(25, y, 15, h), this.sfc);
                DrawText(g, this.Recs[i].CompName, f8, b, new RectangleF(45, y, 60, h), this.sfl);
                DrawText(g, this.Recs[i].Num.ToString(), f8, b, new RectangleF(110, y, 15, h), this.sfc);
                DrawText(g, this.Recs[i].sPrice, f8, b, new RectangleF(130, y, 20, h), this.sfr);
                DrawText(g, this.Recs[i].sSumma, f8, b, new RectangleF(155, y, 20, h), this.sfr);

                if (this.Recs[i].Comp.Name != comp)
                {
                    comp = this.Recs[i].CompName;
                    this.Positions++;
                }
                this.Count += (int)this.Recs[i].Num;
                this.Summa += (float)this.Recs[i].Num * this.Recs[i].Price;

                y += 7;

                // Rows are 7 mm apart. On page 1 the first row sits at 73, and 73 + 7 × 27 = 262,
                // so 27 rows fit. Later pages start at 43 and fit 31 rows. If the last record
                // fills a page, HasMorePages is still set, and the next page prints only the
                // headers and the totals.
                if (y >= 260)
                {
                    this.Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }

            // The totals block appears only on the page where the records ran out.
            if (!e.HasMorePages)
            {
                g.DrawLine(this.p, 25, y, 200, y);

                y += 4;
                DrawText(g, ClassLoc.Str("Total") + ":", f8b, b, 25, y);
                DrawText(g, this.Positions.ToString() + " " + ClassLoc.Str("Items"), f8b, b, new RectangleF(45, y, 60, h), this.sfl);
                DrawText(g, this.Count.ToString(), f8b, b, new RectangleF(110, y, 15, h), this.sfc);
                DrawText(g, this.Summa.ToString("0.00"), f8b, b, new RectangleF(155, y, 20, h), this.sfr);

                y += 15;
                DrawText(g, this.Config.DocBottom, f8b, b, new RectangleF(100, y, 100, h), this.sfl);
            }

            // The footer rule and page number sit at a fixed y of 270 on every page.
            y = 270;
            g.DrawLine(this.p, 25, y, 200, y);

            y += 2;
            DrawText(g, ClassLoc.Str("Page") + " " + this.Page.ToString(), f8, b, new RectangleF(180, y, 20, h), sfr);
        }

        /// <summary>
        /// Returns false if the printer settings are invalid or the dialog throws. Otherwise it
        /// returns true once the preview closes.
        /// </summary>
        public Boolean Preview(String newCaptionPeriod, String newCaptionProvider, List<ClassRec> objRecs)
        {
            this.CaptionPeriod = newCaptionPeriod;
            this.CaptionProvider = newCaptionProvider;
            this.Recs = objRecs;

            try
            {
                if (this.doc.PrinterSettings.IsValid)
                {
                    this.dlg.ShowDialog();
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
        /// A cancelled PrintDialog returns true, so false means only an invalid printer or an
        /// exception while printing.
        /// </summary>
        public Boolean Print(String newCaptionPeriod, String newCaptionProvider, List<ClassRec> objRecs)
        {
            this.CaptionPeriod = newCaptionPeriod;
            this.CaptionProvider = newCaptionProvider;
            this.Recs = objRecs;

            PrintDialog od = new PrintDialog();
            od.Document = this.doc;
            DialogResult rs = od.ShowDialog();

            if (rs != DialogResult.OK)
            {
                return true;
            }

            try
            {
                if (this.doc.PrinterSettings.IsValid)
                {
                    this.doc.Print();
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
    }
}

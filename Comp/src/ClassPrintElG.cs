/*
 * Prints a parts list for a product on A4 pages, one table row per ClassComplect entry, either
 * through a preview dialog or directly to a chosen printer. Preview and Print store the product
 * and the list in fields. The PrintDocument then raises BeginPrint, which resets the page
 * counters, and PrintPage once per page. PrintPage draws the frame, a title block that is larger
 * on the first page, and the column grid. It then fills rows from Index onward until the page is
 * full and saves where the next page resumes. All drawing is in millimetres through the inherited
 * pens, fonts and DrawText helper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Comp
{
    public class ClassPrintElG : ClassPrint
    {
        private PrintDocument doc;
        private PrintPreviewDialog dlg;

        private ClassProduct Product;
        private List<ClassComplect> Complects;
        private ClassConfig Config;

        private int Count;

        public ClassPrintElG(ClassConfig objConfig)
        {
            Config = objConfig;

            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            // PaperSize takes hundredths of an inch, so 826 by 1169 is about 210 by 297 mm.
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = "Перечень элементов";

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1;
            dlg.Document = doc;
        }

        /// <summary>
        /// Runs at the start of every preview or print job, so each run starts again at page 1 and
        /// the first list entry.
        /// </summary>
        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            Page = 0;
            Index = 0;
            Count = 0;
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            // With millimetre units, the coordinates below are positions on the sheet; the frame
            // spans x 20 to 205 and y 5 to 292.
            g.PageUnit = GraphicsUnit.Millimeter;
            Page++;

            //Рамка
            g.DrawRectangle(pb, 20, 5, 185, 287);
            int x = 20;
            // x3 is the right edge of the five signature columns: 20 + 7 + 10 + 23 + 15 + 10 = 85
            // mm.
            int x3 = x + 7 + 10 + 23 + 15 + 10;
            int y;
            int yBottom;
            int y2 = 5;

            // The first page gets a 40 mm title block from y 252 holding the product name and
            // document title. Later pages get a 15 mm strip from y 277. In both cases yBottom
            // records where the table area ends.
            if (Page == 1)
            {
                int x2 = 155;

                //Верхняя часть
                yBottom = 252;
                y = yBottom;
                g.DrawLine(pb, x, y, x + 185, y);
                y += 5;
                g.DrawLine(p, x, y, x3, y);
                y += 5;
                g.DrawLine(pb, x, y, x3, y);

                y += 5;
                g.DrawLine(pb, x, y, x + 185, y);
                y += 5;
                g.DrawLine(p, x, y, x3, y);
                g.DrawLine(pb, x2, y, x2 + 50, y);
                y += 5;
                g.DrawLine(p, x, y, x3, y);
                g.DrawLine(pb, x2, y, x2 + 50, y);
                y += 5;
                g.DrawLine(p, x, y, x3, y);
                y += 5;
                g.DrawLine(p, x, y, x3, y);

                //Вертикальные линии
                y = 252;
                x = 27;
                g.DrawLine(pb, x, y, x, y + 15);
                x += 10;
                g.DrawLine(pb, x, y, x, y + 40);
                x += 23;
                g.DrawLine(pb, x, y, x, y + 40);
                x += 15;
                g.DrawLine(pb, x, y, x, y + 40);
                x += 10;
                g.DrawLine(pb, x, y, x, y + 40);

                y += 15;
                x = 155;
                g.DrawLine(pb, x, y, x, y + 25);
                x += 5;
                g.DrawLine(p, x, y + 5, x, y + 10);
                x += 5;
                g.DrawLine(p, x, y + 5, x, y + 10);
                x += 5;
                g.DrawLine(pb, x, y, x, y + 10);
                x += 15;
                g.DrawLine(pb, x, y, x, y + 10);

                //Тексты
                y = 263;
                x = 20;
                DrawText(g, "Изм.", f8b, b, new RectangleF(x, y, 7, y2), sfc);
                x += 7;
                DrawText(g, "Лист", f8b, b, new RectangleF(x, y, 10, y2), sfc);
                x += 10;
                DrawText(g, "№ докум.", f8b, b, new RectangleF(x, y, 23, y2), sfc);
                x += 23;
                DrawText(g, "Подп.", f8b, b, new RectangleF(x, y, 15, y2), sfc);
                x += 15;
                DrawText(g, "Дата", f8b, b, new RectangleF(x, y, 10, y2), sfc);

                y += 5;
                x = x2;
                DrawText(g, "Лит.", f8b, b, new RectangleF(x, y, 15, y2), sfc);
                x += 15;
                DrawText(g, "Лист", f8b, b, new RectangleF(x, y, 15, y2), sfc);
                x += 15;
                DrawText(g, "Листов", f8b, b, new RectangleF(x, y, 20, y2), sfc);

                x = 20;
                DrawText(g, "Разраб.", f8b, b, new RectangleF(x, y, 17, y2), sfc);
                y += 5;
                DrawText(g, "Пров.", f8b, b, new RectangleF(x, y, 17, y2), sfc);
                y += 10;
                DrawText(g, "Н. контр.", f8b, b, new RectangleF(x, y, 17, y2), sfc);
                y += 5;
                DrawText(g, "Утв.", f8b, b, new RectangleF(x, y, 17, y2), sfc);

                // Product must be set before printing, since its name is read here on page 1.
                DrawText(g, Product.Name, f8b, b, new RectangleF(x3, 276, x2 - x3, y2), sfc);
                DrawText(g, "Перечень элементов", f8b, b, new RectangleF(x3, 282, x2 - x3, y2), sfc);

                DrawText(g, Page.ToString(), f8b, b, new RectangleF(x2 + 15, 273, 15, y2), sfc);
            }
            else
            {
                int x4 = 195;
                yBottom = 277;
                y = yBottom;
                g.DrawLine(pb, x, y, x + 185, y);
                y += 5;
                g.DrawLine(p, x, y, x3, y);
                y += 5;
                g.DrawLine(pb, x, y, x3, y);

                y = 284;
                g.DrawLine(pb, x4, y, x4 + 10, y);

                //Вертикальные линии
                y = 277;
                x += 7;
                g.DrawLine(pb, x, y, x, y + 15);
                x += 10;
                g.DrawLine(pb, x, y, x, y + 15);
                x += 23;
                g.DrawLine(pb, x, y, x, y + 15);
                x += 15;
                g.DrawLine(pb, x, y, x, y + 15);
                x += 10;
                g.DrawLine(pb, x, y, x, y + 15);
                x += 110;
                g.DrawLine(pb, x, y, x, y + 15);

                //Тексты
                y = 288;
                x = 20;
                DrawText(g, "Изм.", f8b, b, new RectangleF(x, y, 7, y2), sfc);
                x += 7;
                DrawText(g, "Лист", f8b, b, new RectangleF(x, y, 10, y2), sfc);
                x += 10;
                DrawText(g, "№ докум.", f8b, b, new RectangleF(x, y, 23, y2), sfc);
                x += 23;
                DrawText(g, "Подп.", f8b, b, new RectangleF(x, y, 15, y2), sfc);
                x += 15;
                DrawText(g, "Дата", f8b, b, new RectangleF(x, y, 10, y2), sfc);

                x += 15;
                DrawText(g, "Лист", f8b, b, new RectangleF(x4, y - 9, 10, y2), sfc);
                DrawText(g, Page.ToString(), f8b, b, new RectangleF(195, 287, 10, y2), sfc);
            }

            //Шапка таблицы
            y = 5;
            x = 40;
            // The three column separators run from the frame top down to the title block, so their
            // length follows yBottom.
            g.DrawLine(pb, x, y, x, yBottom);
            x += 110;
            g.DrawLine(pb, x, y, x, yBottom);
            x += 10;
            g.DrawLine(pb, x, y, x, yBottom);

            y += 4;
            DrawText(g, "Поз.", f8b, b, new RectangleF(20, y, 20, y2), sfc);
            y += 2;
            DrawText(g, "Наименование", f8b, b, new RectangleF(40, y, 110, y2), sfc);
            DrawText(g, "Кол.", f8b, b, new RectangleF(150, y, 10, y2), sfc);
            DrawText(g, "Примечание", f8b, b, new RectangleF(160, y, 45, y2), sfc);
            y += 3;
            DrawText(g, "обозначение", f8b, b, new RectangleF(20, y, 20, y2), sfc);

            //Таблица
            y = 20;
            g.DrawLine(pb, 20, y, 205, y);
            // Grid lines are drawn every 8 mm from y 20 while y is below yBottom - 12. On the
            // first page that gives lines down to y 244; on later pages, down to 268.
            while (y < yBottom - 12)
            {
                y += 8;
                g.DrawLine(p, 20, y, 205, y);
            }

            y = 23;
            // Rows start at Index, the first entry not yet printed, and each row's text sits 3 mm
            // below its grid line.
            for (int i = Index; i < Complects.Count; i++)
            {
                DrawText(g, Complects[i].Position, f8bi, b, new RectangleF(20, y, 20, y2), sfc);
                DrawText(g, Complects[i].PartName, f8bi, b, new RectangleF(42, y, 108, y2), sfl);
                DrawText(g, Complects[i].Num.ToString(), f8bi, b, new RectangleF(150, y, 10, y2), sfc);
                DrawText(g, Complects[i].Note, f8bi, b, new RectangleF(162, y, 43, y2), sfl);

                Count += Complects[i].Num;
                y += 8;
                // Page 1 breaks once y reaches 250 and later pages once it reaches 275. With rows
                // from y 23 in 8 mm steps, that is 29 rows on page 1 (the last at 247) and 32 on
                // each later page. If the last entry fills a page, HasMorePages is still set and
                // one more page is printed with no rows.
                if ((Page == 1 && y >= 250) || (Page != 1 && y >= 275))
                {
                    Index = i + 1;
                    e.HasMorePages = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns false when the printer settings are invalid or showing the dialog throws, and
        /// true otherwise, however the dialog is closed.
        /// </summary>
        public bool Preview(ClassProduct objProduct, List<ClassComplect> objComplects)
        {
            Product = objProduct;
            Complects = objComplects;

            try
            {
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

        /// <summary>
        /// A cancelled print dialog returns true, the same as a finished print; false comes only
        /// from invalid settings or an exception while printing.
        /// </summary>
        public bool Print(ClassProduct objProduct, List<ClassComplect> objComplects)
        {
            Product = objProduct;
            Complects = objComplects;

            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.Document = doc;

            DialogResult res = dlgPrint.ShowDialog();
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
    }
}

/*
 * Prints or previews a stock sheet: a table of components with quantity, price, line total and
 * store, optionally split into groups, followed by overall totals. Preview and Print store the
 * criteria text, the component list and the grouping flag, then hand the same PrintDocument to a
 * preview or print dialog. The document raises BeginPrint once per run, which zeroes the page, row
 * and total counters, and then calls PrintPage repeatedly. Each PrintPage call draws from the
 * saved row Index until the page is full and records where the next page must resume. Totals build
 * up in fields across pages and are drawn only on the last page.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Comp
{
    public class ClassPrintSt : ClassPrint
    {
        /// <summary>
        /// One document and one preview dialog are built once and reused, so every Preview or Print
        /// call renders through the same BeginPrint and PrintPage handlers.
        /// </summary>
        private PrintDocument doc;
        private PrintPreviewDialog dlg;

        private String sCriteria;    // критерий поиска
        private System.ComponentModel.BindingList<ClassComponentEx> Components; // Компоненты
        private ClassConfig Config;  // Настройки программы
        /// <summary>
        /// Num and Summa are running sums over all printed rows, carried across pages and reset in
        /// doc_BeginPrint. Num adds each quantity cast to int, and Summa adds each line total.
        /// </summary>
        private Int32 Num;           // Общее количество
        private Single Summa;
        private Boolean FlagGroup;   // Группировать компоненты

        // --------------------------------
        //             Конструктор
        // --------------------------------
        public ClassPrintSt(ClassConfig objConfig)
        {
            Config = objConfig;
            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            // Размер листа А4 в пунктах "1/100 дюйма" 8.26 х 11.69 дюймов = 210 х 297 мм
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.Str("StockSheet");

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            // Zoom 1 shows the page at full size in the preview.
            dlg.PrintPreviewControl.Zoom = 1;
            dlg.Document = doc;
        }

        // --------------------------------
        //  Подключаемся к подключить документ
        // --------------------------------
        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Preview and a later print both run the document again, so this reset is needed.
            // Without it, page numbers, the resume row and the totals would continue from the
            // previous run.
            this.Page = 0;
            this.Index = 0;
            this.Num = 0;
            this.Summa = 0;
        }

        // --------------------------------
        //  Подключаемся к печати страницы
        // --------------------------------
        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            //
            // Печатаем!
            //
            Graphics g = e.Graphics;
            // All coordinates below are millimetres on the A4 page. Text spans x from 20 to 200,
            // and both the row limit at 260 and the footer line at 270 lie inside the 297 mm
            // height.
            g.PageUnit = GraphicsUnit.Millimeter;

            this.Page++;

            Int32 iy = 20; // позиция курсора
            //
            // Копирайт
            //
            String sCopyRight = CopyRight;
            if (Config.DocColon != "")
                sCopyRight = Config.DocColon;
            DrawText(g, sCopyRight, this.f8, b, new RectangleF(100, iy - 3, 100, 3), sfr);
            //
            g.DrawLine(p, 20, iy, 200, iy);
            //
            Int32 h = 5;
            // Only the first page carries the top header, title, criteria and date, which moves
            // the table down 27 mm further than on later pages.
            if (this.Page == 1)
            {
                // Верхний колонтитул
                iy += 9;
                DrawText(g, Config.DocTop, this.f8b, b, new RectangleF(100, iy, 100, h), sfr);
                // Заголовок
                iy += 9;
                DrawText(g, ClassLoc.Str("StockSheet").ToUpper(), this.f10b, b, 80, iy);
                // Критерий и дата
                iy += 9;
                DrawText(g, sCriteria, this.f8b, b, new RectangleF(20, iy, 80, h), sfl);
                DrawText(g, ClassLoc.Str("Date") + ":", this.f8b, b, 165, iy);
                DrawText(g, DateTime.Now.ToShortDateString(), this.f8b, b, new RectangleF(180, iy, 30, h), sfl);
            }
            //
            // Компоненты
            //
            iy += 9;
            g.DrawLine(p, 20, iy, 200, iy);
            iy += 3;
            DrawText(g, ClassLoc.Str("NoP"), this.f8b, b, new RectangleF(20, iy, 10, h), sfc);
            DrawText(g, ClassLoc.Str("ComponentName"), this.f8b, b, new RectangleF(33, iy, 47, h), sfl);
            DrawText(g, ClassLoc.Str("Package_"), this.f8b, b, new RectangleF(83, iy, 15, h), sfl);
            DrawText(g, ClassLoc.Str("Manufacturer"), this.f8b, b, new RectangleF(101, iy, 24, h), sfl);
            DrawText(g, ClassLoc.Str("Qty"), this.f8b, b, new RectangleF(128, iy, 13, h), sfr);
            DrawText(g, ClassLoc.Str("Price"), this.f8b, b, new RectangleF(144, iy, 15, h), sfr);
            DrawText(g, ClassLoc.Str("Total"), this.f8b, b, new RectangleF(162, iy, 15, h), sfr);
            DrawText(g, ClassLoc.Str("Store"), this.f8b, b, new RectangleF(180, iy, 20, h), sfl);
            iy += 5;
            g.DrawLine(p, 20, iy, 200, iy);
            iy += 6;
            // GroupID restarts at -1 on each page, so with grouping on, the first row's group name
            // is printed again at the top of a new page. Consecutive rows with the same Group.ID
            // share one heading, and a group whose rows are not adjacent gets a heading for each
            // run.
            Int32 GroupID = -1;
            // Printing resumes at Index, the first row not yet drawn on an earlier page.
            for (Int32 i = this.Index; i < Components.Count; i++)
            {
                //
                // Выводим в группах
                //
                if (FlagGroup == true)
                    if (Components[i].Group.ID != GroupID)
                    {
                        GroupID = Components[i].Group.ID;
                        DrawText(g, Components[i].Group.Name,this.f8b, b, new RectangleF(33, iy, 47, h), sfl);
                        iy += 7;
                    }
                //
                // Выводим компоненты
                //
                Single Sum;
                // The line total is quantity times price; for example, 3 at 1.50 gives 4.50, shown
                // with two decimals.
                Sum = (Single)Components[i].Num * Components[i].Price;
                // The row number is the position in the whole list plus one, so numbering
                // continues across pages.
                DrawText(g, (i + 1).ToString(), this.f8, b, new RectangleF(20, iy, 10, h), sfc);
                DrawText(g, Components[i].Name, this.f8, b, new RectangleF(33, iy, 47, h), sfl);
                DrawText(g, Components[i].BodyName, this.f8, b, new RectangleF(83, iy, 15, h), sfl);
                DrawText(g, Components[i].ManufactName, this.f8, b, new RectangleF(101, iy, 24, h), sfl);
                DrawText(g, Components[i].Num.ToString(), this.f8, b, new RectangleF(128, iy, 13, h), sfr);
                DrawText(g, Components[i].Price.ToString("0.00"), this.f8, b, new RectangleF(144, iy, 15, h), sfr);
                DrawText(g, Sum.ToString("0.00"), this.f8, b, new RectangleF(162, iy, 15, h), sfr);
                DrawText(g, Components[i].StoreName, this.f8, b, new RectangleF(180, iy, 20, h), sfl);
                // Инкремент
                this.Num = this.Num + (int)Components[i].Num;
                this.Summa = this.Summa + Sum;
                //
                iy += 7;
                // Продолжаем
                if (iy >= 260)
                {
                    // The fit test runs after a row is drawn. With no group headings, the first
                    // page holds 28 rows (rows start at y = 70 and step 7 mm) and later pages hold
                    // 31 (starting at 43). Each group heading takes another 7 mm.
                    this.Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }
            // Totals and the bottom header appear only on the page where the list runs out.
            if (e.HasMorePages == false)
            {
                //
                // Итоги
                //
                g.DrawLine(p, 20, iy, 200, iy);
                iy += 4;
                DrawText(g, ClassLoc.Str("Total") + ":", this.f8b, b, 25, iy);
                DrawText(g, this.Num.ToString(), this.f8b, b, new RectangleF(128, iy, 13, h), sfr);
                DrawText(g, this.Summa.ToString("0.00"), this.f8b, b, new RectangleF(162, iy, 15, h), sfr);
                // Нижний колонтитул
                iy += 15;
                DrawText(g, Config.DocBottom, this.f8b, b, new RectangleF(100, iy, 100, h), sfl);
            }
            //
            // Номер страницы
            //
            iy = 270;
            // The page number footer is drawn at a fixed 270 mm on every page, whatever iy
            // reached.
            g.DrawLine(p, 20, iy, 200, iy);
            iy += 2;
            DrawText(g, ClassLoc.Str("Page") + " " + this.Page.ToString(), this.f8, b, new RectangleF(180, iy, 20, h), sfr);

        }

        // --------------------------------
        //   Запускаем предпросмотр
        // --------------------------------
        public Boolean Preview(String Criteria, Boolean newFlagGroup, System.ComponentModel.BindingList<ClassComponentEx> objComponents)
        {
            // The inputs are kept in fields because PrintPage reads them later, while the dialog
            // renders the document.
            this.sCriteria = Criteria;
            this.Components = objComponents;
            this.FlagGroup = newFlagGroup;
            try
            {
                // Returns false when the printer settings are invalid or showing the dialog
                // throws; otherwise returns true after the dialog closes.
                if (this.doc.PrinterSettings.IsValid == true)
                    this.dlg.ShowDialog();
                else
                    return false;
            }
            catch { return false; }
            return true;
        }

        // --------------------------------
        //         Печатаем
        // --------------------------------
        public Boolean Print(String Criteria, Boolean newFlagGroup, System.ComponentModel.BindingList<ClassComponentEx> objComponents)
        {
            this.sCriteria = Criteria;
            this.Components = objComponents;
            this.FlagGroup = newFlagGroup;
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = this.doc;
            // Выводим диалог выбора печатающего устройства
            DialogResult result = printDialog.ShowDialog();
            // Cancelling the printer dialog returns true, the same as a successful print. False is
            // returned only for invalid settings or an exception from Print.
            if (result != DialogResult.OK)
                return true;
            
            try
            {
                if (doc.PrinterSettings.IsValid == true)
                    doc.Print();
                else
                    return false;
            }
            catch { return false; }
            return true;
        }




    }
}

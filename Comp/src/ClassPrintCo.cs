/*
 * Prints or previews a catalog of components as a table, with one row per component and a bold
 * group heading whenever the group changes. Preview and Print store the list in Comps and then run
 * the PrintDocument built in the constructor. The BeginPrint handler resets the inherited Page and
 * Index counters, and PrintPage draws rows starting at Index until the page fills, then saves
 * where it stopped and asks for another page. Drawing is in millimetres, using the fonts, brush,
 * pen and string formats inherited from ClassPrint. Comps must be set before the document runs.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel;

namespace Comp
{
    /// <summary>
    /// Печать каталога компонентов
    /// </summary>
    public class ClassPrintCo : ClassPrint
    {

        PrintDocument doc; // документ

        PrintPreviewDialog dlg; // диалог предпросмотра

        // Конфигурация
        ClassConfig Config;

        // Компоненты для печати
        BindingList<ClassComponent> Comps;


        /// <summary>
        /// Конструктор класса
        /// </summary>
        public ClassPrintCo(ClassConfig objConfig)
        {
            Config = objConfig;

            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            // PaperSize takes hundredths of an inch, so 826 × 1169 is A4 (8.26 × 11.69 in).
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169); // это обязательно
            Torlafen.ClassDocument.SetPage(doc.DefaultPageSettings, doc.DefaultPageSettings.PaperSize, true);
            doc.DocumentName = ClassLoc.Str("ComponentsCatalog");

            dlg = new PrintPreviewDialog();
            dlg.Width = 950;
            dlg.Height = 670;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 0.8;
            dlg.Document = doc;
        }

        /// <summary>
        /// Runs at the start of every print or preview run, so reopening the preview or printing
        /// afterwards starts again from component 0 and page 1.
        /// </summary>
        void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            Page = 0;
            Index = 0;
        }

        void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics gr = e.Graphics;
            // All y positions and rectangles below are in millimetres.
            gr.PageUnit = GraphicsUnit.Millimeter;

            Page++;

            int y = 20;

            // Лицензия
            string s = CopyRight;
            if (Config.DocColon != "")
                s = Config.DocColon;
            DrawText(gr, s, f8, b, new RectangleF(180, y - 3, 100, 3), sfr);

            gr.DrawLine(p, 25, y, 280, y);

            // Ширина строки
            int sh = 5;

            // Only the first page gets the DocTop text and the catalog title, which pushes its
            // column header 18 mm lower than on later pages.
            if (Page == 1)
            {
                // Шапка документа
                y += 9;
                DrawText(gr, Config.DocTop, f8b, b, new RectangleF(180, y, 100, sh), sfr);

                
                y += 9;
                DrawText(gr, ClassLoc.Str("ComponentsCatalog").ToUpper(), f10b, b, 120, y);
            }

            y += 9;
            gr.DrawLine(p, 25, y, 280, y);

            y += 3;
            DrawText(gr, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, y, 10, sh), sfc);
            DrawText(gr, ClassLoc.Str("ComponentName"), f8b, b, new RectangleF(40, y, 50, sh), sfl);
            DrawText(gr, ClassLoc.Str("IDNumber"), f8b, b, new RectangleF(90, y, 25, sh), sfl);
            DrawText(gr, ClassLoc.Str("Package_"), f8b, b, new RectangleF(115, y, 20, sh), sfl);
            DrawText(gr, ClassLoc.Str("Manufacturer"), f8b, b, new RectangleF(135, y, 25, sh), sfl);
            DrawText(gr, ClassLoc.Str("PartNumber"), f8b, b, new RectangleF(160, y, 30, sh), sfl);
            DrawText(gr, ClassLoc.Str("OrderCode"), f8b, b, new RectangleF(190, y, 25, sh), sfl);
            DrawText(gr, ClassLoc.Str("Store"), f8b, b, new RectangleF(215, y, 20, sh), sfl);
            DrawText(gr, ClassLoc.Str("Description"), f8b, b, new RectangleF(235, y, 45, sh), sfl);

            y += 5;
            gr.DrawLine(p, 25, y, 280, y);

            // The first row lands at y = 61 on page 1 (20→29→38→47→50→55→61) and at y = 43 on
            // later pages (20→29→32→37→43).
            y += 6;

            // Reset on each page, so the current group's name is printed again at the top of every
            // continuation page.
            int GroupID = -1;

            for (int j = Index; j < Comps.Count; j++)
            {
                // Группа
                if (Comps[j].Group.ID != GroupID)
                {
                    GroupID = Comps[j].Group.ID;
                    DrawText(gr, Comps[j].Group.Name, f8b, b, new RectangleF(40, y, 50, sh), sfl);
                    y += 7;
                }

                // Компонент
                DrawText(gr, (j + 1).ToString(), f8, b, new RectangleF(25, y, 10, sh), sfc);
                DrawText(gr, Comps[j].Name, f8, b, new RectangleF(40, y, 50, sh), sfl);
                DrawText(gr, Comps[j].Code, f8, b, new RectangleF(90, y, 25, sh), sfl);
                DrawText(gr, Comps[j].BodyName, f8, b, new RectangleF(115, y, 20, sh), sfl);
                DrawText(gr, Comps[j].ManufactName, f8, b, new RectangleF(135, y, 25, sh), sfl);
                DrawText(gr, Comps[j].PartNumber, f8, b, new RectangleF(160, y, 30, sh), sfl);
                DrawText(gr, Comps[j].OrderCode, f8, b, new RectangleF(190, y, 25, sh), sfl);
                DrawText(gr, Comps[j].StoreName, f8, b, new RectangleF(215, y, 20, sh), sfl);
                DrawText(gr, Comps[j].Description, f8, b, new RectangleF(235, y, 45, sh), sfl);

                y += 7;
                // The limit is tested only after a component row, never after a group heading.
                // With no group headings, page 1 holds 17 rows (61 + 7·17 = 180) and later pages
                // hold 20 (43 + 7·20 = 183).
                if (y >= 180)
                {
                    // Index passes the next component to the following PrintPage call. If this row
                    // was the last one, the next page runs the loop zero times and holds only the
                    // closing line and DocBottom.
                    Index = j + 1;
                    e.HasMorePages = true;
                    break;
                }

            }
            if (!e.HasMorePages)
            {
                gr.DrawLine(p, 25, y, 280, y);
                y += 15;
                DrawText(gr, Config.DocBottom, f8b, b, new RectangleF(180, y, 100, sh), sfl);
            }

            // The footer line and page number sit at a fixed 190 mm, whatever y reached.
            y = 190;
            gr.DrawLine(p, 25, y, 280, y);

            y += 2;
            DrawText(gr, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(260, y, 20, sh), sfr);
        }

        /// <summary>
        /// Предварительный просмотр
        /// </summary>
        /// <param name="objComponents">Компоненты для печати</param>
        /// <returns></returns>
        public bool Preview(BindingList<ClassComponent> objComponents)
        {
            Comps = objComponents;

            try
            {
                // Returns false when the printer settings are invalid or showing the dialog
                // throws; otherwise it returns true, whatever the user did in the preview.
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
        /// Печать
        /// </summary>
        /// <param name="objComponents">Компоненты для печати</param>
        /// <returns></returns>
        public bool Print(BindingList<ClassComponent> objComponents)
        {
            Comps = objComponents;

            // This local dlg hides the preview dialog field of the same name.
            PrintDialog dlg = new PrintDialog();
            dlg.Document = doc;
            DialogResult res = dlg.ShowDialog();
            // Cancelling the print dialog returns true, so only printer problems yield false.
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

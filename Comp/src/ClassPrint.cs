/*
 * Prints outgoing invoices. ClassPrint holds the drawing resources shared by derived printers: a
 * brush, pens, fonts, string formats, and the Page and Index counters. It also has helpers that
 * fill report templates and show them. ClassPrintNaR draws an A4 invoice itself, in millimetres,
 * through PrintDocument events. BeginPrint resets the counters. Each PrintPage call draws the
 * header, the column headings and rows starting at Index until the page is full. When more rows
 * remain it sets HasMorePages; on the final page it draws the total and the footer text. Preview
 * and both Print overloads store the document and records before any drawing starts, because the
 * event handlers read them.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Management;

namespace Comp
{
    //***************************************************************************
    public class ClassPrint
    {
        /// <summary>
        /// Бланк отчета из файла шаблона; null - файла нет или он не читается
        /// </summary>
        public static Torlafen.Report LoadReport(string FileName)
        {
            return Torlafen.Report.Load(FileName);
        }

        /// <summary>
        /// Report template filled by Doc: preview, or print after the printer dialog (a cancel is no
        /// failure); false - no printer
        /// </summary>
        protected static bool ShowReport(Torlafen.ClassDocument Doc, bool OnlyPreview)
        {
            try
            {
                // Invalid printer settings return false before any dialog opens.
                if (!Doc.Document.PrinterSettings.IsValid)
                    return false;
                if (OnlyPreview)
                {
                    PrintPreviewDialog V = new PrintPreviewDialog();
                    V.Width = 860;
                    V.Height = 660;
                    V.UseAntiAlias = true;
                    V.Document = Doc.Document;
                    V.ShowDialog();
                }
                else
                {
                    PrintDialog D = new PrintDialog();
                    D.Document = Doc.Document;
                    // A cancelled dialog prints nothing but still returns true.
                    if (D.ShowDialog() == DialogResult.OK)
                        Doc.Document.Print();
                }
            }
            catch
            {
                // Any exception from the dialogs or printing becomes false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// A table field of an invoice template from its record
        /// </summary>
        protected static void RecField(ClassRec R, string Field, ref string Value)
        {
            // A field name that matches none of these leaves Value as the caller passed it. Amount
            // always has two decimals, while Qty and Price use the configured formats.
            if (Field == "SN") Value = R.SN.ToString();
            if (Field == "Name") Value = R.ItemName;
            if (Field == "Code") Value = R.ItemCode;
            if (Field == "Vendor") Value = R.ItemManufactName;
            if (Field == "Storage") Value = R.StoreName;
            if (Field == "Qty") Value = R.Num.ToString(FormMain.Conf.QtyFormat);
            if (Field == "Price") Value = R.Price.ToString(FormMain.Conf.PriceFormat);
            if (Field == "Amount") Value = R.Summa.ToString("0.00");
        }

        /// <summary>
        /// Text at millimetre coordinates, through the report library, which places it so that Mono's
        /// libgdiplus shows it too
        /// </summary>
        protected static void DrawText(Graphics g, string s, Font f, Brush b, RectangleF r, StringFormat fmt = null)
        {
            Torlafen.ClassDocument.DrawText(g, s, f, b, r, fmt);
        }

        protected static void DrawText(Graphics g, string s, Font f, Brush b, float x, float y)
        {
            // The zero-size rectangle places the text from the point (x, y).
            Torlafen.ClassDocument.DrawText(g, s, f, b, new RectangleF(x, y, 0, 0));
        }

        private const string CopyRight_ru = "ПО 'Компонент 2014' (C) ООО 'MelvoTec'";
        private const string CopyRight_en = "'Component 2014' (C) BrineVia Ltd.";
        /// <summary>
        /// After PrintPage sets millimetre units, the pens are 0.1 mm and 0.4 mm wide.
        /// </summary>
        protected SolidBrush b;
        protected Pen p;
        protected Pen pb;
        protected Font f10b;
        protected Font f8b;
        protected Font f8bi;
        protected Font f8;
        protected StringFormat sfc;
        protected StringFormat sfcw;
        protected StringFormat sfl;
        protected StringFormat sfr;
        /// <summary>
        /// Page and Index persist across PrintPage calls, so they must be reset at the start of
        /// every print run.
        /// </summary>
        protected int Page = 0;
        protected int Index = 0;

        protected string CopyRight
        {
            get
            {
                // Only the exact value "en" gives the English text; any other language gets the
                // Russian one.
                if (ClassLoc.Lang == "en")
                    return CopyRight_en;
                else
                    return CopyRight_ru;
            }
        }
        //***************************************************************************
        public ClassPrint()
        {
            b = new SolidBrush(Color.Black);
            p = new Pen(b, 0.1f); // тонкая линия
            pb = new Pen(b, 0.4f); // жирная линия

            f10b = new Font("Times New Roman", 10, FontStyle.Bold);
            f8b = new Font("Times New Roman", 8, FontStyle.Bold);
            f8bi = new Font("Times New Roman", 8, FontStyle.Bold | FontStyle.Italic);
            f8 = new Font("Times New Roman", 8, FontStyle.Regular);
            // sfc, sfl and sfr are single-line (NoWrap) center, left and right alignments. sfcw
            // centers on both axes and may wrap.
            sfc = new StringFormat();
            sfc.Alignment = StringAlignment.Center;
            sfc.LineAlignment = StringAlignment.Near;
            sfc.FormatFlags = StringFormatFlags.NoWrap;
            sfcw = new StringFormat();
            sfcw.Alignment = StringAlignment.Center;
            sfcw.LineAlignment = StringAlignment.Center;
            sfl = new StringFormat();
            sfl.Alignment = StringAlignment.Near;
            sfl.LineAlignment = StringAlignment.Near;
            sfl.FormatFlags = StringFormatFlags.NoWrap;
            sfr = new StringFormat();
            sfr.Alignment = StringAlignment.Far;
            sfr.LineAlignment = StringAlignment.Near;
            sfr.FormatFlags = StringFormatFlags.NoWrap;
        }
    }

    //***************************************************************************
    public class ClassPrintNaR : ClassPrint
    {
        PrintDocument doc;
        PrintPreviewDialog dlg;
        ClassDoc Nacl;
        List<ClassRec> Recs;
        ClassConfig Config;
        /// <summary>
        /// Running total of the rows drawn so far; it is carried across pages and reset in
        /// BeginPrint.
        /// </summary>
        float Summa;

        //***************************************************************************
        public ClassPrintNaR(ClassConfig objConfig)
        {
            Config = objConfig;
            doc = new PrintDocument();
            // BeginPrint fires once per run, then PrintPage fires once per page.
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            // PaperSize is in hundredths of an inch: 826 × 1169 is about 210 × 297 mm, portrait
            // A4.
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.Str("OutgoingInvoice");
            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1.0;
            dlg.Document = doc;
        }

        //***************************************************************************
        void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Without this reset, a second preview or print would continue from the previous run's
            // Index, page number and total.
            Page = 0;
            Index = 0;
            Summa = 0;
        }

        //***************************************************************************
        void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            // All coordinates below are in millimetres.
            g.PageUnit = GraphicsUnit.Millimeter;
            Page++;

            int y = 20; // Y-координата верхнего колонтитула 

            string s = CopyRight;
            if (Config.DocColon != "") s = Config.DocColon;
            DrawText(g, s, f8, b, new RectangleF(100, y - 3, 100, 3), sfr);

            // верхняя линия верхнего колонтитула 
            g.DrawLine(p, 25, y, 200, y);

            // Row and caption height in millimetres.
            int h = 5;

            // на первой странице печатаем шапку
            if (Page == 1)
            {
                // On page 1, y goes 20 → 30 → 40 → 55 through the header. The table then starts
                // with its first row at y = 79; later pages, with no header, reach their first row
                // at y = 44.
                y += 10;
                DrawText(g, Config.DocTop, f8b, b, new RectangleF(100, y, 100, h), sfr);
                y += 10;
                DrawText(g, ClassLoc.Str("OutgoingInvoice").ToUpper() + " " + ClassLoc.Str("N") + "  " + Nacl.DocN, f10b, b, 80, y);
                y += 15;
                DrawText(g, ClassLoc.Str("Product") + ": " + Nacl.ProductName, f8b, b, 25, y);
                DrawText(g, ClassLoc.Str("Date") + ":", f8b, b, 145, y);
                DrawText(g, Nacl.Data.ToShortDateString(), f8b, b, new RectangleF(165, y, 30, h), sfl);
            }

            y += 10;

            g.DrawLine(p, 25, y, 200, y);
            y += 3;

            DrawText(g, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, y, 10, h), sfc);
            DrawText(g, ClassLoc.Str("ComponentName"), f8b, b, new RectangleF(40, y, 50, h), sfl);
            DrawText(g, ClassLoc.Str("Manufacturer"), f8b, b, new RectangleF(90, y, 30, h), sfc);
            DrawText(g, ClassLoc.Str("Store"), f8b, b, new RectangleF(120, y, 25, h), sfc);
            DrawText(g, ClassLoc.Str("Qty"), f8b, b, new RectangleF(145, y, 12, h), sfc);
            DrawText(g, ClassLoc.Str("Price"), f8b, b, new RectangleF(157, y, 18, h), sfr);
            DrawText(g, ClassLoc.Str("Total"), f8b, b, new RectangleF(175, y, 20, h), sfr);

            y += 5;
            g.DrawLine(p, 25, y, 200, y);
            y += 6;

            // заполняем строки таблицы
            int i;
            float s1; // стоимость одной позиции
            // Starts at Index so that each page continues where the previous one stopped.
            for (i = Index; i < Recs.Count; i++)
            {
                DrawText(g, Recs[i].SN.ToString(), f8, b, new RectangleF(25, y, 10, h), sfc);
                DrawText(g, Recs[i].Comp.Name, f8, b, new RectangleF(40, y, 50, h), sfl);
                DrawText(g, Recs[i].Comp.ManufactName, f8, b, new RectangleF(90, y, 30, h), sfc);
                DrawText(g, Recs[i].Comp.StoreName, f8, b, new RectangleF(120, y, 25, h), sfc);
                DrawText(g, Recs[i].Num.ToString(), f8, b, new RectangleF(145, y, 12, h), sfc);
                DrawText(g, Recs[i].Price.ToString("0.00"), f8, b, new RectangleF(157, y, 18, h), sfr);
                // The row total is computed in float: 3 × 12.50 gives 37.50, which is also added
                // to Summa.
                s1 = (float)Recs[i].Num * Recs[i].Price;
                DrawText(g, s1.ToString("0.00"), f8, b, new RectangleF(175, y, 20, h), sfr);
                Summa += s1;
                y += 7;
                // Rows are 7 mm apart, so page 1 holds 26 rows (79 + 7·26 = 261) and later pages
                // hold 31 (44 + 7·31 = 261). On a break, Index points at the next record and
                // another page is requested.
                if (y >= 260)
                {
                    if (i < Recs.Count) { Index = i + 1; e.HasMorePages = true; } // есть еще страницы для печати
                    break;
                }
            }

            // если напечатали последнюю запись
            if (e.HasMorePages == false)
            {
                // линия таблицы перед ИТОГО
                g.DrawLine(p, 25, y, 200, y);
                // Runs only when the loop ended without requesting a page, since HasMorePages
                // starts false on each page.
                y += 4;
                DrawText(g, ClassLoc.Str("TotalAmount") + ":", f8b, b, 25, y);
                DrawText(g, Summa.ToString("0.00"), f8b, b, new RectangleF(175, y, 20, h), sfr);
                y += 15;
                DrawText(g, Config.DocBottom, f8b, b, new RectangleF(100, y, 100, h), sfl);
            }

            // печатаем нижний разделитель
            y = 270;
            g.DrawLine(p, 25, y, 200, y);
            y += 2;
            DrawText(g, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(180, y, 20, h), sfr);

        } // PrintPage

        //***************************************************************************
        public bool Preview(ClassDoc objNacl, List<ClassRec> objRecs)
        {
            // Stored before the dialog because the preview renders through doc_PrintPage, which
            // reads them.
            Nacl = objNacl;
            Recs = objRecs;

            try
            {
                // With invalid printer settings, no preview is shown and the call returns false.
                if (doc.PrinterSettings.IsValid == true)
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

        //***************************************************************************
        public bool Print(ClassDoc objNacl, List<ClassRec> objRecs)
        {
            Nacl = objNacl;
            Recs = objRecs;

            PrintDialog dp = new PrintDialog();
            dp.Document = doc;

            DialogResult rdp = dp.ShowDialog();
            // Cancelling the printer dialog returns true without printing.
            if (rdp != DialogResult.OK) return true;

            try
            {
                if (doc.PrinterSettings.IsValid == true) doc.Print();
                else return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        //***************************************************************************
        /// <summary>
        /// Through a report template: preview
        /// </summary>
        public bool Print(Torlafen.Report objReport, ClassDoc objNacl, List<ClassRec> objRecs)
        {
            Nacl = objNacl;
            Recs = objRecs;
            Torlafen.ClassDocument D = new Torlafen.ClassDocument();
            D.Rep = objReport;
            // Tells the report how many table rows to request. Each RowIndex passed to
            // D_EventFieldTable indexes Recs.
            D.RowCount = Recs.Count;
            D.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(D_EventFieldReport);
            D.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(D_EventFieldTable);
            // This overload only previews; the dialog is opened with OnlyPreview set.
            return ShowReport(D, true);
        }

        void D_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Num") Value = Nacl.DocN;
            if (Field == "Date") Value = Nacl.Data.ToShortDateString();
            if (Field == "Product") Value = Nacl.ProductName;
            if (Field == "Note") Value = Nacl.Note;
            // The total is taken from the records' own Summa values, not from the float sum used
            // when drawing. An empty list gives 0.00.
            if (Field == "Total") Value = Recs.Sum(x => x.Summa).ToString("0.00");
        }

        void D_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            // Table cells use the same field mapping as the other invoice templates.
            RecField(Recs[RowIndex], Field, ref Value);
        }

    } // ClassPrintNaR
}

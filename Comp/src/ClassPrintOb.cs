/*
 * Renders three A4 reports on paper or in a preview window: a stock turnover table, an incoming
 * invoice and a price-dynamics listing for one component, the last two also through a Torlafen
 * report template. Each class builds one PrintDocument in its constructor and wires up BeginPrint
 * and PrintPage. Its Preview or Print method first stores the captions and row list in fields,
 * then opens the dialog that drives printing. BeginPrint resets the page number, the resume index
 * and the running totals, and each PrintPage call draws one page in millimetres, continuing from
 * Index and asking for another page once the row cursor passes 260 mm.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;

using System.Windows.Forms;


namespace Comp
{
    /// <summary>
    /// Prints the stock turnover table: for each component the debit count and amount and the
    /// credit count and amount, with grand totals at the end.
    /// </summary>
    public class ClassPrintOb : ClassPrint
    {
        PrintDocument doc;
        private PrintPreviewDialog dlg;
        private ClassConfig Config;
        private string CaptionPeriod;
        /// <summary>
        /// Rows for the current job; they are replaced on each Preview or Print call and read by
        /// PrintPage.
        /// </summary>
        private List<ClassRecPrim> strRecs;
        //счётчики основания
        private int CountIn;
        private float SummaIn;
        private int CountOut;
        private float SummaOut;
        /// <summary>
        /// Sets up one reusable document and preview dialog; later Preview and Print calls only
        /// swap the data, so every job of this instance uses the same objects.
        /// </summary>
        public ClassPrintOb(ClassConfig objConfig)
        {
            Config = objConfig;
            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            // PaperSize takes hundredths of an inch, so 826 by 1169 is A4 in portrait.
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.Str("StockTurnover");

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            // Zoom 1 shows the page at full size inside the 860 by 660 preview window.
            dlg.PrintPreviewControl.Zoom = 1;
            dlg.Document = doc;

        }

        /// <summary>
        /// Runs before the first page of every print or preview pass; without these resets a second
        /// preview would start from the old Index and add to the old totals.
        /// </summary>
        private void doc_BeginPrint(System.Object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            Page = 0;
            Index = 0;

            //счётчики
            CountIn = 0;
            SummaIn = 0;
            CountOut = 0;
            SummaOut = 0;

        }
        /// <summary>
        /// Draws one page: the top strip, a title block on page one only, the column headings, the
        /// rows from Index onward, the totals on the last page and a footer with the page number.
        /// </summary>
        private void doc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics graph = e.Graphics;
            // All coordinates below are millimetres from the page's top-left corner; Y is the
            // running vertical cursor.
            graph.PageUnit = GraphicsUnit.Millimeter;

            Page += 1;
            int Y = 20;

            //верхняя часть
            string CopyRightT = CopyRight;
            if (Config.DocColon != "")
            {
                CopyRightT = Config.DocColon;
            }
            DrawText(graph, CopyRightT, f8, b, new RectangleF(100, Y - 3, 100, 3), sfr);
            graph.DrawLine(p, 25, Y, 200, Y);
            int al = 5;
            //шапка
            if (Page == 1)
            {
                // The title block pushes the first row down on page one, so page one holds 27 rows
                // (the first row sits at 76 and the page breaks once 76 + 7k reaches 260) and
                // later pages hold 31 (starting from 46).
                Y += 10;
                DrawText(graph, Config.DocTop, f8b, b, new RectangleF(100, Y, 100, al), sfr);

                Y += 10;
                DrawText(graph, ClassLoc.Str("StockTurnover").ToUpper(), f10b, b, 80, Y);

                Y += 10;
                DrawText(graph, CaptionPeriod, f8b, b, 25, Y);
            }
            Y += 9;
            graph.DrawLine(p, 25, Y, 200, Y);
            //шапка записей
            Y += 2;
            DrawText(graph, ClassLoc.Str("Debit"), f8b, b, new RectangleF(100, Y, 40, al), sfc);
            DrawText(graph, ClassLoc.Str("Credit"), f8b, b, new RectangleF(150, Y, 40, al), sfc);

            Y += 4;
            DrawText(graph, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, Y, 15, al), sfc);
            DrawText(graph, ClassLoc.Str("ComponentName"), f8b, b, new RectangleF(45, Y, 50, al), sfl);
            DrawText(graph, ClassLoc.Str("Qty"), f8b, b, new RectangleF(100, Y, 15, al), sfc);
            DrawText(graph, ClassLoc.Str("Total"), f8b, b, new RectangleF(120, Y, 20, al), sfr);
            DrawText(graph, ClassLoc.Str("Qty"), f8b, b, new RectangleF(150, Y, 15, al), sfc);
            DrawText(graph, ClassLoc.Str("Total"), f8b, b, new RectangleF(170, Y, 20, al), sfr);

            Y += 5;
            graph.DrawLine(p, 25, Y, 200, Y);

            //записи
            Y += 6;
            // Starting at Index lets each page resume where the previous one stopped.
            for (int i = Index; i <= this.strRecs.Count - 1; i++)
            {
                DrawText(graph, strRecs[i].SN.ToString(), f8, b, new RectangleF(25, Y, 15, al), sfc);
                DrawText(graph, strRecs[i].CompName, f8, b, new RectangleF(45, Y, 50, al), sfl);
                DrawText(graph, strRecs[i].CountIn.ToString(), f8, b, new RectangleF(100, Y, 15, al), sfc);
                DrawText(graph, strRecs[i].SummaIn.ToString("0.00"), f8, b, new RectangleF(120, Y, 20, al), sfr);
                DrawText(graph, strRecs[i].CountOut.ToString(), f8, b, new RectangleF(150, Y, 15, al), sfc);
                DrawText(graph, strRecs[i].SummaOut.ToString("0.00"), f8, b, new RectangleF(170, Y, 20, al), sfr);
                // Totals are added while rows are drawn, so they cover exactly the rows printed so
                // far across all pages.
                CountIn = CountIn + strRecs[i].CountIn;
                SummaIn = SummaIn + strRecs[i].SummaIn;
                CountOut = CountOut + strRecs[i].CountOut;
                SummaOut = SummaOut + strRecs[i].SummaOut;
                Y += 7;
                // Y has already moved past the row just drawn; at 260 mm or more the loop records
                // the next row to print and asks for another page, keeping rows clear of the
                // footer at 270.
                if (Y >= 260)
                {
                    Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }
            //последняя страница
            if (e.HasMorePages == false)
            {
                // This is reached only when the loop ran out of rows, so the totals line appears
                // once, under the last row.
                graph.DrawLine(p, 25, Y, 200, Y);
                Y += 4;
                DrawText(graph, ClassLoc.Str("Total") + ":", f8b, b, 25, Y);
                DrawText(graph, CountIn.ToString(), f8b, b, new RectangleF(100, Y, 15, al), sfc);
                DrawText(graph, SummaIn.ToString("0.00"), f8b, b, new RectangleF(120, Y, 20, al), sfr);
                DrawText(graph, CountOut.ToString(), f8b, b, new RectangleF(150, Y, 15, al), sfc);
                DrawText(graph, SummaOut.ToString("0.00"), f8b, b, new RectangleF(170, Y, 20, al), sfr);
                Y += 15;
                DrawText(graph, Config.DocBottom, f8b, b, new RectangleF(100, Y, 100, al), sfl);

            }
            // The footer sits at a fixed 270 mm on every page, however far the rows went.
            Y = 270;
            graph.DrawLine(p, 25, Y, 200, Y);
            Y += 2;
            DrawText(graph, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(180, Y, 20, al), sfr);


        }

        /// <summary>
        /// Stores the data and opens the preview; returns false when the printer settings are
        /// invalid or showing the dialog throws, otherwise true.
        /// </summary>
        public bool Preview(string newCaptionPeriod, List<ClassRecPrim> objRecs)
        {
            CaptionPeriod = newCaptionPeriod;
            strRecs = objRecs;
            try
            {
                // The preview renders through the printer's settings, so no preview is attempted
                // without a valid printer.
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

        /// <summary>
        /// Stores the data, asks the user for a printer, then prints; returns false only for
        /// invalid settings or an exception, and true both after printing and when the dialog is
        /// cancelled.
        /// </summary>
        public bool Print(string newCaptionPeriod, List<ClassRecPrim> objRecs)
        {
            CaptionPeriod = newCaptionPeriod;
            strRecs = objRecs;

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = doc;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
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
            }
            return true;

        }
    }



    /// <summary>
    /// Prints an incoming invoice: a header with the document number, vendor and date, one line per
    /// item with manufacturer, quantity, price and line total, and the invoice sum on the last
    /// page; it can also fill a report template.
    /// </summary>
    public class ClassPrintNa : ClassPrint
    {
        PrintDocument doc;
        private PrintPreviewDialog dlg;
        private ClassDoc Nacl;
        private List<ClassRec> Recs;
        private ClassConfig Config;
        float Summa;


        /// <summary>
        /// The parameterless form takes its configuration from FormMain.Conf.
        /// </summary>
        public ClassPrintNa() : this(FormMain.Conf)
        {
        }

        public ClassPrintNa(ClassConfig objConfig)
        {
            Config = objConfig;
            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.Str("IncomingInvoice");

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1;
            dlg.Document = doc;

        }

        /// <summary>
        /// Resets paging and the invoice sum before each print or preview pass.
        /// </summary>
        private void doc_BeginPrint(System.Object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            Page = 0;
            Index = 0;
            Summa = 0;
        }
        /// <summary>
        /// Follows the same page flow as the turnover table; the taller header gives 26 rows on
        /// page one (the first row at 79) and 31 on later pages (starting from 44).
        /// </summary>
        private void doc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics graph = e.Graphics;
            graph.PageUnit = GraphicsUnit.Millimeter;

            Page += 1;
            int Y = 20;

            //верхняя часть
            string CopyRightT = CopyRight;
            if (Config.DocColon != "")
            {
                CopyRightT = Config.DocColon;
            }
            DrawText(graph, CopyRightT, f8, b, new RectangleF(100, Y - 3, 100, 3), sfr);
            graph.DrawLine(p, 25, Y, 200, Y);
            int al = 5;
            //шапка
            if (Page == 1)
            {
                Y += 10;
                DrawText(graph, Config.DocTop, f8b, b, new RectangleF(100, Y, 100, al), sfr);

                Y += 10;
                // Nacl must already be set by Preview or Print, because the title and vendor line
                // read it here.
                DrawText(graph, ClassLoc.Str("IncomingInvoice").ToUpper() + " " + ClassLoc.Str("N") + "  " + Nacl.DocN, f10b, b, 80, Y);

                Y += 15;
                DrawText(graph, ClassLoc.Str("Vendor") + ": " + Nacl.ProviderName, f8b, b, 25, Y);
                DrawText(graph, ClassLoc.Str("Date") + ":", f8b, b, 145, Y);
                DrawText(graph, Nacl.Data.ToShortDateString(), f8b, b, new RectangleF(165, Y, 30, al), sfl);
            }
            Y += 10;
            graph.DrawLine(p, 25, Y, 200, Y);
            //шапка записей
            Y += 3;
            DrawText(graph, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, Y, 10, al), sfc);
            DrawText(graph, ClassLoc.Str("ComponentName"), f8b, b, new RectangleF(40, Y, 60, al), sfl);
            DrawText(graph, ClassLoc.Str("Manufacturer"), f8b, b, new RectangleF(100, Y, 30, al), sfc);
            DrawText(graph, ClassLoc.Str("Qty"), f8b, b, new RectangleF(135, Y, 15, al), sfc);
            DrawText(graph, ClassLoc.Str("Price"), f8b, b, new RectangleF(155, Y, 20, al), sfr);
            DrawText(graph, ClassLoc.Str("Total"), f8b, b, new RectangleF(175, Y, 20, al), sfr);

            Y += 5;
            graph.DrawLine(p, 25, Y, 200, Y);

            //записи
            Y += 6;
            for (int i = Index; i <= Recs.Count - 1; i++)
            {
                DrawText(graph, Recs[i].SN.ToString(), f8, b, new RectangleF(25, Y, 10, al), sfc);
                DrawText(graph, Recs[i].Comp.Name, f8, b, new RectangleF(40, Y, 60, al), sfl);
                DrawText(graph, Recs[i].Comp.ManufactName, f8, b, new RectangleF(100, Y, 30, al), sfc);
                DrawText(graph, Recs[i].Num.ToString(), f8, b, new RectangleF(135, Y, 15, al), sfc);
                DrawText(graph, Recs[i].Price.ToString("0.00"), f8, b, new RectangleF(155, Y, 20, al), sfr);
                // The line total is computed here as quantity times price, e.g. 3 at 12.50 gives
                // 37.50, and added to Summa for the last-page total.
                float O = (float)Recs[i].Num * Recs[i].Price;
                DrawText(graph, O.ToString("0.00"), f8, b, new RectangleF(175, Y, 20, al), sfr);
                Summa = Summa + O;
                Y += 7;
                if (Y >= 260)
                {
                    Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }
            //последняя страница
            if (e.HasMorePages == false)
            {
                graph.DrawLine(p, 25, Y, 200, Y);
                Y += 4;
                DrawText(graph, ClassLoc.Str("TotalAmount") + ":", f8b, b, 25, Y);
                DrawText(graph, Summa.ToString("0.00"), f8b, b, new RectangleF(175, Y, 20, al), sfr);
                Y += 15;
                DrawText(graph, Config.DocBottom, f8b, b, new RectangleF(100, Y, 100, al), sfl);
            }
            Y = 270;
            graph.DrawLine(p, 25, Y, 200, Y);
            Y += 2;
            DrawText(graph, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(180, Y, 20, al), sfr);


        }

        /// <summary>
        /// Follows the same contract as the turnover preview: false on invalid printer settings or
        /// an exception, otherwise true.
        /// </summary>
        public bool Preview(ClassDoc objNacl, List<ClassRec> objRecs)
        {

            Nacl = objNacl;
            Recs = objRecs;

            try
            {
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

        /// <summary>
        /// Returns true after printing or when the print dialog is cancelled, and false on invalid
        /// settings or an exception.
        /// </summary>
        public bool Print(ClassDoc objNacl, List<ClassRec> objRecs)
        {

            Nacl = objNacl;
            Recs = objRecs;

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = doc;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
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
            }
            return true;
        }

        /// <summary>
        /// Through a report template: preview
        /// </summary>
        public bool Print(Torlafen.Report objReport, ClassDoc objNacl, List<ClassRec> objRecs)
        {
            // The template path keeps the data in the same fields so the field callbacks below can
            // read it while the report is filled.
            Nacl = objNacl;
            Recs = objRecs;
            Torlafen.ClassDocument D = new Torlafen.ClassDocument();
            D.Rep = objReport;
            // RowCount sets how many table rows the template requests; each row is then filled
            // through D_EventFieldTable with an index into Recs.
            D.RowCount = Recs.Count;
            D.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(D_EventFieldReport);
            D.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(D_EventFieldTable);
            // True takes the place of the OnlyPreview flag in ClassPrintDy's template overload, so
            // this path only previews.
            return ShowReport(D, true);
        }

        /// <summary>
        /// Fills header-level template fields by name; any other name leaves Value as it was passed
        /// in.
        /// </summary>
        void D_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Num") Value = Nacl.DocN;
            if (Field == "Date") Value = Nacl.Data.ToShortDateString();
            if (Field == "Provider") Value = Nacl.ProviderName;
            if (Field == "Note") Value = Nacl.Note;
            // This total adds up each row's Summa property instead of recomputing quantity times
            // price as the drawn invoice does.
            if (Field == "Total") Value = Recs.Sum(x => x.Summa).ToString("0.00");
        }

        /// <summary>
        /// Table cells are filled from the record at RowIndex by the shared RecField.
        /// </summary>
        void D_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            RecField(Recs[RowIndex], Field, ref Value);
        }
    }
    /// <summary>
    /// Prints the price history of one component, with the date, vendor, quantity, price and total
    /// of each row and the spread between the highest and lowest price at the end.
    /// </summary>
    public class ClassPrintDy : ClassPrint
    {
        PrintDocument doc;
        private PrintPreviewDialog dlg;
        private ClassConfig Config;
        private List<ClassRec> Recs;
        private string CaptionComponent;
        private string CaptionPeriod;
        /// <summary>
        /// These hold the lowest and highest price over the rows printed so far and are reset in
        /// BeginPrint.
        /// </summary>
        private float PriceMin;
        private float PriceMax;
        public ClassPrintDy(ClassConfig objConfig)
        {
            Config = objConfig;
            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.Str("DynamicsOfPrices");

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1;
            dlg.Document = doc;
        }
        private void doc_BeginPrint(System.Object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            Page = 0;
            Index = 0;
            // Starting the minimum at int.MaxValue and the maximum at 0 lets the first row set
            // both.
            PriceMin = 2147483647.0F;
            PriceMax = 0;

        }
        /// <summary>
        /// Rows show the preformatted sPrice and sSumma strings, while Price feeds the min/max
        /// tracking; page one holds 27 rows (the first at 73) and later pages hold 31 (starting
        /// from 43).
        /// </summary>
        private void doc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics graph = e.Graphics;
            graph.PageUnit = GraphicsUnit.Millimeter;

            Page += 1;
            int Y = 20;

            //верхняя часть
            string CopyRightT = CopyRight;
            if (Config.DocColon != "")
            {
                CopyRightT = Config.DocColon;
            }
            DrawText(graph, CopyRightT, f8, b, new RectangleF(100, Y - 3, 100, 3), sfr);
            graph.DrawLine(p, 25, Y, 200, Y);
            int al = 5;
            //шапка
            if (Page == 1)
            {
                Y += 10;
                DrawText(graph, Config.DocTop, f8b, b, new RectangleF(100, Y, 100, al), sfr);

                Y += 10;
                DrawText(graph, ClassLoc.Str("DynamicsOfPrices").ToUpper(), f10b, b, 90, Y);
                Y += 10;
                DrawText(graph, ClassLoc.Str("Component") + ": " + CaptionComponent, f8b, b, new RectangleF(25, Y, 75, al), sfl);
                DrawText(graph, CaptionPeriod, f8b, b, new RectangleF(100, Y, 100, al), sfr);
            }
            Y += 9;
            graph.DrawLine(p, 25, Y, 200, Y);
            //шапка записей
            Y += 3;
            DrawText(graph, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, Y, 15, al), sfc);
            DrawText(graph, ClassLoc.Str("Date"), f8b, b, new RectangleF(45, Y, 20, al), sfl);
            DrawText(graph, ClassLoc.Str("Vendor"), f8b, b, new RectangleF(70, Y, 50, al), sfl);
            DrawText(graph, ClassLoc.Str("Qty"), f8b, b, new RectangleF(125, Y, 15, al), sfc);
            DrawText(graph, ClassLoc.Str("Price"), f8b, b, new RectangleF(145, Y, 20, al), sfr);
            DrawText(graph, ClassLoc.Str("Total"), f8b, b, new RectangleF(170, Y, 20, al), sfr);

            Y += 5;
            graph.DrawLine(p, 25, Y, 200, Y);

            //записи
            Y += 6;
            for (int i = Index; i <= Recs.Count - 1; i++)
            {
                DrawText(graph, Recs[i].SN.ToString(), f8, b, new RectangleF(25, Y, 15, al), sfc);
                DrawText(graph, Recs[i].DT.ToShortDateString(), f8, b, new RectangleF(45, Y, 20, al), sfl);
                DrawText(graph, Recs[i].VendorName, f8, b, new RectangleF(70, Y, 50, al), sfl);
                DrawText(graph, Recs[i].Num.ToString(), f8, b, new RectangleF(125, Y, 15, al), sfc);
                DrawText(graph, Recs[i].sPrice, f8, b, new RectangleF(145, Y, 20, al), sfr);
                DrawText(graph, Recs[i].sSumma, f8, b, new RectangleF(170, Y, 20, al), sfr);

                // Min and max change only for rows actually drawn, so they are complete once the
                // last page is reached.
                if (Recs[i].Price < PriceMin)
                {
                    PriceMin = Recs[i].Price;
                }
                if (Recs[i].Price > PriceMax)
                {
                    PriceMax = Recs[i].Price;
                }
                Y += 7;
                if (Y >= 260)
                {
                    Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }
            //последняя страница
            if (e.HasMorePages == false)
            {
                graph.DrawLine(p, 25, Y, 200, Y);
                Y += 4;
                // With no rows the maximum stays at 0, below the initial minimum, so the change
                // stays 0; with prices 10, 14 and 12 it is 14 - 10 = 4.00.
                float O = 0;
                if (PriceMax > PriceMin)
                {
                    O = PriceMax - PriceMin;
                }
                DrawText(graph, ClassLoc.Str("ChangeInPrice") + ":", f8b, b, 25, Y);
                DrawText(graph, O.ToString("0.00"), f8b, b, new RectangleF(145, Y, 20, al), sfr);
                Y += 15;
                DrawText(graph, Config.DocBottom, f8b, b, new RectangleF(100, Y, 100, al), sfl);

            }
            Y = 270;
            graph.DrawLine(p, 25, Y, 200, Y);
            Y += 2;
            DrawText(graph, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(180, Y, 20, al), sfr);


        }
        /// <summary>
        /// Stores the period and component captions and the rows, then previews; the return value
        /// follows the same rules as the other previews.
        /// </summary>
        public bool Preview(string newCaptionPeriod, string newCaptionComponent, List<ClassRec> objRecs)
        {

            CaptionPeriod = newCaptionPeriod;
            CaptionComponent = newCaptionComponent;
            Recs = objRecs;



            try
            {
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

        public bool Print(string newCaptionPeriod, string newCaptionComponent, List<ClassRec> objRecs)
        {

            CaptionPeriod = newCaptionPeriod;
            CaptionComponent = newCaptionComponent;
            Recs = objRecs;

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = doc;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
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
            }
            return true;

        }

        /// <summary>
        /// Through a report template: preview, or print after the printer dialog
        /// </summary>
        public bool Print(bool OnlyPreview, Torlafen.Report objReport, string newCaptionPeriod, string newCaptionComponent, List<ClassRec> objRecs)
        {
            // The fields are set before the template document is built, because its callbacks read
            // them.
            CaptionPeriod = newCaptionPeriod;
            CaptionComponent = newCaptionComponent;
            Recs = objRecs;
            Torlafen.ClassDocument D = new Torlafen.ClassDocument();
            D.Rep = objReport;
            D.RowCount = Recs.Count;
            D.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(D_EventFieldReport);
            D.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(D_EventFieldTable);
            // OnlyPreview is passed straight through, so one method covers both preview and
            // printing.
            return ShowReport(D, OnlyPreview);
        }

        /// <summary>
        /// Answers the header fields Period, Component and ChangeInPrice; any other name keeps its
        /// value.
        /// </summary>
        void D_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Period") Value = CaptionPeriod;
            if (Field == "Component") Value = CaptionComponent;
            // LINQ Max and Min throw on an empty list, so the change field is left untouched when
            // there are no rows.
            if (Field == "ChangeInPrice" && Recs.Count > 0) Value = (Recs.Max(x => x.Price) - Recs.Min(x => x.Price)).ToString("0.00");
        }

        /// <summary>
        /// Date and vendor come straight from this report's rows, and every other column goes to
        /// the shared RecField.
        /// </summary>
        void D_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "Date") Value = Recs[RowIndex].DT.ToShortDateString();
            else if (Field == "Vendor") Value = Recs[RowIndex].VendorName;
            else RecField(Recs[RowIndex], Field, ref Value);
        }
    }
}

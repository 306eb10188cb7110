/*
 * Prints a costing table for a kit: one row per party with parts, board, soldering, unit and party
 * costs, and a grand total on the last page. Preview and the first Print overload both drive the
 * same PrintDocument. Its BeginPrint handler resets the page counters, and its PrintPage handler
 * draws one page at a time, resuming from the saved row index. The second Print overload skips
 * this drawing and fills a Torlafen report template through field callbacks instead. Both routes
 * price a product as parts amount plus board area times board price plus DIP and SMD points times
 * their prices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Comp
{
  public class ClassPrintCaK : ClassPrint
  {
    /// <summary>
    /// The document and preview dialog are built once and reused. Each preview or print of doc
    /// re-runs BeginPrint and then PrintPage until HasMorePages stays false.
    /// </summary>
    PrintDocument doc;
    PrintPreviewDialog dlg;

    /// <summary>
    /// Every page and report callback reads Kit, so Preview and both Print overloads store it
    /// before any rendering starts.
    /// </summary>
    ClassKit Kit;

    ClassConfig Config;

    /// <summary>
    /// Running sum of party costs across pages, so the total line is only complete on the last
    /// page.
    /// </summary>
    float Cost;

    public ClassPrintCaK() : this(FormMain.Conf)
    {
    }

    public ClassPrintCaK(ClassConfig objConfig)
    {
      Config = objConfig;
      doc = new PrintDocument();
      doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
      doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
      // PaperSize is in hundredths of an inch, so 826 x 1169 is about 209.8 x 296.9 mm.
      doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169); // A4 just
      Torlafen.ClassDocument.SetPage(doc.DefaultPageSettings, doc.DefaultPageSettings.PaperSize, true);

      // A4 - 260 x 190

      doc.DocumentName = ClassLoc.St("Калькуляция комплекта|Kit Costing");
      dlg = new PrintPreviewDialog();
      dlg.Width = 950;
      dlg.Height = 670;
      dlg.UseAntiAlias = true;
      dlg.PrintPreviewControl.Zoom = 0.8;
      dlg.Document = doc;
    }

    /// <summary>
    /// Each rendering, preview or real print, must start again from page 1, row 0 and a zero total.
    /// Otherwise a second run would continue from the row index where the previous one stopped.
    /// </summary>
    private void doc_BeginPrint(object sender, PrintEventArgs e)
    {
      Page = 0;
      Index = 0;
      Cost = 0;
    }

    private void doc_PrintPage(object sender, PrintPageEventArgs e)
    {

      // Отриcовка одной страницы отчета

      Graphics g = e.Graphics;
      // With millimetre units, every coordinate below, including the vertical cursor m, is in
      // millimetres.
      g.PageUnit = GraphicsUnit.Millimeter;

      Page++;

      float r, a, s, c;

      int m = 20;
      int n = 5;

      // Копирайт

      string CP = CopyRight;
      if (Config.DocColon != "")
      { CP = Config.DocColon; }
      DrawText(g, CP, f8, b, new RectangleF(180, m - 3, 100, 3), sfr);
      g.DrawLine(p, 25, m, 280, m);

      // Заголовок

      if (Page == 1)
      {
        // The title block is drawn only on page 1 and moves the table down 30 mm. The first row
        // then starts at 72 mm, against 42 mm on later pages.
        m += 10;
        DrawText(g, Config.DocTop, f8b, b, new RectangleF(180, m, 100, n), sfr);

        m += 10;
        DrawText(g, ClassLoc.St("Калькуляция комплекта|Kit Costing").ToUpper(), f10b, b, 120, m);
        m += 10;

        DrawText(g, ClassLoc.St("Комплект|Kit") + ":", f8b, b, 25, m);
        DrawText(g, Kit.Name, f8b, b, new RectangleF(45, m, 70, n), sfl);

      }

      // Шапка

      m += 8;
      g.DrawLine(p, 25, m, 280, m);
      m++;

      DrawText(g, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, m, 12, n + 2), sfcw);
      DrawText(g, ClassLoc.St("Обозначение изделия|Product designation"), f8b, b, new RectangleF(40, m, 35, n + 2), sfcw);

      // This group heading spans the three 15 mm sub-columns drawn 4 mm lower beneath it (80 to
      // 125 mm).
      DrawText(g, ClassLoc.St("Комплектация изделия|Components of the product"), f8b, b, new RectangleF(80, m, 45, n), sfc);
      DrawText(g, ClassLoc.St("Эл-тов|Parts"), f8b, b, new RectangleF(80, m + 4, 15, n), sfc);
      DrawText(g, ClassLoc.St("Кол-во|Qty"), f8b, b, new RectangleF(95, m + 4, 15, n), sfc);
      DrawText(g, ClassLoc.St("Сумма|Amount"), f8b, b, new RectangleF(110, m + 4, 15, n), sfc);

      DrawText(g, ClassLoc.St("Площадь ПП,кв.дм|PCB Area, sq.dm"), f8b, b, new RectangleF(130, m, 20, n + 2), sfcw);

      DrawText(g, ClassLoc.St("Стоимость ПП|PCB Cost"), f8b, b, new RectangleF(155, m, 20, n + 2), sfcw);

      DrawText(g, ClassLoc.St("Точек пайки|Soldering points"), f8b, b, new RectangleF(180, m, 20, n + 2), sfcw);

      DrawText(g, ClassLoc.St("Стоимость монтажа|Soldering cost"), f8b, b, new RectangleF(200, m, 20, n + 2), sfcw);

      DrawText(g, ClassLoc.St("Стоимость изделия|Total cost"), f8b, b, new RectangleF(220, m, 20, n + 2), sfcw);

      DrawText(g, ClassLoc.St("Кол-во изделий|Party Size"), f8b, b, new RectangleF(240, m, 20, n + 2), sfcw);

      DrawText(g, ClassLoc.St("Стоимость партии|Party cost"), f8b, b, new RectangleF(260, m, 20, n + 2), sfcw);

      m += 8;
      g.DrawLine(p, 25, m, 280, m);

      m += 5;

      // The loop starts at the row saved by the previous page. Rows advance 7 mm and stop once m
      // reaches 180. Page 1 holds 16 rows (72 + 7 x 16 = 184), and later pages hold 20 (42 + 7 x
      // 20 = 182).
      for (int i = Index; i < Kit.Parties.Count; i++)
      {

        ClassProduct Product = Kit.Parties[i].Product;

        DrawText(g, (i + 1).ToString(), f8, b, new RectangleF(25, m, 12, n), sfc);
        DrawText(g, Product.Name, f8, b, new RectangleF(40, m, 35, n), sfl);

        DrawText(g, Product.ElementsTypes.ToString(), f8, b, new RectangleF(80, m, 15, n), sfc);
        DrawText(g, Product.ElementsQuantity.ToString(), f8, b, new RectangleF(95, m, 15, n), sfc);
        DrawText(g, Product.ElementsAmount.ToString("0.00"), f8, b, new RectangleF(110, m, 15, n), sfc);

        DrawText(g, Product.PlateSize.ToString("0.00"), f8, b, new RectangleF(130, m, 20, n), sfc);
        // r is board cost, a is soldering cost, s is the unit cost and c is the party cost.
        // Together they give the same figure as UnitCost times party size.
        r = Product.PlateSize * Config.PricePlate;
        DrawText(g, r.ToString("0.00"), f8, b, new RectangleF(155, m, 20, n), sfc);

        DrawText(g, Product.PointsAll.ToString(), f8, b, new RectangleF(180, m, 20, n), sfc);

        a = (Product.PointsDIP * Config.PriceDIP) + (Product.PointsSMD * Config.PriceSMD);
        DrawText(g, a.ToString("0.00"), f8, b, new RectangleF(200, m, 20, n), sfc);

        s = Product.ElementsAmount + r + a;
        DrawText(g, s.ToString("0.00"), f8, b, new RectangleF(220, m, 20, n), sfc);

        DrawText(g, Kit.Parties[i].Size.ToString(), f8, b, new RectangleF(240, m, 20, n), sfc);

        c = s * Kit.Parties[i].Size;
        DrawText(g, c.ToString("0.00"), f8, b, new RectangleF(260, m, 20, n), sfc);
        Cost += c;

        m += 7;

        // Saving i + 1 makes the next page resume at the following row. Setting HasMorePages asks
        // the print system for another PrintPage call.
        if (m >= 180)
        {
          Index = i + 1;
          e.HasMorePages = true;
          break;
        }
      }

      // HasMorePages is false only when the loop ran out of rows, so the total, note and signature
      // block appear once, after the last row.
      if (!e.HasMorePages)
      {

        // Итоговая строка

        g.DrawLine(p, 25, m, 280, m);

        m += 4;
        string G;
        G = ClassLoc.St("Итого производственная себестоимость|Total production cost") + ": " + Cost.ToString("0.00");
        DrawText(g, G, f8b, b, 25, m);

        m += 5;
        G = ClassLoc.St("Примечание: без учета стоимости подготовки производства, сборки, настройки, маркировки, контроля и упаковки изделия|Note: excluding the value of pre-production, assembly, adjustment, labeling, inspection and packaging products");
        DrawText(g, G, f8b, b, 25, m);

        // Оформление

        m += 15;
        DrawText(g, Config.DocBottom, f8b, b, new RectangleF(180, m, 100, n), sfl);
      }

      // Подвал

      m = 190;
      // The footer is always at 190 mm, whatever m has reached, so it sits at the same place on
      // every page.
      g.DrawLine(p, 25, m, 280, m);

      m += 2;
      DrawText(g, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(260, m, 20, n), sfr);
    }

    /// <summary>
    /// Returns false when the printer settings are invalid or showing the preview throws. Closing
    /// the preview in any way returns true.
    /// </summary>
    public bool Preview(ClassKit objKit)
    {

      Kit = objKit;
      try
      {
        if (doc.PrinterSettings.IsValid)
        { dlg.ShowDialog(); }
        else
        { return false; }
      }
      catch
      {
        return false;
      }
      return true;
    }

    public bool Print(ClassKit objKit)
    {
      Kit = objKit;
      PrintDialog dlg = new PrintDialog() { Document = doc };

      DialogResult R = dlg.ShowDialog();
      // Cancelling the printer dialog returns true without printing, so false only reports invalid
      // settings or an exception.
      if (R != DialogResult.OK) return true;

      try
      {
        if (doc.PrinterSettings.IsValid)
        { doc.Print(); }
        else
        { return false; }
      }
      catch
      {
        return false;
      }
      return true;
    }


    /// <summary>
    /// Through a report template: preview, or print after the printer dialog
    /// </summary>
    public bool Print(bool OnlyPreview, Torlafen.Report objReport, ClassKit objKit)
    {
      Kit = objKit;
      Torlafen.ClassDocument D = new Torlafen.ClassDocument();
      D.Rep = objReport;
      // RowCount makes the report ask for table fields with RowIndex from 0 to Parties.Count - 1.
      D.RowCount = Kit.Parties.Count;
      D.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(D_EventFieldReport);
      D.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(D_EventFieldTable);
      return ShowReport(D, OnlyPreview);
    }

    // Cost of one product: parts, board and soldering
    float UnitCost(ClassProduct P)
    {
      // For example, parts 100, area 2 at 10, 50 DIP points at 0.5 and 200 SMD points at 0.2 give
      // 100 + 20 + 25 + 40 = 185.
      return P.ElementsAmount + P.PlateSize * Config.PricePlate + P.PointsDIP * Config.PriceDIP + P.PointsSMD * Config.PriceSMD;
    }

    /// <summary>
    /// Names other than Name and Cost leave Value untouched. Cost is summed over all parties again
    /// on each request.
    /// </summary>
    void D_EventFieldReport(string Field, ref string Value)
    {
      if (Field == "Name") Value = Kit.Name;
      if (Field == "Cost")
      {
        float c = 0;
        foreach (var party in Kit.Parties) c += UnitCost(party.Product) * party.Size;
        Value = c.ToString("0.00");
      }
    }

    void D_EventFieldTable(string Field, int RowIndex, ref string Value)
    {
      ClassProduct P = Kit.Parties[RowIndex].Product;
      // Each check is independent. An unknown field name leaves Value as the report supplied it,
      // and SN numbers rows from 1.
      if (Field == "SN") Value = (RowIndex + 1).ToString();
      if (Field == "Name") Value = P.Name;
      if (Field == "ElementsTypes") Value = P.ElementsTypes.ToString();
      if (Field == "ElementsQuantity") Value = P.ElementsQuantity.ToString();
      if (Field == "ElementsAmount") Value = P.ElementsAmount.ToString("0.00");
      if (Field == "UnitCost") Value = UnitCost(P).ToString("0.00");
      if (Field == "Size") Value = Kit.Parties[RowIndex].Size.ToString();
      if (Field == "PartyCost") Value = (UnitCost(P) * Kit.Parties[RowIndex].Size).ToString("0.00");
    }
  }
}

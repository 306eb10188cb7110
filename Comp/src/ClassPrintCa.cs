/*
 * Prints or previews a costing sheet for one product: the parts total, the printed circuit board
 * cost from its area, the soldering cost from DIP and SMD point counts, and their sum. The
 * constructor builds one PrintDocument and one preview dialog that are reused for every call.
 * Preview and the first Print method store the product, after which PrintDocument raises
 * doc_BeginPrint and then doc_PrintPage. The template Print passes the same figures to a Torlafen
 * report through D_EventFieldReport. The prices per area and per point come from the ClassConfig
 * given to the constructor, which is FormMain.Conf by default.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace Comp
{
    public class ClassPrintCa : ClassPrint
    {
        private PrintDocument doc;
        private PrintPreviewDialog dlg;

        /// <summary>
        /// Each public method sets this before anything is drawn, because both the page handler and
        /// the field handler read it.
        /// </summary>
        private ClassProduct Product;
        private ClassConfig Config;

        public ClassPrintCa() : this(FormMain.Conf)
        {
        }

        public ClassPrintCa(ClassConfig objConfig)
        {
            Config = objConfig;

            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(this.doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(this.doc_PrintPage);

            // PaperSize takes hundredths of an inch, so 826 by 1169 is the 210 by 297 mm A4 sheet.
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            Torlafen.ClassDocument.SetPage(doc.DefaultPageSettings, doc.DefaultPageSettings.PaperSize, true);
           
            doc.DocumentName = ClassLoc.St("Калькуляция изделия|Product Costing");

            dlg = new PrintPreviewDialog();
            dlg.Width = 950;
            dlg.Height = 670;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 0.8;
            dlg.Document = doc;

        }
       
        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
             // Reset at the start of every run, so a preview followed by a print both number their
             // pages from 1.
             Page = 0;
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
             Graphics g = e.Graphics; 
             // All coordinates below are in millimetres. They reach 280 across and 190 down, which
             // fits A4 only when the sheet is turned sideways.
             g.PageUnit = GraphicsUnit.Millimeter;
             Page++;

             int  y = 20;
             
             String str = CopyRight;
             if ( Config.DocColon != "")
                str = Config .DocColon;
             DrawText(g, str, f8, b, new RectangleF(180, y-3, 100, 3), sfr);
 
             g.DrawLine(p, 25, y , 280, y);
             int h = 5;

             // Only the first page carries DocTop, the title and the product name.
             if( Page == 1)
             {
                 y = y + 10;
                 DrawText(g, Config.DocTop, f8b, b, new RectangleF(180, y, 100, h), sfr);

                 y = y + 10;
                 DrawText(g, ClassLoc.St("Калькуляция изделия|Product Costing").ToUpper(), f10b, b, 120, y);
                
                 y = y + 10;
                 DrawText(g, ClassLoc.Str("Product")+":", f8b, b, 25, y);
                 DrawText(g, Product.Name , f8b, b, new RectangleF(45 ,y , 70, h), sfl);
             }
             y = y + 8;
             g.DrawLine(p, 25, y, 280, y);
             y = y + 1;
             
             DrawText(g, ClassLoc.St("Обозначение изделия|Product designation"), f8b, b, new RectangleF(25, y, 50, h + 2), sfl);
             DrawText(g, ClassLoc.St("Комплектация изделия|Components of the product"), f8b, b, new RectangleF(80, y, 45, h ), sfc);
             DrawText(g, ClassLoc.St("Эл-тов|Parts"), f8b, b, new RectangleF(80, y + 4, 15, h), sfc);
             DrawText(g, ClassLoc.St("Кол-во|Qty"), f8b, b, new RectangleF(95, y + 4, 15, h), sfc);
             DrawText(g, ClassLoc.St("Сумма|Amount"), f8b, b, new RectangleF(110, y + 4, 15, h), sfc);
             DrawText(g, ClassLoc.St("Площадь ПП,кв.дм|PCB Area, sq.dm"), f8b, b, new RectangleF(130, y, 20, h + 2), sfcw);
             DrawText(g, ClassLoc.St("Стоимость ПП|PCB Cost"), f8b, b, new RectangleF(155, y , 20, h + 2), sfcw);
             DrawText(g, ClassLoc.St("Точек пайки|Soldering points"), f8b, b, new RectangleF(180, y, 45, h), sfc);
             DrawText(g, "DIP",f8b, b,new RectangleF(180, y + 4, 15, h), sfc);
             DrawText(g, "SMD", f8b, b, new RectangleF(195, y + 4, 15, h), sfc);
             DrawText(g, ClassLoc.St("Всего|Total"), f8b, b, new RectangleF(210, y + 4, 15, h), sfc);
             DrawText(g, ClassLoc.St("Стоимость монтажа|Soldering cost"), f8b, b, new RectangleF(230, y, 25, h + 2), sfcw);

             y = y + 8;
             g.DrawLine(p, 25, y, 280, y);
             y = y + 5;
             
             // There is a single data row, because the sheet describes one product.
             DrawText(g, Product.Name, f8, b, new RectangleF(25, y, 50, h), sfl);
             DrawText(g, Product.ElementsTypes.ToString(), f8, b, new RectangleF(80, y, 15, h), sfc);
             DrawText(g, Product.ElementsQuantity.ToString(), f8, b, new RectangleF(95, y, 15, h), sfc);
             DrawText(g, Product.ElementsAmount.ToString("0.00"), f8, b, new RectangleF(110, y, 15, h), sfc);
            
             DrawText(g, Product.PlateSize.ToString("0.00"), f8, b, new RectangleF(130, y, 20, h), sfc);
             // Example: PlateSize 2.5 at PricePlate 40 gives 100.00.
             float Plate = Product.PlateSize * Config.PricePlate;
             DrawText(g, Plate.ToString("0.00"), f8, b, new RectangleF(155, y, 20, h), sfc);

             DrawText(g, Product.PointsDIP.ToString(), f8, b, new RectangleF(180, y, 15, h), sfc);
             DrawText(g, Product.PointsSMD.ToString(), f8, b, new RectangleF(195, y, 15, h), sfc);
             DrawText(g, Product.PointsAll.ToString(), f8, b, new RectangleF(210, y, 15, h), sfc);

             // Example: 50 DIP points at 0.5 plus 200 SMD points at 0.2 give 25 + 40 = 65.00.
             float soldering = Product.PointsDIP * Config.PriceDIP + Product.PointsSMD * Config.PriceSMD;
             DrawText(g, soldering.ToString("0.00"), f8, b, new RectangleF(230, y, 25, h), sfc);
             
             // After the row, y is 79 on page 1 (20 + 10 + 10 + 10 + 8 + 1 + 8 + 5 + 7) and 49 on
             // later pages. Reaching 180 sets HasMorePages, which leaves the totals off this page.
             y = y + 7;
             if( y >= 180)
                e.HasMorePages = true;


             if (!e.HasMorePages)
             {

                 g.DrawLine(p,25, y , 280, y);
                 y = y + 4;
                 
                 // With the examples above and ElementsAmount 300, the total is 300 + 100 + 65 =
                 // 465.00.
                 float cost = Product.ElementsAmount + Plate + soldering;
                 String s = ClassLoc.St("Итого производственная себестоимость|Total production cost") + ": "+cost.ToString("0.00");
                 DrawText(g, s, f8b, b, 25, y);

                 y = y + 5;
                 String note = ClassLoc.St("Примечание: без учета стоимости подготовки производства, сборки, настройки, маркировки, контроля и упаковки изделия|Note: excluding the value of pre-production, assembly, adjustment, labeling, inspection and packaging products");
                 DrawText(g, note, f8b, b, 25, y);

                 y = y + 15;
                 DrawText(g, Config.DocBottom, f8b, b, new RectangleF(180, y, 100, h), sfl);
                 
             }

             // The footer line and page number sit at a fixed 190 mm, whatever the height of the
             // content.
             y = 190;
             g.DrawLine(p, 25, y , 280, y);
             y = y + 2;
             DrawText(g, ClassLoc.Str("Page") + " "+ Page.ToString(), f8, b, new RectangleF(260, y , 20, h), sfr);
        }

        public bool Preview(ClassProduct objProduct)
        {
           
            Product = objProduct;
            try
            {
                // If the printer settings are not valid, for example when no printer is installed,
                // false is returned without showing the dialog. Exceptions raised while the dialog
                // runs also become false.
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

            // Returns true once the dialog closes, whether or not the user printed from it.
            return true;
        }


        public bool Print(ClassProduct objProduct)
        {
            Product = objProduct;
            PrintDialog printDlg = new PrintDialog(); ;
            printDlg.Document = doc;

            DialogResult result= printDlg.ShowDialog();
            // Cancelling the printer choice counts as success, so callers get false only when
            // printing was tried and failed.
            if (result != DialogResult.OK)
                return true;
            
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
        /// Through a report template: preview
        /// </summary>
        public bool Print(Torlafen.Report objReport, ClassProduct objProduct)
        {
            Product = objProduct;
            Torlafen.ClassDocument D = new Torlafen.ClassDocument();
            D.Rep = objReport;
            D.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(D_EventFieldReport);
            return ShowReport(D, true);
        }

        /// <summary>
        /// The report calls this for each field it fills, and names not listed here leave Value as
        /// the report passed it. The plate and soldering costs use the same formulas as
        /// doc_PrintPage, so a change to one must be made to the other to keep both outputs equal.
        /// </summary>
        void D_EventFieldReport(string Field, ref string Value)
        {
            float Plate = Product.PlateSize * Config.PricePlate;
            float soldering = Product.PointsDIP * Config.PriceDIP + Product.PointsSMD * Config.PriceSMD;
            if (Field == "Name") Value = Product.Name;
            if (Field == "ElementsTypes") Value = Product.ElementsTypes.ToString();
            if (Field == "ElementsQuantity") Value = Product.ElementsQuantity.ToString();
            if (Field == "ElementsAmount") Value = Product.ElementsAmount.ToString("0.00");
            if (Field == "PlateSize") Value = Product.PlateSize.ToString("0.00");
            if (Field == "PlateCost") Value = Plate.ToString("0.00");
            if (Field == "PointsDIP") Value = Product.PointsDIP.ToString();
            if (Field == "PointsSMD") Value = Product.PointsSMD.ToString();
            if (Field == "PointsAll") Value = Product.PointsAll.ToString();
            if (Field == "SolderingCost") Value = soldering.ToString("0.00");
            if (Field == "Cost") Value = (Product.ElementsAmount + Plate + soldering).ToString("0.00");
        }
    }
}

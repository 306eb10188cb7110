/*
 * Prints a table of used components, one row per ClassRecPrim, with columns for number, name,
 * package, product count and quantity. The file also supplies a Boolean converter that shows
 * localized yes/no words. The print class follows the same flow as the parts-list printer: Preview
 * or Print stores the records, and BeginPrint resets Page and Index. PrintPage then draws a
 * header, rows from Index until the page is full, and a page footer. Header and closing texts come
 * from the config; labels come from ClassLoc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Comp
{
    public class ClassPrintPrA : ClassPrint
    {
        private PrintDocument doc;
        private PrintPreviewDialog dlg;
        private ClassConfig Config;

        List<ClassRecPrim> Recs;

        public ClassPrintPrA(ClassConfig objConfig)
        {
            Config = objConfig;

            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            doc.DefaultPageSettings.Landscape = false;
            doc.DocumentName = ClassLoc.St("Применяемые компоненты|Used Components");

            dlg = new PrintPreviewDialog();
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            dlg.PrintPreviewControl.Zoom = 1;
            dlg.Document = doc;
        }

        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            Page = 0;
            Index = 0;
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            g.PageUnit = GraphicsUnit.Millimeter;
            Page++;

            int y = 20;

            string cr = CopyRight;
            if (Config.DocColon != "")
                cr = Config.DocColon;
            DrawText(g, cr, f8, b, new RectangleF(100, y - 3, 100, 3), sfr);

            g.DrawLine(p, 25, y, 200, y);

            int y2 = 5;

            // Only page 1 carries Config.DocTop and the title, which places the table header 20 mm
            // lower than on later pages.
            if (Page == 1)
            {
                y += 10;
                DrawText(g, Config.DocTop, f8b, b, new RectangleF(100, y, 100, y2), sfr);
                y += 10;      
                DrawText(g, ClassLoc.St("Применяемые компоненты|Used Components").ToUpper(), f10b, b, 80, y);
            }

            y += 9;
            g.DrawLine(p, 25, y, 200, y);

            y += 3;
            DrawText(g, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, y, 15, y2), sfc);
            DrawText(g, ClassLoc.Str("ComponentName"), f8b, b, new RectangleF(45, y, 60, y2), sfl);
            DrawText(g, ClassLoc.St("Типоразмер|Package"), f8b, b, new RectangleF(110, y, 25, y2), sfl);
            DrawText(g, ClassLoc.Str("Products"), f8b, b, new RectangleF(140, y, 20, y2), sfc);
            DrawText(g, ClassLoc.Str("Qty"), f8b, b, new RectangleF(165, y, 15, y2), sfc);

            y += 5;
            g.DrawLine(p, 25, y, 200, y);

            y += 6;
            // Rows start at y 63 on page 1 and y 43 on later pages, 7 mm apart. The break at y 260
            // gives 29 rows on page 1 and 31 on each later page.
            for (int i = Index; i < Recs.Count; i++)
            {
                DrawText(g, Recs[i].SN.ToString(), f8, b, new RectangleF(25, y, 15, y2), sfc);
                DrawText(g, Recs[i].CompName, f8, b, new RectangleF(45, y, 60, y2), sfl);
                DrawText(g, Recs[i].BodyName, f8, b, new RectangleF(110, y, 25, y2), sfl);
                DrawText(g, Recs[i].Products.ToString(), f8, b, new RectangleF(140, y, 20, y2), sfc);
                DrawText(g, Recs[i].Count.ToString(), f8, b, new RectangleF(165, y, 15, y2), sfc);

                y += 7;
                if (y >= 260)
                {
                    Index = i + 1;
                    e.HasMorePages = true;
                    // break rather than return, so the page footer below is still drawn.
                    break;
                }
            }
            
            // HasMorePages is only set by the break above, so the closing line and
            // Config.DocBottom appear only on the page that prints the last record.
            if (!e.HasMorePages)
            {
                g.DrawLine(p, 25, y, 200, y);

                y += 15;                
                DrawText(g, Config.DocBottom, f8b, b, new RectangleF(100, y, 100, y2), sfl);
            }

            // The footer line and page number sit at a fixed y 270 on every page.
            y = 270;
            g.DrawLine(p, 25, y, 200, y);

            y+=2;
            DrawText(g, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(180, y, 20, y2), sfr);
        }

        /// <summary>
        /// Returns false when the printer settings are invalid or the preview throws, and true
        /// otherwise.
        /// </summary>
        public bool Preview(List<ClassRecPrim> objRecs)
        {
            Recs = objRecs;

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

        public bool Print(List<ClassRecPrim> objRecs)
        {
            Recs = objRecs;

            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.Document = doc;

            DialogResult res = dlgPrint.ShowDialog();
            // Cancelling the print dialog counts as success and returns true.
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

    /// <summary>
    /// Converts between bool and yes/no words in the current ClassLoc.Lang: English for "en" and
    /// Russian for any other value. It serves a property grid or other TypeConverter clients.
    /// </summary>
    public class ClassConvertBool : BooleanConverter
    {
        readonly string trueString_ru = "Да";
        readonly string falseString_ru = "Нет";
        readonly string trueString_en = "Yes";
        readonly string falseString_en = "No";

        #region Class methods
        /// <summary>
        /// Only the word pair of the current language is recognised; any other string, including
        /// the other language's word, goes to BooleanConverter.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if ((value != null) && (value is string))
            {
                if (ClassLoc.Lang == "en")
                {
                    if ((string)value == trueString_en)
                        return true;
                    if ((string)value == falseString_en)
                        return false;
                }
                else
                {
                    if ((string)value == trueString_ru)
                        return true;
                    if ((string)value == falseString_ru)
                        return false;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Both bool values are handled inside, so the base call is reached only for other
            // destination types or non-bool values.
            if ((destinationType == typeof(string)) && (value != null) && (value is bool))
            {
                if (ClassLoc.Lang == "en")
                {
                    if ((bool)value)
                        return trueString_en;
                    if (!(bool)value)
                        return falseString_en;
                }
                else
                {
                    if ((bool)value)
                        return trueString_ru;
                    if (!(bool)value)
                        return falseString_ru;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }
}

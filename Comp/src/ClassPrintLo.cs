/*
 * Prints and previews the event log. Preview or Print stores the filter and the record list, then
 * hands the PrintDocument to a preview or print dialog. BeginPrint resets the page counter and
 * record index. Each PrintPage call draws the running header, the period and component filter on
 * the first page only, the column titles, then records from Index until the vertical position
 * reaches 180 mm, saving where to resume. The signature block goes only on the final page, and
 * every page ends with a line and its page number at 190 mm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Распечатка журнала упрявления
    /// </summary>
    public class ClassPrintLo : ClassPrint
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="objConfig">Указатель на конфигурацию</param>
        public ClassPrintLo(ClassConfig objConfig)
        {
            Config = objConfig;
            //Документ            
            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            // PaperSize takes hundredths of an inch, so 826 × 1169 is A4, about 210 × 297 mm.
            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            Torlafen.ClassDocument.SetPage(doc.DefaultPageSettings, doc.DefaultPageSettings.PaperSize, true);
            doc.DocumentName = ClassLoc.Str("EventLog");
            //Окно предв. просмотра
            dlg = new PrintPreviewDialog();
            dlg.Width = 950;
            dlg.Height = 670;
            dlg.UseAntiAlias = true;
            // The dialog opens at 80% zoom inside a 950 × 670 window.
            dlg.PrintPreviewControl.Zoom = 0.8;
            dlg.Document = doc;
        }

        //Документ для печати
        PrintDocument doc;
        //Окно предварительного просмотра
        PrintPreviewDialog dlg;
        //Указатель на конфигурацию
        ClassConfig Config;        
        //Параметры фильтра для журнала
        ClassFilterRec Filter;
       
        //Записи журнала для печати
        List<ClassRec> Recs;

        //Начало печати
        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {            
            // This reset matters because the preview dialog renders the document, and printing
            // from it renders it again. Without the reset, the second run would start after the
            // last record with a continued page count.
            Page = 0;                
            Index = 0;
        }

        //Печать страницы
        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            //Единицы измерения - миллиметры
            g.PageUnit = GraphicsUnit.Millimeter;
            //Счетчик страниц
            Page++;
            //Отступ от края вертикали
            float dy0 = 20;
            string s = CopyRight;
            if (Config.DocColon != "")
            {
                s = Config.DocColon;
            }
            //Вывести колонтитул
            DrawText(g, s, f8, b, new RectangleF(180, dy0 - 3, 100, 3), sfr);
            g.DrawLine(p, 25, dy0, 280, dy0);
            //Размер родного шрифта (в миллиметрах)
            float dy1 = 5;           
            //Для первой страницы
            if (Page == 1)
            {
                // Each header line on the first page sits 10 mm below the previous one, pushing
                // the table down to start at 60 mm instead of 30 mm.
                dy0 += 10;                
                //Печать шапки
                DrawText(g, Config.DocTop, f8b, b, new RectangleF(180, dy0, 100, dy1), sfr);
                //-------------------------------------------------------
                dy0 += 10;
                //Вывести имя журнала                                
                DrawText(g, ClassLoc.Str("EventLog").ToUpper(), f10b, b, 130, dy0);                    
                dy0 += 10;        
                //Вывести период и фильтр
                string Prd = ClassLoc.St("Период с|From") + " " + Filter.DTBegin.ToShortDateString() + " " + ClassLoc.St("по|to") + " " + Filter.DTEnd.ToShortDateString();
                DrawText(g, Prd, f8b, b, 25, dy0);                
                string Fltr = ClassLoc.St("Компонент: <Все>|Component: <All>");
                // CompID 0 means no component filter, so the default "<All>" text stays.
                if (Filter.CompID != 0)
                {
                    Fltr = ClassLoc.St("Компонент|Component") + ": " + Filter.CompName;
                }
                DrawText(g, Fltr, f8b, b, 160, dy0);                
            }
            //Шапка
            dy0 += 10;
            g.DrawLine(p, 25, dy0, 280, dy0);
            dy0 += 3;
            DrawText(g, ClassLoc.Str("NoP"), f8b, b, new RectangleF(25, dy0, 10, dy1), sfc);
            DrawText(g, ClassLoc.St("Дата/время|Date/time"), f8b, b, new RectangleF(35, dy0, 25, dy1), sfl);
            DrawText(g, ClassLoc.St("Операция|Event"), f8b, b, new RectangleF(60, dy0, 15, dy1), sfl);
            DrawText(g, ClassLoc.Str("ComponentName"), f8b, b, new RectangleF(75, dy0, 50, dy1), sfl);            
            DrawText(g, ClassLoc.Str("Package_"), f8b, b, new RectangleF(125, dy0, 20, dy1), sfl);
            DrawText(g, ClassLoc.Str("Manufacturer"), f8b, b, new RectangleF(145, dy0, 25, dy1), sfl);
            DrawText(g, ClassLoc.Str("Qty"), f8b, b, new RectangleF(170, dy0, 15, dy1), sfr);
            DrawText(g, ClassLoc.Str("Price"), f8b, b, new RectangleF(185, dy0, 15, dy1), sfr);            
            DrawText(g, ClassLoc.Str("Total"), f8b, b, new RectangleF(200, dy0, 15, dy1), sfr);
            DrawText(g, ClassLoc.Str("Store"), f8b, b, new RectangleF(220, dy0, 25, dy1), sfl);
            DrawText(g, ClassLoc.St("Док-т|Doc"), f8b, b, new RectangleF(245, dy0, 10, dy1), sfl);
            DrawText(g, ClassLoc.St("Пользователь|User"), f8b, b, new RectangleF(255, dy0, 25, dy1), sfl);
            dy0 += 5;
            //Рисуем разделитель
            g.DrawLine(p, 25, dy0, 280, dy0);
            //Тело. Выводим по вертикали записи
            dy0 += 6;
            int i;
            // Starts at Index, where the previous page stopped. Row numbers use i + 1, so
            // numbering continues across pages.
            for (i = Index; i < Recs.Count; i++)
            {
                DrawText(g, (i + 1).ToString(), f8, b, new RectangleF(25, dy0, 10, dy1), sfc);
                DrawText(g, Recs[i].DT.ToShortDateString() + " " + Recs[i].DT.ToShortTimeString(), f8, b, new RectangleF(35, dy0, 25, dy1), sfl);
                DrawText(g, Recs[i].EventName,  f8, b, new RectangleF(60, dy0, 15, dy1), sfl);
                DrawText(g, Recs[i].CompName, f8, b, new RectangleF(75, dy0, 50, dy1), sfl);
                DrawText(g, Recs[i].BodyName, f8, b, new RectangleF(125, dy0, 20, dy1), sfl);
                DrawText(g, Recs[i].Manufact, f8, b, new RectangleF(145, dy0, 25, dy1), sfl);
                DrawText(g, Recs[i].Num.ToString(), f8, b, new RectangleF(170, dy0, 15, dy1), sfr);
                DrawText(g, Recs[i].sPrice, f8, b, new RectangleF(185, dy0, 15, dy1), sfr);                
                DrawText(g, Recs[i].sSumma, f8, b, new RectangleF(200, dy0, 15, dy1), sfr);               
                DrawText(g, Recs[i].StoreName, f8, b, new RectangleF(220, dy0, 25, dy1), sfl);
                DrawText(g, Recs[i].DocNumber, f8, b, new RectangleF(245, dy0, 10, dy1), sfl);
                DrawText(g, Recs[i].UserName, f8, b, new RectangleF(255, dy0, 25, dy1), sfl);
                dy0 += 7;
                // The position is checked after each 7 mm row. First-page rows start at 74 mm and
                // hold 16 records (74 + 16×7 = 186). Later pages start at 44 mm and hold 20
                // records (44 + 20×7 = 184).
                if (dy0 >= 180)
                {
                    // Index points at the next unprinted record, so the next PrintPage call
                    // resumes there.
                    Index = i + 1;
                    e.HasMorePages = true;
                    break;
                }
            }
            //Печатаем концовку
            //Если это была последняя страница - выводим нижний колонтитул
            if (e.HasMorePages == false)
            {
                g.DrawLine(p, 25, dy0, 280, dy0);
                dy0 += 15;
                //Печать подписи
                DrawText(g, Config.DocBottom, f8b, b, new RectangleF(180, dy0, 100, dy1), sfl);
            }
            //Печатаем подвал
            dy0 = 190;
            g.DrawLine(p, 25, dy0, 280, dy0);
            dy0 += 2;
            //Номер страницы
            DrawText(g, ClassLoc.Str("Page") + " " + Page.ToString(), f8, b, new RectangleF(260, dy0, 20, dy1), sfr);
        }

        /// <summary>
        /// Вывести документ на предварительный просмотр
        /// </summary>
        /// <param name="objFilter">Параметры фильтра</param> 
        /// <param name="objRecs">Записи журнала</param> 
        /// <returns>
        /// True - послан на печать, False - нет возможности
        /// </returns>
        public bool Preview(ClassFilterRec objFilter, List<ClassRec> objRecs)
        {
            Filter = objFilter;
            Recs = objRecs;
            try
            {
                // With no valid printer the dialog is not shown and false is returned.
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
                // Any exception while showing the preview is reported only as false.
                return false;
            }
            // Reached after the preview dialog closes, whatever the user did in it.
            return true;            
        }
        
        /// <summary>
        /// Послать документ на печату
        /// </summary>
        /// <param name="objFilter">Параметры фильтра</param> 
        /// <param name="objRecs">Записи журнала</param> 
        /// <returns>
        /// True - успешно распечатали, False - ошибка
        /// </returns>
        public bool Print(ClassFilterRec objFilter, List<ClassRec> objRecs)
        {
            Filter = objFilter;
            Recs = objRecs;
            //Диалог выезда на печать
            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.Document = doc;             
            DialogResult r = dlgPrint.ShowDialog();
            //Если не нажата ОК - выходим
            if (r != DialogResult.OK)
            {                
                // Cancelling the print dialog returns true without printing.
                return true;
            }
            try
            {
                if (doc.PrinterSettings.IsValid)
                {
                    // Print raises BeginPrint, then PrintPage repeatedly until a page leaves
                    // HasMorePages false.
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
    }
}

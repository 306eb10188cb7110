/*
 * Lays out and prints a banded report on a System.Drawing PrintDocument. The Rep setter fixes the
 * paper size from the report page, BeginPrint chooses the orientation and resets the counters, and
 * each PrintPage call draws the page band, the report header, the table header, the table rows
 * and, on the last page, the report footer. The caller supplies field, barcode and QR code values
 * through the events, and table cells are requested by record index. Page, RowIndex and
 * MaxPosition persist between PrintPage calls, so each page continues where the previous one
 * stopped. Rep and RowCount must be set before printing starts, because BeginPrint and PrintPage
 * read them.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Torlafen
{
    public class ClassDocument
    {
        /// <summary>
        /// Owns the print document; its BeginPrint and PrintPage events are handled by this class's
        /// own methods.
        /// </summary>
        private PrintDocument doc;
        /// <summary>
        /// Brush of the object being drawn; PrintObject replaces it for each object.
        /// </summary>
        private SolidBrush b;
        /// <summary>
        /// Blue brush and 60-point font used only by PrintMark.
        /// </summary>
        private SolidBrush bM;
        private Font fM;

        private Report rep;
        /// <summary>
        /// Paper size taken from the report page, kept so that BeginPrint can pass it to SetPage,
        /// which under Mono may turn it.
        /// </summary>
        private PaperSize Paper;

        //-----------------------------------------------------------
        // численные переменные
        private int _RowCount;
        /// <summary>
        /// Number of the page being drawn, starting at 1; BeginPrint resets it, and
        /// ClassObjectNumber prints it.
        /// </summary>
        private int Page;
        /// <summary>
        /// Next printed table row to draw; it carries over from one page to the next, so each page
        /// resumes after the last row drawn.
        /// </summary>
        private int RowIndex;
        /// <summary>
        /// Y limit in millimetres at which PrintPage starts a new page: the page height (the width
        /// in landscape) minus the bottom margin.
        /// </summary>
        private int MaxPageY;
        /// <summary>
        /// Height of the current row: it starts at the TableData band height and is raised by
        /// autosized fields.
        /// </summary>
        private int RealRowHeight;
        /// <summary>
        /// Highest Position of any field in the TableData band; with N = MaxPosition + 1, each
        /// printed row shows N consecutive records.
        /// </summary>
        private int MaxPosition;

        //-----------------------------------------------------------
        // делегаты для событий ------------------------------------

        public delegate void EventHandlerFieldReport(string Field, ref string Value);
        /// <summary>
        /// RowIndex here receives the record index, not the printed row number.
        /// </summary>
        public delegate void EventHandlerFieldTable(string Field, int RowIndex, ref string Value);

        /// <summary>
        /// Asked before each table row whether the group header band should be printed first.
        /// </summary>
        public delegate void EventHandlerGroupHeader(int RowIndex, out bool FlagPrint);

        /// <summary>
        /// Serves both barcode and QR code objects; the index is the record index, or 0 outside
        /// table rows.
        /// </summary>
        public delegate void EventHandlerBarcode(int RowIndex, ref string Value);

        //-----------------------------------------------------------
        // переменные событий --------------------------------------

        public event EventHandlerFieldReport EventFieldReport;
        public event EventHandlerFieldTable EventFieldTable;

        public event EventHandlerGroupHeader EventGroupHeader;

        public event EventHandlerBarcode EventBarcode;

        //-----------------------------------------------------------
        // свойства: документ, кол-во строк, отчет -----------------

        public PrintDocument Document
        {
            get { return doc; } 
        }

        public int RowCount
        {
            // Number of records to print. The value is write-only and is read as _RowCount during
            // printing; zero prints no rows.
            set { _RowCount = value; }
        }

        public Report Rep
        {
            set 
            { 
                rep = value;
                // Report page sizes are millimetres converted to hundredths of an inch, the unit
                // of PaperSize: a 210 mm width gives 210 * 100 / 25.4 = 826 after truncation.
                int w = (int)(rep.Page.Width * 100.0 / 25.4);
                int h = (int)(rep.Page.Height * 100.0 / 25.4);
                doc.DefaultPageSettings.PaperSize = Paper = new PaperSize("Custom", w, h);
                // Copies the same size into the printer settings' defaults as well.
                doc.PrinterSettings.DefaultPageSettings.PaperSize = doc.DefaultPageSettings.PaperSize;
            }
        }
        //-----------------------------------------------------------

        public ClassDocument()
        {
            doc = new PrintDocument();
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            // The name comes from the "Russian|English" string according to ClassLoc.Lang.
            doc.DocumentName = ClassLoc.St("Шаблон отчета|Report Template");

            doc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169); // по умолчанию А4 210*100/25.4; 297*100/25.4

            // These two are created once and reused for every page that PrintMark marks.
            bM = new SolidBrush(Color.Blue);
            fM = new Font(FontFamily.GenericSansSerif, 60);
          
        }

        //-----------------------------------------------------------
        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Only Portrait and Landscape set the page. In landscape the sheet's width is the
            // vertical extent, so MaxPageY is measured from Width.
            if (rep.Page.Orientation == ClassPage.ePage.Portrait)
            { SetPage(doc.DefaultPageSettings, Paper, false); MaxPageY = rep.Page.Height - rep.Page.Margins.Bottom; }
            else if (rep.Page.Orientation == ClassPage.ePage.Landscape)
            { SetPage(doc.DefaultPageSettings, Paper, true); MaxPageY = rep.Page.Width - rep.Page.Margins.Bottom; }

            // Resetting here lets a second print or preview of the same document start again from
            // page 1 and the first record.
            Page = 0;
            RowIndex = 0; 
            MaxPosition = 0;
        }
        //-----------------------------------------------------------

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graf = e.Graphics;
            // All band and object coordinates are millimetres from here on.
            graf.PageUnit = GraphicsUnit.Millimeter;
            graf.Clear(Color.White);

            Page++;
            int OffsetX = 0;
            int OffsetY = 0;

            // The page band is drawn at the page origin, without margins; when SpecCol is set, the
            // first page uses the Page1 band instead.
            if (Page == 1 && rep.Page.SpecCol)
                foreach (ClassObject o in rep.Page1.Objects)
                    PrintObject(graf, OffsetX, OffsetY, o, false);
            else
                foreach (ClassObject o in rep.Page.Objects)
                    PrintObject(graf, OffsetX, OffsetY, o, false);
            
            // The report header is also drawn at the origin, on the first page only.
            if (Page == 1)
                foreach (ClassObject o in rep.ReportHeader.Objects)
                    PrintObject(graf, OffsetX, OffsetY, o, false);
            //---------------------------------------------------------

            OffsetX = rep.Page.Margins.Left;
            // Table bands are offset by the left and top margins, and on the first page they start
            // below the report header.
            OffsetY = rep.Page.Margins.Top;

            if (Page == 1)
                OffsetY += rep.ReportHeader.Height;

            foreach (ClassObject o in rep.TableHeader.Objects)
                PrintObject(graf, OffsetX, OffsetY, o, false);

            OffsetY += rep.TableHeader.Height;

            // определяет число групп строк -------------------------
            foreach (ClassObject o in rep.TableData.Objects)
            {
                // This is recomputed on every page; because the value only grows and BeginPrint
                // resets it, every page gets the same result.
                int pos = 0;

                if (o.GetType().Name == "ClassObjectField")
                    pos = ((ClassObjectField)o).Position;

                if (pos > MaxPosition)
                    MaxPosition = pos;
            }
            //--------------------------------------------------------

            // определяет число строк в таблице --------------------
            int RowCount = _RowCount;
            // Example: 7 records with MaxPosition 2 give 7 / 3 = 2, and since 2 * 3 < 7 one row is
            // added, so 3 printed rows; the last row holds only record 6.
            if (MaxPosition > 0)
            {
                RowCount = _RowCount / (MaxPosition + 1);
                if (RowCount * (MaxPosition + 1) < _RowCount)
                    RowCount++;
            }
            //--------------------------------------------------------

            for (int i = RowIndex; i < RowCount; i++)
            {
                // The header is asked about RowIndex, which equals i inside this loop.
                bool FlagGroupHeader = false;
                if (EventGroupHeader != null)
                    EventGroupHeader(RowIndex, out FlagGroupHeader);

                if (FlagGroupHeader)
                {
                    foreach (ClassObject o in rep.GroupHeader.Objects)
                        PrintObject(graf, OffsetX, OffsetY, o, true);

                    OffsetY += rep.GroupHeader.Height;

                    // If the group header reaches the limit, the row itself moves to the next
                    // page, where the group header event is asked again for the same row.
                    if (OffsetY >= MaxPageY) { e.HasMorePages = true; break; }
                }

                // Reset to the band height before the row's objects are drawn, so only this row's
                // autosized fields can enlarge it.
                RealRowHeight = rep.TableData.Height;

                foreach (ClassObject o in rep.TableData.Objects)
                    PrintObject(graf, OffsetX, OffsetY, o, true);

                // Advances by the possibly enlarged height. A row that starts just above MaxPageY
                // is still drawn in full, and the check below then starts a new page.
                OffsetY += RealRowHeight;
                RowIndex++;

                if (OffsetY >= MaxPageY)
                { e.HasMorePages = true; break; }
            }

            // The footer comes only after the last row, placed directly below it at the margin
            // offsets.
            if (e.HasMorePages == false)
                foreach (ClassObject o in rep.ReportFooter.Objects)
                    PrintObject(graf, OffsetX, OffsetY, o, false);

            // вывод рекламной информации только для Free-версии
            if (!ClassLib.Pro) PrintMark(e);

        }
        //-----------------------------------------------------------
        private void PrintObject(Graphics g, int OffsetX, int OffsetY, ClassObject obj, bool IsRow)
        {
            // A new brush and pen are made for each object; the brush is also stored in the field
            // b.
            b = new SolidBrush(obj.ForeColor);
            Font objFont = obj.TextFont;
            StringFormat StrFmt = GetStringFormatFromContentAllignment(obj.Alignment);
            Pen p = new Pen(b, 0.1F);

            // Object coordinates are relative to their band; the offsets place the band on the
            // page.
            int Left = OffsetX + obj.Left;
            int Top = OffsetY + obj.Top;

            // Dispatch uses the exact type name, so a subclass of one of these types matches no
            // case and draws nothing.
            switch (obj.GetType().Name)
            {
                //------------------------------------------------------------------------
                case "ClassObjectText":
                    DrawText(g, ((ClassObjectText)obj).Text, objFont, b, new RectangleF(Left, Top, obj.Width, obj.Height), StrFmt);
                    break;

                //------------------------------------------------------------------------
                case "ClassObjectLine":
                    p.Width = ((ClassObjectLine)obj).Thickness;
                    p.DashStyle = ((ClassObjectLine)obj).Style;
                    // The line runs through the middle of the object's box: Top 10 and Height 6
                    // give a horizontal line at y 13, from Left to Left + Width.
                    if (((ClassObjectLine)obj).Orientation == ClassObjectLine.eOrientation.Horizontal)
                    {
                        int h = Top + obj.Height / 2;
                        g.DrawLine(p, new Point(Left, h), new Point(Left + obj.Width, h));
                    }
                    else if (((ClassObjectLine)obj).Orientation == ClassObjectLine.eOrientation.Vertical)
                    {
                        int w = Left + obj.Width / 2;
                        g.DrawLine(p, new Point(w, Top), new Point(w, Top + obj.Height));
                    }
                    break;

                //------------------------------------------------------------------------
                case "ClassObjectImage":
                    // A missing file, or one that fails to load, draws nothing; the image is
                    // disposed after drawing.
                    if (!System.IO.File.Exists(((ClassObjectImage)obj).FileName))
                        break;
                    try { using (Image img = Image.FromFile(((ClassObjectImage)obj).FileName)) g.DrawImage(img, Left, Top, obj.Width, obj.Height); }
                    
                    catch { } // просто ничего не выводим на экран
                    break;

                //------------------------------------------------------------------------
                case "ClassObjectField":
                    string fieldString = ((ClassObjectField)obj).Field;
                    // Example is the value printed when no handler replaces it.
                    string fieldValue = ((ClassObjectField)obj).Example;
                    // определяем значение для ячейки ------------
                    if (IsRow)
                    {
                        // Record index for this cell: with MaxPosition 2, printed row 1 and
                        // Position 2 give 1 * 3 + 2 = record 5.
                        int idxRow = RowIndex;
                        if (MaxPosition > 0)
                            idxRow = RowIndex * (MaxPosition + 1) + ((ClassObjectField)obj).Position;

                        // Past the last record the handler is not called, and the cell keeps its
                        // Example text.
                        if (idxRow < _RowCount)
                            if (EventFieldTable != null)
                                EventFieldTable(fieldString, idxRow, ref fieldValue);
                    }
                    else if (EventFieldReport != null)
                        EventFieldReport(fieldString, ref fieldValue);
                    // -------------------------------------------

                    int newheight = obj.Height;
                    if (((ClassObjectField)obj).Autosize)
                    {
                        // Measured at the box width converted by TextScale; the height is then
                        // converted back, so the comparison stays in millimetres under Mono too.
                        SizeF size = g.MeasureString(fieldValue, objFont, (int)(obj.Width * TextScale));
                        size.Height /= TextScale;
                        if (size.Height > newheight)
                        {
                            newheight = (int)size.Height;
                            // The row grows to the field's bottom edge: Top 2 plus a measured 12
                            // gives 14 when the band is 7 high.
                            if (obj.Top + newheight > RealRowHeight)
                                RealRowHeight = obj.Top + newheight;
                        }
                    }

                    DrawText(g, fieldValue, objFont, b, new RectangleF(Left, Top, obj.Width, newheight), StrFmt);
                    break;

                //------------------------------------------------------------------------
                case "ClassObjectDate":
                    // Date and time are read when each page is drawn.
                    DrawText(g, System.DateTime.Now.ToShortDateString(), objFont, b, new RectangleF(Left, Top, obj.Width, obj.Height), StrFmt);
                    break;

                //------------------------------------------------------------------------
                case "ClassObjectTime":
                    DrawText(g, System.DateTime.Now.ToLongTimeString(), objFont, b, new RectangleF(Left, Top, obj.Width, obj.Height), StrFmt);
                    break;

                //------------------------------------------------------------------------
                case "ClassObjectNumber":
                    DrawText(g, Page.ToString(), objFont, b, new RectangleF(Left, Top, obj.Width, obj.Height), StrFmt);
                    break;
                //------------------------------------------------------------------------
                case "ClassObjectBarcode":
                    // The handler receives "0" as its default; past the last record nothing is
                    // drawn.
                    string barcodeValue = "0";
                    if (IsRow)
                    {
                        int idxRow = RowIndex;
                        if (MaxPosition > 0)
                            idxRow = RowIndex * (MaxPosition + 1) + ((ClassObjectBarcode)obj).Position;

                        if (idxRow >= _RowCount)
                            break;

                        if (EventBarcode != null)
                            EventBarcode(idxRow, ref barcodeValue);
                        ((ClassObjectBarcode)obj).Draw(barcodeValue, g, Left, Top);
                    }
                    else
                    {
                        // Outside table rows the handler is asked for record 0.
                        if (EventBarcode != null)
                            EventBarcode(0, ref barcodeValue);
                        ((ClassObjectBarcode)obj).Draw(barcodeValue, g, Left, Top);
                    }
                    break;

                //------------------------------------------------------------------------
                case "ClassObjectQRcode":
                    // QR codes take their value from the same EventBarcode handler as barcodes.
                    string qrcodeValue = "0";
                    if (IsRow)
                    {
                        int idxRow = RowIndex;
                        if (MaxPosition > 0)
                            idxRow = RowIndex * (MaxPosition + 1) + ((ClassObjectQRcode)obj).Position;

                        if (idxRow >= _RowCount)
                            break;

                        if (EventBarcode != null)
                            EventBarcode(idxRow, ref qrcodeValue);
                        ((ClassObjectQRcode)obj).Draw(qrcodeValue, g, Left, Top);
                    }
                    else
                    {
                        if (EventBarcode != null)
                            EventBarcode(0, ref qrcodeValue);
                        ((ClassObjectQRcode)obj).Draw(qrcodeValue, g, Left, Top);
                    }
                    break;
            }
        }
        //-----------------------------------------------------------
        private StringFormat GetStringFormatFromContentAllignment(ContentAlignment ca)
        {
            // Maps the nine ContentAlignment values to the horizontal Alignment and vertical
            // LineAlignment; any other value keeps StringFormat's Near/Near defaults.
            StringFormat StrFmt = new StringFormat();
            switch (ca)
            {
                case ContentAlignment.TopCenter:
                    StrFmt.Alignment = StringAlignment.Center;
                    StrFmt.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopLeft:
                    StrFmt.Alignment = StringAlignment.Near;
                    StrFmt.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopRight:
                    StrFmt.Alignment = StringAlignment.Far;
                    StrFmt.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.MiddleCenter:
                    StrFmt.Alignment = StringAlignment.Center;
                    StrFmt.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleLeft:
                    StrFmt.Alignment = StringAlignment.Near;
                    StrFmt.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleRight:
                    StrFmt.Alignment = StringAlignment.Far;
                    StrFmt.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.BottomCenter:
                    StrFmt.Alignment = StringAlignment.Center;
                    StrFmt.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomLeft:
                    StrFmt.Alignment = StringAlignment.Near;
                    StrFmt.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomRight:
                    StrFmt.Alignment = StringAlignment.Far;
                    StrFmt.LineAlignment = StringAlignment.Far;
                    break;
            }
            return StrFmt;
        }
        //-----------------------------------------------------------
        // Mono's libgdiplus ignores the page unit for text: it lays text out in 96 dpi pixels and places it in
        // device units (pixels, or points on a printer's page, there the one graphics with an empty visible clip).
        // Text given in millimetres is drawn so there; on .NET (TextScale 1) as given.
        internal static readonly float TextScale = Type.GetType("Mono.Runtime") == null ? 1 : 96 / 25.4f;

        /// <summary>
        /// k is the device resolution: 72 for the printer page that reports an empty visible clip,
        /// DpiX otherwise. Under Mono the page unit becomes points or pixels, scaled by k/96, and m
        /// turns the millimetre rectangle into 96 dpi pixels. Example: x = 10 mm becomes 37.8, and
        /// on a printer 37.8 * 72/96 = 28.35 points, which is 10 mm.
        /// </summary>
        public static void DrawText(Graphics g, string s, Font f, Brush b, RectangleF r, StringFormat fmt = null)
        {
            float m = TextScale, k = g.IsVisibleClipEmpty ? 72 : g.DpiX;
            // Save and Restore bring back the caller's page unit and transform, which PrintPage
            // depends on for the next object.
            System.Drawing.Drawing2D.GraphicsState st = g.Save();
            if (m != 1) { g.PageUnit = k == 72 ? GraphicsUnit.Point : GraphicsUnit.Pixel; g.ScaleTransform(k / 96, k / 96); }
            g.DrawString(s, f, b, new RectangleF(r.X * m, r.Y * m, r.Width * m, r.Height * m), fmt);
            g.Restore(st);
        }

        // Mono's print preview makes each page from the paper size alone and leaves Landscape out: there a landscape
        // page gets its paper turned instead (printed, it is the same landscape page); on .NET Landscape as given.
        public static void SetPage(PageSettings ps, PaperSize size, bool landscape)
        {
            // Example under Mono: a landscape 826 x 1169 size is set as 1169 x 826 with Landscape
            // false. On .NET the paper size is left as it is.
            if (TextScale != 1) ps.PaperSize = landscape ? new PaperSize(size.PaperName, size.Height, size.Width) : size;
            ps.Landscape = landscape && TextScale == 1;
        }
        //-----------------------------------------------------------
        // печатает рекламную информацию внизу страницы ----
        private void PrintMark(PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Position in millimetres and rotation angle of the mark, with different values for
            // landscape pages.
            int left = 90, top = 20, angle = 45;
            if (rep.Page.Orientation == ClassPage.ePage.Landscape)
            { left = 80; top = 0; angle = 32; }
                
            string str = "";
            // The text shown depends on the interface language.
            if (ClassLoc.Lang == "en") str = "www.reportprint.example";
            else str = "www.reportprint-ru.example";

            // The rotation turns about the page origin and is undone afterwards, so later drawing
            // is not rotated.
            g.RotateTransform(angle);
            DrawText(g, str, fM, bM, new RectangleF(left, top, 0, 0));
            g.RotateTransform(-angle);
        }


    }
}

/*
 * These tests exercise the print engine. A ClassDocument built from a Report and a row count is
 * printed through a preview controller, and the captured page images are scanned pixel by pixel.
 * Barcodes and QR codes are drawn onto white bitmaps of a set resolution, and their bars are read
 * back. Handlers hooked on the document's field and barcode events record which rows and fields
 * the engine asks for and supply the printed values. ClassPreview's zoom steps, ClassPrint's
 * preview dialog (handled with Ui.Answer) and a real print whose PDF output folder is polled are
 * checked too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torlafen;
using Xunit;

namespace Tests
{
    /// <summary>The print engine as the designer drives it: preview, print, zoom and the codes it draws.</summary>
    [Collection("Designer")]
    public class DesignerPrintTests
    {
        /// <summary>
        /// PreviewPrintController renders every page into an image instead of sending it to a
        /// printer. GetPreviewPageInfo then returns one entry per printed page.
        /// </summary>
        internal static PreviewPageInfo[] Pages(ClassDocument doc)
        {
            var pc = new PreviewPrintController();
            doc.Document.PrintController = pc;
            doc.Document.Print();
            return pc.GetPreviewPageInfo();
        }

        static ClassDocument Doc(Report rep, int rows)
        {
            var doc = new ClassDocument();
            doc.Rep = rep;
            // RowCount is the number of table rows the engine goes through; 0 leaves the table
            // body empty.
            doc.RowCount = rows;
            return doc;
        }

        [Fact]
        public void NewTemplatePrintsOnePageWithTheFreeWatermark()
        {
            ClassLib.Init("en");
            var page = (Bitmap)Pages(Doc(new Report(), 0)).Single().Image;
            // Every third pixel in each direction is sampled. Strongly blue pixels (B above 200, R
            // and G below 80) are counted as watermark, and more than 100 are required.
            int blue = 0;
            for (int x = 0; x < page.Width; x += 3)
                for (int y = 0; y < page.Height; y += 3)
                {
                    Color c = page.GetPixel(x, y);
                    if (c.B > 200 && c.R < 80 && c.G < 80) blue++;
                }
            Assert.True(blue > 100, "watermark pixels: " + blue);
        }

        [Fact]
        public void TextObjectIsPrintedInsideItsBox()
        {
            var rep = new Report();
            rep.ReportHeader.Objects.Add(new ClassObjectText { Text = "Report title", Left = 20, Top = 10, Width = 100, Height = 10 });
            var page = (Bitmap)Pages(Doc(rep, 0)).Single().Image;
            // DpiX / 25.4 turns millimetres into pixels; at 100 dpi, for example, 20 mm is about
            // 78.7 px. The box is then rounded and widened by 2 px on each side to allow for
            // anti-aliased edges.
            float mm = Graphics.FromImage(page).DpiX / 25.4f;
            var box = Rectangle.Round(new RectangleF(20 * mm, 10 * mm, 100 * mm, 10 * mm));
            box.Inflate(2, 2);
            int inside = 0, outside = 0;
            for (int x = 0; x < page.Width; x++)
                for (int y = 0; y < page.Height; y++)
                    if (page.GetPixel(x, y).B < 128) { if (box.Contains(x, y)) inside++; else outside++; } // black, not the blue watermark
            Assert.Equal(0, outside);
            Assert.True(inside > 50, "text pixels: " + inside);
        }

        [Fact]
        public void DocumentAsksItsEventsForEveryRowAndPrintsTheirValues()
        {
            var rep = new Report();
            rep.ReportHeader.Objects.Add(new ClassObjectField { Field = "Name" });
            rep.TableData.Objects.Add(new ClassObjectField { Field = "SN", Width = 15, Autosize = true });
            var rows = new List<int>();
            var report = new List<string>();
            string value = "1";
            var doc = Doc(rep, 40);
            // The report-header field is asked for once. The table field is asked for once per
            // row, rows 0 to 39 in order.
            doc.EventFieldReport += (string f, ref string v) => report.Add(f);
            doc.EventFieldTable += (string f, int r, ref string v) => { rows.Add(r); v = value; };
            int shortPages = Pages(doc).Length;
            Assert.Equal(Enumerable.Range(0, 40), rows);
            Assert.Equal(new[] { "Name" }, report);

            value = "a value long enough to wrap over several lines";
            Assert.True(Pages(doc).Length > shortPages);
        }

        [Fact]
        public void FieldPositionSpreadsRecordsOverColumns()
        {
            var rep = new Report();
            var second = new ClassObjectField { Field = "B", Position = 1 };
            rep.TableData.Objects.Add(new ClassObjectField { Field = "A" });
            rep.TableData.Objects.Add(second);
            var asked = new List<string>();
            var doc = Doc(rep, 6);
            doc.EventFieldTable += (string f, int r, ref string v) => asked.Add(f + r);
            Pages(doc);
            // With A at Position 0 and B at Position 1, the records alternate between the two: A
            // gets rows 0, 2 and 4, and B gets rows 1, 3 and 5.
            Assert.Equal(new[] { "A0", "B1", "A2", "B3", "A4", "B5" }, asked);

            second.Position = 0;
            asked.Clear();
            Pages(doc);
            // With both at Position 0, each field is asked for all 6 rows, which makes 12 calls.
            Assert.Equal(12, asked.Count);
        }

        [Fact]
        public void DeletedObjectIsNoLongerPrinted()
        {
            var rep = new Report();
            var code = new ClassObjectBarcode();
            rep.TableData.Objects.Add(code);
            int calls = 0;
            var doc = Doc(rep, 3);
            doc.EventBarcode += (int r, ref string v) => calls++;
            Pages(doc);
            Assert.Equal(3, calls);
            rep.TableData.Objects.Remove(code);
            Pages(doc);
            // The count stays at 3, so the second print made no barcode calls once the object had
            // left the section.
            Assert.Equal(3, calls);
        }

        static Bitmap Canvas(int w, int h, float dpi)
        {
            var bm = new Bitmap(w, h);
            // The resolution sets how many pixels a millimetre takes when drawing: dpi / 25.4, so
            // 2540 gives 100 and 254 gives 10.
            bm.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bm)) g.Clear(Color.White);
            return bm;
        }

        [Fact]
        public void Ean8DrawsTheValueWithItsCheckDigit()
        {
            // "1234567" keeps its last six digits after the leading 2: 2234567, check digit 7.
            string[] l = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
            // r turns each pattern from l into its bitwise complement, which is used for the
            // right-hand digits.
            Func<char, string> r = d => new string(l[d - '0'].Select(b => b == '0' ? '1' : '0').ToArray());
            // The expected row is a 3-module start guard, four 7-module digits, a 5-module centre
            // guard, four more digits and a 3-module end guard, 67 modules in all.
            string expected = "101" + string.Concat("2234".Select(d => l[d - '0'])) + "01010" + string.Concat("5677".Select(r)) + "101";

            var bm = Canvas(2800, 1100, 2540); // 100 px per millimetre
            using (var g = Graphics.FromImage(bm)) new ClassObjectBarcode().Draw("1234567", g);
            // Module k is read at the middle of a 0.33 mm module at the 10 mm line. k = 1 samples
            // x = 264 px, and each next module lies 33 px on; a dark pixel (R below 128) reads as
            // 1.
            string drawn = string.Concat(Enumerable.Range(1, 67).Select(k => bm.GetPixel((int)((2.31 + 0.33 * k) * 100), 1000).R < 128 ? '1' : '0'));
            Assert.Equal(expected, drawn);
        }

        [Fact]
        public void Ean13OfALongCodeKeepsItsLastElevenDigits()
        {
            // A 13-digit article code is past Int32; it prints as its last eleven digits, 01234567890.
            Func<string, string> bars = v =>
            {
                var bm = Canvas(3800, 1100, 2540);
                using (var g = Graphics.FromImage(bm)) new ClassObjectBarcode { Standard = ClassObjectBarcode.eStandard.EAN_13 }.Draw(v, g);
                // One full pixel row at 10 mm height is read, so the codes are compared bar for
                // bar. The "SN" prefix also gives the same bars as the plain value.
                return string.Concat(Enumerable.Range(0, 3800).Select(x => bm.GetPixel(x, 1000).R < 128 ? '1' : '0'));
            };
            string expected = bars("1234567890");
            Assert.Equal(expected, bars("4601234567890"));
            Assert.Equal(expected, bars("SN4601234567890"));
        }

        [Fact]
        public void Code39SizesItselfToTheValue()
        {
            var code = new ClassObjectBarcode { Standard = ClassObjectBarcode.eStandard.Code_39 };
            using (var g = Graphics.FromImage(Canvas(200, 100, 96))) code.Draw("ABC", g);
            // Drawing sets the object's own Width and Height for the value, and GetStandardWidth
            // gives the same width.
            Assert.Equal(new[] { 32, 14 }, new[] { code.Width, code.Height });
            Assert.Equal(32, (int)code.GetStandardWidth());
        }

        [Fact]
        public void QRcodeIsDrawnInsideItsBox()
        {
            var bm = Canvas(400, 400, 254); // 10 px per millimetre; the 30 mm code spans 10..300 px
            using (var g = Graphics.FromImage(bm)) new ClassObjectQRcode().Draw("https://example.org/1", g);
            int inside = 0, outside = 0;
            for (int x = 0; x < 400; x += 2)
                for (int y = 0; y < 400; y += 2)
                    if (bm.GetPixel(x, y).R < 128) { if (x < 300 && y < 300 && x >= 10 && y >= 10) inside++; else outside++; }
            Assert.Equal(0, outside);
            Assert.True(inside > 2000, "dark pixels: " + inside);
        }

        [Fact]
        public void RefreshShowsTheDocumentAndZoomMovesInSteps()
        {
            var ppc = new PrintPreviewControl();
            var preview = new ClassPreview(ppc);
            var doc = Doc(new Report(), 10);
            // A null document is refused and one with a document is accepted and handed to the
            // control. The zoom starts at 50 and moves in steps of 10 at these values.
            Assert.False(preview.Preview(null));
            Assert.True(preview.Preview(doc.Document));
            Assert.Same(doc.Document, ppc.Document);
            Assert.Equal(50, preview.Zoom);

            preview.ZoomPlus();
            Assert.Equal(60, preview.Zoom);
            preview.ZoomMinus();
            preview.ZoomMinus();
            Assert.Equal(40, preview.Zoom);
            // Twenty steps up run into a ceiling, after which ZoomPlus leaves the zoom unchanged.
            for (int i = 0; i < 20; i++) preview.ZoomPlus();
            int top = preview.Zoom;
            preview.ZoomPlus();
            Assert.Equal(top, preview.Zoom);
            Assert.InRange(top, 130, 140);
        }

        [Fact]
        public void PrintPreviewFillsFieldsThroughClassPrint()
        {
            new FormMain(); // the print handlers read FormMain.Config
            var rep = new Report();
            rep.TableData.Objects.Add(new ClassObjectField { Field = "SN", Example = "x" });
            var doc = Doc(rep, 3);
            var seen = new List<string>();
            ClassDocument.EventHandlerFieldTable record = (string f, int r, ref string v) => seen.Add(v);
            Ui.Answer(f =>
            {
                var ppd = f as PrintPreviewDialog;
                if (ppd == null) return false;
                // record is hooked only once the dialog is up. Handlers run in the order they were
                // added and share the ref value, so record sees the value left by any handler
                // already on the event.
                doc.EventFieldTable += record;
                Pages(doc); // what the dialog's preview and its print button run
                ppd.Close();
                return true;
            });
            Assert.True(new ClassPrint().Print(doc));
            Assert.Equal(new[] { "1", "2", "3" }, seen);

            seen.Clear();
            Pages(doc);
            // Once the dialog has closed, the printed values are the field's Example "x". So "1"
            // to "3" are the values supplied while ClassPrint's preview is open.
            Assert.Equal(new[] { "x", "x", "x" }, seen);
        }

        [Fact]
        public void PrintedDocumentReachesThePrinter()
        {
            var dirs = new[] { Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF"), "/var/spool/cups-pdf/ANONYMOUS" };
            // start is set one second early so that a file stamped within the same second still
            // counts.
            DateTime start = DateTime.Now.AddSeconds(-1);
            var rep = new Report();
            rep.TableData.Objects.Add(new ClassObjectQRcode());
            var doc = Doc(rep, 2);
            Assert.True(doc.Document.PrinterSettings.IsValid);
            doc.Document.PrintController = new StandardPrintController();
            doc.Document.Print();
            string pdf = null;
            // The printer folders are polled up to 60 times every 500 ms, about 30 seconds. A PDF
            // qualifies if it was written since start and is over 1000 bytes.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = dirs.Where(Directory.Exists).SelectMany(d => Directory.GetFiles(d, "*.pdf"))
                    .FirstOrDefault(p => File.GetLastWriteTime(p) >= start && new FileInfo(p).Length > 1000);
            }
            Assert.NotNull(pdf);
        }
    }
}

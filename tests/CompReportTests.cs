/*
 * Tests the stock, purchase, applicability, supply and price reports and several print classes
 * against a database file built in its own temporary folder from the schema script. xUnit makes a
 * new instance for each test, so the constructor seeds a fresh store, group, two components, two
 * vendors, a product and two incoming invoices every time. Dispose closes the database and removes
 * the folder. Tests reach private form fields and methods through Get and Call, then pass the
 * results to a print class. Pages counts or inspects the printed pages by hooking Application.Idle
 * while the modal preview dialog is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Comp's sheets and analytics (FormVedNal, FormVedPok, FormPrim, FormAnalitic) over ClassDB and
    /// the stand-in, each with the ClassPrint* class that prints it; the log and turnover are in
    /// CompStockTests.
    /// </summary>
    public class CompReportTests : IDisposable
    {
        /// <summary>
        /// The random folder name keeps each test's database file apart from every other test's.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "CompReport_" + Path.GetRandomFileName());
        readonly ClassConfig Config = new ClassConfig();
        readonly ClassDB DB = new ClassDB();
        /// <summary>
        /// Set once in the constructor from the IDs the Add calls give back, then read by the
        /// tests.
        /// </summary>
        readonly int Store, R1, R2, V1, V2, Board;
        static readonly DateTime March3 = new DateTime(2025, 3, 3), March10 = new DateTime(2025, 3, 10);

        public CompReportTests()
        {
            Directory.CreateDirectory(Dir);
            // Open must succeed, or every test fails here before any data is added.
            Assert.True(DB.Open(CompDbTests.Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompDbTests.CompSql()))));
            DB.LoadData();
            DB.Users.SetDefault();
            Store = DB.StoreAdd(new ClassStore { Name = "A1" });
            int group = DB.GroupAdd(new ClassGroup { Name = "Resistors" });
            R1 = DB.ComponentAdd(new ClassComponent { Name = "R 10k", Group = { ID = group } });
            R2 = DB.ComponentAdd(new ClassComponent { Name = "R 1k", Group = { ID = group } });
            ClassProvider p1 = new ClassProvider { Name = "Chip Shop" }, p2 = new ClassProvider { Name = "Mega Parts" };
            DB.ProviderAdd(p1);
            DB.ProviderAdd(p2);
            // ProviderAdd's result is not used; the IDs are read back from the provider objects
            // after the add.
            V1 = p1.ID;
            V2 = p2.ID;
            Board = DB.ProductAdd(new ClassProduct { Name = "Board" });
            // R 10k: 10 at 1.00 from Chip Shop, then 15 at 1.20 from Mega Parts; R 1k: 50 at 0.10.
            Receive(V1, March3, R1, 10, 1f);
            // After both invoices R 10k holds 25 and R 1k holds 50, which the tests below rely on
            // (75 in all).
            Receive(V2, March10, R1, 15, 1.2f, R2, 50, 0.1f);
        }

        public void Dispose()
        {
            // The database is closed before its folder and file are deleted.
            DB.Close();
            Directory.Delete(Dir, true);
        }

        /// <summary>An incoming invoice of the vendor: component, quantity, price, ...</summary>
        void Receive(int vendor, DateTime date, params object[] lines)
        {
            // DocN is the day as text, so the two invoices get "3" and "10".
            ClassDoc doc = new ClassDoc { Kind = ClassDoc.enumKind.Input, DocN = date.Day.ToString(), Data = date };
            doc.Store.ID = Store;
            doc.Provider.ID = vendor;
            BindingList<ClassRec> recs = new BindingList<ClassRec>();
            // Lines are read in threes: component ID, int quantity, float price; a double literal
            // such as 1.2 instead of 1.2f would fail the unboxing cast. For example, the second
            // call gives two records, R1 × 15 and R2 × 50.
            for (int i = 0; i < lines.Length; i += 3)
            {
                ClassRec rec = new ClassRec { EventCode = ClassRec.enumEvent.Receipt, Num = (int)lines[i + 1], Price = (float)lines[i + 2] };
                rec.Comp.ID = (int)lines[i];
                recs.Add(rec);
            }
            Assert.True(DB.DocAddFull(doc, recs));
        }

        static T Get<T>(object form, string name)
        {
            // Finds only non-public instance fields of the runtime type; a wrong name makes
            // GetField return null, so the call throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static object[] Call(object form, string name, params object[] args)
        {
            // Invoke copies ref and out results back into args, so returning args lets a caller
            // read a value the method wrote, such as the criterion at index 0.
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            return args;
        }

        /// <summary>
        /// Runs a print class's Preview, and while its dialog is open prints the same document to a
        /// preview controller: the pages it makes.
        /// </summary>
        static PreviewPageInfo[] Pages(Func<bool> preview)
        {
            PreviewPageInfo[] pages = null;
            EventHandler idle = null;
            bool printed = false;
            // Runs during the modal loop of the dialog that preview opens; while no dialog is open
            // yet it does nothing.
            idle = (s, e) =>
            {
                PrintPreviewDialog dlg = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                if (dlg == null) return;
                if (printed) { dlg.Close(); return; }   // closed again on each idle until the dialog has ended
                printed = true;
                // The document is printed once more through a PreviewPrintController to capture
                // its pages, then the dialog is closed.
                PreviewPrintController ctl = new PreviewPrintController();
                dlg.Document.PrintController = ctl;
                dlg.Document.Print();
                pages = ctl.GetPreviewPageInfo();
                dlg.Close();
            };
            Application.Idle += idle;
            // If preview never opens a dialog, pages stays null and the caller gets null.
            Assert.True(preview());
            // Removed so the handler cannot reach a dialog opened by a later test.
            Application.Idle -= idle;
            return pages;
        }

        [Fact]
        public void StockSheetSearchesANameOfThreeLettersAndPrintsTheStock()
        {
            using (FormVedNal form = new FormVedNal(DB, Config))
            {
                Get<RadioButton>(form, "rbName").Checked = true;
                TextBox name = Get<TextBox>(form, "txtObject");
                // With two characters the view button stays disabled; at three it is enabled.
                name.Text = "R ";
                Assert.False(Get<ToolStripButton>(form, "toolView").Enabled);
                name.Text = "R 1";
                Assert.True(Get<ToolStripButton>(form, "toolView").Enabled);

                BindingList<ClassComponentEx> stocks = new BindingList<ClassComponentEx>();
                // The criterion comes back in the first argument; "R 1" matches both "R 10k" and
                // "R 1k".
                string criteria = (string)Call(form, "Report", "", stocks)[0];
                Assert.EndsWith(": R 1", criteria);
                // Distinct lets a component appear in more than one row.
                Assert.Equal(new[] { "R 10k", "R 1k" }, stocks.Select(s => s.Name).Distinct());
                Assert.Equal(75, stocks.Sum(s => (int)s.Num));
                Assert.Single(Pages(() => new ClassPrintSt(Config).Preview(criteria, false, stocks)));
            }
        }

        [Fact]
        public void StockSheetTextIsPrintedInItsMillimetreBox()
        {
            // ClassPrintSt writes the criterion into the box 20..100 mm wide, 47..52 mm down, with
            // no line inside it.
            BindingList<ClassComponentEx> stocks = new BindingList<ClassComponentEx>();
            // An empty filter loads every stock row.
            DB.StocksLoadByFilter(new ClassFilter(), stocks);
            Bitmap page = (Bitmap)Pages(() => new ClassPrintSt(Config).Preview("Criterion: all", false, stocks)).Single().Image;
            // Pixels per millimetre; at 100 dpi that is about 3.94, so the box starts about 79 px
            // from the left.
            float mm = Graphics.FromImage(page).DpiX / 25.4f;
            Rectangle box = Rectangle.Round(new RectangleF(20 * mm, 47 * mm, 80 * mm, 5 * mm));
            int ink = 0;
            // Counts pixels darker than half brightness inside the box; more than 30 means text
            // was drawn there.
            for (int x = box.Left; x < box.Right; x++)
                for (int y = box.Top; y < box.Bottom; y++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f) ink++;
            Assert.True(ink > 30, "text pixels: " + ink);
        }

        [Fact]
        public void PurchaseSheetListsTheShortfallOfABatchAtTheLatestPrice()
        {
            // The board needs 3 R 10k and 1 R 1k.
            Assert.True(DB.ComplectAdd(new ClassComplect { Product = Board, ComponentID = R1, Num = 3, Position = "R1-R3", Note = "" }));
            Assert.True(DB.ComplectAdd(new ClassComplect { Product = Board, ComponentID = R2, Num = 1, Position = "R4", Note = "" }));
            using (FormVedPok form = new FormVedPok(DB, Config))
            {
                Get<RadioButton>(form, "rbProduct").Checked = true;
                // The product is written straight into the private field instead of being picked
                // in the form.
                form.GetType().GetField("objProduct", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new ClassProduct { ID = Board, Name = "Board" });
                Get<NumericUpDown>(form, "numCount").Value = 10;
                // With rbOnly, R 1k is left out: 10 needed against 50 in stock. R 10k needs 30
                // against 25, so 5 must be bought at 1.20 from Mega Parts, the later receipt.
                Get<RadioButton>(form, "rbOnly").Checked = true;

                // 10 boards need 30 R 10k against 25 in stock, and 10 R 1k against 50.
                List<ClassComponentEx> buy = new List<ClassComponentEx>();
                string criteria = (string)Call(form, "CalcProduct", "", buy)[0];
                ClassComponentEx r1 = Assert.Single(buy);
                Assert.Equal("R 10k", r1.Name);
                Assert.Equal(5, r1.PurchaseNum);
                Assert.Equal(1.2f, r1.Price);
                Assert.Equal("Mega Parts", r1.ProviderName);
                Assert.Single(Pages(() => new ClassPrintVe(Config).Preview(criteria, buy)));
            }
        }

        [Fact]
        public void ApplicabilityListsTheProductsOfAComponent()
        {
            int amp = DB.ProductAdd(new ClassProduct { Name = "Amp" });
            Assert.True(DB.ComplectAdd(new ClassComplect { Product = Board, ComponentID = R1, Num = 3, Position = "R1-R3", Note = "" }));
            Assert.True(DB.ComplectAdd(new ClassComplect { Product = amp, ComponentID = R1, Num = 1, Position = "R7", Note = "" }));
            // This R 1k row must not appear in the R 10k list below.
            Assert.True(DB.ComplectAdd(new ClassComplect { Product = amp, ComponentID = R2, Num = 2, Position = "R8", Note = "" }));

            List<ClassRecPrim> rows = new List<ClassRecPrim>();
            Assert.True(DB.ComplectLoadByComponent(R1, rows));
            // Sorted because the order of rows from the database is not checked.
            Assert.Equal(new[] { "Amp R7 1", "Board R1-R3 3" }, rows.Select(r => r.ProductName + " " + r.Position + " " + r.Count).OrderBy(s => s));
            Assert.Single(Pages(() => new ClassPrintPr(Config).Preview("R 10k", rows)));
        }

        [Fact]
        public void RangeOfSuppliesHoldsTheVendorsReceiptsOfThePeriod()
        {
            List<ClassRec> recs = new List<ClassRec>();
            // The range ends on March 10 and still includes that day's receipt.
            Assert.True(DB.RecsLoadByProvider(V2, March3, March10, recs));
            Assert.Equal(new[] { "R 10k 15", "R 1k 50" }, recs.Select(r => r.CompName + " " + r.Num));
            Assert.Single(Pages(() => new ClassPrintNo(Config).Preview("period", "Mega Parts", recs)));

            // March 3 holds only Chip Shop's receipt, so this vendor has none. The list still held
            // two rows, so the load clears it first.
            DB.RecsLoadByProvider(V2, March3, March3, recs);
            Assert.Empty(recs);
        }

        [Fact]
        public void RangeOfSuppliesCountsAComponentOnceAcrossThePageBreak()
        {
            // 27 rows fill page one, so the 28th receipt of the same part is on page two.
            List<ClassRec> recs = new List<ClassRec>();
            // Every row names the same component, so the count must stay at 1 across both pages.
            for (int i = 1; i <= 28; i++)
                recs.Add(new ClassRec { SN = i, Num = 1, Comp = { Name = "R 10k" } });
            ClassPrintNo print = new ClassPrintNo(Config);
            Assert.Equal(2, Pages(() => print.Preview("period", "Mega Parts", recs)).Length);
            Assert.Equal(1, Get<int>(print, "Positions"));
        }

        [Fact]
        public void PriceDynamicsShowsTheDateAndVendorOfEachReceipt()
        {
            ClassFilterRec filter = new ClassFilterRec { CompID = R1, IsPeriod = true, DTBegin = March3, DTEnd = March10 };
            List<ClassRec> recs = new List<ClassRec>();
            Assert.True(DB.RecsLoadByComponent(filter, recs));
            // Receipts come back in date order, each with its own vendor and price.
            Assert.Equal(new[] { March3, March10 }, recs.Select(r => r.DT));
            Assert.Equal(new[] { "Chip Shop", "Mega Parts" }, recs.Select(r => r.VendorName));
            Assert.Equal(new[] { 1f, 1.2f }, recs.Select(r => r.Price));
            Assert.Single(Pages(() => new ClassPrintDy(Config).Preview("period", "R 10k", recs)));
        }

        [Fact]
        public void MovingInvoicePrintedAgainTotalsOnlyItsOwnLines()
        {
            FormMain.DBase = DB;
            ClassPrintNaM print = new ClassPrintNaM(Config);
            // One line of 2 × 50 = 100 gives VAT 20 and a gross amount of 120.
            List<ClassRec> recs = new List<ClassRec> { new ClassRec { Num = 2, Price = 50f } };
            Action run = () =>
            {
                // Mono's preview has no ToolStrip for the print button: Print stops after the totals.
                try { print.Print(new Torlafen.Report(), new ClassDoc(), recs); } catch (InvalidCastException) { }
            };
            run();
            float[] first = { Get<float>(print, "TotalVAT"), Get<float>(print, "TotalGrossAmount") };
            Assert.Equal(new[] { 20f, 120f }, first);
            // If the totals carried over between calls, this run would give 40 and 240.
            run();
            Assert.Equal(first, new[] { Get<float>(print, "TotalVAT"), Get<float>(print, "TotalGrossAmount") });
        }

        [Fact]
        public void GroupedListPrintedAfterItsPreviewStartsWithItsGroupHeader()
        {
            // One group, so the preview ends in the group the printed copy starts with.
            Torlafen.Report rep = new Torlafen.Report();
            rep.GroupHeader.Objects.Add(new Torlafen.ClassObjectField { Field = "GroupName" });
            rep.TableData.Objects.Add(new Torlafen.ClassObjectField { Field = "Name" });
            int headers = 0;
            Action<Torlafen.ClassDocument> printTwice = doc =>
            {
                // Each GroupName request counts as one group header, and the counter is reset
                // before each run.
                doc.EventFieldTable += (string f, int r, ref string v) => { if (f == "GroupName") headers++; };
                foreach (string run in new[] { "preview", "print" })
                {
                    headers = 0;
                    doc.Document.PrintController = new PreviewPrintController();
                    doc.Document.Print();
                    Assert.True(headers == 1, run + ": " + headers + " group headers");
                }
            };

            // Both specs share one section, and both payments below share one cost item, so each
            // list has a single group.
            List<ClassSpec> specs = new List<ClassSpec> { new ClassSpec { SectionName = "Details", Name = "R1" }, new ClassSpec { SectionName = "Details", Name = "R2" } };
            ClassPrintSpec spec = new ClassPrintSpec(Config);
            // Mono's preview has no ToolStrip for the print button: Print stops before the dialog.
            try { spec.Print(rep, new ClassProduct(), specs); } catch (InvalidCastException) { }
            printTwice(Get<Torlafen.ClassDocument>(spec, "_Doc"));

            ClassList<ClassPayment> payments = new ClassList<ClassPayment> { new ClassPayment { CostItem = "Rent" }, new ClassPayment { CostItem = "Rent" } };
            ClassPrintPay pay = new ClassPrintPay(Config);
            // The pages are not used; Pages only drives the preview dialog, and Print must return
            // true.
            Pages(() => pay.Print(true, rep, payments));
            printTwice(Get<Torlafen.ClassDocument>(pay, "_Doc"));
        }

        [Fact]
        public void AmountInWordsSpellsItsMillions()
        {
            Assert.Equal("Один миллион рублей 00 копеек", ClassSumma.GetLongString("1000000"));
            Assert.Equal("Один миллион двести тридцать четыре тысячи пятьсот шестьдесят семь рублей 89 копеек", ClassSumma.GetLongString("1234567.89"));
            Assert.Equal("Двенадцать миллионов пять рублей 00 копеек", ClassSumma.GetLongString("12000005"));
            // The count form has no currency words and ends in a space.
            Assert.Equal("Два миллиона триста тысяч ", ClassSumma.GetCountString("2300000"));
        }

        [Fact]
        public void KitCostingPreviewsItsWholeLandscapePage()
        {
            // The last column, the party cost, ends 280 mm across, past the side of a portrait page.
            Bitmap page = (Bitmap)Pages(() => new ClassPrintCaK(Config).Preview(new ClassKit { Name = "Kit" })).Single().Image;
            // At 100 dpi, 280 mm is about 1102 px, so a portrait page narrower than 280 mm fails
            // this check.
            Assert.True(page.Width > 280 * Graphics.FromImage(page).DpiX / 25.4f, "page: " + page.Size);
        }
    }
}

/*
 * Exercises Comp's stock, invoice, log and analytics paths. The constructor builds a fresh SQLite
 * database in its own temp directory, loads it, makes the default user active and adds sections A1
 * and A2 and components R1 and R2 for every test. Tests call ClassDB directly with documents built
 * by Doc, Rec and Save, or open forms and reach their private members by reflection, answering
 * their modal dialogs from Application.Idle in Answer. FormMain's static DBase and config are set
 * by AsFormMain or AsServer and restored in Dispose. ServerDB keeps some ClassDB calls in memory,
 * and PreviewPages counts printed pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// Stock, invoices, log and analytics of Comp (FormInputs, FormOutput, FormNacl, FormLog,
    /// FormOborot, FormPrimAll) through ClassDB over the OleDb stand-in and the ClassPrint* class
    /// that prints each of them.
    /// </summary>
    public class CompStockTests : IDisposable
    {
        /// <summary>
        /// A random temp directory per instance. xUnit builds one instance per test, so no test
        /// sees another test's database.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "CompStock_" + Path.GetRandomFileName());
        /// <summary>
        /// A default ClassConfig handed to the forms and print classes. AsFormMain and AsServer
        /// also make it FormMain's config.
        /// </summary>
        readonly ClassConfig Config = new ClassConfig();
        readonly ClassDB DB = new ClassDB();
        /// <summary>
        /// IDs returned by StoreAdd and ComponentAdd in the constructor; the tests only read them.
        /// </summary>
        readonly int Store1, Store2, R1, R2;
        // What a FormMain gave the later forms before the test, set back in Dispose.
        readonly ClassDB MainDB = FormMain.DBase;
        /// <summary>
        /// FormMain's private static config field. Because it is static, the instance initializer
        /// below can read through it when each test object is built.
        /// </summary>
        static readonly FieldInfo MainConfig = typeof(FormMain).GetField("config", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// Captured before any test runs AsFormMain or AsServer, so that Dispose can put it back.
        /// </summary>
        readonly object MainConf = MainConfig.GetValue(null);

        /// <summary>
        /// LoadData runs before SetDefault, as on a start without login, so an active user exists
        /// before any form opens. The sections and components added after that are the fixtures
        /// every test uses.
        /// </summary>
        public CompStockTests()
        {
            Directory.CreateDirectory(Dir);
            Assert.True(DB.Open(CompDbTests.Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompDbTests.CompSql()))));
            DB.LoadData();
            DB.Users.SetDefault();
            Store1 = DB.StoreAdd(new ClassStore { Name = "A1" });
            Store2 = DB.StoreAdd(new ClassStore { Name = "A2" });
            R1 = DB.ComponentAdd(new ClassComponent { Name = "R1 10k" });
            R2 = DB.ComponentAdd(new ClassComponent { Name = "R2 1k" });
        }

        public void Dispose()
        {
            // The statics go back first, so a later test that reads FormMain sees what was there
            // before this one. The database is then closed before its directory is deleted.
            FormMain.DBase = MainDB;
            MainConfig.SetValue(null, MainConf);
            DB.Close();
            Directory.Delete(Dir, true);
        }

        // --- what the forms hand to ClassDB

        ClassDoc Doc(ClassDoc.enumKind kind, string number, int store = 0)
        {
            // Dated today. The log test filters the current month and the turnover test filters
            // today, so these documents fall inside both.
            ClassDoc doc = new ClassDoc { Kind = kind, DocN = number, Data = DateTime.Today };
            // Left at 0 when no store is given, as for the issue invoices, whose lines name a
            // stock row instead.
            doc.Store.ID = store;
            return doc;
        }

        /// <summary>
        /// stockID names the stock row an issue takes from. Receipts leave it at 0 and go into the
        /// section of the invoice.
        /// </summary>
        static ClassRec Rec(ClassRec.enumEvent ev, int comp, int num, float price, int stockID = 0)
        {
            ClassRec rec = new ClassRec { EventCode = ev, Num = num, Price = price };
            rec.Comp.ID = comp;
            rec.Comp.StockID = stockID;
            return rec;
        }

        /// <summary>
        /// Wraps the lines in the BindingList that DocAddFull takes and returns its success, so a
        /// refused document shows as false.
        /// </summary>
        bool Save(ClassDoc doc, params ClassRec[] recs) { return DB.DocAddFull(doc, new BindingList<ClassRec>(recs.ToList())); }

        /// <summary>
        /// Loads the component's stock rows across all sections with an IsComp filter. The assert
        /// fails the test if the load itself fails.
        /// </summary>
        List<ClassComponentEx> Stock(int comp)
        {
            BindingList<ClassComponentEx> stocks = new BindingList<ClassComponentEx>();
            Assert.True(DB.StocksLoadByFilter(new ClassFilter { IsComp = true, CompID = comp }, stocks));
            return stocks.ToList();
        }

        // --- the forms, opened by a form other than FormMain, and the dialogs they open

        static T Open<T>(T form) where T : Form
        {
            form.Owner = new Form();
            form.Show();
            return form;
        }

        /// <summary>
        /// The later forms reach the database and the settings through FormMain, as FormMain
        /// gives them.
        /// </summary>
        void AsFormMain()
        {
            // The hand-over is static: DBase and config stay set until Dispose restores them.
            FormMain.DBase = DB;
            MainConfig.SetValue(null, Config);
        }

        /// <summary>
        /// A server backend as the later forms use it: order positions, reserve lines, goods, one
        /// BOM for every product and stock rows kept in lists; GoodDelete fails for FailGoodID,
        /// a finished good's receipt for the product FailGoodID.
        /// </summary>
        class ServerDB : ClassDB
        {
            public List<ClassOrderPos> OrderPos = new List<ClassOrderPos>();
            public List<ClassResItem> ResPos = new List<ClassResItem>();
            public List<ClassProductEx> Goods = new List<ClassProductEx>();
            public List<ClassBOM> Bom = new List<ClassBOM>();
            public List<ClassComponentEx> Stocks = new List<ClassComponentEx>();
            /// <summary>
            /// Zero by default. A test sets it to an ID and later back to 0 to let a retry through.
            /// </summary>
            public int FailGoodID;
            /// <summary>
            /// Ignores BomID and FlagSum and copies each line of Bom as a new ClassBOM sharing the
            /// same Comp, so every product has the same bill.
            /// </summary>
            public override bool ComplectLoadByBOM(int BomID, bool FlagSum, BindingList<ClassBOM> Complect)
            {
                foreach (ClassBOM b in Bom) Complect.Add(new ClassBOM { Comp = b.Comp, Num = b.Num });
                return true;
            }
            /// <summary>
            /// Matches Filter.CompID only. The parameter named Stocks hides the field, so
            /// this.Stocks names the list.
            /// </summary>
            public override bool StocksLoadByFilter(ClassFilter Filter, BindingList<ClassComponentEx> Stocks, bool FlagNoPhoto = false)
            {
                foreach (ClassComponentEx s in this.Stocks.Where(s => s.ID == Filter.CompID)) Stocks.Add(s);
                return true;
            }
            /// <summary>
            /// Fails for FailGoodID's product; otherwise it adds a good through GoodAdd, where a
            /// returned ID of 0 would also count as failure.
            /// </summary>
            public override bool EventGoodAdd(ClassFinishedGood fGood)
            {
                return fGood.Product.ID != FailGoodID && GoodAdd(new ClassProductEx { ID = fGood.Product.ID }) != 0;
            }
            /// <summary>
            /// Clears the list first, so a reload replaces the shown positions instead of appending
            /// to them, and then keeps only the filter's order.
            /// </summary>
            public override bool OrderPosLoad(ClassFilterRec Filter, ClassList<ClassOrderPos> Positions)
            {
                Positions.Clear();
                foreach (ClassOrderPos p in OrderPos.Where(p => p.Order.ID == Filter.Order)) Positions.Add(p);
                return true;
            }
            /// <summary>
            /// The ID is the list count after adding: 1, 2 and so on, in the order added.
            /// </summary>
            public override int OrderPosAdd(ClassOrderPos obj) { OrderPos.Add(obj); return obj.ID = OrderPos.Count; }
            public override bool OrderPosEdit(ClassOrderPos obj) { return true; }
            /// <summary>
            /// No earlier record exists, so the forms find no last price.
            /// </summary>
            public override bool RecLoadForPrice(int ComponentID, int ProviderID, ClassRec obj) { return false; }
            public override int ResPosAdd(ClassResItem obj) { ResPos.Add(obj); return ResPos.Count; }
            /// <summary>
            /// Succeeds only when the ID is not FailGoodID and exactly one good with that ID was
            /// removed.
            /// </summary>
            public override bool GoodDelete(int ID) { return ID != FailGoodID && Goods.RemoveAll(g => g.GoodID == ID) == 1; }
            /// <summary>
            /// GoodID is 100 plus the new count. Goods added by a form therefore get 101 and up and
            /// never clash with the IDs 1 to 4 that a test seeds.
            /// </summary>
            public override int GoodAdd(ClassProductEx obj) { Goods.Add(obj); return obj.GoodID = 100 + Goods.Count; }
        }

        /// <summary>
        /// Works like AsFormMain, but FormMain gets the in-memory ServerDB, which the test keeps so
        /// it can inspect the lists.
        /// </summary>
        ServerDB AsServer()
        {
            ServerDB db = new ServerDB();
            FormMain.DBase = db;
            MainConfig.SetValue(null, Config);
            return db;
        }

        /// <summary>
        /// Reflects over the runtime type's private instance fields. A misspelt name yields null
        /// and throws, which fails the test.
        /// </summary>
        static void SetField(Form form, string name, object value)
        {
            form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        /// <summary>
        /// Invokes a private instance method. An exception thrown inside it arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static object Call(Form form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs a form's handler and answers each dialog it opens (a message box, FormBuy,
        /// FormStock...) with answer; a dialog the answer leaves open is closed.
        /// </summary>
        static void Answer(Action handler, Action<Form> answer)
        {
            EventHandler idle = (s, e) =>
            {
                // Takes a snapshot, because closing a dialog changes OpenForms. Only modal,
                // visible forms count, so the modeless form under test is skipped.
                foreach (Form dlg in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    answer(dlg);
                    // A dialog the answer left open is closed, which ends its ShowDialog with
                    // DialogResult.Cancel.
                    if (dlg.Visible) dlg.Close();
                }
            };
            Application.Idle += idle;
            try { handler(); }
            finally { Application.Idle -= idle; }
        }

        /// <summary>
        /// Answers nothing, so Answer simply closes every dialog, which reads as a cancel.
        /// </summary>
        static Action<Form> Dismiss = dlg => { };

        /// <summary>
        /// Runs a print class's Preview, and while its dialog is open prints the same document to a
        /// preview controller: the pages it makes.
        /// </summary>
        static int PreviewPages(Func<bool> preview)
        {
            int pages = -1;
            EventHandler idle = null;
            bool printed = false;
            idle = (s, e) =>
            {
                PrintPreviewDialog dlg = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                if (dlg == null) return;
                if (printed) { dlg.Close(); return; }   // closed again on each idle until the dialog has ended
                printed = true;
                // The document the dialog holds is printed again through a preview controller,
                // which renders the pages in memory instead of sending them to a printer.
                PreviewPrintController ctl = new PreviewPrintController();
                dlg.Document.PrintController = ctl;
                dlg.Document.Print();
                // There is one PreviewPageInfo per page, so the array length is the page count.
                pages = ctl.GetPreviewPageInfo().Length;
                dlg.Close();
            };
            Application.Idle += idle;
            Assert.True(preview());
            Application.Idle -= idle;
            return pages;
        }

        [Fact]
        public void ReceiptRaisesStockAndWriteOffLowersIt()
        {
            // FormInputs: two lines of one component into one section make one stock row.
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", Store1),
                Rec(ClassRec.enumEvent.Receipt, R1, 10, 1.5f), Rec(ClassRec.enumEvent.Receipt, R1, 5, 1.5f)));
            // The 10 + 5 pieces give a single row of 15, placed in Store1 from the invoice header.
            ClassComponentEx row = Assert.Single(Stock(R1));
            Assert.Equal(15, (int)row.Num);
            Assert.Equal(Store1, row.Store.ID);

            // FormOutput: 4 off leaves 11; more than the row holds is refused and nothing moves.
            Assert.True(Save(Doc(ClassDoc.enumKind.Output, "1"), Rec(ClassRec.enumEvent.Issue, R1, 4, 2f, row.StockID)));
            // StockCount sums the pieces over all rows. Only R1 is stocked, so 15 − 4 = 11.
            Assert.Equal(11, DB.StockCount());
            Assert.False(Save(Doc(ClassDoc.enumKind.Output, "2"), Rec(ClassRec.enumEvent.Issue, R1, 12, 2f, row.StockID)));
            Assert.Equal(11, DB.StockCount());
            BindingList<ClassDoc> outs = new BindingList<ClassDoc>();
            // Only the first issue invoice is listed, so the refused save left no document behind.
            // Its number "2" is used again below.
            DB.DocsLoad(ClassDoc.enumKind.Output, outs);
            Assert.Single(outs);

            // The rest written off: the row goes.
            Assert.True(Save(Doc(ClassDoc.enumKind.Output, "2"), Rec(ClassRec.enumEvent.Issue, R1, 11, 2f, row.StockID)));
            // 11 − 11 = 0, and no empty row is kept for R1.
            Assert.Empty(Stock(R1));
        }

        [Fact]
        public void AddComponentsSavesNewAndExistingReceiptsInTheInvoiceSection()
        {
            FormInputs form = Open(new FormInputs(DB, Config));
            BindingList<ClassRec> recs = Field<BindingList<ClassRec>>(form, "Recs");
            // FormStock put the lines into A1; without StoreDefault the invoice's section A2 takes them.
            ClassRec r1 = Rec(ClassRec.enumEvent.Receipt, R1, 10, 1.5f);
            r1.Comp.Store.ID = Store1;
            recs.Add(r1);
            // Save is the form's private handler. Dismiss closes any message box it shows, and the
            // form empties Recs after saving.
            Answer(() => Call(form, "Save", Doc(ClassDoc.enumKind.Input, "5", Store2)), Dismiss);
            Assert.Empty(recs);

            BindingList<ClassDoc> docs = new BindingList<ClassDoc>();
            // The saved invoice is read back, so the second save goes into it instead of creating
            // another invoice.
            DB.DocsLoad(ClassDoc.enumKind.Input, docs);
            recs.Add(Rec(ClassRec.enumEvent.Receipt, R1, 5, 2f));
            // The loaded header is given Store2 before the new line is saved into this existing
            // invoice.
            docs[0].Store.ID = Store2;
            Answer(() => Call(form, "Save", docs[0]), Dismiss);
            form.Close();

            // Both lines in the one invoice, logged where the stock went; the price is the last one.
            DB.DocsLoad(ClassDoc.enumKind.Input, docs);
            List<ClassRec> logged = new List<ClassRec>();
            DB.RecsLoad(Assert.Single(docs).ID, logged);
            Assert.Equal(new[] { Store2, Store2 }, logged.Select(r => r.Store.ID));
            ClassComponentEx row = Assert.Single(Stock(R1));
            // One row of 10 + 5 = 15 in Store2 at price 2, the second line's price. Section,
            // quantity and price are compared as one string.
            Assert.Equal(Store2 + " 15 2", row.Store.ID + " " + row.Num + " " + row.Price);
        }

        [Fact]
        public void AddComponentsAnswersTheFreeComponentLimitWithFormBuy()
        {
            // Exactly MaxStockComps distinct components, one piece each, all received in one
            // invoice, fill the free component limit.
            ClassRec[] recs = Enumerable.Range(0, ClassLic.MaxStockComps)
                .Select(i => Rec(ClassRec.enumEvent.Receipt, DB.ComponentAdd(new ClassComponent { Name = "C" + i }), 1, 1f)).ToArray();
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", Store1), recs));

            FormInputs form = Open(new FormInputs(DB, Config));
            List<string> asked = new List<string>();
            // Records each dialog's type name and lblMessage text. Only FormBuy with the
            // LimitComponents text is expected.
            Answer(() => Call(form, "toolAdd_Click", null, EventArgs.Empty),
                   dlg => asked.Add(dlg.GetType().Name + ": " + Field<Label>(dlg, "lblMessage").Text));
            form.Close();
            Assert.Equal(new[] { "FormBuy: " + ClassLoc.Str("LimitComponents") }, asked);
        }

        [Fact]
        public void WriteOffSpreadsOverStockRowsReportsShortageAndLowersStock()
        {
            // R1 now has 4 pieces in A1 and 3 in A2, 7 in all.
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", Store1), Rec(ClassRec.enumEvent.Receipt, R1, 4, 1f)));
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "2", Store2), Rec(ClassRec.enumEvent.Receipt, R1, 3, 1f)));
            FormOutput form = Open(new FormOutput(DB, Config));
            BindingList<ClassRec> recs = Field<BindingList<ClassRec>>(form, "Recs");

            // 10 asked of 4 + 3 on hand: both rows taken whole, the shortage flagged.
            object[] args = { false, 10, new BindingList<ClassComponentEx>(Stock(R1)) };
            // The first parameter is passed by reference. Invoke writes its new value back into
            // args, which is why args[0] is read after the call.
            Call(form, "AddRecs", args);
            Assert.True((bool)args[0]);
            // Rows are taken in the order Stock lists them, A1 first, each up to what it holds.
            // The request is 10, but only 4 + 3 are on hand.
            Assert.Equal(new[] { 4, 3 }, recs.Select(r => (int)r.Num));
            // 5 asked: 4 and 1, no shortage.
            recs.Clear();
            args = new object[] { false, 5, new BindingList<ClassComponentEx>(Stock(R1)) };
            Call(form, "AddRecs", args);
            Assert.False((bool)args[0]);
            Assert.Equal(new[] { 4, 1 }, recs.Select(r => (int)r.Num));

            Answer(() => Call(form, "Save", Doc(ClassDoc.enumKind.Output, "1")), Dismiss);
            form.Close();
            Assert.Empty(recs);
            // A1's 4 pieces are gone together with their row, and A2 keeps 3 − 1 = 2.
            Assert.Equal(Store2 + " 2", string.Join(";", Stock(R1).Select(r => r.Store.ID + " " + r.Num)));
        }

        [Fact]
        public void FindComponentsFilterMovePartWriteOffAndEditWithTotals()
        {
            // R1 has 10 pieces and R2 has 6, both in A1.
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", Store1), Rec(ClassRec.enumEvent.Receipt, R1, 10, 1f), Rec(ClassRec.enumEvent.Receipt, R2, 6, 1f)));

            // FormFilter: a name and a section; a ticked category with none picked is left out.
            FormFilter filter = Open(new FormFilter(DB, new ClassFilter()));
            Field<CheckBox>(filter, "cbName").Checked = true;
            Field<TextBox>(filter, "txtName").Text = "R1 ";
            Field<CheckBox>(filter, "cbGroup").Checked = true;
            Field<CheckBox>(filter, "cbStore").Checked = true;
            // The private Store field holds the chosen section, so no picker dialog is needed.
            filter.GetType().GetField("Store", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(filter, new ClassStore { ID = Store1, Name = "A1" });
            Call(filter, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.Yes, filter.DialogResult);
            Assert.False(filter.Filter.IsGroup);
            BindingList<ClassComponentEx> found = new BindingList<ClassComponentEx>();
            DB.StocksLoadByFilter(filter.Filter, found);
            // The name and section together leave only R1's row in A1.
            ClassComponentEx row = Assert.Single(found);

            // FormStocks moves 4 of 10 to A2 (FormCount), then writes 1 off there (FormStockSub).
            Assert.True(DB.StockMove(Store2, row, 4));
            ClassComponentEx moved = Stock(R1).Single(r => r.Store.ID == Store2);
            // Writing off 1 of the 4 in A2 leaves 3.
            Assert.True(DB.EventSub(moved, 1));
            Assert.Equal("A1 6;A2 3", string.Join(";", Stock(R1).OrderBy(r => r.StoreName).Select(r => r.StoreName + " " + r.Num)));

            // Editing a line in FormStock: the grid and its totals show the new quantity.
            FormStocks form = Open(new FormStocks(DB, Config));
            // The sub-section box is ticked before the grid is read. The current cell is put on
            // R2's row, the one toolEdit changes.
            Field<CheckBox>(form, "cbStoreSub").Checked = true;
            DataGridView grid = Field<DataGridView>(form, "grid");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((ClassComponentEx)r.DataBoundItem).ID == R2).Cells[1];
            Answer(() => Call(form, "toolEdit_Click", null, EventArgs.Empty), dlg =>
            {
                // The edit dialog gets 20 in numNum and is confirmed through its OK handler.
                Field<NumericUpDown>(dlg, "numNum").Value = 20;
                Call(dlg, "btnOK_Click", null, EventArgs.Empty);
            });
            // The second count totals the shown pieces: R1's 6 + 3 and R2's edited 20 give 29.
            Assert.Equal("29", Field<ToolStripStatusLabel>(form, "statusCount2").Text);
            form.Close();
            Assert.Equal(20, (int)Assert.Single(Stock(R2)).Num);
        }

        [Fact]
        public void MoveRefusesOnlyTheLinesOwnSection()
        {
            // A1.1 is a child section of A1, and the receipt puts 10 of R1 there.
            int sub = DB.StoreAdd(new ClassStore { Name = "A1.1", Parent = Store1 });
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", sub), Rec(ClassRec.enumEvent.Receipt, R1, 10, 1f)));
            FormStocks form = Open(new FormStocks(DB, Config));
            FieldInfo storeID = form.GetType().GetField("StoreID", BindingFlags.NonPublic | BindingFlags.Instance);
            List<string> asked = new List<string>();
            // Answers FormStore with A1 and records the caption of any other dialog. An empty list
            // therefore means the move went ahead without being refused.
            Action<Form> toA1 = dlg =>
            {
                if (!(dlg is FormStore)) { asked.Add(dlg.Text); return; }
                ((FormStore)dlg).SelectedStore = new ClassStore { ID = Store1 };
                dlg.DialogResult = DialogResult.OK;
            };

            // A1 with its sections shows the line in A1.1; it moves up into A1.
            DataGridView grid = Field<DataGridView>(form, "grid");
            storeID.SetValue(form, Store1);
            Field<CheckBox>(form, "cbStoreSub").Checked = true;
            grid.CurrentCell = grid.Rows[0].Cells[1];
            Answer(() => Call(form, "toolMoveAll_Click", null, EventArgs.Empty), toA1);
            Assert.Equal(Store1 + " 10", string.Join(";", Stock(R1).Select(r => r.Store.ID + " " + r.Num)));
            Assert.Empty(asked);

            // All sections: the line now in A1 is not moved into A1 again.
            storeID.SetValue(form, 0);
            // RefreshTable reloads the grid with StoreID 0, so the current cell is set again on
            // its first row.
            Call(form, "RefreshTable");
            grid.CurrentCell = grid.Rows[0].Cells[1];
            Answer(() => Call(form, "toolMoveAll_Click", null, EventArgs.Empty), toA1);
            // The refusal is a dialog whose caption is the localised Move text, and no other
            // dialog appears.
            Assert.Equal(new[] { ClassLoc.Str("Move") }, asked);
            form.Close();
        }

        [Fact]
        public void CancelledReceiptLeavesTheLineAsStored()
        {
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", Store1), Rec(ClassRec.enumEvent.Receipt, R1, 10, 1f)));
            FormStocks form = Open(new FormStocks(DB, Config));
            Field<CheckBox>(form, "cbStoreSub").Checked = true;
            DataGridView grid = Field<DataGridView>(form, "grid");
            grid.CurrentCell = grid.Rows[0].Cells[1];
            // Dismiss closes the receipt dialog without an answer, so the receipt is cancelled.
            Answer(() => Call(form, "toolContextAdd_Click", null, EventArgs.Empty), Dismiss);
            ClassComponentEx row = (ClassComponentEx)grid.Rows[0].DataBoundItem;
            // The grid's row object keeps 10 pieces and the StockID still stored for R1.
            Assert.Equal("10 " + Stock(R1).Single().StockID, row.Num + " " + row.StockID);
            form.Close();
        }

        [Fact]
        public void OutgoingInvoicePickedForSelectionAndPreviewed()
        {
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", Store1), Rec(ClassRec.enumEvent.Receipt, R1, 5, 1f)));
            // Issues 2 of the 5 at price 3 from R1's one row.
            Assert.True(Save(Doc(ClassDoc.enumKind.Output, "9"), Rec(ClassRec.enumEvent.Issue, R1, 2, 3f, Stock(R1)[0].StockID)));

            // Opened from FormMain's menu there is nothing to select.
            FormNacl list = Open(new FormNacl(DB, Config, ClassDoc.enumKind.Output, false));
            Assert.False(Field<ToolStripButton>(list, "toolSelect").Enabled);
            list.Close();

            // From FormOutput's "save to an existing invoice": the current one, with its records.
            FormNacl pick = Open(new FormNacl(DB, Config, ClassDoc.enumKind.Output, true));
            // Opened with the select flag, the list starts on the one issue invoice and loads its
            // single record.
            Assert.Equal("R1 10k", Assert.Single(Field<List<ClassRec>>(pick, "Recs")).CompName);
            Call(pick, "toolSelect_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, pick.DialogResult);
            Assert.Equal("9", pick.SelectedDoc.DocN);
            // The chosen invoice and its records print on one preview page.
            Assert.Equal(1, PreviewPages(() => new ClassPrintNaR(Config).Preview(pick.SelectedDoc, Field<List<ClassRec>>(pick, "Recs"))));
        }

        [Fact]
        public void FreeLimitsCountComponentsAndPieces()
        {
            Assert.Equal(ClassLic.eLic.Free, ClassLic.Lic);
            Assert.Equal(70, ClassLic.MaxStockComps);
            Assert.Equal(1000, ClassLic.MaxStockCount);
            // One component in two sections counts once against MaxStockComps.
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", Store1), Rec(ClassRec.enumEvent.Receipt, R1, 600, 1f)));
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "2", Store2), Rec(ClassRec.enumEvent.Receipt, R1, 300, 1f), Rec(ClassRec.enumEvent.Receipt, R2, 100, 1f)));
            // R1 in two sections plus R2 count as 2 components, and 600 + 300 + 100 = 1000 pieces.
            Assert.Equal(2, DB.StockComps());
            Assert.Equal(1000, DB.StockCount());
            // The total has reached MaxStockCount, and the saves that reached it were still
            // accepted above.
            Assert.True(DB.StockCount() >= ClassLic.MaxStockCount);
        }

        [Fact]
        public void InvoiceListedEditedPrintedAndDeletedWithItsRecords()
        {
            ClassProvider vendor = new ClassProvider { Name = "Vendor A" };
            // ProviderAdd sets vendor.ID, which the invoice header then takes.
            DB.ProviderAdd(vendor);
            ClassDoc doc = Doc(ClassDoc.enumKind.Input, "7", Store1);
            doc.Provider.ID = vendor.ID;
            Assert.True(Save(doc, Rec(ClassRec.enumEvent.Receipt, R1, 3, 2f), Rec(ClassRec.enumEvent.Receipt, R2, 4, 0.5f)));

            // FormNacl: the incoming list, the header edited, the records of the invoice.
            BindingList<ClassDoc> docs = new BindingList<ClassDoc>();
            DB.DocsLoad(ClassDoc.enumKind.Input, docs);
            ClassDoc listed = Assert.Single(docs);
            // The listed invoice carries its vendor's name.
            Assert.Equal("Vendor A", listed.ProviderName);
            listed.DocN = "7a";
            // DocEdit writes the changed header, and the reload shows the new number.
            Assert.True(DB.DocEdit(listed));
            DB.DocsLoad(ClassDoc.enumKind.Input, docs);
            Assert.Equal("7a", docs[0].DocN);
            List<ClassRec> recs = new List<ClassRec>();
            DB.RecsLoad(listed.ID, recs);
            Assert.Equal(new[] { "R1 10k", "R2 1k" }, recs.Select(r => r.CompName));
            // The sum is 3 × 2 + 4 × 0.5 = 8.
            Assert.Equal(8f, recs.Sum(r => r.Summa));
            Assert.Equal(1, PreviewPages(() => new ClassPrintNa(Config).Preview(listed, recs)));

            // Deleting the invoice also removes its records, so both lists come back empty.
            Assert.True(DB.DocDel(listed.ID));
            DB.DocsLoad(ClassDoc.enumKind.Input, docs);
            Assert.Empty(docs);
            DB.RecsLoad(listed.ID, recs);
            Assert.Empty(recs);
        }

        [Fact]
        public void RecordsOfOneComponentDeletedFromAnInvoice()
        {
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "7", Store1), Rec(ClassRec.enumEvent.Receipt, R1, 3, 2f), Rec(ClassRec.enumEvent.Receipt, R2, 4, 0.5f)));
            BindingList<ClassDoc> docs = new BindingList<ClassDoc>();
            DB.DocsLoad(ClassDoc.enumKind.Input, docs);

            // Both DocID and CompID: the invoice's lines of R1 only.
            Assert.True(DB.RecsDel(new ClassFilterRec { DocID = docs[0].ID, CompID = R1 }));
            List<ClassRec> recs = new List<ClassRec>();
            DB.RecsLoad(docs[0].ID, recs);
            Assert.Equal(new[] { "R2 1k" }, recs.Select(r => r.CompName));
        }

        [Fact]
        public void LogFiltersByEventPrintsAndDeletesWhatItShows()
        {
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", Store1), Rec(ClassRec.enumEvent.Receipt, R1, 5, 1f), Rec(ClassRec.enumEvent.Receipt, R2, 2, 1f)));
            int stock = Stock(R1)[0].StockID;
            Assert.True(Save(Doc(ClassDoc.enumKind.Output, "1"), Rec(ClassRec.enumEvent.Issue, R1, 1, 1f, stock)));

            // FormLog over the current month, then receipts only (FormLogFind's Event).
            ClassFilterRec filter = new ClassFilterRec { IsPeriod = true, DTBegin = DateTime.Today.AddDays(1 - DateTime.Today.Day), DTEnd = DateTime.Today };
            BindingList<ClassRec> log = new BindingList<ClassRec>();
            // The period runs from the first of the month to today; on the 15th, AddDays(1 − 15)
            // goes back 14 days. It holds two receipts and one issue.
            Assert.True(DB.RecsLoad(filter, log));
            Assert.Equal(3, log.Count);
            // Each record carries today's date.
            Assert.All(log, r => Assert.Equal(DateTime.Today, r.DT.Date));
            filter.Event = ClassRec.enumEvent.Receipt;
            DB.RecsLoad(filter, log);
            Assert.Equal(new[] { "R1 10k", "R2 1k" }, log.Select(r => r.CompName).OrderBy(n => n));
            // The filtered log of two receipts prints on one page.
            Assert.Equal(1, PreviewPages(() => new ClassPrintLo(Config).Preview(filter, log.ToList())));

            // FormLog over R1's issues: its Delete takes the shown record, not R1's receipt.
            FormLog form = Open(new FormLog(DB, Config));
            // Event and CompID narrow the form's private Filter to R1's issue, and RefreshTable
            // applies it.
            filter.Event = ClassRec.enumEvent.Issue;
            filter.CompID = R1;
            form.GetType().GetField("Filter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, filter);
            Call(form, "RefreshTable");
            Assert.Equal("Issue", Assert.Single(Field<BindingList<ClassRec>>(form, "Recs")).EventName);
            // toolDel asks for confirmation, and the Yes answer deletes the one shown record.
            Answer(() => Call(form, "toolDel_Click", null, EventArgs.Empty), dlg => dlg.DialogResult = DialogResult.Yes);
            Assert.Empty(Field<BindingList<ClassRec>>(form, "Recs"));
            form.Close();
            // Event 0 and CompID 0 lift those two conditions, leaving only the period.
            filter.Event = 0;
            filter.CompID = 0;
            DB.RecsLoad(filter, log);
            Assert.Equal(new[] { "Receipt R1 10k", "Receipt R2 1k" }, log.Select(r => r.EventName + " " + r.CompName).OrderBy(n => n));
        }

        [Fact]
        public void TurnoverSumsReceiptsAndIssuesPerComponentVendorAndProduct()
        {
            ClassProvider vendor = new ClassProvider { Name = "Vendor A" };
            DB.ProviderAdd(vendor);
            // ProductAdd returns the product's ID, which the issue invoice carries below.
            int board = DB.ProductAdd(new ClassProduct { Name = "Board" });
            ClassDoc inDoc = Doc(ClassDoc.enumKind.Input, "1", Store1);
            inDoc.Provider.ID = vendor.ID;
            Assert.True(Save(inDoc, Rec(ClassRec.enumEvent.Receipt, R1, 10, 1.5f), Rec(ClassRec.enumEvent.Receipt, R1, 10, 1.5f), Rec(ClassRec.enumEvent.Receipt, R2, 5, 1f)));
            ClassComponentEx r1 = Stock(R1)[0];
            ClassDoc outDoc = Doc(ClassDoc.enumKind.Output, "1");
            outDoc.Product.ID = board;
            Assert.True(Save(outDoc, Rec(ClassRec.enumEvent.Issue, R1, 4, 2f, r1.StockID)));
            // A receipt from the stock window has no invoice; it is still a receipt.
            r1.Num = 3;
            r1.Price = 1f;
            Assert.True(DB.EventAdd(r1));

            List<ClassRecPrim> rows = new List<ClassRecPrim>();
            FormOborot.LoadRecs(DB, FormOborot.enumKind.Components, DateTime.Today, DateTime.Today, rows);
            ClassRecPrim a = rows.Single(r => r.CompName == "R1 10k");
            // Received: 10 + 10 + 3 = 23 pieces, worth 15 + 15 + 3 = 33.
            Assert.Equal(23, a.CountIn);
            Assert.Equal(33f, a.SummaIn);
            // Issued: 4 pieces at 2, worth 8.
            Assert.Equal(4, a.CountOut);
            Assert.Equal(8f, a.SummaOut);
            Assert.Equal(5, rows.Single(r => r.CompName == "R2 1k").CountIn);
            Assert.Equal(1, PreviewPages(() => new ClassPrintOb(Config).Preview("period", rows)));

            FormOborot.LoadRecs(DB, FormOborot.enumKind.Providers, DateTime.Today, DateTime.Today, rows);
            ClassRecPrim v = Assert.Single(rows);
            // Per vendor, only invoice lines count: three lines, 10 + 10 + 5 = 25 pieces worth 15
            // + 15 + 5 = 35. The stock-window receipt has no vendor and stays out of this row.
            Assert.Equal("Vendor A", v.VendorName);
            Assert.Equal(3, (int)v.Count);
            Assert.Equal(25, v.CountIn);
            Assert.Equal(35f, v.SummaIn);
            Assert.Equal(1, PreviewPages(() => new ClassPrintPo(Config).Preview("period", rows)));

            FormOborot.LoadRecs(DB, FormOborot.enumKind.Products, DateTime.Today, DateTime.Today, rows);
            ClassRecPrim p = Assert.Single(rows);
            // The issue invoice carries the product, so Board shows the 4 pieces issued.
            Assert.Equal("Board", p.ProductName);
            Assert.Equal(4, p.CountOut);
            Assert.Equal(1, PreviewPages(() => new ClassPrintSp(Config).Preview("period", rows)));

            // Yesterday holds nothing.
            FormOborot.LoadRecs(DB, FormOborot.enumKind.Components, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1), rows);
            // LoadRecs refills rows instead of appending to them, since the earlier rows are gone.
            Assert.Empty(rows);
        }

        [Fact]
        public void UsedComponentsCountProductsAndPieces()
        {
            int a = DB.ProductAdd(new ClassProduct { Name = "A" });
            int b = DB.ProductAdd(new ClassProduct { Name = "B" });
            // Each complect line ties a component to a product with a quantity and a position
            // label.
            Assert.True(DB.ComplectAdd(new ClassComplect { Product = a, ComponentID = R1, Num = 3, Position = "R1", Note = "" }));
            Assert.True(DB.ComplectAdd(new ClassComplect { Product = b, ComponentID = R1, Num = 2, Position = "R5", Note = "" }));
            Assert.True(DB.ComplectAdd(new ClassComplect { Product = b, ComponentID = R2, Num = 1, Position = "R6", Note = "" }));

            // FormPrimAll
            ClassList<ClassRecPrim> rows = new ClassList<ClassRecPrim>();
            Assert.True(DB.ComplectLoadAll(rows));
            ClassRecPrim r1 = rows.Single(r => r.CompName == "R1 10k");
            // R1 sits in products A and B, with 3 + 2 = 5 pieces.
            Assert.Equal(2, r1.Products);
            Assert.Equal(5, (int)r1.Count);
            Assert.Equal(1, rows.Single(r => r.CompName == "R2 1k").Products);
            Assert.Equal(1, PreviewPages(() => new ClassPrintPrA(Config).Preview(rows.ToList())));
        }

        [Fact]
        public void FinishedListReferencesClearedLeaveTheGoodsAlreadyAdded()
        {
            // FormFinishedList reaches the database through FormMain, so FormMain is handed DB
            // first.
            AsFormMain();
            ClassKit order = new ClassKit { ID = 3, Name = "PO-3" };
            FormFinishedList form = Open(new FormFinishedList(order));
            ClassPerson person = new ClassPerson { ID = 7 };
            // The private person and batch are set directly, so no picker dialogs open.
            SetField(form, "_Person", person);
            SetField(form, "_Batch", new ClassBatch { ID = 2 });
            // The dialog that AddProduct opens is saved, so one good joins the list with the
            // person, order and batch set at that moment.
            Answer(() => Call(form, "AddProduct", new ClassProduct { ID = 1, Name = "Board" }),
                   dlg => Call(dlg, "btnSave_Click", null, EventArgs.Empty));
            // Clearing the three references afterwards leaves the good's person 7, order 3 and
            // batch 2, and the order object's own ID 3.
            Call(form, "refPerson_EventDelClick");
            Call(form, "refOrder_EventDelClick");
            Call(form, "refBatch_EventDelClick");
            ClassFinishedGood good = Assert.Single(Field<ClassList<ClassFinishedGood>>(form, "_Goods"));
            form.Close();
            Assert.Equal("7 3 2", good.Person.ID + " " + good.ProdOrder.ID + " " + good.Batch.ID);
            Assert.Equal(3, order.ID);
        }

        [Fact]
        public void InventoryScanEditsThePositionOfTheScannedCode()
        {
            AsFormMain();
            FormInventoryPoss form = Open(new FormInventoryPoss(new ClassInventory()));
            ClassList<ClassInventoryPos> positions = Field<ClassList<ClassInventoryPos>>(form, "Positions");
            // "R1 10k" is contained in the name of the position listed before it.
            ClassInventoryPos smd = new ClassInventoryPos { QtyDoc = 5 };
            smd.Comp = new ClassComponent { ID = R1, Name = "R1 10k SMD", Code = "C-1" };
            ClassInventoryPos tht = new ClassInventoryPos { QtyDoc = 5 };
            tht.Comp = new ClassComponent { ID = R2, Name = "R1 10k", Code = "C-2" };
            positions.Add(smd);
            positions.Add(tht);
            Call(form, "RefreshTable");
            // The scanned code C-2 selects tht by code, even though its name is contained in smd's
            // name. Only FormQuantity is answered, with 4.
            Answer(() => Call(form, "ClassScanner_EventScannerCode", "C-2"), dlg =>
            {
                if (!(dlg is FormQuantity)) return;
                Field<NumericUpDown>(dlg, "numNum").Value = 4;
                Call(dlg, "btnOK_Click", null, EventArgs.Empty);
            });
            form.Close();
            Assert.Equal("0 4", smd.QtyFact + " " + tht.QtyFact);
        }

        [Fact]
        public void InventoryAddCancelledKeepsThePositions()
        {
            AsFormMain();
            FormInventoryPoss form = Open(new FormInventoryPoss(new ClassInventory()));
            ClassList<ClassInventoryPos> positions = Field<ClassList<ClassInventoryPos>>(form, "Positions");
            ClassInventoryPos pos = new ClassInventoryPos { QtyDoc = 5 };
            pos.Comp = new ClassComponent { ID = R1, Name = "R1 10k" };
            positions.Add(pos);
            Call(form, "RefreshTable");
            // Each add path is cancelled in its dialog. The grid keeps one row, and the list keeps
            // the very same object.
            foreach (string add in new[] { "toolAddStore_Click", "toolAddProduct_Click" })
                Answer(() => Call(form, add, null, EventArgs.Empty), dlg => dlg.DialogResult = DialogResult.Cancel);
            Assert.Equal(1, Field<DataGridView>(form, "grid").Rows.Count);
            form.Close();
            Assert.Same(pos, Assert.Single(positions));
        }

        [Fact]
        public void ReceiptFinderComponentClearedEmptiesTheList()
        {
            Assert.True(Save(Doc(ClassDoc.enumKind.Input, "1", Store1), Rec(ClassRec.enumEvent.Receipt, R1, 5, 1f)));
            AsFormMain();
            FormNaclFind form = Open(new FormNaclFind(new ClassComponent { ID = R1, Name = "R1 10k" }));
            // Opened for R1, the finder lists its one receipt.
            Assert.Single(Field<ClassList<ClassRec>>(form, "Recs"));
            Call(form, "refComp_EventDelClick");
            Assert.Equal(0, Field<DataGridView>(form, "grid").Rows.Count);
            form.Close();
        }

        [Fact]
        public void FilterClearedLeavesTheCachedOrPassedObject()
        {
            AsFormMain();
            // KitsLoad and StoresLoad fill DB.Kits and DB.Stores, whose objects the dialogs hand
            // back.
            int kit = DB.KitAdd(new ClassKit { Name = "Kit A", Description = "" });
            DB.KitsLoad();
            DB.StoresLoad();

            // FormNaclFind: a section picked in FormStore and a kit picked in FormKits are the
            // database's own lists' objects.
            FormNaclFind find = Open(new FormNaclFind(null));
            // FormStore answers with the cached A1 object itself, so a clear that changed the
            // object would show in DB.Stores.
            Answer(() => Call(find, "refStore_EventRefClick"), dlg =>
            {
                ((FormStore)dlg).SelectedStore = DB.Stores.Find(Store1);
                dlg.DialogResult = DialogResult.OK;
            });
            Answer(() => Call(find, "refProdOrder_EventRefClick"), dlg =>
            {
                DataGridView grid = Field<DataGridView>(dlg, "grid");
                // The kit's row is found by ID in the dialog's grid and chosen with its Select
                // handler.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((ClassKit)r.DataBoundItem).ID == kit).Cells[0];
                Call(dlg, "toolSelect_Click", null, EventArgs.Empty);
            });
            Call(find, "refStore_EventDelClick");
            Call(find, "refProdOrder_EventDelClick");
            find.Close();
            // Both cached objects keep their IDs after the references are cleared.
            Assert.Equal(Store1, DB.Stores.Find(Store1).ID);
            Assert.Contains(DB.Kits, k => k.ID == kit);

            // FormTasks starts on the user's own person.
            DB.Users.ActiveUser.Person.ID = 6;
            FormTasks tasks = Open(new FormTasks(DB));
            Call(tasks, "refPerson_EventDelClick");
            tasks.Close();
            Assert.Equal(6, DB.Users.ActiveUser.Person.ID);

            // FormResFind, from FormOutputs' record: the record's component.
            ClassRec rec = Rec(ClassRec.enumEvent.Issue, R1, 1, 1f);
            // The form gets rec.Comp itself, and clearing its component filter leaves R1 on the
            // record.
            FormResFind res = Open(new FormResFind(null, rec.Comp, 1, null));
            Call(res, "refFilterComp_EventDelClick");
            res.Close();
            Assert.Equal(R1, rec.Comp.ID);

            // FormBills, from FormOrder: its order's contract.
            ClassContract contract = new ClassContract { ID = 4 };
            // Likewise, the contract and document objects passed in keep IDs 4 and 9 after their
            // references are cleared.
            FormBills bills = Open(new FormBills(contract));
            Call(bills, "refContract_EventDelClick");
            bills.Close();
            Assert.Equal(4, contract.ID);

            // FormCorrInvs: the document it is opened for.
            ClassDoc doc = Doc(ClassDoc.enumKind.Input, "7", Store1);
            doc.ID = 9;
            FormCorrInvs corr = Open(new FormCorrInvs(doc));
            Call(corr, "refDoc_EventDelClick");
            corr.Close();
            Assert.Equal(9, doc.ID);
        }

        [Fact]
        public void OrderComponentAddedWhileSearchingRaisesItsPosition()
        {
            ServerDB db = AsServer();
            foreach (ClassComponent c in new[] { new ClassComponent { ID = R1, Name = "R1 10k" }, new ClassComponent { ID = R2, Name = "R2 1k" } })
            {
                // Each position orders 2, and both belong to order 1.
                ClassOrderPos p = new ClassOrderPos { QtyOrdered = 2 };
                p.Comp = c;
                p.Order.ID = 1;
                db.OrderPosAdd(p);
            }
            // The form loads order 1's two positions through ServerDB.OrderPosLoad.
            FormOrderPos form = Open(new FormOrderPos(new ClassOrder { ID = 1 }));
            Field<ToolStripTextBox>(form, "toolSearch").Text = "R2";
            Call(form, "RefreshTable");
            // From a batch, sheet or card: R1, hidden by the search, gets 3 more.
            Call(form, "SaveComp", new ClassComponent { ID = R1, Name = "R1 10k" }, 3m);
            // From the component list: R1 is already in the order.
            Answer(() => Call(form, "AddComp", new ClassComponent { ID = R1, Name = "R1 10k" }), Dismiss);
            form.Close();
            // R1 is raised from 2 to 2 + 3 = 5 in its existing position, the second add creates no
            // new position, and R2 keeps 2.
            Assert.Equal("R1 10k 5;R2 1k 2", string.Join(";", db.OrderPos.Select(p => p.ItemName + " " + p.QtyOrdered)));
        }

        [Fact]
        public void ReserveTakesOnlyWhatIsAvailableOnEachStock()
        {
            ServerDB db = AsServer();
            FormResCard form = Open(new FormResCard(new ClassReserve { ID = 1 }));
            // Stock 11 holds 10 of which 6 are reserved by another order; stock 12 holds 10 free.
            ClassComponentEx comp = new ClassComponentEx { ID = R1, QtyAdd = 8 };
            // QtyAdd 8 is the quantity to reserve across these rows.
            comp.Stocks = new List<ClassComponentEx>
            {
                new ClassComponentEx { ID = R1, StockID = 11, Num = 10, QtyAvailable = 4 },
                new ClassComponentEx { ID = R1, StockID = 12, Num = 10, QtyAvailable = 10 },
            };
            // _Items is the private list of lines that the form saves.
            SetField(form, "_Items", new ClassList<ClassComponentEx> { comp });
            Answer(() => Call(form, "toolSave_Click", null, EventArgs.Empty), Dismiss);
            form.Close();
            // Stock 11 gives its 4 free pieces, leaving 8 − 4 = 4, which stock 12's 10 free pieces
            // cover.
            Assert.Equal("11 4;12 4", string.Join(";", db.ResPos.Select(r => r.Comp.StockID + " " + r.Qty)));
        }

        [Fact]
        public void GoodsMergeKeepsAPositionThatFailedToDelete()
        {
            ServerDB db = AsServer();
            // Goods 1 to 4 pair product 5 with 2 and 3 pieces, and product 6 with 1 and 4.
            int[] products = { 5, 5, 6, 6 };
            decimal[] qty = { 2, 3, 1, 4 };
            for (int i = 0; i < 4; i++)
                db.Goods.Add(new ClassProductEx { GoodID = i + 1, ID = products[i], QtyStock = qty[i], Store = new ClassStore { ID = Store1 } });
            // Deleting good 2, product 5's 3 pieces, fails.
            db.FailGoodID = 2;
            // The form is never shown: its handler runs on it unshown, and the form is disposed
            // afterwards.
            FormStockGoods form = new FormStockGoods();
            // The form works on a copy, so db.Goods shows only what the server calls did.
            SetField(form, "_Goods", new ClassList<ClassProductEx>(db.Goods.ToList()));
            // The merge asks for confirmation, answered Yes.
            Answer(() => Call(form, "toolContextSum_Click", null, EventArgs.Empty), dlg => dlg.DialogResult = DialogResult.Yes);
            form.Dispose();
            // Product 5: the failed 3 stays and the deleted 2 comes back merged; product 6 merged into 5.
            Assert.Equal("5 3;5 2;6 5", string.Join(";", db.Goods.Select(g => g.ID + " " + g.QtyStock)));
        }

        [Fact]
        public void MoveQuantityAndRemainderStayWithinWhatIsAvailable()
        {
            AsFormMain();
            // 10 on stock, 4 reserved: at most 6 move, so the remainder goes no lower than 4.
            ClassComponentEx comp = new ClassComponentEx { Name = "R1 10k", Num = 10, ReservedQty = 4 };
            FormMove form = Open(new FormMove(comp, 1));
            NumericUpDown rest = Field<NumericUpDown>(form, "numOstatok");
            // Starting from a remainder of 9, nine steps down stop at 4, the reserved pieces, with
            // numNum at 10 − 4 = 6.
            for (int i = 0; i < 9; i++) rest.DownButton();
            Assert.Equal("6 4", Field<NumericUpDown>(form, "numNum").Value + " " + rest.Value);
            form.Close();

            // All 10 reserved: the preset 1 is more than is available; the form opens on 0, 10 left.
            comp.ReservedQty = 10;
            List<string> seen = new List<string>();
            // Exceptions thrown on the UI thread while the dialog runs are recorded beside the
            // values read, so any would make the list differ.
            System.Threading.ThreadExceptionEventHandler failed = (s, e) => seen.Add(e.Exception.Message);
            Application.ThreadException += failed;
            // ShowDialog runs its own loop, so Answer reads both boxes while the dialog is open: 0
            // to move and 10 left.
            Answer(() => new FormMove(comp, 1).ShowDialog(),
                   dlg => seen.Add(Field<NumericUpDown>(dlg, "numNum").Value + " " + Field<NumericUpDown>(dlg, "numOstatok").Value));
            Application.ThreadException -= failed;
            Assert.Equal(new[] { "0 10" }, seen);
        }

        [Fact]
        public void MovesProductRefusedForAShortageKeepsTheRowsBefore()
        {
            ServerDB db = AsServer();
            // Every product's bill needs 5 of R1, but stock 11 holds only 2.
            db.Bom.Add(new ClassBOM { Comp = new ClassComponent { ID = R1, Name = "R1 10k" }, Num = 5 });
            db.Stocks.Add(new ClassComponentEx { ID = R1, StockID = 11, Num = 2 });
            FormMoves form = Open(new FormMoves(db, Config));
            ClassList<ClassRec> recs = Field<ClassList<ClassRec>>(form, "Recs");
            ClassRec before = Rec(ClassRec.enumEvent.Moving, R2, 3, 1f);
            recs.Add(before);
            // 5 needed, 2 on stock: the user does not go on.
            Answer(() => Call(form, "AddProduct", new ClassProduct { ID = 1, Name = "Board" }, 0), dlg =>
            {
                // The quantity dialog is confirmed, and every other dialog, such as the shortage
                // question, is answered No.
                if (dlg is FormQuantity) Call(dlg, "btnOK_Click", null, EventArgs.Empty);
                else dlg.DialogResult = DialogResult.No;
            });
            // Only the earlier line remains, and it is the same object.
            Assert.Same(before, Assert.Single(recs));
            recs.Clear();
            form.Close();
        }

        [Fact]
        public void FinishedListSaveRetriedAfterAFailureSavesEachGoodOnce()
        {
            ServerDB db = AsServer();
            // Product 2's receipt fails on the first save.
            db.FailGoodID = 2;
            FormFinishedList form = Open(new FormFinishedList());
            foreach (int id in new[] { 1, 2 })
                Answer(() => Call(form, "AddProduct", new ClassProduct { ID = id, Name = "Board " + id }),
                       dlg => Call(dlg, "btnSave_Click", null, EventArgs.Empty));
            // The first save stops at product 2. The retry after FailGoodID is cleared adds
            // product 2 without adding product 1 a second time.
            Answer(() => Call(form, "toolSave_Click", null, EventArgs.Empty), Dismiss);
            db.FailGoodID = 0;
            Answer(() => Call(form, "toolSave_Click", null, EventArgs.Empty), Dismiss);
            Assert.Equal("1;2", string.Join(";", db.Goods.Select(g => g.ID)));
        }
    }
}

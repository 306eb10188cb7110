/*
 * Checks the database layer against SQLite files: the update from a version 1 schema, writes that
 * must fail and roll back, and the order, customer order and correction forms over an in-memory
 * backend. Create runs a script on a new or existing file through the Mono.Data.Sqlite connection,
 * loaded from the assembly that ClassDBUpdate references, and Scalar and Column read results back
 * as text; Jet opens the program's own OleDbConnection type on such a file. Each test instance
 * makes its own temp folder in the constructor and deletes it in Dispose. AsFormMain puts a
 * database and a fresh config into FormMain's statics, answers modal dialogs from
 * Application.Idle, and then restores the previous values and closes the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Comp's database over the OleDb stand-in: SQLite files made from Comp/Comp.sql (the empty
    /// database at version 17) and from a version 1 schema, as the program's start meets them.
    /// </summary>
    public class CompDbTests : IDisposable
    {
        // The schema before Update2: what the update steps add or drop is not there yet.
        internal const string Version1 =
            "CREATE TABLE [Info] ([Version] int, [Login] logical, [Password] text(10));" +
            "INSERT INTO [Info] VALUES (1, 0, '');" +
            "CREATE TABLE [Body] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] text(255), [Description] text(255));" +
            "CREATE TABLE [Manufact] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] text(20), [FullName] text(255), [Site] text(255), [Note] text(255));" +
            "CREATE TABLE [Providers] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] text(255), [FullName] text(255), [City] text(255), [Address] text(255), [Site] text(255), [Login] text(255), [Password] text(255), [Summa] int);" +
            "CREATE TABLE [Store] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Parent] int, [Name] text(255), [Description] text(255), [Block] logical, [Volume] int, [Full] logical);" +
            "CREATE TABLE [Groups] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Parent] int, [Name] text(255), [Description] text(255));" +
            "CREATE TABLE [Component] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Group] int, [Name] text(30), [Body] int, [Manufact] int, [Store] int, [Description] text(50));" +
            "CREATE TABLE [Product] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Parent] int, [Name] text(30), [Description] text(255));" +
            "CREATE TABLE [Complect] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Product] int, [Component] int, [Position] text(20), [Num] int, [Note] text(10));" +
            "CREATE TABLE [Doc] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Kind] int, [Data] datetime, [DocN] text(255), [Provider] int, [Product] int);" +
            "CREATE TABLE [Rec] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Doc] int, [Comp] int, [Num] int, [Price] single);" +
            "CREATE TABLE [Stock] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Store] int, [Comp] int, [Num] int, [Price] single);";

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own random folder.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "CompDb_" + Path.GetRandomFileName());

        public CompDbTests() { Directory.CreateDirectory(Dir); }

        /// <summary>
        /// Deletes the folder and all files in it; a database still open can make the delete fail.
        /// </summary>
        public void Dispose() { Directory.Delete(Dir, true); }

        [Fact]
        public void OldDatabaseUpdatedTo17LikeComp_sql()
        {
            // The old file and the reference file share one folder under different names.
            string old = Create(Path.Combine(Dir, "old.mdb"), Version1);
            string empty = Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompSql()));

            // Update starts from version 1 and runs every later step on the open connection.
            using (DbConnection conn = Jet(old))
                Assert.True(new ClassDBUpdate(conn).Update(1));

            Assert.Equal("17", Scalar(old, "SELECT [Version] FROM [Info]"));
            // Concatenated into one string, so the values of the added Users row are compared as
            // text.
            Assert.Equal("Admin 123456 255", Scalar(old, "SELECT [Name] || ' ' || [Password] || ' ' || [Grants] FROM [Users]"));
            // For each table of the reference file except SQLite's own sqlite_sequence, its
            // columns in order must match those of the updated file; a table that exists only in
            // the updated file is not checked.
            foreach (string table in Column(empty, "SELECT name FROM sqlite_master WHERE type = 'table' AND name <> 'sqlite_sequence'"))
                Assert.Equal(Column(empty, "SELECT name FROM pragma_table_info('" + table + "')"), Column(old, "SELECT name FROM pragma_table_info('" + table + "')"));
        }

        [Fact]
        public void UpdateStopsAtFailingStepAndKeepsLastVersion()
        {
            // Update9 creates Users: a table already there makes that step fail.
            string old = Create(Path.Combine(Dir, "old.mdb"), Version1 + "CREATE TABLE [Users] ([ID] int);");

            // The step that meets the existing Users table fails, and Update returns false.
            using (DbConnection conn = Jet(old))
                Assert.False(new ClassDBUpdate(conn).Update(1));

            // The version stays at the last step that succeeded, 8, so a later run could resume
            // from there.
            Assert.Equal("8", Scalar(old, "SELECT [Version] FROM [Info]"));
            // The Password column is still in Info: the steps after 8 did not run.
            Assert.Equal("1", Scalar(old, "SELECT COUNT(*) FROM pragma_table_info('Info') WHERE name = 'Password'"));
        }

        [Fact]
        public void RefusedStockRowFailsReceiptMoveAndInvoiceKeepingTheStock()
        {
            // A Stock table that refuses a row without a section, as a foreign key to Store does.
            string path = Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompSql()) + "DROP TABLE [Stock];" +
                "CREATE TABLE [Stock] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Store] int CHECK ([Store] > 0), [Comp] int, [Num] int, [Price] single);");
            // A plain ClassDB, the one the program uses, on the file with the stricter Stock
            // table.
            ClassDB db = new ClassDB();
            Assert.True(db.Open(path));
            db.LoadData();
            db.Users.SetDefault();
            // The component ID comes from ComponentAdd; 10 pieces at price 1.
            ClassComponentEx comp = new ClassComponentEx { ID = db.ComponentAdd(new ClassComponent { Name = "R1" }), Num = 10, Price = 1f };
            // The first receipt goes into a real section, A1, which the CHECK accepts.
            comp.Store.ID = db.StoreAdd(new ClassStore { Name = "A1" });
            Assert.True(db.EventAdd(comp));
            BindingList<ClassComponentEx> stock = new BindingList<ClassComponentEx>();
            // Loads the component's stock row, the source of the move below.
            db.StocksLoadByFilter(new ClassFilter { IsComp = true, CompID = comp.ID }, stock);

            // A receipt, a move of 4 and an incoming invoice, each into no section.
            comp.Store.ID = 0;
            // The refused stock row must fail the whole receipt, record included.
            Assert.False(db.EventAdd(comp));
            // Moving 4 of the 10 pieces into section 0 fails, leaving the 10 pieces where they
            // were.
            Assert.False(db.StockMove(0, stock.Single(), 4));
            ClassRec rec = new ClassRec { EventCode = ClassRec.enumEvent.Receipt, Num = 5, Price = 1f };
            rec.Comp.ID = comp.ID;
            // The invoice and its record must both be dropped when the stock row is refused.
            Assert.False(db.DocAddFull(new ClassDoc { Kind = ClassDoc.enumKind.Input, DocN = "1", Data = DateTime.Today }, new BindingList<ClassRec> { rec }));
            // Closed before reading the file, so Scalar sees what was written.
            db.Close();

            // Stock rows, pieces, records, invoices: as after the first receipt.
            Assert.Equal("1 10 1 0", Scalar(path, "SELECT (SELECT COUNT(*) FROM [Stock]) || ' ' || (SELECT SUM([Num]) FROM [Stock]) || ' ' || (SELECT COUNT(*) FROM [Rec]) || ' ' || (SELECT COUNT(*) FROM [Doc])"));
        }

        [Fact]
        public void RefusedRecordDeleteFailsDeletesKeepingTheInvoice()
        {
            // The reference schema without changes; the trigger comes after the invoice is saved.
            string path = Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompSql()));
            ClassDB db = new ClassDB();
            Assert.True(db.Open(path));
            db.LoadData();
            db.Users.SetDefault();
            ClassDoc doc = new ClassDoc { Kind = ClassDoc.enumKind.Input, DocN = "1", Data = DateTime.Today };
            doc.Store.ID = db.StoreAdd(new ClassStore { Name = "A1" });
            ClassRec rec = new ClassRec { EventCode = ClassRec.enumEvent.Receipt, Num = 5, Price = 1f };
            rec.Comp.ID = db.ComponentAdd(new ClassComponent { Name = "R1" });
            // An invoice with one receipt record of 5 pieces into section A1.
            Assert.True(db.DocAddFull(doc, new BindingList<ClassRec> { rec }));
            BindingList<ClassDoc> docs = new BindingList<ClassDoc>();
            // Loads the saved invoice to get its ID for DocDel.
            db.DocsLoad(ClassDoc.enumKind.Input, docs);
            // The records cannot be deleted, as when another user holds them.
            Create(path, "CREATE TRIGGER [RecKept] BEFORE DELETE ON [Rec] BEGIN SELECT RAISE(ABORT, 'locked'); END;");

            // FormComponents (no transaction of its own), all invoices, a deleted invoice.
            Assert.False(db.RecsDel(new ClassFilterRec { CompID = rec.Comp.ID }));
            Assert.False(db.DocsDel());
            Assert.False(db.DocDel(docs.Single().ID));
            // DocDel left no transaction open: a receipt is written and kept.
            ClassComponentEx comp = new ClassComponentEx { ID = rec.Comp.ID, Num = 3, Price = 1f };
            // The same section as the invoice, so stock grows to 5 + 3 = 8.
            comp.Store.ID = doc.Store.ID;
            // This write succeeds, so the failed DocDel left no transaction that could swallow it.
            Assert.True(db.EventAdd(comp));
            db.Close();

            // One invoice, two records (the invoice's and the receipt's) and 8 pieces in stock.
            Assert.Equal("1 2 8", Scalar(path, "SELECT (SELECT COUNT(*) FROM [Doc]) || ' ' || (SELECT COUNT(*) FROM [Rec]) || ' ' || (SELECT SUM([Num]) FROM [Stock])"));
        }

        /// <summary>
        /// The orders, customer orders and correction invoices of a server backend, which the Jet ClassDB
        /// lacks, beside the SQLite file: each record's quantity and price, a record whose price is
        /// refused, and in Calls the order links added and the notice lists loaded (one per mail check).
        /// </summary>
        class ServerDB : ClassDB
        {
            /// <summary>
            /// Rows the load overrides return; tests fill them before opening a form.
            /// </summary>
            internal readonly List<ClassOrder> Orders = new List<ClassOrder>();
            internal readonly List<ClassOrderPos> Positions = new List<ClassOrderPos>();
            internal readonly List<ClassCorrPos> Lines = new List<ClassCorrPos>();
            /// <summary>
            /// Record ID mapped to "quantity price", separated by one space, such as "10 1.5".
            /// </summary>
            internal readonly Dictionary<int, string> Recs = new Dictionary<int, string>();
            /// <summary>
            /// The record ID whose price edit is refused; each other ID is accepted.
            /// </summary>
            internal int PriceRefused;
            internal readonly List<ClassCustomerOrder> CustOrders = new List<ClassCustomerOrder>();
            internal readonly List<ClassCustomerOrderPos> CustPositions = new List<ClassCustomerOrderPos>();
            internal readonly List<ClassProduct> Products = new List<ClassProduct>();
            /// <summary>
            /// Log of backend calls: "supplier-customer" for each order link, "notices" for each
            /// notice load.
            /// </summary>
            internal readonly List<string> Calls = new List<string>();

            /// <summary>
            /// Fills the form's list with the very same objects, so the form sees and changes these
            /// rows.
            /// </summary>
            public override bool OrdersLoad(ClassFilterRec Filter, ClassList<ClassOrder> Orders) { Orders.Clear(); foreach (ClassOrder o in this.Orders) Orders.Add(o); return true; }
            public override bool OrderPosLoad(ClassFilterRec Filter, ClassList<ClassOrderPos> Positions) { Positions.Clear(); foreach (ClassOrderPos p in this.Positions) Positions.Add(p); return true; }
            public override bool CorrInvsLoad(ClassList<ClassCorrInv> Items) { Items.Clear(); Items.Add(new ClassCorrInv { ID = 1, Num = "1" }); return true; }
            public override bool CorrPossLoad(int CorrInvID, ClassList<ClassCorrPos> Items) { Items.Clear(); foreach (ClassCorrPos l in Lines) Items.Add(l); return true; }
            /// <summary>
            /// Keeps the price after the first space and replaces the quantity: "10 1.5" with 8
            /// becomes "8 1.5".
            /// </summary>
            public override bool RecEditQty(int ID, decimal Qty) { Recs[ID] = Qty + Recs[ID].Substring(Recs[ID].IndexOf(' ')); return true; }
            /// <summary>
            /// Clones each customer order, so changes in the form reach the stored one only through
            /// an edit.
            /// </summary>
            public override bool CustomerOrdersLoad(ClassFilterRec Filter, BindingList<ClassCustomerOrder> Items) { Items.Clear(); foreach (ClassCustomerOrder o in CustOrders) Items.Add((ClassCustomerOrder)o.Clone()); return true; }
            public override bool CustomerOrderPosLoad(ClassFilterRec Filter, ClassList<ClassCustomerOrderPos> Items) { Items.Clear(); foreach (ClassCustomerOrderPos p in CustPositions) Items.Add(p); return true; }
            public override bool ProductsLoad(ClassList<ClassProduct> Items, bool WithImage = false) { Items.Clear(); foreach (ClassProduct p in Products) Items.Add(p); return true; }
            public override bool CustomerOrderEdit(ClassCustomerOrder obj) { return true; }
            /// <summary>
            /// Logs the call and loads no notices.
            /// </summary>
            public override bool NoticesLoad(ClassList<ClassNotice> Notices) { Calls.Add("notices"); return true; }
            /// <summary>
            /// Every new order gets ID 7, which the link in the log then carries.
            /// </summary>
            public override int OrderAdd(ClassOrder obj) { return 7; }
            /// <summary>
            /// Logs the link as supplier order ID, dash, customer order ID, such as "7-9".
            /// </summary>
            public override int LinkOrderAdd(ClassLinkOrder obj) { Calls.Add(obj.SuppOrder.ID + "-" + obj.CustOrder.ID); return 1; }
            public override bool RecEditPrice(int ID, float Price)
            {
                // The refused ID fails before the record text is touched.
                if (ID == PriceRefused) return false;
                // Keeps the quantity before the first space and replaces the price: "8 1.5" with
                // 1.25 becomes "8 1.25".
                Recs[ID] = Recs[ID].Remove(Recs[ID].IndexOf(' ')) + " " + Price;
                return true;
            }
        }

        /// <summary>
        /// A fresh reference file in this test's folder, loaded, with the default user set.
        /// </summary>
        ServerDB Server()
        {
            ServerDB db = new ServerDB();
            // Comp.mdb is the same name in each test; the folder keeps it apart.
            Assert.True(db.Open(Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompSql()))));
            db.LoadData();
            db.Users.SetDefault();
            return db;
        }

        /// <summary>
        /// FormMain's config is private and static, so it is read and written by reflection with a
        /// null target.
        /// </summary>
        static readonly FieldInfo MainConfig = typeof(FormMain).GetField("config", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// Runs a later form's job with db and a config as FormMain gives them, answering each
        /// question box Yes, or as answer does.
        /// </summary>
        static void AsFormMain(ClassDB db, Action job, Action<Form> answer = null)
        {
            // The previous database and config are kept to restore after the job.
            ClassDB main = FormMain.DBase;
            object conf = MainConfig.GetValue(null);
            // A fresh config, so settings a test changes through FormMain.Conf end with the job.
            MainConfig.SetValue(null, new ClassConfig());
            EventHandler idle = (s, e) =>
            {
                // Every visible modal form is answered on each Idle; there is no seen list, so a
                // dialog still open at the next Idle is answered again.
                foreach (Form dlg in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    if (answer != null) answer(dlg); else dlg.DialogResult = DialogResult.Yes;
            };
            FormMain.DBase = db;
            Application.Idle += idle;
            // The job runs with the hook on; dialogs it opens are answered while ShowDialog waits.
            try { job(); }
            finally
            {
                Application.Idle -= idle;
                // Restored in finally, so a failing job does not leave the test's database in
                // FormMain.
                FormMain.DBase = main;
                MainConfig.SetValue(null, conf);
                // Closed here, so Dispose can delete the file.
                db.Close();
            }
        }

        static object Call(Form form, string method, params object[] args)
        {
            // Arguments go to the private method as given; its exceptions come wrapped in
            // TargetInvocationException.
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void OrdersReportSearchFindsTheItemCodeAndTheVendor()
        {
            ServerDB db = Server();
            ClassOrder order = new ClassOrder { Num = "5", Data = DateTime.Today };
            // The order's supplier by full name, which the search also matches.
            order.Provider.FullName = "Mouser Electronics";
            db.Orders.Add(order);
            db.Positions.Add(new ClassOrderPos { Comp = new ClassComponent { ID = 1, Name = "R1 10k", Code = "RC-0805" } });
            db.Positions.Add(new ClassOrderPos { Comp = new ClassComponent { ID = 2, Name = "C1 1u", Code = "CC-0603" } });
            AsFormMain(db, () =>
            {
                FormOrdersReport form = new FormOrdersReport { Owner = new Form() };
                form.Show();
                ToolStripTextBox search = Field<ToolStripTextBox>(form, "toolSearch");
                DataGridView grid = Field<DataGridView>(form, "grid");
                // Sets the search text, refreshes, and joins the ItemName cells of the rows left.
                string Found(string text)
                {
                    search.Text = text;
                    Call(form, "RefreshTable");
                    return string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ItemName"].Value));
                }
                // "cc-06" in lower case is expected to match only the code CC-0603.
                Assert.Equal("C1 1u", Found("cc-06"));
                // The supplier's name, in lower case, matches both positions of the order.
                Assert.Equal("R1 10k, C1 1u", Found("mouser"));
                // "r1" matches only the name R1 10k.
                Assert.Equal("R1 10k", Found("r1"));
                form.Close();
            });
        }

        [Fact]
        public void OrdersOfThePeriodsLastDayAreListed()
        {
            ServerDB db = Server();
            // Order date and supply date are both today at midnight.
            db.Orders.Add(new ClassOrder { Num = "5", Data = DateTime.Today, DataD = DateTime.Today });
            db.Positions.Add(new ClassOrderPos { Comp = new ClassComponent { ID = 1 } });
            AsFormMain(db, () =>
            {
                // The period of today alone, as DialogPeriod gives it: both dates at midnight.
                FormOrders orders = new FormOrders(0) { Owner = new Form() };
                orders.Show();
                // Each flag is turned on in turn; the first stays on while the second is checked.
                foreach (string flag in new[] { "FlagPeriodOrder", "FlagPeriodSupply" })
                {
                    typeof(FormOrders).GetField(flag, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(orders, true);
                    Call(orders, "RefreshTable");
                    // The order on the last day of the period is expected to be listed.
                    Assert.Single(Field<ClassList<ClassOrder>>(orders, "Orders"));
                }
                orders.Close();
                FormOrdersReport report = new FormOrdersReport { Owner = new Form() };
                report.Show();
                // A report period that begins today at midnight.
                typeof(FormOrdersReport).GetField("IsPeriod", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(report, true);
                typeof(FormOrdersReport).GetField("PeriodBegin", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(report, DateTime.Today);
                Call(report, "RefreshTable");
                // One report record for the one order position.
                Assert.Single(Field<ClassList<ClassOrdersReport>>(report, "Recs"));
                report.Close();
            });
        }

        [Fact]
        public void CopiedOrderKeepsTheCustomerOrdersChosenInItsDialog()
        {
            ServerDB db = Server();
            // Order 3 is copied; its currency is set so the copy has one.
            db.Orders.Add(new ClassOrder { ID = 3, Num = "5", Data = DateTime.Today, Curr = new ClassCurrency { ID = 1 } });
            AsFormMain(db, () =>
            {
                FormOrders form = new FormOrders(0) { Owner = new Form() };
                form.Show();
                // The copy opens the order dialog, which the answer below fills.
                Call(form, "toolContextCopy_Click", null, EventArgs.Empty);
                form.Close();
            }, dlg =>
            {
                // The order dialog: customer order 9 chosen, then OK.
                ((FormOrder)dlg).Order.CustomerOrders.Add(new ClassCustomerOrder { ID = 9 });
                dlg.DialogResult = DialogResult.OK;
            });
            // Only the link of the new order 7 to customer order 9, and no other call.
            Assert.Equal("7-9", string.Join(", ", db.Calls));
        }

        [Fact]
        public void CustomerOrdersAddDefaultPricesWithPositionsHiddenAndNotifyOnlyAStateChange()
        {
            ServerDB db = Server();
            // A customer order in state 2 with amount 10 and one position.
            db.CustOrders.Add(new ClassCustomerOrder { ID = 1, State = 2, Amount = 10 });
            // Three of product 4, whose default price is 5.
            db.CustPositions.Add(new ClassCustomerOrderPos { Order = new ClassCustomerOrder { ID = 1 }, Product = new ClassProduct { ID = 4 }, Qty = 3 });
            db.Products.Add(new ClassProduct { ID = 4, Price = 5f });
            AsFormMain(db, () =>
            {
                // Default prices are on, and mail is enabled so a state change can load notices.
                FormMain.Conf.ClientOrderDefaultPrice = true;
                FormMain.Conf.MailEnable = true;
                FormCustomerOrders form = new FormCustomerOrders { Owner = new Form() };
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "grid");
                // Hidden before the refresh, since the test is about the amount with this column
                // hidden.
                grid.Columns["Positions"].Visible = false;
                Call(form, "RefreshTable");
                ClassCustomerOrder order = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem;
                // The test expects 25: the stored 10 plus 3 pieces at the default price 5.
                Assert.Equal(25m, order.Amount);

                // A paid order's note edited: no notice; then its state set to ready: one.
                ClassCustomerOrder before = (ClassCustomerOrder)order.Clone();
                order.Note = "call first";
                // Only the note changed, so no notice list is loaded.
                Call(form, "Save", order, before);
                Assert.Empty(db.Calls);
                // Picking index 6 in the state list changes the order's state, and the notices are
                // expected to load once.
                Field<ToolStripComboBox>(form, "toolStateList").SelectedIndex = 6;
                Assert.Equal(new[] { "notices" }, db.Calls);
                form.Close();
            });
        }

        [Fact]
        public void CustomerOrderReportHeaderClickAndFormattingOnAnEmptyGridAreIgnored()
        {
            AsFormMain(Server(), () =>
            {
                FormCustomerOrderReport form = new FormCustomerOrderReport { Owner = new Form() };
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "grid");
                // Column 1 with row -1 is a header click; the empty grid must not make it throw.
                Assert.Null(Record.Exception(() => Call(form, "grid_CellClick", grid, new DataGridViewCellEventArgs(1, -1))));
                // Formatting the header cell of an empty grid must not throw either.
                Assert.Null(Record.Exception(() => Call(form, "grid_CellFormatting", grid,
                    new DataGridViewCellFormattingEventArgs(1, -1, null, typeof(string), new DataGridViewCellStyle()))));
                form.Close();
            });
        }

        [Fact]
        public void CorrectionFailingOnALaterLinePutsBackTheLinesBefore()
        {
            ServerDB db = Server();
            // Record 11 holds 10 pieces at 1.5 and record 12 holds 4 at 2.
            db.Recs[11] = "10 1.5";
            db.Recs[12] = "4 2";
            // Each line lowers a quantity and changes a price: 10 to 8 at 1.25, and 4 to 3 at 2.5.
            db.Lines.Add(new ClassCorrPos { Rec = new ClassRec { ID = 11 }, OldQty = 10, NewQty = 8, OldPrice = 1.5f, NewPrice = 1.25f });
            db.Lines.Add(new ClassCorrPos { Rec = new ClassRec { ID = 12 }, OldQty = 4, NewQty = 3, OldPrice = 2f, NewPrice = 2.5f });
            // The price edit of record 12 fails after record 11 was already changed.
            db.PriceRefused = 12;
            AsFormMain(db, () =>
            {
                FormCorrInvs form = new FormCorrInvs { Owner = new Form() };
                form.Show();
                // Posting the correction: the second line's price is refused.
                Call(form, "toolContextRun_Click", null, EventArgs.Empty);
                form.Close();
            });
            // Both records as before: record 11 went to "8 1.25" and must be back at "10 1.5".
            Assert.Equal("10 1.5, 4 2", db.Recs[11] + ", " + db.Recs[12]);
        }

        // --- the SQLite files, read and written past the stand-in

        internal static string CompSql()
        {
            // Walks up from the test's output folder until Comp/Comp.sql is found; if no folder
            // has it, d becomes null and the loop throws NullReferenceException.
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "Comp", "Comp.sql"))) d = d.Parent;
            return Path.Combine(d.FullName, "Comp", "Comp.sql");
        }

        static DbConnection Sqlite(string path)
        {
            // The SQLite library is taken from the program's own references, so both use the same
            // assembly.
            AssemblyName name = typeof(ClassDBUpdate).Assembly.GetReferencedAssemblies().First(a => a.Name == "Mono.Data.Sqlite");
            // The connection type is created by name, so the tests need no direct reference to the
            // library.
            DbConnection conn = (DbConnection)Activator.CreateInstance(Assembly.Load(name).GetType("Mono.Data.Sqlite.SqliteConnection"), "Data Source=" + path);
            conn.Open();
            return conn;
        }

        /// <summary>The stand-in's OleDbConnection (its name is also System.Data's), opened as ClassDB.Open does.</summary>
        static DbConnection Jet(string path)
        {
            // The type is looked up in the program's assembly by its full name, so the class of
            // the same name in System.Data is not used.
            Type type = typeof(ClassDBUpdate).Assembly.GetType("System.Data.OleDb.OleDbConnection");
            // The same connection string form as for a real Jet file, pointed at the SQLite file.
            DbConnection conn = (DbConnection)Activator.CreateInstance(type, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path);
            conn.Open();
            return conn;
        }

        internal static string Create(string path, string sql)
        {
            // A new path makes a new file; an existing one is changed in place.
            using (DbConnection conn = Sqlite(path))
            using (DbCommand cmd = conn.CreateCommand())
            {
                // The whole script runs as one command, statements separated by semicolons.
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            // The path is returned, so the call can sit inside Open or another expression.
            return path;
        }

        static string Scalar(string path, string sql)
        {
            using (DbConnection conn = Sqlite(path))
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                // A null or DBNull result turns into an empty string.
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        static string[] Column(string path, string sql)
        {
            using (DbConnection conn = Sqlite(path))
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                using (DbDataReader r = cmd.ExecuteReader())
                    return Enumerable.Range(0, int.MaxValue).TakeWhile(_ => r.Read()).Select(_ => r.GetString(0)).ToArray();
            }
        }
    }
}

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

        readonly string Dir = Path.Combine(Path.GetTempPath(), "CompDb_" + Path.GetRandomFileName());

        public CompDbTests() { Directory.CreateDirectory(Dir); }

        public void Dispose() { Directory.Delete(Dir, true); }

        [Fact]
        public void OldDatabaseUpdatedTo17LikeComp_sql()
        {
            string old = Create(Path.Combine(Dir, "old.mdb"), Version1);
            string empty = Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompSql()));

            using (DbConnection conn = Jet(old))
                Assert.True(new ClassDBUpdate(conn).Update(1));

            Assert.Equal("17", Scalar(old, "SELECT [Version] FROM [Info]"));
            Assert.Equal("Admin 123456 255", Scalar(old, "SELECT [Name] || ' ' || [Password] || ' ' || [Grants] FROM [Users]"));
            foreach (string table in Column(empty, "SELECT name FROM sqlite_master WHERE type = 'table' AND name <> 'sqlite_sequence'"))
                Assert.Equal(Column(empty, "SELECT name FROM pragma_table_info('" + table + "')"), Column(old, "SELECT name FROM pragma_table_info('" + table + "')"));
        }

        [Fact]
        public void UpdateStopsAtFailingStepAndKeepsLastVersion()
        {
            // Update9 creates Users: a table already there makes that step fail.
            string old = Create(Path.Combine(Dir, "old.mdb"), Version1 + "CREATE TABLE [Users] ([ID] int);");

            using (DbConnection conn = Jet(old))
                Assert.False(new ClassDBUpdate(conn).Update(1));

            Assert.Equal("8", Scalar(old, "SELECT [Version] FROM [Info]"));
            Assert.Equal("1", Scalar(old, "SELECT COUNT(*) FROM pragma_table_info('Info') WHERE name = 'Password'"));
        }

        [Fact]
        public void RefusedStockRowFailsReceiptMoveAndInvoiceKeepingTheStock()
        {
            // A Stock table that refuses a row without a section, as a foreign key to Store does.
            string path = Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompSql()) + "DROP TABLE [Stock];" +
                "CREATE TABLE [Stock] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Store] int CHECK ([Store] > 0), [Comp] int, [Num] int, [Price] single);");
            ClassDB db = new ClassDB();
            Assert.True(db.Open(path));
            db.LoadData();
            db.Users.SetDefault();
            ClassComponentEx comp = new ClassComponentEx { ID = db.ComponentAdd(new ClassComponent { Name = "R1" }), Num = 10, Price = 1f };
            comp.Store.ID = db.StoreAdd(new ClassStore { Name = "A1" });
            Assert.True(db.EventAdd(comp));
            BindingList<ClassComponentEx> stock = new BindingList<ClassComponentEx>();
            db.StocksLoadByFilter(new ClassFilter { IsComp = true, CompID = comp.ID }, stock);

            // A receipt, a move of 4 and an incoming invoice, each into no section.
            comp.Store.ID = 0;
            Assert.False(db.EventAdd(comp));
            Assert.False(db.StockMove(0, stock.Single(), 4));
            ClassRec rec = new ClassRec { EventCode = ClassRec.enumEvent.Receipt, Num = 5, Price = 1f };
            rec.Comp.ID = comp.ID;
            Assert.False(db.DocAddFull(new ClassDoc { Kind = ClassDoc.enumKind.Input, DocN = "1", Data = DateTime.Today }, new BindingList<ClassRec> { rec }));
            db.Close();

            // Stock rows, pieces, records, invoices: as after the first receipt.
            Assert.Equal("1 10 1 0", Scalar(path, "SELECT (SELECT COUNT(*) FROM [Stock]) || ' ' || (SELECT SUM([Num]) FROM [Stock]) || ' ' || (SELECT COUNT(*) FROM [Rec]) || ' ' || (SELECT COUNT(*) FROM [Doc])"));
        }

        [Fact]
        public void RefusedRecordDeleteFailsDeletesKeepingTheInvoice()
        {
            string path = Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompSql()));
            ClassDB db = new ClassDB();
            Assert.True(db.Open(path));
            db.LoadData();
            db.Users.SetDefault();
            ClassDoc doc = new ClassDoc { Kind = ClassDoc.enumKind.Input, DocN = "1", Data = DateTime.Today };
            doc.Store.ID = db.StoreAdd(new ClassStore { Name = "A1" });
            ClassRec rec = new ClassRec { EventCode = ClassRec.enumEvent.Receipt, Num = 5, Price = 1f };
            rec.Comp.ID = db.ComponentAdd(new ClassComponent { Name = "R1" });
            Assert.True(db.DocAddFull(doc, new BindingList<ClassRec> { rec }));
            BindingList<ClassDoc> docs = new BindingList<ClassDoc>();
            db.DocsLoad(ClassDoc.enumKind.Input, docs);
            // The records cannot be deleted, as when another user holds them.
            Create(path, "CREATE TRIGGER [RecKept] BEFORE DELETE ON [Rec] BEGIN SELECT RAISE(ABORT, 'locked'); END;");

            // FormComponents (no transaction of its own), all invoices, a deleted invoice.
            Assert.False(db.RecsDel(new ClassFilterRec { CompID = rec.Comp.ID }));
            Assert.False(db.DocsDel());
            Assert.False(db.DocDel(docs.Single().ID));
            // DocDel left no transaction open: a receipt is written and kept.
            ClassComponentEx comp = new ClassComponentEx { ID = rec.Comp.ID, Num = 3, Price = 1f };
            comp.Store.ID = doc.Store.ID;
            Assert.True(db.EventAdd(comp));
            db.Close();

            Assert.Equal("1 2 8", Scalar(path, "SELECT (SELECT COUNT(*) FROM [Doc]) || ' ' || (SELECT COUNT(*) FROM [Rec]) || ' ' || (SELECT SUM([Num]) FROM [Stock])"));
        }

        /// <summary>
        /// The orders and correction invoices of a server backend, which the Jet ClassDB lacks, beside
        /// the SQLite file: each record's quantity and price, and a record whose price is refused.
        /// </summary>
        class ServerDB : ClassDB
        {
            internal readonly List<ClassOrder> Orders = new List<ClassOrder>();
            internal readonly List<ClassOrderPos> Positions = new List<ClassOrderPos>();
            internal readonly List<ClassCorrPos> Lines = new List<ClassCorrPos>();
            internal readonly Dictionary<int, string> Recs = new Dictionary<int, string>();
            internal int PriceRefused;

            public override bool OrdersLoad(ClassFilterRec Filter, ClassList<ClassOrder> Orders) { Orders.Clear(); foreach (ClassOrder o in this.Orders) Orders.Add(o); return true; }
            public override bool OrderPosLoad(ClassFilterRec Filter, ClassList<ClassOrderPos> Positions) { Positions.Clear(); foreach (ClassOrderPos p in this.Positions) Positions.Add(p); return true; }
            public override bool CorrInvsLoad(ClassList<ClassCorrInv> Items) { Items.Clear(); Items.Add(new ClassCorrInv { ID = 1, Num = "1" }); return true; }
            public override bool CorrPossLoad(int CorrInvID, ClassList<ClassCorrPos> Items) { Items.Clear(); foreach (ClassCorrPos l in Lines) Items.Add(l); return true; }
            public override bool RecEditQty(int ID, decimal Qty) { Recs[ID] = Qty + Recs[ID].Substring(Recs[ID].IndexOf(' ')); return true; }
            public override bool RecEditPrice(int ID, float Price)
            {
                if (ID == PriceRefused) return false;
                Recs[ID] = Recs[ID].Remove(Recs[ID].IndexOf(' ')) + " " + Price;
                return true;
            }
        }

        ServerDB Server()
        {
            ServerDB db = new ServerDB();
            Assert.True(db.Open(Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompSql()))));
            db.LoadData();
            db.Users.SetDefault();
            return db;
        }

        static readonly FieldInfo MainConfig = typeof(FormMain).GetField("config", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// Runs a later form's job with db and a config as FormMain gives them, answering each
        /// question box Yes.
        /// </summary>
        static void AsFormMain(ClassDB db, Action job)
        {
            ClassDB main = FormMain.DBase;
            object conf = MainConfig.GetValue(null);
            MainConfig.SetValue(null, new ClassConfig());
            EventHandler idle = (s, e) =>
            {
                foreach (Form dlg in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    dlg.DialogResult = DialogResult.Yes;
            };
            FormMain.DBase = db;
            Application.Idle += idle;
            try { job(); }
            finally
            {
                Application.Idle -= idle;
                FormMain.DBase = main;
                MainConfig.SetValue(null, conf);
                db.Close();
            }
        }

        static object Call(Form form, string method, params object[] args)
        {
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
                string Found(string text)
                {
                    search.Text = text;
                    Call(form, "RefreshTable");
                    return string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ItemName"].Value));
                }
                Assert.Equal("C1 1u", Found("cc-06"));
                Assert.Equal("R1 10k, C1 1u", Found("mouser"));
                Assert.Equal("R1 10k", Found("r1"));
                form.Close();
            });
        }

        [Fact]
        public void CorrectionFailingOnALaterLinePutsBackTheLinesBefore()
        {
            ServerDB db = Server();
            db.Recs[11] = "10 1.5";
            db.Recs[12] = "4 2";
            db.Lines.Add(new ClassCorrPos { Rec = new ClassRec { ID = 11 }, OldQty = 10, NewQty = 8, OldPrice = 1.5f, NewPrice = 1.25f });
            db.Lines.Add(new ClassCorrPos { Rec = new ClassRec { ID = 12 }, OldQty = 4, NewQty = 3, OldPrice = 2f, NewPrice = 2.5f });
            db.PriceRefused = 12;
            AsFormMain(db, () =>
            {
                FormCorrInvs form = new FormCorrInvs { Owner = new Form() };
                form.Show();
                // Posting the correction: the second line's price is refused.
                Call(form, "toolContextRun_Click", null, EventArgs.Empty);
                form.Close();
            });
            Assert.Equal("10 1.5, 4 2", db.Recs[11] + ", " + db.Recs[12]);
        }

        // --- the SQLite files, read and written past the stand-in

        internal static string CompSql()
        {
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "Comp", "Comp.sql"))) d = d.Parent;
            return Path.Combine(d.FullName, "Comp", "Comp.sql");
        }

        static DbConnection Sqlite(string path)
        {
            AssemblyName name = typeof(ClassDBUpdate).Assembly.GetReferencedAssemblies().First(a => a.Name == "Mono.Data.Sqlite");
            DbConnection conn = (DbConnection)Activator.CreateInstance(Assembly.Load(name).GetType("Mono.Data.Sqlite.SqliteConnection"), "Data Source=" + path);
            conn.Open();
            return conn;
        }

        /// <summary>The stand-in's OleDbConnection (its name is also System.Data's), opened as ClassDB.Open does.</summary>
        static DbConnection Jet(string path)
        {
            Type type = typeof(ClassDBUpdate).Assembly.GetType("System.Data.OleDb.OleDbConnection");
            DbConnection conn = (DbConnection)Activator.CreateInstance(type, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path);
            conn.Open();
            return conn;
        }

        internal static string Create(string path, string sql)
        {
            using (DbConnection conn = Sqlite(path))
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            return path;
        }

        static string Scalar(string path, string sql)
        {
            using (DbConnection conn = Sqlite(path))
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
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

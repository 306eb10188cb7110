using System;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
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

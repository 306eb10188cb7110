/*
 * Drives Comp's start against real database files. Each test builds an SQLite file from a SQL
 * script with CompDbTests.Create, opens it with ClassDB and takes the steps FormMain would take:
 * reading Info, updating, loading, logging in or querying the catalog. Each instance works in its
 * own temp directory, which the constructor creates and Dispose deletes with its contents. Forms
 * are driven through their controls, and private members are reached by reflection.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Comp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Comp's start as FormMain runs it (open, version check and update, loading, login) and the
    /// catalog calls whose Jet SQL the stand-in rewrites, through ClassDB over SQLite files.
    /// </summary>
    public class CompStartTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp folder, so each test instance writes into a directory that
        /// no other test shares.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "CompStart_" + Path.GetRandomFileName());

        public CompStartTests() { Directory.CreateDirectory(Dir); }

        public void Dispose() { Directory.Delete(Dir, true); }

        /// <summary>
        /// Every call writes the same Comp.mdb in Dir, so it serves one database per test. A script
        /// that does not open fails the test at this assertion.
        /// </summary>
        ClassDB Open(string sql)
        {
            ClassDB db = new ClassDB();
            Assert.True(db.Open(CompDbTests.Create(Path.Combine(Dir, "Comp.mdb"), sql)));
            return db;
        }

        ClassDB Empty() { return Open(File.ReadAllText(CompDbTests.CompSql())); }

        [Fact]
        public void StartOnEmptyDatabaseEntersAsDefaultUser()
        {
            ClassDB db = Empty();
            Assert.True(db.InfoLoad());
            Assert.Equal(ClassDB.Version, db.Info.Version);
            Assert.False(db.Info.Login);
            db.LoadData();
            db.Users.SetDefault();
            Assert.Equal("Admin", db.Users.ActiveUser.Name);
            Assert.True(db.Users.ActiveUser.GrantAdm);
            db.Close();
        }

        [Fact]
        public void WrongDatabasePathChosenAgainInFormPathDBOpensAtNextStart()
        {
            ClassConfig config = new ClassConfig { PathDB = Path.Combine(Dir, "absent.mdb") };
            ClassDB db = new ClassDB();
            Assert.False(db.Open(config.PathDB));
            Assert.False(db.IsDBOpen());

            // Comp.xml of this test, not the one beside the test host.
            string xml = Path.Combine(Dir, "Comp.xml");
            typeof(ClassConfig).GetField("_FileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(config, xml);
            string mdb = CompDbTests.Create(Path.Combine(Dir, "Other.mdb"), File.ReadAllText(CompDbTests.CompSql()));
            using (FormPathDB form = new FormPathDB(config))
            {
                form.Show();
                // The trailing space shows that the form trims the typed path: the reloaded PathDB
                // equals mdb without the space.
                form.Controls.Find("txtPath", true)[0].Text = mdb + " ";
                ((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // A fresh ClassConfig loaded from the saved file plays the part of the next start, so
            // only what btnSave wrote to disk counts.
            ClassConfig next = new ClassConfig();
            Assert.True(next.Load(xml));
            Assert.Equal(mdb, next.PathDB);
            Assert.True(db.Open(next.PathDB));
            db.Close();
        }

        [Fact]
        public void OldDatabaseUpdatedThenLoaded()
        {
            ClassDB db = Open(CompDbTests.Version1);
            db.InfoLoad();
            Assert.Equal(1, db.Info.Version);
            Assert.True(new ClassDBUpdate(db.Conn).Update(db.Info.Version));
            db.InfoLoad();
            Assert.Equal(17, db.Info.Version);
            db.LoadData();
            Assert.Equal("Admin", db.Users.Items[0].Name);
        }

        [Fact]
        public void DecliningTheUpdateEndsTheStartBeforeLoading()
        {
            // Lowering the version row in the script to 16 makes the start ask whether to update.
            ClassDB db = Open(File.ReadAllText(CompDbTests.CompSql()).Replace("VALUES (17, 0, 0)", "VALUES (16, 0, 0)"));
            using (FormMain main = new FormMain())
            using (Torlafen.FormInit init = new Torlafen.FormInit())
            {
                typeof(FormMain).GetField("db", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, db);
                MethodInfo phase = typeof(FormMain).GetMethod("OnEventInitPhase", BindingFlags.NonPublic | BindingFlags.Instance);
                // Every message box is answered No, which declines the update. Returning false
                // passes over any other form.
                Ui.Answer(f => { if (!f.GetType().Name.StartsWith("MessageBox")) return false; f.DialogResult = DialogResult.No; return true; });
                // Phase 3 and then phase 4 run in that order, as FormInit would raise them. After
                // the refusal, phase 4 must load no users.
                phase.Invoke(main, new object[] { init, 3 });
                phase.Invoke(main, new object[] { init, 4 });
            }
            // No data is read from the database left at version 16.
            Assert.Empty(db.Users.Items);
            db.Close();
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndEntersWithRightOne()
        {
            ClassDB db = Empty();
            db.LoadData();
            // Admin holds ID 1 on the empty schema, so Bob gets 2. Grants 1 gives the add grant
            // but not the admin grant, as checked below.
            Assert.Equal(2, db.UserAdd(new ClassUser { Name = "Bob", Password = "pw", Grants = 1 }));
            // Users → login options (FormAuth) switches the password entry on for the next start.
            Assert.True(db.InfoEdit(true, db.Info.Mode));
            db.LoadData();
            Assert.True(db.Info.Login);

            Assert.Equal(DialogResult.Cancel, Login(db, "Bob", "123456"));
            Assert.NotEqual("Bob", db.Users.ActiveUser.Name);

            // The spaces around the right password are accepted, so the comparison trims the
            // entered text.
            Assert.Equal(DialogResult.OK, Login(db, "Bob", " pw "));
            Assert.Equal("Bob", db.Users.ActiveUser.Name);
            Assert.True(db.Users.ActiveUser.GrantAdd);
            Assert.False(db.Users.ActiveUser.GrantAdm);
        }

        /// <summary>
        /// Shows FormLogin, picks the user by name in the combo, types the password and clicks OK.
        /// The result is OK when the password is accepted and Cancel when it is refused.
        /// </summary>
        static DialogResult Login(ClassDB db, string user, string password)
        {
            using (FormLogin form = new FormLogin(db))
            {
                form.Show();
                ((ComboBox)form.Controls.Find("cbUser", true)[0]).SelectedItem = user;
                form.Controls.Find("txtPassword", true)[0].Text = password;
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
                return form.DialogResult;
            }
        }

        [Fact]
        public void ComponentsLoadedWithTheirCatalogNames()
        {
            ClassDB db = Empty();
            ClassGroup group = new ClassGroup { Name = "Resistors", Description = "" };
            ClassBody body = new ClassBody { Name = "0805", Description = "" };
            ClassComponent comp = new ClassComponent { Name = "R 1k", Code = "7", Description = "", PriceValue = 1.5f };
            comp.Group.ID = db.GroupAdd(group);
            comp.Body.ID = db.BodyAdd(body);
            Assert.NotEqual(0, db.ComponentAdd(comp));

            BindingList<ClassComponent> list = new BindingList<ClassComponent>();
            Assert.True(db.ComponentsLoad(new ClassFilter { IsName = true, CompName = "1k" }, list));
            ClassComponent c = Assert.Single(list);
            Assert.Equal("R 1k", c.Name);
            Assert.Equal("Resistors", c.Group.Name);
            Assert.Equal("0805", c.Body.Name);
            Assert.Equal(1.5f, c.PriceValue);
            // With the one component holding Code "7", the next automatic code is 8.
            Assert.Equal(8, db.ComponentsGetAutoCompID());
        }
    }
}

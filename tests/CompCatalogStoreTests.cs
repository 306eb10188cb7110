using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Comp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The names FormStoreAdd gives a group of store sections (FormStore adds them); the tools
    /// FormComposition offers for a version of a product's composition.
    /// </summary>
    public class CompCatalogStoreTests
    {
        static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // An empty database as FormMain holds it (DBase, Conf) for the forms and caches that reach it statically.
        static ClassDB MainDB(string dir)
        {
            Directory.CreateDirectory(dir);
            ClassDB db = new ClassDB();
            Assert.True(db.Open(CompDbTests.Create(Path.Combine(dir, "Comp.mdb"), File.ReadAllText(CompDbTests.CompSql()))));
            db.LoadData();
            FormMain.DBase = db;
            typeof(FormMain).GetField("config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new ClassConfig());
            return db;
        }

        [Fact]
        public void StoreSectionNamesFromPrefixAndFirstNumber()
        {
            FormStoreAdd form = new FormStoreAdd();
            form.Show();
            Field<NumericUpDown>(form, "numCount").Value = 3;
            Field<TextBox>(form, "txtPrefix").Text = "R";
            Field<TextBox>(form, "txtFirst").Text = "05";
            Assert.True(Field<Button>(form, "btnOK").Enabled);
            // FormStore names the sections so: R05, R06, R07.
            Assert.Equal("R07", form.SectionPrefix + (form.SectionFirst + form.SectionCount - 1).ToString(form.Format));

            Field<TextBox>(form, "txtFirst").Text = "5a";
            Assert.False(Field<Button>(form, "btnOK").Enabled);
        }

        [Fact]
        public void CompositionOffersAddOnlyForADraftTheUserMayEdit()
        {
            string dir = Path.Combine(Path.GetTempPath(), "CompComposition_" + Path.GetRandomFileName());
            ClassDB db = MainDB(dir);
            try
            {
                db.Users.ActiveUser = new ClassUser { Name = "Designer", Grants = 8192 };
                // FormVerESIs opens the composition of the version picked in its list.
                using (FormComposition form = new FormComposition(db, new ClassConfig(), new ClassEsiInfo { ID = 1 }))
                {
                    form.Show();
                    Assert.True(Field<ToolStripItem>(form, "toolAdd").Enabled);

                    // Another version picked through the reference field (refESI_EventRefClick).
                    form.GetType().GetField("EsiInfo", BindingFlags.NonPublic | BindingFlags.Instance)
                        .SetValue(form, new ClassEsiInfo { ID = 2, State = ClassEsiInfo.eState.Active });
                    form.GetType().GetMethod("LoadData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    Assert.False(Field<ToolStripItem>(form, "toolAdd").Enabled);
                }
                using (FormComposition form = new FormComposition(db, new ClassConfig(), new ClassEsiInfo { ID = 3, State = ClassEsiInfo.eState.Old }))
                {
                    form.Show();
                    Assert.False(Field<ToolStripItem>(form, "toolAdd").Enabled);
                }
            }
            finally
            {
                FormMain.DBase = null;
                db.Close();
                Directory.Delete(dir, true);
            }
        }
    }
}

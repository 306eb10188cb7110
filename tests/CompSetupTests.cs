/*
 * Sets up and drives the Comp set-up forms and classes against a real database file, one per test.
 * Each test object gets its own temporary directory holding a database built from the schema
 * script, loads its data, and points the settings file into that directory; Dispose closes the
 * database and deletes the directory. Forms are shown modelessly with a throwaway owner and driven
 * by reflection: private controls are read with Field, and private handlers are run with Call.
 * Modal windows that a handler opens are caught by Modal, which cancels them from the idle loop so
 * that the handler returns.
 */
using System;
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
    /// Comp's set-up jobs over the OleDb stand-in: the bill of materials printed, kits, import from
    /// CSV, users, settings and function keys, each through the form or class FormMain opens, as far
    /// as no question box stops it.
    /// </summary>
    public class CompSetupTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so a random name gives every test its own
        /// database and settings file.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "CompSetup_" + Path.GetRandomFileName());
        readonly ClassDB DB = new ClassDB();
        readonly ClassConfig Config = new ClassConfig();

        public CompSetupTests()
        {
            Directory.CreateDirectory(Dir);
            // Open must succeed before LoadData runs. Otherwise the assert stops the test here
            // instead of at a later, less clear failure.
            Assert.True(DB.Open(CompDbTests.Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompDbTests.CompSql()))));
            // Fills the in-memory lists, such as DB.Kits and DB.Users, that the tests read by
            // index.
            DB.LoadData();
            // Config.Save writes here, not beside the test runner.
            typeof(ClassConfig).GetField("_FileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Config, Path.Combine(Dir, "Comp.xml"));
        }

        public void Dispose()
        {
            // Closing first means the database file is no longer held open when the directory and
            // everything under it is deleted.
            DB.Close();
            Directory.Delete(Dir, true);
        }

        // Opened by a form other than FormMain, as the pickers are.
        static T Open<T>(T form) where T : Form
        {
            // Show, not ShowDialog, returns at once so the test can drive the form; the form's
            // Load handler runs during this first Show.
            form.Owner = new Form();
            form.Show();
            return form;
        }

        static object Call(object obj, string method, params object[] args)
        {
            // Looks up by name only, so an overloaded name throws AmbiguousMatchException and an
            // unknown one a NullReferenceException. Exceptions raised inside the handler arrive
            // wrapped in TargetInvocationException.
            return obj.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        static T Field<T>(object obj, string name)
        {
            // Throws InvalidCastException if the field's type is not T.
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>Runs an action that opens a modal window and closes the first T it opens: the window.</summary>
        static T Modal<T>(Action open) where T : Form
        {
            T shown = null;
            EventHandler idle = null;
            // While open() is blocked inside the dialog's message loop, idle events still fire.
            // The first modal T found is recorded, and setting its DialogResult ends ShowDialog,
            // so open() returns. If no such window appears, null is returned.
            idle = (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Modal);
                if (f == null) return;
                shown = f;
                f.DialogResult = DialogResult.Cancel;   // again on each idle until the dialog has ended
            };
            Application.Idle += idle;
            open();
            // Removed so the handler cannot cancel dialogs opened later by the same thread.
            Application.Idle -= idle;
            return shown;
        }

        ClassProduct Product(string name)
        {
            ClassProduct product = new ClassProduct { Name = name };
            // ProductAdd returns the new key, which is stored on the object so that later rows can
            // refer to it.
            product.ID = DB.ProductAdd(product);
            return product;
        }

        [Fact]
        public void BillOfMaterialsPrintsTheProductAndGoesOnAfter27Lines()
        {
            ClassProduct product = Product("Amplifier");
            int comp = DB.ComponentAdd(new ClassComponent { Name = "R 10k" });
            // One line more than the 27 that fit on page 1.
            for (int i = 1; i <= 28; i++)
                DB.ComplectAdd(new ClassComplect { Product = product.ID, ComponentID = comp, Position = "R" + i, Num = 1 });

            FormComplect form = Open(new FormComplect(DB, Config));
            // The private Product field is set directly instead of going through the product
            // picker; ShowProduct then loads that product's 28 lines.
            form.GetType().GetField("Product", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, product);
            Call(form, "ShowProduct");

            PreviewPageInfo[] pages = null;
            // Print(true) opens the preview modally and Modal cancels it. The dialog's Document
            // stays set and is printed again below into a controller that keeps the page images.
            PrintPreviewDialog dlg = Modal<PrintPreviewDialog>(() => Call(form, "Print", true));
            PreviewPrintController ctl = new PreviewPrintController();
            dlg.Document.PrintController = ctl;
            dlg.Document.Print();
            // One PreviewPageInfo per printed page.
            pages = ctl.GetPreviewPageInfo();
            form.Close();

            // Page 1 holds 27 lines under the title block, so the 28th goes on page 2.
            Assert.Equal(2, pages.Length);
            // The product's name is written 50..120 mm across, 50..55 mm down, with no line there.
            Bitmap page = (Bitmap)pages[0].Image;
            // Pixels per millimetre. At 96 dpi that is about 3.78, so the box below rounds to x
            // 189, y 189, width 265, height 19.
            float mm = Graphics.FromImage(page).DpiX / 25.4f;
            Rectangle box = Rectangle.Round(new RectangleF(50 * mm, 50 * mm, 70 * mm, 5 * mm));
            // Counts dark pixels, those with HSL lightness below 0.5. More than 30 of them means
            // text was drawn in the box.
            int ink = 0;
            for (int x = box.Left; x < box.Right; x++)
                for (int y = box.Top; y < box.Bottom; y++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f) ink++;
            Assert.True(ink > 30, "text pixels: " + ink);
        }

        [Fact]
        public void KitsListedByNameAndANameTakenTwiceRefused()
        {
            FormKits form = Open(new FormKits(DB, Config));
            // Each click adds one kit, and the grid is refreshed from DB.Kits.
            Call(form, "toolAdd_Click", null, EventArgs.Empty);
            Call(form, "toolAdd_Click", null, EventArgs.Empty);
            DataGridView grid = Field<DataGridView>(form, "grid");
            // Row 1 of the grid shows the same kit as DB.Kits[1].
            Assert.Equal(DB.Kits[1].Name, grid.Rows[1].Cells["Name"].FormattedValue);

            ClassKit kit = DB.Kits[1];
            kit.Name = DB.Kits[0].Name;
            // KitEdit returns false instead of saving a second kit with the same name.
            Assert.False(DB.KitEdit(kit));
            form.Close();
        }

        string Csv(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            // The file gets the platform's line endings rather than bare \n.
            File.WriteAllText(path, text.Replace("\n", Environment.NewLine));
            return path;
        }

        /// <summary>
        /// CheckFile reads the file's header and CheckReady tests it against the entity's required
        /// columns, so CheckFile must come first. Any entity name not listed below is imported as
        /// components.
        /// </summary>
        bool Import(ClassImport import, string entity, string file)
        {
            Assert.True(import.CheckFile(file, Config.SymbolCSV));
            Assert.True(import.CheckReady(import.GetEntityIndexByName(entity)));
            switch (entity)
            {
                case "Packages": return import.ImportPackages(file, Config.SymbolCSV, DB);
                case "Manufacturers": return import.ImportManufacturers(file, Config.SymbolCSV, DB);
                case "Distributors": return import.ImportDistributors(file, Config.SymbolCSV, DB);
                case "Groups": return import.ImportGroups(file, Config.SymbolCSV, DB);
                default: return import.ImportComponents(file, Config.SymbolCSV, DB);
            }
        }

        [Fact]
        public void EachEntityImportedFromItsCsvWithTheSeparatorOfTheSettings()
        {
            Config.SymbolCSV = ",";
            ClassImport import = new ClassImport();
            // The quoted field keeps its comma. The DIP-8 row has fewer fields than the header, so
            // only SOT-23 is saved.
            Assert.True(Import(import, "Packages", Csv("p.csv", "Name,Pins,SMD,Description\nSOT-23,3,True,\"small, 3 pins\"\nDIP-8,8\n")));
            Assert.Equal(1, import.RecSaved);      // the short row is skipped
            Assert.True(Import(import, "Manufacturers", Csv("m.csv", "Name,FullName\nTI,Texas Instruments\n")));
            Assert.True(Import(import, "Distributors", Csv("d.csv", "Name,City,Summa\nMouser,Mansfield,100\n")));
            // An empty ParentName makes Semiconductors a top-level group; Transistors goes under
            // it.
            Assert.True(Import(import, "Groups", Csv("g.csv", "ParentName,Name\n,Semiconductors\nSemiconductors,Transistors\n")));
            // Both rows are saved even though the ICs group and the NXP maker are not in the
            // database yet.
            Assert.True(Import(import, "Components", Csv("c.csv", "Name,GroupName,BodyName,ManufactName\nBC847,Transistors,SOT-23,NXP\nLM358,ICs,DIP-8,TI\n")));
            Assert.Equal(2, import.RecSaved);

            ClassProduct product = Product("Amplifier");
            string bom = Csv("b.csv", "Position,PartName,Num\nQ1,BC847,2\nU1,LM358,1\n");
            Assert.True(import.CheckFile(bom, Config.SymbolCSV) && import.CheckReady(import.GetEntityIndexByName("BOM")));
            // Each BOM row finds its component by PartName among the components imported above.
            Assert.True(import.ImportBOM(bom, Config.SymbolCSV, DB, product));

            DB.LoadData();
            Assert.Equal("small, 3 pins", DB.Bodies.First(b => b.Name == "SOT-23").Description);
            // Mouser is the only distributor, so it is at index 0.
            Assert.Equal("Mansfield 100", DB.Providers[0].City + " " + DB.Providers[0].Summa);
            // The components' categories and makers not there yet are made: ICs and NXP.
            Assert.Equal(3, DB.Groups.Count);
            Assert.Equal("NXP TI", DB.Manufacturers[0].Name + " " + DB.Manufacturers[1].Name);
            BindingList<ClassComplect> lines = new BindingList<ClassComplect>();
            DB.ComplectLoadByProduct(product.ID, false, true, false, lines);
            Assert.Equal("Q1 BC847 SOT-23 2, U1 LM358 DIP-8 1", string.Join(", ", lines.Select(l => l.Position + " " + l.ComponentName + " " + l.Comp.BodyName + " " + l.Num)));
        }

        [Fact]
        public void EmptyNumberCellsLeaveTheDefaultAndTheRowsAfterAreImported()
        {
            Config.SymbolCSV = ",";
            ClassImport import = new ClassImport();
            // The SOT-23 row has empty Pins and SMD cells and is still saved, with 0 and False as
            // the assert below shows.
            Assert.True(Import(import, "Packages", Csv("p.csv", "Name,Pins,SMD\nSOT-23,,\nDIP-8,8,False\n")));
            Assert.True(Import(import, "Distributors", Csv("d.csv", "Name,Summa\nMouser,\nDigikey,5\n")));
            Assert.True(Import(import, "Components", Csv("c.csv", "Name,GroupName,Multiple,MinQty\nBC847,Transistors,,\nBC857,Transistors,10,5\n")));
            Assert.Equal(2, import.RecSaved);

            ClassProduct product = Product("Amplifier");
            // The first row's empty SN does not stop it. The C1 row has no Num and is skipped, so
            // Q1 and Q2 are saved: 2.
            string bom = Csv("b.csv", "SN,Position,PartName,Num\n,Q1,BC847,2\n2,C1,BC847,\n3,Q2,BC857,1\n");
            Assert.True(import.CheckFile(bom, Config.SymbolCSV) && import.CheckReady(import.GetEntityIndexByName("BOM")));
            Assert.True(import.ImportBOM(bom, Config.SymbolCSV, DB, product));
            Assert.Equal(2, import.RecSaved);       // the row without a quantity is skipped

            DB.LoadData();
            // Expected in the order DIP-8 then SOT-23, the opposite of the order in the file.
            Assert.Equal("DIP-8 8 False, SOT-23 0 False", string.Join(", ", DB.Bodies.Select(b => b.Name + " " + b.Pins + " " + b.SMD)));
            Assert.Equal("Digikey 5, Mouser 0", string.Join(", ", DB.Providers.Select(p => p.Name + " " + p.Summa)));
        }

        [Fact]
        public void ImportRefusesAFileWithoutARequiredColumnOrWithoutRows()
        {
            ClassImport import = new ClassImport();
            int groups = import.GetEntityIndexByName("Groups");
            // The file's separator is not the one of the settings: one column, and not a known one.
            Assert.True(import.CheckFile(Csv("a.csv", "ParentName,Name\n,Diodes\n"), Config.SymbolCSV));
            Assert.False(import.CheckReady(groups));
            // All columns are there, but the file has no rows, so it is not ready.
            Assert.True(import.CheckFile(Csv("b.csv", "ParentName;Name\n"), Config.SymbolCSV));
            Assert.False(import.CheckReady(groups));
            // All required columns: ready, though an optional one is missing.
            Assert.True(import.CheckFile(Csv("c.csv", "Name;ParentName\nDiodes;\n"), Config.SymbolCSV));
            Assert.True(import.CheckReady(groups));
            // Set when the file lacks some of the entity's columns.
            Assert.True(import.FlagNotAllFields);
            // A file that does not exist fails at CheckFile.
            Assert.False(import.CheckFile(Path.Combine(Dir, "absent.csv"), Config.SymbolCSV));
        }

        [Fact]
        public void UsersSavedWithTheirGrantsAndTheDefaultUserKeepsAdministration()
        {
            // Grants starts with all eight bits set; saving rebuilds it from the form's five
            // boxes.
            ClassUser bob = new ClassUser { Name = "New user", Grants = 255 };
            FormUser form = Open(new FormUser(DB, bob));
            // The spaces around the name and the trailing space in the repeated password do not
            // stop the save; the final assert expects Bob with password pw.
            Field<TextBox>(form, "txtName").Text = " Bob ";
            Field<TextBox>(form, "txtPass").Text = "pw";
            Field<TextBox>(form, "txtPass2").Text = "pw ";
            Field<CheckBox>(form, "cbDel").Checked = false;
            // Unchecking these two clears the bits worth 2 and 8 between them: 31 - 10 = 21.
            Field<CheckBox>(form, "cbAdm").Checked = false;
            Call(form, "btnSave_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, form.DialogResult);

            ClassUser admin = DB.Users.Items[0];
            form = Open(new FormUser(DB, admin));
            // The default user's name cannot be edited; saving this user leaves its grants at 31.
            Assert.True(Field<TextBox>(form, "txtName").ReadOnly);
            Call(form, "btnSave_Click", null, EventArgs.Empty);

            // Reloads from the database so that the assert checks what was stored, not the objects
            // the form edited.
            DB.UsersLoad();
            // Grants are made again from the five boxes: Admin keeps add..cancel (31), Bob has add,
            // stock adjustment and cancel (21).
            Assert.Equal("Admin 31, Bob pw 21", string.Join(", ", DB.Users.Items.Select(u => u.Name + " " + (u.IsDefault ? "" : u.Password + " ") + u.Grants)));
        }

        [Fact]
        public void SettingsSavedFromTheirFormAndReadAtTheNextStart()
        {
            FormParam form = Open(new FormParam(Config));
            Field<ComboBox>(form, "comboSymbol").Text = ",";
            // Index 1 is saved as StartupForm 1.
            Field<ComboBox>(form, "cbStartupForm").SelectedIndex = 1;
            Field<NumericUpDown>(form, "numPriceProcent").Value = 15;
            Call(form, "btnSave_Click", null, EventArgs.Empty);

            // A fresh object reads the file Save wrote, which shows the values reached disk.
            ClassConfig next = new ClassConfig();
            Assert.True(next.Load(Path.Combine(Dir, "Comp.xml")));
            Assert.Equal(", 1 15", next.SymbolCSV + " " + next.StartupForm + " " + next.PriceProcent);
        }

        [Fact]
        public void FunctionKeyChosenInItsDialogOpensItsWindowFromTheMainWindow()
        {
            FormFuncKeys keys = Open(new FormFuncKeys(Config));
            ListView view = Field<ListView>(keys, "view");
            view.Items[0].Selected = true;          // components catalog
            // A letter is not taken as a function key, and the row's key cell stays empty.
            Call(keys, "FormFuncKeys_KeyUp", null, new KeyEventArgs(Keys.A));
            Assert.Equal("", view.Items[0].SubItems["key"].Text);
            Call(keys, "FormFuncKeys_KeyUp", null, new KeyEventArgs(Keys.F2));
            // Only saving copies the chosen key into Config.FKeys; the next test closes without
            // saving.
            Call(keys, "btnSave_Click", null, EventArgs.Empty);
            keys.Close();

            using (FormMain main = new FormMain())
            {
                // FormMain is given this test's database and settings. config is static, so no
                // target object is passed.
                main.GetType().GetField("db", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, DB);
                main.GetType().GetField("config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Config);
                // F2 now opens the components window modally. F3 has no function, so no such
                // window opens and Modal returns null.
                Assert.NotNull(Modal<FormComponents>(() => Call(main, "FormMain_KeyDown", main, new KeyEventArgs(Keys.F2))));
                Assert.Null(Modal<FormComponents>(() => Call(main, "FormMain_KeyDown", main, new KeyEventArgs(Keys.F3))));
            }
        }

        [Fact]
        public void FunctionKeyNotSavedLeavesTheKeysAsTheyWere()
        {
            FormFuncKeys keys = Open(new FormFuncKeys(Config));
            Field<ListView>(keys, "view").Items[0].Selected = true;
            Call(keys, "FormFuncKeys_KeyUp", null, new KeyEventArgs(Keys.F2));
            keys.Close();
            // Closing without btnSave_Click leaves F2 with no function.
            Assert.Equal(enumFunction.eFuncNone, ClassFuncKeys.CheckKey(Config.FKeys, Keys.F2));
        }

        [Fact]
        public void DialogKeysPressOnlyAnEnabledButton()
        {
            ClassFuncKeys.SetKey(Config.FKeys, enumFunction.eFuncMenuAdd, Keys.F6);
            ClassFuncKeys.SetKey(Config.FKeys, enumFunction.eFuncMenuSelect, Keys.F7);
            FormKits form = Open(new FormKits(DB, Config));
            // Calling the protected OnKeyDown runs the form's own key handling as a real key press
            // would; Invoke dispatches to any override.
            MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            keyDown.Invoke(form, new object[] { new KeyEventArgs(Keys.F6) });
            keyDown.Invoke(form, new object[] { new KeyEventArgs(Keys.Control | Keys.A) });
            // The assert expects the two presses, F6 and Control+A, to leave two kits in all.
            Assert.Equal(2, DB.Kits.Count);

            // Select is off until a row is current.
            Field<DataGridView>(form, "grid").CurrentCell = null;
            // F7 is mapped to select, but the button is disabled, so nothing is chosen and the
            // form stays open.
            keyDown.Invoke(form, new object[] { new KeyEventArgs(Keys.F7) });
            Assert.Null(form.SelectedKit);
            Assert.True(form.Visible);
            form.Close();
        }
    }
}

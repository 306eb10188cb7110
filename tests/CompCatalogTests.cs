/*
 * Checks Comp's catalog forms against a database file built fresh for every test, both through
 * what the forms hold and through what ClassDB reads back afterwards. The constructor creates the
 * file in a uniquely named temporary folder and loads it. Dispose closes the database before
 * removing the folder, so each test starts empty and leaves nothing behind. Private handlers,
 * fields and methods of the forms are reached by reflection through Call, Click and Field. Answer
 * and WithFile hook Application.Idle, which also fires inside a modal dialog's message loop, so a
 * test can close a box that would otherwise block the handler that opened it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Comp's catalog jobs over the OleDb stand-in: each form on an empty database, driven through
    /// its own handlers (toolbar, property grid) as far as no question box stops it; the rest of the
    /// job goes through the ClassDB calls the form makes after the question.
    /// </summary>
    public class CompCatalogTests : IDisposable
    {
        /// <summary>
        /// A random folder name per instance keeps runs from sharing a database file; xUnit builds
        /// a new instance for every Fact, so each test gets its own folder.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "CompCatalog_" + Path.GetRandomFileName());
        readonly ClassDB DB = new ClassDB();

        public CompCatalogTests()
        {
            Directory.CreateDirectory(Dir);
            // CompDbTests.Create builds the file from the schema script, and Open takes its
            // result; the assert fails the test here if the file cannot be opened, not at the
            // first query.
            Assert.True(DB.Open(CompDbTests.Create(Path.Combine(Dir, "Comp.mdb"), File.ReadAllText(CompDbTests.CompSql()))));
            // LoadData runs before any form is built, filling the lists such as Bodies and
            // Providers that later assertions index.
            DB.LoadData();
        }

        public void Dispose()
        {
            // The database is closed first so the file is released before its folder is removed.
            DB.Close();
            Directory.Delete(Dir, true);
        }

        // Opened by a form other than FormMain, so the catalogs offer Select.
        static T Open<T>(T form) where T : Form
        {
            form.Owner = new Form();
            // Show, not ShowDialog, returns at once, so the test keeps control; the form is closed
            // later by the test or by one of its handlers.
            form.Show();
            return form;
        }

        static object Call(Form form, string method, params object[] args)
        {
            // Only non-public instance methods are found: a public name gives null and a
            // NullReferenceException, and overloads make GetMethod throw AmbiguousMatchException.
            // An exception thrown by the handler itself arrives wrapped in
            // TargetInvocationException.
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Handlers are called with a null sender, so a handler that reads its sender fails under
        /// this helper.
        /// </summary>
        static void Click(Form form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        static T Field<T>(Form form, string name)
        {
            // A missing name gives null from GetField and so a NullReferenceException; a field of
            // another type fails the cast.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Answers the next modal dialog (a question box, FormBuy, ...) with the given result once
        /// it shows; returns a check that it was answered.
        /// </summary>
        static Func<bool> Answer(DialogResult result)
        {
            // The flag is captured by the returned closure, so the test reads it after the handler
            // that showed the dialog has returned.
            bool answered = false;
            // Forms open before the call are remembered, so only a modal form that appears
            // afterwards is taken as the dialog.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            EventHandler idle = null;
            // Runs on every Idle event, including those raised by the dialog's own message loop
            // while the handler under test waits in ShowDialog.
            idle = (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !before.Contains(f));
                if (dlg == null) return;
                // The hook removes itself at the first dialog, so only one dialog is answered; a
                // second one from the same handler would stay open and block the test.
                Application.Idle -= idle;
                answered = true;
                // Setting DialogResult on a modal form ends its ShowDialog with that result and
                // hands control back to the handler.
                dlg.DialogResult = result;
            };
            Application.Idle += idle;
            // If no dialog ever shows, the hook stays subscribed and the check returns false.
            return () => answered;
        }

        /// <summary>
        /// Runs handler, answering its file dialog with file (as the dialog's Open button) and
        /// closing each other dialog it opens; returns their captions.
        /// </summary>
        static string[] WithFile(string file, Action handler)
        {
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            List<string> asked = new List<string>();
            // Unlike Answer, this hook stays until the handler returns and deals with every
            // visible modal form it meets.
            EventHandler idle = (s, e) =>
            {
                foreach (Form dlg in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // A file dialog is recognised through private fields of the WinForms
                    // implementation, not public API. A form without an owner field, or whose
                    // owner is not a FileDialog, counts as another dialog.
                    FieldInfo owner = dlg.GetType().GetField("owner", any);
                    FileDialog fd = owner == null ? null : owner.GetValue(dlg) as FileDialog;
                    // Any other dialog has its caption recorded and is closed; closing a modal
                    // form ends its ShowDialog with DialogResult.Cancel.
                    if (fd == null) { asked.Add(dlg.Text); dlg.Close(); continue; }
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(fd)).Text = file;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", any).Invoke(fd, new object[] { null, EventArgs.Empty });
                }
            };
            Application.Idle += idle;
            // The finally removes the hook even when the handler throws, so no later test is
            // answered by it.
            try { handler(); }
            finally { Application.Idle -= idle; }
            // An empty array means the handler opened no dialog besides the file dialog.
            return asked.ToArray();
        }

        static byte[] Png()
        {
            // A blank 4 by 3 bitmap encoded as PNG gives real image bytes; the width 4 is what
            // PackagesAddEditPhotoSelectDelete reads back from the stored photo.
            using (Bitmap bmp = new Bitmap(4, 3))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        [Fact]
        public void PackagesAddEditPhotoSelectDelete()
        {
            // The form shares the test's ClassDB, so DB.Bodies shows what toolAdd_Click added; on
            // an empty database the new package is entry 0.
            FormBody form = Open(new FormBody(DB));
            Click(form, "toolAdd_Click");
            ClassBody body = DB.Bodies[0];
            Assert.Equal(ClassLoc.Str("NewPackage"), body.Name);

            // The object is edited and then the grid's change handler is called, as the property
            // grid would do; the reload below shows the edit reached the file.
            body.Name = "SOT-23";
            body.Pins = 3;
            Call(form, "prop_PropertyValueChanged", null, null);
            // The photo is stored straight through ClassDB rather than through FormPhoto's file
            // dialog.
            Assert.True(DB.BodyPhotoSave(body.ID, Png()));
            Click(form, "toolSelect_Click");             // closes the form
            Assert.Same(body, form.SelectedBody);

            // BodiesLoad rereads the file, so "SOT-23 3 4" checks what was stored: name, pin count
            // and the 4-pixel width of Png().
            DB.BodiesLoad();
            Assert.Equal("SOT-23 3 4", DB.Bodies[0].Name + " " + DB.Bodies[0].Pins + " " + DB.Bodies[0].Img.Photo.Width);
            Assert.True(DB.BodyDel(DB.Bodies[0]));
            DB.BodiesLoad();
            Assert.Empty(DB.Bodies);
        }

        [Fact]
        public void PhotoFromAFileThatIsNoImageIsRefused()
        {
            // A text file with an image extension; only its content shows that it is not a
            // picture.
            string file = Path.Combine(Dir, "SOT-23.png");
            File.WriteAllText(file, "SOT-23");
            FormPhoto form = Open(new FormPhoto("SOT-23", null, true));
            // Exactly one extra dialog is expected, captioned with the localized Photo title;
            // form.Photo stays null, so the file was refused.
            Assert.Equal(new[] { ClassLoc.St("Фото|Photo") }, WithFile(file, () => Click(form, "toolAdd_Click")));
            Assert.Null(form.Photo);
            form.Close();
        }

        [Fact]
        public void DistributorsAddEditClearLoginsDelete()
        {
            FormProvider form = Open(new FormProvider(DB));
            Click(form, "toolAdd_Click");
            ClassProvider provider = DB.Providers[0];
            // Login and Password are set on the object and saved through the grid handler; after
            // the reload, Login is checked.
            provider.Login = "user";
            provider.Password = "secret";
            Call(form, "prop_PropertyValueChanged", null, null);
            form.Close();

            DB.ProvidersLoad();
            Assert.Equal("user", DB.Providers[0].Login);
            // The next line reads the list without reloading, so ProvidersEmpty must also clear
            // the loaded objects, leaving both login and password empty.
            Assert.True(DB.ProvidersEmpty());
            Assert.Equal("", DB.Providers[0].Login + DB.Providers[0].Password);

            ClassManufacturer man = new ClassManufacturer();
            Assert.NotEqual(0, DB.ManufacturerAdd(man));
            DB.ManProAdd(new ClassManPro { ManID = man.ID, ProID = DB.Providers[0].ID });
            // The manufacturer links go before the distributor itself; && stops at the first
            // false, so ProviderDel runs only after ManProDelByPro succeeds.
            Assert.True(DB.ManProDelByPro(DB.Providers[0].ID) && DB.ProviderDel(DB.Providers[0]));
            // provider is the object from before the reload, but its ID is still that of the same
            // distributor.
            Assert.False(DB.ManProLinks.IsSupply(man.ID, provider.ID));
            DB.ProvidersLoad();
            Assert.Empty(DB.Providers);
        }

        [Fact]
        public void ManufacturersShownEditedLinkedDeleted()
        {
            FormManufact form = Open(new FormManufact(DB));
            Click(form, "toolAdd_Click");
            DataGridView grid = Field<DataGridView>(form, "grid");
            // The new manufacturer is the object bound to the grid's current row, so editing it
            // changes the grid's data source directly.
            ClassManufacturer man = (ClassManufacturer)grid.CurrentRow.DataBoundItem;
            man.Name = "Texas Instruments";
            Call(form, "prop_PropertyValueChanged", null, null);
            // The grid cell shows the new name, so the handler also refreshes the view.
            Assert.Equal("Texas Instruments", grid.CurrentRow.Cells["Name"].Value);

            // A line of supply to the distributor chosen as the filter, on and off again by deleting.
            int pro = DB.ProviderAdd(new ClassProvider());
            // ProviderID is the form's private filter, set directly to the new distributor's ID
            // instead of through the filter menu.
            form.GetType().GetField("ProviderID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, pro);
            Click(form, "toolLinkOn_Click");
            Assert.True(DB.ManProLinks.IsSupply(man.ID, pro));
            // Answer is set up before the click, since toolDel_Click waits in its question box
            // until the Idle hook answers Yes.
            Func<bool> answered = Answer(DialogResult.Yes);
            Click(form, "toolDel_Click");
            Assert.True(answered());
            // Deleting the manufacturer also removed its supply line.
            Assert.False(DB.ManProLinks.IsSupply(man.ID, pro));
            form.Close();

            DB.ManufacturersLoad();
            Assert.Empty(DB.Manufacturers);
        }

        [Fact]
        public void ManufacturersWithoutRowsTakeTheSupplyMenuAndAHeaderClick()
        {
            FormManufact form = Open(new FormManufact(DB));
            // A filter distributor exists but the grid has no rows, so both link items must be off
            // when the menu opens.
            form.GetType().GetField("ProviderID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, DB.ProviderAdd(new ClassProvider()));
            Call(form, "toolFilter_DropDownOpening", null, EventArgs.Empty);
            Assert.False(Field<ToolStripMenuItem>(form, "toolLinkOn").Enabled || Field<ToolStripMenuItem>(form, "toolLinkOff").Enabled);
            DataGridView grid = Field<DataGridView>(form, "grid");
            // Row index -1 is a header click; the test passes as long as the empty grid raises no
            // exception.
            Call(form, "grid_CellContentClick", null, new DataGridViewCellEventArgs(grid.Columns["Site"].Index, -1));
            form.Close();
        }

        [Fact]
        public void ManufacturersImportNeedsTheNameColumn()
        {
            string csv = Path.Combine(Dir, "man.csv");
            ClassImport import = new ClassImport();
            int entity = import.GetEntityIndexByName("Manufacturers");
            // The header has no Name column: CheckFile accepts the file, yet CheckReady refuses
            // the Manufacturers import.
            File.WriteAllText(csv, "Title;FullName\nNXP;NXP Semiconductors\n");
            Assert.True(import.CheckFile(csv, ";"));
            Assert.False(import.CheckReady(entity));

            File.WriteAllText(csv, "Name;FullName;Site\nNXP;NXP Semiconductors;www.nxp.com\n");
            Assert.True(import.CheckFile(csv, ";") && import.CheckReady(entity));
            // The import writes through the DB it is given; the reload shows FullName and Site
            // came from their columns.
            Assert.True(import.ImportManufacturers(csv, ";", DB));
            DB.ManufacturersLoad();
            Assert.Equal("NXP Semiconductors www.nxp.com", DB.Manufacturers[0].FullName + " " + DB.Manufacturers[0].Site);
        }

        [Fact]
        public void PropertyGridNamesComeFromCompTablesOfTheLanguage()
        {
            // The descriptor is taken once and read again after the language changes, so
            // DisplayName and Category follow the current language on each read.
            PropertyDescriptor name = TypeDescriptor.GetProperties(new ClassManufacturer())["Name"];
            try
            {
                // The finally restores English so that the other tests see the texts they expect.
                Torlafen.ClassLoc.Lang = "ru";
                Assert.Equal("Наименование Производитель", name.DisplayName + " " + name.Category);
            }
            finally { Torlafen.ClassLoc.Lang = "en"; }
            Assert.Equal("Name Basic", name.DisplayName + " " + name.Category);
        }

        [Fact]
        public void ComponentsAddedUniqueFoundDeleted()
        {
            ClassConfig config = new ClassConfig();
            ClassGroup group = new ClassGroup();
            // GroupAdd returns the new ID, which the group object must carry before the component
            // refers to it.
            group.ID = DB.GroupAdd(group);
            FormComponent card = Open(new FormComponent(DB, config, new ClassComponent { Group = group }));
            Field<TextBox>(card, "txtName").Text = "100nF";
            // Img is the card's private photo bytes, set as if a photo had been loaded;
            // ComponentPhotoLoad further down checks that they were stored.
            card.GetType().GetField("Img", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(card, Png());
            Click(card, "btnSave_Click");
            // DialogResult.OK shows that the save went through.
            Assert.Equal(DialogResult.OK, card.DialogResult);

            // The same name, maker and package again is refused.
            card = Open(new FormComponent(DB, config, new ClassComponent { Group = group }));
            Field<TextBox>(card, "txtName").Text = "100nF";
            // The refusal is a box answered with OK, and the count stays at 1.
            Func<bool> answered = Answer(DialogResult.OK);
            Click(card, "btnSave_Click");
            Assert.True(answered());
            Assert.Equal(1, DB.ComponentsCount());

            FormComponents form = Open(new FormComponents(DB, config));
            // "nF" is only part of 100nF, so the search matches on part of the name.
            Field<ToolStripTextBox>(form, "toolName").Text = "nF";
            Click(form, "toolFind_Click");
            ClassComponent found = Assert.Single(Field<ClassList<ClassComponent>>(form, "_Components"));
            byte[] photo = null;
            // ComponentPhotoLoad fills the ref array; a non-empty photo shows the Img set on the
            // card was saved.
            Assert.True(DB.ComponentPhotoLoad(found.ID, ref photo) && photo.Length > 0);

            answered = Answer(DialogResult.Yes);
            Click(form, "toolDel_Click");
            Assert.True(answered());
            // After the confirmed delete, both the form's list and the database are empty.
            Assert.Empty(Field<ClassList<ClassComponent>>(form, "_Components"));
            Assert.Equal(0, DB.ComponentsCount());
        }

        [Fact]
        public void CategoryTreeAddAndMoveRule()
        {
            FormGroup form = Open(new FormGroup(DB));
            TreeView tree = Field<TreeView>(form, "tree");
            // The root node is built by the form and stores no group, as the count of 2 after two
            // additions shows.
            TreeNode root = tree.Nodes[0];
            Click(form, "toolAdd_Click");               // under the root
            TreeNode parent = tree.SelectedNode;
            Click(form, "toolAdd_Click");               // under the new category
            TreeNode child = tree.SelectedNode;
            Assert.Same(parent, child.Parent);

            // Not into its own branch, not where it is already; anywhere else, the root included.
            Assert.False((bool)Call(form, "CanMove", parent, child));
            Assert.False((bool)Call(form, "CanMove", parent, parent));
            Assert.False((bool)Call(form, "CanMove", child, parent));
            Assert.True((bool)Call(form, "CanMove", child, root));
            form.Close();

            DB.GroupsLoad();
            Assert.Equal(2, DB.Groups.Count);
            // After the reload, the child is the first node under the group tree's first category,
            // and its Parent is the ID of the category added first.
            Assert.Equal(((ClassGroup)parent.Tag).ID, ((ClassGroup)DB.Groups.Node.Nodes[0].Nodes[0].Tag).Parent);
        }

        [Fact]
        public void CategoryDeletedOnlyWhenEmpty()
        {
            FormGroup form = Open(new FormGroup(DB));
            TreeView tree = Field<TreeView>(form, "tree");
            Click(form, "toolAdd_Click");
            TreeNode parent = tree.SelectedNode;
            Click(form, "toolAdd_Click");

            tree.SelectedNode = parent;                  // it has a subcategory: refused
            // Refusing a category with children shows a box answered with OK; deleting the leaf
            // below asks a question answered Yes.
            Func<bool> answered = Answer(DialogResult.OK);
            Click(form, "toolDel_Click");
            Assert.True(answered());
            tree.SelectedNode = parent.Nodes[0];
            answered = Answer(DialogResult.Yes);
            Click(form, "toolDel_Click");
            Assert.True(answered());
            // After the subcategory is deleted, the selection moves back to its parent.
            Assert.Same(parent, tree.SelectedNode);
            form.Close();

            DB.GroupsLoad();
            Assert.Equal(1, DB.Groups.Count);
        }

        [Fact]
        public void TreePickerGivesTheNodeIdAndZeroForTheRoot()
        {
            // The loaded group tree's root node is placed in a TreeView of the test's own, which
            // FormTree is given as its source.
            ClassGroup group = new ClassGroup();
            group.ID = DB.GroupAdd(group);
            DB.GroupsLoad();
            TreeView source = new TreeView();
            source.Nodes.Add(DB.Groups.Node);

            FormTree form = Open(new FormTree(source, ""));
            TreeView tree = Field<TreeView>(form, "tree");
            // FormTree shows its own tree: its first node stands for the root and that node's
            // child for the group.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Click(form, "btnOK_Click");
            Assert.Equal(group.ID, form.SelectedID);

            form = Open(new FormTree(source, ""));
            // With no node chosen by the test, OK gives 0, as for the root.
            Click(form, "btnOK_Click");
            Assert.Equal(0, form.SelectedID);
            // A TreeNode can belong to only one TreeView, so the source node still being in source
            // shows FormTree did not move it into its own tree.
            Assert.Same(source, DB.Groups.Node.TreeView);
        }

        [Fact]
        public void ProductsStopAtTheFreeLimit()
        {
            FormProduct form = Open(new FormProduct(DB, new ClassConfig()));
            // CanAdd must hold before each of the MaxProducts additions and fail after the last.
            for (int i = 0; i < ClassLic.MaxProducts; i++)
            {
                Assert.True((bool)Call(form, "CanAdd"));
                Click(form, "toolAdd_Click");
            }
            // The limit is pinned at 5, so changing it fails this test too.
            Assert.Equal(5, ClassLic.MaxProducts);
            Assert.False((bool)Call(form, "CanAdd"));
            form.Close();

            DB.ProductsLoad();
            Assert.Equal(ClassLic.MaxProducts, DB.Products.Count);
        }

        [Fact]
        public void ProductsEditedDeletedSelected()
        {
            FormProduct form = Open(new FormProduct(DB, new ClassConfig()));
            TreeView tree = Field<TreeView>(form, "tree");
            Click(form, "toolAdd_Click");
            TreeNode board = tree.SelectedNode;
            ((ClassProduct)board.Tag).Name = "Board";
            Call(form, "prop_PropertyValueChanged", null, null);
            Click(form, "toolAdd_Click");               // a part of the board

            // The delete applies to the selected part, after which the board is selected again.
            Func<bool> answered = Answer(DialogResult.Yes);
            Click(form, "toolDel_Click");
            Assert.True(answered());
            Assert.Same(board, tree.SelectedNode);
            // Select hands the board out as SelectedProduct, with the name given above.
            Click(form, "toolSelect_Click");
            Assert.Equal("Board", form.SelectedProduct.Name);

            DB.ProductsLoad();
            Assert.Equal(1, DB.Products.Count);
        }

        [Fact]
        public void StoreSectionsUpToTheFreeLimit()
        {
            FormStore form = Open(new FormStore(DB));
            TreeView tree = Field<TreeView>(form, "tree");
            // MaxStores sections go in without any dialog; no Answer is set yet, so a dialog here
            // would block the test.
            for (int i = 0; i < ClassLic.MaxStores; i++) Click(form, "toolAddSection_Click");
            Assert.Equal(7, ClassLic.MaxStores);
            Func<bool> buy = Answer(DialogResult.OK);
            Click(form, "toolAddSection_Click");         // FormBuy: the limit needs the Pro licence
            Assert.True(buy());

            // Each section went under the one before; deleting the last selects its parent.
            TreeNode parent = tree.SelectedNode.Parent;
            Func<bool> answered = Answer(DialogResult.Yes);
            Click(form, "toolDel_Click");
            Assert.True(answered());
            Assert.Same(parent, tree.SelectedNode);
            ClassStore store = (ClassStore)parent.Tag;
            store.Name = "Shelf";
            Call(form, "proGrid_PropertyValueChanged", null, null);
            form.Close();

            // DB.Stores is read without reloading, so the form's additions, delete and rename
            // reached the ClassDB lists; the lookup goes by the section's ID.
            Assert.Equal(ClassLic.MaxStores - 1, DB.Stores.Count);
            Assert.Equal("Shelf", DB.Stores.Find(store.ID).Name);
        }

        [Fact]
        public void BillOfMaterialsLinesOfOneProduct()
        {
            // The lines are added as R2 then R1, so the R1 R2 order seen below comes from the
            // form, not from insertion.
            ClassProduct product = new ClassProduct();
            product.ID = DB.ProductAdd(product);
            ClassComponent comp = new ClassComponent();
            comp.Name = "R1k";
            int compID = DB.ComponentAdd(comp);
            foreach (string pos in new[] { "R2", "R1" })
            {
                ClassComplect line = new ClassComplect();
                line.Product = product.ID;
                line.ComponentID = compID;
                line.Position = pos;
                line.Num = 1;
                Assert.True(DB.ComplectAdd(line));
            }

            FormComplect form = Open(new FormComplect(DB, new ClassConfig()));
            // Product and ShowProduct are the form's private state and loader, set and called
            // directly instead of picking a product.
            form.GetType().GetField("Product", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, product);
            Call(form, "ShowProduct");
            BindingList<ClassComplect> lines = Field<BindingList<ClassComplect>>(form, "Complects");
            Assert.Equal("R1 R2", lines[0].Position + " " + lines[1].Position);
            Assert.Equal("R1k", lines[0].ComponentName);

            // Making a cell of the first row current chooses the line that the property grid
            // edits.
            Field<DataGridView>(form, "grid").CurrentCell = Field<DataGridView>(form, "grid").Rows[0].Cells[0];
            lines[0].Num = 4;
            Call(form, "prop_PropertyValueChanged", null, null);
            // The second line is deleted through ClassDB; after ShowProduct the same lines object
            // holds one entry with Num 4, so the form refills its list instead of replacing it.
            Assert.True(DB.ComplectDel(lines[1].ID));
            Call(form, "ShowProduct");
            Assert.Equal("R1 4", lines[0].Position + " " + lines[0].Num);
            Assert.Single(lines);
        }

        [Fact]
        public void KitContentsAddEditDelete()
        {
            ClassKit kit = new ClassKit();
            // KitAdd returns nonzero and gives kit the ID used for the contents line below.
            Assert.NotEqual(0, DB.KitAdd(kit));
            ClassProduct product = new ClassProduct();
            product.ID = DB.ProductAdd(product);
            Assert.True(DB.ComplexAdd(new ClassComplex { KitID = kit.ID, ProductID = product.ID, Num = 2 }));

            FormKit form = Open(new FormKit(DB, new ClassConfig()));
            // Kit and ShowKit are set and called the same way as Product and ShowProduct in the
            // previous test.
            form.GetType().GetField("Kit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, kit);
            Call(form, "ShowKit");
            BindingList<ClassComplex> lines = Field<BindingList<ClassComplex>>(form, "Complex");
            // product.Name is whatever a new product holds by default; the line shows it with its
            // count of 2.
            Assert.Equal(product.Name + " 2", lines[0].ProductName + " " + lines[0].Num);

            Field<DataGridView>(form, "grid").CurrentCell = Field<DataGridView>(form, "grid").Rows[0].Cells[0];
            lines[0].Num = 5;
            Call(form, "prop_PropertyValueChanged", null, null);
            // Reloading after the edit shows that the count of 5 came back from the database.
            Call(form, "ShowKit");
            Assert.Equal(5, lines[0].Num);
            Assert.True(DB.ComplexDel(lines[0].ID));
            Call(form, "ShowKit");
            Assert.Empty(lines);
        }

        [Fact]
        public void PasswordModeStored()
        {
            // InfoEdit turns the login flag on and keeps the current mode; a second ClassDB on the
            // same file then reads the flag back, so it was written to the file.
            Assert.True(DB.InfoEdit(true, DB.Info.Mode));
            ClassDB again = new ClassDB();
            Assert.True(again.Open(Path.Combine(Dir, "Comp.mdb")));
            again.InfoLoad();
            Assert.True(again.Info.Login);
            // Closed here, because Dispose closes only DB.
            again.Close();
        }

        [Fact]
        public void DeleteDataEmptiesEveryTableInItsOrder()
        {
            ClassProduct product = new ClassProduct();
            product.ID = DB.ProductAdd(product);
            ClassKit kit = new ClassKit();
            DB.KitAdd(kit);
            DB.ComplexAdd(new ClassComplex { KitID = kit.ID, ProductID = product.ID, Num = 1 });
            // Every table gets at least one row; the bill-of-materials line is tied to the product
            // and to a new component.
            DB.ComplectAdd(new ClassComplect { Product = product.ID, ComponentID = DB.ComponentAdd(new ClassComponent()), Num = 1 });
            DB.GroupAdd(new ClassGroup());
            DB.StoreAdd(new ClassStore());
            DB.ProviderAdd(new ClassProvider());
            DB.ManufacturerAdd(new ClassManufacturer());
            DB.BodyAdd(new ClassBody { Name = "DIP-8" });

            FormDelete form = Open(new FormDelete(DB));
            // ActDels and RefDels are the form's private arrays of delete steps, run in array
            // order; every step must report success.
            foreach (string list in new[] { "ActDels", "RefDels" })
                foreach (Func<bool> del in Field<Func<bool>[]>(form, list))
                    Assert.True(del());

            // LoadData rereads everything, so the sum of all counts must be 0, and no line is left
            // for the product either.
            DB.LoadData();
            Assert.Equal(0, DB.Products.Count + DB.Kits.Count + DB.Groups.Count + DB.Stores.Count + DB.Providers.Count + DB.Manufacturers.Count + DB.Bodies.Count + DB.ComponentsCount());
            Assert.False(DB.ComplectFindByProductID(product.ID));
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The names FormStoreAdd gives a group of store sections (FormStore adds them); the tools
    /// FormComposition offers for a version of a product's composition; the catalogs of the
    /// production part (orders, resources, route maps, statuses, processes and their operations,
    /// tech cards, tasks, works) over the rows a server backend would give.
    /// </summary>
    public class CompCatalogStoreTests
    {
        static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // An empty database as FormMain holds it (DBase, Conf) for the forms and caches that reach it statically.
        static ClassDB MainDB(string dir, ClassDB db = null)
        {
            Directory.CreateDirectory(dir);
            if (db == null) db = new ClassDB();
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

        // A backend that gives the rows a server would hold; the edits it refuses fail as on a duplicate name.
        class ServerDB : ClassDB
        {
            public List<ClassKit> KitRows = new List<ClassKit>();
            public List<ClassStatus> StatusRows = new List<ClassStatus>();
            public List<ClassRouteMap> RouteMapRows = new List<ClassRouteMap>();
            public List<ClassTechProc> TechProcRows = new List<ClassTechProc>();
            public List<ClassProduct> ProductRows = new List<ClassProduct>();
            public Dictionary<int, string> WorkRows = new Dictionary<int, string>();
            public int TechDocsProductID = -1;

            // Production orders; the name of each is unique.
            public override bool KitsLoad(ClassFilterRec Filter = null, ClassList<ClassKit> Kits = null)
            {
                if (Kits == null) Kits = _Kits;
                Kits.Clear();
                foreach (ClassKit kit in KitRows) Kits.Add((ClassKit)kit.Clone());
                return true;
            }
            public override int KitAdd(ClassKit obj)
            {
                if (KitRows.Any(x => x.Name == obj.Name)) return 0;
                obj.ID = KitRows.Count == 0 ? 1 : KitRows.Max(x => x.ID) + 1;
                KitRows.Add((ClassKit)obj.Clone());
                return obj.ID;
            }
            public override bool KitEdit(ClassKit obj)
            {
                if (KitRows.Any(x => x.Name == obj.Name && x.ID != obj.ID)) return false;
                KitRows[KitRows.FindIndex(x => x.ID == obj.ID)] = (ClassKit)obj.Clone();
                return true;
            }
            public override bool KitDel(ClassKit obj)
            {
                return KitRows.RemoveAll(x => x.ID == obj.ID) == 1;
            }
            public override bool DeptsLoad(ClassDepts Depts)
            {
                Depts.Clear();
                Depts.Add(new ClassDept { ID = 1, Name = "Assembly shop" });
                return true;
            }
            public override bool PersonsLoad(ClassList<ClassPerson> Persons)
            {
                Persons.Clear();
                Persons.Add(new ClassPerson { ID = 1, LastName = "Ivanov", Dept = new ClassDept { ID = 1 } });
                return true;
            }
            public override bool StatusesLoad()
            {
                _Statuses.Clear();
                foreach (ClassStatus st in StatusRows) _Statuses.Add(new ClassStatus { ID = st.ID, Name = st.Name, Kind = st.Kind });
                return true;
            }
            public override bool StatusDel(ClassStatus obj)
            {
                StatusRows.RemoveAll(x => x.ID == obj.ID);
                _Statuses.Remove(obj);
                return true;
            }
            public override bool RouteMapsLoad(ClassList<ClassRouteMap> Items)
            {
                Items.Clear();
                foreach (ClassRouteMap rm in RouteMapRows) Items.Add(rm);
                return true;
            }
            public override bool ProductsLoad(ClassList<ClassProduct> Products, bool WithImage = false)
            {
                Products.Clear();
                foreach (ClassProduct pr in ProductRows) Products.Add(pr);
                return true;
            }
            public override bool TechProcsLoad(ClassList<ClassTechProc> TPs)
            {
                TPs.Clear();
                foreach (ClassTechProc tp in TechProcRows) TPs.Add(tp);
                return true;
            }
            public override bool TechDocsLoad(int ProductID, BindingList<ClassTechDoc> TechDocs)
            {
                TechDocsProductID = ProductID;
                TechDocs.Clear();
                return true;
            }
            public override bool TechCardLoad(int ProductID, ClassList<ClassTechCardPos> Recs)
            {
                Recs.Clear();
                Recs.Add(new ClassTechCardPos { Content = "Solder" });
                return true;
            }
            public override bool WorksLoad(ClassList<ClassWork> Items)
            {
                Items.Clear();
                foreach (var w in WorkRows) Items.Add(new ClassWork { ID = w.Key, Name = w.Value });
                return true;
            }
            public override bool WorkEdit(ClassWork obj) { return false; }
            public override bool OperationsLoad(ClassList<ClassOperation> Operations)
            {
                Operations.Clear();
                Operations.Add(new ClassOperation { ID = 2, Name = "Soldering" });
                return true;
            }
            // One operation of the process, as saved; its edits are refused (OpTPEdit).
            public override bool OpsTPLoad(int TProcID, ClassList<ClassTechProcOp> Recs, int MapID = 0)
            {
                Recs.Clear();
                Recs.Add(new ClassTechProcOp { ID = 1, Num = "10" });
                return true;
            }
            public override bool TasksLoad(int PersonID, int State, string FullText, ClassList<ClassTask> Tasks)
            {
                Tasks.Clear();
                Tasks.Add(new ClassTask { State = 1 });
                return true;
            }
        }

        // Runs handler of form (with args, if it takes any); each modal dialog it opens goes to answer (else it is closed with OK).
        // Returns the types of the dialogs, in the order they opened.
        static List<string> Run(Form form, string handler, Action<Form> answer = null, EventArgs args = null)
        {
            List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
            List<string> shown = new List<string>();
            EventHandler idle = (s, e) =>
            {
                foreach (Form dlg in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(dlg);
                    shown.Add(dlg.GetType().Name);
                    if (answer != null) answer(dlg);
                    else dlg.DialogResult = DialogResult.OK;
                }
            };
            Application.Idle += idle;
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            try { method.Invoke(form, method.GetParameters().Length == 0 ? null : new object[] { null, args ?? EventArgs.Empty }); }
            finally { Application.Idle -= idle; }
            return shown;
        }

        // The catalogs of the production part over a server backend, each shown as a user opens it.
        static void OnServer(Action<ServerDB> test)
        {
            string dir = Path.Combine(Path.GetTempPath(), "CompServer_" + Path.GetRandomFileName());
            ServerDB db = (ServerDB)MainDB(dir, new ServerDB());
            try
            {
                db.Users.ActiveUser = new ClassUser { Name = "Engineer", Grants = 32 | 128 };
                test(db);
            }
            finally
            {
                FormMain.DBase = null;
                db.Close();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ProductionOrdersAddedEditRefusedDeleted()
        {
            OnServer(db =>
            {
                using (FormProdOrders form = new FormProdOrders(db, FormMain.Conf))
                {
                    form.Show();
                    DataGridView grid = Field<DataGridView>(form, "grid");
                    ToolStripStatusLabel count = Field<ToolStripStatusLabel>(form, "statusCount");
                    Func<string, Action<Form>> named = name => dlg =>
                    {
                        if (dlg is FormKit) ((ClassKit)Field<PropertyGrid>(dlg, "prop").SelectedObject).Name = name;
                        dlg.DialogResult = DialogResult.OK;
                    };
                    Assert.Equal(0, grid.RowCount);
                    Assert.Equal(new[] { "FormKit" }, Run(form, "toolAdd_Click", named("Order 1")));
                    Assert.Equal(new[] { "FormKit" }, Run(form, "toolAdd_Click", named("Order 2")));
                    Assert.Equal(2, grid.RowCount);
                    Assert.Equal("Order 2", ((ClassKit)grid.CurrentRow.DataBoundItem).Name);
                    Assert.Equal("2", count.Text);

                    // The name of the other order: the database refuses it, the list keeps the saved one.
                    Assert.Equal(2, Run(form, "toolEdit_Click", named("Order 1")).Count);
                    Assert.Equal(new[] { "Order 1", "Order 2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((ClassKit)r.DataBoundItem).Name).OrderBy(n => n));

                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((ClassKit)r.DataBoundItem).Name == "Order 2").Cells[0];
                    Run(form, "toolDel_Click", dlg => dlg.DialogResult = DialogResult.Yes);
                    Assert.Equal(new[] { "Order 1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((ClassKit)r.DataBoundItem).Name));
                    Assert.Equal("1", count.Text);

                    // Found by a part of the name, then one more added.
                    Field<ToolStripTextBox>(form, "toolSearch").Text = "Order";
                    form.GetType().GetMethod("RefreshTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    Run(form, "toolAdd_Click", named("Order 3"));
                    Assert.Equal(2, grid.RowCount);
                    Assert.Equal("2", count.Text);
                }
            });
        }

        [Fact]
        public void ProductsHeaderClickOnTheFileColumnIsIgnored()
        {
            OnServer(db =>
            {
                using (FormProducts form = new FormProducts(db, false, 0))
                {
                    form.Show();
                    DataGridView grid = Field<DataGridView>(form, "grid");
                    Assert.Null(Record.Exception(() => form.GetType().GetMethod("grid_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["File"].Index, -1) })));
                }
            });
        }

        [Fact]
        public void ResourcesSelectOnlyADepartment()
        {
            OnServer(db =>
            {
                using (FormResources form = new FormResources())
                {
                    form.Show();
                    TreeView tree = Field<TreeView>(form, "tree");
                    ToolStripButton select = Field<ToolStripButton>(form, "toolSelect");
                    TreeNode shop = tree.Nodes[0].Nodes["s1"];
                    tree.SelectedNode = shop.Nodes["p1"];         // the person in the shop
                    Assert.False(select.Enabled);
                    tree.SelectedNode = shop;
                    Assert.True(select.Enabled);
                    Run(form, "toolSelect_Click");
                    Assert.Equal(1, form.SelectedDept.ID);
                }
            });
        }

        [Fact]
        public void RouteMapWithoutProductMeetsTheNumberOfAnother()
        {
            OnServer(db =>
            {
                db.RouteMapRows.Add(new ClassRouteMap { ID = 1, Num = "7", Version = "1", Product = new ClassProduct { ID = 5 } });
                using (FormRouteMap form = new FormRouteMap(new ClassRouteMap { Num = "7", Version = "2", Product = null }))
                {
                    form.Show();
                    Assert.Single(Run(form, "btnOK_Click"));   // the number is taken
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
            });
        }

        [Fact]
        public void StatusesOfOneElementKindRenameRefusedDeleted()
        {
            OnServer(db =>
            {
                db.StatusRows.Add(new ClassStatus { ID = 1, Name = "In stock", Kind = 0 });
                db.StatusRows.Add(new ClassStatus { ID = 2, Name = "Ordered", Kind = 1 });
                db.StatusRows.Add(new ClassStatus { ID = 3, Name = "Shipped", Kind = 1 });
                using (FormStatuses form = new FormStatuses(1))
                {
                    form.Show();
                    DataGridView grid = Field<DataGridView>(form, "grid");
                    Func<IEnumerable<string>> names = () => grid.Rows.Cast<DataGridViewRow>().Select(r => ((ClassStatus)r.DataBoundItem).Name);
                    Assert.Equal(new[] { "Ordered", "Shipped" }, names());

                    // The name of the other status: the backend refuses it, the list keeps the saved one.
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Assert.Equal(2, Run(form, "toolEdit_Click", dlg =>
                    {
                        if (dlg is FormStatus)
                        {
                            Field<TextBox>(dlg, "txtName").Text = "Shipped";
                            dlg.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                        }
                        else dlg.DialogResult = DialogResult.OK;
                    }).Count);
                    Assert.Equal(new[] { "Ordered", "Shipped" }, names());

                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Run(form, "toolDel_Click", dlg => dlg.DialogResult = DialogResult.Yes);
                    Assert.Equal(new[] { "Shipped" }, names());
                }
            });
        }

        [Fact]
        public void TechDocumentsOfTheProcessProduct()
        {
            OnServer(db =>
            {
                ClassProduct board = new ClassProduct { ID = 5, Name = "Board" };
                db.ProductRows.Add(board);
                db.TechProcRows.Add(new ClassTechProc { ID = 1, Name = "Soldering", Product = board });
                using (FormTPs form = new FormTPs())
                {
                    form.Show();
                    DataGridView grid = Field<DataGridView>(form, "grid");
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    Assert.Equal(new[] { "FormTechDocs" }, Run(form, "toolContextTechDocs_Click"));
                    Assert.Equal(5, db.TechDocsProductID);
                }
            });
        }

        [Fact]
        public void OperationEditsRefusedShowTheSavedOperation()
        {
            OnServer(db =>
            {
                using (FormTPOps form = new FormTPOps(new ClassTechProc { ID = 1, Name = "Soldering" }))
                {
                    form.Show();
                    DataGridView grid = Field<DataGridView>(form, "grid");
                    // A material, a worker or a new number; the backend refuses each.
                    Action<Form> edit = dlg =>
                    {
                        if (dlg is FormMaterials) Field<ClassList<ClassComponentEx>>(dlg, "_Materials").Add(new ClassComponentEx());
                        if (dlg is FormLabors) Field<ClassTechProcOp>(dlg, "_TechProcOp").Labors.Add(new ClassTechProcOp.ClassLabor());
                        if (dlg is FormTPOp) Field<TextBox>(dlg, "txtNum").Text = "20";
                        if (dlg is FormMaterials || dlg is FormTPOp)
                            dlg.GetType().GetMethod(dlg is FormTPOp ? "btnSave_Click" : "toolSelect_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                        else dlg.DialogResult = DialogResult.OK;
                    };
                    foreach (string click in new[] { "Materials", "QtyWorkers", "toolEdit_Click", "grid_DoubleClick" })
                    {
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        List<string> shown = grid.Columns.Contains(click)
                            ? Run(form, "grid_CellContentClick", edit, new DataGridViewCellEventArgs(grid.Columns[click].Index, 0)) : Run(form, click, edit);
                        Assert.Equal(2, shown.Count);                   // the dialog, then the failure
                        ClassTechProcOp op = (ClassTechProcOp)grid.Rows[0].DataBoundItem;
                        Assert.Empty(op.Materials);
                        Assert.Empty(op.Labors);
                        Assert.Equal("10", op.Num);
                    }
                }
            });
        }

        [Fact]
        public void HeaderCellsFormattedAndTaskRowFontMadeOnce()
        {
            OnServer(db =>
            {
                Func<Form, string, int, Exception> format = (form, handler, row) => Record.Exception(() => form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, new DataGridViewCellFormattingEventArgs(0, row, null, typeof(string), new DataGridViewCellStyle()) }));
                using (FormTechCard card = new FormTechCard())
                {
                    card.Show();
                    Assert.Null(format(card, "Grid_CellFormatting", -1));
                }
                using (FormTasks tasks = new FormTasks(db))
                {
                    tasks.Show();
                    DataGridViewRow row = Field<DataGridView>(tasks, "grid").Rows[0];
                    row.Selected = true;
                    Assert.Null(format(tasks, "grid_CellFormatting", -1));
                    Assert.Null(format(tasks, "grid_CellFormatting", 0));
                    System.Drawing.Font bold = row.DefaultCellStyle.Font;
                    Assert.True(bold.Bold);
                    format(tasks, "grid_CellFormatting", 0);
                    Assert.Same(bold, row.DefaultCellStyle.Font);   // repainted without a new font
                }
            });
        }

        [Fact]
        public void TechCardPositionSelected()
        {
            OnServer(db =>
            {
                db.ProductRows.Add(new ClassProduct { ID = 5, Name = "Board" });
                using (FormTechCard form = new FormTechCard())
                {
                    form.Show();
                    TreeView tree = Field<TreeView>(form, "tree");
                    tree.SelectedNode = tree.Nodes[1].Nodes[0];   // the board among the other products
                    DataGridView grid = Field<DataGridView>(form, "grid");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    object position = grid.Rows[0].DataBoundItem;
                    Run(form, "toolSelect_Click");
                    Assert.Same(position, form.SelectedCardPosition);
                }
            });
        }

        [Fact]
        public void TechCardPositionKeepsItsOperationAndEquipmentUntilSaved()
        {
            OnServer(db =>
            {
                ClassOperation drilling = new ClassOperation { ID = 1, Name = "Drilling" };
                ClassRefEquipment press = new ClassRefEquipment { ID = 3, Name = "Press" };
                ClassTechCardPos pos = new ClassTechCardPos { Operation = drilling, RefEquipment = press };
                foreach (bool save in new[] { false, true })
                    using (FormTechCardPos form = new FormTechCardPos(pos))
                    {
                        form.Show();
                        // Another operation picked (Soldering), the equipment cleared.
                        Run(form, "ObjRefOperation_EventRefClick", dlg =>
                        {
                            DataGridView grid = Field<DataGridView>(dlg, "grid");
                            grid.CurrentCell = grid.Rows[0].Cells[0];
                            dlg.GetType().GetMethod("toolSelect_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                        });
                        Run(form, "ObjRefEquipment_EventDelClick");
                        if (save) Run(form, "btnSave_Click");
                        else
                        {
                            form.Close();   // without saving: the position and the shared equipment as they were
                            Assert.Same(drilling, pos.Operation);
                            Assert.Same(press, pos.RefEquipment);
                        }
                    }
                Assert.Equal(2, pos.Operation.ID);
                Assert.Equal(0, pos.RefEquipment.ID);
            });
        }

        [Fact]
        public void WorkRenameRefusedKeepsTheSavedName()
        {
            OnServer(db =>
            {
                db.WorkRows[1] = "Drilling";
                db.WorkRows[2] = "Milling";
                using (FormWorks form = new FormWorks())
                {
                    form.Show();
                    DataGridView grid = Field<DataGridView>(form, "grid");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    List<string> shown = Run(form, "toolEdit_Click", dlg =>
                    {
                        if (dlg is FormWork)
                        {
                            Field<TextBox>(dlg, "txtName").Text = "Milling";
                            dlg.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                        }
                        else dlg.DialogResult = DialogResult.OK;
                    });
                    Assert.Equal(2, shown.Count);                   // the work, then the failure
                    Assert.Equal("Drilling", grid.Rows[0].Cells[0].FormattedValue);
                }
            });
        }
    }
}

/*
 * Shows the bills of materials stored for one product in a filterable grid and lets the user add,
 * edit, delete, compare, activate or return them to draft, or pick one and close. The constructor
 * fixes the product (or an empty one with ID 0) and Load builds the columns, then setting the
 * status filter triggers the first RefreshTable. RefreshTable is the single path that reloads the
 * BOMs list from the database, filters it and rebinds the grid, and most actions call it after
 * writing. Button availability is recomputed in grid_CurrentCellChanged and, for the context menu,
 * in contextMenuTable_Opening, both from the current row, the product and the active user's
 * grants.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TalleLia;

namespace Comp
{
    public partial class FormBOMs : Form
    {
        /// <summary>
        /// Database and configuration come from the main form's shared instances rather than being
        /// created here.
        /// </summary>
        ClassDB DB;
        ClassConfig Config;

        /// <summary>
        /// Product whose lists are shown; ID 0 means none is chosen, which disables adding and
        /// makes RefreshTable load for ID 0.
        /// </summary>
        ClassProduct Product;
        /// <summary>
        /// The list bound to the grid; RefreshTable may replace it with a new filtered list, so
        /// rows must be read through grid bindings, not cached.
        /// </summary>
        ClassList<ClassBomInfo> BOMs;
        /// <summary>
        /// Set only by toolSelect_Click just before the form closes with OK, so callers read
        /// SelectedBOM after ShowDialog returns OK.
        /// </summary>
        ClassBomInfo _SelectedBOM;
        /// <summary>
        /// Column-settings menu bound to the grid and opened by the table-settings button.
        /// </summary>
        ClassTabMenu TabMenu;

        public ClassBomInfo SelectedBOM { get { return _SelectedBOM; } }

        /// <summary>
        /// A null product is replaced by an empty one so later code can test Product.ID without
        /// null checks.
        /// </summary>
        public FormBOMs(ClassProduct objProduct = null)
        {
            InitializeComponent();

            toolEdit.Text = ClassLoc.S("Изменить") + "...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolSelect.Text = ClassLoc.S("Выбрать");

            toolContextEdit.Text = ClassLoc.S("Изменить") + "...";

            DB = FormMain.DBase;
            Config = FormMain.Conf;
            if (objProduct != null)
            {
                Product = objProduct;
            }
            else
            {
                Product = new ClassProduct();
            }
            BOMs = new ClassList<ClassBomInfo>();

            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(Config, this);
            ClassLoc.Translate(this);
        }

        void FormBOMs_Load(object sender, EventArgs e)
        {
            // Processes pending window messages before the combo and grid are set up.
            Application.DoEvents();


            // Combo positions matter: RefreshTable compares the selected index with the numeric
            // State, so index 0 means no filter and 1 to 3 must line up with the state values.
            cbState.Items.Add(ClassLoc.S("Все"));
            cbState.Items.Add(ClassLoc.S("Черновик"));
            cbState.Items.Add(ClassLoc.S("Действующий"));
            cbState.Items.Add(ClassLoc.S("Архивный"));

            // Without the design-document grant the add button stays off; grid_CurrentCellChanged
            // later applies the same grant together with the product checks.
            if (!DB.Users.ActiveUser.GrantEditDesignDoc)
            {
                toolAdd.Enabled = false;
            }
            toolAddOld.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextCompare.Enabled = false;

            // With no product (ID 0) a new list cannot be created, so only the product picker can
            // enable adding.
            if (Product.ID != 0)
            {
                refProduct.ObjText = Product.DisplayName;
            }
            else
            {
                toolAddNew.Enabled = false;
            }

            grid.AllowUserToOrderColumns = true;
            // Columns are defined by hand and bound through DataPropertyName, so a renamed
            // property on the BOM class would leave its column blank.
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = true;
            grid.RowHeadersWidth = 24;
            grid.Columns.Clear();
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("ProductDes", ClassLoc.S("Обозначение"));
            grid.Columns.Add("ProductName", ClassLoc.S("Наименование"));
            grid.Columns.Add("Mod", ClassLoc.S("№ изм."));
            grid.Columns.Add("Data", ClassLoc.S("Дата"));
            grid.Columns.Add("State", ClassLoc.S("Статус"));
            grid.Columns.Add("User", ClassLoc.S("Автор"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns["SN"].Width = 40;
            grid.Columns["ProductDes"].Width = 70;
            grid.Columns["ProductName"].Width = 90;
            grid.Columns["Mod"].Width = 50;
            grid.Columns["Data"].Width = 80;
            grid.Columns["State"].Width = 110;
            grid.Columns["User"].Width = 120;
            grid.Columns["Note"].Width = 140;
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["ProductDes"].DataPropertyName = "ProductDes";
            grid.Columns["ProductName"].DataPropertyName = "ProductName";
            grid.Columns["Mod"].DataPropertyName = "Modification";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["State"].DataPropertyName = "StateName";
            grid.Columns["User"].DataPropertyName = "UserName";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Mod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Data"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["State"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Setting the index raises SelectedIndexChanged, which runs the first RefreshTable; it
            // must stay after the column setup so binding finds the columns.
            cbState.SelectedIndex = 0;
        }

        /// <summary>
        /// Every button is switched off first and then re-enabled only when its conditions hold, so
        /// no stale state survives a row change or rebind.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolAdd.Enabled = false;
            toolAddOld.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextCompare.Enabled = false;

            // Adding needs a chosen product of kind Butch and the design-document grant; the same
            // test later gates adding from the selected list.
            if (Product.ID != 0 && Product.Kind == ClassProduct.eKind.Butch && DB.Users.ActiveUser.GrantEditDesignDoc)
            {
                toolAdd.Enabled = true;
            }

            // Row actions need a bound list and a current row; an empty grid leaves them all
            // disabled.
            if (grid.DataSource == null)
            {
                return;
            }

            if (grid.CurrentRow == null)
            {
                return;
            }

            toolEdit.Enabled = true;
            toolDel.Enabled = true;
            toolPosition.Enabled = true;
            toolSelect.Enabled = true;
            toolContextEdit.Enabled = true;
            toolContextCompare.Enabled = true;
            if (Product.ID != 0 && Product.Kind == ClassProduct.eKind.Butch && DB.Users.ActiveUser.GrantEditDesignDoc)
            {
                toolAddOld.Enabled = true;
            }

        }

        /// <summary>
        /// Reloads from the database on each call, so it also discards any unsaved in-memory
        /// changes to the bound objects.
        /// </summary>
        private void RefreshTable()
        {
            DB.BOMsLoad(Product.ID, BOMs);
            // Filter example: with index 2 selected, only items whose State converts to 2 are kept
            // and become the new bound list.
            if (cbState.SelectedIndex != 0)
            {
                var li = BOMs.Where(x => (int)x.State == cbState.SelectedIndex);
                BOMs = new ClassList<ClassBomInfo>(li.ToList());
            }

            // Each item's user is swapped for the object with the same ID from the loaded user
            // list when one exists; unmatched users keep what the load produced.
            foreach(ClassBomInfo item in BOMs)
            {
                ClassUser user = DB.Users.Items.FirstOrDefault(x => x.ID == item.User.ID);
                if(user != null)
                {
                    item.User = user;
                }
            }
                        
            // Rebinding to the list makes the grid show the filtered result, and the count in the
            // status bar follows it.
            grid.DataSource = BOMs;
            grid.Refresh();
            statusCount.Text = BOMs.Count().ToString();
        }

        /// <summary>
        /// The bound row object is handed to the dialog and that same object is saved, so a
        /// cancelled dialog returns before anything is written.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            ClassBomInfo objItem = (ClassBomInfo)grid.CurrentRow.DataBoundItem;
            FormBOMInfo f = new FormBOMInfo(objItem);
            if (f.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (!DB.BOMEdit(objItem))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DB.UserLogAdd(ClassUserLog.eAction.BOMEdit, 0, Product.Name);

            // Only redraws, since the edited object is already the bound one; no reload is done
            // here.
            grid.Invalidate();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // The second button, No, is the default, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.S("Требуется подтверждение") + Environment.NewLine +
                ClassLoc.S("Данные будут удалены без возможности восстановления"),
                ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.No)
            {
                return;
            }
            ClassBomInfo objItem = (ClassBomInfo)grid.CurrentRow.DataBoundItem;
            // On a failed delete the table is left as it is; on success the list is reloaded so
            // the deleted row disappears.
            if (!DB.BOMDel(objItem.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DB.UserLogAdd(ClassUserLog.eAction.BOMEdit, 0, Product.Name);
            RefreshTable();
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ClassBomInfo objItem = (ClassBomInfo)grid.Rows[e.RowIndex].DataBoundItem;
            int c = e.ColumnIndex;
        }

        /// <summary>
        /// Runs each time the menu opens, so the compare, activate and draft items reflect the row
        /// under focus at that moment.
        /// </summary>
        private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            toolContextCompare.Enabled = false;
            toolContextDraft.Enabled = false;
            toolContextActive.Enabled = false;

            if (grid.DataSource == null)
            {
                return;
            }
            if (grid.CurrentRow == null)
            {
                return;
            }
            toolContextCompare.Enabled = true;
            ClassBomInfo objItem = (ClassBomInfo)grid.CurrentRow.DataBoundItem;
            // State changes need the technical-document grant, and each item is offered only when
            // the list is not already in that state.
            if (DB.Users.ActiveUser.GrantTechDocEdit)
            {
                if (objItem.State != ClassBomInfo.eState.Active)
                {
                    toolContextActive.Enabled = true;
                }
                if (objItem.State != ClassBomInfo.eState.Draft)
                {
                    toolContextDraft.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Renumbers the SN cells after every sort so numbering follows display order; the row
        /// shown first becomes 1 whatever its stored value.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        /// <summary>
        /// Leaves through DialogResult OK so the caller can read SelectedBOM.
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e)
        {
            _SelectedBOM = (ClassBomInfo)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            ClassBomInfo objItem = (ClassBomInfo)grid.Rows[e.RowIndex].DataBoundItem;
            if (grid.Columns[e.ColumnIndex].Name == "Name")
            {
            }
        }

        private void toolContextCompare_Click(object sender, EventArgs e)
        {
            ClassBomInfo objItem = (ClassBomInfo)grid.CurrentRow.DataBoundItem;
            FormCompareBOM f = new FormCompareBOM(objItem);
            f.ShowDialog(this);
        }

        private void toolPosition_Click(object sender, EventArgs e)
        {
            ClassBomInfo objItem = (ClassBomInfo)grid.CurrentRow.DataBoundItem;
            // Opens the positions of the chosen list for that list's own product, with an empty
            // string as the second argument.
            FormBOM f = new FormBOM(objItem.Product, "", objItem);
            f.ShowDialog(this);
        }

        private void toolContextActive_Click(object sender, EventArgs e)
        {
            ClassBomInfo objItem = (ClassBomInfo)grid.CurrentRow.DataBoundItem;
            // The notification check runs with the list before its state is changed in the
            // database, then the table is reloaded.
            ClassMail.CheckEvent(ClassNotice.enumEvent.BOMActivated, objItem);
            DB.BOMEditActive(objItem);
            RefreshTable();
        }

        /// <summary>
        /// A new list starts with the current product and the active user as author, and is stored
        /// only if the dialog returns OK.
        /// </summary>
        private void toolAddNew_Click(object sender, EventArgs e)
        {
            ClassBomInfo objBom = new ClassBomInfo();
            objBom.Product = Product;
            objBom.User = DB.Users.ActiveUser;
            FormBOMInfo f = new FormBOMInfo(objBom);
            if (f.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // BOMAdd returns 0 on failure, which the message attributes to non-unique data; a
            // nonzero value is the new list's ID.
            if (DB.BOMAdd(objBom) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
                    ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        /// <summary>
        /// Same as adding a new list, but afterwards copies the completeness rows of the list
        /// selected in the grid into the new one.
        /// </summary>
        private void toolAddOld_Click(object sender, EventArgs e)
        {
            ClassBomInfo objBom = new ClassBomInfo();
            objBom.Product = Product;
            objBom.User = DB.Users.ActiveUser;
            FormBOMInfo f = new FormBOMInfo(objBom);
            if (f.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            int bomID = DB.BOMAdd(objBom);
            if (bomID == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
                    ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The source is read from the current row after the new list is stored; RefreshTable
            // has not yet run, so the row still points at the old list.
            ClassBomInfo objOldBom = (ClassBomInfo)grid.CurrentRow.DataBoundItem;
            BindingList<ClassBOM> complects = new BindingList<ClassBOM>();
            DB.ComplectLoadByBOM(objOldBom.ID, false, complects); // загружаем комплектность выбранного перечня
            foreach (ClassBOM bom in complects) // записываем комплектность в новый перечень
            {
                // Each loaded row is rebound to the new ID before being added; with old ID 12 and
                // new ID 37, every copied row is written with BomID 37.
                bom.BomID = bomID;
                DB.ComplectAdd(bom);
            }

            RefreshTable();
        }

        /// <summary>
        /// Choosing from the product list replaces the product, enables creating a list and reloads
        /// the grid for that product; a cancelled dialog changes nothing.
        /// </summary>
        private void refProduct_EventRefClick()
        {
            FormProducts ff = new FormProducts(DB, false);
            if (ff.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Product = ff.SelectedProduct;
            refProduct.ObjText = Product.DisplayName;
            toolAddNew.Enabled = true;
            RefreshTable();
        }

        /// <summary>
        /// Same as the list picker but chooses the product from the structure tree.
        /// </summary>
        private void refProduct_EventTreeClick()
        {
            FormProductStruct ff = new FormProductStruct(DB, FormMain.Conf, null);
            if (ff.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Product = ff.SelectedProduct;
            refProduct.ObjText = Product.DisplayName;
            toolAddNew.Enabled = true;
            RefreshTable();
        }

        private void refProduct_EventDelClick()
        {
            // Clearing replaces the product with an empty one (ID 0), so
            // RefreshTable then loads the lists for ID 0.
            Product = new ClassProduct();
            toolAddNew.Enabled = false;
            RefreshTable();
        }

        /// <summary>
        /// Any change of the status filter reloads from the database rather than refiltering the
        /// loaded rows.
        /// </summary>
        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// Sets the bound object to Draft and saves it; the reload then shows the stored state and
        /// reapplies the filter.
        /// </summary>
        private void toolContextDraft_Click(object sender, EventArgs e)
        {
            ClassBomInfo objBom = (ClassBomInfo)grid.CurrentRow.DataBoundItem;
            objBom.State = ClassBomInfo.eState.Draft;
            DB.BOMEdit(objBom);
            RefreshTable();
        }

    }
}

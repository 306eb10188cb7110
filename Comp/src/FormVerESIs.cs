/*
 * Shows ESI records for one product or for all products in a grid, and lets the user add, copy
 * with positions, edit, delete, change state, open positions, export, or pick one record to
 * return. In Load the combo box and columns are set up, and the closing SelectedIndex = 0 fires
 * cbState_SelectedIndexChanged, which makes the first RefreshTable call. RefreshTable reloads ESIs
 * from DB, re-links products and users, sorts, filters by Product and by state, numbers the rows
 * and binds them to the grid. grid_CurrentCellChanged and contextMenuTable_Opening enable commands
 * from the current row and the active user's grants. Product and ESIs are shared state; every
 * handler that changes data ends with RefreshTable or a repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormVerESIs : Form
    {
        /// <summary>
        /// Taken from FormMain's static DBase in the constructor, so that must be set before this
        /// form is built.
        /// </summary>
        ClassDB DB;
        ClassConfig Config;
        /// <summary>
        /// The product that filters the list; the code treats ID 0 as "no product chosen" and then
        /// shows records for every product.
        /// </summary>
        ClassProduct Product;
        /// <summary>
        /// Rebuilt as a new object by every RefreshTable; it is the grid's DataSource and the list
        /// that export writes.
        /// </summary>
        ClassList<ClassEsiInfo> ESIs;

        /// <summary>
        /// Set only by toolSelect_Click just before the form closes with OK; stays null after any
        /// other close.
        /// </summary>
        private ClassEsiInfo _SelectedESI;
        public ClassEsiInfo SelectedESI { get { return this._SelectedESI; } }

        /// <summary>
        /// Column settings menu for the grid, shown by toolCustom_Click.
        /// </summary>
        ClassTabMenu TabMenu;

        public FormVerESIs(ClassProduct objProduct = null)
        {
            InitializeComponent();

            //Изменить локализацию
            this.toolEdit.Text = ClassLoc.S("Изменить") + "...";
            this.toolDel.Text = ClassLoc.S("Удалить");
            this.toolSelect.Text = ClassLoc.S("Выбрать");
            this.toolContextEdit.Text = ClassLoc.S("Изменить") + "...";


            DB = FormMain.DBase;
            Config = FormMain.Conf;
            // A null argument is replaced by an empty ClassProduct, so later code can read
            // Product.ID and Product.Kind without null checks.
            Product = objProduct;
            if (Product == null)
            {
                Product = new ClassProduct();
            }
            ESIs = new ClassList<ClassEsiInfo>();

            ClassUI.AdjustForm(this);

            TabMenu = new ClassTabMenu(this.grid);

            ClassKeyPressed.ControlForm(Config, this);

            ClassLoc.Translate(this);

        }

        private void FormVerESIs_Load(object sender, EventArgs e)
        {
            // Processes pending window messages so the form is drawn before the grid is set up.
            Application.DoEvents();
            // Item order matters: RefreshTable compares SelectedIndex directly to the integer
            // value of State, with index 0 meaning no state filter.
            this.cbState.Items.Add(ClassLoc.S("Все"));
            this.cbState.Items.Add(ClassLoc.S("Черновик"));
            this.cbState.Items.Add(ClassLoc.S("Действующий"));
            this.cbState.Items.Add(ClassLoc.S("Архивный"));

            // Commands that need a current row start disabled; grid_CurrentCellChanged enables
            // them later.
            this.toolExport.Enabled = false;
            if (!DB.Users.ActiveUser.GrantEditDesignDoc) this.toolAdd.Enabled = false;
            this.toolAddOld.Enabled = false;
            this.toolEdit.Enabled = false;
            this.toolDel.Enabled = false;
            this.toolPosition.Enabled = false;
            this.toolSelect.Enabled = false;
            this.toolContextEdit.Enabled = false;

            // With no product chosen, refProduct keeps its designer text.
            if (this.Product.ID != 0) this.refProduct.ObjText = this.Product.DisplayName;

            //Инициализация таблицы
            this.grid.AllowUserToOrderColumns = true;
            // Turned off so only the eight columns below appear, each bound through
            // DataPropertyName.
            this.grid.AutoGenerateColumns = false;
            this.grid.MultiSelect = false;
            this.grid.RowHeadersVisible = true;
            this.grid.RowHeadersWidth = 24;

            this.grid.Columns.Clear();
            this.grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            this.grid.Columns.Add("ProductDes", ClassLoc.S("Обозначение изделия"));
            this.grid.Columns.Add("ProductName", ClassLoc.S("Наименование изделия"));
            this.grid.Columns.Add("Mod", ClassLoc.S("Версия"));
            this.grid.Columns.Add("Data", ClassLoc.S("Дата"));
            this.grid.Columns.Add("State", ClassLoc.S("Статус"));
            this.grid.Columns.Add("User", ClassLoc.S("Автор"));
            this.grid.Columns.Add("Note", ClassLoc.S("Примечание"));

            this.grid.Columns["SN"].Width = 40;
            this.grid.Columns["ProductDes"].Width = 80;
            this.grid.Columns["ProductName"].Width = 100;
            this.grid.Columns["Mod"].Width = 50;
            this.grid.Columns["Data"].Width = 80;
            this.grid.Columns["State"].Width = 110;
            this.grid.Columns["User"].Width = 120;
            this.grid.Columns["Note"].Width = 140;

            this.grid.Columns["SN"].DataPropertyName = "SN";
            this.grid.Columns["ProductDes"].DataPropertyName = "ProductDes";
            this.grid.Columns["ProductName"].DataPropertyName = "ProductName";
            this.grid.Columns["Mod"].DataPropertyName = "Modification";
            this.grid.Columns["Data"].DataPropertyName = "Data";
            this.grid.Columns["State"].DataPropertyName = "StateName";
            this.grid.Columns["User"].DataPropertyName = "UserName";
            this.grid.Columns["Note"].DataPropertyName = "Note";

            this.grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.grid.Columns["Mod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.grid.Columns["Data"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.grid.Columns["State"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            // Must run after the columns exist, because this assignment raises
            // SelectedIndexChanged and so loads and binds the data.
            this.cbState.SelectedIndex = 0;
        }

        /// <summary>
        /// Every command is first disabled and then enabled again in stages: Add needs only the
        /// edit grant, Export, Positions and Select need a bound current row, and Edit, Delete and
        /// Add-from-selected also need the grant and a product whose Kind is not Part.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            this.toolExport.Enabled = false;
            this.toolAdd.Enabled = false;
            this.toolAddOld.Enabled = false;
            this.toolEdit.Enabled = false;
            this.toolDel.Enabled = false;
            this.toolPosition.Enabled = false;
            this.toolSelect.Enabled = false;
            this.toolContextEdit.Enabled = false;

            if (DB.Users.ActiveUser.GrantEditDesignDoc) this.toolAdd.Enabled = true;
            if (this.grid.DataSource == null) return;
            if (this.grid.CurrentRow == null) return;

            this.toolExport.Enabled = true;
            this.toolPosition.Enabled = true;
            this.toolSelect.Enabled = true;
            if ((this.Product.Kind != ClassProduct.eKind.Part) && DB.Users.ActiveUser.GrantEditDesignDoc)
            {
                this.toolAddOld.Enabled = true;
                this.toolEdit.Enabled = true;
                this.toolDel.Enabled = true;
                this.toolContextEdit.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads from the database and rebuilds the bound list. For example, 5 loaded records
        /// with state filter 2 and 2 matching records get SN 1 and 2, and the status bar shows 2.
        /// </summary>
        private void RefreshTable()
        {
            this.ESIs.Clear();
            DB.EsiInfosLoad(this.Product.ID, this.ESIs);

            // The product cache is refreshed first, so each record's Product and User are swapped
            // for the cached objects with the same ID; a record whose ID is not found keeps the
            // object it was loaded with.
            ClassCash.RefreshProducts();
            foreach (ClassEsiInfo item in this.ESIs)
            {
                ClassProduct newProduct = ClassCash.Products.FirstOrDefault(x => x.ID == item.Product.ID);
                if (newProduct != null) item.Product = newProduct;
                
                ClassUser newUser = DB.Users.Items.FirstOrDefault(x => x.ID == item.User.ID);
                if (newUser != null) item.User = newUser;
            }

            // Sorted by product name, then by version, and made into a list at once so the filters
            // below work on a fixed list.
            IEnumerable<ClassEsiInfo> lst = ESIs.OrderBy(x => x.ProductName).ThenBy(x => x.Modification);
            ESIs = new ClassList<ClassEsiInfo>(lst.ToList());

            if (Product.ID != 0)
            {
                // With a product chosen, keeps only its records.
                lst = ESIs.Where(x => x.Product.ID == Product.ID);
                ESIs = new ClassList<ClassEsiInfo>(lst.ToList());
            }

            if (this.cbState.SelectedIndex != 0)
            {
                lst = ESIs.Where(x => (int)x.State == this.cbState.SelectedIndex);
                ESIs = new ClassList<ClassEsiInfo>(lst.ToList());
            }

            // Numbering runs after sorting and filtering, so SN always counts 1 to Count in the
            // order shown.
            for (int i = 0; i < ESIs.Count; i++)
            {
                this.ESIs[i].SN = i + 1;
            }

            // Binding the new list replaces the old DataSource, so the current row and the button
            // states are worked out again.
            this.grid.DataSource = this.ESIs;
            this.grid.Refresh();
            this.statusCount.Text = this.ESIs.Count().ToString();
        }

        /// <summary>
        /// FormEsiInfo edits the bound object itself, so after saving, the grid only needs to
        /// repaint and no reload is done.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            //Редактировать
            ClassEsiInfo ESI = (ClassEsiInfo)grid.CurrentRow.DataBoundItem;

            FormEsiInfo dlg = new FormEsiInfo(ESI);
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            if (!DB.EsiInfoEdit(ESI))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The log entry carries ID 0 and the name of the filter product, not the ID of the
            // edited record.
            DB.UserLogAdd(ClassUserLog.eAction.ESIEdit, 0, Product.Name);
            grid.Invalidate();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show(
                ClassLoc.S("Требуется подтверждение") + Environment.NewLine + ClassLoc.S("Данные будут удалены без возможности восстановления"),
                ClassLoc.S("Удалить"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) return;
            
            //Удалить
            ClassEsiInfo ESI = (ClassEsiInfo)grid.CurrentRow.DataBoundItem;

            if (!DB.EsiInfoDel(ESI.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DB.UserLogAdd(ClassUserLog.eAction.ESIEdit, 0, Product.Name);

            this.RefreshTable();
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ClassEsiInfo ESI = (ClassEsiInfo)this.grid.Rows[e.RowIndex].DataBoundItem;
            int col = e.ColumnIndex;
        }

        /// <summary>
        /// Decides the state commands each time the menu opens: both need GrantTechDocEdit and a
        /// current row; "return to draft" is enabled only for an Active record, and "activate" for
        /// any record that is not Active.
        /// </summary>
        private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.toolContextDraft.Enabled = false;
            this.toolContextActive.Enabled = false;

            if (this.grid.DataSource == null) return;
            if (this.grid.CurrentRow == null) return;

            ClassEsiInfo ESI = (ClassEsiInfo)this.grid.CurrentRow.DataBoundItem;

            if (DB.Users.ActiveUser.GrantTechDocEdit)
            {
                if ((ESI.State != ClassEsiInfo.eState.Draft) && (ESI.State == ClassEsiInfo.eState.Active)) this.toolContextDraft.Enabled = true;
                if (ESI.State != ClassEsiInfo.eState.Active) this.toolContextActive.Enabled = true;
            }
        }

        /// <summary>
        /// After a column sort, SN is rewritten from the row order shown, so numbering again runs
        /// 1, 2, 3 from the top.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            // Присвоим каждой строке номер
            for (int i = 0; i < this.grid.RowCount; i++)
            {
                this.grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            this.TabMenu.Show();
        }

        /// <summary>
        /// The caller reads SelectedESI after ShowDialog returns OK.
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e)
        {
            this._SelectedESI = (ClassEsiInfo)this.grid.CurrentRow.DataBoundItem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            ClassEsiInfo ESI = (ClassEsiInfo)this.grid.Rows[e.RowIndex].DataBoundItem;
            bool linkClick = (this.grid.Columns[e.ColumnIndex].Name == "Name");
        }

        private void toolContextActive_Click(object sender, EventArgs e)
        {
            ClassEsiInfo ESI = (ClassEsiInfo)this.grid.CurrentRow.DataBoundItem;
            // Today's date with no time part is stored in the record before it is marked active;
            // RefreshTable then reloads the stored values.
            ESI.Data = DateTime.Now.Date;

            DB.EsiInfoActive(ESI);

            RefreshTable();
        }

        private void toolAddNew_Click(object sender, EventArgs e)
        {
            ClassEsiInfo ESI = new ClassEsiInfo();

            ESI.Product = this.Product;
            // The new version is one more than the highest stored for this product; for example, a
            // highest value of 3 gives version 4.
            ESI.Modification = DB.EsiInfoGetMaxVersion(this.Product.ID) + 1;
            ESI.User = DB.Users.ActiveUser;

            FormEsiInfo dlg = new FormEsiInfo(ESI);
            if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;

            // EsiInfoAdd returns 0 when the insert fails, which the message links to non-unique
            // data.
            if (DB.EsiInfoAdd(ESI) == 0)
            {
                MessageBox.Show(
                    ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
                    ClassLoc.S("Добавить"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            this.RefreshTable();
        }

        private void toolAddOld_Click(object sender, EventArgs e)
        {
            ClassEsiInfo ESI = new ClassEsiInfo();

            // The new record belongs to the selected row's product, not to the filter product, so
            // it works with no product chosen.
            ESI.Product = ((ClassEsiInfo)grid.CurrentRow.DataBoundItem).Product;
            ESI.Modification = DB.EsiInfoGetMaxVersion(ESI.Product.ID) + 1;
            ESI.User = DB.Users.ActiveUser;

            FormEsiInfo dlg = new FormEsiInfo(ESI);
            if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;

            // The returned ID is needed below to attach the copied positions to the new record.
            Int32 esiId = Convert.ToInt32(DB.EsiInfoAdd(ESI));
            if (esiId == 0)
            {
                MessageBox.Show(
                    ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
                    ClassLoc.S("Добавить"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // The selected row has not changed yet, because RefreshTable runs only at the end; its
            // positions are loaded and each one is saved again under the new record's ID.
            ClassEsiInfo esiCopy = (ClassEsiInfo)grid.CurrentRow.DataBoundItem;
            ClassList<ClassSpecPos> posList = new ClassList<ClassSpecPos>();
            DB.SpecPosLoad(esiCopy.ID, posList);
            foreach (var item in posList)
            {
                item.SpecID = esiId;
                DB.SpecPosAdd(item);
            }

            this.RefreshTable();
        }

        private void refProduct_EventRefClick()
        {
            // Picking a product here sets it as the filter, and the list is reloaded for it.
            FormProducts dlg = new FormProducts(DB, false, 0);
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            this.Product = dlg.SelectedProduct;
            this.refProduct.ObjText = this.Product.DisplayName;
            toolAddNew.Enabled = true;

            this.RefreshTable();
        }

        private void refProduct_EventTreeClick()
        {
            // Same as refProduct_EventRefClick, but the product is picked from the product
            // structure dialog.
            FormProductStruct dlg = new FormProductStruct(DB, FormMain.Conf);
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            this.Product = dlg.SelectedProduct;
            this.refProduct.ObjText = this.Product.DisplayName;
            toolAddNew.Enabled = true;

            this.RefreshTable();
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshTable();
        }

        private void refProduct_EventDelClick()
        {
            // Clearing the product replaces it with an empty one, so RefreshTable drops the product
            // filter, since Product.ID is 0, and loads with ID 0.
            this.Product = new ClassProduct();
            this.RefreshTable();
        }

        private void toolPosition_Click(object sender, EventArgs e)
        {
            // Opens the positions dialog for the current record; its result is not used and the
            // list is not reloaded.
            ClassEsiInfo esiInfo = (ClassEsiInfo)this.grid.CurrentRow.DataBoundItem;

            FormComposition dlg = new FormComposition(DB, Config, esiInfo);
            dlg.ShowDialog(this);
        }

        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change of the state filter reloads from the database, not just the shown list.
            this.RefreshTable();
        }

        private void toolContextDraft_Click(object sender, EventArgs e)
        {
            ClassEsiInfo eSI = (ClassEsiInfo) grid.CurrentRow.DataBoundItem;
            // Moves the record back to draft in the database, then reloads so the new state is
            // shown.
            DB.EsiInfoDraft(eSI);
            this.RefreshTable();
        }

        private void toolExport_Click(object sender, EventArgs e)
        {

            // Lists the properties written for each record, in file column order.
            List<string> columnName = new List<string>();
            columnName.Add("ProductDes");
            columnName.Add("ProductName");
            columnName.Add("ModName");
            columnName.Add("StateName");

            // Exports the ESIs list as last built by RefreshTable, so the product and state
            // filters apply; the message is shown only when Save returns true.
            if (ClassExport.Save(ESIs.ToList<object>(), columnName, "Export"))
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

/*
 * Shows production orders in two linked views: a tree of orders built from parent links on the
 * left, and a grid of orders loaded from the database on the right, which supports adding,
 * editing, copying, deleting and moving orders through their production states. RefreshTable is
 * the central loader. It picks a state filter from the combo box, loads orders through DB.KitsLoad
 * and fills in stores, persons, products, produced quantities and parent orders from ClassCash. It
 * then narrows the list by the search text and by the orders under the selected tree node.
 * Selecting a tree node fills FamilyOrders and reloads the grid, so the form's Load must build the
 * tree after the combo is set up. When shown modally, the form also returns the rows the user
 * picked.
 */
using Torlafen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// When shown with ShowDialog the form also works as a picker: the Select button becomes
    /// available and the chosen orders are exposed through SelectedKit and SelectedKits.
    /// </summary>
    public class FormProdOrders : Form
    {

        #region Переменные

        /// <summary>
        /// Database access object passed in by the caller; used for all loads, saves, deletes and
        /// reserve cancellation on this form.
        /// </summary>
        private ClassDB DB; // База данных
        /// <summary>
        /// Configuration passed in by the caller; supplies report paths, row colours and the flag
        /// that enables the material check before finishing an order.
        /// </summary>
        private ClassConfig Config; // Конфигурация

        /// <summary>
        /// Set only by toolSelect_Click from the current row; stays null if the form closes without
        /// Select.
        /// </summary>
        private ClassKit _SelectedKit; // Выбранный заказ
        /// <summary>
        /// Set only by toolSelect_Click from all selected grid rows; stays null if the form closes
        /// without Select.
        /// </summary>
        private List<ClassKit> _SelectedKits; // Выбранные заказы
        /// <summary>
        /// Set to true in the Load handler when the form is modal; grid_CurrentCellChanged enables
        /// the Select button only while this is true.
        /// </summary>
        private bool FlagCanSelect = false; // Режим выбора отключен

        /// <summary>
        /// Container created by InitializeComponent for the context menus and image list; released
        /// in Dispose.
        /// </summary>
        private IContainer components = null;

        // Фильтр
        ClassFilterRec Filter; // Фильтр

        // Меню таблицы
        ClassTabMenu TabMenu;

        // Основной список
        ClassList<ClassKit> MainOrders;

        // Список для фильтрации по зависимым заказам
        ClassList<ClassKit> FamilyOrders;

        // Отображаемый список
        ClassList<ClassKit> Orders;

        // Признак готовности к работе
        bool FlagReady = false;

        #endregion



        #region  Свойства

        /// <summary>
        /// Current row at the moment Select was pressed, or null if the form was closed any other
        /// way.
        /// </summary>
        public ClassKit SelectedKit
            // Выбранный заказ
        {
            get { return (_SelectedKit); }
        }

        /// <summary>
        /// Every row selected at the moment Select was pressed, in the grid's SelectedRows order,
        /// or null if Select was never pressed.
        /// </summary>
        public List<ClassKit> SelectedKits
            // Выбранные заказы
        {
            get { return (_SelectedKits); }
        }

        #endregion



        #region Конструктор и загрузка формы

        // ---------------------------------------------------------------
        // Конструктор
        // ---------------------------------------------------------------
        public FormProdOrders(ClassDB objDB, ClassConfig objConfig)
        {
            // The designer controls must exist before the texts below can be assigned to them.
            InitializeComponent();
            toolAdd.Text = ClassLoc.S("Добавить");
            toolEdit.Text = ClassLoc.S(205002) + "...";
            toolCopy.Text = ClassLoc.S(205004) + "...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolPosition.Text = ClassLoc.S(137002) + "...";
            toolSelect.Text = ClassLoc.S("Выбрать");
            toolContextCalc.Text = ClassLoc.S(158003) + "...";
            toolContextEdit.Text = ClassLoc.S(205002) + "...";
            toolContextPosition.Text = ClassLoc.S(137002) + "...";
            statusInfo.Text = ClassLoc.S("Всего") + ":";


            // The form keeps references to the caller's objects; other handlers read DB and Config
            // through these fields.
            DB = objDB;
            Config = objConfig;
            // The filter is kept across reloads, so the period set by the period menu stays active
            // until it is reset.
            Filter = new ClassFilterRec();

            // MainOrders is filled by DB.KitsLoad; FamilyOrders is filled by the tree handlers.
            // Orders stays null until the first RefreshTable.
            MainOrders = new ClassList<ClassKit>();
            FamilyOrders = new ClassList<ClassKit>();

            ClassUI.AdjustForm(this);

            // The table menu is bound to this grid and is shown by toolCustom_Click.
            TabMenu = new ClassTabMenu(grid);

            ClassKeyPressed.ControlForm(Config, this);
            // Translation runs after the explicit ClassLoc.S assignments above, over the whole
            // form.
            ClassLoc.Translate(this);
            
            // Keyboard focus starts in the search box, so the user can type a search term and
            // press Enter at once.
            ActiveControl = toolSearch.Control;
        }

        // ---------------------------------------------------------------
        // Загрузка формы
        // ---------------------------------------------------------------
        private void FormProdOrders_Load(object sender, EventArgs e)
        {
            // Processes pending window messages before the long setup below runs.
            Application.DoEvents();

            // Определим - можно ли выбирать
            if (Modal) FlagCanSelect = true;

            // Заполнение комбобокса статуса заказов
            toolComboState.Items.Add(ClassLoc.S("Все"));
            // After the next three steps the combo holds "All" at index 0, StateNames[1..N-1] at
            // indices 1..N-1, and "All active" at index N, where N = StateNames.Length. For
            // example, with N = 6 there are 1 + 6 + 1 - 1 = 7 items and "All active" sits at index
            // 6. RefreshTable relies on index i meaning state i, and on any index >= N meaning all
            // active.
            toolComboState.Items.AddRange(ClassKit.StateNames);
            toolComboState.Items.Add(ClassLoc.S("Все активные"));
            // Removing index 1 drops StateNames[0] from the list, so no entry offers that first
            // state name as a filter.
            toolComboState.Items.RemoveAt(1);

            // Without catalogue edit rights, Add stays disabled for the life of the form;
            // grid_CurrentCellChanged never re-enables it.
            if (DB.Users.ActiveUser.GrantEditCatalogs == false) toolAdd.Enabled = false;
            // These buttons depend on a current row and start disabled; grid_CurrentCellChanged
            // enables them once a row has focus.
            toolEdit.Enabled = false;
            toolCopy.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            toolContextCalc.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextPosition.Enabled = false;

            toolContextOrderMaterials.Enabled = false;
            toolContextOrderState.Enabled = false;

            toolContextFindComp.Enabled = false;
            toolContextFindAssembly.Enabled = false;

            toolContextCheckEnough.Enabled = false;
            // This item is hidden permanently, although grid_CurrentCellChanged still toggles its
            // Enabled state.
            toolContextCheckEnough.Visible = false;

            // Табличка
            grid.AllowUserToOrderColumns = true;
            // With auto-generation off, only the columns declared below appear, whatever public
            // properties ClassKit has.
            grid.AutoGenerateColumns = false;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // Overrides the designer setting of false, so that toolSelect_Click can return several
            // orders through SelectedRows.
            grid.MultiSelect = true;
            grid.RowHeadersVisible = false;

            // Столбцы
            grid.Columns.Clear();
            // Each column is added with a key used by the width, binding and alignment code below
            // and by grid_Sorted, which writes into the "SN" cells.
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Data", ClassLoc.S("Дата создания"));
            grid.Columns.Add("Name", ClassLoc.S(158001));
            grid.Columns.Add("ParentOrder", ClassLoc.S("Вышестоящий заказ"));
            grid.Columns.Add("CustomerOrder", ClassLoc.S("Заказ клиента"));
            grid.Columns.Add("Customer", ClassLoc.S(119003));
            grid.Columns.Add("DataPlan", ClassLoc.S("Плановая дата производства"));
            grid.Columns.Add("DataFact", ClassLoc.S("Фактическая дата производства"));
            grid.Columns.Add("State", ClassLoc.S("Статус производства"));
            grid.Columns.Add("Purpose", ClassLoc.S("Назначение"));
            grid.Columns.Add("Store", ClassLoc.S("Место хранения"));
            grid.Columns.Add("Person", ClassLoc.S("Инициатор заказа"));
            grid.Columns.Add("ExecPerson", ClassLoc.S("Исполнитель заказа"));
            grid.Columns.Add("Description", ClassLoc.S(345004));
            grid.Columns.Add("Products", ClassLoc.S("Состав заказа"));
            grid.Columns.Add("QtyOrdered", ClassLoc.S("Кол-во в заказе"));
            grid.Columns.Add("QtyProduced", ClassLoc.S("Кол-во изготовлено"));

            grid.Columns["SN"].Width = 40;
            grid.Columns["Data"].Width = 70;
            grid.Columns["Name"].Width = 140;
            grid.Columns["ParentOrder"].Width = 90;
            grid.Columns["CustomerOrder"].Width= 90;
            grid.Columns["Customer"].Width = 90;
            grid.Columns["DataPlan"].Width = 80;
            grid.Columns["DataFact"].Width = 80;
            grid.Columns["State"].Width = 90;
            grid.Columns["Purpose"].Width = 90;
            grid.Columns["Store"].Width = 100;
            grid.Columns["Person"].Width = 90;
            grid.Columns["ExecPerson"].Width = 90;
            grid.Columns["Description"].Width = 220;
            grid.Columns["Products"].Width = 120;
            grid.Columns["QtyOrdered"].Width = 70;
            grid.Columns["QtyProduced"].Width = 70;

            // DataPropertyName binds each column to a ClassKit property; several columns show a
            // derived display property instead of the object, for example ParentOrder shows
            // ParentOrderName and Person shows PersonFIO.
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["ParentOrder"].DataPropertyName = "ParentOrderName";
            grid.Columns["CustomerOrder"].DataPropertyName = "CustomerOrderInfo";
            grid.Columns["Customer"].DataPropertyName = "CustomerName";
            grid.Columns["DataPlan"].DataPropertyName = "DataPlan";
            grid.Columns["DataFact"].DataPropertyName = "DataFact";
            grid.Columns["State"].DataPropertyName = "StateName";
            grid.Columns["Purpose"].DataPropertyName = "PurposeName";
            grid.Columns["Store"].DataPropertyName = "StoreName";
            grid.Columns["Person"].DataPropertyName = "PersonFIO";
            grid.Columns["ExecPerson"].DataPropertyName = "ExecPersonFIO";
            grid.Columns["Description"].DataPropertyName = "Description";
            grid.Columns["Products"].DataPropertyName = "ProductsList";
            grid.Columns["QtyOrdered"].DataPropertyName = "QtyOrdered";
            grid.Columns["QtyProduced"].DataPropertyName = "QtyProduced";

            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["QtyOrdered"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyProduced"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Wrapping lets a multi-line product list stretch the row, together with
            // AutoSizeRowsMode set above.
            grid.Columns["Products"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Выберем вариант для статуса
            toolComboState.SelectedIndex = toolComboState.Items.Count - 1;

            // From here on, combo changes reload the table immediately.
            FlagReady = true;

            // Builds the tree. Selecting its root at the end clears FamilyOrders and performs the
            // first load of the grid.
            RefreshTree();
        }

        #endregion


        #region Обработчики событий кнопок формы

        // ---------------------------------------------------------------
        // Изменение выбранной строки в таблице
        // ---------------------------------------------------------------
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Сначала заблокируем кнопки зависящие от положения фокуса
            toolPrint.Enabled = false;
            // All row-dependent commands are reset to disabled first, so that the checks below
            // only need to switch them on.
            toolEdit.Enabled = false;
            toolCopy.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextCalc.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextPosition.Enabled = false;

            toolContextOrderMaterials.Enabled = false;
            toolContextOrderState.Enabled = false;

            toolContextFindComp.Enabled = false;
            toolContextFindAssembly.Enabled = false;
            toolContextCheckEnough.Enabled = false;

            // Проверим - есть ли фокус
            if (grid.DataSource == null) return;
            // With no bound list or no current row, everything stays disabled, including Print.
            if (grid.CurrentRow == null) return;

            // Разрешим печать
            toolPrint.Enabled = true;

            // Edit, Copy, Delete and Positions need catalogue edit rights; the remaining commands
            // below only need a current row.
            if (DB.Users.ActiveUser.GrantEditCatalogs == true)
            {
                toolEdit.Enabled = true;
                toolCopy.Enabled = true;
                toolDel.Enabled = true;
                toolPosition.Enabled = true;
                toolContextEdit.Enabled = true;
                toolContextPosition.Enabled = true;
            }

            // Select is offered only when the form was opened modally.
            if (FlagCanSelect) toolSelect.Enabled = true;
            toolContextCalc.Enabled = true;

            toolContextOrderMaterials.Enabled = true;
            toolContextOrderState.Enabled = true;

            toolContextFindComp.Enabled = true;
            toolContextFindAssembly.Enabled = true;
            toolContextCheckEnough.Enabled = true;
        }

        // ---------------------------------------------------------------
        // Перенумерация строк после сортировки
        // ---------------------------------------------------------------
        private void grid_Sorted(object sender, EventArgs e)
        {
            // Sorting reorders the rows, so the "SN" cells are rewritten as 1..RowCount in their
            // new visual order.
            for (int i = 0; i < grid.RowCount; i++)
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
        }

        // ---------------------------------------------------------------
        // Добавить заказ
        // ---------------------------------------------------------------
        private void toolAdd_Click(object sender, EventArgs e)
        {
            // A new order always starts in the Created state; FormKit fills the remaining fields
            // on the same object.
            ClassKit kit = new ClassKit();
            kit.State = ClassKit.enumProduction.Created;
            // Вызываем форму добавления записи
            FormKit dlg = new FormKit(kit);
            // Cancelling the dialog discards the new object; nothing is written to the database.
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            // Добавляем запись в БД
            if (DB.KitAdd(kit) == 0)
            {
                MessageBox.Show(
                    ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
                    ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The add is logged with the order name through the main form's database object, not
            // through the DB field.
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.SuppOrderAdd, 0, kit.Name);
            // Appends to the bound list directly instead of reloading, so the new row appears at
            // the end whatever the current filters are.
            Orders.Add(kit);

            if (grid.RowCount > 0)
            {
                // Moves focus to the appended last row and gives it the next serial number; for
                // example, with 12 rows the new row gets "12".
                grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[0];
                grid.Rows[grid.RowCount - 1].Cells["SN"].Value = grid.RowCount.ToString();
            }

            // The status bar count is taken from the bound list so that it matches the grid.
            statusCount.Text = Orders.Count.ToString();
        }

        // ---------------------------------------------------------------
        // Изменить заказ
        // ---------------------------------------------------------------
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The dialog edits the bound object itself, so the grid already reflects the edits
            // once the dialog closes with OK.
            ClassKit kit = (ClassKit)grid.CurrentRow.DataBoundItem;
            // A copy taken before editing lets GetDifferences build the log text from the changed
            // fields only.
            ClassKit kitBefore = (ClassKit)kit.Clone();

            FormKit dlg = new FormKit(kit);
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            if (DB.KitEdit(kit) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Изменить"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // If the save fails, RefreshTable reloads the list from the database and rebinds
                // the grid, replacing the object the dialog changed.
                RefreshTable();
                return;
            }

            string difference = ClassEqObjects.GetDifferences(kitBefore, kit, kit.Name);
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.SuppOrderEdit, 0, difference);

            // The data is already changed in place, so repainting the grid is enough to show it.
            grid.Invalidate();
        }

        // ---------------------------------------------------------------
        // Копировать выбранный заказ
        // ---------------------------------------------------------------
        private void toolCopy_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; any answer other than Yes leaves the database
            // untouched.
            if (MessageBox.Show(ClassLoc.S(158004), ClassLoc.S(205004), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            ClassKit kit = (ClassKit)grid.CurrentRow.DataBoundItem;

            // Инфо о позициях выбранного заказа
            ClassList<ClassComplex> poss = new ClassList<ClassComplex>();
            // The source order's positions are loaded before its ID is changed, because
            // ComplexLoad is keyed by the original ID.
            DB.ComplexLoad(kit.ID, poss);

            // The selected object itself is turned into the copy: ID 0 makes KitAdd insert a new
            // record, and the name gets the " (2)" suffix.
            kit.ID = 0;
            kit.Name = kit.Name + " (2)";

            // Добваляем запись в БД
            int newKitID = DB.KitAdd(kit);
            // A zero ID means the insert failed; in that case none of the positions are copied.
            if (newKitID == 0)
            {
                MessageBox.Show(
                    ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
                    ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Each loaded position is pointed at the new order and inserted again. The return
            // value of ComplexAdd is not checked.
            foreach (ClassComplex pos in poss)
            {
                pos.KitID = newKitID;
                DB.ComplexAdd(pos);
            }

            // A full reload makes the grid show both the original order and its copy as stored.
            RefreshTable();
        }

        // ---------------------------------------------------------------
        // Удалить заказ
        // ---------------------------------------------------------------
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default answer, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"),
                ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            ClassKit kit = (ClassKit)grid.CurrentRow.DataBoundItem;

            // On a failed delete the row stays in the grid and nothing is logged.
            if (DB.KitDel(kit) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.SuppOrderDel, 0, kit.Name);
            // Only the displayed list is changed; the row disappears without a reload.
            Orders.Remove(kit);

            statusCount.Text = Orders.Count.ToString();
        }

        // ---------------------------------------------------------------
        // Состав заказа
        // ---------------------------------------------------------------
        private void toolPosition_Click(object sender, EventArgs e)
        {
            ClassKit kit = (ClassKit)grid.CurrentRow.DataBoundItem;

            // The positions dialog uses the main form's database and configuration objects. Its
            // result is not checked, so the product list below is rebuilt however the dialog was
            // closed.
            FormKS dlg = new FormKS(FormMain.DBase, FormMain.Conf, kit);
            dlg.ShowDialog(this);

            // Rebuilds the order's product list from the dialog's positions. Each position's
            // quantity and produced quantity are copied onto its product, in the same way
            // RefreshTable fills them.
            kit.Products.Clear();
            foreach (ClassComplex pos in dlg.OrderPositions)
            {
                pos.Product.Qty = pos.Num;
                pos.Product.QtyProduced = pos.QtyProduced;
                kit.Products.Add(pos.Product);
            }

            grid.Invalidate();
        }

        // ---------------------------------------------------------------
        // Выбрать заказ
        // ---------------------------------------------------------------
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // The current row and the selected rows are read separately; the current row is
            // normally one of the selected rows.
            _SelectedKit = (ClassKit)grid.CurrentRow.DataBoundItem;

            _SelectedKits = new List<ClassKit>();
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                ClassKit kit = (ClassKit)row.DataBoundItem;
                _SelectedKits.Add(kit);
            }

            // Setting DialogResult to OK tells the modal caller that SelectedKit and SelectedKits
            // are filled.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion



        #region Основные методы

        // ---------------------------------------------------------------
        // Обновление данных в таблице
        // ---------------------------------------------------------------
        void RefreshTable()
        {
            // When "show all dependent orders" is checked and a tree node is selected, the state
            // combo is ignored and orders of every state are loaded. The family filter below then
            // keeps only the orders of the selected branch.
            if (contextShowAll.Checked && FamilyOrders.Count != 0)
            {
                Filter.State = 0;
                DB.KitsLoad(Filter, MainOrders);
            }
            else if (toolComboState.SelectedIndex >= ClassKit.StateNames.Length)
            {
                Filter.State = 0;
                DB.KitsLoad(Filter, MainOrders);
                var query = MainOrders.Where(x => x.State == ClassKit.enumProduction.Created ||
                    x.State == ClassKit.enumProduction.NotFinished || x.State == ClassKit.enumProduction.PartFinished);
                // MainOrders is replaced by a new list instead of being filtered in place, so
                // later steps work on the reduced set.
                MainOrders = new ClassList<ClassKit>(query.ToList());
            }
            else
            {
                // The combo index is used directly as the state number; index 0 ("All") gives 0,
                // the same value the other branches use to load every state.
                Filter.State = toolComboState.SelectedIndex;
                DB.KitsLoad(Filter, MainOrders);
            }

            // The caches are refreshed before the enrichment loop, so persons, positions, parent
            // orders and finished goods match the current database.
            ClassCash.RefreshPersons();
            ClassCash.RefreshProdOrdersPositions();
            ClassCash.RefreshProdOrders();
            ClassCash.RefreshFinishedGoods();

            foreach (ClassKit item in MainOrders)
            {
                // Stores come from DB.Stores and are cloned; if the store is not found, the loaded
                // store object stays unchanged.
                ClassStore store = DB.Stores.Find(item.Store.ID);
                if (store != null) item.Store = (ClassStore)store.Clone();

                // Person ID 0 is skipped, so an order without an initiator keeps the object it was
                // loaded with. The same applies to the executor below.
                if (item.Person.ID != 0)
                {
                    ClassPerson person = ClassCash.Persons.FirstOrDefault(x => x.ID == item.Person.ID);
                    if (person != null) item.Person = person;
                }

                if (item.ExecPerson.ID != 0)
                {
                    ClassPerson person = ClassCash.Persons.FirstOrDefault(x => x.ID == item.ExecPerson.ID);
                    if (person != null) item.ExecPerson = person;
                }

                // Products are taken from the cached positions of this order. Qty is the position
                // count, and QtyProduced grows by every finished-good record for the same order
                // and product. For example, records of 3 and 2 add 5.
                var positions = ClassCash.ProdOrdersPositions.Where(x => x.KitID == item.ID);
                foreach (ClassComplex pos in positions)
                {
                    item.Products.Add(pos.Product);
                    pos.Product.Qty = pos.Num;
                    var finishes = ClassCash.FinishedGoods.Where(x => x.ProdOrder.ID == item.ID && x.Product.ID == pos.Product.ID);
                    foreach (ClassFinishedGood finished in finishes)
                    {
                        pos.Product.QtyProduced += finished.Qty;
                    }
                }

                // The parent order is replaced by its cached instance, so the grid can show its
                // name; a missing parent keeps the loaded object.
                if (item.ParentOrder != null && item.ParentOrder.ID != 0)
                {
                    ClassKit parent = ClassCash.ProdOrders.FirstOrDefault(x => x.ID == item.ParentOrder.ID);
                    if (parent != null) item.ParentOrder = parent;
                }
            }
            // Orders starts as the same list object as MainOrders and becomes a separate list only
            // if the search or family filter applies.
            Orders = MainOrders;

            // The search is a case-insensitive substring match over name, customer order number
            // and product list; empty text skips it. The filter runs only when RefreshTable runs,
            // for example on Enter in the search box.
            if (toolSearch.Text != "")
            {
                string s = toolSearch.Text.ToLower();
                var query = Orders.Where(x => x.Name.ToLower().Contains(s) || x.CustomerOrder.Number.ToLower().Contains(s) || x.ProductsList.ToLower().Contains(s));
                Orders = new ClassList<ClassKit>(query.ToList());
            }

            // With a tree node selected, only orders whose ID is in the selected branch remain; at
            // the root FamilyOrders is empty, so nothing is filtered out.
            if (FamilyOrders.Count != 0)
            {
                var query = Orders.Where(x => FamilyOrders.Any(y => y.ID == x.ID));                      
                Orders = new ClassList<ClassKit>(query.ToList());
            }

            // Serial numbers follow the final filtered order, 1..Count; grid_Sorted renumbers them
            // again after a sort.
            for (int i = 0; i < Orders.Count; i++)
                Orders[i].SN = i + 1;

            // Rebinding replaces the grid's rows. CurrentCellChanged then re-evaluates which
            // commands are enabled.
            grid.DataSource = Orders;
            grid.Refresh();
            statusCount.Text = Orders.Count.ToString();
        }

        // ---------------------------------------------------------------
        // Документы с наличием комплектующих
        // ---------------------------------------------------------------
        private void toolContextFindComp_Click(object sender, EventArgs e)
        {
            // Opens the purchased-components report for the current order at its top level only,
            // since AllLevels is false.
            ClassVedPok.structCriteria criteria = new ClassVedPok.structCriteria();
            criteria.VedType = ClassVedPok.eVedType.Order;
            criteria.Kit = (ClassKit)grid.CurrentRow.DataBoundItem;
            criteria.AllLevels = false;

            FormVedPok dlg = new FormVedPok(DB, Config, criteria);
            dlg.ShowDialog(this);
        }

        // ---------------------------------------------------------------
        // Документы с наличием сборочных единиц
        // ---------------------------------------------------------------
        private void toolContextFindAssembly_Click(object sender, EventArgs e)
        {
            // Opens the assembly-unit availability dialog for the current order.
            FormVedNalAsm dlg = new FormVedNalAsm((ClassKit)grid.CurrentRow.DataBoundItem);
            dlg.ShowDialog(this);
        }

        // ---------------------------------------------------------------
        // Проверка наличия комплектующих
        // ---------------------------------------------------------------
        private void toolContextCheckEnough_Click(object sender, EventArgs e)
        {
            // The message shown here is fixed and does not depend on the order read above. The
            // menu item for it is hidden in the Load handler.
            ClassKit kit = (ClassKit)grid.CurrentRow.DataBoundItem;
            MessageBox.Show(
                ClassLoc.S("Покупных изделий - достаточно") + Environment.NewLine  +
                ClassLoc.S("Сборочных единиц - достаточно"), ClassLoc.S("Наличие комплектующих"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // ---------------------------------------------------------------
        // Запустить производство выбранного заказа
        // ---------------------------------------------------------------
        private void toolContextStart_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default answer, so an accidental Enter does not start
            // production.
            if (MessageBox.Show(
                    ClassLoc.S("Запустить производство заказа?") + Environment.NewLine +
                    ClassLoc.S("Требуется подтверждение"),
                    ClassLoc.S("Запустить производство"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                 == DialogResult.No)
                return;

            ClassKit order = (ClassKit)grid.CurrentRow.DataBoundItem;

            // If nothing has yet been issued to the order, three choices follow. Yes opens the
            // issue form as an MDI child of the main window and abandons the start. No starts
            // production anyway. Cancel, the default, abandons the start.
            if (DB.RecsGetQtyIssuedOnOrder(order.ID, 0) == 0)
            {
                DialogResult res = MessageBox.Show(
                        ClassLoc.S("Нет списания комплектующих на производство заказа") + Environment.NewLine +
                        ClassLoc.S("Выполнить списание комплектующих на заказ?") + Environment.NewLine +
                        ClassLoc.S("'Да' - Перейти к списанию комплектующих") + Environment.NewLine +
                        ClassLoc.S("'Нет' - Запустить производство в любом случае") + Environment.NewLine +
                        ClassLoc.S("'Отмена' - Отменить запуск производства"), ClassLoc.S("Запустить производство"),
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3);
                if (res == DialogResult.Yes)
                {
                    new FormOutputs(DB, Config) { MdiParent = FormMain.MainForm }.Show();
                    return;
                }
                else if (res == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Starting sets the state to NotFinished in memory before the save is attempted.
            order.State = ClassKit.enumProduction.NotFinished;

            if (DB.KitEdit(order) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Запустить производство"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Repainting is enough here: grid_RowPrePaint recolours the row from the new state.
            grid.Invalidate();
        }

        // ---------------------------------------------------------------
        // Завершить производство выбранного заказа
        // ---------------------------------------------------------------
        private void toolContextStop_Click(object sender, EventArgs e)
        {
            // First choice: Yes finishes the order and issues its products; No finishes it without
            // issuing; Cancel, the default, keeps the order open.
            DialogResult res = MessageBox.Show(ClassLoc.S("Завершить производство заказа и выпустить продукцию?") + Environment.NewLine +
                    ClassLoc.S("'Да' - Завершить заказ и оформить выпуск продукции") + Environment.NewLine +
                    ClassLoc.S("'Нет' - Завершить заказ без выпуска продукции") + Environment.NewLine +
                    ClassLoc.S("'Отмена' - Отменить завершение заказа"), ClassLoc.S("Завершить производство"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);

            bool flagProduce = false;
            if (res == DialogResult.Yes)
            {
                flagProduce = true;
            }
            else if (res == DialogResult.Cancel)
            {
                return;
            }

            ClassKit order = (ClassKit)grid.CurrentRow.DataBoundItem;

            // The material sufficiency check runs only when ProdOrderControl is on. A shortfall
            // asks for explicit confirmation, with No as the default.
            if (Config.ProdOrderControl && !order.CheckEnoughBeforeFinish())
            {
                if (MessageBox.Show(
                        ClassLoc.S("Количество списанных на заказ комплектующих недостаточно для производства продукции") + Environment.NewLine +
                        ClassLoc.S("Завершить производство в любом случае?"), ClassLoc.S("Завершить производство"), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                     == DialogResult.No)
                    return;
            }

            // The reserve cache is refreshed so the check below sees the reserves as they are now
            // stored.
            ClassCash.RefreshResItems();


            // Only reserves in the Active state that belong to this order count; finishing with
            // such reserves requires cancelling them all through ReservesCancelByOrder.
            IEnumerable<ClassResItem> items = ClassCash.ResItems.Where(x => x.Reserve.State == (int)ClassReserve.eState.Active && x.Reserve.Order.ID == order.ID);
            if (items != null && items.Count() > 0)
            {
                if (MessageBox.Show(ClassLoc.S("Обнаружены активные резервы") + Environment.NewLine +
                    ClassLoc.S("Отменить резервирование и завершить производство?"),
                    ClassLoc.S("Завершить производство"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                     return;

                // If cancelling the reserves fails, the order stays in its current state.
                if (!DB.ReservesCancelByOrder(order.ID))
                {
                    MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Отмена резерва"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            order.State = ClassKit.enumProduction.Finished;
            // The actual production date is set to today's date with no time part.
            order.DataFact = DateTime.Now.Date;

            if (DB.KitEdit(order) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Завершить производство"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Finish runs only after the state change was saved; flagProduce passes on the user's
            // Yes or No from the first question.
            order.Finish(flagProduce);

            grid.Invalidate();
        }


        // ---------------------------------------------------------------
        // Настройка таблицы
        // ---------------------------------------------------------------
        private void toolCustom_Click(object sender, EventArgs e)
        {
            // Shows the column settings menu of the ClassTabMenu bound to the grid in the
            // constructor.
            TabMenu.Show();
        }

        // ---------------------------------------------------------------
        // Поиск подстроки
        // ---------------------------------------------------------------
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key except Enter is ignored, so the list is filtered only when the search is
            // confirmed.
            if (e.KeyCode != Keys.Return) return;

            RefreshTable();
        }

        // ---------------------------------------------------------------
        // Формирование контекстного меню
        // ---------------------------------------------------------------
        private void contextMenuTable_Opening(object sender, CancelEventArgs e)
        {
            // Сначала заблокируем все что зависит от фокуса
            toolContextStart.Enabled = false;
            // All four state commands are disabled first. If there is no current row they stay
            // disabled, but the menu still opens.
            toolContextPartFinished.Enabled = false;
            toolContextStop.Enabled = false;
            toolContextCancel.Enabled = false;

            // Проверим - есть ли фокус
            if (grid.CurrentRow == null) return;

            // Теперь заполним
            ClassKit order = (ClassKit)grid.CurrentRow.DataBoundItem;

            // Maps the order's state to the allowed transitions. Created can be started or
            // cancelled. NotFinished and PartFinished can be partly finished, finished or
            // cancelled. Finished can be started again or cancelled. Canceled can only be started
            // again. Any other state can be started or cancelled.
            switch (order.State)
            {
                case ClassKit.enumProduction.Created:
                    toolContextStart.Enabled = true;
                    toolContextCancel.Enabled = true;
                    break;
                case ClassKit.enumProduction.NotFinished:
                    toolContextPartFinished.Enabled = true;
                    toolContextStop.Enabled = true;
                    toolContextCancel.Enabled = true;
                    break;
                case ClassKit.enumProduction.PartFinished:
                    toolContextPartFinished.Enabled = true;
                    toolContextStop.Enabled = true;
                    toolContextCancel.Enabled = true;
                    break;
                case ClassKit.enumProduction.Finished:
                    toolContextStart.Enabled = true;
                    toolContextCancel.Enabled = true;
                    break;
                case ClassKit.enumProduction.Canceled:
                    toolContextStart.Enabled = true;
                    break;
                default:
                    toolContextStart.Enabled = true;
                    toolContextCancel.Enabled = true;
                    break;
            }

        }

        // ---------------------------------------------------------------
        // Изменение цвета строки таблицы по статусу производства
        // ---------------------------------------------------------------
        private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row colouring is switched on or off by configuration; when it is off, rows keep
            // their default style.
            if (!Config.FlagColorProdOrder) return;

            DataGridViewRow row = grid.Rows[e.RowIndex];
            ClassKit kit = (ClassKit)row.DataBoundItem;
            // Colours are stored in the configuration as ARGB integers. Created and other unlisted
            // states leave the row's current style unchanged.
            switch (kit.State)
            {
                case ClassKit.enumProduction.Finished:
                    row.DefaultCellStyle.BackColor = Color.FromArgb(Config.ColorProdOrderFinished);
                    break;
                case ClassKit.enumProduction.PartFinished:
                    row.DefaultCellStyle.BackColor = Color.FromArgb(Config.ColorProdOrderPartyFinished);
                    break;
                case ClassKit.enumProduction.NotFinished:
                    row.DefaultCellStyle.BackColor = Color.FromArgb(Config.ColorProdOrderNotFinished);
                    break;
                case ClassKit.enumProduction.Canceled:
                    row.DefaultCellStyle.BackColor = Color.FromArgb(Config.ColorProdOrderCanceled);
                    break;
            }
        }

        // ---------------------------------------------------------------
        // Изменение статуса заказов в списке
        // ---------------------------------------------------------------
        private void toolComboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FlagReady suppresses the reload while the Load handler fills and preselects the
            // combo. The tree is not rebuilt here; only toolRefresh and the Load handler rebuild
            // it.
            if (FlagReady) RefreshTable();
        }

        // ---------------------------------------------------------------
        // Сброс установки периода выборки
        // ---------------------------------------------------------------
        private void toolButtonPeriodCancel_Click(object sender, EventArgs e)
        {
            // Turns off the date range but keeps DTBegin and DTEnd, so the next period dialog
            // opens with the previous range.
            Filter.IsPeriod = false;
            toolButtonPeriod.Text = "...";
            RefreshTable();
        }

        // ---------------------------------------------------------------
        // Установка периода выборки
        // ---------------------------------------------------------------
        private void toolButtonPeriodSelect_Click(object sender, EventArgs e)
        {
            // The dialog starts from the filter's current dates; cancelling leaves the filter as
            // it was.
            DialogPeriod dlg = new DialogPeriod(Filter.DTBegin, Filter.DTEnd);
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            Filter.IsPeriod = true;
            Filter.DTBegin = dlg.DateBegin;
            Filter.DTEnd = dlg.DateEnd;
            // The split button shows the active range, and toolButtonPeriodCancel puts back the
            // "..." text.
            toolButtonPeriod.Text = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();

            RefreshTable();
        }

        // ---------------------------------------------------------------
        // Обновить дерево производственных заказов
        // ---------------------------------------------------------------
        private void RefreshTree()
        {
            // Rebuilds the tree from scratch. The root node has no Tag, which the selection
            // handlers read as "no family filter".
            tree.Nodes.Clear();

            tree.Nodes.Add("root", ClassLoc.S("Производственные заказы"), "root", "root");

            // Only the prod-order cache is refreshed here, so the tree reflects the orders as
            // stored at this moment.
            ClassCash.RefreshProdOrders();

            foreach (ClassKit order in ClassCash.ProdOrders)
            {
                // Only orders without a parent (null or ID 0) become top-level nodes;
                // AddNodeChildren attaches their descendants.
                if (order.ParentOrder == null || order.ParentOrder.ID == 0)
                {
                    // The state filter uses the same combo indices as RefreshTable: index 0 shows
                    // all, the last index shows Created, NotFinished and PartFinished, and any
                    // other index must equal the state number. It applies to top-level orders
                    // only; their children are added whatever their state.
                    if (toolComboState.SelectedIndex == 0 || (toolComboState.SelectedIndex == toolComboState.Items.Count - 1 && (order.State == ClassKit.enumProduction.Created || 
                        order.State == ClassKit.enumProduction.NotFinished || order.State == ClassKit.enumProduction.PartFinished) || (int)order.State == toolComboState.SelectedIndex))
                    {

                        TreeNode node = new TreeNode();
                        node.Text = order.Name;
                        node.ImageKey = "order";
                        node.SelectedImageKey = "order";
                        node.Tag = order;

                        // The node must be in the tree before AddNodeChildren adds nodes beneath
                        // it.
                        tree.Nodes[0].Nodes.Add(node);

                        AddNodeChildren(node);
                    }
                }
            }
            tree.Nodes[0].Expand();
            // Sort orders the nodes by their text at every level, after all of them have been
            // added.
            tree.Sort();

            // After Nodes.Clear nothing is selected, so selecting the root raises AfterSelect.
            // That clears FamilyOrders and reloads the grid.
            tree.SelectedNode = tree.Nodes[0];
        }

        // ---------------------------------------------------------------
        // Добавить к узлу дерева дочерние заказы указанного заказа
        // ---------------------------------------------------------------
        private void AddNodeChildren(TreeNode nodeOrder)
        {

            // Children are found by comparing each cached order's parent ID with this node's order
            // ID. Each level scans the whole cache once and recurses into every match, so parent
            // links must not form a cycle.
            int tmp = ((ClassKit)nodeOrder.Tag).ID;

            foreach (ClassKit order in ClassCash.ProdOrders)
            {
                if (order.ParentOrder != null && order.ParentOrder.ID == tmp)
                {
                    TreeNode node = new TreeNode();
                    node.Text = order.Name;
                    node.ImageKey = "order";
                    node.SelectedImageKey = "order";
                    node.Tag = order;

                    nodeOrder.Nodes.Add(node);

                    AddNodeChildren(node);

                }
            }

        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            // Rebuilding the tree also reselects the root, which clears the branch filter and
            // reloads the grid.
            RefreshTree();
        }

        private void contextPlus_Click(object sender, EventArgs e)
        {
            tree.ExpandAll();
        }

        private void contextMinus_Click(object sender, EventArgs e)
        {
            tree.CollapseAll();
            // After collapsing, the root is expanded again so that top-level orders stay visible.
            tree.Nodes[0].Expand();
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The selected node's order and all its descendants become FamilyOrders. The root has
            // no Tag, so selecting it leaves the list empty and RefreshTable shows every order.
            TreeNode nodeSelect = tree.SelectedNode;
            FamilyOrders.Clear();
            if (nodeSelect.Tag != null)
            {
                FamilyOrders.Add((ClassKit)nodeSelect.Tag);
                ScanChildren(nodeSelect);
            }
            RefreshTable();
        }

        private void ScanChildren(TreeNode parentNode)
        {
            // Depth-first walk over the tree nodes already built, adding every descendant's order
            // to FamilyOrders.
            foreach (TreeNode node in parentNode.Nodes)
            {
                FamilyOrders.Add((ClassKit)node.Tag);
                ScanChildren(node);
            }
        }

        private void toolContextCancel_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default answer to the cancellation question.
            if (MessageBox.Show(
                    ClassLoc.S("Отменить заказ?") + Environment.NewLine +
                    ClassLoc.S("Требуется подтверждение"),
                    ClassLoc.S("Отмена заказа"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                 == DialogResult.No)
                return;

            ClassKit order = (ClassKit)grid.CurrentRow.DataBoundItem;
            // The Canceled state is set in memory before the save; the row colour updates on the
            // next repaint.
            order.State = ClassKit.enumProduction.Canceled;

            if (DB.KitEdit(order) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Отмена заказа"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            grid.Invalidate();
        }

        private void toolContextPartFinished_Click(object sender, EventArgs e)
        {
            // The order is read before the question, so the finished-goods dialog below receives
            // the current row.
            ClassKit order = (ClassKit)grid.CurrentRow.DataBoundItem;

            DialogResult res = MessageBox.Show(ClassLoc.S("Изменить статус на производство частично завершено?") + Environment.NewLine +
                    ClassLoc.S("'Да' - Зарегистрировать факт выпуска продукции") + Environment.NewLine +
                    ClassLoc.S("'Нет' - Изменить статус без выпуска продукции") + Environment.NewLine +
                    ClassLoc.S("'Отмена' - Отменить изменение статуса заказа"), ClassLoc.S("Частично завершить производство"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);


            if (res == DialogResult.Cancel)
            {
                return;
            }


            // Yes requires the finished-goods dialog to close with OK before the state changes; No
            // changes the state without recording any output.
            if ((res == DialogResult.Yes) && (new FormFinishedList(order).ShowDialog(this) != DialogResult.OK)) return;


            // PartFinished is saved with KitEdit; a failed save reports the error and does not
            // repaint.
            order.State = ClassKit.enumProduction.PartFinished;

            if (DB.KitEdit(order) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Завершить производство"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            grid.Invalidate();
        }

        private void toolContextOrderState_Click(object sender, EventArgs e)
        {
            // Opens the state view for the current order; nothing on this form changes afterwards.
            FormProdOrderState dlg = new FormProdOrderState((ClassKit)grid.CurrentRow.DataBoundItem);
            dlg.ShowDialog(this);
        }

        private void toolContextOrderMaterials_Click(object sender, EventArgs e)
        {
            // Opens the materials card for the current order; nothing on this form changes
            // afterwards.
            FormOrderMaterials dlg = new FormOrderMaterials((ClassKit)grid.CurrentRow.DataBoundItem);
            dlg.ShowDialog(this);
        }


        private void contextShowAll_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked when this runs. Rebuilding FamilyOrders and
            // reloading lets RefreshTable switch between honouring and ignoring the state combo
            // for the selected branch.
            TreeNode nodeSelect = tree.SelectedNode;
            FamilyOrders.Clear();
            if (nodeSelect.Tag != null)
            {
                FamilyOrders.Add((ClassKit)nodeSelect.Tag);
                ScanChildren(nodeSelect);
            }
            RefreshTable();
        }

        private void toolPrintCalc_Click(object sender, EventArgs e)
        {
            // Only the ID of the current order is used; the calculation is built from data freshly
            // loaded by that ID.
            int kitID = ((ClassKit)grid.CurrentRow.DataBoundItem).ID;

            ClassList<ClassComplex> lstComplex = new ClassList<ClassComplex>();
            DB.ComplexLoad(kitID, lstComplex);

            // A new order object serves only as a container for the report. Each position becomes
            // a party whose product is freshly loaded and costed, with Size set to the position
            // count.
            ClassKit kit = new ClassKit();
            for (int i = 0; i < lstComplex.Count; i++)
            {
                int ProdID = lstComplex[i].Product.ID;
                ClassProduct product = new ClassProduct();
                // Positions whose product fails to load are left out of the calculation without
                // any message.
                if (DB.ProductLoadByID(ProdID, product, false))
                {
                    product.CalcCost();

                    ClassParty party = new ClassParty();
                    party.Product = product;
                    party.Size = lstComplex[i].Num;
                    kit.Parties.Add(party);
                }
            }

            // Отчет
            Report report = ClassPrint.LoadReport(Config.ReportKitCosting);
            // If the report cannot be loaded, the handler returns without a message.
            if (report == null) return;

            // Выводим
            {
                ClassPrintCaK Vvod = new ClassPrintCaK();

                // A false result from Print is reported as an unavailable printer.
                if (Vvod.Print(true, report, kit) == false)
                    MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                        );
            }
        }

        private void toolPrintLabel_Click(object sender, EventArgs e)
        {
            // Prints a label for the current order, using the report named in the configuration.
            ClassKit kit = (ClassKit)grid.CurrentRow.DataBoundItem;

            Report report = ClassPrint.LoadReport(Config.ReportProductionOrderLabel);
            // If the label report cannot be loaded, nothing is printed and no message is shown.
            if (report == null) return;

            ClassPrintProductionOrderLabel print = new ClassPrintProductionOrderLabel();

            if (print.Print(report, kit) == false)
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion


        #region Код формы

        // ---------------------------------------------------------------
        protected override void Dispose(bool disposing)
        // ---------------------------------------------------------------
        {
            // Releases the designer container created in InitializeComponent when disposing
            // explicitly, then lets the base form dispose itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ---------------------------------------------------------------
        private void InitializeComponent()
        // ---------------------------------------------------------------
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProdOrders));
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextOrderMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextOrderState = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextFindComp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextFindAssembly = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextCheckEnough = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextPartFinished = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolCopy = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPosition = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolComboState = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolLabelPeriod = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolButtonPeriod = new System.Windows.Forms.ToolStripSplitButton();
            this.toolButtonPeriodSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolButtonPeriodCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.grid = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tree = new System.Windows.Forms.TreeView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolPrintCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPrintLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuTable.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextCalc,
            this.toolContextEdit,
            this.toolContextPosition,
            this.toolStripMenuItem1,
            this.toolContextOrderMaterials,
            this.toolContextOrderState,
            this.toolContextFindComp,
            this.toolContextFindAssembly,
            this.toolContextCheckEnough,
            this.toolStripMenuItem2,
            this.toolContextStart,
            this.toolContextPartFinished,
            this.toolContextStop,
            this.toolContextCancel});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(428, 302);
            this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
            // 
            // toolContextCalc
            // 
            this.toolContextCalc.Image = ((System.Drawing.Image)(resources.GetObject("toolContextCalc.Image")));
            this.toolContextCalc.Name = "toolContextCalc";
            this.toolContextCalc.Size = new System.Drawing.Size(427, 22);
            this.toolContextCalc.Text = "Калькуляция...";
            this.toolContextCalc.Click += new System.EventHandler(this.toolPrintCalc_Click);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(427, 22);
            this.toolContextEdit.Text = "Изменить...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolContextPosition
            // 
            this.toolContextPosition.Image = ((System.Drawing.Image)(resources.GetObject("toolContextPosition.Image")));
            this.toolContextPosition.Name = "toolContextPosition";
            this.toolContextPosition.Size = new System.Drawing.Size(427, 22);
            this.toolContextPosition.Text = "Позиции заказа...";
            this.toolContextPosition.Click += new System.EventHandler(this.toolPosition_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(424, 6);
            // 
            // toolContextOrderMaterials
            // 
            this.toolContextOrderMaterials.Image = ((System.Drawing.Image)(resources.GetObject("toolContextOrderMaterials.Image")));
            this.toolContextOrderMaterials.Name = "toolContextOrderMaterials";
            this.toolContextOrderMaterials.Size = new System.Drawing.Size(427, 22);
            this.toolContextOrderMaterials.Text = "Карта отпуска материалов на заказ...";
            this.toolContextOrderMaterials.Click += new System.EventHandler(this.toolContextOrderMaterials_Click);
            // 
            // toolContextOrderState
            // 
            this.toolContextOrderState.Image = ((System.Drawing.Image)(resources.GetObject("toolContextOrderState.Image")));
            this.toolContextOrderState.Name = "toolContextOrderState";
            this.toolContextOrderState.Size = new System.Drawing.Size(427, 22);
            this.toolContextOrderState.Text = "Статус производства заказа...";
            this.toolContextOrderState.Click += new System.EventHandler(this.toolContextOrderState_Click);
            // 
            // toolContextFindComp
            // 
            this.toolContextFindComp.Image = ((System.Drawing.Image)(resources.GetObject("toolContextFindComp.Image")));
            this.toolContextFindComp.Name = "toolContextFindComp";
            this.toolContextFindComp.Size = new System.Drawing.Size(427, 22);
            this.toolContextFindComp.Text = "Наличие покупных изделий...";
            this.toolContextFindComp.Click += new System.EventHandler(this.toolContextFindComp_Click);
            // 
            // toolContextFindAssembly
            // 
            this.toolContextFindAssembly.Image = ((System.Drawing.Image)(resources.GetObject("toolContextFindAssembly.Image")));
            this.toolContextFindAssembly.Name = "toolContextFindAssembly";
            this.toolContextFindAssembly.Size = new System.Drawing.Size(427, 22);
            this.toolContextFindAssembly.Text = "Наличие сборочных единиц...";
            this.toolContextFindAssembly.Click += new System.EventHandler(this.toolContextFindAssembly_Click);
            // 
            // toolContextCheckEnough
            // 
            this.toolContextCheckEnough.Image = ((System.Drawing.Image)(resources.GetObject("toolContextCheckEnough.Image")));
            this.toolContextCheckEnough.Name = "toolContextCheckEnough";
            this.toolContextCheckEnough.Size = new System.Drawing.Size(427, 22);
            this.toolContextCheckEnough.Text = "Проверить наличие комплектующих...";
            this.toolContextCheckEnough.Click += new System.EventHandler(this.toolContextCheckEnough_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(424, 6);
            // 
            // toolContextStart
            // 
            this.toolContextStart.Image = ((System.Drawing.Image)(resources.GetObject("toolContextStart.Image")));
            this.toolContextStart.Name = "toolContextStart";
            this.toolContextStart.Size = new System.Drawing.Size(427, 22);
            this.toolContextStart.Text = "Запустить производство";
            this.toolContextStart.Click += new System.EventHandler(this.toolContextStart_Click);
            // 
            // toolContextPartFinished
            // 
            this.toolContextPartFinished.Image = ((System.Drawing.Image)(resources.GetObject("toolContextPartFinished.Image")));
            this.toolContextPartFinished.Name = "toolContextPartFinished";
            this.toolContextPartFinished.Size = new System.Drawing.Size(427, 22);
            this.toolContextPartFinished.Text = "Частично завершить производство или выпустить продукцию...";
            this.toolContextPartFinished.Click += new System.EventHandler(this.toolContextPartFinished_Click);
            // 
            // toolContextStop
            // 
            this.toolContextStop.Image = ((System.Drawing.Image)(resources.GetObject("toolContextStop.Image")));
            this.toolContextStop.Name = "toolContextStop";
            this.toolContextStop.Size = new System.Drawing.Size(427, 22);
            this.toolContextStop.Text = "Завершить производство";
            this.toolContextStop.Click += new System.EventHandler(this.toolContextStop_Click);
            // 
            // toolContextCancel
            // 
            this.toolContextCancel.Image = ((System.Drawing.Image)(resources.GetObject("toolContextCancel.Image")));
            this.toolContextCancel.Name = "toolContextCancel";
            this.toolContextCancel.Size = new System.Drawing.Size(427, 22);
            this.toolContextCancel.Text = "Отмена заказа";
            this.toolContextCancel.Click += new System.EventHandler(this.toolContextCancel_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrint,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolEdit,
            this.toolCopy,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolPosition,
            this.toolStripSeparator3,
            this.toolSearch,
            this.toolStripSeparator4,
            this.toolComboState,
            this.toolStripSeparator5,
            this.toolCustom,
            this.toolStripSeparator6,
            this.toolRefresh,
            this.toolStripSeparator7,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 39);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(36, 36);
            this.toolAdd.Text = "Добавить комплект";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
            this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(36, 36);
            this.toolEdit.Text = "Изменить...";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolCopy
            // 
            this.toolCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolCopy.Image")));
            this.toolCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCopy.Name = "toolCopy";
            this.toolCopy.Size = new System.Drawing.Size(36, 36);
            this.toolCopy.Text = "Копировать...";
            this.toolCopy.Click += new System.EventHandler(this.toolCopy_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 36);
            this.toolDel.Text = "Удалить комплект";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolPosition
            // 
            this.toolPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPosition.Image = global::Comp.Properties.Resources.Document_Table;
            this.toolPosition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPosition.Name = "toolPosition";
            this.toolPosition.Size = new System.Drawing.Size(36, 36);
            this.toolPosition.Text = "Позиции...";
            this.toolPosition.Click += new System.EventHandler(this.toolPosition_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 23);
            this.toolSearch.ToolTipText = "Введите выражение для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolComboState
            // 
            this.toolComboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolComboState.Name = "toolComboState";
            this.toolComboState.Size = new System.Drawing.Size(134, 39);
            this.toolComboState.ToolTipText = "Статус производства";
            this.toolComboState.SelectedIndexChanged += new System.EventHandler(this.toolComboState_SelectedIndexChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // toolCustom
            // 
            this.toolCustom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCustom.Image = global::Comp.Properties.Resources.Document_Columns;
            this.toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCustom.Name = "toolCustom";
            this.toolCustom.Size = new System.Drawing.Size(36, 36);
            this.toolCustom.Text = "Настройка таблицы...";
            this.toolCustom.Click += new System.EventHandler(this.toolCustom_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // toolRefresh
            // 
            this.toolRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new System.Drawing.Size(36, 36);
            this.toolRefresh.Text = "Обновить";
            this.toolRefresh.Click += new System.EventHandler(this.toolRefresh_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
            this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new System.Drawing.Size(36, 36);
            this.toolSelect.Text = "Выбрать";
            this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusCount,
            this.toolLabelPeriod,
            this.toolButtonPeriod});
            this.statusStrip1.Location = new System.Drawing.Point(0, 259);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(41, 17);
            this.statusInfo.Text = "Всего:";
            // 
            // statusCount
            // 
            this.statusCount.Name = "statusCount";
            this.statusCount.Size = new System.Drawing.Size(13, 17);
            this.statusCount.Text = "0";
            // 
            // toolLabelPeriod
            // 
            this.toolLabelPeriod.Name = "toolLabelPeriod";
            this.toolLabelPeriod.Size = new System.Drawing.Size(667, 17);
            this.toolLabelPeriod.Spring = true;
            this.toolLabelPeriod.Text = "Период:";
            this.toolLabelPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolButtonPeriod
            // 
            this.toolButtonPeriod.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolButtonPeriod.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButtonPeriodSelect,
            this.toolButtonPeriodCancel});
            this.toolButtonPeriod.ForeColor = System.Drawing.Color.Blue;
            this.toolButtonPeriod.Image = ((System.Drawing.Image)(resources.GetObject("toolButtonPeriod.Image")));
            this.toolButtonPeriod.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonPeriod.Name = "toolButtonPeriod";
            this.toolButtonPeriod.Size = new System.Drawing.Size(48, 20);
            this.toolButtonPeriod.Text = "...";
            this.toolButtonPeriod.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolButtonPeriod.ButtonClick += new System.EventHandler(this.toolButtonPeriodSelect_Click);
            // 
            // toolButtonPeriodSelect
            // 
            this.toolButtonPeriodSelect.Image = ((System.Drawing.Image)(resources.GetObject("toolButtonPeriodSelect.Image")));
            this.toolButtonPeriodSelect.Name = "toolButtonPeriodSelect";
            this.toolButtonPeriodSelect.Size = new System.Drawing.Size(173, 22);
            this.toolButtonPeriodSelect.Text = "Выбрать период...";
            this.toolButtonPeriodSelect.Click += new System.EventHandler(this.toolButtonPeriodSelect_Click);
            // 
            // toolButtonPeriodCancel
            // 
            this.toolButtonPeriodCancel.Image = ((System.Drawing.Image)(resources.GetObject("toolButtonPeriodCancel.Image")));
            this.toolButtonPeriodCancel.Name = "toolButtonPeriodCancel";
            this.toolButtonPeriodCancel.Size = new System.Drawing.Size(173, 22);
            this.toolButtonPeriodCancel.Text = "Сбросить период";
            this.toolButtonPeriodCancel.Click += new System.EventHandler(this.toolButtonPeriodCancel_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.contextMenuTable;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(578, 216);
            this.grid.TabIndex = 11;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grid_RowPrePaint);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grid);
            this.splitContainer1.Size = new System.Drawing.Size(784, 220);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 12;
            // 
            // tree
            // 
            this.tree.ContextMenuStrip = this.contextMenu;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.HideSelection = false;
            this.tree.ImageIndex = 0;
            this.tree.ImageList = this.imageList1;
            this.tree.ItemHeight = 18;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.SelectedImageIndex = 0;
            this.tree.Size = new System.Drawing.Size(196, 216);
            this.tree.TabIndex = 3;
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextPlus,
            this.contextMinus,
            this.toolStripMenuItem3,
            this.contextShowAll});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(265, 76);
            // 
            // contextPlus
            // 
            this.contextPlus.Image = ((System.Drawing.Image)(resources.GetObject("contextPlus.Image")));
            this.contextPlus.Name = "contextPlus";
            this.contextPlus.Size = new System.Drawing.Size(264, 22);
            this.contextPlus.Text = "Развернуть все";
            this.contextPlus.Click += new System.EventHandler(this.contextPlus_Click);
            // 
            // contextMinus
            // 
            this.contextMinus.Image = ((System.Drawing.Image)(resources.GetObject("contextMinus.Image")));
            this.contextMinus.Name = "contextMinus";
            this.contextMinus.Size = new System.Drawing.Size(264, 22);
            this.contextMinus.Text = "Свернуть все";
            this.contextMinus.Click += new System.EventHandler(this.contextMinus_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(261, 6);
            // 
            // contextShowAll
            // 
            this.contextShowAll.CheckOnClick = true;
            this.contextShowAll.Image = ((System.Drawing.Image)(resources.GetObject("contextShowAll.Image")));
            this.contextShowAll.Name = "contextShowAll";
            this.contextShowAll.Size = new System.Drawing.Size(264, 22);
            this.contextShowAll.Text = "Показывать все зависимые заказы";
            this.contextShowAll.Click += new System.EventHandler(this.contextShowAll_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "detail");
            this.imageList1.Images.SetKeyName(1, "product");
            this.imageList1.Images.SetKeyName(2, "order");
            this.imageList1.Images.SetKeyName(3, "root");
            this.imageList1.Images.SetKeyName(4, "batch");
            this.imageList1.Images.SetKeyName(5, "comp");
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrintCalc,
            this.toolPrintLabel});
            this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(45, 36);
            this.toolPrint.Text = "Печать...";
            // 
            // toolPrintCalc
            // 
            this.toolPrintCalc.Image = ((System.Drawing.Image)(resources.GetObject("toolPrintCalc.Image")));
            this.toolPrintCalc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolPrintCalc.Name = "toolPrintCalc";
            this.toolPrintCalc.Size = new System.Drawing.Size(180, 22);
            this.toolPrintCalc.Text = "Калькуляция...";
            this.toolPrintCalc.Click += new System.EventHandler(this.toolPrintCalc_Click);
            // 
            // toolPrintLabel
            // 
            this.toolPrintLabel.Image = ((System.Drawing.Image)(resources.GetObject("toolPrintLabel.Image")));
            this.toolPrintLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolPrintLabel.Name = "toolPrintLabel";
            this.toolPrintLabel.Size = new System.Drawing.Size(180, 22);
            this.toolPrintLabel.Text = "Этикетка...";
            this.toolPrintLabel.Click += new System.EventHandler(this.toolPrintLabel_Click);
            // 
            // FormProdOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 281);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProdOrders";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Структура производственных заказов";
            this.Load += new System.EventHandler(this.FormProdOrders_Load);
            this.contextMenuTable.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip toolStrip1;
        private ToolStripButton toolAdd;
        private ToolStripButton toolDel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusCount;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolSelect;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip contextMenuTable;
        private ToolStripMenuItem toolContextCalc;
        private ToolStripButton toolEdit;
        /// <summary>
        /// Bound to Orders by RefreshTable; every row's DataBoundItem is cast to ClassKit by the
        /// handlers.
        /// </summary>
        private DataGridView grid;
        private ToolStripButton toolPosition;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolContextPosition;
        private ToolStripMenuItem toolContextEdit;
        private ToolStripButton toolCopy;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolContextFindComp;
        private ToolStripMenuItem toolContextFindAssembly;
        private ToolStripMenuItem toolContextCheckEnough;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem toolContextStart;
        private ToolStripMenuItem toolContextStop;
        private ToolStripButton toolCustom;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripTextBox toolSearch;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolContextCancel;
        /// <summary>
        /// The combo index encodes the state filter, as built in the Load handler; RefreshTable and
        /// RefreshTree both read it.
        /// </summary>
        private ToolStripComboBox toolComboState;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSplitButton toolButtonPeriod;
        private ToolStripStatusLabel toolLabelPeriod;
        private ToolStripMenuItem toolButtonPeriodSelect;
        private ToolStripMenuItem toolButtonPeriodCancel;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Nodes carry their ClassKit in Tag, except the root, whose Tag is empty.
        /// </summary>
        private TreeView tree;
        private ImageList imageList1;
        private ToolStripButton toolRefresh;
        private ToolStripSeparator toolStripSeparator7;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextPlus;
        private ToolStripMenuItem contextMinus;
        private ToolStripMenuItem toolContextPartFinished;
        private ToolStripMenuItem toolContextOrderState;
        private ToolStripMenuItem toolContextOrderMaterials;
        private ToolStripSeparator toolStripMenuItem3;
        /// <summary>
        /// Checked is read by RefreshTable to ignore the state filter while a branch is selected.
        /// </summary>
        private ToolStripMenuItem contextShowAll;
        private ToolStripDropDownButton toolPrint;
        private ToolStripMenuItem toolPrintCalc;
        private ToolStripMenuItem toolPrintLabel;
    }
}

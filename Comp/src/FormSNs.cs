/*
 * Shows a list of product serial-number records in a grid, filtered by product, customer, release
 * period, sale period, state and a serial-number search, and lets the user add, edit, delete and
 * print labels for the records. Every filter control writes into the shared Filter object and then
 * calls RefreshTable, which reloads SNs from FormMain.DBase, resolves storage places, attaches
 * photos, applies the search text and rebinds the grid. The first load happens at the end of
 * FormSNs_Load, when setting cbState.SelectedIndex raises cbState_SelectedIndexChanged. Pressing
 * Select fills SelectedSN and SelectedSNs and closes the form with DialogResult.OK for the caller
 * to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    // -----------------------------------------------------------------------------------------
    // Форма списка серийных номеров продукции
    // -----------------------------------------------------------------------------------------
    public class FormSNs : Form
    {       
        // Объекты
        ClassFilterRec Filter;             // Фильтр 
        /// <summary>
        /// Bound to the grid. RefreshTable replaces this reference with a new, narrower list when
        /// the search box is not empty, so the grid is rebound to that new object each time.
        /// </summary>
        ClassList<ClassSN> SNs;       // Список серийных номеров продукции
        /// <summary>
        /// Stays null until toolSelect_Click runs. Callers should read it only after the form
        /// returns DialogResult.OK.
        /// </summary>
        ClassSN _SelectedSN;               // Выбранный серийный номер продукции
        /// <summary>
        /// Filled only by toolSelect_Click, from the grid's SelectedRows, in the order the grid
        /// reports them.
        /// </summary>
        List<ClassSN> _SelectedSNs;        // Выбранные серийные номера продукции

        public ClassSN SelectedSN                      // Выбранный серийный номер продукции
        {
            get { return _SelectedSN; }
        }

        public List<ClassSN> SelectedSNs               // Выбранные серийные номера продукции
        {
            get { return _SelectedSNs; }
        }

        ClassTabMenu TabMenu;
        /// <summary>
        /// Initial index for the state combo box. Assigning it in FormSNs_Load raises
        /// SelectedIndexChanged, which performs the first data load.
        /// </summary>
        int _State;                         // Состояние

        // -------------------------------------------------------------------------------------
        // Конструктор
        // -------------------------------------------------------------------------------------
        public FormSNs(int State = 0)                
        {
            InitializeComponent();

            // Toolbar captions come from the localization table by numeric key. The ellipsis marks
            // buttons that open a dialog.
            toolAdd.Text = ClassLoc.S(205001, "") + "...";
            toolEdit.Text = ClassLoc.S(205002, "") + "...";
            toolDel.Text = ClassLoc.S(205003, "");
            toolSelect.Text = ClassLoc.S("Выбрать");
            lblProduct.Text = ClassLoc.S(111001, "") + ":";
            statusInfo.Text = ClassLoc.S(111002,"") + ":";
                     
            Filter = new ClassFilterRec();
            SNs = new ClassList<ClassSN>();
            _State = State;

            // Layout adjustment runs before the tab menu is bound to the grid and before Translate
            // runs over the form's controls.
            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);

            ClassKeyPressed.ControlForm(FormMain.Conf, this);

            ClassLoc.Translate(this);
        }

        // Вызов формы
        private void FormSNs_Load(object sender, EventArgs e)
        {
            // Processes pending window messages so the form can paint before the combo box and
            // columns are filled.
            Application.DoEvents();

            // Index 0 is the added "All" entry. Removing index 1 drops StateNames[0], so every
            // later index i still equals StateNames[i]. For example, names [a,b,c] give
            // [All,a,b,c], then [All,b,c], where index 1 is b = StateNames[1].
            cbState.Items.Add(ClassLoc.S("Все"));
            cbState.Items.AddRange(ClassSN.StateNames);
            cbState.Items.RemoveAt(1);

            // Add depends only on the user's catalog-edit right. Edit, Delete and Select stay off
            // until grid_CurrentCellChanged finds a current row.
            if (!FormMain.DBase.Users.ActiveUser.GrantEditCatalogs) toolAdd.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;

            refFilterDistrib.EmptyText = ClassLoc.S(120001);
            refFilterDistrib.ObjText = refFilterDistrib.EmptyText;

            // Настройка таблицы
            grid.AllowUserToOrderColumns = true;
            // With auto-generation off, only the columns added below appear, and each is bound
            // through its DataPropertyName.
            grid.AutoGenerateColumns = false;
            // Overrides the designer's MultiSelect = false so Select and Print can take several
            // rows at once.
            grid.MultiSelect = true;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;

            // Column names are used as keys later: "SN" in grid_Sorted and "Photos" in
            // grid_CellContentClick.
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Num", ClassLoc.S(324001, ""));
            grid.Columns.Add("Data", ClassLoc.S(146002, ""));
            grid.Columns.Add("ProductDes", ClassLoc.S("Обозначение изделия"));
            grid.Columns.Add("ProductName", ClassLoc.S("Наименование изделия"));
            grid.Columns.Add("Person", ClassLoc.S(146003, ""));
            grid.Columns.Add("Customer", ClassLoc.S(119003, ""));
            grid.Columns.Add("SaleDate", ClassLoc.S("Дата продажи"));
            grid.Columns.Add("State", ClassLoc.S("Состояние"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns.Add("Store", ClassLoc.S("Место хранения"));
            // A link column, so a click on the photo count raises CellContentClick, which opens
            // the photo dialog.
            DataGridViewLinkColumn colLink = new DataGridViewLinkColumn() { Name = "Photos", HeaderText = "Фото", SortMode = DataGridViewColumnSortMode.Automatic };
            grid.Columns.Add(colLink);


            grid.Columns["SN"].Width = 40;
            grid.Columns["Num"].Width = 70;
            grid.Columns["Data"].Width = 70;
            grid.Columns["ProductDes"].Width = 110;
            grid.Columns["ProductName"].Width = 160;
            grid.Columns["Person"].Width = 100;
            grid.Columns["Customer"].Width = 100;
            grid.Columns["SaleDate"].Width = 70;
            grid.Columns["State"].Width = 70;
            grid.Columns["Note"].Width = 100;
            grid.Columns["Store"].Width = 90;
            grid.Columns["Photos"].Width = 40;

            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Num"].DataPropertyName = "SerialNumber";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["ProductDes"].DataPropertyName = "ProductName";
            grid.Columns["ProductName"].DataPropertyName = "ProductLongName";
            grid.Columns["Person"].DataPropertyName = "PersonFIO";
            grid.Columns["Customer"].DataPropertyName = "CustomerName";
            grid.Columns["SaleDate"].DataPropertyName = "SaleDate";
            grid.Columns["State"].DataPropertyName = "StateName";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["Store"].DataPropertyName = "StoreFullName";
            // The Photos column shows a count, while the photo objects themselves are attached to
            // each record in RefreshTable.
            grid.Columns["Photos"].DataPropertyName = "PhotosCount";

            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Photos"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The combo box was just filled and has no selection yet, so this assignment changes
            // the index, sets Filter.State and triggers the first RefreshTable.
            cbState.SelectedIndex = _State;            
        }

        // Смена строки в таблице
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Every button is reset first, so a grid that is unbound or has no current row leaves
            // Edit, Delete and Select disabled.
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;

            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            if (FormMain.DBase.Users.ActiveUser.GrantEditCatalogs)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
            }

            // Select needs only a current row, not the edit right.
            toolSelect.Enabled = true;                       
        }
       
        // Добавление новой записи
        private void toolAdd_Click(object sender, EventArgs e)
        {
            // A null argument opens the record dialog for a new record. The new object is read
            // back from dlg.SN.
            FormSN dlg = new FormSN(null);

            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            ClassSN sn = dlg.SN;

            // A return value of 0 from SNAdd is treated as failure, and the table is not reloaded
            // in that case.
            if (FormMain.DBase.SNAdd(sn) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            RefreshTable();
        }

        // Изменить запись
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The edit button is enabled only after grid_CurrentCellChanged has seen a current
            // row, which this cast relies on.
            ClassSN sn = (ClassSN)grid.CurrentRow.DataBoundItem;
            ShowDetails(sn);
        }

        // Удалить запись
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            ClassSN sn = (ClassSN)grid.CurrentRow.DataBoundItem;

            // The table is reloaded whether or not the delete succeeded, so the grid always shows
            // what the database now holds.
            if (!FormMain.DBase.SNDel(sn.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            RefreshTable();
        }

        // Выбрать и закрыть форму
        private void toolSelect_Click(object sender, EventArgs e)
        {            
            // The current row gives the single selection. The selected rows, which can be several
            // because MultiSelect is on, give the list.
            _SelectedSN = (ClassSN)grid.CurrentRow.DataBoundItem;
            _SelectedSNs = new List<ClassSN>();

            foreach(var x in grid.SelectedRows)
            {
                ClassSN sn = (ClassSN)((DataGridViewRow)x).DataBoundItem;
                _SelectedSNs.Add(sn);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        // Обновить таблицу
        private void RefreshTable()
        {           
            // Loads records matching every criterion currently held in Filter into SNs.
            FormMain.DBase.SNLoad(Filter, SNs);

            // Replaces each record's Store with the full object from the Stores collection so the
            // Store column can show its full name. ID 0 is skipped, and a store that cannot be
            // found keeps its original object.
            foreach(var x in SNs)
            {
                if(x.Store.ID != 0)
                {
                    ClassStore store = FormMain.DBase.Stores.Find(x.Store.ID);
                    if (store != null) x.Store = store;
                }
            }

            // Загрузить фото
            ClassList<ClassPhoto> photos = new ClassList<ClassPhoto>();
            // One query fetches photos for all records. Each photo is then matched to a record by
            // SNoID with a linear search, so the cost grows as photos × records. Photos whose
            // record was filtered out are dropped.
            FormMain.DBase.PhotoLoad(0, 0, 0, photos); // Получить все фото по всем изделиям

            foreach (ClassPhoto x in photos) // Перенос фотографий по изделиям из списка сборочных единиц
            {
                ClassSN sn = SNs.FirstOrDefault(x1 => x1.ID == x.SNoID); // Найти изделие
                if (sn != null) sn.Photos.Add(x);
            }


            // The search runs locally after loading. It is a case-insensitive substring match on
            // SerialNumber, so "ab" matches "XAB-12". It runs after photos are attached, so the
            // kept records keep their photos.
            if (toolSearch.Text != "")
            {
                string search = toolSearch.Text.ToLower();

                IEnumerable<ClassSN> result = SNs.Where(x => x.SerialNumber.ToLower().Contains(search));
                SNs = new ClassList<ClassSN>(result.ToList());
            }


            grid.DataSource = SNs;
            grid.Refresh();

            // The status bar counts the records after the search filter, not the rows loaded from
            // the database.
            statusSumma.Text = SNs.Count.ToString();
        }

        // Сортировка
        private void grid_Sorted(object sender, EventArgs e)
        {
            // Rewrites the "SN" column as 1..RowCount in display order after each sort. For
            // example, three rows get "1", "2" and "3" from top to bottom.
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        // Выбрать изделие
        private void refFilterDistrib_EventRefClick()
        {
            FormProducts dlg = new FormProducts(FormMain.DBase, false);

            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            // The chosen product is kept in Filter and shown as the control's text before the
            // reload.
            Filter.Product = dlg.SelectedProduct;
            refFilterDistrib.ObjText = Filter.Product.Name;

            RefreshTable();
        }

        // Сброс фильтра по изделию
        private void refFilterDistrib_EventDelClick()
        {
            // Puts a fresh, empty ClassProduct in Filter in place of the chosen product, then
            // reloads.
            Filter.Product = new ClassProduct();
            RefreshTable();
        }

        // Вызов таб-меню
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        // Фильтр по состоянию
        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index goes straight into Filter.State, where index 0 is the "All" entry
            // added in FormSNs_Load.
            Filter.State = cbState.SelectedIndex;
            RefreshTable();
        }

        // Сброс периода
        private void refFilterPeriod_EventDelClick()
        {
            // Only the flag is cleared. DTBegin and DTEnd keep their values, so the period dialog
            // reopens with the last range.
            Filter.IsPeriod = false;
            refFilterPeriod.EnabledDel = false;
            RefreshTable();
        }

        // Установка периода
        private void refFilterPeriod_EventRefClick()
        {
            // The dialog starts from the last stored release period.
            DialogPeriod dlg = new DialogPeriod(Filter.DTBegin, Filter.DTEnd);

            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            Filter.IsPeriod = true;
            Filter.DTBegin = dlg.DateBegin;
            Filter.DTEnd = dlg.DateEnd;

            // The chosen range is shown as short dates, and the clear button becomes available.
            refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();
            refFilterPeriod.EnabledDel = true;
            RefreshTable();
        }

        // Сброс фильтра по заказчику
        private void refCustomer_EventDelClick()
        {
            // A fresh ClassProvider replaces the chosen customer, and the clear button is disabled
            // until a customer is picked again.
            Filter.Provider = new ClassProvider();
            refCustomer.EnabledDel = false;
            RefreshTable();
        }

        // Выбор заказчика
        private void refCustomer_EventRefClick()
        {
            // The provider list is opened in customer mode, and the chosen provider becomes the
            // customer criterion.
            FormProvider dlg = new FormProvider(FormMain.DBase, ClassProvider.eType.Customer);

            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            Filter.Provider = dlg.SelectedProvider;
            refCustomer.ObjText = Filter.Provider.Name;
            refCustomer.EnabledDel = true;

            RefreshTable();
        }

        

        // Печать этикеток
        private void toolPrint_Click(object sender, EventArgs e)
        {
            // Commits any pending cell edit before the selected rows are read.
            grid.EndEdit();

            // Without the barcode license, the purchase form is shown and nothing is printed.
            if (!ClassLic.CanBarcode)
            {
                FormBuy dlgFB = new FormBuy(ClassLoc.S(113002));
                dlgFB.ShowDialog(this);
                return;
            }

            List<ClassSN> exp_SNs = new List<ClassSN>();

            foreach (var x in grid.SelectedRows)
            {
                ClassSN sn = (ClassSN)((DataGridViewRow)x).DataBoundItem;
                exp_SNs.Add(sn);
            }

            // The label template path comes from the configuration. If it cannot be loaded, the
            // method returns without a message.
            Torlafen.Report rep = ClassPrint.LoadReport(FormMain.Conf.ReportSN);
            if (rep == null) return;

            ClassPrintSN pexp = new ClassPrintSN();

            // A false result from Print is reported to the user as an unavailable printer.
            if (!pexp.Print(rep, exp_SNs))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // Сброс
        private void refFilterSale_EventDelClick()
        {
            // Only the sale-period flag is cleared. DTBegin_2 and DTEnd_2 stay as the dialog's
            // starting range.
            Filter.IsPeriod_2 = false;
            RefreshTable();
        }

        // Установка периода
        private void refFilterSale_EventRefClick()
        {
            // The sale period uses the second date pair in Filter, separate from the release
            // period.
            DialogPeriod dlg = new DialogPeriod(Filter.DTBegin_2, Filter.DTEnd_2);

            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            Filter.IsPeriod_2 = true;
            Filter.DTBegin_2 = dlg.DateBegin;
            Filter.DTEnd_2 = dlg.DateEnd;

            refFilterSale.ObjText = Filter.DTBegin_2.ToShortDateString() + " - " + Filter.DTEnd_2.ToShortDateString();
            RefreshTable();
        }

        // Открытие контекстного меню таблицы
        private void contextMenuTable_Opening(object sender, CancelEventArgs e)
        {
            // The menu still opens, but Edit is enabled only when there is a current row and the
            // user has the catalog-edit right.
            toolContextEdit.Enabled = false;
            if (grid.CurrentRow == null) return;

            if (FormMain.DBase.Users.ActiveUser.GrantEditCatalogs) toolContextEdit.Enabled = true;
        }

        // Изменить (из контекстного меню)
        private void toolContextEdit_Click(object sender, EventArgs e)
        {
            ClassSN sn = (ClassSN)grid.CurrentRow.DataBoundItem;
            ShowDetails(sn);
        }

        // Вызов формы редактирования объекта
        private void ShowDetails(ClassSN obj)
        {
            // The object passed to the dialog is the one given to SNEdit afterwards, because
            // dlg.SN is not read here.
            FormSN dlg = new FormSN(obj);

            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            if (!FormMain.DBase.SNEdit(obj))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The grid is repainted from the same bound objects instead of being reloaded from the
            // database.
            grid.Invalidate();
        }

        // Поиск
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Typing alone does not filter. The text is applied on Enter, and also by any other
            // RefreshTable call while it is not empty.
            if (e.KeyCode != Keys.Return) return;
            RefreshTable();
        }



        // Обработка перехода по ссылкам в таблице - Кол-во фото
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means a header click, which has no bound record.
            if (e.RowIndex < 0) return;

            if (grid.Columns[e.ColumnIndex].Name == "Photos")
            {
                ClassSN sn = (ClassSN)grid.Rows[e.RowIndex].DataBoundItem;
                FormPhotos dlg = new FormPhotos(sn.ID);

                dlg.ShowDialog(this);

                // Reloads this record's photos after the photo dialog closes, using the same
                // loader as RefreshTable with the record ID as the first argument.
                FormMain.DBase.PhotoLoad(sn.ID, 0, 0, sn.Photos);
            }
        }

        // Обновить таблицу
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }



        // AUTOGENERATED CODE BY WINFORM DESIGNER -----------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal. The components container holds contextMenuTable, which
            // was created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolPrint;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolAdd;
        private ToolStripButton toolEdit;
        private ToolStripButton toolDel;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolCustom;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusSumma;
        private Panel panel1;
        private ComboBox cbState;
        private Label lblState;
        private TalleLia.ControlRef refFilterSale;
        private Label label1;
        private TalleLia.ControlRef refCustomer;
        private Label lblCustomer;
        private TalleLia.ControlRef refFilterPeriod;
        private Label lblPeriod;
        private TalleLia.ControlRef refFilterDistrib;
        private Label lblProduct;
        private PictureBox picInfo;
        private DataGridView grid;
        private ContextMenuStrip contextMenuTable;
        private ToolStripMenuItem toolContextEdit;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolSelect;
        private ToolStripTextBox toolSearch;
        private ToolStripButton toolRefresh;
        private ToolStripSeparator toolStripSeparator5;
		
					
        /// <summary>
        /// Builds the controls and wires every event handler by name, so renaming a handler means
        /// changing it here too. The grid's MultiSelect = false set here is overridden in
        /// FormSNs_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSNs));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.refFilterSale = new TalleLia.ControlRef();
            this.label1 = new System.Windows.Forms.Label();
            this.refCustomer = new TalleLia.ControlRef();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.refFilterPeriod = new TalleLia.ControlRef();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.refFilterDistrib = new TalleLia.ControlRef();
            this.lblProduct = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrint,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolSearch,
            this.toolStripSeparator3,
            this.toolRefresh,
            this.toolStripSeparator4,
            this.toolCustom,
            this.toolStripSeparator5,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(704, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(36, 36);
            this.toolPrint.Text = "Печать этикеток...";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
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
            this.toolAdd.Text = "Добавить...";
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
            // toolDel
            // 
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 36);
            this.toolDel.Text = "Удалить";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 23);
            this.toolSearch.ToolTipText = "Введите часть серийного номера";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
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
            this.statusSumma});
            this.statusStrip1.Location = new System.Drawing.Point(0, 379);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(704, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(41, 17);
            this.statusInfo.Text = "Всего:";
            // 
            // statusSumma
            // 
            this.statusSumma.Name = "statusSumma";
            this.statusSumma.Size = new System.Drawing.Size(13, 17);
            this.statusSumma.Text = "0";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cbState);
            this.panel1.Controls.Add(this.lblState);
            this.panel1.Controls.Add(this.refFilterSale);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.refCustomer);
            this.panel1.Controls.Add(this.lblCustomer);
            this.panel1.Controls.Add(this.refFilterPeriod);
            this.panel1.Controls.Add(this.lblPeriod);
            this.panel1.Controls.Add(this.refFilterDistrib);
            this.panel1.Controls.Add(this.lblProduct);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 122);
            this.panel1.TabIndex = 12;
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(104, 50);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(109, 21);
            this.cbState.TabIndex = 48;
            this.cbState.SelectedIndexChanged += new System.EventHandler(this.cbState_SelectedIndexChanged);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(35, 53);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(64, 13);
            this.lblState.TabIndex = 47;
            this.lblState.Text = "Состояние:";
            // 
            // refFilterSale
            // 
            this.refFilterSale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterSale.EmptyText = "...";
            this.refFilterSale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterSale.Location = new System.Drawing.Point(104, 96);
            this.refFilterSale.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterSale.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterSale.Name = "refFilterSale";
            this.refFilterSale.Obj = null;
            this.refFilterSale.ObjText = "...";
            this.refFilterSale.Size = new System.Drawing.Size(330, 22);
            this.refFilterSale.TabIndex = 46;
            this.refFilterSale.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterSale_EventRefClick);
            this.refFilterSale.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterSale_EventDelClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Период продажи:";
            // 
            // refCustomer
            // 
            this.refCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refCustomer.EmptyText = "...";
            this.refCustomer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refCustomer.Location = new System.Drawing.Point(104, 26);
            this.refCustomer.MaximumSize = new System.Drawing.Size(330, 22);
            this.refCustomer.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCustomer.Name = "refCustomer";
            this.refCustomer.Obj = null;
            this.refCustomer.ObjText = "...";
            this.refCustomer.Size = new System.Drawing.Size(330, 22);
            this.refCustomer.TabIndex = 44;
            this.refCustomer.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refCustomer_EventRefClick);
            this.refCustomer.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refCustomer_EventDelClick);
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(41, 30);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(58, 13);
            this.lblCustomer.TabIndex = 43;
            this.lblCustomer.Text = "Заказчик:";
            // 
            // refFilterPeriod
            // 
            this.refFilterPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterPeriod.EmptyText = "...";
            this.refFilterPeriod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterPeriod.Location = new System.Drawing.Point(104, 73);
            this.refFilterPeriod.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterPeriod.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterPeriod.Name = "refFilterPeriod";
            this.refFilterPeriod.Obj = null;
            this.refFilterPeriod.ObjText = "...";
            this.refFilterPeriod.Size = new System.Drawing.Size(330, 22);
            this.refFilterPeriod.TabIndex = 42;
            this.refFilterPeriod.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterPeriod_EventRefClick);
            this.refFilterPeriod.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterPeriod_EventDelClick);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(5, 77);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(94, 13);
            this.lblPeriod.TabIndex = 41;
            this.lblPeriod.Text = "Период выпуска:";
            // 
            // refFilterDistrib
            // 
            this.refFilterDistrib.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterDistrib.EmptyText = "...";
            this.refFilterDistrib.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterDistrib.Location = new System.Drawing.Point(104, 3);
            this.refFilterDistrib.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterDistrib.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterDistrib.Name = "refFilterDistrib";
            this.refFilterDistrib.Obj = null;
            this.refFilterDistrib.ObjText = "...";
            this.refFilterDistrib.Size = new System.Drawing.Size(330, 22);
            this.refFilterDistrib.TabIndex = 40;
            this.refFilterDistrib.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterDistrib_EventRefClick);
            this.refFilterDistrib.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterDistrib_EventDelClick);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(45, 7);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(54, 13);
            this.lblProduct.TabIndex = 39;
            this.lblProduct.Text = "Изделие:";
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(5, 5);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(16, 16);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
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
            this.grid.Location = new System.Drawing.Point(0, 161);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(704, 218);
            this.grid.TabIndex = 13;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextEdit});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(138, 26);
            this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(137, 22);
            this.toolContextEdit.Text = "Изменить...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolContextEdit_Click);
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // FormSNs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 401);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSNs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Серийные номера изделий";
            this.Load += new System.EventHandler(this.FormSNs_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

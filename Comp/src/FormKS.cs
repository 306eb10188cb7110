/*
 * Shows the positions of one production order (products with quantities) in a grid bound to the
 * Complex list, and lets the user pick the order, add, edit, delete, print and select positions.
 * The constructor stores the database, config and optional kit, and FormKS_Load builds the
 * columns. If no kit was passed, the user picks one through refOrder. Each change is written to
 * the database at once, through Add, ComplexDel or ComplexEdit, and RefreshTable then reloads
 * Complex. Toolbar and context items are enabled from the current row, the user's
 * GrantEditCatalogs and Kit.State. toolSelect_Click stores the current row and closes with OK so a
 * caller can read SelectedOrderPosition.
 */
using TalleLia;
using Torlafen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace Comp
{
    public partial class FormKS : Form
    {
        /// <summary>
        /// Column setup menu built over grid in the constructor and shown by toolCustom_Click.
        /// </summary>
        private ClassTabMenu TabMenu;
        private ClassDB DB = null;               // Класс базы данных 
        private ClassConfig Config = null;          // Класс хранения конфигурации 
        /// <summary>
        /// Current production order; null until passed to the constructor or chosen through
        /// refOrder, and read by most handlers below, so they are reachable only once a kit is set
        /// or a row exists.
        /// </summary>
        private ClassKit Kit = null;
        /// <summary>
        /// One list instance for the form's lifetime: RefreshTable refills it from the database and
        /// rebinds it, so OrderPositions and the grid always see the same object.
        /// </summary>
        private ClassList<ClassComplex> Complex = null;               // Список составов производственных заказов
        /// <summary>
        /// Set only by toolSelect_Click; stays null when the form closes any other way.
        /// </summary>
        private ClassComplex _SelectedOrderPosition = null;

        // Выбранный элемент состава производственного заказа
        public ClassComplex SelectedOrderPosition
        {
            get { return _SelectedOrderPosition; }
        }

        public ClassList<ClassComplex> OrderPositions
        {
            get { return Complex; }
        }

        /// <summary>
        /// objKit is optional; when it is null the order must be picked through refOrder before
        /// anything can be added.
        /// </summary>
        public FormKS(ClassDB objDB, ClassConfig objConfig, ClassKit objKit = null)
        {
            InitializeComponent();

            this.Text = ClassLoc.S(203024);
            toolDel.Text = ClassLoc.S("Удалить");
            statusInfo.Text = ClassLoc.S("Всего") + ":";

            DB = objDB;
            Config = objConfig;
            Kit = objKit;

            Complex = new ClassList<ClassComplex>();

            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(Config, this);
            ClassLoc.Translate(this);
        }

        private void FormKS_Load(object sender, EventArgs e)
        {
            // Lets pending window messages run before the grid is rebuilt below.
            Application.DoEvents();

            // All actions start disabled; grid_CurrentCellChanged and a chosen kit turn them on.
            toolAdd.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextESI.Enabled = false;
            toolContextBOMDialog.Enabled = false;
            toolContextBOMView.Enabled = false;

            refOrder.EnabledDel = false;

            // Columns are built by hand with AutoGenerateColumns off, each bound to a ClassComplex
            // property through DataPropertyName. Num is the only column not marked ReadOnly, so it
            // is the only cell that becomes editable when grid.ReadOnly is lifted. MultiSelect is
            // set to true here, overriding the designer value, which lets toolDel_Click delete
            // several rows at once.
            grid.AllowUserToOrderColumns = true;
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = true;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = true;
            grid.RowHeadersWidth = 24;
            grid.Columns.Clear();
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Name", ClassLoc.S(159002));
            grid.Columns.Add("Description", ClassLoc.S(136002));
            grid.Columns.Add("ESI", ClassLoc.S("Версия ЭСИ"));
            grid.Columns.Add("Num", ClassLoc.S("Кол-во в заказе"));
            grid.Columns.Add("QtyProduced", ClassLoc.S("Кол-во произведено"));

            grid.Columns["SN"].Width = 40;
            grid.Columns["Name"].Width = 140;
            grid.Columns["Description"].Width = 200;
            grid.Columns["ESI"].Width = 80;
            grid.Columns["Num"].Width = 80;
            grid.Columns["QtyProduced"].Width = 80;

            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Name"].DataPropertyName = "ProductName";
            grid.Columns["Description"].DataPropertyName = "ProductDescription";
            grid.Columns["ESI"].DataPropertyName = "EsiInfo";
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["QtyProduced"].DataPropertyName = "QtyProduced";

            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["QtyProduced"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["ESI"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            grid.Columns["SN"].ReadOnly = true;
            grid.Columns["Name"].ReadOnly = true;
            grid.Columns["Description"].ReadOnly = true;
            grid.Columns["ESI"].ReadOnly = true;
            grid.Columns["QtyProduced"].ReadOnly = true;

            // Binds the still empty list so the grid has its columns before any data is loaded.
            grid.DataSource = Complex;

            // With a kit passed in, the order picker button is disabled so the order stays fixed
            // for this form; adding needs GrantEditCatalogs.
            if (Kit != null)
            {
                if (DB.Users.ActiveUser.GrantEditCatalogs) { toolAdd.Enabled = true; }
                refOrder.ObjText = Kit.Name;
                refOrder.EnabledBtn = false;
                RefreshTable();
            }
        }

        /// <summary>
        /// Resets every action to disabled and the grid to read-only, so a quantity edit started by
        /// toolEdit_Click ends once the current cell moves. Select and both BOM items need only a
        /// current row; delete also needs GrantEditCatalogs; quantity and ESI editing further need
        /// Kit.State to be 0, Created, NotFinished or PartFinished, and any other state leaves them
        /// off.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextESI.Enabled = false;
            toolContextBOMDialog.Enabled = false;
            toolContextBOMView.Enabled = false;

            grid.ReadOnly = true;

            if (grid.DataSource == null) { return; }
            if (grid.CurrentRow == null) { return; }

            toolSelect.Enabled = true;
            toolContextBOMDialog.Enabled = true;
            toolContextBOMView.Enabled = true;
            if (DB.Users.ActiveUser.GrantEditCatalogs) { toolDel.Enabled = true; }

            if (DB.Users.ActiveUser.GrantEditCatalogs)
            {
                if (((Kit.State == 0) ||
                    (Kit.State == ClassKit.enumProduction.Created) ||
                    (Kit.State == ClassKit.enumProduction.NotFinished) ||
                    (Kit.State == ClassKit.enumProduction.PartFinished)))
                {
                    toolEdit.Enabled = true;
                    toolContextEdit.Enabled = true;
                    toolContextESI.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Adds the chosen product with quantity 1; if the order already holds that product, Add
        /// updates the existing position instead. Success is logged before the table is reloaded.
        /// </summary>
        private void toolAddOne_Click(object sender, EventArgs e)
        {
            FormProducts f = new FormProducts(DB, false);
            f.ShowDialog(this);
            if (f.DialogResult != DialogResult.OK) { return; }

            ClassComplex obj = new ClassComplex();
            obj.KitID = Kit.ID;
            obj.Product.ID = f.SelectedProduct.ID;
            obj.Num = 1;

            if (!Add(obj))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.ProdOrderEdit, 0, Kit.Name);
            RefreshTable();
        }

        /// <summary>
        /// Copies the product lines of a chosen customer order into the current production order,
        /// skipping lines where IsProduct is false; the (int) cast drops any fractional part of
        /// Qty. Each line goes through Add, so a product already in the order updates its existing
        /// position.
        /// </summary>
        private void toolAddOrder_Click(object sender, EventArgs e)
        {
            FormCustomerOrders f = new FormCustomerOrders();
            f.ShowDialog(this);
            if (f.DialogResult != DialogResult.OK) { return; }
            ClassCustomerOrder obj = f.SelectedOrder;


            ClassFilterRec filter = new ClassFilterRec();
            filter.Order = obj.ID;

            ClassList<ClassCustomerOrderPos> CustomerOrderList = new ClassList<ClassCustomerOrderPos>();
            FormMain.DBase.CustomerOrderPosLoad(filter, CustomerOrderList);





            foreach (ClassCustomerOrderPos item in CustomerOrderList)
            {
                if (item.IsProduct)
                {
                    ClassComplex _obj = new ClassComplex();

                    _obj.KitID = Kit.ID;
                    _obj.Product.ID = item.Product.ID;
                    _obj.Num = (int)item.Qty;

                    Add(_obj);
                }
            }

            RefreshTable();
        }

        /// <summary>
        /// Moves the current cell to Num on the same row before lifting ReadOnly, because setting
        /// CurrentCell fires grid_CurrentCellChanged, which sets ReadOnly back to true. The edited
        /// value is checked by grid_CellValidating and saved by grid_CellValueChanged.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            if (grid.Columns["Num"].Visible)
            {
                grid.CurrentCell = grid["Num", grid.CurrentCell.RowIndex];
                grid.ReadOnly = false;
                grid.BeginEdit(true);
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, then deletes every selected row by
        /// ID and stops at the first failure; rows deleted before it stay deleted and the table is
        /// not reloaded. With no selected rows isOk stays false and the failure message appears.
        /// </summary>
        private void toolDel_Click(object sender, EventArgs e)
        {
            string Message = ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine
                           + ClassLoc.S("Требуется подтверждение");

            if (MessageBox.Show(Message, ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }

            bool isOk = false;

            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                ClassComplex obj = (ClassComplex)row.DataBoundItem;
                isOk = DB.ComplexDel(obj.ID);
                if (!isOk) { break; }
            }

            if (!isOk)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.ProdOrderEdit, 0, Kit.Name);
            RefreshTable();
        }

        /// <summary>
        /// Opens the BOM dialog with null and an empty string, independent of the current row.
        /// </summary>
        private void toolContextBOMDialog_Click(object sender, EventArgs e)
        {
            FormBOM form_bom = new FormBOM(null, "");
            form_bom.ShowDialog(this);
        }

        /// <summary>
        /// Prints the BOM of the current row's product: a missing report template ends silently.
        /// Only ID and Name are copied into a new ClassProduct, whose active BOM lines are loaded
        /// and sorted by RowSN, then Position, then PartName; Print returning false shows the
        /// printer message.
        /// </summary>
        private void toolContextBOMView_Click(object sender, EventArgs e)
        {
            Torlafen.Report r = ClassPrint.LoadReport(Config.ReportBOM);
            if (r == null) { return; }

            ClassComplex obj = (ClassComplex)grid.CurrentRow.DataBoundItem;

            ClassProduct product = new ClassProduct();
            product.ID = obj.Product.ID;
            product.Name = obj.Product.Name;

            BindingList<ClassBOM> complects = new BindingList<ClassBOM>();
            DB.ComplectLoadByBOM(product.GetActiveBomID(), false, complects);

            ClassPrintEl print = new ClassPrintEl(Config);
            if (!print.Print(r, product, complects.OrderBy(x => x.RowSN).ThenBy(x => x.Position).ThenBy(x => x.PartName).ToList()))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves the whole current row object after a committed edit; it uses CurrentRow rather
        /// than e.RowIndex, which match because editing only starts on the current cell.
        /// </summary>
        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ClassComplex obj = (ClassComplex)grid.CurrentRow.DataBoundItem;
            if (!DB.ComplexEdit(obj))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Cancelling keeps the cell in edit mode after the warning, so a value that cannot be
        /// converted is never pushed to the bound object.
        /// </summary>
        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(ClassLoc.S(159003), ClassLoc.S(159004), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            e.Cancel = true;
        }

        /// <summary>
        /// Only Num is checked: the text must parse as an int of at least 1, so "0", "-3" or "abc"
        /// cancel validation and keep the editor open.
        /// </summary>
        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (grid.Columns[e.ColumnIndex].Name != "Num") { return; }

            int val = 0;
            if (!int.TryParse(e.FormattedValue.ToString(), out val) || (val < 1)) { e.Cancel = true; }
        }

        // Перечитывает таблицу отображения состава производственного заказа
        private void RefreshTable()
        {
            // Reloads positions of the current kit into the shared list; Kit must be set.
            DB.ComplexLoad(Kit.ID, Complex);

            // Refreshes the ESI cache, then swaps each position's ESI for the cached object with
            // the same ID; ID 0 means no version and is skipped, and an ID missing from the cache
            // keeps the loaded object.
            ClassCash.RefreshEsiInfos();
            foreach (ClassComplex item in Complex)
            {
                if (item.ESI.ID != 0)
                {
                    ClassEsiInfo esi = ClassCash.EsiInfos.FirstOrDefault(x => x.ID == item.ESI.ID);
                    if (esi != null) { item.ESI = esi; }
                }
            }

            // Produced quantities are computed after loading, over the whole list at once.
            Kit.CalcProducedQty(Complex);

            grid.DataSource = Complex;
            grid.Refresh();

            statusCount.Text = Complex.Count.ToString();
        }

        // Принимает экземпляр с заполнеными свойствами Num, ID производственного заказа, изделия
        private bool Add(ClassComplex obj)
        {
            bool isOk;

            // ComplexFind returns 0 when the kit has no position for this product, and a new row
            // is added. Otherwise the existing ID is copied into obj and ComplexEditPlus is
            // called, so Add never inserts a second row for a product that is found.
            int ID = DB.ComplexFind(obj.KitID, obj.Product.ID);
            if (ID == 0)
            {
                isOk = DB.ComplexAdd(obj);
            }
            else
            {
                obj.ID = ID;
                isOk = DB.ComplexEditPlus(obj);
            }

            return isOk;
        }

        //добавить полуфабрикаты на производственный заказ
        private void toolAddSemiProducts_Click(object sender, EventArgs e)
        {
            // Picks another production order and expands each of its positions into its product
            // structure, multiplying each part's Qty by the position's Num and summing parts with
            // the same product ID. Example: a position with Num 3 whose structure holds part P
            // with Qty 2 gives 6, and another position holding P with Qty 4 and Num 1 raises it to
            // 10.
            FormKits f = new FormKits(DB, Config);
            if (f.ShowDialog(this) != DialogResult.OK) { return; }
            ClassKit kit = f.SelectedKit;

            int warehouse_id = 0;

            BindingList<ClassComplex> ks_list = new BindingList<ClassComplex>();
            DB.ComplexLoad(kit.ID, ks_list);

            List<ClassStructure> semi_products_list = new List<ClassStructure> { };

            foreach (ClassComplex complex in ks_list)
            {
                List<ClassStructure> product_list = new List<ClassStructure> { };
                DB.ProductStructLoad(new TreeNode(), complex.Product.ID, false, product_list);
                foreach (ClassStructure product in product_list)
                {
                    ClassStructure repeat_product = semi_products_list.FirstOrDefault(x => x.Product.ID == product.Product.ID);
                    product.Qty *= complex.Num;
                    if (repeat_product == null) { semi_products_list.Add(product); }
                    else { repeat_product.Qty += product.Qty; }
                }
            }

            // Loads goods records for each position's product with warehouse_id 0, keeping one
            // entry per GoodID.
            ClassList<ClassProductEx> store_items = new ClassList<ClassProductEx>();
            foreach (ClassComplex complex in ks_list)
            {
                ClassList<ClassProductEx> product_list = new ClassList<ClassProductEx>();
                DB.GoodsLoad(warehouse_id, 0, 0, complex.Product.ID, "", product_list);
                foreach (ClassProductEx product in product_list)
                {
                    if (store_items.FirstOrDefault(x => x.GoodID == product.GoodID) == null)
                    {
                        store_items.Add(product);
                    }
                }
            }

            // Shortage is the needed Qty minus the summed QtyStock of goods whose ID equals the
            // part's product ID, or the whole Qty when none match. Need 10 with stock 4 adds 6;
            // stock 12 gives -2 and adds nothing. Parts are added to this form's Kit, not to the
            // order picked above.
            foreach (ClassStructure structure in semi_products_list)
            {
                //недостача
                int shortage = 0;
                ClassProductEx store_item = store_items.FirstOrDefault(x => x.ID == structure.Product.ID);
                if (store_item == null) { shortage = structure.Qty; }
                else { shortage = structure.Qty - (int)store_items.Where(x => x.ID == structure.Product.ID).Sum(x => x.QtyStock); } //вычисляем недостачу с учетом остатков на складе

                //добавлем недостающие изделия в производственный заказ
                if (shortage > 0)
                {
                    ClassComplex ks = new ClassComplex();

                    ks.KitID = Kit.ID;
                    ks.Product.ID = structure.Product.ID;
                    ks.Num = shortage;

                    Add(ks);
                }
            }

            RefreshTable();
        }

        //выбрать производственный заказ
        private void refOrder_EventRefClick()
        {
            // Replaces the current kit with the chosen one and reloads; toolAdd is only turned on
            // here, never off.
            FormKits f = new FormKits(DB, Config);
            if (f.ShowDialog(this) != DialogResult.OK) { return; }
            Kit = f.SelectedKit;
            refOrder.ObjText = Kit.Name;
            RefreshTable();
            if (DB.Users.ActiveUser.GrantEditCatalogs) { toolAdd.Enabled = true; }
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // Hands the current row to the caller through SelectedOrderPosition and closes with
            // OK.
            _SelectedOrderPosition = (ClassComplex)grid.CurrentRow.DataBoundItem;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        // Изменить количество в ContextMenu
        private void toolContextEdit_Click(object sender, EventArgs e)
        {
            // Same steps as toolEdit_Click without its check that Num is visible; CurrentCell is
            // set first for the same reason.
            grid.CurrentCell = grid["Num", grid.CurrentCell.RowIndex];
            grid.ReadOnly = false;
            grid.BeginEdit(true);
        }

        // Подбор версии ЭСИ
        private void toolContextESI_Click(object sender, EventArgs e)
        {
            // Opens the version picker for the row's product and ignores a version that belongs to
            // another product; the accepted version is assigned and saved through ComplexEdit.
            ClassComplex complex = (ClassComplex)grid.CurrentRow.DataBoundItem;
            FormVerESIs f = new FormVerESIs(complex.Product);
            if (f.ShowDialog(this) != DialogResult.OK) { return; }
            if (complex.Product.ID != f.SelectedESI.Product.ID) { return; }
            complex.ESI = f.SelectedESI;
            DB.ComplexEdit(complex);
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }
    }
}

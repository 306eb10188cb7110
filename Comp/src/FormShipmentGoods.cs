/*
 * Shows the finished goods issued (shipped) from stock, filtered by period, product, production
 * order, customer order and destination kind. Each filter handler changes one field of the shared
 * Filter record and calls RefreshTable, which reloads the shared _ShipmentGoods list from the
 * database and rebinds the read-only grid. Load builds the grid columns, and its last step selects
 * the first kind, which triggers the first load. Adding or cancelling an issue goes through DB
 * event methods, writes a user-log entry and reloads. Add and delete are enabled only for users
 * with GrantEditCatalogs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Linq;
using System.ComponentModel;
using System.Drawing;


using Torlafen;
using MySql.Data.MySqlClient;

namespace Comp
{
    public class FormShipmentGoods : Form
    {
        ClassDB                     DB;

        ClassTabMenu                TabMenu;

        /// <summary>
        /// The same list instance is filled by DB.LogShipmentsLoad on every refresh, bound to the
        /// grid and handed to the printer.
        /// </summary>
        ClassList<ClassShipmentGood> _ShipmentGoods; // Перечень отпущенных изделий

        /// <summary>
        /// Holds every active filter criterion, and each reload passes all of them together to the
        /// database.
        /// </summary>
        ClassFilterRec              Filter;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolDel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusTotal;
        private DataGridView grid;
        private Panel panel1;
        private TalleLia.ControlRef refFilterPeriod;
        private Label lblPeriod;
        private PictureBox picInfo;
        private TalleLia.ControlRef refFilterProduct;
        private Label label1;
        private TalleLia.ControlRef refFilterProdOrder;
        private Label lblProdOrder;
        private ComboBox cbKind;
        private Label lblKind;
        private ToolStripButton toolPrint;
        private ToolStripSeparator toolStripSeparator1;
        private TalleLia.ControlRef refFilterClientOrder;
        private Label label2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolCustom;
        private ToolStripDropDownButton toolAdd;
        private ToolStripMenuItem toolAddOne;
        private ToolStripMenuItem toolAddList;
        private ToolStripButton toolRefresh;
        private ToolStripSeparator toolStripSeparator3;

        // Конструктор формы
        public FormShipmentGoods()
        {
            InitializeComponent();
            
            Text = ClassLoc.S(106037, "");
            toolDel.Text = ClassLoc.S(205003, "");
            statusInfo.Text = ClassLoc.S(111002, "")+":";

            DB = FormMain.DBase;
            
            _ShipmentGoods = new ClassList<ClassShipmentGood>();

            Filter = new ClassFilterRec();

            ClassUI.AdjustForm(this);
            // The column-setup menu is built over the grid and opened by toolCustom.
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        void FormShipmentGoods_Load(object sender, EventArgs e)
        {
            // Lets pending window messages, such as painting, run before the slower setup below.
            Application.DoEvents();

            if (!DB.Users.ActiveUser.GrantEditCatalogs) // Нет права на ввод изменений, скрыть возможность изменений в документах
            {
                toolAdd.Enabled = false;
            }

            // Delete stays off until grid_CurrentCellChanged finds a current row and the user has
            // the edit right.
            toolDel.Enabled = false;

            // Combo positions follow StateNamesAll, and the selected index is used directly as
            // Filter.State, so both orders must match.
            foreach(string s in ClassShipmentGood.StateNamesAll)
                cbKind.Items.Add(ClassLoc.S(s));

            // Only the columns added below appear when the ClassShipmentGood list is bound.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            
            // Создать колонки
            grid.Columns.Add("SN", ClassLoc.S(152002, ""));
            grid.Columns.Add("Data", ClassLoc.S(322001, ""));
            grid.Columns.Add("ProductFullName", ClassLoc.S(203018, ""));
            grid.Columns.Add("Qty", ClassLoc.S(120003, ""));
            grid.Columns.Add("Price", ClassLoc.S("Цена"));
            grid.Columns.Add("Amount", ClassLoc.S("Сумма"));
            grid.Columns.Add("ProdOrder", ClassLoc.S("Производственный заказ"));
            grid.Columns.Add("Order", ClassLoc.S("Заказ клиента"));
            grid.Columns.Add("Customer", ClassLoc.S(119003, ""));
            grid.Columns.Add("Store", ClassLoc.S("Отпущено из"));
            grid.Columns.Add("Kind", ClassLoc.S("Куда отпущено"));
            grid.Columns.Add("Note", ClassLoc.S(345004, ""));

            // Настроить ширину колонок
            grid.Columns["SN"].Width = 40;
            grid.Columns["Data"].Width = 70;
            grid.Columns["ProductFullName"].Width = 160;
            grid.Columns["Qty"].Width = 50;
            grid.Columns["Price"].Width = 60;
            grid.Columns["Amount"].Width = 60;
            grid.Columns["ProdOrder"].Width = 110;
            grid.Columns["Order"].Width = 90;
            grid.Columns["Customer"].Width = 110;
            grid.Columns["Store"].Width = 90;
            grid.Columns["Kind"].Width = 90;
            grid.Columns["Note"].Width = 100;

            // Настроить свойства колонок
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["ProductFullName"].DataPropertyName = "ProductFullName";
            grid.Columns["Qty"].DataPropertyName = "Qty";
            grid.Columns["Price"].DataPropertyName = "Price";
            grid.Columns["Amount"].DataPropertyName = "Amount";
            // Column names differ from the bound properties here; for example, the ProdOrder
            // column shows ProdOrderName and the Order column shows OrderNumber.
            grid.Columns["ProdOrder"].DataPropertyName = "ProdOrderName";
            grid.Columns["Order"].DataPropertyName = "OrderNumber";
            grid.Columns["Customer"].DataPropertyName = "CustomerName";
            grid.Columns["Store"].DataPropertyName = "StoreName";
            grid.Columns["Kind"].DataPropertyName = "KindName";
            grid.Columns["Note"].DataPropertyName = "Note";

            // Настроить отображение колонок
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Price uses the configured format, while Amount always shows two decimals, so 12.5 is
            // shown as 12.50.
            grid.Columns["Price"].DefaultCellStyle.Format = FormMain.Conf.PriceFormat;
            grid.Columns["Amount"].DefaultCellStyle.Format = "0.00";


            // Changing the index from -1 fires cbKind_SelectedIndexChanged, which does the first
            // RefreshTable. This needs at least one item in StateNamesAll, or setting index 0
            // throws.
            cbKind.SelectedIndex = 0;
        }

        // Сменился текущий узел
        void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Disabled first, so each early return below leaves delete unavailable.
            toolDel.Enabled = false;
            if(grid.DataSource == null) return;
            if(grid.CurrentRow == null) return;
            if(DB.Users.ActiveUser.GrantEditCatalogs) //Есть право на ввод изменений
            {
                toolDel.Enabled = true;
            }            
        }

        // Удалить выбранный узел
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default answer, so pressing Enter does not delete.
            if(MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                // Delete is enabled only while a current row exists, so CurrentRow is set and its
                // bound item is a ClassShipmentGood.
                ClassShipmentGood GoodIssue = (ClassShipmentGood)grid.CurrentRow.DataBoundItem;

                // On failure the list is left as is and nothing is logged.
                if(!DB.EventGoodIssueCancel(GoodIssue))
                {
                    MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DB.UserLogAdd(ClassUserLog.eAction.ProductIssueCancel, 0, GoodIssue.ProductFullName, 0, null);
                
                RefreshTable();
        }

        // Обновить таблицу
        void RefreshTable()
        {
            // Uses every current filter field at once, so clearing one filter keeps the others.
            DB.LogShipmentsLoad(Filter, _ShipmentGoods);
            // Reassigns the data source on each reload so the grid is bound after the first load.
            grid.DataSource = _ShipmentGoods;
            grid.Refresh();
            statusTotal.Text = _ShipmentGoods.Count.ToString();
        }

        private void refFilterPeriod_EventRefClick()
        {
            // The dialog opens with the current period, including one kept after the filter was
            // cleared.
            DialogPeriod dialogPeriod = new DialogPeriod(Filter.DTBegin, Filter.DTEnd);
            if(dialogPeriod.ShowDialog(this) != DialogResult.OK) return;

            Filter.IsPeriod = true;
            Filter.DTBegin  = dialogPeriod.DateBegin;
            Filter.DTEnd    = dialogPeriod.DateEnd;
            // This text is also passed as the period caption when printing.
            refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();
            refFilterPeriod.EnabledDel = true;
            RefreshTable();
        }

        private void refFilterPeriod_EventDelClick()
        {
            // Only the flag is cleared, and the dates stay for the next dialog.
            Filter.IsPeriod = false;
            refFilterPeriod.EnabledDel = false;
            RefreshTable();
        }

        private void refFilterProduct_EventRefClick()
        {
            FormProducts formProducts = new FormProducts(FormMain.DBase, false, 0);
            if (formProducts.ShowDialog(this) != DialogResult.OK) return;

            Filter.Product = formProducts.SelectedProduct;
            refFilterProduct.ObjText = Filter.Product.DisplayName;
            RefreshTable();

        }

        private void refFilterProduct_EventDelClick()
        {
            // Clears the filter by replacing the product with a new empty ClassProduct rather than
            // null.
            Filter.Product = new ClassProduct();
            RefreshTable();
        }


        private void refFilterProdOrder_EventRefClick()
        {
            FormKits formKits = new FormKits(FormMain.DBase, FormMain.Conf);
            if (formKits.ShowDialog(this) != DialogResult.OK) return;

            // Only the kit ID goes into the filter, and the name is just displayed.
            Filter.OrderID = formKits.SelectedKit.ID;
            refFilterProdOrder.ObjText = formKits.SelectedKit.Name;
            RefreshTable();

        }

        private void refFilterProdOrder_EventDelClick()
        {
            // The filter is cleared by setting OrderID to 0.
            Filter.OrderID = 0;
            RefreshTable();

        }



        private void cbKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For example, selecting the second entry sets State to 1.
            Filter.State = cbKind.SelectedIndex;
            RefreshTable();
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            string FileTemplate = FormMain.Conf.ReportShipment;
            // The report template path comes from configuration, and a null report stops printing
            // without a message.
            Torlafen.Report Report = ClassPrint.LoadReport(FileTemplate);
            if (Report == null) return;

            ClassPrintShipment printShipment = new ClassPrintShipment();

            // Prints the loaded list together with the period text, which is "..." until a period
            // is chosen. A false result is reported as an unavailable printer.
            if (!printShipment.Print(Report, refFilterPeriod.ObjText, _ShipmentGoods.ToList()))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Sorting reorders rows, so SN is rewritten by row position. For three rows this gives
        /// "1", "2" and "3" from top to bottom, whatever the sort key.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            // Обновить нумерацию
            for (int i = 0; i < grid.RowCount; i++)
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
        }

        private void refFilterClientOrder_EventDelClick()
        {
            // Clears the customer-order filter by replacing it with an empty ClassCustomerOrder.
            Filter.CustomerOrder = new ClassCustomerOrder();
            RefreshTable();
        }

        private void refFilterClientOrder_EventRefClick()
        {
            FormCustomerOrders formCustomerOrders = new FormCustomerOrders();
            if (formCustomerOrders.ShowDialog(this) != DialogResult.OK) return;

            Filter.CustomerOrder = formCustomerOrders.SelectedOrder;
            refFilterClientOrder.ObjText = formCustomerOrders.SelectedOrder.FullName;
            RefreshTable();

        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        private void toolAddOne_Click(object sender, EventArgs e)
        {
            // A new empty record is filled in by the edit dialog and saved only if the user
            // confirms with OK.
            ClassShipmentGood shipmentGood = new ClassShipmentGood();
            FormShipmentGood formShipmentGood = new FormShipmentGood(shipmentGood);
            if(formShipmentGood.ShowDialog(this) != DialogResult.OK) return;

            // A false result stops here with a hint about duplicate data, and the list is not
            // reloaded.
            if(!DB.EventGoodIssue(shipmentGood))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DB.UserLogAdd(ClassUserLog.eAction.ProductIssue, 0, shipmentGood.ProductFullName, 0, null);
            RefreshTable();

        }

        private void toolAddList_Click(object sender, EventArgs e)
        {
            // This form does not save anything itself; it only reloads after the list dialog
            // returns OK.
            FormShipments formShipments = new FormShipments();
            if (formShipments.ShowDialog(this) != DialogResult.OK) return;
            RefreshTable();
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container before the base form disposes its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. Controls added last dock first, so the toolbar takes the
        /// top, the status strip takes the bottom, the filter panel goes under the toolbar and the
        /// grid fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormShipmentGoods));
            this.toolStrip1 = new ToolStrip();
            this.toolPrint = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolAdd = new ToolStripDropDownButton();
            this.toolAddOne = new ToolStripMenuItem();
            this.toolAddList = new ToolStripMenuItem();
            this.toolDel = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolCustom = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.statusInfo = new ToolStripStatusLabel();
            this.statusTotal = new ToolStripStatusLabel();
            this.grid = new DataGridView();
            this.panel1 = new Panel();
            this.refFilterClientOrder = new TalleLia.ControlRef();
            this.label2 = new Label();
            this.cbKind = new ComboBox();
            this.lblKind = new Label();
            this.refFilterProdOrder = new TalleLia.ControlRef();
            this.lblProdOrder = new Label();
            this.refFilterProduct = new TalleLia.ControlRef();
            this.label1 = new Label();
            this.refFilterPeriod = new TalleLia.ControlRef();
            this.lblPeriod = new Label();
            this.picInfo = new PictureBox();
            this.toolRefresh = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.picInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolPrint,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolRefresh,
            this.toolStripSeparator3,
            this.toolCustom});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(734, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = Properties.Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new Size(36, 36);
            this.toolPrint.Text = "Печать...";
            this.toolPrint.Click += new EventHandler(this.toolPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 39);
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolAdd.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolAddOne,
            this.toolAddList});
            this.toolAdd.Image = Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new Size(45, 36);
            this.toolAdd.Text = "Добавить";
            // 
            // toolAddOne
            // 
            this.toolAddOne.Name = "toolAddOne";
            this.toolAddOne.Size = new Size(238, 22);
            this.toolAddOne.Text = "Добавить изделие...";
            this.toolAddOne.Click += new EventHandler(this.toolAddOne_Click);
            // 
            // toolAddList
            // 
            this.toolAddList.Name = "toolAddList";
            this.toolAddList.Size = new Size(238, 22);
            this.toolAddList.Text = "Добавить перечень изделий...";
            this.toolAddList.Click += new EventHandler(this.toolAddList_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new Size(36, 36);
            this.toolDel.Text = "Удалить";
            this.toolDel.Click += new EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 39);
            // 
            // toolCustom
            // 
            this.toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolCustom.Image = Properties.Resources.Document_Columns;
            this.toolCustom.ImageTransparentColor = Color.Magenta;
            this.toolCustom.Name = "toolCustom";
            this.toolCustom.Size = new Size(36, 36);
            this.toolCustom.Text = "Настройка таблицы...";
            this.toolCustom.Click += new EventHandler(this.toolCustom_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.statusInfo,
            this.statusTotal});
            this.statusStrip1.Location = new Point(0, 239);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(734, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new Size(41, 17);
            this.statusInfo.Text = "Всего:";
            // 
            // statusTotal
            // 
            this.statusTotal.Name = "statusTotal";
            this.statusTotal.Size = new Size(13, 17);
            this.statusTotal.Text = "0";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Location = new Point(0, 160);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(734, 79);
            this.grid.TabIndex = 11;
            this.grid.CurrentCellChanged += new EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new EventHandler(this.grid_Sorted);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.refFilterClientOrder);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbKind);
            this.panel1.Controls.Add(this.lblKind);
            this.panel1.Controls.Add(this.refFilterProdOrder);
            this.panel1.Controls.Add(this.lblProdOrder);
            this.panel1.Controls.Add(this.refFilterProduct);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.refFilterPeriod);
            this.panel1.Controls.Add(this.lblPeriod);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.ForeColor = SystemColors.ControlText;
            this.panel1.Location = new Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(734, 121);
            this.panel1.TabIndex = 13;
            // 
            // refFilterClientOrder
            // 
            this.refFilterClientOrder.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.refFilterClientOrder.EmptyText = "...";
            this.refFilterClientOrder.ForeColor = SystemColors.ControlText;
            this.refFilterClientOrder.Location = new Point(176, 96);
            this.refFilterClientOrder.MaximumSize = new Size(330, 22);
            this.refFilterClientOrder.MinimumSize = new Size(100, 22);
            this.refFilterClientOrder.Name = "refFilterClientOrder";
            this.refFilterClientOrder.Obj = null;
            this.refFilterClientOrder.ObjText = "...";
            this.refFilterClientOrder.Size = new Size(300, 22);
            this.refFilterClientOrder.TabIndex = 50;
            this.refFilterClientOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterClientOrder_EventRefClick);
            this.refFilterClientOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterClientOrder_EventDelClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 100);
            this.label2.Name = "label2";
            this.label2.Size = new Size(85, 13);
            this.label2.TabIndex = 49;
            this.label2.Text = "Заказ клиента:";
            // 
            // cbKind
            // 
            this.cbKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbKind.FormattingEnabled = true;
            this.cbKind.Location = new Point(176, 27);
            this.cbKind.Name = "cbKind";
            this.cbKind.Size = new Size(141, 21);
            this.cbKind.TabIndex = 48;
            this.cbKind.SelectedIndexChanged += new EventHandler(this.cbKind_SelectedIndexChanged);
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new Point(30, 30);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new Size(71, 13);
            this.lblKind.TabIndex = 47;
            this.lblKind.Text = "Назначение:";
            // 
            // refFilterProdOrder
            // 
            this.refFilterProdOrder.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.refFilterProdOrder.EmptyText = "...";
            this.refFilterProdOrder.ForeColor = SystemColors.ControlText;
            this.refFilterProdOrder.Location = new Point(176, 73);
            this.refFilterProdOrder.MaximumSize = new Size(330, 22);
            this.refFilterProdOrder.MinimumSize = new Size(100, 22);
            this.refFilterProdOrder.Name = "refFilterProdOrder";
            this.refFilterProdOrder.Obj = null;
            this.refFilterProdOrder.ObjText = "...";
            this.refFilterProdOrder.Size = new Size(300, 22);
            this.refFilterProdOrder.TabIndex = 46;
            this.refFilterProdOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterProdOrder_EventRefClick);
            this.refFilterProdOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterProdOrder_EventDelClick);
            // 
            // lblProdOrder
            // 
            this.lblProdOrder.AutoSize = true;
            this.lblProdOrder.Location = new Point(30, 77);
            this.lblProdOrder.Name = "lblProdOrder";
            this.lblProdOrder.Size = new Size(142, 13);
            this.lblProdOrder.TabIndex = 45;
            this.lblProdOrder.Text = "Производственный заказ:";
            // 
            // refFilterProduct
            // 
            this.refFilterProduct.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.refFilterProduct.EmptyText = "...";
            this.refFilterProduct.ForeColor = SystemColors.ControlText;
            this.refFilterProduct.Location = new Point(176, 50);
            this.refFilterProduct.MaximumSize = new Size(330, 22);
            this.refFilterProduct.MinimumSize = new Size(100, 22);
            this.refFilterProduct.Name = "refFilterProduct";
            this.refFilterProduct.Obj = null;
            this.refFilterProduct.ObjText = "...";
            this.refFilterProduct.Size = new Size(300, 22);
            this.refFilterProduct.TabIndex = 44;
            this.refFilterProduct.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterProduct_EventRefClick);
            this.refFilterProduct.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterProduct_EventDelClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 54);
            this.label1.Name = "label1";
            this.label1.Size = new Size(54, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Изделие:";
            // 
            // refFilterPeriod
            // 
            this.refFilterPeriod.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.refFilterPeriod.EmptyText = "...";
            this.refFilterPeriod.ForeColor = SystemColors.ControlText;
            this.refFilterPeriod.Location = new Point(176, 3);
            this.refFilterPeriod.MaximumSize = new Size(330, 22);
            this.refFilterPeriod.MinimumSize = new Size(100, 22);
            this.refFilterPeriod.Name = "refFilterPeriod";
            this.refFilterPeriod.Obj = null;
            this.refFilterPeriod.ObjText = "...";
            this.refFilterPeriod.Size = new Size(300, 22);
            this.refFilterPeriod.TabIndex = 42;
            this.refFilterPeriod.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterPeriod_EventRefClick);
            this.refFilterPeriod.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterPeriod_EventDelClick);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new Point(30, 7);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new Size(48, 13);
            this.lblPeriod.TabIndex = 41;
            this.lblPeriod.Text = "Период:";
            // 
            // picInfo
            // 
            this.picInfo.Image = ((Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new Point(5, 5);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new Size(16, 16);
            this.picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
            // 
            // toolRefresh
            // 
            this.toolRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolRefresh.Image = ((Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.ImageTransparentColor = Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new Size(36, 36);
            this.toolRefresh.Text = "Обновить";
            this.toolRefresh.Click += new EventHandler(this.toolRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 39);
            // 
            // FormShipmentGoods
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 261);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShipmentGoods";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Отпуск готовой продукции";
            this.Load += new EventHandler(this.FormShipmentGoods_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)(this.grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.picInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

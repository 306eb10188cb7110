/*
 * Builds a purchase plan for a set of customer orders that the user picks. The orders sit in a
 * binding list shown in the list box, and the add and delete buttons edit it. The grid is filled
 * only when RefreshTable runs on the refresh button. RefreshTable expands each order position into
 * items, merges them, adds stock levels and outstanding supplier-order quantities, and works out
 * the shortfall to buy. Search, export, the item card and row painting then read the rows of the
 * grid, each bound to a ClassItem.
 */
using System.Collections.Generic;
using System.Management;

using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Net.Mail;
using System.Media;
using System.ComponentModel;

namespace Comp
{
    //
    // Purchase plan form
    //
    public class FormShoppingPlan : Form
    {
        /// <summary>
        /// Column settings menu built on the grid in the constructor and shown by the settings
        /// toolbar button.
        /// </summary>
        ClassTabMenu TabMenu; // menu for user
        /// <summary>
        /// Customer orders chosen for the plan. Because it is a BindingList and the list box's
        /// DataSource, adding or removing an order updates the list box at once. The grid changes
        /// only on the next RefreshTable.
        /// </summary>
        BindingList<ClassCustomerOrder> _Orders;
        /// <summary>
        /// Rows of the plan. RefreshTable replaces this reference several times, and the grid is
        /// bound only to the final instance; export uses whatever this field holds.
        /// </summary>
        ClassList<ClassItem> _Items;

        private IContainer components;
        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusSumma;
        private ToolStripButton toolCustom;
        private Panel panel1;
        private PictureBox picInfo;
        private DataGridView grid;
        private ContextMenuStrip contextMenuTable;
        private ToolStripMenuItem toolContextCard;
        private Label lblDistrib;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripTextBox toolSearch;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolExport;
        private ListBox lstOrders;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolRefresh;
        private Button btnAdd;
        private Button btnDel;
        private CheckBox cbOnly;

        /// <summary>
        /// InitializeComponent must run first, because the menu, key handling, translation and list
        /// binding below all work on controls it creates.
        /// </summary>
        public FormShoppingPlan()
        {
            InitializeComponent();
            _Orders = new BindingList<ClassCustomerOrder>();
            _Items = new ClassList<ClassItem>();
            ClassUI.AdjustForm(this);

            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
            // Each order shows as its FullName, with ID as its value.
            lstOrders.DataSource = _Orders;
            lstOrders.DisplayMember = "FullName";
            lstOrders.ValueMember = "ID";
        }

        /// <summary>
        /// Columns are added here rather than in the designer. With AutoGenerateColumns off, only
        /// these twelve appear, each bound by DataPropertyName to a ClassItem property. Other
        /// handlers use the column names as keys, for example "SN" in grid_Sorted.
        /// </summary>
        private void FormShoppingPlan_Load(object sender, EventArgs e)
        {
            btnDel.Enabled = false;
            grid.AllowUserToOrderColumns = true;
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Headers come from ClassLoc.S, some looked up by literal text and some by numeric
            // key.
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns.Add("Code", ClassLoc.S(115002, ""));
            grid.Columns.Add("Body", ClassLoc.S("Типоразмер"));
            grid.Columns.Add("Manufact", ClassLoc.S("Производитель"));
            grid.Columns.Add("PartNumber", ClassLoc.S(115003, ""));
            grid.Columns.Add("Vendor", ClassLoc.S(401005, ""));
            grid.Columns.Add("Unit", ClassLoc.S(401009, ""));
            grid.Columns.Add("QtyReq", ClassLoc.S(348001, ""));
            grid.Columns.Add("QtyStock", ClassLoc.S(115004, ""));
            grid.Columns.Add("QtyOrdered", ClassLoc.S("Кол-во заказано"));
            grid.Columns.Add("QtyOrder", ClassLoc.S(348002, ""));
            grid.Columns["SN"].Width = 40;
            grid.Columns["Name"].Width             = 200;
            grid.Columns["Code"].Width             = 100;
            grid.Columns["Body"].Width             = 80;
            grid.Columns["Manufact"].Width         = 100;
            grid.Columns["PartNumber"].Width       = 80;
            grid.Columns["Vendor"].Width           = 80;
            grid.Columns["Unit"].Width             = 50;
            grid.Columns["QtyReq"].Width           = 80;
            grid.Columns["QtyStock"].Width         = 80;
            grid.Columns["QtyOrdered"].Width       = 80;
            grid.Columns["QtyOrder"].Width         = 80;
            // SN is not stored data; RefreshTable fills it with the row's place in the name-sorted
            // list.
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Name"].DataPropertyName          = "ItemName";
            grid.Columns["Code"].DataPropertyName          = "NomNumberDes";
            grid.Columns["Body"].DataPropertyName          = "BodyName";
            grid.Columns["Manufact"].DataPropertyName      = "ManufactName";
            grid.Columns["PartNumber"].DataPropertyName    = "PartNumber";
            grid.Columns["Vendor"].DataPropertyName        = "ProviderName";
            grid.Columns["Unit"].DataPropertyName          = "sUnit";
            grid.Columns["QtyReq"].DataPropertyName        = "QtyRequired";
            grid.Columns["QtyStock"].DataPropertyName      = "QtyStock";
            grid.Columns["QtyOrdered"].DataPropertyName    = "OrderedQty";
            grid.Columns["QtyOrder"].DataPropertyName      = "QtyPurchase";
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["QtyReq"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyStock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyOrdered"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyOrder"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // All four quantity columns share the format set in the configuration.
            grid.Columns["QtyReq"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyStock"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyOrdered"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyOrder"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (grid.DataSource == null)
                return;

            if (grid.CurrentRow == null)
                return;
        }

        /// <summary>
        /// Rebuilds the plan from the current customer orders. It runs in four passes over _Items:
        /// gather required quantities, add stock, add outstanding supplier quantities, then compute
        /// the amount to buy. Each pass depends on the one before.
        /// </summary>
        private void RefreshTable()
        {
            var orderPositions = new ClassList<ClassCustomerOrderPos>();
            // Fills orderPositions with the delivery positions of every order in _Orders.
            ClassCustomerOrder.GetDeliveryItems(_Orders, orderPositions);
            // insert basic quantity info
            _Items.Clear();
            foreach (ClassCustomerOrderPos pos in orderPositions)
            {
                // A product position is replaced by its specification items, each wrapped in a new
                // Ex object carrying that item's QtyRequired. Sub-products are added as products
                // and not expanded further. Items that are neither product nor component are
                // skipped.
                if (pos.IsProduct)
                {
                    foreach (var item in pos.Product.GetSpecification())
                    if (item.IsProduct)
                    {
                        var TmpP = new ClassProductEx(item as ClassProduct);
                        TmpP.QtyRequired = item.QtyRequired;
                        _Items.Add(TmpP);
                    }
                    else if (item.IsComponent)
                    {
                        var TmpC = new ClassComponentEx(item as ClassComponent);
                        TmpC.QtyRequired = item.QtyRequired;
                        _Items.Add(TmpC);
                    }
                }
                else if(pos.IsComponent)
                {
                    // A component position becomes one row whose required quantity is the
                    // position's Qty.
                    var TmpC = new ClassComponentEx(pos.Comp);
                    TmpC.QtyRequired = pos.Qty;
                    _Items.Add(TmpC);
                }
            }
            // MergeDuplicates returns a new list, so the result must be reassigned.
            _Items = ClassItem.MergeDuplicates(_Items);

            // insert stock levels
            ClassCash.RefreshStocks();
            ClassCash.RefreshGoods();
            // Stock is summed over every cache entry with the same ID. Products read
            // Goods.QtyStock and components read Stocks.Num; two stock rows of 5 and 3 give 8.
            foreach (ClassItem item in _Items)
            {
                if(item.IsProduct)
                {
                    var goods = ClassCash.Goods.Where(x => x.ID == item.ID);
                    foreach(var prod in goods)
                    {
                        item.QtyStock += prod.QtyStock;
                    }
                }else if(item.IsComponent)
                {
                    var comps = ClassCash.Stocks.Where(x => x.ID == item.ID);
                    foreach (var comp in comps)
                    {
                        item.QtyStock += comp.Num;
                    }
                }
            }
                
            // insert ordered info
            var suppOrderIDs = new List<int>();
            // Collects the supplier orders linked to each customer order. The Contains check keeps
            // each supplier order ID once, even when several customer orders share it.
            foreach (ClassCustomerOrder order in _Orders)
            {
                var linkages = new ClassList<ClassLinkOrder>();
                FormMain.DBase.LinkOrdersLoad(0, order.ID, linkages);
                foreach (ClassLinkOrder link in linkages)
                {
                    if(!suppOrderIDs.Contains(link.SuppOrder.ID))
                        suppOrderIDs.Add(link.SuppOrder.ID);
                }
            }
            var filterRec = new ClassFilterRec();
            filterRec.State = 2;
            // Joins the IDs with commas, adding a comma only before the second and later IDs; IDs
            // 7 and 12 give "7,12".
            foreach (var orderID in suppOrderIDs)
            {
                if (filterRec.Orders != "")
                    filterRec.Orders += ",";
                filterRec.Orders += orderID.ToString();
            }
            var resList = new ClassList<ClassOrderPos>();
            FormMain.DBase.OrderPosLoad(filterRec, resList);
            foreach (ClassOrderPos pos in resList)
            {
                // Components match on the position's Comp ID. Products match on Item ID only when
                // the position has an Item.
                var matchItem = _Items.FirstOrDefault(x => (x.IsComponent && x.ID == pos.Comp.ID) || (x.IsProduct && pos.Item != null && x.ID == pos.Item.ID));
                if(matchItem != null)
                    matchItem.OrderedQty += pos.QtyOrdered - pos.QtyReceived;
            }

            // calculate purchase
            foreach (ClassItem item in _Items)
            {
                // Shortfall = required minus (stock + ordered). Required 10, stock 3, ordered 2
                // gives 5 to buy. When enough is available, neither Qty nor Num is set here. For
                // products the difference is cast to int, so 2.5 becomes 2.
                decimal availableQty = item.QtyStock + item.OrderedQty;
                if (item.QtyRequired > availableQty)
                {
                    if(item.IsProduct)
                        ((ClassProduct)item).Qty = (int) (item.QtyRequired - availableQty);
                    else if(item.IsComponent)
                        ((ClassComponentEx)item).Num = item.QtyRequired - availableQty;
                }
            }
            // filter if checkbox is ticked
            if(cbOnly.Checked)
            {
                // The checkbox is read only here, so ticking it takes effect on the next refresh.
                _Items = new ClassList<ClassItem>(_Items.Where(x => x.QtyPurchase > 0).ToList());
            }
            // order by item name
            var sortedList = _Items.OrderBy(x => x.ItemName);
            _Items = new ClassList<ClassItem>(sortedList.ToList());
            for (int k = 0; k < _Items.Count; k++)
                _Items[k].SN = k + 1;
            grid.DataSource = _Items;
            grid.Refresh();
            // The status bar shows the row count after filtering.
            statusSumma.Text = _Items.Count.ToString();
        }

        /// <summary>
        /// After the user sorts a column, rows are renumbered in visible order, so SN follows the
        /// display rather than the name order.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        { 
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        /// <summary>
        /// Demo licences get the purchase dialog instead of an export. Otherwise the rows are saved
        /// with the grid passed along, and a message appears only when Save reports success.
        /// </summary>
        private void toolExport_Click(object sender, EventArgs e)
        {
            if (ClassLic.Lic == ClassLic.eLic.Demo)
            {
                var F = new FormBuy(ClassLoc.S(113002, ""));
                F.ShowDialog(this);
                return;
            }

            if(ClassExport.Save(_Items.ToList<object>(), grid, "Export"))
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// On Enter, searches case-insensitively for the text inside the item name or code. Setting
        /// CurrentCell moves to the first match from the top. Repeated Enter finds the same row,
        /// and no match changes nothing.
        /// </summary>
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                string SearchStr = toolSearch.Text.ToLower();
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    var item = (ClassItem)grid.Rows[i].DataBoundItem;
                    if (item.ItemName.ToLower().Contains(SearchStr) ||
                        item.NomNumberDes.ToLower().Contains(SearchStr))
                    {
                        grid.CurrentCell = grid.Rows[i].Cells[0];
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The card entry starts disabled and is enabled only when the grid is bound and has a
        /// current row.
        /// </summary>
        private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            toolContextCard.Enabled = false;

            if (grid.DataSource == null)
                return;

            if (grid.CurrentRow == null)
                return;

            toolContextCard.Enabled = true;
        }

        /// <summary>
        /// Orders chosen in the dialog are added only if no order with the same ID is already
        /// listed, so picking an order twice does not double its quantities.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            var orderForm = new FormCustomerOrders();
            if (orderForm.ShowDialog(this) == DialogResult.OK)
            {
                foreach (var order in orderForm.SelectedOrders)
                {
                    var inList = _Orders.FirstOrDefault(x => x.ID == order.ID);
                    if(inList == null)
                    {
                        _Orders.Add(order);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected order; the button is enabled only while the list has a selection.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            _Orders.Remove((ClassCustomerOrder)lstOrders.SelectedItem);
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// Reloads the product or component from the database into the same object bound to the
        /// row, then opens its card.
        /// </summary>
        private void toolContextCard_Click(object sender, EventArgs e)
        {
            var item = (ClassItem)grid.CurrentRow.DataBoundItem;
            if (item is ClassProduct)
            {
                var prod = item as ClassProduct;
                FormMain.DBase.ProductLoadByID(prod.ID, prod, true);
                var ProductForm = new FormProduct(prod);
                ProductForm.ShowDialog(this);
            } else if (item is ClassComponent)
            {
                var comp = item as ClassComponent;
                FormMain.DBase.ComponentLoad(comp);
                var CompForm = new FormComponent(comp, true);
                CompForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Keeps the delete button in step with the list selection.
        /// </summary>
        private void lstOrders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstOrders.SelectedIndex == -1)
                btnDel.Enabled = false;
            else
                btnDel.Enabled = true;
        }

        /// <summary>
        /// Product rows get a light yellow background; component rows keep the default colours.
        /// </summary>
        private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var row = grid.Rows[e.RowIndex];
            var item = (ClassItem)row.DataBoundItem;
            if (item is ClassProduct)
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 128);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The checkbox has no handler, so its state matters only
        /// at refresh. The grid is added to Controls first so that, docked Fill, it takes the space
        /// left by the top panel and the two strips.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShoppingPlan));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.lstOrders = new System.Windows.Forms.ListBox();
            this.lblDistrib = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextCard = new System.Windows.Forms.ToolStripMenuItem();
            this.cbOnly = new System.Windows.Forms.CheckBox();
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
            this.toolExport,
            this.toolStripSeparator1,
            this.toolSearch,
            this.toolStripSeparator2,
            this.toolCustom,
            this.toolStripSeparator3,
            this.toolRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolExport
            // 
            this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
            this.toolExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExport.Name = "toolExport";
            this.toolExport.Size = new System.Drawing.Size(36, 36);
            this.toolExport.Text = "Экспорт в файл...";
            this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 39);
            this.toolSearch.ToolTipText = "Введите фразу для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolCustom
            // 
            this.toolCustom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCustom.Image = ((System.Drawing.Image)(resources.GetObject("toolCustom.Image")));
            this.toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCustom.Name = "toolCustom";
            this.toolCustom.Size = new System.Drawing.Size(36, 36);
            this.toolCustom.Text = "Настройка таблицы...";
            this.toolCustom.Click += new System.EventHandler(this.toolCustom_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusSumma});
            this.statusStrip1.Location = new System.Drawing.Point(0, 359);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(884, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(91, 17);
            this.statusInfo.Text = "Всего позиций:";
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
            this.panel1.Controls.Add(this.cbOnly);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Controls.Add(this.lstOrders);
            this.panel1.Controls.Add(this.lblDistrib);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 75);
            this.panel1.TabIndex = 14;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(842, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(30, 23);
            this.btnAdd.TabIndex = 51;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(842, 25);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(30, 23);
            this.btnDel.TabIndex = 50;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // lstOrders
            // 
            this.lstOrders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstOrders.FormattingEnabled = true;
            this.lstOrders.Location = new System.Drawing.Point(128, 4);
            this.lstOrders.MultiColumn = true;
            this.lstOrders.Name = "lstOrders";
            this.lstOrders.Size = new System.Drawing.Size(708, 43);
            this.lstOrders.Sorted = true;
            this.lstOrders.TabIndex = 49;
            this.lstOrders.SelectedIndexChanged += new System.EventHandler(this.lstOrders_SelectedIndexChanged);
            // 
            // lblDistrib
            // 
            this.lblDistrib.AutoSize = true;
            this.lblDistrib.Location = new System.Drawing.Point(26, 7);
            this.lblDistrib.Name = "lblDistrib";
            this.lblDistrib.Size = new System.Drawing.Size(99, 13);
            this.lblDistrib.TabIndex = 42;
            this.lblDistrib.Text = "Заказы клиентов:";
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
            this.grid.Location = new System.Drawing.Point(0, 114);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(884, 245);
            this.grid.TabIndex = 15;
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grid_RowPrePaint);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextCard});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(254, 26);
            this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
            // 
            // toolContextCard
            // 
            this.toolContextCard.Image = ((System.Drawing.Image)(resources.GetObject("toolContextCard.Image")));
            this.toolContextCard.Name = "toolContextCard";
            this.toolContextCard.Size = new System.Drawing.Size(253, 22);
            this.toolContextCard.Text = "Карточка изделия/компонента...";
            this.toolContextCard.Click += new System.EventHandler(this.toolContextCard_Click);
            // 
            // cbOnly
            // 
            this.cbOnly.AutoSize = true;
            this.cbOnly.Location = new System.Drawing.Point(29, 51);
            this.cbOnly.Name = "cbOnly";
            this.cbOnly.Size = new System.Drawing.Size(388, 17);
            this.cbOnly.TabIndex = 52;
            this.cbOnly.Text = "Показывать только отсутствующие или недостающие комплектующие";
            this.cbOnly.UseVisualStyleBackColor = true;
            // 
            // FormShoppingPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 381);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShoppingPlan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Комплектующие на заказы клиентов";
            this.Load += new System.EventHandler(this.FormShoppingPlan_Load);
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

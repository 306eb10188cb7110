/*
 * Shows a dialog that reserves stock components for a customer order. The user picks an order and
 * a reserve, the grid lists the order's components with what is issued, reserved and still
 * available, and Save writes reserve positions. RefreshTable loads the data: it merges issued and
 * reserved totals into the component list by ID, sums stock per store, skips stores excluded by
 * the storage settings and proposes an amount to add. _Reserve and _Items hold the shared state.
 * The pickers replace _Reserve, RefreshTable rebuilds _Items and binds it to the grid, and
 * toolSave_Click reads the QtyAdd and Stocks values that RefreshTable filled in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.Win32;
using Npgsql;
using System.Net.Mail;
using System.Net.Http;
using System.Security.Authentication;
using MySql.Data.MySqlClient;
using System.Web.Script.Serialization;

namespace Comp
{
    /// <summary>
    /// Dialog for adding stock reservations to one reserve of a customer order.
    /// </summary>
    public class FormResCard : Form
    {
        /// <summary>
        /// The reserve being filled; the constructor guarantees it is never null, and the reserve
        /// picker replaces it.
        /// </summary>
        private ClassReserve _Reserve;
        /// <summary>
        /// The rows bound to the grid; RefreshTable replaces this list on every reload rather than
        /// editing it in place.
        /// </summary>
        private ClassList<ClassComponentEx> _Items;

        /// <summary>
        /// Tooltip on picInfo that names the storage place whose stock counts as available.
        /// </summary>
        private System.Windows.Forms.ToolTip tipInfo;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Column-setup menu for the grid, opened by toolCustom_Click.
        /// </summary>
        private ClassTabMenu TabMenu;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusSumma;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.PictureBox picFilter;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private TalleLia.ControlRef refOrder;
        private System.Windows.Forms.Label lblReserve;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private TalleLia.ControlRef refReserve;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuTable;
        private System.Windows.Forms.ToolStripMenuItem toolContextHide;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolStripButton toolRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// A null argument falls back to a new ClassReserve, so later code can read _Reserve
        /// without checking it for null.
        /// </summary>
        public FormResCard(ClassReserve objReserve)
        {
            InitializeComponent();

            // Toolbar and status texts are reassigned here after InitializeComponent, replacing
            // the designer's literal strings.
            toolEdit.Text = ClassLoc.S(205002) + "...";
            toolDel.Text = ClassLoc.S(205003);
            statusInfo.Text = ClassLoc.S(111002) + ":";

            _Reserve = new ClassReserve();
            if (objReserve != null)
            {
                _Reserve = objReserve;
            }
            _Items = new ClassList<ClassComponentEx>();

            ClassUI.AdjustForm(this);

            TabMenu = new ClassTabMenu(grid);

            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);

            // The tooltip starts with the whole-store text, and the Load handler replaces it once
            // the order's customer store is known.
            tipInfo = new System.Windows.Forms.ToolTip();
            tipInfo.ToolTipTitle = ClassLoc.S("Доступное место хранения:");
            tipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            tipInfo.UseFading = true;
            tipInfo.UseAnimation = true;
            tipInfo.IsBalloon = false;
            tipInfo.SetToolTip(this.picInfo, ClassLoc.S("Весь склад"));

        }

        /// <summary>
        /// Sets up the pickers, tooltip and grid columns, then loads the table; columns are added
        /// here, not in the designer, so RefreshTable must run after them.
        /// </summary>
        private void FormResCard_Load(object sender, EventArgs e)
        {
            // Runs before the grid has a DataSource, so it leaves Save, Edit and Delete disabled.
            RefreshControls();

            // A reserve can only be chosen inside an order, so without an order (ID 0) the reserve
            // picker stays disabled until refOrder_EventRefClick enables it.
            if (_Reserve.ClientOrder.ID != 0)
            {
                refOrder.ObjText = _Reserve.CustOrderName;
            }
            else
            {
                refReserve.EnabledBtn = false;
            }
            refOrder.EnabledDel = false;

            if (_Reserve.ID != 0)
            {
                refReserve.ObjText = _Reserve.Num.ToString() + " " + ClassLoc.S(121001) + " ";
                refReserve.ObjText += _Reserve.Data.ToShortDateString();
            }
            refReserve.EnabledDel = false;

            // With separate storage on and a customer store set, availability is limited to that
            // store's scope, and the tooltip names it; otherwise it shows the whole-store text.
            if (FormMain.Settings.Separate && _Reserve.ClientOrder.Customer.Store.ID != 0)
            {
                tipInfo.SetToolTip(this.picInfo, _Reserve.ClientOrder.Customer.Store.FullName);
            }
            else 
            {
                tipInfo.SetToolTip(this.picInfo, ClassLoc.S("Весь склад"));
            }


            // AutoGenerateColumns is off, so only the columns added below appear, each bound
            // through its DataPropertyName.
            grid.AllowUserToOrderColumns = true;
            grid.AutoGenerateColumns = false;
            grid.EnableHeadersVisualStyles = false;
            // Overrides the designer's MultiSelect = false so toolDel_Click can remove several
            // selected rows.
            grid.MultiSelect = true;
            // The grid is read-only; QtyAdd is changed only through toolEdit_Click.
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;

            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Name", ClassLoc.S("Наименование компонента"));
            grid.Columns.Add("Code", ClassLoc.S("Ном. номер"));
            grid.Columns.Add("QtyBOM", ClassLoc.S("Кол-во по спецификации"));
            grid.Columns.Add("QtyIssued", ClassLoc.S("Отпущено в производство"));
            grid.Columns.Add("QtyReserved", ClassLoc.S("Кол-во зарезервировано"));
            grid.Columns.Add("QtyNeedReserve", ClassLoc.S("Необходимо зарезервировать"));
            // A link column, so clicking a stock total raises CellContentClick, which opens the
            // per-store breakdown.
            grid.Columns.Add(new DataGridViewLinkColumn()
            { 
                Name = "QtyStock",
                HeaderText = ClassLoc.S("Всего на складе"),
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            grid.Columns.Add("QtyAvailable", ClassLoc.S("Доступно на складе"));
            grid.Columns.Add("QtyAltAvailable", ClassLoc.S("Доступно аналогов"));
            grid.Columns.Add("QtyAddReserve", ClassLoc.S("Добавить в резерв"));

            grid.Columns["SN"].Width = 40;
            grid.Columns["Name"].Width = 200;
            grid.Columns["Code"].Width = 70;
            grid.Columns["QtyBOM"].Width = 80;
            grid.Columns["QtyIssued"].Width = 80;
            grid.Columns["QtyReserved"].Width = 80;
            grid.Columns["QtyNeedReserve"].Width = 80;
            grid.Columns["QtyStock"].Width = 80;
            grid.Columns["QtyAvailable"].Width = 80;
            grid.Columns["QtyAltAvailable"].Width = 80;
            grid.Columns["QtyAddReserve"].Width = 80;

            // These names are ClassComponentEx properties; column names and bound properties
            // differ for several columns, for example QtyBOM shows Num and QtyAddReserve shows
            // QtyAdd.
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Code"].DataPropertyName = "Code";
            grid.Columns["QtyBOM"].DataPropertyName = "Num";
            grid.Columns["QtyIssued"].DataPropertyName = "IssuedQty";
            grid.Columns["QtyReserved"].DataPropertyName = "ReservedQty";
            grid.Columns["QtyNeedReserve"].DataPropertyName = "QtyNeedReserve";
            grid.Columns["QtyStock"].DataPropertyName = "QtyStock";
            grid.Columns["QtyAvailable"].DataPropertyName = "QtyAvailable";
            grid.Columns["QtyAltAvailable"].DataPropertyName = "AltStockQty";
            grid.Columns["QtyAddReserve"].DataPropertyName = "QtyAdd";

            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["QtyBOM"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyIssued"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyReserved"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyNeedReserve"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyStock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyAvailable"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyAltAvailable"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyAddReserve"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid.Columns["QtyBOM"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyIssued"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyReserved"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyNeedReserve"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyStock"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyAvailable"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyAltAvailable"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["QtyAddReserve"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            // The yellow header marks the one column the user changes through toolEdit_Click.
            grid.Columns["QtyAddReserve"].HeaderCell.Style.BackColor = Color.Yellow;

            grid.Columns["QtyAvailable"].ToolTipText = ClassLoc.S("С учетом места хранения и резерва");

            RefreshTable();

        }

        /// <summary>
        /// Keeps the toolbar buttons in step with whether a row is current.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            RefreshControls();
        }

        /// <summary>
        /// Edits the amount to add for the current row. The button is enabled only when CurrentRow
        /// is set, so the cast has a row to read.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            ClassComponentEx obj = (ClassComponentEx)grid.CurrentRow.DataBoundItem;

            // The dialog receives the row's current QtyAdd and its QtyAvailable.
            FormQuantity frm = new FormQuantity(ClassLoc.S("Введите количество:"),
                                                    obj.QtyAdd, obj.QtyAvailable, 0);
            if (frm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            obj.QtyAdd = frm.Qty;

            // Repaints the grid so the new value shows and RowPrePaint can recolour the row.
            grid.Invalidate();
        }

        /// <summary>
        /// Removes the selected rows from the grid after a Yes answer; No is the default button.
        /// </summary>
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Удаление нескольких записей

            if (MessageBox.Show(
                        ClassLoc.S("Удалить выделенные записи?"), 
                        ClassLoc.S("Удалить"), 
                        MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Question, 
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                grid.Rows.Remove(row);
            }   
        }

        /// <summary>
        /// Rebuilds _Items for the current order and binds it to the grid. The order of steps
        /// matters: the component list comes first, then the issued and reserved totals, then
        /// per-store stock, then the proposed QtyAdd, then the hide filter and numbering.
        /// </summary>
        private void RefreshTable()
        {
            ClassLog.WriteEx(Name + " RefreshTable Start");

            // With no order chosen (ID 0), the list is emptied and nothing is loaded.
            if (_Reserve.ClientOrder.ID == 0)
            {
                _Items.Clear();
                return;
            }

            // Store data is refreshed only in separate-storage mode, which is when the customer
            // store's included stores are checked below.
            if (FormMain.Settings.Separate)
            {
                ClassCash.RefreshStores();
            }

            List<ClassComponentEx> arr;
            arr = _Reserve.ClientOrder.GetComps(FormMain.Settings.SemiGoods);
            // _Items wraps arr, and the loops below change the objects in arr, so the grid shows
            // the merged values.
            _Items = new ClassList<ClassComponentEx>(arr);

            List<ClassComponentEx> arrIssued = _Reserve.ClientOrder.GetIssuedComps();
            // Issued quantities are added to the matching component by ID; entries with no match
            // in arr are ignored.
            foreach (var item in arrIssued)
            {
                var o = arr.FirstOrDefault(x => x.ID == item.ID);
                if (o != null)
                {
                    o.IssuedQty += item.IssuedQty;
                }
            }

            // Reserved quantities are merged the same way. ReservedQty here is the order's own
            // reserve, not the per-store reserve used for availability below.
            List<ClassComponentEx> arrReserved = _Reserve.ClientOrder.GetReservedComps();
            foreach (var item in arrReserved)
            {
                var o = arr.FirstOrDefault(x => x.ID == item.ID);
                if (o != null)
                {
                    o.ReservedQty += item.ReservedQty;
                }
            }

            ClassLog.WriteEx("Settings.Separate = " + FormMain.Settings.Separate.ToString());
            ClassLog.WriteEx("Customer.Store.ID = " + _Reserve.ClientOrder.Customer.Store.ID.ToString());
            ClassLog.WriteEx("ClientOrder.Store.ID = " + _Reserve.ClientOrder.Store.ID.ToString());

            foreach (ClassComponentEx caps in arr)
            {
                // Stocks holds one entry per store, and toolSave_Click later reads the
                // QtyAvailable values filled in here.
                caps.Stocks = caps.GetStoredList();
                foreach (ClassComponentEx obj in caps.Stocks)
                {
                    ClassLog.WriteEx("CompID = " + caps.ID.ToString() + ", StoreID = " + obj.Store.ID.ToString());

                    // QtyStock counts every store before any filter, so it can exceed what is
                    // available to this order.
                    caps.QtyStock += obj.Num;

                    // Separate storage: only stores included in the customer's store count toward
                    // availability.
                    if (FormMain.Settings.Separate && !_Reserve.ClientOrder.Customer.Store.IsIncludedStore(obj.Store.ID))
                    {
                        continue;
                    }
                    // Shared storage: if the order names a store (ID not 0), only that store
                    // counts; with ID 0 every store counts.
                    if (!FormMain.Settings.Separate && _Reserve.ClientOrder.Store.ID != 0 && _Reserve.ClientOrder.Store.ID != obj.Store.ID)
                    {
                        continue;
                    }

                    // Available in a store is its quantity minus what is already reserved there,
                    // for example 10 - 3 = 7. A negative result is stored on the store entry but
                    // not added to the total.
                    obj.QtyAvailable = obj.Num - obj.ReservedQty;
                    if (obj.QtyAvailable > 0)
                    {
                        caps.QtyAvailable += obj.QtyAvailable;
                    }
                }
                // Alternative stock is looked up by the order's store, not the customer store.
                caps.AltStockQty = ClassAuto.GetAltStocksQty(caps.ID, 0, _Reserve.ClientOrder.Store.ID);

                // Proposes the smaller of available and still needed: available 7 and need 10
                // gives 7, available 12 and need 5 gives 5.
                caps.QtyAdd = (caps.QtyAvailable >= caps.QtyNeedReserve) ? caps.QtyNeedReserve : caps.QtyAvailable;
            }

            // Hiding zero rows happens after QtyAdd is computed, so a row is hidden exactly when
            // nothing can be added to it.
            if (toolContextHide.Checked)
            {
                IEnumerable<ClassComponentEx> ie = _Items.Where(x => x.QtyAdd > 0);
                _Items = new ClassList<ClassComponentEx>(ie.ToList<ClassComponentEx>());
            }

            // Numbers rows from 1 after filtering, so SN has no gaps.
            for (int i = 0; i < _Items.Count; i++)
            {
                _Items[i].SN = i + 1;
            }

            grid.DataSource = _Items;
            grid.Refresh();

            statusSumma.Text = _Items.Count.ToString();

            ClassLog.WriteEx(Name + " RefreshTable End");
        }

        /// <summary>
        /// After a column sort, renumbers SN in display order so numbering stays 1..n on screen.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Picking an order resets the reserve side: the reserve picker is enabled, the tooltip is
        /// recalculated and the table is reloaded.
        /// </summary>
        private void refOrder_EventRefClick()
        {
            FormCustomerOrders frm = new FormCustomerOrders();
            if (frm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            _Reserve.ClientOrder = frm.SelectedOrder;
            refOrder.ObjText = (_Reserve.ClientOrder.FullName);
            refReserve.EnabledBtn = true;
            refReserve.EnabledDel = false;

            if (FormMain.Settings.Separate && _Reserve.ClientOrder.Customer.Store.ID != 0)
            {
                tipInfo.SetToolTip(this.picInfo, _Reserve.ClientOrder.Customer.Store.FullName);
            }
            else
            {
                tipInfo.SetToolTip(this.picInfo, ClassLoc.S("Весь склад"));
            }

            RefreshTable();
        }

        /// <summary>
        /// The reserve list is limited to the current order. Choosing a reserve enables Save
        /// directly, without waiting for RefreshControls.
        /// </summary>
        private void refReserve_EventRefClick()
        {
            FormReserves frm = new FormReserves(0, _Reserve.ClientOrder);
            if (frm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The picked reserve replaces _Reserve; the table is not reloaded, so rows still
            // belong to the order chosen before.
            _Reserve = frm.SelectedReserve;
            refReserve.ObjText = _Reserve.Num.ToString() + " " + ClassLoc.S(121001) + " " + _Reserve.Data.ToShortDateString();

            toolSave.Enabled = true;
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        /// <summary>
        /// Disables the buttons, then enables them only when the grid is bound and has a current
        /// row; Save also needs a stored reserve (ID not 0).
        /// </summary>
        private void RefreshControls()
        {
            toolSave.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;

            if (grid.DataSource == null)
            {
                return;
            }
            if (grid.CurrentRow == null)
            {
                return;
            }

            if (_Reserve.ID != 0)
            {
                toolSave.Enabled = true;
            }

            toolEdit.Enabled = true;
            toolDel.Enabled = true;
        }

        /// <summary>
        /// Writes the amounts to add as reserve positions. At least one row must have a positive
        /// QtyAdd, otherwise a warning is shown and nothing is written.
        /// </summary>
        private void toolSave_Click(object sender, EventArgs e)
        {
            //проверка на пустоту
            bool bResult = false;
            foreach (ClassComponentEx obj in _Items)
            {
                if (obj.QtyAdd > 0)
                {
                    bResult = true;
                    break;
                }
            }
            if (!bResult)
            {
                MessageBox.Show(ClassLoc.S("Нет позиций для сохранения"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            foreach (ClassComponentEx obj in _Items)
            {
                if (obj.QtyAdd == 0)
                {
                    continue;
                }

                decimal qtyNeed = obj.QtyAdd;

                // Spreads one row's QtyAdd over its stores in Stocks order. For QtyAdd 10 and
                // stores with 4, 0 and 8 available, it takes 4 from the first, skips the second
                // and takes 6 from the third.
                foreach (ClassComponentEx item in obj.Stocks)
                {
                    if (item.QtyAvailable <= 0)
                    {
                        continue;
                    }

                    decimal qtyMove = (item.QtyAvailable < qtyNeed) ? item.QtyAvailable : qtyNeed;

                    // One reserve position per store drawn from, tied to that store's stock entry.
                    ClassResItem res = new ClassResItem();
                    res.Reserve = _Reserve;
                    res.Comp.StockID = item.StockID;
                    res.Qty = qtyMove;
                    FormMain.DBase.ResPosAdd(res);

                    qtyNeed -= qtyMove;

                    if (qtyNeed <= 0)
                    {
                        break;
                    }
                }
            }

            MessageBox.Show(ClassLoc.S("Операция завершена"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // Reloading picks up the new reservations, so QtyAdd is recomputed from the reduced
            // availability.
            RefreshTable();
        }

        /// <summary>
        /// Header clicks (row -1) are ignored; only the QtyStock link column opens the per-store
        /// list for that component.
        /// </summary>
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            ClassComponentEx obj = (ClassComponentEx)grid.Rows[e.RowIndex].DataBoundItem;

            if (grid.Columns[e.ColumnIndex].Name == "QtyStock")
            {
                FormWhere frm = new FormWhere(new BindingList<ClassComponentEx>(obj.Stocks));
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// The menu item checks itself on click, so the reload sees the new hide-zero state.
        /// </summary>
        private void toolContextHide_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// When the setting is on, rows with something to add get the configured colour; other rows
        /// keep their current style.
        /// </summary>
        private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {

            if (!FormMain.Conf.FlagColorResAvailable)
            {
                return;
            }

            DataGridViewRow row = grid.Rows[e.RowIndex];

            decimal nQty = ((ClassComponentEx)row.DataBoundItem).QtyAdd;

            if (nQty > 0)
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(FormMain.Conf.ColorResAvailable);
            }
        }

        /// <summary>
        /// Reloads the whole table from the order, dropping any QtyAdd values entered by hand.
        /// </summary>
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// Releases the components container, which holds the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the toolbar, header panel with the two pickers, status strip, grid
        /// and context menu, and wires their events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormResCard));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.refReserve = new TalleLia.ControlRef();
            this.label1 = new System.Windows.Forms.Label();
            this.refOrder = new TalleLia.ControlRef();
            this.lblReserve = new System.Windows.Forms.Label();
            this.picFilter = new System.Windows.Forms.PictureBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextHide = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSave,
            this.toolStripSeparator1,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolCustom,
            this.toolStripSeparator3,
            this.toolRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(684, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(36, 36);
            this.toolSave.Text = "Сохранить";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolEdit
            // 
            this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
            this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(36, 36);
            this.toolEdit.Text = "Изменить компонент...";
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 339);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 22);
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
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Controls.Add(this.refReserve);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.refOrder);
            this.panel1.Controls.Add(this.lblReserve);
            this.panel1.Controls.Add(this.picFilter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 52);
            this.panel1.TabIndex = 12;
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(469, 6);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(16, 16);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 45;
            this.picInfo.TabStop = false;
            // 
            // refReserve
            // 
            this.refReserve.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refReserve.EmptyText = "...";
            this.refReserve.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refReserve.Location = new System.Drawing.Point(124, 26);
            this.refReserve.MaximumSize = new System.Drawing.Size(330, 22);
            this.refReserve.MinimumSize = new System.Drawing.Size(100, 22);
            this.refReserve.Name = "refReserve";
            this.refReserve.Obj = null;
            this.refReserve.ObjText = "...";
            this.refReserve.Size = new System.Drawing.Size(330, 22);
            this.refReserve.TabIndex = 44;
            this.refReserve.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refReserve_EventRefClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Резерв:";
            // 
            // refOrder
            // 
            this.refOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refOrder.EmptyText = "...";
            this.refOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refOrder.Location = new System.Drawing.Point(124, 3);
            this.refOrder.MaximumSize = new System.Drawing.Size(330, 22);
            this.refOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refOrder.Name = "refOrder";
            this.refOrder.Obj = null;
            this.refOrder.ObjText = "...";
            this.refOrder.Size = new System.Drawing.Size(330, 22);
            this.refOrder.TabIndex = 42;
            this.refOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refOrder_EventRefClick);
            // 
            // lblReserve
            // 
            this.lblReserve.AutoSize = true;
            this.lblReserve.Location = new System.Drawing.Point(27, 7);
            this.lblReserve.Name = "lblReserve";
            this.lblReserve.Size = new System.Drawing.Size(85, 13);
            this.lblReserve.TabIndex = 41;
            this.lblReserve.Text = "Заказ клиента:";
            // 
            // picFilter
            // 
            this.picFilter.Image = ((System.Drawing.Image)(resources.GetObject("picFilter.Image")));
            this.picFilter.Location = new System.Drawing.Point(5, 5);
            this.picFilter.Name = "picFilter";
            this.picFilter.Size = new System.Drawing.Size(16, 16);
            this.picFilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFilter.TabIndex = 37;
            this.picFilter.TabStop = false;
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
            this.grid.Location = new System.Drawing.Point(0, 91);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(684, 248);
            this.grid.TabIndex = 13;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grid_RowPrePaint);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextHide});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.ShowCheckMargin = true;
            this.contextMenuTable.Size = new System.Drawing.Size(247, 26);
            // 
            // toolContextHide
            // 
            this.toolContextHide.CheckOnClick = true;
            this.toolContextHide.Image = ((System.Drawing.Image)(resources.GetObject("toolContextHide.Image")));
            this.toolContextHide.Name = "toolContextHide";
            this.toolContextHide.Size = new System.Drawing.Size(246, 22);
            this.toolContextHide.Text = "Скрыть нулевые позиции...";
            this.toolContextHide.Click += new System.EventHandler(this.toolContextHide_Click);
            // 
            // FormResCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormResCard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Резервирование под заказ";
            this.Load += new System.EventHandler(this.FormResCard_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}

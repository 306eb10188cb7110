/*
 * Shows the positions of one customer order in a grid and lets the user add components or
 * products, edit or delete positions, change quantities in place, and print three reports. The
 * order comes from the constructor or is picked later through the reference control. Either way
 * RefreshTable reloads the shared OrderPos list from the database, fills in default prices and
 * cached components, and binds the grid to it. Each change is written to the database first and
 * then to the user log. RefreshControls sets which buttons work from the user's commercial grant,
 * the order ID and state, and whether a row is current.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TalleLia;
using System.Linq;

namespace Comp
{
    public partial class FormCustomerOrderItems : Form
    {
        /// <summary>
        /// The order being shown; the constructor never leaves it null, and the code reads ID 0 as
        /// no order chosen yet.
        /// </summary>
        ClassCustomerOrder _Order;
        /// <summary>
        /// One list instance kept for the form's life: CustomerOrderPosLoad fills it, the grid
        /// binds to it, and the print handlers pass a ToList copy of it.
        /// </summary>
        private ClassList<ClassCustomerOrderPos> OrderPos;


        public FormCustomerOrderItems(ClassCustomerOrder objOrder)
        {
            InitializeComponent();

            // Локализация
            Text = ClassLoc.S(203029, "");
            toolEdit.Text = ClassLoc.S(205002, "") + "...";
            toolDel.Text = ClassLoc.S(205003, "");
            lblOrder.Text = ClassLoc.S(136001, "") + ":";
            statusInfo.Text = ClassLoc.S(111002, "") + ":";
            // A null objOrder leaves an empty order, so later code can read _Order.ID and
            // _Order.State without null checks.
            _Order = new ClassCustomerOrder();
            if (objOrder != null) 
                _Order = objOrder;
            OrderPos = new ClassList<ClassCustomerOrderPos>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }



        #region ======================  Form  ==============================


        // Loaded
        private void FormCustomerOrderItems_Load(object sender, EventArgs e)
        {
            ClassLog.WriteEx(Name + " Loading");
            // Sets the first button states before the grid has columns or data; with no DataSource
            // the branch that looks up the Qty column is not reached.
            RefreshControls();
            refFilterOrder.EmptyText = "...";
            if (_Order.ID != 0)
                refFilterOrder.ObjText = _Order.FullName;
            else
                refFilterOrder.ObjText = refFilterOrder.EmptyText;
            // Clearing the reference stays off until an order is picked in
            // refFilterOrder_EventRefClick.
            refFilterOrder.EnabledDel = false;
            grid.AllowUserToOrderColumns = true;
            // Only the columns added below are shown, each bound by DataPropertyName; note that
            // Unit binds to the sUnit property.
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = true;
            // The grid starts read-only; RefreshControls later unlocks only the Qty column, and
            // only when the order state allows changes.
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            // These column names are the keys that grid_Sorted, RefreshControls and
            // grid_CellValueChanged look up, so renaming one breaks those lookups.
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("ItemCode", ClassLoc.S("Обозначение"));
            grid.Columns.Add("ItemName", ClassLoc.S("Наименование"));
            grid.Columns.Add("Unit", ClassLoc.S("Ед. изм."));
            grid.Columns.Add("Qty", ClassLoc.S(136003, ""));
            grid.Columns["SN"].Width = 40;
            grid.Columns["ItemCode"].Width = 100;
            grid.Columns["ItemName"].Width = 160;
            grid.Columns["Unit"].Width = 40;
            grid.Columns["Qty"].Width = 80;
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["ItemCode"].DataPropertyName = "ItemCode";
            grid.Columns["ItemName"].DataPropertyName = "ItemName";
            grid.Columns["Unit"].DataPropertyName = "sUnit";
            grid.Columns["Qty"].DataPropertyName = "Qty";
            
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Qty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            // Price and Amount columns exist only for users with the commercial grant, the same
            // grant that enables the order and invoice print items.
            if (FormMain.DBase.Users.ActiveUser.GrantCommercialInfo)
            {
                grid.Columns.Add("Price", ClassLoc.S(115006, ""));
                grid.Columns["Price"].DataPropertyName = "Price";
                grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns["Price"].DefaultCellStyle.Format = FormMain.Conf.PriceFormat;
                grid.Columns["Price"].Width = 80;
                
                grid.Columns.Add("Amount", ClassLoc.S(401020, ""));
                grid.Columns["Amount"].DataPropertyName = "Amount";
                grid.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Amount uses a fixed two-decimal format, not the configured PriceFormat used for
                // Price.
                grid.Columns["Amount"].DefaultCellStyle.Format = "0.00";
                grid.Columns["Amount"].Width = 80;
            }
            // With no order supplied the grid stays empty until one is picked through the
            // reference control.
            if (_Order.ID != 0)
                RefreshTable();
            ClassLog.WriteEx(Name + " Loaded");
        }


        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Re-evaluates the buttons so edit and delete follow whether a row is current.
            RefreshControls();
        }


        // Props
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The bound item is the element of OrderPos itself, so what the dialog changes on obj
            // is what CustomerOrderPosEdit saves.
            ClassCustomerOrderPos obj = (ClassCustomerOrderPos)grid.CurrentRow.DataBoundItem;
            obj.Order = _Order;
            FormCustomerOrderItem frm = new FormCustomerOrderItem(obj);
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            if (!FormMain.DBase.CustomerOrderPosEdit(obj))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CustOrderEdit, 0, _Order.FullName);
            // Reloads from the database so the grid shows the stored values.
            RefreshTable();
        }


        // Del
        private void toolDel_Click(object sender, EventArgs e)
        {
            // The No button is the default, so pressing Enter does not delete.
            if (MessageBox.Show(
                 ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine +
                 ClassLoc.S("Требуется подтверждение"),
                 ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                 MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            bool ok = false;
            // Deletes the selected rows one by one and stops at the first failure; rows already
            // deleted stay deleted, and on failure the log entry and table reload are skipped.
            foreach (DataGridViewRow item in grid.SelectedRows)
            {
                ClassCustomerOrderPos obj = (ClassCustomerOrderPos)item.DataBoundItem;
                ok = FormMain.DBase.CustomerOrderPosDel(obj.ID);
                if (!ok)
                {
                    break;
                }
            }
            if (!ok)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CustOrderEdit, 0, _Order.FullName);
            RefreshTable();
        }


        private void RefreshTable()
        {
            ClassLog.WriteEx("RefreshTable Loading");
            // Loads only positions whose order matches _Order.ID into OrderPos.
            ClassFilterRec recFilter = new ClassFilterRec();
            recFilter.Order = _Order.ID;
            FormMain.DBase.CustomerOrderPosLoad(recFilter, OrderPos);

            // Цена по умолчанию из справочника изделий
            ClassCash.RefreshProducts();
            foreach (var item in OrderPos)
            {
                // A default price applies only when the setting is on, the position has a product
                // and its price is zero. For example, a position with price 0 and a cached product
                // priced 120 shows 120. The value is set in memory only; it reaches the database
                // only if the position is saved later.
                if (FormMain.Conf.ClientOrderDefaultPrice && item.Product.ID != 0 && item.Price == 0)
                {
                    ClassProduct prod = ClassCash.Products.Where(x => x.ID == item.Product.ID).FirstOrDefault();
                    if (prod != null && prod.Price != 0)
                    {
                        item.Price = prod.Price;
                    }
                }
            }

            // Назначение позициям ссылки на компоненты
            ClassCash.RefreshComponents();
            foreach (var item in OrderPos)
            {
                // Swaps the position's component for the cached object with the same ID; a
                // component missing from the cache is left as loaded.
                if (item.Comp.ID != 0)
                {
                    ClassComponent comp = ClassCash.Components.Where(x => x.ID == item.Comp.ID).FirstOrDefault();
                    if (comp != null)
                        item.Comp = comp;
                }
            }

            // Binds the same list instance again after it has been refilled.
            grid.DataSource = OrderPos;
            grid.Refresh();
            // The status label shows the number of positions, not a money total.
            statusSumma.Text = OrderPos.Count.ToString();
            ClassLog.WriteEx("RefreshTable Loaded");
        }


        private void grid_Sorted(object sender, System.EventArgs e)
        {
            // Rewrites SN as 1..N in display order after a sort, so three rows sorted by name read
            // 1, 2, 3 from top to bottom. These writes raise CellValueChanged, which returns early
            // because the column is not Qty.
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }


        private void refFilterOrder_EventRefClick()
        {
            FormCustomerOrders frm = new FormCustomerOrders();
            // Cancelling keeps the current order and table.
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            _Order = frm.SelectedOrder;
            // The label text is built from the number, a localized word and the short date, not
            // from FullName as in the Load handler.
            refFilterOrder.ObjText = _Order.Number + " " + ClassLoc.S(121001, "") + " " + _Order.Data.ToShortDateString();
            refFilterOrder.EnabledDel = true;
            RefreshControls();
            RefreshTable();
        }


        #endregion


        #region ====================  Methods  =============================


        // Refresh controls
        private void RefreshControls()
        {
            // Everything is disabled first and then re-enabled by conditions, so each call works
            // out the state from scratch.
            toolPrintOrder.Enabled = false;
            toolPrintBill.Enabled = false;

            toolAdd.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            grid.ReadOnly = true;
            if (FormMain.DBase.Users.ActiveUser.GrantCommercialInfo)
            {
                toolPrintOrder.Enabled = true;
                toolPrintBill.Enabled = true;
            }
            if (_Order.ID != 0)
            {
                // Any other state leaves add, edit and delete disabled and the grid read-only.
                if (_Order.State == 9 || _Order.State == 10) // Потверждён или выполняется
                {
                    toolAdd.Enabled = true;
                    if (grid.DataSource != null && grid.CurrentRow != null)
                    {
                        toolEdit.Enabled = true;
                        toolDel.Enabled = true;
                        grid.ReadOnly = false;
                        // Setting grid.ReadOnly to false alone would open every column, so all are
                        // locked and only Qty is unlocked for inline editing.
                        foreach (DataGridViewColumn item in grid.Columns) item.ReadOnly = true;
                        grid.Columns["Qty"].ReadOnly = false;
                    }
                }
            }

        }


        private void toolAddComp_Click(object sender, EventArgs e)
        {
            ClassCustomerOrderPos obj;

            // Adds one chosen component; the new position gets only Order and Comp, and its price
            // is left as constructed.
            FormComponents frm = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            obj = new ClassCustomerOrderPos();
            obj.Order = _Order;
            obj.Comp = frm.SelectedComponent;
            Add(obj);
        }


        private void toolAddProduct_Click(object sender, EventArgs e)
        {
            ClassCustomerOrderPos obj;

            FormProducts frm = new FormProducts(FormMain.DBase, true, 0);
            // Products can arrive two ways: the event adds each product the form reports while it
            // is open, and after OK the loop adds every product in SelectedProducts. Both paths go
            // through Add.
            frm.EventProductSelected += OnEventProductSelected;

            if (frm.ShowDialog(this) != DialogResult.OK) return;

            foreach (var item in frm.SelectedProducts)
            {
                obj = new ClassCustomerOrderPos();
                obj.Order = _Order;
                obj.Product = item;
                obj.Price = item.Price;
                // The price is copied from the product at the time it is added.
                Add(obj);
            }
        }


        private void OnEventProductSelected(ClassProduct objProduct)
        {
            ClassCustomerOrderPos obj = new ClassCustomerOrderPos();
            obj.Order = _Order;
            obj.Product = objProduct;
            obj.Price = obj.Product.Price;
            Add(obj);
        }


        private void Add(ClassCustomerOrderPos obj)
        {
            // A zero return from CustomerOrderPosAdd counts as failure. Otherwise the change is
            // logged and the whole table reloads, once for each added position.
            if (FormMain.DBase.CustomerOrderPosAdd(obj) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CustOrderEdit, 0, _Order.FullName);
            RefreshTable();
        }


        #endregion



        #region ====================  Print  =================================


        // Печать Заказа клиента
        private void toolPrintOrder_Click(object sender, EventArgs e)
        {
            // Reloads the order's customer through ProviderLoad before building the report. If
            // LoadReport returns null, the handler ends with no message. The positions printed are
            // those in memory, including default prices filled in by RefreshTable.
            FormMain.DBase.ProviderLoad(_Order.Customer);
            Torlafen.Report rep = ClassPrint.LoadReport(FormMain.Conf.ReportCustomerOrder);
            if (rep == null) return;
            ClassPrintCustomerOrder prt = new ClassPrintCustomerOrder();
            if (!prt.Print(rep, _Order, OrderPos.ToList()))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }


        // Печать счёта
        private void toolPrintBill_Click(object sender, EventArgs e)
        {
            FormMain.DBase.ProviderLoad(_Order.Customer);
            Torlafen.Report rep = ClassPrint.LoadReport(FormMain.Conf.ReportInvoice);
            if (rep == null) return;
            ClassPrintInvoice prt = new ClassPrintInvoice();
            if (!prt.Print(rep, _Order, OrderPos.ToList()))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }


        #endregion

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(ClassLoc.S(159003, ""), ClassLoc.S(159004, ""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Cancels the failed commit after the warning instead of letting the grid handle the
            // error itself.
            e.Cancel = true;
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only quantity edits are saved here, with no table reload afterwards.
            if (grid.Columns[e.ColumnIndex].Name != "Qty")
                return;
            // Uses the current row, which is the row whose Qty cell was just edited.
            ClassCustomerOrderPos obj = (ClassCustomerOrderPos)grid.CurrentRow.DataBoundItem;
            if (!FormMain.DBase.CustomerOrderPosEdit(obj))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CustOrderEdit, 0, _Order.FullName);
        }

        private void toolPrintOrderItems_Click(object sender, EventArgs e)
        {
            // Prints the pick list the same way as the order and invoice handlers; this item is
            // not gated by the commercial grant in RefreshControls.
            FormMain.DBase.ProviderLoad(_Order.Customer);
            Torlafen.Report rep = ClassPrint.LoadReport(FormMain.Conf.ReportCustomerOrderList);
            if (rep == null) return;
            ClassPrintCustomerOrderList prt = new ClassPrintCustomerOrderList();
            if (!prt.Print(rep, _Order, OrderPos.ToList()))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

    }
}

/*
 * Lists supplier orders in a grid and lets the user filter, search, add, edit, copy, delete, print
 * and select one. The provider, customer-order, state, period and search controls all end in
 * RefreshTable. RefreshTable loads orders from FormMain.DBase through the shared Filter, narrows
 * them by period and search text in memory, attaches cached customer-order links and contracts,
 * and rebinds the grid. RefreshControls enables buttons from the current row and the active user's
 * grants, and runs on load and on every current-cell change. Edits go through the FormOrder dialog
 * and are written back to DBase with customer-order link rows and a user log entry.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms;
using Torlafen;

namespace Comp
{
    public partial class FormOrders : Form
    {
        /// <summary>
        /// Passed to DBase.OrdersLoad and holds the provider, customer order and state chosen on
        /// the panel. The period and search filters are not stored here; RefreshTable applies them
        /// afterwards in memory.
        /// </summary>
        private ClassFilterRec Filter;
        /// <summary>
        /// Bound to the grid. RefreshTable replaces it with a new list whenever a period or search
        /// filter narrows it, so a reference kept across refreshes can go stale.
        /// </summary>
        private ClassList<ClassOrder> Orders;

        /// <summary>
        /// Set only by toolSelect_Click just before the form closes with OK and null otherwise, so
        /// a caller should read SelectedOrder only after ShowDialog returns OK.
        /// </summary>
        private ClassOrder _SelectedOrder;
        public ClassOrder SelectedOrder
        {
            get { return _SelectedOrder; }
        }

        /// <summary>
        /// Column customisation menu over the grid, opened by toolCustom_Click.
        /// </summary>
        private ClassTabMenu TabMenu;
        /// <summary>
        /// While false, the order date range below is ignored. The dates survive a clear, so the
        /// period dialog reopens with the last range.
        /// </summary>
        private bool FlagPeriodOrder;
        private DateTime PeriodOrderBegin;
        private DateTime PeriodOrderEnd;
        /// <summary>
        /// Same arrangement as the order period, applied to the supply date DataD instead of Data.
        /// </summary>
        private bool FlagPeriodSupply;
        private DateTime PeriodSupplyBegin;
        private DateTime PeriodSupplyEnd;

        /// <summary>
        /// State becomes the initial cbState index: 0 is the extra leading entry and 1 and up are
        /// ClassOrder state numbers, so it must lie between 0 and GetStatesCount or setting
        /// SelectedIndex in FormOrders_Load throws. newNumber seeds the search box, so the first
        /// load is already narrowed to matching orders.
        /// </summary>
        public FormOrders(int State, string newNumber = "")
        {
            InitializeComponent();

            Text = ClassLoc.S(106026);
            toolAdd.Text = ClassLoc.S(205001) + "...";
            toolEdit.Text = ClassLoc.S(205002) + "...";
            toolDel.Text = ClassLoc.S(205003);
            toolPosition.Text = ClassLoc.S(169001) + "...";
            toolSearch.ToolTipText = ClassLoc.S(181001);
            toolSelect.Text = ClassLoc.S("Выбрать");

            lblStatus.Text = ClassLoc.S(401039) + ":";
            lblDistrib.Text = ClassLoc.S(401005) + ":";
            toolContextEdit.Text = ClassLoc.S(205002) + "...";
            toolContextPos.Text = ClassLoc.S(181003) + "...";
            toolContextPayOrders.Text = ClassLoc.S(201030) + "...";
            statusInfo.Text = ClassLoc.S(111002) + ":";

            Filter = new ClassFilterRec();
            Filter.State = State;

            toolSearch.Text = newNumber;

            Orders = new ClassList<ClassOrder>();

            // Both periods start as today to today and take effect only once the matching flag is
            // set by a period dialog.
            PeriodOrderBegin = DateTime.Now.Date;
            PeriodOrderEnd = DateTime.Now.Date;
            PeriodSupplyBegin = DateTime.Now.Date;
            PeriodSupplyEnd = DateTime.Now.Date;


            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);

            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);

            // Payment-order and order-position changes reported by DBase reload the whole table,
            // which keeps the payment and received columns current while child dialogs are open.
            FormMain.DBase.EventPayOrderRefresh += DBase_Refresh;
            FormMain.DBase.EventOrderPosRefresh += DBase_Refresh;
        }

        void DBase_Refresh()
        {
            RefreshTable();
        }

        private void FormOrders_Load(object sender, EventArgs e)
        {
            ClassLog.WriteEx(Name + " Loading");

            // Runs before any DataSource is set, so only the Add button can be enabled at this
            // point.
            RefreshControls();

            refFilterDistrib.EmptyText = ClassLoc.S(111003);
            refFilterDistrib.EnabledDel = false;

            refCustomerOrder.EmptyText = ClassLoc.S(111003);
            
            refPeriodOrder.EmptyText = ClassLoc.S(165003);
            refPeriodSupply.EmptyText = ClassLoc.S(165003);

            grid.AllowUserToOrderColumns = true;
            // Only the columns defined below are shown. Each DataPropertyName must match a
            // ClassOrder property name, or that column stays blank.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;

            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Data", ClassLoc.S(401007));
            grid.Columns.Add("Num", ClassLoc.S(158001));
            grid.Columns.Add("State", ClassLoc.S(137005));
            grid.Columns.Add("Distrib", ClassLoc.S(401005));
            grid.Columns.Add("DataD", ClassLoc.S(401008));
            grid.Columns.Add("ProcentPay", ClassLoc.S(181005));
            grid.Columns.Add("PaymentState", ClassLoc.S(181006));
            grid.Columns.Add("Curr", ClassLoc.S(127002));
            grid.Columns.Add("Tax", ClassLoc.S(154005));

            // Invoice and InvoicesQty are link columns, so grid_CellContentClick can react to
            // clicks on them by column name.
            DataGridViewLinkColumn column_link;
            column_link = new DataGridViewLinkColumn();
            column_link.Name = "Invoice";
            column_link.HeaderText = ClassLoc.S(122019);
            column_link.SortMode = DataGridViewColumnSortMode.Automatic;
            grid.Columns.Add(column_link);


            column_link = new DataGridViewLinkColumn();
            column_link.Name = "InvoicesQty";
            column_link.HeaderText = ClassLoc.S(106039);
            column_link.SortMode = DataGridViewColumnSortMode.Automatic;
            grid.Columns.Add(column_link);

            grid.Columns.Add("OrderedQty", ClassLoc.S(179001));
            grid.Columns.Add("ReceivedQty", ClassLoc.S(179002));
            grid.Columns.Add("ReceiveState", ClassLoc.S(179003));
            grid.Columns.Add("Note", ClassLoc.S(345004));
            grid.Columns.Add("Batch", ClassLoc.S(119002));
            grid.Columns.Add("Contract", ClassLoc.S(181007));
            grid.Columns.Add("Account", ClassLoc.S("Банковский счет"));

            grid.Columns["SN"].Width = 40;
            grid.Columns["Data"].Width = 70;
            grid.Columns["Num"].Width = 60;
            grid.Columns["State"].Width = 70;
            grid.Columns["Distrib"].Width = 150;
            grid.Columns["DataD"].Width = 70;
            grid.Columns["ProcentPay"].Width = 50;
            grid.Columns["PaymentState"].Width = 80;
            grid.Columns["Curr"].Width = 50;
            grid.Columns["Tax"].Width = 60;
            grid.Columns["Invoice"].Width = 60;
            grid.Columns["InvoicesQty"].Width = 70;
            grid.Columns["OrderedQty"].Width = 70;
            grid.Columns["ReceivedQty"].Width = 70;
            grid.Columns["ReceiveState"].Width = 80;
            grid.Columns["Note"].Width = 80;
            grid.Columns["Batch"].Width = 50;
            grid.Columns["Contract"].Width = 60;
            grid.Columns["Account"].Width = 80;

            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["State"].DataPropertyName = "sState";
            grid.Columns["Distrib"].DataPropertyName = "ProviderName";
            grid.Columns["DataD"].DataPropertyName = "DataD";
            grid.Columns["ProcentPay"].DataPropertyName = "sProcentPay";
            grid.Columns["PaymentState"].DataPropertyName = "sPaymentState";
            grid.Columns["Curr"].DataPropertyName = "CurrSymbol";
            grid.Columns["Tax"].DataPropertyName = "sTax";
            grid.Columns["Invoice"].DataPropertyName = "InvoiceNum";
            grid.Columns["InvoicesQty"].DataPropertyName = "sInvoicesQty";
            grid.Columns["OrderedQty"].DataPropertyName = "OrderedQty";
            grid.Columns["ReceivedQty"].DataPropertyName = "ReceivedQty";
            grid.Columns["ReceiveState"].DataPropertyName = "sReceiveState";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["Batch"].DataPropertyName = "BatchNum";
            grid.Columns["Contract"].DataPropertyName = "ContractNumber";
            grid.Columns["Account"].DataPropertyName = "ContractAccount";

            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["ProcentPay"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Invoice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["InvoicesQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["OrderedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["ReceivedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid.Columns["OrderedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["ReceivedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;

            // The money columns exist only for users with commercial access, so code that looks
            // them up by name must allow for their absence.
            if (FormMain.DBase.Users.ActiveUser.GrantCommercialInfo)
            {
                grid.Columns.Add("Total", ClassLoc.S(137004));
                grid.Columns["Total"].DataPropertyName = "Total";
                grid.Columns["Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns["Total"].DefaultCellStyle.Format = "0.00";
                grid.Columns["Total"].Width = 60;

                grid.Columns.Add("AmountPay", ClassLoc.S(181004));
                grid.Columns["AmountPay"].DataPropertyName = "AmountPay";
                grid.Columns["AmountPay"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns["AmountPay"].DefaultCellStyle.Format = "0.00";
                grid.Columns["AmountPay"].Width = 60;

                grid.Columns.Add("TaxAmount", ClassLoc.S(154007));
                grid.Columns["TaxAmount"].DataPropertyName = "TaxAmount";
                grid.Columns["TaxAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns["TaxAmount"].DefaultCellStyle.Format = "0.00";
                grid.Columns["TaxAmount"].Width = 60;
            }

            // The first item is an extra entry in front of the states, so the combo index equals
            // the state number: index 2 shows GetStateName(2). RefreshFilter copies the index into
            // Filter.State unchanged.
            cbState.Items.Add(ClassLoc.S(120001));
            for (int i = 0; i < ClassOrder.GetStatesCount(); i++)
                cbState.Items.Add(ClassOrder.GetStateName(i + 1));

            // Changing SelectedIndex from -1 raises cbState_SelectedIndexChanged, which runs
            // RefreshFilter and RefreshTable. This is what fills the grid the first time.
            cbState.SelectedIndex = Filter.State;

            ClassLog.WriteEx(Name + " Loaded");
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            RefreshControls();
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            FormOrder Dialog = new FormOrder(null);
            if (Dialog.ShowDialog(this) != DialogResult.OK)
                return;

            // OrderAdd returns 0 on failure, and then nothing else is written. On success the new
            // ID is stored on the order before the link rows are added, so each ClassLinkOrder
            // refers to the saved order.
            int OrderID = FormMain.DBase.OrderAdd(Dialog.Order);
            if (OrderID == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Dialog.Order.ID = OrderID;

            foreach (ClassCustomerOrder custOrder in Dialog.Order.CustomerOrders)
            {
                FormMain.DBase.LinkOrderAdd(new ClassLinkOrder
                {
                    SuppOrder = Dialog.Order,
                    CustOrder = custOrder
                });
            }


            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.SuppOrderAdd, 0, Dialog.Order.FullNumber);

            RefreshTable();

        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // Relies on a current row. RefreshControls enables this button and its context menu
            // item only when one exists.
            ClassOrder obj = (ClassOrder)grid.CurrentRow.DataBoundItem;
            ShowDetails(obj);
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            DialogResult dres;
            // The second button, No, is the default, so pressing Enter does not delete. Only an
            // explicit Yes continues.
            dres = MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dres == DialogResult.No)
                return;

            ClassOrder obj = (ClassOrder)grid.CurrentRow.DataBoundItem;
            if (!FormMain.DBase.OrderDel(obj.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.SuppOrderDel, 0, obj.FullNumber);

            RefreshTable();
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // Stores the row's order for the caller and closes the form with OK; see
            // SelectedOrder.
            _SelectedOrder = (ClassOrder)grid.CurrentRow.DataBoundItem;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void RefreshFilter()
        {
            // An ID of 0 means no provider is chosen, and the control then shows its EmptyText
            // instead of a name.
            if (Filter.Provider.ID != 0)
            {
                refFilterDistrib.ObjText = Filter.Provider.Name;
            }
            else
            {
                refFilterDistrib.ObjText = refFilterDistrib.EmptyText;
            }

            if (Filter.CustomerOrder.ID != 0)
            {
                refCustomerOrder.ObjText = Filter.CustomerOrder.FullName;
            }
            else
            {
                refCustomerOrder.ObjText = refCustomerOrder.EmptyText;
            }

            // Keeps Filter.State in step with the combo. The search text is not part of Filter;
            // RefreshTable reads it straight from the box.
            Filter.State = cbState.SelectedIndex;
        }

        private void RefreshTable()
        {
            // The caches are refreshed first because the loop below takes link rows and contracts
            // from them.
            ClassCash.RefreshLinkOrders();
            ClassCash.RefreshContracts();
            FormMain.DBase.OrdersLoad(Filter, Orders);

            if (FlagPeriodOrder)
            {
                // The end date is made inclusive by comparing against the following midnight. For
                // a range of the 1st to the 3rd, an order dated the 3rd at 18:00 passes because it
                // is before the 4th at 00:00, while one dated the 4th fails.
                var query = from x in Orders where (x.Data >= PeriodOrderBegin && x.Data < PeriodOrderEnd.AddDays(1)) select x;
                Orders = new ClassList<ClassOrder>(query.ToList());
            }

            if (FlagPeriodSupply)
            {
                var query = from x in Orders where (x.DataD >= PeriodSupplyBegin && x.DataD < PeriodSupplyEnd.AddDays(1)) select x;
                Orders = new ClassList<ClassOrder>(query.ToList());
            }


            // Each order gets the customer orders linked to it in the cache. Its Contract is
            // swapped for the cached one with the same ID, so ContractNumber and ContractAccount
            // can be shown and searched. An order with no matching cached contract keeps the
            // object it was loaded with.
            foreach (ClassOrder order in Orders)
            {
                var query = from x in ClassCash.LinkOrders where (x.SuppOrder.ID == order.ID) select x;
                foreach (ClassLinkOrder link in query)
                {
                    order.CustomerOrders.Add(link.CustOrder);
                }

                ClassContract contract = ClassCash.Contracts.FirstOrDefault(x => x.ID == order.Contract.ID);
                if (contract != null)
                    order.Contract = contract;
            }

            // Case-insensitive substring match on the order number, contract number or contract
            // account: searching "ab" finds the number "XAB-1". An empty box skips this step.
            if (toolSearch.Text != "")
            {
                String s = toolSearch.Text.ToLower();
                var query = from x in Orders where (x.Num.ToLower().Contains(s) || x.ContractNumber.ToLower().Contains(s) || x.ContractAccount.ToLower().Contains(s)) select x;
                Orders = new ClassList<ClassOrder>(query.ToList());
            }

            grid.DataSource = Orders;
            grid.Refresh();

            // The status bar shows the number of rows left after all filters, not a sum of
            // amounts.
            statusSumma.Text = Orders.Count.ToString();
        }

        /// <summary>
        /// SN is rewritten after each sort so the numbers follow the displayed order, from "1" for
        /// the top row to RowCount for the last.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
                grid.Rows[i].Cells["SN"].Value = ((i + 1)).ToString();
        }

        private void refFilterDistrib_EventRefClick()
        {
            // Opens the provider list restricted to vendors. On cancel the filter stays as it was.
            FormProvider Dialog = new FormProvider(FormMain.DBase, ClassProvider.eType.Vendor);
            if (Dialog.ShowDialog(this) != DialogResult.OK)
                return;

            Filter.Provider = Dialog.SelectedProvider;

            // The clear button is offered only while a provider is set, and the delete handler
            // turns it off again.
            refFilterDistrib.EnabledDel = true;

            RefreshFilter();
            RefreshTable();
        }

        private void refFilterDistrib_EventDelClick()
        {
            // Replaces the provider with a fresh object. RefreshFilter shows the empty text
            // whenever the provider's ID is 0.
            Filter.Provider = new ClassProvider();
            refFilterDistrib.EnabledDel = false;

            RefreshFilter();
            RefreshTable();
        }

        private void refCustomerOrder_EventRefClick()
        {
            FormCustomerOrders Dialog = new FormCustomerOrders();
            if (Dialog.ShowDialog(this) != DialogResult.OK)
                return;

            Filter.CustomerOrder = Dialog.SelectedOrder;
            refCustomerOrder.EnabledDel = true;

            RefreshFilter();
            RefreshTable();
        }

        private void refCustomerOrder_EventDelClick()
        {
            // Same reset as for the provider, applied to the customer-order filter.
            Filter.CustomerOrder = new ClassCustomerOrder();
            refCustomerOrder.EnabledDel = false;

            RefreshFilter();
            RefreshTable();
        }

        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshFilter();
            RefreshTable();
        }

        private void toolPosition_Click(object sender, EventArgs e)
        {
            // The table is not reloaded here. Changes reach it only through the DBase events
            // subscribed in the constructor.
            FormOrderPos Dialog = new FormOrderPos((ClassOrder)grid.CurrentRow.DataBoundItem);
            Dialog.ShowDialog(this);
        }

        private void toolContextPayOrders_Click(object sender, EventArgs e)
        {
            ClassOrder obj = (ClassOrder)grid.CurrentRow.DataBoundItem;

            FormPayOrders Dialog = new FormPayOrders(FormMain.DBase, FormMain.Conf, obj);
            Dialog.ShowDialog(this);
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {


            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;

            if (grid.Columns[e.ColumnIndex].Name == "Invoice")
            {
                // An empty path and a path to a missing file each show their own message.
                // Otherwise the file goes to Process.Start, which opens it with the program
                // associated with its type, and any exception from that call is ignored.
                string invfile = ((ClassOrder)grid.Rows[e.RowIndex].DataBoundItem).InvoiceFile;
                if (invfile == "")
                {
                    MessageBox.Show(ClassLoc.S(179004), ClassLoc.S(122019));
                    return;
                }
                if (!System.IO.File.Exists(invfile))
                {
                    MessageBox.Show(ClassLoc.S(179005), ClassLoc.S(122019));
                    return;
                }
                try
                {
                    System.Diagnostics.Process.Start(invfile);
                }
                catch
                {

                }


            }

            if (grid.Columns[e.ColumnIndex].Name == "InvoicesQty")
            {
                // Opens FormNaclIn for this order without an owner window, unlike the other
                // dialogs on this form.
                ClassOrder order = (ClassOrder)grid.Rows[e.RowIndex].DataBoundItem;
                FormNaclIn Dialog = new FormNaclIn(FormMain.DBase, FormMain.Conf, false, order);
                Dialog.ShowDialog();


            }


        }

        private void toolContextCopy_Click(object sender, EventArgs e)
        {
            ClassOrder CurrentOrder = (ClassOrder)grid.CurrentRow.DataBoundItem;

            // The new order takes the selected order's provider, invoice, batch, currency, note
            // and tax. It gets today's dates, an empty number and State 1, and the user can adjust
            // it in FormOrder before saving.
            ClassOrder newOrder = new ClassOrder();
            newOrder.Provider = CurrentOrder.Provider;
            newOrder.InvoiceNum = CurrentOrder.InvoiceNum;
            newOrder.InvoiceFile = CurrentOrder.InvoiceFile;
            newOrder.Batch = CurrentOrder.Batch;
            newOrder.Curr = CurrentOrder.Curr;
            newOrder.Note = CurrentOrder.Note;
            newOrder.Tax = CurrentOrder.Tax;
            newOrder.Data = DateTime.Now.Date;
            newOrder.Num = "";
            newOrder.DataD = DateTime.Now.Date;
            newOrder.State = 1;

            FormOrder Dialog = new FormOrder(newOrder);
            if (Dialog.ShowDialog(this) != DialogResult.OK)
                return;



            // The saved ID is stored on newOrder, and the link rows below are taken from
            // newOrder's CustomerOrders.
            newOrder.ID = FormMain.DBase.OrderAdd(Dialog.Order);
            if (newOrder.ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            foreach (ClassCustomerOrder custOrder in newOrder.CustomerOrders)
                FormMain.DBase.LinkOrderAdd(new ClassLinkOrder { SuppOrder = newOrder, CustOrder = custOrder });

            // The source order's positions are loaded with State 0 in the filter. Each copy takes
            // only the component, ordered quantity and price, so received quantities start fresh.
            // The loop stops at the first failed OrderPosAdd, which leaves the positions already
            // added in place and skips the table refresh.
            ClassFilterRec Flt = new ClassFilterRec();
            Flt.State = 0;
            Flt.Order = CurrentOrder.ID;

            ClassList<ClassOrderPos> Poss = new ClassList<ClassOrderPos>();
            ClassOrder.OrderPosLoad(Flt, Poss);
            foreach (ClassOrderPos pos in Poss)
            {
                ClassOrderPos newpos = new ClassOrderPos();
                newpos.Comp = pos.Comp;
                newpos.QtyOrdered = pos.QtyOrdered;
                newpos.Price = pos.Price;
                newpos.Order = newOrder;
                if (FormMain.DBase.OrderPosAdd(newpos) == 0)
                {
                    MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;

                }

            }

            RefreshTable();
        }

        private void ToolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter runs the search; other keys just edit the text.
            if (e.KeyCode != Keys.Return) return;

            RefreshFilter();
            RefreshTable();
        }

        private void refPeriodOrder_EventRefClick()
        {
            // The dialog opens with the last chosen range, or today to today the first time.
            DialogPeriod Dialog = new DialogPeriod(PeriodOrderBegin, PeriodOrderEnd);
            if (Dialog.ShowDialog(this) != DialogResult.OK)
                return;

            FlagPeriodOrder = true;
            PeriodOrderBegin = Dialog.DateBegin;
            PeriodOrderEnd = Dialog.DateEnd;

            // Shows the range in the current culture's short date format.
            refPeriodOrder.ObjText = PeriodOrderBegin.ToShortDateString() + " - " + PeriodOrderEnd.ToShortDateString();
            refPeriodOrder.EnabledDel = true;

            RefreshTable();
        }

        private void refPeriodOrder_EventDelClick()
        {
            // Turns the filter off but keeps the dates, so the next dialog starts from them.
            FlagPeriodOrder = false;
            refPeriodOrder.EnabledDel = false;

            RefreshTable();
        }

        private void refPeriodSupply_EventRefClick()
        {
            DialogPeriod Dialog = new DialogPeriod(PeriodSupplyBegin, PeriodSupplyEnd);
            if (Dialog.ShowDialog(this) != DialogResult.OK)
                return;

            FlagPeriodSupply = true;
            PeriodSupplyBegin = Dialog.DateBegin;
            PeriodSupplyEnd = Dialog.DateEnd;

            refPeriodSupply.ObjText = PeriodSupplyBegin.ToShortDateString() + " - " + PeriodSupplyEnd.ToShortDateString();
            refPeriodSupply.EnabledDel = true;

            RefreshTable();
        }

        private void refPeriodSupply_EventDelClick()
        {
            FlagPeriodSupply = false;
            refPeriodSupply.EnabledDel = false;

            RefreshTable();
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks still act on the current row; this check only covers a grid
            // with no current row.
            if (grid.CurrentRow == null) return;
            ClassOrder obj = (ClassOrder)grid.CurrentRow.DataBoundItem;
            ShowDetails(obj);
        }

        private void ShowDetails(ClassOrder obj)
        {
            // The clone is taken before the dialog and compared with the result afterwards to
            // build the change report for the user log.
            ClassOrder copyObj = (ClassOrder)obj.Clone();

            FormOrder Dialog = new FormOrder(obj);
            if (Dialog.ShowDialog(this) != DialogResult.OK)
                return;

            // After a successful edit, every link of this supplier order is deleted and re-added
            // from the dialog's list, so removed customer orders drop out and new ones are stored.
            if (!FormMain.DBase.OrderEdit(Dialog.Order))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            FormMain.DBase.LinkOrderDelBySupp(Dialog.Order.ID);

            foreach (ClassCustomerOrder custOrder in Dialog.Order.CustomerOrders)
            {
                FormMain.DBase.LinkOrderAdd(new ClassLinkOrder
                {
                    SuppOrder = Dialog.Order,
                    CustOrder = custOrder
                });
            }

            string report = ClassEqObjects.GetDifferences(copyObj, Dialog.Order, Dialog.Order.FullNumber);
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.SuppOrderEdit, 0, report);

            // If the order's State is 3 after editing, ClassMail.CheckEvent is called with the
            // SupplierOrderReceived event.
            if (obj.State == 3)
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.SupplierOrderReceived, obj);
            }

            // Only repaints the grid; the list is not reloaded from DBase.
            grid.Invalidate();
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow row = grid.Rows[e.RowIndex];
            ClassOrder obj = (ClassOrder)row.DataBoundItem;

            // With coloring on, formatting the ReceiveState cell paints the whole row by
            // ReceivedState. Values 0, 1 and 2 each have a configured color and 3 reuses the color
            // for 2; any other value keeps the row's current color. The selection colors are set
            // to match, so a selected row keeps its color, with dark blue text.
            if (FormMain.Conf.FlagColorSuppOrder && grid.Columns[e.ColumnIndex].Name == "ReceiveState")
            {
                Color cellbg = row.DefaultCellStyle.BackColor;

                switch (obj.ReceivedState)
                {
                    case 0: cellbg = Color.FromArgb(FormMain.Conf.ColorSuppOrderNotReceived); break;
                    case 1: cellbg = Color.FromArgb(FormMain.Conf.ColorSuppOrderPartyReceived); break;
                    case 2: cellbg = Color.FromArgb(FormMain.Conf.ColorSuppOrderReceived); break;
                    case 3: cellbg = Color.FromArgb(FormMain.Conf.ColorSuppOrderReceived); break;
                }

                row.DefaultCellStyle.BackColor = cellbg;
                row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
                row.DefaultCellStyle.SelectionForeColor = Color.DarkBlue;

            }

            // A non-empty contract account highlights only the Account cell, in light yellow.
            if (grid.Columns[e.ColumnIndex].Name == "Account" && obj.ContractAccount != "")
            {
                Color cellbg = row.DefaultCellStyle.BackColor;
                cellbg = Color.FromArgb(255, 255, 128);
                grid.Rows[e.RowIndex].Cells["Account"].Style.BackColor = cellbg;
            }
        }

        private void RefreshControls()
        {
            // Every control listed here starts disabled and is switched on below by grants and row
            // state, so none keeps its state from an earlier call.
            toolPrint.Enabled = false;
            toolAdd.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;

            toolContextEdit.Enabled = false;
            toolContextPos.Enabled = false;
            toolContextPayOrders.Enabled = false;
            toolContextCopy.Enabled = false;

            //. Кнопка Добавить
            if (FormMain.DBase.Users.ActiveUser.GrantPurchase)
            {
                // Add needs only the purchase grant and no selected row, so it is enabled before
                // the early returns below.
                toolAdd.Enabled = true;
            }

            // Without bound data or a current row, everything else stays disabled.
            if (grid.DataSource == null)
                return;

            if (grid.CurrentRow == null)
                return;

            // Printing also needs commercial access. Positions, payment orders and selection need
            // only a row, while edit, delete and copy need the purchase grant.
            if (FormMain.DBase.Users.ActiveUser.GrantCommercialInfo)
                toolPrint.Enabled = true;

            toolPosition.Enabled = true;
            toolSelect.Enabled = true;
            toolContextPos.Enabled = true;
            toolContextPayOrders.Enabled = true;

            if (FormMain.DBase.Users.ActiveUser.GrantPurchase)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
                toolContextEdit.Enabled = true;
                toolContextCopy.Enabled = true;
            }

        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            ClassOrder obj = (ClassOrder)grid.CurrentRow.DataBoundItem;

            // Positions are loaded by order ID alone, with no state set in the filter.
            ClassFilterRec Flt = new ClassFilterRec();
            Flt.Order = obj.ID;

            ClassList<ClassOrderPos> poses = new ClassList<ClassOrderPos>();
            ClassOrder.OrderPosLoad(Flt, poses);

            // If the report named in Conf.ReportSupplyOrder cannot be loaded, the method returns
            // without a message. A false result from Print is reported to the user as the printer
            // not being available.
            Report Report = ClassPrint.LoadReport(FormMain.Conf.ReportSupplyOrder);
            if (Report == null) return;

            ClassPrintSO Print = new ClassPrintSO();
            if (!Print.Print(Report, obj, poses.ToList()))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}

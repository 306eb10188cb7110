/*
 * Builds a supplier-orders report, one row per order position, and shows it in a read-only grid.
 * CalcReport pulls providers, contracts, payment orders, receipt documents and receipt records,
 * then walks the filtered orders and their positions to fill Recs. RefreshTable calls it, applies
 * the toolbar search to the result and binds the grid to Recs. The period and customer-order
 * pickers change the filter fields and trigger RefreshTable. Export writes whatever Recs currently
 * holds, so a search also narrows the export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TalleLia;

namespace Comp
{
    public partial class FormOrdersReport : Form
    {
        private ClassProduct Product;
        /// <summary>
        /// Report rows bound to the grid; RefreshTable may replace this with a new filtered list,
        /// so always read it through the field rather than keeping a reference.
        /// </summary>
        private ClassList<ClassOrdersReport> Recs;
        private ClassTabMenu TabMenu;
        /// <summary>
        /// When false, PeriodBegin and PeriodEnd are kept for the dialog but not applied to the
        /// order filter.
        /// </summary>
        private bool IsPeriod;
        private DateTime PeriodBegin;
        private DateTime PeriodEnd;
        /// <summary>
        /// A fresh empty instance is what the delete handler restores, standing for the cleared
        /// selection.
        /// </summary>
        private ClassCustomerOrder CustomerOrder;
        public FormOrdersReport()
        {
            InitializeComponent();
            this.toolSave.Text = ClassLoc.S(113001, "") + "...";

            this.Product = new ClassProduct();
            this.Recs = new ClassList<ClassOrdersReport>();

            this.IsPeriod = false;
            // Default range runs from 1 January of the current year to today, e.g. 1 Jan to 15
            // Mar, but stays unused until a period is chosen.
            this.PeriodBegin = new DateTime(DateTime.Today.Year, 1, 1);
            this.PeriodEnd = DateTime.Now.Date;
            this.CustomerOrder = new ClassCustomerOrder();

            ClassUI.AdjustForm(this);
            // The column menu is attached to the grid that InitializeComponent has just created,
            // so it must come after that call.
            this.TabMenu = new ClassTabMenu(this.grid);

            ClassKeyPressed.ControlForm(FormMain.Conf, this);

            // Translation runs last so it also covers captions set earlier in the constructor.
            ClassLoc.Translate(this);
        }

        private void FormOrdersReport_Load(System.Object sender, System.EventArgs e)
        {
            ClassLog.WriteEx(this.Name + " Loading");
            // Export stays off until grid_CurrentCellChanged sees bound data with a current row.
            this.toolSave.Enabled = false;

            this.grid.AllowUserToOrderColumns = true;
            // Columns are built by hand below, and each one shows a report property only through
            // its DataPropertyName.
            this.grid.AutoGenerateColumns = false;

            this.grid.RowHeadersVisible = false;

            this.grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            this.grid.Columns.Add("ItemName", ClassLoc.S("Наименование изделия"));
            this.grid.Columns.Add("ItemCode", ClassLoc.S("Обозначение изделия"));
            this.grid.Columns.Add("QtyOrdered", ClassLoc.S("Кол-во"));
            this.grid.Columns.Add("Unit", ClassLoc.S("Ед.изм."));
            this.grid.Columns.Add("Price", ClassLoc.S("Цена"));
            this.grid.Columns.Add("Amount", ClassLoc.S("Сумма"));
            this.grid.Columns.Add("OrderNum", ClassLoc.S("№ заказа"));
            this.grid.Columns.Add("OrderDate", ClassLoc.S("Дата заказа"));
            this.grid.Columns.Add("Bill", ClassLoc.S("№ счета на оплату"));
            this.grid.Columns.Add("PayBill", ClassLoc.S("Платежное поручение"));
            this.grid.Columns.Add("Account", ClassLoc.S("Банковский счет"));
            this.grid.Columns.Add("ContractNum", ClassLoc.S("№ договора"));
            this.grid.Columns.Add("ContractDate", ClassLoc.S("Дата договора"));
            this.grid.Columns.Add("Doc", ClassLoc.S("Товарная накладная"));
            this.grid.Columns.Add("QtyReceived", ClassLoc.S("Приход кол-во"));
            this.grid.Columns.Add("QtyExpected", ClassLoc.S("Недопоставлено кол-во"));
            this.grid.Columns.Add("VendorName", ClassLoc.S("Наименование поставщика"));
            this.grid.Columns.Add("VendorAddress", ClassLoc.S("Адрес поставщика"));
            this.grid.Columns.Add("PositionState", ClassLoc.S("Статус позиции"));

            this.grid.Columns["SN"].Width = 40;
            this.grid.Columns["ItemName"].Width = 180;
            this.grid.Columns["ItemCode"].Width = 80;
            this.grid.Columns["QtyOrdered"].Width = 60;
            this.grid.Columns["Unit"].Width = 50;
            this.grid.Columns["Price"].Width = 70;
            this.grid.Columns["Amount"].Width = 70;
            this.grid.Columns["OrderNum"].Width = 70;
            this.grid.Columns["OrderDate"].Width = 70;
            this.grid.Columns["Bill"].Width = 80;
            this.grid.Columns["PayBill"].Width = 80;
            this.grid.Columns["Account"].Width = 100;
            this.grid.Columns["ContractNum"].Width = 70;
            this.grid.Columns["ContractDate"].Width = 70;
            this.grid.Columns["Doc"].Width = 80;
            this.grid.Columns["QtyReceived"].Width = 60;
            this.grid.Columns["QtyExpected"].Width = 60;
            this.grid.Columns["VendorName"].Width = 120;
            this.grid.Columns["VendorAddress"].Width = 120;
            this.grid.Columns["PositionState"].Width = 80;

            this.grid.Columns["SN"].DataPropertyName = "SN";
            this.grid.Columns["ItemName"].DataPropertyName = "ItemName";
            this.grid.Columns["ItemCode"].DataPropertyName = "ItemCode";
            this.grid.Columns["QtyOrdered"].DataPropertyName = "QtyOrdered";
            // The Unit column shows the text property sUnit, and PayBill, Doc and PositionState
            // likewise bind to differently named properties.
            this.grid.Columns["Unit"].DataPropertyName = "sUnit";
            this.grid.Columns["Price"].DataPropertyName = "Price";
            this.grid.Columns["Amount"].DataPropertyName = "Amount";
            this.grid.Columns["Bill"].DataPropertyName = "Bill";
            this.grid.Columns["PayBill"].DataPropertyName = "PayBillNum";
            this.grid.Columns["Account"].DataPropertyName = "Account";
            this.grid.Columns["OrderNum"].DataPropertyName = "OrderNum";
            this.grid.Columns["OrderDate"].DataPropertyName = "OrderDate";
            this.grid.Columns["ContractNum"].DataPropertyName = "ContractNum";
            this.grid.Columns["ContractDate"].DataPropertyName = "ContractDate";
            this.grid.Columns["Doc"].DataPropertyName = "DocNum";
            this.grid.Columns["QtyReceived"].DataPropertyName = "QtyReceived";
            this.grid.Columns["QtyExpected"].DataPropertyName = "QtyExpected";
            this.grid.Columns["VendorName"].DataPropertyName = "VendorName";
            this.grid.Columns["VendorAddress"].DataPropertyName = "VendorAddress";
            this.grid.Columns["PositionState"].DataPropertyName = "PositionStateName";

            this.grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.grid.Columns["QtyOrdered"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grid.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grid.Columns["QtyReceived"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grid.Columns["QtyExpected"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Quantity and price formats come from the shared configuration, while Amount always
            // uses two decimals, e.g. 1234.5 shows as 1234.50.
            this.grid.Columns["QtyOrdered"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            this.grid.Columns["QtyReceived"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            this.grid.Columns["QtyExpected"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            this.grid.Columns["Price"].DefaultCellStyle.Format = FormMain.Conf.PriceFormat;
            this.grid.Columns["Amount"].DefaultCellStyle.Format = "0.00";

            ClassLog.WriteEx(this.Name + " Loaded");
        }


        private void grid_CurrentCellChanged(System.Object sender, System.EventArgs e)
        {
            // Disable first, so any early return below leaves export off.
            this.toolSave.Enabled = false;

            if (this.grid.DataSource == null)
                return;
            if (this.grid.CurrentRow == null)
                return;

            this.toolSave.Enabled = true;
        }


        private void toolSave_Click(System.Object sender, System.EventArgs e)
        {
            // Property names passed to the exporter, paired by position with aTitles below; both
            // lists must keep the same order and length.
            var aFields = new List<string>();
            aFields.Add("SN");
            aFields.Add("ItemName");
            aFields.Add("ItemCode");
            aFields.Add("QtyOrdered");
            aFields.Add("sUnit");
            aFields.Add("Price");
            aFields.Add("Amount");
            aFields.Add("Bill");
            aFields.Add("PayBillNum");
            aFields.Add("Account");
            aFields.Add("OrderNum");
            aFields.Add("OrderDate");
            aFields.Add("ContractNum");
            aFields.Add("ContractDate");
            aFields.Add("Doc");
            aFields.Add("QtyReceived");
            aFields.Add("QtyExpected");
            aFields.Add("VendorName");
            aFields.Add("VendorAddress");
            aFields.Add("PositionState");

            var aTitles = new List<string>();
            aTitles.Add(ClassLoc.S("№ п/п"));
            aTitles.Add(ClassLoc.S("Наименование изделия"));
            aTitles.Add(ClassLoc.S("Обозначение изделия"));
            aTitles.Add(ClassLoc.S("Кол-во"));
            aTitles.Add(ClassLoc.S("Ед.изм."));
            aTitles.Add(ClassLoc.S("Цена"));
            aTitles.Add(ClassLoc.S("Сумма"));
            aTitles.Add(ClassLoc.S("№ счета на оплату"));
            aTitles.Add(ClassLoc.S("Платежное поручение"));
            aTitles.Add(ClassLoc.S("Банковский счет"));
            aTitles.Add(ClassLoc.S("№ заказа"));
            aTitles.Add(ClassLoc.S("Дата заказа"));
            aTitles.Add(ClassLoc.S("№ договора"));
            aTitles.Add(ClassLoc.S("Дата договора"));
            aTitles.Add(ClassLoc.S("Товарная накладная"));
            aTitles.Add(ClassLoc.S("Приход кол-во"));
            aTitles.Add(ClassLoc.S("Недопоставлено кол-во"));
            aTitles.Add(ClassLoc.S("Наименование поставщика"));
            aTitles.Add(ClassLoc.S("Адрес поставщика"));
            aTitles.Add(ClassLoc.S("Статус позиции"));

            // Exports the current Recs list, which after a search holds only the matching rows;
            // the message appears only when Save reports success.
            if (ClassExport.Save(Recs.ToList<object>(), aFields, "Export", aTitles))
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void RefreshTable()
        {
            // Clearing first lets CalcReport number rows from 1 through Recs.Count + 1.
            this.Recs.Clear();

            CalcReport();

            // Case-insensitive substring match on item name, item code or vendor name; the matches
            // replace Recs, so SN values keep their numbering from the full report and can have
            // gaps.
            if (this.toolSearch.Text != "")
            {
                var q = from x in Recs
                         where
                             x.ItemName.ToLower().Contains(toolSearch.Text.ToLower())
                             || x.ItemCode.ToLower().Contains(toolSearch.Text.ToLower())
                             || x.VendorName.ToLower().Contains(toolSearch.Text.ToLower())
                         select x;

                this.Recs = new ClassList<ClassOrdersReport>(q.ToList());
            }

            // Rebinding to the possibly new list object is needed because filtering swaps the
            // instance.
            this.grid.DataSource = this.Recs;
            this.grid.Refresh();

            this.statusData.Text = this.Recs.Count().ToString();
        }

        /// <summary>
        /// Rewrites the SN cells in displayed order after a sort, so the first visible row becomes
        /// 1, the next 2, and so on.
        /// </summary>
        private void grid_Sorted(System.Object sender, System.EventArgs e)
        {
            for (var i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        private void CalcReport()
        {
            // Provider and contract caches are reloaded so that each order can swap its reference
            // for the full loaded object below.
            FormMain.DBase.ProvidersLoad(0, null);
            ClassCash.RefreshContracts();

            var aPayOrder = new BindingList<ClassPayOrder>();
            // Payment orders, receipt documents and receipt records are loaded once, unfiltered
            // apart from the receipt event, and searched in memory for every order.
            FormMain.DBase.PayOrdersLoad(new ClassFilterRec(), aPayOrder);

            var aDoc = new BindingList<ClassDoc>();
            FormMain.DBase.DocsLoad(new ClassFilterRec() { Event = ClassRec.enumEvent.Receipt }, aDoc);

            var aRecs = new BindingList<ClassRec>();
            FormMain.DBase.RecsLoad(new ClassFilterRec() { Event = ClassRec.enumEvent.Receipt }, aRecs);

            var aFilter = new ClassFilterRec();
            // The order query gets the period and customer-order filter; IsPeriod tells it whether
            // the dates apply.
            aFilter.State = 0;
            aFilter.IsPeriod = IsPeriod;
            aFilter.DTBegin = PeriodBegin;
            aFilter.DTEnd = PeriodEnd;
            aFilter.CustomerOrder = CustomerOrder;

            var Orders = new ClassList<ClassOrder>();
            FormMain.DBase.OrdersLoad(aFilter, Orders);

            if (IsPeriod)
            {
                // The period is also applied here with an exclusive upper bound of the day after
                // PeriodEnd, so the end day is included: for 1 Jan to 31 Mar, an order on 31 Mar
                // at 18:00 passes and one on 1 Apr at 00:00 does not.
                Orders = new ClassList<ClassOrder>(Orders.Where(x => x.Data >= PeriodBegin && x.Data < PeriodEnd.AddDays(1)).ToList());
            }

            foreach (var Order in Orders)
            {
                // When no cached provider or contract matches the ID, the order keeps the object
                // it was loaded with.
                var vProvider = FormMain.DBase.Providers.FirstOrDefault(x => x.ID == Order.Provider.ID);
                if (vProvider != null)
                    Order.Provider = vProvider;
                var vContract = ClassCash.Contracts.FirstOrDefault(x => x.ID == Order.Contract.ID);
                if (vContract != null)
                    Order.Contract = vContract;

                // Only the first payment order linked to this order is used, and every position of
                // the order shares it.
                var vPayOrder = aPayOrder.FirstOrDefault(x => x.Order.ID == Order.ID);

                // A new filter object is built, so the period and customer-order settings above do
                // not reach the position query; only State and the order ID do.
                aFilter = new ClassFilterRec();
                aFilter.State = 0;
                aFilter.Order = Order.ID;

                var OrderPos = new ClassList<ClassOrderPos>();
                Comp.ClassOrder.OrderPosLoad(aFilter, OrderPos);

                foreach (var pos in OrderPos)
                {
                    var rec = new ClassOrdersReport();
                    // Row number is taken from the running count across all orders, e.g. the
                    // second position of the second order, after three earlier rows, gets 5.
                    rec.SN = Recs.Count + 1;
                    rec.Order = Order;
                    rec.OrderPos = pos;

                    if (vPayOrder != null)
                        rec.PayBill = vPayOrder;

                    // Picks the first receipt document of this order that has a receipt record for
                    // the position's component; a position with no such record keeps Doc unset.
                    foreach (var Doc in aDoc.Where(x => x.Order.ID == rec.Order.ID))
                    {
                        var vRec = aRecs.FirstOrDefault(x => x.Doc.ID == Doc.ID && x.Comp.ID == rec.OrderPos.Comp.ID);
                        if (vRec != null)
                        {
                            rec.Doc = Doc;
                            break;
                        }
                    }

                    this.Recs.Add(rec);
                }

                // Logs each order with its contract number and position count.
                ClassLog.WriteEx("Order: " + Order.Num + ", Contract: " + Order.Contract.Num + ", " + 
                    String.Format("Positions: {0}", OrderPos.Count));
            }
        }

        private void toolRefresh_Click(System.Object sender, System.EventArgs e)
        {
            RefreshTable();
        }

        private void toolCustom_Click(System.Object sender, System.EventArgs e)
        {
            this.TabMenu.Show();
        }

        private void refPeriod_EventRefClick()
        {
            // The dialog opens on the current range; cancelling leaves the period and filter
            // untouched.
            var aForm = new DialogPeriod(PeriodBegin, PeriodEnd);
            if (aForm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;
            // Choosing a range switches period filtering on, and the caption shows it in the short
            // date format.
            IsPeriod = true;
            PeriodBegin = aForm.DateBegin;
            PeriodEnd = aForm.DateEnd;

            refPeriod.ObjText = PeriodBegin.ToShortDateString() + " - " + PeriodEnd.ToShortDateString();
            RefreshTable();
        }

        private void refPeriod_EventDelClick()
        {
            // Only the flag is cleared, so the old dates remain as the next dialog's defaults.
            IsPeriod = false;
            RefreshTable();
        }

        private void toolSearch_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Search runs only on Enter, because every other key returns here.
            if (e.KeyCode != Keys.Return)
                return;

            RefreshTable();
        }

        private void refCustomerOrder_EventRefClick()
        {
            // Cancelling the picker keeps the previous customer order.
            var aForm = new FormCustomerOrders();
            if (aForm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            CustomerOrder = aForm.SelectedOrder;
            refCustomerOrder.ObjText = CustomerOrder.FullName;
            RefreshTable();
        }

        private void refCustomerOrder_EventDelClick()
        {
            // Resets to an empty instance instead of null, since CalcReport passes this object
            // straight into the order filter.
            CustomerOrder = new ClassCustomerOrder();
            RefreshTable();
        }

        private void grid_CellFormatting(System.Object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Work is done once per row, on the cell with column index 0; this index follows the
            // column's creation order, so reordering columns by drag does not change which cell
            // triggers it.
            if (e.ColumnIndex != 0)
                return; // SN

            var row = grid.Rows[e.RowIndex];
            // Each row is bound to a ClassOrdersReport item because the grid's data source is
            // Recs.
            var rec = (ClassOrdersReport)row.DataBoundItem;

            // A state of 0 skips coloring, as does a state ID that isn't among the loaded statuses
            // or has no color.
            if (rec.PositionState != 0)
            {
                var vState = FormMain.DBase.Statuses.FirstOrDefault(x => x.ID == rec.PositionState);
                if (vState != null)
                {
                    if (vState.Color != null)
                    {
                        // The stored color is an ARGB integer applied to the whole row's default
                        // style, so every cell in the row gets the background.
                        row.DefaultCellStyle.BackColor = Color.FromArgb((int)vState.Color);
                    }
                }
            }
        }
    }
}

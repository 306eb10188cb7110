/*
 * Shows, read-only, the payment orders of one supplier order. The ClassDB and ClassConfig it uses
 * come from the caller rather than from FormMain. Load builds five columns, then fills the
 * BindingList through PayOrdersLoad with a filter on the order's ID. Finally it binds the grid to
 * that list and shows the count.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Платежные поручения по заказу поставщику (только просмотр).
    /// </summary>
    public partial class FormPayOrders : Form
    {
        private ClassDB DB;
        private ClassOrder Order;
        private BindingList<ClassPayOrder> PayOrders;

        /// <summary>
        /// objOrder must not be null by the time Load runs, because Load reads its FullNumber and
        /// ID.
        /// </summary>
        public FormPayOrders(ClassDB objDB, ClassConfig objConfig, ClassOrder objOrder)
        {
            InitializeComponent();
            DB = objDB;
            Order = objOrder;
            PayOrders = new BindingList<ClassPayOrder>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(objConfig, this);
            ClassLoc.Translate(this);
        }

        private void FormPayOrders_Load(object sender, EventArgs e)
        {
            Text += ": " + Order.FullNumber;
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Number", ClassLoc.S("Номер"));
            grid.Columns["Number"].DataPropertyName = "Number";
            grid.Columns["Number"].Width = 80;
            grid.Columns.Add("Data", ClassLoc.S("Дата"));
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["Data"].Width = 80;
            // "d" is the current culture's short date pattern.
            grid.Columns["Data"].DefaultCellStyle.Format = "d";
            grid.Columns.Add("Amount", ClassLoc.S("Сумма"));
            grid.Columns["Amount"].DataPropertyName = "Amount";
            grid.Columns["Amount"].Width = 90;
            // "0.00" always shows two decimals, so 1234.5 appears as 1234.50, with the culture's
            // decimal separator.
            grid.Columns["Amount"].DefaultCellStyle.Format = "0.00";
            grid.Columns.Add("Account", ClassLoc.S("Счет"));
            grid.Columns["Account"].DataPropertyName = "Account";
            grid.Columns["Account"].Width = 120;
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["Note"].Width = 140;
            ClassFilterRec Filter = new ClassFilterRec();
            // Only OrderID is set on this new filter; all its other fields keep their defaults.
            Filter.OrderID = Order.ID;
            DB.PayOrdersLoad(Filter, PayOrders);
            grid.DataSource = PayOrders;
            statusTotal.Text = PayOrders.Count.ToString();
        }
    }
}

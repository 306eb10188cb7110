/*
 * Lists reserves from the database, filtered by the constructor arguments, and lets the user pick
 * one. The constructor stores the state, and the customer order when given, in Filter. Load
 * defines six bound columns and passes Filter and the empty Reserves list to
 * FormMain.DBase.ReservesLoad. It then binds the list and shows its count. The select button and
 * double-click both store the current row's bound reserve in SelectedReserve and close with OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Резервы компонентов с отбором по состоянию (0 - все) и заказу клиента (null - все).
    /// Выбрать возвращает OK и резерв в SelectedReserve.
    /// </summary>
    public partial class FormReserves : Form
    {
        private ClassList<ClassReserve> Reserves;
        /// <summary>
        /// Set only in the constructor and read only in Load, so the list reflects the filter as it
        /// was when the form was created.
        /// </summary>
        private ClassFilterRec Filter;

        public ClassReserve SelectedReserve { get; private set; }

        public FormReserves(int State, ClassCustomerOrder objCustomerOrder)
        {
            InitializeComponent();
            Reserves = new ClassList<ClassReserve>();
            Filter = new ClassFilterRec();
            Filter.State = State;
            // A null order leaves Filter.CustomerOrder as ClassFilterRec sets it, rather than
            // assigning null.
            if (objCustomerOrder != null) Filter.CustomerOrder = objCustomerOrder;
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormReserves_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Num", ClassLoc.S("Номер"));
            grid.Columns.Add("Data", ClassLoc.S("Дата"));
            grid.Columns.Add("DataEnd", ClassLoc.S("Действует до"));
            grid.Columns.Add("State", ClassLoc.S("Состояние"));
            grid.Columns.Add("Order", ClassLoc.S("Заказ"));
            grid.Columns.Add("User", ClassLoc.S("Пользователь"));
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["DataEnd"].DataPropertyName = "DataEnd";
            // Column names and bound property names differ here (State to sState, Order to
            // CustOrderName, User to UserName). These strings must match properties of
            // ClassReserve.
            grid.Columns["State"].DataPropertyName = "sState";
            grid.Columns["Order"].DataPropertyName = "CustOrderName";
            grid.Columns["User"].DataPropertyName = "UserName";
            grid.Columns["Num"].Width = 70;
            grid.Columns["Data"].Width = 80;
            grid.Columns["DataEnd"].Width = 80;
            grid.Columns["State"].Width = 90;
            grid.Columns["Order"].Width = 130;
            grid.Columns["User"].Width = 100;
            // The "d" format shows the short date pattern of the current culture, without the time
            // part.
            grid.Columns["Data"].DefaultCellStyle.Format = "d";
            grid.Columns["DataEnd"].DefaultCellStyle.Format = "d";
            FormMain.DBase.ReservesLoad(Filter, Reserves);
            grid.DataSource = Reserves;
            statusTotal.Text = Reserves.Count.ToString();
            // Sets the starting enabled state of the select button, for example disabled when no
            // reserves match the filter.
            grid_CurrentCellChanged(sender, e);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSelect.Enabled = grid.DataSource != null && grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header double-clicks, where RowIndex is -1.
            if (e.RowIndex < 0) return;
            toolSelect_Click(sender, e);
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            SelectedReserve = (ClassReserve)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

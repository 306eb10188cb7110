/*
 * Lets the user pick a currency from DB.Currencies, which is loaded when the form opens; the
 * caller reads SelectedCurrency after the dialog returns OK. The select button, or a double-click
 * on a data row, stores the current row's bound ClassCurrency and closes with OK. If the form is
 * closed any other way, SelectedCurrency keeps its default null.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Выбор валюты из справочника; SelectedCurrency читается после OK.
    /// </summary>
    public partial class FormCurrencies : Form
    {
        private ClassDB DB;
        private ClassCurrency _SelectedCurrency;

        public ClassCurrency SelectedCurrency { get { return _SelectedCurrency; } }

        public FormCurrencies(ClassDB objDB)
        {
            InitializeComponent();
            DB = objDB;
            ClassLoc.Translate(this);
        }

        private void FormCurrencies_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns.Add("Symbol", ClassLoc.S("Обозначение"));
            grid.Columns.Add("Code", ClassLoc.S("Код"));
            // With AutoGenerateColumns off, each column binds to the ClassCurrency property that
            // matches its name.
            foreach (DataGridViewColumn Column in grid.Columns) Column.DataPropertyName = Column.Name;
            grid.Columns["Name"].Width = 200;

            DB.CurrenciesLoad();
            grid.DataSource = DB.Currencies;
            statusCount.Text = DB.Currencies.Count.ToString();
            // Sets the select button's initial state; if the list is empty, there is no current
            // row and the button stays disabled.
            grid_CurrentCellChanged(sender, e);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSelect.Enabled = grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            toolSelect_Click(sender, e);
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // Depends on a current row existing, which the enabled state of toolSelect and the
            // RowIndex check ensure.
            _SelectedCurrency = (ClassCurrency)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

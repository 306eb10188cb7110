/*
 * Lists the stock entries passed in, one row per storage with its quantity, and lets the user pick
 * one by button or double-click. After an OK result the caller reads SelectedComp and its store
 * ID.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Размещение компонента: секции, где он лежит, с количеством; выбор одной из них.
    /// </summary>
    public partial class FormWhere : Form
    {
        private BindingList<ClassComponentEx> Stocks;
        private int _StoreID;

        /// <summary>
        /// Секция выбранной строки; читается после OK.
        /// </summary>
        public int StoreID { get { return _StoreID; } }

        /// <summary>
        /// Позиция запаса выбранной строки; читается после OK.
        /// </summary>
        public ClassComponentEx SelectedComp { get; private set; }

        public FormWhere(BindingList<ClassComponentEx> objStocks)
        {
            InitializeComponent();

            Text = ClassLoc.Str("PlacementOfComponent");
            btnOK.Text = ClassLoc.Str("Select");

            Stocks = objStocks;
        }

        private void FormWhere_Load(object sender, EventArgs e)
        {
            // Columns are built by hand and bound through DataPropertyName, so only Name,
            // StoreName and Num of each item are shown.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Name", ClassLoc.Str("ComponentName"));
            grid.Columns.Add("Store", ClassLoc.Str("Storage"));
            grid.Columns.Add("Num", ClassLoc.Str("Qty"));
            grid.Columns["Name"].Width = 180;
            grid.Columns["Store"].Width = 140;
            grid.Columns["Num"].Width = 60;
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Store"].DataPropertyName = "StoreName";
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.DataSource = Stocks;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header has row index -1 and is ignored; any other row
            // goes through the same path as the button.
            if (e.RowIndex < 0) return;
            btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current row, as with an empty list, the form stays open and no result is
            // set.
            if (grid.CurrentRow == null) return;
            // The row's bound object is the item itself from the list given to the constructor.
            SelectedComp = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
            _StoreID = SelectedComp.Store.ID;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

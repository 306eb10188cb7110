/*
 * Loads every equipment item from FormMain.DBase into Items and binds the grid to it. Rows whose
 * ID appears in the list passed in are preselected. Select (the button or a double-click on a row)
 * fills both result properties and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Справочник оборудования. Выбрать возвращает OK, текущую строку в SelectedEquipment и все выделенные строки
    /// в SelectedEquipments; переданные при открытии позиции выделены.
    /// </summary>
    public partial class FormRefEquipments : Form
    {
        /// <summary>
        /// Filled in FormRefEquipments_Load and used as the grid's DataSource.
        /// </summary>
        private ClassList<ClassRefEquipment> Items;
        /// <summary>
        /// Items to preselect, matched by ID only.
        /// </summary>
        private List<ClassRefEquipment> Current;

        /// <summary>
        /// Null until toolSelect_Click runs.
        /// </summary>
        public ClassRefEquipment SelectedEquipment { get; private set; }

        public List<ClassRefEquipment> SelectedEquipments { get; private set; }

        public FormRefEquipments(List<ClassRefEquipment> objCurrent)
        {
            InitializeComponent();
            // A null argument becomes an empty list so the Exists call in Load needs no null
            // check.
            Current = objCurrent ?? new List<ClassRefEquipment>();
            Items = new ClassList<ClassRefEquipment>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormRefEquipments_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Code", ClassLoc.S("Код"));
            grid.Columns["Code"].DataPropertyName = "Code";
            grid.Columns["Code"].Width = 80;
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Name"].Width = 200;
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["Note"].Width = 120;
            FormMain.DBase.RefEquipmentsLoad(Items);
            grid.DataSource = Items;
            statusTotal.Text = Items.Count.ToString();
            // Clears any selection set by binding so that only rows matching Current end up
            // marked.
            grid.ClearSelection();
            foreach (DataGridViewRow Row in grid.Rows)
            {
                // IDs are compared because Items is freshly loaded; for example, an item in
                // Current with ID 7 selects the row whose ID is 7.
                if (Current.Exists(x => x.ID == ((ClassRefEquipment)Row.DataBoundItem).ID)) Row.Selected = true;
            }
            // Called directly so the Select button's state matches the grid once loading is done.
            grid_CurrentCellChanged(sender, e);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSelect.Enabled = grid.DataSource != null && grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header.
            if (e.RowIndex < 0) return;
            toolSelect_Click(sender, e);
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            SelectedEquipment = (ClassRefEquipment)grid.CurrentRow.DataBoundItem;
            // Sorting by Index makes the list follow the grid's row order rather than the order in
            // which rows were selected.
            SelectedEquipments = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(x => x.Index).Select(x => (ClassRefEquipment)x.DataBoundItem).ToList();
            // When no row is selected, the list still returns the current row.
            if (SelectedEquipments.Count == 0) SelectedEquipments.Add(SelectedEquipment);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

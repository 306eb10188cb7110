/*
 * Dialog for choosing a work shift. Load builds four columns, fills Items from FormMain.DBase,
 * binds the grid and sets the Select button state. A double-click on a data row or a press of the
 * Select button stores the bound row in SelectedShift and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Рабочие смены. Выбрать возвращает OK и строку в SelectedShift.
    /// </summary>
    public partial class FormShifts : Form
    {
        private ClassList<ClassShift> Items;

        /// <summary>
        /// Stays null unless a row was chosen; it is meaningful only when ShowDialog returns OK.
        /// </summary>
        public ClassShift SelectedShift { get; private set; }

        public FormShifts()
        {
            InitializeComponent();
            Items = new ClassList<ClassShift>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormShifts_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Des", ClassLoc.S("Обозначение"));
            grid.Columns["Des"].DataPropertyName = "Des";
            grid.Columns["Des"].Width = 120;
            grid.Columns.Add("DateBegin", ClassLoc.S("Начало"));
            grid.Columns["DateBegin"].DataPropertyName = "DateBegin";
            grid.Columns["DateBegin"].Width = 110;
            grid.Columns.Add("DateEnd", ClassLoc.S("Окончание"));
            grid.Columns["DateEnd"].DataPropertyName = "DateEnd";
            grid.Columns["DateEnd"].Width = 110;
            grid.Columns.Add("PersonFIO", ClassLoc.S("Мастер"));
            grid.Columns["PersonFIO"].DataPropertyName = "PersonFIO";
            grid.Columns["PersonFIO"].Width = 100;
            FormMain.DBase.ShiftsLoad(Items);
            grid.DataSource = Items;
            statusTotal.Text = Items.Count.ToString();
            // Called by hand so the Select button starts out matching whether a current row
            // exists, without relying on the grid to raise the event during binding.
            grid_CurrentCellChanged(sender, e);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // An empty list leaves CurrentRow null, so Select is disabled and nothing can be
            // returned.
            toolSelect.Enabled = grid.DataSource != null && grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means a double-click on the column header, which selects nothing.
            if (e.RowIndex < 0) return;
            toolSelect_Click(sender, e);
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            // The grid is bound to Items, so DataBoundItem is the ClassShift object from that
            // list.
            SelectedShift = (ClassShift)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

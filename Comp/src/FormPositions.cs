/*
 * Lists positions loaded through DBase in a read-only two-column grid and lets the caller pick
 * one. Double-clicking a data row or pressing the select button stores the row's bound item in
 * SelectedPosition, sets DialogResult to OK and closes the form. The caller reads SelectedPosition
 * after an OK result.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Справочник должностей и профессий. Выбрать возвращает OK и строку в SelectedPosition.
    /// </summary>
    public partial class FormPositions : Form
    {
        private ClassList<ClassPosition> Items;

        /// <summary>
        /// Stays null unless the form was closed through toolSelect_Click.
        /// </summary>
        public ClassPosition SelectedPosition { get; private set; }

        public FormPositions()
        {
            InitializeComponent();
            Items = new ClassList<ClassPosition>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormPositions_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Code", ClassLoc.S("Код"));
            grid.Columns["Code"].DataPropertyName = "Code";
            grid.Columns["Code"].Width = 80;
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Name"].Width = 260;
            FormMain.DBase.PositionsLoad(Items);
            grid.DataSource = Items;
            statusTotal.Text = Items.Count.ToString();
            // Sets the select button's state once after binding, before any cell change fires.
            grid_CurrentCellChanged(sender, e);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSelect.Enabled = grid.DataSource != null && grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the header was double-clicked, which selects nothing.
            if (e.RowIndex < 0) return;
            toolSelect_Click(sender, e);
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // The double-click path bypasses toolSelect.Enabled, so the row is checked again here.
            if (grid.CurrentRow == null) return;
            SelectedPosition = (ClassPosition)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

/*
 * Tool picker. Load binds the full tools list from FormMain.DBase and preselects every row whose
 * ID matches an item in the list given to the constructor. Select returns the current row in
 * SelectedTool and all selected rows in SelectedTools, then closes with OK. Both properties stay
 * null until Select is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Справочник инструмента и оснастки. Выбрать возвращает OK, текущую строку в SelectedTool и все выделенные строки
    /// в SelectedTools; переданные при открытии позиции выделены.
    /// </summary>
    public partial class FormTools : Form
    {
        private ClassList<ClassTool> Items;
        /// <summary>
        /// Used only for preselection, and matched by ID rather than by reference.
        /// </summary>
        private List<ClassTool> Current;

        public ClassTool SelectedTool { get; private set; }

        public List<ClassTool> SelectedTools { get; private set; }

        public FormTools(List<ClassTool> objCurrent)
        {
            InitializeComponent();
            // A null list becomes an empty one, so no rows are preselected.
            Current = objCurrent ?? new List<ClassTool>();
            Items = new ClassList<ClassTool>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormTools_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Des", ClassLoc.S("Обозначение"));
            grid.Columns["Des"].DataPropertyName = "Des";
            grid.Columns["Des"].Width = 120;
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Name"].Width = 160;
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["Note"].Width = 120;
            FormMain.DBase.ToolsLoad(Items);
            grid.DataSource = Items;
            statusTotal.Text = Items.Count.ToString();
            // This removes the selection the grid makes when bound, so only matching rows end up
            // selected.
            grid.ClearSelection();
            foreach (DataGridViewRow Row in grid.Rows)
            {
                // For example, if the passed list holds IDs 3 and 7, exactly the rows with those
                // IDs become selected.
                if (Current.Exists(x => x.ID == ((ClassTool)Row.DataBoundItem).ID)) Row.Selected = true;
            }
            // Called directly to set the Select button state for the initial current row.
            grid_CurrentCellChanged(sender, e);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSelect.Enabled = grid.DataSource != null && grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            toolSelect_Click(sender, e);
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            SelectedTool = (ClassTool)grid.CurrentRow.DataBoundItem;
            // SelectedRows order can follow the order rows were clicked, so the rows are sorted by
            // grid position.
            SelectedTools = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(x => x.Index).Select(x => (ClassTool)x.DataBoundItem).ToList();
            // If no row is selected, for example after the user deselects all of them, the list
            // falls back to the current row alone.
            if (SelectedTools.Count == 0) SelectedTools.Add(SelectedTool);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

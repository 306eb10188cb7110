/*
 * Shows a read-only list of service reference entries from the database and lets the user pick one
 * for the caller. The constructor prepares the form and an empty list. Load defines four bound
 * columns, fills the list through FormMain.DBase.RefServicesLoad and binds it to the grid.
 * Double-click and the select button share one path: it stores the current row's object in
 * SelectedItem and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Справочник работ, услуг и тары. Выбрать возвращает OK и строку в SelectedItem.
    /// </summary>
    public partial class FormRefServices : Form
    {
        private ClassList<ClassRefService> Items;

        public ClassRefService SelectedItem { get; private set; }

        public FormRefServices()
        {
            InitializeComponent();
            // Created empty here so that Load can fill this same instance and bind it to the grid.
            Items = new ClassList<ClassRefService>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormRefServices_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Code", ClassLoc.S("Код"));
            grid.Columns["Code"].DataPropertyName = "Code";
            grid.Columns["Code"].Width = 80;
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Name"].Width = 200;
            grid.Columns.Add("KindName", ClassLoc.S("Вид"));
            grid.Columns["KindName"].DataPropertyName = "KindName";
            grid.Columns["KindName"].Width = 80;
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["Note"].Width = 100;
            FormMain.DBase.RefServicesLoad(Items);
            grid.DataSource = Items;
            statusTotal.Text = Items.Count.ToString();
            // Called once after binding to set the starting state of the select button, so it is
            // disabled when the list loads empty.
            grid_CurrentCellChanged(sender, e);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSelect.Enabled = grid.DataSource != null && grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking a header never selects.
            if (e.RowIndex < 0) return;
            toolSelect_Click(sender, e);
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            // Because the grid is bound to Items, DataBoundItem is the ClassRefService object from
            // that list.
            SelectedItem = (ClassRefService)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

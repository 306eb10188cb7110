/*
 * Lists and edits the positions of one version of a product's bill of materials. Load builds the
 * columns and calls ShowProduct, which picks a version when none was given and then calls
 * RefreshTable. RefreshTable reloads the positions into the shared Complect list, rebinds the
 * grid, highlights matching rows and updates the buttons. Adding, editing and deleting each write
 * to the database and then call RefreshTable, and picking another product resets the version and
 * goes through ShowProduct.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Перечень элементов изделия: позиции заданной версии перечня, а без нее - действующей
    /// (или последней) версии изделия. Строки заданного компонента выделяются. Позиции
    /// добавляются и изменяются через FormBOMPos. Изделие можно выбрать другое.
    /// </summary>
    public partial class FormBOM : Form
    {
        private ClassDB DB;
        private ClassProduct _Product;
        private string _CompName;
        /// <summary>
        /// Version whose positions are shown. It stays null when there is no product or the product
        /// has no versions, and then every editing button is disabled.
        /// </summary>
        private ClassBomInfo _Bom;
        /// <summary>
        /// One list instance is reused: RefreshTable clears and refills it, and the same list is
        /// handed to FormBOMPos on add and edit.
        /// </summary>
        private ClassList<ClassBOM> Complect = new ClassList<ClassBOM>();

        /// <summary>
        /// An empty CompName turns highlighting off. A null objBom lets ShowProduct choose the
        /// version.
        /// </summary>
        public FormBOM(ClassProduct objProduct, string CompName = "", ClassBomInfo objBom = null)
        {
            InitializeComponent();
            DB = FormMain.DBase;
            _Product = objProduct;
            _CompName = CompName;
            _Bom = objBom;
            ClassUI.AdjustForm(this);
            ClassLoc.Translate(this);
        }

        private void FormBOM_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("RowSN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Position", ClassLoc.S("Поз. обозначение"));
            grid.Columns.Add("PartName", ClassLoc.S("Наименование"));
            grid.Columns.Add("CompCode", ClassLoc.S("Код"));
            grid.Columns.Add("Num", ClassLoc.S("Количество"));
            grid.Columns.Add("sUnit", ClassLoc.S("Ед. изм."));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            foreach (DataGridViewColumn Column in grid.Columns) Column.DataPropertyName = Column.Name;
            grid.Columns["RowSN"].Width = 50;
            grid.Columns["Position"].Width = 150;
            grid.Columns["PartName"].Width = 220;
            grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            ShowProduct();
        }

        private void ShowProduct()
        {
            // A version is chosen only when none is set. The first one in the Working state wins;
            // otherwise the one with the highest Modification is taken. For example, if none of
            // versions 1, 2 and 3 is Working, version 3 is used.
            if (_Product != null && _Bom == null)
            {
                ClassList<ClassBomInfo> boms = new ClassList<ClassBomInfo>();
                DB.BOMsLoad(_Product.ID, boms);
                _Bom = boms.FirstOrDefault(x => x.State == ClassBomInfo.eState.Working);
                if (_Bom == null) _Bom = boms.OrderBy(x => x.Modification).LastOrDefault();
            }

            toolLabelProduct.Text = _Product == null ? "..." : _Product.DisplayName;
            if (_Bom != null) toolLabelProduct.Text += " (" + ClassLoc.S("№ изм.") + " " + _Bom.Modification + ")";

            RefreshTable();
        }

        private void RefreshTable()
        {
            Complect.Clear();
            if (_Bom != null) DB.ComplectLoadByBOM(_Bom.ID, false, Complect);
            // Clearing DataSource first forces the grid to rebind to the same, now refilled,
            // Complect instance.
            grid.DataSource = null;
            grid.DataSource = Complect;

            // A row is highlighted when its component name equals _CompName exactly. With an empty
            // _CompName, no row is.
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (_CompName != "" && ((ClassBOM)row.DataBoundItem).Comp.Name == _CompName)
                    row.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 128);
            }
            statusCount.Text = Complect.Count.ToString();
            // Called directly after rebinding, so the button states match the new rows even if the
            // current cell does not change.
            grid_CurrentCellChanged(this, EventArgs.Empty);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Adding needs a chosen version and the GrantEditDesignDoc right. Editing and deleting
            // also need a current row.
            bool canEdit = _Bom != null && DB.Users.ActiveUser.GrantEditDesignDoc;
            toolAdd.Enabled = canEdit;
            toolEdit.Enabled = canEdit && grid.CurrentRow != null;
            toolDel.Enabled = canEdit && grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored. The check on toolEdit.Enabled keeps
            // double-click within the same rights as the button.
            if (e.RowIndex < 0 || !toolEdit.Enabled) return;
            toolEdit_Click(sender, e);
        }

        private void toolProduct_Click(object sender, EventArgs e)
        {
            FormProducts f = new FormProducts(DB, false, 0);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedProduct == null) return;

            _Product = f.SelectedProduct;
            // Clearing the version makes ShowProduct pick one for the newly chosen product.
            _Bom = null;
            ShowProduct();
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassBOM pos = new ClassBOM();
            pos.Product = _Product.ID;
            pos.BomID = _Bom.ID;
            // The new position is numbered after the last row: with 12 rows it gets RowSN 13.
            pos.RowSN = Complect.Count + 1;
            pos.Complect = Complect;
            FormBOMPos f = new FormBOMPos(pos);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            // A result of 0 from ComplectAdd counts as failure. A warning is shown and the table
            // is not reloaded.
            if (DB.ComplectAdd(f.Complect) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The bound item itself goes to FormBOMPos, and what is saved is f.Complect.
            ClassBOM pos = (ClassBOM)grid.CurrentRow.DataBoundItem;
            pos.Complect = Complect;
            FormBOMPos f = new FormBOMPos(pos);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            if (!DB.ComplectEdit(f.Complect))
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter cancels the delete.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"),
                ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            // Deletes by the ID of the current row. Only on success is the table reloaded.
            if (!DB.ComplectDel(((ClassBOM)grid.CurrentRow.DataBoundItem).ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }
    }
}

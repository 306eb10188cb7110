/*
 * Shows the positions of one corrective invoice in a grid and lets the user add, edit and delete
 * them. The constructor keeps the invoice. Load builds the columns and calls RefreshTable, which
 * reloads Items from FormMain.DBase by the invoice ID and rebinds the grid. Add and edit open
 * FormCorrPos modally and write to the database only when it returns OK. Each successful add, edit
 * or delete ends with RefreshTable, so the grid shows what the database returns, not in-memory
 * changes.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Позиции корректировочного счета-фактуры: строки документа с прежними и новыми количеством
    /// и ценой; добавление и изменение через FormCorrPos, удаление.
    /// </summary>
    public partial class FormCorrPoss : Form
    {
        /// <summary>
        /// Its ID selects which positions are loaded, and it is assigned to every position handed
        /// to FormCorrPos.
        /// </summary>
        private ClassCorrInv _CorrInv;
        private ClassList<ClassCorrPos> Items = new ClassList<ClassCorrPos>();

        public FormCorrPoss(ClassCorrInv objCorrInv)
        {
            InitializeComponent();
            _CorrInv = objCorrInv;
            ClassLoc.Translate(this);
        }

        private void FormCorrPoss_Load(object sender, EventArgs e)
        {
            toolLabelCorrInv.Text = _CorrInv.Num + " - " + _CorrInv.DocNum;

            grid.AutoGenerateColumns = false;
            grid.Columns.Add("RecItemName", ClassLoc.S("Наименование"));
            grid.Columns.Add("OldQty", ClassLoc.S("Количество до"));
            grid.Columns.Add("NewQty", ClassLoc.S("Количество после"));
            grid.Columns.Add("OldPrice", ClassLoc.S("Цена до"));
            grid.Columns.Add("NewPrice", ClassLoc.S("Цена после"));
            foreach (DataGridViewColumn Column in grid.Columns)
            {
                // With AutoGenerateColumns off, only these five columns appear, and each binds to
                // the ClassCorrPos property of the same name. Renaming a column breaks its
                // binding.
                Column.DataPropertyName = Column.Name;
                if (Column.Name != "RecItemName")
                    Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            grid.Columns["RecItemName"].Width = 250;

            RefreshTable();
        }

        private void RefreshTable()
        {
            FormMain.DBase.CorrPossLoad(_CorrInv.ID, Items);
            // Clearing DataSource before assigning the same Items list again forces the grid to
            // rebind. Reassigning the same reference alone would not be seen as a change.
            grid.DataSource = null;
            grid.DataSource = Items;
            statusCount.Text = Items.Count.ToString();
            // Rebinding can change or remove the current row, so the button states are recomputed;
            // with an empty list, edit and delete end up disabled.
            grid_CurrentCellChanged(this, EventArgs.Empty);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolEdit.Enabled = grid.CurrentRow != null;
            toolDel.Enabled = grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so a double-click there opens nothing.
            if (e.RowIndex < 0) return;
            toolEdit_Click(sender, e);
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassCorrPos pos = new ClassCorrPos();
            pos.CorrInv = _CorrInv;
            FormCorrPos f = new FormCorrPos(pos);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            // A return of 0 from CorrPosAdd is treated as failure; the grid is then left
            // unrefreshed.
            if (FormMain.DBase.CorrPosAdd(f.CorrPos) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // Needs a current row; the edit button is enabled only when one exists, and
            // double-click reaches here only from a data row.
            ClassCorrPos pos = (ClassCorrPos)grid.CurrentRow.DataBoundItem;
            pos.CorrInv = _CorrInv;
            FormCorrPos f = new FormCorrPos(pos);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            if (!FormMain.DBase.CorrPosEdit(f.CorrPos))
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"),
                ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            if (!FormMain.DBase.CorrPosDel(((ClassCorrPos)grid.CurrentRow.DataBoundItem).ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }
    }
}

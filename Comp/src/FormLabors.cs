/*
 * Edits the labor data of one process operation: five time values in numeric boxes and a grid of
 * labor rows bound to the operation's Labors list. Load copies the operation's times into the
 * boxes, builds the grid columns and binds the list. Add and delete change the list at once
 * through FormLabor dialogs and the grid. The times are written back only by Save, which runs from
 * the accept button or from a prompt on closing when IsChanged finds a difference.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormLabors : Form
    {
        /// <summary>
        /// The operation being edited, held by reference. The time fields change only in Save,
        /// while Labors is changed directly by add and delete.
        /// </summary>
        private ClassTechProcOp _TechProcOp;
        public FormLabors(ClassTechProcOp newTechProcOp)
        {
            InitializeComponent();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);

            _TechProcOp = newTechProcOp;
        }

        private void FormLabors_Load(object sender, EventArgs e)
        {
            Application.DoEvents();

            toolEdit.Enabled = false;
            toolDel.Enabled = false;

            // When the TotoAdd setting is on, the box is disabled but still loaded and written
            // back by Save.
            if (FormMain.Settings.TotoAdd) numToto.Enabled = false;

            // Меняем на то, что используем - часы или милихасы
            lblTosn.Text = ClassLoc.S("Тосн") + ", " + ClassCash.sUnitTO;
            lblTvsp.Text = ClassLoc.S("Твсп") + ", " + ClassCash.sUnitTO;
            lblTcycle.Text = ClassLoc.S("Тцикл") + ", " + ClassCash.sUnitTO;
            lblTpz.Text = ClassLoc.S("Тпз") + ", " + ClassCash.sUnitTO;
            lblToto.Text = ClassLoc.S("Тобсл") + ", " + ClassCash.sUnitTO;

            // NumericUpDown.Value throws if the value is outside Minimum..Maximum, here 0 to 10000
            // from the designer.
            numTosn.Value = _TechProcOp.Tosn;
            numTvsp.Value = _TechProcOp.Tvsp;
            numTpz.Value = _TechProcOp.Tpz;
            numToto.Value = _TechProcOp.Toto;
            numTcycle.Value = _TechProcOp.Tcycle;

            // Таблица трудовых ресурсов
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("PositionName", ClassLoc.S("Специальность (профессия)"));
            grid.Columns.Add("Level", ClassLoc.S("Требования к разряду"));
            grid.Columns.Add("Qty", ClassLoc.S("Кол-во работников"));
            grid.Columns.Add("T", ClassLoc.S("Тосн") + ", " + ClassCash.sUnitTO);
            grid.Columns.Add("Proc", ClassLoc.S("Трудоемкость на работника"));

            grid.Columns["PositionName"].Width = 200;
            grid.Columns["Level"].Width = 80;
            grid.Columns["Qty"].Width = 80;
            grid.Columns["T"].Width = 50;
            grid.Columns["Proc"].Width = 90;

            grid.Columns["PositionName"].DataPropertyName = "PositionName";
            grid.Columns["Level"].DataPropertyName = "Level";
            grid.Columns["Qty"].DataPropertyName = "Qty";
            // These two columns bind to the sT and sProc properties of the labor item, not to
            // numeric ones.
            grid.Columns["T"].DataPropertyName = "sT";
            grid.Columns["Proc"].DataPropertyName = "sProc";

            grid.Columns["Level"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["T"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            RefreshTable();
        }

        /// <summary>
        /// Edit and delete are enabled only while a list is bound and a row is current, so their
        /// handlers can read CurrentRow without a null check.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Кнопки
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            grid.ReadOnly = true;
            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;
            toolEdit.Enabled = true;
            toolDel.Enabled = true;
            grid.ReadOnly = false;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            // A fresh labor is added to the list only if the dialog returns OK; cancelling
            // discards it.
            FormLabor f = new FormLabor(new ClassTechProcOp.ClassLabor());
            if (f.ShowDialog(this) != DialogResult.OK) return;
            _TechProcOp.Labors.Add(f.Labor);
            RefreshTable();
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The bound row object itself goes to the dialog, and the grid is refreshed only after
            // OK.
            FormLabor f = new FormLabor((ClassTechProcOp.ClassLabor)grid.CurrentRow.DataBoundItem);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            RefreshTable();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter cancels the deletion.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            ClassTechProcOp.ClassLabor itemt = (ClassTechProcOp.ClassLabor)grid.CurrentRow.DataBoundItem;
            _TechProcOp.Labors.Remove(itemt);
            // Only repaints and updates the count, without rebinding as RefreshTable does.
            grid.Invalidate();
            statusTotal.Text = _TechProcOp.Labors.Count.ToString();
        }

        private void RefreshTable()
        {
            // The same list instance is assigned on every call, so the grid always shows the
            // operation's current Labors.
            grid.DataSource = _TechProcOp.Labors;

            grid.Refresh();
            statusTotal.Text = _TechProcOp.Labors.Count.ToString();
        }

        private void FormLabors_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set by the accept button after Save, so that closing does not ask again.
            if (FlagClose) return;
            if (!IsChanged()) return;
            if (MessageBox.Show(this, ClassLoc.S("Сохранить изменения?"), ClassLoc.S("Сохранить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) Save();
        }

        private bool FlagClose = false;

        private void toolSelect_Click(object sender, EventArgs e)
        {
            Save();
            FlagClose = true;
            Close();
        }

        private void Save()
        {
            _TechProcOp.Tosn = numTosn.Value;
            _TechProcOp.Tvsp = numTvsp.Value;
            _TechProcOp.Tpz = numTpz.Value;
            _TechProcOp.Toto = numToto.Value;
            _TechProcOp.Tcycle = numTcycle.Value;
        }

        /// <summary>
        /// Compares only the five times, so changes made only to the labor list never bring up the
        /// save prompt.
        /// </summary>
        private bool IsChanged()
        {
            if (_TechProcOp.Tosn != numTosn.Value) return true;
            if (_TechProcOp.Tvsp != numTvsp.Value) return true;
            if (_TechProcOp.Tpz != numTpz.Value) return true;
            if (_TechProcOp.Toto != numToto.Value) return true;
            if (_TechProcOp.Tcycle != numTcycle.Value) return true;
            return false;
        }
    }
}

/*
 * Shows the unit conversion factors in a read-only grid and lets users with catalog editing rights
 * add, edit and delete them. The constructor localizes the texts and creates the list; Load
 * defines the bound columns and calls RefreshTable, which loads all factors through the ClassDB
 * passed in, attaches cached component objects and rebinds the grid. Edit and delete act on the
 * object bound to the current row and are enabled only while a row is current and the user has the
 * right.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace Comp
{
    public partial class FormUnitsKoefs : Form
    {

        /// <summary>
        /// Database object supplied by the caller; used for loading, rights checks and every
        /// change.
        /// </summary>
        ClassDB DB;

        /// <summary>
        /// Bound as the grid's DataSource; RefreshTable refills it.
        /// </summary>
        ClassList<ClassUnitK> _Koefs;

        public FormUnitsKoefs(ClassDB objDB)
        {
            InitializeComponent();

            Text = ClassLoc.S(203012);

            toolAdd.Text = ClassLoc.S(205001) + "...";
            toolEdit.Text = ClassLoc.S(205002) + "...";
            toolDel.Text = ClassLoc.S(205003);

            statusInfo.Text = ClassLoc.S(111002) + ":";

            DB = objDB;
            _Koefs = new ClassList<ClassUnitK>();

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);

        }

        private void FormUnitsKoefs_Load(object sender, EventArgs e)
        {
            // Processes pending window messages before the grid is built.
            Application.DoEvents();

            // Add depends only on the user's right; edit and delete stay off until
            // grid_CurrentCellChanged sees a current row.
            if (DB.Users.ActiveUser.GrantEditCatalogs == false) toolAdd.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;

            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("BaseName", ClassLoc.S(344001));
            grid.Columns.Add("Koef", ClassLoc.S(343003));
            grid.Columns.Add("AltName", ClassLoc.S(344002));
            grid.Columns.Add("CompName", ClassLoc.S("Применяемость"));

            grid.Columns["BaseName"].Width = 120;
            grid.Columns["Koef"].Width = 90;
            grid.Columns["AltName"].Width = 140;
            grid.Columns["CompName"].Width = 180;          

            // Columns bind to ClassUnitK properties by name, since AutoGenerateColumns is off.
            grid.Columns["BaseName"].DataPropertyName = "BaseUnitName";
            grid.Columns["Koef"].DataPropertyName = "Koef";
            grid.Columns["AltName"].DataPropertyName = "AltUnitName";
            grid.Columns["CompName"].DataPropertyName = "CompName";

            grid.Columns["Koef"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            RefreshTable();

        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            // Both buttons stay disabled while nothing is bound or no row is current.
            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            if (DB.Users.ActiveUser.GrantEditCatalogs == true)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
            }
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            FormUnitsKoef F = new FormUnitsKoef(new ClassUnitK());

            if (F.ShowDialog(this) != DialogResult.OK) return;
            // A result of 0 is treated as failure and reported with a hint about duplicate data;
            // on success the whole table is reloaded.
            if (DB.UnitKoefAdd(F.UnitK) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();

        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            FormUnitsKoef F = new FormUnitsKoef((ClassUnitK)grid.CurrentRow.DataBoundItem);

            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (DB.UnitKoefEdit(F.UnitK) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S(205002), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // After a successful edit the grid is only repainted, not reloaded.
            grid.Invalidate();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter cancels the deletion.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            ClassUnitK U = (ClassUnitK)grid.CurrentRow.DataBoundItem;
            if (DB.UnitKoefDel(U) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            grid.Invalidate();

            statusTotal.Text = _Koefs.Count.ToString();
        }

        void RefreshTable()
        {
            DB.UnitKoefLoad(_Koefs);

            ClassCash.RefreshComponents();
            foreach (ClassUnitK K in _Koefs)
            {
                // Replaces each factor's component with the cached instance of the same ID when
                // one is found.
                var comp = ClassCash.Components.FirstOrDefault(x => x.ID == K.Comp.ID);
                if (comp != null)
                {
                    K.Comp = comp;
                }
            }


            grid.DataSource = _Koefs;
            grid.Refresh();

            statusTotal.Text = _Koefs.Count.ToString();
        }
    }
}

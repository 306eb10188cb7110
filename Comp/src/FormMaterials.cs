/*
 * Dialog for editing a list of ClassComponentEx materials, where Num holds the quantity of each.
 * The constructor copies the caller's list, the grid binds to that copy, and the caller reads the
 * result through Materials after the dialog closes. Add picks a component in FormComponents and
 * appends it, Delete removes the current row, and Edit opens the Qty cell of the current row for
 * typing. Accepting sets DialogResult.OK directly; any other close asks whether to save, and Yes
 * also gives OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormMaterials : Form
    {
        private ClassList<ClassComponentEx> _Materials;
        public ClassList<ClassComponentEx> Materials 
        { 
            get { return _Materials; } 
        }
        /// <summary>
        /// Set only in toolSelect_Click, so the closing handler skips its save question for that
        /// path.
        /// </summary>
        private bool FlagClose;


        public FormMaterials(ClassList<ClassComponentEx> newMaterials) 
        {
            InitializeComponent();

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);

            // Each source item is rebuilt through the ClassComponentEx constructor with Num copied
            // explicitly, and the items go into a new list, so grid edits and removals change only
            // this copy.
            _Materials = new ClassList<ClassComponentEx>(newMaterials.Select(x => new ClassComponentEx(x) { Num = x.Num }).ToList());
        }

        private void FormMaterials_Load(object sender, EventArgs e)
        {
            ClassLog.WriteEx(Name + " Loading");
            // Runs pending window messages before the grid is set up.
            Application.DoEvents();

            toolEdit.Enabled = false;
            toolDel.Enabled = false;

            // With column generation off, only the three columns added below appear when
            // DataSource is set.
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;

            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns.Add("Unit", ClassLoc.S("Ед. изм."));
            grid.Columns.Add("Qty", ClassLoc.S("Кол-во"));

            grid.Columns["Name"].Width = 200;
            grid.Columns["Unit"].Width = 80;
            grid.Columns["Qty"].Width = 80;

            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Unit"].DataPropertyName = "sUnit";
            // Qty binds to Num and is the only column not marked read-only below, so it is the one
            // cell users can edit.
            grid.Columns["Qty"].DataPropertyName = "Num";

            grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Qty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;

            grid.Columns["Name"].ReadOnly = true;
            grid.Columns["Unit"].ReadOnly = true;

            RefreshTable();
            ClassLog.WriteEx(Name + " Loaded");
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolEdit.Enabled = false;
            toolDel.Enabled = false;

            // Editing is blocked until there is bound data and a current row; after that, the
            // per-column flags keep Name and Unit read-only and leave only Qty open.
            grid.ReadOnly = true;

            if (grid.DataSource == null)
                return;
            if (grid.CurrentRow == null)
                return;

            // These buttons are enabled only while CurrentRow is non-null, which toolDel_Click and
            // toolEdit_Click rely on.
            toolEdit.Enabled = true;
            toolDel.Enabled = true;

            grid.ReadOnly = false;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassLog.WriteEx(Name + " Add_Click");
            FormComponents FormSelect = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
            
            // The list changes only when the picker returns OK; cancelling leaves it as it was.
            if (FormSelect.ShowDialog(this) == DialogResult.OK)
            {
                // The selection is wrapped in a new object; its Num comes from whatever that
                // constructor sets.
                ClassComponentEx NewComp = new ClassComponentEx(FormSelect.SelectedComponent);
                _Materials.Add(NewComp);
                RefreshTable();
            }
            ClassLog.WriteEx(Name + " Add_Click()");
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // CurrentRow is non-null here because the button is disabled without a current row.
            ClassComponentEx cur = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
            _Materials.Remove(cur);
            // Repaints and updates the count without setting DataSource again as RefreshTable
            // does.
            grid.Invalidate();
            statusTotal.Text = _Materials.Count.ToString();
        }

        private void RefreshTable()
        {
            ClassLog.WriteEx(Name + " RefreshTable");
            // Sets DataSource to the same list each time, then updates the total in the status
            // bar.
            grid.DataSource = _Materials;
            grid.Refresh();
            statusTotal.Text = _Materials.Count.ToString();
            ClassLog.WriteEx(Name + " RefreshTable(" + _Materials.Count.ToString() + ")");
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            ClassLog.WriteEx(Name + " Edit_Click");
            // Moves the current cell to the Qty column of the same row, then BeginEdit(true)
            // selects its text for typing.
            grid.CurrentCell = grid["Qty", grid.CurrentCell.RowIndex];
            grid.BeginEdit(true);
            ClassLog.WriteEx(Name + " Edit_Click()");
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The grid raises this when a cell value cannot be used, for example non-numeric text
            // in Qty; the messages come from ClassLoc ids 159003 and 159004.
            MessageBox.Show(ClassLoc.S(159003), ClassLoc.S(159004), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            e.Cancel = true;
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, because Close runs FormClosing, which checks it.
            FlagClose = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FormMaterials_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!FlagClose)
            {
                // Yes sets OK, so the caller takes the edited list; No leaves the DialogResult the
                // close already set, and the form still closes.
                if (MessageBox.Show(this, ClassLoc.S("Сохранить перед закрытием?"), ClassLoc.S("Сохранить"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
    }
}

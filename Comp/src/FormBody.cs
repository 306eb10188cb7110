/*
 * Binds the grid straight to DB.Bodies, so every row is the package object itself. The property
 * grid edits that object in place, and each change is written through DB.BodyEdit. The current row
 * decides which buttons are enabled and what the property grid shows. Adds and edits set a flag
 * that makes closing reload the list. Picking is possible only when the owner form is not the main
 * form.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Packages catalog over DB.Bodies: add, edit in the property grid, delete, photo; opened by
    /// another form, it also returns the picked package through SelectedBody.
    /// </summary>
    public partial class FormBody : Form
    {
        private ClassDB DB;
        private ClassBody _SelectedBody;
        /// <summary>
        /// Set in Load when the owner's name is not "FormMain"; only then can the Select button be
        /// enabled.
        /// </summary>
        private bool FlagCanSelect;
        /// <summary>
        /// Set by add and edit; FormClosing reloads DB.Bodies only when it is true.
        /// </summary>
        private bool FlagNeedSort;

        public ClassBody SelectedBody { get { return _SelectedBody; } }

        public FormBody(ClassDB objDB)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("Packages");
            toolAdd.Text = ClassLoc.Str("Add");
            toolDel.Text = ClassLoc.Str("Delete");
            toolPhoto.Text = ClassLoc.Str("Image") + "...";
            toolSelect.Text = ClassLoc.Str("Select");
            statusInfo.Text = ClassLoc.Str("InTotal") + ":";

            DB = objDB;

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
        }

        private void FormBody_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            // Owner is read without a null check, so the form has to be shown with an owner.
            if (this.Owner.Name != "FormMain") FlagCanSelect = true;

            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Name", ClassLoc.Str("Name"));
            grid.Columns.Add("Pins", ClassLoc.Str("Pins"));
            grid.Columns.Add("Description", ClassLoc.Str("Description"));
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Pins"].DataPropertyName = "Pins";
            grid.Columns["Description"].DataPropertyName = "Description";
            grid.Columns["Name"].Width = 120;
            grid.Columns["Pins"].Width = 60;
            grid.Columns["Description"].Width = 200;
            grid.DataSource = DB.Bodies;

            statusCount.Text = DB.Bodies.Count.ToString();
        }

        private void FormBody_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Adds and edits change DB.Bodies in place; reloading sorts it by name again.
            // Unbound first: a grid left bound to DB.Bodies would go on taking its changes.
            grid.DataSource = null;
            if (FlagNeedSort) DB.BodiesLoad();
        }

        /// <summary>
        /// Everything is disabled first and enabled again only when a row is current. This lets the
        /// Delete, Photo and Select handlers use CurrentRow without a null check.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolDel.Enabled = false;
            toolPhoto.Enabled = false;
            toolSelect.Enabled = false;
            prop.SelectedObject = null;
            if (grid.CurrentRow == null) return;

            toolDel.Enabled = true;
            toolPhoto.Enabled = true;
            if (FlagCanSelect) toolSelect.Enabled = true;
            prop.SelectedObject = (ClassBody)grid.CurrentRow.DataBoundItem;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassBody Body = new ClassBody();
            Body.Name = ClassLoc.Str("NewPackage");
            // BodyAdd appends the package to DB.Bodies, so it shows as the last row.
            if (DB.BodyAdd(Body) == 0)
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Moves to the appended row: with 5 packages before the add, RowCount is 6 and row
            // index 5 is selected. This raises CurrentCellChanged, which shows the new package in
            // the property grid.
            grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[0];
            statusCount.Text = DB.Bodies.Count.ToString();
            FlagNeedSort = true;
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // Button2 (No) is the default, so pressing Enter does not delete.
            if (res == DialogResult.No) return;

            if (!DB.BodyDel((ClassBody)grid.CurrentRow.DataBoundItem))
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The count is refreshed whether or not the delete succeeded.
            statusCount.Text = DB.Bodies.Count.ToString();
        }

        private void toolPhoto_Click(object sender, EventArgs e)
        {
            ClassBody Body = (ClassBody)grid.CurrentRow.DataBoundItem;
            FormPhoto F = new FormPhoto(Body.Name, Body.Img.Photo, true);
            if (F.ShowDialog(this) != DialogResult.OK) return;

            // A removed photo is stored as NULL.
            Body.Img.Photo = F.Photo;
            byte[] Img = null;
            // The new photo is set on the object before saving, so it stays in memory even when
            // the save fails.
            if (Body.Img.Photo != null) Img = Body.Img.olePhoto;
            if (!DB.BodyPhotoSave(Body.ID, Img))
            {
                MessageBox.Show(ClassLoc.Str("FailedSaveImage"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            grid.InvalidateRow(grid.CurrentRow.Index);
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // SelectedBody stays null unless Select is clicked.
            _SelectedBody = (ClassBody)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The property grid has already changed the object; on a failed save it keeps the new
            // value in memory, and the flag below is still set.
            if (!DB.BodyEdit((ClassBody)grid.CurrentRow.DataBoundItem))
            {
                MessageBox.Show(ClassLoc.Str("FailedSave") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Redraws the whole grid so the edited values show in the bound row.
            grid.Invalidate();
            FlagNeedSort = true;
        }
    }
}

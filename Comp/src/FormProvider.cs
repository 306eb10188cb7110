/*
 * Binds the grid straight to DB.Providers and shows the current row's object in the property grid,
 * so an edit there changes that object and is then saved through DB.ProviderEdit. Adding, editing
 * and deleting each go to DB at once, and the count label is refreshed afterwards. FlagCanSelect
 * is set at load from the owner form and decides whether Select can be used. FlagNeedSort is set
 * by adds and edits and is read on closing. A caller reads SelectedProvider or SelectedProviders
 * after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Distributors catalog over DB.Providers: add, edit in the property grid, delete, clear the
    /// stored logins; opened by another form, it also returns the picked one through
    /// SelectedProvider.
    /// </summary>
    public partial class FormProvider : Form
    {
        /// <summary>
        /// Shared store supplied by the caller; the grid shows its Providers list itself, not a
        /// copy.
        /// </summary>
        private ClassDB DB;
        private ClassProvider _SelectedProvider;
        /// <summary>
        /// Set only in FormProvider_Load; grid_CurrentCellChanged reads it to enable Select.
        /// </summary>
        private bool FlagCanSelect;
        /// <summary>
        /// Set by toolAdd_Click and prop_PropertyValueChanged; FormProvider_FormClosing reads it.
        /// </summary>
        private bool FlagNeedSort;

        public ClassProvider SelectedProvider { get { return _SelectedProvider; } }
        public List<ClassProvider> SelectedProviders { get { return _SelectedProviders; } }
        /// <summary>
        /// toolSelect_Click adds the current provider and then closes the form, so this list holds
        /// at most one item.
        /// </summary>
        private List<ClassProvider> _SelectedProviders = new List<ClassProvider>();

        public FormProvider(ClassDB objDB)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("Distributors");
            toolAdd.Text = ClassLoc.Str("AddNewDistributor");
            toolDel.Text = ClassLoc.Str("Delete");
            toolEmpty.Text = ClassLoc.Str("LoginsAndPasswords") + ": " + ClassLoc.Str("ClearAll");
            toolSelect.Text = ClassLoc.Str("Select");
            statusInfo.Text = ClassLoc.Str("InTotal") + ":";

            DB = objDB;

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
        }

        /// <summary>
        /// The later version's pickers pass the kind of partner; the Providers table keeps no
        /// kind, so every distributor is listed.
        /// </summary>
        public FormProvider(ClassDB objDB, ClassProvider.eType Type) : this(objDB)
        {
        }

        private void FormProvider_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            // Select is offered only when the form was opened by a form whose Name is not
            // "FormMain".
            if (this.Owner.Name != "FormMain") FlagCanSelect = true;

            // The columns are added by hand and bound through DataPropertyName, so only these four
            // ClassProvider properties are shown.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Name", ClassLoc.Str("Name"));
            grid.Columns.Add("FullName", ClassLoc.Str("FullName"));
            grid.Columns.Add("City", ClassLoc.Str("City"));
            grid.Columns.Add("Site", "URL");
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["FullName"].DataPropertyName = "FullName";
            grid.Columns["City"].DataPropertyName = "City";
            grid.Columns["Site"].DataPropertyName = "Site";
            grid.Columns["Name"].Width = 100;
            grid.Columns["FullName"].Width = 180;
            grid.Columns["City"].Width = 90;
            grid.Columns["Site"].Width = 140;
            // The grid is bound to the live list, so the count below and later row lookups reflect
            // DB.Providers directly.
            grid.DataSource = DB.Providers;

            statusCount.Text = DB.Providers.Count.ToString();
        }

        private void FormProvider_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Adds and edits change DB.Providers in place; reloading sorts it by name again.
            // Unbound first: a grid left bound to DB.Providers would go on taking its changes.
            grid.DataSource = null;
            if (FlagNeedSort) DB.ProvidersLoad();
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            prop.SelectedObject = null;
            // CurrentRow is null when the grid is empty or has no current cell, so Delete and
            // Select stay disabled and the property grid stays empty.
            if (grid.CurrentRow == null) return;

            toolDel.Enabled = true;
            if (FlagCanSelect) toolSelect.Enabled = true;
            // The property grid receives the list's own object, so its edits change the row in
            // place before prop_PropertyValueChanged saves them.
            prop.SelectedObject = (ClassProvider)grid.CurrentRow.DataBoundItem;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            // ProviderAdd appends the distributor to DB.Providers, so it shows as the last row.
            if (DB.ProviderAdd(new ClassProvider()) == 0)
            {
                // A zero result from ProviderAdd is treated as failure, and the message points to
                // a uniqueness clash.
                MessageBox.Show(ClassLoc.Str("OperationFailed") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Moving to the new last row raises grid_CurrentCellChanged, which puts the blank
            // provider into the property grid to be filled in.
            grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[0];
            statusCount.Text = DB.Providers.Count.ToString();
            FlagNeedSort = true;
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.No) return;

            // Delete is enabled only while CurrentRow exists. Because of &&, ProviderDel runs only
            // if ManProDelByPro returns true.
            ClassProvider Provider = (ClassProvider)grid.CurrentRow.DataBoundItem;
            // The supply links to manufacturers go first, as in FormManufact.
            bool ok = DB.ManProDelByPro(Provider.ID) && DB.ProviderDel(Provider);
            // One message covers a failure in either step.
            if (!ok)
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The count is refreshed whether or not the delete succeeded.
            statusCount.Text = DB.Providers.Count.ToString();
        }

        private void toolEmpty_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(ClassLoc.Str("LoginsAndPasswords") + ": " + ClassLoc.Str("ClearAll") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("LoginsAndPasswords"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.No) return;

            // ProvidersEmpty reloads DB.Providers, the list the grid is bound to.
            if (!DB.ProvidersEmpty())
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("LoginsAndPasswords"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Repaints the rows from the reloaded list.
            grid.Refresh();
            statusCount.Text = DB.Providers.Count.ToString();
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            _SelectedProvider = (ClassProvider)grid.CurrentRow.DataBoundItem;
            _SelectedProviders.Add(_SelectedProvider);
            // Setting DialogResult before Close lets the owner's ShowDialog return OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Saves the object that the property grid has just changed. It is the current row's
            // item, the same one shown in prop.
            if (!DB.ProviderEdit((ClassProvider)grid.CurrentRow.DataBoundItem))
            {
                MessageBox.Show(ClassLoc.Str("FailedSave") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Repaints the grid so the row shows the edited values.
            grid.Invalidate();
            FlagNeedSort = true;
        }
    }
}

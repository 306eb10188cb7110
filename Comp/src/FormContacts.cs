/*
 * Shows a grid of contacts for the organization picked in refOrg, with search, add, edit, delete
 * and return-selection actions. RefreshTable is the one reload path: it loads contacts for
 * _Partner.ID, filters them by the search phrase, points each contact's Org at the matching
 * DB.Providers entry and rebinds the grid. RefreshControls sets which buttons are enabled from the
 * active user's GrantEditCatalogs and whether a row is current; it runs on load and on every
 * current-cell change. Callers read SelectedContact and SelectedContacts after an OK result from
 * the Select button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormContacts : Form
    {
        ClassTabMenu TabMenu;

        ClassDB DB;
        ClassProvider _Partner;
        ClassList<ClassContact> _Contacts;
        ClassContact _SelectedContact;
        List<ClassContact> _SelectedContacts;

        public ClassContact SelectedContact
        {
            get { return _SelectedContact; }
        }
        public List<ClassContact> SelectedContacts
        {
            get { return _SelectedContacts; }
        }
        public int ContactQty
        {
            get { return _Contacts.Count; }
        }

        public FormContacts(ClassProvider newPartner, List<ClassContact> selectedContacts = null)
        {
            InitializeComponent();

            DB = FormMain.DBase;
            // A null partner is replaced with a new ClassProvider so later reads of _Partner.ID
            // and Name need no null checks.
            if (newPartner != null) _Partner = (ClassProvider)newPartner.Clone();
            else _Partner = new ClassProvider();

            _Contacts = new ClassList<ClassContact>();
            // The caller's list is only read in Load to preselect rows; toolSelect_Click replaces
            // it with a new list.
            _SelectedContacts = selectedContacts;

            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormContacts_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            RefreshControls();

            if (_Partner.ID != 0) refOrg.ObjText = _Partner.Name;

            // Columns are built by hand with AutoGenerateColumns off, so only these five
            // properties show. MultiSelect is switched on here, overriding the designer value, so
            // Select can return several rows.
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = true;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Name", ClassLoc.S("ФИО"));
            grid.Columns.Add("Email", ClassLoc.S("E-mail"));
            grid.Columns.Add("Phone", ClassLoc.S("Телефон"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns.Add("Org", ClassLoc.S("Организация"));

            grid.Columns["Name"].Width = 120;
            grid.Columns["Email"].Width = 120;
            grid.Columns["Phone"].Width = 110;
            grid.Columns["Note"].Width = 120;
            grid.Columns["Org"].Width = 110;

            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Email"].DataPropertyName = "Email";
            grid.Columns["Phone"].DataPropertyName = "Phone";
            grid.Columns["Note"].DataPropertyName = "Note";
            // The organization column binds to OrgName rather than Org.
            grid.Columns["Org"].DataPropertyName = "OrgName";

            // Must run after the columns exist and before preselection, which walks grid.Rows.
            RefreshTable();

            //Выделить  выделенные записи в таблице
            if (_SelectedContacts != null)
                foreach (DataGridViewRow row in grid.Rows)
                {
                    ClassContact c = (ClassContact)row.DataBoundItem;
                    // Matching is by ID, so a passed contact selects its row even when it is a
                    // different object. Non-matching rows are explicitly deselected, clearing any
                    // selection the grid made when bound.
                    if (_SelectedContacts.Exists(x => x.ID == c.ID))
                        row.Selected = true;
                    else
                        row.Selected = false;
                }
        }
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            RefreshControls();
        }
        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassContact C = new ClassContact();
            // New contacts take the current partner as their organization.
            C.Org = _Partner;
            FormContact F = new FormContact(C);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.Contact == null) return;
            // A return of 0 from ContactAdd is treated as failure.
            if (DB.ContactAdd(C) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The bound object itself is edited, so after a successful save grid.Invalidate only
            // repaints instead of reloading.
            ClassContact C = (ClassContact)grid.CurrentRow.DataBoundItem;
            // With no organization chosen, the contact keeps the provider linked to it in
            // RefreshTable.
            if (_Partner.ID != 0) C.Org = _Partner;
            FormContact F = new FormContact(C);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (!DB.ContactEdit(C))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S(""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            grid.Invalidate();
        }
        private void toolDel_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter cancels the delete.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            ClassContact C = (ClassContact)grid.CurrentRow.DataBoundItem;
            if (!DB.ContactDel(C.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // RefreshControls enables Select only when a current row exists, so CurrentRow is set
            // here.
            _SelectedContact = (ClassContact)grid.CurrentRow.DataBoundItem;
            _SelectedContacts = new List<ClassContact>();
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                ClassContact C = (ClassContact)row.DataBoundItem;
                _SelectedContacts.Add(C);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        private void RefreshTable()
        {
            // Loads the contacts for the current partner ID into _Contacts.
            DB.ContactsLoad(_Partner.ID, _Contacts);

            //Выборка по фразе
            if (toolSearch.Text != "")
            {
                // The search is case-insensitive and covers Name, Phone and Note but not Email.
                // For example, "ива" keeps a contact named "Иванов". The filtered result replaces
                // _Contacts, so ContactQty and the next load both use the filtered list.
                string s = toolSearch.Text.ToLower();
                var result = _Contacts.Where(x => x.Name.ToLower().Contains(s) || x.Phone.ToLower().Contains(s) || x.Note.ToLower().Contains(s));
                _Contacts = new ClassList<ClassContact>(result.ToList());
            }

            foreach (ClassContact contact in _Contacts)
            {
                // Contacts whose Org ID is not in DB.Providers keep the Org object they were
                // loaded with.
                ClassProvider provider = DB.Providers.FirstOrDefault(x => x.ID == contact.Org.ID);
                if (provider != null) contact.Org = provider; //Если нашли организацию в каталоге - ссылка теперь на неё
            }

            grid.DataSource = _Contacts;
            grid.Refresh();

            // Shows the count after filtering.
            statusTotal.Text = _Contacts.Count.ToString();
        }
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            //Только по нажатию Enter
            if (e.KeyCode != Keys.Return) return;
            // Reloads from the database, not just the filter, so the search also picks up changes
            // made elsewhere.
            RefreshTable();
        }
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }
        private void refOrg_EventRefClick()
        {
            // On OK, the chosen provider is cloned into _Partner and the table reloads for it.
            FormProvider F = new FormProvider(DB, ClassProvider.eType.All);
            if (F.ShowDialog(this) != DialogResult.OK) return;

            _Partner = (ClassProvider)F.SelectedProvider.Clone();
            refOrg.ObjText = _Partner.Name;

            RefreshTable();
        }
        private void refOrg_EventDelClick()
        {
            // Only the ID is cleared; the old Name stays in _Partner, and new contacts added
            // afterwards get this provider with ID 0.
            _Partner.ID = 0;
            RefreshTable();
        }
        private void RefreshControls()
        {
            // Add depends only on the grant. Edit and Delete also need a current row. Select needs
            // a current row whatever the grant.
            toolAdd.Enabled = DB.Users.ActiveUser.GrantEditCatalogs;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;

            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            if (DB.Users.ActiveUser.GrantEditCatalogs)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
            }
            toolSelect.Enabled = true;
        }
    }
}

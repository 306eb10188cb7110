/*
 * Edits a role's name, note and grants. Load lists grants 1 to MAX_GRANTS_COUNT with their current
 * check state. On save, the checked items are packed into the Grants bit mask. A role with ID 0 is
 * inserted through FormMain.DBase.RoleAdd, and a returned ID of 0 keeps the form open with a
 * warning.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Роль пользователя: наименование, примечание и полномочия. Новая роль (ID 0) сохраняется
    /// здесь же и попадает в DB.Roles; изменения существующей сохраняет вызывающая форма.
    /// </summary>
    public partial class FormRole : Form
    {
        private ClassRole _Role;

        public FormRole(ClassRole objRole)
        {
            InitializeComponent();
            _Role = objRole;
            ClassLoc.Translate(this);
        }

        private void FormRole_Load(object sender, EventArgs e)
        {
            txtName.Text = _Role.Name;
            txtNote.Text = _Role.Note;
            // Grants are numbered from 1, but they land at list positions 0 upward, so grant n
            // sits at position n-1.
            for (int i = 1; i <= ClassRole.MAX_GRANTS_COUNT; i++)
            {
                lstGrants.Items.Add(ClassRole.GetGrantName(i), _Role.GetGrantByIndex(i));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A name of only spaces trims to empty and is rejected.
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show(ClassLoc.S("Не указано наименование"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _Role.Name = txtName.Text.Trim();
            _Role.Note = txtNote.Text;
            int Grants = 0;
            for (int i = 0; i < lstGrants.Items.Count; i++)
            {
                // List position i sets bit i, so grant n becomes bit n-1. For example, checking
                // positions 0 and 2 gives 1 | 4 = 5.
                if (lstGrants.GetItemChecked(i)) Grants |= 1 << i;
            }
            _Role.Grants = Grants;
            if (_Role.ID == 0)
            {
                _Role.ID = FormMain.DBase.RoleAdd(_Role);
                // After a failed insert, ID is still 0, so pressing save again retries the insert
                // instead of treating the role as existing.
                if (_Role.ID == 0)
                {
                    MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

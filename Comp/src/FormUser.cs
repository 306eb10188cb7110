/*
 * Edits one user account in a dialog. Load copies the user's name, password and grants into the
 * controls, and Save writes them back into the same User object before it calls the database to
 * add or update. The dialog closes with OK only when that call succeeds. On failure it stays open,
 * and the User object keeps the new values.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormUser : Form
    {
        private ClassDB DB;
        private ClassUser User;

        public FormUser(ClassDB objDB, ClassUser objUser)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("User");

            lblUserName.Text = ClassLoc.Str("UserName") + ":";
            lblPassword.Text = ClassLoc.Str("Password") + ":";
            lblPassword2.Text = ClassLoc.Str("PasswordConfirmation") + ":";
            gbPermissions.Text = ClassLoc.Str("UserPermissions");
            cbAdd.Text = ClassLoc.Str("AddComponents");
            // These two captions come from a Russian|English pair split by St, not from the
            // resource tables.
            cbDel.Text = ClassLoc.St("Списание компонентов|Write-off Components");
            cbEdit.Text = ClassLoc.Str("StockAdjustment");
            cbCancel.Text = ClassLoc.St("Отмена операций|Cancel operations");
            cbAdm.Text = ClassLoc.Str("Administration");

            btnSave.Text = ClassLoc.Str("Save");

            DB = objDB;
            User = objUser;
        }

        private void FormUser_Load(object sender, EventArgs e)
        {
            txtName.Text = User.Name;
            txtPass.Text = User.Password;
            txtPass2.Text = User.Password;
            cbAdd.Checked = User.GrantAdd;
            cbDel.Checked = User.GrantDel;
            cbEdit.Checked = User.GrantEdit;
            cbCancel.Checked = User.GrantCancel;
            cbAdm.Checked = User.GrantAdm;

            if (User.IsDefault == true)
            {
                // запрет изменения учетной записи по умолчанию
                txtName.ReadOnly = true;
                // Indeterminate makes Checked return true, so saving the default account always
                // sets admin bit 8. Disabling the box keeps the user from changing that.
                cbAdm.CheckState = CheckState.Indeterminate;
                cbAdm.Enabled = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both entries are trimmed before they are compared, so "abc " and "abc" match.
            string sPass = txtPass.Text.Trim();
            string sPass2 = txtPass2.Text.Trim();

            if (sPass != sPass2)
            {
                MessageBox.Show(ClassLoc.Str("PasswordsNotMatch"), ClassLoc.Str("Authorization"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            // сохранение
            User.Name = txtName.Text.Trim();
            User.Password = sPass;
            // Grants is rebuilt from zero as bit flags: add 1, write-off 2, edit 4, admin 8,
            // cancel 16. For example, add plus edit gives 5.
            User.Grants = 0;
            if (cbAdd.Checked == true)
                User.Grants |= 1;
            if (cbDel.Checked == true)
                User.Grants |= 2;
            if (cbEdit.Checked == true)
                User.Grants |= 4;
            if (cbAdm.Checked == true)
                User.Grants |= 8;
            if (cbCancel.Checked == true)
                User.Grants |= 16;

            bool res = false;
            // An ID of 0 marks a new user. UserAdd returning 0 counts as failure and any other ID
            // as success; existing users go through UserEdit.
            if (User.ID == 0)
            {
                int iID = DB.UserAdd(User);
                if (iID != 0)
                    res = true;
            } else
                res = DB.UserEdit(User);

            if (res == false)
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed") + "\n" + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Save stays enabled only while the trimmed name is not empty, so a name of spaces
            // alone disables it.
            if (txtName.Text.Trim().Length > 0)
                btnSave.Enabled = true;
            else
                btnSave.Enabled = false;
        }

        private void picShow_MouseHover(object sender, EventArgs e)
        {
            // '\0' shows the passwords as plain text while the pointer rests on the picture;
            // MouseLeave masks them again.
            txtPass.PasswordChar = '\0';
            txtPass2.PasswordChar = '\0';
        }

        private void picShow_MouseLeave(object sender, EventArgs e)
        {
            txtPass.PasswordChar = '*';
            txtPass2.PasswordChar = '*';
        }
    }
}

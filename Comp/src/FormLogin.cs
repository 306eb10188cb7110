using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Вход пользователя по паролю (режим Info.Login). OK только при верном пароле; тогда
    /// выбранный пользователь становится активным.
    /// </summary>
    public partial class FormLogin : Form
    {
        private ClassDB DB;

        public FormLogin(ClassDB objDB)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("Authorization");
            lblUser.Text = ClassLoc.Str("FormLogin_lblUser");
            lblPassword.Text = ClassLoc.Str("Password") + ":";
            btnOK.Text = ClassLoc.Str("FormLogin_btnOK");

            DB = objDB;
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < DB.Users.Count; i++)
            {
                cbUser.Items.Add(DB.Users.Items[i].Name);
            }
            if (cbUser.Items.Count > 0) cbUser.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // FormUser stores the password trimmed, so the entry is compared trimmed.
            string sPass = txtPassword.Text.Trim();
            if (sPass.Length == 0)
            {
                MessageBox.Show(ClassLoc.Str("PasswordNotEntered"), ClassLoc.Str("Authorization"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A wrong password closes the dialog without OK; FormMain then refuses the login.
            DialogResult = DialogResult.Cancel;
            if (cbUser.SelectedIndex >= 0)
            {
                ClassUser User = DB.Users.Items[cbUser.SelectedIndex];
                if (User.Password == sPass)
                {
                    DB.Users.ActiveUser = User;
                    DialogResult = DialogResult.OK;
                }
            }
            Close();
        }
    }
}

/*
 * Lets the user switch the start-up password prompt on or off. Load copies the stored flag into
 * the check box. Save compares the box with the stored flag, asks for confirmation worded for the
 * new direction, and writes the flag through the database. Only a successful write ends the dialog
 * with OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Login options: whether the program asks for a user and password at start-up
    /// (Info.Login). Info.Mode is written back as it stands.
    /// </summary>
    public partial class FormAuth : Form
    {
        /// <summary>
        /// Database passed in by the caller; its Info holds the current flag and its InfoEdit
        /// stores the new one.
        /// </summary>
        private ClassDB DB;

        public FormAuth(ClassDB objDB)
        {
            InitializeComponent();

            // Captions come from ClassLoc.Str keys and replace the designer's text.
            this.Text = ClassLoc.Str("LoginOptions");
            cbLogin.Text = ClassLoc.Str("RequirePasswordStartup");
            btnSave.Text = ClassLoc.Str("Save");

            DB = objDB;
        }

        private void FormAuth_Load(object sender, EventArgs e)
        {
            cbLogin.Checked = DB.Info.Login;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing changed: nothing to confirm or save.
            if (cbLogin.Checked == DB.Info.Login)
            {
                // An unchanged flag closes the form without setting DialogResult, so the caller
                // does not get OK.
                Close();
                return;
            }

            string Question = cbLogin.Checked ? ClassLoc.Str("ConfirmAuthorizationMode") : ClassLoc.Str("EntranceProgramWithoutPassword");
            // No is the default button. Answering No keeps the form open with the box still as the
            // user left it.
            DialogResult R = MessageBox.Show(Question, ClassLoc.Str("Authorization"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (R == DialogResult.No) return;

            // When the write fails, a warning is shown and the form stays open, so the user can
            // retry or close it.
            if (!DB.InfoEdit(cbLogin.Checked, DB.Info.Mode))
            {
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

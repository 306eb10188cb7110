/*
 * Collects the data for a new license in a modal dialog. On load it fills defaults: a description
 * built from the machine name, a single license type, and a read-only identification code taken
 * from ClassLic.FreeLicense. Save checks the entries and copies them into a ClassLicense, which
 * the caller reads through License after an OK result. License stays null until Load has run.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormLicAdd : Form
    {
        public FormLicAdd()
        {
            InitializeComponent();

            // локализация
            this.Text = ClassLoc.Str("NewLicense");
            lblDescription.Text = ClassLoc.Str("Description") + ":";
            lblLicType.Text = ClassLoc.Str("LicenseType") + ":";
            lblLicKey.Text = ClassLoc.Str("LicenseKey") + ":";
            lblIDCode.Text = ClassLoc.Str("IdentificationCode") + ":";
            btnSave.Text = ClassLoc.Str("Save");
        }

        private ClassLicense _License;
        public ClassLicense License
        {
            get
            {
                return _License;
            }
        }

        private void FormLicAdd_Load(object sender, EventArgs e)
        {
            txtDescription.Text = "PRO-" + Environment.MachineName;            
            cbLicType.Items.Add("PRO");
            cbLicType.SelectedIndex = 0;
            // The box is read-only, so the saved Code is always this value.
            txtIDCode.Text = ClassLic.FreeLicense.Code;

            // This is created on load rather than in the constructor, so License returns null
            // before the form is shown.
            _License = new ClassLicense();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtDescription.Text == "")
            {
                MessageBox.Show(ClassLoc.Str("EnterLicenseName"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Only the length is checked: any 19-character text passes, and 18 or 20 characters
            // are rejected.
            if (txtLicKey.Text.Length != 19)
            {
                MessageBox.Show(ClassLoc.Str("CheckLengthLicenseKey"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _License.Description = txtDescription.Text;
            // Type is set to this constant, whatever the combo box shows.
            _License.Type = "PRO";
            _License.Code = txtIDCode.Text;
            _License.Key = txtLicKey.Text;
            // Setting DialogResult on a modal form closes it and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
        }

    }
}

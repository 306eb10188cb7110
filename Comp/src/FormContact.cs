/*
 * Edits one contact in a dialog. The constructor keeps the caller's object, Load fills the boxes
 * from it, and Save writes the text back into that same object and closes with OK. Load needs the
 * contact's Org to be set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormContact : Form
    {
        private ClassContact _Contact;

        public ClassContact Contact
        {
            get { return _Contact; }
        }
        public FormContact(ClassContact objContact, bool ReadOnly = false)
        {
            InitializeComponent();
            ClassLoc.Translate(this);
            _Contact = objContact;

            // In read-only mode Save is disabled, so the dialog can only close without writing
            // into the contact.
            if (ReadOnly) btnOK.Enabled = false;
        }

        private void FormContact_Load(object sender, EventArgs e)
        {
            txtOrg.Text = _Contact.Org.Name;

            txtName.Text = _Contact.Name;
            txtEmail.Text = _Contact.Email;
            txtPhone.Text = _Contact.Phone;
            txtNote.Text = _Contact.Note;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            _Contact.Name = txtName.Text;
            _Contact.Email = txtEmail.Text;
            _Contact.Phone = txtPhone.Text;
            _Contact.Note = txtNote.Text;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

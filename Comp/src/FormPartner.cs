/*
 * Shows a partner object for editing in a property grid and saves it through the database when the
 * save button is clicked.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка контрагента (поставщика или заказчика) в таблице свойств; Сохранить записывает
    /// изменения в базу.
    /// </summary>
    public partial class FormPartner : Form
    {
        private ClassProvider _Partner;

        public FormPartner(ClassProvider objPartner)
        {
            InitializeComponent();
            _Partner = objPartner;
            ClassLoc.Translate(this);
        }

        private void FormPartner_Load(object sender, EventArgs e)
        {
            Text = _Partner.Name;
            // The property grid writes edits straight into the object passed in, so that object
            // holds them even if saving fails.
            prop.SelectedObject = _Partner;
            btnOK.Enabled = FormMain.DBase.Users.ActiveUser.GrantEditCatalogs;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure the form stays open, so the data can be corrected and saved again.
            if (!FormMain.DBase.ProviderEdit(_Partner))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

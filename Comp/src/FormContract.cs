/*
 * Fills the dialog's controls from the passed contract on Load and copies them back into that same
 * object only when Save is pressed, closing with OK. Choosing a partner goes through a provider
 * dialog and writes the partner onto the contract at once, so it stays changed even if the form is
 * then closed without saving. Save is enabled only when the form is editable and the contract has
 * a partner with a nonzero ID.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка договора. Правит переданный объект; запись в БД делает вызывающий.
    /// С ReadOnly договор только показывается (сохранить нельзя).
    /// </summary>
    public partial class FormContract : Form
    {
        private ClassContract _Contract;
        private bool _ReadOnly;

        public FormContract(ClassContract newContract, bool ReadOnly = false)
        {
            InitializeComponent();
            _Contract = newContract;
            _ReadOnly = ReadOnly;
            ClassLoc.Translate(this);
        }

        private void FormContract_Load(object sender, EventArgs e)
        {
            // Index i of the list is state i + 1 (Signed, Completed); Unknown is not offered.
            for (int i = 1; i <= ClassContract.GetStatesCount(); i++)
                cbState.Items.Add(ClassContract.GetStateName((ClassContract.eState)i));

            txtNum.Text = _Contract.Num;
            dtData.Value = _Contract.Data;
            dtDataEnd.Checked = _Contract.DataEnd.HasValue;
            if (_Contract.DataEnd.HasValue) dtDataEnd.Value = _Contract.DataEnd.Value;
            refPartner.ObjText = _Contract.PartnerName;
            refPartner.EnabledDel = false;
            // Reverses the mapping used to fill the list: Completed (2) selects index 1. A state
            // of 0 gives index -1, which leaves nothing selected.
            cbState.SelectedIndex = (int)_Contract.State - 1;
            txtAccount.Text = _Contract.Account;
            txtPath.Text = _Contract.Path;
            txtNote.Text = _Contract.Note;

            // A new contract whose partner ID is still 0 cannot be saved until a partner is picked
            // in refPartner_EventRefClick.
            btnSave.Enabled = !_ReadOnly && _Contract.Partner.ID != 0;
            refPartner.EnabledBtn = !_ReadOnly;
        }

        private void refPartner_EventRefClick()
        {
            FormProvider f = new FormProvider(FormMain.DBase, ClassProvider.eType.All);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedProvider == null) return;

            // The partner is set here rather than in btnSave_Click, so a cancelled form still
            // carries the new partner.
            _Contract.Partner = f.SelectedProvider;
            refPartner.ObjText = _Contract.PartnerName;
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Contract.Num = txtNum.Text;
            _Contract.Data = dtData.Value.Date;
            // An unchecked end-date picker means no end date. .Date drops the time part, so only
            // the day is stored.
            _Contract.DataEnd = dtDataEnd.Checked ? dtDataEnd.Value.Date : (DateTime?)null;
            // A list with no selection (-1) is saved as state 0.
            _Contract.State = (ClassContract.eState)(cbState.SelectedIndex + 1);
            _Contract.Account = txtAccount.Text;
            _Contract.Path = txtPath.Text;
            _Contract.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

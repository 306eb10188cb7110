/*
 * Fills the controls from the bill on load and copies them back to the same object only when Save
 * is clicked, closing with OK. Save stays disabled while the bill's contract has ID 0 and is
 * enabled once a contract is picked.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка счета по договору. Правит переданный объект; запись в БД делает вызывающий.
    /// </summary>
    public partial class FormBill : Form
    {
        private ClassBill _Bill;

        public FormBill(ClassBill newBill)
        {
            InitializeComponent();
            _Bill = newBill;
            ClassLoc.Translate(this);
        }

        private void FormBill_Load(object sender, EventArgs e)
        {
            txtNum.Text = _Bill.Num;
            dtData.Value = _Bill.Data;
            if (_Bill.Contract.ID != 0) refContract.ObjText = _Bill.Contract.FullName;
            else btnSave.Enabled = false;
            refContract.EnabledDel = false;
            numAmount.Value = _Bill.Amount;
            numTax.Value = _Bill.Tax;
            txtPath.Text = _Bill.Path;
            txtNote.Text = _Bill.Note;
        }

        private void refContract_EventRefClick()
        {
            FormContracts f = new FormContracts(null);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedContract == null) return;

            // The contract is written to the bill right away, not on Save, so it stays changed
            // even if the form is then closed without saving.
            _Bill.Contract = f.SelectedContract;
            refContract.ObjText = _Bill.Contract.FullName;
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Bill.Num = txtNum.Text;
            // Only the date part is kept; the picker's time of day is dropped.
            _Bill.Data = dtData.Value.Date;
            _Bill.Amount = numAmount.Value;
            _Bill.Tax = numTax.Value;
            _Bill.Path = txtPath.Text;
            _Bill.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

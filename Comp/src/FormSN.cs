/*
 * Shows and edits one serial-number record held in _SN. The constructor stores the passed object,
 * or a new one when null. FormSN_Load copies its fields into the controls. The reference pickers
 * write their choice straight into _SN as soon as it is made. btnOK_Click validates, copies the
 * remaining control values back and closes with OK. The picker choices are written before saving,
 * so they stay on the caller's object even if the form closes without OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка серийного номера изделия; без объекта - новый номер. Сохранить возвращает OK и
    /// номер в SN; сохраняет его вызывающая форма.
    /// </summary>
    public partial class FormSN : Form
    {
        /// <summary>
        /// The caller's object itself, not a copy. Edits made here are visible through the
        /// reference the caller passed in.
        /// </summary>
        private ClassSN _SN;

        public ClassSN SN
        {
            get { return _SN; }
        }

        public FormSN(ClassSN objSN)
        {
            InitializeComponent();
            _SN = objSN ?? new ClassSN();
            ClassLoc.Translate(this);
        }

        private void FormSN_Load(object sender, EventArgs e)
        {
            foreach (string Name in ClassSN.StateNames) cbState.Items.Add(ClassLoc.S(Name));
            txtSerialNumber.Text = _SN.SerialNumber;
            // With no product (ID 0), the control keeps the "..." text set in the designer.
            if (_SN.Product.ID != 0) refProduct.ObjText = _SN.ProductName;
            dtData.Value = _SN.Data;
            cbState.SelectedIndex = (int)_SN.State;
            refStore.ObjText = _SN.StoreFullName;
            // Clearing is offered only when a store is actually set.
            refStore.EnabledDel = _SN.Store.ID != 0;
            refCustomer.ObjText = _SN.CustomerName;
            refCustomer.EnabledDel = _SN.Customer.ID != 0;
            dtSaleDate.Checked = _SN.SaleDate != null;
            if (_SN.SaleDate != null) dtSaleDate.Value = (DateTime)_SN.SaleDate;
            refPerson.ObjText = _SN.PersonFIO;
            refPerson.EnabledDel = _SN.Person.ID != 0;
            txtNote.Text = _SN.Note;
        }

        private void refProduct_EventRefClick()
        {
            // Product changes are written to _SN at once and leave EnabledDel untouched, since the
            // product can only be replaced, never cleared.
            FormProducts F = new FormProducts(FormMain.DBase, false, 0);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedProduct == null) return;
            _SN.Product = F.SelectedProduct;
            refProduct.ObjText = _SN.ProductName;
        }

        private void refStore_EventRefClick()
        {
            FormStore F = new FormStore(FormMain.DBase);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedStore == null) return;
            _SN.Store = F.SelectedStore;
            refStore.ObjText = _SN.StoreFullName;
            refStore.EnabledDel = true;
        }

        private void refStore_EventDelClick()
        {
            // Clears by assigning an empty object rather than null, so reads such as Store.ID in
            // FormSN_Load keep working.
            _SN.Store = new ClassStore();
        }

        private void refCustomer_EventRefClick()
        {
            FormProvider F = new FormProvider(FormMain.DBase, ClassProvider.eType.Customer);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedProvider == null) return;
            _SN.Customer = F.SelectedProvider;
            refCustomer.ObjText = _SN.CustomerName;
            refCustomer.EnabledDel = true;
        }

        private void refCustomer_EventDelClick()
        {
            _SN.Customer = new ClassProvider();
        }

        private void refPerson_EventRefClick()
        {
            FormPersons F = new FormPersons();
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedPerson == null) return;
            _SN.Person = F.SelectedPerson;
            refPerson.ObjText = _SN.PersonFIO;
            refPerson.EnabledDel = true;
        }

        private void refPerson_EventDelClick()
        {
            _SN.Person = new ClassPerson();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first failure, before any control value is
            // copied into _SN.
            if (txtSerialNumber.Text.Trim() == "")
            {
                MessageBox.Show(ClassLoc.S("Не указан серийный номер"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (_SN.Product.ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Не выбрано изделие"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _SN.SerialNumber = txtSerialNumber.Text.Trim();
            // The .Date call drops the time part, so a picker value such as 14:30 on a given day
            // is saved as midnight of that day.
            _SN.Data = dtData.Value.Date;
            _SN.State = (ClassSN.eState)cbState.SelectedIndex;
            _SN.SaleDate = dtSaleDate.Checked ? dtSaleDate.Value.Date : (DateTime?)null;
            _SN.Note = txtNote.Text;
            // Setting DialogResult before Close tells the caller to read SN and store it.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

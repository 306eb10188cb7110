/*
 * Edits a customer order passed in by the caller inside a modal dialog. Load copies the order's
 * fields into the controls, each reference picker writes its choice straight into the order
 * object, and Save copies the text, date and state fields back, then closes with DialogResult.OK.
 * Because the pickers change the object at once, customer, store and person changes stay on it
 * even if the dialog is closed without Save.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка заказа покупателя: номер, даты, заказчик, статус, договор, склад, ответственный,
    /// файл. Правит переданный объект; запись в БД делает вызывающий.
    /// </summary>
    public partial class FormCustomerOrder : Form
    {
        private ClassCustomerOrder _Order;

        public FormCustomerOrder(ClassCustomerOrder newOrder)
        {
            InitializeComponent();
            _Order = newOrder;
            ClassLoc.Translate(this);
        }

        private void FormCustomerOrder_Load(object sender, EventArgs e)
        {
            // The list index is the state number (0 - created ... 11 - partly paid).
            for (int i = 0; i < ClassCustomerOrder.GetStatesCount(); i++)
                cbState.Items.Add(ClassCustomerOrder.GetStateName(i));

            txtNumber.Text = _Order.Number;
            dtData.Value = _Order.Data;
            // Save starts disabled for an order without a customer (ID 0) and is enabled only by
            // picking one in refCustomer_EventRefClick.
            if (_Order.Customer.ID != 0) refCustomer.ObjText = _Order.CustomerName;
            else btnSave.Enabled = false;
            // With deletion hidden, a chosen customer cannot be cleared, so Save stays enabled
            // once a customer is set.
            refCustomer.EnabledDel = false;
            dtDeliveryData.Value = _Order.DeliveryData;
            // SelectedIndex accepts only -1 up to the item count minus one; a stored State outside
            // that range throws here.
            cbState.SelectedIndex = _Order.State;
            txtContract.Text = _Order.Contract;
            if (_Order.Store.ID != 0) refStore.ObjText = _Order.Store.FullName;
            if (_Order.Person.ID != 0) refPerson.ObjText = _Order.PersonFIO;
            txtPath.Text = _Order.Path;
            txtNote.Text = _Order.Note;
        }

        private void refCustomer_EventRefClick()
        {
            FormProvider f = new FormProvider(FormMain.DBase, ClassProvider.eType.Customer);
            // Cancelling the picker or picking nothing leaves the order and the Save button as
            // they were.
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedProvider == null) return;

            _Order.Customer = f.SelectedProvider;
            refCustomer.ObjText = _Order.CustomerName;
            btnSave.Enabled = true;
        }

        private void refStore_EventRefClick()
        {
            FormStore f = new FormStore(FormMain.DBase);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedStore == null) return;

            _Order.Store = f.SelectedStore;
            refStore.ObjText = _Order.Store.FullName;
        }

        private void refStore_EventDelClick()
        {
            // A fresh object rather than null keeps reads such as _Order.Store.ID in Load from
            // throwing.
            _Order.Store = new ClassStore();
        }

        private void refPerson_EventRefClick()
        {
            FormPersons f = new FormPersons();
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedPerson == null) return;

            _Order.Person = f.SelectedPerson;
            refPerson.ObjText = _Order.PersonFIO;
        }

        private void refPerson_EventDelClick()
        {
            _Order.Person = new ClassPerson();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Order.Number = txtNumber.Text;
            // .Date drops the time of day, so a value picked at 14:30 is stored as midnight of
            // that day.
            _Order.Data = dtData.Value.Date;
            _Order.DeliveryData = dtDeliveryData.Value.Date;
            _Order.State = cbState.SelectedIndex;
            _Order.Contract = txtContract.Text;
            _Order.Path = txtPath.Text;
            _Order.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

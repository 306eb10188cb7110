/*
 * Binds one ClassBatch to the dialog. The constructor fixes which object is edited, and the Load
 * handler copies its fields into the controls. The two pickers write the product and the customer
 * into it as soon as they are chosen. btnSave_Click copies the remaining fields back and closes
 * with OK. A passed-in object is edited in place, so the caller's reference sees the changes.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка производственной партии: номер, дата, изделие и количество, заказчик, плановая
    /// дата, приоритет. Без объекта заводит новую партию; вызывающий читает Batch после OK.
    /// </summary>
    public partial class FormBatch : Form
    {
        private ClassBatch _Batch;

        public ClassBatch Batch { get { return _Batch; } }

        public FormBatch(ClassBatch newBatch)
        {
            InitializeComponent();

            if (newBatch == null) _Batch = new ClassBatch();
            else _Batch = newBatch;

            ClassLoc.Translate(this);
        }

        private void FormBatch_Load(object sender, EventArgs e)
        {
            txtNum.Text = _Batch.Num;
            dtData.Value = _Batch.Data;
            // Save stays disabled until a product with a nonzero ID is present, and only
            // refProduct_EventRefClick can supply one.
            if (_Batch.Product.ID != 0) refProduct.ObjText = _Batch.Product.DisplayName;
            else btnSave.Enabled = false;
            // The product can be replaced but not cleared, which keeps the nonzero ID that enabled
            // saving.
            refProduct.EnabledDel = false;
            numQty.Value = _Batch.Qty;
            if (_Batch.Customer.ID != 0) refCustomer.ObjText = _Batch.CustomerName;
            dtDataP.Value = _Batch.DataP;
            numPriority.Value = _Batch.Priority;
            txtNote.Text = _Batch.Note;
        }

        private void refProduct_EventRefClick()
        {
            FormProducts f = new FormProducts(FormMain.DBase, false, 0);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // Cancelling, or confirming without a selection, leaves the current product and the
            // button state as they were.
            if (f.SelectedProduct == null) return;

            _Batch.Product = f.SelectedProduct;
            refProduct.ObjText = _Batch.Product.DisplayName;
            btnSave.Enabled = true;
        }

        private void refCustomer_EventRefClick()
        {
            FormProvider f = new FormProvider(FormMain.DBase, ClassProvider.eType.Customer);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedProvider == null) return;

            _Batch.Customer = f.SelectedProvider;
            refCustomer.ObjText = _Batch.CustomerName;
        }

        private void refCustomer_EventDelClick()
        {
            // Replaces the customer with a fresh ClassProvider; Load tests Customer.ID != 0 to
            // decide whether to show a name.
            _Batch.Customer = new ClassProvider();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Batch.Num = txtNum.Text;
            // .Date drops the time of day, so both dates are stored at midnight.
            _Batch.Data = dtData.Value.Date;
            _Batch.Qty = (int)numQty.Value;
            _Batch.DataP = dtDataP.Value.Date;
            _Batch.Priority = (int)numPriority.Value;
            _Batch.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

/*
 * Edits a finished-goods record in a modal dialog by changing the passed object in place, leaving
 * the database write to the caller. Load copies the record into the controls. A product, section
 * or person picked from its dialog is written to the object at once, but date, quantity and note
 * are written only on Save. RefreshControls enables Save only when both product and section have a
 * nonzero ID, and it runs after Load and after each product or section pick.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Запись о выпуске продукции: дата, изделие, количество, секция склада, сотрудник.
    /// Правит переданный объект; запись в БД делает вызывающий.
    /// </summary>
    public partial class FormFinishedGood : Form
    {
        private ClassFinishedGood _Good;

        public FormFinishedGood(ClassFinishedGood newGood)
        {
            InitializeComponent();
            _Good = newGood;
            // Called after InitializeComponent, so the controls it receives exist.
            ClassLoc.Translate(this);
        }

        private void FormFinishedGood_Load(object sender, EventArgs e)
        {
            dtData.Value = _Good.Data;
            // ID 0 means nothing is chosen, so the control keeps its "..." text.
            if (_Good.Product.ID != 0) refProduct.ObjText = _Good.Product.DisplayName;
            // Product and section can be replaced but not cleared, so Save cannot lose its
            // condition once met.
            refProduct.EnabledDel = false;
            // Qty must lie in numQty's range of 0 to 1,000,000, or NumericUpDown throws.
            numQty.Value = _Good.Qty;
            if (_Good.Store.ID != 0) refStore.ObjText = _Good.Store.FullName;
            refStore.EnabledDel = false;
            if (_Good.Person.ID != 0) refPerson.ObjText = _Good.PersonFIO;
            txtNote.Text = _Good.Note;

            RefreshControls();
        }

        private void RefreshControls()
        {
            // Example: product ID 12 with section ID 0 keeps Save disabled.
            btnSave.Enabled = _Good.Product.ID != 0 && _Good.Store.ID != 0;
        }

        private void refProduct_EventRefClick()
        {
            FormProducts f = new FormProducts(FormMain.DBase, false, 0);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedProduct == null) return;

            _Good.Product = f.SelectedProduct;
            refProduct.ObjText = _Good.Product.DisplayName;
            RefreshControls();
        }

        private void refStore_EventRefClick()
        {
            FormStore f = new FormStore(FormMain.DBase);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedStore == null) return;

            _Good.Store = f.SelectedStore;
            refStore.ObjText = _Good.Store.FullName;
            RefreshControls();
        }

        private void refPerson_EventRefClick()
        {
            FormPersons f = new FormPersons();
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedPerson == null) return;

            _Good.Person = f.SelectedPerson;
            // The person does not affect Save, so there is no refresh here.
            refPerson.ObjText = _Good.PersonFIO;
        }

        private void refPerson_EventDelClick()
        {
            // Replaced with an empty ClassPerson instead of null, so later ID checks still work.
            // The person is optional.
            _Good.Person = new ClassPerson();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Good.Data = dtData.Value;
            // No decimal places are set on numQty, so its value is a whole number and the cast
            // keeps it.
            _Good.Qty = (int)numQty.Value;
            _Good.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

/*
 * Edits an inventory object that the caller passes in. The load handler copies the object's
 * number, date, store, person and note into the controls. The two reference pickers write store
 * and person straight into the object. The save button copies the text and date fields back and
 * closes the form with OK. Save stays disabled until the object has a store.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка инвентаризации: номер, дата, секция склада, ответственный.
    /// Правит переданный объект; запись в БД делает вызывающий.
    /// </summary>
    public partial class FormInventoryNew : Form
    {
        private ClassInventory _Inventory;

        public FormInventoryNew(ClassInventory newInventory)
        {
            InitializeComponent();
            _Inventory = newInventory;
            ClassLoc.Translate(this);
        }

        private void FormInventoryNew_Load(object sender, EventArgs e)
        {
            txtNum.Text = _Inventory.Num;
            dtData.Value = _Inventory.Data;
            // A store with ID 0 counts as none; only picking a store in refStore_EventRefClick
            // enables Save again.
            if (_Inventory.Store.ID != 0) refStore.ObjText = _Inventory.StoreName;
            else btnSave.Enabled = false;
            // The store can be replaced but not cleared, so once it is set it stays set.
            refStore.EnabledDel = false;
            if (_Inventory.Person.ID != 0) refPerson.ObjText = _Inventory.PersonFIO;
            txtNote.Text = _Inventory.Note;
        }

        private void refStore_EventRefClick()
        {
            FormStore f = new FormStore(FormMain.DBase);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedStore == null) return;

            _Inventory.Store = f.SelectedStore;
            refStore.ObjText = _Inventory.StoreName;
            btnSave.Enabled = true;
        }

        private void refPerson_EventRefClick()
        {
            FormPersons f = new FormPersons();
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedPerson == null) return;

            _Inventory.Person = f.SelectedPerson;
            refPerson.ObjText = _Inventory.PersonFIO;
        }

        private void refPerson_EventDelClick()
        {
            // Clearing the person replaces it with a fresh ClassPerson rather than null.
            _Inventory.Person = new ClassPerson();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Inventory.Num = txtNum.Text;
            // .Date drops any time of day held by the date control.
            _Inventory.Data = dtData.Value.Date;
            _Inventory.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

/*
 * Edits the header of a move document held in a ClassDoc. Load copies the document's date, number,
 * note and linked references into the controls. Each reference control's pick handler opens a
 * selection dialog and writes the chosen object straight into the document, and each delete
 * handler resets that reference to a new empty object. Save checks that a number and a destination
 * store are set, copies the date, number and note from the controls, and closes with OK. Callers
 * read the result through SelectedDoc. Picks change the document as soon as they are made, so the
 * object passed in can hold new references even when the form is not saved.
 */
using System;
using System.Windows.Forms;
using TalleLia;

namespace Comp
{
    public partial class FormDocMove : System.Windows.Forms.Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        /// <summary>
        /// Document being edited. It is the caller's object unless that was null, in which case
        /// Load creates a new one.
        /// </summary>
        private ClassDoc _Doc;
        /// <summary>
        /// Returns the edited document, including any reference picks made before the form closed.
        /// </summary>
        public ClassDoc SelectedDoc
        {
            get { return _Doc; }
        }
        public FormDocMove(ClassDB objDB, ClassConfig objConfig, ClassDoc objDoc)
        {
            InitializeComponent();

            // These localized captions replace the designer text before ClassLoc.Translate is
            // applied to the whole form.
            label1.Text = ClassLoc.S("Дата") + ":";
            lblBatch.Text = ClassLoc.S(119001, "") + ":";
            btnOK.Text = ClassLoc.S("Сохранить");
            DB = objDB;
            Config = objConfig;
            _Doc = objDoc;
            ClassLoc.Translate(this);
        }

        private void FormDocMove_Load(object sender, System.EventArgs e)
        {
            // A null document is replaced here so every handler below can dereference _Doc.
            // Because this runs in Load, SelectedDoc is null only until the form is shown.
            if (_Doc == null)
                _Doc = new ClassDoc();

            // The short format shows the date in numeric form. Otherwise the picker keeps its
            // default long format.
            if (Config.DateMonthDigit)
            {
                dtPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            }
            dtPicker.Value = _Doc.Data;
            txtDoc.Text = _Doc.DocN;

            // An ID of 0 marks an unset reference, so the control keeps its "..." empty text.
            if (_Doc.Store.ID != 0)
                refStore.ObjText = _Doc.Store.FullName;
            // The store cannot be cleared from the control, which matches Save refusing a document
            // without a store.
            refStore.EnabledDel = false;

            txtNote.Text = _Doc.Note;
            if (_Doc.ProdOrder.ID != 0)
                objRefOrder.ObjText = _Doc.ProdOrder.Name;

            if (_Doc.Batch.ID != 0)
                objRefBatch.ObjText = _Doc.Batch.Num;

            if (_Doc.Product.ID != 0)
                objRefProduct.ObjText = _Doc.ProductName;

            if (_Doc.ReleasedPerson.ID != 0)
                objRefReleased.ObjText = _Doc.ReleasedPersonFIO;
            if (_Doc.ReceivedPerson.ID != 0)
                objRefReceived.ObjText = _Doc.ReceivedPersonFIO;
            if (_Doc.WhomPerson.ID != 0)
                objRefWhom.ObjText = _Doc.WhomPersonFIO;
            if (_Doc.RequestedPerson.ID != 0)
                objRefRequested.ObjText = _Doc.RequestedPersonFIO;
            if (_Doc.AllowedPerson.ID != 0)
                objRefAllowed.ObjText = _Doc.AllowedPersonFIO;

            // Order numbers are joined with semicolons, adding a separator only once the text is
            // non-empty. For example, orders 12 and 15 display as "12;15".
            if (_Doc.ClientOrders.Count > 0)
            {
                refCustOrder.ObjText = "";
                foreach (ClassCustomerOrder o in _Doc.ClientOrders)
                {
                    if (refCustOrder.ObjText != "") refCustOrder.ObjText += ";";
                    refCustOrder.ObjText += o.Number;
                }
            }


        }

        private void objRef_EventRefClick()
        {
            // On OK the chosen product replaces the document's product, and the control shows its
            // display name.
            FormProducts F = new FormProducts(DB, false, 0);
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            _Doc.Product = F.SelectedProduct;
            objRefProduct.ObjText = _Doc.ProductDisplayName;
        }

        private void objRefProduct_EventTreeClick()
        {
            FormProductStruct F1 = new FormProductStruct(DB, Config, null);
            if (F1.ShowDialog(this) != DialogResult.OK)
                return;
            _Doc.Product = F1.SelectedProduct;
            objRefProduct.ObjText = _Doc.ProductDisplayName;
        }

        /// <summary>
        /// Resetting to a new empty ClassProduct rather than null keeps later checks such as
        /// Product.ID valid. The other delete handlers follow the same pattern.
        /// </summary>
        private void objRef_EventDelClick()
        {
            _Doc.Product = new ClassProduct();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Number is checked before store. Each failure shows a warning and returns, leaving
            // the form open and the document's date, number and note unchanged.
            if (txtDoc.Text.Length == 0)
            {
                MessageBox.Show(ClassLoc.S("Не указан номер накладной"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (_Doc.Store.ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Не указана секция назначения"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The date, number and note are copied into _Doc before Close, so the caller sees them
            // once ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            // Only the date part is kept; the picker's time of day is dropped.
            _Doc.Data = dtPicker.Value.Date;
            _Doc.DocN = txtDoc.Text;
            _Doc.Note = txtNote.Text;
            Close();
        }

        private void objRefBatch_EventRefClick()
        {
            FormBatches F = new FormBatches();
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            _Doc.Batch = F.SelectedBatch;
            objRefBatch.ObjText = _Doc.Batch.Num;
        }

        private void objRefBatch_EventDelClick()
        {
            _Doc.Batch = new ClassBatch();
        }

        private void objRefReleased_EventRefClick()
        {
            FormPersons F = new FormPersons();
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            _Doc.ReleasedPerson = F.SelectedPerson;
            objRefReleased.ObjText = _Doc.ReleasedPersonFIO;
        }

        private void objRefReleased_EventDelClick()
        {
            _Doc.ReleasedPerson = new ClassPerson();
        }

        private void objRefReceived_EventRefClick()
        {
            FormPersons F = new FormPersons();
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            _Doc.ReceivedPerson = F.SelectedPerson;
            objRefReceived.ObjText = _Doc.ReceivedPersonFIO;
        }

        private void objRefReceived_EventDelClick()
        {
            _Doc.ReceivedPerson = new ClassPerson();
        }

        private void ObjRefOrder_EventDelClick()
        {
            _Doc.ProdOrder = new ClassKit();
        }

        private void ObjRefOrder_EventRefClick()
        {
            FormKits F = new FormKits(DB, Config);
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            _Doc.ProdOrder = F.SelectedKit;
            objRefOrder.ObjText = _Doc.ProdOrder.Name;
        }

        private void objRefAllowed_EventDelClick()
        {
            _Doc.AllowedPerson = new ClassPerson();
        }

        private void objRefAllowed_EventRefClick()
        {
            FormPersons F = new FormPersons();
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            _Doc.AllowedPerson = F.SelectedPerson;
            objRefAllowed.ObjText = _Doc.AllowedPersonFIO;
        }

        private void objRefRequested_EventDelClick()
        {
            _Doc.RequestedPerson = new ClassPerson();
        }

        private void objRefRequested_EventRefClick()
        {
            FormPersons F = new FormPersons();
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            _Doc.RequestedPerson = F.SelectedPerson;
            objRefRequested.ObjText = _Doc.RequestedPersonFIO;
        }

        private void objRefWhom_EventDelClick()
        {
            _Doc.WhomPerson = new ClassPerson();
        }

        private void objRefWhom_EventRefClick()
        {
            FormPersons F = new FormPersons();
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            _Doc.WhomPerson = F.SelectedPerson;
            objRefWhom.ObjText = _Doc.WhomPersonFIO;
        }

        private void refCustOrder_EventRefClick()
        {
            FormCustomerOrders F = new FormCustomerOrders();
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            // A new selection replaces the whole list rather than appending to it. The text is
            // rebuilt with the same separator rule as in Load.
            _Doc.ClientOrders.Clear();
            refCustOrder.ObjText = "";
            foreach (ClassCustomerOrder p in F.SelectedOrders)
            {
                _Doc.ClientOrders.Add(p);
                if (refCustOrder.ObjText != "") refCustOrder.ObjText += ";";
                refCustOrder.ObjText += p.Number;
            }
        }

        private void refCustOrder_EventDelClick()
        {
            // An empty list is what Load treats as having no customer orders.
            _Doc.ClientOrders.Clear();
        }

        private void refStore_EventRefClick()
        {
            FormStore F = new FormStore(DB);
            if (F.ShowDialog(this) != DialogResult.OK)
                return;
            // The store is the only reference that Save requires, so this pick is what unblocks
            // saving.
            _Doc.Store = F.SelectedStore;
            refStore.ObjText = _Doc.Store.FullName;
        }
    }
}

/*
 * Edits the header of an incoming stock document: the date, the number, the vendor, the storage
 * section and a note. The constructor localizes the captions and keeps the database, the settings
 * and the document. Load and Shown copy the document's values into the controls. The two pickers
 * write a chosen vendor or section into the document at once. Only OK copies back the date, the
 * number and the note, after checking that a number is given and that a new document has a section
 * when one is needed.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Реквизиты приходной накладной: дата, номер, поставщик, секция хранения и примечание.
    /// </summary>
    public partial class FormDocIn : Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        private ClassDoc _Doc;

        /// <summary>
        /// The document passed in, changed in place when the dialog closes with OK.
        /// </summary>
        public ClassDoc SelectedDoc { get { return _Doc; } }

        public FormDocIn(ClassDB objDB, ClassConfig objConfig, ClassDoc objDoc)
        {
            InitializeComponent();

            Text = ClassLoc.Str("DocumentDetails");
            lblDate.Text = ClassLoc.Str("Date") + ":";
            lblNumber.Text = ClassLoc.Str("Number") + ":";
            lblVendor.Text = ClassLoc.Str("Vendor") + ":";
            lblStore.Text = ClassLoc.Str("Storage") + ":";
            lblNote.Text = ClassLoc.Str("Note") + ":";
            btnOK.Text = ClassLoc.Str("Save");

            DB = objDB;
            Config = objConfig;
            _Doc = objDoc;
        }

        private void FormDocIn_Load(object sender, EventArgs e)
        {
            dtPicker.Value = _Doc.Data;
            txtDoc.Text = _Doc.DocN;
            txtNote.Text = _Doc.Note;
        }

        private void FormDocIn_Shown(object sender, EventArgs e)
        {
            // An ID of 0 means that nothing is chosen yet, so the reference control keeps its
            // empty text.
            if (_Doc.Provider.ID != 0) objRef.ObjText = _Doc.ProviderName;
            if (_Doc.Store.ID != 0) objRefStore.ObjText = _Doc.Store.Name;
        }

        private void objRef_EventRefClick()
        {
            FormProvider f = new FormProvider(DB);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // The ID and the name are both copied, because Shown later shows ProviderName and not
            // a lookup by ID.
            _Doc.Provider.ID = f.SelectedProvider.ID;
            _Doc.ProviderName = f.SelectedProvider.Name;
            objRef.ObjText = _Doc.ProviderName;
        }

        private void objRef_EventDelClick()
        {
            // Clears the vendor directly in the document, back to the same ID-0 state that Shown
            // treats as empty.
            _Doc.Provider.ID = 0;
            _Doc.ProviderName = "";
        }

        // The section receives the stock of every record, unless components go to their own
        // default sections (Config.StoreDefault).
        private void objRefStore_EventRefClick()
        {
            FormStore f = new FormStore(DB);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // The whole store object is kept, so Shown can later show Store.Name without another
            // lookup.
            _Doc.Store = f.SelectedStore;
            objRefStore.ObjText = _Doc.Store.Name;
        }

        private void objRefStore_EventDelClick()
        {
            // A fresh ClassStore stands for no section; the save check below reads its ID as 0.
            _Doc.Store = new ClassStore();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text.Length == 0)
            {
                MessageBox.Show(ClassLoc.Str("NoDocument"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A new invoice needs its section unless every component goes to its own one.
            if (_Doc.ID == 0 && !Config.StoreDefault && _Doc.Store.ID == 0)
            {
                MessageBox.Show(ClassLoc.St("Не указана секция хранения|No storage section selected"), ClassLoc.Str("Save"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;

            // Only the day is kept: a picker value of 14:35 on some day is stored as midnight of
            // that day.
            _Doc.Data = dtPicker.Value.Date;
            _Doc.DocN = txtDoc.Text;
            _Doc.Note = txtNote.Text;

            Close();
        }
    }
}

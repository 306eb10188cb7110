/*
 * Shows the documents of one kind in the upper grid and the records of the current document in the
 * lower one. Load builds the columns, fills Docs from the database, and filters it to one
 * production order when one was given. Each change of the current row resets Doc and Recs through
 * grid_CurrentCellChanged, and every toolbar action then works on that pair. Kind decides the
 * title, the partner column, the edit dialog and the print class. Select stores Doc and closes
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Приходные или расходные накладные (по виду документа) с их записями; правка реквизитов,
    /// удаление, просмотр и печать. Открытая для выбора, возвращает SelectedDoc.
    /// </summary>
    public partial class FormNacl : Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        private ClassDoc.enumKind Kind;
        private bool FlagCanSelect;
        /// <summary>
        /// A BindingList, so the Remove in toolDel_Click also takes the row out of the grid bound
        /// to it.
        /// </summary>
        private BindingList<ClassDoc> Docs;
        /// <summary>
        /// A plain List raises no change events, so grid_CurrentCellChanged rebinds gridRecs after
        /// each reload.
        /// </summary>
        private List<ClassRec> Recs;
        /// <summary>
        /// Null while no row is current; the buttons that use it are disabled then.
        /// </summary>
        private ClassDoc Doc;
        private ClassDoc _SelectedDoc;
        /// <summary>
        /// Stays null with the four-argument constructor, and then the filter loop in Load does no
        /// passes.
        /// </summary>
        private ClassKit ProdOrder;

        /// <summary>
        /// The chosen document; set only when the form closes with OK.
        /// </summary>
        public ClassDoc SelectedDoc { get { return _SelectedDoc; } }

        public FormNacl(ClassDB objDB, ClassConfig objConfig, ClassDoc.enumKind objKind, bool CanSelect)
        {
            InitializeComponent();

            if (objKind == ClassDoc.enumKind.Input)
            {
                Text = ClassLoc.Str("IncomingInvoices");
            }
            else
            {
                Text = ClassLoc.Str("OutgoingInvoices");
            }
            toolEdit.Text = ClassLoc.Str("EditDetails") + "...";
            toolDel.Text = ClassLoc.Str("Delete");
            toolView.Text = ClassLoc.Str("Preview");
            toolPrint.Text = ClassLoc.Str("Print") + "...";
            toolSelect.Text = ClassLoc.Str("Select");
            statusInfo.Text = ClassLoc.Str("NumberOfDocuments") + ":";

            DB = objDB;
            Config = objConfig;
            Kind = objKind;
            FlagCanSelect = CanSelect;
            Docs = new BindingList<ClassDoc>();
            Recs = new List<ClassRec>();

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
        }

        /// <summary>
        /// The later version's lists: only the documents of the production order (null - all)
        /// </summary>
        public FormNacl(ClassDB objDB, ClassConfig objConfig, ClassDoc.enumKind objKind, bool CanSelect, ClassKit objProdOrder)
            : this(objDB, objConfig, objKind, CanSelect)
        {
            // The chained constructor has already run; this field only has to be set before the
            // form is shown, because Load reads it.
            ProdOrder = objProdOrder;
        }

        private void FormNacl_Load(object sender, EventArgs e)
        {
            // Outside selection mode the Select button is hidden, not just disabled.
            toolSelect.Visible = FlagCanSelect;

            // Only the columns added below are shown, each bound to a ClassDoc property through
            // DataPropertyName.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Data", ClassLoc.Str("Date"));
            grid.Columns.Add("DocN", ClassLoc.Str("DocNumber"));
            // The Partner column keeps one name, but its header and its bound property change with
            // Kind.
            if (Kind == ClassDoc.enumKind.Input)
            {
                grid.Columns.Add("Partner", ClassLoc.Str("Vendor"));
                grid.Columns["Partner"].DataPropertyName = "ProviderName";
            }
            else
            {
                grid.Columns.Add("Partner", ClassLoc.Str("Product"));
                grid.Columns["Partner"].DataPropertyName = "ProductName";
            }
            grid.Columns.Add("Note", ClassLoc.Str("Note"));
            grid.Columns["Data"].Width = 80;
            grid.Columns["DocN"].Width = 80;
            grid.Columns["Partner"].Width = 200;
            grid.Columns["Note"].Width = 200;
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["DocN"].DataPropertyName = "DocN";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["Data"].DefaultCellStyle.Format = "d";

            gridRecs.AutoGenerateColumns = false;
            gridRecs.RowHeadersVisible = false;
            gridRecs.Columns.Add("SN", ClassLoc.Str("NoP"));
            gridRecs.Columns.Add("Name", ClassLoc.Str("ComponentName"));
            gridRecs.Columns.Add("Manufact", ClassLoc.Str("Manufacturer"));
            gridRecs.Columns.Add("Store", ClassLoc.Str("Storage"));
            gridRecs.Columns.Add("Num", ClassLoc.Str("Qty"));
            gridRecs.Columns.Add("Price", ClassLoc.Str("Price"));
            gridRecs.Columns.Add("Summa", ClassLoc.Str("Total"));
            gridRecs.Columns["SN"].Width = 40;
            gridRecs.Columns["Name"].Width = 200;
            gridRecs.Columns["Manufact"].Width = 100;
            gridRecs.Columns["Store"].Width = 110;
            gridRecs.Columns["Num"].Width = 50;
            gridRecs.Columns["Price"].Width = 70;
            gridRecs.Columns["Summa"].Width = 70;
            gridRecs.Columns["SN"].DataPropertyName = "SN";
            gridRecs.Columns["Name"].DataPropertyName = "CompName";
            gridRecs.Columns["Manufact"].DataPropertyName = "Manufact";
            gridRecs.Columns["Store"].DataPropertyName = "StoreName";
            gridRecs.Columns["Num"].DataPropertyName = "Num";
            gridRecs.Columns["Price"].DataPropertyName = "sPrice";
            gridRecs.Columns["Summa"].DataPropertyName = "sSumma";
            gridRecs.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridRecs.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The loop runs backwards so that RemoveAt does not shift items not yet checked.
            // Example: with ProdOrder.ID 5 and document orders 5, null, 7, index 2 (7) and index 1
            // (null) are removed and only index 0 is kept.
            DB.DocsLoad(Kind, Docs);
            for (int i = Docs.Count - 1; i >= 0 && ProdOrder != null; i--)
            {
                if (Docs[i].ProdOrder == null || Docs[i].ProdOrder.ID != ProdOrder.ID) Docs.RemoveAt(i);
            }
            // Binding happens after filtering, so the grid and the count show only the documents
            // that are kept.
            grid.DataSource = Docs;
            statusCount.Text = Docs.Count.ToString();
            // A direct call sets the buttons and the records for the first current row, or leaves
            // everything off when the list is empty.
            grid_CurrentCellChanged(sender, e);
        }

        /// <summary>
        /// The records of the current document are loaded each time the row changes; every row
        /// action is off while no document is current.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Everything is reset first, so that with no current row every action stays off and
            // Doc is null.
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolView.Enabled = false;
            toolPrint.Enabled = false;
            toolSelect.Enabled = false;
            Doc = null;
            Recs.Clear();
            if (grid.CurrentRow != null)
            {
                // DataBoundItem is the ClassDoc object held in Docs itself, so changes the edit
                // dialog makes to it reach the list.
                Doc = (ClassDoc)grid.CurrentRow.DataBoundItem;
                DB.RecsLoad(Doc.ID, Recs);
                // Edit and Delete depend on the active user's GrantEdit right. View and Print only
                // need a current document.
                toolEdit.Enabled = DB.Users.ActiveUser.GrantEdit;
                toolDel.Enabled = DB.Users.ActiveUser.GrantEdit;
                toolView.Enabled = true;
                toolPrint.Enabled = true;
                // Off outside selection, so the Select key cannot close the form either.
                toolSelect.Enabled = FlagCanSelect;
            }
            // Recs is the same List object each time, so the source is cleared before it is set
            // again to make gridRecs read the new contents.
            gridRecs.DataSource = null;
            gridRecs.DataSource = Recs;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex below zero is the header row. A double click selects only in selection
            // mode.
            if (e.RowIndex < 0 || !FlagCanSelect) return;
            toolSelect_Click(sender, e);
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            Form Dialog;
            if (Kind == ClassDoc.enumKind.Input)
            {
                Dialog = new FormDocIn(DB, Config, Doc);
            }
            else
            {
                Dialog = new FormDocOut(DB, Config, Doc);
            }
            // Cancel leaves without saving. After OK, the same Doc object is written by DocEdit.
            if (Dialog.ShowDialog(this) != DialogResult.OK) return;
            if (!DB.DocEdit(Doc))
            {
                MessageBox.Show(ClassLoc.Str("FailedSaveData"), ClassLoc.Str("Edit"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Repaints the rows so that values changed on Doc show without reloading.
            grid.Invalidate();
        }

        /// <summary>
        /// The document goes together with its records. The stock they moved stays as it is.
        /// </summary>
        private void toolDel_Click(object sender, EventArgs e)
        {
            string Msg = ClassLoc.Str("DocDeletePermanently");
            // Recs holds the records of the current document, so the extra warning appears only
            // when this document has records.
            if (Recs.Count != 0)
            {
                Msg = ClassLoc.Str("DocumentsContainRecords") + Environment.NewLine + Msg;
            }
            // Button2 (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show(Msg, ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            if (!DB.DocDel(Doc.ID))
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The database row is already gone here. Removing Doc from Docs drops it from the
            // grid, and the count is refreshed by hand.
            Docs.Remove(Doc);
            statusCount.Text = Docs.Count.ToString();
        }

        private void toolView_Click(object sender, EventArgs e)
        {
            bool res;
            if (Kind == ClassDoc.enumKind.Input)
            {
                // Incoming documents use ClassPrintNa and all others ClassPrintNaR. Both get the
                // Doc and Recs loaded for the current row. A false result is reported as an
                // unavailable printer.
                res = new ClassPrintNa(Config).Preview(Doc, Recs);
            }
            else
            {
                res = new ClassPrintNaR(Config).Preview(Doc, Recs);
            }
            if (!res)
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Preview"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            bool res;
            if (Kind == ClassDoc.enumKind.Input)
            {
                // This follows the same class choice and failure message as the preview, but calls
                // Print.
                res = new ClassPrintNa(Config).Print(Doc, Recs);
            }
            else
            {
                res = new ClassPrintNaR(Config).Print(Doc, Recs);
            }
            if (!res)
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Print"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // Doc is not null here: the button is enabled only with a current row, and a double
            // click checks RowIndex first. The field is set before the OK result so the caller can
            // read it after the dialog closes.
            _SelectedDoc = Doc;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

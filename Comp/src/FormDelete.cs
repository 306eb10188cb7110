/*
 * Offers two checklists of table groups and, after a confirmation, calls one bulk-delete method
 * per checked entry. Each key array and its delegate array are parallel, and list items are added
 * in key order, so a checked index i names the table that the delegate at index i deletes.
 * Actual-data entries run before reference entries, each in list order. A failed delete does not
 * stop the rest, and the form closes with OK only when every selected delete succeeded.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Deletes whole tables chosen by the administrator through ClassDB's bulk deleters. The
    /// lists run in the order the data depend on each other: documents and stocks first, then
    /// kits, bills of materials, products, components and the catalogs they refer to.
    /// </summary>
    public partial class FormDelete : Form
    {
        private ClassDB DB;

        /// <summary>
        /// Entries are localisation keys, not table names; their order must match ActDels and
        /// RefDels below.
        /// </summary>
        private string[] ActKeys = { "Documents", "StocksOfComponents" };
        private string[] RefKeys = { "KitsOfProducts", "BOM", "Products", "Components", "CategoriesOfComponents", "StoreSections", "Distributors", "Manufacturers", "Packages" };
        private Func<bool>[] ActDels;
        private Func<bool>[] RefDels;

        public FormDelete(ClassDB objDB)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("DeleteData");
            gbAct.Text = ClassLoc.Str("ActualData");
            gbRef.Text = ClassLoc.Str("ReferenceData");
            btnSelectAll.Text = ClassLoc.Str("SelectAll");
            btnClearAll.Text = ClassLoc.Str("ClearAll");
            btnDelete.Text = ClassLoc.Str("Delete");

            DB = objDB;
            // Method groups bind to this ClassDB instance; adding a key needs a delegate at the
            // same position.
            ActDels = new Func<bool>[] { DB.DocsDel, DB.StocksDel };
            RefDels = new Func<bool>[] { DB.KitsDel, DB.ComplectsDel, DB.ProductsDel, DB.ComponentsDel, DB.GroupsDel, DB.StoresDel, DB.ProvidersDel, DB.ManufacturersDel, DB.BodyDelAll };

            foreach (string Key in ActKeys) lstAct.Items.Add(ClassLoc.Str(Key));
            foreach (string Key in RefKeys) lstRef.Items.Add(ClassLoc.Str(Key));
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SetAll(true);
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            SetAll(false);
        }

        /// <summary>
        /// Only toggles check marks in both lists; nothing is deleted until btnDelete_Click.
        /// </summary>
        private void SetAll(bool Check)
        {
            for (int i = 0; i < lstAct.Items.Count; i++) lstAct.SetItemChecked(i, Check);
            for (int i = 0; i < lstRef.Items.Count; i++) lstRef.SetItemChecked(i, Check);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With nothing checked the click does nothing, not even the confirmation.
            if (lstAct.CheckedIndices.Count + lstRef.CheckedIndices.Count == 0) return;

            // Button2 makes No the default, so pressing Enter cancels.
            DialogResult res = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("DeleteData"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.No) return;

            // Every checked table is tried; the failed ones are named afterwards.
            string Failed = "";
            // CheckedIndices yields indices in ascending order, which keeps the dependency order
            // of the lists.
            foreach (int i in lstAct.CheckedIndices)
            {
                if (!ActDels[i]()) Failed += Environment.NewLine + lstAct.Items[i];
            }
            foreach (int i in lstRef.CheckedIndices)
            {
                if (!RefDels[i]()) Failed += Environment.NewLine + lstRef.Items[i];
            }

            // On any failure the form stays open with its checks kept, so the user can retry.
            if (Failed != "")
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed") + ":" + Failed, ClassLoc.Str("DeleteData"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show(ClassLoc.Str("OperationComplete"), ClassLoc.Str("DeleteData"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

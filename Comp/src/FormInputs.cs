/*
 * Gathers stock receipts into a list bound to the grid and then writes them to an incoming
 * invoice. Adding a record goes through FormComponents to pick a part and FormStock to set its
 * quantity and other fields, and it checks two licence limits. A record is then appended with its
 * SN set from the list's position. Saving goes either through FormDocIn for a new invoice or
 * through FormNacl for an existing one, and both paths end in Save. Save calls DB.DocAddFull and
 * clears the list. The status bar shows the sum of the records' Summa, and closing with unsaved
 * records asks for confirmation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Поступление компонентов: список записей (компонент, количество, цена, секция), сохраняемый
    /// в новую или существующую приходную накладную; наличие растет.
    /// </summary>
    public partial class FormInputs : Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        /// <summary>
        /// This list is the grid's DataSource, and each record's SN is kept equal to its position
        /// plus one.
        /// </summary>
        private BindingList<ClassRec> Recs;

        public FormInputs(ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();

            Text = ClassLoc.Str("AddComponents");
            toolAdd.Text = ClassLoc.Str("AddComponent") + "...";
            toolDel.Text = ClassLoc.Str("Delete");
            toolSave.Text = ClassLoc.Str("Save");
            toolSaveNew.Text = ClassLoc.Str("SaveAsNewDocument") + "...";
            toolSaveOld.Text = ClassLoc.Str("SaveToExistingDocument") + "...";
            statusInfo.Text = ClassLoc.Str("TotalAmount") + ":";

            DB = objDB;
            Config = objConfig;
            Recs = new BindingList<ClassRec>();

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
        }

        private void FormInputs_Load(object sender, EventArgs e)
        {
            // Both buttons stay off until the grid has a current row.
            toolDel.Enabled = false;
            toolSave.Enabled = false;

            grid.AllowUserToOrderColumns = true;
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("SN", ClassLoc.Str("NoP"));
            grid.Columns.Add("Name", ClassLoc.Str("ComponentName"));
            grid.Columns.Add("Body", ClassLoc.Str("Package"));
            grid.Columns.Add("Manufact", ClassLoc.Str("Manufacturer"));
            grid.Columns.Add("Store", ClassLoc.Str("Storage"));
            grid.Columns.Add("Num", ClassLoc.Str("Qty"));
            grid.Columns.Add("Price", ClassLoc.Str("Price"));
            grid.Columns.Add("Summa", ClassLoc.Str("Total"));
            grid.Columns["SN"].Width = 40;
            grid.Columns["Name"].Width = 220;
            grid.Columns["Body"].Width = 80;
            grid.Columns["Manufact"].Width = 100;
            grid.Columns["Store"].Width = 110;
            grid.Columns["Num"].Width = 50;
            grid.Columns["Price"].Width = 70;
            grid.Columns["Summa"].Width = 70;
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Name"].DataPropertyName = "CompName";
            grid.Columns["Body"].DataPropertyName = "BodyName";
            grid.Columns["Manufact"].DataPropertyName = "Manufact";
            grid.Columns["Store"].DataPropertyName = "StoreName";
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Price"].DataPropertyName = "sPrice";
            grid.Columns["Summa"].DataPropertyName = "sSumma";
            grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid.DataSource = Recs;
        }

        private void FormInputs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An empty list, including the one left after a successful Save, closes without
            // asking; otherwise answering No cancels the close.
            if (Recs.Count == 0) return;
            if (MessageBox.Show(ClassLoc.Str("DataNotKept") + Environment.NewLine + ClassLoc.Str("CloseDialog"),
                                ClassLoc.Str("Close"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // After the last record is removed there is no current row, so deleting and saving are
            // switched off again.
            toolDel.Enabled = grid.CurrentRow != null;
            toolSave.Enabled = grid.CurrentRow != null;
        }

        /// <summary>
        /// The Free licence caps the components on stock and the pieces on stock; what the list
        /// already holds counts towards the second cap.
        /// </summary>
        private void toolAdd_Click(object sender, EventArgs e)
        {
            // The component-count limit is checked before any dialog opens.
            if (DB.StockComps() >= ClassLic.MaxStockComps)
            {
                new FormBuy(ClassLoc.Str("LimitComponents")).ShowDialog(this);
                return;
            }
            FormComponents FC = new FormComponents(DB, Config);
            FC.ShowDialog(this);
            // Closing FormComponents without a choice leaves SelectedComponent null and adds
            // nothing.
            if (FC.SelectedComponent == null) return;

            ClassComponentEx Comp = new ClassComponentEx(FC.SelectedComponent);
            // A quantity of 1 is the starting value that FormStock shows and may change.
            Comp.Num = 1;
            FormStock FS = new FormStock(DB, Comp);
            if (FS.ShowDialog(this) != DialogResult.OK) return;

            // The new quantity, all pending records and the current stock are added together. For
            // example, stock 900 plus new 50 plus pending 30 and 20 makes 1000, which is refused
            // if the limit were 990. The int casts drop any fraction.
            int Count = DB.StockCount() + (int)Comp.Num;
            foreach (ClassRec R in Recs)
            {
                Count += (int)R.Num;
            }
            if (Count > ClassLic.MaxStockCount)
            {
                new FormBuy(ClassLoc.Str("LimitQuantity")).ShowDialog(this);
                return;
            }

            ClassRec Rec = new ClassRec();
            Rec.EventCode = ClassRec.enumEvent.Receipt;
            // Numbering follows the list, so the third record gets SN 3.
            Rec.SN = Recs.Count + 1;
            Rec.Num = Comp.Num;
            Rec.Price = Comp.Price;
            Rec.Comp = Comp;
            Recs.Add(Rec);
            ShowStatistic();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ClassLoc.Str("DeleteRecord"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            // After removal the records are renumbered, so removing record 2 of 3 turns the old 3
            // into 2.
            Recs.Remove((ClassRec)grid.CurrentRow.DataBoundItem);
            for (int i = 0; i < Recs.Count; i++)
            {
                Recs[i].SN = i + 1;
            }
            // The grid is redrawn so that the changed SN values appear.
            grid.Invalidate();
            ShowStatistic();
        }

        private void toolSaveNew_Click(object sender, EventArgs e)
        {
            ClassDoc Doc = new ClassDoc();
            Doc.Kind = ClassDoc.enumKind.Input;
            // With AutoNo set, DB proposes the number; without it, DocN is left for the user to
            // fill in FormDocIn.
            if (Config.AutoNo)
            {
                Doc.DocN = DB.DocsGetAutoNo(Doc.Kind).ToString();
            }
            FormDocIn Form = new FormDocIn(DB, Config, Doc);
            if (Form.ShowDialog(this) != DialogResult.OK) return;
            Save(Form.SelectedDoc);
        }

        private void toolSaveOld_Click(object sender, EventArgs e)
        {
            FormNacl Dialog = new FormNacl(DB, Config, ClassDoc.enumKind.Input, true);
            if (Dialog.ShowDialog(this) != DialogResult.OK) return;
            ClassDoc Doc = Dialog.SelectedDoc;
            // An invoice keeps no section of its own, so it is asked for again, unless every
            // component goes to its default section.
            if (!Config.StoreDefault)
            {
                FormStore FS = new FormStore(DB);
                if (FS.ShowDialog(this) != DialogResult.OK) return;
                Doc.Store = FS.SelectedStore;
            }
            Save(Doc);
        }

        private void Save(ClassDoc Doc)
        {
            // DocAddFull puts every record into the invoice's section unless StoreDefault is set,
            // so the records are logged there too.
            if (!Config.StoreDefault)
            {
                foreach (ClassRec R in Recs) R.Comp.Store = Doc.Store;
            }
            // On failure the records stay in the list so saving can be tried again.
            if (!DB.DocAddFull(Doc, Recs))
            {
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Clearing the list also lets the form close later without the confirmation prompt.
            Recs.Clear();
            ShowStatistic();
            MessageBox.Show(ClassLoc.Str("OperationComplete"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ShowStatistic()
        {
            // For example, sums of 1.5 and 2.25 show as 3.75, with the decimal separator of the
            // current culture.
            float Sum = 0;
            foreach (ClassRec R in Recs)
            {
                Sum += R.Summa;
            }
            statusSumma.Text = Sum.ToString("0.00");
        }
    }
}

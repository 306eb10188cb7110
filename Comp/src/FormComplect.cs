/*
 * Manages the bill-of-materials lines of one product chosen through FormProduct. The lines sit in
 * a BindingList bound to the grid. The selected row's object is shown in the property grid, and
 * each property change is saved to the database at once. Picking a product, adding and deleting
 * all go through ShowProduct, which reloads the list and refreshes the buttons and the count.
 * Preview and print pass a copy of the list to one of two printers, chosen by Config.GOST.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Bill of materials of one product, picked with FormProduct: lines added with
    /// FormComponents, edited in the property grid, deleted, printed (the stamped form when
    /// Config.GOST is set).
    /// </summary>
    public partial class FormComplect : Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        private ClassProduct Product;
        /// <summary>
        /// Bound as the grid's DataSource in Load. ShowProduct fills it through
        /// DB.ComplectLoadByProduct, and the property grid edits its items in place.
        /// </summary>
        private BindingList<ClassComplect> Complects = new BindingList<ClassComplect>();

        public FormComplect(ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("BOM");
            toolProduct.Text = ClassLoc.Str("SelectProduct") + "...";
            toolAdd.Text = ClassLoc.Str("AddComponent");
            toolDel.Text = ClassLoc.Str("Delete");
            toolView.Text = ClassLoc.Str("Preview");
            toolPrint.Text = ClassLoc.Str("Print") + "...";
            statusInfo.Text = ClassLoc.Str("TotalItems") + ":";

            DB = objDB;
            Config = objConfig;

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
        }

        private void FormComplect_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("SN", ClassLoc.Str("N"));
            grid.Columns.Add("Position", ClassLoc.Str("RefDes"));
            grid.Columns.Add("PartName", ClassLoc.Str("Name"));
            grid.Columns.Add("Num", ClassLoc.Str("Qty"));
            grid.Columns.Add("Note", ClassLoc.Str("Note"));
            // Each column binds to the ClassComplect property named like the column, so the column
            // names must match those properties.
            foreach (DataGridViewColumn Column in grid.Columns) Column.DataPropertyName = Column.Name;
            grid.Columns["SN"].Width = 40;
            grid.Columns["Position"].Width = 100;
            grid.Columns["PartName"].Width = 200;
            grid.Columns["Num"].Width = 50;
            grid.Columns["Note"].Width = 100;
            grid.DataSource = Complects;

            ShowProduct();
        }

        private void ShowProduct()
        {
            // Add, preview and print need a product. Until one is picked nothing is loaded, so the
            // count stays 0.
            toolAdd.Enabled = Product != null;
            toolView.Enabled = Product != null;
            toolPrint.Enabled = Product != null;
            if (Product != null) DB.ComplectLoadByProduct(Product.ID, false, true, false, Complects);
            statusCount.Text = Complects.Count.ToString();
            // Delete depends on a current row, and grid_CurrentCellChanged keeps it up to date as
            // well.
            toolDel.Enabled = grid.CurrentRow != null;
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolDel.Enabled = grid.CurrentRow != null;
            // The property grid gets the very object held in the list, so edits change that item
            // directly.
            prop.SelectedObject = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem;
        }

        private void toolProduct_Click(object sender, EventArgs e)
        {
            FormProduct F = new FormProduct(DB, Config);
            if (F.ShowDialog(this) != DialogResult.OK) return;

            Product = F.SelectedProduct;
            toolLabelProduct.Text = Product.Name;
            ShowProduct();
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            FormComponents F = new FormComponents(DB, Config);
            if (F.ShowDialog(this) != DialogResult.OK) return;

            ClassComplect Line = new ClassComplect();
            // A new line starts with quantity 1 for the chosen product and component.
            Line.Product = Product.ID;
            Line.ComponentID = F.SelectedComponent.ID;
            Line.Num = 1;
            // On failure the list is not reloaded, so the grid stays as it was.
            if (!DB.ComplectAdd(Line))
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ShowProduct();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter does not delete.
            DialogResult res = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.No) return;

            if (!DB.ComplectDel(((ClassComplect)grid.CurrentRow.DataBoundItem).ID))
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ShowProduct();
        }

        private void toolView_Click(object sender, EventArgs e)
        {
            Print(true);
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            Print(false);
        }

        private void Print(bool Preview)
        {
            // The printers get a copy of the list rather than the bound BindingList.
            List<ClassComplect> List = new List<ClassComplect>(Complects);
            bool ok;
            // Config.GOST picks ClassPrintElG, otherwise ClassPrintEl is used. Both take the same
            // product and list, and the Preview flag selects Preview or Print.
            if (Config.GOST)
            {
                ClassPrintElG Doc = new ClassPrintElG(Config);
                ok = Preview ? Doc.Preview(Product, List) : Doc.Print(Product, List);
            }
            else
            {
                ClassPrintEl Doc = new ClassPrintEl(Config);
                ok = Preview ? Doc.Preview(Product, List) : Doc.Print(Product, List);
            }
            // A false result from either printer is reported as the printer being unavailable.
            if (!ok)
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), Preview ? ClassLoc.Str("Preview") : ClassLoc.Str("Print"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The edit is already in the object, so if saving fails the change stays in that
            // object all the same.
            if (!DB.ComplectEdit((ClassComplect)grid.CurrentRow.DataBoundItem))
            {
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Repaints the grid so the changed value shows in its row.
            grid.Invalidate();
        }
    }
}

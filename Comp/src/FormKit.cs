/*
 * The constructor chooses one of two modes. Given a database and config, the form lists the
 * product lines of a kit picked through FormKits and adds lines via FormProduct and FormQuantity.
 * It also deletes the current line and saves each quantity edit from the property grid at once
 * through DB. Given a ClassKit, it becomes a card: FormKit_Load hides the grid and list tools, the
 * property grid edits the kit itself, and Save only closes the form with OK. FlagCard carries the
 * mode from the constructor to the load and edit handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Contents of one kit, picked with FormKits: products added with FormProduct and
    /// FormQuantity, the quantity edited in the property grid, lines deleted.
    /// </summary>
    public partial class FormKit : Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        private ClassKit Kit;
        /// <summary>
        /// Data source of the grid; ShowKit refills it from DB for the current Kit.
        /// </summary>
        private BindingList<ClassComplex> Complex = new BindingList<ClassComplex>();
        private bool FlagCard = false;

        public FormKit(ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("KitsContents");
            toolKit.Text = ClassLoc.Str("SelectKit") + "...";
            toolAdd.Text = ClassLoc.Str("Add") + "...";
            toolDel.Text = ClassLoc.Str("Delete");
            statusInfo.Text = ClassLoc.Str("InTotal") + ":";

            DB = objDB;
            Config = objConfig;

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
        }

        /// <summary>
        /// Карточка одного заказа (так его открывают формы поздней версии): поля заказа в таблице
        /// свойств, без состава; объект правится на месте, вызывающий пишет его в БД после OK.
        /// </summary>
        public FormKit(ClassKit objKit)
        {
            InitializeComponent();

            this.Text = ClassLoc.S("Производственный заказ");
            toolSave.Text = ClassLoc.S("Сохранить");

            Kit = objKit;
            // DB and Config stay unset in this mode, so any handler that touches DB must check
            // FlagCard first.
            FlagCard = true;

            ClassUI.AdjustForm(this);
        }

        private void FormKit_Load(object sender, EventArgs e)
        {
            if (FlagCard)
            {
                // Collapsing the grid panel lets the property grid fill the form.
                splitContainer1.Panel1Collapsed = true;
                toolKit.Visible = false;
                toolLabelKit.Visible = false;
                toolStripSeparator1.Visible = false;
                toolAdd.Visible = false;
                toolDel.Visible = false;
                toolSave.Visible = true;
                statusStrip1.Visible = false;
                prop.SelectedObject = Kit;
                return;
            }

            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("SN", ClassLoc.Str("N"));
            grid.Columns.Add("ProductName", ClassLoc.Str("Product"));
            grid.Columns.Add("Num", ClassLoc.Str("Quantity"));
            // The column names match ClassComplex properties, so the same name serves as the
            // binding property while AutoGenerateColumns is off.
            foreach (DataGridViewColumn Column in grid.Columns) Column.DataPropertyName = Column.Name;
            grid.Columns["SN"].Width = 40;
            grid.Columns["ProductName"].Width = 220;
            grid.Columns["Num"].Width = 70;
            grid.DataSource = Complex;

            ShowKit();
        }

        private void ShowKit()
        {
            // Add needs Kit.ID, so it stays off until a kit is chosen.
            toolAdd.Enabled = Kit != null;
            if (Kit != null) DB.ComplexLoad(Kit.ID, Complex);
            statusCount.Text = Complex.Count.ToString();
            toolDel.Enabled = grid.CurrentRow != null;
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolDel.Enabled = grid.CurrentRow != null;
            // Selecting a row puts its ClassComplex in the property grid, where edits change that
            // object and raise prop_PropertyValueChanged.
            prop.SelectedObject = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem;
        }

        private void toolKit_Click(object sender, EventArgs e)
        {
            FormKits F = new FormKits(DB, Config);
            if (F.ShowDialog(this) != DialogResult.OK) return;

            Kit = F.SelectedKit;
            toolLabelKit.Text = Kit.Name;
            ShowKit();
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            FormProduct F = new FormProduct(DB, Config);
            if (F.ShowDialog(this) != DialogResult.OK) return;

            FormQuantity Q = new FormQuantity(false, F.SelectedProduct.Name);
            if (Q.ShowDialog(this) != DialogResult.OK) return;

            ClassComplex Line = new ClassComplex();
            Line.KitID = Kit.ID;
            Line.ProductID = F.SelectedProduct.ID;
            Line.Num = Q.Num;
            if (!DB.ComplexAdd(Line))
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ShowKit();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // Only an explicit No cancels; No is also the default button.
            if (res == DialogResult.No) return;

            // toolDel is enabled only while a row is current, which this cast relies on.
            if (!DB.ComplexDel(((ClassComplex)grid.CurrentRow.DataBoundItem).ID))
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ShowKit();
        }

        private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // In card mode the edited object is the kit, there is no grid row and DB is unset.
            if (FlagCard) return;
            if (!DB.ComplexEdit((ClassComplex)grid.CurrentRow.DataBoundItem))
            {
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Repaints the grid so the edited quantity shows in its row.
            grid.Invalidate();
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // The property grid has already changed the kit; on OK the caller decides whether to
            // store it.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

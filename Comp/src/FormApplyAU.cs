/*
 * Shows which assemblies directly contain a chosen product. The code loads the whole product
 * structure, finds the entries of that product and lists each distinct parent once, sorted by name
 * and numbered. The user picks the product through the reference control, either from a list or
 * from the tree. Each pick replaces Product and rebuilds Recs. Save exports Recs, and Print hands
 * Product and Recs to ClassPrintPrAsm, whose report callbacks read them while the preview renders.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Comp.Properties;
using System.Collections.Generic;

namespace Comp
{
    public class FormApplyAU : Form
    {
        /// <summary>
        /// The product whose use is shown; never null after the constructor, and an ID of 0 makes
        /// Load skip filling the table.
        /// </summary>
        private ClassProduct Product;
        /// <summary>
        /// Parent products bound to the grid; RefreshTable replaces this list with a sorted copy
        /// and rebinds the grid to it.
        /// </summary>
        private ClassList<ClassProduct> Recs;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusSumma;
        private ToolStripSeparator toolStripSeparator1;
        private Panel panel1;
        private DataGridView grid;
        private Label lblComp;
        private PictureBox picInfo;
        private ToolStripButton toolSave;
        private ToolStripButton toolPrint;
        private TalleLia.ControlRefT objRefProduct;
        private ContextMenuStrip contextMenuTable;
        private ToolStripMenuItem toolContextTechDocs;
        private ToolStripMenuItem toolContextBOM;
        private ToolStripMenuItem toolContextSpec;

        public FormApplyAU(ClassProduct objProduct = null)
        {
            // Must run before the lines below, which overwrite the designer texts of controls it
            // creates with localized ones.
            InitializeComponent();
            Text = ClassLoc.S("Применяемость сборочных единиц");
            toolSave.Text = ClassLoc.S(113001) + "...";
            toolPrint.Text = ClassLoc.S("Печать") + "...";
            statusInfo.Text = ClassLoc.S("Число изделий") + ":";
            // An empty product keeps Product non-null when none is passed, so Load can test its
            // ID.
            Product = new ClassProduct();
            if (objProduct != null)
            {
                Product = objProduct;
            }
            Recs = new ClassList<ClassProduct>();
            // Adjust the size of the form if it does not fit on the screen
            ClassUI.AdjustForm(this);
            // Set handling of key presses
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            // Localize the form
            ClassLoc.Translate(this);
        }

        /// <summary>
        /// Actions start disabled until a row becomes current. AutoGenerateColumns is off, so only
        /// the four columns built here appear, each bound by DataPropertyName to a ClassProduct
        /// property.
        /// </summary>
        private void FormApplyAU_Load(object sender, EventArgs e)
        {
            toolSave.Enabled = false;
            toolPrint.Enabled = false;
            toolContextTechDocs.Enabled = false;
            toolContextBOM.Enabled = false;
            toolContextSpec.Enabled = false;
            objRefProduct.EnabledDel = false;
            if (Product.ID != 0)
            {
                objRefProduct.ObjText = Product.DisplayName;
            }
            grid.AllowUserToOrderColumns = true;
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            // A link column; clicking its text goes to Grid_CellContentClick, which opens the
            // product card.
            grid.Columns.Add(new DataGridViewLinkColumn()
            {
                Name = "ProductName",
                HeaderText = ClassLoc.S("Обозначение изделия"),
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            grid.Columns.Add("ProductDescription", ClassLoc.S("Наименование изделия"));
            grid.Columns.Add("Qty", ClassLoc.S("Кол-во"));
            grid.Columns["SN"].Width = 40;
            grid.Columns["ProductName"].Width = 120;
            grid.Columns["ProductDescription"].Width = 140;
            grid.Columns["Qty"].Width = 50;
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["ProductName"].DataPropertyName = "Name";
            grid.Columns["ProductDescription"].DataPropertyName = "Description";
            grid.Columns["Qty"].DataPropertyName = "Qty";
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Quantity display format comes from the program configuration.
            grid.Columns["Qty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            // Refresh the data
            if (Product.ID != 0)
            {
                RefreshTable();
            }
        }

        /// <summary>
        /// Everything is disabled first and re-enabled only when the grid is bound and has a
        /// current row; the context menu handlers read grid.CurrentRow and depend on this.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSave.Enabled = false;
            toolPrint.Enabled = false;
            toolContextTechDocs.Enabled = false;
            toolContextBOM.Enabled = false;
            toolContextSpec.Enabled = false;
            if (grid.DataSource == null)
            {
                return;
            }
            if (grid.CurrentRow == null)
            {
                return;
            }
            toolSave.Enabled = true;
            toolPrint.Enabled = true;
            toolContextTechDocs.Enabled = true;
            toolContextBOM.Enabled = true;
            toolContextSpec.Enabled = true;
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // These are the same ClassProduct property names the grid columns bind to.
            var headers = new List<string>();
            headers.Add("SN");
            headers.Add("Name");
            headers.Add("Description");
            headers.Add("Qty");
            if (ClassExport.Save(Recs.ToList<object>(), headers, "Export"))
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The report layout path comes from configuration; a null layout stops here with a
        /// warning, and a false result from Print means invalid printer settings or an exception
        /// while showing the preview.
        /// </summary>
        private void toolPrint_Click(object sender, EventArgs e)
        {
            // Load the report layout
            var Rep = ClassPrint.LoadReport(FormMain.Conf.ReportApplicabilityAssembly);
            if (Rep==null)
            {
                MessageBox.Show(ClassLoc.S("Бланк отчета не доступен"), ClassLoc.S("Печать"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Prepare the report data
            var PR = new ClassPrintPrAsm();
            if (!PR.Print(Rep, Product, Recs))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only direct parents are collected. For example, if product 7 sits under parent 3 with
        /// Qty 2 and twice under parent 5 with Qty 1 and 4, Recs gets 3 with Qty 2 and 5 with Qty
        /// 1. The second entry under 5 is skipped because 5 is already listed.
        /// </summary>
        private void RefreshTable()
        {
            Recs.Clear();
            // Load the product structure
            var objStructs = new ClassStructures();
            // Fills objStructs.Node with the product structure; GetList below then returns its
            // entries as a flat list.
            FormMain.DBase.ProductStructLoad(objStructs.Node, 0, true);
            // Get the list of structure entries
            List<ClassStructure> AllStructs = objStructs.GetList();
            // Retrieve all nodes where this product is included
            List<ClassStructure> Nodes = AllStructs.Where(x => x.Product.ID == Product.ID).ToList();
            // Loop through and retrieve the parent
            foreach (var item in Nodes)
            {
                // A ParentID of 0 marks a top-level entry, which has no parent assembly to list.
                if (item.ParentID == 0) continue;
                // The parent is found by matching its product ID, taking the first structure entry
                // of that product.
                var itemParent = AllStructs.FirstOrDefault(x => x.Product.ID == item.ParentID);
                if (itemParent == null) continue;
                var prod = Recs.FirstOrDefault(x => x.ID == itemParent.Product.ID);
                if (prod == null)
                {
                    prod = itemParent.Product;
                    // Qty is written onto the parent's product object and holds how many of the
                    // chosen product that parent uses.
                    prod.Qty = item.Qty;
                    Recs.Add(prod);
                }
            }
            // Sort the list by product code
            Recs = new ClassList<ClassProduct>(Recs.OrderBy(x => x.Name).ToList());
            // Numbering runs after sorting, so SN follows name order starting at 1.
            for (int i = 0; i < Recs.Count; i++)
            {
                Recs[i].SN = i + 1;
            }
            // Assign the data source for the grid
            grid.DataSource = Recs;
            grid.Refresh();
            // Update statistical data
            statusSumma.Text = Recs.Count.ToString();
        }

        /// <summary>
        /// After a column header sort, the SN cells are rewritten by display position so the
        /// numbering stays 1, 2, 3 in the new row order.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            var curProduct = (ClassProduct)grid.Rows[e.RowIndex].DataBoundItem;
            if (grid.Columns[e.ColumnIndex].Name == "ProductName")
            {
                // Reloads the bound product from the database by ID before opening its card.
                FormMain.DBase.ProductLoadByID(curProduct.ID, curProduct);
                var frm = new FormProduct(curProduct);
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Cancelling the list dialog leaves Product and the table unchanged.
        /// </summary>
        private void objRefProduct_EventRefClick()
        {
            var F = new FormProducts(FormMain.DBase, false, 0);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            Product = F.SelectedProduct;
            objRefProduct.ObjText = Product.DisplayName;
            RefreshTable();
        }

        /// <summary>
        /// Same as the list pick, but the product is chosen from the structure tree.
        /// </summary>
        private void objRefProduct_EventTreeClick()
        {
            var F = new FormProductStruct(FormMain.DBase, FormMain.Conf, null);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            Product = F.SelectedProduct;
            objRefProduct.ObjText = Product.DisplayName;
            RefreshTable();
        }

        /// <summary>
        /// Opens the technical documents of the current row's product; reachable only while a row
        /// is current.
        /// </summary>
        private void toolContextTechDocs_Click(object sender, EventArgs e)
        {
            var F = new FormTechDocs((ClassProduct)grid.CurrentRow.DataBoundItem);
            F.ShowDialog(this);
        }

        private void toolContextBOM_Click(object sender, EventArgs e)
        {
            var F = new FormBOM((ClassProduct)grid.CurrentRow.DataBoundItem, "", null);
            F.ShowDialog(this);
        }

        private void toolContextSpec_Click(object sender, EventArgs e)
        {
            var prod = (ClassProduct)grid.CurrentRow.DataBoundItem;
            var F = new FormSpec(FormMain.DBase, FormMain.Conf, prod, "");
            F.ShowDialog(this);
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, sets their default texts and wires every event
        /// handler this form uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApplyAU));
            this.toolStrip1 = new ToolStrip();
            this.toolSave = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolPrint = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.statusInfo = new ToolStripStatusLabel();
            this.statusSumma = new ToolStripStatusLabel();
            this.panel1 = new Panel();
            this.objRefProduct = new TalleLia.ControlRefT();
            this.picInfo = new PictureBox();
            this.lblComp = new Label();
            this.grid = new DataGridView();
            this.contextMenuTable = new ContextMenuStrip(this.components);
            this.toolContextTechDocs = new ToolStripMenuItem();
            this.toolContextBOM = new ToolStripMenuItem();
            this.toolContextSpec = new ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolSave,
                this.toolStripSeparator1,
                this.toolPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(454, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = Resources.Document_Disk;
            this.toolSave.ImageTransparentColor = Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new Size(36, 36);
            this.toolSave.Text = "Экспорт в файл...";
            this.toolSave.Click += new EventHandler(this.toolSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 39);
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new Size(36, 36);
            this.toolPrint.Text = "Печать...";
            this.toolPrint.Click += new EventHandler(this.toolPrint_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new Size(28, 28);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.statusInfo,
                this.statusSumma});
            this.statusStrip1.Location = new Point(0, 332);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(454, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new Size(93, 17);
            this.statusInfo.Text = "Число изделий:";
            // 
            // statusSumma
            // 
            this.statusSumma.Name = "statusSumma";
            this.statusSumma.Size = new Size(13, 17);
            this.statusSumma.Text = "0";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.objRefProduct);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Controls.Add(this.lblComp);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.ForeColor = SystemColors.ControlText;
            this.panel1.Location = new Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(454, 30);
            this.panel1.TabIndex = 12;
            // 
            // objRefProduct
            // 
            this.objRefProduct.EmptyText = "...";
            this.objRefProduct.Location = new Point(139, 2);
            this.objRefProduct.MaximumSize = new Size(350, 22);
            this.objRefProduct.MinimumSize = new Size(120, 22);
            this.objRefProduct.Name = "objRefProduct";
            this.objRefProduct.Obj = null;
            this.objRefProduct.ObjText = "...";
            this.objRefProduct.Size = new Size(300, 22);
            this.objRefProduct.TabIndex = 41;
            this.objRefProduct.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(this.objRefProduct_EventRefClick);
            this.objRefProduct.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(this.objRefProduct_EventTreeClick);
            // 
            // picInfo
            // 
            this.picInfo.Image = ((Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new Point(5, 5);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new Size(16, 16);
            this.picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new Point(27, 7);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new Size(109, 13);
            this.lblComp.TabIndex = 8;
            this.lblComp.Text = "Сборочная единица:";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.contextMenuTable;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Location = new Point(0, 69);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(454, 263);
            this.grid.TabIndex = 13;
            this.grid.CellContentClick += new DataGridViewCellEventHandler(this.Grid_CellContentClick);
            this.grid.CurrentCellChanged += new EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new ToolStripItem[] {
                this.toolContextTechDocs,
                this.toolContextBOM,
                this.toolContextSpec});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new Size(218, 70);
            // 
            // toolContextTechDocs
            // 
            this.toolContextTechDocs.Image = ((Image)(resources.GetObject("toolContextTechDocs.Image")));
            this.toolContextTechDocs.Name = "toolContextTechDocs";
            this.toolContextTechDocs.Size = new Size(217, 22);
            this.toolContextTechDocs.Text = "Технические документы...";
            this.toolContextTechDocs.Click += new EventHandler(this.toolContextTechDocs_Click);
            // 
            // toolContextBOM
            // 
            this.toolContextBOM.Image = ((Image)(resources.GetObject("toolContextBOM.Image")));
            this.toolContextBOM.Name = "toolContextBOM";
            this.toolContextBOM.Size = new Size(217, 22);
            this.toolContextBOM.Text = "Перечень элементов...";
            this.toolContextBOM.Click += new EventHandler(this.toolContextBOM_Click);
            // 
            // toolContextSpec
            // 
            this.toolContextSpec.Image = ((Image)(resources.GetObject("toolContextSpec.Image")));
            this.toolContextSpec.Name = "toolContextSpec";
            this.toolContextSpec.Size = new Size(217, 22);
            this.toolContextSpec.Text = "Спецификация...";
            this.toolContextSpec.Click += new EventHandler(this.toolContextSpec_Click);
            // 
            // FormApplyAU
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(454, 354);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = SystemColors.ControlText;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormApplyAU";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Применяемость сборочных единиц";
            this.Load += new EventHandler(this.FormApplyAU_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Fills a Torlafen report for the assembly-use list. The document raises one callback for
    /// report-level fields and one for each table cell by row index. Both read state set in Print.
    /// </summary>
    public class ClassPrintPrAsm : ClassPrint
    {
        private Torlafen.ClassDocument _Doc;

        private ClassProduct Product;
        private ClassList<ClassProduct> _Recs;

        /// <summary>
        /// Handlers are attached once here; Product and _Recs are only assigned in Print, so the
        /// callbacks must not fire before Print runs.
        /// </summary>
        public ClassPrintPrAsm() : base()
        {
            _Doc = new Torlafen.ClassDocument();
            _Doc.EventFieldReport += _Doc_EventFieldReport;
            _Doc.EventFieldTable += _Doc_EventFieldTable;
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "AssemblyName")
            {
                Value = Product.DisplayName;
            }
        }

        /// <summary>
        /// RowIndex indexes _Recs, whose Count was given to the document as RowCount. Fields not
        /// matched leave Value unchanged, and Qty uses plain ToString rather than the grid's
        /// QtyFormat.
        /// </summary>
        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN")
            {
                Value = _Recs[RowIndex].SN.ToString();
            }
            if (Field == "ProductDes")
            {
                Value = _Recs[RowIndex].Name;
            }
            if (Field == "ProductName")
            {
                Value = _Recs[RowIndex].Description;
            }
            if (Field == "Qty")
            {
                Value = _Recs[RowIndex].Qty.ToString();
            }
        }

        /// <summary>
        /// Returns true after the preview closes. It returns false when the printer settings are
        /// invalid or when setup or showing throws.
        /// </summary>
        public bool Print(Torlafen.Report objReport, ClassProduct objProduct, ClassList<ClassProduct> objRecs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objRecs.Count;
            Product = objProduct;
            _Recs = objRecs;
            var dlg = new PrintPreviewDialog();
            var button3 = new ToolStripButton();
            button3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // The preview dialog's second control is treated as its toolbar. Its first button is
            // swapped for one reusing the same image, so printing goes through btnPrint_Click and
            // its printer choice.
            button3.Image = ((ToolStrip)dlg.Controls[1]).ImageList.Images[0];
            button3.ToolTipText = ClassLoc.S(187003) + "...";
            button3.Click += new EventHandler(btnPrint_Click);
            ((ToolStrip)dlg.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)dlg.Controls[1]).Items.Insert(0, button3);
            dlg.Width = 860;
            dlg.Height = 660;
            dlg.UseAntiAlias = true;
            // Zoom 1 shows the page at actual size.
            dlg.PrintPreviewControl.Zoom = 1;
            dlg.Document = _Doc.Document;
            try
            {
                if (dlg.Document.PrinterSettings.IsValid)
                {
                    dlg.ShowDialog();
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Printing is skipped if the print dialog is cancelled or the chosen settings are invalid;
        /// any exception during printing is caught and nothing is shown.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            var dlg = new PrintDialog();
            dlg.Document = _Doc.Document;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                if (dlg.Document.PrinterSettings.IsValid)
                {
                    _Doc.Document.Print();
                }
            }
            catch { }
        }
    }
}

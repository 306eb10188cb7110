/*
 * A purchase-list dialog that works out which components to buy for one product, for a kit of
 * products, or to restock components below their minimum, and sends the list to preview, print or
 * CSV export. Preview, print and export share one path: the checked criterion radio button picks
 * CalcProduct, CalcKit or CalcMinQty, which read the database and fill a caption string and a list
 * of ClassComponentEx rows for ClassPrintVe or ClassCSV. The chosen product or kit is kept in
 * objProduct or objKit, set either by the picker button or from the criteria passed in. The report
 * buttons stay disabled until such a choice exists or restocking is checked. When built with a
 * criteria struct, the form also shows a Select button that runs ClassVedPok.Calc instead and
 * returns the result through SelectedItems.
 */
namespace Comp
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class FormVedPok : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolView;
        private System.Windows.Forms.GroupBox gbObject;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox txtObject;
        private System.Windows.Forms.Label lblObject;
        private System.Windows.Forms.GroupBox gbComps;
        private System.Windows.Forms.RadioButton rbOnly;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbProviders;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.NumericUpDown numCount;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbKit;
        private System.Windows.Forms.RadioButton rbProduct;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripButton toolExport;
        private System.Windows.Forms.RadioButton rbMinQty;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolSelect;
        /// <summary>
        /// Source of providers, components, stock rows and price records for every calculation
        /// below.
        /// </summary>
        private ClassDB DB;
        private ClassConfig Config;
        /// <summary>
        /// Set by btnSelect_Click or from Criteria on load, and read by CalcProduct and
        /// toolSelect_Click; CalcProduct dereferences it without a null check, so the report
        /// buttons must stay disabled until it is set.
        /// </summary>
        private ClassProduct objProduct;
        /// <summary>
        /// Same role as objProduct for the kit criterion; CalcKit dereferences it without a null
        /// check.
        /// </summary>
        private ClassKit objKit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Toolbar items appear in the order export, separator, view, print, select, and toolSelect
        /// starts hidden. numCount accepts 1 to 1000 and starts at 1. rbProduct and rbAll start
        /// checked. All three criterion buttons share rbAny_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVedPok));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolView = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.gbObject = new System.Windows.Forms.GroupBox();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtObject = new System.Windows.Forms.TextBox();
            this.lblObject = new System.Windows.Forms.Label();
            this.gbComps = new System.Windows.Forms.GroupBox();
            this.rbOnly = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbProviders = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbMinQty = new System.Windows.Forms.RadioButton();
            this.rbKit = new System.Windows.Forms.RadioButton();
            this.rbProduct = new System.Windows.Forms.RadioButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.gbObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.gbComps.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolExport,
            this.toolStripSeparator1,
            this.toolView,
            this.toolPrint,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(330, 39);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolView
            // 
            this.toolView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolView.Image = global::Comp.Properties.Resources.Document_2_Search;
            this.toolView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolView.Name = "toolView";
            this.toolView.Size = new System.Drawing.Size(36, 36);
            this.toolView.Text = "Просмотр отчета";
            this.toolView.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(36, 36);
            this.toolPrint.Text = "Печать...";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // toolExport
            // 
            this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
            this.toolExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExport.Name = "toolExport";
            this.toolExport.Size = new System.Drawing.Size(36, 36);
            this.toolExport.Text = "Экспорт в файл...";
            this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
            // 
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new System.Drawing.Size(60, 36);
            this.toolSelect.Text = "Выбрать";
            this.toolSelect.Visible = false;
            this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
            // 
            // gbObject
            // 
            this.gbObject.Controls.Add(this.numCount);
            this.gbObject.Controls.Add(this.lblCount);
            this.gbObject.Controls.Add(this.btnSelect);
            this.gbObject.Controls.Add(this.txtObject);
            this.gbObject.Controls.Add(this.lblObject);
            this.gbObject.Location = new System.Drawing.Point(12, 147);
            this.gbObject.Name = "gbObject";
            this.gbObject.Size = new System.Drawing.Size(305, 100);
            this.gbObject.TabIndex = 9;
            this.gbObject.TabStop = false;
            this.gbObject.Text = "Изделие";
            // 
            // numCount
            // 
            this.numCount.Location = new System.Drawing.Point(165, 68);
            this.numCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(51, 20);
            this.numCount.TabIndex = 3;
            this.numCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(12, 70);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(87, 13);
            this.lblCount.TabIndex = 2;
            this.lblCount.Text = "Размер партии:";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(266, 38);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(28, 20);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtObject
            // 
            this.txtObject.Location = new System.Drawing.Point(15, 38);
            this.txtObject.Name = "txtObject";
            this.txtObject.ReadOnly = true;
            this.txtObject.Size = new System.Drawing.Size(245, 20);
            this.txtObject.TabIndex = 1;
            // 
            // lblObject
            // 
            this.lblObject.AutoSize = true;
            this.lblObject.Location = new System.Drawing.Point(12, 22);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(105, 13);
            this.lblObject.TabIndex = 0;
            this.lblObject.Text = "Выберите изделие:";
            // 
            // gbComps
            // 
            this.gbComps.Controls.Add(this.rbOnly);
            this.gbComps.Controls.Add(this.rbAll);
            this.gbComps.Location = new System.Drawing.Point(11, 253);
            this.gbComps.Name = "gbComps";
            this.gbComps.Size = new System.Drawing.Size(307, 73);
            this.gbComps.TabIndex = 10;
            this.gbComps.TabStop = false;
            this.gbComps.Text = "Компоненты";
            // 
            // rbOnly
            // 
            this.rbOnly.AutoSize = true;
            this.rbOnly.Location = new System.Drawing.Point(16, 45);
            this.rbOnly.Name = "rbOnly";
            this.rbOnly.Size = new System.Drawing.Size(278, 17);
            this.rbOnly.TabIndex = 1;
            this.rbOnly.Text = "Только отсутствующие / недостающие на складе";
            this.rbOnly.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(16, 22);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(176, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Все неоходимые компоненты";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbProviders);
            this.groupBox3.Location = new System.Drawing.Point(11, 332);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(306, 60);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Поставщики";
            // 
            // cbProviders
            // 
            this.cbProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProviders.FormattingEnabled = true;
            this.cbProviders.Location = new System.Drawing.Point(13, 19);
            this.cbProviders.Name = "cbProviders";
            this.cbProviders.Size = new System.Drawing.Size(245, 21);
            this.cbProviders.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbMinQty);
            this.groupBox4.Controls.Add(this.rbKit);
            this.groupBox4.Controls.Add(this.rbProduct);
            this.groupBox4.Location = new System.Drawing.Point(12, 45);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(305, 96);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Критерий отчета";
            // 
            // rbMinQty
            // 
            this.rbMinQty.AutoSize = true;
            this.rbMinQty.Location = new System.Drawing.Point(17, 65);
            this.rbMinQty.Name = "rbMinQty";
            this.rbMinQty.Size = new System.Drawing.Size(126, 17);
            this.rbMinQty.TabIndex = 3;
            this.rbMinQty.Text = "Пополнение запаса";
            this.rbMinQty.UseVisualStyleBackColor = true;
            this.rbMinQty.CheckedChanged += new System.EventHandler(this.rbAny_CheckedChanged);
            // 
            // rbKit
            // 
            this.rbKit.AutoSize = true;
            this.rbKit.Location = new System.Drawing.Point(17, 42);
            this.rbKit.Name = "rbKit";
            this.rbKit.Size = new System.Drawing.Size(120, 17);
            this.rbKit.TabIndex = 2;
            this.rbKit.Text = "Комплект изделий";
            this.rbKit.UseVisualStyleBackColor = true;
            this.rbKit.CheckedChanged += new System.EventHandler(this.rbAny_CheckedChanged);
            // 
            // rbProduct
            // 
            this.rbProduct.AutoSize = true;
            this.rbProduct.Checked = true;
            this.rbProduct.Location = new System.Drawing.Point(17, 19);
            this.rbProduct.Name = "rbProduct";
            this.rbProduct.Size = new System.Drawing.Size(69, 17);
            this.rbProduct.TabIndex = 1;
            this.rbProduct.TabStop = true;
            this.rbProduct.Text = "Изделие";
            this.rbProduct.UseVisualStyleBackColor = true;
            this.rbProduct.CheckedChanged += new System.EventHandler(this.rbAny_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // FormVedPok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 403);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gbComps);
            this.Controls.Add(this.gbObject);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVedPok";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ведомость покупных";
            this.Load += new System.EventHandler(this.FormVedPok_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbObject.ResumeLayout(false);
            this.gbObject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.gbComps.ResumeLayout(false);
            this.gbComps.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Replaces the designer texts with localized ones and stores the database and
        /// configuration for use by the pickers, the price lookups and the output classes.
        /// </summary>
        public FormVedPok(ClassDB objDB, ClassConfig objConfig)
        {
            this.InitializeComponent();
            this.Text = ClassLoc.Str("PurchaseOrder");
            this.toolView.Text = ClassLoc.Str("Preview");
            this.toolPrint.Text = ClassLoc.Str("Print") + "...";
            this.toolExport.Text = ClassLoc.Str("ExportToFile") + "...";
            this.groupBox4.Text = ClassLoc.Str("ReportCriteria");
            this.gbObject.Text = ClassLoc.Str("Product");
            this.gbComps.Text = ClassLoc.Str("Components");
            this.groupBox3.Text = ClassLoc.St("Поставщик|Vendor");
            this.lblObject.Text = ClassLoc.Str("SelectProduct");
            this.lblCount.Text = ClassLoc.Str("NumberProductsSet") + ":";
            this.rbProduct.Text = ClassLoc.Str("Product");
            this.rbKit.Text = ClassLoc.Str("KitOfProducts");
            this.rbMinQty.Text = ClassLoc.St("Пополнение запаса|Restocking");
            this.rbAll.Text = ClassLoc.Str("AllComponents");
            this.rbOnly.Text = ClassLoc.Str("AbsentComponents");
            this.DB = objDB;
            this.Config = objConfig;
            ClassKeyPressed.ControlForm(this.Config, this);
        }

        /// <summary>
        /// Nothing assigns this when the two-argument constructor is used; FormVedPok_Load then
        /// finds neither Kit nor Product and leaves the report buttons disabled.
        /// </summary>
        private ClassVedPok.structCriteria Criteria;

        /// <summary>
        /// Items to buy by the criteria, after Select (the later version's purchase sheet)
        /// </summary>
        public List<ClassItem> SelectedItems { get; private set; }

        /// <summary>
        /// The later version's purchase sheet: the kit or product of the criteria is already
        /// chosen; Select returns the items to buy.
        /// </summary>
        public FormVedPok(ClassDB objDB, ClassConfig objConfig, ClassVedPok.structCriteria objCriteria) : this(objDB, objConfig)
        {
            // This Select button is the only way the criteria-driven mode returns a result to its
            // caller.
            this.toolSelect.Text = ClassLoc.Str("Select");
            this.toolSelect.Visible = true;
            this.Criteria = objCriteria;
        }

        /// <summary>
        /// Every report button is disabled first, and re-enabled only when the criteria already
        /// name a kit or a product.
        /// </summary>
        private void FormVedPok_Load(object sender, EventArgs e)
        {
            this.toolView.Enabled = false;
            this.toolPrint.Enabled = false;
            this.toolExport.Enabled = false;
            // Pumps pending messages so the form can paint before the provider list is filled.
            Application.DoEvents();
            // "All" takes index 0, so provider i ends up at combo index i + 1. FindPrice relies on
            // this offset of one.
            this.cbProviders.Items.Add(ClassLoc.Str("All"));
            for (int i = 0; i < this.DB.Providers.Count; i++)
            {
                this.cbProviders.Items.Add(this.DB.Providers[i].Name);
            }
            this.cbProviders.SelectedIndex = 0;

            // A kit in the criteria wins over a product when both are set.
            if (this.Criteria.Kit != null)
            {
                this.rbKit.Checked = true;
                this.objKit = this.Criteria.Kit;
                this.txtObject.Text = this.objKit.Name;
            }
            else if (this.Criteria.Product != null)
            {
                this.rbProduct.Checked = true;
                this.objProduct = this.Criteria.Product;
                this.txtObject.Text = this.objProduct.Name;
            }
            else return;
            this.toolView.Enabled = true;
            this.toolPrint.Enabled = true;
            this.toolExport.Enabled = true;
        }

        /// <summary>
        /// With no selection and restocking not checked, the click does nothing and the dialog
        /// stays open.
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e)
        {
            if (!this.rbMinQty.Checked && this.objKit == null && this.objProduct == null) return;
            // Starts from the criteria given to the constructor and then overwrites the report
            // type, kit, product, lot size and absent-only flag with the form's current state.
            ClassVedPok.structCriteria C = this.Criteria;
            // Kit maps to Order, restocking to MinQty, and anything else to Product.
            C.VedType = this.rbKit.Checked ? ClassVedPok.eVedType.Order : this.rbMinQty.Checked ? ClassVedPok.eVedType.MinQty : ClassVedPok.eVedType.Product;
            C.Kit = this.objKit;
            C.Product = this.objProduct;
            C.Qty = (int)this.numCount.Value;
            C.OnlyAbsent = this.rbOnly.Checked;
            this.SelectedItems = ClassVedPok.Calc(C).ToList();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// This runs once for the button being unchecked and once for the one being checked. Each
        /// run derives the state only from which button is now checked, so running it twice gives
        /// the same result.
        /// </summary>
        private void rbAny_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbProduct.Checked)
            {
                this.gbObject.Text = ClassLoc.Str("Product");
                this.lblObject.Text = ClassLoc.Str("SelectProduct") + ":";
                this.lblCount.Text = ClassLoc.Str("NumberProductsSet") + ":";
            }
            if (this.rbKit.Checked)
            {
                this.gbObject.Text = ClassLoc.Str("KitOfProducts");
                this.lblObject.Text = ClassLoc.Str("SelectKit") + ":";
                this.lblCount.Text = ClassLoc.Str("NumberKitsSet") + ":";
            }
            // Restocking needs no product or kit, so the selection groups are disabled and the
            // report buttons are enabled at once. The other criteria disable the report buttons
            // again until btnSelect_Click picks a new object.
            if (this.rbMinQty.Checked)
            {
                this.gbObject.Enabled = false;
                this.gbComps.Enabled = false;
                this.toolView.Enabled = true;
                this.toolPrint.Enabled = true;
                this.toolExport.Enabled = true;
            }
            else
            {
                this.gbObject.Enabled = true;
                this.btnSelect.Focus();
                this.gbComps.Enabled = true;
                this.toolView.Enabled = false;
                this.toolPrint.Enabled = false;
                this.toolExport.Enabled = false;
            }
            // Clears the shown name and resets the lot size to 1 on every switch. objProduct and
            // objKit keep their earlier values.
            this.txtObject.Text = "";
            this.numCount.Value = 1;
        }

        /// <summary>
        /// Opens the product or kit picker modally. A cancel, or an OK with no selection, returns
        /// early and leaves the report buttons as they were. While restocking is checked this
        /// button sits in the disabled group and cannot be clicked.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (this.rbProduct.Checked)
            {
                FormProduct product = new FormProduct(this.DB, this.Config);
                DialogResult dialogResult = product.ShowDialog(this);
                if (dialogResult != DialogResult.OK) { return; }
                if (product.SelectedProduct == null) { return; }
                this.objProduct = product.SelectedProduct;
                this.txtObject.Text = objProduct.Name;
            }
            if (this.rbKit.Checked)
            {
                FormKits kit = new FormKits(this.DB, this.Config);
                DialogResult dialogResult = kit.ShowDialog(this);
                if (dialogResult != DialogResult.OK) { return; }
                if (kit.SelectedKit == null) { return; }
                this.objKit = kit.SelectedKit;
                this.txtObject.Text = objKit.Name;
            }
            this.toolView.Enabled = true;
            this.toolPrint.Enabled = true;
            this.toolExport.Enabled = true;
        }

        /// <summary>
        /// Copies body, manufacturer, part number, order code and multiple from a full component
        /// load onto the report row, and scales Num by the lot size; for example 3 per product with
        /// a lot of 10 gives 30. Each row must pass through here exactly once, before stock is
        /// subtracted, or the quantity is scaled again.
        /// </summary>
        private void LoadAttributes(ClassComponentEx Comp)
        {
            ClassComponent objComp = new ClassComponent();
            DB.ComponentLoad(Comp.ID, objComp);
            Comp.Body.ID = objComp.Body.ID;
            Comp.Body.Name = objComp.Body.Name;
            Comp.ManufactName = objComp.ManufactName;
            Comp.PartNumber = objComp.PartNumber;
            Comp.OrderCode = objComp.OrderCode;
            Comp.Multiple = objComp.Multiple;
            Comp.Num = Comp.Num * (int)this.numCount.Value;
        }

        /// <summary>
        /// ProviderID 0 stands for "All". If RecLoadForPrice finds no record, Price and
        /// ProviderName keep the values they had, so a price taken from stock survives.
        /// </summary>
        private void FindPrice(ClassComponentEx Comp)
        {
            int ProviderID = 0;
            if (this.cbProviders.SelectedIndex > 0)
            {
                // Undoes the offset of one that the "All" entry adds to the combo indexes.
                ProviderID = DB.Providers[this.cbProviders.SelectedIndex - 1].ID;
            }
            ClassRec objRec = new ClassRec();
            if (DB.RecLoadForPrice(Comp.ID, ProviderID, objRec))
            {
                Comp.Price = objRec.Price;
                Comp.ProviderName = objRec.Comp.ProviderName;
            }
        }

        /// <summary>
        /// Builds a caption such as "Product: name (lot size: 10 pcs / all components)", then one
        /// row per component of the product, with the quantity already multiplied by the lot size.
        /// </summary>
        private void CalcProduct(ref string sCriteria, List<ClassComponentEx> Components)
        {
            int i;
            ClassComponentEx objComp;
            int j;
            sCriteria = ClassLoc.Str("Product") + ": " +
                    this.objProduct.Name + " (" +
                    ClassLoc.Str("LotSize") + ": " +
                    this.numCount.Value.ToString() + " " + ClassLoc.Str("PCS") + " / ";
            if (this.rbOnly.Checked)
            {
                sCriteria = sCriteria + ClassLoc.Str("AbsentComponents");
            }
            else
            {
                sCriteria = sCriteria + ClassLoc.Str("AllComponents");
            }
            sCriteria = sCriteria + ")";
            BindingList<ClassComplect> objListComplects = new BindingList<ClassComplect>();
            DB.ComplectLoadByProduct(this.objProduct.ID, true, false, true, objListComplects);
            for (i = 0; i < objListComplects.Count; i++)
            {
                objComp = new ClassComponentEx();
                objComp.ID = objListComplects[i].ComponentID;
                objComp.Name = objListComplects[i].ComponentName;
                objComp.Num = objListComplects[i].Num;
                LoadAttributes(objComp);
                ClassFilter objFilter = new ClassFilter();
                objFilter.IsComp = true;
                objFilter.CompID = objComp.ID;
                BindingList<ClassComponentEx> objListStocks = new BindingList<ClassComponentEx>();
                // Sums the stock quantity of this component over all returned stock rows and keeps
                // the highest stock price as its starting price.
                DB.StocksLoadByFilter(objFilter, objListStocks);
                int qtystocks = 0;
                for (j = 0; j < objListStocks.Count; j++)
                {
                    qtystocks += (int)objListStocks[j].Num;
                    if (objListStocks[j].Price > objComp.Price)
                    {
                        objComp.Price = objListStocks[j].Price;
                    }
                }
                // In absent-only mode a component whose stock covers the need is dropped, and any
                // other is cut to the shortfall. For example a need of 30 against 12 in stock
                // gives 18, and a need of 30 against 40 in stock drops the row.
                if (this.rbOnly.Checked)
                {
                    if (objComp.Num <= qtystocks) { continue; }
                    objComp.Num -= qtystocks;
                }
                FindPrice(objComp);
                // With a single vendor chosen, rows with an empty ProviderName are left out of the
                // list.
                if (this.cbProviders.SelectedIndex > 0)
                {
                    if (objComp.ProviderName == "") { continue; }
                }
                Components.Add(objComp);
            }
        }

        /// <summary>
        /// Like CalcProduct, but it first merges the components of every product in the kit into
        /// one list keyed by component ID, then sorts that list by name.
        /// </summary>
        private void CalcKit(ref string sCriteria, List<ClassComponentEx> Components)
        {
            int i, j, k;
            sCriteria = ClassLoc.Str("KitOfProducts") + ": " + 
                this.objKit.Name + " (" + ClassLoc.Str("LotSize") + ": " +
                this.numCount.Value.ToString() + " " + ClassLoc.Str("PCS") + " / ";
            if (this.rbOnly.Checked)
            {
                sCriteria = sCriteria + ClassLoc.Str("AbsentComponents");
            }
            else
            {
                sCriteria = sCriteria + ClassLoc.Str("AllComponents");
            }
            sCriteria = sCriteria + ")";
            List<ClassComponentEx> objListComps = new List<ClassComponentEx>();
            BindingList<ClassComplex> objListComplex = new BindingList<ClassComplex>();
            this.DB.ComplexLoad(this.objKit.ID, objListComplex);
            for (i = 0; i < objListComplex.Count; i++)
            {
                BindingList<ClassComplect> objListComplects = new BindingList<ClassComplect>();
                this.DB.ComplectLoadByProduct(objListComplex[i].ProductID, false, false, true, objListComplects);
                for (j = 0; j < objListComplects.Count; j++)
                {
                    bool found = false;
                    for (k = 0; k < objListComps.Count; k++)
                    {
                        if (objListComplects[j].ComponentID == objListComps[k].ID)
                        {
                            found = true;
                            // A component used by several products adds up per-product quantity
                            // times that product's count in the kit. For example, product A (2 in
                            // the kit) using 3 and product B (1 in the kit) using 4 give 10, and
                            // LoadAttributes later turns that into 50 for a lot of 5.
                            objListComps[k].Num += objListComplects[j].Num * objListComplex[i].Num;
                            break;
                        }
                    }
                    if (!found)
                    {
                        ClassComponentEx objComp = new ClassComponentEx();
                        objComp.ID = objListComplects[j].ComponentID;
                        objComp.Name = objListComplects[j].ComponentName;
                        objComp.Num = objListComplects[j].Num * objListComplex[i].Num;
                        objListComps.Add(objComp);
                    }
                }
            }
            // The per-component pass below has the same stock, absent-only and vendor rules as
            // CalcProduct.
            objListComps = objListComps.OrderBy(x => x.Name).ToList();
            for (i = 0; i < objListComps.Count; i++)
            {
                LoadAttributes(objListComps[i]);
                ClassFilter objFilter = new ClassFilter();
                objFilter.IsComp = true;
                objFilter.CompID = objListComps[i].ID;
                BindingList<ClassComponentEx> objListStocks = new BindingList<ClassComponentEx>();
                this.DB.StocksLoadByFilter(objFilter, objListStocks);
                int qtystocks = 0;
                for (j = 0; j < objListStocks.Count; j++)
                {
                    qtystocks += (int)objListStocks[j].Num;
                    if (objListStocks[j].Price > objListComps[i].Price)
                    {
                        objListComps[i].Price = objListStocks[j].Price;
                    }
                }
                if (this.rbOnly.Checked)
                {
                    if (objListComps[i].Num <= qtystocks) { continue; }
                    objListComps[i].Num -= qtystocks;
                }
                FindPrice(objListComps[i]);
                if (this.cbProviders.SelectedIndex > 0)
                {
                    if (objListComps[i].ProviderName == "") { continue; }
                }
                Components.Add(objListComps[i]);
            }
        }

        /// <summary>
        /// Lists every component whose total stock is below its MinQty and orders the difference.
        /// The lot size and the absent-only choice play no part here.
        /// </summary>
        private void CalcMinQty(ref string sCriteria, List<ClassComponentEx> Components)
        {
            sCriteria = ClassLoc.St("Пополнение запаса|Restocking");
            BindingList<ClassComponentEx> objList = new BindingList<ClassComponentEx>();
            this.DB.StocksLoadAllComps(objList);
            int compid = 0;
            BindingList<ClassComponentEx> objListComps = new BindingList<ClassComponentEx>();
            // Merges runs of consecutive rows that share a component ID, assuming the stock rows
            // arrive grouped by ID. The first row of each run is reused as the running total,
            // adding up Num and keeping the highest Price.
            for (int i = 0; i < objList.Count; i++)
            {
                ClassComponentEx objComp = objList[i];
                if (objComp.ID != compid)
                {
                    objListComps.Add(objComp);
                    compid = objComp.ID;
                }
                else
                {
                    objListComps[objListComps.Count - 1].Num += objComp.Num;
                    if (objComp.Price > objListComps[objListComps.Count - 1].Price)
                    {
                        objListComps[objListComps.Count - 1].Price = objComp.Price;
                    }
                }
            }
            for (int i = 0; i < objListComps.Count; i++)
            {
                ClassComponentEx objComp = objListComps[i];
                if (objComp.MinQty > objComp.Num)
                {
                    // The quantity to buy tops stock up to the minimum; for example a minimum of
                    // 100 with 35 on hand gives 65.
                    objComp.Num = objComp.MinQty - objComp.Num;
                    FindPrice(objComp);
                    if (this.cbProviders.SelectedIndex > 0)
                    {
                        if (objComp.ProviderName == "") { continue; }
                    }
                    Components.Add(objComp);
                }
            }
        }

        /// <summary>
        /// Each click recomputes the list from the database. Exactly one criterion button is
        /// checked, so exactly one Calc method runs.
        /// </summary>
        private void toolView_Click(object sender, EventArgs e)
        {
            string sCriteria = "";
            List<ClassComponentEx> Components = new List<ClassComponentEx>();
            if (this.rbProduct.Checked)
            {
                CalcProduct(ref sCriteria, Components);
            }
            if (this.rbKit.Checked)
            {
                CalcKit(ref sCriteria, Components);
            }
            if (this.rbMinQty.Checked)
            {
                CalcMinQty(ref sCriteria, Components);
            }
            ClassPrintVe objPrint = new ClassPrintVe(Config);
            // A false return from Preview is reported as an unavailable printer.
            if (!objPrint.Preview(sCriteria, Components))
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"),
                                ClassLoc.Str("Preview"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds the same list as toolView_Click but sends it to the printer.
        /// </summary>
        private void toolPrint_Click(object sender, EventArgs e)
        {
            string sCriteria = "";
            List<ClassComponentEx> Components = new List<ClassComponentEx>();
            if (this.rbProduct.Checked)
            {
                CalcProduct(ref sCriteria, Components);
            }
            if (this.rbKit.Checked)
            {
                CalcKit(ref sCriteria, Components);
            }
            if (this.rbMinQty.Checked)
            {
                CalcMinQty(ref sCriteria, Components);
            }
            ClassPrintVe objPrint = new ClassPrintVe(Config);
            if (!objPrint.Print(sCriteria, Components))
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"),
                                ClassLoc.Str("Print"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds the same list and passes it, together with Config.SymbolCSV, to the CSV exporter.
        /// A false return is reported as a failed save.
        /// </summary>
        private void toolExport_Click(object sender, EventArgs e)
        {
            string sCriteria = "";
            List<ClassComponentEx> Components = new List<ClassComponentEx>();
            if (this.rbProduct.Checked)
            {
                CalcProduct(ref sCriteria, Components);
            }
            if (this.rbKit.Checked)
            {
                CalcKit(ref sCriteria, Components);
            }
            if (this.rbMinQty.Checked)
            {
                CalcMinQty(ref sCriteria, Components);
            }
            if (!ClassCSV.ExportVeP(this.Config.SymbolCSV, sCriteria, Components))
            {
                MessageBox.Show(ClassLoc.Str("FailedSave"),
                                ClassLoc.Str("Export"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }
    }
}

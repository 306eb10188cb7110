/*
 * Shows a window listing receipt records for a component over a date period, optionally narrowed
 * to one vendor, with the spread between the highest and lowest price in the status bar. Filter
 * holds the current criteria. Each pick or clear handler on the three filter controls edits Filter
 * and then calls RefreshTable, which reloads from FormMain.DBase, converts quantities and prices
 * into the component's own unit, sorts by date, numbers the rows, rebinds the grid and calls Calc.
 * Preview, print and export stay disabled until the grid has a current row. They all work from
 * Recs, and export also needs a licence check to pass.
 */
using TalleLia;
using Torlafen;
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public class FormPricesDyn : System.Windows.Forms.Form
    {
        /// <summary>
        /// Current criteria passed to the database load, the Excel export and the printout; the
        /// filter handlers change it before each refresh.
        /// </summary>
        ClassFilterRec Filter;
        /// <summary>
        /// Rows bound to the grid; RefreshTable replaces this with a new list each time, so a
        /// reference held across a refresh points at stale rows.
        /// </summary>
        ClassList<ClassRec> Recs;

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolStripButton toolView;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusSumma;
        private TalleLia.ControlRef refFilterComp;
        private TalleLia.ControlRef refFilterPeriod;
        private TalleLia.ControlRef refFilterDistrib;
        private System.Windows.Forms.Label lblDistrib;
        private System.Windows.Forms.ToolStripDropDownButton toolExport;
        private System.Windows.Forms.ToolStripMenuItem toolSaveAsExcel;
        private System.Windows.Forms.ToolStripMenuItem toolSaveAsCSV;

        #endregion

        /// <summary>
        /// objComp may be null, in which case CompID keeps its ClassFilterRec default and Load
        /// shows the control as empty when that is 0. The filter starts as receipts from the first
        /// of the current month up to today.
        /// </summary>
        public FormPricesDyn(ClassComponent objComp)
        {
            InitializeComponent();

            this.toolView.Text = ClassLoc.S("Просмотр");
            this.toolPrint.Text = ClassLoc.S("Печать") + "...";

            this.lblDistrib.Text = ClassLoc.S(401005) + ":";
            this.lblPeriod.Text = ClassLoc.S(109001) + ":";

            Filter = new ClassFilterRec();
            Filter.Event = ClassRec.enumEvent.Receipt;

            if (objComp != null)
            {
                Filter.CompID = objComp.ID;
                Filter.CompName = objComp.Name;
            }

            Filter.IsPeriod = true;
            // Example: on the 17th, Day is 17, so AddDays(-16) moves today back to the 1st of the
            // month.
            Filter.DTBegin = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);
            Filter.DTEnd = DateTime.Now.Date;

            Recs = new ClassList<ClassRec>();

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        /// <summary>
        /// Each filter control shows either the chosen value or its EmptyText, and a control with
        /// no value gets its delete button disabled. The columns are built here before the first
        /// RefreshTable so the binding maps onto them.
        /// </summary>
        private void FormPricesDyn_Load(object sender, EventArgs e)
        {
            this.toolExport.Enabled = false;
            this.toolView.Enabled = false;
            this.toolPrint.Enabled = false;

            #region Components

            this.refFilterComp.EmptyText = ClassLoc.S(111003);
            if (Filter.CompID != 0)                
                this.refFilterComp.ObjText = Filter.CompName;
            else
            {
                this.refFilterComp.ObjText = this.refFilterComp.EmptyText;
                this.refFilterComp.EnabledDel = false;
            }

            #endregion

            #region Provider
            this.refFilterDistrib.EmptyText = ClassLoc.S(111003);
            // A provider ID of 0 is treated here as no vendor chosen.
            if (Filter.Provider.ID != 0)            
                this.refFilterDistrib.ObjText = Filter.Provider.Name;
            else
            {
                this.refFilterDistrib.ObjText = this.refFilterDistrib.EmptyText;
                this.refFilterDistrib.EnabledDel = false;
            }
            #endregion                

            #region Period

            this.refFilterPeriod.EmptyText = ClassLoc.S(165003);
            if (Filter.IsPeriod)
                this.refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();
            else
            {
                this.refFilterPeriod.ObjText = this.refFilterPeriod.EmptyText;
                this.refFilterPeriod.EnabledDel = false;
            }

            #endregion

            // With AutoGenerateColumns off, only the columns added below appear, and each binds to
            // a ClassRec property through the DataPropertyName set further down.
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AutoGenerateColumns = false;
            this.grid.RowHeadersVisible = false;

            // SN
            this.grid.Columns.Add("SN", ClassLoc.S("№ п/п"));

            // Component
            this.grid.Columns.Add("Comp", ClassLoc.S(401026));

            // Date
            this.grid.Columns.Add("Date", ClassLoc.S(401036));

            // Distrib
            this.grid.Columns.Add("Vendor", ClassLoc.S("Поставщик"));

            // Unit
            this.grid.Columns.Add("Unit", ClassLoc.S(401009));

            // Num
            this.grid.Columns.Add("Num", ClassLoc.S("Кол-во"));

            // Price
            this.grid.Columns.Add("Price", ClassLoc.S("Цена"));

            // Summa
            this.grid.Columns.Add("Summa", ClassLoc.S("Сумма"));

            // Curr
            this.grid.Columns.Add("Curr", ClassLoc.S(127002));

            this.grid.Columns["SN"].Width = 40;
            this.grid.Columns["Comp"].Width = 180;
            this.grid.Columns["Date"].Width = 80;
            this.grid.Columns["Vendor"].Width = 100;
            this.grid.Columns["Unit"].Width = 40;
            this.grid.Columns["Num"].Width = 50;
            this.grid.Columns["Price"].Width = 70;
            this.grid.Columns["Summa"].Width = 80;
            this.grid.Columns["Curr"].Width = 50;

            this.grid.Columns["SN"].DataPropertyName = "SN";
            this.grid.Columns["Comp"].DataPropertyName = "CompName";
            this.grid.Columns["Date"].DataPropertyName = "DT";
            this.grid.Columns["Vendor"].DataPropertyName = "VendorName";
            this.grid.Columns["Unit"].DataPropertyName = "sUnit";
            this.grid.Columns["Num"].DataPropertyName = "Num";
            this.grid.Columns["Price"].DataPropertyName = "Price";
            this.grid.Columns["Summa"].DataPropertyName = "Summa";
            this.grid.Columns["Curr"].DataPropertyName = "CurrSymbol";

            this.grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grid.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.grid.Columns["Date"].DefaultCellStyle.Format = "d";
            // Price uses the configured format, while Summa is fixed at two decimals.
            this.grid.Columns["Price"].DefaultCellStyle.Format = FormMain.Conf.PriceFormat;
            this.grid.Columns["Summa"].DefaultCellStyle.Format = "0.00";


            RefreshTable();
        }

        /// <summary>
        /// Tools are enabled only when the grid is bound and has a current row, so an empty result
        /// leaves preview, print and export disabled.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            this.toolExport.Enabled = false;
            this.toolView.Enabled = false;
            this.toolPrint.Enabled = false;

            if (this.grid.DataSource == null)
                return;

            if (this.grid.CurrentRow == null)
                return;

            this.toolExport.Enabled = true;            
            this.toolView.Enabled = true;
            this.toolPrint.Enabled = true;            
        }

        /// <summary>
        /// Computes the spread between the highest and lowest price in Recs, after RefreshTable's
        /// unit conversion. Example: prices 12.5, 10 and 14 give Min 10 and Max 14, shown as 4.00.
        /// A single record, or an empty list (Min stays at int.MaxValue, Max at 0), shows 0.00.
        /// </summary>
        void Calc()
        {
            // Starting at int.MaxValue lets the first price become the minimum. Because MaxPrice
            // starts at 0, a price of 0 or less never raises it.
            float MinPrice = int.MaxValue;
            float MaxPrice = 0;
            float Delta = 0;            

            for (int i = 0; i < this.Recs.Count; i++)
            {
                if (this.Recs[i].Price < MinPrice)
                    MinPrice = this.Recs[i].Price;

                if (this.Recs[i].Price > MaxPrice)
                    MaxPrice = this.Recs[i].Price;                
            }

            if (MaxPrice > MinPrice)
                Delta = MaxPrice - MinPrice;

            this.statusSumma.Text = Delta.ToString("0.00");
        }

        /// <summary>
        /// Print returns false both when the report template cannot be loaded and when printing
        /// itself reports failure, and both cases show the same warning.
        /// </summary>
        private void toolView_Click(object sender, EventArgs e)
        {
            if (Print(true) != true)
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"),
                    ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            if (Print(false) != true)
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"),
                    ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reloads rows matching Filter and adjusts each record to its component's base unit. It
        /// then orders by date, numbers from 1, rebinds the grid and refreshes the status total
        /// through Calc.
        /// </summary>
        void RefreshTable()
        {
            List<ClassRec> list = new List<ClassRec>();
            FormMain.DBase.RecsLoadByComponent(Filter, list);

            foreach (ClassRec rec in list)
            {                
                //Загружаем компонент из рецепта
                FormMain.DBase.ComponentLoad(rec.Comp);

                // Conversion runs only when the record's unit differs from the component's unit.
                // Num is multiplied and Price divided by the same factor, so Num times Price is
                // unchanged. Example: Koef 1000, Num 2 and Price 500 become Num 2000 and Price
                // 0.5.
                if (rec.Unit.ID != rec.Comp.Unit.ID)
                {
                    ClassUnitK k = new ClassUnitK();
                    k.BaseUnit.ID = rec.Comp.Unit.ID;
                    k.AltUnit.ID = rec.Unit.ID;
                    FormMain.DBase.UnitKoefLoad(k);

                    rec.Num *= k.Koef;
                    rec.Price = rec.Price / (float)k.Koef;
                }
            }

            // Sorting happens before numbering, so SN follows date order. OrderBy is stable, so
            // records with the same date keep their load order.
            list = list.OrderBy(x => x.DT).ToList();
            this.Recs = new ClassList<ClassRec>(list);
            for (int i = 0; i < Recs.Count; i++)
                Recs[i].SN = i + 1;

            // Calc runs after binding so the status bar describes the rows now shown.
            this.grid.DataSource = this.Recs;
            this.grid.Refresh();
            Calc();
        }

        /// <summary>
        /// After the user sorts by a column, rewrites the SN cells so they read 1..n in the
        /// displayed order.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < this.grid.RowCount; i++)
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
        }

        /// <summary>
        /// Cancelling the component picker leaves the filter and the table unchanged.
        /// </summary>
        private void refFilterComp_EventRefClick()
        {
            FormComponents f = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
            if (f.ShowDialog(this) != DialogResult.OK) return;

            ClassComponent objComp = f.SelectedComponent;

            Filter.CompID = objComp.ID;
            Filter.CompName = objComp.Name;
            this.refFilterComp.ObjText = Filter.CompName;
            this.refFilterComp.EnabledDel = true;

            RefreshTable();
        }

        /// <summary>
        /// CompID 0 is the value Load treats as no component chosen.
        /// </summary>
        private void refFilterComp_EventDelClick()
        {
            Filter.CompID = 0;
            this.refFilterComp.EnabledDel = false;
            RefreshTable();
        }

        /// <summary>
        /// The picker lists providers of the Vendor type only; cancelling changes nothing.
        /// </summary>
        private void refFilterDistrib_EventRefClick()
        {
            FormProvider f = new FormProvider(FormMain.DBase, ClassProvider.eType.Vendor);
            if (f.ShowDialog(this) != DialogResult.OK)
                return;

            Filter.Provider = f.SelectedProvider;
            this.refFilterDistrib.ObjText = Filter.Provider.Name;
            this.refFilterDistrib.EnabledDel = true;

            RefreshTable();
        }

        private void refFilterDistrib_EventDelClick()
        {
            // Replacing the provider with a fresh object rather than null keeps Filter.Provider an
            // object for the Provider.ID and Name reads in this form.
            Filter.Provider = new ClassProvider();
            this.refFilterDistrib.EnabledDel = false;
            RefreshTable();
        }

        /// <summary>
        /// The dialog opens with the current dates, and choosing OK turns the period filter on.
        /// </summary>
        private void refFilterPeriod_EventRefClick()
        {
            DialogPeriod f = new DialogPeriod(Filter.DTBegin, Filter.DTEnd);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            Filter.IsPeriod = true;
            Filter.DTBegin = f.DateBegin;
            Filter.DTEnd = f.DateEnd;

            this.refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();
            this.refFilterPeriod.EnabledDel = true;

            RefreshTable();
        }

        private void refFilterPeriod_EventDelClick()
        {
            // DTBegin and DTEnd are kept, so reopening the dialog starts from the last chosen
            // range.
            Filter.IsPeriod = false;
            this.refFilterPeriod.EnabledDel = false;
            RefreshTable();
        }

        /// <summary>
        /// Loads the report template named in the configuration, or returns false if none loads.
        /// The header line reuses the period control's displayed text, so it shows EmptyText when
        /// no period is set. Rows come from Recs in date order, not in the grid's current sort
        /// order.
        /// </summary>
        bool Print(bool OnlyPreview)
        {
            Report Rep = ClassPrint.LoadReport(FormMain.Conf.ReportPriceDynamics);
            if (Rep == null) return false;

            string MasterText = ClassLoc.S(109001) + ": " + this.refFilterPeriod.ObjText;

            ClassPrintDy p = new ClassPrintDy(FormMain.Conf);
            return p.Print(OnlyPreview, Rep, MasterText, Filter.CompName, Recs.ToList());
        }

        /// <summary>
        /// Without the export licence, this shows the purchase window and exports nothing.
        /// Otherwise it saves six properties in the listed order, using the sPrice and sSumma
        /// properties rather than Price and Summa. Component, unit and currency are left out.
        /// </summary>
        private void toolSaveAsCSV_Click(object sender, EventArgs e)
        {
            if (ClassLic.CanExport != true)
            {
                FormBuy f = new FormBuy(ClassLoc.S(113002));
                f.ShowDialog(this);
                return;
            }

            List<String> listPropNames = new List<String>();
            listPropNames.Add("SN");
            listPropNames.Add("DT");
            listPropNames.Add("VendorName");
            listPropNames.Add("Num");
            listPropNames.Add("sPrice");
            listPropNames.Add("sSumma");

            if (ClassExport.Save(Recs.ToList().Cast<Object>().ToList(), listPropNames, "Export") == true)
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(ClassLoc.S("Сбой при экспорте"), ClassLoc.S("Экспорт  в файл"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Uses the same licence gate as the CSV export, then hands both Filter and Recs to the
        /// Excel exporter.
        /// </summary>
        private void toolSaveAsExcel_Click(object sender, EventArgs e)
        {
            if (ClassLic.CanExport != true)
            {
                FormBuy f = new FormBuy(ClassLoc.S(113002));
                f.ShowDialog(this);
                return;
            }

            if (ClassExcel.ExportPrices(Filter, Recs) == true)
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(ClassLoc.S("Сбой при экспорте"), ClassLoc.S("Экспорт  в файл"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }        

        /// <summary>
        /// Releases the designer's component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring, including Load, CurrentCellChanged, Sorted and the
        /// filter controls' click events, so renaming a handler means updating it here. The
        /// constructor must call this first because every control field is null before it runs, and
        /// the constructor then overwrites the tool texts set here with localized ones.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPricesDyn));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolView = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refFilterDistrib = new TalleLia.ControlRef();
            this.lblDistrib = new System.Windows.Forms.Label();
            this.refFilterPeriod = new TalleLia.ControlRef();
            this.refFilterComp = new TalleLia.ControlRef();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.lblComp = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.toolExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolSaveAsCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSaveAsExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolExport,
            this.toolStripSeparator1,
            this.toolView,
            this.toolPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(704, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolView
            // 
            this.toolView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolView.Image = global::Comp.Properties.Resources.Document_2_Search;
            this.toolView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolView.Name = "toolView";
            this.toolView.Size = new System.Drawing.Size(36, 36);
            this.toolView.Text = "Просмотр";
            this.toolView.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(36, 36);
            this.toolPrint.Text = "Печать...";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusSumma});
            this.statusStrip1.Location = new System.Drawing.Point(0, 332);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(704, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(60, 17);
            this.statusInfo.Text = "Min цена:";
            // 
            // statusSumma
            // 
            this.statusSumma.Name = "statusSumma";
            this.statusSumma.Size = new System.Drawing.Size(28, 17);
            this.statusSumma.Text = "0.00";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.refFilterDistrib);
            this.panel1.Controls.Add(this.lblDistrib);
            this.panel1.Controls.Add(this.refFilterPeriod);
            this.panel1.Controls.Add(this.refFilterComp);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Controls.Add(this.lblComp);
            this.panel1.Controls.Add(this.lblPeriod);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 73);
            this.panel1.TabIndex = 12;
            // 
            // refFilterDistrib
            // 
            this.refFilterDistrib.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterDistrib.EmptyText = "...";
            this.refFilterDistrib.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterDistrib.Location = new System.Drawing.Point(110, 24);
            this.refFilterDistrib.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterDistrib.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterDistrib.Name = "refFilterDistrib";
            this.refFilterDistrib.Obj = null;
            this.refFilterDistrib.ObjText = "...";
            this.refFilterDistrib.Size = new System.Drawing.Size(330, 22);
            this.refFilterDistrib.TabIndex = 42;
            this.refFilterDistrib.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterDistrib_EventRefClick);
            this.refFilterDistrib.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterDistrib_EventDelClick);
            // 
            // lblDistrib
            // 
            this.lblDistrib.AutoSize = true;
            this.lblDistrib.Location = new System.Drawing.Point(27, 28);
            this.lblDistrib.Name = "lblDistrib";
            this.lblDistrib.Size = new System.Drawing.Size(68, 13);
            this.lblDistrib.TabIndex = 41;
            this.lblDistrib.Text = "Поставщик:";
            // 
            // refFilterPeriod
            // 
            this.refFilterPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterPeriod.EmptyText = "...";
            this.refFilterPeriod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterPeriod.Location = new System.Drawing.Point(110, 47);
            this.refFilterPeriod.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterPeriod.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterPeriod.Name = "refFilterPeriod";
            this.refFilterPeriod.Obj = null;
            this.refFilterPeriod.ObjText = "...";
            this.refFilterPeriod.Size = new System.Drawing.Size(278, 22);
            this.refFilterPeriod.TabIndex = 40;
            this.refFilterPeriod.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterPeriod_EventRefClick);
            this.refFilterPeriod.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterPeriod_EventDelClick);
            // 
            // refFilterComp
            // 
            this.refFilterComp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterComp.EmptyText = "...";
            this.refFilterComp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterComp.Location = new System.Drawing.Point(110, 1);
            this.refFilterComp.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterComp.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterComp.Name = "refFilterComp";
            this.refFilterComp.Obj = null;
            this.refFilterComp.ObjText = "...";
            this.refFilterComp.Size = new System.Drawing.Size(330, 22);
            this.refFilterComp.TabIndex = 39;
            this.refFilterComp.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterComp_EventRefClick);
            this.refFilterComp.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterComp_EventDelClick);
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(5, 5);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(16, 16);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(27, 5);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(66, 13);
            this.lblComp.TabIndex = 8;
            this.lblComp.Text = "Компонент:";
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(27, 51);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(48, 13);
            this.lblPeriod.TabIndex = 4;
            this.lblPeriod.Text = "Период:";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 112);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(704, 220);
            this.grid.TabIndex = 13;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // toolExport
            // 
            this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSaveAsExcel,
            this.toolSaveAsCSV});
            this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
            this.toolExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExport.Name = "toolExport";
            this.toolExport.Size = new System.Drawing.Size(45, 36);
            this.toolExport.Text = "Сохранить как...";
            // 
            // toolSaveAsCSV
            // 
            this.toolSaveAsCSV.Name = "toolSaveAsCSV";
            this.toolSaveAsCSV.Size = new System.Drawing.Size(224, 22);
            this.toolSaveAsCSV.Text = "Сохранить как CSV файл...";
            this.toolSaveAsCSV.Click += new System.EventHandler(this.toolSaveAsCSV_Click);
            // 
            // toolSaveAsExcel
            // 
            this.toolSaveAsExcel.Name = "toolSaveAsExcel";
            this.toolSaveAsExcel.Size = new System.Drawing.Size(224, 22);
            this.toolSaveAsExcel.Text = "Сохранить как XLSX файл...";
            this.toolSaveAsExcel.Click += new System.EventHandler(this.toolSaveAsExcel_Click);
            // 
            // FormPricesDyn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 354);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPricesDyn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Динамика цен";
            this.Load += new System.EventHandler(this.FormPricesDyn_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Builds a list of components to write off from stock, shows it in a grid, and saves it as an
 * outgoing document. Records come from three sources: one chosen stock entry, a bill of materials
 * times a quantity, or a kit whose blocks' component lists are merged into one. The product and
 * kit paths split each component's required quantity across the stock entries the database
 * returns, through AddRecs. AddEnd then finishes each addition. The BindingList Recs is the grid's
 * data source and the form's only working state. ShowStatistic recomputes the total from Recs
 * after every change, and saving hands Recs to the database and clears it on success.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Comp
{
    /// <summary>
    /// Форма для списания компонентов
    /// </summary>
    public class FormOutput : System.Windows.Forms.Form
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components;


        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Label text only; ShowStatistic never changes it.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        /// <summary>
        /// Holds the running total that ShowStatistic writes, formatted with two decimals.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel statusSumma;

        /// <summary>
        /// Database access passed in by the constructor; it loads stocks, bills of materials and
        /// kits, issues document numbers and saves documents.
        /// </summary>
        private ClassDB DB;
        private ClassConfig Config;
        private DataGridView grid;
        /// <summary>
        /// Pending write-off records, bound to the grid in FormOutput_Load; SN values run 1..Count
        /// and are renumbered after a delete.
        /// </summary>
        private BindingList<ClassRec> Recs;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Enabled only while the grid has a current row, so an empty list cannot be saved.
        /// </summary>
        private ToolStripDropDownButton toolSave;
        private ToolStripMenuItem toolSaveNew;
        private ToolStripMenuItem toolSaveOld;
        /// <summary>
        /// Drop-down offering the three ways of adding records: single component, bill of
        /// materials, or kit.
        /// </summary>
        private ToolStripDropDownButton toolAdd;
        private ToolStripMenuItem toolAddComp;
        private ToolStripMenuItem toolAddProduct;
        private ToolStripMenuItem toolAddKit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True only on an explicit Dispose, when managed components may still be released; a
            // finalizer call skips them.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOutput));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAddComp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddKit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSave = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolSaveNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSaveOld = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.grid = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolDel,
            this.toolStripSeparator1,
            this.toolSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(762, 39);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddComp,
            this.toolAddProduct,
            this.toolAddKit});
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(45, 36);
            this.toolAdd.Text = "Добавить";
            // 
            // toolAddComp
            // 
            this.toolAddComp.Name = "toolAddComp";
            this.toolAddComp.Size = new System.Drawing.Size(252, 22);
            this.toolAddComp.Text = "Добавить компонент...";
            this.toolAddComp.Click += new System.EventHandler(this.toolAddComp_Click);
            // 
            // toolAddProduct
            // 
            this.toolAddProduct.Name = "toolAddProduct";
            this.toolAddProduct.Size = new System.Drawing.Size(252, 22);
            this.toolAddProduct.Text = "Добавить перечень элементов...";
            this.toolAddProduct.Click += new System.EventHandler(this.toolAddProduct_Click);
            // 
            // toolAddKit
            // 
            this.toolAddKit.Name = "toolAddKit";
            this.toolAddKit.Size = new System.Drawing.Size(252, 22);
            this.toolAddKit.Text = "Добавить комплект изделий...";
            this.toolAddKit.Click += new System.EventHandler(this.toolAddKit_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 36);
            this.toolDel.Text = "Удалить запись";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSaveNew,
            this.toolSaveOld});
            this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(45, 36);
            this.toolSave.Text = "Сохранить накладную";
            // 
            // toolSaveNew
            // 
            this.toolSaveNew.Name = "toolSaveNew";
            this.toolSaveNew.Size = new System.Drawing.Size(300, 22);
            this.toolSaveNew.Text = "Создать новую накладную...";
            this.toolSaveNew.Click += new System.EventHandler(this.toolSaveNew_Click);
            // 
            // toolSaveOld
            // 
            this.toolSaveOld.Name = "toolSaveOld";
            this.toolSaveOld.Size = new System.Drawing.Size(300, 22);
            this.toolSaveOld.Text = "Добавить в существующую накладную...";
            this.toolSaveOld.Click += new System.EventHandler(this.toolSaveOld_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusSumma});
            this.statusStrip1.Location = new System.Drawing.Point(0, 319);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(762, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(98, 17);
            this.statusInfo.Text = "Итого на сумму:";
            // 
            // statusSumma
            // 
            this.statusSumma.Name = "statusSumma";
            this.statusSumma.Size = new System.Drawing.Size(28, 17);
            this.statusSumma.Text = "0.00";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 39);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(762, 280);
            this.grid.TabIndex = 12;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            // 
            // FormOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 341);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOutput";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Списание компонентов";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOutput_FormClosing);
            this.Load += new System.EventHandler(this.FormOutput_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="objDB">Класс для работы с базой данных.</param>
        /// <param name="objConfig">Класс для работы с конфигурацией</param>
        public FormOutput(ClassDB objDB, ClassConfig objConfig)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            #region Локализация
            this.Text = ClassLoc.St("Списание компонентов|Write-off Components");

            // Texts set in the designer are replaced here with localized strings; the trailing
            // "..." marks items that open a dialog.
            this.toolAdd.Text = ClassLoc.Str("Add");
            this.toolAddComp.Text = ClassLoc.Str("AddComponent") + "...";
            this.toolAddProduct.Text = ClassLoc.Str("AddBOM") + "...";
            this.toolAddKit.Text = ClassLoc.Str("AddKit") + "...";
            this.toolDel.Text = ClassLoc.Str("Delete");
            this.toolSave.Text = ClassLoc.Str("Save");
            this.toolSaveNew.Text = ClassLoc.Str("SaveAsNewDocument") + "...";
            this.toolSaveOld.Text = ClassLoc.Str("SaveToExistingDocument") + "...";

            this.statusInfo.Text = ClassLoc.Str("TotalAmount") + ":";
            #endregion

            this.DB = objDB;
            this.Config = objConfig;
            // Created here so it exists before FormOutput_Load binds it to the grid.
            this.Recs = new BindingList<ClassRec>();

            // Both helpers get the fully built and localized form, so they must run after
            // InitializeComponent.
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(this.Config, this);
        }

        private void FormOutput_Load(object sender, EventArgs e)
        {
            #region Базовые настройки
            // Stay disabled until grid_CurrentCellChanged finds a current row.
            this.toolDel.Enabled = false;
            this.toolSave.Enabled = false;

            this.grid.AllowUserToOrderColumns = true;
            // Off, so the grid shows only the columns added below, each bound to a ClassRec
            // property through DataPropertyName.
            this.grid.AutoGenerateColumns = false;
            this.grid.RowHeadersVisible = false;
            #endregion

            #region Колонки
            // The first argument is the column name that the width, binding and alignment lines
            // below use as a key.
            this.grid.Columns.Add("SN", ClassLoc.Str("NoP"));
            this.grid.Columns.Add("Name", ClassLoc.Str("ComponentName"));
            this.grid.Columns.Add("Body", ClassLoc.Str("Package"));
            this.grid.Columns.Add("Manufact", ClassLoc.Str("Manufacturer"));
            this.grid.Columns.Add("Store", ClassLoc.Str("Storage"));
            this.grid.Columns.Add("Num", ClassLoc.Str("Qty"));
            this.grid.Columns.Add("Price", ClassLoc.Str("Price"));
            this.grid.Columns.Add("Summa", ClassLoc.Str("Total"));

            this.grid.Columns["SN"].Width = 40;
            this.grid.Columns["Name"].Width = 220;
            this.grid.Columns["Body"].Width = 80;
            this.grid.Columns["Manufact"].Width = 100;
            this.grid.Columns["Store"].Width = 110;
            this.grid.Columns["Num"].Width = 50;
            this.grid.Columns["Price"].Width = 70;
            this.grid.Columns["Summa"].Width = 70;

            this.grid.Columns["SN"].DataPropertyName = "SN";
            this.grid.Columns["Name"].DataPropertyName = "CompName";
            this.grid.Columns["Body"].DataPropertyName = "BodyName";
            this.grid.Columns["Manufact"].DataPropertyName = "Manufact";
            this.grid.Columns["Store"].DataPropertyName = "StoreName";
            this.grid.Columns["Num"].DataPropertyName = "Num";
            // Price and total cells bind to sPrice and sSumma, not to the Price property that
            // ShowStatistic sums.
            this.grid.Columns["Price"].DataPropertyName = "sPrice";
            this.grid.Columns["Summa"].DataPropertyName = "sSumma";

            this.grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grid.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            #endregion

            // From here on, every change to Recs shows up in the grid, and AddRecs relies on this
            // for its SN numbering.
            this.grid.DataSource = this.Recs;
            this.grid.Refresh();
        }

        private void FormOutput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // существуют непрнятые записи
            if (this.Recs.Count != 0)
            {
                // Asked only while unsaved records remain; the default button is No, so pressing
                // Enter keeps the form open.
                DialogResult Result = MessageBox.Show(ClassLoc.Str("DataNotKept") + Environment.NewLine +
                                                      ClassLoc.Str("CloseDialog"), ClassLoc.Str("Close"),
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                      MessageBoxDefaultButton.Button2);
                if (Result == DialogResult.No)
                {
                    // Cancelling the close keeps the records; answering Yes discards them with the
                    // form.
                    e.Cancel = true;
                }
            }
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Disabled first, so each early return below leaves them off, for example when the
            // last record has just been deleted and CurrentRow is null.
            this.toolDel.Enabled = false;
            this.toolSave.Enabled = false;

            if (this.grid.DataSource == null)
            {
                return;
            }
            if (this.grid.CurrentRow == null)
            {
                return;
            }

            this.toolDel.Enabled = true;
            this.toolSave.Enabled = true;
        }

        /// <summary>
        /// Splits Count over the stock entries in the order the database returned them, taking as
        /// much as each holds. Example: Count 10 with entries holding 4, 3 and 8 gives records of
        /// 4, 3 and 3, then stops. FlagAbsent is only ever set, never reset, so one shortage across
        /// several calls is remembered.
        /// </summary>
        private void AddRecs(ref bool FlagAbsent, int Count,
                             BindingList<ClassComponentEx> Stocks)
        {
            int Current;
            #region Распределяем по складам
            for (int i = 0; i < Stocks.Count; i++)
            {
                if (Count > Stocks[i].Num) // запрошенное количество на складе не хватит
                {
                    Current = (int)Stocks[i].Num;
                }
                else // на складе хватит запрошенного количества
                {
                    Current = Count;
                }
                // What is still needed goes on to the next stock entry.
                Count -= Current;

                // добавляем в отгрузку
                ClassRec Rec = new ClassRec();
                Rec.EventCode = ClassRec.enumEvent.Issue;
                // порядковый номер
                Rec.SN = this.grid.Rows.Count + 1;
                Rec.Num = Current;
                // Uses the stock entry's Price, whereas toolAddComp_Click uses the component's
                // SalePrice.
                Rec.Price = Stocks[i].Price;
                // по какому складу
                Rec.Comp.ID = Stocks[i].ID;
                Rec.Comp.Name = Stocks[i].Name;
                Rec.Comp.Body.Name = Stocks[i].BodyName;
                Rec.Comp.ManufactName = Stocks[i].ManufactName;
                Rec.Comp.Store = Stocks[i].Store;
                Rec.Comp.StockID = Stocks[i].StockID;

                this.Recs.Add(Rec);

                if (Count == 0)
                {
                    break;
                }
            }
            #endregion
            // Leftover demand after every entry means too little stock. Example: entries of 4 and
            // 3 for Count 10 leave 3, and an empty Stocks list leaves all of Count.
            if (Count > 0) // на складах меньше чем нужно
            {
                FlagAbsent = true;
            }
        }

        private void AddEnd(bool FlagAbsent)
        {
            if (FlagAbsent) // запрошенного количества недостаточно
            {
                // The default is No. No clears all of Recs, not just the records this addition
                // made.
                DialogResult Result = MessageBox.Show(ClassLoc.Str("NotEnoughComponents")+Environment.NewLine+
                    ClassLoc.Str("ContinueAnyway"), ClassLoc.Str("SearchBOM"),
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                      MessageBoxDefaultButton.Button2);
                if (Result == DialogResult.No)
                {
                    this.Recs.Clear();
                }
            }

            // Rebinds and redraws, then refreshes the total, whether or not the list was cleared.
            this.grid.DataSource = this.Recs;
            this.grid.Refresh();
            this.ShowStatistic();
        }

        // add component
        private void toolAddComp_Click(object sender, System.EventArgs e)
        {
            FormStocks Dialog = new FormStocks(this.DB, this.Config);
            Dialog.ShowDialog(this);
            // A null selection is treated as cancel, whatever the dialog returned.
            if (Dialog.SelectedObj == null)
            {
                return;
            }
            ClassComponentEx Comp = Dialog.SelectedObj;

            FormCount Dialog2 = new FormCount(Comp);
            DialogResult Result2 = Dialog2.ShowDialog(this);
            if (Result2 != DialogResult.OK)
            {
                return;
            }
            int Value = Dialog2.Num;

            // Adds up quantities already pending from the same stock entry, so repeated additions
            // cannot exceed what it holds. Example: 10 in stock and 6 pending rejects a request
            // for 5, since 11 > 10.
            int Sum = 0;
            for (int i = 0; i < this.Recs.Count; i++)
            {
                if (this.Recs[i].Comp.StockID == Comp.StockID)
                {
                    Sum += (int)this.Recs[i].Num;
                }
            }
            if (Sum + Value > Comp.Num)
            {
                MessageBox.Show(ClassLoc.Str("TotalQuantityExceed")+Environment.NewLine +
                   ClassLoc.Str("OperationImpossible"),ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ClassRec Rec = new ClassRec();
            Rec.EventCode = ClassRec.enumEvent.Issue;
            // порядковый номер
            Rec.SN = this.grid.Rows.Count + 1;
            Rec.Num = Value;
            // The record keeps the selected component object itself rather than a field-by-field
            // copy.
            Rec.Comp = Comp;
            Rec.Price = Comp.SalePrice;

            this.Recs.Add(Rec);

            // One stock entry has already been checked, so there is no shortage question.
            AddEnd(false);
        }
        // add product
        private void toolAddProduct_Click(object sender, System.EventArgs e)
        {
            FormProduct Dialog = new FormProduct(this.DB, this.Config);
            DialogResult Result = Dialog.ShowDialog(this);
            if (Result != DialogResult.OK)
            {
                return;
            }
            ClassProduct Prod = Dialog.SelectedProduct;

            // The first argument is false here and true in the kit path; the second is the name
            // the dialog shows.
            FormQuantity Dialog2 = new FormQuantity(false,Prod.Name);
            DialogResult Result2 = Dialog2.ShowDialog(this);
            if (Result2 != DialogResult.OK)
            {
                return;
            }
            int Value = Dialog2.Num;

            #region Формируем список компонентов
            // загружаем список компонентов
            BindingList<ClassComplect> Comps = new BindingList<ClassComplect>();
            // загружаем список компонентов, которых нужно отсортировать
            this.DB.ComplectLoadByProduct(Prod.ID, true, false, true, Comps);

            bool FlagAbsent = false;//Отсутствует

            for (int i = 0; i < Comps.Count; i++)
            {
                // Total units needed is the number of products times units per product. Example: 5
                // products × 2 units = 10.
                int Count = Value * Comps[i].Num;
                BindingList<ClassComponentEx> Stocks = new BindingList<ClassComponentEx>();
                // поиск компонента
                ClassFilter Filter = new ClassFilter();
                Filter.IsComp = true;
                Filter.CompID = Comps[i].ComponentID;
                // Fills Stocks with every stock entry holding this component, which AddRecs then
                // draws from in order.
                this.DB.StocksLoadByFilter(Filter, Stocks);

                AddRecs(ref FlagAbsent, Count, Stocks);
            }
            #endregion
            AddEnd(FlagAbsent);
        }
        // add kit of product
        private void toolAddKit_Click(object sender, System.EventArgs e)
        {
            FormKits Dialog = new FormKits(this.DB, this.Config);
            DialogResult Result = Dialog.ShowDialog(this);
            if (Result != DialogResult.OK)
            {
                return;
            }
            ClassKit Kit = Dialog.SelectedKit;

            FormQuantity Dialog2 = new FormQuantity(true,Kit.Name);
            DialogResult Result2 = Dialog2.ShowDialog(this);
            if (Result2 != DialogResult.OK)
            {
                return;
            }
            int Value = Dialog2.Num;

            #region Формируем список компонентов
            // загружаем список компонентов, которых нужно отсортировать
            BindingList<ClassComplect> Comps = new BindingList<ClassComplect>();
            // список блоков комплекта
            BindingList<ClassComplex> Complexs = new BindingList<ClassComplex>();
            // выбираем относящиеся к данному комплекту перечни компонентов
            this.DB.ComplexLoad(Kit.ID, Complexs);
            // формируем единый список компонентов
            for (int i = 0; i < Complexs.Count; i++)
            {
                BindingList<ClassComplect> SumCs = new BindingList<ClassComplect>();
                // загружаем список компонентов блока из данного комплекта
                this.DB.ComplectLoadByProduct(Complexs[i].ProductID, false, false, true, SumCs);
                // добавляем список компонентов комплекта в общий список		
                for (int j = 0; j < SumCs.Count; j++)
                {
                    ClassComplect C1 = SumCs[j];
                    // рассчитываем необходимое количество компонентов
                    int Count = C1.Num * Complexs[i].Num * Value;

                    // ищем компонент в текущем списке
                    // если нашли, добавляем к существующему
                    bool FlagAdded = false;
                    // A component used by several blocks is merged into one entry, so its stock is
                    // split once against the combined total.
                    foreach (ClassComplect C2 in Comps)
                    {
                        if (C1.ComponentID == C2.ComponentID)
                        {
                            // Changes the entry already held in Comps, so its Num becomes a
                            // running total.
                            C2.Num += Count;
                            FlagAdded = true;
                            break;
                        }
                    }
                    if (FlagAdded) // компонент у нас уже был, добавили к имевшемуся
                    {
                        continue;
                    }
                    // добавляем компонент в список
                    C1.Num = Count;
                    Comps.Add(C1);
                }
            }

            bool FlagAbsent = false;//Отсутствует
            for (int i = 0; i < Comps.Count; i++)
            {
                // Already a total from the merge above, so nothing is multiplied here, unlike the
                // product path.
                int Count = Comps[i].Num;
                BindingList<ClassComponentEx> Stocks = new BindingList<ClassComponentEx>();
                // поиск компонента
                ClassFilter Filter = new ClassFilter();
                Filter.IsComp = true;
                Filter.CompID = Comps[i].ComponentID;
                this.DB.StocksLoadByFilter(Filter, Stocks);

                AddRecs(ref FlagAbsent, Count, Stocks);
            }
            #endregion

            AddEnd(FlagAbsent);
        }
        // delete
        private void toolDel_Click(object sender, EventArgs e)
        {
            // The default is No, so pressing Enter does not delete.
            DialogResult Result = MessageBox.Show(ClassLoc.Str("DeleteRecord"), ClassLoc.Str("Delete"),
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                  MessageBoxDefaultButton.Button2);
            if (Result == DialogResult.No)
            {
                return;
            }

            // CurrentRow is not checked for null; the button is enabled only while
            // grid_CurrentCellChanged sees a current row.
            ClassRec Rec = (ClassRec)this.grid.CurrentRow.DataBoundItem;
            this.Recs.Remove(Rec);

            // Renumbers from 1 so no gaps are left. Example: deleting record 2 of 3 turns the old
            // 3 into 2.
            for (int i=0;i<this.Recs.Count;i++)
            {
                this.Recs[i].SN = i + 1;
            }

            // SN values changed inside existing items, so the grid is repainted to show them.
            this.grid.Invalidate();
            this.ShowStatistic();
        }

        #region Сохранение

        private void toolSaveNew_Click(object sender, System.EventArgs e)
        {
            ClassDoc Doc = new ClassDoc();
            // Output marks the document as a write-off; the same kind is passed to DocsGetAutoNo
            // and to FormNacl.
            Doc.Kind = ClassDoc.enumKind.Output;
            if (this.Config.AutoNo)
            {
                // Only when automatic numbering is configured; otherwise DocN stays unset for
                // FormDocOut.
                Doc.DocN = DB.DocsGetAutoNo(Doc.Kind).ToString();
            }
            FormDocOut Form = new FormDocOut(this.DB, this.Config, Doc);
            Form.ShowDialog(this);

            // A canceled dialog leaves Recs unchanged, so the records can still be saved later.
            if (Form.DialogResult != DialogResult.OK)
            {
                return;
            }
            // Saves the document FormDocOut returns, not necessarily the Doc object built above.
            this.Save(Form.SelectedDoc);
        }

        private void toolSaveOld_Click(object sender, System.EventArgs e)
        {
            FormNacl Dialog = new FormNacl(this.DB, this.Config,ClassDoc.enumKind.Output,true);
            Dialog.ShowDialog(this);

            // Same rule as for a new document: only OK leads to a save.
            if (Dialog.DialogResult != DialogResult.OK)
            {
                return;
            }
            this.Save(Dialog.SelectedDoc);
        }

        /// <summary>
        /// Shared by both save paths; a new or an existing document gets the same record handling.
        /// </summary>
        private void Save(ClassDoc Doc)
        {
            // add rec
            bool Flag = DB.DocAddFull(Doc, this.Recs);
            // On failure Recs is kept, so the user can retry without entering the records again.
            if (!Flag)
            {
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Save"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // clear list
            this.Recs.Clear();
            this.grid.Invalidate();
            this.ShowStatistic();

            MessageBox.Show(ClassLoc.Str("OperationComplete"), ClassLoc.Str("Save"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        /// <summary>
        /// Sums quantity × price over every record and writes it to the status bar.
        /// </summary>
        private void ShowStatistic()
        {
            float Sum = 0;
            for (int i = 0; i < this.Recs.Count; i++)
            {
                // Example: records 3 × 1.25 and 2 × 0.5 give 4.75, shown as "4.75" with the
                // current culture's decimal separator.
                Sum += (float)this.Recs[i].Num * this.Recs[i].Price;
            }
            this.statusSumma.Text = Sum.ToString("0.00");
        }
    }
}

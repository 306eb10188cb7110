/*
 * A Windows Forms dialog builds a list of finished-goods records in memory and then writes them to
 * the database one at a time. The header controls (release date, document number, person,
 * production order, batch) are copied into each record as it is added. Products come either from a
 * product picker or from a position of the production order. The grid is bound to the in-memory
 * list, and RefreshTable rebinds it after every change. Saving checks every record with IsOverQty
 * first, then calls DB.EventGoodAdd per record and removes each saved one, so a failure leaves
 * only unsaved records in the list.
 */
namespace Comp
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using TalleLia;

    public class FormFinishedList : Form
    {
        #region // Поля

        private ClassDB           DB;
        private ClassTabMenu      TabMenu;
        /// <summary>
        /// In-memory records awaiting save; it becomes the grid's data source in RefreshTable, and
        /// each record's SN is its 1-based position at the moment it was added.
        /// </summary>
        private ClassList<ClassFinishedGood> _Goods;
        /// <summary>
        /// The current header selections are handed by reference to each new record in AddProduct;
        /// the pickers replace these fields with new objects rather than changing them, so a new
        /// selection affects only records added afterwards.
        /// </summary>
        private ClassPerson       _Person;
        private ClassKit             _ProdOrder;
        private ClassBatch        _Batch;

        private System.ComponentModel.IContainer components;

        private ToolStrip toolStrip1;
        private ToolStripButton toolDel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusTotal;
        private DataGridView grid;
        private Panel panel1;
        private Label lblPeriod;
        private PictureBox picInfo;
        private ControlRef refOrder;
        private Label lblProdOrder;
        private Label lblDoc;
        private ToolStripSeparator toolStripSeparator1;
        private ControlRef refPerson;
        private Label label2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolCustom;
        private ToolStripButton toolSave;
        private ToolStripButton toolDelAll;
        private DateTimePicker dtDate;
        private TextBox txtDocN;
        private ControlRef refBatch;
        private Label label1;
        private ToolStripDropDownButton toolAdd;
        private ToolStripMenuItem toolAddOne;
        private ToolStripMenuItem toolAddOrderPosition;

        #endregion

        #region // Инициализация

        /// <summary>
        /// When newOrder is given, the form is tied to that order; otherwise a default ClassKit
        /// stands in, and Load treats an order as fixed only when its ID is nonzero.
        /// </summary>
        public FormFinishedList(ClassKit newOrder = null)
        {
            // Runs before the text assignments below, so the localized strings set here override
            // the designer texts.
            InitializeComponent();

            toolDel.Text        = ClassLoc.S(205003);         //Удалить

            statusInfo.Text     = ClassLoc.S(111002) + ":";   //Всего

            DB                  = FormMain.DBase;
            _Goods               = new ClassList<ClassFinishedGood>();
            _Person             = new ClassPerson();
            if (newOrder != null)  _ProdOrder = newOrder;
            else                   _ProdOrder = new ClassKit();
            _Batch              = new ClassBatch();

            ClassUI.AdjustForm(this);
            TabMenu             = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormFinishedList_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            
            toolSave.Enabled            = false;
            toolDel.Enabled             = false;
            toolDelAll.Enabled          = false;
            // With a preset order, free product selection is disabled and the order reference
            // cannot be changed, so additions go through the order's positions.
            if (_ProdOrder.ID != 0) toolAddOne.Enabled      = false;
            dtDate.Value                = DateTime.Now.Date;

            if (_ProdOrder.ID != 0)
            {
                refOrder.ObjText        = _ProdOrder.Name;
                refOrder.EnabledBtn     = false;
            }
            
            //Таблица
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            // Columns are built by hand because AutoGenerateColumns is off; each DataPropertyName
            // below binds a column to a ClassFinishedGood property.
            grid.Columns.Add("SN", ClassLoc.S(152002));
            grid.Columns.Add("Data", ClassLoc.S(146002));
            grid.Columns.Add("ProductFullName", ClassLoc.S(106020));
            grid.Columns.Add("Qty", ClassLoc.S(120003));
            grid.Columns.Add("PersonFIO", ClassLoc.S(146003));
            grid.Columns.Add("ProdOrder", ClassLoc.S("Производственный заказ"));
            grid.Columns.Add("Batch", ClassLoc.S("Номер партии"));
            grid.Columns.Add("DocN", ClassLoc.S("Накладная"));
            grid.Columns.Add("Note", ClassLoc.S(345004));

            grid.Columns["SN"].Width = 40;
            grid.Columns["Data"].Width = 70;
            grid.Columns["ProductFullName"].Width = 180;
            grid.Columns["Qty"].Width = 60;
            grid.Columns["PersonFIO"].Width = 100;
            grid.Columns["ProdOrder"].Width = 120;
            grid.Columns["Batch"].Width = 80;
            grid.Columns["DocN"].Width = 80;
            grid.Columns["Note"].Width = 100;

            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["ProductFullName"].DataPropertyName = "ProductFullName";
            grid.Columns["Qty"].DataPropertyName = "Qty";
            grid.Columns["PersonFIO"].DataPropertyName = "PersonFIO";
            // The ProdOrder and Batch columns read ProdOrderName and BatchNum, not properties
            // named after the columns.
            grid.Columns["ProdOrder"].DataPropertyName = "ProdOrderName";
            grid.Columns["Batch"].DataPropertyName = "BatchNum";
            grid.Columns["DocN"].DataPropertyName = "DocN";
            grid.Columns["Note"].DataPropertyName = "Note";

            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        #endregion

        /// <summary>
        /// Save and both delete buttons are enabled only while the grid is bound and has a current
        /// row; toolDel_Click relies on this when it reads CurrentRow.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSave.Enabled = false;
            toolDel.Enabled = false;
            toolDelAll.Enabled = false;

            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            toolSave.Enabled = true;
            toolDel.Enabled = true;
            toolDelAll.Enabled = true;
        }


        #region // Быстрая панель

        /// <summary>
        /// The confirmation defaults to No (Button2), so pressing Enter does not delete.
        /// </summary>
        private void toolDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") +
                            Environment.NewLine + ClassLoc.S("Требуется подтверждение"),
                            ClassLoc.S("Удалить"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.No) return;

            // The record is removed only from the in-memory list; nothing is written to the
            // database here.
            ClassFinishedGood obj = (ClassFinishedGood)grid.CurrentRow.DataBoundItem;
            _Goods.Remove(obj);
            RefreshTable();
        }


        /// <summary>
        /// Rebinds the grid to _Goods, repaints it and shows the record count in the status bar.
        /// </summary>
        private void RefreshTable()
        {
            grid.DataSource = _Goods;
            grid.Refresh();
            statusTotal.Text        = _Goods.Count.ToString();
        }

        /// <summary>
        /// Cancelling the picker keeps the previous order selection.
        /// </summary>
        private void refOrder_EventRefClick()
        {
            FormKits frm = new FormKits(FormMain.DBase, FormMain.Conf);
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _ProdOrder = frm.SelectedKit;
            refOrder.ObjText = frm.SelectedKit.Name;
        }

        private void refOrder_EventDelClick()
        {
            _ProdOrder = new ClassKit();
        }


        /// <summary>
        /// After a column sort, SN cells are renumbered in display order, so the top row shows "1",
        /// the next "2", and so on.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
        }

        private void refPerson_EventDelClick()
        {
            _Person = new ClassPerson();
        }

        /// <summary>
        /// Cancelling keeps the previous person; on OK the person's FIO is shown in the reference
        /// control.
        /// </summary>
        private void refPerson_EventRefClick()
        {
            FormPersons frm = new FormPersons();
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            _Person = frm.SelectedPerson;
            refPerson.ObjText = _Person.FIO;
        }

        /// <summary>
        /// While the picker is open it can report products through EventProductSelected, and each
        /// one goes through AddProduct. After OK, SelectedProduct goes through AddProduct as well,
        /// where the duplicate check rejects a product that is already listed.
        /// </summary>
        private void toolAdd_Click(object sender, EventArgs e)
        {
            FormProducts frm = new FormProducts(FormMain.DBase, false, 0);
            frm.EventProductSelected += OnEventProductSelected;
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            AddProduct(frm.SelectedProduct);
        }

        private void OnEventProductSelected(ClassProduct objProduct)
        {
            AddProduct(objProduct);
        }

        /// <summary>
        /// Builds a record from the current header values and lets FormFinishedGood edit it.
        /// Cancelling discards it. Uniqueness by Product.ID is checked only after the edit dialog
        /// closes.
        /// </summary>
        private void AddProduct(ClassProduct product)
        {
            ClassFinishedGood good = new ClassFinishedGood();
            good.Data       = dtDate.Value.Date;
            good.DocN       = txtDocN.Text;
            good.Product    = product;
            good.Person     = _Person;
            good.ProdOrder  = _ProdOrder;
            good.Batch      = _Batch;

            FormFinishedGood frmg = new FormFinishedGood(good);
            if (frmg.ShowDialog(this) != DialogResult.OK) return;

            //Проверка уникальности
            foreach(ClassFinishedGood i in _Goods)
                if (good.Product.ID == i.Product.ID)
                {
                    MessageBox.Show(   ClassLoc.S("Изделие уже добавлено в перечень") + Environment.NewLine + 
                                    ClassLoc.S("Проверьте уникальность данных"),
                                    ClassLoc.S("Добавить"),
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Exclamation);
                    return;
                }
            
            _Goods.Add(good);
            // SN is the count after adding, so the third record added gets SN 3.
            good.SN = _Goods.Count;
            RefreshTable();
        }
        
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        /// <summary>
        /// Clears the list without confirmation; only the in-memory records are affected.
        /// </summary>
        private void toolDelAll_Click(object sender, EventArgs e)
        {
            _Goods.Clear();
            RefreshTable();
        }

        //Сохранить
        private void toolSave_Click(object sender, EventArgs e)
        {
            // A single record over its order quantity blocks the whole save before anything is
            // written.
            bool over = false;
            foreach (ClassFinishedGood i in _Goods)
                if (i.IsOverQty()) over = true;

            if (over)
            {
                MessageBox.Show(ClassLoc.S("Объем выпуска превысит количество в заказе") + Environment.NewLine + 
                                ClassLoc.S("Проверьте состав производственного заказа"),
                                ClassLoc.S("Выпуск продукции"),
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation);
                return;
            }

            // A copy is iterated because each saved record is removed from _Goods inside the loop.
            foreach (ClassFinishedGood i in new List<ClassFinishedGood>(_Goods))
            {
                // On the first failure the loop stops. Records already saved have been removed,
                // while the failed record and all later ones stay listed and are shown again by
                // RefreshTable.
                if (!DB.EventGoodAdd(i))
                {
                    RefreshTable();
                    MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + 
                                    ClassLoc.S("Проверьте уникальность данных"), 
                                    ClassLoc.S("Добавить"), 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Exclamation);
                    return;
                }
                else DB.UserLogAdd(ClassUserLog.eAction.ProductFinished, 0, i.ProductFullName, 0);
                _Goods.Remove(i);
            }

            // The dialog returns OK only after every record has been saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        /// <summary>
        /// Cancelling keeps the previous batch; on OK the batch number is shown.
        /// </summary>
        private void refBatch_EventRefClick()
        {
            FormBatches frm = new FormBatches();
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            _Batch = frm.SelectedBatch;
            refBatch.ObjText = _Batch.Num;
        }

        private void refBatch_EventDelClick()
        {
            _Batch = new ClassBatch();
        }

        /// <summary>
        /// Opens the composition of the current order. A position whose produced quantity has
        /// reached its planned number is rejected; for example, Num 10 with QtyProduced 10 shows
        /// the warning. Otherwise its product is added through AddProduct with the header values.
        /// </summary>
        private void toolAddOrderPosition_Click(object sender, EventArgs e)
        {
            FormKS frm = new FormKS(FormMain.DBase, FormMain.Conf, _ProdOrder);
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            ClassComplex pos = frm.SelectedOrderPosition;

            if (pos.QtyProduced >= pos.Num)
            {
                MessageBox.Show(ClassLoc.S("Все запланированное количество выпущено"),
                                ClassLoc.S("Добавить"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }

            AddProduct(pos.Product);
        }

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is docked to fill, read-only and limited to single full-row
        /// selection. Event handlers are wired here, including toolAddOne, which shares
        /// toolAdd_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFinishedList));
            toolStrip1 = new ToolStrip();
            toolSave = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolDel = new ToolStripButton();
            toolDelAll = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolCustom = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            statusInfo = new ToolStripStatusLabel();
            statusTotal = new ToolStripStatusLabel();
            grid = new DataGridView();
            panel1 = new Panel();
            refBatch = new ControlRef();
            label1 = new Label();
            txtDocN = new TextBox();
            dtDate = new DateTimePicker();
            refPerson = new ControlRef();
            label2 = new Label();
            lblDoc = new Label();
            refOrder = new ControlRef();
            lblProdOrder = new Label();
            lblPeriod = new Label();
            picInfo = new PictureBox();
            toolAdd = new ToolStripDropDownButton();
            toolAddOne = new ToolStripMenuItem();
            toolAddOrderPosition = new ToolStripMenuItem();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picInfo).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolSave, toolStripSeparator1, toolAdd, toolDel, toolDelAll, toolStripSeparator2, toolCustom });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(734, 39);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolSave
            // 
            toolSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolSave.Image = (Image)resources.GetObject("toolSave.Image");
            toolSave.ImageTransparentColor = Color.Magenta;
            toolSave.Name = "toolSave";
            toolSave.Size = new Size(36, 36);
            toolSave.Text = "Сохранить";
            toolSave.Click += toolSave_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            // 
            // toolDel
            // 
            toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolDel.Image = (Image)resources.GetObject("toolDel.Image");
            toolDel.ImageTransparentColor = Color.Magenta;
            toolDel.Name = "toolDel";
            toolDel.Size = new Size(36, 36);
            toolDel.Text = "Удалить";
            toolDel.Click += toolDel_Click;
            // 
            // toolDelAll
            // 
            toolDelAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolDelAll.Image = (Image)resources.GetObject("toolDelAll.Image");
            toolDelAll.ImageTransparentColor = Color.Magenta;
            toolDelAll.Name = "toolDelAll";
            toolDelAll.Size = new Size(36, 36);
            toolDelAll.Text = "Очистить";
            toolDelAll.Click += toolDelAll_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 39);
            // 
            // toolCustom
            // 
            toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolCustom.Image = Comp.Properties.Resources.Document_Columns;
            toolCustom.ImageTransparentColor = Color.Magenta;
            toolCustom.Name = "toolCustom";
            toolCustom.Size = new Size(36, 36);
            toolCustom.Text = "Настройка таблицы...";
            toolCustom.Click += toolCustom_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusTotal });
            statusStrip1.Location = new Point(0, 239);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(734, 22);
            statusStrip1.TabIndex = 10;
            statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            statusInfo.Name = "statusInfo";
            statusInfo.Size = new Size(41, 17);
            statusInfo.Text = "Всего:";
            // 
            // statusTotal
            // 
            statusTotal.Name = "statusTotal";
            statusTotal.Size = new Size(13, 17);
            statusTotal.Text = "0";
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BorderStyle = BorderStyle.Fixed3D;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(0, 161);
            grid.MultiSelect = false;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(734, 78);
            grid.TabIndex = 11;
            grid.CurrentCellChanged += grid_CurrentCellChanged;
            grid.Sorted += grid_Sorted;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(refBatch);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(txtDocN);
            panel1.Controls.Add(dtDate);
            panel1.Controls.Add(refPerson);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(lblDoc);
            panel1.Controls.Add(refOrder);
            panel1.Controls.Add(lblProdOrder);
            panel1.Controls.Add(lblPeriod);
            panel1.Controls.Add(picInfo);
            panel1.Dock = DockStyle.Top;
            panel1.ForeColor = SystemColors.ControlText;
            panel1.Location = new Point(0, 39);
            panel1.Name = "panel1";
            panel1.Size = new Size(734, 122);
            panel1.TabIndex = 13;
            // 
            // refBatch
            // 
            refBatch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            refBatch.EmptyText = "...";
            refBatch.ForeColor = SystemColors.ControlText;
            refBatch.Location = new Point(176, 96);
            refBatch.MaximumSize = new Size(330, 22);
            refBatch.MinimumSize = new Size(100, 22);
            refBatch.Name = "refBatch";
            refBatch.Obj = null;
            refBatch.ObjText = "...";
            refBatch.Size = new Size(300, 22);
            refBatch.TabIndex = 125;
            refBatch.EventRefClick += refBatch_EventRefClick;
            refBatch.EventDelClick += refBatch_EventDelClick;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(30, 100);
            label1.Name = "label1";
            label1.Size = new Size(145, 13);
            label1.TabIndex = 124;
            label1.Text = "Производственная партия:";
            // 
            // txtDocN
            // 
            txtDocN.Location = new Point(176, 27);
            txtDocN.MaxLength = 50;
            txtDocN.Name = "txtDocN";
            txtDocN.Size = new Size(109, 20);
            txtDocN.TabIndex = 123;
            // 
            // dtDate
            // 
            dtDate.CustomFormat = "dd.MM.yyyy";
            dtDate.Format = DateTimePickerFormat.Custom;
            dtDate.Location = new Point(176, 4);
            dtDate.Name = "dtDate";
            dtDate.Size = new Size(109, 20);
            dtDate.TabIndex = 51;
            // 
            // refPerson
            // 
            refPerson.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            refPerson.EmptyText = "...";
            refPerson.ForeColor = SystemColors.ControlText;
            refPerson.Location = new Point(176, 50);
            refPerson.MaximumSize = new Size(330, 22);
            refPerson.MinimumSize = new Size(100, 22);
            refPerson.Name = "refPerson";
            refPerson.Obj = null;
            refPerson.ObjText = "...";
            refPerson.Size = new Size(300, 22);
            refPerson.TabIndex = 50;
            refPerson.EventRefClick += refPerson_EventRefClick;
            refPerson.EventDelClick += refPerson_EventDelClick;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(30, 54);
            label2.Name = "label2";
            label2.Size = new Size(63, 13);
            label2.TabIndex = 49;
            label2.Text = "Сотрудник:";
            // 
            // lblDoc
            // 
            lblDoc.AutoSize = true;
            lblDoc.Location = new Point(30, 30);
            lblDoc.Name = "lblDoc";
            lblDoc.Size = new Size(101, 13);
            lblDoc.TabIndex = 47;
            lblDoc.Text = "Номер накладной:";
            // 
            // refOrder
            // 
            refOrder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            refOrder.EmptyText = "...";
            refOrder.ForeColor = SystemColors.ControlText;
            refOrder.Location = new Point(176, 73);
            refOrder.MaximumSize = new Size(330, 22);
            refOrder.MinimumSize = new Size(100, 22);
            refOrder.Name = "refOrder";
            refOrder.Obj = null;
            refOrder.ObjText = "...";
            refOrder.Size = new Size(300, 22);
            refOrder.TabIndex = 46;
            refOrder.EventRefClick += refOrder_EventRefClick;
            refOrder.EventDelClick += refOrder_EventDelClick;
            // 
            // lblProdOrder
            // 
            lblProdOrder.AutoSize = true;
            lblProdOrder.Location = new Point(30, 77);
            lblProdOrder.Name = "lblProdOrder";
            lblProdOrder.Size = new Size(142, 13);
            lblProdOrder.TabIndex = 45;
            lblProdOrder.Text = "Производственный заказ:";
            // 
            // lblPeriod
            // 
            lblPeriod.AutoSize = true;
            lblPeriod.Location = new Point(30, 7);
            lblPeriod.Name = "lblPeriod";
            lblPeriod.Size = new Size(82, 13);
            lblPeriod.TabIndex = 41;
            lblPeriod.Text = "Дата выпуска:";
            // 
            // picInfo
            // 
            picInfo.Image = (Image)resources.GetObject("picInfo.Image");
            picInfo.Location = new Point(5, 5);
            picInfo.Name = "picInfo";
            picInfo.Size = new Size(16, 16);
            picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
            picInfo.TabIndex = 37;
            picInfo.TabStop = false;
            // 
            // toolAdd
            // 
            toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolAdd.DropDownItems.AddRange(new ToolStripItem[] { toolAddOne, toolAddOrderPosition });
            toolAdd.Image = Comp.Properties.Resources.Document_2_Add;
            toolAdd.ImageTransparentColor = Color.Magenta;
            toolAdd.Name = "toolAdd";
            toolAdd.Size = new Size(45, 36);
            toolAdd.Text = "Добавить";
            // 
            // toolAddOne
            // 
            toolAddOne.Name = "toolAddOne";
            toolAddOne.Size = new Size(232, 22);
            toolAddOne.Text = "Добавить изделие...";
            toolAddOne.Click += toolAdd_Click;
            // 
            // toolAddOrderPosition
            // 
            toolAddOrderPosition.Name = "toolAddOrderPosition";
            toolAddOrderPosition.Size = new Size(232, 22);
            toolAddOrderPosition.Text = "Добавить из состава заказа...";
            toolAddOrderPosition.Click += toolAddOrderPosition_Click;
            // 
            // FormFinishedList
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(734, 261);
            Controls.Add(grid);
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormFinishedList";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Перечень выпуска продукции";
            Load += FormFinishedList_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picInfo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

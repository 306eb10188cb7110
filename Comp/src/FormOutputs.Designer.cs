namespace Comp
{
    partial class FormOutputs
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOutputs));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolNew = new System.Windows.Forms.ToolStripButton();
            this.toolOpen = new System.Windows.Forms.ToolStripButton();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAddComp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddProductList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddProductTree = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddAssembly = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddAssemblyList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddAssemblyTree = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddKit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddKitCompDirect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddKitCompAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddKitGoodDirect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddKitGoodAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddKitOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolDelAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextResFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextDelZero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextDelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refDoc = new TalleLia.ControlRef();
            this.lblDoc = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuTable.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolNew,
            this.toolOpen,
            this.toolSave,
            this.toolStripSeparator1,
            this.toolPrint,
            this.toolStripSeparator2,
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolDelAll,
            this.toolStripSeparator3,
            this.toolCustom});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(834, 39);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolNew
            // 
            this.toolNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolNew.Image = ((System.Drawing.Image)(resources.GetObject("toolNew.Image")));
            this.toolNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNew.Name = "toolNew";
            this.toolNew.Size = new System.Drawing.Size(36, 36);
            this.toolNew.Text = "Новая накладная...";
            this.toolNew.Click += new System.EventHandler(this.toolNew_Click);
            // 
            // toolOpen
            // 
            this.toolOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolOpen.Image")));
            this.toolOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOpen.Name = "toolOpen";
            this.toolOpen.Size = new System.Drawing.Size(36, 36);
            this.toolOpen.Text = "Добавить к существующей накладной...";
            this.toolOpen.Click += new System.EventHandler(this.toolOpen_Click);
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(36, 36);
            this.toolSave.Text = "Сохранить накладную";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddComp,
            this.toolAddDetail,
            this.toolStripMenuItem1,
            this.toolAddProduct,
            this.toolAddAssembly,
            this.toolStripMenuItem2,
            this.toolAddBatch,
            this.toolAddKit});
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(45, 36);
            this.toolAdd.Text = "Добавить";
            // 
            // toolAddComp
            // 
            this.toolAddComp.Image = ((System.Drawing.Image)(resources.GetObject("toolAddComp.Image")));
            this.toolAddComp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddComp.Name = "toolAddComp";
            this.toolAddComp.Size = new System.Drawing.Size(369, 22);
            this.toolAddComp.Text = "Добавить компонент...";
            this.toolAddComp.Click += new System.EventHandler(this.toolAddComp_Click);
            // 
            // toolAddDetail
            // 
            this.toolAddDetail.Image = ((System.Drawing.Image)(resources.GetObject("toolAddDetail.Image")));
            this.toolAddDetail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddDetail.Name = "toolAddDetail";
            this.toolAddDetail.Size = new System.Drawing.Size(369, 22);
            this.toolAddDetail.Text = "Добавить ДСЕ...";
            this.toolAddDetail.Click += new System.EventHandler(this.toolAddDetail_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(366, 6);
            // 
            // toolAddProduct
            // 
            this.toolAddProduct.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddProductList,
            this.toolAddProductTree});
            this.toolAddProduct.Image = ((System.Drawing.Image)(resources.GetObject("toolAddProduct.Image")));
            this.toolAddProduct.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddProduct.Name = "toolAddProduct";
            this.toolAddProduct.Size = new System.Drawing.Size(369, 22);
            this.toolAddProduct.Text = "Добавить по спецификации на изделие...";
            // 
            // toolAddProductList
            // 
            this.toolAddProductList.Name = "toolAddProductList";
            this.toolAddProductList.Size = new System.Drawing.Size(253, 22);
            this.toolAddProductList.Text = "Выбор по перечню продукции...";
            this.toolAddProductList.Click += new System.EventHandler(this.toolAddProductList_Click);
            // 
            // toolAddProductTree
            // 
            this.toolAddProductTree.Name = "toolAddProductTree";
            this.toolAddProductTree.Size = new System.Drawing.Size(253, 22);
            this.toolAddProductTree.Text = "Выбор по структуре изделий...";
            this.toolAddProductTree.Click += new System.EventHandler(this.toolAddProductTree_Click);
            // 
            // toolAddAssembly
            // 
            this.toolAddAssembly.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddAssemblyList,
            this.toolAddAssemblyTree});
            this.toolAddAssembly.Image = ((System.Drawing.Image)(resources.GetObject("toolAddAssembly.Image")));
            this.toolAddAssembly.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddAssembly.Name = "toolAddAssembly";
            this.toolAddAssembly.Size = new System.Drawing.Size(369, 22);
            this.toolAddAssembly.Text = "Добавить по спецификации на сборочную единицу...";
            // 
            // toolAddAssemblyList
            // 
            this.toolAddAssemblyList.Name = "toolAddAssemblyList";
            this.toolAddAssemblyList.Size = new System.Drawing.Size(253, 22);
            this.toolAddAssemblyList.Text = "Выбор по перечню продукции...";
            this.toolAddAssemblyList.Click += new System.EventHandler(this.toolAddAssemblyList_Click);
            // 
            // toolAddAssemblyTree
            // 
            this.toolAddAssemblyTree.Name = "toolAddAssemblyTree";
            this.toolAddAssemblyTree.Size = new System.Drawing.Size(253, 22);
            this.toolAddAssemblyTree.Text = "Выбор по структуре изделий...";
            this.toolAddAssemblyTree.Click += new System.EventHandler(this.toolAddAssemblyTree_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(366, 6);
            // 
            // toolAddBatch
            // 
            this.toolAddBatch.Image = ((System.Drawing.Image)(resources.GetObject("toolAddBatch.Image")));
            this.toolAddBatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddBatch.Name = "toolAddBatch";
            this.toolAddBatch.Size = new System.Drawing.Size(369, 22);
            this.toolAddBatch.Text = "Добавить на партию...";
            this.toolAddBatch.Click += new System.EventHandler(this.toolAddBatch_Click);
            // 
            // toolAddKit
            // 
            this.toolAddKit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddKitCompDirect,
            this.toolAddKitCompAll,
            this.toolStripMenuItem5,
            this.toolAddKitGoodDirect,
            this.toolAddKitGoodAll,
            this.toolStripMenuItem6,
            this.toolAddKitOrder});
            this.toolAddKit.Image = ((System.Drawing.Image)(resources.GetObject("toolAddKit.Image")));
            this.toolAddKit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddKit.Name = "toolAddKit";
            this.toolAddKit.Size = new System.Drawing.Size(369, 22);
            this.toolAddKit.Text = "Добавить на производственный заказ...";
            // 
            // toolAddKitCompDirect
            // 
            this.toolAddKitCompDirect.Name = "toolAddKitCompDirect";
            this.toolAddKitCompDirect.Size = new System.Drawing.Size(302, 22);
            this.toolAddKitCompDirect.Text = "Компоненты прямого вхождения...";
            this.toolAddKitCompDirect.Click += new System.EventHandler(this.toolAddKitCompDirect_Click);
            // 
            // toolAddKitCompAll
            // 
            this.toolAddKitCompAll.Name = "toolAddKitCompAll";
            this.toolAddKitCompAll.Size = new System.Drawing.Size(302, 22);
            this.toolAddKitCompAll.Text = "Компоненты всех составных частей...";
            this.toolAddKitCompAll.Click += new System.EventHandler(this.toolAddKitCompAll_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(299, 6);
            // 
            // toolAddKitGoodDirect
            // 
            this.toolAddKitGoodDirect.Name = "toolAddKitGoodDirect";
            this.toolAddKitGoodDirect.Size = new System.Drawing.Size(302, 22);
            this.toolAddKitGoodDirect.Text = "Полуфабрикаты прямого вхождения...";
            this.toolAddKitGoodDirect.Click += new System.EventHandler(this.toolAddKitGoodDirect_Click);
            // 
            // toolAddKitGoodAll
            // 
            this.toolAddKitGoodAll.Name = "toolAddKitGoodAll";
            this.toolAddKitGoodAll.Size = new System.Drawing.Size(302, 22);
            this.toolAddKitGoodAll.Text = "Полуфабрикаты всех составных частей...";
            this.toolAddKitGoodAll.Click += new System.EventHandler(this.toolAddKitGoodAll_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(299, 6);
            // 
            // toolAddKitOrder
            // 
            this.toolAddKitOrder.Name = "toolAddKitOrder";
            this.toolAddKitOrder.Size = new System.Drawing.Size(302, 22);
            this.toolAddKitOrder.Text = "Доукомплектовать...";
            this.toolAddKitOrder.Click += new System.EventHandler(this.toolAddKitOrder_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
            this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(36, 36);
            this.toolEdit.Text = "Изменить...";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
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
            // toolDelAll
            // 
            this.toolDelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDelAll.Image = ((System.Drawing.Image)(resources.GetObject("toolDelAll.Image")));
            this.toolDelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDelAll.Name = "toolDelAll";
            this.toolDelAll.Size = new System.Drawing.Size(36, 36);
            this.toolDelAll.Text = "Удалить все";
            this.toolDelAll.Click += new System.EventHandler(this.toolDelAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolCustom
            // 
            this.toolCustom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCustom.Image = global::Comp.Properties.Resources.Document_Columns;
            this.toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCustom.Name = "toolCustom";
            this.toolCustom.Size = new System.Drawing.Size(36, 36);
            this.toolCustom.Text = "Настройка таблицы...";
            this.toolCustom.Click += new System.EventHandler(this.toolCustom_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusSumma});
            this.statusStrip1.Location = new System.Drawing.Point(0, 319);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(834, 22);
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
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextLocation,
            this.toolContextResFind,
            this.toolStripMenuItem4,
            this.toolContextEdit,
            this.toolStripMenuItem3,
            this.toolContextDel,
            this.toolContextDelZero,
            this.toolContextDelAll});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(223, 148);
            this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
            // 
            // toolContextLocation
            // 
            this.toolContextLocation.Image = ((System.Drawing.Image)(resources.GetObject("toolContextLocation.Image")));
            this.toolContextLocation.Name = "toolContextLocation";
            this.toolContextLocation.Size = new System.Drawing.Size(222, 22);
            this.toolContextLocation.Text = "Наличие на складе...";
            this.toolContextLocation.Click += new System.EventHandler(this.toolContextLocation_Click);
            // 
            // toolContextResFind
            // 
            this.toolContextResFind.Image = ((System.Drawing.Image)(resources.GetObject("toolContextResFind.Image")));
            this.toolContextResFind.Name = "toolContextResFind";
            this.toolContextResFind.Size = new System.Drawing.Size(222, 22);
            this.toolContextResFind.Text = "Поиск в резервах...";
            this.toolContextResFind.Click += new System.EventHandler(this.toolContextResFind_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(219, 6);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(222, 22);
            this.toolContextEdit.Text = "Изменить секцию склада...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolContextEdit_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(219, 6);
            // 
            // toolContextDel
            // 
            this.toolContextDel.Image = ((System.Drawing.Image)(resources.GetObject("toolContextDel.Image")));
            this.toolContextDel.Name = "toolContextDel";
            this.toolContextDel.Size = new System.Drawing.Size(222, 22);
            this.toolContextDel.Text = "Удалить позицию";
            this.toolContextDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolContextDelZero
            // 
            this.toolContextDelZero.Image = ((System.Drawing.Image)(resources.GetObject("toolContextDelZero.Image")));
            this.toolContextDelZero.Name = "toolContextDelZero";
            this.toolContextDelZero.Size = new System.Drawing.Size(222, 22);
            this.toolContextDelZero.Text = "Удалить нулевые";
            this.toolContextDelZero.Click += new System.EventHandler(this.toolContextDelZero_Click);
            // 
            // toolContextDelAll
            // 
            this.toolContextDelAll.Image = ((System.Drawing.Image)(resources.GetObject("toolContextDelAll.Image")));
            this.toolContextDelAll.Name = "toolContextDelAll";
            this.toolContextDelAll.Size = new System.Drawing.Size(222, 22);
            this.toolContextDelAll.Text = "Удалить все";
            this.toolContextDelAll.Click += new System.EventHandler(this.toolContextDelAll_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.refDoc);
            this.panel1.Controls.Add(this.lblDoc);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 32);
            this.panel1.TabIndex = 14;
            // 
            // refDoc
            // 
            this.refDoc.EmptyText = "...";
            this.refDoc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refDoc.Location = new System.Drawing.Point(99, 3);
            this.refDoc.MaximumSize = new System.Drawing.Size(330, 22);
            this.refDoc.MinimumSize = new System.Drawing.Size(100, 22);
            this.refDoc.Name = "refDoc";
            this.refDoc.Obj = null;
            this.refDoc.ObjText = "...";
            this.refDoc.Size = new System.Drawing.Size(330, 22);
            this.refDoc.TabIndex = 40;
            // 
            // lblDoc
            // 
            this.lblDoc.AutoSize = true;
            this.lblDoc.Location = new System.Drawing.Point(27, 7);
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Size = new System.Drawing.Size(66, 13);
            this.lblDoc.TabIndex = 39;
            this.lblDoc.Text = "Накладная:";
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(6, 6);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(16, 16);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
            // 
            // grid
            // 
            this.grid.AllowDrop = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.contextMenuTable;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 71);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(834, 248);
            this.grid.TabIndex = 15;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grid_RowPrePaint);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            this.grid.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_DragDrop);
            this.grid.DragEnter += new System.Windows.Forms.DragEventHandler(this.grid_DragEnter);
            // 
            // FormOutputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 341);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOutputs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбытие со склада";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOutputs_FormClosing);
            this.Load += new System.EventHandler(this.FormOutputs_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuTable.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusSumma;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton toolAdd;
        private System.Windows.Forms.ToolStripMenuItem toolAddComp;
        private System.Windows.Forms.ToolStripMenuItem toolAddProduct;
        private System.Windows.Forms.ToolStripMenuItem toolAddKit;
        private System.Windows.Forms.ContextMenuStrip contextMenuTable;
        private System.Windows.Forms.ToolStripMenuItem toolContextDel;
        private System.Windows.Forms.ToolStripMenuItem toolAddBatch;
        private System.Windows.Forms.Panel panel1;
        private TalleLia.ControlRef refDoc;
        private System.Windows.Forms.Label lblDoc;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.ToolStripButton toolNew;
        private System.Windows.Forms.ToolStripButton toolOpen;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private System.Windows.Forms.ToolStripMenuItem toolAddProductList;
        private System.Windows.Forms.ToolStripMenuItem toolAddProductTree;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ToolStripMenuItem toolContextDelZero;
        private System.Windows.Forms.ToolStripMenuItem toolContextDelAll;
        private System.Windows.Forms.ToolStripButton toolDelAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolAddAssembly;
        private System.Windows.Forms.ToolStripMenuItem toolAddAssemblyList;
        private System.Windows.Forms.ToolStripMenuItem toolAddAssemblyTree;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolAddDetail;
        private System.Windows.Forms.ToolStripMenuItem toolAddKitCompAll;
        private System.Windows.Forms.ToolStripMenuItem toolAddKitOrder;
        private System.Windows.Forms.ToolStripMenuItem toolContextLocation;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolContextResFind;
        private System.Windows.Forms.ToolStripMenuItem toolAddKitCompDirect;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolAddKitGoodDirect;
        private System.Windows.Forms.ToolStripMenuItem toolAddKitGoodAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
    }
}

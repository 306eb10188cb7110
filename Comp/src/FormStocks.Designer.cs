namespace Comp
{
    partial class FormStocks
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton toolSelect;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusCount;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo2;
        private System.Windows.Forms.ToolStripStatusLabel statusCount2;
        private System.Windows.Forms.ToolStripDropDownButton toolMove;
        private System.Windows.Forms.ToolStripMenuItem toolMoveAll;
        private System.Windows.Forms.ToolStripMenuItem toolMoveAny;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextPlus;
        private System.Windows.Forms.ToolStripMenuItem contextMinus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo3;
        private System.Windows.Forms.ToolStripStatusLabel statusCount3;
        private System.Windows.Forms.TabControl tabSel;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TreeView treeS;
        private System.Windows.Forms.CheckBox cbStoreSub;
        private System.Windows.Forms.ImageList imageListTabs;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TreeView treeG;
        private System.Windows.Forms.CheckBox cbGroupSub;
        private System.Windows.Forms.ToolStripButton toolFilter;
        private System.Windows.Forms.ToolStripButton toolFind;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.ToolStripButton toolSub;
        private System.Windows.Forms.ToolStripButton toolAdd;
        private System.Windows.Forms.ContextMenuStrip contextMenuTable;
        private System.Windows.Forms.ToolStripMenuItem toolContextAdd;
        private System.Windows.Forms.ToolStripMenuItem toolContextDel;
        private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton toolPhoto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStocks));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabSel = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbStoreSub = new System.Windows.Forms.CheckBox();
            this.treeS = new System.Windows.Forms.TreeView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cbGroupSub = new System.Windows.Forms.CheckBox();
            this.treeG = new System.Windows.Forms.TreeView();
            this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolSub = new System.Windows.Forms.ToolStripButton();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolMove = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolMoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMoveAny = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolFind = new System.Windows.Forms.ToolStripButton();
            this.toolFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPhoto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusInfo2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusInfo3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabSel.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tabSel);
            this.splitContainer1.Panel2.Controls.Add(this.grid);
            this.splitContainer1.Size = new System.Drawing.Size(824, 319);
            this.splitContainer1.SplitterDistance = 263;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 11;
            // 
            // tabSel
            // 
            this.tabSel.Controls.Add(this.tabPage1);
            this.tabSel.Controls.Add(this.tabPage2);
            this.tabSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSel.ImageList = this.imageListTabs;
            this.tabSel.Location = new System.Drawing.Point(0, 0);
            this.tabSel.Name = "tabSel";
            this.tabSel.SelectedIndex = 0;
            this.tabSel.Size = new System.Drawing.Size(259, 315);
            this.tabSel.TabIndex = 0;
            this.tabSel.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cbStoreSub);
            this.tabPage1.Controls.Add(this.treeS);
            this.tabPage1.ImageKey = "database";
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(251, 288);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Склад";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cbStoreSub
            // 
            this.cbStoreSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStoreSub.Image = ((System.Drawing.Image)(resources.GetObject("cbStoreSub.Image")));
            this.cbStoreSub.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbStoreSub.Location = new System.Drawing.Point(194, 4);
            this.cbStoreSub.Name = "cbStoreSub";
            this.cbStoreSub.Size = new System.Drawing.Size(36, 26);
            this.cbStoreSub.TabIndex = 4;
            this.cbStoreSub.UseVisualStyleBackColor = true;
            this.cbStoreSub.CheckedChanged += new System.EventHandler(this.cbStoreSub_CheckedChanged);
            // 
            // treeS
            // 
            this.treeS.ContextMenuStrip = this.contextMenu;
            this.treeS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeS.HideSelection = false;
            this.treeS.ImageIndex = 0;
            this.treeS.ImageList = this.imageList1;
            this.treeS.ItemHeight = 18;
            this.treeS.Location = new System.Drawing.Point(3, 3);
            this.treeS.Name = "treeS";
            this.treeS.SelectedImageIndex = 0;
            this.treeS.Size = new System.Drawing.Size(245, 282);
            this.treeS.TabIndex = 3;
            this.treeS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeS_AfterSelect);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextPlus,
            this.contextMinus});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new System.Drawing.Size(132, 48);
            // 
            // contextPlus
            // 
            this.contextPlus.Name = "contextPlus";
            this.contextPlus.Size = new System.Drawing.Size(131, 22);
            this.contextPlus.Text = "Развернуть все";
            this.contextPlus.Click += new System.EventHandler(this.contextPlus_Click);
            // 
            // contextMinus
            // 
            this.contextMinus.Name = "contextMinus";
            this.contextMinus.Size = new System.Drawing.Size(131, 22);
            this.contextMinus.Text = "Свернуть все";
            this.contextMinus.Click += new System.EventHandler(this.contextMinus_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "b");
            this.imageList1.Images.SetKeyName(1, "m");
            this.imageList1.Images.SetKeyName(2, "p");
            this.imageList1.Images.SetKeyName(3, "s");
            this.imageList1.Images.SetKeyName(4, "z");
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cbGroupSub);
            this.tabPage2.Controls.Add(this.treeG);
            this.tabPage2.ImageKey = "report";
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(251, 288);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Каталог";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cbGroupSub
            // 
            this.cbGroupSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGroupSub.Checked = true;
            this.cbGroupSub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGroupSub.Image = ((System.Drawing.Image)(resources.GetObject("cbGroupSub.Image")));
            this.cbGroupSub.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbGroupSub.Location = new System.Drawing.Point(194, 4);
            this.cbGroupSub.Name = "cbGroupSub";
            this.cbGroupSub.Size = new System.Drawing.Size(36, 26);
            this.cbGroupSub.TabIndex = 7;
            this.cbGroupSub.UseVisualStyleBackColor = true;
            this.cbGroupSub.CheckedChanged += new System.EventHandler(this.cbGroupSub_CheckedChanged);
            // 
            // treeG
            // 
            this.treeG.ContextMenuStrip = this.contextMenu;
            this.treeG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeG.HideSelection = false;
            this.treeG.ImageIndex = 0;
            this.treeG.ImageList = this.imageList1;
            this.treeG.ItemHeight = 18;
            this.treeG.Location = new System.Drawing.Point(3, 3);
            this.treeG.Name = "treeG";
            this.treeG.SelectedImageIndex = 0;
            this.treeG.Size = new System.Drawing.Size(245, 282);
            this.treeG.TabIndex = 6;
            this.treeG.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeG_AfterSelect);
            // 
            // imageListTabs
            // 
            this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
            this.imageListTabs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabs.Images.SetKeyName(0, "database");
            this.imageListTabs.Images.SetKeyName(1, "report");
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.contextMenuTable;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(555, 315);
            this.grid.TabIndex = 2;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextAdd,
            this.toolContextEdit,
            this.toolContextDel});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.ShowImageMargin = false;
            this.contextMenuTable.Size = new System.Drawing.Size(170, 92);
            // 
            // toolContextAdd
            // 
            this.toolContextAdd.Name = "toolContextAdd";
            this.toolContextAdd.Size = new System.Drawing.Size(169, 22);
            this.toolContextAdd.Text = "Приход компонента...";
            this.toolContextAdd.Click += new System.EventHandler(this.toolContextAdd_Click);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(169, 22);
            this.toolContextEdit.Text = "Корректировка...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolContextDel
            // 
            this.toolContextDel.Name = "toolContextDel";
            this.toolContextDel.Size = new System.Drawing.Size(169, 22);
            this.toolContextDel.Text = "Расход компонента...";
            this.toolContextDel.Click += new System.EventHandler(this.toolSub_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSave,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolSub,
            this.toolEdit,
            this.toolMove,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolFind,
            this.toolFilter,
            this.toolStripSeparator3,
            this.toolPhoto,
            this.toolStripSeparator4,
            this.toolCustom,
            this.toolStripSeparator5,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(824, 39);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(36, 36);
            this.toolSave.Text = "Экспорт в файл...";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(36, 36);
            this.toolAdd.Text = "Приход...";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolSub
            // 
            this.toolSub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSub.Image = ((System.Drawing.Image)(resources.GetObject("toolSub.Image")));
            this.toolSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSub.Name = "toolSub";
            this.toolSub.Size = new System.Drawing.Size(36, 36);
            this.toolSub.Text = "Расход...";
            this.toolSub.Click += new System.EventHandler(this.toolSub_Click);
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
            // toolMove
            // 
            this.toolMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMoveAll,
            this.toolMoveAny});
            this.toolMove.Image = ((System.Drawing.Image)(resources.GetObject("toolMove.Image")));
            this.toolMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMove.Name = "toolMove";
            this.toolMove.Size = new System.Drawing.Size(45, 36);
            this.toolMove.Text = "Переместить компонент";
            // 
            // toolMoveAll
            // 
            this.toolMoveAll.Name = "toolMoveAll";
            this.toolMoveAll.Size = new System.Drawing.Size(294, 22);
            this.toolMoveAll.Text = "Переместить все доступное количество";
            this.toolMoveAll.Click += new System.EventHandler(this.toolMoveAll_Click);
            // 
            // toolMoveAny
            // 
            this.toolMoveAny.Name = "toolMoveAny";
            this.toolMoveAny.Size = new System.Drawing.Size(294, 22);
            this.toolMoveAny.Text = "Переместить с указанием количества...";
            this.toolMoveAny.Click += new System.EventHandler(this.toolMoveAny_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 36);
            this.toolDel.Text = "Удалить";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolFind
            // 
            this.toolFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFind.Image = ((System.Drawing.Image)(resources.GetObject("toolFind.Image")));
            this.toolFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFind.Name = "toolFind";
            this.toolFind.Size = new System.Drawing.Size(36, 36);
            this.toolFind.Text = "Поиск по справочнику...";
            this.toolFind.Click += new System.EventHandler(this.toolFind_Click);
            // 
            // toolFilter
            // 
            this.toolFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFilter.Image = ((System.Drawing.Image)(resources.GetObject("toolFilter.Image")));
            this.toolFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFilter.Name = "toolFilter";
            this.toolFilter.Size = new System.Drawing.Size(36, 36);
            this.toolFilter.Text = "Фильтр выборки...";
            this.toolFilter.Click += new System.EventHandler(this.toolFilter_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolPhoto
            // 
            this.toolPhoto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPhoto.Image = ((System.Drawing.Image)(resources.GetObject("toolPhoto.Image")));
            this.toolPhoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPhoto.Name = "toolPhoto";
            this.toolPhoto.Size = new System.Drawing.Size(36, 36);
            this.toolPhoto.Text = "Фото...";
            this.toolPhoto.Click += new System.EventHandler(this.toolPhoto_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolCustom
            // 
            this.toolCustom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCustom.Image = global::Comp.Properties.Resources.Document_Table;
            this.toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCustom.Name = "toolCustom";
            this.toolCustom.Size = new System.Drawing.Size(36, 36);
            this.toolCustom.Text = "Настройка таблицы...";
            this.toolCustom.Click += new System.EventHandler(this.toolCustom_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
            this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new System.Drawing.Size(36, 36);
            this.toolSelect.Text = "Выбрать компонент";
            this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusCount,
            this.statusInfo2,
            this.statusCount2,
            this.statusInfo3,
            this.statusCount3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 358);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(824, 24);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(128, 19);
            this.statusInfo.Text = "Итого наименований:";
            // 
            // statusCount
            // 
            this.statusCount.Name = "statusCount";
            this.statusCount.Size = new System.Drawing.Size(13, 19);
            this.statusCount.Text = "0";
            // 
            // statusInfo2
            // 
            this.statusInfo2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusInfo2.Name = "statusInfo2";
            this.statusInfo2.Size = new System.Drawing.Size(78, 19);
            this.statusInfo2.Text = "Итого штук:";
            // 
            // statusCount2
            // 
            this.statusCount2.Name = "statusCount2";
            this.statusCount2.Size = new System.Drawing.Size(13, 19);
            this.statusCount2.Text = "0";
            // 
            // statusInfo3
            // 
            this.statusInfo3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusInfo3.Name = "statusInfo3";
            this.statusInfo3.Size = new System.Drawing.Size(102, 19);
            this.statusInfo3.Text = "Итого на сумму:";
            // 
            // statusCount3
            // 
            this.statusCount3.Name = "statusCount3";
            this.statusCount3.Size = new System.Drawing.Size(13, 19);
            this.statusCount3.Text = "0";
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipTitle = "Подсказка";
            // 
            // FormStocks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 382);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStocks";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Наличие компонентов";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormStocks_FormClosed);
            this.Load += new System.EventHandler(this.FormStocks_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabSel.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

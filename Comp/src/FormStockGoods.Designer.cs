namespace Comp
  {
  partial class FormStockGoods
    {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
      {
      if (disposing && (components != null))
        {
        components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStockGoods));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolPrintAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPrintSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolMove = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolMoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMoveAny = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolDisassemble = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolDisassembleParts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDisassembleAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolKind = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripSplitButton();
            this.toolSelectClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSelectNext = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tree = new System.Windows.Forms.TreeView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextSub = new System.Windows.Forms.ToolStripMenuItem();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextSum = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextOborot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrint,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolMove,
            this.toolStripSeparator2,
            this.toolDisassemble,
            this.toolStripSeparator3,
            this.toolFilter,
            this.toolStripSeparator4,
            this.toolSearch,
            this.toolStripSeparator5,
            this.toolKind,
            this.toolStripSeparator6,
            this.toolCustom,
            this.toolStripSeparator7,
            this.toolRefresh,
            this.toolStripSeparator8,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrintAll,
            this.toolPrintSelected});
            this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(45, 36);
            this.toolPrint.Text = "Печать этикеток...";
            // 
            // toolPrintAll
            // 
            this.toolPrintAll.Name = "toolPrintAll";
            this.toolPrintAll.Size = new System.Drawing.Size(148, 22);
            this.toolPrintAll.Text = "Все...";
            this.toolPrintAll.Click += new System.EventHandler(this.toolPrintAll_Click);
            // 
            // toolPrintSelected
            // 
            this.toolPrintSelected.Name = "toolPrintSelected";
            this.toolPrintSelected.Size = new System.Drawing.Size(148, 22);
            this.toolPrintSelected.Text = "Выбранные...";
            this.toolPrintSelected.Click += new System.EventHandler(this.toolPrintSelected_Click);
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
            this.toolAdd.Text = "Добавить...";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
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
            this.toolMove.Text = "Переместить...";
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolDisassemble
            // 
            this.toolDisassemble.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDisassemble.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolDisassembleParts,
            this.toolDisassembleAll});
            this.toolDisassemble.Image = ((System.Drawing.Image)(resources.GetObject("toolDisassemble.Image")));
            this.toolDisassemble.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDisassemble.Name = "toolDisassemble";
            this.toolDisassemble.Size = new System.Drawing.Size(45, 36);
            this.toolDisassemble.Text = "Разукомплектовать...";
            // 
            // toolDisassembleParts
            // 
            this.toolDisassembleParts.Name = "toolDisassembleParts";
            this.toolDisassembleParts.Size = new System.Drawing.Size(273, 22);
            this.toolDisassembleParts.Text = "Разобрать на сборочные единицы...";
            this.toolDisassembleParts.Click += new System.EventHandler(this.ToolDisassembleParts_Click);
            // 
            // toolDisassembleAll
            // 
            this.toolDisassembleAll.Name = "toolDisassembleAll";
            this.toolDisassembleAll.Size = new System.Drawing.Size(273, 22);
            this.toolDisassembleAll.Text = "Разобрать на компоненты...";
            this.toolDisassembleAll.Click += new System.EventHandler(this.ToolDisassembleAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolFilter
            // 
            this.toolFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolFilter.Name = "toolFilter";
            this.toolFilter.Size = new System.Drawing.Size(140, 39);
            this.toolFilter.ToolTipText = "Классификация по назначению";
            this.toolFilter.SelectedIndexChanged += new System.EventHandler(this.toolFilter_SelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 39);
            this.toolSearch.ToolTipText = "Введите строку для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // toolKind
            // 
            this.toolKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolKind.Name = "toolKind";
            this.toolKind.Size = new System.Drawing.Size(140, 39);
            this.toolKind.ToolTipText = "Вид изделия по наличию составных частей";
            this.toolKind.SelectedIndexChanged += new System.EventHandler(this.toolKind_SelectedIndexChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // 
            // toolRefresh
            // 
            this.toolRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new System.Drawing.Size(36, 36);
            this.toolRefresh.Text = "Обновить";
            this.toolRefresh.Click += new System.EventHandler(this.toolRefresh_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSelectClose,
            this.toolSelectNext});
            this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
            this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new System.Drawing.Size(48, 36);
            this.toolSelect.Text = "Выбрать";
            this.toolSelect.ButtonClick += new System.EventHandler(this.toolSelectClose_Click);
            // 
            // toolSelectClose
            // 
            this.toolSelectClose.Image = ((System.Drawing.Image)(resources.GetObject("toolSelectClose.Image")));
            this.toolSelectClose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolSelectClose.Name = "toolSelectClose";
            this.toolSelectClose.Size = new System.Drawing.Size(211, 22);
            this.toolSelectClose.Text = "Выбрать и закрыть";
            this.toolSelectClose.Click += new System.EventHandler(this.toolSelectClose_Click);
            // 
            // toolSelectNext
            // 
            this.toolSelectNext.Image = ((System.Drawing.Image)(resources.GetObject("toolSelectNext.Image")));
            this.toolSelectNext.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolSelectNext.Name = "toolSelectNext";
            this.toolSelectNext.Size = new System.Drawing.Size(211, 22);
            this.toolSelectNext.Text = "Выбрать и продолжить...";
            this.toolSelectNext.Click += new System.EventHandler(this.toolSelectNext_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusTotal});
            this.statusStrip1.Location = new System.Drawing.Point(0, 342);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(41, 17);
            this.statusInfo.Text = "Всего:";
            // 
            // statusTotal
            // 
            this.statusTotal.Name = "statusTotal";
            this.statusTotal.Size = new System.Drawing.Size(13, 17);
            this.statusTotal.Text = "0";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grid);
            this.splitContainer1.Size = new System.Drawing.Size(784, 303);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 11;
            // 
            // tree
            // 
            this.tree.ContextMenuStrip = this.contextMenu;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.HideSelection = false;
            this.tree.ItemHeight = 18;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(246, 299);
            this.tree.TabIndex = 2;
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextPlus,
            this.contextMinus,
            this.toolStripMenuItem1,
            this.contextSub});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(186, 76);
            // 
            // contextPlus
            // 
            this.contextPlus.Image = ((System.Drawing.Image)(resources.GetObject("contextPlus.Image")));
            this.contextPlus.Name = "contextPlus";
            this.contextPlus.Size = new System.Drawing.Size(185, 22);
            this.contextPlus.Text = "Развернуть все";
            this.contextPlus.Click += new System.EventHandler(this.contextPlus_Click);
            // 
            // contextMinus
            // 
            this.contextMinus.Image = ((System.Drawing.Image)(resources.GetObject("contextMinus.Image")));
            this.contextMinus.Name = "contextMinus";
            this.contextMinus.Size = new System.Drawing.Size(185, 22);
            this.contextMinus.Text = "Свернуть все";
            this.contextMinus.Click += new System.EventHandler(this.contextMinus_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
            // 
            // contextSub
            // 
            this.contextSub.CheckOnClick = true;
            this.contextSub.Image = ((System.Drawing.Image)(resources.GetObject("contextSub.Image")));
            this.contextSub.Name = "contextSub";
            this.contextSub.Size = new System.Drawing.Size(185, 22);
            this.contextSub.Text = "Включая подсекции";
            this.contextSub.Click += new System.EventHandler(this.contextSub_Click);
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
            this.grid.Size = new System.Drawing.Size(528, 299);
            this.grid.TabIndex = 12;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextDetails,
            this.toolContextLocation,
            this.toolStripMenuItem4,
            this.toolContextMove,
            this.toolContextSum,
            this.toolStripMenuItem3,
            this.toolContextOborot});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(263, 148);
            this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
            // 
            // toolContextDetails
            // 
            this.toolContextDetails.Image = ((System.Drawing.Image)(resources.GetObject("toolContextDetails.Image")));
            this.toolContextDetails.Name = "toolContextDetails";
            this.toolContextDetails.Size = new System.Drawing.Size(262, 22);
            this.toolContextDetails.Text = "Карточка изделия...";
            this.toolContextDetails.Click += new System.EventHandler(this.toolContextDetails_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(259, 6);
            // 
            // toolContextMove
            // 
            this.toolContextMove.Image = ((System.Drawing.Image)(resources.GetObject("toolContextMove.Image")));
            this.toolContextMove.Name = "toolContextMove";
            this.toolContextMove.Size = new System.Drawing.Size(262, 22);
            this.toolContextMove.Text = "Переместить...";
            this.toolContextMove.Click += new System.EventHandler(this.toolContextMove_Click);
            // 
            // toolContextSum
            // 
            this.toolContextSum.Image = ((System.Drawing.Image)(resources.GetObject("toolContextSum.Image")));
            this.toolContextSum.Name = "toolContextSum";
            this.toolContextSum.Size = new System.Drawing.Size(262, 22);
            this.toolContextSum.Text = "Объединить однотипные позиции";
            this.toolContextSum.Click += new System.EventHandler(this.toolContextSum_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(259, 6);
            // 
            // toolContextOborot
            // 
            this.toolContextOborot.Image = ((System.Drawing.Image)(resources.GetObject("toolContextOborot.Image")));
            this.toolContextOborot.Name = "toolContextOborot";
            this.toolContextOborot.Size = new System.Drawing.Size(262, 22);
            this.toolContextOborot.Text = "Оборотная ведомость...";
            this.toolContextOborot.Click += new System.EventHandler(this.toolContextOborot_Click);
            // 
            // toolContextLocation
            // 
            this.toolContextLocation.Image = ((System.Drawing.Image)(resources.GetObject("toolContextLocation.Image")));
            this.toolContextLocation.Name = "toolContextLocation";
            this.toolContextLocation.Size = new System.Drawing.Size(262, 22);
            this.toolContextLocation.Text = "Наличие изделия...";
            this.toolContextLocation.Click += new System.EventHandler(this.toolContextLocation_Click);
            // 
            // FormStockGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 364);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStockGoods";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Наличие изделий";
            this.Load += new System.EventHandler(this.FormStockGoods_Load);
            this.Shown += new System.EventHandler(this.FormStockGoods_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel statusInfo;
    private System.Windows.Forms.ToolStripStatusLabel statusTotal;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.DataGridView grid;
    private System.Windows.Forms.TreeView tree;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem contextPlus;
    private System.Windows.Forms.ToolStripMenuItem contextMinus;
    private System.Windows.Forms.ToolStripButton toolCustom;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripDropDownButton toolDisassemble;
    private System.Windows.Forms.ToolStripMenuItem toolDisassembleParts;
    private System.Windows.Forms.ToolStripMenuItem toolDisassembleAll;
    private System.Windows.Forms.ContextMenuStrip contextMenuTable;
    private System.Windows.Forms.ToolStripMenuItem toolContextSum;
    private System.Windows.Forms.ToolStripComboBox toolFilter;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolAdd;
    private System.Windows.Forms.ToolStripTextBox toolSearch;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripComboBox toolKind;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripDropDownButton toolMove;
    private System.Windows.Forms.ToolStripMenuItem toolMoveAll;
    private System.Windows.Forms.ToolStripMenuItem toolMoveAny;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem contextSub;
    private System.Windows.Forms.ToolStripDropDownButton toolPrint;
    private System.Windows.Forms.ToolStripMenuItem toolPrintAll;
    private System.Windows.Forms.ToolStripMenuItem toolPrintSelected;
    private System.Windows.Forms.ToolStripSplitButton toolSelect;
    private System.Windows.Forms.ToolStripMenuItem toolSelectClose;
    private System.Windows.Forms.ToolStripMenuItem toolSelectNext;
    private System.Windows.Forms.ToolStripButton toolRefresh;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem toolContextMove;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem toolContextOborot;
    private System.Windows.Forms.ToolStripMenuItem toolContextDetails;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
    private System.Windows.Forms.ToolStripMenuItem toolContextLocation;
    }
  }

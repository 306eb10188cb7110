namespace Comp
{
  partial class FormComponents
  {
    /// <summary>
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный Редактором форм Windows

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormComponents));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cbGroupSub = new System.Windows.Forms.CheckBox();
            this.tree = new System.Windows.Forms.TreeView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.grid = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolView = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddOld = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolMove = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolName = new System.Windows.Forms.ToolStripTextBox();
            this.toolFind = new System.Windows.Forms.ToolStripButton();
            this.toolFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusInfo2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolImport = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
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
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cbGroupSub);
            this.splitContainer1.Panel1.Controls.Add(this.tree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grid);
            this.splitContainer1.Size = new System.Drawing.Size(884, 359);
            this.splitContainer1.SplitterDistance = 302;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 11;
            // 
            // cbGroupSub
            // 
            this.cbGroupSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGroupSub.BackColor = System.Drawing.Color.White;
            this.cbGroupSub.Image = (System.Drawing.Image)resources.GetObject("cbGroupSub.Image");
            this.cbGroupSub.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbGroupSub.Location = new System.Drawing.Point(242, 3);
            this.cbGroupSub.Name = "cbGroupSub";
            this.cbGroupSub.Size = new System.Drawing.Size(36, 26);
            this.cbGroupSub.TabIndex = 8;
            this.cbGroupSub.UseVisualStyleBackColor = false;
            this.cbGroupSub.CheckedChanged += new System.EventHandler(this.cbGroupSub_CheckedChanged);
            // 
            // tree
            // 
            this.tree.ContextMenuStrip = this.contextMenu;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.HideSelection = false;
            this.tree.ImageIndex = 0;
            this.tree.ImageList = this.imageList1;
            this.tree.ItemHeight = 18;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.SelectedImageIndex = 0;
            this.tree.Size = new System.Drawing.Size(298, 355);
            this.tree.TabIndex = 2;
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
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
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(576, 355);
            this.grid.TabIndex = 1;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolImport,
            this.toolSave,
            this.toolStripSeparator1,
            this.toolView,
            this.toolPrint,
            this.toolStripSeparator2,
            this.toolAdd,
            this.toolEdit,
            this.toolMove,
            this.toolDel,
            this.toolStripSeparator3,
            this.toolName,
            this.toolFind,
            this.toolFolder,
            this.toolStripSeparator4,
            this.toolCustom,
            this.toolStripSeparator5,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 39);
            this.toolStrip1.TabIndex = 2;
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
            this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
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
            this.toolAddNew,
            this.toolAddOld});
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(45, 36);
            this.toolAdd.Text = "Создать компонент";
            // 
            // toolAddNew
            // 
            this.toolAddNew.Name = "toolAddNew";
            this.toolAddNew.Size = new System.Drawing.Size(319, 22);
            this.toolAddNew.Text = "Создать новый компонент...";
            this.toolAddNew.Click += new System.EventHandler(this.toolAddNew_Click);
            // 
            // toolAddOld
            // 
            this.toolAddOld.Name = "toolAddOld";
            this.toolAddOld.Size = new System.Drawing.Size(319, 22);
            this.toolAddOld.Text = "Создать компонент на основе выбранного...";
            this.toolAddOld.Click += new System.EventHandler(this.toolAddOld_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
            this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(36, 36);
            this.toolEdit.Text = "Изменить компонент...";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolMove
            // 
            this.toolMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMove.Image = ((System.Drawing.Image)(resources.GetObject("toolMove.Image")));
            this.toolMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMove.Name = "toolMove";
            this.toolMove.Size = new System.Drawing.Size(36, 36);
            this.toolMove.Text = "Переместить компонент...";
            this.toolMove.Click += new System.EventHandler(this.toolMove_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 36);
            this.toolDel.Text = "Удалить компонент";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolName
            // 
            this.toolName.AutoSize = false;
            this.toolName.Name = "toolName";
            this.toolName.Size = new System.Drawing.Size(110, 39);
            this.toolName.ToolTipText = "Введите наименование компонента для поиска";
            // 
            // toolFind
            // 
            this.toolFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFind.Image = ((System.Drawing.Image)(resources.GetObject("toolFind.Image")));
            this.toolFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFind.Name = "toolFind";
            this.toolFind.Size = new System.Drawing.Size(36, 36);
            this.toolFind.Text = "Поиск";
            this.toolFind.Click += new System.EventHandler(this.toolFind_Click);
            // 
            // toolFolder
            // 
            this.toolFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolFolder.Image")));
            this.toolFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFolder.Name = "toolFolder";
            this.toolFolder.Size = new System.Drawing.Size(36, 36);
            this.toolFolder.Text = "Открыть категорию";
            this.toolFolder.Click += new System.EventHandler(this.toolFolder_Click);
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
            this.statusCount2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 398);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(884, 24);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(169, 19);
            this.statusInfo.Text = "Компонентов в справочнике:";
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
            this.statusInfo2.Size = new System.Drawing.Size(260, 19);
            this.statusInfo2.Text = "Число компонентов в выбранной категории:";
            // 
            // statusCount2
            // 
            this.statusCount2.Name = "statusCount2";
            this.statusCount2.Size = new System.Drawing.Size(13, 19);
            this.statusCount2.Text = "0";
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipTitle = "Подсказка";
            // 
            // toolImport
            // 
            this.toolImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
            this.toolImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolImport.Name = "toolImport";
            this.toolImport.Size = new System.Drawing.Size(36, 36);
            this.toolImport.Text = "Импорт данных...";
            this.toolImport.Click += new System.EventHandler(this.toolImport_Click);
            // 
            // FormComponents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 422);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormComponents";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Электронные компоненты";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormComponents_FormClosed);
            this.Load += new System.EventHandler(this.FormComponents_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolEdit;
    private System.Windows.Forms.ToolStripButton toolMove;
    private System.Windows.Forms.ToolStripButton toolDel;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ToolStripButton toolSelect;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel statusInfo2;
    private System.Windows.Forms.ToolStripStatusLabel statusCount2;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.TreeView tree;
    private System.Windows.Forms.DataGridView grid;
    private System.Windows.Forms.ToolStripDropDownButton toolAdd;
    private System.Windows.Forms.ToolStripMenuItem toolAddNew;
    private System.Windows.Forms.ToolStripMenuItem toolAddOld;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem contextPlus;
    private System.Windows.Forms.ToolStripMenuItem contextMinus;
    private System.Windows.Forms.ToolStripStatusLabel statusInfo;
    private System.Windows.Forms.ToolStripStatusLabel statusCount;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripTextBox toolName;
    private System.Windows.Forms.ToolStripButton toolFind;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolFolder;
    private System.Windows.Forms.ToolStripButton toolView;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolPrint;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton toolCustom;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.CheckBox cbGroupSub;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ToolStripButton toolSave;
    private System.Windows.Forms.ToolStripButton toolImport;
  }
}

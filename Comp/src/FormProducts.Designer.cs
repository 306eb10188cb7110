namespace Comp
{
  partial class FormProducts
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProducts));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolImport = new System.Windows.Forms.ToolStripButton();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddOld = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPhoto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolShowHidden = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripSplitButton();
            this.toolSelectClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSelectNext = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextTechDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextBOM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextSpec = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextApply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextOborot = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbOwn = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbGood = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbKind = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.lblDoc = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.cbProject = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.refGroup = new TalleLia.ControlRef();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolImport,
            this.toolExport,
            this.toolPrint,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolPhoto,
            this.toolStripSeparator3,
            this.toolSearch,
            this.toolStripSeparator4,
            this.toolShowHidden,
            this.toolStripSeparator5,
            this.toolCustom,
            this.toolStripSeparator6,
            this.toolRefresh,
            this.toolStripSeparator7,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(804, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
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
            // toolExport
            // 
            this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExport.Image = global::Comp.Properties.Resources.Document_Disk;
            this.toolExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExport.Name = "toolExport";
            this.toolExport.Size = new System.Drawing.Size(36, 36);
            this.toolExport.Text = "Экспорт в файл...";
            this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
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
            this.toolAdd.Text = "Добавить";
            // 
            // toolAddNew
            // 
            this.toolAddNew.Name = "toolAddNew";
            this.toolAddNew.Size = new System.Drawing.Size(311, 22);
            this.toolAddNew.Text = "Добавить новое изделие...";
            this.toolAddNew.Click += new System.EventHandler(this.toolAddNew_Click);
            // 
            // toolAddOld
            // 
            this.toolAddOld.Name = "toolAddOld";
            this.toolAddOld.Size = new System.Drawing.Size(311, 22);
            this.toolAddOld.Text = "Добавить изделие на основе выбранного...";
            this.toolAddOld.Click += new System.EventHandler(this.toolAddOld_Click);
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
            this.toolDel.Text = "Удалить";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 39);
            this.toolSearch.ToolTipText = "Введите фразу и нажмите Enter";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolShowHidden
            // 
            this.toolShowHidden.CheckOnClick = true;
            this.toolShowHidden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolShowHidden.Image = ((System.Drawing.Image)(resources.GetObject("toolShowHidden.Image")));
            this.toolShowHidden.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolShowHidden.Name = "toolShowHidden";
            this.toolShowHidden.Size = new System.Drawing.Size(36, 36);
            this.toolShowHidden.Text = "Показывать снятые с производства";
            this.toolShowHidden.Click += new System.EventHandler(this.toolShowHidden_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 262);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(804, 22);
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
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.contextMenuTable;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 117);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(804, 145);
            this.grid.TabIndex = 11;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextEdit,
            this.toolStripMenuItem1,
            this.toolContextTechDocs,
            this.toolContextBOM,
            this.toolContextSpec,
            this.toolContextMap,
            this.toolStripMenuItem2,
            this.toolContextApply,
            this.toolContextOborot});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(218, 170);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(217, 22);
            this.toolContextEdit.Text = "Изменить...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(214, 6);
            // 
            // toolContextTechDocs
            // 
            this.toolContextTechDocs.Image = ((System.Drawing.Image)(resources.GetObject("toolContextTechDocs.Image")));
            this.toolContextTechDocs.Name = "toolContextTechDocs";
            this.toolContextTechDocs.Size = new System.Drawing.Size(217, 22);
            this.toolContextTechDocs.Text = "Технические документы...";
            this.toolContextTechDocs.Click += new System.EventHandler(this.toolContextTechDocs_Click);
            // 
            // toolContextBOM
            // 
            this.toolContextBOM.Image = ((System.Drawing.Image)(resources.GetObject("toolContextBOM.Image")));
            this.toolContextBOM.Name = "toolContextBOM";
            this.toolContextBOM.Size = new System.Drawing.Size(217, 22);
            this.toolContextBOM.Text = "Перечень элементов...";
            this.toolContextBOM.Click += new System.EventHandler(this.toolContextBOM_Click);
            // 
            // toolContextSpec
            // 
            this.toolContextSpec.Image = ((System.Drawing.Image)(resources.GetObject("toolContextSpec.Image")));
            this.toolContextSpec.Name = "toolContextSpec";
            this.toolContextSpec.Size = new System.Drawing.Size(217, 22);
            this.toolContextSpec.Text = "Спецификация...";
            this.toolContextSpec.Click += new System.EventHandler(this.toolContextSpec_Click);
            // 
            // toolContextMap
            // 
            this.toolContextMap.Image = ((System.Drawing.Image)(resources.GetObject("toolContextMap.Image")));
            this.toolContextMap.Name = "toolContextMap";
            this.toolContextMap.Size = new System.Drawing.Size(217, 22);
            this.toolContextMap.Text = "Маршрутная карта...";
            this.toolContextMap.Click += new System.EventHandler(this.toolContextMap_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(214, 6);
            // 
            // toolContextApply
            // 
            this.toolContextApply.Image = ((System.Drawing.Image)(resources.GetObject("toolContextApply.Image")));
            this.toolContextApply.Name = "toolContextApply";
            this.toolContextApply.Size = new System.Drawing.Size(217, 22);
            this.toolContextApply.Text = "Применяемость...";
            this.toolContextApply.Click += new System.EventHandler(this.toolContextApply_Click);
            // 
            // toolContextOborot
            // 
            this.toolContextOborot.Image = ((System.Drawing.Image)(resources.GetObject("toolContextOborot.Image")));
            this.toolContextOborot.Name = "toolContextOborot";
            this.toolContextOborot.Size = new System.Drawing.Size(217, 22);
            this.toolContextOborot.Text = "Оборотная ведомость...";
            this.toolContextOborot.Click += new System.EventHandler(this.toolContextOborot_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cbProject);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbOwn);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbGood);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbKind);
            this.panel1.Controls.Add(this.lblKind);
            this.panel1.Controls.Add(this.refGroup);
            this.panel1.Controls.Add(this.lblDoc);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(804, 78);
            this.panel1.TabIndex = 14;
            // 
            // cbOwn
            // 
            this.cbOwn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOwn.FormattingEnabled = true;
            this.cbOwn.Location = new System.Drawing.Point(424, 28);
            this.cbOwn.Name = "cbOwn";
            this.cbOwn.Size = new System.Drawing.Size(170, 21);
            this.cbOwn.TabIndex = 54;
            this.cbOwn.SelectedIndexChanged += new System.EventHandler(this.cbOwn_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(317, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 53;
            this.label2.Text = "Способ получения:";
            // 
            // cbGood
            // 
            this.cbGood.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGood.FormattingEnabled = true;
            this.cbGood.Location = new System.Drawing.Point(147, 52);
            this.cbGood.Name = "cbGood";
            this.cbGood.Size = new System.Drawing.Size(150, 21);
            this.cbGood.TabIndex = 52;
            this.cbGood.SelectedIndexChanged += new System.EventHandler(this.cbGood_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "Назначение изделия:";
            // 
            // cbKind
            // 
            this.cbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKind.FormattingEnabled = true;
            this.cbKind.Location = new System.Drawing.Point(147, 28);
            this.cbKind.Name = "cbKind";
            this.cbKind.Size = new System.Drawing.Size(150, 21);
            this.cbKind.TabIndex = 50;
            this.cbKind.SelectedIndexChanged += new System.EventHandler(this.cbKind_SelectedIndexChanged);
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(26, 31);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(74, 13);
            this.lblKind.TabIndex = 49;
            this.lblKind.Text = "Вид изделия:";
            // 
            // lblDoc
            // 
            this.lblDoc.AutoSize = true;
            this.lblDoc.Location = new System.Drawing.Point(27, 7);
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Size = new System.Drawing.Size(63, 13);
            this.lblDoc.TabIndex = 39;
            this.lblDoc.Text = "Категория:";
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
            // cbProject
            // 
            this.cbProject.FormattingEnabled = true;
            this.cbProject.Location = new System.Drawing.Point(424, 52);
            this.cbProject.Name = "cbProject";
            this.cbProject.Size = new System.Drawing.Size(170, 21);
            this.cbProject.TabIndex = 56;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(316, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 55;
            this.label3.Text = "Проект:";
            // 
            // refGroup
            // 
            this.refGroup.AllowDrop = true;
            this.refGroup.EmptyText = "...";
            this.refGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refGroup.Location = new System.Drawing.Point(147, 3);
            this.refGroup.MaximumSize = new System.Drawing.Size(330, 22);
            this.refGroup.MinimumSize = new System.Drawing.Size(100, 22);
            this.refGroup.Name = "refGroup";
            this.refGroup.Obj = null;
            this.refGroup.ObjText = "...";
            this.refGroup.Size = new System.Drawing.Size(330, 22);
            this.refGroup.TabIndex = 40;
            this.refGroup.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refGroup_EventRefClick);
            this.refGroup.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refGroup_EventDelClick);
            // 
            // FormProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 284);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProducts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Изделия";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProducts_FormClosed);
            this.Load += new System.EventHandler(this.FormProducts_Load);
            this.Shown += new System.EventHandler(this.FormProducts_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolEdit;
    private System.Windows.Forms.ToolStripButton toolDel;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel statusInfo;
    private System.Windows.Forms.ToolStripStatusLabel statusTotal;
    private System.Windows.Forms.DataGridView grid;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolCustom;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolPhoto;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripTextBox toolSearch;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ContextMenuStrip contextMenuTable;
    private System.Windows.Forms.ToolStripMenuItem toolContextSpec;
    private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
    private System.Windows.Forms.Panel panel1;
    private TalleLia.ControlRef refGroup;
    private System.Windows.Forms.Label lblDoc;
    private System.Windows.Forms.PictureBox picInfo;
    private System.Windows.Forms.ToolStripButton toolPrint;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem toolContextTechDocs;
    private System.Windows.Forms.ToolStripMenuItem toolContextBOM;
    private System.Windows.Forms.ComboBox cbKind;
    private System.Windows.Forms.Label lblKind;
    private System.Windows.Forms.ComboBox cbGood;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbOwn;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ToolStripButton toolExport;
    private System.Windows.Forms.ToolStripButton toolImport;
    private System.Windows.Forms.ToolStripMenuItem toolContextMap;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem toolContextApply;
    private System.Windows.Forms.ToolStripButton toolShowHidden;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripSplitButton toolSelect;
    private System.Windows.Forms.ToolStripMenuItem toolSelectNext;
    private System.Windows.Forms.ToolStripMenuItem toolSelectClose;
    private System.Windows.Forms.ToolStripMenuItem toolContextOborot;
    private System.Windows.Forms.ToolStripDropDownButton toolAdd;
    private System.Windows.Forms.ToolStripMenuItem toolAddNew;
    private System.Windows.Forms.ToolStripMenuItem toolAddOld;
    private System.Windows.Forms.ToolStripButton toolRefresh;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ComboBox cbProject;
    private System.Windows.Forms.Label label3;
  }
}

namespace Torlafen
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuObjects = new System.Windows.Forms.ToolStripMenuItem();
            this.menuObjectAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuObjectClone = new System.Windows.Forms.ToolStripMenuItem();
            this.menuObjectDel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZoomUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZoomDown = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGridShow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRulerShow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuParam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolFileNew = new System.Windows.Forms.ToolStripButton();
            this.toolFileOpen = new System.Windows.Forms.ToolStripButton();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolObjectAdd = new System.Windows.Forms.ToolStripButton();
            this.toolObjectClone = new System.Windows.Forms.ToolStripButton();
            this.toolObjectDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolZoomUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolZoomDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolLang = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolLangEng = new System.Windows.Forms.ToolStripMenuItem();
            this.toolLangRus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolExit = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusZoom = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLic = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.treeDoc = new System.Windows.Forms.TreeView();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.prop = new System.Windows.Forms.PropertyGrid();
            this.splitDoc = new System.Windows.Forms.SplitContainer();
            this.panelPage = new System.Windows.Forms.Panel();
            this.ppc = new System.Windows.Forms.PrintPreviewControl();
            this.timerSec = new System.Windows.Forms.Timer(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextClone = new System.Windows.Forms.ToolStripMenuItem();
            this.contextDel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuColon = new System.Windows.Forms.ToolStripMenuItem();
            this.menuColonHideAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuColonShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuColonOnly1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuColonWithout1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitDoc)).BeginInit();
            this.splitDoc.Panel1.SuspendLayout();
            this.splitDoc.Panel2.SuspendLayout();
            this.splitDoc.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuObjects,
            this.menuView,
            this.menuSet,
            this.menuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(684, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileNew,
            this.menuFileOpen,
            this.toolStripMenuItem1,
            this.menuSave,
            this.menuSaveAs,
            this.toolStripMenuItem5,
            this.menuPrint,
            this.toolStripMenuItem2,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(48, 20);
            this.menuFile.Text = "Файл";
            // 
            // menuFileNew
            // 
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.Size = new System.Drawing.Size(217, 22);
            this.menuFileNew.Text = "Создать шаблон отчета";
            this.menuFileNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Size = new System.Drawing.Size(217, 22);
            this.menuFileOpen.Text = "Открыть шаблон отчета...";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(214, 6);
            // 
            // menuSave
            // 
            this.menuSave.Name = "menuSave";
            this.menuSave.Size = new System.Drawing.Size(217, 22);
            this.menuSave.Text = "Сохранить";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Name = "menuSaveAs";
            this.menuSaveAs.Size = new System.Drawing.Size(217, 22);
            this.menuSaveAs.Text = "Сохранить как...";
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(214, 6);
            // 
            // menuPrint
            // 
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.Size = new System.Drawing.Size(217, 22);
            this.menuPrint.Text = "Печать...";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(214, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(217, 22);
            this.menuExit.Text = "Выход";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuObjects
            // 
            this.menuObjects.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuObjectAdd,
            this.menuObjectClone,
            this.menuObjectDel});
            this.menuObjects.Name = "menuObjects";
            this.menuObjects.Size = new System.Drawing.Size(68, 20);
            this.menuObjects.Text = "Объекты";
            // 
            // menuObjectAdd
            // 
            this.menuObjectAdd.Name = "menuObjectAdd";
            this.menuObjectAdd.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAdd.Text = "Добавить объект...";
            this.menuObjectAdd.Click += new System.EventHandler(this.menuObjectAdd_Click);
            // 
            // menuObjectClone
            // 
            this.menuObjectClone.Name = "menuObjectClone";
            this.menuObjectClone.Size = new System.Drawing.Size(187, 22);
            this.menuObjectClone.Text = "Дублировать объект";
            this.menuObjectClone.Click += new System.EventHandler(this.toolObjectClone_Click);
            // 
            // menuObjectDel
            // 
            this.menuObjectDel.Name = "menuObjectDel";
            this.menuObjectDel.Size = new System.Drawing.Size(187, 22);
            this.menuObjectDel.Text = "Удалить объект";
            this.menuObjectDel.Click += new System.EventHandler(this.toolObjectDel_Click);
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRefresh,
            this.menuZoom,
            this.menuColon,
            this.menuGridShow,
            this.menuRulerShow});
            this.menuView.Name = "menuView";
            this.menuView.Size = new System.Drawing.Size(39, 20);
            this.menuView.Text = "Вид";
            // 
            // menuRefresh
            // 
            this.menuRefresh.Name = "menuRefresh";
            this.menuRefresh.Size = new System.Drawing.Size(180, 22);
            this.menuRefresh.Text = "Обновить";
            this.menuRefresh.Click += new System.EventHandler(this.menuRefresh_Click);
            // 
            // menuZoom
            // 
            this.menuZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuZoomUp,
            this.menuZoomDown});
            this.menuZoom.Name = "menuZoom";
            this.menuZoom.Size = new System.Drawing.Size(180, 22);
            this.menuZoom.Text = "Масштаб";
            // 
            // menuZoomUp
            // 
            this.menuZoomUp.Name = "menuZoomUp";
            this.menuZoomUp.Size = new System.Drawing.Size(191, 22);
            this.menuZoomUp.Text = "Увеличить масштаб";
            this.menuZoomUp.Click += new System.EventHandler(this.menuZoomUp_Click);
            // 
            // menuZoomDown
            // 
            this.menuZoomDown.Name = "menuZoomDown";
            this.menuZoomDown.Size = new System.Drawing.Size(191, 22);
            this.menuZoomDown.Text = "Уменьшить масштаб";
            this.menuZoomDown.Click += new System.EventHandler(this.menuZoomDown_Click);
            // 
            // menuGridShow
            // 
            this.menuGridShow.Name = "menuGridShow";
            this.menuGridShow.Size = new System.Drawing.Size(180, 22);
            this.menuGridShow.Text = "Показать сетку";
            this.menuGridShow.Click += new System.EventHandler(this.menuGridShow_Click);
            // 
            // menuRulerShow
            // 
            this.menuRulerShow.Name = "menuRulerShow";
            this.menuRulerShow.Size = new System.Drawing.Size(180, 22);
            this.menuRulerShow.Text = "Показать линейку";
            this.menuRulerShow.Click += new System.EventHandler(this.menuRulerShow_Click);
            // 
            // menuSet
            // 
            this.menuSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuParam});
            this.menuSet.Name = "menuSet";
            this.menuSet.Size = new System.Drawing.Size(78, 20);
            this.menuSet.Text = "Настройка";
            // 
            // menuParam
            // 
            this.menuParam.Name = "menuParam";
            this.menuParam.Size = new System.Drawing.Size(180, 22);
            this.menuParam.Text = "Параметры...";
            this.menuParam.Click += new System.EventHandler(this.menuParam_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(65, 20);
            this.menuHelp.Text = "Справка";
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(180, 22);
            this.menuAbout.Text = "О программе...";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFileNew,
            this.toolFileOpen,
            this.toolSave,
            this.toolPrint,
            this.toolStripSeparator1,
            this.toolObjectAdd,
            this.toolObjectClone,
            this.toolObjectDel,
            this.toolStripSeparator2,
            this.toolRefresh,
            this.toolZoom,
            this.toolStripSeparator3,
            this.toolLang,
            this.toolStripSeparator4,
            this.toolExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(684, 39);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolFileNew
            // 
            this.toolFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFileNew.Image = ((System.Drawing.Image)(resources.GetObject("toolFileNew.Image")));
            this.toolFileNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFileNew.Name = "toolFileNew";
            this.toolFileNew.Size = new System.Drawing.Size(36, 36);
            this.toolFileNew.Text = "Создать шаблон отчета";
            this.toolFileNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // toolFileOpen
            // 
            this.toolFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolFileOpen.Image")));
            this.toolFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFileOpen.Name = "toolFileOpen";
            this.toolFileOpen.Size = new System.Drawing.Size(36, 36);
            this.toolFileOpen.Text = "Открыть шаблон отчета...";
            this.toolFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(36, 36);
            this.toolSave.Text = "Сохранить";
            this.toolSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(36, 36);
            this.toolPrint.Text = "Печать...";
            this.toolPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolObjectAdd
            // 
            this.toolObjectAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolObjectAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolObjectAdd.Image")));
            this.toolObjectAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolObjectAdd.Name = "toolObjectAdd";
            this.toolObjectAdd.Size = new System.Drawing.Size(36, 36);
            this.toolObjectAdd.Text = "Добавить объект...";
            this.toolObjectAdd.Click += new System.EventHandler(this.menuObjectAdd_Click);
            // 
            // toolObjectClone
            // 
            this.toolObjectClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolObjectClone.Image = ((System.Drawing.Image)(resources.GetObject("toolObjectClone.Image")));
            this.toolObjectClone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolObjectClone.Name = "toolObjectClone";
            this.toolObjectClone.Size = new System.Drawing.Size(36, 36);
            this.toolObjectClone.Text = "Дублировать объект";
            this.toolObjectClone.Click += new System.EventHandler(this.toolObjectClone_Click);
            // 
            // toolObjectDel
            // 
            this.toolObjectDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolObjectDel.Image = ((System.Drawing.Image)(resources.GetObject("toolObjectDel.Image")));
            this.toolObjectDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolObjectDel.Name = "toolObjectDel";
            this.toolObjectDel.Size = new System.Drawing.Size(36, 36);
            this.toolObjectDel.Text = "Удалить объект";
            this.toolObjectDel.Click += new System.EventHandler(this.toolObjectDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolRefresh
            // 
            this.toolRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new System.Drawing.Size(36, 36);
            this.toolRefresh.Text = "Обновить";
            this.toolRefresh.Click += new System.EventHandler(this.menuRefresh_Click);
            // 
            // toolZoom
            // 
            this.toolZoom.AutoToolTip = false;
            this.toolZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolZoomUp,
            this.toolZoomDown});
            this.toolZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolZoom.Image")));
            this.toolZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolZoom.Name = "toolZoom";
            this.toolZoom.Size = new System.Drawing.Size(45, 36);
            this.toolZoom.Text = "Масштаб";
            // 
            // toolZoomUp
            // 
            this.toolZoomUp.AutoSize = false;
            this.toolZoomUp.Image = ((System.Drawing.Image)(resources.GetObject("toolZoomUp.Image")));
            this.toolZoomUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolZoomUp.Name = "toolZoomUp";
            this.toolZoomUp.Size = new System.Drawing.Size(186, 22);
            this.toolZoomUp.Text = "Увеличить масштаб";
            this.toolZoomUp.Click += new System.EventHandler(this.menuZoomUp_Click);
            // 
            // toolZoomDown
            // 
            this.toolZoomDown.AutoSize = false;
            this.toolZoomDown.Image = ((System.Drawing.Image)(resources.GetObject("toolZoomDown.Image")));
            this.toolZoomDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolZoomDown.Name = "toolZoomDown";
            this.toolZoomDown.Size = new System.Drawing.Size(186, 22);
            this.toolZoomDown.Text = "Уменьшить масштаб";
            this.toolZoomDown.Click += new System.EventHandler(this.menuZoomDown_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolLang
            // 
            this.toolLang.AutoToolTip = false;
            this.toolLang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolLang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolLangEng,
            this.toolLangRus});
            this.toolLang.Image = ((System.Drawing.Image)(resources.GetObject("toolLang.Image")));
            this.toolLang.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLang.Name = "toolLang";
            this.toolLang.Size = new System.Drawing.Size(45, 36);
            // 
            // toolLangEng
            // 
            this.toolLangEng.AutoSize = false;
            this.toolLangEng.Image = ((System.Drawing.Image)(resources.GetObject("toolLangEng.Image")));
            this.toolLangEng.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolLangEng.Name = "toolLangEng";
            this.toolLangEng.Size = new System.Drawing.Size(186, 22);
            this.toolLangEng.Text = "English";
            this.toolLangEng.Click += new System.EventHandler(this.toolLangEng_Click);
            // 
            // toolLangRus
            // 
            this.toolLangRus.AutoSize = false;
            this.toolLangRus.Image = ((System.Drawing.Image)(resources.GetObject("toolLangRus.Image")));
            this.toolLangRus.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolLangRus.Name = "toolLangRus";
            this.toolLangRus.Size = new System.Drawing.Size(186, 22);
            this.toolLangRus.Text = "Русский";
            this.toolLangRus.Click += new System.EventHandler(this.toolLangRus_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolExit
            // 
            this.toolExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExit.Image = ((System.Drawing.Image)(resources.GetObject("toolExit.Image")));
            this.toolExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExit.Name = "toolExit";
            this.toolExit.Size = new System.Drawing.Size(36, 36);
            this.toolExit.Text = "Выход";
            this.toolExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusZoom,
            this.statusLic,
            this.statusDate,
            this.statusTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 240);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 24);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(249, 19);
            this.statusInfo.Spring = true;
            this.statusInfo.Text = "...";
            this.statusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusZoom
            // 
            this.statusZoom.AutoSize = false;
            this.statusZoom.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusZoom.Name = "statusZoom";
            this.statusZoom.Size = new System.Drawing.Size(120, 19);
            this.statusZoom.Text = "Масштаб: 100%";
            // 
            // statusLic
            // 
            this.statusLic.AutoSize = false;
            this.statusLic.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusLic.Name = "statusLic";
            this.statusLic.Size = new System.Drawing.Size(80, 19);
            this.statusLic.Text = "FREE";
            // 
            // statusDate
            // 
            this.statusDate.AutoSize = false;
            this.statusDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusDate.Name = "statusDate";
            this.statusDate.Size = new System.Drawing.Size(130, 19);
            this.statusDate.Text = "01.01.2001";
            // 
            // statusTime
            // 
            this.statusTime.AutoSize = false;
            this.statusTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusTime.Name = "statusTime";
            this.statusTime.Size = new System.Drawing.Size(90, 19);
            this.statusTime.Text = "00:00:00";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 63);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitDoc);
            this.splitContainer1.Size = new System.Drawing.Size(684, 177);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 4;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.treeDoc);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.prop);
            this.splitContainer3.Size = new System.Drawing.Size(180, 177);
            this.splitContainer3.SplitterDistance = 99;
            this.splitContainer3.SplitterWidth = 2;
            this.splitContainer3.TabIndex = 0;
            // 
            // treeDoc
            // 
            this.treeDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeDoc.HideSelection = false;
            this.treeDoc.ImageIndex = 0;
            this.treeDoc.ImageList = this.imageList16;
            this.treeDoc.Location = new System.Drawing.Point(0, 0);
            this.treeDoc.Name = "treeDoc";
            this.treeDoc.SelectedImageIndex = 0;
            this.treeDoc.Size = new System.Drawing.Size(176, 95);
            this.treeDoc.TabIndex = 1;
            this.treeDoc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeDoc_AfterSelect);
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "folder");
            this.imageList16.Images.SetKeyName(1, "page");
            this.imageList16.Images.SetKeyName(2, "tag");
            // 
            // prop
            // 
            this.prop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prop.Location = new System.Drawing.Point(0, 0);
            this.prop.Name = "prop";
            this.prop.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.prop.Size = new System.Drawing.Size(176, 72);
            this.prop.TabIndex = 4;
            this.prop.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.prop_PropertyValueChanged);
            // 
            // splitDoc
            // 
            this.splitDoc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDoc.Location = new System.Drawing.Point(0, 0);
            this.splitDoc.Name = "splitDoc";
            this.splitDoc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitDoc.Panel1
            // 
            this.splitDoc.Panel1.AutoScroll = true;
            this.splitDoc.Panel1.Controls.Add(this.panelPage);
            this.splitDoc.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitDoc_Panel1_Paint);
            // 
            // splitDoc.Panel2
            // 
            this.splitDoc.Panel2.Controls.Add(this.ppc);
            this.splitDoc.Size = new System.Drawing.Size(502, 177);
            this.splitDoc.SplitterDistance = 99;
            this.splitDoc.SplitterWidth = 2;
            this.splitDoc.TabIndex = 0;
            // 
            // panelPage
            // 
            this.panelPage.BackColor = System.Drawing.Color.White;
            this.panelPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPage.Location = new System.Drawing.Point(100, 20);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(210, 297);
            this.panelPage.TabIndex = 1;
            this.panelPage.Visible = false;
            this.panelPage.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPage_Paint);
            // 
            // ppc
            // 
            this.ppc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppc.Location = new System.Drawing.Point(0, 0);
            this.ppc.Name = "ppc";
            this.ppc.Size = new System.Drawing.Size(498, 72);
            this.ppc.TabIndex = 5;
            // 
            // timerSec
            // 
            this.timerSec.Enabled = true;
            this.timerSec.Interval = 1000;
            this.timerSec.Tick += new System.EventHandler(this.timerSec_Tick);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextClone,
            this.contextDel});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new System.Drawing.Size(163, 48);
            // 
            // contextClone
            // 
            this.contextClone.Name = "contextClone";
            this.contextClone.Size = new System.Drawing.Size(162, 22);
            this.contextClone.Text = "Дублировать объект";
            this.contextClone.Click += new System.EventHandler(this.toolObjectClone_Click);
            // 
            // contextDel
            // 
            this.contextDel.Name = "contextDel";
            this.contextDel.Size = new System.Drawing.Size(162, 22);
            this.contextDel.Text = "Удалить объект";
            this.contextDel.Click += new System.EventHandler(this.toolObjectDel_Click);
            // 
            // menuColon
            // 
            this.menuColon.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuColonHideAll,
            this.menuColonOnly1,
            this.menuColonWithout1,
            this.menuColonShowAll});
            this.menuColon.Name = "menuColon";
            this.menuColon.Size = new System.Drawing.Size(180, 22);
            this.menuColon.Text = "Колонтитулы";
            // 
            // menuColonHideAll
            // 
            this.menuColonHideAll.Name = "menuColonHideAll";
            this.menuColonHideAll.Size = new System.Drawing.Size(180, 22);
            this.menuColonHideAll.Text = "Скрыть все";
            this.menuColonHideAll.Click += new System.EventHandler(this.menuColonHideAll_Click);
            // 
            // menuColonShowAll
            // 
            this.menuColonShowAll.Name = "menuColonShowAll";
            this.menuColonShowAll.Size = new System.Drawing.Size(180, 22);
            this.menuColonShowAll.Text = "Показать все";
            this.menuColonShowAll.Click += new System.EventHandler(this.menuColonShowAll_Click);
            // 
            // menuColonOnly1
            // 
            this.menuColonOnly1.Name = "menuColonOnly1";
            this.menuColonOnly1.Size = new System.Drawing.Size(180, 22);
            this.menuColonOnly1.Text = "Только 1-ой стр.";
            this.menuColonOnly1.Click += new System.EventHandler(this.menuColonOnly1_Click);
            // 
            // menuColonWithout1
            // 
            this.menuColonWithout1.Name = "menuColonWithout1";
            this.menuColonWithout1.Size = new System.Drawing.Size(180, 22);
            this.menuColonWithout1.Text = "Кроме 1-ой стр.";
            this.menuColonWithout1.Click += new System.EventHandler(this.menuColonWithout1_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 264);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "Конструктор отчетов";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitDoc.Panel1.ResumeLayout(false);
            this.splitDoc.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitDoc)).EndInit();
            this.splitDoc.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuObjects;
        private System.Windows.Forms.ToolStripMenuItem menuObjectAdd;
        private System.Windows.Forms.ToolStripMenuItem menuObjectDel;
        private System.Windows.Forms.ToolStripMenuItem menuView;
        private System.Windows.Forms.ToolStripMenuItem menuGridShow;
        private System.Windows.Forms.ToolStripMenuItem menuSet;
        private System.Windows.Forms.ToolStripMenuItem menuParam;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolFileOpen;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolObjectAdd;
        private System.Windows.Forms.ToolStripButton toolObjectDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton toolLang;
        private System.Windows.Forms.ToolStripMenuItem toolLangEng;
        private System.Windows.Forms.ToolStripMenuItem toolLangRus;
        private System.Windows.Forms.ToolStripButton toolExit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusLic;
        private System.Windows.Forms.ToolStripStatusLabel statusDate;
        private System.Windows.Forms.ToolStripStatusLabel statusTime;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitDoc;
        private System.Windows.Forms.PrintPreviewControl ppc;
        private System.Windows.Forms.Panel panelPage;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView treeDoc;
        private System.Windows.Forms.PropertyGrid prop;
        private System.Windows.Forms.Timer timerSec;
        private System.Windows.Forms.ToolStripMenuItem menuSave;
        private System.Windows.Forms.ToolStripMenuItem menuSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem menuZoom;
        private System.Windows.Forms.ToolStripMenuItem menuZoomUp;
        private System.Windows.Forms.ToolStripMenuItem menuZoomDown;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.ToolStripDropDownButton toolZoom;
        private System.Windows.Forms.ToolStripMenuItem toolZoomUp;
        private System.Windows.Forms.ToolStripMenuItem toolZoomDown;
        private System.Windows.Forms.ToolStripMenuItem menuRefresh;
        private System.Windows.Forms.ToolStripMenuItem menuPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripStatusLabel statusZoom;
        private System.Windows.Forms.ToolStripButton toolRefresh;
        private System.Windows.Forms.ToolStripMenuItem menuFileNew;
        private System.Windows.Forms.ToolStripButton toolFileNew;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextDel;
        private System.Windows.Forms.ToolStripMenuItem menuRulerShow;
        private System.Windows.Forms.ToolStripMenuItem contextClone;
        private System.Windows.Forms.ToolStripButton toolObjectClone;
        private System.Windows.Forms.ToolStripMenuItem menuObjectClone;
        private System.Windows.Forms.ToolStripMenuItem menuColon;
        private System.Windows.Forms.ToolStripMenuItem menuColonHideAll;
        private System.Windows.Forms.ToolStripMenuItem menuColonOnly1;
        private System.Windows.Forms.ToolStripMenuItem menuColonWithout1;
        private System.Windows.Forms.ToolStripMenuItem menuColonShowAll;
    }
}

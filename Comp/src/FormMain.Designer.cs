namespace Comp
{
    partial class FormMain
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAction = new System.Windows.Forms.ToolStripMenuItem();
            this.menuActionInput = new System.Windows.Forms.ToolStripMenuItem();
            this.menuActionOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuActionFind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNaclIn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNaclOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuLog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVedNal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVedPok = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCatalog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBody = new System.Windows.Forms.ToolStripMenuItem();
            this.menuManufact = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProvider = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuComponent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProducts = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.menuElement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuKits = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAnalytics = new System.Windows.Forms.ToolStripMenuItem();
            this.menuObComp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuObProv = new System.Windows.Forms.ToolStripMenuItem();
            this.menuObProd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPrimAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAnPrim = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAnNom = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAnDyn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuParam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFuncKeys = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLic = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerSec = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolActionIn = new System.Windows.Forms.ToolStripButton();
            this.toolActionOut = new System.Windows.Forms.ToolStripButton();
            this.toolActionFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolDocIn = new System.Windows.Forms.ToolStripButton();
            this.toolDocOut = new System.Windows.Forms.ToolStripButton();
            this.toolLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolDocNal = new System.Windows.Forms.ToolStripButton();
            this.toolDocPok = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBody = new System.Windows.Forms.ToolStripButton();
            this.toolManufact = new System.Windows.Forms.ToolStripButton();
            this.toolProvider = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolGroup = new System.Windows.Forms.ToolStripButton();
            this.toolComponent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolProduct = new System.Windows.Forms.ToolStripButton();
            this.toolElement = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStore = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolLang = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolLangEng = new System.Windows.Forms.ToolStripMenuItem();
            this.toolLangRus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolExit = new System.Windows.Forms.ToolStripButton();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.timerStartup = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuAction,
            this.menuDoc,
            this.menuReport,
            this.menuCatalog,
            this.menuProducts,
            this.menuAnalytics,
            this.menuSet,
            this.menuTools,
            this.menuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(734, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileImport,
            this.toolStripMenuItem1,
            this.menuPage,
            this.toolStripMenuItem9,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(48, 20);
            this.menuFile.Text = "Файл";
            // 
            // menuFileImport
            // 
            this.menuFileImport.Name = "menuFileImport";
            this.menuFileImport.Size = new System.Drawing.Size(204, 22);
            this.menuFileImport.Text = "Импорт данных...";
            this.menuFileImport.Click += new System.EventHandler(this.menuFileImport_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
            // 
            // menuPage
            // 
            this.menuPage.Name = "menuPage";
            this.menuPage.Size = new System.Drawing.Size(204, 22);
            this.menuPage.Text = "Параметры страницы...";
            this.menuPage.Click += new System.EventHandler(this.menuPage_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(201, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(204, 22);
            this.menuExit.Text = "Выход";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuAction
            // 
            this.menuAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuActionInput,
            this.menuActionOutput,
            this.toolStripMenuItem10,
            this.menuActionFind});
            this.menuAction.Name = "menuAction";
            this.menuAction.Size = new System.Drawing.Size(90, 20);
            this.menuAction.Text = "Компоненты";
            // 
            // menuActionInput
            // 
            this.menuActionInput.Name = "menuActionInput";
            this.menuActionInput.Size = new System.Drawing.Size(233, 22);
            this.menuActionInput.Text = "Поступление компонентов...";
            this.menuActionInput.Click += new System.EventHandler(this.menuActionInput_Click);
            // 
            // menuActionOutput
            // 
            this.menuActionOutput.Name = "menuActionOutput";
            this.menuActionOutput.Size = new System.Drawing.Size(233, 22);
            this.menuActionOutput.Text = "Списание компонентов...";
            this.menuActionOutput.Click += new System.EventHandler(this.menuActionOutput_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(230, 6);
            // 
            // menuActionFind
            // 
            this.menuActionFind.Name = "menuActionFind";
            this.menuActionFind.Size = new System.Drawing.Size(233, 22);
            this.menuActionFind.Text = "Наличие компонентов...";
            this.menuActionFind.Click += new System.EventHandler(this.menuActionFind_Click);
            // 
            // menuDoc
            // 
            this.menuDoc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNaclIn,
            this.menuNaclOut,
            this.toolStripMenuItem8,
            this.menuLog});
            this.menuDoc.Name = "menuDoc";
            this.menuDoc.Size = new System.Drawing.Size(82, 20);
            this.menuDoc.Text = "Документы";
            // 
            // menuNaclIn
            // 
            this.menuNaclIn.Name = "menuNaclIn";
            this.menuNaclIn.Size = new System.Drawing.Size(209, 22);
            this.menuNaclIn.Text = "Приходные накладные...";
            this.menuNaclIn.Click += new System.EventHandler(this.menuNaclIn_Click);
            // 
            // menuNaclOut
            // 
            this.menuNaclOut.Name = "menuNaclOut";
            this.menuNaclOut.Size = new System.Drawing.Size(209, 22);
            this.menuNaclOut.Text = "Расходные накладные...";
            this.menuNaclOut.Click += new System.EventHandler(this.menuNaclOut_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(206, 6);
            // 
            // menuLog
            // 
            this.menuLog.Name = "menuLog";
            this.menuLog.Size = new System.Drawing.Size(209, 22);
            this.menuLog.Text = "Журнал операций...";
            this.menuLog.Click += new System.EventHandler(this.menuLog_Click);
            // 
            // menuReport
            // 
            this.menuReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuVedNal,
            this.menuVedPok});
            this.menuReport.Name = "menuReport";
            this.menuReport.Size = new System.Drawing.Size(60, 20);
            this.menuReport.Text = "Отчеты";
            // 
            // menuVedNal
            // 
            this.menuVedNal.Name = "menuVedNal";
            this.menuVedNal.Size = new System.Drawing.Size(199, 22);
            this.menuVedNal.Text = "Ведомость наличия...";
            this.menuVedNal.Click += new System.EventHandler(this.menuVedNal_Click);
            // 
            // menuVedPok
            // 
            this.menuVedPok.Name = "menuVedPok";
            this.menuVedPok.Size = new System.Drawing.Size(199, 22);
            this.menuVedPok.Text = "Ведомость покупных...";
            this.menuVedPok.Click += new System.EventHandler(this.menuVedPok_Click);
            // 
            // menuCatalog
            // 
            this.menuCatalog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuBody,
            this.menuManufact,
            this.menuProvider,
            this.toolStripMenuItem3,
            this.menuGroup,
            this.menuComponent});
            this.menuCatalog.Name = "menuCatalog";
            this.menuCatalog.Size = new System.Drawing.Size(94, 20);
            this.menuCatalog.Text = "Справочники";
            // 
            // menuBody
            // 
            this.menuBody.Name = "menuBody";
            this.menuBody.Size = new System.Drawing.Size(246, 22);
            this.menuBody.Text = "Типоразмеры корпусов...";
            this.menuBody.Click += new System.EventHandler(this.menuBody_Click);
            // 
            // menuManufact
            // 
            this.menuManufact.Name = "menuManufact";
            this.menuManufact.Size = new System.Drawing.Size(246, 22);
            this.menuManufact.Text = "Производители компонентов...";
            this.menuManufact.Click += new System.EventHandler(this.menuManufact_Click);
            // 
            // menuProvider
            // 
            this.menuProvider.Name = "menuProvider";
            this.menuProvider.Size = new System.Drawing.Size(246, 22);
            this.menuProvider.Text = "Поставщики компонентов...";
            this.menuProvider.Click += new System.EventHandler(this.menuProvider_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(243, 6);
            // 
            // menuGroup
            // 
            this.menuGroup.Name = "menuGroup";
            this.menuGroup.Size = new System.Drawing.Size(246, 22);
            this.menuGroup.Text = "Категории компонентов...";
            this.menuGroup.Click += new System.EventHandler(this.menuGroup_Click);
            // 
            // menuComponent
            // 
            this.menuComponent.Name = "menuComponent";
            this.menuComponent.Size = new System.Drawing.Size(246, 22);
            this.menuComponent.Text = "Электронные компоненты...";
            this.menuComponent.Click += new System.EventHandler(this.menuComponent_Click);
            // 
            // menuProducts
            // 
            this.menuProducts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProduct,
            this.menuElement,
            this.toolStripMenuItem6,
            this.menuKits,
            this.menuKit});
            this.menuProducts.Name = "menuProducts";
            this.menuProducts.Size = new System.Drawing.Size(65, 20);
            this.menuProducts.Text = "Изделия";
            // 
            // menuProduct
            // 
            this.menuProduct.Name = "menuProduct";
            this.menuProduct.Size = new System.Drawing.Size(194, 22);
            this.menuProduct.Text = "Готовые изделия...";
            this.menuProduct.Click += new System.EventHandler(this.menuProduct_Click);
            // 
            // menuElement
            // 
            this.menuElement.Name = "menuElement";
            this.menuElement.Size = new System.Drawing.Size(194, 22);
            this.menuElement.Text = "Перечни элементов...";
            this.menuElement.Click += new System.EventHandler(this.menuElement_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(191, 6);
            // 
            // menuKits
            // 
            this.menuKits.Name = "menuKits";
            this.menuKits.Size = new System.Drawing.Size(194, 22);
            this.menuKits.Text = "Комплекты изделий...";
            this.menuKits.Click += new System.EventHandler(this.menuKits_Click);
            // 
            // menuKit
            // 
            this.menuKit.Name = "menuKit";
            this.menuKit.Size = new System.Drawing.Size(194, 22);
            this.menuKit.Text = "Состав комплектов...";
            this.menuKit.Click += new System.EventHandler(this.menuKit_Click);
            // 
            // menuAnalytics
            // 
            this.menuAnalytics.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuObComp,
            this.menuObProv,
            this.menuObProd,
            this.toolStripMenuItem5,
            this.menuPrimAll,
            this.menuAnPrim,
            this.toolStripMenuItem11,
            this.menuAnNom,
            this.menuAnDyn});
            this.menuAnalytics.Name = "menuAnalytics";
            this.menuAnalytics.Size = new System.Drawing.Size(78, 20);
            this.menuAnalytics.Text = "Аналитика";
            // 
            // menuObComp
            // 
            this.menuObComp.Name = "menuObComp";
            this.menuObComp.Size = new System.Drawing.Size(248, 22);
            this.menuObComp.Text = "Оборот компонентов...";
            this.menuObComp.Click += new System.EventHandler(this.menuObComp_Click);
            // 
            // menuObProv
            // 
            this.menuObProv.Name = "menuObProv";
            this.menuObProv.Size = new System.Drawing.Size(248, 22);
            this.menuObProv.Text = "Поступления от поставщиков...";
            this.menuObProv.Click += new System.EventHandler(this.menuObProv_Click);
            // 
            // menuObProd
            // 
            this.menuObProd.Name = "menuObProd";
            this.menuObProd.Size = new System.Drawing.Size(248, 22);
            this.menuObProd.Text = "Списания на изделия...";
            this.menuObProd.Click += new System.EventHandler(this.menuObProd_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(245, 6);
            // 
            // menuPrimAll
            // 
            this.menuPrimAll.Name = "menuPrimAll";
            this.menuPrimAll.Size = new System.Drawing.Size(248, 22);
            this.menuPrimAll.Text = "Применяемые компоненты...";
            this.menuPrimAll.Click += new System.EventHandler(this.menuPrimAll_Click);
            // 
            // menuAnPrim
            // 
            this.menuAnPrim.Name = "menuAnPrim";
            this.menuAnPrim.Size = new System.Drawing.Size(248, 22);
            this.menuAnPrim.Text = "Применяемость компонента...";
            this.menuAnPrim.Click += new System.EventHandler(this.menuAnPrim_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(245, 6);
            // 
            // menuAnNom
            // 
            this.menuAnNom.Name = "menuAnNom";
            this.menuAnNom.Size = new System.Drawing.Size(248, 22);
            this.menuAnNom.Text = "Номенклатура поставок...";
            this.menuAnNom.Click += new System.EventHandler(this.menuAnNom_Click);
            // 
            // menuAnDyn
            // 
            this.menuAnDyn.Name = "menuAnDyn";
            this.menuAnDyn.Size = new System.Drawing.Size(248, 22);
            this.menuAnDyn.Text = "Динамика цен...";
            this.menuAnDyn.Click += new System.EventHandler(this.menuAnDyn_Click);
            // 
            // menuSet
            // 
            this.menuSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuParam,
            this.menuUsers,
            this.menuFuncKeys,
            this.toolStripMenuItem2,
            this.menuStore});
            this.menuSet.Name = "menuSet";
            this.menuSet.Size = new System.Drawing.Size(78, 20);
            this.menuSet.Text = "Настройка";
            // 
            // menuParam
            // 
            this.menuParam.Name = "menuParam";
            this.menuParam.Size = new System.Drawing.Size(233, 22);
            this.menuParam.Text = "Параметры...";
            this.menuParam.Click += new System.EventHandler(this.menuParam_Click);
            // 
            // menuUsers
            // 
            this.menuUsers.Name = "menuUsers";
            this.menuUsers.Size = new System.Drawing.Size(233, 22);
            this.menuUsers.Text = "Пользователи...";
            this.menuUsers.Click += new System.EventHandler(this.menuUsers_Click);
            // 
            // menuFuncKeys
            // 
            this.menuFuncKeys.Name = "menuFuncKeys";
            this.menuFuncKeys.Size = new System.Drawing.Size(233, 22);
            this.menuFuncKeys.Text = "Функциональные клавиши...";
            this.menuFuncKeys.Click += new System.EventHandler(this.menuFuncKeys_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(230, 6);
            // 
            // menuStore
            // 
            this.menuStore.Name = "menuStore";
            this.menuStore.Size = new System.Drawing.Size(233, 22);
            this.menuStore.Text = "Структура склада...";
            this.menuStore.Click += new System.EventHandler(this.menuStore_Click);
            // 
            // menuTools
            // 
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConfig,
            this.toolStripMenuItem4,
            this.menuDelete});
            this.menuTools.Name = "menuTools";
            this.menuTools.Size = new System.Drawing.Size(59, 20);
            this.menuTools.Text = "Сервис";
            // 
            // menuConfig
            // 
            this.menuConfig.Name = "menuConfig";
            this.menuConfig.Size = new System.Drawing.Size(193, 22);
            this.menuConfig.Text = "Выбор базы данных...";
            this.menuConfig.Click += new System.EventHandler(this.menuConfig_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(190, 6);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(193, 22);
            this.menuDelete.Text = "Удаление данных...";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLicense,
            this.menuSystem,
            this.toolStripMenuItem7,
            this.menuAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(65, 20);
            this.menuHelp.Text = "Справка";
            // 
            // menuLicense
            // 
            this.menuLicense.Name = "menuLicense";
            this.menuLicense.Size = new System.Drawing.Size(223, 22);
            this.menuLicense.Text = "Информация о лицензии...";
            this.menuLicense.Click += new System.EventHandler(this.menuLicense_Click);
            // 
            // menuSystem
            // 
            this.menuSystem.Name = "menuSystem";
            this.menuSystem.Size = new System.Drawing.Size(223, 22);
            this.menuSystem.Text = "Сведения о системе...";
            this.menuSystem.Click += new System.EventHandler(this.menuSystem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(220, 6);
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(223, 22);
            this.menuAbout.Text = "О программе...";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusLic,
            this.statusUser,
            this.statusDate,
            this.statusTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 65);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(734, 24);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(279, 19);
            this.statusInfo.Spring = true;
            this.statusInfo.Text = "...";
            this.statusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLic
            // 
            this.statusLic.AutoSize = false;
            this.statusLic.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusLic.Name = "statusLic";
            this.statusLic.Size = new System.Drawing.Size(80, 19);
            this.statusLic.Text = "FREE";
            // 
            // statusUser
            // 
            this.statusUser.AutoSize = false;
            this.statusUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusUser.Name = "statusUser";
            this.statusUser.Size = new System.Drawing.Size(140, 19);
            this.statusUser.Text = "Admin";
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
            // timerSec
            // 
            this.timerSec.Enabled = true;
            this.timerSec.Interval = 1000;
            this.timerSec.Tick += new System.EventHandler(this.timerSec_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolActionIn,
            this.toolActionOut,
            this.toolActionFind,
            this.toolStripSeparator1,
            this.toolDocIn,
            this.toolDocOut,
            this.toolLog,
            this.toolStripSeparator2,
            this.toolDocNal,
            this.toolDocPok,
            this.toolStripSeparator3,
            this.toolBody,
            this.toolManufact,
            this.toolProvider,
            this.toolStripSeparator4,
            this.toolGroup,
            this.toolComponent,
            this.toolStripSeparator5,
            this.toolProduct,
            this.toolElement,
            this.toolStripSeparator6,
            this.toolStore,
            this.toolStripSeparator7,
            this.toolLang,
            this.toolStripSeparator8,
            this.toolExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(734, 39);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolActionIn
            // 
            this.toolActionIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolActionIn.Image = ((System.Drawing.Image)(resources.GetObject("toolActionIn.Image")));
            this.toolActionIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolActionIn.Name = "toolActionIn";
            this.toolActionIn.Size = new System.Drawing.Size(36, 36);
            this.toolActionIn.Text = "Поступление компонентов...";
            this.toolActionIn.Click += new System.EventHandler(this.menuActionInput_Click);
            // 
            // toolActionOut
            // 
            this.toolActionOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolActionOut.Image = ((System.Drawing.Image)(resources.GetObject("toolActionOut.Image")));
            this.toolActionOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolActionOut.Name = "toolActionOut";
            this.toolActionOut.Size = new System.Drawing.Size(36, 36);
            this.toolActionOut.Text = "Списание компонентов...";
            this.toolActionOut.Click += new System.EventHandler(this.menuActionOutput_Click);
            // 
            // toolActionFind
            // 
            this.toolActionFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolActionFind.Image = ((System.Drawing.Image)(resources.GetObject("toolActionFind.Image")));
            this.toolActionFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolActionFind.Name = "toolActionFind";
            this.toolActionFind.Size = new System.Drawing.Size(36, 36);
            this.toolActionFind.Text = "Поиск компонентов...";
            this.toolActionFind.Click += new System.EventHandler(this.menuActionFind_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolDocIn
            // 
            this.toolDocIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDocIn.Image = ((System.Drawing.Image)(resources.GetObject("toolDocIn.Image")));
            this.toolDocIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDocIn.Name = "toolDocIn";
            this.toolDocIn.Size = new System.Drawing.Size(36, 36);
            this.toolDocIn.Text = "Приходные накладные...";
            this.toolDocIn.Click += new System.EventHandler(this.menuNaclIn_Click);
            // 
            // toolDocOut
            // 
            this.toolDocOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDocOut.Image = ((System.Drawing.Image)(resources.GetObject("toolDocOut.Image")));
            this.toolDocOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDocOut.Name = "toolDocOut";
            this.toolDocOut.Size = new System.Drawing.Size(36, 36);
            this.toolDocOut.Text = "Расходные накладные...";
            this.toolDocOut.Click += new System.EventHandler(this.menuNaclOut_Click);
            // 
            // toolLog
            // 
            this.toolLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolLog.Image = ((System.Drawing.Image)(resources.GetObject("toolLog.Image")));
            this.toolLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLog.Name = "toolLog";
            this.toolLog.Size = new System.Drawing.Size(36, 36);
            this.toolLog.Text = "Журнал операций...";
            this.toolLog.Click += new System.EventHandler(this.menuLog_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolDocNal
            // 
            this.toolDocNal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDocNal.Image = ((System.Drawing.Image)(resources.GetObject("toolDocNal.Image")));
            this.toolDocNal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDocNal.Name = "toolDocNal";
            this.toolDocNal.Size = new System.Drawing.Size(36, 36);
            this.toolDocNal.Text = "Ведомость наличия...";
            this.toolDocNal.Click += new System.EventHandler(this.menuVedNal_Click);
            // 
            // toolDocPok
            // 
            this.toolDocPok.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDocPok.Image = ((System.Drawing.Image)(resources.GetObject("toolDocPok.Image")));
            this.toolDocPok.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDocPok.Name = "toolDocPok";
            this.toolDocPok.Size = new System.Drawing.Size(36, 36);
            this.toolDocPok.Text = "Ведомость покупных...";
            this.toolDocPok.Click += new System.EventHandler(this.menuVedPok_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolBody
            // 
            this.toolBody.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBody.Image = ((System.Drawing.Image)(resources.GetObject("toolBody.Image")));
            this.toolBody.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBody.Name = "toolBody";
            this.toolBody.Size = new System.Drawing.Size(36, 36);
            this.toolBody.Text = "Типоразмеры корпусов...";
            this.toolBody.Click += new System.EventHandler(this.menuBody_Click);
            // 
            // toolManufact
            // 
            this.toolManufact.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolManufact.Image = ((System.Drawing.Image)(resources.GetObject("toolManufact.Image")));
            this.toolManufact.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolManufact.Name = "toolManufact";
            this.toolManufact.Size = new System.Drawing.Size(36, 36);
            this.toolManufact.Text = "Производители компонентов...";
            this.toolManufact.Click += new System.EventHandler(this.menuManufact_Click);
            // 
            // toolProvider
            // 
            this.toolProvider.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolProvider.Image = ((System.Drawing.Image)(resources.GetObject("toolProvider.Image")));
            this.toolProvider.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolProvider.Name = "toolProvider";
            this.toolProvider.Size = new System.Drawing.Size(36, 36);
            this.toolProvider.Text = "Поставщики компонентов...";
            this.toolProvider.Click += new System.EventHandler(this.menuProvider_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolGroup
            // 
            this.toolGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolGroup.Image = ((System.Drawing.Image)(resources.GetObject("toolGroup.Image")));
            this.toolGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolGroup.Name = "toolGroup";
            this.toolGroup.Size = new System.Drawing.Size(36, 36);
            this.toolGroup.Text = "Категории компонентов...";
            this.toolGroup.Click += new System.EventHandler(this.menuGroup_Click);
            // 
            // toolComponent
            // 
            this.toolComponent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolComponent.Image = ((System.Drawing.Image)(resources.GetObject("toolComponent.Image")));
            this.toolComponent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolComponent.Name = "toolComponent";
            this.toolComponent.Size = new System.Drawing.Size(36, 36);
            this.toolComponent.Text = "Электронные компоненты...";
            this.toolComponent.Click += new System.EventHandler(this.menuComponent_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // toolProduct
            // 
            this.toolProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolProduct.Image = ((System.Drawing.Image)(resources.GetObject("toolProduct.Image")));
            this.toolProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolProduct.Name = "toolProduct";
            this.toolProduct.Size = new System.Drawing.Size(36, 36);
            this.toolProduct.Text = "Готовые изделия...";
            this.toolProduct.Click += new System.EventHandler(this.menuProduct_Click);
            // 
            // toolElement
            // 
            this.toolElement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolElement.Image = ((System.Drawing.Image)(resources.GetObject("toolElement.Image")));
            this.toolElement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolElement.Name = "toolElement";
            this.toolElement.Size = new System.Drawing.Size(36, 36);
            this.toolElement.Text = "Комплектация изделий...";
            this.toolElement.Click += new System.EventHandler(this.menuElement_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStore
            // 
            this.toolStore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStore.Image = ((System.Drawing.Image)(resources.GetObject("toolStore.Image")));
            this.toolStore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStore.Name = "toolStore";
            this.toolStore.Size = new System.Drawing.Size(36, 36);
            this.toolStore.Text = "Структура склада...";
            this.toolStore.Click += new System.EventHandler(this.menuStore_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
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
            // picBox
            // 
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBox.Image = ((System.Drawing.Image)(resources.GetObject("picBox.Image")));
            this.picBox.Location = new System.Drawing.Point(159, 67);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(100, 20);
            this.picBox.TabIndex = 5;
            this.picBox.TabStop = false;
            this.picBox.Visible = false;
            // 
            // timerStartup
            // 
            this.timerStartup.Tick += new System.EventHandler(this.timerStartup_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 89);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(750, 127);
            this.Name = "FormMain";
            this.Text = "Компонент 2014";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.ToolStripMenuItem menuSet;
        private System.Windows.Forms.ToolStripMenuItem menuParam;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusDate;
        private System.Windows.Forms.ToolStripStatusLabel statusTime;
        private System.Windows.Forms.Timer timerSec;
        private System.Windows.Forms.ToolStripMenuItem menuTools;
        private System.Windows.Forms.ToolStripMenuItem menuAction;
        private System.Windows.Forms.ToolStripMenuItem menuDoc;
        private System.Windows.Forms.ToolStripMenuItem menuCatalog;
        private System.Windows.Forms.ToolStripMenuItem menuActionInput;
        private System.Windows.Forms.ToolStripMenuItem menuNaclIn;
        private System.Windows.Forms.ToolStripMenuItem menuGroup;
        private System.Windows.Forms.ToolStripMenuItem menuComponent;
        private System.Windows.Forms.ToolStripMenuItem menuActionOutput;
        private System.Windows.Forms.ToolStripMenuItem menuConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuStore;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuProducts;
        private System.Windows.Forms.ToolStripMenuItem menuProduct;
        private System.Windows.Forms.ToolStripMenuItem menuElement;
        private System.Windows.Forms.ToolStripMenuItem menuBody;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolActionIn;
        private System.Windows.Forms.ToolStripButton toolActionOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolDocIn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolDocNal;
        private System.Windows.Forms.ToolStripButton toolDocPok;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolBody;
        private System.Windows.Forms.ToolStripButton toolManufact;
        private System.Windows.Forms.ToolStripButton toolProvider;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolGroup;
        private System.Windows.Forms.ToolStripButton toolComponent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolProduct;
        private System.Windows.Forms.ToolStripButton toolElement;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStore;
        private System.Windows.Forms.ToolStripMenuItem menuManufact;
        private System.Windows.Forms.ToolStripMenuItem menuProvider;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolLog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolExit;
        private System.Windows.Forms.ToolStripMenuItem menuNaclOut;
        private System.Windows.Forms.ToolStripButton toolDocOut;
        private System.Windows.Forms.ToolStripMenuItem menuReport;
        private System.Windows.Forms.ToolStripMenuItem menuVedNal;
        private System.Windows.Forms.ToolStripMenuItem menuVedPok;
        private System.Windows.Forms.ToolStripMenuItem menuPage;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuAnalytics;
        private System.Windows.Forms.ToolStripMenuItem menuObComp;
        private System.Windows.Forms.ToolStripMenuItem menuObProv;
        private System.Windows.Forms.ToolStripMenuItem menuObProd;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem menuAnNom;
        private System.Windows.Forms.ToolStripMenuItem menuAnDyn;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.ToolStripButton toolActionFind;
        private System.Windows.Forms.ToolStripMenuItem menuActionFind;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem menuKits;
        private System.Windows.Forms.ToolStripMenuItem menuKit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuSystem;
        private System.Windows.Forms.Timer timerStartup;
        private System.Windows.Forms.ToolStripDropDownButton toolLang;
        private System.Windows.Forms.ToolStripMenuItem toolLangEng;
        private System.Windows.Forms.ToolStripMenuItem toolLangRus;
        private System.Windows.Forms.ToolStripMenuItem menuUsers;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem menuLog;
        private System.Windows.Forms.ToolStripMenuItem menuFileImport;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem menuLicense;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusLic;
        private System.Windows.Forms.ToolStripStatusLabel statusUser;
        private System.Windows.Forms.ToolStripMenuItem menuPrimAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem menuAnPrim;
        private System.Windows.Forms.ToolStripMenuItem menuFuncKeys;
    }
}

/*
 * Main MDI window: it translates the menu and toolbar captions, runs a staged start through a
 * splash dialog, checks login and access rights, and then opens each working dialog modally from
 * the menu, the toolbar or the keys handled in FormMain_KeyDown. The constructor creates the
 * shared ClassConfig and ClassDB and publishes them, together with the form itself, through static
 * members. FormMain_Load shows FormInit, whose EventInitPhase calls OnEventInitPhase with phase
 * numbers 1 to 6: load the configuration, open the database, check the schema version, load the
 * data, set up the license, then close the splash and start the startup timer. FlagClose is the
 * shared stop signal. Once set, later phases stop, Load returns early, and the exit question in
 * FormMain_FormClosing is skipped.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using Torlafen;

namespace Comp
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Static so that the Conf property can hand it out without a form reference. It stays null
        /// until the constructor runs, and every dialog opened below receives this same instance.
        /// </summary>
        private static ClassConfig config;
        /// <summary>
        /// The database object that every dialog works on. The constructor also publishes it as
        /// DBase, so both names refer to one ClassDB.
        /// </summary>
        private ClassDB db;
        /// <summary>
        /// Static alias of db for code that has no form reference. It is null until a FormMain has
        /// been constructed.
        /// </summary>
        public static ClassDB DBase;
        /// <summary>
        /// Created by the type's static initialization, so it exists before any FormMain does.
        /// </summary>
        public static ClassSettings Settings = new ClassSettings();
        /// <summary>
        /// Assigned as the last step of the constructor.
        /// </summary>
        public static FormMain MainForm;
        /// <summary>
        /// Set just before each Close the program makes on its own: a failed start phase, a
        /// rejected login, a new database path or a language change. While it is true,
        /// FormMain_FormClosing skips the exit question, OnEventInitPhase stops further phases, and
        /// Load returns before it reads any user.
        /// </summary>
        private bool FlagClose;

        //------------
        public FormMain()
        {
            // Must run first. It creates every menu and toolbar field used below, with Russian
            // designer captions that the assignments that follow overwrite.
            InitializeComponent();

            // Loads the saved interface settings, including the language stored by
            // toolLangEng_Click or toolLangRus_Click, before any caption is looked up.
            ClassUI.Load();
            // The report library's language, which its property grids (GlobalizedPropertyDescriptor) read.
            Torlafen.ClassLoc.Lang = ClassLoc.Lang;
            
            // Str looks a text up by key. St, used below, receives both language variants inline,
            // separated by a pipe, instead of a key.
            this.Text = ClassLoc.Str("SoftName");
            
            // настройка интерфейса
            menuFile.Text     = ClassLoc.Str("File");
            // The "..." suffix is appended here rather than stored with the text, so the looked-up
            // captions hold only the bare words.
            menuFileImport.Text = ClassLoc.St("Импорт данных|Import") + "...";
            menuPage.Text     = ClassLoc.Str("PageSetup") + "...";
            menuExit.Text     = ClassLoc.Str("Exit");
            // меню - действия
            menuAction.Text = ClassLoc.St("Компоненты|Components");
            // Items that open a dialog carry the suffix. Top-level menus and Exit do not.
            menuActionInput.Text = ClassLoc.Str("AddComponents") + "...";
            menuActionOutput.Text = ClassLoc.St("Списание компонентов|Write-off Components") + "...";
            menuActionFind.Text = ClassLoc.St("Наличие компонентов|Find Components") + "...";
            // меню - документы
            menuDoc.Text = ClassLoc.Str("Documents");
            menuNaclIn.Text = ClassLoc.Str("IncomingInvoices") + "...";
            menuNaclOut.Text = ClassLoc.Str("OutgoingInvoices") + "...";
            menuLog.Text = ClassLoc.Str("FormMain_menuLog") + "...";
            // меню - отчеты
            menuReport.Text = ClassLoc.Str("Reports");
            menuVedNal.Text = ClassLoc.Str("StockSheet") + "...";
            menuVedPok.Text = ClassLoc.Str("PurchaseOrder") + "...";
            // меню - справочники
            menuCatalog.Text = ClassLoc.Str("Catalogs");
            menuBody.Text = ClassLoc.Str("Packages") + "...";
            menuManufact.Text = ClassLoc.Str("Manufacturers") + "...";
            menuProvider.Text = ClassLoc.Str("Distributors") + "...";
            menuGroup.Text = ClassLoc.St("Категории компонентов|Categories of Components") + "...";
            menuComponent.Text = ClassLoc.Str("ComponentsCatalog") + "...";
            // меню - изделия
            menuProducts.Text = ClassLoc.Str("Products");
            menuProduct.Text = ClassLoc.Str("ListOfProducts") + "...";
            menuElement.Text = ClassLoc.St("Перечень элементов|Bill of Materials") + "...";
            menuKits.Text = ClassLoc.Str("KitsOfProducts") + "...";
            menuKit.Text = ClassLoc.Str("KitsContents") + "...";
            // меню - аналитика
            menuAnalytics.Text = ClassLoc.Str("Analytics");
            menuObComp.Text = ClassLoc.Str("StockTurnover") + "...";
            menuObProv.Text = ClassLoc.Str("ReceiptsFromSuppliers") + "...";
            menuObProd.Text = ClassLoc.Str("ConsumptionForProducts") + "...";
            menuPrimAll.Text = ClassLoc.St("Применяемые компоненты|Used Components") + "...";
            menuAnPrim.Text = ClassLoc.St("Применяемость компонента|Applicability of Component") + "...";
            menuAnNom.Text = ClassLoc.Str("RangeOfSupplies") + "...";
            menuAnDyn.Text = ClassLoc.Str("DynamicsOfPrices") + "...";
            // меню - настройка
            menuSet.Text = ClassLoc.Str("Configuration");
            menuParam.Text = ClassLoc.Str("Settings") + "...";
            menuUsers.Text = ClassLoc.Str("FormMain_menuUsers") + "...";
            menuFuncKeys.Text = ClassLoc.St("Функциональные клавиши|Function Keys") + "...";
            menuStore.Text = ClassLoc.St("Структура склада|Store Sections") + "...";
            // меню - сервис
            menuTools.Text = ClassLoc.Str("Tools");
            menuConfig.Text = ClassLoc.Str("SelectDatabase") + "...";
            menuDelete.Text = ClassLoc.St("Удаление данных|Delete Data") + "...";
            // меню - справка
            menuHelp.Text = ClassLoc.Str("Help");
            menuLicense.Text = ClassLoc.Str("LicenseInfo") + "...";
            menuSystem.Text = ClassLoc.Str("SystemInformation") + "...";
            // The About caption wraps the program name in single quotes and has no "..." suffix.
            menuAbout.Text = ClassLoc.Str("About") + " '" + ClassLoc.Str("SoftName") + "'";

            // панель инструментов
            toolActionIn.Text = ClassLoc.Str("AddComponents") + "...";
            // Toolbar buttons draw only their image, so this Text is seen as the tooltip, which
            // ToolStripButton shows by default. The toolLang drop-down has AutoToolTip turned off
            // and is given no text.
            toolActionOut.Text = ClassLoc.St("Списание компонентов|Write-off Components") + "...";
            toolActionFind.Text = ClassLoc.St("Наличие компонентов|Find Components") + "...";
            toolDocIn.Text = ClassLoc.Str("IncomingInvoices") + "...";
            toolDocOut.Text = ClassLoc.Str("OutgoingInvoices") + "...";
            toolLog.Text = ClassLoc.Str("FormMain_menuLog") + "...";
            toolDocNal.Text = ClassLoc.Str("StockSheet") + "...";
            toolDocPok.Text = ClassLoc.Str("PurchaseOrder") + "...";
            toolBody.Text = ClassLoc.Str("Packages") + "...";
            toolManufact.Text = ClassLoc.Str("Manufacturers") + "...";
            toolProvider.Text = ClassLoc.Str("Distributors") + "...";
            // Some buttons use a key where the matching menu item uses an inline pair. When
            // renaming an entry, change both places.
            toolGroup.Text = ClassLoc.Str("CategoriesOfComponents") + "...";
            toolComponent.Text = ClassLoc.Str("ComponentsCatalog") + "...";
            toolProduct.Text = ClassLoc.Str("ListOfProducts") + "...";
            toolElement.Text = ClassLoc.Str("BOM") + "...";
            toolStore.Text = ClassLoc.Str("StoreSections") + "...";
            toolExit.Text = ClassLoc.Str("Exit");

            // создание объекта - конфигурации
            config = new ClassConfig();
            // создание объекта - база данных
            db = new ClassDB();
            // Published before MainForm. Both static fields are valid only once this constructor
            // has finished.
            DBase = db;
            MainForm = this;
        }

        /// <summary>
        /// Read-only access to the shared configuration. It returns null before the first FormMain
        /// is constructed.
        /// </summary>
        public static ClassConfig Conf { get { return config; } }

        //------------
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Processes pending window messages so the main window can be drawn before the modal
            // splash below blocks this handler.
            Application.DoEvents();

            KeyPreview = true;  // обработка KeyDown формы до компонентов
            // расположение картинки
            picBox.SizeMode = PictureBoxSizeMode.AutoSize;
            picBox.Top = toolStrip1.Bottom;
            // AutoSize has already resized the box to its image, so Width here is the picture's
            // real width. For example, a client width of 734 and an image 300 pixels wide give
            // Left = 734 - 300 - 4 = 430.
            picBox.Left = ClientRectangle.Right - picBox.Width - 4;
            // Right anchoring keeps the 4-pixel margin to the right edge when the window is
            // resized or maximized.
            picBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            // обработка событий начальной инициализации программы
            FormInit froms = new FormInit();
            // Every phase number the splash raises is handled in OnEventInitPhase, which runs
            // while the ShowDialog below is still modal.
            froms.EventInitPhase += new FormInit.DelegateEventInitPhase(OnEventInitPhase);
            // Returns after phase 6 closes the dialog; a failed phase may already have called
            // Close by then. Disposed so the message boxes it owned are let go (Mono's finalizer
            // fails at exit on a message box whose owner stayed).
            froms.ShowDialog();
            froms.Dispose();
            // Shows the configured database path in the stretching status field.
            statusInfo.Text = config.PathDB;

            // запрос пароля
            if (db.Info.Login)
            {
                // с запросом пароля
                FormLogin LoginForm = new FormLogin(db);
                // Owned by the main form. Any result other than OK, including closing the dialog,
                // counts as a failed login.
                DialogResult res = LoginForm.ShowDialog(this);
                if (res != DialogResult.OK)
                {
                    MessageBox.Show(ClassLoc.Str("PasswordIncorrect"), ClassLoc.Str("Authorization"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The failed attempt is logged under the same key as the message text.
                    ClassLog.Write("PasswordIncorrect");
                    // Set so that the closing handler does not ask for confirmation; the FlagClose
                    // check after this block then ends Load.
                    FlagClose = true;
                    Close();
                }
            }
            else
            {
                // без запроса пароля
                db.Users.SetDefault();
            }
            // Also catches a Close requested during the init phases; without this return, the code
            // below would read users from a database that failed to open or load. Mono ignores a
            // Close made while FormInit is modal, so it is made again here, and it fails on a form
            // closed in Load while still maximized, hence Normal.
            if (FlagClose) { Close(); WindowState = FormWindowState.Normal; return; }

            // добавление в строку состояния имени пользователя
            statusUser.Text = db.Users.ActiveUser.Name;

            // блокировка меню, по уровню доступа
            if (!db.Users.ActiveUser.GrantAdd)
            {
                // Without add rights, the receipt menu item and its toolbar button are both
                // disabled. They share one Click handler, so disabling only one would leave the
                // action reachable.
                menuActionInput.Enabled = false;
                toolActionIn.Enabled = false;
            }
            if (!db.Users.ActiveUser.GrantDel)
            {
                // The write-off pair depends on the delete right in the same way.
                menuActionOutput.Enabled = false;
                toolActionOut.Enabled = false;
            }
            // запрет меню администратора для пользователей
            if (!db.Users.ActiveUser.GrantAdm)
            {
                // These administrator items have no toolbar buttons, so disabling the menu entries
                // is enough.
                menuUsers.Enabled = false;
                menuDelete.Enabled = false;
            }
        }

        //------------
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // The banner needs room. While it is visible, the window height is held at 330 pixels
            // or more, above the form minimum of 127.
            if (picBox.Visible)
            {
                // Setting Height raises Resize again, but on that second pass the height is
                // already 330 and nothing changes.
                if (this.Height < 330) Height = 330;
            }
        }

        //------------
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the program makes on its own return here, before both the question and the
            // db.Close call below.
            if (FlagClose) return;
            // The default button is No, so pressing Enter keeps the program open.
            DialogResult dr = MessageBox.Show(this, ClassLoc.Str("CloseProgram"), ClassLoc.Str("Exit"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.No)
            {
                // Cancelling keeps both the form and the database connection open.
                e.Cancel = true;
                return;
            }
            // IsDBOpen guards against closing a connection that was never opened.
            if (db.IsDBOpen()) db.Close();
        }

        //------------
        private void OnEventInitPhase(object sender, int Phase)
        {
            // A phase that requested the close ends the start: the splash closes instead of
            // running the next phase on a database that is not open.
            if (FlagClose) { ((FormInit)sender).Close(); return; }
            // Phases 1 to 5 each end with StartDelay on the splash; phase 6 closes it instead,
            // which ends ShowDialog in FormMain_Load. Any other number falls through the switch
            // and does nothing.
            switch (Phase)
            {
                case 1:
                    ((FormInit)sender).RefreshInfo(ClassLoc.Str("LoadingConfiguration"));
                    // The file path is built with a backslash next to the executable. It is loaded
                    // here because phase 2 reads PathDB from it.
                    config.Load(Application.StartupPath + "\\Comp.xml");
                    ((FormInit)sender).StartDelay(300);
                    break;

                // подключение к стандартной базе данных
                case 2:
                    ((FormInit)sender).RefreshInfo(ClassLoc.Str("ConnectingDB") + " ...");
                    bool flag;
                    // --- подключаемся по сконфигурированному пути
                    flag = db.Open(config.PathDB);
                    // неудачное подключение (выбор пути вручную)
                    if (!flag)
                    {
                        // сообщение
                        MessageBox.Show(ClassLoc.Str("DBNotAvailable") + Environment.NewLine + ClassLoc.Str("CheckPath"), 
                            ClassLoc.Str("ConnectingDB"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // диалоговая форма
                        FormPathDB dialog = new FormPathDB(config);
                        // Whatever this dialog returns, the program then asks for a restart and
                        // closes, so a changed path takes effect only on the next start.
                        dialog.ShowDialog();
                        // сообщения
                        MessageBox.Show(ClassLoc.Str("PathChanged") + Environment.NewLine + ClassLoc.Str("ProgramClosed") + Environment.NewLine + ClassLoc.Str("RestartProgram"),
                            ClassLoc.Str("ConnectingDB"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // закрытие программы
                        FlagClose = true;
                        // Close does not end this handler. StartDelay below still runs, and then
                        // the FlagClose check at the top closes the splash instead of running
                        // phase 3 on a database that did not open.
                        Close();
                    }
                    ((FormInit)sender).StartDelay(800);
                    break;

                // проверка версии
                case 3:
                    ((FormInit)sender).RefreshInfo(ClassLoc.Str("CheckVersion") + " ...");
                    // Reads the stored database info. It supplies the Version compared next and
                    // the Login flag checked after the splash.
                    db.InfoLoad();
                    // The schema version this build expects.
                    if (db.Info.Version != ClassDB.Version)
                    {
                        // сообщения
                        DialogResult dr = MessageBox.Show(ClassLoc.Str("DBVersionDifferent") + Environment.NewLine + 
                            ClassLoc.Str("UpdateDBRequired") + Environment.NewLine + 
                            ClassLoc.Str("RecommendedBackup") + Environment.NewLine +
                            ClassLoc.Str("ExecuteUpdatingNow") + Environment.NewLine +
                            ClassLoc.Str("YesNoUpdate"),
                            ClassLoc.Str("CheckVersion") + ": " + db.Info.Version.ToString() + "->" + ClassDB.Version.ToString(), 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        // The default button is No, so the schema update runs only on an explicit
                        // Yes. A declined update and a failed one both close the program. The
                        // caption shows both versions as stored->expected.
                        if (dr == DialogResult.Yes)
                        {
                            // обновление схемы БД
                            ClassDBUpdate doc = new ClassDBUpdate(db.Conn);
                            // The updater works on the connection opened in phase 2 and starts
                            // from the version read in this phase.
                            bool b1 = doc.Update(db.Info.Version);
                            if (b1)
                            {
                                MessageBox.Show(ClassLoc.Str("DBUpdated"), ClassLoc.Str("CheckVersion"), 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(ClassLoc.Str("UpdateDBFailed") + Environment.NewLine + ClassLoc.Str("ProgramClosed"), ClassLoc.Str("CheckVersion"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                FlagClose = true;
                                Close();
                            }
                        }
                        else
                        {
                            FlagClose = true;
                            Close();
                        }
                    }
                    ((FormInit)sender).StartDelay(700);
                    break;

                // инициализация
                case 4:
                    ((FormInit)sender).RefreshInfo(ClassLoc.Str("LoadingData"));
                    // Reached only with a matching or freshly updated schema, since earlier
                    // failures are stopped by the FlagClose check.
                    db.LoadData();
                    ((FormInit)sender).StartDelay(700);
                    break;

                case 5:
                    ((FormInit)sender).RefreshInfo(ClassLoc.Str("InitializationData"));
                    ClassLic.Init();
                    ((FormInit)sender).StartDelay(100);
                    // лицензия
                    switch (ClassLic.Lic)
                    {
                        // Only a Pro license changes the status field. Any other value keeps the
                        // designer text "FREE".
                        case ClassLic.eLic.Pro: statusLic.Text = "PRO"; break;
                    }
                    break;

                // Closing the splash lets FormMain_Load continue with the login. The banner
                // visibility and the startup timer are set before that happens.
                case 6:
                    ((FormInit)sender).Close();
                    // показать стартовую картинку
                    if (config.BannerShow) picBox.Visible = true;
                    else picBox.Visible = false;
                    // запуск таймера для старта операций программы
                    timerStartup.Start();
                    // timerStartup keeps the Timer default Interval, since none is set in the
                    // designer.
                    break;
            }
        }

        #region код MENU
        //------------
        private void menuFileImport_Click(object sender, EventArgs e)
        {
            // Each handler in this region builds a fresh dialog on every click and shows it
            // modally, owned by this form, so the main window is blocked until the dialog closes.
            FormImport dialog = new FormImport(db, config, "");
            dialog.ShowDialog(this);
        }

        //------------
        private void menuExit_Click(object sender, EventArgs e)
        {
            // Exit goes through FormMain_FormClosing, so the user is asked to confirm unless
            // FlagClose is set. toolExit shares this handler.
            Close();
        }

        //------------
        private void menuAbout_Click(object sender, EventArgs e)
        {
            FormAbout dialog = new FormAbout();
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuConfig_Click(object sender, EventArgs e)
        {
            FormPathDB dialog = new FormPathDB(config);
            DialogResult res = dialog.ShowDialog(this);
            // Cancelling keeps the current database in use. Only OK leads to the restart message
            // and the close.
            if (res != DialogResult.OK) return;
            // сообщения
            MessageBox.Show(ClassLoc.Str("PathChanged") + Environment.NewLine + ClassLoc.Str("ProgramClosed") + Environment.NewLine + ClassLoc.Str("RestartProgram"),
                ClassLoc.Str("ConnectingDB"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // закрытие программы
            FlagClose = true;
            // FlagClose skips the exit question. The message asks the user to start the program
            // again to connect.
            Close();
        }

        //------------
        private void timerSec_Tick(object sender, EventArgs e)
        {
            // timerSec is enabled in the designer with a 1000 ms interval, so the designer
            // placeholders stay until the first tick. Both formats follow the current culture.
            statusDate.Text = DateTime.Now.ToShortDateString();
            statusTime.Text = DateTime.Now.ToLongTimeString();
        }

        //------------
        private void menuStore_Click(object sender, EventArgs e)
        {
            FormStore dialog = new FormStore(db);
            DialogResult res = dialog.ShowDialog(this);
        }
        //------------
        private void menuGroup_Click(object sender, EventArgs e)
        {
            FormGroup dialog = new FormGroup(db);
            DialogResult res = dialog.ShowDialog(this);
        }
        //------------
        private void menuComponent_Click(object sender, EventArgs e)
        {
            FormComponents dialog = new FormComponents(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }
        //------------
        private void menuProduct_Click(object sender, EventArgs e)
        {
            FormProduct dialog = new FormProduct(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }
        //------------
        private void menuElement_Click(object sender, EventArgs e)
        {
            FormComplect dialog = new FormComplect(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }
        //------------
        private void menuActionInput_Click(object sender, EventArgs e)
        {
            FormInputs dialog = new FormInputs(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuActionFind_Click(object sender, EventArgs e)
        {
            FormStocks dialog = new FormStocks(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuActionOutput_Click(object sender, EventArgs e)
        {
            FormOutput dialog = new FormOutput(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuNaclIn_Click(object sender, EventArgs e)
        {
            // One FormNacl class serves both directions. The kind selects receipts or issues, and
            // both menu items pass false as the last argument.
            FormNacl dialog = new FormNacl(db, config, ClassDoc.enumKind.Input, false);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuNaclOut_Click(object sender, EventArgs e)
        {
            FormNacl dialog = new FormNacl(db, config, ClassDoc.enumKind.Output, false);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuLog_Click(object sender, EventArgs e)
        {
            FormLog dialog = new FormLog(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuVedPok_Click(object sender, EventArgs e)
        {
            FormVedPok dialog = new FormVedPok(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuVedNal_Click(object sender, EventArgs e)
        {
            FormVedNal dialog = new FormVedNal(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuParam_Click(object sender, EventArgs e)
        {
            // FormParam and FormFuncKeys receive the same configuration object whose FKeys
            // FormMain_KeyDown consults on each key press.
            FormParam dialog = new FormParam(config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuUsers_Click(object sender, EventArgs e)
        {
            // Reached only by users with GrantAdm, because Load disables this item for everyone
            // else.
            FormUsers dialog = new FormUsers(db);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuBody_Click(object sender, EventArgs e)
        {
            FormBody dialog = new FormBody(db);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuManufact_Click(object sender, EventArgs e)
        {
            FormManufact dialog = new FormManufact(db);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuProvider_Click(object sender, EventArgs e)
        {
            FormProvider dialog = new FormProvider(db);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuPage_Click(object sender, EventArgs e)
        {
            // The dialog edits the settings of a PrintDocument created just for this call.
            PrintDocument pd = new PrintDocument();
            PageSetupDialog psd = new PageSetupDialog();
            psd.Document = pd;
            DialogResult res = psd.ShowDialog(this);
        }

        //------------
        private void menuDelete_Click(object sender, EventArgs e)
        {
            // Like the users item, this is disabled in Load for users without GrantAdm.
            FormDelete dialog = new FormDelete(db);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuObComp_Click(object sender, EventArgs e)
        {
            // One FormOborot class covers three views, chosen by the kind: components, providers
            // or products.
            FormOborot dialog = new FormOborot(FormOborot.enumKind.Components, db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuObProv_Click(object sender, EventArgs e)
        {
            FormOborot dialog = new FormOborot(FormOborot.enumKind.Providers, db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuObProd_Click(object sender, EventArgs e)
        {
            FormOborot dialog = new FormOborot(FormOborot.enumKind.Products, db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuPrimAll_Click(object sender, EventArgs e)
        {
            FormPrimAll dialog = new FormPrimAll(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuAnPrim_Click(object sender, EventArgs e)
        {
            FormPrim dialog = new FormPrim(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuAnNom_Click(object sender, EventArgs e)
        {
            // FormAnalitic likewise switches between the Nomenclatura and Dynamic views by its
            // kind argument.
            FormAnalitic dialog = new FormAnalitic(FormAnalitic.enumKind.Nomenclatura, db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuAnDyn_Click(object sender, EventArgs e)
        {
            FormAnalitic dialog = new FormAnalitic(FormAnalitic.enumKind.Dynamic, db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuKits_Click(object sender, EventArgs e)
        {
            FormKits dialog = new FormKits(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuKit_Click(object sender, EventArgs e)
        {
            FormKit dialog = new FormKit(db, config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuFuncKeys_Click(object sender, EventArgs e)
        {
            FormFuncKeys dialog = new FormFuncKeys(config);
            DialogResult res = dialog.ShowDialog(this);
        }

        //------------
        private void menuLicense_Click(object sender, EventArgs e)
        {
            FormLicInfo dialog = new FormLicInfo();
            DialogResult res = dialog.ShowDialog(this);
        }
        
        //------------
        private void menuSystem_Click(object sender, EventArgs e)
        {
            FormSystem dialog = new FormSystem();
            DialogResult res = dialog.ShowDialog(this);
        }
        #endregion

        //------------
        private void timerStartup_Tick(object sender, System.EventArgs e)
        {
            // Stopped first so the startup action runs exactly once, on the first tick.
            timerStartup.Stop();
            // StartupForm 1 opens the stock dialog as if from the menu. The handler ignores its
            // arguments, so null is passed. Any other value opens nothing.
            switch (config.StartupForm)
            {
                // открыть - наличие компонентов
                case 1: menuActionFind_Click(null, null); break;

                default: break;
            }
        }

        //------------
        private void toolLangEng_Click(object sender, EventArgs e)
        {
            // The question is written inline in the target language rather than taken from
            // ClassLoc. The default button is No.
            DialogResult dr = MessageBox.Show("Language will be changed after restarting the program" + Environment.NewLine +
                "Apply the changes and close the program?",
                "English", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.No) return;

            // Value 1 selects English and value 2 Russian. ClassUI.Load in the constructor reads
            // the value on the next start, the only place where captions are applied.
            ClassUI.UI.Lang = 1;
            ClassUI.Save();
            // выход из системы
            FlagClose = true;
            // FlagClose skips the exit question, since the user has just confirmed.
            Close();
        }

        //------------
        private void toolLangRus_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Язык интерфейса будет изменен после перезапуска программы" + Environment.NewLine +
                "Применить изменения и завершить программу?",
                "Русский", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.No) return;

            // The same flow as the English item, with value 2 and the text in Russian.
            ClassUI.UI.Lang = 2;
            ClassUI.Save();
            // выход из системы
            FlagClose = true;
            Close();
        }

        //------------
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // компоненты
            if (ClassFuncKeys.CheckKey(config.FKeys, e.KeyCode) == enumFunction.eFuncOpenComp || (e.Control == true && e.KeyCode == Keys.C)) toolComponent.PerformClick();
            // наличие
            if (ClassFuncKeys.CheckKey(config.FKeys, e.KeyCode) == enumFunction.eFuncOpenStock || (e.Control == true && e.KeyCode == Keys.W)) toolActionFind.PerformClick();
            // журнал
            if (ClassFuncKeys.CheckKey(config.FKeys, e.KeyCode) == enumFunction.eFuncOpenLog || (e.Control == true && e.KeyCode == Keys.L)) toolLog.PerformClick();
        }

    }
}

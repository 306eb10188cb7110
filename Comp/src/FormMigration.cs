/*
 * Copies the contents of the database the main form has open into a second database on a different
 * DBMS, reporting progress in this form. toolSave_Click confirms with the user, gets the target
 * settings through FormPathDB, opens the matching ClassDB subclass and deletes the target's rows,
 * dependent tables first. It then loads one group at a time from FormMain.DBase, rewrites the
 * group's references and writes it to the target, so referenced groups are copied before the
 * groups that point at them. A ClassMigration instance, Mig, stores each source ID against the ID
 * the target returned, and later groups translate their references through Mig.Find. Each group
 * calls PrintMessage, PrintRecord per row and then PrintOK, which share Records, AllRecords,
 * TableSN and Procent to number the groups, count rows and advance the progress display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
	public partial class FormMigration : Form
	{
		/// <summary>
		/// Progress percentage shown in statusInfo. PrintOK adds 1.25 per finished group and caps
		/// it at 100, and toolSave_Click sets it back to 0 at the start of a run.
		/// </summary>
		private float Procent; // Процент заполнения (для индикатора)
		/// <summary>
		/// PrintMessage sets it to zero and PrintRecord raises it, so it holds only the rows
		/// handled in the current group; PrintOK adds it to AllRecords when the group ends.
		/// </summary>
		private int Records; // Число записей в текущей грчтппе (таблице)
		/// <summary>
		/// Running total over all groups, built up by PrintOK and shown in statusData when the
		/// migration finishes; toolSave_Click zeroes it at the start.
		/// </summary>
		private int AllRecords; // Всего записей прочитано
		/// <summary>
		/// Number printed in front of each group line by PrintMessage, which advances it after
		/// printing; it starts at the field default of zero.
		/// </summary>
		private int TableSN; // Порядковый номер текущей таблицы

		public FormMigration()
		{
			// Must run first: the caption and both status labels set below are properties of
			// controls that only exist once InitializeComponent has built them.
			InitializeComponent();
			Text = ClassLoc.S(167007); // Сохранение в БД
			statusInfo.Text = ClassLoc.S(167013) + ": 0%"; // Прогресс
			statusData.Text = ClassLoc.S(151005) + ": 0"; // Записей прочитано
			ClassLoc.Translate(this);
		}

		/// <summary>
		/// Appends the size of the source user log to the text of the log option, so the user can
		/// see how many entries that option would add before starting.
		/// </summary>
		private void FormMigration_Load(object sender, EventArgs e)
		{
			// Lets pending window messages run so the form can paint before the source log is
			// read.
			Application.DoEvents();
			var Journal = new ClassList<ClassUserLog>();
			// Uses the same State 0 filter that toolSave_Click uses when it copies the log, so the
			// number shown matches what that group would load.
			FormMain.DBase.UserLogsLoad(new ClassFilterRec() { State = 0 }, Journal);
			// Example: with 1500 source log entries the menu item reads as its designer text
			// followed by " (1500)".
			toolParamLog.Text+=" ("+ Journal.Count.ToString()+")";
			// The entries are only counted here; the list is emptied and a collection forced so
			// the loaded rows are not kept while the form stays open.
			Journal.Clear();
			GC.Collect();
		}

		/// <summary>
		/// Starts a progress group: clears the per-group counter, writes a numbered line such as
		/// "4. " followed by the group title on a new line of txtInfo, then advances the number. It
		/// has to come before the PrintRecord calls of the group it announces, or those rows would
		/// be added to the previous group's count.
		/// </summary>
		void PrintMessage(string Message)
		{
			Records = 0;
			txtInfo.AppendText(
				Environment.NewLine + TableSN.ToString() + ". " + Message);
			TableSN++;
			// DoEvents keeps the form repainting, because the whole migration runs inside a click
			// handler on the UI thread.
			Application.DoEvents();
		}

		/// <summary>
		/// Closes the group opened by PrintMessage: appends the result to the same txtInfo line,
		/// advances the progress display and adds the group's row counter to the overall total.
		/// </summary>
		void PrintOK(int Count = 0)
		{
			// A zero count prints " - OK" instead of a number; with 12 rows the line ends in " -
			// 12".
			if (Count == 0)
				// OK
				txtInfo.AppendText(" - OK");
			else
				// Число записей
				txtInfo.AppendText(" - " + Count.ToString());
			// Each finished group is worth 1.25 points, so 80 groups reach 100, and the clamp
			// holds the display at 100% if more finish. Example: after 3 groups Procent is 3.75
			// and the integer cast shows "3%".
			Procent += 1.25f;
			if (Procent > 100)
				Procent = 100;
			statusInfo.Text = ClassLoc.S(167013) + ": " + // Прогресс :
				((int)Procent).ToString() + "%";
			// Records counts PrintRecord calls since the last PrintMessage, which can differ from
			// the Count passed in, for instance in groups that make two passes over their rows.
			AllRecords += Records;
			Application.DoEvents();
		}

		/// <summary>
		/// Called once per row written. statusData shows the current group's count rather than the
		/// overall total, because Records restarts at every PrintMessage.
		/// </summary>
		void PrintRecord()
		{
			Records++;
			statusData.Text = ClassLoc.S(151005) + ": " + // Записей прочитано
				Records.ToString();
			Application.DoEvents();
		}

		/// <summary>
		/// Runs the whole migration: confirmation, target selection and connection, target cleanup,
		/// then one block per group, each loaded from FormMain.DBase, its references rewritten
		/// through Mig and written to NewDB. Block order follows references, since a Find for a key
		/// only hits once that key's group has been added. It returns before any row is deleted on
		/// cancel, on a target of the same DBMS, or on a failed connection.
		/// </summary>
		private void toolSave_Click(object sender, EventArgs e)
		{
			// Флаг - копирование изображений и журнала действий пользователей
			var SaveImages = toolParamImages.Checked;
			// Таблица ссылок
			var Mig = new ClassMigration();
			// Progress and total start from zero on each run; Records is cleared by the first
			// PrintMessage.
			Procent = 0;
			AllRecords = 0;
			// The second button is the default, so pressing Enter on this warning answers Cancel
			// and leaves both databases as they are.
			var AnsDlg = MessageBox.Show(this,
				ClassLoc.S(167002) + Environment.NewLine + // Скопировать данные из...
				ClassLoc.S(167003) + Environment.NewLine + // при отмене изменений невозможно
				ClassLoc.S(167004) + Environment.NewLine + // Вы уверены...
				ClassLoc.S(167005) + Environment.NewLine + // База данных назначения должна быть пустой
				ClassLoc.S(167006), // База данных назначения будет предварительно очищена
				ClassLoc.S(167007), // Сохранение в БД
				MessageBoxButtons.OKCancel, MessageBoxIcon.Information
				, MessageBoxDefaultButton.Button2);
			// Closing the box also returns Cancel, so only an explicit OK goes on.
			if (AnsDlg == DialogResult.Cancel)
				return;

			// A fresh ClassConfig receives the target settings, kept apart from FormMain.Conf,
			// which describes the source.
			var Conf = new ClassConfig();
			var Form = new FormPathDB(Conf);
			// Leaving FormPathDB with anything but OK aborts before any connection is made.
			if (Form.ShowDialog(this) != DialogResult.OK)
				return;

			// Проверка
			if (Conf.DBMS == FormMain.Conf.DBMS)
			{
				// A target of the same DBMS as the source is refused here, before any connection
				// is opened.
				MessageBox.Show(this,
					ClassLoc.S(167008) + Environment.NewLine + // СУБД должна отличаться
					ClassLoc.S(167009), // Миграция завершена
					ClassLoc.S(167007), // Сохранение в БД
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Replaces the text of txtInfo with a header naming the target, so a second run in the
			// same form starts a new log. A DBMS value matching none of the cases leaves the text
			// as it was.
			switch (Conf.DBMS)
			{
				case ClassConfig.DB_ACCESS:
					txtInfo.Text = "DB: " + // БД:
					Conf.PathDB;
					break;
				case ClassConfig.DB_MS_SQL:
					txtInfo.Text = "MS SQL Server: " + // Сервер  MS SQL :
					Conf.SQLServer;
					break;
				case ClassConfig.DB_MYSQL:
					txtInfo.Text = "MySQL: " + // Сервер MySQL :
					Conf.MySQLServer;
					break;
				case ClassConfig.DB_PG_SQL:
					txtInfo.Text = "PostgreSQL: " + // Сервер PostgreSQL :
						Conf.PSQLServer;
					break;
			}

			ClassDB NewDB = new ClassDB();
			// Picks the ClassDB subclass for the target DBMS; Access uses the base class itself.
			// For an unmatched value NewDB stays the base instance created above.
			switch (Conf.DBMS)
			{
				case ClassConfig.DB_ACCESS:
					NewDB = new ClassDB();
					break;
				case ClassConfig.DB_MS_SQL:
					NewDB = new ClassDB_SQL();
					break;
				case ClassConfig.DB_MYSQL:
					NewDB = new ClassDB_MySQL();
					break;
				case ClassConfig.DB_PG_SQL:
					NewDB = new ClassDB_PSQL();
					break;
			}

			// Подключение базы данных
			var OK = false;
			// Each subclass has its own Open overload with its own settings, so NewDB is cast back
			// to its concrete type. If the DBMS matched no case, OK stays false and the failure
			// message below is shown.
			switch (Conf.DBMS)
			{
				case ClassConfig.DB_ACCESS:
					OK = NewDB.Open(Conf.PathDB, Conf.PassDB);
					break;
				case ClassConfig.DB_MS_SQL:
					OK = ((ClassDB_SQL)NewDB).Open(Conf.SQLServer,
						Conf.SQLCheck, Conf.SQLLogin, Conf.SQLPassword, Conf.SQLDB);
					break;
				case ClassConfig.DB_MYSQL:
					OK = ((ClassDB_MySQL)NewDB).Open(Conf.MySQLServer, Conf.MySQLPort,
					   Conf.MySQLLogin, Conf.MySQLPassword, Conf.MySQLDB);
					break;
				case ClassConfig.DB_PG_SQL:
					OK = ((ClassDB_PSQL)NewDB).Open(Conf.PSQLServer, Conf.PSQLPort,
						Conf.PSQLLogin, Conf.PSQLPassword, Conf.PSQLDB);
					break;
			}

			// Проверка
			if (!OK)
			{
				// Shows NewDB.LastError from the failed Open and stops; nothing has been deleted
				// at this point.
				MessageBox.Show(ClassLoc.S("База данных недоступна") + Environment.NewLine +
					ClassLoc.S(204001) + // Ошибка
					": " + NewDB.LastError + Environment.NewLine
					+ ClassLoc.S("Проверьте путь к файлу базы данных"),
					ClassLoc.S("Подключение к базе данных"), // "Подключение к базе данных"
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Удалить все данные
			PrintMessage(ClassLoc.S(167010)); // Очистка базы назначения
			// Empties the target before copying. Tables that refer to others are cleared before
			// the tables they point at, for example service items before service orders, order
			// positions before orders and unit coefficients before units, so no delete runs
			// against rows still referenced. A new table belongs in this list after everything
			// that refers to it.
			NewDB.PhotosDelAll();
			NewDB.ServiceItemsDel(0);
			NewDB.ServiceOrdersDel(0);
			NewDB.ContactsDel(0);
			NewDB.AccountsDel(0);
			NewDB.ProdTasksDel();
			NewDB.OpsTPDelAll();
			NewDB.TechProcDelAll();
			NewDB.RouteMapsDel();
			NewDB.NoticesDel();
			NewDB.CorrPosDelAll();
			NewDB.CorrInvsDel();
			NewDB.InventoriesPosDel();
			NewDB.InventoriesDel();
			NewDB.TechDocsDel();
			NewDB.ResPosDelAll();
			NewDB.ShiftsDel();
			NewDB.SpecPosDelAll();
			NewDB.EsiInfosDel();
			NewDB.BillsDel();
			NewDB.ContractsDel();
			NewDB.LinkDocOrderDelAll();
			NewDB.LinkOrderDelAll();
			NewDB.RecsDelAll();
			NewDB.DocsDel();
			NewDB.StocksDel();
			NewDB.ResPosDelAll();
			NewDB.ReservesDel();
			NewDB.TechCardDelAll();
			NewDB.EquipmentsDel();
			NewDB.WorkplacesDel();
			NewDB.RefEquipmentsDel();
			NewDB.OperationsDel();
			NewDB.SNDel();
			NewDB.GoodsDelete(0);
			NewDB.UserLogDelAll();
			NewDB.LogShipmentsDel();
			NewDB.LogProductsDel();
			NewDB.CustomerOrderPosDelAll();
			NewDB.CustomerOrdersDel();
			NewDB.PayOrdersDel();
			NewDB.OrderPosDelAll();
			NewDB.OrdersDel();
			NewDB.PaymentsDel();
			NewDB.TasksDel();
			NewDB.BatchesDel();
			NewDB.AltCompsDel();
			NewDB.ComplexDelAll();
			NewDB.KitsDel();
			NewDB.ComplectsDel();
			NewDB.ProductStructDelAll();
			NewDB.ProductsDel();
			NewDB.ComSupDelAll();
			NewDB.CommentsDel();
			NewDB.ComponentsDel();
			NewDB.GroupsDel();
			NewDB.StoresDel();
			NewDB.SParamsDel();
			NewDB.NParamsDel();
			NewDB.PersonsDel();
			NewDB.PositionsDel();
			NewDB.UsersDel();
			NewDB.DeptsDel();
			NewDB.RefMeasuresDel();
			NewDB.ToolsDel();
			NewDB.WorksDel();
			NewDB.HolidaysDel();
			NewDB.RefServicesDel();
			NewDB.BodyDelAll();
			NewDB.SymbolsDel();
			NewDB.ManProDelAll();
			NewDB.ManufacturersDel();
			NewDB.ProvidersDel();
			NewDB.UnitKoefDelAll();
			NewDB.UnitsDel();
			NewDB.StatusDelAll();

			// The cleanup is reported as a group with no rows counted, so its line ends in " -
			// OK".
			PrintOK();

			// ЗАПИСЬ В НОВУЮ БАЗУ ДАННЫХ
			// ---------------------------
			// Информация о предприятии
			PrintMessage(ClassLoc.S(201001)); // Информация о предприятии
			// Конвертировать
			var s = "";
			// Настройки
			FormMain.DBase.InfoLoadSettings(ref s);
			// Company settings travel as one string, read by reference from the source and written
			// unchanged, and counted as a single row.
			NewDB.InfoEditSettings(s);
			PrintRecord();
			PrintOK();

			// СТРУКТУРА ПРЕДПРИЯТИЯ
			// Подразделения предприятия
			PrintMessage(ClassLoc.S("Структура предприятия"));
			// Departments come first because persons, workplaces, equipment and other later groups
			// translate their department IDs through the "Dept" entries recorded here.
			var Depts = new ClassDepts();
			FormMain.DBase.DeptsLoad(Depts);
			var DeptList = Depts.GetList();
			foreach (var Dept in DeptList)
			{
				// A parent resolves through Mig only if that parent was added earlier in this
				// loop, so the order returned by GetList decides whether the hierarchy carries
				// over.
				Dept.Parent = Mig.Find("Dept", Dept.Parent); // Установить нового родителя
				var OldID = Dept.ID;
				// The target assigns its own IDs; the pair recorded under "Dept" is what later
				// groups use to translate source department IDs.
				var NewID = NewDB.DeptAdd(Dept);
				Mig.Add("Dept", OldID, NewID);
				PrintRecord();
			}
			PrintOK(DeptList.Count);

			// Сотрудники предприятия
			PrintMessage(ClassLoc.S(201003)); // Сотрудники предприятия
			// Persons need only departments; their "Person" entries are used by users, customer
			// orders, tasks, shifts and many groups further down.
			var Persons = new ClassList<ClassPerson>();
			FormMain.DBase.PersonsLoad(Persons);
			foreach (var Person in Persons)
			{
				Person.Dept.ID = Mig.Find("Dept", Person.Dept.ID); // Установить новое подразделение
				var OldID = Person.ID;
				var NewID = NewDB.PersonAdd(Person);
				Mig.Add("Person", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Persons.Count);

			// Роли пользователей
			PrintMessage(ClassLoc.S("Роли пользователей"));
			FormMain.DBase.RolesLoad();
			// Roles are read into the shared FormMain.DBase.Roles collection and copied with no
			// references to rewrite.
			foreach (var Role in FormMain.DBase.Roles)
			{
				var OldID = Role.ID;
				var NewID = NewDB.RoleAdd(Role);
				Mig.Add("Role", OldID, NewID);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Roles.Count);

			// Пользователи системы
			PrintMessage(ClassLoc.S(201002)); // Пользователи системы
			FormMain.DBase.UsersLoad();
			// Users need both roles and persons translated, which is why those two groups come
			// before this one.
			foreach (var User in FormMain.DBase.Users.Items)
			{
				User.Role.ID = Mig.Find("Role", User.Role.ID); // Установить новую роль
				User.Person.ID = Mig.Find("Person", User.Person.ID); // Установить нового сотрудника
				var OldID = User.ID;
				var NewID = NewDB.UserAdd(User);
				Mig.Add("User", OldID, NewID);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Users.Items.Count);

			// Справочник профессий
			PrintMessage(ClassLoc.S("Справочник профессий"));
			var Professions = new ClassList<ClassPosition>();
			FormMain.DBase.PositionsLoad(Professions);
			foreach (var Profession in Professions)
			{
				var OldID = Profession.ID;
				var NewID = NewDB.PositionAdd(Profession);
				Mig.Add("Position", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Professions.Count);

			// Корпуса позиций перечня элементов
			PrintMessage(ClassLoc.S(201004)); // Корпуса позиций перечня элементов
			FormMain.DBase.BodiesLoad();
			foreach (var Body in FormMain.DBase.Bodies)
			{
				// Bodies, like symbols below, are added first and their images saved separately
				// against the new ID, only while the images option is on.
				var OldID = Body.ID;
				var NewID = NewDB.BodyAdd(Body);
				Mig.Add("Body", OldID, NewID);
				// SaveImages was read once from the menu at the start of the run, so toggling the
				// option during the migration does not change this.
				if (SaveImages)
					NewDB.BodyPhotoSave(NewID, Body.Img.olePhoto);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Bodies.Count);

			// Графические обозначения позиций перечня элементов
			PrintMessage(ClassLoc.S(201005)); // Графические обозначения позиций перечня элементов
			FormMain.DBase.SymbolsLoad();
			foreach (var Symbol in FormMain.DBase.Symbols)
			{
				var OldID = Symbol.ID;
				var NewID = NewDB.SymbolAdd(Symbol);
				Mig.Add("Symbol", OldID, NewID);
				if (SaveImages)
					NewDB.SymbolPhotoSave(NewID, Symbol.Img.olePhoto);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Symbols.Count);

			// Производители
			PrintMessage(ClassLoc.S(201006)); // Производители
			FormMain.DBase.ManufacturersLoad();
			foreach (var Manufacturer in FormMain.DBase.Manufacturers)
			{
				var OldID = Manufacturer.ID;
				var NewID = NewDB.ManufacturerAdd(Manufacturer);
				Mig.Add("Manufacturer", OldID, NewID);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Manufacturers.Count);

			// Справочник видов работ
			PrintMessage(ClassLoc.S("Справочник видов работ"));
			var Works = new ClassList<ClassWork>();
			FormMain.DBase.WorksLoad(Works);
			foreach (var W in Works)
			{
				var OldID = W.ID;
				var NewID = NewDB.WorkAdd(W);
				Mig.Add("Work", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Works.Count);

			// Справочник праздничных дней
			PrintMessage(ClassLoc.S("Справочник праздничных дней"));
			var Holidays = new List<ClassHoliday>();
			FormMain.DBase.HolidaysLoad(Holidays);
			foreach (var H in Holidays)
			{
				var OldID = H.ID;
				var NewID = NewDB.HolidayAdd(H);
				Mig.Add("Holiday", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Holidays.Count);

			// Справочник инструментов
			PrintMessage(ClassLoc.S("Справочник инструментов"));
			var Tools = new ClassList<ClassTool>();
			FormMain.DBase.ToolsLoad(Tools);
			foreach (var T in Tools)
			{
				var OldID = T.ID;
				var NewID = NewDB.ToolAdd(T);
				Mig.Add("Tool", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Tools.Count);

			// Справочник средств измерений
			PrintMessage(ClassLoc.S("Справочник средств измерений"));
			var Measures = new ClassList<ClassRefMeasure>();
			FormMain.DBase.RefMeasuresLoad(Measures);
			foreach (var T in Measures)
			{
				var OldID = T.ID;
				var NewID = NewDB.RefMeasureAdd(T);
				Mig.Add("RefMeasure", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Measures.Count);

			// Склады
			PrintMessage(ClassLoc.S(201015)); // Склады
			var Stores = new ClassStores();
			FormMain.DBase.StoresLoad(Stores);
			var StoreList = FormMain.DBase.Stores.GetList();
			foreach (var Store in StoreList)
			{
				// Stores form a tree like departments: a store's parent resolves only if it was
				// added earlier in this loop.
				Store.Parent = Mig.Find("Store", Store.Parent); // Установить нового родителя
				var OldID = Store.ID;
				var NewID = NewDB.StoreAdd(Store);
				Mig.Add("Store", OldID, NewID);
				PrintRecord();
			}
			PrintOK(StoreList.Count);

			// Организации - поставщики
			PrintMessage(ClassLoc.S(201007)); // Организации - поставщики
			// Providers follow stores because each carries a store reference. The "Provider"
			// entries also serve as customers and partners in later groups such as customer
			// orders, kits, contracts and bank details.
			FormMain.DBase.ProvidersLoad(0);
			foreach (var Provider in FormMain.DBase.Providers)
			{
				Provider.Store.ID = Mig.Find("Store", Provider.Store.ID); // Установить новый склад
				var OldID = Provider.ID;
				var NewID = NewDB.ProviderAdd(Provider);
				Mig.Add("Provider", OldID, NewID);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Providers.Count);

			// Связи производителей
			PrintMessage(ClassLoc.S(201008)); // Связи производителей
			FormMain.DBase.ManProsLoad();
			// Manufacturer and provider links get no entry in Mig; only both ends are rewritten
			// before the link is added.
			foreach (var Link in FormMain.DBase.Links.ManPros)
			{
				Link.ManID = Mig.Find("Manufacturer", Link.ManID); // Установить нового производителя
				Link.ProID = Mig.Find("Provider", Link.ProID); // Установить нового поставщика
				NewDB.ManProAdd(Link);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Links.ManPros.Count);

			// Единицы измерения
			PrintMessage(ClassLoc.S(201009)); // Единицы измерения
			FormMain.DBase.UnitsLoad();
			foreach (var U in FormMain.DBase.Units)
			{
				var OldID = U.ID;
				var NewID = NewDB.UnitAdd(U);
				Mig.Add("Unit", OldID, NewID);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Units.Count);

			// Единицы измерения - коэффициенты
			PrintMessage(ClassLoc.S(201010)); // Единицы измерения - коэффициенты
			var UnitK = new ClassList<ClassUnitK>();
			FormMain.DBase.UnitKoefLoad(UnitK);
			// Each coefficient links a base and an alternative unit, both translated through the
			// "Unit" entries made just above.
			foreach (var UK in UnitK)
			{
				UK.BaseUnit.ID = Mig.Find("Unit", UK.BaseUnit.ID); // Базовая единица измерения
				UK.AltUnit.ID = Mig.Find("Unit", UK.AltUnit.ID); // Альтернативная единица измерения
				NewDB.UnitKoefAdd(UK);
				PrintRecord();
			}
			PrintOK(UnitK.Count);

			// Валюты
			PrintMessage(ClassLoc.S(201011)); // Валюты
			FormMain.DBase.CurrenciesLoad();
			// Target currencies are loaded because the cleanup above deletes none of them, so the
			// target may already hold currencies.
			NewDB.CurrenciesLoad();
			foreach (var C in FormMain.DBase.Currencies)
			{
				var OldID = C.ID;
				// A source currency reuses a target currency that matches on a non-empty Name,
				// Symbol or Code, and is added only when none matches. Example: a source row with
				// an empty Name whose Code equals a target row's Code maps to that row's ID, and
				// the empty Name never counts as a match. The "Currency" entry is recorded either
				// way.
				var NewID =
					NewDB.Currencies.FirstOrDefault(x=>
					(x.Name == C.Name & x.Name != "")
					|| (x.Symbol == C.Symbol & x.Symbol != "") 
					|| (x.Code == C.Code & x.Code != "")) 
					?.ID ?? NewDB.CurrencyAdd(C);
				Mig.Add("Currency", OldID, NewID);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Currencies.Count);

			// Справочник услуг
			PrintMessage(ClassLoc.S("Справочник услуг"));
			var RefServices = new ClassList<ClassRefService>();
			FormMain.DBase.RefServicesLoad(RefServices);
			foreach (var T in RefServices)
			{
				var OldID = T.ID;
				var NewID = NewDB.RefServiceAdd(T);
				Mig.Add("RefService", OldID, NewID);
				PrintRecord();
			}
			PrintOK(RefServices.Count);

			// Статусы документов-заказов
			PrintMessage(ClassLoc.S(201012)); // Статусы документов-заказов
			FormMain.DBase.StatusesLoad();
			// Statuses get a "Status" entry because components, supplier order positions and
			// document lines store a status ID translated later.
			foreach (var S in FormMain.DBase.Statuses)
			{
				var OldID = S.ID;
				var NewID = NewDB.StatusAdd(S);
				Mig.Add("Status", OldID, NewID);
				PrintRecord();
			}
			PrintOK(FormMain.DBase.Statuses.Count);

			// Параметры изделий
			PrintMessage(ClassLoc.S(201013)); // Параметры изделий
			var NPars = new ClassList<ClassNParam>();
			FormMain.DBase.NParamsLoad(NPars);
			foreach (var P in NPars)
			{
				// Each parameter's unit is translated before the "NPar" entry is recorded, and the
				// parameter sets below depend on those entries.
				P.Unit.ID = Mig.Find("Unit", P.Unit.ID); // Основная единица измерения
				var OldID = P.ID;
				var NewID = NewDB.NParamAdd(P);
				Mig.Add("NPar", OldID, NewID);
				PrintRecord();
			}
			PrintOK(NPars.Count);

			// Наборы параметров
			PrintMessage(ClassLoc.S(201014)); // Наборы параметров
			var SPars = new ClassList<ClassSParam>();
			FormMain.DBase.SParamsLoad(SPars);
			foreach (var S in SPars)
			{
				// A set refers to six parameters, Par0 to Par5, each translated separately through
				// the "NPar" entries.
				S.Par0.ID = Mig.Find("NPar", S.Par0.ID); // Параметр 0
				S.Par1.ID = Mig.Find("NPar", S.Par1.ID); // Параметр 1
				S.Par2.ID = Mig.Find("NPar", S.Par2.ID); // Параметр 2
				S.Par3.ID = Mig.Find("NPar", S.Par3.ID); // Параметр 3
				S.Par4.ID = Mig.Find("NPar", S.Par4.ID); // Параметр 4
				S.Par5.ID = Mig.Find("NPar", S.Par5.ID); // Параметр 5
				var OldID = S.ID;
				var NewID = NewDB.SParamAdd(S);
				Mig.Add("SPar", OldID, NewID);
				PrintRecord();
			}
			PrintOK(SPars.Count);

			// Группы компонентов
			PrintMessage(ClassLoc.S(201016)); // Группы компонентов
			FormMain.DBase.GroupsLoad();
			var Groups = FormMain.DBase.Groups.GetList();
			foreach (var G in Groups)
			{
				// Group parents resolve only through groups already added earlier in this loop.
				G.Parent = Mig.Find("Group", G.Parent); // Установить нового родителя
				var OldID = G.ID;
				var NewID = NewDB.GroupAdd(G);
				Mig.Add("Group", OldID, NewID);
				PrintRecord();
			}
			// The shared groups are loaded again from the source once this loop has rewritten
			// their parents to target IDs.
			FormMain.DBase.GroupsLoad();
			PrintOK(Groups.Count);

			// Компоненты
			PrintMessage(ClassLoc.S(201017)); // Компоненты
			var Components = new BindingList<ClassComponent>();
			// The images option is passed to the loader as well as checked below before each photo
			// is saved.
			FormMain.DBase.ComponentsLoad(new ClassFilter(), Components, SaveImages);
			foreach (var Component in Components)
			{
				// Eight references are translated here, so groups, bodies, manufacturers, units,
				// statuses, symbols, users and parameter sets must all be copied before
				// components.
				Component.Group.ID = Mig.Find("Group", Component.Group.ID); // Новая группа
				Component.Body.ID = Mig.Find("Body", Component.Body.ID); // Новый корпус
				Component.ManufacturerID = Mig.Find("Manufacturer", Component.ManufacturerID); // Новый производитель
				Component.Unit.ID = Mig.Find("Unit", Component.Unit.ID); // Новая единица измерения
				Component.Status.ID = Mig.Find("Status", Component.Status.ID); // Новый статус
				Component.Symbol.ID = Mig.Find("Symbol", Component.Symbol.ID); // Новый символ
				Component.User.ID = Mig.Find("User", Component.User.ID); // Новый пользователь
				Component.SParID = Mig.Find("SPar", Component.SParID); // Новый набор параметров
				var OldID = Component.ID;
				var NewID = NewDB.ComponentAdd(Component);
				Mig.Add("Component", OldID, NewID);
				if (SaveImages)
					NewDB.ComponentPhotoSave(NewID, Component.Img.olePhoto);
				// Не забываем освобождать память из-под компонентов, это очень медленно,
				// если делать сразу после чтения порции из базы данных
				PrintRecord();
			}
			PrintOK(Components.Count);
			// After the count is printed, each element is cleared, the list dropped and a
			// collection forced, so the component objects and their images can be reclaimed before
			// the next groups are loaded.
			for (int i = 0; i < Components.Count; i++)
			{
				Components[i] = null;
			}
			Components.Clear();
			Components = null;
			GC.Collect();

			// Комментарии
			PrintMessage(ClassLoc.S(201018)); // Комментарии
			var Comments = new List<ClassComment>();
			FormMain.DBase.CommentsLoad(Comments);
			foreach (var C in Comments)
			{
				C.CompID = Mig.Find("Component", C.CompID); // Установить новый компонент
				C.UserID = Mig.Find("User", C.UserID); // Установить нового пользователя
				// Comments are added from component ID, text and user ID rather than as objects,
				// once both IDs are translated.
				NewDB.CommentAdd(C.CompID, C.Note, C.UserID);
				PrintRecord();
			}
			PrintOK(Comments.Count);

			// Поля для поставщиков и производителей
			PrintMessage(ClassLoc.S(201019)); // Поля для поставщиков и производителей
			FormMain.DBase.ComSupLoad();
			// Order codes are read from the shared FormMain.DBase.Links collection and rewritten
			// in place; the collection is loaded again from the source after the loop.
			foreach (var ESP in FormMain.DBase.Links.OrderCodes)
			{
				ESP.Comp.ID = Mig.Find("Component", ESP.Comp.ID); // Установить новый компонент
				ESP.Provider.ID = Mig.Find("Provider", ESP.Provider.ID); // Установить нового поставщика
				NewDB.ComSupAdd(ESP);
				PrintRecord();
			}
			FormMain.DBase.ComSupLoad();
			PrintOK(FormMain.DBase.Links.OrderCodes.Count);

			// Материалы/изделия
			PrintMessage(ClassLoc.S(201020)); // Материалы/изделия
			var Products = new ClassList<ClassProduct>();
			// This list is kept past this group because the tech card step further down walks it
			// again; only Group and Provider are rewritten here, so each product's ID stays the
			// source ID.
			FormMain.DBase.ProductsLoad(Products, SaveImages);
			foreach (var Product in Products)
			{
				Product.Group.ID = Mig.Find("Group", Product.Group.ID); // Установить новую группу
				Product.Provider.ID = Mig.Find("Provider", Product.Provider.ID); // Установить нового поставщика
				var OldID = Product.ID;
				var NewID = NewDB.ProductAdd(Product);
				Mig.Add("Product", OldID, NewID);
				if (SaveImages)
					NewDB.ProductPhotoSave(NewID, Product.Img.olePhoto);
				PrintRecord();
			}
			PrintOK(Products.Count);

			// Перечни элементов
			PrintMessage(ClassLoc.S(201021)); // Перечни элементов
			var Structs = new List<ClassStructure>();
			FormMain.DBase.ProductStructsLoad(Structs);
			foreach (var Struct in Structs)
			{
				Struct.Product.ID = Mig.Find("Product", Struct.Product.ID); // Установить новое изделие
				// Both the item and its parent in a structure row are products, so both go through
				// the "Product" entries.
				Struct.ParentID = Mig.Find("Product", Struct.ParentID); // Установить нового родителя
				NewDB.ProductStructAdd(Struct);
				PrintRecord();
			}
			PrintOK(Structs.Count);

			// Технические документы
			PrintMessage(ClassLoc.S("Технические документы"));
			var TechDocs = new ClassList<ClassTechDoc>();
			FormMain.DBase.TechDocsLoad(0, TechDocs);
			foreach (var TD in TechDocs)
			{
				TD.Product.ID = Mig.Find("Product", TD.Product.ID); // Новое изделие
				var OldID = TD.ID;
				var NewID = NewDB.TechDocAdd(TD);
				Mig.Add("TechDoc", OldID, NewID);
				PrintRecord();
			}
			PrintOK(TechDocs.Count);

			// Маршрутные карты
			PrintMessage(ClassLoc.S("Маршрутные карты"));
			var RouteMaps = new ClassList<ClassRouteMap>();
			FormMain.DBase.RouteMapsLoad(RouteMaps);
			foreach (var Map in RouteMaps)
			{
				// Route maps refer to a product and two users, signer and approver; the "RouteMap"
				// entries are used later by batches and process operations.
				Map.Product.ID = Mig.Find("Product", Map.Product.ID); // Новая деталь
				Map.UserSigned.ID = Mig.Find("User", Map.UserSigned.ID); // Новый пользователь
				Map.UserApproved.ID = Mig.Find("User", Map.UserApproved.ID); // Новый пользователь
				var OldID = Map.ID;
				var NewID = NewDB.RouteMapAdd(Map);
				Mig.Add("RouteMap", OldID, NewID);
				PrintRecord();
			}
			PrintOK(RouteMaps.Count);

			// Редакции ПЭ
			PrintMessage(ClassLoc.S("Редакции перечней элементов"));
			// BOM revisions come from the ClassCash cache, refreshed first. The loop rewrites only
			// Product and User, so each revision's ID stays the source ID that the next group
			// needs.
			ClassCash.RefreshBOMs();
			foreach (var B in ClassCash.BOMs)
			{
				B.Product.ID = Mig.Find("Product", B.Product.ID); // Новая деталь
				B.User.ID = Mig.Find("User", B.User.ID); // Новый пользователь
				var OldID = B.ID;
				var NewID = NewDB.BOMAdd(B);
				Mig.Add("Bom", OldID, NewID);
				PrintRecord();
			}
			PrintOK(ClassCash.BOMs.Count);

			// Позиции перечней элементов
			PrintMessage(ClassLoc.S(201022)); // Позиции перечней элементов
			var totalPos = 0;
			foreach (var B in ClassCash.BOMs)
			{
				var ID = B.ID;
				// Positions are loaded from the source by the old revision ID and attached to the
				// new revision found under "Bom".
				var NewBomID = Mig.Find("Bom", ID);
				var Bom = new BindingList<ClassBOM>();
				FormMain.DBase.ComplectLoadByBOM(ID, false, Bom);
				foreach (var BP in Bom)
				{
					BP.Comp.ID = Mig.Find("Component", BP.Comp.ID); // Установить новый компонент
					// Here Product holds a product ID directly instead of an object, so the whole
					// value is replaced.
					BP.Product = Mig.Find("Product", BP.Product); // Установить новое изделие
					BP.BomID = NewBomID; // Установить новый родитель
					var OldID = BP.ID;
					var NewID = NewDB.ComplectAdd(BP);
					Mig.Add("Complect", OldID, NewID);
					PrintRecord();
				}
				// The group count is summed over revisions. Example: two revisions with 10 and 15
				// positions print " - 25".
				totalPos += Bom.Count;
			}
			PrintOK(totalPos);

			// Архив версий ЭСИ
			PrintMessage(ClassLoc.S("Архив версий ЭСИ"));
			var EsiInfos = new ClassList<ClassEsiInfo>();
			FormMain.DBase.EsiInfosLoad(0, EsiInfos);
			var EsiCount = 0;
			// Each ESI version is added and its positions are copied right away, since they need
			// the new version ID that exists only from this point.
			foreach (var ESI in EsiInfos)
			{
				ESI.Product.ID = Mig.Find("Product", ESI.Product.ID); // Установить новое изделие
				ESI.User.ID = Mig.Find("User", ESI.User.ID); // Установить нового пользователя
				var OldID = ESI.ID;
				var NewID = NewDB.EsiInfoAdd(ESI);
				// The version entry is recorded under "Spec"; production order positions further
				// down translate their ESI reference through this key.
				Mig.Add("Spec", OldID, NewID);

				// Позиции ЭСИ
				var SpecPoss = new ClassList<ClassSpecPos>();
				// Positions are read from the source by the old version ID and given the new one
				// directly, without going through Mig.
				FormMain.DBase.SpecPosLoad(OldID, SpecPoss);
				foreach (var P in SpecPoss)
				{
					P.SpecID = NewID; // Установить новую ЭСИ
					P.TechDoc.ID = Mig.Find("TechDoc", P.TechDoc.ID); // Установить новый документ
					P.Product.ID = Mig.Find("Product", P.Product.ID); // Установить новое изделие
					P.Comp.ID = Mig.Find("Component", P.Comp.ID); // Установить новый компонент
					NewDB.SpecPosAdd(P);
					PrintRecord();
				}
				EsiCount += SpecPoss.Count;
			}
			// PrintOK counts versions while PrintRecord ran only for positions, whose number is
			// appended after. Example: 3 versions with 40 positions give " - 3 + 40"; with none
			// the line reads " - OK + 0".
			PrintOK(EsiInfos.Count);
			txtInfo.AppendText(" + " + EsiCount.ToString());

			// Заказы покупателей
			PrintMessage(ClassLoc.S(201031)); // Заказы покупателей
			var CutomerOrders = new BindingList<ClassCustomerOrder>();
			FormMain.DBase.CustomerOrdersLoad(
				new ClassFilterRec() { State = -1 }, CutomerOrders);
			foreach (var CustomerOrder in CutomerOrders)
			{
				// The customer is translated through the "Provider" entries, so customers and
				// suppliers share one mapping key.
				CustomerOrder.Customer.ID = Mig.Find("Provider", CustomerOrder.Customer.ID); // Установить нового покупателя
				CustomerOrder.Store.ID = Mig.Find("Store", CustomerOrder.Store.ID); // Установить новый склад
				CustomerOrder.Person.ID = Mig.Find("Person", CustomerOrder.Person.ID); // Установить нового сотрудника
				var OldID = CustomerOrder.ID;
				var NewID = NewDB.CustomerOrderAdd(CustomerOrder);
				Mig.Add("CustomerOrder", OldID, NewID);
				PrintRecord();
			}
			PrintOK(CutomerOrders.Count);

			// Позиции заказов покупателей
			PrintMessage(ClassLoc.S(201032)); // Позиции заказов покупателей
			var CustomerPos = new ClassList<ClassCustomerOrderPos>();
			FormMain.DBase.CustomerOrderPosLoad(new ClassFilterRec(), CustomerPos);
			foreach (var UCP in CustomerPos)
			{
				// Each position needs its order, product and component, which is why it follows
				// the customer order, product and component groups.
				UCP.Order.ID = Mig.Find("CustomerOrder", UCP.Order.ID); // Установить новый заказ
				UCP.Product.ID = Mig.Find("Product", UCP.Product.ID); // Установить новое изделие
				UCP.Comp.ID = Mig.Find("Component", UCP.Comp.ID); // Установить новый компонент
				NewDB.CustomerOrderPosAdd(UCP);
				PrintRecord();
			}
			PrintOK(CustomerPos.Count);

			// Заказы на производство
			PrintMessage(ClassLoc.S(201023)); // Заказы на производство
			FormMain.DBase.KitsLoad();
			var KitPos = 0;
			// Production orders refer to customers, customer orders, stores and two persons. Each
			// order's positions are copied right after the order itself, loaded from the source by
			// the old ID.
			foreach (var Kit in FormMain.DBase.Kits)
			{
				Kit.Customer.ID = Mig.Find("Provider", Kit.Customer.ID); // Новый покупатель
				Kit.CustomerOrder.ID = Mig.Find("CustomerOrder", Kit.CustomerOrder.ID); // Новый заказ покупателя
				Kit.Store.ID = Mig.Find("Store", Kit.Store.ID); // Новый склад
				Kit.Person.ID = Mig.Find("Person", Kit.Person.ID); // Новый заказчик
				Kit.ExecPerson.ID = Mig.Find("Person", Kit.ExecPerson.ID); // Новый исполнитель
				var OldID = Kit.ID;
				var NewID = NewDB.KitAdd(Kit);
				Mig.Add("Kit", OldID, NewID);

				// Позиции заказов на производство
				var KitPoss = new BindingList<ClassComplex>();
				FormMain.DBase.ComplexLoad(OldID, KitPoss);
				foreach (var Pos in KitPoss)
				{
					// The order's own "Kit" entry was recorded just above, so this lookup already
					// finds the new ID.
					Pos.KitID = Mig.Find("Kit", Pos.KitID); // Установить новый заказ
					Pos.Product.ID = Mig.Find("Product", Pos.Product.ID); // Установить новое изделие
					// The ESI reference uses the "Spec" entries recorded by the ESI group.
					Pos.ESI.ID = Mig.Find("Spec", Pos.ESI.ID); // Установить новую ЭСИ
					NewDB.ComplexAdd(Pos);
					PrintRecord();
				}
				KitPos += KitPoss.Count;
			}
			// Исправляем заказчиков - родителей на новые
			foreach (var Kit in FormMain.DBase.Kits)
			{
				// Parent orders are fixed in a second pass after all orders exist, because a
				// parent listed after its child has no "Kit" entry during the first pass. Each
				// edited order also counts as a row.
				if (Kit.ParentOrder != null)
				{
					Kit.ParentOrder.ID = Mig.Find("Kit", Kit.ParentOrder.ID); // Установить нового заказчика
					NewDB.KitEdit(Kit);
					PrintRecord();
				}
			}
			// The shared production orders are reloaded from the source after both passes.
			FormMain.DBase.KitsLoad();
			PrintOK(FormMain.DBase.Kits.Count);
			// Same layout as the ESI line: order count first, then " + " and the number of
			// positions.
			txtInfo.AppendText(" + " + KitPos.ToString());

			// Производственные партии
			PrintMessage(ClassLoc.S(201027)); // Производственные партии
			var Batches = new ClassList<ClassBatch>();
			FormMain.DBase.BatchesLoad(new ClassFilterRec(), Batches, ClassBatch.enumProduction.Unknown);
			// Batches need products, customers, production orders and route maps; their "Batch"
			// entries are used by supplier orders, the product log, documents and production
			// tasks.
			foreach (var Batch in Batches)
			{
				Batch.Product.ID = Mig.Find("Product", Batch.Product.ID); // Новое изделие
				Batch.Customer.ID = Mig.Find("Provider", Batch.Customer.ID); // Новый покупатель
				Batch.ProdOrder.ID = Mig.Find("Kit", Batch.ProdOrder.ID); // Новый заказ
				Batch.Map.ID = Mig.Find("RouteMap", Batch.Map.ID); // Новая МК
				var OldID = Batch.ID;
				var NewID = NewDB.BatchAdd(Batch);
				Mig.Add("Batch", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Batches.Count);

			// Реестр договоров
			PrintMessage(ClassLoc.S("Реестр договоров"));
			ClassCash.RefreshContracts();
			// Contracts come from the ClassCash cache, refreshed first; only the partner is
			// rewritten.
			foreach (var C in ClassCash.Contracts)
			{
				C.Partner.ID = Mig.Find("Provider", C.Partner.ID); // Новый партнер
				var OldID = C.ID;
				var NewID = NewDB.ContractAdd(C);
				Mig.Add("Contract", OldID, NewID);
				PrintRecord();
			}
			PrintOK(ClassCash.Contracts.Count);

			// Заказы поставщикам
			PrintMessage(ClassLoc.S(201024)); // Заказы поставщикам
			var Orders = new ClassList<ClassOrder>();
			FormMain.DBase.OrdersLoad(new ClassFilterRec() { State = 0 }, Orders);
			foreach (var O in Orders)
			{
				O.Provider.ID = Mig.Find("Provider", O.Provider.ID); // Новый поставщик
				// The currency is translated to whichever target currency the currency group
				// matched or added.
				O.Curr.ID = Mig.Find("Currency", O.Curr.ID); // Новая валюта
				O.Batch.ID = Mig.Find("Batch", O.Batch.ID); // Новая партия
				O.Contract.ID = Mig.Find("Contract", O.Contract.ID); // Новый договор
				var OldID = O.ID;
				var NewID = NewDB.OrderAdd(O);
				Mig.Add("Order", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Orders.Count);

			// Позиции заказов поставщикам
			PrintMessage(ClassLoc.S(201025)); // Позиции заказов поставщикам
			var OrderPos = new ClassList<ClassOrderPos>();
			FormMain.DBase.OrderPosLoad(new ClassFilterRec() { State = 0 }, OrderPos);
			foreach (var OP in OrderPos)
			{
				OP.Order.ID = Mig.Find("Order", OP.Order.ID); // Установить новый заказ
				OP.Comp.ID = Mig.Find("Component", OP.Comp.ID); // Установить новый компонент
				OP.Unit.ID = Mig.Find("Unit", OP.Unit.ID); // Установить новую ед.изм.
				// Item and Serv are optional on a position and are translated only when present,
				// while Status holds a plain ID and is replaced as a whole.
				if (OP.Item != null)
					OP.Item.ID = Mig.Find("Product", OP.Item.ID); // Установить новое изделие
				if (OP.Serv != null)
					OP.Serv.ID = Mig.Find("RefService", OP.Serv.ID); // Установить новую услугу
				OP.Status = Mig.Find("Status", OP.Status); // Установить новый статус
				NewDB.OrderPosAdd(OP);
				PrintRecord();
			}
			PrintOK(OrderPos.Count);

			// Замены комплектующих
			PrintMessage(ClassLoc.S(201026)); // Замены комплектующих
			var Alts = new ClassList<ClassAlt>();
			FormMain.DBase.AltCompsLoad(0, 0, 0, Alts);
			foreach (var A in Alts)
			{
				A.BaseComp.ID = Mig.Find("Component", A.BaseComp.ID); // Происходит из
				A.AltComp.ID = Mig.Find("Component", A.AltComp.ID); // Заменено на
				A.Product.ID = Mig.Find("Product", A.Product.ID); // Для изделия
				// The BOM position goes through "Complect", the entries recorded by the BOM
				// positions group.
				A.PosBOM.ID = Mig.Find("Complect", A.PosBOM.ID); // Для позиции перечня элементов
				NewDB.AltCompAdd(A);
				PrintRecord();
			}
			PrintOK(Alts.Count);

			// Задачи сотрудникам
			PrintMessage(ClassLoc.S(201028)); // Задачи сотрудникам
			var Tasks = new ClassList<ClassTask>();
			FormMain.DBase.TasksLoad(0, -1, "", Tasks);
			foreach (var T in Tasks)
			{
				T.Person.ID = Mig.Find("Person", T.Person.ID); // Идентификатор исполнителя
				T.Author.ID = Mig.Find("Person", T.Author.ID); // Идентификатор автора
				var OldID = T.ID;
				var NewID = NewDB.TaskAdd(T);
				Mig.Add("Task", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Tasks.Count);

			// Поступления денег
			PrintMessage(ClassLoc.S(201029)); // Поступление денег
			var Payments = new ClassList<ClassPayment>();
			FormMain.DBase.PaymentsLoad(new ClassFilter(), Payments);
			foreach (var Pay in Payments)
			{
				Pay.Curr.ID = Mig.Find("Currency", Pay.Curr.ID); // Новая валюта
				// Payments record no entry in Mig; no later group here translates a payment ID.
				NewDB.PaymentAdd(Pay);
				PrintRecord();
			}
			PrintOK(Payments.Count);

			// Привязки денежных поступлений к заказам поставщикам
			PrintMessage(ClassLoc.S(201030)); // Привязки денежных поступлений к заказам поставщикам
			var PayOrders = new BindingList<ClassPayOrder>();
			FormMain.DBase.PayOrdersLoad(new ClassFilterRec(), PayOrders);
			foreach (var PO in PayOrders)
			{
				PO.Order.ID = Mig.Find("Order", PO.Order.ID); // Установить новый заказ
				NewDB.PayOrderAdd(PO);
				PrintRecord();
			}
			PrintOK(PayOrders.Count);

			// Связи заказов
			PrintMessage(ClassLoc.S("Связи заказов"));
			var LinkOrders = new ClassList<ClassLinkOrder>();
			FormMain.DBase.LinkOrdersLoad(0, 0, LinkOrders);
			foreach (var LO in LinkOrders)
			{
				// Each link ties a supplier order to a customer order, so both order groups must
				// be copied first.
				LO.SuppOrder.ID = Mig.Find("Order", LO.SuppOrder.ID); // Новый заказ поставщику
				LO.CustOrder.ID = Mig.Find("CustomerOrder", LO.CustOrder.ID); // Новый заказ покупателю
				NewDB.LinkOrderAdd(LO);
				PrintRecord();
			}
			PrintOK(LinkOrders.Count);

			// Журнал произведенной продукции
			PrintMessage(ClassLoc.S(201033)); // Журнал произведенной продукции
			var LogPros = new ClassList<ClassFinishedGood>();
			FormMain.DBase.LogProductsLoad(new ClassFilterRec(), LogPros);
			foreach (var LP in LogPros)
			{
				LP.Product.ID = Mig.Find("Product", LP.Product.ID); // Новая продукция
				LP.Person.ID = Mig.Find("Person", LP.Person.ID); // Новый сотрудник
				LP.ProdOrder.ID = Mig.Find("Kit", LP.ProdOrder.ID); // Новый заказ на производство
				LP.Batch.ID = Mig.Find("Batch", LP.Batch.ID); // Новая партия
				NewDB.LogProductAdd(LP);
				PrintRecord();
			}
			PrintOK(LogPros.Count);

			// Журнал отгрузки продукции
			PrintMessage(ClassLoc.S(201034)); // Журнал отгрузки продукции
			var LogShips = new ClassList<ClassShipmentGood>();
			FormMain.DBase.LogShipmentsLoad(new ClassFilterRec(), LogShips);
			foreach (var LS in LogShips)
			{
				LS.Product.ID = Mig.Find("Product", LS.Product.ID); // Новая продукция
				LS.CustomerOrder.ID = Mig.Find("CustomerOrder", LS.CustomerOrder.ID); // Новый заказ покупателя
				LS.ProdOrder.ID = Mig.Find("Kit", LS.ProdOrder.ID); // Новый заказ на производство
				LS.Store.ID = Mig.Find("Store", LS.Store.ID); // Новый склад
				NewDB.LogShipmentAdd(LS);
				PrintRecord();
			}
			PrintOK(LogShips.Count);

			// Журнал действий пользователей
			PrintMessage(ClassLoc.S(201035)); // Журнал действий пользователей
			var UserLog = new ClassList<ClassUserLog>();
			// Unlike the images flag, the log option is read when this group starts. When it is
			// unchecked nothing is loaded, the list stays empty and the line reads " - OK".
			if (toolParamLog.Checked)
			{
				FormMain.DBase.UserLogsLoad(new ClassFilterRec(){ State = 0 }, UserLog);
				foreach (var UL in UserLog)
				{
					UL.User.ID = Mig.Find("User", UL.User.ID); // Новый пользователь
					UL.Comp.ID = Mig.Find("Component", UL.Comp.ID); // Новый компонент
					// Entries are written field by field, keeping the original timestamp DT, after
					// user and component are translated.
					NewDB.UserLogAdd(UL.Action, UL.Comp.ID, UL.Note, UL.User.ID, UL.DT);
					PrintRecord();
				}
			}
			PrintOK(UserLog.Count);
			// The log can be large, so its entries are released and a collection forced before the
			// next group.
			for (var j = 0; j < UserLog.Count; j++)
			{
				UserLog[j] = null;
			}
			UserLog.Clear();
			UserLog = null;
			GC.Collect();

			// Данные о продукции для передачи на сборку
			PrintMessage(ClassLoc.S(201036)); // Данные о продукции для передачи на сборку
			var Goods = new ClassList<ClassProductEx>();
			FormMain.DBase.GoodsLoad(0, 0, 0, 0, "", Goods);
			foreach (var G in Goods)
			{
				G.Store.ID = Mig.Find("Store", G.Store.ID); // Новый склад
				// A goods row is keyed by its product, so its own ID goes through the "Product"
				// entries.
				G.ID = Mig.Find("Product", G.ID); // Новое изделие
				NewDB.GoodAdd(G);
				PrintRecord();
			}
			PrintOK(Goods.Count);

			// Данные о серийных номерах
			PrintMessage(ClassLoc.S(201037)); // Данные о серийных номерах
			var SerialNumbers = new ClassList<ClassSN>();
			FormMain.DBase.SNLoad(new ClassFilterRec() { State = 0 }, SerialNumbers);
			foreach (var SN in SerialNumbers)
			{
				SN.Product.ID = Mig.Find("Product", SN.Product.ID); // Новое изделие
				SN.Person.ID = Mig.Find("Person", SN.Person.ID); // Новый сотрудник
				SN.Customer.ID = Mig.Find("Provider", SN.Customer.ID); // Новый покупатель
				SN.Store.ID = Mig.Find("Store", SN.Store.ID); // Новый склад
				var OldID = SN.ID;
				var NewID = NewDB.SNAdd(SN);
				// Serial numbers get "SN" entries that service items and the photo archive use at
				// the end of the run.
				Mig.Add("SN", OldID, NewID);
				PrintRecord();
			}
			PrintOK(SerialNumbers.Count);

			// Операции
			PrintMessage(ClassLoc.S(201038)); // Операции
			var Operations = new ClassList<ClassOperation>();
			FormMain.DBase.OperationsLoad(Operations);
			// Сначала добавляем без привязки к родителю, при которой возникает ошибка по внешнему ключу
			foreach (var O in Operations)
			{
				var OldID = O.ID;
				// Operations are added in source order with their entries recorded, so the parent
				// pass below can find any operation regardless of where it sits in the list.
				var NewID = NewDB.OperationAdd(O);
				Mig.Add("Operation", OldID, NewID);
				PrintRecord();
			}
			// Теперь перезагружаем таблицу и привязываем друг к другу
			NewDB.OperationsLoad(Operations);
			// This pass runs after the list is refilled from the target; each stored parent is
			// mapped through "Operation" and the row edited, and each row is counted again, so
			// Records for this group is about twice the printed count.
			foreach (var O in Operations)
			{
				O.Parent = Mig.Find("Operation", O.Parent); // Новый родитель
				NewDB.OperationEdit(O);
				PrintRecord();
			}
			PrintOK(Operations.Count);

			// Справочник оборудования
			PrintMessage(ClassLoc.S(201039)); // Справочник оборудования
			var RefEquipems = new ClassList<ClassRefEquipment>();
			FormMain.DBase.RefEquipmentsLoad(RefEquipems);
			// Reference equipment has no references and is copied before the equipment rows that
			// point at it.
			foreach (var E in RefEquipems)
			{
				var OldID = E.ID;
				var NewID = NewDB.RefEquipmentAdd(E);
				Mig.Add("RefEquipment", OldID, NewID);
				PrintRecord();
			}
			PrintOK(RefEquipems.Count);

			// Рабочие места
			PrintMessage(ClassLoc.S(201040)); // Рабочие места
			var Workplaces = new ClassList<ClassWorkplace>();
			FormMain.DBase.WorkplacesLoad(Workplaces);
			foreach (var W in Workplaces)
			{
				// Workplaces translate person, department and store; the "Workplace" entries are
				// used by equipment, tool placement and measuring instruments.
				W.Person.ID = Mig.Find("Person", W.Person.ID); // Установить нового сотрудника
				W.Dept.ID = Mig.Find("Dept", W.Dept.ID); // Установить нового подразделения
				W.Store.ID = Mig.Find("Store", W.Store.ID); // Установить новый склад
				var OldID = W.ID;
				var NewID = NewDB.WorkplaceAdd(W);
				Mig.Add("Workplace", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Workplaces.Count);

			// Оборудование
			PrintMessage(ClassLoc.S(201041)); // Оборудование
			var Equipms = new ClassList<ClassEquipment>();
			FormMain.DBase.EquipmentsLoad(Equipms);
			foreach (var E in Equipms)
			{
				E.RefEquipment.ID = Mig.Find("RefEquipment", E.RefEquipment.ID); // Новое рефер-е оборудования
				E.Person.ID = Mig.Find("Person", E.Person.ID); // Новый сотрудник
				E.Workplace.ID = Mig.Find("Workplace", E.Workplace.ID); // Новый рабочий центр
				E.Dept.ID = Mig.Find("Dept", E.Dept.ID); // Новое подразделения
				NewDB.EquipmentAdd(E);
				PrintRecord();
			}
			PrintOK(Equipms.Count);

			// Технологические маршруты
			PrintMessage(ClassLoc.S(201042)); // Технологические маршруты
			var TechCardTotal = 0;
			// Walks the product list kept from the products group; each P.ID is still the source
			// ID, used both to read the tech card from the source and to find the new product ID
			// once per product.
			foreach (var P in Products)
			{
				var OldProdID = P.ID;
				var NewProdID = Mig.Find("Product", OldProdID); // Новое изделие
				var TechCard = new ClassList<ClassTechCardPos>();
				FormMain.DBase.TechCardLoad(OldProdID, TechCard);
				foreach (var TC in TechCard)
				{
					TC.Product.ID = NewProdID; // Установить новое изделие
					TC.Operation.ID = Mig.Find("Operation", TC.Operation.ID); // Установить новую операцию
					TC.RefEquipment.ID = Mig.Find("RefEquipment", TC.RefEquipment.ID); // Установить новое оборудование
					// Tech card rows get no entry in Mig; each row's product and operation are
					// already rewritten.
					NewDB.TechCardAdd(TC);
					PrintRecord();
				}
				TechCardTotal += TechCard.Count;
			}
			PrintOK(TechCardTotal);
			// Products are released only here, after the last group that reads the list.
			for (var j = 0; j < Products.Count; j++)
			{
				Products[j] = null;
			}
			Products.Clear();
			Products = null;
			GC.Collect();
			
			// Остатки компонентов
			PrintMessage(ClassLoc.S(201043)); // Остатки компонентов
			var Stock = new BindingList<ClassComponentEx>();
			FormMain.DBase.StocksLoadByFilter(new ClassFilter(), Stock);
			foreach (var S in Stock)
			{
				S.Store.ID = Mig.Find("Store", S.Store.ID); // Новый склад
				// The component ID is replaced by its target ID; a zero result is treated as a
				// component with no mapping, and the stock row is skipped without a "Stock" entry.
				S.ID = Mig.Find("Component", S.ID); // Новый компонент
				if (S.ID != 0) // Позиция компонента найдена
				{
					// StockID is the source stock row; StockInsert returns the target row,
					// recorded under "Stock" for the reserved positions below.
					var OldID = S.StockID;
					var NewID = NewDB.StockInsert(S.Store.ID, S.ID, S.Num, S.Price);
					Mig.Add("Stock", OldID, NewID);
					// DateTime.MinValue stands for no inventory date; only later dates are
					// written, through a separate update.
					if (S.InventoryDate > DateTime.MinValue)
						NewDB.StockInventoryUpdate(S.Store.ID, S.ID, S.InventoryDate);
					PrintRecord();
				}
			}
			// The printed count is the number of loaded stock rows, skipped ones included, while
			// Records grows only for rows written.
			PrintOK(Stock.Count);
			for (int i = 0; i < Stock.Count; i++)
			{
				Stock[i] = null;
			}
			Stock.Clear();
			Stock = null;
			GC.Collect();


			// Резервы комплектующих для заказов
			PrintMessage(ClassLoc.S(201044)); // Резервы комплектующих для заказов
			var Reserves = new ClassList<ClassReserve>();
			FormMain.DBase.ReservesLoad(new ClassFilterRec() { State = 0 }, Reserves);
			foreach (var R in Reserves)
			{
				// A reserve's order is a production order, so it goes through "Kit", while the
				// client order goes through "CustomerOrder".
				R.Order.ID = Mig.Find("Kit", R.Order.ID); // Установить новый заказ
				R.User.ID = Mig.Find("User", R.User.ID); // Установить нового пользователя
				R.ClientOrder.ID = Mig.Find("CustomerOrder", R.ClientOrder.ID); // Установить нового заказчика
				var OldID = R.ID;
				var NewID = NewDB.ReserveAdd(R);
				Mig.Add("Reserve", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Reserves.Count);

			// Зарезервированные позиции комплектующих
			PrintMessage(ClassLoc.S(201045)); // Зарезервированные позиции комплектующих
			var ResPos = new ClassList<ClassResItem>();
			FormMain.DBase.ResPosLoad(new ClassFilterRec() { State = 0 }, ResPos);
			foreach (var R in ResPos)
			{
				R.Reserve.ID = Mig.Find("Reserve", R.Reserve.ID); // Установить новый резерв
				// Reserved positions point at stock rows, which is why the "Stock" entries from
				// the stock group are needed here.
				R.Comp.StockID = Mig.Find("Stock", R.Comp.StockID); // Установить новую позицию остатков
				NewDB.ResPosAdd(R);
				PrintRecord();
			}
			PrintOK(ResPos.Count);

			// Складские приходные накладные
			PrintMessage(ClassLoc.S(201046)); // Складские приходные накладные
			var DocsRec = new BindingList<ClassDoc>();
			// Documents are copied by event type in six groups, each loaded with its own filter
			// and written by SaveDocs, which records each document under "Doc".
			FormMain.DBase.DocsLoad(new ClassFilterRec()
				{ Event = ClassRec.enumEvent.Receipt }, DocsRec);
			SaveDocs(Mig, NewDB, DocsRec);
			PrintOK(DocsRec.Count);
			PrintMessage(ClassLoc.S(201047)); // Расходные накладные
			var DocsIss = new BindingList<ClassDoc>();
			FormMain.DBase.DocsLoad(new ClassFilterRec()
				{ Event = ClassRec.enumEvent.Issue }, DocsIss);
			SaveDocs(Mig, NewDB, DocsIss);
			PrintOK(DocsIss.Count);
			PrintMessage(ClassLoc.S(201048)); // Акты переоценки
			var DocsReprice = new BindingList<ClassDoc>();
			FormMain.DBase.DocsLoad(new ClassFilterRec()
				{ Event = ClassRec.enumEvent.Restock }, DocsReprice);
			SaveDocs(Mig, NewDB, DocsReprice);
			PrintOK(DocsReprice.Count);
			PrintMessage(ClassLoc.S("Накладные на перемещение")); // "Накладные на перемещение"
			var DocsMov = new BindingList<ClassDoc>();
			FormMain.DBase.DocsLoad(new ClassFilterRec()
				{ Event = ClassRec.enumEvent.Moving }, DocsMov);
			SaveDocs(Mig, NewDB, DocsMov);
			PrintOK(DocsMov.Count);
			PrintMessage(ClassLoc.S("Накладные на оприходование")); // "Накладные на оприходование"
			var DocsPos = new BindingList<ClassDoc>();
			FormMain.DBase.DocsLoad(new ClassFilterRec()
				{ Event = ClassRec.enumEvent.Posting }, DocsPos);
			SaveDocs(Mig, NewDB, DocsPos);
			PrintOK(DocsPos.Count);
			PrintMessage(ClassLoc.S("Требования-накладные")); // "Требования-накладные"
			var DocsReq = new BindingList<ClassDoc>();
			FormMain.DBase.DocsLoad(new ClassFilterRec()
				{ Event = ClassRec.enumEvent.Request }, DocsReq);
			SaveDocs(Mig, NewDB, DocsReq);
			PrintOK(DocsReq.Count);
			for (int i = 0; i < DocsReq.Count; i++)
			{
				DocsReq[i] = null;
			}
			DocsReq.Clear();
			DocsReq = null;
			GC.Collect();


			// Позиции накладных
			PrintMessage(ClassLoc.S(201049)); // Позиции накладных
			var Recs = new BindingList<ClassRec>();
			// Document lines need the "Doc" entries from all six document groups, so this group
			// must follow them.
			FormMain.DBase.RecsLoad(new ClassFilterRec(), Recs);
			foreach (var R in Recs)
			{
				R.Doc.ID = Mig.Find("Doc", R.Doc.ID); // Установить новый документ
				R.Comp.ID = Mig.Find("Component", R.Comp.ID); // Установить новый компонент
				R.Store.ID = Mig.Find("Store", R.Store.ID); // Установить новый склад
				R.Curr.ID = Mig.Find("Currency", R.Curr.ID); // Установить новую валюту
				R.Unit.ID = Mig.Find("Unit", R.Unit.ID); // Установить новую ед.изм.
				if (R.Item != null)
					R.Item.ID = Mig.Find("Product", R.Item.ID); // Установить новое изделие
				R.Status = Mig.Find("Status", R.Status); // Установить новый статус
				var OldID = R.ID;
				// RecAdd receives the translated document ID separately; the "Rec" entries feed
				// the correction positions further down.
				var NewID = NewDB.RecAdd(R.Doc.ID, R);
				Mig.Add("Rec", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Recs.Count);
			// The lines are released and a collection forced, as with the other large lists.
			for (int i = 0; i < Recs.Count; i++)
			{
				Recs[i] = null;
			}
			Recs.Clear();
			Recs = null;
			GC.Collect();

			// Связи заказов и документов
			PrintMessage(ClassLoc.S("Связи заказов и документов"));
			var LinkDocOrders = new List<ClassLinkDocOrder>();
			FormMain.DBase.LinkDocOrdersLoad(0, 0, LinkDocOrders);
			foreach (var DO in LinkDocOrders)
			{
				// Each link pairs a document with a customer order, both translated through
				// entries made earlier.
				DO.Doc.ID = Mig.Find("Doc", DO.Doc.ID); // Новый документ
				DO.CustOrder.ID = Mig.Find("CustomerOrder", DO.CustOrder.ID); // Новый заказ покупателья
				NewDB.LinkDocOrderAdd(DO);
				PrintRecord();
			}
			PrintOK(LinkDocOrders.Count);

			// Счета на оплату
			PrintMessage(ClassLoc.S("Счета на оплату"));
			var Bills = new ClassList<ClassBill>();
			FormMain.DBase.BillsLoad(Bills);
			foreach (var B in Bills)
			{
				// Bills refer only to a contract, translated through the entries of the contract
				// group.
				B.Contract.ID = Mig.Find("Contract", B.Contract.ID); // Новый договор
				NewDB.BillAdd(B);
				PrintRecord();
			}
			PrintOK(Bills.Count);

			// Производственные смены
			PrintMessage(ClassLoc.S("Производственные смены"));
			var Shifts = new ClassList<ClassShift>();
			FormMain.DBase.ShiftsLoad(Shifts);
			foreach (var Shift in Shifts)
			{
				Shift.Person.ID = Mig.Find("Person", Shift.Person.ID); // Установить нового сотрудника
				var OldID = Shift.ID;
				var NewID = NewDB.ShiftAdd(Shift);
				// Shifts get "Shift" entries, used by production tasks near the end.
				Mig.Add("Shift", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Shifts.Count);

			// Наличие инструментов
			PrintMessage(ClassLoc.S("Наличие инструментов"));
			var ToolsPlace = new ClassList<ClassToolPlace>();
			FormMain.DBase.ToolsPlaceLoad(ToolsPlace);
			foreach (var T in ToolsPlace)
			{
				// Tool placement needs tools, persons, workplaces and departments, all copied
				// earlier.
				T.Tool.ID = Mig.Find("Tool", T.Tool.ID); // Установить новый инструмент
				T.Person.ID = Mig.Find("Person", T.Person.ID); // Установить нового владельца
				T.Workplace.ID = Mig.Find("Workplace", T.Workplace.ID); // Установить новое рабочее место
				T.Dept.ID = Mig.Find("Dept", T.Dept.ID); // Установить нового подразделения
				var OldID = T.ID;
				var NewID = NewDB.ToolsPlaceAdd(T);
				Mig.Add("ToolsPlace", OldID, NewID);
				PrintRecord();
			}
			PrintOK(ToolsPlace.Count);

			// Наличие средств измерений
			PrintMessage(ClassLoc.S("Наличие средств измерения"));
			var MeasuresMove = new ClassList<ClassMeasure>();
			FormMain.DBase.MeasuresLoad(MeasuresMove);
			foreach (var M in MeasuresMove)
			{
				M.RefMeasure.ID = Mig.Find("RefMeasure", M.RefMeasure.ID); // Установить новый
				// Place is translated through "Workplace", so an instrument's location is a
				// workplace row.
				M.Place.ID = Mig.Find("Workplace", M.Place.ID); // Установить новый
				var OldID = M.ID;
				var NewID = NewDB.MeasureAdd(M);
				Mig.Add("Measure", OldID, NewID);
				PrintRecord();
			}
			PrintOK(MeasuresMove.Count);

			// Профессии сотрудников
			PrintMessage(ClassLoc.S("Профессии сотрудников"));
			var Posits = new List<ClassPersonPosition>();
			FormMain.DBase.PersonPositionsLoad(Posits);
			foreach (var PP in Posits)
			{
				PP.Person.ID = Mig.Find("Person", PP.Person.ID); // Установить новый
				// The position comes from the profession group near the start, recorded under
				// "Position".
				PP.Position.ID = Mig.Find("Position", PP.Position.ID); // Установить новый
				var OldID = PP.ID;
				var NewID = NewDB.PersonPositionAdd(PP);
				Mig.Add("PersonPosition", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Posits.Count);

			// Инвентаризационные описи
			PrintMessage(ClassLoc.S("Инвентаризационные описи"));
			var Invs = new ClassList<ClassInventory>();
			FormMain.DBase.InventoriesLoad(Invs);
			foreach (var Inv in Invs)
			{
				Inv.Person.ID = Mig.Find("Person", Inv.Person.ID); // Установить нового сотрудника
				Inv.Store.ID = Mig.Find("Store", Inv.Store.ID); // Установить нового склада
				var OldID = Inv.ID;
				var NewID = NewDB.InventoryAdd(Inv);
				// The "Inventory" entries are used by the inventory positions that follow.
				Mig.Add("Inventory", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Invs.Count);

			// Позиции инвентаризационных описей
			PrintMessage(ClassLoc.S("Позиции инвентаризационных описей"));
			var InvPoss = new ClassList<ClassInventoryPos>();
			FormMain.DBase.InventoryPosLoad(0, InvPoss);
			foreach (var InvP in InvPoss)
			{
				// A position refers to an inventory, a store, a component and a product, each
				// translated separately.
				InvP.Inventory.ID = Mig.Find("Inventory", InvP.Inventory.ID); // Установить новую
				InvP.Store.ID = Mig.Find("Store", InvP.Store.ID); // Установить новый
				InvP.Comp.ID = Mig.Find("Component", InvP.Comp.ID); // Установить новый
				InvP.Product.ID = Mig.Find("Product", InvP.Product.ID); // Установить новый
				NewDB.InventoryPosAdd(InvP);
				PrintRecord();
			}
			PrintOK(InvPoss.Count);

			// Корректирующие счета-фактуры
			PrintMessage(ClassLoc.S("Корректирующие счета-фактуры"));
			var CorrIns = new ClassList<ClassCorrInv>();
			FormMain.DBase.CorrInvsLoad(CorrIns);
			foreach (var G in CorrIns)
			{
				G.User.ID = Mig.Find("User", G.User.ID); // Установить нового
				// The document is translated through "Doc", so correction invoices must follow the
				// document groups.
				G.Doc.ID = Mig.Find("Doc", G.Doc.ID); // Установить новый
				var OldID = G.ID;
				var NewID = NewDB.CorrInvAdd(G);
				Mig.Add("CorrInv", OldID, NewID);
				PrintRecord();
			}
			PrintOK(CorrIns.Count);

			// Позиции корректирующих счетов-фактур
			PrintMessage(ClassLoc.S("Позиции корректирующих счетов-фактур")); 
			var CorrPoss = new ClassList<ClassCorrPos>();
			FormMain.DBase.CorrPossLoad(0, CorrPoss);
			foreach (var P in CorrPoss)
			{
				P.CorrInv.ID = Mig.Find("CorrInv", P.CorrInv.ID); // Установить новый
				// Correction positions refer to document lines through the "Rec" entries.
				P.Rec.ID = Mig.Find("Rec", P.Rec.ID); // Установить новый
				NewDB.CorrPosAdd(P);
				PrintRecord();
			}
			PrintOK(CorrPoss.Count);

			// Почтовые оповещения
			PrintMessage(ClassLoc.S("Почтовые оповещения"));
			var Notes = new ClassList<ClassNotice>();
			FormMain.DBase.NoticesLoad(Notes);
			foreach (var N in Notes)
			{
				// Notices carry three person references, To, Cc and Bcc, each translated
				// separately.
				N.ToPerson.ID = Mig.Find("Person", N.ToPerson.ID); // Новый
				N.CcPerson.ID = Mig.Find("Person", N.CcPerson.ID); // Новый
				N.BccPerson.ID = Mig.Find("Person", N.BccPerson.ID); // Новый
				var OldID = N.ID;
				var NewID = NewDB.NoticeAdd(N);
				Mig.Add("Notice", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Notes.Count);

			// Технологические процессы
			PrintMessage(ClassLoc.S("Технологические процессы"));
			var TechProcs = new ClassList<ClassTechProc>();
			FormMain.DBase.TechProcsLoad(TechProcs);
			foreach (var TP in TechProcs)
			{
				// Tech processes refer to products; their "TechProc" entries are used by the
				// process operations below.
				TP.Product.ID = Mig.Find("Product", TP.Product.ID); // Новое
				var OldID = TP.ID;
				var NewID = NewDB.TechProcAdd(TP);
				Mig.Add("TechProc", OldID, NewID);
				PrintRecord();
			}
			PrintOK(TechProcs.Count);

			// Операции технологических процессов
			PrintMessage(ClassLoc.S("Операции технологических процессов"));
			var OpsTP = new ClassList<ClassTechProcOp>();
			FormMain.DBase.OpsTPLoad(0, OpsTP, 0);
			foreach (var O in OpsTP)
			{
				// Process operations translate five references, including operations, route maps
				// and partners copied earlier; their "TechProcOp" entries are used by production
				// tasks.
				O.TP.ID = Mig.Find("TechProc", O.TP.ID); // Новый
				O.Operation.ID = Mig.Find("Operation", O.Operation.ID); // Новый
				O.Dept.ID = Mig.Find("Dept", O.Dept.ID); // Новый
				O.Map.ID = Mig.Find("RouteMap", O.Map.ID); // Новый
				O.Partner.ID = Mig.Find("Provider", O.Partner.ID); // Новый
				var OldID = O.ID;
				var NewID = NewDB.OpTPAdd(O);
				Mig.Add("TechProcOp", OldID, NewID);
				PrintRecord();
			}
			PrintOK(OpsTP.Count);

			// Производственные задания
			PrintMessage(ClassLoc.S("Производственные задания"));
			var ProdTasks = new ClassList<ClassProdTask>();
			FormMain.DBase.ProdTasksLoad(ProdTasks);
			foreach (var T in ProdTasks)
			{
				T.Shift.ID = Mig.Find("Shift", T.Shift.ID); // Новый
				T.Person.ID = Mig.Find("Person", T.Person.ID); // Новый
				T.Batch.ID = Mig.Find("Batch", T.Batch.ID); // Новый
				// A task's Operation is a process operation, so it goes through "TechProcOp"
				// rather than "Operation".
				T.Operation.ID = Mig.Find("TechProcOp", T.Operation.ID); // Новый
				NewDB.ProdTaskAdd(T);
				PrintRecord();
			}
			PrintOK(ProdTasks.Count);

			// Банковские реквизиты
			PrintMessage(ClassLoc.S("Банковские реквизиты"));
			var Rekv = new ClassList<ClassAccount>();
			FormMain.DBase.AccountsLoad(0, Rekv);
			foreach (var A in Rekv)
			{
				// Bank details belong to an organization from the provider group.
				A.Org.ID = Mig.Find("Provider", A.Org.ID); // Новая организация
				NewDB.AccountAdd(A);
				PrintRecord();
			}
			PrintOK(Rekv.Count);

			// Контактные лица
			PrintMessage(ClassLoc.S("Контактные лица"));
			var Contacts = new ClassList<ClassContact>();
			FormMain.DBase.ContactsLoad(0, Contacts);
			foreach (var C in Contacts)
			{
				C.Org.ID = Mig.Find("Provider", C.Org.ID); // Новая организация
				var OldID = C.ID;
				var NewID = NewDB.ContactAdd(C);
				// Contacts get "Contact" entries, used by the service orders below.
				Mig.Add("Contact", OldID, NewID);
				PrintRecord();
			}
			PrintOK(Contacts.Count);

			// Сервисные заказы
			PrintMessage(ClassLoc.S("Сервисные заказы"));
			var ServOrders = new ClassList<ClassServiceOrder>();
			FormMain.DBase.ServiceOrdersLoad(ServOrders);
			foreach (var O in ServOrders)
			{
				O.Partner.ID = Mig.Find("Provider", O.Partner.ID); // Новая организация
				O.Contact.ID = Mig.Find("Contact", O.Contact.ID); // Новый контакт
				O.Person.ID = Mig.Find("Person", O.Person.ID); // Новый сотрудник
				var OldID = O.ID;
				// Service order entries are used by service items and by the photo archive.
				var NewID = NewDB.ServiceOrderAdd(O);
				Mig.Add("ServiceOrder", OldID, NewID);
				PrintRecord();
			}
			PrintOK(ServOrders.Count);

			// Состав сервисных заказов
			PrintMessage(ClassLoc.S("Состав сервисных заказов"));
			var SItems = new ClassList<ClassServiceItem>();
			FormMain.DBase.ServiceItemsLoad(0, SItems);
			foreach (var I in SItems)
			{
				I.Order.ID = Mig.Find("ServiceOrder", I.Order.ID); // Новый сервисный заказ
				I.SNo.ID = Mig.Find("SN", I.SNo.ID); // Новый SN
				// Each item translates its service order, serial number and product; items are
				// recorded for the photo archive.
				I.Product.ID = Mig.Find("Product", I.Product.ID); // Новое изделие
				var OldID = I.ID;
				var NewID = NewDB.ServiceItemAdd(I);
				Mig.Add("ServiceItem", OldID, NewID);
				PrintRecord();
			}
			PrintOK(SItems.Count);

			// Составные наименования
			PrintMessage(ClassLoc.S("Составные наименования"));
			var la = new ClassList<ClassRule>();
			var totalRules = 0;
			// Два набора шаблонов - для продукции и услуг
			for (int i = 1; i <= 2; i++)
			{
				// Rules are written without rewriting any reference; both sets are loaded into the
				// same list and each pass adds its count to the total.
				FormMain.DBase.RulesLoad(i, la);
				foreach (var R in la)
				{
					NewDB.RuleAdd(R);
					PrintRecord();
				}
				totalRules += la.Count;
			}
			PrintOK(totalRules);

			// Фотоархив
			PrintMessage(ClassLoc.S("Фотоархив"));
			var Photos = new ClassList<ClassPhoto>();
			FormMain.DBase.PhotoLoad(0, 0, 0, Photos);
			// The photo archive comes last because it refers to serial numbers, service items and
			// service orders, all recorded above.
			foreach (var P in Photos)
			{
				P.SNoID = Mig.Find("SN", P.SNoID); // Новый SN
				P.ServItemID = Mig.Find("ServiceItem", P.ServItemID); // Новый состав сервисного заказа
				P.ServOrderID = Mig.Find("ServiceOrder", P.ServOrderID); // Новый сервисный заказ
				NewDB.PhotoAdd(P);
				PrintRecord();
			}
			PrintOK(Photos.Count);

			// Закрыть базу данных назначения
			txtInfo.AppendText(Environment.NewLine + ClassLoc.S(167011)); // Миграция завершена
			// Scrolls txtInfo so the final line is visible.
			txtInfo.ScrollToCaret();
			statusInfo.Text = ClassLoc.S(167013) + ": 100%"; // Прогресс :
			// The final status shows the overall total gathered by PrintOK instead of the last
			// group's count.
			statusData.Text = ClassLoc.S(151005) + ": " + // Записей прочитано
				AllRecords.ToString();
			Application.DoEvents();
			// The target is closed before the final message box, once everything has been written.
			NewDB.Close();
			MessageBox.Show(
				ClassLoc.S(167011) + Environment.NewLine + // Миграция завершена
				ClassLoc.S(167012), // Перезапустите Комплектовщик
				ClassLoc.S(167007), // Сохранение в базу данных
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		// Запись накладных в новую базу данных
		private void SaveDocs(ClassMigration Migration, ClassDB CloneDB,
			BindingList<ClassDoc> Docs)
		{
			// Rewrites the ten references a document can carry, adds it to the target and records
			// its "Doc" entry, which document lines, document and order links and correction
			// invoices rely on. The caller wraps each call in PrintMessage and PrintOK.
			foreach (var Doc in Docs)
			{
				Doc.Provider.ID = Migration.Find("Provider", Doc.Provider.ID);
				Doc.Product.ID = Migration.Find("Product", Doc.Product.ID);
				Doc.Batch.ID = Migration.Find("Batch", Doc.Batch.ID);
				Doc.Order.ID = Migration.Find("Order", Doc.Order.ID);
				Doc.ReleasedPerson.ID = Migration.Find("Person", Doc.ReleasedPerson.ID);
				Doc.ReceivedPerson.ID = Migration.Find("Person", Doc.ReceivedPerson.ID);
				// The production order reference goes through "Kit", like the other production
				// order references in this run.
				Doc.ProdOrder.ID = Migration.Find("Kit", Doc.ProdOrder.ID);
				Doc.WhomPerson.ID = Migration.Find("Person", Doc.WhomPerson.ID);
				Doc.RequestedPerson.ID = Migration.Find("Person", Doc.RequestedPerson.ID);
				Doc.AllowedPerson.ID = Migration.Find("Person", Doc.AllowedPerson.ID);
				// The source ID is kept before DocAdd so the source and target pair can be
				// recorded after the insert.
				var OldID = Doc.ID;
				var NewID = CloneDB.DocAdd(Doc);
				Migration.Add("Doc", OldID, NewID);
				PrintRecord();
			}
		}
	}
}

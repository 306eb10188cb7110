namespace Comp
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using System.Net.Mail;

	//--- РАБОТА С БД MS SQL ---
	public partial class ClassDB_SQL : ClassDB
	{
		//--- УДАЛЕНИЕ МАГАЗИНА ---
		public override bool StoreDel(int ID)
		{
			// подготовить транзакцию
			Transaction = Connection.BeginTransaction();

			//--- отвязать от него поставщиков ---
			SqlCommand cmd = new SqlCommand(
				"UPDATE Providers SET StoreID = NULL WHERE StoreID = @StoreID", Connection, Transaction);
			// The store row is deleted last: every table that points at it is cleared first inside
			// one transaction, so a failing step rolls back all earlier steps and leaves the store
			// and its links as they were.
			cmd.Parameters.AddWithValue("@StoreID", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			//--- отвязать от других магазинов комплектующие (отсюда) ---
			cmd = new SqlCommand("UPDATE Component SET Store = NULL WHERE Store = @Store", Connection, Transaction);
			cmd.Parameters.AddWithValue("@Store", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			//--- отвязать от него заказы ---
			// заказы на продажу
			cmd = new SqlCommand("UPDATE Kit SET StoreID = NULL WHERE StoreID = @StoreID", Connection, Transaction);
			cmd.Parameters.AddWithValue("@StoreID", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			// заказы на ремонт
			cmd = new SqlCommand("UPDATE CustomerOrder SET StoreID = NULL WHERE StoreID = @StoreID", Connection, Transaction);
			cmd.Parameters.AddWithValue("@StoreID", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			//--- отвязать от него журнал поставок ---
			cmd = new SqlCommand("UPDATE LogShipment SET StoreID = NULL WHERE StoreID = @StoreID", Connection, Transaction);
			cmd.Parameters.AddWithValue("@StoreID", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			// остатки на складе
			cmd = new SqlCommand("UPDATE Rec SET Store = NULL WHERE Store = @Store", Connection, Transaction);
			cmd.Parameters.AddWithValue("@Store", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			cmd = new SqlCommand("UPDATE Stock SET Store = NULL WHERE Store = @Store", Connection, Transaction);
			cmd.Parameters.AddWithValue("@Store", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			//---
			cmd = new SqlCommand("UPDATE Goods SET StoreID = NULL WHERE StoreID = @StoreID", Connection, Transaction);
			cmd.Parameters.AddWithValue("@StoreID", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			cmd = new SqlCommand("UPDATE Workplaces SET StoreID = NULL WHERE StoreID = @StoreID", Connection, Transaction);
			cmd.Parameters.AddWithValue("@StoreID", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			cmd = new SqlCommand("UPDATE Inventory SET StoreID = NULL WHERE StoreID = @StoreID", Connection, Transaction);
			cmd.Parameters.AddWithValue("@StoreID", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			cmd = new SqlCommand("UPDATE InventoryPos SET StoreID = NULL WHERE StoreID = @StoreID", Connection, Transaction);
			cmd.Parameters.AddWithValue("@StoreID", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }

			//-----------------------------
			// собственно, удалить магазин 
			cmd = new SqlCommand("DELETE FROM Store WHERE ID = @ID", Connection, Transaction);
			// Reached only after all referencing columns are set to NULL; running this earlier
			// could fail on a foreign key and would roll back the whole removal.
			cmd.Parameters.AddWithValue("@ID", ID);
			try { cmd.ExecuteNonQuery(); }
			catch { Transaction.Rollback(); return false; }
			//-----------------------------

			Transaction.Commit();
			// The transaction is committed only when every step succeeded; any exception before
			// this point has already rolled back and returned false.
			return true;
		}

		//--- ЗАГРУЗКА ЕД. ИЗМЕРЕНИЯ В КОЛЛЕКЦИЮ ---
		public override bool UnitsLoad()
		{
			// The collection is emptied before the connection check, so with a closed connection
			// the method returns false and leaves _Units empty rather than stale.
			_Units.Clear();
			// если отсутствует подключение
			if (Connection.State != ConnectionState.Open) return false;

			SqlCommand cmd = new SqlCommand("SELECT * FROM [Unit] ORDER BY [ID]", Connection);
			Adapter.SelectCommand = cmd;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			foreach (DataRow r in dataSet.Tables[0].Rows)
			{
				// создать новый объект
				ClassUnit obj = new ClassUnit();
				// заполнить свойствами
				obj.ID = (int)r["ID"];
				// Name and Symbol are cast directly, so a NULL in either column throws here
				// instead of returning false.
				obj.Name = (string)r["Name"];
				obj.Symbol = (string)r["Symbol"];
				// Code may be NULL in the table; the property then keeps the default value of a
				// new ClassUnit.
				if (!r.IsNull("Code")) obj.Code = (string)r["Code"];
				// ... и добавить объект в коллекцию
				_Units.Add(obj);
			}
			return true;	// вернуть сообщение об успехе
		}

		//--- ДОБАВИТЬ ЕД. ИЗМЕРЕНИЯ В БД ---
		public override int UnitAdd(ClassUnit obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("INSERT INTO [Unit] " +
				"([Name], [Symbol], [Code]) VALUES " +
				"(@Name, @Symbol, @Code)", Connection);
			cmd.Parameters.AddWithValue("@Name", obj.Name);
			cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
			// Passing a null obj.Code here is not converted to DBNull, unlike the optional fields
			// of other tables further on.
			cmd.Parameters.AddWithValue("@Code", obj.Code);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть 0
			catch { return 0; }

			// Подготовить команду на получение идентификатора
			cmd.CommandText = "SELECT @@IDENTITY";
			// Выполнить команду - получить идентификатор
			object iNew = cmd.ExecuteScalar();
			// если получен "пустой" объект - вернуть 0
			if (iNew == DBNull.Value) return 0;
			// если получены данные - преобразовать их и получить идентификатор
			int newID = System.Convert.ToInt32(iNew);
			// если идентификатор равен 0 - вернуть 0
			if (newID == 0) return newID;
			// ...иначе - присвоить объекту новый идентификатор
			obj.ID = newID;
			// ...и добавить объект в коллекцию
			_Units.Add(obj);
			return newID;
		}

		//--- ИЗМЕНИТЬ ЕД. ИЗМЕРЕНИЯ В БД ---
		public override bool UnitEdit(ClassUnit obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("UPDATE [Unit] SET " +
				"[Name] = @Name, [Symbol] = @Symbol, [Code] = @Code WHERE [ID] = @ID", Connection);
			cmd.Parameters.AddWithValue("@Name", obj.Name);
			cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
			cmd.Parameters.AddWithValue("@Code", obj.Code);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ ЕД. ИЗМЕРЕНИЯ ИЗ БД ---
		public override bool UnitDel(ClassUnit obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("DELETE FROM [Unit] WHERE [ID] = @ID", Connection);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			// ...и удалить объект из коллекции
			_Units.Remove(obj);
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ ЕД. ИЗМЕРЕНИЯ ИЗ БД ---
		public override bool UnitsDel()
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("DELETE FROM [Unit]", Connection);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- ЗАГРУЗКА КОЭФФИЦИЕНТОВ ЕД. ИЗМЕРЕНИЯ В ТАБЛИЦУ ---
		public override bool UnitKoefLoad(ClassList<ClassUnitK> Koefs)
		{
			Koefs.Clear();
			// если отсутствует подключение
			if (Connection.State != ConnectionState.Open) return false;

			// LEFT JOIN keeps coefficients whose base or alternative unit row is gone; the string
			// casts of Name1 and Name2 below would then throw on the NULL name.
			SqlCommand cmd = new SqlCommand(
				"SELECT uk.*, U1.Name AS Name1, U2.Name AS Name2 " +
				"FROM UnitKoef AS uk LEFT JOIN Unit AS U1 ON uk.BaseUnitID = U1.ID " +
				"LEFT JOIN Unit AS U2 ON uk.AltUnitID = U2.ID ORDER BY U1.Name, Koef, U2.Name", Connection);

			Adapter.SelectCommand = cmd;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			foreach (DataRow r in dataSet.Tables[0].Rows)
			{
				// создать новый объект
				ClassUnitK obj = new ClassUnitK();
				// заполнить свойствами
				obj.ID = (int)r["ID"];
				obj.BaseUnit.ID = (int)r["BaseUnitID"];
				obj.BaseUnit.Name = (string)r["Name1"];
				obj.Koef = (decimal)r["Koef"];
				obj.AltUnit.ID = (int)r["AltUnitID"];
				obj.AltUnit.Name = (string)r["Name2"];
				// A NULL CompID marks a general coefficient that applies to every component;
				// Comp.ID then stays at its default.
				if (!r.IsNull("CompID")) obj.Comp.ID = (int)r["CompID"];
				// ... и добавить объект в коллекцию
				Koefs.Add(obj);
			}

			return true;	// вернуть сообщение об успехе
		}

		//--- ЗАГРУЗКА КОЭФФИЦИЕНТОВ ЕДИНИЦЫ ИЗМЕРЕНИЯ ИЗ БД ПО ОСНОВНОЙ ЕД. ИЗМ. ---
		public override bool UnitKoefLoad(ClassUnitK obj)
		{
			// если отсутствует подключение
			if (Connection.State != ConnectionState.Open) return false;

			// Looks up the coefficient for one pair of base and alternative units; only the first
			// matching row is used if several exist.
			SqlCommand cmd = new SqlCommand("SELECT [ID], [Koef] FROM [UnitKoef] " +
				"WHERE [BaseUnitID] = @BaseUnitID AND [AltUnitID] = @AltUnitID", Connection);
			cmd.Parameters.AddWithValue("@BaseUnitID", obj.BaseUnit.ID);
			cmd.Parameters.AddWithValue("@AltUnitID", obj.AltUnit.ID);
			Adapter.SelectCommand = cmd;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			// если ничего не найдено - вернуть false
			if (dataSet.Tables[0].Rows.Count == 0) return false;

			DataRow r = dataSet.Tables[0].Rows[0];
			obj.ID = (int)r["ID"];
			obj.Koef = (decimal)r["Koef"];
			return true;	// вернуть сообщение об успехе
		}


		//--- ЗАГРУЗКА ДОПОЛНИТЕЛЬНЫХ ЕД. ИЗМЕРЕНИЯ К ОСНОВНОЙ ---
		public override bool UnitKoefFind(ClassUnit objUnit, ClassList<ClassUnitK> Koefs, int CompID = 0)
		{
			// With CompID = 0 the component filter is left out and coefficients for all components
			// are returned.
			Koefs.Clear();
			// если отсутствует подключение
			if (Connection.State != ConnectionState.Open) return false;

			string s = "SELECT Unit.ID AS uid, Unit.Name AS u_name, Unit.Symbol AS u_sym, uk.ID AS ukid, uk.Koef AS uk_k FROM UnitKoef AS uk " +
				"LEFT JOIN [Unit] ON (uk.AltUnitID = Unit.ID) " +
				"WHERE uk.BaseUnitID = @BaseUnitID";
			// если указана id комплектующей
			if (CompID != 0)
				s += " AND (uk.CompID = @CompID OR uk.CompID IS NULL)";
			s += " ORDER BY Unit.Symbol";

			SqlCommand cmd = new SqlCommand(s, Connection);

			cmd.Parameters.AddWithValue("@BaseUnitID", objUnit.ID);
			if (CompID != 0)
				cmd.Parameters.AddWithValue("@CompID", CompID);

			Adapter.SelectCommand = cmd;

			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);

			foreach (DataRow r in dataSet.Tables[0].Rows)
			{
				// создаём новый объект
				ClassUnitK obj = new ClassUnitK();
				// скалярные свойства получаем из запроса
				obj.ID = (int)r["ukid"];
				// All returned coefficients share the caller's ClassUnit instance as their base
				// unit rather than a copy.
				obj.BaseUnit = objUnit;
				obj.Koef = (decimal)r["uk_k"];
				obj.AltUnit.ID = (int)r["uid"];
				obj.AltUnit.Name = (string)r["u_name"];
				obj.AltUnit.Symbol = (string)r["u_sym"];
				// The factor is also stored on the alternative unit so it can be used without
				// going back to the coefficient object.
				obj.AltUnit.Koef = (decimal)r["uk_k"];
				// и добавить объект в коллекцию
				Koefs.Add(obj);
			}
			return true;	// вернуть сообщение об успехе
		}

		//--- ДОБАВИТЬ КОЭФФИЦИЕНТ В БД ---
		public override int UnitKoefAdd(ClassUnitK obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("INSERT INTO [UnitKoef] " +
				"([BaseUnitID], [Koef], [AltUnitID], CompID) VALUES " +
				"(@BaseUnitID, @Koef, @AltUnitID, @CompID)", Connection);
			cmd.Parameters.AddWithValue("@BaseUnitID", obj.BaseUnit.ID);
			cmd.Parameters.AddWithValue("@Koef", obj.Koef);
			cmd.Parameters.AddWithValue("@AltUnitID", obj.AltUnit.ID);
			// если для комплектующей
			if (obj.Comp.ID != 0) cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
			else cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть 0
			catch { return 0; }

			// Подготовить команду на получение идентификатора
			cmd.CommandText = "SELECT @@IDENTITY";
			// Выполнить команду - получить идентификатор
			object iNew = cmd.ExecuteScalar();
			// если получен "пустой" объект - вернуть 0
			if (iNew == DBNull.Value) return 0;
			// если получены данные - преобразовать их и получить идентификатор
			int newID = System.Convert.ToInt32(iNew);
			// если идентификатор равен 0 - вернуть 0
			if (newID == 0) return newID;
			// ...иначе - присвоить объекту новый идентификатор
			obj.ID = newID;
			return newID;
		}

		//--- ИЗМЕНИТЬ КОЭФФИЦИЕНТ В БД ---
		public override bool UnitKoefEdit(ClassUnitK obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("UPDATE [UnitKoef] SET " +
				"[BaseUnitID] = @BaseUnitID, [Koef] = @Koef, [AltUnitID] = @AltUnitID, CompID = @CompID WHERE [ID] = @ID", Connection);
			cmd.Parameters.AddWithValue("@BaseUnitID", obj.BaseUnit.ID);
			cmd.Parameters.AddWithValue("@Koef", obj.Koef);
			cmd.Parameters.AddWithValue("@AltUnitID", obj.AltUnit.ID);
			// если для комплектующей
			if (obj.Comp.ID != 0) cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
			else cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
			// @ID is the only key; all other columns, including CompID, are overwritten with the
			// object's current values.
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ КОЭФФИЦИЕНТ ИЗ БД ---
		public override bool UnitKoefDel(ClassUnitK obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("DELETE FROM [UnitKoef] WHERE [ID] = @ID", Connection);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ КОЭФФИЦИЕНТЫ ИЗ БД ---
		public override bool UnitKoefDelAll()
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("DELETE FROM [UnitKoef]", Connection);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- ЗАГРУЗКА ВАЛЮТ В КОЛЛЕКЦИЮ ---
		public override bool CurrenciesLoad()
		{
			// Cleared before the connection check, so a closed connection leaves _Currencies
			// empty.
			_Currencies.Clear();
			// если отсутствует подключение
			if (Connection.State != ConnectionState.Open) return false;

			SqlCommand cmd = new SqlCommand("SELECT * FROM [Curr] ORDER BY [ID]", Connection);
			Adapter.SelectCommand = cmd;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			foreach (DataRow r in dataSet.Tables[0].Rows)
			{
				// создать новый объект
				ClassCurrency obj = new ClassCurrency();
				// заполнить свойствами
				obj.ID = (int)r["ID"];
				obj.Name = (string)r["Name"];
				obj.Symbol = (string)r["Symbol"];
				// Code is cast without a NULL check, unlike in UnitsLoad, so every currency row
				// must have a Code.
				obj.Code = (string)r["Code"];
				// ... и добавить объект в коллекцию
				_Currencies.Add(obj);
			}
			return true;	// вернуть сообщение об успехе
		}

		//--- ДОБАВИТЬ ВАЛЮТУ В БД ---
		public override int CurrencyAdd(ClassCurrency obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("INSERT INTO [Curr] " +
				"([Name], [Symbol], [Code]) VALUES " +
				"(@Name, @Symbol, @Code)", Connection);
			cmd.Parameters.AddWithValue("@Name", obj.Name);
			cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
			cmd.Parameters.AddWithValue("@Code", obj.Code);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть 0
			catch { return 0; }

			// Подготовить команду на получение идентификатора
			cmd.CommandText = "SELECT @@IDENTITY";
			// Выполнить команду - получить идентификатор
			object iNew = cmd.ExecuteScalar();
			// если получен "пустой" объект - вернуть 0
			if (iNew == DBNull.Value) return 0;
			// если получены данные - преобразовать их и получить идентификатор
			int newID = System.Convert.ToInt32(iNew);
			// если идентификатор равен 0 - вернуть 0
			if (newID == 0) return newID;
			// ...иначе - присвоить объекту новый идентификатор
			obj.ID = newID;
			// ...и добавить объект в коллекцию
			_Currencies.Add(obj);
			return newID;
		}

		//--- ИЗМЕНИТЬ ВАЛЮТУ В БД ---
		public override bool CurrencyEdit(ClassCurrency obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("UPDATE [Curr] SET " +
				"[Name] = @Name, [Symbol] = @Symbol, [Code] = @Code WHERE [ID] = @ID", Connection);
			cmd.Parameters.AddWithValue("@Name", obj.Name);
			cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
			cmd.Parameters.AddWithValue("@Code", obj.Code);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ ВАЛЮТУ ИЗ БД ---
		public override bool CurrencyDel(ClassCurrency obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("DELETE FROM [Curr] WHERE [ID] = @ID", Connection);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			// ...и удалить объект из коллекции
			_Currencies.Remove(obj);
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ ВАЛЮТЫ ИЗ БД, КРОМЕ БАЗОВОЙ---
		public override bool CurrenciesDel()
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("DELETE FROM [Curr] WHERE [ID] <> @ID", Connection);
			// Every currency except the base one is deleted, so the base currency always survives
			// this call.
			cmd.Parameters.AddWithValue("@ID", BaseCurrency.ID);

			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- ЗАГРУЗКА СТАТУСОВ В КОЛЛЕКЦИЮ ---
		public override bool StatusesLoad()
		{
			_Statuses.Clear();
			// если отсутствует подключение
			if (Connection.State != ConnectionState.Open) return false;

			SqlCommand cmd = new SqlCommand("SELECT * FROM [Status] ORDER BY [ID]", Connection);
			Adapter.SelectCommand = cmd;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			foreach (DataRow r in dataSet.Tables[0].Rows)
			{
				// создать новый объект
				ClassStatus obj = new ClassStatus();
				// заполнить свойствами
				obj.ID = (int)r["ID"];
				obj.Name = (string)r["Name"];
				// необязательные поля
				if (!r.IsNull("Color")) obj.Color = (int)r["Color"];
				if (!r.IsNull("Kind")) obj.Kind = (int)r["Kind"];
				// ... и добавить объект в коллекцию
				_Statuses.Add(obj);
			}
			return true;	// вернуть сообщение об успехе
		}

		//--- ДОБАВИТЬ СТАТУС В БД ---
		public override int StatusAdd(ClassStatus obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("INSERT INTO [Status] " +
				"([Name], Color, Kind) VALUES " +
				"(@Name, @Color, @Kind)", Connection);
			cmd.Parameters.AddWithValue("@Name", obj.Name);
			// A null Color is stored as NULL; Kind is written as set on the object.
			if (obj.Color != null) cmd.Parameters.AddWithValue("@Color", obj.Color.Value);
			else cmd.Parameters.AddWithValue("@Color", DBNull.Value);
			cmd.Parameters.AddWithValue("@Kind", obj.Kind);

			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть 0
			catch { return 0; }

			// Подготовить команду на получение идентификатора
			cmd.CommandText = "SELECT @@IDENTITY";
			// Выполнить команду - получить идентификатор
			object iNew = cmd.ExecuteScalar();
			// если получен "пустой" объект - вернуть 0
			if (iNew == DBNull.Value) return 0;
			// если получены данные - преобразовать их и получить идентификатор
			int newID = System.Convert.ToInt32(iNew);
			// если идентификатор равен 0 - вернуть 0
			if (newID == 0) return newID;
			// ...иначе - присвоить объекту новый идентификатор
			obj.ID = newID;
			// ...и добавить объект в коллекцию
			_Statuses.Add(obj);
			return newID;
		}

		//--- ИЗМЕНИТЬ СТАТУС В БД ---
		public override bool StatusEdit(ClassStatus obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("UPDATE [Status] SET " +
				"[Name] = @Name, Color = @Color, Kind = @Kind WHERE [ID] = @ID", Connection);
			cmd.Parameters.AddWithValue("@Name", obj.Name);
			if (obj.Color != null) cmd.Parameters.AddWithValue("@Color", obj.Color.Value);
			else cmd.Parameters.AddWithValue("@Color", DBNull.Value);
			// Kind is written on edit as on add.
			cmd.Parameters.AddWithValue("@Kind", obj.Kind);
			cmd.Parameters.AddWithValue("@ID", obj.ID);

			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ СТАТУС ИЗ БД ---
		public override bool StatusDel(ClassStatus obj)
		{
			// подготовить транзакцию
			Transaction = Connection.BeginTransaction();

			// у всех компл., которые имели удалённый статус, установить NULL
			SqlCommand cmd = new SqlCommand("UPDATE [Component] SET [StatusID] = NULL WHERE [StatusID] = @ID", Connection, Transaction);
			// Components holding this status are detached before the delete in the same
			// transaction, so a failing delete also restores their StatusID.
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { Transaction.Rollback(); return false; }

			// удалить объект их БД
			cmd = new SqlCommand("DELETE FROM [Status] WHERE [ID] = @ID", Connection, Transaction);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { Transaction.Rollback(); return false; }

			// The collection is updated only after commit, so a rolled-back delete leaves the
			// status in _Statuses.
			Transaction.Commit();

			// ...и удалить объект из коллекции
			_Statuses.Remove(obj);
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ СТАТУСЫ ИЗ БД ---
		public override bool StatusDelAll()
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("DELETE FROM [Status]", Connection);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- ЗАГРУЗКА ЧИСЛОВЫХ ХАРАКТЕРИСТИК В КОЛЛЕКЦИЮ ---
		public override bool NParamsLoad(ClassList<ClassNParam> NParams)
		{
			// Cleared before the connection check, so a closed connection returns false with an
			// empty list.
			NParams.Clear();
			// если отсутствует подключение
			if (Connection.State != ConnectionState.Open) return false;

			// LEFT JOIN keeps parameters without a unit; UnitID and u_name are then NULL and the
			// unit stays at its defaults.
			SqlCommand cmd = new SqlCommand(
				"SELECT NPar.*, Unit.Name AS u_name FROM NPar " +
				"LEFT JOIN Unit ON NPar.UnitID = Unit.ID ORDER BY NPar.Name", Connection);
			Adapter.SelectCommand = cmd;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			foreach (DataRow r in dataSet.Tables[0].Rows)
			{
				// создать новый объект
				ClassNParam obj = new ClassNParam();
				// заполнить свойствами
				obj.ID = (int)r["ID"];
				obj.Name = (string)r["Name"];
				obj.Symbol = (string)r["Symbol"];
				if (!r.IsNull("UnitID")) obj.Unit.ID = (int)r["UnitID"];
				if (!r.IsNull("u_name")) obj.Unit.Name = (string)r["u_name"];
				// ... и добавить объект в коллекцию
				NParams.Add(obj);
			}
			return true;	// вернуть сообщение об успехе
		}

		//--- ДОБАВИТЬ ЧИСЛОВУЮ ХАРАКТЕРИСТИКУ В БД ---
		public override int NParamAdd(ClassNParam obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("INSERT INTO [NPar] " +
				"([Name], [Symbol], [UnitID]) VALUES " +
				"(@Name, @Symbol, @UnitID)", Connection);
			cmd.Parameters.AddWithValue("@Name", obj.Name);
			cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
			// если известна единица измерения
			if (obj.Unit.ID != 0) cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
			else cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть 0
			catch { return 0; }

			// Подготовить команду на получение идентификатора
			cmd.CommandText = "SELECT @@IDENTITY";
			// Выполнить команду - получить идентификатор
			object iNew = cmd.ExecuteScalar();
			// если получен "пустой" объект - вернуть 0
			if (iNew == DBNull.Value) return 0;
			// если получены данные - преобразовать их и получить идентификатор
			int newID = System.Convert.ToInt32(iNew);
			// если идентификатор равен 0 - вернуть 0
			if (newID == 0) return newID;
			// ...иначе - присвоить объекту новый идентификатор
			obj.ID = newID;
			// The new parameter is not added to any collection here; the caller keeps its list up
			// to date.
			return newID;
		}

		//--- ИЗМЕНИТЬ ЧИСЛОВУЮ ХАРАКТЕРИСТИКУ В БД ---
		public override bool NParamEdit(ClassNParam obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("UPDATE [NPar] SET " +
				"[Name] = @Name, [Symbol] = @Symbol, [UnitID] = @UnitID WHERE [ID] = @ID", Connection);
			cmd.Parameters.AddWithValue("@Name", obj.Name);
			cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
			// если известна единица измерения
			if (obj.Unit.ID != 0) cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
			else cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
			cmd.Parameters.AddWithValue("@ID", obj.ID);

			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ ЧИСЛОВУЮ ХАРАКТЕРИСТИКУ ИЗ БД ---
		public override bool NParamDel(ClassNParam obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("DELETE FROM [NPar] WHERE [ID] = @ID", Connection);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- УДАЛИТЬ ЧИСЛОВЫЕ ХАРАКТЕРИСТИКИ ИЗ БД ---
		public override bool NParamsDel()
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("DELETE FROM [NPar]", Connection);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть false
			catch { return false; }
			return true;	// вернуть сообщение об успехе
		}

		//--- ЗАГРУЗКА СОСТАВНЫХ ХАРАКТЕРИСТИК В КОЛЛЕКЦИЮ ---
		public override bool SParamsLoad(ClassList<ClassSParam> SParams)
		{
			SParams.Clear();
			// если отсутствует подключение
			if (Connection.State != ConnectionState.Open) return false;

			// Six separate joins to NPar, one per slot P0 to P5; each slot may be NULL and then
			// yields NULL name and symbol.
			SqlCommand cmd = new SqlCommand(
				"SELECT s.*, P0.Name AS Name0, P0.Symbol AS Symbol0, P1.Name AS Name1, P1.Symbol AS Symbol1, " +
				"P2.Name AS Name2, P2.Symbol AS Symbol2, P3.Name AS Name3, P3.Symbol AS Symbol3, " +
				"P4.Name AS Name4, P4.Symbol AS Symbol4, P5.Name AS Name5, P5.Symbol AS Symbol5 FROM " +
				"(((((SPar AS s LEFT JOIN NPar AS P0 ON s.P0ID = P0.ID) LEFT JOIN NPar AS P1 ON s.P1ID = P1.ID) " +
				"LEFT JOIN NPar AS P2 ON s.P2ID = P2.ID) LEFT JOIN NPar AS P3 ON s.P3ID = P3.ID) " +
				"LEFT JOIN NPar AS P4 ON s.P4ID = P4.ID) LEFT JOIN NPar AS P5 ON s.P5ID = P5.ID ORDER BY s.Name", Connection);
			Adapter.SelectCommand = cmd;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			foreach (DataRow r in dataSet.Tables[0].Rows)
			{
				// создать новый объект
				ClassSParam obj = new ClassSParam();
				// заполнить свойствами
				obj.ID = (int)r["ID"];
				obj.Name = (string)r["Name"];
				// Every slot is optional, so each ID, name and symbol is read only when not NULL
				// and unused slots keep their defaults.
				if (!r.IsNull("P0ID")) obj.Par0.ID = (int)r["P0ID"];
				if (!r.IsNull("Name0")) obj.Par0.Name = (string)r["Name0"];
				if (!r.IsNull("Symbol0")) obj.Par0.Symbol = (string)r["Symbol0"];
				if (!r.IsNull("P1ID")) obj.Par1.ID = (int)r["P1ID"];
				if (!r.IsNull("Name1")) obj.Par1.Name = (string)r["Name1"];
				if (!r.IsNull("Symbol1")) obj.Par1.Symbol = (string)r["Symbol1"];
				if (!r.IsNull("P2ID")) obj.Par2.ID = (int)r["P2ID"];
				if (!r.IsNull("Name2")) obj.Par2.Name = (string)r["Name2"];
				if (!r.IsNull("Symbol2")) obj.Par2.Symbol = (string)r["Symbol2"];
				if (!r.IsNull("P3ID")) obj.Par3.ID = (int)r["P3ID"];
				if (!r.IsNull("Name3")) obj.Par3.Name = (string)r["Name3"];
				if (!r.IsNull("Symbol3")) obj.Par3.Symbol = (string)r["Symbol3"];
				if (!r.IsNull("P4ID")) obj.Par4.ID = (int)r["P4ID"];
				if (!r.IsNull("Name4")) obj.Par4.Name = (string)r["Name4"];
				if (!r.IsNull("Symbol4")) obj.Par4.Symbol = (string)r["Symbol4"];
				if (!r.IsNull("P5ID")) obj.Par5.ID = (int)r["P5ID"];
				if (!r.IsNull("Name5")) obj.Par5.Name = (string)r["Name5"];
				if (!r.IsNull("Symbol5")) obj.Par5.Symbol = (string)r["Symbol5"];
				// ... и добавить объект в коллекцию
				SParams.Add(obj);
			}
			return true;	// вернуть сообщение об успехе
		}

		//--- ДОБАВИТЬ СОСТАВНУЮ ХАРАКТЕРИСТИКУ В БД ---
		public override int SParamAdd(ClassSParam obj)
		{
			// Подготовить команду к выполнению
			SqlCommand cmd = new SqlCommand("INSERT INTO [SPar] " +
				"([Name], [P0ID], [P1ID], [P2ID], [P3ID], [P4ID], [P5ID]) VALUES " +
				"(@Name, @P0ID, @P1ID, @P2ID, @P3ID, @P4ID, @P5ID)", Connection);
			cmd.Parameters.AddWithValue("@Name", obj.Name);
			// если известна числ. характ.
			if (obj.Par0.ID != 0) cmd.Parameters.AddWithValue("@P0ID", obj.Par0.ID);
			else cmd.Parameters.AddWithValue("@P0ID", DBNull.Value);
			if (obj.Par1.ID != 0) cmd.Parameters.AddWithValue("@P1ID", obj.Par1.ID);
			else cmd.Parameters.AddWithValue("@P1ID", DBNull.Value);
			if (obj.Par2.ID != 0) cmd.Parameters.AddWithValue("@P2ID", obj.Par2.ID);
			else cmd.Parameters.AddWithValue("@P2ID", DBNull.Value);
			if (obj.Par3.ID != 0) cmd.Parameters.AddWithValue("@P3ID", obj.Par3.ID);
			else cmd.Parameters.AddWithValue("@P3ID", DBNull.Value);
			if (obj.Par4.ID != 0) cmd.Parameters.AddWithValue("@P4ID", obj.Par4.ID);
			else cmd.Parameters.AddWithValue("@P4ID", DBNull.Value);
			if (obj.Par5.ID != 0) cmd.Parameters.AddWithValue("@P5ID", obj.Par5.ID);
			else cmd.Parameters.AddWithValue("@P5ID", DBNull.Value);
			// Выполнить команду
			try { cmd.ExecuteNonQuery(); }
			// если ошибка - вернуть 0
			catch { return 0; }

			// Подготовить команду на получение идентификатора
			cmd.CommandText = "SELECT @@IDENTITY";
			// Выполнить команду - получить идентификатор
			object iNew = cmd.ExecuteScalar();
			// если получен "пустой" объект - вернуть 0
			if (iNew == DBNull.Value) return 0;
			// если получены данные - преобразовать их и получить идентификатор
			int newID = System.Convert.ToInt32(iNew);
			// если идентификатор равен 0 - вернуть 0
			if (newID == 0) return newID;
			// ...иначе - присвоить объекту новый идентификатор
			obj.ID = newID;
			// The new composite parameter gets its ID but is not added to a collection here.
			return newID;
		}

	}

}

/*
 * Implements the MySQL storage for ClassDB. It opens a MySqlConnection from connection settings,
 * then reads and writes the info, user, person, body, symbol and manufacturer tables with
 * parameterized commands. Load methods run a SELECT through one shared MySqlDataAdapter into a
 * fresh DataSet. They rebuild an in-memory list from the rows and read optional columns only when
 * they are not NULL. Write methods run one command each, catch any exception and report failure as
 * false or 0; several also update a cached list, but only after the command succeeds. Open must
 * run before any other call, because every method works on the Connection field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;


namespace Comp
{
  public partial class ClassDB_MySQL : ClassDB
  {
    /// <summary>
    /// The single connection used by every command in this class; each Open call replaces it.
    /// </summary>
    private MySqlConnection Connection;
    /// <summary>
    /// Only InfoLoad attaches this transaction to a command; no other query here uses it.
    /// </summary>
    private MySqlTransaction Transaction;

    /// <summary>
    /// One adapter shared by every load and find method. Each sets SelectCommand just before Fill,
    /// so these calls must run one at a time.
    /// </summary>
    private MySqlDataAdapter Adapter;

    /// <summary>
    /// Exposes the MySQL connection through the provider-neutral DbConnection type declared by the
    /// base class; it is null until Open has run.
    /// </summary>
    public override DbConnection Conn
    {
      get
      {
        return Connection;
      }
    }

    /// <summary>
    /// Refresh events required by the base class; no method in this file raises them.
    /// </summary>
    public override event DelegatePayOrderRefresh EventPayOrderRefresh;
    public override event DelegateOrderPosRefresh EventOrderPosRefresh;
    public override event DelegateCustomerOrderPosRefresh EventCustomerOrderPosRefresh;

    public override event DelegateProductRefresh EventProductRefresh;

    #region Database ---------------------------------------------
    /// <summary>
    /// Конструктор
    /// </summary>
    public ClassDB_MySQL()
    {
      // Creates the adapter and the cached collections up front, so the load methods can call
      // Clear on them even before the database is opened.
      Adapter = new MySqlDataAdapter();
      _Users = new ClassUsers();
      _Units = new ClassList<ClassUnit>();
      _Currencies = new ClassList<ClassCurrency>();
      _Statuses = new ClassList<ClassStatus>();
      _SParams = new ClassList<ClassSParam>();
      _Bodies = new ClassList<ClassBody>();
      _Symbols = new ClassList<ClassSymbol>();
      _Manufacturers= new ClassList<ClassManufacturer>();
      _Providers = new ClassList<ClassProvider>();
      _Kits = new ClassList<ClassKit>();
      _Groups = new ClassGroups();
      _Products = new ClassProducts();
      _Links = new ClassLinks();
      _Stores = new ClassStores();
      _Rules = new ClassRules();
      _Roles = new ClassList<ClassRole>();
    }

    /// <summary>
    /// Открыть базу данных(в конфиге)
    /// </summary>
    /// <returns>успех</returns>
    public override bool Open()
    {
      // Builds the connection string by plain concatenation of the configured server, port, login,
      // password and database, each inserted as-is.
      string ConnectStr = "Server=" + FormMain.Conf.MySQLServer + 
                          ";Port=" + FormMain.Conf.MySQLPort + 
                          ";User ID=" + FormMain.Conf.MySQLLogin + 
                          ";Password=" + FormMain.Conf.MySQLPassword + 
                          ";Database=" + FormMain.Conf.MySQLDB;
            // The field is replaced before the open attempt, so after a failed open IsDBOpen
            // reports false for the new, unopened connection.
            Connection = new MySqlConnection(ConnectStr);
      try
      {
        Connection.Open();
      }
      catch (Exception e)
      {
        // The exception text is kept in _LastError so the caller can show why the open failed; the
        // method itself only returns false.
        _LastError = e.Message;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Подключиться к базе данных
    /// </summary>
    /// <param name="Server">Сервер</param>
    /// <param name="Port">Порт</param>
    /// <param name="Login">Логин</param>
    /// <param name="Password">Пароль</param>
    /// <param name="DB">База данных</param>
    /// <returns>успех</returns>
    public bool Open(string Server, string Port, string Login, string Password, string DB)
    {
      // Same steps as the parameterless Open, but the settings come from the arguments instead of
      // the configuration.
      string ConnectStr = "Server=" + Server +
                          ";Port=" + Port +
                          ";User ID=" + Login +
                          ";Password=" + Password +
                          ";Database=" + DB;
      Connection = new MySqlConnection(ConnectStr);
      try
      {
        Connection.Open();
      }
      catch (Exception e)
      {
        _LastError = e.Message;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Закрыть соединение с Базой данных
    /// </summary>
    public override void Close()
    {
      // Closes only an open connection; a closed or broken one is left as it is. Connection is
      // read directly, so Open must have run first.
      if (Connection.State == ConnectionState.Open)
      {
        Connection.Close();
      }
    }

    /// <summary>
    /// Проверка открыта ли База данных
    /// </summary>
    /// <returns>TRUE - открыта / FALSE - закрыта</returns>
    public override bool IsDBOpen()
    {
      // Only the Open state counts; Connecting or Broken also report false.
      if (Connection.State == ConnectionState.Open)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Загрузить все данные из Базы данных
    /// </summary>
    public override void LoadData()
    {
      // Loads in a fixed order: info and roles, then users, the reference lists, groups, products,
      // stores and two rule lists. ReservesCancelByDate runs last, once everything is in memory.
      // Return values are ignored, so one failed step does not stop the later ones.
      InfoLoad();

      RolesLoad();

      UsersLoad();
      UnitsLoad();
      CurrenciesLoad();
      StatusesLoad();
      // SParamsLoad and StoresLoad take the target list as an argument, so the cached fields are
      // passed in to be filled.
      SParamsLoad(_SParams);
      BodiesLoad();
      SymbolsLoad();
      // An empty name means no filter, so every manufacturer is loaded.
      ManufacturersLoad("");
      ProvidersLoad(0, null);
      KitsLoad(null, null);
            GroupsLoad();
      ProductsLoad();
            ManProsLoad();
            ComSupLoad();
            StoresLoad(_Stores);
            // RulesLoad runs twice: key 1 fills CompDisplayNamePositions and key 2 fills
            // ProductDisplayNamePositions.
            RulesLoad(1, _Rules.CompDisplayNamePositions);
            RulesLoad(2, _Rules.ProductDisplayNamePositions);

      ReservesCancelByDate();
    }
    #endregion
    #region Info -------------------------------------------------
    /// <summary>
    /// Загрузка записи информации
    /// </summary>
    /// <returns>успех</returns>
    public override bool InfoLoad()
    {
      // Returns false without touching _Info when the connection is not open.
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }
      // Info is read as a single-record table; only the first returned row is used.
      MySqlCommand cmd = new MySqlCommand("SELECT * FROM Info", Connection);
      // Enlists this query in the current Transaction; a null transaction leaves it running on its
      // own.
      cmd.Transaction = Transaction;
      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      // An empty Info table counts as failure and leaves _Info unchanged.
      if (Data.Tables[0].Rows.Count == 0)
      {
        return false;
      }
      DataRow _row = Data.Tables[0].Rows[0];

      // Version must arrive as a 32-bit integer for the direct cast. Login goes through
      // Convert.ToBoolean, so a numeric 0 or 1 column works.
      _Info.Version = (int)_row["Version"];
      _Info.Login = Convert.ToBoolean(_row["Login"]);
      // Mode and CurrID are read only if the column exists, so an older Info table without these
      // columns still loads. A NULL Mode or CurrID leaves the current value unchanged.
      if (Data.Tables[0].Columns.Contains("Mode") && !_row.IsNull("Mode"))
      {
        _Info.Mode = Convert.ToBoolean(_row["Mode"]);
      }
      if (Data.Tables[0].Columns.Contains("CurrID") && !_row.IsNull("CurrID"))
      {
        _Info.CurrID = (int)_row["CurrID"];
      }

      return true;
    }

    /// <summary>
    /// Редактирование записи информации (Версия, Блокировка входа в программу)
    /// </summary>
    /// <param name="Login">Блокировка входа в программу</param>
    /// <param name="Mode">Режим ввода нулей в номиналах</param>
    /// <returns>Успех</returns>
    public override bool InfoEdit(bool Login, bool Mode)
    {
      // The UPDATE has no WHERE clause, so it writes every Info row, matching the single-row
      // reading in InfoLoad.
      MySqlCommand cmd = new MySqlCommand("UPDATE Info SET Login = @Login, Mode = @Mode", Connection);
      cmd.Parameters.AddWithValue("@Login", Login);
      cmd.Parameters.AddWithValue("@Mode", Mode);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // The cached _Info is changed only after the write succeeds, so a failed UPDATE leaves the
      // cached values as they were.
      _Info.Login = Login;
      _Info.Mode = Mode;
      return true;
    }

    /// <summary>
    /// Редактирование номера валюты
    /// </summary>
    /// <param name="CurrID">Номер валюты</param>
    /// <returns>Успех</returns>
    public override bool InfoEditCurr(int CurrID)
    {
      // Like InfoEdit, this updates every Info row and refreshes _Info.CurrID only on success.
      MySqlCommand cmd = new MySqlCommand("UPDATE Info SET CurrID = @CurrID", Connection);
      cmd.Parameters.AddWithValue("@CurrID", CurrID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      _Info.CurrID = CurrID;
      return true;
    }

    /// <summary>
    /// Stores the settings text in Info.Settings for every row. Unlike the other Info edits,
    /// nothing is cached in memory.
    /// </summary>
    public override bool InfoEditSettings(string SettingsJSON)
    {
      MySqlCommand cmd = new MySqlCommand("UPDATE Info SET Settings = @SettingsJSON", Connection);
      cmd.Parameters.AddWithValue("@SettingsJSON", SettingsJSON);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Reads Info.Settings into the ref argument. When the column is missing or NULL, the argument
    /// keeps the caller's value and the method still returns true; only a closed connection or an
    /// empty Info table returns false.
    /// </summary>
    public override bool InfoLoadSettings(ref string SettingsJSON)
    {
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }
      MySqlCommand cmd = new MySqlCommand("SELECT Settings FROM Info", Connection);
      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      if (Data.Tables[0].Rows.Count == 0)
      {
        return false;
      }
      DataRow _row = Data.Tables[0].Rows[0];
      if (Data.Tables[0].Columns.Contains("Settings") && !_row.IsNull("Settings"))
      {
        SettingsJSON = (string)_row["Settings"];
      }
      return true;
    }

    #endregion
    #region Users ------------------------------------------------

    /// <summary>
    /// Загрузка всех записей пользователей
    /// </summary>
    /// <returns>успех</returns>
    public override bool UsersLoad()
    {
      // The cache is cleared before the connection check, so a closed connection leaves _Users
      // empty and returns false.
      _Users.Clear();
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }
      // Rows come back sorted by Name, and users are added in that order.
      MySqlCommand cmd = new MySqlCommand("SELECT * FROM Users ORDER BY Name", Connection);
      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      foreach (DataRow _row in Data.Tables[0].Rows)
      {
        ClassUser obj = new ClassUser();

        obj.ID = (int)_row["ID"];
        obj.Name = (string)_row["Name"];
        obj.Password = (string)_row["Password"];
        // For each optional column, a NULL leaves the matching property as the new ClassUser set
        // it.
        if (!_row.IsNull("RoleID"))
        {
          obj.Role.ID = (int)_row["RoleID"];
        }
        if (!_row.IsNull("Hidden"))
        {
          obj.Hidden = Convert.ToBoolean(_row["Hidden"]);
        }
        if (!_row.IsNull("PersonID"))
        {
          obj.Person.ID = (int)_row["PersonID"];
        }
        if (!_row.IsNull("Roles"))
        {
          // The Roles column text is passed to GetListFromJsonCopy; UserAdd and UserEdit write it
          // back from GetJsonFromListCopy.
          obj.GetListFromJsonCopy((string)_row["Roles"]);
        }
        _Users.Add(obj);
      }
      // Runs once, after every row is added, so it works on the complete list.
      _Users.LoadRoles();
      return true;
    }

    /// <summary>
    /// Загрузка UI параметров пользователя
    /// </summary>
    /// <param name="ID">ID пользователя</param>
    /// <param name="XML">UI параметры </param>
    /// <returns>успех</returns>
    public override bool UserLoadUI(int ID, out string XML)
    {
      // The out value is set to an empty string first, so callers get "" on every false return and
      // when UI is NULL.
      XML = "";
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }
      MySqlCommand cmd = new MySqlCommand("SELECT * FROM Users WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", ID);

      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      if (Data.Tables[0].Rows.Count == 0)
      {
        return false;
      }
      DataRow _row = Data.Tables[0].Rows[0];
      if (!_row.IsNull("UI"))
      {
        XML = (string)_row["UI"];
      }
      return true;
    }

    /// <summary>
    /// Добавление записи пользователя
    /// </summary>
    /// <param name="obj">Пользователь</param>
    /// <returns>ID записи</returns>
    public override int UserAdd(ClassUser obj)
    {
      // Inserts the user and then reads back the new key. It returns 0 for a failed insert or a
      // missing key; only a non-zero key is stored on obj, and only then is obj added to _Users.
      MySqlCommand cmd = new MySqlCommand("INSERT INTO Users (Name, Password, RoleID, Hidden, PersonID, Roles) VALUES (@Name, @Password, @RoleID, @Hidden, @PersonID, @Roles)", Connection);

      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Password", obj.Password);
      // A role ID of 0 is written as NULL, so no role is stored; PersonID is written as-is, even
      // when it is 0.
      if (obj.Role.ID != 0)
      {
        cmd.Parameters.AddWithValue("@RoleID", obj.Role.ID);
      }
      else
      {
        cmd.Parameters.AddWithValue("@RoleID", DBNull.Value);
      }
      cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);
      cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
      cmd.Parameters.AddWithValue("@Roles", obj.GetJsonFromListCopy());

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }

      // Reuses the same command on the same connection. In MySQL, @@IDENTITY gives the last
      // auto-increment value generated on this connection, which is the row just inserted; the old
      // parameters stay attached but are not used.
      cmd.CommandText = "SELECT @@IDENTITY";
      Object _ID = cmd.ExecuteScalar();
      if (_ID == DBNull.Value) { return 0; }
      int id = Convert.ToInt32(_ID);
      if (id == 0) { return 0; }

      obj.ID = id;
      _Users.Add(obj);

      return id;
    }

    /// <summary>
    /// Редактирование записи пользователя
    /// </summary>
    /// <param name="obj">Пользователь</param>
    /// <returns>успех</returns>
    public override bool UserEdit(ClassUser obj)
    {
      // Writes every user column with the same NULL rule for RoleID as UserAdd. The in-memory list
      // is not touched, and an ID that matches no row still returns true.
      MySqlCommand cmd = new MySqlCommand("UPDATE Users SET Name = @Name, Password = @Password, RoleID = @RoleID, Hidden = @Hidden, PersonID = @PersonID, Roles = @Roles WHERE ID = @ID", Connection);

      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Password", obj.Password);
      if (obj.Role.ID != 0)
      {
        cmd.Parameters.AddWithValue("@RoleID", obj.Role.ID);
      }
      else
      {
        cmd.Parameters.AddWithValue("@RoleID", DBNull.Value);
      }
      cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);
      cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
      cmd.Parameters.AddWithValue("@Roles", obj.GetJsonFromListCopy());
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Редактирование UI параметров пользователя
    /// </summary>
    /// <param name="ID">ID пользователя</param>
    /// <param name="XML">UI параметры</param>
    /// <returns>Успех</returns>
    public override bool UserEditUI(int ID, string XML)
    {
      // Stores the UI text for one user; UserLoadUI reads it back.
      MySqlCommand cmd = new MySqlCommand("UPDATE Users SET UI = @UI WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@UI", XML);
      cmd.Parameters.AddWithValue("@ID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Удаление пользователя
    /// </summary>
    /// <param name="obj">Пользователь</param>
    /// <returns>успех</returns>
    public override bool UserDel(ClassUser obj)
    {
      MySqlCommand cmd = new MySqlCommand("DELETE FROM Users WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }

      // The user leaves _Users only after the DELETE succeeds.
      _Users.Remove(obj);
      return true;
    }

    /// <summary>
    /// Удаление все пользователей кроме Активного
    /// </summary>
    /// <returns>успех</returns>
    public override bool UsersDel()
    {
      // Deletes every user whose ID differs from the active user's ID; _Users is not changed here.
      // With no active user, the parameter is NULL, and since any comparison with NULL is unknown
      // in SQL, no row matches.
      MySqlCommand cmd = new MySqlCommand("DELETE FROM Users WHERE ID <> @ID", Connection);
      if (Users.ActiveUser != null)
      {
        cmd.Parameters.AddWithValue("@ID", Users.ActiveUser.ID);
      }
      else
      {
        cmd.Parameters.AddWithValue("@ID", DBNull.Value);
      }
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }

      return true;
    }

    #endregion
    #region Person -----------------------------------------------

    /// <summary>
    /// Загрузка всех записей персон
    /// </summary>
    /// <param name="Persons">Список записей</param>
    /// <returns>успех</returns>
    public override bool PersonsLoad(ClassList<ClassPerson> Persons)
    {
      // Fills the caller's list rather than a cached field. The list is cleared first, so a closed
      // connection returns false and leaves it empty.
      Persons.Clear();
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }
      MySqlCommand cmd = new MySqlCommand("SELECT * FROM Person ORDER BY LastName, FirstName", Connection);
      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      foreach (DataRow _row in Data.Tables[0].Rows)
      {
        ClassPerson obj = new ClassPerson();

        obj.ID = (int)_row["ID"];
        // LastName, FirstName, SecondName and Position are cast without NULL checks and must hold
        // text; DeptID, Hidden and Email are optional.
        obj.LastName = (string)_row["LastName"];
        obj.FirstName = (string)_row["FirstName"];
        obj.SecondName = (string)_row["SecondName"];
        obj.Position = (string)_row["Position"];
        if (!_row.IsNull("DeptID"))
        {
          obj.Dept.ID = (int)_row["DeptID"];
        }
        if (!_row.IsNull("Hidden"))
        {
          obj.Hidden = Convert.ToBoolean(_row["Hidden"]);
        }
        if (!_row.IsNull("Email"))
        {
          obj.Email = (string)_row["Email"];
        }
        Persons.Add(obj);
      }
      return true;
    }

    /// <summary>
    /// Добавление записи персоны
    /// </summary>
    /// <param name="obj">Персона</param>
    /// <returns>ID записи</returns>
    public override int PersonAdd(ClassPerson obj)
    {
      // Returns the new key or 0. Unlike UserAdd and BodyAdd, it neither sets obj.ID nor adds the
      // person to a list.
      MySqlCommand cmd = new MySqlCommand("INSERT INTO Person (LastName, FirstName, SecondName, Position, DeptID, Hidden, Email) VALUES (@LastName, @FirstName, @SecondName, @Position, @DeptID, @Hidden, @Email)", Connection);

      cmd.Parameters.AddWithValue("@LastName", obj.LastName);
      cmd.Parameters.AddWithValue("@FirstName", obj.FirstName);
      cmd.Parameters.AddWithValue("@SecondName", obj.SecondName);
      cmd.Parameters.AddWithValue("@Position", obj.Position);
      // A department ID of 0 is stored as NULL, meaning no department.
      if (obj.Dept.ID != 0)
      {
        cmd.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
      }
      else
      {
        cmd.Parameters.AddWithValue("@DeptID", DBNull.Value);
      }
      cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);
      cmd.Parameters.AddWithValue("@Email", obj.Email);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }

      cmd.CommandText = "SELECT @@IDENTITY";
      Object _ID = cmd.ExecuteScalar();
      if (_ID == DBNull.Value) { return 0; }
      return Convert.ToInt32(_ID);
    }

    /// <summary>
    /// Редактирование записи персоны
    /// </summary>
    /// <param name="obj">Персона</param>
    /// <returns>успех</returns>
    public override bool PersonEdit(ClassPerson obj)
    {
      // Uses the same NULL rule for DeptID as PersonAdd; an ID that matches no row still returns
      // true.
      MySqlCommand cmd = new MySqlCommand("UPDATE Person SET LastName = @LastName, FirstName = @FirstName, SecondName = @SecondName, Position = @Position, DeptID = @DeptID, Hidden = @Hidden, Email = @Email WHERE ID = @ID", Connection);

      cmd.Parameters.AddWithValue("@LastName", obj.LastName);
      cmd.Parameters.AddWithValue("@FirstName", obj.FirstName);
      cmd.Parameters.AddWithValue("@SecondName", obj.SecondName);
      cmd.Parameters.AddWithValue("@Position", obj.Position);
      if (obj.Dept.ID != 0)
      {
        cmd.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
      }
      else
      {
        cmd.Parameters.AddWithValue("@DeptID", DBNull.Value);
      }
      cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);
      cmd.Parameters.AddWithValue("@Email", obj.Email);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Удаление записи персоны
    /// </summary>
    /// <param name="ID">ID записи</param>
    /// <returns>успех</returns>
    public override bool PersonDel(int ID)
    {
      // Takes only the key, so no in-memory list is updated; a missing ID still returns true.
      MySqlCommand cmd = new MySqlCommand("DELETE FROM Person WHERE ID = @ID", Connection);

      cmd.Parameters.AddWithValue("@ID", ID);

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Удалить все записи персоны
    /// </summary>
    /// <returns>успех</returns>
    public override bool PersonsDel()
    {
      // Removes every Person row; a list filled earlier by PersonsLoad keeps its old entries.
      MySqlCommand cmd = new MySqlCommand("DELETE FROM Person", Connection);

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    #endregion
    #region Body -------------------------------------------------

    /// <summary>
    /// Загрузка справочника корпусов.
    /// </summary>
    /// <returns>успех</returns>
    public override bool BodiesLoad()
    {
      // Clears _Bodies first, then adds one ClassBody per row in Name order; every column except
      // ID and Name is optional.
      _Bodies.Clear();
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }
      MySqlCommand cmd = new MySqlCommand("SELECT * FROM Body ORDER BY Name", Connection);
      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      foreach (DataRow _row in Data.Tables[0].Rows)
      {
        ClassBody obj = new ClassBody();

        obj.ID = (int)_row["ID"];
        obj.Name = (string)_row["Name"];
        if (!_row.IsNull("Pins"))
        {
          // When present, Pins and SMT must arrive as 32-bit integers for the direct casts.
          obj.Pins = (int)_row["Pins"];
        }
        if (!_row.IsNull("SMT"))
        {
          obj.SMT = (int)_row["SMT"];
        }
        if (!_row.IsNull("Description"))
        {
          obj.Description = (string)_row["Description"];
        }
        if (!_row.IsNull("Photo"))
        {
          // Raw image bytes go into Img.olePhoto. BodyPhotoSave writes them, not BodyAdd or
          // BodyEdit.
          obj.Img.olePhoto = (byte[])_row["Photo"];
        }
        if (!_row.IsNull("FootprintPath"))
        {
          obj.FootprintPath = (string)_row["FootprintPath"];
        }
        if (!_row.IsNull("FootprintRef"))
        {
          obj.FootprintRef = (string)_row["FootprintRef"];
        }
        if (!_row.IsNull("FootprintRef2"))
        {
          obj.FootprintRef2 = (string)_row["FootprintRef2"];
        }
        _Bodies.Add(obj);
      }
      return true;
    }

    /// <summary>
    /// Добавить запись корпуса
    /// </summary>
    /// <param name="obj">Корпус</param>
    /// <returns>ID записи</returns>
    public override int BodyAdd(ClassBody obj)
    {
      // Inserts the body without its photo and reads the new key through @@IDENTITY. Only a
      // non-zero key is set on obj and caches obj in _Bodies; 0 means failure.
      MySqlCommand cmd = new MySqlCommand("INSERT INTO Body (Name, Pins, SMT, Description, FootprintPath, FootprintRef, FootprintRef2) VALUES (@Name, @Pins, @SMT, @Description, @FootprintPath, @FootprintRef, @FootprintRef2)", Connection);

      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Pins", obj.Pins);
      cmd.Parameters.AddWithValue("@SMT", obj.SMT);
      cmd.Parameters.AddWithValue("@Description", obj.Description);
      cmd.Parameters.AddWithValue("@FootprintPath", obj.FootprintPath);
      cmd.Parameters.AddWithValue("@FootprintRef", obj.FootprintRef);
            cmd.Parameters.AddWithValue("@FootprintRef2", obj.FootprintRef2);
            try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }

      cmd.CommandText = "SELECT @@IDENTITY";
      Object _ID = cmd.ExecuteScalar();

      if (_ID == DBNull.Value) { return 0; }
      int ID = Convert.ToInt32(_ID);

      if (ID != 0)
      {
        obj.ID = ID;
        _Bodies.Add(obj);
      }
      return ID;

    }
    /// <summary>
    /// Корректируем Запись Корпуса.
    /// </summary>
    /// <param name="obj">Корпус</param>
    /// <returns>успех</returns>
    public override bool BodyEdit(ClassBody obj)
    {
      // Updates every column except Photo, matching on obj.ID. _Bodies is not changed, and zero
      // matching rows still return true.
      MySqlCommand cmd = new MySqlCommand("UPDATE Body SET Name = @Name, Pins = @Pins, SMT = @SMT, Description = @Description, FootprintPath = @FootprintPath, FootprintRef = @FootprintRef, FootprintRef2 = @FootprintRef2 WHERE ID = @ID", Connection);

      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Pins", obj.Pins);
      cmd.Parameters.AddWithValue("@SMT", obj.SMT);
      cmd.Parameters.AddWithValue("@Description", obj.Description);
      cmd.Parameters.AddWithValue("@FootprintPath", obj.FootprintPath);
      cmd.Parameters.AddWithValue("@FootprintRef", obj.FootprintRef);
      cmd.Parameters.AddWithValue("@FootprintRef2", obj.FootprintRef2);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Удаление всех записей из таблицы корпусов
    /// </summary>
    /// <returns>успех</returns>
    public override bool BodyDelAll()
    {
      // Clears the cache only after the table delete succeeds.
      MySqlCommand cmd = new MySqlCommand("DELETE FROM Body", Connection);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      _Bodies.Clear();
      return true;
    }

    /// <summary>
    /// Удаляем Корпус.
    /// </summary>
    /// <param name="obj">Корпус</param>
    /// <returns>успех</returns>
    public override bool BodyDel(ClassBody obj)
    {
      MySqlCommand cmd = new MySqlCommand("DELETE FROM Body WHERE ID = @ID", Connection);

      cmd.Parameters.AddWithValue("@ID", obj.ID);

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // The body leaves _Bodies only after the DELETE succeeds.
      _Bodies.Remove(obj);
      return true;
    }

    /// <summary>
    /// Загрузка картинки корпуса 
    /// </summary>
    /// <param name="ID">ID записи</param>
    /// <param name="Img">Картинка корпуса</param>
    /// <returns>успех</returns>
    public override bool BodyPhotoSave(int ID, byte[] Img)
    {
      // Writes or clears the photo of one body. The parameter is typed VarBinary up front so the
      // byte array is sent as binary data, and a null Img becomes NULL, which removes the stored
      // photo.
      MySqlCommand cmd = new MySqlCommand("UPDATE Body SET Photo = @Img WHERE ID = @ID", Connection);

      cmd.Parameters.Add("@Img", MySqlDbType.VarBinary);
      if (Img != null)
      {
        cmd.Parameters["@Img"].Value = Img;
      }
      else
      {
        cmd.Parameters["@Img"].Value = DBNull.Value;
      }
      cmd.Parameters.AddWithValue("@ID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Поиск ID корпуса по имени
    /// </summary>
    /// <param name="Name">Имя корпуса</param>
    /// <returns>ID корпуса</returns>
    public override int BodyFindIDByName(string Name)
    {
      // Looks up an exact name and returns the first row's ID, or 0 when no body has that name.
      // With duplicate names, the result is whichever row the server returns first.
      MySqlCommand cmd = new MySqlCommand("SELECT * FROM Body WHERE Name = @Name", Connection);
      cmd.Parameters.AddWithValue("@Name", Name);
      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      if (Data.Tables[0].Rows.Count == 0)
      {
        return 0;
      }
      return (int)Data.Tables[0].Rows[0]["ID"];
    }

    #endregion
    #region Symbol -----------------------------------------------
    /// <summary>
    /// Загрузка справочника Условных обозначений.
    /// </summary>
    /// <returns>успех</returns>
    public override bool SymbolsLoad()
    {
      // Same pattern as BodiesLoad: the cache is cleared first, and a closed connection leaves it
      // empty and returns false.
      _Symbols.Clear();
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }

      MySqlCommand cmd = new MySqlCommand("SELECT * FROM Symbol ORDER BY Name", Connection);
      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      foreach (DataRow _row in Data.Tables[0].Rows)
      {
        ClassSymbol obj = new ClassSymbol();

        obj.ID = (int)_row["ID"];
        obj.Name = (string)_row["Name"];
        // Symbol, Photo, LibraryPath and LibraryRef are optional; a NULL leaves the property
        // unset.
        if (!_row.IsNull("Symbol"))
        {
          obj.Symbol = (string)_row["Symbol"];
        }
        if (!_row.IsNull("Photo"))
        {
          obj.Img.olePhoto = (byte[])_row["Photo"];
        }
        if (!_row.IsNull("LibraryPath"))
        {
          obj.LibraryPath = (string)_row["LibraryPath"];
        }
        if (!_row.IsNull("LibraryRef"))
        {
          obj.LibraryRef = (string)_row["LibraryRef"];
        }
        _Symbols.Add(obj);
      }
      return true;
    }

    /// <summary>
    /// Добавить запись Условного обозначения.
    /// </summary>
    /// <param name="obj">Условное обозначение</param>
    /// <returns>ID записи</returns>
    public override int SymbolAdd(ClassSymbol obj)
    {
      // Same flow as BodyAdd: insert without the photo, read the key, and cache obj only on a
      // non-zero key.
      MySqlCommand cmd = new MySqlCommand("INSERT INTO Symbol (Name, Symbol, LibraryPath, LibraryRef) VALUES (@Name, @Symbol, @LibraryPath, @LibraryRef)", Connection);

      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      cmd.Parameters.AddWithValue("@LibraryPath", obj.LibraryPath);
      cmd.Parameters.AddWithValue("@LibraryRef", obj.LibraryRef);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }

      cmd.CommandText = "SELECT @@IDENTITY";
      Object _ID = cmd.ExecuteScalar();

      if (_ID == DBNull.Value) { return 0; }
      int ID = Convert.ToInt32(_ID);

      if (ID != 0)
      {
        obj.ID = ID;
        _Symbols.Add(obj);
      }
      return ID;
    }

    /// <summary>
    /// Корректируем Запись Условного обозначения.
    /// </summary>
    /// <param name="obj">Условное обозначение</param>
    /// <returns>успех</returns>
    public override bool SymbolEdit(ClassSymbol obj)
    {
      // Updates everything but Photo for obj.ID; _Symbols is not changed.
      MySqlCommand cmd = new MySqlCommand("UPDATE Symbol SET Name = @Name, Symbol = @Symbol, LibraryPath = @LibraryPath, LibraryRef = @LibraryRef WHERE ID = @ID", Connection);

      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      cmd.Parameters.AddWithValue("@LibraryPath", obj.LibraryPath);
      cmd.Parameters.AddWithValue("@LibraryRef", obj.LibraryRef);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Удаляем Условное обозначение.
    /// </summary>
    /// <param name="obj">Условное обозначение</param>
    /// <returns>успех</returns>
    public override bool SymbolDel(ClassSymbol obj)
    {
      MySqlCommand cmd = new MySqlCommand("DELETE FROM Symbol WHERE ID = @ID", Connection);

      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // The symbol leaves _Symbols only after the DELETE succeeds.
      _Symbols.Remove(obj);
      return true;
    }

    /// <summary>
    /// Удалить все записи таблицы Условных обозначений.
    /// </summary>
    public override bool SymbolsDel()
    {
      // Empties the Symbol table but, unlike BodyDelAll, leaves _Symbols as it is.
      MySqlCommand cmd = new MySqlCommand("DELETE FROM Symbol", Connection);

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Загрузка картинки Условного обозначения в справочник
    /// </summary>
    /// <param name="ID">ID записи</param>
    /// <param name="Img">Картинка</param>
    public override bool SymbolPhotoSave(int ID, byte[] Img)
    {
      // Same binary handling as BodyPhotoSave: a null Img clears the stored image.
      MySqlCommand cmd = new MySqlCommand("UPDATE Symbol SET Photo = @Img WHERE ID = @ID", Connection);

      cmd.Parameters.Add("@Img", MySqlDbType.VarBinary);
      if (Img != null)
      {
        cmd.Parameters["@Img"].Value = Img;
      }
      else
      {
        cmd.Parameters["@Img"].Value = DBNull.Value;
      }
      cmd.Parameters.AddWithValue("@ID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Поиск ID Условного обозначения по имени
    /// </summary>
    /// <param name="Name">Имя условного обозначения</param>
    /// <returns>ID Условного обозначения</returns>
    public override int SymbolFindIDByName(string Name)
    {
      // Same lookup as BodyFindIDByName, against the Symbol table; it returns 0 when nothing
      // matches.
      MySqlCommand cmd = new MySqlCommand("SELECT * FROM Symbol WHERE Name = @Name", Connection);
      cmd.Parameters.AddWithValue("@Name", Name);
      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      if (Data.Tables[0].Rows.Count == 0)
      {
        return 0;
      }
      return (int)Data.Tables[0].Rows[0]["ID"];
    }
    #endregion
    #region Manufact ---------------------------------------------
    /// <summary>
    /// Загрузка справочника производителей.
    /// </summary>
    /// <returns>успех</returns>
    public override bool ManufacturersLoad(string Name = "")
    {
      // The cache is cleared before the connection check, so a closed connection leaves
      // _Manufacturers empty.
      _Manufacturers.Clear();
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }
      
      // The filter is added only for a non-empty Name. For example, Name "res" binds "%res%", so
      // LIKE matches any name containing res. The same Name != "" test guards both the SQL text
      // and the parameter, keeping them in step.
      string str = "SELECT * FROM Manufact";
      if (Name != "")
      {
        str += " WHERE Name LIKE @Name";
      }
      str += " ORDER BY Name";
      MySqlCommand cmd = new MySqlCommand(str, Connection);
      if (Name != "")
      {
        cmd.Parameters.AddWithValue("@Name", "%" + Name + "%");
      }
      Adapter.SelectCommand = cmd;

      DataSet Data = new DataSet();
      Adapter.Fill(Data);
      foreach (DataRow _row in Data.Tables[0].Rows)
      {
        ClassManufacturer obj = new ClassManufacturer();

        // ID and Name are required; FullName, Site and Note stay unset when NULL.
        obj.ID = (int)_row["ID"];
        obj.Name = (string)_row["Name"];
        if (!_row.IsNull("FullName"))
        {
          obj.FullName = (string)_row["FullName"];
        }
        if (!_row.IsNull("Site"))
        {
          obj.Site = (string)_row["Site"];
        }
        if (!_row.IsNull("Note"))
        {
          obj.Note = (string)_row["Note"];
        }
        _Manufacturers.Add(obj);
      }
      return true;
    }
    #endregion

  }
}

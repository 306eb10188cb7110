/*
 * Implements the SQL Server side of the program's data layer. It opens one SqlConnection from
 * settings, fills the in-memory lists it inherits with rows from reference tables, and writes
 * inserts, updates and deletes back. Each loader points the shared SqlDataAdapter at its own
 * query, fills a fresh DataSet and maps the rows to objects, guarding the optional columns against
 * NULL. Each Add runs its INSERT and then SELECT @@IDENTITY on the same command to learn the new
 * key, with 0 meaning failure. Open has to succeed first, because every method uses the Connection
 * field that it sets.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;

namespace Comp
{
	public partial class ClassDB_SQL : ClassDB
	{
		/// <summary>
		/// The one connection every command here runs on. Each Open call replaces it, and Close,
		/// IsDBOpen and the Conn property read it, so they all need Open to have been called at
		/// least once.
		/// </summary>
		private SqlConnection Connection;
		/// <summary>
		/// Only InfoLoad's command is bound to this transaction; the other commands shown here run
		/// without one.
		/// </summary>
		private SqlTransaction Transaction;
		/// <summary>
		/// Shared by every loader. Each loader assigns its own SelectCommand and then fills a new
		/// DataSet, so loads that use it must run one at a time.
		/// </summary>
		private SqlDataAdapter Adapter;

		//--- Properties

		public override DbConnection Conn { get { return Connection; } }

		//--- Events

		public override event DelegatePayOrderRefresh EventPayOrderRefresh;
		public override event DelegateOrderPosRefresh EventOrderPosRefresh;
		public override event DelegateCustomerOrderPosRefresh EventCustomerOrderPosRefresh;
		public override event DelegateProductRefresh EventProductRefresh;

		//--- Methods

		//------ General Methods

		public ClassDB_SQL ()
		{
			// The constructor only allocates the shared adapter and empty caches; no database
			// access happens until Open is called.
			Adapter = new SqlDataAdapter();

			// These base-class caches start empty. LoadData fills them, and the Add and Del
			// methods keep them in step with their tables after each successful command.
			_Users = new ClassUsers();
			_Units = new ClassList<ClassUnit>();
			_Currencies = new ClassList<ClassCurrency>();
			_Statuses = new ClassList<ClassStatus>();
			_SParams = new ClassList<ClassSParam>();
			_Bodies = new ClassList<ClassBody>();
			_Symbols = new ClassList<ClassSymbol>();
			_Manufacturers = new ClassList<ClassManufacturer>();
			_Providers = new ClassList<ClassProvider>();
			_Kits = new ClassList<ClassKit>();
			_Groups = new ClassGroups();
			_Products = new ClassProducts();
			_Links = new ClassLinks();
			_Stores = new ClassStores();
			_Rules = new ClassRules();
			_Roles = new ClassList<ClassRole>();
		}

		//------ DataBase Methods

		public override bool Open()
		{
			string ConnStr ="";

			// Builds a SQL Server connection string from the saved configuration. SQLCheck 0
			// selects Windows authentication; any other value switches to a SQL login with the
			// stored user and password. For example, server S, SQLCheck 0 and database D give
			// "Persist Security Info=False;Server=S;Integrated Security=True;Database=D".
			ConnStr = "Persist Security Info=False;Server=" + FormMain.Conf.SQLServer + ";Integrated Security=";
            if (FormMain.Conf.SQLCheck == 0) ConnStr += "True";
			else ConnStr += "False;User ID=" + FormMain.Conf.SQLLogin + ";Password=" + FormMain.Conf.SQLPassword;
			ConnStr += ";Database=" + FormMain.Conf.SQLDB;

			Connection = new SqlConnection(ConnStr);
			SqlCommand Comm;
			try
			{
				// If the open fails, the exception text goes to _LastError for the caller and the
				// method returns false; Connection keeps the unopened object, so IsDBOpen then
				// reports false.
				Connection.Open();
			}
			catch(Exception e)
			{
				_LastError = e.Message;
                return false;
			}
			// SET DATEFORMAT YMD makes the session read date text as year-month-day. If this
			// command fails, the method returns false but leaves the connection open and
			// _LastError unchanged.
			Comm = new SqlCommand("SET DATEFORMAT YMD", Connection);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

  		/// <summary>
  		/// Runs the same steps as Open(), but takes the server, authentication mode, login,
  		/// password and database from its arguments instead of FormMain.Conf. It also replaces the
  		/// Connection field, so every later call in this class uses the database opened here.
  		/// </summary>
  		public bool Open(string Server, int SQLCheck, string Login, string Password, string DB)
		{
			string ConnStr = "";

			ConnStr = "Persist Security Info=False;Server=" + Server + ";Integrated Security=";
			if (SQLCheck == 0) ConnStr += "True";
			else ConnStr += "False;User ID=" + Login + ";Password=" + Password;
			ConnStr += ";Database=" + DB;

			Connection = new SqlConnection(ConnStr);
			SqlCommand Comm;
			try
			{
				Connection.Open();
			}
			catch (Exception e)
			{
				_LastError = e.Message;
				return false;
			}
			Comm = new SqlCommand("SET DATEFORMAT YMD", Connection);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override void Close()
		{
			// Closes only an open connection, so a second call, or a call after a failed open,
			// does nothing.
			if (Connection.State == System.Data.ConnectionState.Open)
				Connection.Close();
		}

		public override bool IsDBOpen()
		{
			// Reports only the Open state. A connection that is Closed, Connecting or Broken
			// counts as not open.
			if (Connection.State == System.Data.ConnectionState.Open)
				return true;
			else
				return false;
		}

		//------ LoadData Methods

		public override void LoadData ()
		{
			// Info comes first, then roles before users. The reference lists (units through kits)
			// load before groups and products, and ReservesCancelByDate runs last, once every
			// cache has been filled.
			InfoLoad();
			RolesLoad();
			UsersLoad();

			UnitsLoad();
			CurrenciesLoad();
			StatusesLoad();
			SParamsLoad(_SParams);
			BodiesLoad();
			SymbolsLoad();
			// An empty name means the manufacturer list is loaded without a name filter.
			ManufacturersLoad("");
			ProvidersLoad(0, null);
			KitsLoad(null, null);
			GroupsLoad();
			ProductsLoad();
			ManProsLoad();
			ComSupLoad();
			StoresLoad(_Stores);
			// Rules are loaded twice, with kinds 1 and 2, into two separate position lists kept in
			// _Rules.
			RulesLoad(1, _Rules.CompDisplayNamePositions);
			RulesLoad(2, _Rules.ProductDisplayNamePositions);
			ReservesCancelByDate();
		}

        //-------- Info

        public override bool InfoLoad()
		{
			// Returns false without touching _Info when the connection is closed or the Info table
			// has no rows. Only the first row is read.
			if (Connection.State != System.Data.ConnectionState.Open)
				return false;

			SqlCommand Comm = new SqlCommand("SELECT * FROM [Info]", Connection);
			// SqlCommand refuses to run on a connection that has a pending local transaction
			// unless that transaction is assigned to the command, so the current Transaction field
			// is attached here.
			Comm.Transaction = Transaction;
			Adapter.SelectCommand = Comm;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);

			if (DS.Tables[0].Rows.Count == 0)
				return false;

			DataRow Row = DS.Tables[0].Rows[0];
			// Version and Login are cast directly, so a NULL in either column throws
			// InvalidCastException here.
			_Info.Version = (int)Row["Version"];
			_Info.Login = (bool)Row["Login"];
			// Mode and CurrID are read only when the column exists and is not NULL. An Info table
			// without them still loads, and _Info keeps its earlier values.
			if (DS.Tables[0].Columns.Contains("Mode"))
			{
				if (!Row.IsNull("Mode"))
					_Info.Mode = (bool)Row["Mode"];
			}
			if (DS.Tables[0].Columns.Contains("CurrID"))
			{
				if (!Row.IsNull("CurrID"))
					_Info.CurrID = (int)Row["CurrID"];
			}

			return true;
		}

		public override bool InfoEdit(bool Login, bool Mode)
		{
			// The UPDATE has no WHERE, so every Info row receives the values. The cached _Info
			// changes only after the update succeeds.
			SqlCommand Comm = new SqlCommand("UPDATE [Info] SET [Login] = @Login, [Mode] = @Mode", Connection);
			Comm.Parameters.AddWithValue("@Login", Login);
			Comm.Parameters.AddWithValue("@Mode", Mode);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}
			_Info.Login = Login;
			_Info.Mode = Mode;

			return true;
		}

		public override bool InfoEditCurr(int CurrID)
		{
			// Same pattern as InfoEdit: every Info row is updated, and _Info.CurrID is set only
			// once the command succeeds.
			SqlCommand Comm = new SqlCommand("UPDATE [Info] SET [CurrID] = @CurrID", Connection);
			Comm.Parameters.AddWithValue("@CurrID", CurrID);

			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}
			_Info.CurrID = CurrID;

			return true;
		}

		public override bool InfoEditSettings(string SettingsJSON)
		{
			// Writes the JSON text to Settings in every Info row; nothing is cached in memory.
			SqlCommand Comm = new SqlCommand("UPDATE [Info] SET [Settings] = @SettingsJSON", Connection);
			Comm.Parameters.AddWithValue("@SettingsJSON", SettingsJSON);

			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns false when the connection is closed or Info is empty. If the Settings column is
		/// missing or NULL, SettingsJSON keeps the caller's value and the method still returns
		/// true, so the incoming string serves as the default.
		/// </summary>
		public override bool InfoLoadSettings(ref string SettingsJSON)
		{
			if (Connection.State != System.Data.ConnectionState.Open)
				return false;

			SqlCommand Comm = new SqlCommand("SELECT [Settings] FROM [Info]", Connection);
			Adapter.SelectCommand = Comm;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);

			if (DS.Tables[0].Rows.Count == 0)
				return false;

			DataRow Row = DS.Tables[0].Rows[0];
			if (DS.Tables[0].Columns.Contains("Settings"))
			{
				if (!Row.IsNull("Settings"))
					SettingsJSON = (string)Row["Settings"];
			}

			return true;
		}

		//------- Users

		public override bool UsersLoad()
		{
			// The cache is cleared before the state check, so with a closed connection _Users ends
			// up empty and the method returns false.
			_Users.Clear();
			if (Connection.State != System.Data.ConnectionState.Open)
				return false;

			SqlCommand Comm = new SqlCommand("SELECT * FROM [Users] ORDER BY [Name]", Connection);
			Adapter.SelectCommand = Comm;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);

			foreach (DataRow Row in DS.Tables[0].Rows)
			{
				ClassUser User = new ClassUser();
				User.ID = (int)Row["ID"];
				// Name and Password are cast directly and must not be NULL. RoleID, Hidden,
				// PersonID and Roles are optional, and a NULL leaves that field as a new ClassUser
				// has it.
				User.Name = (string)Row["Name"];
				User.Password = (string)Row["Password"];
				if (!Row.IsNull("RoleID"))
					User.Role.ID = (int)Row["RoleID"];

				if (!Row.IsNull("Hidden"))
					User.Hidden = (bool)Row["Hidden"];
				if (!Row.IsNull("PersonID"))
					User.Person.ID = (int)Row["PersonID"];

				// The Roles column holds JSON that GetListFromJsonCopy turns into the user's list;
				// UserAdd and UserEdit write it back with GetJsonFromListCopy.
				if (!Row.IsNull("Roles"))
					User.GetListFromJsonCopy((string)Row["Roles"]);

				_Users.Add(User);
			}

			// LoadRoles runs once, after every row has been added, rather than per user.
			_Users.LoadRoles();

			return true;
		}

		public override bool UserLoadUI(int ID, out string XML)
		{
			// XML is set first so that it is defined on every return. A missing user returns
			// false, and a user with a NULL UI returns true with an empty string.
			XML = "";
			if (Connection.State != System.Data.ConnectionState.Open)
				return false;

			SqlCommand Comm = new SqlCommand("SELECT * FROM [Users] WHERE ID = @ID", Connection);
			Comm.Parameters.AddWithValue("@ID", ID);
			Adapter.SelectCommand = Comm;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);

			if (DS.Tables[0].Rows.Count == 0)
				return false;

			DataRow Row = DS.Tables[0].Rows[0];
			if (!Row.IsNull("UI"))
				XML = (string)Row["UI"];

			return true;
		}

		public override int UserAdd(ClassUser obj)
		{
			SqlCommand Comm = new SqlCommand("INSERT INTO [Users] ([Name], [Password], [RoleID], [Hidden], [PersonID], [Roles]) VALUES (@Name, @Password, @RoleID, @Hidden, @PersonID, @Roles)", Connection);

			Comm.Parameters.AddWithValue("@Name", obj.Name);
			Comm.Parameters.AddWithValue("@Password", obj.Password);
			// A role ID of 0 is stored as NULL. UsersLoad matches this by setting Role.ID only
			// when the column is not NULL.
			if (obj.Role.ID != 0)
				Comm.Parameters.AddWithValue("@RoleID", obj.Role.ID);
			else
				Comm.Parameters.AddWithValue("@RoleID", DBNull.Value);
			Comm.Parameters.AddWithValue("@Hidden", obj.Hidden);
			Comm.Parameters.AddWithValue("@PersonID", obj.Person.ID);
			Comm.Parameters.AddWithValue("@Roles", obj.GetJsonFromListCopy());

			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return 0;
			}

			// The same command and connection are reused. SELECT @@IDENTITY returns the last
			// identity value generated in this session, which is the new row's ID; the insert
			// parameters are still attached but go unused.
			Comm.CommandText = "SELECT @@IDENTITY";
			object DBResult = Comm.ExecuteScalar();
			if (DBResult == DBNull.Value)
				return 0;

			int ID = Convert.ToInt32(DBResult);
			// A NULL or zero identity counts as failure, and the user is not added to _Users.
			if (ID == 0)
				return 0;

			obj.ID = ID;
			_Users.Add(obj);

			return ID;
		}

		public override bool UserEdit(ClassUser obj)
		{
			// Updates only the table row matched by obj.ID; _Users is not changed here.
			SqlCommand Comm = new SqlCommand("UPDATE [Users] SET [Name] = @Name, [Password] = @Password, [RoleID] = @RoleID, [Hidden] = @Hidden, [PersonID] = @PersonID, [Roles] = @Roles WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@Name", obj.Name);
			Comm.Parameters.AddWithValue("@Password", obj.Password);
			if (obj.Role.ID != 0)
				Comm.Parameters.AddWithValue("@RoleID", obj.Role.ID);
			else
				Comm.Parameters.AddWithValue("@RoleID", DBNull.Value);
			Comm.Parameters.AddWithValue("@Hidden", obj.Hidden);
			Comm.Parameters.AddWithValue("@PersonID", obj.Person.ID);
			Comm.Parameters.AddWithValue("@Roles", obj.GetJsonFromListCopy());
			Comm.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override bool UserEditUI(int ID, string XML)
		{
			// Stores the per-user UI XML that UserLoadUI reads back.
			SqlCommand Comm = new SqlCommand("UPDATE [Users] SET [UI] = @UI WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@UI", XML);
			Comm.Parameters.AddWithValue("@ID", ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override bool UserDel(ClassUser obj)
		{
			SqlCommand Comm = new SqlCommand("DELETE FROM [Users] WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			// The user is removed from the cache only after the DELETE succeeds.
			_Users.Remove(obj);

			return true;
		}

		public override bool UsersDel()
		{
			// Deletes every user except the active one. With no active user the parameter is NULL,
			// and under SQL's default null comparison "[ID] <> NULL" is never true, so no rows are
			// deleted. _Users is not touched either way.
			SqlCommand Comm = new SqlCommand("DELETE FROM [Users] WHERE [ID] <> @ID", Connection);
			if (Users.ActiveUser != null)
				Comm.Parameters.AddWithValue("@ID", Users.ActiveUser.ID);
			else
				Comm.Parameters.AddWithValue("@ID", DBNull.Value);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		//-------- Person

		public override bool PersonsLoad(ClassList<ClassPerson> Persons)
		{
			// Persons is the caller's list. It is cleared before the state check, so a closed
			// connection leaves it empty and returns false.
			Persons.Clear();
			if (Connection.State != System.Data.ConnectionState.Open)
				return false;

			SqlCommand Comm = new SqlCommand("SELECT * FROM [Person] ORDER BY [LastName], [FirstName]", Connection);
			Adapter.SelectCommand = Comm;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);

			foreach (DataRow Row in DS.Tables[0].Rows)
			{
				ClassPerson Person = new ClassPerson();
				Person.ID = (int)Row["ID"];
				// LastName, FirstName, SecondName and Position are cast directly and must not be
				// NULL. DeptID, Hidden and Email are optional.
				Person.LastName = (string)Row["LastName"];
				Person.FirstName = (string)Row["FirstName"];
				Person.SecondName = (string)Row["SecondName"];
				Person.Position = (string)Row["Position"];
				if (!Row.IsNull("DeptID"))
					Person.Dept.ID = (int)Row["DeptID"];
				if (!Row.IsNull("Hidden"))
					Person.Hidden = (bool)Row["Hidden"];
				if (!Row.IsNull("Email"))
					Person.Email = (string)Row["Email"];

				Persons.Add(Person);
			}

			return true;
		}

		public override int PersonAdd(ClassPerson obj)
		{
			SqlCommand Comm = new SqlCommand("INSERT INTO [Person] ([LastName], [FirstName], [SecondName], [Position], [DeptID], [Hidden], [Email]) VALUES (@LastName, @FirstName, @SecondName, @Position, @DeptID, @Hidden, @Email)", Connection);
			Comm.Parameters.AddWithValue("@LastName", obj.LastName);
			Comm.Parameters.AddWithValue("@FirstName", obj.FirstName);
			Comm.Parameters.AddWithValue("@SecondName", obj.SecondName);
			Comm.Parameters.AddWithValue("@Position", obj.Position);
			// A department ID of 0 is written as NULL, and PersonsLoad sets Dept.ID only when that
			// column is not NULL.
			if (obj.Dept.ID != 0)
				Comm.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
			else
				Comm.Parameters.AddWithValue("@DeptID", DBNull.Value);
			Comm.Parameters.AddWithValue("@Hidden", obj.Hidden);
			Comm.Parameters.AddWithValue("@Email", obj.Email);

			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return 0;
			}

			// Returns the new identity from SELECT @@IDENTITY. This method neither sets obj.ID nor
			// adds the person to any list, so the caller has to store the returned ID.
			Comm.CommandText = "SELECT @@IDENTITY";
			object DBResult = Comm.ExecuteScalar();
			if (DBResult == DBNull.Value)
				return 0;

			int ID = Convert.ToInt32(DBResult);

			return ID;
		}

		public override bool PersonEdit(ClassPerson obj)
		{
			SqlCommand Comm = new SqlCommand("UPDATE [Person] SET [LastName] = @LastName, [FirstName] = @FirstName, [SecondName] = @SecondName, [Position] = @Position, [DeptID] = @DeptID, [Hidden] = @Hidden, [Email] = @Email WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@LastName", obj.LastName);
			Comm.Parameters.AddWithValue("@FirstName", obj.FirstName);
			Comm.Parameters.AddWithValue("@SecondName", obj.SecondName);
			Comm.Parameters.AddWithValue("@Position", obj.Position);
			if (obj.Dept.ID != 0)
				Comm.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
			else
				Comm.Parameters.AddWithValue("@DeptID", DBNull.Value);
			Comm.Parameters.AddWithValue("@Hidden", obj.Hidden);
			Comm.Parameters.AddWithValue("@Email", obj.Email);
			Comm.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override bool PersonDel(int ID)
		{
			// Deletes one person by ID. Persons live only in caller-owned lists, so there is no
			// cache to update here.
			SqlCommand Comm = new SqlCommand("DELETE FROM [Person] WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@ID", ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override bool PersonsDel()
		{
			// Removes every row in Person without any filter.
			SqlCommand Comm = new SqlCommand("DELETE FROM [Person]", Connection);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		#region Корпус
		//-------- Body

		public override bool BodiesLoad()
		{
			// Name is required and the other columns are optional. The Photo bytes go into
			// Img.olePhoto, the same column that BodyPhotoSave writes.
			_Bodies.Clear();
			if (Connection.State != System.Data.ConnectionState.Open)
				return false;

			SqlCommand Comm= new SqlCommand("SELECT * FROM [Body] ORDER BY [Name]", Connection);
			Adapter.SelectCommand = Comm;
			DataSet DS=new DataSet();
			Adapter.Fill(DS);

			foreach (DataRow Row in DS.Tables[0].Rows)
			{
				ClassBody Body = new ClassBody();
				Body.ID = (int)Row["ID"];
				Body.Name = (string)Row["Name"];
				if (!Row.IsNull("Pins"))
					Body.Pins = (int)Row["Pins"];
				if (!Row.IsNull("SMT"))
					Body.SMT = (int)Row["SMT"];
				if (!Row.IsNull("Description"))
					Body.Description = (string)Row["Description"];
				if (!Row.IsNull("Photo"))
					Body.Img.olePhoto=(byte[])Row["Photo"];
				if (!Row.IsNull("FootprintPath"))
					Body.FootprintPath = (string)Row["FootprintPath"];
				if (!Row.IsNull("FootprintRef"))
					Body.FootprintRef = (string)Row["FootprintRef"];
				if (!Row.IsNull("FootprintRef2"))
					Body.FootprintRef2 = (string)Row["FootprintRef2"];

				_Bodies.Add(Body);
			}

			return true;
		}

		public override int BodyAdd(ClassBody obj)
		{
			// Photo is not part of the insert; BodyPhotoSave writes it afterwards, using the ID
			// this method returns.
			SqlCommand Comm = new SqlCommand("INSERT INTO Body ([Name], [Pins], [SMT], [Description], [FootprintPath], [FootprintRef], [FootprintRef2]) VALUES (@Name, @Pins, @SMT, @Description, @FootprintPath, @FootprintRef, @FootprintRef2)", Connection);
			Comm.Parameters.AddWithValue("@Name", obj.Name);
			Comm.Parameters.AddWithValue("@Pins", obj.Pins);
			Comm.Parameters.AddWithValue("@SMT", obj.SMT);
			Comm.Parameters.AddWithValue("@Description", obj.Description);
			Comm.Parameters.AddWithValue("@FootprintPath", obj.FootprintPath);
			Comm.Parameters.AddWithValue("@FootprintRef", obj.FootprintRef);
			Comm.Parameters.AddWithValue("@FootprintRef2", obj.FootprintRef2);

			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return 0;
			}

			Comm.CommandText = "SELECT @@IDENTITY";
			object DBResult = Comm.ExecuteScalar();
			if (DBResult == DBNull.Value)
				return 0;

			int ID = Convert.ToInt32(DBResult);
			// The body joins _Bodies only when a non-zero ID came back; a zero is still returned
			// to the caller.
			if (ID != 0)
			{
				obj.ID = ID;
				_Bodies.Add(obj);
			}

			return ID;
		}

		public override bool BodyEdit(ClassBody obj)
		{
			// Updates only the table row; _Bodies is not changed here, and the photo stays as it
			// was.
			SqlCommand Comm = new SqlCommand("UPDATE Body SET [Name] = @Name, [Pins] = @Pins, [SMT] = @SMT, [Description] = @Description, [FootprintPath] = @FootprintPath, [FootprintRef] = @FootprintRef, [FootprintRef2] = @FootprintRef2 WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@Name", obj.Name);
			Comm.Parameters.AddWithValue("@Pins", obj.Pins);
			Comm.Parameters.AddWithValue("@SMT", obj.SMT);
			Comm.Parameters.AddWithValue("@Description", obj.Description);
			Comm.Parameters.AddWithValue("@FootprintPath", obj.FootprintPath);
			Comm.Parameters.AddWithValue("@FootprintRef", obj.FootprintRef);
			Comm.Parameters.AddWithValue("@FootprintRef2", obj.FootprintRef2);
			Comm.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override bool BodyDelAll()
		{
			SqlCommand Comm;
			
			Comm = new SqlCommand("DELETE FROM Body", Connection);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			// The cache is cleared only after the table delete succeeds.
			_Bodies.Clear();
			
			return true;
		}

		public override bool BodyDel(ClassBody obj)
		{
			SqlCommand Comm = new SqlCommand("DELETE FROM Body WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			// The body is removed from the cache only after its row is deleted.
			_Bodies.Remove(obj);
			
			return true;
		}

		public override bool BodyPhotoSave(int ID, byte[] Img)
		{
			SqlCommand Comm = new SqlCommand("UPDATE [Body] SET [Photo] = @Img WHERE [ID] = @ID", Connection);
			// The parameter is typed VarBinary explicitly so that a null Img can be sent as
			// DBNull. AddWithValue given DBNull would infer a character type, which SQL Server
			// does not convert to varbinary implicitly.
			Comm.Parameters.Add("@Img", SqlDbType.VarBinary);
			if (Img != null)
				Comm.Parameters["@Img"].Value = Img;
			else
				Comm.Parameters["@Img"].Value = DBNull.Value;
			Comm.Parameters.AddWithValue("@ID", ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override int BodyFindIDByName(string Name)
		{
			// Looks up an exact name in the table rather than the cache. It returns the first
			// matching row's ID, or 0 when there is no match.
			SqlCommand Comm = new SqlCommand("SELECT * FROM [Body] WHERE [Name] = @Name", Connection);
			Comm.Parameters.AddWithValue("@Name", Name);
			Adapter.SelectCommand = Comm;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
			if (DS.Tables[0].Rows.Count == 0)
				return 0;

			return (int)DS.Tables[0].Rows[0]["ID"];
		}


		#endregion
		#region Символ


		//-------- Symbol

		public override bool SymbolsLoad()
		{
			// Same mapping pattern as BodiesLoad: Name is required, and Symbol, Photo, LibraryPath
			// and LibraryRef are optional.
			_Symbols.Clear();
			if (Connection.State != System.Data.ConnectionState.Open)
				return false;

			SqlCommand Comm = new SqlCommand("SELECT * FROM [Symbol] ORDER BY [Name]", Connection);
			Adapter.SelectCommand = Comm;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);

			foreach(DataRow Row in DS.Tables[0].Rows)
			{
				ClassSymbol Symbol = new ClassSymbol();
				Symbol.ID = (int)Row["ID"];
				Symbol.Name = (string)Row["Name"];
				if (!Row.IsNull("Symbol"))
					Symbol.Symbol = (string)Row["Symbol"];
				if (!Row.IsNull("Photo"))
					Symbol.Img.olePhoto = (byte[])Row["Photo"];
				if (!Row.IsNull("LibraryPath"))
					Symbol.LibraryPath = (string)Row["LibraryPath"];
				if (!Row.IsNull("LibraryRef"))
					Symbol.LibraryRef = (string)Row["LibraryRef"];

				_Symbols.Add(Symbol);
			}

			return true;
		}

		public override int SymbolAdd(ClassSymbol obj)
		{
			// Photo is not inserted here; SymbolPhotoSave stores it under the returned ID.
			SqlCommand Comm = new SqlCommand("INSERT INTO Symbol ([Name], [Symbol], [LibraryPath], [LibraryRef]) VALUES (@Name, @Symbol, @LibraryPath, @LibraryRef)", Connection);
			Comm.Parameters.AddWithValue("@Name", obj.Name);
			Comm.Parameters.AddWithValue("@Symbol", obj.Symbol);
			Comm.Parameters.AddWithValue("@LibraryPath", obj.LibraryPath);
			Comm.Parameters.AddWithValue("@LibraryRef", obj.LibraryRef);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return 0;
			}

			Comm.CommandText = "SELECT @@IDENTITY";
			object DBResult = Comm.ExecuteScalar();
			if (DBResult == DBNull.Value)
				return 0;
			
			int ID = Convert.ToInt32(DBResult);
			// Only a non-zero identity updates obj.ID and adds the symbol to _Symbols.
			if (ID != 0)
			{
				obj.ID = ID;
				_Symbols.Add(obj);
			}

			return ID;
		}

		public override bool SymbolEdit(ClassSymbol obj)
		{
			SqlCommand Comm = new SqlCommand("UPDATE Symbol SET [Name] = @Name, [Symbol] = @Symbol, [LibraryPath] = @LibraryPath, [LibraryRef] = @LibraryRef WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@Name", obj.Name);
			Comm.Parameters.AddWithValue("@Symbol", obj.Symbol);
			Comm.Parameters.AddWithValue("@LibraryPath", obj.LibraryPath);
			Comm.Parameters.AddWithValue("@LibraryRef", obj.LibraryRef);
			Comm.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override bool SymbolDel(ClassSymbol obj)
		{
			SqlCommand Comm = new SqlCommand("DELETE FROM Symbol WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			// The symbol is removed from the cache only after its row is deleted.
			_Symbols.Remove(obj);

			return true;
		}

		public override bool SymbolsDel()
		{
			SqlCommand Comm;

			// Deletes every Symbol row; _Symbols is not cleared here.
			Comm = new SqlCommand("DELETE FROM Symbol", Connection);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override bool SymbolPhotoSave(int ID, byte[] Img)
		{
			SqlCommand Comm = new SqlCommand("UPDATE [Symbol] SET [Photo] = @Img WHERE [ID] = @ID", Connection);
			// Typed as VarBinary for the same reason as BodyPhotoSave, so that a null image is
			// stored as NULL.
			Comm.Parameters.Add("@Img", SqlDbType.VarBinary);
			if (Img != null)
				Comm.Parameters["@Img"].Value = Img;
			else
				Comm.Parameters["@Img"].Value = DBNull.Value;
			Comm.Parameters.AddWithValue("@ID", ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override int SymbolFindIDByName(string Name)
		{
			// Exact-name lookup against the table. It returns the first ID found, or 0 when there
			// is none.
			SqlCommand Comm = new SqlCommand("SELECT * FROM [Symbol] WHERE [Name] = @Name", Connection);
			Comm.Parameters.AddWithValue("@Name", Name);
			Adapter.SelectCommand = Comm;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			if (DS.Tables[0].Rows.Count == 0)
				return 0;

			return (int)DS.Tables[0].Rows[0]["ID"];
		}


		#endregion
		#region Производитель

		//-------- Manufacturers

		public override bool ManufacturersLoad(string Name = "")
		{
			// The cache is cleared first, so a closed connection leaves _Manufacturers empty.
			_Manufacturers.Clear();
			if (Connection.State != System.Data.ConnectionState.Open)
				return false;

			string Query = "SELECT * FROM Manufact";
			// A non-empty Name adds a substring filter. For example, "ti" becomes LIKE '%' + 'ti'
			// + '%' and matches any name that contains "ti"; case sensitivity follows the column's
			// collation, and any % or _ typed by the user still act as wildcards.
			if (Name != "")
				Query = Query + " WHERE [Name] LIKE '%' + @Name + '%'";
			Query = Query + " ORDER BY [Name]";

			SqlCommand Comm = new SqlCommand(Query, Connection);
			// A null Name also passes the != "" test, so the filter is added with "" as the value.
			// That yields '%%', which matches every non-NULL name.
			if (Name != "")
				Comm.Parameters.AddWithValue("@Name", Name ?? "");
			Adapter.SelectCommand = Comm;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);

			foreach (DataRow Row in DS.Tables[0].Rows)
			{
				ClassManufacturer Manufacturer = new ClassManufacturer();
				// Name is cast directly and must not be NULL; FullName, Site and Note are
				// optional.
				Manufacturer.ID = (int)Row["ID"];
				Manufacturer.Name = (string)Row["Name"];
				if (!Row.IsNull("FullName"))
					Manufacturer.FullName = (string)Row["FullName"];
				if (!Row.IsNull("Site"))
					Manufacturer.Site = (string)Row["Site"];
				if (!Row.IsNull("Note"))
					Manufacturer.Note = (string)Row["Note"];

				_Manufacturers.Add(Manufacturer);
			}

			return true;
		}

		public override int ManufacturerAdd(ClassManufacturer m)
		{
			SqlCommand Comm = new SqlCommand("INSERT INTO Manufact ([Name], [FullName], [Site], [Note]) VALUES (@Name, @FullName, @Site, @Note)", Connection);
			Comm.Parameters.AddWithValue("@Name", m.Name);
			Comm.Parameters.AddWithValue("@FullName", m.FullName);
			Comm.Parameters.AddWithValue("@Site", m.Site);
			Comm.Parameters.AddWithValue("@Note", m.Note);

			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return 0;
			}

			// The new ID comes from SELECT @@IDENTITY on the same connection, and a NULL result
			// returns 0.
			Comm.CommandText = "SELECT @@IDENTITY";
			object DBResult = Comm.ExecuteScalar();
			if (DBResult == DBNull.Value)
				return 0;

			int ID = Convert.ToInt32(DBResult);
			// The manufacturer is cached only when a non-zero ID came back.
			if (ID != 0)
			{
				m.ID = ID;
				_Manufacturers.Add(m);
			}

			return ID;
		}

		public override bool ManufacturerEdit(ClassManufacturer m)
		{
			// Updates the row matched by m.ID; _Manufacturers is left as it is.
			SqlCommand Comm = new SqlCommand("UPDATE Manufact SET [Name] = @Name, [FullName] = @FullName, [Site] = @Site, [Note] = @Note WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@Name", m.Name);
			Comm.Parameters.AddWithValue("@FullName", m.FullName);
			Comm.Parameters.AddWithValue("@Site", m.Site);
			Comm.Parameters.AddWithValue("@Note", m.Note);
			Comm.Parameters.AddWithValue("@ID", m.ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			return true;
		}

		public override bool ManufacturersDel()
		{
			SqlCommand Comm;

			Comm = new SqlCommand("DELETE FROM Manufact", Connection);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			// The cache is emptied only after every row is deleted.
			_Manufacturers.Clear();
			
			return true;
		}

		public override bool ManufacturerDel(ClassManufacturer m)
		{
			SqlCommand Comm = new SqlCommand("DELETE FROM Manufact WHERE [ID] = @ID", Connection);
			Comm.Parameters.AddWithValue("@ID", m.ID);
			try
			{
				Comm.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}

			// The manufacturer leaves the cache only once its row is deleted.
			_Manufacturers.Remove(m);
			
			return true;
		}

		#endregion

	}
}

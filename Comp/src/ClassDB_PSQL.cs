/*
 * Implements the ClassDB data layer for PostgreSQL through Npgsql. One NpgsqlConnection is opened
 * from configured or supplied settings, and every read or write builds an NpgsqlCommand on it with
 * @-named parameters. Load methods run a SELECT through a single shared NpgsqlDataAdapter, map
 * each DataRow into a domain object, and refill the cached collections the constructor creates, so
 * construction must come before LoadData. Add methods INSERT a row and then ask the same
 * connection for SELECT LASTVAL() to learn the new ID; Edit methods UPDATE by ID; single-object
 * deletes of cached types also drop the object from its list. Writes catch a failing main
 * statement and report it as false or 0, while read queries let Fill exceptions reach the caller.
 */
using Npgsql;
using NpgsqlTypes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {
    #region Свойства, события
        /// <summary>
        /// The single live connection. Each Open overload replaces it, and every command in this
        /// class runs on it, so nothing here works until an Open call has assigned it.
        /// </summary>
        private NpgsqlConnection Connection;
        /// <summary>
        /// Attached only to the InfoLoad command in this part of the class. While it is null, that
        /// command runs without a transaction.
        /// </summary>
        private NpgsqlTransaction Transaction;
    /// <summary>
    /// One adapter is shared by every load method. Each load overwrites SelectCommand just before
    /// Fill, so a Fill always runs whichever command was assigned last.
    /// </summary>
    private NpgsqlDataAdapter Adapter;
        /// <summary>
        /// Returns the Npgsql connection typed as the provider-neutral DbConnection that the base
        /// class declares.
        /// </summary>
        public override DbConnection Conn
        {
            get { return Connection; }
        }
        public override event DelegatePayOrderRefresh EventPayOrderRefresh;
        public override event DelegateOrderPosRefresh EventOrderPosRefresh;
        public override event DelegateCustomerOrderPosRefresh EventCustomerOrderPosRefresh;
        public override event DelegateProductRefresh EventProductRefresh;

        #endregion
        #region Открытие, закрытие

        /// <summary>
        /// Creates the adapter and an empty instance of each cached collection. Because of this,
        /// the load methods can call Clear and Add on the fields without null checks, even when the
        /// connection never opens.
        /// </summary>
        public ClassDB_PSQL() : base()
        {
            Adapter = new NpgsqlDataAdapter();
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
        /// <summary>
        /// Builds a key=value Npgsql connection string from the FormMain.Conf settings and opens
        /// it. For example, server db1 and port 5432 give "Host=db1;Port=5432;Username=...". On any
        /// exception the message is kept in _LastError and false is returned; the new Connection
        /// object stays assigned in either case.
        /// </summary>
        public override bool Open()
        {
            string CS = "Host=" + FormMain.Conf.PSQLServer + ";Port=" + FormMain.Conf.PSQLPort + ";Username=" + FormMain.Conf.PSQLLogin + ";Password=" + FormMain.Conf.PSQLPassword + ";Database=" + FormMain.Conf.PSQLDB;
            Connection = new NpgsqlConnection(CS);
            try
            {
                Connection.Open();
            }
            catch (Exception ex)
            {
                _LastError = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same steps as the parameterless Open, but takes every connection value from
        /// the caller instead of FormMain.Conf. The result and _LastError behave the same way.
        /// </summary>
        public bool Open(string Server, string Port, string Login, string Password, string DB)
        {
            string CS = "Host=" + Server + ";Port=" + Port + ";Username=" + Login + ";Password=" + Password + ";Database=" + DB;
            Connection = new NpgsqlConnection(CS);
            try
            {
                Connection.Open();
            }
            catch (Exception ex)
            {
                _LastError = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Closes the connection only when it is Open, so a second call, or a call after a failed
        /// open, does nothing. Connection must already have been assigned by an Open overload.
        /// </summary>
        public override void Close()
        {
            if (Connection.State == ConnectionState.Open)
            {
                Connection.Close();
            }
        }
        /// <summary>
        /// Returns true only for ConnectionState.Open. Closed, Connecting and Broken all report
        /// false.
        /// </summary>
        public override bool IsDBOpen()
        {
            if (Connection.State == ConnectionState.Open)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
        #region Операции чтения

        /// <summary>
        /// Runs every loader in a fixed sequence: Info first, roles before users, and the lookup
        /// lists before groups, products and stores. Return values are ignored, so a loader that
        /// returns false does not stop the ones after it. ReservesCancelByDate runs only after all
        /// loads are done.
        /// </summary>
        public override void LoadData()
        {
            this.InfoLoad();
            this.RolesLoad();
            this.UsersLoad();
            this.UnitsLoad();
            this.CurrenciesLoad();
            this.StatusesLoad();
            this.SParamsLoad(this._SParams);
            this.BodiesLoad();
            this.SymbolsLoad();
            // An empty filter makes ManufacturersLoad return every manufacturer.
            this.ManufacturersLoad("");
            this.ProvidersLoad(0, null);
            this.KitsLoad(null, null);
            this.GroupsLoad();
            this.ProductsLoad();
            this.ManProsLoad();
            this.ComSupLoad();
            this.StoresLoad(this._Stores);
            // The two RulesLoad calls fill the two display-name position lists of _Rules, passing
            // 1 and 2 respectively.
            this.RulesLoad(1, this._Rules.CompDisplayNamePositions);
            this.RulesLoad(2, this._Rules.ProductDisplayNamePositions);
            ReservesCancelByDate();
        }
        /// <summary>
        /// Copies the first Info row into _Info. It returns false, leaving _Info as it was, when
        /// the connection is not open or the table has no rows. Version is cast directly, so that
        /// column must hold an integer. Login goes through Convert.ToBoolean, which accepts a
        /// boolean or a numeric value (nonzero is true).
        /// </summary>
        public override bool InfoLoad()
        {
            if (this.Connection.State != ConnectionState.Open)
            {
                return false;
            }
            string CmdStr = @"SELECT * FROM Info";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Transaction = Transaction;
            this.Adapter.SelectCommand = Cmd;

            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            DataRow Row = DS.Tables[0].Rows[0];
            _Info.Version = (Int32)Row["Version"];
            _Info.Login = Convert.ToBoolean(Row["Login"]);
            // Mode and CurrID are read only when the column exists and is not NULL. An Info table
            // without them still loads, and the earlier _Info values remain.
            if (DS.Tables[0].Columns.Contains("Mode") && !Row.IsNull("Mode"))
            {
                _Info.Mode = Convert.ToBoolean(Row["Mode"]);
            }
            if (DS.Tables[0].Columns.Contains("CurrID") && !Row.IsNull("CurrID"))
            {
                _Info.CurrID = (Int32)Row["CurrID"];
            }
            return true;
        }

        /// <summary>
        /// The UPDATE has no WHERE clause, so it sets every Info row; InfoLoad reads only the first
        /// one. _Info is changed only after ExecuteNonQuery succeeds, so the cache never shows
        /// values the database did not accept.
        /// </summary>
        public override bool InfoEdit(Boolean Login, Boolean Mode)
        {
            string CmdStr = @"UPDATE Info SET Login = @Login, Mode = @Mode";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Login", Login);
            Cmd.Parameters.AddWithValue("@Mode", Mode);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            _Info.Login = Login;
            _Info.Mode = Mode;
            return true;
        }
        /// <summary>
        /// Same pattern as InfoEdit for the currency ID: all Info rows are updated, and
        /// _Info.CurrID changes only on success.
        /// </summary>
        public override bool InfoEditCurr(Int32 CurrID)
        {
            string CmdStr = @"UPDATE Info SET CurrID = @CurrID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@CurrID", CurrID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            _Info.CurrID = CurrID;
            return true;
        }
        /// <summary>
        /// The JSON string goes into the Settings column as given. Unlike the other Info edits,
        /// nothing in _Info changes; InfoLoadSettings reads the value back.
        /// </summary>
        public override bool InfoEditSettings(String SettingsJSON)
        {
            var CmdStr = @"UPDATE Info SET Settings = @SettingsJSON";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@SettingsJSON", SettingsJSON);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// SettingsJSON is assigned only when a Settings column exists and holds a value. Otherwise
        /// the caller's value is left alone and the result is still true. For example, a caller
        /// passing "{}" with a NULL column gets "{}" back and true.
        /// </summary>
        public override bool InfoLoadSettings(ref String SettingsJSON)
        {
            if (this.Connection.State != ConnectionState.Open)
            {
                return false;
            }
            string CmdStr = @"SELECT Settings FROM Info";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            this.Adapter.SelectCommand = Cmd;

            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            DataRow Row = DS.Tables[0].Rows[0];
            if (DS.Tables[0].Columns.Contains("Settings") && !Row.IsNull("Settings"))
            {
                SettingsJSON = (string)Row["Settings"];
            }
            return true;
        }
        /// <summary>
        /// _Users is cleared before the state check, so a closed connection yields an empty list
        /// and false. Name and Password are cast directly, so a NULL in either column throws
        /// InvalidCastException. The other columns are copied only when non-NULL; otherwise the new
        /// object's own values stay.
        /// </summary>
        public override bool UsersLoad()
        {
            _Users.Clear();
            if (this.Connection.State != ConnectionState.Open)
            {
                return false;
            }
            string CmdStr = @"SELECT * FROM Users ORDER BY Name";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            this.Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                var U = new ClassUser();
                U.ID = (Int32)Row["ID"];
                U.Name = (String)Row["Name"];
                U.Password = (String)Row["Password"];
                if (!Row.IsNull("RoleID"))
                {
                    // Only the ID of the linked role is filled in here.
                    U.Role.ID = (Int32)Row["RoleID"];
                }
                if (!Row.IsNull("Hidden"))
                {
                    U.Hidden = Convert.ToBoolean(Row["Hidden"]);
                }
                if (!Row.IsNull("PersonID"))
                {
                    U.Person.ID = (Int32)Row["PersonID"];
                }
                if (!Row.IsNull("Roles"))
                {
                    // The Roles column holds JSON text handed to GetListFromJsonCopy. It is the
                    // counterpart of GetJsonFromListCopy, used when UserAdd and UserEdit write the
                    // column.
                    U.GetListFromJsonCopy((String)Row["Roles"]);
                }
                _Users.Add(U);
            }
            // Called once after the loop, when every user row has been added.
            _Users.LoadRoles();
            return true;
        }

        /// <summary>
        /// XML is set to an empty string first, so the out parameter is assigned on every path. The
        /// method returns false with "" for a closed connection or an unknown ID, and true with ""
        /// when the UI column is NULL.
        /// </summary>
        public override bool UserLoadUI(Int32 ID, out String XML)
        {
            XML = "";
            if (this.Connection.State != ConnectionState.Open)
            {
                return false;
            }
            string CmdStr = @"SELECT * FROM Users WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);

            this.Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            DataRow Row = DS.Tables[0].Rows[0];
            if (!Row.IsNull("UI"))
            {
                XML = (string)Row["UI"];
            }
            return true;
        }

        #endregion
        #region Операции записи

        /// <summary>
        /// Returns the new user ID, or 0 when the INSERT throws, LASTVAL is NULL, or the ID comes
        /// back as 0. Only a nonzero ID is written into obj, and only then is obj added to _Users.
        /// </summary>
        public override Int32 UserAdd(ClassUser obj)
        {
            string CmdStr = @"INSERT INTO Users (Name, Password, RoleID, Hidden, PersonID, Roles) " +
                            "VALUES (@Name, @Password, @RoleID, @Hidden, @PersonID, @Roles)";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Name", obj.Name);
            Cmd.Parameters.AddWithValue("@Password", obj.Password);
            // A Role.ID of 0 is stored as NULL. On reload, UsersLoad then skips the RoleID column
            // and leaves Role.ID unset.
            if (obj.Role.ID != 0)
                Cmd.Parameters.AddWithValue("@RoleID", obj.Role.ID);
            else
                Cmd.Parameters.AddWithValue("@RoleID", DBNull.Value);
            Cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);
            // Unlike RoleID, PersonID is written as given, so 0 is stored as 0 rather than NULL.
            Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            Cmd.Parameters.AddWithValue("@Roles", obj.GetJsonFromListCopy());
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // The same command object is reused on the same connection with only CommandText
            // changed. In PostgreSQL, LASTVAL returns the value a sequence most recently produced
            // in this session, which after the INSERT is the new row's key if the ID column draws
            // from a sequence.
            Cmd.CommandText = "SELECT LASTVAL()";
            object LastVal = Cmd.ExecuteScalar();
            if (LastVal == DBNull.Value)
            {
                return 0;
            }
            // LASTVAL yields a bigint, and Convert.ToInt32 narrows it. For example, 57L becomes
            // 57, while a value above Int32.MaxValue throws OverflowException.
            Int32 id = Convert.ToInt32(LastVal);
            if (id == 0)
            {
                return 0;
            }
            obj.ID = id;
            this._Users.Add(obj);
            return id;
        }
        /// <summary>
        /// Rewrites every editable column of the row matched by obj.ID; the cached _Users list is
        /// not touched. The affected-row count is not checked, so an ID that matches no row still
        /// returns true.
        /// </summary>
        public override bool UserEdit(ClassUser obj)
        {
            string CmdStr = "UPDATE Users SET Name = @Name, Password = @Password, RoleID = @RoleID, " +
                            "Hidden = @Hidden, PersonID = @PersonID, Roles = @Roles WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Name", obj.Name);
            Cmd.Parameters.AddWithValue("@Password", obj.Password);
            if (obj.Role.ID != 0)
                Cmd.Parameters.AddWithValue("@RoleID", obj.Role.ID);
            else
                Cmd.Parameters.AddWithValue("@RoleID", DBNull.Value);
            Cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);
            Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            Cmd.Parameters.AddWithValue("@Roles", obj.GetJsonFromListCopy());

            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the per-user UI text that UserLoadUI reads back. Like UserEdit, it returns true
        /// even when no row has that ID.
        /// </summary>
        public override bool UserEditUI(Int32 ID, String XML)
        {
            string CmdStr = @"UPDATE Users SET UI = @UI WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@UI", XML);
            Cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes by obj.ID and, only after the DELETE succeeds, removes obj from _Users. A failed
        /// delete leaves both the table and the list unchanged.
        /// </summary>
        public override bool UserDel(ClassUser obj)
        {
            string CmdStr = @"DELETE FROM Users WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            this._Users.Remove(obj);
            return true;
        }
        /// <summary>
        /// Deletes every user except the active one; _Users is not updated. With no active user the
        /// parameter is NULL, and since "ID &lt;&gt; NULL" is never true in SQL, no row is deleted
        /// and the method still returns true.
        /// </summary>
        public override bool UsersDel()
        {
            string CmdStr = @"DELETE FROM Users WHERE ID <> @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            if (Users.ActiveUser != null)
            {
                Cmd.Parameters.AddWithValue("@ID", Users.ActiveUser.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@ID", DBNull.Value);
            }
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills a list supplied by the caller rather than a cached field, clearing it first, so a
        /// closed connection leaves it empty. LastName, FirstName, SecondName and Position are cast
        /// directly and must not be NULL.
        /// </summary>
        public override bool PersonsLoad(ClassList<ClassPerson> Persons)
        {
            Persons.Clear();
            if (this.Connection.State != ConnectionState.Open)
            {
                return false;
            }
            string CmdStr = @"SELECT * FROM Person ORDER BY LastName, FirstName";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            this.Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                var P = new ClassPerson();
                P.ID = (Int32)Row["ID"];
                P.LastName = (String)Row["LastName"];
                P.FirstName = (String)Row["FirstName"];
                P.SecondName = (String)Row["SecondName"];
                P.Position = (String)Row["Position"];
                if (!Row.IsNull("DeptID"))
                {
                    P.Dept.ID = (Int32)Row["DeptID"];
                }
                if (!Row.IsNull("Hidden"))
                {
                    P.Hidden = Convert.ToBoolean(Row["Hidden"]);
                }
                if (!Row.IsNull("Email"))
                {
                    P.Email = (String)Row["Email"];
                }
                Persons.Add(P);
            }
            return true;
        }
        /// <summary>
        /// Uses the same INSERT-then-LASTVAL steps as UserAdd, but only returns the ID; obj.ID and
        /// any list stay unchanged. For example, LASTVAL 12 returns 12 and the caller must assign
        /// it.
        /// </summary>
        public override Int32 PersonAdd(ClassPerson obj)
        {
            string CmdStr = @"INSERT INTO Person (LastName, FirstName, SecondName, Position, DeptID, Hidden, Email) " +
                            "VALUES (@LastName, @FirstName, @SecondName, @Position, @DeptID, @Hidden, @Email)";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@LastName", obj.LastName);
            Cmd.Parameters.AddWithValue("@FirstName", obj.FirstName);
            Cmd.Parameters.AddWithValue("@SecondName", obj.SecondName);
            Cmd.Parameters.AddWithValue("@Position", obj.Position);
            // A Dept.ID of 0 is stored as NULL, which PersonsLoad mirrors by skipping a NULL
            // DeptID.
            if (obj.Dept.ID != 0)
                Cmd.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else
                Cmd.Parameters.AddWithValue("@DeptID", DBNull.Value);
            Cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);
            Cmd.Parameters.AddWithValue("@Email", obj.Email);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT LASTVAL()";
            object LastVal = Cmd.ExecuteScalar();
            if (LastVal == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt32(LastVal);
        }
        /// <summary>
        /// Updates the row matched by obj.ID with the same column mapping as PersonAdd, including
        /// the zero-Dept-as-NULL rule.
        /// </summary>
        public override bool PersonEdit(ClassPerson obj)
        {
            string CmdStr = "UPDATE Person SET LastName = @LastName, FirstName = @FirstName, " +
                "SecondName = @SecondName, Position = @Position, DeptID = @DeptID, Hidden = @Hidden, Email = @Email WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@LastName", obj.LastName);
            Cmd.Parameters.AddWithValue("@FirstName", obj.FirstName);
            Cmd.Parameters.AddWithValue("@SecondName", obj.SecondName);
            Cmd.Parameters.AddWithValue("@Position", obj.Position);
            if (obj.Dept.ID != 0)
                Cmd.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else
                Cmd.Parameters.AddWithValue("@DeptID", DBNull.Value);
            Cmd.Parameters.AddWithValue("@Hidden", obj.Hidden);
            Cmd.Parameters.AddWithValue("@Email", obj.Email);

            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes by ID alone. Persons are not cached in this class, so there is no list to
        /// update.
        /// </summary>
        public override bool PersonDel(Int32 ID)
        {
            string CmdStr = @"DELETE FROM Person WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Empties the whole Person table. A list filled earlier by PersonsLoad keeps its objects.
        /// </summary>
        public override bool PersonsDel()
        {
            string CmdStr = @"DELETE FROM Person";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds _Bodies from the Body table, sorted by Name, clearing it first. ID and Name are
        /// required; every other column is copied only when non-NULL.
        /// </summary>
        public override Boolean BodiesLoad()
        {
            _Bodies.Clear();
            if (this.Connection.State != ConnectionState.Open)
            {
                return false;
            }
            string CmdStr = @"SELECT * FROM Body ORDER BY Name";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            this.Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                var Body = new ClassBody();
                Body.ID = (Int32)Row["ID"];
                Body.Name = (String)Row["Name"];
                if (!Row.IsNull("Pins"))
                {
                    Body.Pins = (Int32)Row["Pins"];
                }
                if (!Row.IsNull("SMT"))
                {
                    Body.SMT = (Int32)Row["SMT"];
                }
                if (!Row.IsNull("Description"))
                {
                    Body.Description = (String)Row["Description"];
                }

                if (!Row.IsNull("Photo"))
                {
                    // The stored bytea value becomes the image bytes unchanged. BodyPhotoSave is
                    // the only writer of this column here.
                    Body.Img.olePhoto = (byte[])Row["Photo"];
                }
                if (!Row.IsNull("FootprintPath"))
                {
                    Body.FootprintPath = (String)Row["FootprintPath"];
                }
                if (!Row.IsNull("FootprintRef"))
                {
                    Body.FootprintRef = (String)Row["FootprintRef"];
                }
                if (!Row.IsNull("FootprintRef2"))
                {
                    Body.FootprintRef2 = (String)Row["FootprintRef2"];
                }
                _Bodies.Add(Body);
            }
            return true;
        }
        /// <summary>
        /// The insert leaves Photo out; BodyPhotoSave stores it once the ID is known. Returns the
        /// new ID, or 0 on failure, and adds obj to _Bodies only when the ID is nonzero.
        /// </summary>
        public override Int32 BodyAdd(ClassBody obj)
        {
            string CmdStr = @"INSERT INTO Body (Name, Pins, SMT, Description, FootprintPath, FootprintRef, " +
                "FootprintRef2) VALUES (@Name, @Pins, @SMT, @Description, @FootprintPath, @FootprintRef, @FootprintRef2)";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Name", obj.Name);
            Cmd.Parameters.AddWithValue("@Pins", obj.Pins);
            Cmd.Parameters.AddWithValue("@SMT", obj.SMT);
            Cmd.Parameters.AddWithValue("@Description", obj.Description);
            Cmd.Parameters.AddWithValue("@FootprintPath", obj.FootprintPath);
            Cmd.Parameters.AddWithValue("@FootprintRef", obj.FootprintRef);
            Cmd.Parameters.AddWithValue("@FootprintRef2", obj.FootprintRef2);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT LASTVAL()";
            object LastVal = Cmd.ExecuteScalar();
            if (LastVal == DBNull.Value)
            {
                return 0;
            }
            Int32 id = Convert.ToInt32(LastVal);
            if (id != 0)
            {
                obj.ID = id;
                _Bodies.Add(obj);
            }
            return id;


        }
        /// <summary>
        /// Updates every column except Photo for the row matched by obj.ID, returning true even
        /// when no row matches.
        /// </summary>
        public override bool BodyEdit(ClassBody obj)
        {
            string CmdStr = @"UPDATE Body SET Name = @Name, Pins = @Pins, SMT = @SMT, Description = @Description, FootprintPath = @FootprintPath, " +
                            "FootprintRef = @FootprintRef, FootprintRef2 = @FootprintRef2 WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Name", obj.Name);
            Cmd.Parameters.AddWithValue("@Pins", obj.Pins);
            Cmd.Parameters.AddWithValue("@SMT", obj.SMT);
            Cmd.Parameters.AddWithValue("@Description", obj.Description);
            Cmd.Parameters.AddWithValue("@FootprintPath", obj.FootprintPath);
            Cmd.Parameters.AddWithValue("@FootprintRef", obj.FootprintRef);
            Cmd.Parameters.AddWithValue("@FootprintRef2", obj.FootprintRef2);
            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Empties the Body table and, only on success, clears _Bodies so the cache matches.
        /// </summary>
        public override Boolean BodyDelAll()
        {
            string CmdStr = @"DELETE FROM Body";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            _Bodies.Clear();
            return true;
        }
        /// <summary>
        /// Deletes by obj.ID, and removes obj from _Bodies only after the DELETE succeeds.
        /// </summary>
        public override Boolean BodyDel(ClassBody obj)
        {
            string CmdStr = @"DELETE FROM Body WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            this._Bodies.Remove(obj);
            return true;
        }
        /// <summary>
        /// The parameter is declared as Bytea explicitly, so a null array is sent as a typed NULL
        /// that clears the photo, while a non-null array is stored byte for byte. An unknown ID
        /// still returns true.
        /// </summary>
        public override bool BodyPhotoSave(Int32 ID, byte[] Img)
        {
            string CmdStr = @"UPDATE Body SET Photo = @Img WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.Add("@Img", NpgsqlDbType.Bytea);
            if (Img != null)
            {
                Cmd.Parameters["@Img"].Value = Img;
            }
            else
            {
                Cmd.Parameters["@Img"].Value = DBNull.Value;
            }
            Cmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Exact-match lookup by name, returning the ID of the first row or 0 when none matches.
        /// The query has no ORDER BY, so with duplicate names the row picked is not fixed.
        /// </summary>
        public override int BodyFindIDByName(string Name)
        {
            string CmdStr = @"SELECT * FROM Body WHERE Name = @Name";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Name", Name);
            this.Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            return (int)DS.Tables[0].Rows[0]["ID"];
        }

        /// <summary>
        /// Rebuilds _Symbols from the Symbol table with the same pattern as BodiesLoad: the list is
        /// cleared first, ID and Name are required, and other columns are optional.
        /// </summary>
        public override Boolean SymbolsLoad()
        {
            _Symbols.Clear();
            if (this.Connection.State != ConnectionState.Open)
            {
                return false;
            }
            string CmdStr = @"SELECT * FROM Symbol ORDER BY Name";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            this.Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                var s = new ClassSymbol();
                s.ID = (Int32)Row["ID"];
                s.Name = (String)Row["Name"];
                if (!Row.IsNull("Symbol"))
                {
                    s.Symbol = (String)Row["Symbol"];
                }
                if (!Row.IsNull("Photo"))
                {
                    s.Img.olePhoto = (byte[])Row["Photo"];
                }
                if (!Row.IsNull("LibraryPath"))
                {
                    s.LibraryPath = (String)Row["LibraryPath"];
                }
                if (!Row.IsNull("LibraryRef"))
                {
                    s.LibraryRef = (String)Row["LibraryRef"];
                }
                _Symbols.Add(s);
            }
            return true;
        }
        /// <summary>
        /// Inserts the text columns only; the image goes through SymbolPhotoSave. The new ID is
        /// written into obj and cached only when nonzero, and 0 is returned on failure.
        /// </summary>
        public override Int32 SymbolAdd(ClassSymbol obj)
        {
            string CmdStr = @"INSERT INTO Symbol (Name, Symbol, LibraryPath, LibraryRef) " +
                            "VALUES (@Name, @Symbol, @LibraryPath, @LibraryRef)";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Name", obj.Name);
            Cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
            Cmd.Parameters.AddWithValue("@LibraryPath", obj.LibraryPath);
            Cmd.Parameters.AddWithValue("@LibraryRef", obj.LibraryRef);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT LASTVAL()";
            object LastVal = Cmd.ExecuteScalar();
            if (LastVal == DBNull.Value)
            {
                return 0;
            }
            Int32 id = Convert.ToInt32(LastVal);
            if (id != 0)
            {
                obj.ID = id;
                _Symbols.Add(obj);
            }
            return id;
        }
        /// <summary>
        /// Updates all text columns of the row with obj.ID. Photo is left as it is, and _Symbols is
        /// not touched.
        /// </summary>
        public override bool SymbolEdit(ClassSymbol obj)
        {
            string CmdStr = @"UPDATE Symbol SET Name = @Name, Symbol = @Symbol, LibraryPath = @LibraryPath, " +
                            "LibraryRef = @LibraryRef WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Name", obj.Name);
            Cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
            Cmd.Parameters.AddWithValue("@LibraryPath", obj.LibraryPath);
            Cmd.Parameters.AddWithValue("@LibraryRef", obj.LibraryRef);
            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes by obj.ID and removes obj from _Symbols only after success.
        /// </summary>
        public override Boolean SymbolDel(ClassSymbol obj)
        {
            string CmdStr = @"DELETE FROM Symbol WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            this._Symbols.Remove(obj);
            return true;
        }
        /// <summary>
        /// Empties the Symbol table; the cached _Symbols list is not changed here, unlike in
        /// BodyDelAll.
        /// </summary>
        public override Boolean SymbolsDel()
        {
            string CmdStr = @"DELETE FROM Symbol";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Uses the same typed Bytea handling as BodyPhotoSave: null clears the stored image, and a
        /// non-null array replaces it.
        /// </summary>
        public override bool SymbolPhotoSave(Int32 ID, byte[] Img)
        {
            string CmdStr = @"UPDATE Symbol SET Photo = @Img WHERE ID = @ID";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.Add("@Img", NpgsqlDbType.Bytea);
            if (Img != null)
            {
                Cmd.Parameters["@Img"].Value = Img;
            }
            else
            {
                Cmd.Parameters["@Img"].Value = DBNull.Value;
            }
            Cmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Exact-name lookup on Symbol, returning the first matching ID or 0. With duplicates the
        /// chosen row is not fixed.
        /// </summary>
        public override int SymbolFindIDByName(string Name)
        {
            string CmdStr = @"SELECT * FROM Symbol WHERE Name = @Name";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Name", Name);
            this.Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            return (int)DS.Tables[0].Rows[0]["ID"];
        }

        /// <summary>
        /// An empty Name loads every manufacturer. Any other value becomes a substring filter, e.g.
        /// "ab" is bound as "%ab%" and matches "xaby"; PostgreSQL LIKE is case-sensitive. The WHERE
        /// clause and the parameter are each added under the same test, so both checks must stay in
        /// step.
        /// </summary>
        public override Boolean ManufacturersLoad(String Name = "")
        {
            _Manufacturers.Clear();
            if (this.Connection.State != ConnectionState.Open)
            {
                return false;
            }
            string CmdStr = @"SELECT * FROM Manufact";

            if (Name != "")
            {
                CmdStr = CmdStr + @" WHERE Name LIKE @Name";
            }
            CmdStr = CmdStr + @" ORDER BY Name";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            if (Name != "")
            {
                Cmd.Parameters.AddWithValue("@Name", "%" + Name + "%");
            }
            this.Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                var m = new ClassManufacturer();
                m.ID = (Int32)Row["ID"];
                m.Name = (String)Row["Name"];
                if (!Row.IsNull("FullName"))
                {
                    m.FullName = (String)Row["FullName"];
                }
                if (!Row.IsNull("Site"))
                {
                    m.Site = (String)Row["Site"];
                }
                if (!Row.IsNull("Note"))
                {
                    m.Note = (String)Row["Note"];
                }
                _Manufacturers.Add(m);
            }
            return true;
        }
        /// <summary>
        /// Inserts a manufacturer, then reads the new ID with LASTVAL. The ID is written into m and
        /// m is added to _Manufacturers only when it is nonzero, and 0 is returned when the INSERT
        /// fails or LASTVAL is NULL.
        /// </summary>
        public override Int32 ManufacturerAdd(ClassManufacturer m)
        {
            string CmdStr = @"INSERT INTO Manufact (Name, FullName, Site, Note) "+
                "VALUES (@Name, @FullName, @Site, @Note)";

            NpgsqlCommand Cmd = new NpgsqlCommand(CmdStr, Connection);
            Cmd.Parameters.AddWithValue("@Name", m.Name);
            Cmd.Parameters.AddWithValue("@FullName", m.FullName);
            Cmd.Parameters.AddWithValue("@Site", m.Site);
            Cmd.Parameters.AddWithValue("@Note", m.Note);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT LASTVAL()";
            object LastVal = Cmd.ExecuteScalar();
            if (LastVal == DBNull.Value)
            {
                return 0;
            }
            Int32 id = Convert.ToInt32(LastVal);
            if (id != 0)
            {
                m.ID = id;
                _Manufacturers.Add(m);
            }
            return id;

        }
        #endregion


    }
}

/*
 * Maps a password-protected Jet database's tables (Users, Body, Manufact, Providers, ManPro, Kit,
 * Kits, Store, Groups, Product, Component, Complect, Doc, Rec, Stock) to in-memory objects and
 * back through plain SQL. Open creates the one connection every member uses, so it must succeed
 * before LoadData fills the cached lists and trees. Most loaders clear their target and then
 * return false when the connection is closed. Multi-step writes open a transaction in the shared
 * Transaction field, and helper methods copy it into their commands, so a single Commit or
 * Rollback covers all of their work. The long run of virtual members near the end only returns
 * neutral defaults for subclasses to replace.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.Linq;
using System.Collections.Generic;

namespace Comp
{
    public class ClassDB
    {
        public const int Version = 17;

        /// <summary>
        /// The connection string is built by concatenation: prefix, then the database path, then
        /// this suffix, then the password. For the path C:\data\comp.mdb and the password P, the
        /// result is Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\data\comp.mdb;Jet
        /// OLEDB:Database Password=P.
        /// </summary>
        private const string ConnectionStringPrefix = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
        private const string ConnectionStringSuffix = ";Jet OLEDB:Database Password=";
        /// <summary>
        /// Used only by the one-argument Open overload, when the caller gives no password of its
        /// own.
        /// </summary>
        private const string Password = "DATABASE_PASSWORD";

        /// <summary>
        /// The single connection shared by every command in the class. Only Open creates it, so
        /// calling Close, IsDBOpen, LoadData or any query first throws a NullReferenceException on
        /// this field.
        /// </summary>
        private OleDbConnection Connection;
        /// <summary>
        /// Holds the transaction begun by the last multi-step method (StoresDel, ProductsDel,
        /// KitsDel, DocsDel, DocAddFull, DocDel, StockMove, EventAdd, EventSub). Helpers such as
        /// ComplectsDel, RecsDel, DocAdd, RecAdd, StockAdd, StockNum, StockInsert and StockUpdate
        /// put it on their commands, so their writes commit or roll back with the caller. An OleDb
        /// connection allows only one pending transaction, so the transaction-starting methods must
        /// not call one another.
        /// </summary>
        private OleDbTransaction Transaction;
        /// <summary>
        /// One adapter serves every SELECT. Each query replaces SelectCommand just before Fill, so
        /// a recursive loader has to finish its own Fill before it recurses, as StoreLoad,
        /// GroupLoad, ProductLoad and the Subset helpers do.
        /// </summary>
        private OleDbDataAdapter Adapter;

        /// <summary>
        /// structInfo is a struct, so this getter hands out a copy. Callers can read Version, Login
        /// and Mode, but changes go through InfoEdit, which updates _Info only after the database
        /// write succeeds.
        /// </summary>
        public structInfo Info { get { return _Info; } }
        protected structInfo _Info;

        /// <summary>
        /// The collections behind these properties are created once in the constructor. The *Load
        /// methods then clear and refill them in place, so a reference a caller holds stays the
        /// same object across reloads.
        /// </summary>
        public ClassUsers Users { get { return _Users; } }
        public ClassList<ClassBody> Bodies { get { return _Bodies; } }
        public ClassList<ClassManufacturer> Manufacturers { get { return _Manufacturers; } }
        public ClassList<ClassProvider> Providers { get { return _Providers; } }
        public ClassList<ClassKit> Kits { get { return _Kits; } }
        public ClassGroups Groups { get { return _Groups; } }
        public ClassProducts Products { get { return _Products; } }
        public ClassStores Stores { get { return _Stores; } }
        public ClassManPros ManProLinks { get { return _ManProLinks; } }

        protected ClassUsers _Users;
        protected ClassList<ClassBody> _Bodies;
        protected ClassList<ClassManufacturer> _Manufacturers;
        protected ClassList<ClassProvider> _Providers;
        protected ClassList<ClassKit> _Kits;
        protected ClassGroups _Groups;
        protected ClassProducts _Products;
        protected ClassStores _Stores;
        private ClassManPros _ManProLinks;

        /// <summary>
        /// Exposes the OleDb connection as the provider-neutral DbConnection. It is null until Open
        /// has run.
        /// </summary>
        public virtual DbConnection Conn { get { return this.Connection; } }

        /// <summary>
        /// Creates the shared adapter and every cached collection, but no connection, so Open has
        /// to follow before any data access.
        /// </summary>
        public ClassDB()
        {
            //Создание объекта OleDbDataAdapter.
            this.Adapter = new OleDbDataAdapter();

            _Users = new ClassUsers();
            this._Bodies = new ClassList<ClassBody>();
            this._Manufacturers = new ClassList<ClassManufacturer>();
            this._Providers = new ClassList<ClassProvider>();
            this._Kits = new ClassList<ClassKit>();
            this._Groups = new ClassGroups();
            this._Products = new ClassProducts();
            this._Stores = new ClassStores();
            this._ManProLinks = new ClassManPros();
        }

        /// <summary>
        /// Opens the database with the class's built-in password. The two-argument overload does
        /// the actual work.
        /// </summary>
        public virtual bool Open(string PathDB) { return Open(PathDB, Password); }

        public virtual bool Open(string PathDB, string PassDB)
        {
            //Создание строки подключения.
            string ConnectionString = ConnectionStringPrefix + PathDB + ConnectionStringSuffix + PassDB;

            //Создание экземпляра объекта соединения и открытие соединения с базой данных.
            Connection = new OleDbConnection(ConnectionString);
            // A new OleDbConnection replaces any earlier one without closing it. Any exception
            // from Open, such as a wrong path or password, is swallowed and reported only as
            // false. Connection still holds the unopened object, so a later IsDBOpen returns false
            // instead of throwing.
            try
            {
                Connection.Open();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public virtual void Close()
        {
            // Requires an earlier Open. The connection object is kept, so Open can be called again
            // afterwards.
            Connection.Close();
        }

        public virtual bool IsDBOpen()
        {
            // Only the Open state counts: Closed, Connecting, Executing, Fetching and Broken all
            // report false.
            if (Connection.State == ConnectionState.Open) { return true; }
            return false;
        }

        /// <summary>
        /// Runs every cache loader in a fixed order and ignores their results. With a closed
        /// connection, each list or tree loader clears its collection before it fails, leaving
        /// empty caches rather than stale ones. InfoLoad clears nothing, so a failure there keeps
        /// the values already in the struct.
        /// </summary>
        public virtual void LoadData()
        {
            InfoLoad();
            UsersLoad();
            BodiesLoad();
            ManufacturersLoad();
            ProvidersLoad();
            KitsLoad();
            GroupsLoad();
            ProductsLoad();
            StoresLoad();
            ManProsLoad();
        }


        public virtual bool InfoLoad()
        {
            // No clearing happens here, unlike the other loaders: a closed connection leaves _Info
            // exactly as it was.
            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString = "SELECT * FROM Info";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);

            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            // An empty Info table leaves _Info untouched and reports false. When the table holds
            // several rows, only the first is read.
            if (ds.Tables[0].Rows.Count == 0) { return false; }

            DataRow Row = ds.Tables[0].Rows[0];

            // Version and Login are cast directly, so a NULL in either column throws
            // InvalidCastException instead of returning false.
            this._Info.Version  = (int)Row["Version"];
            this._Info.Login    = (bool)Row["Login"];

            // Mode is optional. A table without the column, or a NULL value in it, keeps the
            // previous Mode instead of resetting it to false.
            if (ds.Tables[0].Columns.Contains("Mode"))
            {
                if (!Row.IsNull("Mode")) { this._Info.Mode = (bool)Row["Mode"]; }
            }
            return true;
        }

        public virtual bool InfoEdit(bool Login, bool Mode)
        {
            // The UPDATE has no WHERE clause, so it writes Login and Mode into every row of Info.
            // InfoLoad reads only the first of those rows.
            string SQLString = "UPDATE [Info] SET [Login] = @Login, [Mode] = @Mode";
            OleDbCommand Oleupdt = new OleDbCommand(SQLString, Connection);

            // OleDb fills parameters by position, not by name. Every method here therefore adds
            // its parameters in the same order as the placeholders appear in its SQL text, and any
            // change to a statement must keep the two orders in step.
            Oleupdt.Parameters.AddWithValue("@Login", Login);
            Oleupdt.Parameters.AddWithValue("@Mode", Mode);

            try { Oleupdt.ExecuteNonQuery(); }
            catch 
            {
                return false;
            }

            // The cached struct changes only after the UPDATE succeeds, so a failed write leaves
            // Info matching the database.
            this._Info.Login = Login;
            this._Info.Mode = Mode;

            return true;
        }


        public virtual bool UsersLoad()
        {
            // The list is emptied before the connection check, so a closed connection leaves an
            // empty list and a false result.
            this._Users.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString = "SELECT * FROM [Users] ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassUser obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                obj = new ClassUser();
                // ID, Name, Password and Grants are all cast directly, so a NULL in any of them
                // throws while the list is half filled.
                obj.ID = (int)Row["ID"];
                obj.Name = (string)Row["Name"];
                obj.Password = (string)Row["Password"];
                obj.Grants = (int)Row["Grants"];
                this._Users.Add(obj);
            }
            return true;
        }

        public virtual int UserAdd(ClassUser obj)
        {
            // Returns the new autonumber ID, or 0 when the INSERT throws. On success, obj receives
            // the ID and is added to the cached Users list, so no reload is needed.
            string SQLString = "INSERT INTO [Users] ([Name], [Password], [Grants]) VALUES (@Name, @Password, @Grants)";
            OleDbCommand Command = new OleDbCommand(SQLString, this.Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Password", obj.Password);
            Command.Parameters.AddWithValue("@Grants", obj.Grants);

            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            // @@IDENTITY is read on the same connection right after the INSERT, so it returns the
            // autonumber that this INSERT generated. The same command object is reused with new
            // text.
            Command.CommandText = "SELECT @@IDENTITY";
            int ID = (int)Command.ExecuteScalar();
            // A zero ID counts as failure: obj gets no ID and is not cached.
            if (ID == 0) { return 0; }

            obj.ID = ID;
            this._Users.Add(obj);

            return ID;
        }

        public virtual bool UserEdit(ClassUser obj)
        {
            // Only the database row is written; the cached Users list is not touched here.
            string SQLString = "UPDATE [Users] SET [Name] = @Name, [Password] = @Password, [Grants] = @Grants WHERE [ID] = @ID"; 
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Password", obj.Password);
            Command.Parameters.AddWithValue("@Grants", obj.Grants);
            // @ID is added last because its placeholder sits last, in the WHERE clause.
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool UserDel(ClassUser obj)
        {
            // The object leaves the cache only after the DELETE runs without an exception. A
            // DELETE that matches no row still counts as success, because ExecuteNonQuery then
            // simply affects zero rows.
            string SQLString = "DELETE FROM [Users] WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            this._Users.Remove(obj);
            return true;
        }


        public virtual bool BodiesLoad()
        {
            // Cleared before the connection check, like the other cache loaders.
            this._Bodies.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString = "SELECT * FROM [Body] ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassBody obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                obj = new ClassBody();
                obj.ID = (int)Row["ID"];
                obj.Name = (string)Row["Name"];
                // Pins, SMT and Photo may be NULL, and then keep their defaults. Name and
                // Description are cast directly, so they must be present.
                if (!Row.IsNull("Pins")) { obj.Pins = (int)Row["Pins"]; }
                if (!Row.IsNull("SMT")) { obj.SMT = (int)Row["SMT"]; }
                obj.Description = (string)Row["Description"];
                // The raw bytes of the Photo column go to Img.olePhoto without conversion.
                if (!Row.IsNull("Photo")) { obj.Img.olePhoto = (byte[])Row["Photo"]; }
                this._Bodies.Add(obj);
            }
            return true;
        }

        public virtual int BodyAdd(ClassBody obj)
        {
            // Inserts every field except the photo, which BodyPhotoSave writes once the new ID is
            // known. Returns that ID, or 0 when the INSERT throws; only a non-zero ID is written
            // back to obj and added to the cache.
            string SQLString = "INSERT INTO Body ([Name], [Pins], [SMT], [Description]) VALUES (@Name, @Pins, @SMT, @Description)";
            OleDbCommand cmd = new OleDbCommand(SQLString, Connection);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@Pins", obj.Pins);
            cmd.Parameters.AddWithValue("@SMT", obj.SMT);
            cmd.Parameters.AddWithValue("@Description", obj.Description);

            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }

            cmd.CommandText = "SELECT @@IDENTITY";
            int ID = (int)cmd.ExecuteScalar();
            
            if (ID != 0)
            {
                obj.ID = ID;
                this._Bodies.Add(obj);
            }
            return ID;
        }

        public virtual bool BodyEdit(ClassBody obj)
        {
            // Updates the same fields as BodyAdd, matched by ID. The Photo column and the cached
            // list are left alone.
            string SQLString = "UPDATE Body SET [Name] = @Name, [Pins] = @Pins, [SMT] = @SMT, [Description] = @Description WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Pins", obj.Pins);
            Command.Parameters.AddWithValue("@SMT", obj.SMT);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool BodyDelAll()
        {
            // Deletes every Body row. The cache is cleared only when the DELETE succeeds, so a
            // failure keeps both sides as they were.
            string SQLString = "DELETE FROM Body";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            this._Bodies.Clear();
            return true;
        }

        public virtual bool BodyDel(ClassBody obj)
        {
            string SQLString = "DELETE FROM Body WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            this._Bodies.Remove(obj);
            return true;
        }

        public virtual bool BodyPhotoSave(int ID, byte[] Img)
        {
            string SQLString = "UPDATE [Body] SET [Photo] = @Img WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            // The parameter is typed VarBinary up front, so a byte array and DBNull both bind to
            // the binary column. Passing a null array stores NULL and so removes the photo.
            Command.Parameters.Add("@Img", OleDbType.VarBinary);
            if (Img != null) { Command.Parameters["@Img"].Value = Img; }
            else { Command.Parameters["@Img"].Value = System.DBNull.Value; }
            // @ID follows @Img, matching the placeholder order in the UPDATE.
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual int BodyFindIDByName(string Name)
        {
            // Returns the ID of the first row with exactly this name, or 0 when none matches. Any
            // later duplicates are ignored.
            string SQLString = "SELECT * FROM [Body] WHERE [Name] = @Name";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", Name);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if(ds.Tables[0].Rows.Count == 0) { return 0; }
            DataRow Row = ds.Tables[0].Rows[0];
            int ID = (int)Row["ID"];
            return ID;
        }

        public virtual bool ManufacturersLoad()
        {
            // Cleared before the connection check, so a closed connection yields an empty list.
            this._Manufacturers.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString = "SELECT * FROM Manufact ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassManufacturer obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                obj = new ClassManufacturer();
                obj.ID = (int)Row["ID"];
                obj.Name = (string)Row["Name"];
                // Name and FullName are cast directly. Site and Note may be NULL and keep their
                // defaults then.
                obj.FullName = (string)Row["FullName"];
                if (!Row.IsNull("Site")) { obj.Site = (string)Row["Site"]; }
                if (!Row.IsNull("Note")) { obj.Note = (string)Row["Note"]; }
                this._Manufacturers.Add(obj);
            }
            return true;
        }

        public virtual int ManufacturerAdd(ClassManufacturer m)
        {
            // Site and Note are passed as they are. AddWithValue with a null reference leaves a
            // parameter with no value, which makes the INSERT throw and the method return 0, so
            // these must be strings, even empty ones. Returns the new ID, which is also written to
            // m and cached when it is non-zero.
            string SQLString = "INSERT INTO Manufact ([Name], [FullName], [Site], [Note]) VALUES (@Name, @FullName, @Site, @Note)";
            OleDbCommand cmd = new OleDbCommand(SQLString, Connection);
            cmd.Parameters.AddWithValue("@Name", m.Name);
            cmd.Parameters.AddWithValue("@FullName", m.FullName);
            cmd.Parameters.AddWithValue("@Site", m.Site);
            cmd.Parameters.AddWithValue("@Note", m.Note);

            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }

            cmd.CommandText = "SELECT @@IDENTITY";
            int ID = (int)cmd.ExecuteScalar();
            
            if (ID != 0)
            {
                m.ID = ID;
                this._Manufacturers.Add(m);
            }
            return ID;
        }

        public virtual bool ManufacturerEdit(ClassManufacturer m)
        {
            // Rewrites all four text fields of the row with this ID. The cached object is expected
            // to be the edited one, as nothing here reloads the list.
            string SQLString = "UPDATE Manufact SET [Name] = @Name, [FullName] = @FullName, [Site] = @Site, [Note] = @Note WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", m.Name);
            Command.Parameters.AddWithValue("@FullName", m.FullName);
            Command.Parameters.AddWithValue("@Site", m.Site);
            Command.Parameters.AddWithValue("@Note", m.Note);
            Command.Parameters.AddWithValue("@ID", m.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ManufacturersDel()
        {
            // Deletes every manufacturer and clears the cache when the DELETE succeeds. ManPro
            // links are not touched here; ManProDelByMan removes those one manufacturer at a time.
            string SQLString = "DELETE FROM Manufact";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            this._Manufacturers.Clear();
            return true;
        }

        public virtual bool ManufacturerDel(ClassManufacturer m)
        {
            string SQLString = "DELETE FROM Manufact WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", m.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            // Removed from the cache only after a DELETE that raised no exception.
            this._Manufacturers.Remove(m);
            return true;
        }

        public virtual int ManufacturerFindIDByName(string Name)
        {
            // Returns the first ID with this exact name, or 0 when there is no match.
            string SQLString = "SELECT * FROM [Manufact] WHERE [Name] = @Name";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", Name);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if(ds.Tables[0].Rows.Count == 0) { return 0; }
            DataRow Row = ds.Tables[0].Rows[0];
            int ID = (int)Row["ID"];
            return ID;
        }


        public virtual bool ProvidersLoad()
        {
            // Cleared first, so a closed connection leaves the provider list empty and returns
            // false.
            this._Providers.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString = "SELECT * FROM Providers ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassProvider obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                obj = new ClassProvider();
                obj.ID = (int)Row["ID"];
                obj.Name = (string)Row["Name"];
                obj.FullName = (string)Row["FullName"];
                // City, Address, Site and Summa are cast directly and must not be NULL. Only Login
                // and Password are allowed to be NULL.
                obj.City = (string)Row["City"];
                obj.Address = (string)Row["Address"];
                obj.Site = (string)Row["Site"];
                if (!Row.IsNull("Login")) { obj.Login = (string)Row["Login"]; }
                if (!Row.IsNull("Password")) { obj.Password = (string)Row["Password"]; }
                obj.Summa = (int)Row["Summa"];
                this._Providers.Add(obj);
            }
            return true;
        }

        public virtual int ProviderAdd(ClassProvider p)
        {
            // Eight parameters follow in column order. Login and Password must be non-null strings
            // for the same reason as in ManufacturerAdd. Returns the new ID, or 0, and caches p
            // when the ID is non-zero.
            string SQLString = "INSERT INTO Providers ([Name], [FullName], [City], [Address], [Site], [Login], [Password], [Summa]) VALUES (@Name, @FullName, @City, @Address, @Site, @Login, @Password, @Summa)";
            OleDbCommand cmd = new OleDbCommand(SQLString, Connection);
            cmd.Parameters.AddWithValue("@Name", p.Name);
            cmd.Parameters.AddWithValue("@FullName", p.FullName);
            cmd.Parameters.AddWithValue("@City", p.City);
            cmd.Parameters.AddWithValue("@Address", p.Address);
            cmd.Parameters.AddWithValue("@Site", p.Site);
            cmd.Parameters.AddWithValue("@Login", p.Login);
            cmd.Parameters.AddWithValue("@Password", p.Password);
            cmd.Parameters.AddWithValue("@Summa", p.Summa);

            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }

            cmd.CommandText = "SELECT @@IDENTITY";
            int ID = (int)cmd.ExecuteScalar();
            
            if (ID != 0)
            {
                p.ID = ID;
                this._Providers.Add(p);
            }
            return ID;
        }

        public virtual bool ProviderEdit(ClassProvider p)
        {
            string SQLString = "UPDATE Providers SET [Name] = @Name, [FullName] = @FullName, [City] = @City, [Address] = @Address, [Site] = @Site, [Login] = @Login, [Password] = @Password, [Summa] = @Summa WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", p.Name);
            Command.Parameters.AddWithValue("@FullName", p.FullName);
            Command.Parameters.AddWithValue("@City", p.City);
            Command.Parameters.AddWithValue("@Address", p.Address);
            Command.Parameters.AddWithValue("@Site", p.Site);
            Command.Parameters.AddWithValue("@Login", p.Login);
            Command.Parameters.AddWithValue("@Password", p.Password);
            Command.Parameters.AddWithValue("@Summa", p.Summa);
            Command.Parameters.AddWithValue("@ID", p.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ProvidersDel()
        {
            string SQLString = "DELETE FROM Providers";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            this._Providers.Clear();
            return true;
        }

        public virtual bool ProviderDel(ClassProvider obj)
        {
            string SQLString = "DELETE FROM Providers WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            this._Providers.Remove(obj);
            return true;
        }

        public virtual bool ProvidersEmpty()
        {
            // Blanks Login and Password on every provider in one statement, then reloads the cache
            // so the in-memory objects match. The reload's result becomes the return value.
            string SQLString = "UPDATE Providers SET [Login] = '', [Password] = ''";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            bool Res = ProvidersLoad();
            return Res;
        }

        public virtual int ProviderFindIDByName(string Name)
        {
            // Returns the first ID with this exact name, or 0 when there is no match.
            string SQLString = "SELECT * FROM [Providers] WHERE [Name] = @Name";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", Name);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if(ds.Tables[0].Rows.Count == 0) { return 0; }
            DataRow Row = ds.Tables[0].Rows[0];
            int ID = (int)Row["ID"];
            return ID;
        }


        public virtual bool ManProsLoad()
        {
            // Rebuilds the manufacturer–provider link list from the whole ManPro table, unsorted.
            // The ManPro deleters below call this rather than editing the list, because one pair,
            // manufacturer or provider may match several cached links.
            this._ManProLinks.ManPros.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString = "SELECT * FROM [ManPro]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassManPro obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                obj = new ClassManPro();
                obj.ID = (int)Row["ID"];
                obj.ManID = (int)Row["ManID"];
                obj.ProID = (int)Row["ProID"];
                this._ManProLinks.ManPros.Add(obj);
            }
            return true;
        }

        public virtual int ManProAdd(ClassManPro obj)
        {
            // Returns the new link ID, or 0. A non-zero ID is stored in obj and the link is added
            // to the cached list.
            string SQLString = "INSERT INTO ManPro ([ManID], [ProID]) VALUES (@ManID, @ProID)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ManID", obj.ManID);
            Command.Parameters.AddWithValue("@ProID", obj.ProID);

            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            Command.CommandText = "SELECT @@IDENTITY";
            int ID = (int)Command.ExecuteScalar();

            if (ID != 0)
            {
                obj.ID = ID;
                this._ManProLinks.ManPros.Add(obj);
            }
            return ID;
        }

        public virtual bool ManProDel(int ManID, int ProID)
        {
            // Removes every link for this pair, so duplicates go too, and then reloads the list.
            // The reload's result is not passed on: the method reports true once the DELETE
            // succeeds.
            string SQLString = "DELETE FROM [ManPro] WHERE [ManID] = @ManID AND [ProID] = @ProID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ManID", ManID);
            Command.Parameters.AddWithValue("@ProID", ProID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            ManProsLoad();
            return true;
        }

        public virtual bool ManProDelByMan(int ManID)
        {
            // Drops every link of one manufacturer, then rebuilds the cached list.
            string SQLString = "DELETE FROM [ManPro] WHERE [ManID] = @ManID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ManID", ManID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            ManProsLoad();
            return true;
        }

        public virtual bool ManProDelByPro(int ProID)
        {
            // Drops every link of one provider, then rebuilds the cached list.
            string SQLString = "DELETE FROM [ManPro] WHERE [ProID] = @ProID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ProID", ProID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            ManProsLoad();
            return true;
        }


        public virtual bool StoresLoad()
        {
            // Rebuilds the store tree under the root node that _Stores holds. Its children and
            // count are reset first, and StoreLoad then walks the table from Parent 0 downward.
            this._Stores.Node.Nodes.Clear();
            this._Stores.Count = 0;

            if (Connection.State != ConnectionState.Open) { return false; }

            this.StoreLoad(this._Stores.Node, 0);
            return true;
        }

        public virtual bool StoresDel()
        {
            // In one transaction, clears the Store field of every component and every journal
            // record, then deletes all stores. Any failing step rolls back all three. The tree is
            // reloaded only after the commit, and that reload's result becomes the return value.
            Transaction = Connection.BeginTransaction();

            string SQLString = "UPDATE [Component] SET [Store] = @Store";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Store", DBNull.Value);

            try { Command.ExecuteNonQuery(); }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            SQLString = "UPDATE [Rec] SET [Store] = @Store";
            Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Store", DBNull.Value);

            try { Command.ExecuteNonQuery(); }
            catch 
            {
                Transaction.Rollback();
                return false; 
            }

            // Runs after both UPDATEs, so at commit no Component or Rec row still holds the ID of
            // a deleted store.
            SQLString = "DELETE * FROM Store";
            Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;

            try { Command.ExecuteNonQuery(); }
            catch 
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();

            bool Res = this.StoresLoad();
            if (!Res) { return false; }

            return true;
        }

        private void StoreLoad(TreeNode ParentNode, int ParentID)
        {
            // Depth-first loader. For each child of ParentID, in name order, it adds a node under
            // ParentNode and then recurses with that store's ID, so a store's whole subtree is
            // built before its next sibling. Root stores are rows whose Parent is 0.
            string SQLString = "SELECT * FROM Store WHERE [Parent] = @Parent ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            // Fill completes before the loop, so the recursive calls can replace
            // Adapter.SelectCommand without disturbing this level's rows.
            Adapter.Fill(ds);

            ClassStore Store;
            TreeNode Node;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                Store = new ClassStore();
                Store.ID = (int)Row["ID"];
                Store.Parent = (int)Row["Parent"];
                Store.Name = (string)Row["Name"];
                Store.Description = (string)Row["Description"];
                Store.Block = (bool)Row["Block"];
                // Volume may be NULL. ID, Parent, Name, Description, Block and Full are cast
                // directly and must be present.
                if (!Row.IsNull("Volume")) { Store.Volume = (int)Row["Volume"]; }
                Store.Full = (bool)Row["Full"];

                // The node returned by _Stores.Add becomes the parent for this store's own
                // children in the recursive call.
                Node = this._Stores.Add(ParentNode, Store);

                this.StoreLoad(Node, Store.ID);
            }
        }

        public virtual void StoreSubset(int StoreID, ref string Subset)
        {
            // Appends the IDs of every descendant of StoreID, each preceded by a comma, in
            // depth-first name order, giving text for an SQL IN list. Callers seed Subset with the
            // root ID. For store 4 with children 6 and 9, and grandchild 11 under 6 (6 sorting
            // first), the seed "4" becomes "4,6,11,9". A store with no children leaves Subset
            // unchanged.
            string SQLString = "SELECT * FROM Store WHERE [Parent] = @ID ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", StoreID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int ID;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                ID = (int)Row["ID"];
                Subset = Subset + "," + ID;
                this.StoreSubset(ID, ref Subset);
            }
        }

        public virtual int StoreAdd(ClassStore obj)
        {
            // Returns the new ID, or 0 when the INSERT throws. Unlike BodyAdd, it neither writes
            // the ID into obj nor touches the cached tree; a StoresLoad call brings the tree up to
            // date.
            string SQLString = "INSERT INTO Store ([Parent], [Name], [Description], [Block], [Volume], [Full]) VALUES (@Parent, @Name, @Description, @Block, @Volume, @Full)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@Block", obj.Block);
            Command.Parameters.AddWithValue("@Volume", obj.Volume);
            Command.Parameters.AddWithValue("@Full", obj.Full);
            
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            Command.CommandText = "SELECT @@IDENTITY";
            int ID = (int)Command.ExecuteScalar();
            return ID;
        }

        public virtual bool StoreEdit(ClassStore obj)
        {
            // Parent is written too, so this can also move a store to another branch. The cached
            // tree is not rebuilt here.
            string SQLString = "UPDATE Store SET [Parent] = @Parent, [Name] = @Name, [Description] = @Description, [Block] = @Block, [Volume] = @Volume, [Full] = @Full WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@Block", obj.Block);
            Command.Parameters.AddWithValue("@Volume", obj.Volume);
            Command.Parameters.AddWithValue("@Full", obj.Full);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool StoreDel(int ID)
        {
            // Deletes this one row only. Child stores, and components or records that refer to it,
            // are left unchanged.
            string SQLString = "DELETE FROM Store WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }


        public virtual bool GroupsLoad()
        {
            // Resets the group tree and its count, then rebuilds it from Parent 0 through
            // GroupLoad.
            this._Groups.Node.Nodes.Clear();
            this._Groups.Count = 0;

            if (Connection.State != ConnectionState.Open) { return false; }

            this.GroupLoad(this._Groups.Node, 0);
            return true;
        }

        private void GroupLoad(TreeNode ParentNode, int ParentID)
        {
            // Same depth-first walk as StoreLoad, but the nodes are built here directly. Name is
            // "z" followed by the ID, so group 15 becomes "z15". Tag holds the ClassGroup, and the
            // "z" image key is used for both the normal and the selected state. Count rises by one
            // per group.
            string SQLString = "SELECT * FROM Groups WHERE [Parent] = @Parent ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassGroup Group;
            TreeNode Node;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                Group = new ClassGroup();
                Group.ID = (int)Row["ID"];
                Group.Parent = (int)Row["Parent"];
                Group.Name = (string)Row["Name"];
                Group.Description = (string)Row["Description"];

                Node = new TreeNode();
                // The "z" prefix turns the numeric ID into a node key, so a group can be found in
                // the tree by its ID.
                Node.Name = "z" + Group.ID;
                Node.Text = Group.Name;
                Node.Tag = Group;
                Node.ImageKey = "z";
                Node.SelectedImageKey = "z";
                ParentNode.Nodes.Add(Node);
                this._Groups.Count++;

                this.GroupLoad(Node, Group.ID);
            }
        }

        private void GroupSubset(int GroupID, ref string Subset)
        {
            // Private twin of StoreSubset for the Groups table. StocksLoadByFilter uses it to
            // match a group together with all of its descendants: seed "2" with children 5 and 8
            // gives "2,5,8".
            string SQLString = "SELECT * FROM Groups WHERE [Parent] = @ID ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", GroupID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int ID;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                ID = (int)Row["ID"];
                Subset = Subset + "," + ID;
                this.GroupSubset(ID, ref Subset);
            }
        }

        public virtual bool GroupFindByName(ClassGroup obj)
        {
            // Matches by name alone across the whole tree and fills obj from the first hit.
            // Returns false and leaves obj unchanged when nothing matches.
            string SQLString = "SELECT * FROM [Groups] WHERE [Name] = @Name";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) { return false; }
            DataRow Row = ds.Tables[0].Rows[0];
            obj.ID = (int)Row["ID"];
            obj.Parent = (int)Row["Parent"];
            obj.Name = (string)Row["Name"];
            obj.Description = (string)Row["Description"];
            return true;
        }

        public virtual bool GroupFindByNamePID(ClassGroup obj)
        {
            // Restricts the match to one parent, so the same name under different parents can be
            // told apart. obj.Parent and obj.Name are inputs, and on success they are overwritten
            // from the row.
            string SQLString = "SELECT * FROM [Groups] WHERE [Parent] = @Parent AND [Name] = @Name";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) { return false; }
            DataRow Row = ds.Tables[0].Rows[0];
            obj.ID = (int)Row["ID"];
            obj.Parent = (int)Row["Parent"];
            obj.Name = (string)Row["Name"];
            obj.Description = (string)Row["Description"];
            return true;
        }

        public virtual int GroupAdd(ClassGroup obj)
        {
            // Returns the new ID, or 0. obj and the cached tree are not updated here.
            string SQLString = "INSERT INTO Groups ([Parent], [Name], [Description]) VALUES (@Parent, @Name, @Description)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            Command.CommandText = "SELECT @@IDENTITY";
            int ID = (int)Command.ExecuteScalar();
            return ID;
        }

        public virtual bool GroupEdit(ClassGroup obj)
        {
            // Parent is rewritten too, so editing can move a group. The tree is not refreshed
            // here.
            string SQLString = "UPDATE Groups SET [Parent] = @Parent, [Name] = @Name, [Description] = @Description WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool GroupsDel()
        {
            // Deletes every group and rebuilds the now empty tree; the reload's result is
            // returned. Components keep their group numbers.
            string SQLString = "DELETE FROM Groups";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            bool Res = this.GroupsLoad();
            if (!Res) { return false; }

            return true;
        }

        public virtual bool GroupDel(int ID)
        {
            // Deletes one group row only. Its children and the components in it stay as they are.
            string SQLString = "DELETE FROM Groups WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }


        public virtual int ComponentsCount()
        {
            int Count = 0;

            // Counts by loading every Component row, every column included, into a DataSet and
            // reading the row count.
            string SQLString = "SELECT * FROM Component";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            Count = ds.Tables[0].Rows.Count;

            return Count;
        }

        public virtual int ComponentsGetAutoCompID()
        {
            int ID = 0;

            // Proposes the next numeric Code: it takes the Code of the row with the highest ID and
            // adds one. A last Code of "41" yields 42.
            string SQLString = "SELECT TOP 1 [Code] FROM [Component] ORDER BY [ID] DESC";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            object res = Command.ExecuteScalar();
            if (res != DBNull.Value)
            {
                // With an empty table, ExecuteScalar returns null rather than DBNull. The cast
                // then gives a null string, TryParse fails, and the result is 1. A non-numeric
                // last Code also gives 1, and a NULL Code skips parsing and gives 1 as well.
                Int32.TryParse((string)res, out ID);
            }
            ID++;
            return ID;
        }

        public virtual bool ComponentsLoadByParent(int ParentID, BindingList<ClassComponent> Components)
        {
            if (Connection.State != ConnectionState.Open) { return false; }

            // Appends to Components, without clearing it, the components of every descendant group
            // of ParentID. Components that sit directly in ParentID itself are not loaded by this
            // method.
            string SQLString = "SELECT * FROM Groups WHERE [Parent] = @Parent ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            // The child groups are fetched into ds before the loop, because ComponentsLoad and the
            // recursive call both reuse the shared adapter.
            Adapter.Fill(ds);

            int ID;
            ClassFilter Filter;
            bool Res;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                ID = (int)Row["ID"];

                Filter = new ClassFilter();
                Filter.IsGroup = true;
                Filter.GroupID = ID;
                // Loads this child group's own components, then the recursion below collects the
                // ones from its subgroups.
                Res = this.ComponentsLoad(Filter, Components);
                if (!Res) { return false; }

                this.ComponentsLoadByParent(ID, Components);
            }

            return true;
        }

        public virtual bool ComponentsLoad(ClassFilter Filter, BindingList<ClassComponent> Components)
        {
            if (Connection.State != ConnectionState.Open) { return false; }

            // Several of the joined tables share a Name column. Those columns come back qualified
            // by table and are read as Groups.Name, Component.Name, Manufact.Name, Body.Name and
            // Store.Name, while unique columns such as Code and Description keep their bare names.
            const string SQLJoin = "SELECT Component.*, Groups.Name, Manufact.Name, Body.Name, Store.Name" +
                " FROM Component, Groups, Manufact, Body, Store," +
                " Component LEFT JOIN Groups ON (Component.Group = Groups.ID)," +
                " Component LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)," +
                " Component LEFT JOIN Body ON (Component.Body = Body.ID)," +
                " Component LEFT JOIN Store ON (Component.Store = Store.ID)";

            string SQLString = SQLJoin;
            // The name filter becomes a LIKE parameter. The group filter is an integer written
            // straight into the text, with WHERE or AND chosen by whether a name condition came
            // first. Without either filter every component is returned.
            if (Filter.IsName) { SQLString = SQLString + " WHERE [Component.Name] LIKE @CompName"; }
            if (Filter.IsGroup) { SQLString = SQLString + (Filter.IsName ? " AND" : " WHERE") + " [Group] = " + Filter.GroupID; }
            SQLString = SQLString + " ORDER BY [Component.Name]";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            // The search text is wrapped in %, so CompName "amp" becomes "%amp%" and matches any
            // name containing it.
            if (Filter.IsName) { Command.Parameters.AddWithValue("@CompName", "%" + Filter.CompName + "%"); }
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassComponent Comp;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                Comp = new ClassComponent();
                Comp.ID = (int)Row["ID"];
                // Group, Groups.Name, Component.Name, Description, Body and Manufact are cast
                // directly and must be present. Every other field keeps its default when the
                // column is NULL.
                Comp.Group.ID = (int)Row["Group"];
                Comp.Group.Name = (string)Row["Groups.Name"];
                if (!Row.IsNull("Code")) { Comp.Code = (string)Row["Code"]; }
                Comp.Name = (string)Row["Component.Name"];
                Comp.Description = (string)Row["Description"];
                Comp.Body.ID = (int)Row["Body"];
                if (!Row.IsNull("Body.Name")) { Comp.Body.Name = (string)Row["Body.Name"]; }
                Comp.ManufacturerID = (int)Row["Manufact"];
                if (!Row.IsNull("Manufact.Name")) { Comp.ManufactName = (string)Row["Manufact.Name"]; }
                if (!Row.IsNull("PartNumber")) { Comp.PartNumber = (string)Row["PartNumber"]; }
                if (!Row.IsNull("OrderCode")) { Comp.OrderCode = (string)Row["OrderCode"]; }
                if (!Row.IsNull("Store")) { Comp.Store.ID = (int)Row["Store"]; }
                if (!Row.IsNull("Store.Name")) { Comp.Store.Name = (string)Row["Store.Name"]; }
                // PriceMethod is stored as an integer and cast to the enum, so a number without a
                // named member still passes through unchanged.
                if (!Row.IsNull("PriceMethod")) { Comp.PriceMethod = (ClassComponent.ePriceMethod)Row["PriceMethod"]; }
                // PriceValue is unboxed straight to float, so the column must yield a
                // single-precision value; any other numeric type would throw here.
                if (!Row.IsNull("PriceValue")) { Comp.PriceValue = (float)Row["PriceValue"]; }
                if (!Row.IsNull("MinQty")) { Comp.MinQty = (int)Row["MinQty"]; }
                if (!Row.IsNull("Photo")) { Comp.Img.olePhoto = (byte[])Row["Photo"]; }
                if (!Row.IsNull("Multiple")) { Comp.Multiple = (int)Row["Multiple"]; }
                Components.Add(Comp);
            }
            return true;
        }

        public virtual bool ComponentLoad(int ComponentID, ClassComponent obj)
        {
            if (Connection.State != ConnectionState.Open) { return false; }

            // Loads one component by ID into obj. Unlike ComponentsLoad, it does not join Store
            // names and leaves price fields and the photo untouched; ComponentPhotoLoad fetches
            // the photo separately.
            const string SQLJoin = "SELECT Component.*, Groups.Name, Manufact.Name, Body.Name" +
                " FROM Component, Groups, Manufact, Body," +
                " Component LEFT JOIN Groups ON (Component.Group = Groups.ID)," +
                " Component LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)," +
                " Component LEFT JOIN Body ON (Component.Body = Body.ID)" +
                " WHERE [Component.ID] = @ID";

            string SQLString = SQLJoin;
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", ComponentID);

            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            // An unknown ID leaves obj unchanged and returns false.
            if (ds.Tables[0].Rows.Count == 0) { return false; }
            DataRow Row = ds.Tables[0].Rows[0];

            obj.ID = (int)Row["ID"];
            obj.Group.ID = (int)Row["Group"];
            obj.Group.Name = (string)Row["Groups.Name"];
            if (!Row.IsNull("Code")) { obj.Code = (string)Row["Code"]; }
            obj.Name = (string)Row["Component.Name"];
            obj.Body.ID = (int)Row["Body"];
            if (!Row.IsNull("Body.Name")) { obj.Body.Name = (string)Row["Body.Name"]; }
            obj.ManufacturerID = (int)Row["Manufact"];
            if (!Row.IsNull("Manufact.Name")) { obj.ManufactName = (string)Row["Manufact.Name"]; }
            if (!Row.IsNull("PartNumber")) { obj.PartNumber = (string)Row["PartNumber"]; }
            if (!Row.IsNull("OrderCode")) { obj.OrderCode = (string)Row["OrderCode"]; }
            if (!Row.IsNull("Multiple")) { obj.Multiple = (int)Row["Multiple"]; }
            if (!Row.IsNull("Store")) { obj.Store.ID = (int)Row["Store"]; }
            if (!Row.IsNull("MinQty")) { obj.MinQty = (int)Row["MinQty"]; }
            obj.Description = (string)Row["Description"];

            return true;
        }

        public virtual int ComponentAdd(ClassComponent obj)
        {
            // Returns the new ID, or 0 when the INSERT throws. The photo is stored afterwards by
            // ComponentPhotoSave, and no cached list is touched.
            string SQLString = "INSERT INTO Component ([Group], [Code], [Name], [Body], [Manufact], [PartNumber], [Store], [Description], [PriceMethod], [PriceValue], [OrderCode], [MinQty], [Multiple])" +
                " VALUES (@Group, @Code, @Name, @Body, @Manufact, @PartNumber, @Store, @Description, @PriceMethod, @PriceValue, @OrderCode, @MinQty, @Multiple)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Group", obj.Group.ID);
            Command.Parameters.AddWithValue("@Code", obj.Code);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Body", obj.Body.ID);
            Command.Parameters.AddWithValue("@Manufact", obj.ManufacturerID);
            Command.Parameters.AddWithValue("@PartNumber", obj.PartNumber);
            // A Store ID of 0 is written as NULL, so a component can be saved without a default
            // store.
            if (obj.Store.ID != 0) { Command.Parameters.AddWithValue("@Store", obj.Store.ID); }
            else { Command.Parameters.AddWithValue("@Store", System.DBNull.Value); }
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@PriceMethod", obj.PriceMethod);
            Command.Parameters.AddWithValue("@PriceValue", obj.PriceValue);
            Command.Parameters.AddWithValue("@OrderCode", obj.OrderCode);
            Command.Parameters.AddWithValue("@MinQty", obj.MinQty);
            Command.Parameters.AddWithValue("@Multiple", obj.Multiple);

            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            Command.CommandText = "SELECT @@IDENTITY";
            int ID = (int)Command.ExecuteScalar();
            return ID;
        }

        public virtual bool ComponentEdit(ClassComponent obj)
        {
            // The SET list is in a different order from ComponentAdd's column list. The parameters
            // below follow this statement's own placeholder order, which is what OleDb binds by.
            // The photo is not touched.
            string SQLString = "UPDATE Component SET [Group] = @Group, [Name] = @Name, [Body] = @Body, [Manufact] = @Manufact, [Store] = @Store, [Description] = @Description, [PriceMethod] = @PriceMethod, [PriceValue] = @PriceValue, [PartNumber] = @PartNumber, [Code] = @Code, [OrderCode] = @OrderCode, [MinQty] = @MinQty, [Multiple] = @Multiple WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Group", obj.Group.ID);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Body", obj.Body.ID);
            Command.Parameters.AddWithValue("@Manufact", obj.ManufacturerID);
            if (obj.Store.ID != 0) { Command.Parameters.AddWithValue("@Store", obj.Store.ID); }
            else { Command.Parameters.AddWithValue("@Store", System.DBNull.Value); }
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@PriceMethod", obj.PriceMethod);
            Command.Parameters.AddWithValue("@PriceValue", obj.PriceValue);
            Command.Parameters.AddWithValue("@PartNumber", obj.PartNumber);
            Command.Parameters.AddWithValue("@Code", obj.Code);
            Command.Parameters.AddWithValue("@OrderCode", obj.OrderCode);
            Command.Parameters.AddWithValue("@MinQty", obj.MinQty);
            Command.Parameters.AddWithValue("@Multiple", obj.Multiple);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComponentsDel()
        {
            // Empties the Component table. Stock, Complect and Rec rows that name components are
            // not touched here.
            string SQLString = "DELETE FROM Component";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComponentDel(int ID)
        {
            // Deletes one component row; its photo goes with it, and other tables are not touched.
            string SQLString = "DELETE FROM Component WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComponentFind(ClassComponent obj)
        {
            // Duplicate check: true when some other component, one with a different ID, has the
            // same Name, manufacturer and body. A new component with ID 0 is compared against
            // every row whose ID is not 0.
            const string SQLJoin = "SELECT Component.*, Manufact.Name, Body.Name" +
                " FROM Component, Manufact, Body," +
                " Component LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)," +
                " Component LEFT JOIN Body ON (Component.Body = Body.ID)";

            string SQLString = SQLJoin;
            SQLString = SQLString + " WHERE [Component.ID] <> @ID";
            SQLString = SQLString + " AND [Component.Name] = @Name";
            SQLString = SQLString + " AND [Component.Manufact] = @Manufact";
            SQLString = SQLString + " AND [Component.Body] = @Body";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            // The four parameters follow the placeholder order: ID, then Name, Manufact and Body.
            Command.Parameters.AddWithValue("@ID", obj.ID);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Manufact", obj.ManufacturerID);
            Command.Parameters.AddWithValue("@Body", obj.Body.ID);

            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) { return false; }

            return true;
        }

        public virtual int ComponentFindIDByName(string Name)
        {
            int ID = 0;

            // Returns the ID of one row with this exact name, or 0.
            string SQLString = "SELECT TOP 1 [ID] FROM [Component] WHERE [Name] = @Name";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", Name);
            object res = Command.ExecuteScalar();
            if (res != DBNull.Value)
            {
                // When nothing matches, ExecuteScalar returns null, not DBNull.
                // Convert.ToInt32(null) then yields 0 without throwing.
                ID = Convert.ToInt32(res);
            }
            return ID;
        }

        public virtual bool ComponentPhotoLoad(int ID, ref byte[] Img)
        {
            // Reads only the Photo column, so the other component data is not transferred.
            string SQLString = "SELECT [Photo] FROM Component WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", ID);

            try
            {
                object obj = Command.ExecuteScalar();
                // Img becomes null for a NULL photo. It also becomes null when no row has this ID,
                // because ExecuteScalar then returns null and the cast gives a null array. Only an
                // exception makes the method return false.
                if (obj == DBNull.Value) { Img = null; }
                else { Img = (byte[])obj; }
            }
            catch { return false; }

            return true;
        }

        public virtual bool ComponentPhotoSave(int ID, byte[] Img)
        {
            string SQLString = "UPDATE Component SET [Photo] = @Img WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            // Typed VarBinary so that a null array can be stored as NULL, clearing the component's
            // photo.
            Command.Parameters.Add("@Img", OleDbType.VarBinary);
            if (Img != null) { Command.Parameters["@Img"].Value = Img; }
            else { Command.Parameters["@Img"].Value = System.DBNull.Value; }
            Command.Parameters.AddWithValue("@ID", ID);


            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ProductsLoad()
        {
            // Resets the product tree and its count, then rebuilds it from Parent 0 through
            // ProductLoad.
            this._Products.Node.Nodes.Clear();
            this._Products.Count = 0;

            if (Connection.State != ConnectionState.Open) { return false; }

            this.ProductLoad(this._Products.Node, 0);
            return true;
        }

        private void ProductLoad(TreeNode ParentNode, int ParentID)
        {
            // Same depth-first walk as GroupLoad, keyed "z" plus the ID, with the ClassProduct in
            // Tag. It also reads the plate sizes and the photo bytes for each product.
            string SQLString = "SELECT * FROM [Product] WHERE [Parent] = @Parent ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassProduct Product;
            TreeNode Node;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                Product = new ClassProduct();
                Product.ID = (int)Row["ID"];
                Product.Parent = (int)Row["Parent"];
                Product.Name = (string)Row["Name"];
                Product.Description = (string)Row["Description"];
                if (!Row.IsNull("PlateX")) { Product.PlateX = (int)Row["PlateX"]; }
                if (!Row.IsNull("PlateY")) { Product.PlateY = (int)Row["PlateY"]; }
                // The photo bytes are loaded for every product in the tree, not on demand.
                if (!Row.IsNull("Photo")) { Product.Img.olePhoto = (byte[])Row["Photo"]; }

                Node = new TreeNode();
                Node.Name = "z" + Product.ID;
                Node.Text = Product.Name;
                Node.Tag = Product;
                Node.ImageKey = "z";
                Node.SelectedImageKey = "z";
                ParentNode.Nodes.Add(Node);
                this._Products.Count++;

                this.ProductLoad(Node, Product.ID);
            }
        }

        public virtual bool ProductLoadByID(int ProductID, ClassProduct obj)
        {
            // Fills obj from the row with this ID and returns false when there is none. For a
            // unique ID the loop body runs at most once.
            string SQLString = "SELECT * FROM [Product] WHERE [ID] = @ProductID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ProductID", ProductID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            if (ds.Tables[0].Rows.Count == 0) { return false; }
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                obj.ID = (int)Row["ID"];
                obj.Parent = (int)Row["Parent"];
                obj.Name = (string)Row["Name"];
                obj.Description = (string)Row["Description"];
                if (!Row.IsNull("PlateX")) { obj.PlateX = (int)Row["PlateX"]; }
                if (!Row.IsNull("PlateY")) { obj.PlateY = (int)Row["PlateY"]; }
                if (!Row.IsNull("Photo")) { obj.Img.olePhoto = (byte[])Row["Photo"]; }
            }
            return true;
        }

        private void ProductSubset(int ProductID, ref string Subset)
        {
            // Builds the comma-separated descendant list for products, as StoreSubset does for
            // stores. ComplectLoadByProduct uses it to take in the component lists of
            // sub-products.
            string SQLString = "SELECT * FROM Product WHERE [Parent] = @ProductID ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ParentID", ProductID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int ID;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                ID = (int)Row["ID"];
                Subset = Subset + "," + ID;
                this.ProductSubset(ID, ref Subset);
            }
        }

        public virtual int ProductAdd(ClassProduct obj)
        {
            // Returns the new ID, or 0. The photo is saved separately by ProductPhotoSave, and the
            // cached tree is not updated.
            string SQLString = "INSERT INTO Product ([Parent], [Name], [Description], [PlateX], [PlateY]) VALUES (@Parent, @Name, @Description, @PlateX, @PlateY)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@PlateX", obj.PlateX);
            Command.Parameters.AddWithValue("@PlateY", obj.PlateY);
            
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            Command.CommandText = "SELECT @@IDENTITY";
            int ID = (int)Command.ExecuteScalar();
            return ID;
        }

        public virtual bool ProductEdit(ClassProduct obj)
        {
            // Parent is rewritten too, so this can move a product within the tree.
            string SQLString = "UPDATE Product SET [Parent] = @Parent, [Name] = @Name, [Description] = @Description, [PlateX] = @PlateX, [PlateY] = @PlateY WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@PlateX", obj.PlateX);
            Command.Parameters.AddWithValue("@PlateY", obj.PlateY);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ProductsDel()
        {
            // In one transaction: deletes every Complect row, detaches every document from its
            // product, then deletes every product. ComplectsDel takes part through the shared
            // Transaction field. The tree is rebuilt after the commit, and the rebuild's result is
            // returned.
            Transaction = Connection.BeginTransaction();

            //Комплектации
            bool Res = this.ComplectsDel();
            // ComplectsDel never rolls back by itself, so the rollback here ends the transaction
            // and frees the connection for later use.
            if (!Res) 
            {
                Transaction.Rollback();
                return false; 
            }

            //Документы
            string SQLString = "UPDATE [Doc] SET [Product] = @Product";
            // Setting Product to NULL keeps the documents and their journal lines, while no
            // document points at a deleted product any more.
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Product", DBNull.Value);

            try { Command.ExecuteNonQuery(); }
            catch 
            {
                Transaction.Rollback();
                return false; 
            }

            //Продукты
            SQLString = "DELETE * FROM Product";
            // Runs last, so at commit no Complect or Doc row still refers to a deleted product.
            Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;

            try { Command.ExecuteNonQuery(); }
            catch 
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();

            // The tree is rebuilt only after the commit, so a failed delete leaves the cached tree
            // matching the database.
            Res = ProductsLoad();
            if (!Res) { return false; }

            return true;
        }

        public virtual bool ProductDel(int ID)
        {
            // Removes one product and everything that points at it, in one transaction: its Kits
            // rows, its document links (set to NULL), its Complect rows via ComplectsDel(ID), and
            // then the product row. Child products and the cached tree are left alone.
            Transaction = Connection.BeginTransaction();

            //Комплекты
            string SQLString = "DELETE * FROM [Kits] WHERE [Product] = @ProductID";
            // Kits rows that include this product are removed first, so no kit keeps referring to
            // it.
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ProductID", ID);

            try { Command.ExecuteNonQuery(); }
            catch 
            {
                Transaction.Rollback();
                return false;
            }

            //Документы
            SQLString = "UPDATE [Doc] SET [Product] = @Product WHERE [Product] = @ProductID";
            // Both parameters are bound by position: first the NULL for SET, then the product ID
            // for WHERE.
            Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Product", DBNull.Value);
            Command.Parameters.AddWithValue("@ProductID", ID);

            try { Command.ExecuteNonQuery(); }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            //Комплектация
            bool Res = this.ComplectsDel(ID);
            // ComplectsDel(ID) runs on the shared Transaction, so a later failure also undoes this
            // step.
            if (!Res) 
            {
                Transaction.Rollback();
                return false; 
            }


            //Продукт
            SQLString = "DELETE FROM Product WHERE [ID] = @ID";
            // The product row goes last, so no Kits, Doc or Complect row still names it when the
            // commit happens.
            Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();

            return true;
        }

        public virtual bool ProductPhotoSave(int ID, byte[] Img)
        {
            // Typed VarBinary so that a null array clears the stored photo by writing NULL.
            string SQLString = "UPDATE [Product] SET [Photo] = @Img WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.Add("@Img", OleDbType.VarBinary);
            if (Img != null) { Command.Parameters["@Img"].Value = Img; }
            else { Command.Parameters["@Img"].Value = System.DBNull.Value; }
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }


        public virtual bool KitsLoad()
        {
            // Cleared before the connection check, so a closed connection leaves no kits cached.
            this._Kits.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString = "SELECT * FROM Kit ORDER BY [Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassKit obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                obj = new ClassKit();
                obj.ID = (int)Row["ID"];
                obj.Name = (string)Row["Name"];
                // Name and Description are both cast directly and must not be NULL.
                obj.Description = (string)Row["Description"];
                this._Kits.Add(obj);
            }
            return true;
        }

        public virtual bool KitsDel()
        {
            // Deletes the Kits rows before the Kit rows they belong to, in one transaction, and
            // then reloads the kit cache.
            Transaction = Connection.BeginTransaction();

            string SQLString = "DELETE * FROM [Kits]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;

            try { Command.ExecuteNonQuery(); }
            catch 
            {
                Transaction.Rollback();
                return false;
            }

            // The same command object is reused, so the second DELETE still carries the
            // transaction set above.
            Command.CommandText = "DELETE * FROM [Kit]";

            try { Command.ExecuteNonQuery(); }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();

            // With no arguments this binds to the parameterless KitsLoad, not the virtual overload
            // with optional parameters, because C# prefers a candidate that needs no default
            // values filled in.
            bool Res = KitsLoad();
            if (!Res) { return false; }

            return true;
        }

        public virtual int KitAdd(ClassKit obj)
        {
            // Returns the new ID, or 0. A non-zero ID is written into obj and the kit is added to
            // the cache.
            string SQLString = "INSERT INTO Kit ([Name], [Description]) VALUES (@Name, @Description)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Description", obj.Description);

            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            Command.CommandText = "SELECT @@IDENTITY";
            int ID = (int)Command.ExecuteScalar();

            if (ID != 0)
            {
                obj.ID = ID;
                this._Kits.Add(obj);
            }
            return ID;
        }

        public virtual bool KitEdit(ClassKit obj)
        {
            // Updates name and description by ID. The cached object is not replaced.
            string SQLString = "UPDATE [Kit] SET [Name] = @Name, [Description] = @Description WHERE [ID] = @ID"; 
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Description", obj.Description);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool KitDel(ClassKit obj)
        {
            // Deletes only the Kit row. Its Kits rows stay, unlike in KitsDel, which clears both
            // tables.
            string SQLString = "DELETE FROM [Kit] WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            // Removed from the cache only after the DELETE succeeds.
            this._Kits.Remove(obj);
            return true;
        }


        public virtual bool ComplexLoad(int KitID, BindingList<ClassComplex> Complex)
        {
            // Cleared first, even when the connection turns out to be closed.
            Complex.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            // One row per Kits entry of the kit, joined to its product and ordered by product
            // name. The product's name is the only Name column in the result.
            string SQLString = "SELECT Kits.*, Product.Name FROM Kits, Product," + 
                " Kits LEFT JOIN Product ON (Kits.Product = Product.ID)" +
                " WHERE [Kit] = @KitID" +
                " ORDER BY [Product.Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@KitID", KitID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            // SN numbers the rows 1, 2, 3 in product-name order, giving each entry a running
            // position in the list.
            int SN = 0;
            ClassComplex Comp;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                Comp = new ClassComplex();
                Comp.SN = SN;
                Comp.ID = (int)Row["ID"];
                Comp.KitID = (int)Row["Kit"];
                Comp.ProductID = (int)Row["Product"];
                Comp.ProductName = (string)Row["Name"];
                Comp.Num = (int)Row["Num"];
                Complex.Add(Comp);
            }

            return true;
        }

        public virtual bool ComplexAdd(ClassComplex obj)
        {
            // No ID is read back. ComplexLoad supplies it when the list is reloaded.
            string SQLString = "INSERT INTO Kits ([Kit], [Product], [Num]) VALUES (@Kit, @Product, @Num)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Kit", obj.KitID);
            Command.Parameters.AddWithValue("@Product", obj.ProductID);
            Command.Parameters.AddWithValue("@Num", obj.Num);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComplexEdit(ClassComplex obj)
        {
            // Only the quantity changes. Kit and product stay as they were inserted.
            string SQLString = "UPDATE [Kits] SET [Num] = @Num WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComplexDel(int ID)
        {
            // Deletes one kit line by its own ID.
            string SQLString = "DELETE FROM [Kits] WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }


        public virtual bool ComplectLoadByProduct(int ProductID, bool WithSubset, bool SortByPos, bool FlagSum, BindingList<ClassComplect> Complect)
        {
            // Loads a product's component list, optionally across all of its sub-products, and
            // clears the target list first.
            Complect.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString;
            // With FlagSum the query returns one row per component, with its quantities summed as
            // X. Without it, each Complect row comes back with its own ID, Position, Num and Note.
            if (FlagSum)
            {
                SQLString = "SELECT Complect.Component, SUM (Complect.Num) AS X,";
            }
            else
            {
                SQLString = "SELECT Complect.*,";
            }
            SQLString = SQLString + " Component.Name, Body.Name, Body.Pins, Body.SMT";
            SQLString = SQLString + " FROM Complect, Component, Body,";
            SQLString = SQLString + " Complect LEFT JOIN Component ON (Complect.Component = Component.ID),";
            SQLString = SQLString + " Component LEFT JOIN Body ON (Component.Body = Body.ID)";

            string ProductSet;
            if (WithSubset)
            {
                // WithSubset turns the product and all its descendants into an IN list written
                // into the text. Product 3 with children 8 and 10 gives IN (3,8,10).
                ProductSet = ProductID.ToString();
                this.ProductSubset(ProductID, ref ProductSet);
                SQLString = SQLString + " WHERE [Product] IN (" + ProductSet + ")";
            }
            else
            {
                SQLString = SQLString + " WHERE [Product] = @Product";
            }

            // SortByPos orders by position, then name. Otherwise the rows go by component name,
            // and they are grouped when FlagSum is set.
            if (SortByPos) 
            { 
                SQLString = SQLString + " ORDER BY [Complect.Position], [Component.Name]"; 
            }
            else 
            { 
                // The GROUP BY lists every non-aggregated column of the summed shape, as Jet
                // requires.
                if (FlagSum)
                {
                    SQLString = SQLString + " GROUP BY [Complect.Component], [Component.Name], [Body.Name], [Body.Pins], [Body.SMT]";
                }
                SQLString = SQLString + " ORDER BY [Component.Name]"; 
            }


            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Product", ProductID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassComplect Comp;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                Comp = new ClassComplect();
                // The Columns.Contains guards are needed because the summed shape has no ID,
                // Product, Position, Num or Note columns.
                if (ds.Tables[0].Columns.Contains("ID")) { Comp.ID = (int)Row["ID"]; }
                if (ds.Tables[0].Columns.Contains("Product")) { Comp.Product = (int)Row["Product"]; }
                Comp.SN = SN;
                Comp.ComponentID = (int)Row["Component"];
                Comp.ComponentName = (string)Row["Component.Name"];
                // The component ID and name are stored twice, on the ClassComplect itself and on
                // its nested Comp.
                Comp.Comp.ID = (int)Row["Component"];
                Comp.Comp.Name = (string)Row["Component.Name"];
                if (!Row.IsNull("Body.Name")) { Comp.Comp.Body.Name = (string)Row["Body.Name"]; }
                if (!Row.IsNull("Pins")) { Comp.Comp.Body.Pins = (int)Row["Pins"]; }
                if (!Row.IsNull("SMT")) { Comp.Comp.Body.SMT = (int)Row["SMT"]; }
                if (ds.Tables[0].Columns.Contains("Position") &&
                    !Row.IsNull("Position")) { Comp.Position = (string)Row["Position"]; }
                if (ds.Tables[0].Columns.Contains("Num")) { Comp.Num = (int)Row["Num"]; }
                // X comes from SUM, whose type the database chooses, so Convert.ToInt32 is used
                // instead of a cast. In the summed shape it fills Num: rows of 4 and 6 for one
                // component give Num 10.
                if (ds.Tables[0].Columns.Contains("X")) { Comp.Num = Convert.ToInt32(Row["X"]); }
                if (ds.Tables[0].Columns.Contains("Note") && 
                    !Row.IsNull("Note")) { Comp.Note = (string)Row["Note"]; }
                Complect.Add(Comp);
            }
            return true;
        }

        public virtual bool ComplectLoadByComponent(int ComponentID, List<ClassRecPrim> Recs)
        {
            // Unlike the product loader, Recs is not cleared here, so the entries are appended to
            // whatever the caller passed in.
            if (Connection.State != ConnectionState.Open) { return false; }

            // Lists where a component is used: one row per Complect entry, carrying the product
            // name, position and count, ordered by product name.
            string SQLString = "SELECT Complect.*, Product.Name FROM Complect, Product," + 
                " Complect LEFT JOIN Product ON (Complect.Product = Product.ID)" +
                " WHERE [Component] = @ComponentID" +
                " ORDER BY [Product.Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ComponentID", ComponentID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassRecPrim Comp;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                Comp = new ClassRecPrim();
                Comp.SN = SN;
                Comp.ProductName = (string)Row["Name"];
                if (!Row.IsNull("Position")) { Comp.Position = (string)Row["Position"]; }
                Comp.Count = (int)Row["Num"];
                Recs.Add(Comp);
            }

            return true;
        }

        public virtual bool ComplectLoadAll(ClassList<ClassRecPrim> Recs)
        {
            if (Connection.State != ConnectionState.Open) { return false; }

            // Totals for every component across all products. X counts the Complect rows that have
            // a product, and Y sums their Num, grouped by component name and body name. Rows of 3
            // and 5 for one component give Products 2 and Count 8.
            string SQLString = "SELECT COUNT(Complect.Product) AS X, SUM(Complect.Num) AS Y, Component.Name, Body.Name FROM Complect, Component, Body, Complect LEFT JOIN Component ON (Complect.Component = Component.ID), Component LEFT JOIN Body ON (Component.Body = Body.ID) GROUP BY [Component.Name], [Body.Name] ORDER BY [Component.Name]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassRecPrim Comp;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                Comp = new ClassRecPrim();
                Comp.SN = SN;
                Comp.CompName = (string)Row["Component.Name"];
                if (!Row.IsNull("Body.Name")) { Comp.BodyName = (string)Row["Body.Name"]; }
                // COUNT is unboxed directly to int, while SUM goes through Convert.ToInt32 because
                // its type can vary.
                Comp.Products = (int)Row["X"];
                Comp.Count = Convert.ToInt32(Row["Y"]);
                Recs.Add(Comp);
            }

            return true;
        }

        public virtual bool ComplectAdd(ClassComplect obj)
        {
            // Position and Note must be non-null strings, since a null would leave the parameter
            // without a value. No ID is read back.
            string SQLString = "INSERT INTO Complect ([Product], [Component], [Position], [Num], [Note]) VALUES (@Product, @Component, @Position, @Num, @Note)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Product", obj.Product);
            Command.Parameters.AddWithValue("@Component", obj.ComponentID);
            Command.Parameters.AddWithValue("@Position", obj.Position);
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Note", obj.Note);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComplectEdit(ClassComplect obj)
        {
            // Changes position, quantity and note only; product and component stay fixed.
            string SQLString = "UPDATE Complect SET [Position] = @Position, [Num] = @Num, [Note] = @Note WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Position", obj.Position);
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComplectsDel()
        {
            // Deletes the Complect rows of all products. It runs on the shared Transaction so
            // ProductsDel can roll it back, and it reports failure without rolling back by itself.
            string SQLString = "DELETE * FROM Complect";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComplectsDel(int ProductID)
        {
            // Deletes one product's Complect rows inside the caller's transaction. ProductDel
            // relies on this.
            string SQLString = "DELETE * FROM Complect WHERE [Product] = @ProductID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ProductID", ProductID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComplectDel(int ID)
        {
            // Deletes one Complect row by its ID, outside any transaction.
            string SQLString = "DELETE FROM Complect WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool ComplectFindByProductID(int ProductID)
        {
            // True when the product has at least one Complect row.
            string SQLString = "SELECT * FROM [Complect] WHERE [Product] = @ProductID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ProductID", ProductID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) { return false; }
            return true;
        }


        public virtual int DocsGetAutoNo(ClassDoc.enumKind Kind)
        {
            int ID = 0;

            // Next document number for a kind: takes the DocN of that kind's newest row by ID and
            // adds one. A last DocN of "17" yields 18. The newest row is chosen by ID, not by the
            // largest number.
            string SQLString = "SELECT TOP 1 [DocN] FROM [Doc] WHERE [Kind] = @Kind ORDER BY [ID] DESC";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Kind", (int)Kind);
            object res = Command.ExecuteScalar();
            if (res != DBNull.Value)
            {
                // No row of this kind gives null, so the cast yields a null string and TryParse
                // fails, giving a result of 1. A non-numeric DocN also gives 1, and a NULL one
                // skips parsing and gives 1.
                Int32.TryParse((string)res, out ID);
            }
            ID++;
            return ID;
        }

        public virtual bool DocsLoad(ClassDoc.enumKind Kind, BindingList<ClassDoc> Docs)
        {
            Docs.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString;
            // Input documents are joined to providers and every other kind to products, so the one
            // Name column holds either a provider or a product name depending on Kind.
            if (Kind == ClassDoc.enumKind.Input)
            {
                SQLString = "SELECT Doc.*, Providers.Name FROM Doc, Providers," +
                    " Doc LEFT JOIN Providers ON (Doc.Provider = Providers.ID)";
            }
            else
            {
                SQLString = "SELECT Doc.*, Product.Name FROM Doc, Product," +
                    " Doc LEFT JOIN Product ON (Doc.Product = Product.ID)";
            }
            SQLString = SQLString + " WHERE [Kind] = @Kind ORDER BY [Data] DESC";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Kind", (int)Kind);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            ClassDoc obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                obj = new ClassDoc();
                obj.ID = (int)Row["ID"];
                // Kind is stored as an integer and cast to the enum. Rows come back newest first
                // by Data.
                obj.Kind = (ClassDoc.enumKind)Row["Kind"];
                obj.Data = (DateTime)Row["Data"];
                obj.DocN = (string)Row["DocN"];
                if (Kind == ClassDoc.enumKind.Input)
                {
                    // Provider or Product may be NULL, and then the nested ID and the name keep
                    // their defaults.
                    if (!Row.IsNull("Provider")) { obj.Provider.ID = (int)Row["Provider"]; }
                    if (!Row.IsNull("Name")) { obj.ProviderName = (string)Row["Name"]; }
                }
                else
                {
                    if (!Row.IsNull("Product")) { obj.Product.ID = (int)Row["Product"]; }
                    if (!Row.IsNull("Name")) { obj.ProductName = (string)Row["Name"]; }
                }
                if (!Row.IsNull("Note")) { obj.Note = (string)Row["Note"]; }
                Docs.Add(obj);
            }

            return true;
        }


        public virtual bool DocsDel()
        {
            // Deletes every journal record and then every document, in one transaction.
            Transaction = Connection.BeginTransaction();


            // RecsDel adds WHERE terms only for a non-zero DocID or CompID, so with both of this
            // new filter's values at zero it clears the whole Rec table.
            ClassFilterRec Filter = new ClassFilterRec();

            //Строки документов
            bool Res = RecsDel(Filter);
            if (!Res) 
            {
                Transaction.Rollback();
                return false;
            }

            //Документы
            string SQLString = "DELETE * FROM Doc";
            // Documents go after their lines, so no Rec row keeps pointing at a deleted document
            // when the commit happens.
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;

            try { Command.ExecuteNonQuery(); }
            catch 
            { 
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();

            return true;
        }

        public virtual bool DocAddFull(ClassDoc Doc, BindingList<ClassRec> Recs)
        {
            // Saves a document with its lines and applies each line to stock, all in one
            // transaction. Any failure rolls back everything done so far, including the insert of
            // the document itself.
            Transaction = Connection.BeginTransaction();

            //Документ
            int DocID = 0;
            // A Doc with ID 0 is new and is inserted first. A non-zero ID means an existing
            // document, so only the lines are added to it.
            if (Doc.ID == 0)
            {
                DocID = this.DocAdd(Doc);
                if (DocID == 0)
                {
                    Transaction.Rollback();
                    return false;
                }
            }
            else
            {
                DocID = Doc.ID;
            }

            // For each line, RecAdd writes the journal row first, then the stock change follows
            // according to the document kind.
            for (int i = 0; i < Recs.Count; i++)
            {
                //Строка документа
                bool Res = this.RecAdd(DocID, Recs[i]);
                if (!Res)
                {
                    Transaction.Rollback();
                    return false;
                }

                //Добавление/списание с Остатков
                switch (Doc.Kind)
                {
                    case ClassDoc.enumKind.Input:
                        int StoreID;
                        // The store is the component's own default store when the global
                        // glStoreDefault switch is on and the component has one, and otherwise the
                        // document's store. Switch on, component store 5, document store 2 gives
                        // 5; component store 0 gives 2.
                        if (ClassConfig.glStoreDefault && Recs[i].Comp.Store.ID != 0)
                        {
                            StoreID = Recs[i].Comp.Store.ID;
                        }
                        else { StoreID = Doc.Store.ID; }
                        // The (int) cast on Num selects the int overload of StockAdd, which
                        // updates an existing row or inserts a new one. The decimal overload
                        // depends on virtual defaults that return 0 or false in this class.
                        Res = this.StockAdd(StoreID, Recs[i].Comp.ID, (int)Recs[i].Num, Recs[i].Price);
                        break;
                    case ClassDoc.enumKind.Output:
                        // Output lines subtract from the particular stock row the caller picked
                        // (Comp.StockID), not from a store. StockSub fails when that row holds
                        // less than Num.
                        Res = this.StockSub(Recs[i].Comp.StockID, (int)Recs[i].Num);
                        break;
                }
                // Other kinds leave Res as RecAdd's result, so their lines are written to the
                // journal without changing stock.
                if (!Res)
                {
                    Transaction.Rollback();
                    return false;
                }
            }

            // The commit makes the document, all of its lines and all of the stock changes visible
            // together.
            Transaction.Commit();
            return true;
        }

        public virtual int DocAdd(ClassDoc Doc)
        {
            // Runs inside the caller's transaction. Returns the new ID, or 0 when the INSERT
            // throws.
            string SQLString = "INSERT INTO Doc ([Kind], [Data], [DocN], [Provider], [Product], [Note]) VALUES (@Kind, @Data, @DocN, @Provider, @Product, @Note)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Kind", Doc.Kind);
            Command.Parameters.AddWithValue("@Data", Doc.Data);
            Command.Parameters.AddWithValue("@DocN", Doc.DocN);
            // Input documents store the provider and a NULL product. Every other kind stores a
            // NULL provider and the product, or NULL when the product ID is 0.
            if (Doc.Kind == ClassDoc.enumKind.Input)
            {
                Command.Parameters.AddWithValue("@Provider", Doc.Provider.ID);
                Command.Parameters.AddWithValue("@Product", DBNull.Value);
            }
            else
            {
                Command.Parameters.AddWithValue("@Provider", DBNull.Value);
                if (Doc.Product.ID != 0) { Command.Parameters.AddWithValue("@Product", Doc.Product.ID); }
                else { Command.Parameters.AddWithValue("@Product", DBNull.Value); }
            }
            Command.Parameters.AddWithValue("@Note", Doc.Note);

            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            Command.CommandText = "SELECT @@IDENTITY";
            int ID = (int)Command.ExecuteScalar();
            return ID;
        }

        public virtual bool DocEdit(ClassDoc Doc)
        {
            // Builds the SET list per kind: Input updates Provider, other kinds update Product.
            // Kind itself and the document lines are not changed.
            string SQLString = "UPDATE Doc SET [Data] = @Data, [DocN] = @DocN";
            if (Doc.Kind == ClassDoc.enumKind.Input)
            {
                SQLString = SQLString + ", [Provider] = @Provider";
            }
            else
            {
                SQLString = SQLString + ", [Product] = @Product";
            }
            SQLString = SQLString + " , [Note] = @Note";
            SQLString = SQLString + " WHERE [ID] = @ID";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Data", Doc.Data);
            Command.Parameters.AddWithValue("@DocN", Doc.DocN);
            // Parameters follow the placeholders just built: Data, DocN, then Provider or Product
            // (NULL when its ID is 0), then Note and ID.
            if (Doc.Kind == ClassDoc.enumKind.Input)
            {
                if (Doc.Provider.ID != 0) { Command.Parameters.AddWithValue("@Provider", Doc.Provider.ID); }
                else { Command.Parameters.AddWithValue("@Provider", DBNull.Value); }
            }
            else
            {
                if (Doc.Product.ID != 0) { Command.Parameters.AddWithValue("@Product", Doc.Product.ID); }
                else { Command.Parameters.AddWithValue("@Product", DBNull.Value); }
            }
            Command.Parameters.AddWithValue("@Note", Doc.Note);
            Command.Parameters.AddWithValue("@ID", Doc.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool DocDel(int DocID)
        {
            // Deletes the document's journal lines through RecsDel and then the document itself,
            // in one transaction. Stock changes made when the lines were saved are not reversed.
            Transaction = Connection.BeginTransaction();

            ClassFilterRec Filter = new ClassFilterRec();
            // Only DocID is set, so RecsDel deletes exactly this document's lines.
            Filter.DocID = DocID;

            //Строки документа
            bool Res = this.RecsDel(Filter);
            if (!Res) 
            { 
                Transaction.Rollback();
                return false; 
            }

            //Документ
            string SQLString = "DELETE FROM Doc WHERE [ID] = @ID";
            // The document row goes after its lines, inside the same transaction.
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", DocID);

            try { Command.ExecuteNonQuery(); }
            catch 
            { 
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();
            return true;
        }


        public virtual bool RecsLoad(ClassFilterRec Filter, BindingList<ClassRec> Recs)
        {
            // Cleared first, then filled with matching journal records in time order, numbered
            // from 1 through SN.
            Recs.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString;
            // The WHERE starts with Rec.ID > 0, so every optional condition below can simply be
            // appended with AND.
            SQLString = "SELECT Rec.*, Component.Name, Manufact.Name, Body.Name, Store.Name, Users.Name, Doc.DocN FROM " +
                        "Rec, Component, Manufact, Body, Store, Users, Doc," +
                        " Rec LEFT JOIN Component ON (Rec.Comp = Component.ID)," +
                        " Component LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)," +
                        " Component LEFT JOIN Body ON (Component.Body = Body.ID)," +
                        " Rec LEFT JOIN Store ON (Rec.Store = Store.ID)," +
                        " Rec LEFT JOIN Users ON (Rec.UserID = Users.ID)," +
                        " Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)" +
                        " WHERE [Rec.ID] > 0";
            // The period is half open: from midnight of DTBegin up to, but not including, midnight
            // after DTEnd. A period that ends on day D therefore covers all of D.
            if (Filter.IsPeriod) 
            {
                SQLString = SQLString + " AND [Rec.DT] >= @Begin AND [Rec.DT] < @End";
            }
            if (Filter.CompID != 0) 
            {
                SQLString = SQLString + " AND [Rec.Comp] = @Comp";
            }
            if (Filter.UserID != 0)
            {
                SQLString = SQLString + " AND [Rec.UserID] = @UserID";
            }
            if (Filter.Event != 0)
            {
                SQLString = SQLString + " AND [Rec.Event] = @Event";
            }
            if (Filter.StoreID != 0)
            {
                SQLString = SQLString + " AND [Rec.Store] = @StoreID";
            }
            // DocWith keeps records tied to a document, and DocWithout keeps standalone ones. Any
            // other DocFlag applies no document condition.
            if (Filter.DocFlag == ClassFilterRec.EnumDoc.DocWith)
            {
                SQLString = SQLString + " AND [Rec.Doc] IS NOT NULL";
            }
            if (Filter.DocFlag == ClassFilterRec.EnumDoc.DocWithout)
            {
                SQLString = SQLString + " AND [Rec.Doc] IS NULL";
            }
            SQLString = SQLString + " ORDER BY [Rec.DT]";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            // Parameters are added under the same conditions and in the same order as their
            // placeholders, because OleDb fills them by position.
            if (Filter.IsPeriod) 
            {
                Command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // AddDays(1).Date turns the inclusive end day into the exclusive midnight bound
                // used by the < comparison.
                Command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.CompID != 0) 
            {
                Command.Parameters.AddWithValue("@Comp", Filter.CompID);
            }
            if (Filter.UserID != 0) 
            {
                Command.Parameters.AddWithValue("@UserID", Filter.UserID);
            }
            if (Filter.Event != 0)
            {
                Command.Parameters.AddWithValue("@Event", Filter.Event);
            }
            if (Filter.StoreID != 0)
            {
                Command.Parameters.AddWithValue("@StoreID", Filter.StoreID);
            }
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassRec obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                obj = new ClassRec();
                obj.SN = SN;
                obj.ID = (int)Row["ID"];
                // Comp, Component.Name and Num are cast directly. Manufacturer, body, store, time,
                // event, user and document number are optional.
                obj.Comp.ID = (int)Row["Comp"];
                obj.Comp.Name = (string)Row["Component.Name"];
                if (!Row.IsNull("Manufact.Name")) { obj.Comp.ManufactName = (string)Row["Manufact.Name"]; }
                if (!Row.IsNull("Body.Name")) { obj.Comp.Body.Name = (string)Row["Body.Name"]; } 
                obj.Num = (int)Row["Num"];
                obj.Price = (float)Row["Price"];
                if (!Row.IsNull("Store")) { obj.Comp.Store.ID = (int)Row["Store"]; }
                if (!Row.IsNull("Store.Name")) { obj.Comp.Store.Name = (string)Row["Store.Name"]; }
                // DT fills both the record's own DT and its Doc.Data, so records without a
                // document still show a date.
                if (!Row.IsNull("DT")) { obj.Doc.Data = (DateTime)Row["DT"]; obj.DT = obj.Doc.Data; }
                // Event is stored as an integer and cast to ClassRec.enumEvent.
                if (!Row.IsNull("Event")) { obj.EventCode = (ClassRec.enumEvent)Row["Event"]; }
                if (!Row.IsNull("Users.Name")) { obj.UserName = (string)Row["Users.Name"]; }
                if (!Row.IsNull("DocN")) { obj.Doc.DocN = (string)Row["DocN"]; }
                Recs.Add(obj);
            }
            return true;
        }

        public virtual bool RecsLoad(int DocID, List<ClassRec> Recs)
        {
            // Lines of one document, cleared first and filled in entry order (Rec.ID).
            Recs.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }

            string SQLString;
            // Only component name, manufacturer, quantity, price and store are mapped; component
            // and record IDs keep their defaults.
            SQLString = "SELECT Rec.*, Component.Name, Manufact.Name, Store.Name FROM " +
                        "Rec, Component, Manufact, Store," +
                        " Rec LEFT JOIN Component ON (Rec.Comp = Component.ID)," +
                        " Component LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)," +
                        " Rec LEFT JOIN Store ON (Rec.Store = Store.ID)" +
                        " WHERE [Doc] = @Doc" +
                        " ORDER BY [Rec.ID]";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Doc", DocID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassRec obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                obj = new ClassRec();
                obj.SN = SN;
                obj.Comp.Name = (string)Row["Component.Name"];
                if (!Row.IsNull("Manufact.Name")) { obj.Comp.ManufactName = (string)Row["Manufact.Name"]; }
                obj.Num = (int)Row["Num"];
                obj.Price = (float)Row["Price"];
                if (!Row.IsNull("Store")) { obj.Comp.Store.ID = (int)Row["Store"]; }
                if (!Row.IsNull("Store.Name")) { obj.Comp.Store.Name = (string)Row["Store.Name"]; }
                Recs.Add(obj);
            }

            return true;
        }

        public virtual bool RecsLoadByProviders(DateTime dtBegin, DateTime dtEnd, List<ClassRecPrim> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            // Per-provider totals for Doc.Kind = 1 documents in the period: X counts the lines, Y
            // sums quantities, and Z sums quantity times price. Lines of 2 at 1.5 and 4 at 3.0
            // give Count 2, CountIn 6 and SummaIn 15. Documents without a provider form a group
            // with a NULL name, leaving VendorName at its default.
            string SQLString = "SELECT COUNT([Rec.Comp]) AS X, SUM([Rec.Num]) AS Y, SUM([Rec.Num] * [Rec.Price]) AS Z, Providers.Name FROM" +
                " Rec, Doc, Providers," +
                " Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)," +
                " Doc LEFT JOIN Providers ON (Doc.Provider = Providers.ID)" +
                " WHERE [Doc.Kind] = 1 AND [Doc.Data] >= @Begin AND [Doc.Data] <= @End" +
                " GROUP BY [Providers.Name]" +
                " ORDER BY [Providers.Name]";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Begin", dtBegin.Date);
            // Here the end is compared with <= against dtEnd.Date, unlike the half-open ranges of
            // RecsLoad.
            Command.Parameters.AddWithValue("@End", dtEnd.Date);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassRecPrim obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                obj = new ClassRecPrim();
                obj.SN = SN;
                if (!Row.IsNull("Name")) { obj.VendorName = (string)Row["Name"]; }
                // COUNT is unboxed as int, while the two SUMs go through Convert because their
                // types depend on the column types.
                obj.Count = (int)Row["X"];
                obj.CountIn = Convert.ToInt32(Row["Y"]);
                obj.SummaIn = Convert.ToSingle(Row["Z"]);
                Recs.Add(obj);
            }

            return true;
        }

        public virtual bool RecsLoadByProvider(int ProviderID, DateTime dtBegin, DateTime dtEnd, List<ClassRec> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            // Lines received from one provider in the period, ordered by component name and then
            // entry order. Only the name, quantity and price are mapped.
            string SQLString = "SELECT Rec.*, Component.Name FROM Rec, Doc, Component," +
                " Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)," +
                " Rec LEFT JOIN Component ON (Rec.Comp = Component.ID)" +
                " WHERE [Doc.Kind] = 1" +
                " AND [Doc.Provider] = @ProviderID" +
                " AND [Doc.Data] >= @Begin AND [Doc.Data] <= @End" +
                " ORDER BY [Component.Name], [Rec.ID]";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ProviderID", ProviderID);
            Command.Parameters.AddWithValue("@Begin", dtBegin.Date);
            Command.Parameters.AddWithValue("@End", dtEnd.Date);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassRec obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                obj = new ClassRec();
                obj.SN = SN;
                // Name here is Component.Name, the only Name column this query returns.
                obj.Comp.Name = (string)Row["Name"];
                obj.Num = (int)Row["Num"];
                obj.Price = (float)Row["Price"];
                Recs.Add(obj);
            }

            return true;
        }

        public virtual bool RecsLoadByComponents(DateTime dtBegin, DateTime dtEnd, List<ClassRec> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            // Journal lines in the period, taken by their document's date or, for lines without a
            // document, by their own DT. Each line carries its document kind, when it has a
            // document, and its event code.
            string SQLString = "SELECT Rec.*, Doc.Kind, Component.Name FROM Rec, Doc, Component," +
                " Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)," +
                " Rec LEFT JOIN Component ON (Rec.Comp = Component.ID)" +
                " WHERE ([Doc.Data] >= @Begin AND [Doc.Data] < @End)" +
                " OR ([Rec.Doc] IS NULL AND [Rec.DT] >= @Begin AND [Rec.DT] < @End)" +
                " ORDER BY [Component.Name]";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Begin", dtBegin.Date);
            // The end bound is the midnight after dtEnd, so the whole last day is included.
            Command.Parameters.AddWithValue("@End", dtEnd.AddDays(1).Date);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassRec obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                obj = new ClassRec();
                obj.SN = SN;
                obj.Comp.Name = (string)Row["Name"];
                // Kind is NULL for lines without a document and then keeps its default.
                if (!Row.IsNull("Kind")) { obj.Doc.Kind = (ClassDoc.enumKind)Row["Kind"]; }
                if (!Row.IsNull("Event")) { obj.EventCode = (ClassRec.enumEvent)Row["Event"]; }
                obj.Num = (int)Row["Num"];
                obj.Price = (float)Row["Price"];
                Recs.Add(obj);
            }

            return true;
        }

        public virtual bool RecsLoadByComponent(ClassFilterRec Filter, List<ClassRec> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            // History of one component. Without a period, every Rec row for it is returned. With a
            // period, only Doc.Kind = 1 lines dated in it, plus document-less lines whose own DT
            // falls in it, ordered by document date and provider name.
            string SQLString = "SELECT Rec.*, Doc.Data, Providers.Name FROM Rec, Doc, Providers," +
                " Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)," +
                " Doc LEFT JOIN Providers ON (Doc.Provider = Providers.ID)" +
                " WHERE [Rec.Comp] = @ComponentID";
            // The bracketed OR keeps the component condition applied to both branches.
            if (Filter.IsPeriod)
            {
                SQLString = SQLString + " AND (([Doc.Kind] = 1 AND [Doc.Data] >= @Begin AND [Doc.Data] < @End)" +
                    " OR ([Rec.Doc] IS NULL AND [Rec.DT] >= @Begin AND [Rec.DT] < @End))";
            }
            SQLString = SQLString + " ORDER BY [Doc.Data], [Providers.Name]";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ComponentID", Filter.CompID);
            if (Filter.IsPeriod)
            {
                Command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                Command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassRec obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                obj = new ClassRec();
                obj.SN = SN;
                // DT is read first and then overwritten by the document's Data when there is one,
                // so lines without a document keep their own time.
                if (!Row.IsNull("DT")) { obj.Doc.Data = (DateTime)Row["DT"]; }
                // Data comes from the joined document and is NULL for lines without a document.
                if (!Row.IsNull("Data")) { obj.Doc.Data = (DateTime)Row["Data"]; }
                if (!Row.IsNull("Name")) { obj.Doc.ProviderName = (string)Row["Name"]; }
                obj.Num = (int)Row["Num"];
                obj.Price = (float)Row["Price"];
                Recs.Add(obj);
            }

            return true;
        }

        public virtual bool RecsLoadByProducts(DateTime dtBegin, DateTime dtEnd, List<ClassRecPrim> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open) { return false; }

            // Per-product totals for Doc.Kind = 2 documents in the inclusive date range: X sums
            // quantities and Y sums quantity times price. Lines of 3 at 2.0 and 1 at 5.0 for one
            // product give CountOut 4 and SummaOut 11.
            string SQLString = "SELECT SUM([Rec.Num]) AS X, SUM([Rec.Num] * [Rec.Price]) AS Y, Product.Name FROM" +
                " Rec, Doc, Product," +
                " Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)," +
                " Doc LEFT JOIN Product ON (Doc.Product = Product.ID)" +
                " WHERE [Doc.Kind] = 2 AND [Doc.Data] >= @Begin AND [Doc.Data] <= @End" +
                " GROUP BY [Product.Name]" +
                " ORDER BY [Product.Name]";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Begin", dtBegin.Date);
            Command.Parameters.AddWithValue("@End", dtEnd.Date);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            ClassRecPrim obj;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                obj = new ClassRecPrim();
                obj.SN = SN;
                if (!Row.IsNull("Name")) { obj.ProductName = (string)Row["Name"]; }
                // Both sums go through Convert, since the database chooses their types.
                obj.CountOut = Convert.ToInt32(Row["X"]);
                obj.SummaOut = Convert.ToSingle(Row["Y"]);
                Recs.Add(obj);
            }

            return true;
        }

        public virtual bool RecsDel(ClassFilterRec Filter)
        {
            // The DELETE is built from the filter. DocID alone gives WHERE [Doc] = @Doc, CompID
            // alone gives WHERE [Comp] = @Comp, both together are joined by AND, and neither
            // deletes every record.
            string SQLString = "DELETE * FROM Rec";
            if (Filter.DocID != 0) { SQLString = SQLString + " WHERE [Doc] = @Doc"; }
            // The AND/WHERE choice depends on whether a DocID condition was already written, which
            // keeps the SQL valid in every combination.
            if (Filter.CompID != 0) { SQLString = SQLString + (Filter.DocID != 0 ? " AND" : " WHERE") + " [Comp] = @Comp"; }

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            // Takes part in the caller's transaction and leaves rollback to that caller.
            Command.Transaction = Transaction;
            if (Filter.DocID != 0) { Command.Parameters.AddWithValue("@Doc", Filter.DocID); }
            if (Filter.CompID != 0) { Command.Parameters.AddWithValue("@Comp", Filter.CompID); }

            try { Command.ExecuteNonQuery(); }
            catch 
            { 
                return false; 
            }

            return true;
        }

        public virtual bool RecLoadForPrice(int ComponentID, int ProviderID, ClassRec obj)
        {
            if (Connection.State != ConnectionState.Open) { return false; }

            // Finds the last price paid for a component: the Rec row with the highest ID among
            // Doc.Kind = 1 lines.
            string SQLString = "SELECT Rec.*, Doc.Data, Providers.Name FROM Rec, Doc, Providers," +
                " Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)," +
                " Doc LEFT JOIN Providers ON (Doc.Provider = Providers.ID)" +
                " WHERE [Comp] = @Comp AND [Doc.Kind] = 1";
            // A non-zero ProviderID restricts the search to that provider's documents; 0 searches
            // all providers.
            if (ProviderID != 0)
            {
                SQLString = SQLString + " AND [Providers.ID] = @Provider";
            }
            // Descending order by ID puts the most recently entered line first, and only that row
            // is read.
            SQLString = SQLString + " ORDER BY [Rec.ID] DESC";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Comp", ComponentID);
            if (ProviderID != 0)
            {
                Command.Parameters.AddWithValue("@Provider", ProviderID);
            }
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) { return false; }
            DataRow Row = ds.Tables[0].Rows[0];

            // Only the price and the provider name are copied into obj. With no match the method
            // returns false and obj is left unchanged.
            obj.Price = (float)Row["Price"];
            if (!Row.IsNull("Name")) { obj.Comp.ProviderName = (string)Row["Name"]; }

            return true;
        }

        private bool RecAdd(int DocID, ClassRec Rec)
        {
            // Writes one journal row inside the caller's transaction.
            string SQLString = "INSERT INTO Rec ([Doc], [Comp], [Num], [Price], [Store], [DT], [Event], [UserID]) VALUES (@Doc, @Comp, @Num, @Price, @Store, @DT, @Event, @UserID)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            // A DocID of 0 is stored as NULL, so standalone events such as EventAdd and EventSub
            // produce records without a document. A store of 0 is likewise stored as NULL.
            if (DocID != 0) { Command.Parameters.AddWithValue("@Doc", DocID); }
            else { Command.Parameters.AddWithValue("@Doc", System.DBNull.Value); }
            Command.Parameters.AddWithValue("@Comp", Rec.Comp.ID);
            Command.Parameters.AddWithValue("@Num", Rec.Num);
            Command.Parameters.AddWithValue("@Price", Rec.Price);
            if (Rec.Comp.Store.ID != 0) { Command.Parameters.AddWithValue("@Store", Rec.Comp.Store.ID); }
            else { Command.Parameters.AddWithValue("@Store", System.DBNull.Value); }
            // The time stamp is the local clock formatted as text in yyyy-MM-dd HH:mm:ss form, so
            // fractions of a second are dropped.
            Command.Parameters.AddWithValue("@DT", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Command.Parameters.AddWithValue("@Event", (int)Rec.EventCode);
            // The user comes from Users.ActiveUser, which must be set before any record is
            // written.
            Command.Parameters.AddWithValue("@UserID", Users.ActiveUser.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool RecsClearUser(int UserID)
        {
            // Keeps the journal rows while detaching them from one user. RecsLoad then shows no
            // user name for those rows.
            string SQLString = "UPDATE [Rec] SET [UserID] = NULL WHERE [UserID] = @UserID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@UserID", UserID);

            try { Command.ExecuteNonQuery(); }
            catch 
            {
                return false;
            }

            return true;
        }

        public virtual bool RecDel(int ID)
        {
            // Deletes one journal row only; stock is not adjusted to match.
            string SQLString = "DELETE * FROM [Rec] WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }


        public virtual int StockComps()
        {
            int Count = 0;

            // Counts distinct components present in Stock: the GROUP BY yields one row per
            // component, and the number of rows is the answer. Rows with Num 0 still count.
            string SQLString = "SELECT COUNT (*) FROM Stock GROUP BY [Comp]";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            Count = ds.Tables[0].Rows.Count;

            return Count;
        }

        public virtual int StockCount()
        {
            int Count = 0;

            // Total quantity on hand across all stock rows. SUM over an empty table is NULL, which
            // is returned as 0.
            string SQLString = "SELECT SUM ([Num]) FROM Stock";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            object res = Command.ExecuteScalar();
            if (res != DBNull.Value)
            {
                Count = Convert.ToInt32(res);
            }

            return Count;
        }

        public virtual int StockCount(int StoreID)
        {
            int Count = 0;

            // The same total for one store only; subordinate stores are not included.
            string SQLString = "SELECT SUM ([Num]) FROM Stock WHERE [Store] = @Store";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Store", StoreID);
            object res = Command.ExecuteScalar();
            if (res != DBNull.Value)
            {
                Count = Convert.ToInt32(res);
            }

            return Count;
        }

        public virtual decimal StockNum(int StockID)
        {
            int Num = 0;

            string SQLString = "SELECT [Num] FROM [Stock] WHERE [ID] = @StockID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            // The command carries the transaction because StockSub calls this while one is
            // pending, and OleDb requires every command on such a connection to carry it.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@StockID", StockID);
            // A missing row makes ExecuteScalar return null, and Convert.ToInt32(null) gives 0, so
            // a deleted row reads as 0.
            object res = Command.ExecuteScalar();
            if (res != DBNull.Value)
            {
                Num = Convert.ToInt32(res);
            }
            return Num;
        }

        public virtual int StockSumma()
        {
            int Count = 0;

            // Total stock value, Num times Price over all rows.
            string SQLString = "SELECT SUM ([Num] * [Price]) FROM Stock";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            object res = Command.ExecuteScalar();
            if (res != DBNull.Value)
            {
                // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one:
                // 12.5 becomes 12 and 13.5 becomes 14.
                Count = Convert.ToInt32(res);
            }

            return Count;
        }

        public virtual float StockMaxPrice(int CompID)
        {
            float Count = 0;

            // Highest price among this component's stock rows, or 0 when it has none.
            string SQLString = "SELECT MAX ([Price]) FROM [Stock] WHERE [Comp] = @Comp";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@Comp", CompID);
            object res = Command.ExecuteScalar();
            if (res != DBNull.Value)
            {
                Count = Convert.ToSingle(res);
            }
            return Count;
        }

        public virtual int StockIDFind(int StoreID, int CompID, int Num, float Price)
        {
            int ID = 0;

            // Newest (highest ID) stock row in this store for this component at exactly this price
            // that still holds at least Num units. Returns 0 when there is none, because MAX over
            // no rows is NULL. The price match is an exact float comparison.
            string SQLString = "SELECT MAX ([ID]) FROM [Stock] WHERE [Store] = @StoreID AND [Comp] = @CompID AND [Num] >= @Num AND [Price] = @Price";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Parameters.AddWithValue("@StoreID", StoreID);
            Command.Parameters.AddWithValue("@CompID", CompID);
            Command.Parameters.AddWithValue("@Num", Num);
            Command.Parameters.AddWithValue("@Price", Price);
            object res = Command.ExecuteScalar();
            if (res != DBNull.Value)
            {
                ID = Convert.ToInt32(res);
            }
            return ID;
        }

        public virtual bool StocksLoadByFilter(ClassFilter Filter, BindingList<ClassComponentEx> Stocks)
        {
            if (Connection.State != ConnectionState.Open) { return false; }

            // Appends to Stocks, without clearing it, one entry per stock row with a positive
            // quantity, joined to its component, body, manufacturer, group and store, and numbered
            // from 1.
            const string SQLJoin = "SELECT Stock.*, Component.*, Body.Name, Manufact.Name, Groups.Name, Store.ID, Store.Name" +
                " FROM Stock, Component, Body, Manufact, Groups, Store," +
                " Stock LEFT JOIN Component ON (Stock.Comp = Component.ID)," +
                " Component LEFT JOIN Body ON (Component.Body = Body.ID)," +
                " Component LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)," +
                " Component LEFT JOIN Groups ON (Component.Group = Groups.ID)," +
                " Stock LEFT JOIN Store ON (Stock.Store = Store.ID)" +
                " WHERE [Num] > 0";

            string SQLString = SQLJoin;
            if (Filter.IsName) { SQLString = SQLString + " AND [Component.Name] LIKE @CompName"; }
            // Component and group IDs are integers written straight into the SQL. Only the name
            // uses a parameter, so it is the only one added to the command.
            if (Filter.IsComp) { SQLString = SQLString + " AND [Component.ID] = " + Filter.CompID; }
            if (Filter.IsGroup)
            {
                // With GroupSubset, the group and all its descendants match through an IN list
                // built by GroupSubset, and a GroupID of 0 then applies no group condition at all.
                // Without GroupSubset, the single GroupID is matched exactly.
                if (Filter.GroupSubset)
                {
                    if (Filter.GroupID != 0)
                    {
                        string GroupSet = Filter.GroupID.ToString();
                        this.GroupSubset(Filter.GroupID, ref GroupSet);
                        SQLString = SQLString + " AND [Groups.ID] IN (" + GroupSet + ")";
                    }
                }
                else
                {
                    SQLString = SQLString + " AND [Groups.ID] = " + Filter.GroupID;
                }
            }
            // The store filter works the same way: a subtree through StoreSubset, an exact store,
            // or nothing when the subtree flag is set and StoreID is 0.
            if (Filter.IsStore)
            {
                if (Filter.StoreSubset)
                {
                    if (Filter.StoreID != 0)
                    {
                        string StoreSet = Filter.StoreID.ToString();
                        this.StoreSubset(Filter.StoreID, ref StoreSet);
                        SQLString = SQLString + " AND [Stock.Store] IN (" + StoreSet + ")";
                    }
                }
                else
                {
                    SQLString = SQLString + " AND [Stock.Store] = " + Filter.StoreID;
                }
            }
            // Any other SortOrder leaves the rows in whatever order the database returns.
            if (Filter.SortOrder == ClassFilter.Sort.ByName) { SQLString = SQLString + " ORDER BY [Component.Name]"; }
            if (Filter.SortOrder == ClassFilter.Sort.ByGroup) { SQLString = SQLString + " ORDER BY [Groups.Name], [Component.Name]"; }

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            if (Filter.IsName) { Command.Parameters.AddWithValue("@CompName", "%" + Filter.CompName + "%"); }
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                ClassComponentEx Comp = new ClassComponentEx();
                Comp.SN = SN;
                // Stock.ID and Component.ID are read by qualified names because both tables have
                // an ID column.
                Comp.StockID = (int)Row["Stock.ID"];
                Comp.ID = (int)Row["Component.ID"];
                Comp.Name = (string)Row["Component.Name"];
                if (!Row.IsNull("Group")) { Comp.Group.ID = (int)Row["Group"]; }
                if (!Row.IsNull("Groups.Name")) { Comp.Group.Name = (string)Row["Groups.Name"]; }
                // Component.Store is the component's default store and is kept as PrioritySection.
                // Store.ID below is where this stock row actually lies.
                if (!Row.IsNull("Component.Store")) { Comp.PrioritySection = (int)Row["Component.Store"]; }
                if (!Row.IsNull("Body.Name")) { Comp.Body.Name = (string)Row["Body.Name"]; }
                if (!Row.IsNull("Manufact.Name")) { Comp.ManufactName = (string)Row["Manufact.Name"]; }
                Comp.Num = (int)Row["Num"];
                Comp.Price = (float)Row["Price"];
                if (!Row.IsNull("PriceMethod")) { Comp.PriceMethod = (ClassComponent.ePriceMethod)Row["PriceMethod"]; }
                if (!Row.IsNull("PriceValue")) { Comp.PriceValue = (float)Row["PriceValue"]; }
                // Store.ID is listed separately in the SELECT so that the store's own ID sits
                // beside its name.
                if (!Row.IsNull("Store.ID")) { Comp.Store.ID = (int)Row["Store.ID"]; }
                if (!Row.IsNull("Store.Name")) { Comp.Store.Name = (string)Row["Store.Name"]; }
                if (!Row.IsNull("MinQty")) { Comp.MinQty = (int)Row["MinQty"]; }
                if (!Row.IsNull("Photo")) { Comp.Img.olePhoto = (byte[])Row["Photo"]; }

                Stocks.Add(Comp);
            }
            return true;
        }

        public virtual bool StocksLoadAllComps(BindingList<ClassComponentEx> Stocks)
        {
            if (Connection.State != ConnectionState.Open) { return false; }

            // Lists components whose MinQty is above zero, each with its stock rows when it has
            // any. The Component-to-Stock left join gives one row per stock row, or one row with
            // NULL stock fields for a component without stock. Appends to Stocks.
            const string SQLJoin = "SELECT Stock.*, Component.*, Body.Name, Manufact.Name, Groups.Name, Store.ID, Store.Name" +
                " FROM Stock, Component, Body, Manufact, Groups, Store," +
                " [Component] LEFT JOIN [Stock] ON (Component.ID = Stock.Comp)," +
                " Component LEFT JOIN Body ON (Component.Body = Body.ID)," +
                " Component LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)," +
                " Component LEFT JOIN Groups ON (Component.Group = Groups.ID)," +
                " Stock LEFT JOIN Store ON (Stock.Store = Store.ID)" +
                " WHERE [MinQty] > 0";

            string SQLString = SQLJoin;
            SQLString = SQLString + " ORDER BY [Component.Name]";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            int SN = 0;
            foreach (DataRow Row in ds.Tables[0].Rows)
            {
                SN++;
                ClassComponentEx Comp = new ClassComponentEx();
                Comp.SN = SN;
                // The stock fields are guarded because components without stock come back with
                // NULLs in them.
                if (!Row.IsNull("Stock.ID")) { Comp.StockID = (int)Row["Stock.ID"]; }
                Comp.ID = (int)Row["Component.ID"];
                Comp.Name = (string)Row["Component.Name"];
                if (!Row.IsNull("Group")) { Comp.Group.ID = (int)Row["Group"]; }
                if (!Row.IsNull("Groups.Name")) { Comp.Group.Name = (string)Row["Groups.Name"]; }
                if (!Row.IsNull("Component.Store")) { Comp.PrioritySection = (int)Row["Component.Store"]; }
                if (!Row.IsNull("Body.Name")) { Comp.Body.Name = (string)Row["Body.Name"]; }
                if (!Row.IsNull("Manufact.Name")) { Comp.ManufactName = (string)Row["Manufact.Name"]; }
                // Num and Price stay at their defaults for a component that has no stock row.
                if (!Row.IsNull("Num")) { Comp.Num = (int)Row["Num"]; }
                if (!Row.IsNull("Price")) { Comp.Price = (float)Row["Price"]; }
                if (!Row.IsNull("PriceMethod")) { Comp.PriceMethod = (ClassComponent.ePriceMethod)Row["PriceMethod"]; }
                if (!Row.IsNull("PriceValue")) { Comp.PriceValue = (float)Row["PriceValue"]; }
                if (!Row.IsNull("Store.ID")) { Comp.Store.ID = (int)Row["Store.ID"]; }
                if (!Row.IsNull("Store.Name")) { Comp.Store.Name = (string)Row["Store.Name"]; }
                if (!Row.IsNull("MinQty")) { Comp.MinQty = (int)Row["MinQty"]; }
                if (!Row.IsNull("PartNumber")) { Comp.PartNumber = (string)Row["PartNumber"]; }
                if (!Row.IsNull("OrderCode")) { Comp.OrderCode = (string)Row["OrderCode"]; }
                if (!Row.IsNull("Photo")) { Comp.Img.olePhoto = (byte[])Row["Photo"]; }

                Stocks.Add(Comp);
            }
            return true;
        }

        public virtual bool StocksDel()
        {
            // Empties the whole stock table; journal records are kept.
            string SQLString = "DELETE * FROM Stock";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        private bool StockInsert(int StoreID, int CompID, int Num, float Price)
        {
            // Adds a new stock row inside the caller's transaction. It differs from the public
            // int-returning StockInsert, which takes a decimal quantity.
            string SQLString = "INSERT INTO Stock ([Store], [Comp], [Num], [Price]) VALUES (@Store, @Comp, @Num, @Price)";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Store", StoreID);
            Command.Parameters.AddWithValue("@Comp", CompID);
            Command.Parameters.AddWithValue("@Num", Num);
            Command.Parameters.AddWithValue("@Price", Price);

            try { Command.ExecuteNonQuery(); }
            catch
            {
                return false;
            }
            return true;
        }

        private bool StockUpdate(int ID, bool Plus, int DeltaNum, float Price)
        {
            // Adds DeltaNum to, or subtracts it from, one row's quantity, and overwrites its price
            // when Price is above 0. Num 10 with Plus false, DeltaNum 3 and Price 0 gives Num 7
            // with the price kept; Plus true, DeltaNum 5 and Price 2.5 gives Num 15 at price 2.5.
            string SQLString = "UPDATE Stock";
            if (Plus) { SQLString = SQLString + " SET [Num] = [Num] + @Num"; }
            else { SQLString = SQLString + " SET [Num] = [Num] - @Num"; }
            // A Price of 0 or below leaves the stored price untouched, which StockSub relies on by
            // passing 0.
            if (Price > 0) { SQLString = SQLString + ", [Price] = @Price"; }
            SQLString = SQLString + " WHERE [ID] = @ID";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Num", DeltaNum);
            // @Price is added only when its placeholder was written, which keeps @ID in the right
            // position.
            if (Price > 0) { Command.Parameters.AddWithValue("@Price", Price); }
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool StockUpdate(ClassComponentEx Comp)
        {
            // Overwrites the quantity and price of the row named by Comp.StockID with absolute
            // values, unlike the private version, which applies a change to them.
            string SQLString = "UPDATE Stock SET [Num] = @Num, [Price] = @Price";
            SQLString = SQLString + " WHERE [ID] = @ID";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Num", Comp.Num);
            Command.Parameters.AddWithValue("@Price", Comp.Price);
            Command.Parameters.AddWithValue("@ID", Comp.StockID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }


        public virtual bool StockDelete(int ID)
        {
            // Deletes one stock row inside the caller's transaction. StockSub uses it when the
            // quantity reaches exactly zero.
            string SQLString = "DELETE FROM Stock WHERE [ID] = @ID";
            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public virtual bool StockAdd(int StoreID, int CompID, int Num, float Price)
        {
            string SQLString;
            // Receipt into stock. The first existing row for this store and component is increased
            // by Num, taking the new price when it is above 0. Only when no such row exists is a
            // new one inserted, so this path never creates a second row for the same store and
            // component.
            SQLString = "SELECT * FROM Stock WHERE [Store] = @Store AND [Comp] = @Comp";

            OleDbCommand Command = new OleDbCommand(SQLString, Connection);
            // The SELECT carries the transaction too, because OleDb requires that while one is
            // pending.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Store", StoreID);
            Command.Parameters.AddWithValue("@Comp", CompID);
            Adapter.SelectCommand = Command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            bool Flag = false;
            // Whatever the price, the first row found is updated; the price takes no part in the
            // lookup.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow Row = ds.Tables[0].Rows[0];
                int StockID = (int)Row["ID"];

                Flag = StockUpdate(StockID, true, Num, Price);
            }
            else
            {
                // A new row starts with exactly the received quantity and price.
                Flag = StockInsert(StoreID, CompID, Num, Price);
            }
            if (!Flag) { return false; }

            return true;
        }

        public virtual bool StockSub(int StockID, int SubNum)
        {
            // Issue from one stock row. More than SubNum on hand is reduced, exactly SubNum
            // deletes the row, and less than SubNum does nothing and returns false. 10 on hand
            // with SubNum 3 leaves 7, SubNum 10 deletes the row, and SubNum 12 fails.
            decimal StockNum = this.StockNum(StockID);

            bool Flag = false;
            // The comparison is between the decimal stock figure and the int request, which C#
            // widens to decimal.
            if (StockNum > SubNum)
            {
                Flag = this.StockUpdate(StockID, false, SubNum, 0);
            }
            else if (StockNum == SubNum)
            {
                // Deleting instead of leaving a zero row keeps empty rows out of Stock, which
                // StocksLoadByFilter would skip anyway.
                Flag = this.StockDelete(StockID);
            }
            if (!Flag) { return false; }

            //Проверка
            StockNum = this.StockNum(StockID);
            // The re-read catches a negative result. After a delete the row is gone, StockNum
            // reads 0, and the check passes.
            if (StockNum < 0)
            {
                return false;
            }

            return true;
        }

        public virtual bool StockMove(int newStoreID, ClassComponentEx obj, int Num)
        {
            // Moves Num units from row obj.StockID to store newStoreID at obj.Price, as one
            // transaction. No journal record is written.
            Transaction = Connection.BeginTransaction();

            // The subtraction comes first, so a shortage fails before anything is added to the
            // target store.
            bool Flag = this.StockSub(obj.StockID, Num);
            if (!Flag) 
            { 
                Transaction.Rollback();
                return false; 
            }

            // The int StockAdd merges the units into any existing row for this component in the
            // target store.
            Flag = this.StockAdd(newStoreID, obj.ID, Num, obj.Price);
            if (!Flag)
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();

            return true;
        }

        public virtual bool EventAdd(ClassComponentEx Comp)
        {
            // A receipt outside any document: it adds Comp.Num at Comp.Price to Comp.Store, then
            // writes a Receipt journal row with no document, rolling both back if either fails.
            Transaction = Connection.BeginTransaction();

            //Таблица "Остатки"
            bool Res = this.StockAdd(Comp.Store.ID, Comp.ID, (int)Comp.Num, Comp.Price);
            // The int cast on Num selects the int StockAdd overload, which does the work in this
            // class.
            if (!Res)
            {
                Transaction.Rollback();
                return false;
            }

            //Таблица "Журнал"
            ClassRec obj = new ClassRec();
            obj.EventCode = ClassRec.enumEvent.Receipt;
            obj.Comp = Comp;
            obj.Num = Comp.Num;
            obj.Price = Comp.Price;
            // RecAdd takes part in the same transaction, so a failure here also undoes the stock
            // change.
            Res = RecAdd(0, obj);
            if (!Res)
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();

            return true;
        }

        public virtual bool EventSub(ClassComponentEx Comp, int SubNum)
        {
            // An issue outside any document: it subtracts SubNum from the row Comp.StockID and
            // writes an Issue record.
            Transaction = Connection.BeginTransaction();

            //Таблица "Остатки"
            bool Flag = this.StockSub(Comp.StockID, SubNum);
            if (!Flag)
            {
                Transaction.Rollback();
                return false;
            }
            //Таблица "Журнал"
            ClassRec obj = new ClassRec();
            // Event code Issue is stored as its integer value by RecAdd.
            obj.EventCode = ClassRec.enumEvent.Issue;
            obj.Comp = Comp;
            obj.Num = SubNum;
            // The journal records the sale price, not the price stored on the stock row.
            obj.Price = Comp.SalePrice;
            Flag = this.RecAdd(0, obj);
            if (!Flag)
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();

            return true;
        }


        /// <summary>
        /// Parameterless notification signatures. Being virtual, the events below can be overridden
        /// together with their add and remove accessors.
        /// </summary>
        public delegate void DelegateProductRefresh();
        public delegate void DelegatePayOrderRefresh();
        public delegate void DelegateOrderPosRefresh();
        public delegate void DelegateCustomerOrderPosRefresh();
        public virtual event DelegateProductRefresh EventProductRefresh;
        public virtual event DelegatePayOrderRefresh EventPayOrderRefresh;
        public virtual event DelegateOrderPosRefresh EventOrderPosRefresh;
        public virtual event DelegateCustomerOrderPosRefresh EventCustomerOrderPosRefresh;

        public string LastError { get { return _LastError; } }
        protected string _LastError;

        public ClassList<ClassUnit> Units { get { return _Units; } }
        public ClassList<ClassCurrency> Currencies { get { return _Currencies; } }
        public ClassList<ClassStatus> Statuses { get { return _Statuses; } }
        public ClassList<ClassSParam> SParams { get { return _SParams; } }
        public ClassList<ClassSymbol> Symbols { get { return _Symbols; } }
        public ClassLinks Links { get { return _Links; } }
        public ClassList<ClassRole> Roles { get { return _Roles; } }
        /// <summary>
        /// Finds the currency whose ID equals Info.CurrID in the cached _Currencies. Returns null
        /// when the list has no such entry, for example while it is still empty.
        /// </summary>
        public ClassCurrency BaseCurrency { get { return _Currencies.FirstOrDefault(c => c.ID == _Info.CurrID); } }

        /// <summary>
        /// These fields are initialised where they are declared, before the constructor body runs,
        /// so they are never null even though the constructor does not mention them.
        /// </summary>
        protected ClassList<ClassUnit> _Units = new ClassList<ClassUnit>();
        protected ClassList<ClassCurrency> _Currencies = new ClassList<ClassCurrency>();
        protected ClassList<ClassStatus> _Statuses = new ClassList<ClassStatus>();
        protected ClassList<ClassSParam> _SParams = new ClassList<ClassSParam>();
        protected ClassList<ClassSymbol> _Symbols = new ClassList<ClassSymbol>();
        protected ClassLinks _Links = new ClassLinks();
        /// <summary>
        /// _Rules has no public property here; it is reachable only from this class and its
        /// subclasses.
        /// </summary>
        protected ClassRules _Rules = new ClassRules();
        protected ClassList<ClassRole> _Roles = new ClassList<ClassRole>();

        //Запись остатка по складу, компоненту и цене (серверные базы)
        public virtual bool StockAdd(int StoreID, int CompID, decimal Num, float Price)
        {
            // Receipt with a decimal quantity: find a row in this store for this component at this
            // price, then add to it, or insert a new one. The lookup passes 0m, so any row with a
            // non-negative quantity qualifies.
            int StockID = StockIDFind(StoreID, CompID, 0m, Price);
            // The decimal Num selects the decimal StockUpdate overload, not the private int one.
            if (StockID > 0) { return StockUpdate(StockID, true, Num, Price); }
            // With this class's own defaults, StockIDFind and StockInsert both return 0, so the
            // call ends in false.
            return StockInsert(StoreID, CompID, Num, Price) != 0;
        }

        /// <summary>
        /// Default implementation: returns false and changes nothing.
        /// </summary>
        public virtual bool EventCorrectQty(ClassRec Rec, decimal Qty) { return false; }

        //Члены серверных баз (ClassDB_SQL, ClassDB_MySQL, ClassDB_PSQL), которых нет в базе Access
        public virtual int AccountAdd(ClassAccount obj) { return 0; }
        /// <summary>
        /// Each default below does nothing and reports failure through its return type: 0 for an ID
        /// or quantity, false for a status, null or an empty string. Out parameters are given 0 and
        /// empty strings.
        /// </summary>
        public virtual bool AccountDel(int ID) { return false; }
        public virtual bool AccountEdit(ClassAccount obj) { return false; }
        public virtual bool AccountsDel(int OrgID) { return false; }
        public virtual bool AccountsLoad(int OrgID, ClassList<ClassAccount> Accounts) { return false; }
        public virtual bool AltCompAdd(ClassAlt obj) { return false; }
        public virtual bool AltCompDel(int ID) { return false; }
        public virtual bool AltCompDelByComp(int CompID) { return false; }
        public virtual bool AltCompEdit(ClassAlt obj) { return false; }
        public virtual bool AltCompsDel() { return false; }
        public virtual bool AltCompsLoad(int BaseCompID, int ProductID, int PosID, ClassList<ClassAlt> Alts) { return false; }
        public virtual int BOMAdd(ClassBomInfo obj) { return 0; }
        public virtual bool BOMDel(int ID) { return false; }
        public virtual bool BOMEdit(ClassBomInfo obj) { return false; }
        public virtual bool BOMEditActive(ClassBomInfo obj) { return false; }
        public virtual bool BOMsDel() { return false; }
        public virtual bool BOMsLoad(int ProductID, ClassList<ClassBomInfo> BOMs) { return false; }
        public virtual int BatchAdd(ClassBatch obj) { return 0; }
        public virtual bool BatchDel(int ID) { return false; }
        public virtual bool BatchEdit(ClassBatch obj) { return false; }
        public virtual bool BatchesDel() { return false; }
        public virtual bool BatchesLoad(ClassFilterRec Filter, ClassList<ClassBatch> Batches, ClassBatch.enumProduction State) { return false; }
        public virtual int BillAdd(ClassBill obj) { return 0; }
        public virtual bool BillDel(int ID) { return false; }
        public virtual bool BillEdit(ClassBill obj) { return false; }
        public virtual bool BillsDel() { return false; }
        public virtual bool BillsLoad(ClassList<ClassBill> Bills) { return false; }
        public virtual int ComSupAdd(ClassOrderCode obj) { return 0; }
        public virtual bool ComSupDel(int ID) { return false; }
        public virtual bool ComSupDelAll() { return false; }
        public virtual bool ComSupDelByComp(int CompID) { return false; }
        public virtual bool ComSupEdit(ClassOrderCode obj) { return false; }
        public virtual void ComSupLoad() { }
        public virtual bool ComSupLoad(int CompID, int SuppID, List<ClassOrderCode> lst) { return false; }
        public virtual int CommentAdd(int CompID, string Note, int UserID = 0) { return 0; }
        public virtual bool CommentDel(int CompID) { return false; }
        public virtual bool CommentEdit(int ID, string Note) { return false; }
        /// <summary>
        /// C# requires out parameters to be assigned even in a default, hence the ID of 0 and the
        /// empty note.
        /// </summary>
        public virtual bool CommentLoad(int CompID, out int ID, out string Note) { ID = 0; Note = ""; return false; }
        public virtual bool CommentsDel() { return false; }
        public virtual bool CommentsLoad(List<ClassComment> Comments) { return false; }
        public virtual int ComplectAdd(ClassBOM obj) { return 0; }
        public virtual bool ComplectEdit(ClassBOM obj) { return false; }
        public virtual bool ComplectEditSN(ClassBOM obj) { return false; }
        public virtual bool ComplectEditSN(ClassBOM obj, int newRowSN) { return false; }
        public virtual bool ComplectLoadByBOM(int BomID, bool FlagSum, BindingList<ClassBOM> Complect) { return false; }
        public virtual bool ComplectLoadByComponent(int ComponentID, bool OnlyActive, List<ClassApplicability> Recs) { return false; }
        public virtual bool ComplectsDelByBOM(int BomID) { return false; }
        public virtual bool ComplectsDelByProduct(int ProductID) { return false; }
        public virtual bool ComplexDelAll() { return false; }
        public virtual bool ComplexEditPlus(ClassComplex obj) { return false; }
        public virtual int ComplexFind(int OrderID, int ProductID) { return 0; }
        public virtual bool ComplexsDel(int KitID) { return false; }
        public virtual int ComponentFindIDByCode(string Code, int ExcludeID = 0) { return 0; }
        public virtual bool ComponentLoad(ClassComponent obj) { return false; }
        /// <summary>
        /// A call with only Filter and Components binds to the two-parameter ComponentsLoad above,
        /// which queries the database. This default is reached only when WithImage or WithLimit is
        /// passed explicitly.
        /// </summary>
        public virtual bool ComponentsLoad(ClassFilter Filter, BindingList<ClassComponent> Components, bool WithImage = false, bool WithLimit = true) { return false; }
        public virtual int ContactAdd(ClassContact obj) { return 0; }
        public virtual bool ContactDel(int ID) { return false; }
        public virtual bool ContactEdit(ClassContact obj) { return false; }
        public virtual bool ContactsDel(int OrgID) { return false; }
        public virtual bool ContactsLoad(int OrgID, ClassList<ClassContact> Contacts) { return false; }
        public virtual int ContractAdd(ClassContract obj) { return 0; }
        public virtual bool ContractDel(int ID) { return false; }
        public virtual bool ContractEdit(ClassContract obj) { return false; }
        public virtual bool ContractsDel() { return false; }
        public virtual bool ContractsLoad(int State, ClassList<ClassContract> Contracts) { return false; }
        public virtual int CorrInvAdd(ClassCorrInv obj) { return 0; }
        public virtual bool CorrInvDel(int ID) { return false; }
        public virtual bool CorrInvEdit(ClassCorrInv obj) { return false; }
        public virtual bool CorrInvsDel() { return false; }
        public virtual bool CorrInvsLoad(ClassList<ClassCorrInv> Items) { return false; }
        public virtual int CorrPosAdd(ClassCorrPos obj) { return 0; }
        public virtual bool CorrPosDel(int ID) { return false; }
        public virtual bool CorrPosDelAll() { return false; }
        public virtual bool CorrPosEdit(ClassCorrPos obj) { return false; }
        public virtual bool CorrPossLoad(int CorrInvID, ClassList<ClassCorrPos> Items) { return false; }
        public virtual bool CurrenciesDel() { return false; }
        public virtual bool CurrenciesLoad() { return false; }
        public virtual int CurrencyAdd(ClassCurrency obj) { return 0; }
        public virtual bool CurrencyDel(ClassCurrency obj) { return false; }
        public virtual bool CurrencyEdit(ClassCurrency obj) { return false; }
        public virtual int CustomerOrderAdd(ClassCustomerOrder obj) { return 0; }
        public virtual bool CustomerOrderDel(ClassCustomerOrder obj) { return false; }
        public virtual bool CustomerOrderEdit(ClassCustomerOrder obj) { return false; }
        public virtual int CustomerOrderPosAdd(ClassCustomerOrderPos obj) { return 0; }
        public virtual bool CustomerOrderPosDel(int ID) { return false; }
        public virtual bool CustomerOrderPosDelAll() { return false; }
        public virtual bool CustomerOrderPosDelByOrder(int OrderID) { return false; }
        public virtual bool CustomerOrderPosEdit(ClassCustomerOrderPos obj) { return false; }
        public virtual bool CustomerOrderPosLoad(ClassFilterRec Filter, ClassList<ClassCustomerOrderPos> Positions) { return false; }
        public virtual bool CustomerOrdersDel() { return false; }
        public virtual bool CustomerOrdersLoad(ClassFilterRec Filter, BindingList<ClassCustomerOrder> CustomerOrders) { return false; }
        public virtual int DeptAdd(ClassDept obj) { return 0; }
        public virtual bool DeptDel(int ID) { return false; }
        public virtual bool DeptEdit(ClassDept obj) { return false; }
        public virtual bool DeptMove(ClassDept obj, int DeltaLevel, List<ClassDept> Children) { return false; }
        public virtual bool DeptsDel() { return false; }
        public virtual bool DeptsLoad(ClassDepts Depts) { return false; }
        public virtual int DocFind(ClassDoc.enumKind Kind, DateTime Data, string DocN) { return 0; }
        public virtual int DocFind(int OrderID, int CompID) { return 0; }
        public virtual bool DocLoad(ClassDoc obj) { return false; }
        public virtual int DocsCount(ClassDoc.enumKind Kind) { return 0; }
        public virtual bool DocsLoad(ClassFilterRec Filter, BindingList<ClassDoc> Docs) { return false; }
        public virtual int EquipmentAdd(ClassEquipment obj) { return 0; }
        public virtual bool EquipmentDel(int ID) { return false; }
        public virtual bool EquipmentEdit(ClassEquipment obj) { return false; }
        public virtual bool EquipmentsDel() { return false; }
        public virtual bool EquipmentsLoad(ClassList<ClassEquipment> Items) { return false; }
        public virtual bool EsiInfoActive(ClassEsiInfo obj) { return false; }
        public virtual int EsiInfoAdd(ClassEsiInfo obj) { return 0; }
        public virtual bool EsiInfoDel(int ID) { return false; }
        public virtual bool EsiInfoDraft(ClassEsiInfo obj) { return false; }
        public virtual bool EsiInfoEdit(ClassEsiInfo obj) { return false; }
        public virtual int EsiInfoGetMaxVersion(int ProductID) { return 0; }
        public virtual bool EsiInfosDel() { return false; }
        public virtual bool EsiInfosLoad(int ProductID, ClassList<ClassEsiInfo> EsiInfos) { return false; }
        public virtual bool EventCancel(ClassRec rec) { return false; }
        public virtual bool EventCompAdd(ClassComponentEx Comp) { return false; }
        public virtual bool EventGoodAdd(ClassFinishedGood fGood) { return false; }
        public virtual bool EventGoodAddCancel(ClassFinishedGood obj) { return false; }
        public virtual bool EventGoodDisassembleFull(ClassProductEx obj) { return false; }
        public virtual bool EventGoodDisassembleParts(ClassProductEx obj) { return false; }
        public virtual bool EventGoodIssue(ClassShipmentGood obj) { return false; }
        public virtual bool EventGoodIssueCancel(ClassShipmentGood obj) { return false; }
        public virtual bool EventSub(ClassComponentEx Comp, decimal SubNum) { return false; }
        public virtual bool ExecuteSQLCommand(string SQL) { return false; }
        /// <summary>
        /// Returns null rather than an empty table, so callers must check the result before using
        /// it.
        /// </summary>
        public virtual DataTable ExecuteSQLQuery(string SQL) { return null; }
        public virtual int GoodAdd(ClassProductEx obj) { return 0; }
        public virtual bool GoodAdd(int StoreID, int ProductID, int Qty) { return false; }
        public virtual bool GoodAddQty(int ID, int Qty) { return false; }
        public virtual bool GoodDelete(int ID) { return false; }
        public virtual bool GoodEdit(ClassProductEx obj) { return false; }
        public virtual int GoodFind(ClassProduct obj, int Qty, int StoreID = 0) { return 0; }
        public virtual bool GoodLoad(ClassProductEx obj) { return false; }
        public virtual bool GoodSubQty(int ID, int Qty) { return false; }
        public virtual decimal GoodsAmount(int Semi = -1, int Buy = -1) { return 0; }
        public virtual bool GoodsDelete(int StoreID) { return false; }
        public virtual bool GoodsLoad(int StoreID, int Kind, int ProductID, int ParentID, string FullText, ClassList<ClassProductEx> Goods) { return false; }
        public virtual bool GoodsMove(ClassProductEx obj, int newStore, int MoveQty) { return false; }
        public virtual int GoodsQty(int ProductID = 0) { return 0; }
        public virtual int HolidayAdd(ClassHoliday obj) { return 0; }
        public virtual bool HolidayDel(int ID) { return false; }
        public virtual bool HolidaysDel() { return false; }
        public virtual bool HolidaysLoad(List<ClassHoliday> Items) { return false; }
        public virtual bool InfoEditCurr(int CurrID) { return false; }
        public virtual bool InfoEditSettings(string SettingsJSON) { return false; }
        public virtual bool InfoLoadSettings(ref string SettingsJSON) { return false; }
        public virtual bool InventoriesDel() { return false; }
        public virtual bool InventoriesLoad(ClassList<ClassInventory> Inventories) { return false; }
        public virtual bool InventoriesPosDel() { return false; }
        public virtual int InventoryAdd(ClassInventory obj) { return 0; }
        public virtual bool InventoryDel(int ID) { return false; }
        public virtual bool InventoryEdit(ClassInventory obj) { return false; }
        public virtual int InventoryPosAdd(ClassInventoryPos obj) { return 0; }
        public virtual bool InventoryPosDel(int ID) { return false; }
        public virtual bool InventoryPosDelByDoc(int InventoryID) { return false; }
        public virtual bool InventoryPosEdit(ClassInventoryPos obj) { return false; }
        public virtual bool InventoryPosLoad(int InventoryID, ClassList<ClassInventoryPos> Positions) { return false; }
        /// <summary>
        /// A call to KitsLoad() with no arguments resolves to the parameterless loader above, not
        /// to this default.
        /// </summary>
        public virtual bool KitsLoad(ClassFilterRec Filter = null, ClassList<ClassKit> Kits = null) { return false; }
        public virtual int LinkDocOrderAdd(ClassLinkDocOrder obj) { return 0; }
        public virtual bool LinkDocOrderDel(int ID) { return false; }
        public virtual bool LinkDocOrderDelAll() { return false; }
        public virtual bool LinkDocOrderDelByCust(int CustOrderID) { return false; }
        public virtual bool LinkDocOrderDelByDoc(int DocID) { return false; }
        public virtual bool LinkDocOrderEdit(ClassLinkDocOrder obj) { return false; }
        public virtual bool LinkDocOrdersLoad(int DocID, int CustOrderID, List<ClassLinkDocOrder> lst) { return false; }
        public virtual int LinkOrderAdd(ClassLinkOrder obj) { return 0; }
        public virtual bool LinkOrderDel(int ID) { return false; }
        public virtual bool LinkOrderDelAll() { return false; }
        public virtual bool LinkOrderDelByCust(int CustOrderID) { return false; }
        public virtual bool LinkOrderDelBySupp(int SuppOrderID) { return false; }
        public virtual bool LinkOrderEdit(ClassLinkOrder obj) { return false; }
        public virtual bool LinkOrdersLoad(int SuppOrderID, int CustOrderID, ClassList<ClassLinkOrder> lst) { return false; }
        public virtual int LogProductAdd(ClassFinishedGood obj) { return 0; }
        public virtual bool LogProductDel(ClassFinishedGood obj) { return false; }
        public virtual bool LogProductEdit(ClassFinishedGood obj) { return false; }
        public virtual bool LogProductsDel() { return false; }
        public virtual bool LogProductsLoad(ClassFilterRec Filter, ClassList<ClassFinishedGood> Records) { return false; }
        public virtual int LogShipmentAdd(ClassShipmentGood obj) { return 0; }
        public virtual bool LogShipmentDel(ClassShipmentGood obj) { return false; }
        public virtual bool LogShipmentsDel() { return false; }
        public virtual bool LogShipmentsLoad(ClassFilterRec Filter, ClassList<ClassShipmentGood> Records) { return false; }
        public virtual bool ManProDelAll() { return false; }
        /// <summary>
        /// ManufacturersLoad() with no arguments binds to the parameterless loader above. This
        /// default is reached only when a Name is passed.
        /// </summary>
        public virtual bool ManufacturersLoad(string Name = "") { return false; }
        public virtual int MeasureAdd(ClassMeasure obj) { return 0; }
        public virtual bool MeasureDel(int ID) { return false; }
        public virtual bool MeasureEdit(ClassMeasure obj) { return false; }
        public virtual bool MeasuresLoad(ClassList<ClassMeasure> Items) { return false; }
        public virtual int NParamAdd(ClassNParam obj) { return 0; }
        public virtual bool NParamDel(ClassNParam obj) { return false; }
        public virtual bool NParamEdit(ClassNParam obj) { return false; }
        public virtual bool NParamsDel() { return false; }
        public virtual bool NParamsLoad(ClassList<ClassNParam> NParams) { return false; }
        public virtual int NoticeAdd(ClassNotice obj) { return 0; }
        public virtual bool NoticeDel(int ID) { return false; }
        public virtual bool NoticeEdit(ClassNotice obj) { return false; }
        public virtual bool NoticesDel() { return false; }
        public virtual bool NoticesLoad(ClassList<ClassNotice> Notices) { return false; }
        public virtual int OpTPAdd(ClassTechProcOp obj) { return 0; }
        public virtual bool OpTPDel(int ID) { return false; }
        public virtual bool OpTPEdit(ClassTechProcOp obj) { return false; }
        /// <summary>
        /// The parameterless default reports failure. The Jet file is opened through Open(PathDB)
        /// or Open(PathDB, PassDB).
        /// </summary>
        public virtual bool Open() { return false; }
        public virtual int OperationAdd(ClassOperation obj) { return 0; }
        public virtual bool OperationDel(int ID) { return false; }
        public virtual bool OperationEdit(ClassOperation obj) { return false; }
        public virtual bool OperationsDel() { return false; }
        public virtual bool OperationsLoad(ClassList<ClassOperation> Operations) { return false; }
        public virtual bool OpsTPDel(int TProcID) { return false; }
        public virtual bool OpsTPDelAll() { return false; }
        public virtual bool OpsTPLoad(int TProcID, ClassList<ClassTechProcOp> Recs, int MapID = 0) { return false; }
        public virtual int OrderAdd(ClassOrder obj) { return 0; }
        public virtual bool OrderDel(int ID) { return false; }
        public virtual bool OrderEdit(ClassOrder obj) { return false; }
        public virtual bool OrderEditState(int ID, int State) { return false; }
        public virtual int OrderPosAdd(ClassOrderPos obj) { return 0; }
        public virtual int OrderPosCount(int State = 0) { return 0; }
        public virtual bool OrderPosDel(int ID) { return false; }
        public virtual bool OrderPosDelAll() { return false; }
        public virtual bool OrderPosDelByComp(int CompID) { return false; }
        public virtual bool OrderPosEdit(ClassOrderPos obj) { return false; }
        public virtual decimal OrderPosGetQtyOrdered(int CompID, int ClientID = 0) { return 0; }
        public virtual int OrderPosGetQtyOrderedByBatch(int BatchID, int CompID, int ItemID = 0) { return 0; }
        public virtual bool OrderPosLoad(ClassFilterRec Filter, ClassList<ClassOrderPos> Positions) { return false; }
        public virtual int OrdersCount(int State = 0) { return 0; }
        public virtual bool OrdersDel() { return false; }
        public virtual bool OrdersLoad(ClassFilterRec Filter, ClassList<ClassOrder> Orders) { return false; }
        public virtual int PayOrderAdd(ClassPayOrder obj) { return 0; }
        public virtual bool PayOrderDel(int ID) { return false; }
        public virtual bool PayOrderEdit(ClassPayOrder obj) { return false; }
        public virtual bool PayOrdersDel() { return false; }
        public virtual bool PayOrdersLoad(ClassFilterRec Filter, BindingList<ClassPayOrder> PayOrders) { return false; }
        public virtual int PaymentAdd(ClassPayment obj) { return 0; }
        public virtual bool PaymentDel(ClassPayment obj) { return false; }
        public virtual bool PaymentEdit(ClassPayment obj) { return false; }
        public virtual int PaymentsCount() { return 0; }
        public virtual bool PaymentsDel() { return false; }
        public virtual bool PaymentsLoad(ClassFilter Filter, ClassList<ClassPayment> Payments) { return false; }
        public virtual int PersonAdd(ClassPerson obj) { return 0; }
        public virtual bool PersonDel(int ID) { return false; }
        public virtual bool PersonEdit(ClassPerson obj) { return false; }
        public virtual int PersonPositionAdd(ClassPersonPosition obj) { return 0; }
        public virtual bool PersonPositionDel(int ID) { return false; }
        public virtual bool PersonPositionEdit(ClassPersonPosition obj) { return false; }
        public virtual bool PersonPositionsLoad(List<ClassPersonPosition> PersonPositions) { return false; }
        public virtual bool PersonsDel() { return false; }
        public virtual bool PersonsLoad(ClassList<ClassPerson> Persons) { return false; }
        public virtual int PhotoAdd(ClassPhoto obj) { return 0; }
        public virtual bool PhotoDel(int ID) { return false; }
        public virtual bool PhotoEdit(ClassPhoto obj) { return false; }
        public virtual bool PhotoLoad(int SNoID, int ServItemID, int ServOrderID, ClassList<ClassPhoto> Photos) { return false; }
        public virtual bool PhotosDelAll() { return false; }
        public virtual bool PhotosDelBySN(int SNoID) { return false; }
        public virtual bool PhotosDelByServItem(int ServItemID) { return false; }
        public virtual bool PhotosDelByServOrder(int ServOrderID) { return false; }
        public virtual int PositionAdd(ClassPosition obj) { return 0; }
        public virtual bool PositionDel(int ID) { return false; }
        public virtual bool PositionEdit(ClassPosition obj) { return false; }
        public virtual bool PositionsDel() { return false; }
        public virtual bool PositionsLoad(ClassList<ClassPosition> Items) { return false; }
        public virtual int ProdTaskAdd(ClassProdTask obj) { return 0; }
        public virtual bool ProdTaskDel(int ID) { return false; }
        public virtual bool ProdTaskEdit(ClassProdTask obj) { return false; }
        public virtual bool ProdTasksDel() { return false; }
        public virtual bool ProdTasksLoad(ClassList<ClassProdTask> ProdTasks) { return false; }
        public virtual int ProductFindIDByName(string Name, int ExcludeID = 0) { return 0; }
        /// <summary>
        /// A two-argument call binds to the database-backed ProductLoadByID above. This default is
        /// reached only when WithImage is given.
        /// </summary>
        public virtual bool ProductLoadByID(int ProductID, ClassProduct obj, bool WithImage = false) { return false; }
        public virtual bool ProductStockAdd(int ID, int Qty) { return false; }
        public virtual bool ProductStockSub(int ID, int Qty) { return false; }
        public virtual int ProductStructAdd(ClassStructure obj) { return 0; }
        public virtual bool ProductStructDelAll() { return false; }
        public virtual bool ProductStructDelByID(int ID) { return false; }
        public virtual bool ProductStructDelByParent(int ParentID) { return false; }
        public virtual bool ProductStructEdit(ClassStructure obj) { return false; }
        public virtual bool ProductStructFind(int WhatID, int WhereID) { return false; }
        public virtual int ProductStructFindEntryCount(int ProductID) { return 0; }
        public virtual void ProductStructLoad(TreeNode ParentNode, int ParentID, bool AllLevels, List<ClassStructure> Struct = null, List<ClassESI> ESI = null, bool OnlyAsm = false) { }
        public virtual void ProductStructsLoad(List<ClassStructure> Struct) { }
        public virtual bool ProductsLoad(ClassList<ClassProduct> Products, bool WithImage = false) { return false; }
        public virtual bool ProviderLoad(ClassProvider obj) { return false; }
        public virtual int ProvidersCount(int Type = 0) { return 0; }
        public virtual bool ProvidersLoad(int Type, ClassFilter Filter = null) { return false; }
        /// <summary>
        /// For two-argument calls inside this class, the private RecAdd(int, ClassRec) is chosen,
        /// because it needs no optional value filled in. DocAddFull, EventAdd and EventSub
        /// therefore use the private version.
        /// </summary>
        public virtual int RecAdd(int DocID, ClassRec Rec, bool IsNow = true) { return 0; }
        public virtual bool RecEditPrice(int ID, float Price) { return false; }
        public virtual bool RecEditQty(int ID, decimal Qty) { return false; }
        public virtual int RecsCount(int Kind) { return 0; }
        public virtual bool RecsDelAll() { return false; }
        public virtual int RecsGetQtyIssuedOnBatch(int BatchID, int CompID, int Kind, int ItemID = 0) { return 0; }
        public virtual decimal RecsGetQtyIssuedOnOrder(int OrderID, int CompID) { return 0; }
        public virtual decimal RecsGetQtyIssuedOnOrders(int CompID, DateTime? DTEnd, int ClientID, int ProdOrderID, int State = 1, int Kind = 2, int Product = 0) { return 0; }
        public virtual int RecsGetQtyIssuedOnOrdersDSE(int ItemID, DateTime? DTEnd, int ClientID, int ProdOrderID, int Kind = 2, int Product = 0) { return 0; }
        public virtual int RecsGetQtyReceivedOnBatch(int BatchID, int CompID, int ItemID = 0) { return 0; }
        public virtual decimal RecsGetQtyReceivedOnOrders(int CompID, int ClientID = 0) { return 0; }
        /// <summary>
        /// Differs from the List&lt;ClassRec&gt; overload only in its list type. A BindingList
        /// argument reaches this default, because a BindingList is not a List.
        /// </summary>
        public virtual bool RecsLoad(int DocID, BindingList<ClassRec> Recs) { return false; }
        public virtual bool RecsLoadByComponents(DateTime dtBegin, DateTime dtEnd, int StoreID, List<ClassRec> Recs) { return false; }
        public virtual bool RecsLoadByMovement(ClassFilterRec Filter, List<ClassRec> Recs) { return false; }
        public virtual bool RecsLoadForVendor(int ComponentID, List<ClassRec> Recs) { return false; }
        public virtual bool RecsLoadOnOrder(int ProdOrderID, int DocKind, List<ClassRec> Recs) { return false; }
        public virtual int RefEquipmentAdd(ClassRefEquipment obj) { return 0; }
        public virtual bool RefEquipmentDel(int ID) { return false; }
        public virtual bool RefEquipmentEdit(ClassRefEquipment obj) { return false; }
        public virtual bool RefEquipmentsDel() { return false; }
        public virtual bool RefEquipmentsLoad(ClassList<ClassRefEquipment> Items) { return false; }
        public virtual int RefMeasureAdd(ClassRefMeasure obj) { return 0; }
        public virtual bool RefMeasureDel(int ID) { return false; }
        public virtual bool RefMeasureEdit(ClassRefMeasure obj) { return false; }
        public virtual bool RefMeasuresDel() { return false; }
        public virtual bool RefMeasuresLoad(ClassList<ClassRefMeasure> Items) { return false; }
        public virtual int RefServiceAdd(ClassRefService obj) { return 0; }
        public virtual bool RefServiceDel(int ID) { return false; }
        public virtual bool RefServiceEdit(ClassRefService obj) { return false; }
        public virtual bool RefServicesDel() { return false; }
        public virtual bool RefServicesLoad(ClassList<ClassRefService> Items) { return false; }
        public virtual int ResPosAdd(ClassResItem obj) { return 0; }
        public virtual bool ResPosDel(int ID) { return false; }
        public virtual bool ResPosDelAll() { return false; }
        public virtual bool ResPosDelByStock(int StockID) { return false; }
        public virtual bool ResPosEdit(ClassResItem obj) { return false; }
        public virtual bool ResPosFind(int StockID) { return false; }
        public virtual bool ResPosLoad(ClassFilterRec Filter, ClassList<ClassResItem> Items) { return false; }
        public virtual decimal ResPosQtyByOrder(int StockID, int ProdOrderID, int CustOrderID) { return 0; }
        public virtual decimal ResPosSum(int StockID, int ID) { return 0; }
        public virtual int ReserveAdd(ClassReserve obj) { return 0; }
        public virtual bool ReserveDel(int ID) { return false; }
        public virtual bool ReserveEdit(ClassReserve obj) { return false; }
        public virtual bool ReservesCancelByDate() { return false; }
        public virtual bool ReservesCancelByOrder(int OrderID) { return false; }
        public virtual bool ReservesDel() { return false; }
        public virtual int ReservesGetAutoNo() { return 0; }
        public virtual bool ReservesLoad(ClassFilterRec Filter, ClassList<ClassReserve> Reserves) { return false; }
        public virtual int RoleAdd(ClassRole obj) { return 0; }
        public virtual bool RoleDel(ClassRole obj) { return false; }
        public virtual bool RoleEdit(ClassRole obj) { return false; }
        public virtual bool RolesDel() { return false; }
        public virtual bool RolesLoad() { return false; }
        public virtual int RouteMapAdd(ClassRouteMap obj) { return 0; }
        public virtual bool RouteMapDel(int ID) { return false; }
        public virtual bool RouteMapEdit(ClassRouteMap obj) { return false; }
        public virtual bool RouteMapsDel() { return false; }
        public virtual bool RouteMapsLoad(ClassList<ClassRouteMap> Items) { return false; }
        public virtual int RuleAdd(ClassRule obj) { return 0; }
        public virtual bool RuleDel(int ID) { return false; }
        public virtual bool RuleEdit(ClassRule obj) { return false; }
        public virtual bool RulesDel() { return false; }
        public virtual bool RulesLoad(int Rule, ClassList<ClassRule> Records) { return false; }
        public virtual int SNAdd(ClassSN obj) { return 0; }
        public virtual bool SNDel() { return false; }
        public virtual bool SNDel(int ID) { return false; }
        public virtual bool SNEdit(ClassSN obj) { return false; }
        /// <summary>
        /// Returns an empty string, not null, as its default.
        /// </summary>
        public virtual string SNGetLast() { return ""; }
        public virtual string SNGetLast(int ProductID) { return ""; }
        public virtual bool SNLoad(ClassFilterRec Filter, ClassList<ClassSN> SNs) { return false; }
        public virtual int SParamAdd(ClassSParam obj) { return 0; }
        public virtual bool SParamDel(ClassSParam obj) { return false; }
        public virtual bool SParamEdit(ClassSParam obj) { return false; }
        public virtual bool SParamsDel() { return false; }
        public virtual bool SParamsLoad(ClassList<ClassSParam> SParams) { return false; }
        public virtual int ServiceItemAdd(ClassServiceItem obj) { return 0; }
        public virtual bool ServiceItemDel(int ID) { return false; }
        public virtual bool ServiceItemEdit(ClassServiceItem obj) { return false; }
        public virtual bool ServiceItemsDel(int OrderID) { return false; }
        public virtual bool ServiceItemsLoad(int OrderID, ClassList<ClassServiceItem> Items) { return false; }
        public virtual int ServiceOrderAdd(ClassServiceOrder obj) { return 0; }
        public virtual bool ServiceOrderDel(int ID) { return false; }
        public virtual bool ServiceOrderEdit(ClassServiceOrder obj) { return false; }
        public virtual bool ServiceOrdersDel(int PartnerID) { return false; }
        public virtual bool ServiceOrdersLoad(ClassList<ClassServiceOrder> Orders) { return false; }
        public virtual int ShiftAdd(ClassShift obj) { return 0; }
        public virtual bool ShiftDel(int ID) { return false; }
        public virtual bool ShiftEdit(ClassShift obj) { return false; }
        public virtual bool ShiftsDel() { return false; }
        public virtual bool ShiftsLoad(ClassList<ClassShift> Shifts) { return false; }
        public virtual int SpecPosAdd(ClassSpecPos obj) { return 0; }
        public virtual bool SpecPosDel(int ID) { return false; }
        public virtual bool SpecPosDelAll() { return false; }
        public virtual bool SpecPosDelBySpec(int SpecID) { return false; }
        public virtual bool SpecPosEdit(ClassSpecPos obj) { return false; }
        public virtual bool SpecPosLoad(int SpecID, ClassList<ClassSpecPos> Positions) { return false; }
        public virtual int StatusAdd(ClassStatus obj) { return 0; }
        public virtual bool StatusDel(ClassStatus obj) { return false; }
        public virtual bool StatusDelAll() { return false; }
        public virtual bool StatusEdit(ClassStatus obj) { return false; }
        public virtual bool StatusesLoad() { return false; }
        public virtual bool StockAddPriceLast(int StoreID, int CompID, decimal Num, float Price) { return false; }
        public virtual decimal StockCompCount(int CompID, int StoreID = 0) { return 0; }
        public virtual int StockFind(int StoreID, int CompID, float Price) { return 0; }
        /// <summary>
        /// The decimal-quantity members from here to StockUpdate are the ones the decimal StockAdd
        /// calls, and their defaults make that method return false in this class.
        /// </summary>
        public virtual int StockIDFind(int StoreID, int CompID, decimal Num, float Price) { return 0; }
        public virtual int StockInsert(int StoreID, int CompID, decimal Num, float Price) { return 0; }
        public virtual bool StockInventoryUpdate(int StoreID, int CompID, DateTime Data) { return false; }
        /// <summary>
        /// A decimal Num reaches this default instead of the transactional int StockMove, since the
        /// int overload is chosen only for int arguments.
        /// </summary>
        public virtual bool StockMove(int newStoreID, ClassComponentEx obj, decimal Num) { return false; }
        /// <summary>
        /// Likewise, only a decimal SubNum lands here; int arguments use the working StockSub
        /// above.
        /// </summary>
        public virtual bool StockSub(int StockID, decimal SubNum) { return false; }
        public virtual bool StockUpdate(int ID, bool Plus, decimal DeltaNum, float Price) { return false; }
        public virtual bool StockUpdate(int CompID, float NewPrice) { return false; }
        public virtual bool StocksLoadByFilter(ClassFilter Filter, BindingList<ClassComponentEx> Stocks, bool FlagNoPhoto = false) { return false; }
        public virtual bool StoreFindByNamePID(ClassStore obj) { return false; }
        /// <summary>
        /// These overloads take a target collection. The parameterless StoresLoad fills the cached
        /// _Stores tree instead.
        /// </summary>
        public virtual bool StoresLoad(ClassStores Stores) { return false; }
        public virtual bool StoresLoad(List<ClassStore> Stores) { return false; }
        public virtual int SymbolAdd(ClassSymbol obj) { return 0; }
        public virtual bool SymbolDel(ClassSymbol obj) { return false; }
        public virtual bool SymbolEdit(ClassSymbol obj) { return false; }
        public virtual int SymbolFindIDByName(string Name) { return 0; }
        public virtual bool SymbolPhotoSave(int ID, byte[] Img) { return false; }
        public virtual bool SymbolsDel() { return false; }
        public virtual bool SymbolsLoad() { return false; }
        public virtual int TaskAdd(ClassTask obj) { return 0; }
        public virtual bool TaskDel(ClassTask obj) { return false; }
        public virtual bool TaskEdit(ClassTask obj) { return false; }
        public virtual int TasksCount(int PersonID, int State) { return 0; }
        public virtual bool TasksDel() { return false; }
        public virtual bool TasksLoad(int PersonID, int State, string FullText, ClassList<ClassTask> Tasks) { return false; }
        public virtual bool TechCardAdd(ClassTechCardPos obj) { return false; }
        public virtual bool TechCardDel(int ID) { return false; }
        public virtual bool TechCardDelAll(int ProductID = 0) { return false; }
        public virtual bool TechCardEdit(ClassTechCardPos obj) { return false; }
        public virtual bool TechCardEditPos(ClassTechCardPos obj) { return false; }
        public virtual bool TechCardLoad(int ProductID, ClassList<ClassTechCardPos> Recs) { return false; }
        public virtual int TechDocAdd(ClassTechDoc obj) { return 0; }
        public virtual bool TechDocDel(int ID) { return false; }
        public virtual bool TechDocEdit(ClassTechDoc obj) { return false; }
        public virtual bool TechDocsDel() { return false; }
        public virtual bool TechDocsLoad(int ProductID, BindingList<ClassTechDoc> TechDocs) { return false; }
        public virtual int TechProcAdd(ClassTechProc obj) { return 0; }
        public virtual bool TechProcDel(int ID) { return false; }
        public virtual bool TechProcDelAll() { return false; }
        public virtual bool TechProcEdit(ClassTechProc obj) { return false; }
        public virtual bool TechProcsLoad(ClassList<ClassTechProc> TPs) { return false; }
        public virtual int ToolAdd(ClassTool obj) { return 0; }
        public virtual bool ToolDel(int ID) { return false; }
        public virtual bool ToolEdit(ClassTool obj) { return false; }
        public virtual bool ToolsDel() { return false; }
        public virtual bool ToolsLoad(ClassList<ClassTool> Items) { return false; }
        public virtual int ToolsPlaceAdd(ClassToolPlace obj) { return 0; }
        public virtual bool ToolsPlaceDel() { return false; }
        public virtual bool ToolsPlaceDel(int ID) { return false; }
        public virtual bool ToolsPlaceEdit(ClassToolPlace obj) { return false; }
        public virtual bool ToolsPlaceLoad(ClassList<ClassToolPlace> Items) { return false; }
        public virtual int UnitAdd(ClassUnit obj) { return 0; }
        public virtual bool UnitDel(ClassUnit obj) { return false; }
        public virtual bool UnitEdit(ClassUnit obj) { return false; }
        public virtual int UnitKoefAdd(ClassUnitK obj) { return 0; }
        public virtual bool UnitKoefDel(ClassUnitK obj) { return false; }
        public virtual bool UnitKoefDelAll() { return false; }
        public virtual bool UnitKoefEdit(ClassUnitK obj) { return false; }
        public virtual bool UnitKoefFind(ClassUnit objUnit, ClassList<ClassUnitK> Koefs, int CompID = 0) { return false; }
        public virtual bool UnitKoefLoad(ClassList<ClassUnitK> Koefs) { return false; }
        public virtual bool UnitKoefLoad(ClassUnitK obj) { return false; }
        public virtual bool UnitsDel() { return false; }
        public virtual bool UnitsLoad() { return false; }
        public virtual bool UserEditUI(int ID, string XML) { return false; }
        /// <summary>
        /// The out string is set to empty so callers always receive a non-null value.
        /// </summary>
        public virtual bool UserLoadUI(int ID, out string XML) { XML = ""; return false; }
        /// <summary>
        /// All the optional parameters default to zero, empty or null, so callers can log an action
        /// with nothing but its code.
        /// </summary>
        public virtual int UserLogAdd(ClassUserLog.eAction Action, int CompID = 0, string Note = "", int UserID = 0, DateTime? DT = null) { return 0; }
        public virtual bool UserLogDelAll() { return false; }
        public virtual bool UserLogModify(int CompID) { return false; }
        public virtual bool UserLogsLoad(ClassFilterRec Filter, ClassList<ClassUserLog> Logs) { return false; }
        public virtual bool UsersDel() { return false; }
        public virtual int WorkAdd(ClassWork obj) { return 0; }
        public virtual bool WorkDel(int ID) { return false; }
        public virtual bool WorkEdit(ClassWork obj) { return false; }
        public virtual int WorkplaceAdd(ClassWorkplace obj) { return 0; }
        public virtual bool WorkplaceDel(int ID) { return false; }
        public virtual bool WorkplaceEdit(ClassWorkplace obj) { return false; }
        public virtual bool WorkplacesDel() { return false; }
        public virtual bool WorkplacesLoad(ClassList<ClassWorkplace> Items) { return false; }
        public virtual bool WorksDel() { return false; }
        public virtual bool WorksLoad(ClassList<ClassWork> Items) { return false; }

        /// <summary>
        /// A plain value holder for the Info row. InfoLoad sets Version, Login and Mode, and
        /// BaseCurrency reads CurrID.
        /// </summary>
        public struct structInfo
        {
            public int Version;
            public bool Login;
            public bool Mode;
            /// <summary>
            /// InfoLoad in this class does not fill CurrID, so after it alone BaseCurrency looks
            /// for a currency with ID 0.
            /// </summary>
            public int CurrID;
        }
    }

}

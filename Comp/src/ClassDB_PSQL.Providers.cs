/*
 * Stores and reads manufacturers, providers, manufacturer–provider links, order codes and stores
 * in PostgreSQL through Npgsql, using the shared Connection and Adapter. Every read sets
 * Adapter.SelectCommand, fills a fresh DataSet and copies the rows of Tables[0] into model
 * objects, skipping most nullable columns when they are NULL. Every write runs one parameterised
 * command, turns an exception into false or 0, and on success updates a cached collection
 * (_Manufacturers, _Providers, _Links.ManPros, _Links.OrderCodes) either in place or by reloading
 * it. Inserts get the new key with SELECT LASTVAL() on the same connection straight after the
 * INSERT. Stores form a tree through their Parent column, which is walked recursively with one
 * query per node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Npgsql;

namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {
        #region Производители
        /// <summary>
        /// The row is matched by m.ID and all four text fields are overwritten. A database error
        /// becomes false. True comes back whenever no exception is thrown, even when no row has
        /// that ID. Nothing in memory is changed here.
        /// </summary>
        public override bool ManufacturerEdit(ClassManufacturer m)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE Manufact SET Name = @Name, FullName = @FullName, Site = @Site, Note = @Note WHERE ID = @ID", this.Connection);
            command.Parameters.AddWithValue("@Name", m.Name);
            command.Parameters.AddWithValue("@FullName", m.FullName);
            command.Parameters.AddWithValue("@Site", m.Site);
            command.Parameters.AddWithValue("@Note", m.Note);
            command.Parameters.AddWithValue("@ID", m.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Every manufacturer row is removed. The cache is cleared only after the DELETE succeeds,
        /// so on false _Manufacturers still holds the old entries.
        /// </summary>
        public override bool ManufacturersDel()
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Manufact", this.Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            this._Manufacturers.Clear();
            return true;
        }
        /// <summary>
        /// The database row is deleted by ID, but the cache entry is removed by the list's default
        /// equality. m must therefore be the cached instance, or one equal to it, for
        /// _Manufacturers to change.
        /// </summary>
        public override bool ManufacturerDel(ClassManufacturer m)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Manufact WHERE ID = @ID", this.Connection);
            command.Parameters.AddWithValue("@ID", m.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            this._Manufacturers.Remove(m);
            return true;
        }
        /// <summary>
        /// Exact equality on Name. With no ORDER BY, when several rows share a name, the ID taken
        /// is from whichever row the server returns first. 0 is the not-found result.
        /// </summary>
        public override int ManufacturerFindIDByName(string Name)
        {
            NpgsqlCommand selectCommand = new NpgsqlCommand("SELECT * FROM Manufact WHERE Name = @Name", this.Connection);
            selectCommand.Parameters.AddWithValue("@Name", Name);
            this.Adapter.SelectCommand = selectCommand;
            DataSet dataSet = new DataSet();
            // Fill adds the result table even when no row matches, so Tables[0] always exists and
            // an empty result reaches the 0 return instead of failing.
            this.Adapter.Fill(dataSet);
            if (dataSet.Tables[0].Rows.Count == 0)
                return 0;
            return (int)dataSet.Tables[0].Rows[0]["ID"];
        }
        #endregion
        #region Поставщики
        /// <summary>
        /// A Type of zero or less counts every provider. A positive Type adds the WHERE clause and
        /// its parameter under the same test, so the command text and the parameters always agree.
        /// </summary>
        public override int ProvidersCount(int Type = 0)
        {
            string str = "SELECT COUNT(ID) FROM Providers";
            if (Type > 0) str = str + " WHERE Type = @Type";
            NpgsqlCommand npgsqlCommand = new NpgsqlCommand(str, Connection);
            if (Type > 0) npgsqlCommand.Parameters.AddWithValue("@Type", Type);
            object obj = npgsqlCommand.ExecuteScalar();
            // PostgreSQL's COUNT yields a 64-bit bigint, which Convert.ToInt32 narrows to int
            // where a direct (int) cast of the boxed value would throw.
            return obj != DBNull.Value ? Convert.ToInt32(obj) : 0;
        }
        /// <summary>
        /// _Providers is cleared before the connection check, so a closed connection leaves the
        /// cache empty and returns false. An open one rebuilds the cache from the query, sorted by
        /// name.
        /// </summary>
        public override bool ProvidersLoad(int Type, ClassFilter Filter = null)
        {
            this._Providers.Clear();
            if (this.Connection.State != ConnectionState.Open)
                return false;
            // "p.ID > 0" is a base condition that lets each optional filter below be appended with
            // AND whether or not the others are present; it also leaves out rows with ID 0 or
            // below. The LEFT JOIN keeps providers without a store, whose s_name is then NULL.
            string str = "SELECT p.*, Store.Name AS s_name FROM Providers AS p LEFT JOIN Store ON (p.StoreID = Store.ID) WHERE p.ID > 0";
            if (Type > 0)
                str += " AND p.Type = @Type";
            // One @Name parameter serves all five LIKE tests, so a row matches when any of Name,
            // FullName, Phone, Email or Note contains the text.
            if (Filter != null && Filter.IsName)
                str = str + " AND (" +
                    "p.Name LIKE @Name OR " +
                    "p.FullName LIKE @Name OR " +
                    "p.Phone LIKE @Name OR " +
                    "p.Email LIKE @Name OR " +
                    "p.Note LIKE @Name)";
            NpgsqlCommand selectCommand = new NpgsqlCommand(str + " ORDER BY p.Name", Connection);
            if (Type > 0)
                selectCommand.Parameters.AddWithValue("@Type", Type);
            if (Filter != null && Filter.IsName)
                selectCommand.Parameters.AddWithValue("@Name", "%" + Filter.CompName + "%");
            Adapter.SelectCommand = selectCommand;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            // ID and Name are cast with no NULL check, so those columns must always hold values.
            // Every other column is copied only when not NULL, so a skipped field keeps whatever
            // the ClassProvider constructor set.
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassProvider classProvider = new ClassProvider();
                classProvider.ID = (int)row["ID"];
                classProvider.Name = (string)row["Name"];
                if (!row.IsNull("FullName"))
                    classProvider.FullName = (string)row["FullName"];
                if (!row.IsNull("City"))
                    classProvider.City = (string)row["City"];
                if (!row.IsNull("Address"))
                    classProvider.Address = (string)row["Address"];
                if (!row.IsNull("Site"))
                    classProvider.Site = (string)row["Site"];
                if (!row.IsNull("Login"))
                    classProvider.Login = (string)row["Login"];
                if (!row.IsNull("Password"))
                    classProvider.Password = (string)row["Password"];
                if (!row.IsNull("Summa"))
                    classProvider.Summa = (int)row["Summa"];
                if (!row.IsNull("INN"))
                    classProvider.INN = (string)row["INN"];
                if (!row.IsNull("Bank"))
                    classProvider.Bank = (string)row["Bank"];
                if (!row.IsNull("Account"))
                    classProvider.Account = (string)row["Account"];
                if (!row.IsNull("KPP"))
                    classProvider.KPP = (string)row["KPP"];
                // Convert.ToBoolean accepts a boolean column as well as a numeric one, in which
                // any non-zero value becomes true.
                if (!row.IsNull("VAT"))
                    classProvider.VAT = Convert.ToBoolean(row["VAT"]);
                if (!row.IsNull("Type"))
                    classProvider.iType = (int)row["Type"];
                if (!row.IsNull("Email"))
                    classProvider.Email = (string)row["Email"];
                if (!row.IsNull("Phone"))
                    classProvider.Phone = (string)row["Phone"];
                if (!row.IsNull("Note"))
                    classProvider.Note = (string)row["Note"];
                // Both store fields are written into the Store object the new provider already
                // holds. A provider with a NULL StoreID, or with no matching store row, keeps that
                // object's defaults.
                if (!row.IsNull("StoreID"))
                    classProvider.Store.ID = (int)row["StoreID"];
                if (!row.IsNull("s_name"))
                    classProvider.Store.Name = (string)row["s_name"];
                _Providers.Add(classProvider);
            }
            return true;
        }
        /// <summary>
        /// Refreshes the caller's object from the row with obj.ID. It returns false, leaving obj
        /// unchanged, when the connection is closed or no row exists. There is no join to Store
        /// here, so obj.Store keeps its previous values.
        /// </summary>
        public override bool ProviderLoad(ClassProvider obj)
        {
            if (this.Connection.State != ConnectionState.Open)
                return false;
            NpgsqlCommand selectCommand = new NpgsqlCommand("SELECT * FROM Providers WHERE ID = @ID", Connection);
            selectCommand.Parameters.AddWithValue("@ID", obj.ID);
            Adapter.SelectCommand = selectCommand;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            if (dataSet.Tables[0].Rows.Count == 0)
                return false;
            DataRow row = dataSet.Tables[0].Rows[0];
            obj.ID = (int)row["ID"];
            obj.Name = (string)row["Name"];
            // As in ProvidersLoad, these columns are checked for NULL before the cast.
            if (!row.IsNull("FullName"))
                obj.FullName = (string)row["FullName"];
            if (!row.IsNull("City"))
                obj.City = (string)row["City"];
            if (!row.IsNull("Address"))
                obj.Address = (string)row["Address"];
            if (!row.IsNull("Site"))
                obj.Site = (string)row["Site"];
            if (!row.IsNull("Login"))
                obj.Login = (string)row["Login"];
            if (!row.IsNull("Password"))
                obj.Password = (string)row["Password"];
            if (!row.IsNull("Summa"))
                obj.Summa = (int)row["Summa"];
            if (!row.IsNull("INN"))
                obj.INN = (string)row["INN"];
            if (!row.IsNull("Bank"))
                obj.Bank = (string)row["Bank"];
            if (!row.IsNull("Account"))
                obj.Account = (string)row["Account"];
            if (!row.IsNull("KPP"))
                obj.KPP = (string)row["KPP"];
            // Unlike ProvidersLoad, VAT is cast directly, so the column must arrive as a .NET bool
            // for this line to succeed.
            if (!row.IsNull("VAT"))
                obj.VAT = (bool)row["VAT"];
            if (!row.IsNull("Type"))
                obj.iType = (int)row["Type"];
            if (!row.IsNull("Email"))
                obj.Email = (string)row["Email"];
            if (!row.IsNull("Phone"))
                obj.Phone = (string)row["Phone"];
            if (!row.IsNull("Note"))
                obj.Note = (string)row["Note"];
            return true;
        }
        /// <summary>
        /// Returns the new provider's ID, or 0 when the INSERT throws or no ID can be read. 0 is
        /// the failure value for callers.
        /// </summary>
        public override int ProviderAdd(ClassProvider p)
        {
            NpgsqlCommand command = new NpgsqlCommand("INSERT INTO Providers (Name, FullName, City, Address, Site, Login, Password, Summa, INN, Bank, Account, KPP, VAT, Type, Email, Phone, Note, StoreID) VALUES (@Name, @FullName, @City, @Address, @Site, @Login, @Password, @Summa, @INN, @Bank, @Account, @KPP, @VAT, @Type, @Email, @Phone, @Note, @StoreID)", Connection);
            command.Parameters.AddWithValue("@Name", p.Name);
            command.Parameters.AddWithValue("@FullName", p.FullName);
            command.Parameters.AddWithValue("@City", p.City);
            command.Parameters.AddWithValue("@Address", p.Address);
            command.Parameters.AddWithValue("@Site", p.Site);
            command.Parameters.AddWithValue("@Login", p.Login);
            command.Parameters.AddWithValue("@Password", p.Password);
            command.Parameters.AddWithValue("@Summa", p.Summa);
            command.Parameters.AddWithValue("@INN", p.INN);
            command.Parameters.AddWithValue("@Bank", p.Bank);
            command.Parameters.AddWithValue("@Account", p.Account);
            command.Parameters.AddWithValue("@KPP", p.KPP);
            command.Parameters.AddWithValue("@VAT", p.VAT);
            command.Parameters.AddWithValue("@Type", p.iType);
            command.Parameters.AddWithValue("@Email", p.Email);
            command.Parameters.AddWithValue("@Phone", p.Phone);
            command.Parameters.AddWithValue("@Note", p.Note);
            // A Store.ID of 0 means "no store" and is written as NULL. ProvidersLoad reads a NULL
            // back by leaving Store at its defaults, so the round trip keeps 0.
            if (p.Store.ID != 0)
                command.Parameters.AddWithValue("@StoreID", p.Store.ID);
            else
                command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            // In PostgreSQL, LASTVAL() returns the value most recently produced by any sequence in
            // this session. It has to run on this connection right after the INSERT, with no other
            // insert in between, to yield the new row's key. It raises an error if no sequence has
            // been used in the session yet.
            command.CommandText = "SELECT LASTVAL()";
            object scalar = command.ExecuteScalar();
            if (scalar == DBNull.Value)
                return 0;
            int newID = Convert.ToInt32(scalar);
            // Only a non-zero ID is written back. p itself, not a copy, is appended to _Providers,
            // so later changes to p also show in the cached list.
            if (newID != 0)
            {
                p.ID = newID;
                _Providers.Add(p);
            }
            return newID;
        }
        public override bool ProviderEdit(ClassProvider p)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE Providers SET Name = @Name, FullName = @FullName, City = @City, Address = @Address, Site = @Site, Login = @Login, Password = @Password, Summa = @Summa, INN = @INN, Bank = @Bank, Account = @Account, KPP = @KPP, VAT = @VAT, Type = @Type, Email = @Email, Phone = @Phone, Note = @Note, StoreID = @StoreID WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@Name", p.Name);
            command.Parameters.AddWithValue("@FullName", p.FullName);
            command.Parameters.AddWithValue("@City", p.City);
            command.Parameters.AddWithValue("@Address", p.Address);
            command.Parameters.AddWithValue("@Site", p.Site);
            command.Parameters.AddWithValue("@Login", p.Login);
            command.Parameters.AddWithValue("@Password", p.Password);
            command.Parameters.AddWithValue("@Summa", p.Summa);
            command.Parameters.AddWithValue("@INN", p.INN);
            command.Parameters.AddWithValue("@Bank", p.Bank);
            command.Parameters.AddWithValue("@Account", p.Account);
            command.Parameters.AddWithValue("@KPP", p.KPP);
            command.Parameters.AddWithValue("@VAT", p.VAT);
            command.Parameters.AddWithValue("@Type", p.iType);
            command.Parameters.AddWithValue("@Email", p.Email);
            command.Parameters.AddWithValue("@Phone", p.Phone);
            command.Parameters.AddWithValue("@Note", p.Note);
            // The same rule as in ProviderAdd applies: a Store.ID of 0 clears the provider's store
            // link to NULL.
            if (p.Store.ID != 0)
                command.Parameters.AddWithValue("@StoreID", p.Store.ID);
            else
                command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            command.Parameters.AddWithValue("@ID", p.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Every provider row is deleted, and _Providers is cleared only after success. ManPro and
        /// ComSupLink rows that refer to providers are not touched here.
        /// </summary>
        public override bool ProvidersDel()
        {
            NpgsqlCommand c = new NpgsqlCommand("DELETE FROM Providers", Connection);
            try { c.ExecuteNonQuery(); }
            catch { return false; }
            _Providers.Clear();
            return true;
        }
        public override bool ProviderDel(ClassProvider obj)
        {
            // Accounts and contacts of the provider are deleted first, in one transaction with the
            // provider row, so a failed provider delete rolls them back too.
            Transaction = Connection.BeginTransaction();
            AccountsDel(obj.ID);
            ContactsDel(obj.ID);
            // The provider row is deleted last, after its accounts and contacts.
            NpgsqlCommand c = new NpgsqlCommand("DELETE FROM Providers WHERE ID = @ID", Connection);
            c.Parameters.AddWithValue("@ID", obj.ID);
            c.Transaction = Transaction;
            try { c.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            // The provider is removed from the cache only after Commit, so on a rollback
            // _Providers still holds obj.
            Transaction.Commit();
            _Providers.Remove(obj);
            return true;
        }
        /// <summary>
        /// Sets Login and Password to empty strings, not NULL, on every provider. It then rebuilds
        /// the cache with the full unfiltered list, so the result is ProvidersLoad's: false when
        /// the connection is closed, even though the UPDATE succeeded.
        /// </summary>
        public override bool ProvidersEmpty()
        {
            NpgsqlCommand c = new NpgsqlCommand("UPDATE Providers SET Login = '', Password = ''", Connection);
            try { c.ExecuteNonQuery(); }
            catch { return false; }
            return ProvidersLoad(0, null);
        }
        /// <summary>
        /// Uses the same lookup rule as ManufacturerFindIDByName: exact name, first row returned, 0
        /// when nothing matches.
        /// </summary>
        public override int ProviderFindIDByName(string Name)
        {
            NpgsqlCommand c = new NpgsqlCommand("SELECT * FROM Providers WHERE Name = @Name", Connection);
            c.Parameters.AddWithValue("@Name", Name);
            Adapter.SelectCommand = c;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) return 0;
            return (int)ds.Tables[0].Rows[0]["ID"];
        }
        #endregion
        #region Производители-поставщики
        /// <summary>
        /// Rebuilds _Links.ManPros from every ManPro row in unspecified order. The list is cleared
        /// before the connection check, so a closed connection leaves it empty and returns false.
        /// </summary>
        public override bool ManProsLoad()
        {
            this._Links.ManPros.Clear();
            if (this.Connection.State != ConnectionState.Open)
                return false;
            NpgsqlCommand selectCommand = new NpgsqlCommand("SELECT * FROM ManPro", Connection);
            Adapter.SelectCommand = selectCommand;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassManPro classManPro = new ClassManPro();
                classManPro.ID = (int)row["ID"];
                classManPro.ManID = (int)row["ManID"];
                classManPro.ProID = (int)row["ProID"];
                this._Links.ManPros.Add(classManPro);
            }
            return true;
        }
        /// <summary>
        /// Follows ProviderAdd's pattern. The key comes from LASTVAL(), and only a non-zero key is
        /// written to obj.ID before obj itself joins the cached links. The database is not checked
        /// for an existing pair before the insert.
        /// </summary>
        public override int ManProAdd(ClassManPro obj)
        {
            NpgsqlCommand npgsqlCommand = new NpgsqlCommand("INSERT INTO ManPro (ManID, ProID) VALUES (@ManID, @ProID)", Connection);
            npgsqlCommand.Parameters.AddWithValue("@ManID", obj.ManID);
            npgsqlCommand.Parameters.AddWithValue("@ProID", obj.ProID);
            try { npgsqlCommand.ExecuteNonQuery(); }
            catch { return 0; }
            npgsqlCommand.CommandText = "SELECT LASTVAL()";
            object scalar = npgsqlCommand.ExecuteScalar();
            if (scalar == DBNull.Value)
                return 0;
            int newID = Convert.ToInt32(scalar);
            if (newID != 0)
            {
                obj.ID = newID;
                _Links.ManPros.Add(obj);
            }
            return newID;
        }
        /// <summary>
        /// Deletes every row with this ManID and ProID pair, duplicates included. The whole link
        /// cache is then reloaded instead of edited, which keeps it in step however many rows went.
        /// The reload's own result is ignored.
        /// </summary>
        public override bool ManProDel(int ManID, int ProID)
        {
            NpgsqlCommand npgsqlCommand = new NpgsqlCommand("DELETE FROM ManPro WHERE ManID = @ManID AND ProID = @ProID", Connection);
            npgsqlCommand.Parameters.AddWithValue("@ManID", ManID);
            npgsqlCommand.Parameters.AddWithValue("@ProID", ProID);
            try { npgsqlCommand.ExecuteNonQuery(); }
            catch { return false; }
            ManProsLoad();
            return true;
        }
        /// <summary>
        /// Drops every link of one manufacturer, then reloads the full link cache.
        /// </summary>
        public override bool ManProDelByMan(int ManID)
        {
            NpgsqlCommand npgsqlCommand = new NpgsqlCommand("DELETE FROM ManPro WHERE ManID = @ManID", Connection);
            npgsqlCommand.Parameters.AddWithValue("@ManID", ManID);
            try { npgsqlCommand.ExecuteNonQuery(); }
            catch { return false; }
            ManProsLoad();
            return true;
        }
        /// <summary>
        /// Drops every link of one provider, then reloads the full link cache.
        /// </summary>
        public override bool ManProDelByPro(int ProID)
        {
            NpgsqlCommand npgsqlCommand = new NpgsqlCommand("DELETE FROM ManPro WHERE ProID = @ProID", Connection);
            npgsqlCommand.Parameters.AddWithValue("@ProID", ProID);
            try { npgsqlCommand.ExecuteNonQuery(); }
            catch { return false; }
            ManProsLoad();
            return true;
        }
        /// <summary>
        /// Every link row is deleted, but _Links.ManPros is neither cleared nor reloaded here.
        /// </summary>
        public override bool ManProDelAll()
        {
            NpgsqlCommand c = new NpgsqlCommand("DELETE FROM ManPro", Connection);
            try { c.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        #endregion
        #region Коды поставщиков
        /// <summary>
        /// Passing 0 and 0 removes both filters, so the shared _Links.OrderCodes is rebuilt from
        /// every ComSupLink row.
        /// </summary>
        public override void ComSupLoad()
        {
            ComSupLoad(0, 0, this._Links.OrderCodes);
        }
        /// <summary>
        /// Fills the caller's list, clearing it first even when the connection is closed. A CompID
        /// or SuppID of zero or less means "no filter"; when both are positive, both conditions
        /// must hold.
        /// </summary>
        public override bool ComSupLoad(int CompID, int SuppID, List<ClassOrderCode> lst)
        {
            lst.Clear();
            if (this.Connection.State != ConnectionState.Open)
                return false;
            // The LEFT JOINs keep an order code whose component, provider or currency is missing.
            // The unit is reached through the component's UnitID, so a missing component also
            // means no unit. The cname, pname, uid, usym and csym aliases keep the joined columns
            // apart from ComSupLink's own ID and Note.
            string str = "SELECT s.*, c.Name AS cname, p.Name AS pname, u.ID AS uid, u.Symbol AS usym, Curr.Symbol AS csym FROM ComSupLink AS s LEFT JOIN Component AS c ON (s.CompID = c.ID) LEFT JOIN Providers AS p ON (s.SuppID = p.ID) LEFT JOIN Curr ON (s.CurrID = Curr.ID) LEFT JOIN Unit AS u ON (c.UnitID = u.ID) WHERE s.ID > 0";
            if (CompID > 0)
                str += " AND CompID = @CompID";
            if (SuppID > 0)
                str += " AND SuppID = @SuppID";
            // Prices sort ascending. PostgreSQL places NULL prices after all others in this order.
            NpgsqlCommand selectCommand = new NpgsqlCommand(str + " ORDER BY Price", Connection);
            if (CompID > 0)
                selectCommand.Parameters.AddWithValue("@CompID", CompID);
            if (SuppID > 0)
                selectCommand.Parameters.AddWithValue("@SuppID", SuppID);
            Adapter.SelectCommand = selectCommand;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassOrderCode classOrderCode = new ClassOrderCode();
                // SN numbers the rows 1, 2, 3… in query order, so the cheapest code gets 1.
                // Counting from lst.Count works because the list was cleared above.
                classOrderCode.SN = lst.Count + 1;
                classOrderCode.ID = (int)row["ID"];
                // CompID is cast without a NULL check. SuppID and CurrID are guarded because
                // ComSupAdd and ComSupEdit store NULL when those IDs are 0.
                classOrderCode.Comp.ID = (int)row["CompID"];
                if (!row.IsNull("cname"))
                    classOrderCode.Comp.Name = (string)row["cname"];
                if (!row.IsNull("SuppID"))
                    classOrderCode.Provider.ID = (int)row["SuppID"];
                if (!row.IsNull("pname"))
                    classOrderCode.Provider.Name = (string)row["pname"];
                if (!row.IsNull("OrderCode"))
                    classOrderCode.Code = (string)row["OrderCode"];
                // Convert.ToSingle takes whichever numeric type the column holds, so a stored
                // 12.50 becomes 12.5f.
                if (!row.IsNull("Price"))
                    classOrderCode.Price = Convert.ToSingle(row["Price"]);
                if (!row.IsNull("uid"))
                    classOrderCode.Comp.Unit.ID = (int)row["uid"];
                if (!row.IsNull("usym"))
                    classOrderCode.Comp.Unit.Symbol = (string)row["usym"];
                if (!row.IsNull("CurrID"))
                    classOrderCode.Curr.ID = (int)row["CurrID"];
                if (!row.IsNull("csym"))
                    classOrderCode.Curr.Symbol = (string)row["csym"];
                if (!row.IsNull("DeliveryTime"))
                    classOrderCode.DeliveryTime = (int)row["DeliveryTime"];
                if (!row.IsNull("Note"))
                    classOrderCode.Note = (string)row["Note"];
                lst.Add(classOrderCode);
            }
            return true;
        }
        /// <summary>
        /// Provider.ID and Curr.ID of 0 are written as NULL. After the insert, the new key is read
        /// and the shared list is reloaded. obj.ID is not set; the reloaded list carries the new
        /// row, and the key is returned, or 0 on failure.
        /// </summary>
        public override int ComSupAdd(ClassOrderCode obj)
        {
            NpgsqlCommand c = new NpgsqlCommand("INSERT INTO ComSupLink (CompID, SuppID, OrderCode, Price, CurrID, DeliveryTime, Note) VALUES (@CompID, @SuppID, @OrderCode, @Price, @CurrID, @DeliveryTime, @Note)", Connection);
            c.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            if (obj.Provider.ID != 0)
                c.Parameters.AddWithValue("@SuppID", obj.Provider.ID);
            else
                c.Parameters.AddWithValue("@SuppID", DBNull.Value);
            c.Parameters.AddWithValue("@OrderCode", obj.Code);
            c.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Curr.ID != 0)
                c.Parameters.AddWithValue("@CurrID", obj.Curr.ID);
            else
                c.Parameters.AddWithValue("@CurrID", DBNull.Value);
            c.Parameters.AddWithValue("@DeliveryTime", obj.DeliveryTime);
            c.Parameters.AddWithValue("@Note", obj.Note);
            try { c.ExecuteNonQuery(); }
            catch { return 0; }
            c.CommandText = "SELECT LASTVAL()";
            object lastID = c.ExecuteScalar();
            if (lastID == DBNull.Value) return 0;
            // The key is taken before the reload. The reload's own success or failure does not
            // change the returned ID.
            int newID = Convert.ToInt32(lastID);
            ComSupLoad();
            return newID;
        }
        /// <summary>
        /// Matches the row by obj.ID and uses the same NULL rules for provider and currency as
        /// ComSupAdd. Reloading the full list afterwards also recomputes the price order and SN
        /// numbering.
        /// </summary>
        public override bool ComSupEdit(ClassOrderCode obj)
        {
            NpgsqlCommand c = new NpgsqlCommand("UPDATE ComSupLink SET CompID = @CompID, SuppID = @SuppID, OrderCode = @OrderCode, Price = @Price, CurrID = @CurrID, DeliveryTime = @DeliveryTime, Note = @Note WHERE ID = @ID", Connection);
            c.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            if (obj.Provider.ID != 0)
                c.Parameters.AddWithValue("@SuppID", obj.Provider.ID);
            else
                c.Parameters.AddWithValue("@SuppID", DBNull.Value);
            c.Parameters.AddWithValue("@OrderCode", obj.Code);
            c.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Curr.ID != 0)
                c.Parameters.AddWithValue("@CurrID", obj.Curr.ID);
            else
                c.Parameters.AddWithValue("@CurrID", DBNull.Value);
            c.Parameters.AddWithValue("@DeliveryTime", obj.DeliveryTime);
            c.Parameters.AddWithValue("@Note", obj.Note);
            c.Parameters.AddWithValue("@ID", obj.ID);
            try { c.ExecuteNonQuery(); }
            catch { return false; }
            ComSupLoad();
            return true;
        }
        /// <summary>
        /// Deletes one order code by ID, then rebuilds the shared list, renumbering SN.
        /// </summary>
        public override bool ComSupDel(int ID)
        {
            NpgsqlCommand c = new NpgsqlCommand("DELETE FROM ComSupLink WHERE ID = @ID", Connection);
            c.Parameters.AddWithValue("@ID", ID);
            try { c.ExecuteNonQuery(); }
            catch { return false; }
            ComSupLoad();
            return true;
        }
        /// <summary>
        /// Removes every order code of one component, then rebuilds the shared list.
        /// </summary>
        public override bool ComSupDelByComp(int CompID)
        {
            NpgsqlCommand c = new NpgsqlCommand("DELETE FROM ComSupLink WHERE CompID = @CompID", Connection);
            c.Parameters.AddWithValue("@CompID", CompID);
            try { c.ExecuteNonQuery(); }
            catch { return false; }
            ComSupLoad();
            return true;
        }
        /// <summary>
        /// Every order-code row is deleted, but _Links.OrderCodes is left as it is.
        /// </summary>
        public override bool ComSupDelAll()
        {
            NpgsqlCommand c = new NpgsqlCommand("DELETE FROM ComSupLink", Connection);
            try { c.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        #endregion
        #region Склад
        /// <summary>
        /// Fills the tree form of the store list. Nodes and Count are reset before the connection
        /// check. Loading starts at Parent 0, the root level, and descends recursively. False means
        /// only that the connection was closed.
        /// </summary>
        public override bool StoresLoad(ClassStores Stores)
        {
            Stores.Node.Nodes.Clear();
            Stores.Count = 0;
            if (Connection.State != ConnectionState.Open)
                return false;
            StoreLoad(Stores, Stores.Node, 0);
            return true;
        }
        /// <summary>
        /// Fills a flat list of every store, in no particular order and with no tree. Name,
        /// Description, Block and Full are read with no NULL check; only Volume is guarded.
        /// </summary>
        public override bool StoresLoad(List<ClassStore> Stores)
        {
            Stores.Clear();
            if (Connection.State != ConnectionState.Open)
                return false;
            NpgsqlCommand selectCommand = new NpgsqlCommand("SELECT * FROM Store", Connection);
            Adapter.SelectCommand = selectCommand;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassStore classStore = new ClassStore();
                classStore.ID = (int)row["ID"];
                classStore.Parent = (int)row["Parent"];
                classStore.Name = (string)row["Name"];
                classStore.Description = (string)row["Description"];
                classStore.Block = Convert.ToBoolean(row["Block"]);
                if (!row.IsNull("Volume"))
                    classStore.Volume = (int)row["Volume"];
                classStore.Full = Convert.ToBoolean(row["Full"]);
                Stores.Add(classStore);
            }
            return true;
        }
        /// <summary>
        /// Store references in Component and Rec are set to NULL before the Store rows are deleted,
        /// all within one transaction. Any failing step rolls back the earlier ones, so either all
        /// three statements take effect or none does. No in-memory store collection is cleared
        /// here.
        /// </summary>
        public override bool StoresDel()
        {
            this.Transaction = this.Connection.BeginTransaction();
            NpgsqlCommand npgsqlCommand = new NpgsqlCommand("UPDATE Component SET Store = @Store", Connection);
            npgsqlCommand.Transaction = Transaction;
            npgsqlCommand.Parameters.AddWithValue("@Store", DBNull.Value);
            try { npgsqlCommand.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            npgsqlCommand = new NpgsqlCommand("UPDATE Rec SET Store = @Store", Connection);
            npgsqlCommand.Transaction = Transaction;
            npgsqlCommand.Parameters.AddWithValue("@Store", DBNull.Value);
            try { npgsqlCommand.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            npgsqlCommand = new NpgsqlCommand("DELETE FROM Store", Connection);
            npgsqlCommand.Transaction = Transaction;
            try { npgsqlCommand.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            Transaction.Commit();
            return true;
        }
        /// <summary>
        /// Walks the store tree depth first, running one query per node. Example: roots A(1) and
        /// B(2), and C(3) under A. The query for Parent 0 returns A and B; for A, Parent 1 returns
        /// C; for C, Parent 3 returns nothing; then B's query, Parent 2, returns nothing. Parent
        /// values must form a tree, since a store that is its own ancestor would make the recursion
        /// endless.
        /// </summary>
        private void StoreLoad(ClassStores Stores, TreeNode ParentNode, int ParentID)
        {
            NpgsqlCommand selectCommand = new NpgsqlCommand("SELECT * FROM Store WHERE Parent = @Parent ORDER BY Name", Connection);
            selectCommand.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = selectCommand;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            // Each level's rows sit in its own local DataSet before recursing. The inner calls can
            // therefore reassign the shared Adapter.SelectCommand without disturbing this loop.
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassStore Store = new ClassStore();
                Store.ID = (int)row["ID"];
                Store.Parent = (int)row["Parent"];
                Store.Name = (string)row["Name"];
                Store.Description = (string)row["Description"];
                Store.Block = Convert.ToBoolean(row["Block"]);
                if (!row.IsNull("Volume"))
                    Store.Volume = (int)row["Volume"];
                Store.Full = Convert.ToBoolean(row["Full"]);
                // The node returned for this store becomes the parent node for its children in the
                // recursive call.
                TreeNode parentNode = Stores.Add(ParentNode, Store);
                StoreLoad(Stores, parentNode, Store.ID);
            }
        }

        /// <summary>
        /// Appends the ID of every descendant of StoreID, depth first with children ordered by
        /// name, to Subset in place, each preceded by a comma. StoreID itself is not added.
        /// Example: starting from "1", where store 1 has children 2 ("A") and 3 ("B") and store 2
        /// has child 5, Subset ends as "1,2,5,3".
        /// </summary>
        public override void StoreSubset(int StoreID, ref string Subset)
        {
            NpgsqlCommand c = new NpgsqlCommand("SELECT * FROM Store WHERE Parent = @ID ORDER BY Name", Connection);
            c.Parameters.AddWithValue("@ID", StoreID);
            Adapter.SelectCommand = c;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                int ID = (int)r["ID"];
                Subset = Subset + "," + ID.ToString();
                StoreSubset(ID, ref Subset);
            }
        }

        /// <summary>
        /// Finds a store by its Parent and Name. On a hit, only ID, Parent and Name are overwritten
        /// from the first row returned; other fields stay as they were. False leaves obj unchanged.
        /// </summary>
        public override bool StoreFindByNamePID(ClassStore obj)
        {
            NpgsqlCommand c = new NpgsqlCommand("SELECT * FROM Store WHERE Parent = @Parent AND Name = @Name", Connection);
            c.Parameters.AddWithValue("@Parent", obj.Parent);
            c.Parameters.AddWithValue("@Name", obj.Name);
            Adapter.SelectCommand = c;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0)
                return false;
            DataRow dataRow = ds.Tables[0].Rows[0];
            obj.ID = (int)dataRow["ID"];
            obj.Parent = (int)dataRow["Parent"];
            obj.Name = (string)dataRow["Name"];
            return true;
        }

        /// <summary>
        /// "Full" is quoted because FULL is a reserved word in PostgreSQL's SQL. The new key comes
        /// from LASTVAL(), or is 0 when the INSERT fails. obj.ID is not set and no cached
        /// collection changes, so the caller relies on the returned value.
        /// </summary>
        public override int StoreAdd(ClassStore obj)
        {
            NpgsqlCommand c = new NpgsqlCommand("INSERT INTO Store (Parent, Name, Description, Block, Volume, \"Full\") VALUES (@Parent, @Name, @Description, @Block, @Volume, @Full)", Connection);
            c.Parameters.AddWithValue("@Parent", obj.Parent);
            c.Parameters.AddWithValue("@Name", obj.Name);
            c.Parameters.AddWithValue("@Description", obj.Description);
            c.Parameters.AddWithValue("@Block", obj.Block);
            c.Parameters.AddWithValue("@Volume", obj.Volume);
            c.Parameters.AddWithValue("@Full", obj.Full);
            try { c.ExecuteNonQuery(); }
            catch { return 0; }
            c.CommandText = "SELECT LASTVAL()";
            object lastID = c.ExecuteScalar();
            return lastID != DBNull.Value ? Convert.ToInt32(lastID) : 0;
        }
    }
    #endregion
}

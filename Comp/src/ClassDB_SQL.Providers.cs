/*
 * Moves provider records, manufacturer–provider links, component–provider order codes and the
 * store hierarchy between SQL Server tables and in-memory objects. Each query is a SqlCommand on
 * the shared Connection with values passed as parameters, and reads go through the shared Adapter
 * into a fresh DataSet before columns are copied into objects. Nullable columns are copied only
 * when not NULL, so an object keeps its defaults for missing values. Add methods insert and then
 * read back the new identity, and they either append the object to a cache (_Providers,
 * _Links.ManPros) or reload a whole cache (_Links.OrderCodes). ProviderDel and StoresDel group
 * their statements in the shared Transaction field. Stores are read recursively by parent ID,
 * starting from parent 0.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        /// <summary>
        /// Returns the ID of the first row whose Name equals the argument exactly, or 0 when no row
        /// matches, so 0 doubles as "not found". With no ORDER BY, which ID comes back for
        /// duplicate names is not fixed by the query.
        /// </summary>
        public override Int32 ManufacturerFindIDByName(String Name)
        {
            SqlCommand command = new SqlCommand("SELECT * FROM [Manufact] WHERE [Name] = @Name", Connection);
            command.Parameters.AddWithValue("@Name", Name);
            Adapter.SelectCommand = command;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            // Fill creates a table for the SELECT's result set even when it has no rows, so
            // Tables[0] exists and the empty case is caught here.
            if (ds.Tables[0].Rows.Count == 0) return 0;
            return (Int32)ds.Tables[0].Rows[0]["ID"];
        }
        public override Int32 ProvidersCount(Int32 Type = 0)
        {
            String cmdtxt = "SELECT COUNT(ID) FROM Providers";
            if (Type > 0) cmdtxt += " WHERE Type = @Type";
            SqlCommand command = new SqlCommand(cmdtxt, Connection);
            // The parameter is added under the same condition as the WHERE clause so the SQL text
            // and its parameter list always match.
            if (Type > 0) command.Parameters.AddWithValue("@Type", Type);
            Object result = command.ExecuteScalar();
            // A null or DBNull scalar is reported as a count of 0.
            if ((result == System.DBNull.Value) || (result == null)) return 0;
            return Convert.ToInt32(result);
        }
        /// <summary>
        /// Rebuilds the _Providers cache from Providers, with the store name from a LEFT JOIN and
        /// rows sorted by provider name. Type of 0 or below means every type, and a Filter with
        /// IsName set keeps providers where CompName appears in Name, FullName, Phone, Email or
        /// Note. Returns false only when the connection is not open, and the cache is left empty in
        /// that case.
        /// </summary>
        public override Boolean ProvidersLoad(Int32 Type, ClassFilter Filter = null)
        {
            _Providers.Clear();
            if (Connection.State != System.Data.ConnectionState.Open) return false;
                // "p.ID > 0" gives a base WHERE clause, so every optional condition can be
                // appended with AND; it also leaves out rows with an ID of 0 or less.
                String cmdtxt = "SELECT p.*, Store.Name AS s_name FROM Providers AS p LEFT JOIN Store ON (p.StoreID = Store.ID) WHERE p.ID > 0";
                if (Type > 0) cmdtxt += " AND p.Type = @Type";
                if ((Filter != null) && (Filter.IsName)) cmdtxt += " AND (p.Name LIKE @Name OR p.FullName LIKE @Name OR p.Phone LIKE @Name OR p.Email LIKE @Name OR p.Note LIKE @Name)";
                cmdtxt += " ORDER BY p.Name";
                SqlCommand command = new SqlCommand(cmdtxt, Connection);
                if (Type > 0) command.Parameters.AddWithValue("@Type", Type);
                // The % wrapping turns LIKE into a contains-match, e.g. CompName "tel" becomes
                // "%tel%" and matches "Intel"; the one @Name parameter serves all five LIKE tests.
                // Any % or _ typed into CompName also acts as a wildcard.
                if ((Filter != null) && (Filter.IsName)) command.Parameters.AddWithValue("@Name", "%" + Filter.CompName + "%");
                Adapter.SelectCommand = command;
                System.Data.DataSet ds = new System.Data.DataSet();
                Adapter.Fill(ds);
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    ClassProvider obj = new ClassProvider();
                    // ID and Name are cast without a null check, so both must be non-NULL in every
                    // row or the cast throws; all later columns are optional.
                    obj.ID = (Int32)row["ID"];
                    obj.Name = (String)row["Name"];
                    if (row.IsNull("FullName") == false) obj.FullName = (String)row["FullName"];
                    if (row.IsNull("City") == false) obj.City = (String)row["City"];
                    if (row.IsNull("Address") == false) obj.Address = (String)row["Address"];
                    if (row.IsNull("Site") == false) obj.Site = (String)row["Site"];
                    if (row.IsNull("Login") == false) obj.Login = (String)row["Login"];
                    if (row.IsNull("Password") == false) obj.Password = (String)row["Password"];
                    if (row.IsNull("Summa") == false) obj.Summa = (Int32)row["Summa"];
                    if (row.IsNull("INN") == false) obj.INN = (String)row["INN"];
                    if (row.IsNull("Bank") == false) obj.Bank = (String)row["Bank"];
                    if (row.IsNull("Account") == false) obj.Account = (String)row["Account"];
                    if (row.IsNull("KPP") == false) obj.KPP = (String)row["KPP"];
                    if (row.IsNull("VAT") == false) obj.VAT = (Boolean)row["VAT"];
                    if (row.IsNull("Type") == false) obj.iType = (Int32)row["Type"];
                    if (row.IsNull("Email") == false) obj.Email = (String)row["Email"];
                    if (row.IsNull("Phone") == false) obj.Phone = (String)row["Phone"];
                    if (row.IsNull("Note") == false) obj.Note = (String)row["Note"];
                    // With the LEFT JOIN, a provider without a store has NULL StoreID and s_name,
                    // and obj.Store then keeps its defaults.
                    if (row.IsNull("StoreID") == false) obj.Store.ID = (Int32)row["StoreID"];
                    if (row.IsNull("s_name") == false) obj.Store.Name = (String)row["s_name"];
                    _Providers.Add(obj);
                }
                return true;
        }
        /// <summary>
        /// Refreshes an existing object in place from the row with obj.ID and returns false when
        /// the connection is closed or no row has that ID. Store columns are not read here, so
        /// obj.Store keeps whatever it held. A field whose column is NULL also keeps its previous
        /// value instead of being reset.
        /// </summary>
        public override Boolean ProviderLoad(ClassProvider obj)
        {
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            SqlCommand command = new SqlCommand("SELECT * FROM Providers WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@ID", obj.ID);
            Adapter.SelectCommand = command;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) return false;
            System.Data.DataRow row = ds.Tables[0].Rows[0];
            obj.ID = (Int32)row["ID"];
            obj.Name = (String)row["Name"];
            if (row.IsNull("FullName") == false) obj.FullName = (String)row["FullName"];
            if (row.IsNull("City") == false) obj.City = (String)row["City"];
            if (row.IsNull("Address") == false) obj.Address = (String)row["Address"];
            if (row.IsNull("Site") == false) obj.Site = (String)row["Site"];
            if (row.IsNull("Login") == false) obj.Login = (String)row["Login"];
            if (row.IsNull("Password") == false) obj.Password = (String)row["Password"];
            if (row.IsNull("Summa") == false) obj.Summa = (Int32)row["Summa"];
            if (row.IsNull("INN") == false) obj.INN = (String)row["INN"];
            if (row.IsNull("Bank") == false) obj.Bank = (String)row["Bank"];
            if (row.IsNull("Account") == false) obj.Account = (String)row["Account"];
            if (row.IsNull("KPP") == false) obj.KPP = (String)row["KPP"];
            if (row.IsNull("VAT") == false) obj.VAT = (Boolean)row["VAT"];
            if (row.IsNull("Type") == false) obj.iType = (Int32)row["Type"];
            if (row.IsNull("Email") == false) obj.Email = (String)row["Email"];
            if (row.IsNull("Phone") == false) obj.Phone = (String)row["Phone"];
            if (row.IsNull("Note") == false) obj.Note = (String)row["Note"];
            return true;
        }
        /// <summary>
        /// Inserts p and returns the new ID, or 0 when the insert throws or no identity comes back.
        /// On success p.ID is set and the same object p is appended to _Providers.
        /// </summary>
        public override Int32 ProviderAdd(ClassProvider p)
        {
            SqlCommand command = new SqlCommand("INSERT INTO Providers ([Name], [FullName], [City], [Address], [Site], [Login], [Password], [Summa], [INN], [Bank], [Account], [KPP], [VAT], [Type], [Email], [Phone], [Note], [StoreID]) VALUES (@Name, @FullName, @City, @Address, @Site, @Login, @Password, @Summa, @INN, @Bank, @Account, @KPP, @VAT, @Type, @Email, @Phone, @Note, @StoreID)", Connection);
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
            // A Store.ID of 0 means "no store" and is written as NULL, which ProvidersLoad in turn
            // reads back as a provider without a store.
            if (p.Store.ID != 0) command.Parameters.AddWithValue("@StoreID", p.Store.ID); else command.Parameters.AddWithValue("@StoreID", System.DBNull.Value);
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            // The same command object is reused for the identity query; the old parameters stay
            // attached but the new text does not use them.
            command.CommandText = "SELECT @@IDENTITY";
            Object result = command.ExecuteScalar();
            if ((result == System.DBNull.Value) || (result == null)) return 0;
            Int32 retval = Convert.ToInt32(result);
            // With a result of 0 the object is neither given an ID nor cached.
            if (retval != 0)
            {
                p.ID = retval;
                _Providers.Add(p);
            }
            return retval;
        }
        /// <summary>
        /// Overwrites every column of the row with ID p.ID, including StoreID (NULL when Store.ID
        /// is 0). The affected row count is not checked, so true is returned even when no row has
        /// that ID. _Providers is not changed.
        /// </summary>
        public override Boolean ProviderEdit(ClassProvider p)
        {
            SqlCommand command = new SqlCommand("UPDATE Providers SET [Name] = @Name, [FullName] = @FullName, [City] = @City, [Address] = @Address, [Site] = @Site, [Login] = @Login, [Password] = @Password, [Summa] = @Summa, [INN] = @INN, [Bank] = @Bank, [Account] = @Account, [KPP] = @KPP, [VAT] = @VAT, [Type] = @Type, [Email] = @Email, [Phone] = @Phone, [Note] = @Note, [StoreID] = @StoreID WHERE [ID] = @ID", Connection);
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
            if (p.Store.ID != 0) command.Parameters.AddWithValue("@StoreID", p.Store.ID); else command.Parameters.AddWithValue("@StoreID", System.DBNull.Value);
            command.Parameters.AddWithValue("@ID", p.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Deletes every provider row; the cache is cleared only after the delete succeeds, so on
        /// failure it still reflects the table.
        /// </summary>
        public override Boolean ProvidersDel()
        {
            SqlCommand command = new SqlCommand("DELETE FROM Providers", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            _Providers.Clear();
            return true;
        }
        /// <summary>
        /// The provider's accounts and contacts are removed before the provider row itself, in one
        /// transaction with it. The cached object is removed only when the final delete succeeds.
        /// </summary>
        public override Boolean ProviderDel(ClassProvider obj)
        {
            // Must open before AccountsDel and ContactsDel, which attach their commands to it.
            Transaction = Connection.BeginTransaction();
            AccountsDel(obj.ID);
            ContactsDel(obj.ID);
            SqlCommand command = new SqlCommand("DELETE FROM Providers WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@ID", obj.ID);
            command.Transaction = Transaction;
            // Rollback discards all work done under the transaction, and _Providers is left
            // untouched on this path.
            try { command.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            Transaction.Commit();
            _Providers.Remove(obj);
            return true;
        }
        /// <summary>
        /// Blanks Login and Password on every provider, then reloads the cache with all types, so
        /// the result is that of the reload. On a failed update the cache is not reloaded.
        /// </summary>
        public override Boolean ProvidersEmpty()
        {
            SqlCommand command = new SqlCommand("UPDATE Providers SET [Login] = '', [Password] = ''", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return ProvidersLoad(0);
        }
        /// <summary>
        /// Same exact-name lookup as ManufacturerFindIDByName, against Providers: first matching ID
        /// or 0.
        /// </summary>
        public override Int32 ProviderFindIDByName(String Name)
        {
            SqlCommand command = new SqlCommand("SELECT * FROM [Providers] WHERE [Name] = @Name", Connection);
            command.Parameters.AddWithValue("@Name", Name);
            Adapter.SelectCommand = command;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) return 0;
            return (Int32)ds.Tables[0].Rows[0]["ID"];
        }
        /// <summary>
        /// Rebuilds _Links.ManPros from every ManPro row, each pairing a manufacturer ID with a
        /// provider ID, with no filter or ordering. Returns false, with the list empty, when the
        /// connection is not open.
        /// </summary>
        public override Boolean ManProsLoad()
        {
            _Links.ManPros.Clear();
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            SqlCommand command = new SqlCommand("SELECT * FROM [ManPro]", Connection);
            Adapter.SelectCommand = command;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                ClassManPro obj = new ClassManPro();
                obj.ID = (Int32)row["ID"];
                obj.ManID = (Int32)row["ManID"];
                obj.ProID = (Int32)row["ProID"];
                _Links.ManPros.Add(obj);
            }
            return true;
        }
        /// <summary>
        /// Inserts one manufacturer–provider pair and returns its new ID, or 0 on failure. On
        /// success obj gets the ID and is appended to _Links.ManPros.
        /// </summary>
        public override Int32 ManProAdd(ClassManPro obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO ManPro ([ManID], [ProID]) VALUES (@ManID, @ProID)", Connection);
            command.Parameters.AddWithValue("@ManID", obj.ManID);
            command.Parameters.AddWithValue("@ProID", obj.ProID);
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            command.CommandText = "SELECT @@IDENTITY";
            Object result = command.ExecuteScalar();
            if ((result == System.DBNull.Value) || (result == null)) return 0;
            Int32 retval = Convert.ToInt32(result);
            if (retval != 0)
            {
                obj.ID = retval;
                _Links.ManPros.Add(obj);
            }
            return retval;
        }
        /// <summary>
        /// Deletes every row for this pair, duplicates included, then reloads the whole ManPros
        /// list instead of removing single items; the reload's own result is ignored.
        /// </summary>
        public override Boolean ManProDel(Int32 ManID, Int32 ProID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM [ManPro] WHERE [ManID] = @ManID AND [ProID] = @ProID", Connection);
            command.Parameters.AddWithValue("@ManID", ManID);
            command.Parameters.AddWithValue("@ProID", ProID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            ManProsLoad();
            return true;
        }
        /// <summary>
        /// Removes all links of one manufacturer and reloads the link cache.
        /// </summary>
        public override Boolean ManProDelByMan(Int32 ManID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM [ManPro] WHERE [ManID] = @ManID", Connection);
            command.Parameters.AddWithValue("@ManID", ManID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            ManProsLoad();
            return true;
        }
        /// <summary>
        /// Removes all links of one provider and reloads the link cache.
        /// </summary>
        public override Boolean ManProDelByPro(Int32 ProID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM [ManPro] WHERE [ProID] = @ProID", Connection);
            command.Parameters.AddWithValue("@ProID", ProID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            ManProsLoad();
            return true;
        }
        /// <summary>
        /// Unlike the other link deletes this neither reloads nor clears _Links.ManPros, so the
        /// cache keeps the old pairs until ManProsLoad runs.
        /// </summary>
        public override Boolean ManProDelAll()
        {
            SqlCommand command = new SqlCommand("DELETE FROM [ManPro]", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Reloads the shared order-code cache _Links.OrderCodes with no component or provider
        /// filter.
        /// </summary>
        public override void ComSupLoad()
        {
            ComSupLoad(0, 0, _Links.OrderCodes);
        }
        /// <summary>
        /// Fills the given list with order codes sorted by ascending price. A CompID or SuppID of 0
        /// means no filter on that column, and both filters combine with AND; e.g. (5, 0, lst)
        /// yields every provider's codes for component 5, cheapest first. Because the caller
        /// supplies the list, the same query fills local lists as well as the shared cache.
        /// </summary>
        public override Boolean ComSupLoad(Int32 CompID, Int32 SuppID, List<ClassOrderCode> lst)
        {
            lst.Clear();
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            // The LEFT JOINs keep a link whose component, provider, currency or unit is missing;
            // the unit is reached through the component's UnitID, not through the link.
            String cmdtxt = "SELECT s.*, c.Name AS cname, p.Name AS pname, u.ID AS uid, u.Symbol AS usym, Curr.Symbol AS csym FROM ComSupLink AS s LEFT JOIN Component AS c ON (s.CompID = c.ID) LEFT JOIN Providers AS p ON (s.SuppID = p.ID) LEFT JOIN Curr ON (s.CurrID = Curr.ID) LEFT JOIN Unit AS u ON (c.UnitID = u.ID) WHERE s.ID > 0";
            if (CompID > 0) cmdtxt += " AND [CompID] = @CompID";
            if (SuppID > 0) cmdtxt += " AND [SuppID] = @SuppID";
            cmdtxt += " ORDER BY [Price]";
            SqlCommand command = new SqlCommand(cmdtxt, Connection);
            if (CompID > 0) command.Parameters.AddWithValue("@CompID", CompID);
            if (SuppID > 0) command.Parameters.AddWithValue("@SuppID", SuppID);
            Adapter.SelectCommand = command;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                ClassOrderCode obj = new ClassOrderCode();
                // SN is the 1-based position in lst, which was cleared above, so it follows price
                // order: the first row gets 1, the second 2.
                obj.SN = lst.Count + 1;
                obj.ID = (Int32)row["ID"];
                obj.Comp.ID = (Int32)row["CompID"];
                if (row.IsNull("cname") == false) obj.Comp.Name = (String)row["cname"];
                if (row.IsNull("SuppID") == false) obj.Provider.ID = (Int32)row["SuppID"];
                if (row.IsNull("pname") == false) obj.Provider.Name = (String)row["pname"];
                if (row.IsNull("OrderCode") == false) obj.Code = (String)row["OrderCode"];
                // Convert.ToSingle accepts whatever numeric type the Price column is read as
                // (decimal, double, etc.), where a direct cast to Single would throw.
                if (row.IsNull("Price") == false) obj.Price = (Single)Convert.ToSingle(row["Price"]);
                if (row.IsNull("uid") == false) obj.Comp.Unit.ID = (Int32)row["uid"];
                if (row.IsNull("usym") == false) obj.Comp.Unit.Symbol = (String)row["usym"];
                if (row.IsNull("CurrID") == false) obj.Curr.ID = (Int32)row["CurrID"];
                if (row.IsNull("csym") == false) obj.Curr.Symbol = (String)row["csym"];
                if (row.IsNull("DeliveryTime") == false) obj.DeliveryTime = (Int32)row["DeliveryTime"];
                if (row.IsNull("Note") == false) obj.Note = (String)row["Note"];
                lst.Add(obj);
            }
            return true;
        }
        /// <summary>
        /// Inserts one order code, storing Provider.ID or Curr.ID of 0 as NULL. After success the
        /// whole _Links.OrderCodes cache is reloaded instead of adding obj, so obj.ID is not set
        /// here and the caller gets the ID from the return value.
        /// </summary>
        public override Int32 ComSupAdd(ClassOrderCode obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO [ComSupLink] ([CompID], [SuppID], [OrderCode], [Price], [CurrID], [DeliveryTime], [Note]) VALUES (@CompID, @SuppID, @OrderCode, @Price, @CurrID, @DeliveryTime, @Note)", Connection);
            command.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            if (obj.Provider.ID != 0) command.Parameters.AddWithValue("@SuppID", obj.Provider.ID); else command.Parameters.AddWithValue("@SuppID", System.DBNull.Value);
            command.Parameters.AddWithValue("@OrderCode", obj.Code);
            command.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Curr.ID != 0) command.Parameters.AddWithValue("@CurrID", obj.Curr.ID); else command.Parameters.AddWithValue("@CurrID", System.DBNull.Value);
            command.Parameters.AddWithValue("@DeliveryTime", obj.DeliveryTime);
            command.Parameters.AddWithValue("@Note", obj.Note);
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            command.CommandText = "SELECT @@IDENTITY";
            Object result = command.ExecuteScalar();
            // Only DBNull is tested here; a null result reaches Convert.ToInt32, which returns 0
            // for null.
            if (result == System.DBNull.Value) return 0;
            Int32 retval = Convert.ToInt32(result);
            ComSupLoad();
            return retval;
        }
        /// <summary>
        /// Rewrites every column of the order code with obj.ID, with the same 0-to-NULL rule for
        /// provider and currency, and then reloads the shared cache.
        /// </summary>
        public override Boolean ComSupEdit(ClassOrderCode obj)
        {
            SqlCommand command = new SqlCommand("UPDATE [ComSupLink] SET [CompID] = @CompID, [SuppID] = @SuppID, [OrderCode] = @OrderCode, [Price] = @Price, [CurrID] = @CurrID, [DeliveryTime] = @DeliveryTime, [Note] = @Note WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            if (obj.Provider.ID != 0) command.Parameters.AddWithValue("@SuppID", obj.Provider.ID); else command.Parameters.AddWithValue("@SuppID", System.DBNull.Value);
            command.Parameters.AddWithValue("@OrderCode", obj.Code);
            command.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Curr.ID != 0) command.Parameters.AddWithValue("@CurrID", obj.Curr.ID); else command.Parameters.AddWithValue("@CurrID", System.DBNull.Value);
            command.Parameters.AddWithValue("@DeliveryTime", obj.DeliveryTime);
            command.Parameters.AddWithValue("@Note", obj.Note);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            ComSupLoad();
            return true;
        }
        /// <summary>
        /// Deletes one order code by ID and reloads the shared cache; true means no exception, not
        /// that a row existed.
        /// </summary>
        public override Boolean ComSupDel(Int32 ID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM [ComSupLink] WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@ID", ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            ComSupLoad();
            return true;
        }
        /// <summary>
        /// Removes every provider link of one component, then reloads the shared cache.
        /// </summary>
        public override Boolean ComSupDelByComp(Int32 CompID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM [ComSupLink] WHERE [CompID] = @CompID", Connection);
            command.Parameters.AddWithValue("@CompID", CompID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            ComSupLoad();
            return true;
        }
        /// <summary>
        /// Empties ComSupLink without reloading _Links.OrderCodes, so the cache keeps its old
        /// entries until ComSupLoad runs.
        /// </summary>
        public override Boolean ComSupDelAll()
        {
            SqlCommand command = new SqlCommand("DELETE FROM [ComSupLink]", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Rebuilds the store tree: clears the nodes under Stores.Node, resets Count, then loads
        /// the top-level stores (Parent 0) and all their descendants through the recursive
        /// StoreLoad.
        /// </summary>
        public override Boolean StoresLoad(ClassStores Stores)
        {
            Stores.Node.Nodes.Clear();
            Stores.Count = 0;
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            StoreLoad(Stores, Stores.Node, 0);
            return true;
        }
        /// <summary>
        /// Fills a flat, unordered list with every store. Parent, Name, Description, Block and Full
        /// are cast without null checks and must be non-NULL; only Volume may be NULL.
        /// </summary>
        public override Boolean StoresLoad(List<ClassStore> Stores)
        {
            Stores.Clear();
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            SqlCommand command = new SqlCommand("SELECT * FROM Store", Connection);
            Adapter.SelectCommand = command;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                ClassStore obj = new ClassStore();
                obj.ID = (Int32)row["ID"];
                obj.Parent = (Int32)row["Parent"];
                obj.Name = (String)row["Name"];
                obj.Description = (String)row["Description"];
                obj.Block = (Boolean)row["Block"];
                if (row.IsNull("Volume") == false) obj.Volume = (Int32)row["Volume"];
                obj.Full = (Boolean)row["Full"];
                Stores.Add(obj);
            }
            return true;
        }
        /// <summary>
        /// In one transaction, clears the Store reference in Component and Rec and then deletes
        /// every store. A failure at any step rolls back the earlier ones, so the clears and the
        /// delete apply together or not at all.
        /// </summary>
        public override Boolean StoresDel()
        {
            Transaction = Connection.BeginTransaction();
            SqlCommand command = new SqlCommand("UPDATE [Component] SET [Store] = @Store", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Store", System.DBNull.Value);
            try { command.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            command = new SqlCommand("UPDATE [Rec] SET [Store] = @Store", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Store", System.DBNull.Value);
            try { command.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            command = new SqlCommand("DELETE FROM Store", Connection);
            command.Transaction = Transaction;
            try { command.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            Transaction.Commit();
            return true;
        }
        /// <summary>
        /// Queries the children of ParentID sorted by name, adds each under ParentNode, and
        /// recurses with the new node, issuing one query per store. Only stores whose Parent chain
        /// leads down to 0 are reached.
        /// </summary>
        private void StoreLoad(ClassStores Stores, TreeNode ParentNode, Int32 ParentID)
        {
            SqlCommand command = new SqlCommand("SELECT * FROM Store WHERE [Parent] = @Parent ORDER BY [Name]", Connection);
            command.Parameters.AddWithValue("@Parent", ParentID);
            Adapter.SelectCommand = command;
            System.Data.DataSet ds = new System.Data.DataSet();
            // ds is local to each call, so the nested calls inside the loop below do not disturb
            // the rows being iterated, even though they replace Adapter.SelectCommand.
            Adapter.Fill(ds);
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                ClassStore obj = new ClassStore();
                obj.ID = (Int32)row["ID"];
                obj.Parent = (Int32)row["Parent"];
                obj.Name = (String)row["Name"];
                obj.Description = (String)row["Description"];
                obj.Block = (Boolean)row["Block"];
                if (row.IsNull("Volume") == false) obj.Volume = (Int32)row["Volume"];
                obj.Full = (Boolean)row["Full"];
                TreeNode node = Stores.Add(ParentNode, obj);
                StoreLoad(Stores, node, obj.ID);
            }
        }
        /// <summary>
        /// Appends, depth-first in name order, the ID of every descendant of StoreID to Subset,
        /// each preceded by a comma; StoreID itself is not added. E.g. starting with "3", where
        /// store 3 has children 7 (with child 9) and 8 in that name order, Subset becomes
        /// "3,7,9,8".
        /// </summary>
        public override void StoreSubset(Int32 StoreID, ref String Subset)
        {
            SqlCommand command = new SqlCommand("SELECT * FROM Store WHERE [Parent] = @ID ORDER BY [Name]", Connection);
            command.Parameters.AddWithValue("@ID", StoreID);
            Adapter.SelectCommand = command;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                Int32 ID = (Int32)row["ID"];
                Subset = Subset + "," + ID.ToString();
                StoreSubset(ID, ref Subset);
            }
        }
        /// <summary>
        /// Finds a store by parent ID and exact name, and copies only ID, Parent and Name into obj;
        /// other fields keep their values. Returns false when no store matches.
        /// </summary>
        public override Boolean StoreFindByNamePID(ClassStore obj)
        {
            SqlCommand command = new SqlCommand("SELECT * FROM Store WHERE [Parent] = @Parent AND [Name] = @Name", Connection);
            command.Parameters.AddWithValue("@Parent", obj.Parent);
            command.Parameters.AddWithValue("@Name", obj.Name);
            Adapter.SelectCommand = command;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) return false;
            System.Data.DataRow row = ds.Tables[0].Rows[0];
            obj.ID = (Int32)row["ID"];
            obj.Parent = (Int32)row["Parent"];
            obj.Name = (String)row["Name"];
            return true;
        }
        /// <summary>
        /// Runs the insert and SCOPE_IDENTITY() in one batch, so ExecuteScalar returns the new
        /// store's ID and Convert.ToInt32 turns its numeric value into an Int32. Any exception
        /// gives 0. Neither obj.ID nor any cache or tree is updated here.
        /// </summary>
        public override Int32 StoreAdd(ClassStore obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO Store ([Parent], [Name], [Description], [Block], [Volume], [Full]) VALUES (@Parent, @Name, @Description, @Block, @Volume, @Full); SELECT SCOPE_IDENTITY();", Connection);
            command.Parameters.AddWithValue("@Parent", obj.Parent);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Description", obj.Description);
            command.Parameters.AddWithValue("@Block", obj.Block);
            command.Parameters.AddWithValue("@Volume", obj.Volume);
            command.Parameters.AddWithValue("@Full", obj.Full);
            try { return Convert.ToInt32(command.ExecuteScalar()); }
            catch { return 0; }
        }
        /// <summary>
        /// Rewrites every column of the store with obj.ID and returns true unless the command
        /// throws, whether or not a row matched.
        /// </summary>
        public override Boolean StoreEdit(ClassStore obj)
        {
            SqlCommand command = new SqlCommand("UPDATE Store SET [Parent] = @Parent, [Name] = @Name, [Description] = @Description, [Block] = @Block, [Volume] = @Volume, [Full] = @Full WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@Parent", obj.Parent);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Description", obj.Description);
            command.Parameters.AddWithValue("@Block", obj.Block);
            command.Parameters.AddWithValue("@Volume", obj.Volume);
            command.Parameters.AddWithValue("@Full", obj.Full);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
    }
}

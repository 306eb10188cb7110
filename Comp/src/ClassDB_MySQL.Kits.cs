/*
 * Reads and writes work orders (table Kit), their composition rows (table Kits) and component
 * alternates (table AltComps) over the class's shared MySQL Connection, and counts rows in Orders.
 * Load methods build SQL from optional filters, fill a DataSet through the shared Adapter, and map
 * each row into a caller-supplied list with a 1-based SN. Write methods store a zero ID as NULL
 * and turn an execution exception into a false or 0 result. Deleting one work order shares the
 * class-level Transaction field with ComplexsDel, so that field must be set before ComplexsDel
 * runs. KitAdd and KitDel also keep the cached _Kits list in step.
 */
using Comp.Properties;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        #region KITS
        /// <summary>
        /// Получить все заказы-наряды
        /// </summary>
        /// <returns></returns>
        public override bool KitsLoad(ClassFilterRec Filter = null, ClassList<ClassKit> Kits = null)
        {
            // With no list given, results go into the cached _Kits list, the same list KitAdd and
            // KitDel change. The list is cleared before the connection check, so a closed
            // connection leaves it empty and returns false.
            if (Kits == null) Kits = _Kits;
            Kits.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            // The LEFT JOINs keep kits that have no customer or customer order; for those, p_name,
            // o_num and o_data come back NULL, which the row mapping checks. "k.ID > 0" gives a
            // base condition, so every optional filter can be appended with AND.
            string strsql = "SELECT k.*, p.Name AS p_name, o.Number AS o_num, o.Data AS o_data FROM Kit k LEFT JOIN Providers p ON (k.ClientID = p.ID) " +
                "LEFT JOIN CustomerOrder o ON (k.ClientOrderID = o.ID) WHERE k.ID > 0";
            // Each filter is skipped when Filter is null or its value is zero, so a null Filter
            // loads every kit.
            if (Filter != null && Filter.IsPeriod)
                strsql += " AND (k.Data >= @Begin AND k.Data < @End)";
            if (Filter != null && Filter.State != 0)
                strsql += " AND k.State = @State";
            if (Filter != null && Filter.CustomerOrder.ID != 0)
                strsql += " AND k.ClientOrderID = @ClientOrderID";
            if (Filter != null && Filter.OrderID != 0)
                strsql += " AND k.ID = @OrderID";
            // The ORDER BY must come after all appended WHERE conditions.
            strsql += " ORDER BY k.Name";
            MySqlCommand query = new MySqlCommand(strsql, Connection);
            // Each parameter is bound under exactly the condition that appended its clause. If
            // these pairs drift apart, the command either refers to an unbound parameter or
            // carries an unused one.
            if (Filter != null && Filter.IsPeriod)
            {
                query.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // The end bound is midnight after DTEnd and is compared with strict less-than, so
                // the whole last day is included. For example, a DTEnd of day D at 15:30 becomes
                // "< D+1 00:00", which still takes a kit dated D at 23:59.
                query.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter != null && Filter.State != 0)
                query.Parameters.AddWithValue("@State", Filter.State);
            if (Filter != null && Filter.CustomerOrder.ID != 0)
                query.Parameters.AddWithValue("@ClientOrderID", Filter.CustomerOrder.ID);
            if (Filter != null && Filter.OrderID != 0)
                query.Parameters.AddWithValue("@OrderID", Filter.OrderID);
            Adapter.SelectCommand = query;
            DataSet Data = new DataSet();
            // Fill reuses the shared Adapter by swapping its SelectCommand. Exceptions from Fill
            // are not caught here.
            Adapter.Fill(Data);
            foreach (DataRow rw in Data.Tables[0].Rows)
            {
                ClassKit Kit = new ClassKit();
                // Because the target list was cleared above, SN runs 1, 2, 3… in the ORDER BY name
                // order.
                Kit.SN = Kits.Count + 1;
                Kit.ID = (int)rw["ID"];
                Kit.Name = (string)rw["Name"];
                if (!rw.IsNull("Data")) Kit.Data = (DateTime)rw["Data"];
                if (!rw.IsNull("ClientID")) Kit.Customer.ID = (int)rw["ClientID"];
                if (!rw.IsNull("p_name")) Kit.Customer.Name = (string)rw["p_name"];
                Kit.Description = (string)rw["Description"];
                // The boxed column value is unboxed straight into the enum, so the column has to
                // come back as a 32-bit int.
                if (!rw.IsNull("State")) Kit.State = (ClassKit.enumProduction)rw["State"];
                if (!rw.IsNull("ClientOrderID")) Kit.CustomerOrder.ID = (int)rw["ClientOrderID"];
                if (!rw.IsNull("o_num")) Kit.CustomerOrder.Number = (string)rw["o_num"];
                if (!rw.IsNull("o_data")) Kit.CustomerOrder.Data = (DateTime)rw["o_data"];
                if (!rw.IsNull("DataPlan")) Kit.DataPlan = (DateTime)rw["DataPlan"];
                if (!rw.IsNull("DataFact")) Kit.DataFact = (DateTime)rw["DataFact"];
                if (!rw.IsNull("Purpose")) Kit.Purpose = (ClassKit.enumPurpose)rw["Purpose"];
                if (!rw.IsNull("StoreID")) Kit.Store.ID = (int)rw["StoreID"];
                if (!rw.IsNull("PersonID")) Kit.Person.ID = (int)rw["PersonID"];
                if (!rw.IsNull("ExecPersonID")) Kit.ExecPerson.ID = (int)rw["ExecPersonID"];
                // Only a stub holding the parent's ID is built, with no other fields loaded. A
                // NULL column leaves ParentOrder null, which KitAdd and KitEdit write back as
                // NULL.
                if (!rw.IsNull("ParentOrderID")) 
                    Kit.ParentOrder = new ClassKit() { ID = (int)rw["ParentOrderID"] };
                Kits.Add(Kit);
            }
            // True means the query ran, even if no rows matched.
            return true;
        }
        /// <summary>
        /// Удалить все заказы-наряды
        /// </summary>
        /// <returns></returns>
        public override bool KitsDel()
        {
            // The new transaction is stored in the shared Transaction field rather than a local
            // variable.
            Transaction = Connection.BeginTransaction();
            // Composition rows in Kits are deleted before the work orders in Kit, inside one
            // transaction. Either both tables are emptied or, on a failure and rollback, neither
            // is.
            MySqlCommand query = new MySqlCommand("DELETE FROM Kits", Connection);
            query.Transaction = Transaction;
            try { query.ExecuteNonQuery(); } catch { Transaction.Rollback(); return false; }
            query.CommandText = "DELETE FROM Kit";
            // The same command object is reused, so it keeps its Transaction assignment for the
            // second statement.
            try { query.ExecuteNonQuery(); } catch { Transaction.Rollback(); return false; }
            Transaction.Commit();
            // Reloads _Kits with no filter after the commit. False here means the connection was
            // not open for the reload, even though the deletes were committed.
            if (!KitsLoad(null)) return false;
            return true;
        }
        /// <summary>
        /// Добавить заказ-наряд
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns></returns>
        public override int KitAdd(ClassKit obj)
        {
            MySqlCommand query = new MySqlCommand("INSERT INTO Kit (Name, Data, ClientID, Description, State, ClientOrderID, " +
                "DataPlan, DataFact, Purpose, StoreID, PersonID, ExecPersonID, ParentOrderID) " +
                "VALUES (@Name, @Data, @ClientID, @Description, @State, @ClientOrderID, " +
                "@DataPlan, @DataFact, @Purpose, @StoreID, @PersonID, @ExecPersonID, @ParentOrderID)", Connection);
            query.Parameters.AddWithValue("@Name", obj.Name);
            query.Parameters.AddWithValue("@Data", obj.Data);
            // A zero ID means "not set" and is stored as NULL. KitsLoad reverses this by leaving
            // the ID at its default when the column is NULL.
            if (obj.Customer.ID != 0) query.Parameters.AddWithValue("@ClientID", obj.Customer.ID); else query.Parameters.AddWithValue("@ClientID", DBNull.Value);
            query.Parameters.AddWithValue("@Description", obj.Description);
            // Both enums are stored as their integer values, which KitsLoad unboxes back.
            query.Parameters.AddWithValue("@State", (int)obj.State);
            if (obj.CustomerOrder.ID != 0) query.Parameters.AddWithValue("@ClientOrderID", obj.CustomerOrder.ID); else query.Parameters.AddWithValue("@ClientOrderID", DBNull.Value);
            // Nullable dates map directly: no value becomes NULL.
            if (obj.DataPlan.HasValue) query.Parameters.AddWithValue("@DataPlan", obj.DataPlan.Value); else query.Parameters.AddWithValue("@DataPlan", DBNull.Value);
            if (obj.DataFact.HasValue) query.Parameters.AddWithValue("@DataFact", obj.DataFact.Value); else query.Parameters.AddWithValue("@DataFact", DBNull.Value);
            query.Parameters.AddWithValue("@Purpose", (int)obj.Purpose);
            if (obj.Store.ID != 0) query.Parameters.AddWithValue("@StoreID", obj.Store.ID); else query.Parameters.AddWithValue("@StoreID", DBNull.Value);
            if (obj.Person.ID != 0) query.Parameters.AddWithValue("@PersonID", obj.Person.ID); else query.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.ExecPerson.ID != 0) query.Parameters.AddWithValue("@ExecPersonID", obj.ExecPerson.ID); else query.Parameters.AddWithValue("@ExecPersonID", DBNull.Value);
            // ParentOrder may itself be null, so it is checked before its ID.
            if (obj.ParentOrder != null && obj.ParentOrder.ID != 0) query.Parameters.AddWithValue("@ParentOrderID", obj.ParentOrder.ID); else query.Parameters.AddWithValue("@ParentOrderID", DBNull.Value);
            // If the insert fails, the method returns 0 and leaves the cache unchanged.
            try { query.ExecuteNonQuery(); } catch { return 0; }
            // The same command and connection are reused for the next query. In MySQL, @@IDENTITY
            // returns the auto-increment value produced by the last insert on this connection. The
            // insert's parameters stay attached but are unused.
            query.CommandText = "SELECT @@IDENTITY";
            object res = query.ExecuteScalar();
            if (res == DBNull.Value) return 0;
            int newid = Convert.ToInt32(res);
            // A nonzero result is both the new key and the success signal. Callers treat 0 as
            // failure.
            if (newid != 0)
            {
                obj.ID = newid;
                // The object is appended to the cache with whatever SN it already had. The cache
                // is not re-sorted or renumbered.
                _Kits.Add(obj);
            }
            return newid;
        }
        /// <summary>
        /// Изменить заказ-наряд
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns></returns>
        public override bool KitEdit(ClassKit obj)
        {
            // Every column is overwritten from obj. Any zero ID, null date or null ParentOrder
            // clears that column, so obj must be fully populated, not a partial update.
            MySqlCommand query = new MySqlCommand("UPDATE Kit SET Name = @Name, Data = @Data, ClientID = @ClientID, Description = @Description, " +
                "State = @State, ClientOrderID = @ClientOrderID, DataPlan = @DataPlan, DataFact = @DataFact, Purpose = @Purpose, StoreID = @StoreID, " +
                "PersonID = @PersonID, ExecPersonID = @ExecPersonID, ParentOrderID = @ParentOrderID WHERE ID = @ID", Connection);
            query.Parameters.AddWithValue("@Name", obj.Name);
            query.Parameters.AddWithValue("@Data", obj.Data);
            if (obj.Customer.ID != 0) query.Parameters.AddWithValue("@ClientID", obj.Customer.ID); else query.Parameters.AddWithValue("@ClientID", DBNull.Value);
            query.Parameters.AddWithValue("@Description", obj.Description);
            query.Parameters.AddWithValue("@State", (int)obj.State);
            if (obj.CustomerOrder.ID != 0) query.Parameters.AddWithValue("@ClientOrderID", obj.CustomerOrder.ID); else query.Parameters.AddWithValue("@ClientOrderID", DBNull.Value);
            if (obj.DataPlan.HasValue) query.Parameters.AddWithValue("@DataPlan", obj.DataPlan.Value); else query.Parameters.AddWithValue("@DataPlan", DBNull.Value);
            if (obj.DataFact.HasValue) query.Parameters.AddWithValue("@DataFact", obj.DataFact.Value); else query.Parameters.AddWithValue("@DataFact", DBNull.Value);
            query.Parameters.AddWithValue("@Purpose", (int)obj.Purpose);
            if (obj.Store.ID != 0) query.Parameters.AddWithValue("@StoreID", obj.Store.ID); else query.Parameters.AddWithValue("@StoreID", DBNull.Value);
            if (obj.Person.ID != 0) query.Parameters.AddWithValue("@PersonID", obj.Person.ID); else query.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.ExecPerson.ID != 0) query.Parameters.AddWithValue("@ExecPersonID", obj.ExecPerson.ID); else query.Parameters.AddWithValue("@ExecPersonID", DBNull.Value);
            if (obj.ParentOrder != null && obj.ParentOrder.ID != 0) query.Parameters.AddWithValue("@ParentOrderID", obj.ParentOrder.ID); else query.Parameters.AddWithValue("@ParentOrderID", DBNull.Value);
            query.Parameters.AddWithValue("@ID", obj.ID);
            // Success does not check the affected-row count, so an ID that matches no row still
            // returns true. The cached _Kits list is not touched here.
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Удалить заказ-наряд
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns></returns>
        public override bool KitDel(ClassKit obj)
        {
            // BeginTransaction must assign the shared field before ComplexsDel runs, because
            // ComplexsDel enlists its command through that field.
            Transaction = Connection.BeginTransaction();
            // Composition rows are removed first, inside the transaction; a failure there rolls
            // back before the Kit row is touched.
            if (!ComplexsDel(obj.ID)) { Transaction.Rollback(); return false; }
            MySqlCommand query = new MySqlCommand("DELETE FROM Kit WHERE ID = @ID", Connection);
            query.Parameters.AddWithValue("@ID", obj.ID);
            query.Transaction = Transaction;
            try { query.ExecuteNonQuery(); } catch { Transaction.Rollback(); return false; }
            Transaction.Commit();
            // The kit is removed from the cache only after the commit, so a rolled-back delete
            // leaves the cache unchanged.
            _Kits.Remove(obj);
            return true;
        }
        /// <summary>
        /// Получить состав заказа-наряда
        /// </summary>
        /// <param name="KitID">ID объекта</param>
        /// <returns></returns>
        public override bool ComplexLoad(int KitID, BindingList<ClassComplex> Complex)
        {
            // The log entry is written before the connection check, so a failed load is still
            // logged.
            ClassLog.WriteEx("ComplexLoad Loading (ID = " + KitID.ToString() + ")");
            // The list is cleared before the connection check, so a closed connection returns
            // false with an empty list.
            Complex.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            // The LEFT JOIN to Product supplies the product name, description and NeedSN for each
            // composition row. The unqualified Kits.ID in the WHERE clause serves as the base
            // condition for the optional filter.
            string strsql = "SELECT Kits.*, Product.Name, Product.Description, Product.NeedSN FROM Kits LEFT JOIN Product ON (Kits.Product = Product.ID) " +
                "WHERE Kits.ID > 0";
            // KitID 0 skips the filter and loads the composition rows of every work order. The
            // unqualified Kit here is the Kits.Kit column.
            if (KitID != 0) strsql += " AND Kit = @KitID";
            strsql += " ORDER BY Product.Name";
            MySqlCommand query = new MySqlCommand(strsql, Connection);
            if (KitID != 0) query.Parameters.AddWithValue("@KitID", KitID);
            Adapter.SelectCommand = query;
            DataSet Data = new DataSet();
            Adapter.Fill(Data);

            // N gives SN values of 1..n in product-name order, independent of the database IDs.
            int N = 0;
            foreach (DataRow rw in Data.Tables[0].Rows)
            {
                N++;
                ClassComplex C = new ClassComplex();
                C.SN = N;
                C.ID = (int)rw["ID"];
                C.KitID = (int)rw["Kit"];
                C.Product.ID = (int)rw["Product"];
                C.Product.Name = (string)rw["Name"];
                if (!rw.IsNull("Description")) C.Product.Description = (string)rw["Description"];
                if (!rw.IsNull("NeedSN")) C.Product.NeedSN = (int)rw["NeedSN"];
                C.Num = (int)rw["Num"];
                // SpecID is optional; when it is NULL, ESI.ID keeps its default, which ComplexAdd
                // and ComplexEdit store back as NULL.
                if (!rw.IsNull("SpecID")) C.ESI.ID = (int)rw["SpecID"];
                Complex.Add(C);
            }
            // The logged count is the number of rows read, which equals the number of items added.
            ClassLog.WriteEx("ComplexLoad Loaded - " + Data.Tables[0].Rows.Count.ToString());
            return true;
        }
        /// <summary>
        /// Добавить запись состава заказа-наряда
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns></returns>
        public override bool ComplexAdd(ClassComplex obj)
        {
            // The insert runs without a transaction and neither returns nor sets the new row ID,
            // so obj.ID stays as it was.
            MySqlCommand query = new MySqlCommand("INSERT INTO Kits (Kit, Product, Num, SpecID) VALUES (@Kit, @Product, @Num, @SpecID)", Connection);
            query.Parameters.AddWithValue("@Kit", obj.KitID);
            query.Parameters.AddWithValue("@Product", obj.Product.ID);
            query.Parameters.AddWithValue("@Num", obj.Num);
            if (obj.ESI.ID != 0) query.Parameters.AddWithValue("@SpecID", obj.ESI.ID); else query.Parameters.AddWithValue("@SpecID", DBNull.Value);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Изменить запись состава заказа-наряда
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns></returns>
        public override bool ComplexEdit(ClassComplex obj)
        {
            // Only Num and SpecID change; the row's work order and product stay fixed.
            MySqlCommand query = new MySqlCommand("UPDATE Kits SET Num = @Num, SpecID = @SpecID WHERE ID = @ID", Connection);
            query.Parameters.AddWithValue("@Num", obj.Num);
            if (obj.ESI.ID != 0) query.Parameters.AddWithValue("@SpecID", obj.ESI.ID); else query.Parameters.AddWithValue("@SpecID", DBNull.Value);
            query.Parameters.AddWithValue("@ID", obj.ID);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Прибавить к количеству записи состава заказа-наряда
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns></returns>
        public override bool ComplexEditPlus(ClassComplex obj)
        {
            // The addition happens in SQL against the stored value. For example, a stored Num of 5
            // and an obj.Num of 3 give 8; a negative obj.Num subtracts.
            MySqlCommand query = new MySqlCommand("UPDATE Kits SET Num = Num + @Num WHERE ID = @ID", Connection);
            query.Parameters.AddWithValue("@Num", obj.Num);
            query.Parameters.AddWithValue("@ID", obj.ID);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Удалить все записи состава заказа-наряда обозначенного заказа
        /// </summary>
        /// <param name="KitID">ID объекта</param>
        /// <returns></returns>
        public override bool ComplexsDel(int KitID)
        {
            // Deletes every composition row of one work order, keyed by the Kit column, not the
            // row ID.
            MySqlCommand query = new MySqlCommand("DELETE FROM Kits WHERE Kit = @KitID", Connection);
            query.Parameters.AddWithValue("@KitID", KitID);
            // The command uses the shared Transaction field, which KitDel sets just before calling
            // this method.
            query.Transaction = Transaction;
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Удалить запись состава заказа-наряда
        /// </summary>
        /// <param name="ID">ID записи состава заказа-наряда</param>
        /// <returns></returns>
        public override bool ComplexDel(int ID)
        {
            // Deletes a single composition row by its own ID, outside any transaction.
            MySqlCommand query = new MySqlCommand("DELETE FROM Kits WHERE ID = @ID", Connection);
            query.Parameters.AddWithValue("@ID", ID);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Удалить все записи состава всех заказов-нарядов
        /// </summary>
        /// <returns></returns>
        public override bool ComplexDelAll()
        {
            // Empties the composition table only; rows in Kit remain.
            MySqlCommand query = new MySqlCommand("DELETE FROM Kits", Connection);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Проверить группу на наличие изделния в составе заказа
        /// </summary>
        /// <param name="OrderID">ID заказа</param>
        /// <param name="ProductID">ID изделия</param>
        /// <returns></returns>
        public override int ComplexFind(int OrderID, int ProductID)
        {
            // Looks up whether a product is already in a work order's composition, presumably so
            // callers can choose between ComplexEditPlus and ComplexAdd.
            MySqlCommand query = new MySqlCommand("SELECT ID FROM Kits WHERE Kit = @OrderID AND Product = @ProductID", Connection);
            query.Parameters.AddWithValue("@OrderID", OrderID);
            query.Parameters.AddWithValue("@ProductID", ProductID);
            Adapter.SelectCommand = query;
            DataSet Data = new DataSet();
            Adapter.Fill(Data);
            // 0 means not found. When several rows match, the first row returned is used, with no
            // ORDER BY.
            if (Data.Tables[0].Rows.Count == 0) return 0;
            return (int)Data.Tables[0].Rows[0]["ID"];
        }
        #endregion KITS

        #region ALT
        /// <summary>
        /// Получить список аналогов
        /// </summary>
        /// <param name="BaseCompID">ID базового компонента</param>
        /// <param name="ProductID">ID изделия</param>
        /// <param name="PosID">ID позиции ВОМ</param>
        /// <param name="Alts">Список аналогов</param>
        /// <returns></returns>
        public override bool AltCompsLoad(int BaseCompID, int ProductID, int PosID, ClassList<ClassAlt> Alts)
        {
            ClassLog.WriteEx("AltCompsLoad Loading (ID = " + BaseCompID.ToString() + ")");
            Alts.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            // Component is joined twice: C1 supplies the base component's name and C2 supplies the
            // alternate's details. Product and the BOM position in Complect are joined for
            // display.
            string strsql = "SELECT a.*, C1.Name AS base_name, C2.Name AS alt_name, C2.Code AS alt_code, C2.PartNumber AS alt_pn, C2.Description AS alt_desc, " +
                "p.ID AS pid, p.Name AS pname, bom.Position AS b_pos " +
                "FROM AltComps AS a LEFT JOIN Component AS C1 ON a.BaseComp = C1.ID LEFT JOIN Component AS C2 ON a.AltComp = C2.ID " +
                "LEFT JOIN Product AS p ON a.Product = p.ID LEFT JOIN Complect AS bom ON a.PosID = bom.ID " +
                "WHERE a.ID > 0";
            if (BaseCompID != 0) strsql += " AND BaseComp = @BaseCompID";
            // This filter keeps rows bound to this product plus rows bound to no product. For
            // example, ProductID 7 returns rows with Product 7 or NULL, but not rows with Product
            // 8. PosID is filtered the same way.
            if (ProductID != 0) strsql += " AND (a.Product = @ProductID OR a.Product IS NULL)";
            if (PosID != 0) strsql += " AND (a.PosID = @PosID OR a.PosID IS NULL)";
            // Rows are grouped by base component name, then ordered by Priority and the
            // alternate's name within each group.
            strsql += " ORDER BY C1.Name, Priority, C2.Name";
            MySqlCommand query = new MySqlCommand(strsql, Connection);
            if (BaseCompID != 0) query.Parameters.AddWithValue("@BaseCompID", BaseCompID);
            if (ProductID != 0) query.Parameters.AddWithValue("@ProductID", ProductID);
            if (PosID != 0) query.Parameters.AddWithValue("@PosID", PosID);
            Adapter.SelectCommand = query;
            DataSet Data = new DataSet();
            // Unlike the kit loaders, failures in Fill or in row mapping are caught, logged and
            // returned as false. Alts may then be partly filled.
            try
            {
                Adapter.Fill(Data);
                foreach (DataRow rw in Data.Tables[0].Rows)
                {
                    ClassAlt Alt = new ClassAlt();
                    Alt.SN = Alts.Count + 1;
                    Alt.ID = (int)rw["ID"];
                    if (!rw.IsNull("BaseComp")) Alt.BaseComp.ID = (int)rw["BaseComp"];
                    if (!rw.IsNull("base_name")) Alt.BaseComp.Name = (string)rw["base_name"];
                    if (!rw.IsNull("AltComp")) Alt.AltComp.ID = (int)rw["AltComp"];
                    if (!rw.IsNull("alt_name")) Alt.AltComp.Name = (string)rw["alt_name"];
                    if (!rw.IsNull("alt_code")) Alt.AltComp.Code = (string)rw["alt_code"];
                    if (!rw.IsNull("alt_pn")) Alt.AltComp.PartNumber = (string)rw["alt_pn"];
                    if (!rw.IsNull("alt_desc")) Alt.AltComp.Description = (string)rw["alt_desc"];
                    // The product name is read only when the joined product ID exists, so a NULL
                    // Product leaves the whole Product object at its defaults.
                    if (!rw.IsNull("pid"))
                    {
                        Alt.Product.ID = (int)rw["pid"];
                        if (!rw.IsNull("pname")) Alt.Product.Name = (string)rw["pname"];
                    }
                    if (!rw.IsNull("PosID"))
                    {
                        Alt.PosBOM.ID = (int)rw["PosID"];
                        if (!rw.IsNull("b_pos")) Alt.PosBOM.Position = (string)rw["b_pos"];
                    }
                    // Convert.ToBoolean accepts the numeric or boolean value the provider returns
                    // for these flag columns.
                    if (!rw.IsNull("AllQty")) Alt.AllQty = Convert.ToBoolean(rw["AllQty"]);
                    if (!rw.IsNull("Priority")) Alt.Priority = (int)rw["Priority"];
                    if (!rw.IsNull("Inverse")) Alt.Inverse = Convert.ToBoolean(rw["Inverse"]);
                    Alts.Add(Alt);
                }
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            // The log entry reports the number of rows, which equals the number of alternates
            // added when no exception occurred.
            ClassLog.WriteEx("AltCompsLoad (Rows = " + Data.Tables[0].Rows.Count.ToString() + ") Loaded");
            return true;
        }
        /// <summary>
        /// Добавить аналог
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns></returns>
        public override bool AltCompAdd(ClassAlt obj)
        {
            MySqlCommand query = new MySqlCommand("INSERT INTO AltComps (BaseComp, AltComp, Product, PosID, AllQty, Priority, Inverse) " +
                "VALUES (@BaseComp, @AltComp, @Product, @PosID, @AllQty, @Priority, @Inverse)", Connection);
            query.Parameters.AddWithValue("@BaseComp", obj.BaseComp.ID);
            query.Parameters.AddWithValue("@AltComp", obj.AltComp.ID);
            // A zero product or position ID is stored as NULL, which makes the alternate match any
            // product or position in AltCompsLoad's filters.
            if (obj.Product.ID != 0) query.Parameters.AddWithValue("@Product", obj.Product.ID); else query.Parameters.AddWithValue("@Product", DBNull.Value);
            if (obj.PosBOM.ID != 0) query.Parameters.AddWithValue("@PosID", obj.PosBOM.ID); else query.Parameters.AddWithValue("@PosID", DBNull.Value);
            query.Parameters.AddWithValue("@AllQty", obj.AllQty);
            query.Parameters.AddWithValue("@Priority", obj.Priority);
            query.Parameters.AddWithValue("@Inverse", obj.Inverse);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Изменить аналог
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns></returns>
        public override bool AltCompEdit(ClassAlt obj)
        {
            // Every column is overwritten, so zero IDs clear Product and PosID back to NULL.
            MySqlCommand query = new MySqlCommand("UPDATE AltComps SET BaseComp = @BaseComp, AltComp = @AltComp, Product = @Product, PosID = @PosID, " +
                "AllQty = @AllQty, Priority = @Priority, Inverse = @Inverse WHERE ID = @ID", Connection);
            query.Parameters.AddWithValue("@BaseComp", obj.BaseComp.ID);
            query.Parameters.AddWithValue("@AltComp", obj.AltComp.ID);
            if (obj.Product.ID != 0) query.Parameters.AddWithValue("@Product", obj.Product.ID); else query.Parameters.AddWithValue("@Product", DBNull.Value);
            if (obj.PosBOM.ID != 0) query.Parameters.AddWithValue("@PosID", obj.PosBOM.ID); else query.Parameters.AddWithValue("@PosID", DBNull.Value);
            query.Parameters.AddWithValue("@AllQty", obj.AllQty);
            query.Parameters.AddWithValue("@Priority", obj.Priority);
            query.Parameters.AddWithValue("@Inverse", obj.Inverse);
            query.Parameters.AddWithValue("@ID", obj.ID);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Удалить аналог
        /// </summary>
        /// <param name="ID">ID аналога</param>
        /// <returns></returns>
        public override bool AltCompDel(int ID)
        {
            MySqlCommand query = new MySqlCommand("DELETE FROM AltComps WHERE ID = @ID", Connection);
            query.Parameters.AddWithValue("@ID", ID);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Удалить все аналоги для обозначенного компонента
        /// </summary>
        /// <param name="CompID">ID компонента</param>
        /// <returns></returns>
        public override bool AltCompDelByComp(int CompID)
        {
            // Rows where the component is on either side are removed: as the base component or as
            // the alternate.
            MySqlCommand query = new MySqlCommand("DELETE FROM AltComps WHERE BaseComp = @CompID OR AltComp = @CompID", Connection);
            query.Parameters.AddWithValue("@CompID", CompID);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Удалить все аналоги
        /// </summary>
        /// <returns></returns>
        public override bool AltCompsDel()
        {
            // Deletes every alternate, without a transaction.
            MySqlCommand query = new MySqlCommand("DELETE FROM AltComps", Connection);
            try { query.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        #endregion ALT

        /// <summary>
        /// Количество заказов с указанным статусом
        /// </summary>
        /// <param name="State">Статус</param>
        /// <returns></returns>
        public override int OrdersCount(int State = 0)
        {
            // A State of zero or below counts every order with no WHERE clause.
            string s = "SELECT COUNT(ID) FROM Orders";
            if (State > 0) s += " WHERE State = @State";
            MySqlCommand query = new MySqlCommand(s, Connection);
            if (State > 0) query.Parameters.AddWithValue("@State", State);
            // No try/catch is used here, so a database error reaches the caller as an exception.
            // Convert.ToInt32 converts the 64-bit integer that MySQL's COUNT returns.
            object obj = query.ExecuteScalar();
            if (obj == DBNull.Value) return 0;
            return Convert.ToInt32(obj);
        }
    }
}
